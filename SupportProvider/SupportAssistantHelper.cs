using System.IO;
using Vector.ReportViewer.Utilities.Helper;
using Vector.ReportViewer.Utilities.PersistentStorage;

namespace Vector.ReportViewer.SupportProvider
{
    /// <summary>
    /// Finds the support assistant program.
    /// </summary>
    public class SupportAssistantHelper : Singleton<SupportAssistantHelper>
    {
        private SupportAssistantHelper()
        {
        }

        /// <summary>
        /// Gets the path of the support assistant: the global setting SupportAssistantPath where
        /// it is set, else SupportAssistant.exe in the application's folder.
        /// </summary>
        public string FullPath => PersistentStorageService.Instance.ApplicationGlobalData.GetValue(
            EnumSettingsOwner.ReportDbViewerApplication,
            SettingsKeys.SupportAssistantPath,
            Path.Combine(Path.GetDirectoryName(WindowsUtilities.ExecutablePath), "SupportAssistant.exe"));
    }
}
