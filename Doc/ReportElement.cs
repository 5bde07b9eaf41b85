namespace Vector.ReportViewer.Doc
{
    /// <summary>
    /// One element of a test report, such as a test module or a test case.
    /// </summary>
    public class ReportElement
    {
        internal ReportElement(string name, string id, string title, string verdict)
        {
            Name = name;
            Id = id;
            Title = title;
            Verdict = verdict;
        }

        /// <summary>
        /// The XML element name, e.g. "testcase".
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// The id of the element, or an empty string when it has none.
        /// </summary>
        public string Id { get; }

        /// <summary>
        /// The title of the element, or an empty string when it has none.
        /// </summary>
        public string Title { get; }

        /// <summary>
        /// The verdict of the element, or an empty string when it has none.
        /// </summary>
        public string Verdict { get; }
    }
}
