// Stand-in for the commercial ribbon/docking/theme control library, which cannot be had here: only the members that MainWindow calls.

namespace ActiproSoftware.Windows.Controls.Ribbon.UI
{
    /// <summary>
    /// Holds the settings that decide where screen tips are shown.
    /// </summary>
    public static class ScreenTipService
    {
        /// <summary>
        /// Gets or sets whether screen tips are shown on context menus.
        /// </summary>
        public static bool AllowScreenTipsOnContextMenus { get; set; }

        /// <summary>
        /// Gets or sets whether screen tips are shown on windows that are not active.
        /// </summary>
        public static bool AllowScreenTipsOnInactiveWindows { get; set; }
    }
}
