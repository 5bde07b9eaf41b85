using System;
using System.Diagnostics;
using NLog;

namespace Vector.ReportViewer.Utilities.Logging
{
    /// <summary>
    /// Logs at Debug how long its using block took.
    /// </summary>
    public class LogElapsedTime : IDisposable
    {
        private readonly string mName;
        private readonly Stopwatch mStopwatch = Stopwatch.StartNew();

        /// <summary>
        /// Starts the measurement.
        /// </summary>
        /// <param name="name">The name of the measured work, written to the log.</param>
        public LogElapsedTime(string name)
        {
            mName = name;
        }

        /// <summary>
        /// Logs the elapsed time.
        /// </summary>
        public void Dispose()
        {
            LogManager.GetCurrentClassLogger().Debug(string.Format("{0} took {1} ms.", mName, mStopwatch.ElapsedMilliseconds));
        }
    }
}
