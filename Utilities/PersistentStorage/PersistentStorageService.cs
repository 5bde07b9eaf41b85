using System.IO;
using System.Windows;
using Vector.ReportViewer.Doc;
using Vector.ReportViewer.Utilities.Helper;
using Vector.ReportViewer.Utilities.Initialize;

namespace Vector.ReportViewer.Utilities.PersistentStorage
{
    /// <summary>
    /// Keeps the user's settings and the machine-wide ones. Both are read when the service is
    /// created, so they can be asked before the managers are initialized, and saved on shutdown.
    /// </summary>
    public class PersistentStorageService : InitializableSingleton<PersistentStorageService>
    {
        private PersistentStorageService()
        {
            ApplicationUserData = new SettingsData(AppUserPath);
            ApplicationGlobalData = new SettingsData(AppGlobalPath);
        }

        /// <summary>
        /// Gets the file of the user's settings.
        /// </summary>
        public string AppUserPath => Path.Combine(WindowsUtilities.UserAppDataPath, "UserSettings.xml");

        /// <summary>
        /// Gets the file of the machine-wide settings.
        /// </summary>
        public string AppGlobalPath => Path.Combine(WindowsUtilities.CommonAppDataPath, "GlobalSettings.xml");

        /// <summary>
        /// Gets the user's settings.
        /// </summary>
        public SettingsData ApplicationUserData { get; }

        /// <summary>
        /// Gets the machine-wide settings.
        /// </summary>
        public SettingsData ApplicationGlobalData { get; }

        /// <summary>
        /// Writes the user's and the machine-wide settings.
        /// </summary>
        public void SaveApplicationData()
        {
            ApplicationUserData.Save();
            ApplicationGlobalData.Save();
        }

        /// <summary>
        /// Gets the file of the settings that the user keeps for one report.
        /// </summary>
        public string GetReportUserPath(Document document)
        {
            return Path.Combine(WindowsUtilities.UserAppDataPath, "Reports", Path.GetFileNameWithoutExtension(document.FilePath) + ".xml");
        }

        /// <inheritdoc/>
        public override void ShutdownOnMainWindowClosed(Window mainWnd)
        {
            SaveApplicationData();
        }
    }
}
