namespace Vector.ReportViewer.Doc
{
    /// <summary>
    /// Thrown when a report is older than the version the Document reads and its file is read-only.
    /// </summary>
    public class CannotMigrateReadonlyReportException : IncompatibleReportException
    {
        /// <summary>
        /// Creates the exception with a message naming the report file and the report's version.
        /// </summary>
        public CannotMigrateReadonlyReportException(string message, int canoeSourceVersion)
            : base(message, canoeSourceVersion)
        {
        }
    }
}
