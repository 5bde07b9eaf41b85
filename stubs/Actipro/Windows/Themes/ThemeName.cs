// Stand-in for the commercial ribbon/docking/theme control library, which cannot be had here: only the members that MainWindow calls.

namespace ActiproSoftware.Windows.Themes
{
    /// <summary>
    /// The names of the available themes.
    /// </summary>
    public enum ThemeName
    {
        Summer2016
    }
}
