/*
 * Carries what the command line parser found: the DB monitor, database ID and hidden start or stop
 * switches, the report paths, and navigation targets that line up by index with the first report
 * paths.
 */
using System.Collections.Generic;
using NLog;
using Vector.ReportViewer.Utilities.CommandLineHandling;
using Vector.ReportViewer.Utilities.Helper;
using Vector.ReportViewer.Utilities.Logging;


namespace Vector.ReportViewer.Application.SingleInstance.CommandLineHandling {
    class CommandLineParseResults {
        public bool EnableDbMonitor { get; set; }
        public bool EnableDbIDs { get; set; }
        public bool StartHidden { get; set; }
        public bool StopHidden { get; set; }
        public List<string> ReportFiles { get; set; }
        public List<string> Elements { get; set; }
        public List<string> UnspecifiedParameters { get; set; }

        /// <summary>
        /// All flags start false and every list starts empty rather than null, so readers can use
        /// Count and Add directly.
        /// </summary>
        public CommandLineParseResults() {
            EnableDbMonitor = false;
            EnableDbIDs = false;
            StartHidden = false;
            StopHidden = false;
            ReportFiles = new List<string>();
            UnspecifiedParameters = new List<string>();
            Elements = new List<string>();
        }
    }
}
