namespace Vector.ReportViewer.Doc
{
    /// <summary>
    /// Thrown when a report has a version other than the one the Document reads.
    /// </summary>
    public class IncompatibleReportException : InvalidReportException
    {
        /// <summary>
        /// Creates the exception with a message naming the report file and the report's version.
        /// </summary>
        public IncompatibleReportException(string message, int canoeSourceVersion)
            : base(message)
        {
            CANoeSourceVersion = canoeSourceVersion;
        }

        /// <summary>
        /// The version of the tool that wrote the report.
        /// </summary>
        public int CANoeSourceVersion { get; }
    }
}
