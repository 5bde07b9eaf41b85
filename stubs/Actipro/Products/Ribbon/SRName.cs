// Stand-in for the commercial ribbon/docking/theme control library, which cannot be had here: only the members that MainWindow calls.

namespace ActiproSoftware.Products.Ribbon
{
    /// <summary>
    /// The names of the ribbon strings that the application replaces.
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
        /// The Ribbon_AboveTheRibbon string.
        /// </summary>
        Ribbon_AboveTheRibbon,

        /// <summary>
        /// The Ribbon_AddToQuickAccess string.
        /// </summary>
        Ribbon_AddToQuickAccess,

        /// <summary>
        /// The Ribbon_BelowTheRibbon string.
        /// </summary>
        Ribbon_BelowTheRibbon,

        /// <summary>
        /// The Ribbon_CollapseRibbon string.
        /// </summary>
        Ribbon_CollapseRibbon,

        /// <summary>
        /// The Ribbon_CustomizeQuickAccess string.
        /// </summary>
        Ribbon_CustomizeQuickAccess,

        /// <summary>
        /// The Ribbon_ExpandRibbon string.
        /// </summary>
        Ribbon_ExpandRibbon,

        /// <summary>
        /// The Ribbon_MinimizeRibbon string.
        /// </summary>
        Ribbon_MinimizeRibbon,

        /// <summary>
        /// The Ribbon_PinDocument string.
        /// </summary>
        Ribbon_PinDocument,

        /// <summary>
        /// The Ribbon_QuickAccesAboveRibbon string.
        /// </summary>
        Ribbon_QuickAccesAboveRibbon,

        /// <summary>
        /// The Ribbon_QuickAccessBelowRibbon string.
        /// </summary>
        Ribbon_QuickAccessBelowRibbon,

        /// <summary>
        /// The Ribbon_RemoveFromQuickAccess string.
        /// </summary>
        Ribbon_RemoveFromQuickAccess,

        /// <summary>
        /// The Ribbon_ShowRibbonMaximizedHint string.
        /// </summary>
        Ribbon_ShowRibbonMaximizedHint,

        /// <summary>
        /// The Ribbon_ShowRibbonMinimizedHint string.
        /// </summary>
        Ribbon_ShowRibbonMinimizedHint,

        /// <summary>
        /// The Ribbon_UnPinDocument string.
        /// </summary>
        Ribbon_UnPinDocument,
    }
}
