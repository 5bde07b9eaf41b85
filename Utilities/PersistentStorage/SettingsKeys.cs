namespace Vector.ReportViewer.Utilities.PersistentStorage
{
    /// <summary>
    /// The keys of the settings.
    /// </summary>
    public static class SettingsKeys
    {
        /// <summary>User setting: the UI language, "de" or "en".</summary>
        public const string LanguageUsed = "LanguageUsed";

        /// <summary>User setting: the recent reports.</summary>
        public const string MruFiles = "MruFiles";

        /// <summary>Global setting: a second start hands its arguments to the running process.</summary>
        public const string UseSingleInstanceApp = "UseSingleInstanceApp";

        /// <summary>Global setting: the process stays running when the last report window closes.</summary>
        public const string KeepProcessAlive = "KeepProcessAlive";

        /// <summary>Global setting: the path of the support assistant program.</summary>
        public const string SupportAssistantPath = "SupportAssistantPath";
    }
}
