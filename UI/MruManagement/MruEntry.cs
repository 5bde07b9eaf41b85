namespace Vector.ReportViewer.UI.MruManagement
{
    /// <summary>
    /// A recently opened report.
    /// </summary>
    public class MruEntry
    {
        /// <summary>
        /// Creates the entry.
        /// </summary>
        public MruEntry(string filePath, string title)
        {
            FilePath = filePath;
            Title = title;
        }

        /// <summary>
        /// Gets the path of the report file.
        /// </summary>
        public string FilePath { get; }

        /// <summary>
        /// Gets the title of the report.
        /// </summary>
        public string Title { get; }
    }
}
