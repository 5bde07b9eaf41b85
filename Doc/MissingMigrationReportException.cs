namespace Vector.ReportViewer.Doc
{
    /// <summary>
    /// Thrown when a report is older than the version the Document reads and no migration exists.
    /// </summary>
    public class MissingMigrationReportException : IncompatibleReportException
    {
        /// <summary>
        /// Creates the exception with a message naming the report file and the report's version.
        /// </summary>
        public MissingMigrationReportException(string message, int canoeSourceVersion)
            : base(message, canoeSourceVersion)
        {
        }
    }
}
