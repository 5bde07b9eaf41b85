// Stand-in for the commercial ribbon/docking/theme control library, which cannot be had here: only the members that MainWindow calls.

namespace ActiproSoftware.Products.Shared
{
    /// <summary>
    /// The names of the shared strings that the application replaces.
    /// </summary>
    public enum SRName
    {
        /// <summary>
        /// The General_Close string.
        /// </summary>
        General_Close,

        /// <summary>
        /// The General_Maximize string.
        /// </summary>
        General_Maximize,

        /// <summary>
        /// The General_Minimize string.
        /// </summary>
        General_Minimize,

        /// <summary>
        /// The General_Restore string.
        /// </summary>
        General_Restore,
    }
}
