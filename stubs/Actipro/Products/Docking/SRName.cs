// Stand-in for the commercial ribbon/docking/theme control library, which cannot be had here: only the members that MainWindow calls.

namespace ActiproSoftware.Products.Docking
{
    /// <summary>
    /// The names of the docking strings that the application replaces.
    /// </summary>
    public enum SRName
    {
        /// <summary>
        /// The Dock_ActiveFiles string.
        /// </summary>
        Dock_ActiveFiles,

        /// <summary>
        /// The Dock_ActiveToolWindows string.
        /// </summary>
        Dock_ActiveToolWindows,

        /// <summary>
        /// The Dock_AutoHide string.
        /// </summary>
        Dock_AutoHide,

        /// <summary>
        /// The Dock_CloseButton string.
        /// </summary>
        Dock_CloseButton,

        /// <summary>
        /// The Dock_CloseWindow string.
        /// </summary>
        Dock_CloseWindow,

        /// <summary>
        /// The Dock_Dock string.
        /// </summary>
        Dock_Dock,

        /// <summary>
        /// The Dock_DockAsDocument string.
        /// </summary>
        Dock_DockAsDocument,

        /// <summary>
        /// The Dock_Float string.
        /// </summary>
        Dock_Float,

        /// <summary>
        /// The Dock_MenuItem_AutoHide string.
        /// </summary>
        Dock_MenuItem_AutoHide,

        /// <summary>
        /// The Dock_MenuItem_Close string.
        /// </summary>
        Dock_MenuItem_Close,

        /// <summary>
        /// The Dock_MenuItem_CloseAll string.
        /// </summary>
        Dock_MenuItem_CloseAll,

        /// <summary>
        /// The Dock_MenuItem_CloseAllButThis string.
        /// </summary>
        Dock_MenuItem_CloseAllButThis,

        /// <summary>
        /// The Dock_MenuItem_Maximize string.
        /// </summary>
        Dock_MenuItem_Maximize,

        /// <summary>
        /// The Dock_MenuItem_Restore string.
        /// </summary>
        Dock_MenuItem_Restore,

        /// <summary>
        /// The Dock_MoveNextTabGroup string.
        /// </summary>
        Dock_MoveNextTabGroup,

        /// <summary>
        /// The Dock_MovePrevTabGroup string.
        /// </summary>
        Dock_MovePrevTabGroup,

        /// <summary>
        /// The Dock_NewHorTabGroup string.
        /// </summary>
        Dock_NewHorTabGroup,

        /// <summary>
        /// The Dock_NewVerTabGroup string.
        /// </summary>
        Dock_NewVerTabGroup,

        /// <summary>
        /// The Dock_NextDocument string.
        /// </summary>
        Dock_NextDocument,

        /// <summary>
        /// The Dock_Options string.
        /// </summary>
        Dock_Options,

        /// <summary>
        /// The Dock_PrevDocument string.
        /// </summary>
        Dock_PrevDocument,

        /// <summary>
        /// The Tip_CloseButton string.
        /// </summary>
        Tip_CloseButton,

        /// <summary>
        /// The Tip_MaximizeButton string.
        /// </summary>
        Tip_MaximizeButton,

        /// <summary>
        /// The Tip_MinimizeButton string.
        /// </summary>
        Tip_MinimizeButton,

        /// <summary>
        /// The Tip_RestoreButton string.
        /// </summary>
        Tip_RestoreButton,
    }
}
