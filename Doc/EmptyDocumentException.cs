namespace Vector.ReportViewer.Doc
{
    /// <summary>
    /// Thrown when a report file is empty.
    /// </summary>
    public class EmptyDocumentException : InvalidReportException
    {
        /// <summary>
        /// Creates the exception with a message naming the report file.
        /// </summary>
        public EmptyDocumentException(string message)
            : base(message)
        {
        }
    }
}
