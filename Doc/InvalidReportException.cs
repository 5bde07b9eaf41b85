using System;

namespace Vector.ReportViewer.Doc
{
    /// <summary>
    /// Thrown when a file is no readable test report.
    /// </summary>
    public class InvalidReportException : Exception
    {
        /// <summary>
        /// Creates the exception with a message naming the report file.
        /// </summary>
        public InvalidReportException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Creates the exception with a message naming the report file and the error that caused it.
        /// </summary>
        public InvalidReportException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
