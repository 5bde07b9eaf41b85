// Stand-in for the commercial ribbon/docking/theme control library, which cannot be had here: only the members that MainWindow calls.

namespace ActiproSoftware.Products.Docking
{
    /// <summary>
    /// The names of the docking strings that the application replaces.
    /// </summary>
    public enum SRName
    {
        Dock_ActiveFiles,
        Dock_ActiveToolWindows,
        Dock_AutoHide,
        Dock_CloseButton,
        Dock_CloseWindow,
        Dock_Dock,
        Dock_DockAsDocument,
        Dock_Float,
        Dock_MenuItem_AutoHide,
        Dock_MenuItem_Close,
        Dock_MenuItem_CloseAll,
        Dock_MenuItem_CloseAllButThis,
        Dock_MenuItem_Maximize,
        Dock_MenuItem_Restore,
        Dock_MoveNextTabGroup,
        Dock_MovePrevTabGroup,
        Dock_NewHorTabGroup,
        Dock_NewVerTabGroup,
        Dock_NextDocument,
        Dock_Options,
        Dock_PrevDocument,
        Tip_CloseButton,
        Tip_MaximizeButton,
        Tip_MinimizeButton,
        Tip_RestoreButton
    }
}
