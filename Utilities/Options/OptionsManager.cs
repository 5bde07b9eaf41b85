using Vector.ReportViewer.Utilities.Initialize;

namespace Vector.ReportViewer.Utilities.Options
{
    /// <summary>
    /// The options that the command line sets.
    /// </summary>
    public class OptionsManager : InitializableSingleton<OptionsManager>
    {
        private OptionsManager()
        {
        }

        /// <summary>
        /// Gets or sets whether the connection to the DB monitor app is enabled.
        /// </summary>
        public bool DbMonitorEnabled { get; set; }

        /// <summary>
        /// Gets or sets whether labels and searching for database IDs are enabled.
        /// </summary>
        public bool DbIDsEnabled { get; set; }
    }
}
