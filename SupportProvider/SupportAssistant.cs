namespace Vector.ReportViewer.SupportProvider
{
    /// <summary>
    /// The values that the support assistant program takes on its command line.
    /// </summary>
    public static class SupportAssistant
    {
        /// <summary>
        /// Why the assistant is started (-r).
        /// </summary>
        public enum SupportReason
        {
            UserReport,
            ProgramCrash
        }

        /// <summary>
        /// The language of the assistant (-l).
        /// </summary>
        public enum InstallLanguage
        {
            English,
            German,
            Japanese
        }
    }
}
