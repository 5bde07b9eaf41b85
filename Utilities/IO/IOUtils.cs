using System;
using System.IO;
using NLog;

namespace Vector.ReportViewer.Utilities.IO
{
    /// <summary>
    /// File helpers.
    /// </summary>
    public static class IOUtils
    {
        /// <summary>
        /// Deletes the file if it is there. A failure is logged, never thrown.
        /// </summary>
        public static void DeleteFileSilent(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetCurrentClassLogger().Warn(ex, "Could not delete " + path);
            }
        }
    }
}
