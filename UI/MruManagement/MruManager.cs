using System;
using System.Collections.Generic;
using System.Linq;
using Vector.ReportViewer.Utilities.Initialize;
using Vector.ReportViewer.Utilities.PersistentStorage;

namespace Vector.ReportViewer.UI.MruManagement
{
    /// <summary>
    /// Keeps the list of recently opened reports, newest first, in the user's settings.
    /// </summary>
    public class MruManager : InitializableSingleton<MruManager>
    {
        /// <summary>
        /// The number of reports the list keeps.
        /// </summary>
        public const int MaxEntries = 10;

        // In the setting, the entries are lines of "path|title"; '|' cannot stand in a path.
        private const char EntrySeparator = '\n';
        private const char FieldSeparator = '|';

        private List<MruEntry> mMruList = new List<MruEntry>();

        private MruManager()
        {
        }

        /// <summary>
        /// Gets the recently opened reports, newest first.
        /// </summary>
        public IReadOnlyList<MruEntry> MruList => mMruList;

        /// <summary>
        /// Puts the report first in the list, removing an older entry of the same path and the
        /// oldest entry beyond the maximum, and stores the list in the user's settings.
        /// </summary>
        public void AddFileToMruList(string filePath, string title)
        {
            mMruList.RemoveAll(entry => string.Equals(entry.FilePath, filePath, StringComparison.OrdinalIgnoreCase));
            mMruList.Insert(0, new MruEntry(filePath, title));
            if (mMruList.Count > MaxEntries)
            {
                mMruList.RemoveRange(MaxEntries, mMruList.Count - MaxEntries);
            }

            string value = string.Join(EntrySeparator.ToString(), mMruList.Select(entry => entry.FilePath + FieldSeparator + entry.Title));
            PersistentStorageService.Instance.ApplicationUserData.SetValue(EnumSettingsOwner.ReportDbViewerApplication, SettingsKeys.MruFiles, value);
        }

        /// <summary>
        /// Reads the list from the user's settings.
        /// </summary>
        public override void InitOnAppStart()
        {
            string value = PersistentStorageService.Instance.ApplicationUserData.GetValue(EnumSettingsOwner.ReportDbViewerApplication, SettingsKeys.MruFiles, string.Empty);
            mMruList = value.Split(new[] { EntrySeparator }, StringSplitOptions.RemoveEmptyEntries)
                            .Select(line => line.Split(new[] { FieldSeparator }, 2))
                            .Select(fields => new MruEntry(fields[0], fields.Length > 1 ? fields[1] : string.Empty))
                            .ToList();
        }
    }
}
