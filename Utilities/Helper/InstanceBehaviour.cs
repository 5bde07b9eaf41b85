using Vector.ReportViewer.Utilities.PersistentStorage;

namespace Vector.ReportViewer.Utilities.Helper
{
    /// <summary>
    /// How the program runs as a process, from the global settings.
    /// </summary>
    public static class InstanceBehaviour
    {
        /// <summary>
        /// Whether a second start hands its arguments to the running process (default true).
        /// </summary>
        public static bool UseSingleInstanceApp()
        {
            return PersistentStorageService.Instance.ApplicationGlobalData.GetValue(EnumSettingsOwner.ReportDbViewerApplication, SettingsKeys.UseSingleInstanceApp, true);
        }

        /// <summary>
        /// Whether the process stays running, hidden, when the last report window closes (default false).
        /// </summary>
        public static bool KeepProcessAlive()
        {
            return PersistentStorageService.Instance.ApplicationGlobalData.GetValue(EnumSettingsOwner.ReportDbViewerApplication, SettingsKeys.KeepProcessAlive, false);
        }
    }
}
