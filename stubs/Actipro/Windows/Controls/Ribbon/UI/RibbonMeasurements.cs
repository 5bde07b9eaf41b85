// Stand-in for the commercial ribbon/docking/theme control library, which cannot be had here: only the members that MainWindow calls.

namespace ActiproSoftware.Windows.Controls.Ribbon.UI
{
    /// <summary>
    /// Holds the sizes that every ribbon uses.
    /// </summary>
    public static class RibbonMeasurements
    {
        /// <summary>
        /// Gets or sets the width of the tabs in the backstage.
        /// </summary>
        public static double BackstageTabWidth { get; set; }

        /// <summary>
        /// Gets or sets the minimum height of a ribbon tab.
        /// </summary>
        public static double TabMinHeight { get; set; }
    }
}
