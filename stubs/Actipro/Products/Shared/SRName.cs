// Stand-in for the commercial ribbon/docking/theme control library, which cannot be had here: only the members that MainWindow calls.

namespace ActiproSoftware.Products.Shared
{
    /// <summary>
    /// The names of the shared strings that the application replaces.
    /// </summary>
    public enum SRName
    {
        General_Close,
        General_Maximize,
        General_Minimize,
        General_Restore
    }
}
