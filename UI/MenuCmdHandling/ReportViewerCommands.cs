using System.Windows.Input;

namespace Vector.ReportViewer.UI.MenuCmdHandling
{
    /// <summary>
    /// The routed commands of the report viewer's ribbon and menus. Each command's text is its
    /// default label; the name is the field name.
    /// </summary>
    public static class ReportViewerCommands
    {
        /// <summary>
        /// Each command is a single static instance for the process. CommandBindings and command
        /// sources match it by reference, not by its text or name. The second argument repeats the
        /// field name, so keep the two in step when renaming a field. No input gestures are passed,
        /// so none of these commands has a key binding of its own.
        /// </summary>
        public static readonly RoutedUICommand GlobalOptions = new RoutedUICommand("Options", "GlobalOptions", typeof(ReportViewerCommands));
        /// <summary>
        /// Text is only the default label. A MenuItem without a Header shows it, while a control
        /// given its own content does not.
        /// </summary>
        public static readonly RoutedUICommand SaveCopy = new RoutedUICommand("Save copy", "SaveCopy", typeof(ReportViewerCommands));
        /// <summary>
        /// Export and QueryExport share the label "Export" but are separate commands, and each
        /// needs its own binding.
        /// </summary>
        public static readonly RoutedUICommand Export = new RoutedUICommand("Export", "Export", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand Support = new RoutedUICommand("Support", "Support", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand Exit = new RoutedUICommand("Exit", "Exit", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand AddOverview = new RoutedUICommand("Overview", "AddOverview", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand AddTableOfContents = new RoutedUICommand("Table of contents", "AddTableOfContents", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand ItemExpandAll = new RoutedUICommand("Expand all", "ItemExpandAll", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand ItemCollapseAll = new RoutedUICommand("Collapse all", "ItemCollapseAll", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand CopyText = new RoutedUICommand("Copy", "CopyText", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand CopyDateTimeText = new RoutedUICommand("Copy date and time", "CopyDateTimeText", typeof(ReportViewerCommands));
        /// <summary>
        /// Find, FindForward and FindBackward are three separate commands. A handler bound to one
        /// is not reached by the others.
        /// </summary>
        public static readonly RoutedUICommand Find = new RoutedUICommand("Find", "Find", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand FindForward = new RoutedUICommand("Find next", "FindForward", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand FindBackward = new RoutedUICommand("Find previous", "FindBackward", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand CloseFindDialog = new RoutedUICommand("Close find", "CloseFindDialog", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand OpenFindDialog = new RoutedUICommand("Open find", "OpenFindDialog", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand ClearFinderSearchBox = new RoutedUICommand("Clear search", "ClearFinderSearchBox", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand ModelOpenTimeline = new RoutedUICommand("Open timeline", "ModelOpenTimeline", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand ModelNavigateTo = new RoutedUICommand("Go to", "ModelNavigateTo", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand OpenInContentView = new RoutedUICommand("Open in content view", "OpenInContentView", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand ExploreToExecuteAlways = new RoutedUICommand("Always show in explorer", "ExploreToExecuteAlways", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand ExploreToOnOpenReport = new RoutedUICommand("Show in explorer on open", "ExploreToOnOpenReport", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand FindCaseSensitive = new RoutedUICommand("Match case", "FindCaseSensitive", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand FindWholeWord = new RoutedUICommand("Whole word", "FindWholeWord", typeof(ReportViewerCommands));
        /// <summary>
        /// The labels of these four navigate commands are generic, so the field name is what ties
        /// each one to its handler.
        /// </summary>
        public static readonly RoutedUICommand NavigateToCANoe = new RoutedUICommand("Go to test environment", "NavigateToCANoe", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand NavigateToTestDesign = new RoutedUICommand("Go to test design", "NavigateToTestDesign", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand NavigateToVSignalyzer = new RoutedUICommand("Go to signal analysis tool", "NavigateToVSignalyzer", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand NavigateToCANape = new RoutedUICommand("Go to measurement tool", "NavigateToCANape", typeof(ReportViewerCommands));
        /// <summary>
        /// This has the same label as ShowNodeInTreeForContextMenu below but is a distinct command.
        /// The context menu and the rest of the UI can therefore enable and handle the two
        /// separately.
        /// </summary>
        public static readonly RoutedUICommand ShowNodeInTree = new RoutedUICommand("Show in tree", "ShowNodeInTree", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand ShowNodeInTreeForContextMenu = new RoutedUICommand("Show in tree", "ShowNodeInTreeForContextMenu", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand QueryCreate = new RoutedUICommand("New query", "QueryCreate", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand QueryRun = new RoutedUICommand("Run", "QueryRun", typeof(ReportViewerCommands));
        /// <summary>
        /// QueryRunOrEdit is a command of its own, not a combination of QueryRun and QueryEdit.
        /// Executing it reaches neither of their handlers.
        /// </summary>
        public static readonly RoutedUICommand QueryRunOrEdit = new RoutedUICommand("Run or edit", "QueryRunOrEdit", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand QueryRunTcByVerdict = new RoutedUICommand("Test cases by verdict", "QueryRunTcByVerdict", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand QueryRunTraceItemsByWorstVerdict = new RoutedUICommand("Trace items by worst verdict", "QueryRunTraceItemsByWorstVerdict", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand QueryEdit = new RoutedUICommand("Edit", "QueryEdit", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand QueryRename = new RoutedUICommand("Rename", "QueryRename", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand QueryDelete = new RoutedUICommand("Delete", "QueryDelete", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand QueryClone = new RoutedUICommand("Duplicate", "QueryClone", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand QueryCloneAndEdit = new RoutedUICommand("Duplicate and edit", "QueryCloneAndEdit", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand QueryCreateResult = new RoutedUICommand("Create result", "QueryCreateResult", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand QuerySave = new RoutedUICommand("Save", "QuerySave", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand QuerySaveAs = new RoutedUICommand("Save as", "QuerySaveAs", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand QueryExport = new RoutedUICommand("Export", "QueryExport", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand QueryImport = new RoutedUICommand("Import", "QueryImport", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand PrinterProperties = new RoutedUICommand("Printer properties", "PrinterProperties", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand PrintPreview = new RoutedUICommand("Print preview", "PrintPreview", typeof(ReportViewerCommands));
        /// <summary>
        /// The commands from here to FilterViolations are separate commands. Labels beginning with
        /// "Hide" are only default text: RoutedUICommand holds no checked state, so any on/off
        /// state lives in the bound controls or handlers.
        /// </summary>
        public static readonly RoutedUICommand FilterActivities = new RoutedUICommand("Filter test steps", "FilterActivities", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand FilterTestTreeElements = new RoutedUICommand("Filter test tree", "FilterTestTreeElements", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand FilterWaitsSimple = new RoutedUICommand("Hide simple waits", "FilterWaitsSimple", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand FilterWaitsComplex = new RoutedUICommand("Hide complex waits", "FilterWaitsComplex", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand FilterSkippeds = new RoutedUICommand("Hide skipped", "FilterSkippeds", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand FilterViolations = new RoutedUICommand("First violation only", "FilterViolations", typeof(ReportViewerCommands));
        public static readonly RoutedUICommand ExportImageToFile = new RoutedUICommand("Export image", "ExportImageToFile", typeof(ReportViewerCommands));
    }
}
