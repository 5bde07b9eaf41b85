// Stand-in for the commercial ribbon/docking/theme control library, which cannot be had here: only the members that MainWindow calls.

namespace ActiproSoftware.Products.Ribbon
{
    /// <summary>
    /// The names of the ribbon strings that the application replaces.
    /// </summary>
    public enum SRName
    {
        General_Close,
        General_Maximize,
        General_Minimize,
        Ribbon_AboveTheRibbon,
        Ribbon_AddToQuickAccess,
        Ribbon_BelowTheRibbon,
        Ribbon_CollapseRibbon,
        Ribbon_CustomizeQuickAccess,
        Ribbon_ExpandRibbon,
        Ribbon_MinimizeRibbon,
        Ribbon_PinDocument,
        Ribbon_QuickAccesAboveRibbon,
        Ribbon_QuickAccessBelowRibbon,
        Ribbon_RemoveFromQuickAccess,
        Ribbon_ShowRibbonMaximizedHint,
        Ribbon_ShowRibbonMinimizedHint,
        Ribbon_UnPinDocument
    }
}
