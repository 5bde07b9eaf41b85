using System.IO;
using NLog;
using NLog.Config;
using NLog.Targets;
using Vector.ReportViewer.Utilities.Helper;

namespace Vector.ReportViewer.Utilities.Logging
{
    /// <summary>
    /// Configures NLog for the program.
    /// </summary>
    public static class NLogConfiguration
    {
        /// <summary>
        /// Logs everything from Debug on to the log file in the user's data folder.
        /// </summary>
        public static void SetupLogging()
        {
            var config = new LoggingConfiguration();
            var fileTarget = new FileTarget("logfile")
                             {
                                 FileName = Path.Combine(WindowsUtilities.UserAppDataPath, WindowsUtilities.ProductName + ".log")
                             };
            config.AddRule(LogLevel.Debug, LogLevel.Fatal, fileTarget);
            LogManager.Configuration = config;
        }

        /// <summary>
        /// Logs the start of the program.
        /// </summary>
        public static void LogProgramStartup()
        {
            LogManager.GetCurrentClassLogger().Info("Program started: " + WindowsUtilities.ExecutablePath);
        }

        /// <summary>
        /// Logs the end of the program.
        /// </summary>
        public static void LogProgramExit()
        {
            LogManager.GetCurrentClassLogger().Info("Program exits.");
        }
    }
}
