// Stand-in for the commercial ribbon/docking/theme control library, which cannot be had here: only the members that MainWindow calls.

namespace ActiproSoftware.Windows.Themes
{
    /// <summary>
    /// Holds the application-wide theme settings.
    /// </summary>
    public static class ThemeManager
    {
        /// <summary>
        /// Gets or sets the name of the current theme.
        /// </summary>
        public static string CurrentTheme { get; set; }

        /// <summary>
        /// Gets or sets whether the native operating system themes are used.
        /// </summary>
        public static bool AreNativeThemesEnabled { get; set; }
    }
}
