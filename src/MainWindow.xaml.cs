/*
 * Main window code-behind that starts the report viewer and then handles application-wide
 * requests. The constructor runs in a fixed order. It parses the command line and shows the splash
 * screen unless the app starts hidden. It then initializes shared services, picks the culture from
 * the stored language setting, and builds the XAML. It localizes the ribbon and docking library
 * strings, registers ribbon command visuals, subscribes to aggregator events, opens the reports
 * named on the command line, and finally closes the splash screen. Arguments that later arrive
 * from another process go through the same parser and the same ProcessCmdLineArguments path. The
 * main thread id and the chosen culture are kept here and handed out to other code through
 * aggregator request events.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Vector.ReportViewer.Application;
using Vector.ReportViewer.Application.Initialize;
using Vector.ReportViewer.Application.InstanceManagement;
using Vector.ReportViewer.Application.SingleInstance;
using Vector.ReportViewer.Application.SingleInstance.CommandLineHandling;
using Vector.ReportViewer.SharedResource;
using SR = Vector.ReportViewer.SharedResource.Shared.Resources;       
using ActiPro = Vector.ReportViewer.SharedResource.ActiPro;
using Vector.ReportViewer.UI;
using Vector.ReportViewer.UI.MenuCmdHandling;
using Vector.ReportViewer.UI.Windows;
using Vector.ReportViewer.Utilities;
using Vector.ReportViewer.Utilities.Helper;
using Vector.ReportViewer.Utilities.Logging;
using Vector.ReportViewer.Utilities.Options;
using Vector.ReportViewer.Utilities.PersistentStorage;
using Vector.ReportViewer.Utilities.PubSubEvents;
using Vector.ReportViewer.ViewModel.QueryManagement;
using CommandUI = Vector.ReportViewer.SharedResource.CommandUI;
using ThemeManager = ActiproSoftware.Windows.Themes.ThemeManager;
using RibbonMeasurements = ActiproSoftware.Windows.Controls.Ribbon.UI.RibbonMeasurements;
using ScreenTipService = ActiproSoftware.Windows.Controls.Ribbon.UI.ScreenTipService;
using ThemeName = ActiproSoftware.Windows.Themes.ThemeName;

namespace Vector.ReportViewer.Application
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// One parser instance serves both the startup arguments in the constructor and the
        /// arguments forwarded later to OnSingleInstanceArgsReceived.
        /// </summary>
        private readonly CommandLineHandler mCommandLineHandler = new CommandLineHandler();

        /// <summary>
        /// Stays null when the app is started hidden, which is why CloseSplashScreen checks for
        /// null before closing it.
        /// </summary>
        private System.Windows.SplashScreen mSplash = null;
        /// <summary>
        /// Every command UI provider registered in RegisterCommandUIProvider gets this one screen
        /// tip image, so it must be assigned before SetupCommandUIManager runs.
        /// </summary>
        private System.Windows.Media.ImageSource mScreenTipImgSource = null;
        #region Constructor

        public MainWindow()
        {
            CommandLineParseResults results;
            // Parsing comes first because StartHidden decides whether a splash screen is shown at
            // all.
            mCommandLineHandler.Parse(Environment.GetCommandLineArgs(), out results);
            if (!results.StartHidden)
            {
                // Show(false) turns off auto-close, so the splash stays up until CloseSplashScreen
                // near the end of the constructor, covering report opening as well.
                mSplash= new System.Windows.SplashScreen("Resources/ImgSplashScreen.png");
                mSplash.Show(false);
            }

            // Built from a 1x1 bitmap and created here, ahead of SetupCommandUIManager, which
            // copies it into each provider.
            mScreenTipImgSource = ImageUtils.BmpSourceFromBitmap(new System.Drawing.Bitmap(1,1), -1,-1);
            
            SupportHelper.ClearTempFiles();
            // Runs before the stored language setting is read below through
            // PersistentStorageService.
            ComponentInitializer.DoInit(this);

            // Reset before the switch, which assigns it on every branch.
            UsedCultureInfo = null;
            // The stored language falls back to the current culture's two-letter code. For
            // example, stored "de" selects German. A French system with nothing stored yields
            // "fr", which hits the default branch and selects English, so UsedCultureInfo is
            // always either "de" or "en".
            switch (PersistentStorageService.Instance.ApplicationUserData.GetValue(EnumSettingsOwner.ReportDbViewerApplication, SettingsKeys.LanguageUsed, CultureInfo.CurrentCulture.TwoLetterISOLanguageName))
            {
                case "de":

                    this.UsedCultureInfo = new System.Globalization.CultureInfo("de");
                    break;
                case "en":
                default:
                    this.UsedCultureInfo = new System.Globalization.CultureInfo("en");
                    break;
            }

            // Setting the UI culture on the current thread and as the thread default makes
            // resource lookups here and on threads created later use the chosen language. This
            // happens before InitializeComponent and the Setup methods so their resource strings
            // resolve in that language.
            Thread.CurrentThread.CurrentUICulture = this.UsedCultureInfo;
            CultureInfo.DefaultThreadCurrentUICulture = this.UsedCultureInfo;

            // The formatting culture is set too, so numbers and dates follow the same language as
            // the UI text, both on this thread and as the default for new threads.
            Thread.CurrentThread.CurrentCulture = this.UsedCultureInfo;
            CultureInfo.DefaultThreadCurrentCulture = this.UsedCultureInfo;

            InitializeComponent();
            // Runs after the culture switch because it copies localized resource strings into the
            // library's string tables.
            SetupActiProComponents();
            SetupCommandUIManager();
            // These subscriptions route application-wide events to the handlers below, so report
            // opening, exit, support and forwarded arguments can be raised from anywhere without a
            // reference to this window.
            EventAggregator.Instance.GetEvent<OpenReportEvent>().Subscribe(OnOpenReport);
            EventAggregator.Instance.GetEvent<ExitEvent>().Subscribe(OnExit);
            EventAggregator.Instance.GetEvent<SupportAssistEvent>().Subscribe(OnSupportAssist);
            EventAggregator.Instance.GetEvent<SingleInstanceArgsReceivedEvent>().Subscribe(OnSingleInstanceArgsReceived);

            // May open reports, show the open dialog, reuse an existing report window, or close
            // this window, depending on the parsed flags.
            ProcessCmdLineArguments(results);
            QueryManager.Instance.NeedTitle += QueryManager_NeedTitle;

            // The splash closes only after the command-line reports have been handled.
            CloseSplashScreen();

            // The constructor runs on the thread that creates the window, so this records the UI
            // thread's id. It is answered later through the NeedMainUiThreadId request event.
            MainThreadId = Thread.CurrentThread.ManagedThreadId;
            EventAggregator.Instance.GetEvent<NeedMainUiThreadId>().Subscribe(OnNeedMainThreadId);

            EventAggregator.Instance.GetEvent<NeedUsedCultureInfo>().Subscribe(OnNeedUsedCultureInfo);
        }

        /// <summary>
        /// Asks the user for a query name when the query manager needs one. The dialog is
        /// pre-filled with the proposed name and validates input through the caller's
        /// IsInputStringValid delegate. A false dialog result sets Cancel, and whatever text the
        /// dialog leaves in result is written back to e.Name in either case.
        /// </summary>
        private void QueryManager_NeedTitle(object sender, NeedTitleEventArgs e)
        {
            var result = e.Name;
            e.Cancel = !StringInputDialog.GetString(SR.StrQuerySave, SR.StrInsertQueryName, ref result, e.IsInputStringValid);
            e.Name = result;
        }

        /// <summary>
        /// Applies the database monitor and ID flags to the global options, then opens each report
        /// file. If no file was given, it falls back to an existing window, to closing, or to the
        /// open dialog.
        /// </summary>
        private void ProcessCmdLineArguments(CommandLineParseResults results)
        {
            OptionsManager.Instance.DbMonitorEnabled = results.EnableDbMonitor;
            OptionsManager.Instance.DbIDsEnabled = results.EnableDbIDs;

            // The element enumerator advances once per report file, so elements pair with files by
            // position. For example, files [a, b, c] with elements [x, y] navigate a to x and b to
            // y, while c only opens.
            var cmdLineArgsElementsEnumerator = results.Elements.GetEnumerator();
            foreach (var reportViewerDbFilePath in results.ReportFiles)
            {
                // Opening comes before navigation so that NavigateToElement addresses a report
                // that InstanceManager has already opened.
                OnOpenReport(reportViewerDbFilePath);
                
                if(cmdLineArgsElementsEnumerator.MoveNext())
                {
                    NavigateToElement(reportViewerDbFilePath, cmdLineArgsElementsEnumerator.Current);
                }
            }


            // With no report file, the choices are tried in this order: reuse the last active
            // report window; otherwise close when StopHidden is set; otherwise show the open
            // dialog unless StartHidden is set. With StartHidden set and StopHidden not set,
            // nothing is shown and the process keeps running hidden.
            if (results.ReportFiles.Count == 0)//no explicit db given 
            {
                if (InstanceManager.Instance.Count != 0)//reuse last active  window instance if exist
                {
                    InstanceManager.Instance.ShowLastActiveWindow();
                }
                else
                {
                    if (results.StopHidden)//hidden now keep alive and exit if possible
                    {
                        // Closing the main window here follows the StopHidden path: there is no
                        // report window and no file to open.
                        Close();
                    }
                    else
                    {
                        if (!results.StartHidden)
                        {
                            // InstanceManager.Open receives an empty path, which the inline
                            // comment says shows the database open dialog instead of loading a
                            // file.
                            OnOpenReport(string.Empty);//empty -> show db open dialog
                        }
                    }
                    
                }
            }
        }

        /// <summary>
        /// Sets the third-party theme and ribbon measurements, turns off screen tips on context
        /// menus and inactive windows, and replaces the ribbon, shared and docking libraries'
        /// built-in strings with this app's resource strings. Because it runs after the culture is
        /// set, the ribbon and docking texts appear in the chosen language.
        /// </summary>
        private void SetupActiProComponents()
        {
            // Native themes are switched off so that the Summer2016 theme is applied rather than
            // the operating system's look.
            ThemeManager.CurrentTheme = ThemeName.Summer2016.ToString();
            ThemeManager.AreNativeThemesEnabled = false;

            RibbonMeasurements.BackstageTabWidth = 150;
            RibbonMeasurements.TabMinHeight = 24;

            ScreenTipService.AllowScreenTipsOnContextMenus = false;
            ScreenTipService.AllowScreenTipsOnInactiveWindows = false;

            // Each SetCustomString call keys the override by the library's string name enum
            // converted to text and supplies the localized replacement from ActiPro.Resources.
            ActiproSoftware.Products.Ribbon.SR.SetCustomString(ActiproSoftware.Products.Ribbon.SRName.Ribbon_MinimizeRibbon.ToString(), ActiPro.Resources.Ribbon_MinimizeRibbon);
            ActiproSoftware.Products.Ribbon.SR.SetCustomString(ActiproSoftware.Products.Ribbon.SRName.Ribbon_AddToQuickAccess.ToString(), ActiPro.Resources.Ribbon_AddToQuickAccess);
            ActiproSoftware.Products.Ribbon.SR.SetCustomString(ActiproSoftware.Products.Ribbon.SRName.Ribbon_RemoveFromQuickAccess.ToString(), ActiPro.Resources.Ribbon_RemoveFromQuickAccess);
            ActiproSoftware.Products.Ribbon.SR.SetCustomString(ActiproSoftware.Products.Ribbon.SRName.Ribbon_QuickAccesAboveRibbon.ToString(), ActiPro.Resources.Ribbon_QuickAccesAboveRibbon);
            ActiproSoftware.Products.Ribbon.SR.SetCustomString(ActiproSoftware.Products.Ribbon.SRName.Ribbon_QuickAccessBelowRibbon.ToString(), ActiPro.Resources.Ribbon_QuickAccessBelowRibbon);
            ActiproSoftware.Products.Ribbon.SR.SetCustomString(ActiproSoftware.Products.Ribbon.SRName.General_Close.ToString(), ActiPro.Resources.General_Close);
            ActiproSoftware.Products.Ribbon.SR.SetCustomString(ActiproSoftware.Products.Ribbon.SRName.General_Maximize.ToString(), ActiPro.Resources.General_Maximize);
            ActiproSoftware.Products.Ribbon.SR.SetCustomString(ActiproSoftware.Products.Ribbon.SRName.General_Minimize.ToString(), ActiPro.Resources.General_Minimize);
            ActiproSoftware.Products.Ribbon.SR.SetCustomString(ActiproSoftware.Products.Ribbon.SRName.Ribbon_ExpandRibbon.ToString(), ActiPro.Resources.Ribbon_ExpandRibbon);
            ActiproSoftware.Products.Ribbon.SR.SetCustomString(ActiproSoftware.Products.Ribbon.SRName.Ribbon_CollapseRibbon.ToString(), ActiPro.Resources.Ribbon_MinimizeRibbon);
            ActiproSoftware.Products.Ribbon.SR.SetCustomString(ActiproSoftware.Products.Ribbon.SRName.Ribbon_ShowRibbonMaximizedHint.ToString(), ActiPro.Resources.Ribbon_ShowRibbonMaximizedHint);
            ActiproSoftware.Products.Ribbon.SR.SetCustomString(ActiproSoftware.Products.Ribbon.SRName.Ribbon_ShowRibbonMinimizedHint.ToString(), ActiPro.Resources.Ribbon_ShowRibbonMinimizedHint);
            ActiproSoftware.Products.Ribbon.SR.SetCustomString(ActiproSoftware.Products.Ribbon.SRName.Ribbon_CustomizeQuickAccess.ToString(), ActiPro.Resources.Ribbon_CustomizeQuickAccess);
            ActiproSoftware.Products.Ribbon.SR.SetCustomString(ActiproSoftware.Products.Ribbon.SRName.Ribbon_BelowTheRibbon.ToString(), ActiPro.Resources.Ribbon_BelowTheRibbon);
            ActiproSoftware.Products.Ribbon.SR.SetCustomString(ActiproSoftware.Products.Ribbon.SRName.Ribbon_AboveTheRibbon.ToString(), ActiPro.Resources.Ribbon_AboveTheRibbon);

            ActiproSoftware.Products.Ribbon.SR.SetCustomString(ActiproSoftware.Products.Ribbon.SRName.Ribbon_PinDocument.ToString(), ActiPro.Resources.Ribbon_PinDocument);
            ActiproSoftware.Products.Ribbon.SR.SetCustomString(ActiproSoftware.Products.Ribbon.SRName.Ribbon_UnPinDocument.ToString(), ActiPro.Resources.Ribbon_UnPinDocument);

            // The shared library has its own string table, so the close, maximize, minimize and
            // restore texts are set again here.
            ActiproSoftware.Products.Shared.SR.SetCustomString(ActiproSoftware.Products.Shared.SRName.General_Close.ToString(), ActiPro.Resources.General_Close);
            ActiproSoftware.Products.Shared.SR.SetCustomString(ActiproSoftware.Products.Shared.SRName.General_Maximize.ToString(), ActiPro.Resources.General_Maximize);
            ActiproSoftware.Products.Shared.SR.SetCustomString(ActiproSoftware.Products.Shared.SRName.General_Minimize.ToString(), ActiPro.Resources.General_Minimize);
            ActiproSoftware.Products.Shared.SR.SetCustomString(ActiproSoftware.Products.Shared.SRName.General_Restore.ToString(), ActiPro.Resources.General_Restore);

            // The docking strings cover the document tab menu, window buttons and their tooltips.
            // Several keys reuse the general close, maximize, minimize, restore and options texts.
            ActiproSoftware.Products.Docking.SR.SetCustomString(ActiproSoftware.Products.Docking.SRName.Dock_NextDocument.ToString(), ActiPro.Resources.Dock_NextDocument);
            ActiproSoftware.Products.Docking.SR.SetCustomString(ActiproSoftware.Products.Docking.SRName.Dock_PrevDocument.ToString(), ActiPro.Resources.Dock_PrevDocument);
            ActiproSoftware.Products.Docking.SR.SetCustomString(ActiproSoftware.Products.Docking.SRName.Dock_MenuItem_Close.ToString(), ActiPro.Resources.General_Close);
            ActiproSoftware.Products.Docking.SR.SetCustomString(ActiproSoftware.Products.Docking.SRName.Dock_Float.ToString(), ActiPro.Resources.Dock_Float);
            ActiproSoftware.Products.Docking.SR.SetCustomString(ActiproSoftware.Products.Docking.SRName.Dock_NewHorTabGroup.ToString(),ActiPro.Resources.Dock_NewHorTabGroup);
            ActiproSoftware.Products.Docking.SR.SetCustomString(ActiproSoftware.Products.Docking.SRName.Dock_NewVerTabGroup.ToString(), ActiPro.Resources.Dock_NewVerTabGroup);
            ActiproSoftware.Products.Docking.SR.SetCustomString(ActiproSoftware.Products.Docking.SRName.Dock_MoveNextTabGroup.ToString(), ActiPro.Resources.Dock_MoveNextTabGroup);
            ActiproSoftware.Products.Docking.SR.SetCustomString(ActiproSoftware.Products.Docking.SRName.Dock_MovePrevTabGroup.ToString(), ActiPro.Resources.Dock_MovePrevTabGroup);
            ActiproSoftware.Products.Docking.SR.SetCustomString(ActiproSoftware.Products.Docking.SRName.Dock_MenuItem_CloseAll.ToString(), ActiPro.Resources.Dock_MenuItem_CloseAll);
            ActiproSoftware.Products.Docking.SR.SetCustomString(ActiproSoftware.Products.Docking.SRName.Dock_MenuItem_CloseAllButThis.ToString(), ActiPro.Resources.Dock_MenuItem_CloseAllButThis);
            ActiproSoftware.Products.Docking.SR.SetCustomString(ActiproSoftware.Products.Docking.SRName.Dock_MenuItem_Close.ToString(), ActiPro.Resources.Dock_MenuItem_Close);
            ActiproSoftware.Products.Docking.SR.SetCustomString(ActiproSoftware.Products.Docking.SRName.Dock_AutoHide.ToString(), ActiPro.Resources.Dock_AutoHide);
            ActiproSoftware.Products.Docking.SR.SetCustomString(ActiproSoftware.Products.Docking.SRName.Dock_ActiveFiles.ToString(), ActiPro.Resources.Dock_ActiveFiles);
            ActiproSoftware.Products.Docking.SR.SetCustomString(ActiproSoftware.Products.Docking.SRName.Dock_ActiveToolWindows.ToString(), ActiPro.Resources.Dock_ActiveToolWindows);
            ActiproSoftware.Products.Docking.SR.SetCustomString(ActiproSoftware.Products.Docking.SRName.Dock_CloseWindow.ToString(), ActiPro.Resources.General_Close);
            ActiproSoftware.Products.Docking.SR.SetCustomString(ActiproSoftware.Products.Docking.SRName.Tip_CloseButton.ToString(), ActiPro.Resources.General_Close);
            ActiproSoftware.Products.Docking.SR.SetCustomString(ActiproSoftware.Products.Docking.SRName.Tip_MaximizeButton.ToString(), ActiPro.Resources.General_Maximize);
            ActiproSoftware.Products.Docking.SR.SetCustomString(ActiproSoftware.Products.Docking.SRName.Tip_MinimizeButton.ToString(), ActiPro.Resources.General_Minimize);
            ActiproSoftware.Products.Docking.SR.SetCustomString(ActiproSoftware.Products.Docking.SRName.Tip_RestoreButton.ToString(), ActiPro.Resources.General_Restore);
            ActiproSoftware.Products.Docking.SR.SetCustomString(ActiproSoftware.Products.Docking.SRName.Dock_DockAsDocument.ToString(), ActiPro.Resources.Dock_DockAsDocument);
            ActiproSoftware.Products.Docking.SR.SetCustomString(ActiproSoftware.Products.Docking.SRName.Dock_Dock.ToString(), ActiPro.Resources.Dock_Dock);
            ActiproSoftware.Products.Docking.SR.SetCustomString(ActiproSoftware.Products.Docking.SRName.Dock_Options.ToString(), ActiPro.Resources.General_Options);

            ActiproSoftware.Products.Docking.SR.SetCustomString(ActiproSoftware.Products.Docking.SRName.Dock_CloseButton.ToString(), ActiPro.Resources.Dock_MenuItem_Close);
            ActiproSoftware.Products.Docking.SR.SetCustomString(ActiproSoftware.Products.Docking.SRName.Dock_MenuItem_AutoHide.ToString(), ActiPro.Resources.Dock_MenuItem_AutoHide);
            ActiproSoftware.Products.Docking.SR.SetCustomString(ActiproSoftware.Products.Docking.SRName.Dock_MenuItem_Maximize.ToString(), ActiPro.Resources.General_Maximize);
            ActiproSoftware.Products.Docking.SR.SetCustomString(ActiproSoftware.Products.Docking.SRName.Dock_MenuItem_Restore.ToString(), ActiPro.Resources.General_Restore);
        }

        /// <summary>
        /// Registers text, large and small images, and an optional description for every routed
        /// command the ribbon shows. Ribbon buttons bound to these commands take their visuals from
        /// these providers. Some commands pass the same 16-pixel image for both sizes, and two pass
        /// null to have no image.
        /// </summary>
        private void SetupCommandUIManager()
        {
	        // Where a description and a command text are passed, the text overrides the routed
	        // command's built-in Text, which is how the standard application commands get
	        // localized labels.
	        RegisterCommandUIProvider(ApplicationCommands.Help, "Help_32", "Help_16", CommandUI.Resources.StrHelpDescription, CommandUI.Resources.StrHelp);

			RegisterCommandUIProvider(ApplicationCommands.Open, "Open_32", "Open_16", CommandUI.Resources.StrOpenDescription, CommandUI.Resources.StrOpen);
			// The save command uses the same resource string for both its description and its
			// label.
			RegisterCommandUIProvider(ApplicationCommands.Save, "Save_32", "Save_16", CommandUI.Resources.StrSave, CommandUI.Resources.StrSave);
            RegisterCommandUIProvider(ApplicationCommands.Print, "Print_32", "Print_16", CommandUI.Resources.StrPrintDescription, CommandUI.Resources.StrPrint);

            RegisterCommandUIProvider(NavigationCommands.BrowseBack, "HistoryBackwards_48", "HistoryBackwards_16", CommandUI.Resources.StrNavigateBackwardDescription, CommandUI.Resources.StrNavigateBackward);
            RegisterCommandUIProvider(NavigationCommands.BrowseForward, "HistoryForward_48", "HistoryForward_16", CommandUI.Resources.StrNavigateForwardDescription, CommandUI.Resources.StrNavigateForward);

            // Commands registered without a text argument keep the Text defined on the
            // ReportViewerCommands command itself.
            RegisterCommandUIProvider(ReportViewerCommands.GlobalOptions, "GlobalOptions_32", "GlobalOptions_16", CommandUI.Resources.StrOptionsDescription);
	        RegisterCommandUIProvider(ReportViewerCommands.SaveCopy, "SaveAs_32", "SaveAs_16");
            RegisterCommandUIProvider(ReportViewerCommands.Export, "SaveAs_32", "SaveAs_16", CommandUI.Resources.StrExportDescription);
            RegisterCommandUIProvider(ReportViewerCommands.Support, "SupportAssistant_32", "SupportAssistant_16");
           

			RegisterCommandUIProvider(ReportViewerCommands.Exit, "Exit_32", "Exit_16");

			RegisterCommandUIProvider(ReportViewerCommands.AddOverview, "Overview_32", "Overview_16", CommandUI.Resources.StrOverviewDescription);
			RegisterCommandUIProvider(ReportViewerCommands.AddTableOfContents, "TOC_32", "TOC_16", CommandUI.Resources.StrTableOfContentsDescription);
			// Null image names skip BmpSourceFromResName, leaving these expand and collapse
			// commands without icons.
			RegisterCommandUIProvider(ReportViewerCommands.ItemExpandAll, null, null);
			RegisterCommandUIProvider(ReportViewerCommands.ItemCollapseAll, null, null);
			RegisterCommandUIProvider(ReportViewerCommands.CopyText, "Copy_32", "Copy_16");
			RegisterCommandUIProvider(ReportViewerCommands.CopyDateTimeText, "CopyDateTime_16", "CopyDateTime_16");

			RegisterCommandUIProvider(ReportViewerCommands.Find, "Find_32", "Find_16");
			RegisterCommandUIProvider(ReportViewerCommands.FindForward, "FindNext_16", "FindNext_16");
			RegisterCommandUIProvider(ReportViewerCommands.FindBackward, "FindPrev_16", "FindPrev_16");
			RegisterCommandUIProvider(ReportViewerCommands.CloseFindDialog, "CloseTab", "CloseTab");
            RegisterCommandUIProvider(ReportViewerCommands.OpenFindDialog, "CloseTab", "CloseTab", CommandUI.Resources.StrOpenFindDialogDescription);
            RegisterCommandUIProvider(ReportViewerCommands.ClearFinderSearchBox, "CloseCombobox", "CloseCombobox");

            RegisterCommandUIProvider(ReportViewerCommands.ModelOpenTimeline, "TimeLine_32", "TimeLine_16");
            RegisterCommandUIProvider(ReportViewerCommands.ModelNavigateTo, "Goto_32", "Goto_16");

            RegisterCommandUIProvider(ReportViewerCommands.OpenInContentView, "Goto_32", "Goto_16");
		    RegisterCommandUIProvider(ReportViewerCommands.ExploreToExecuteAlways, "Open_16", "Open_16");
		    RegisterCommandUIProvider(ReportViewerCommands.ExploreToOnOpenReport, "Open_16", "Open_16");
		    RegisterCommandUIProvider(ReportViewerCommands.FindCaseSensitive, "FindCaseSensitive_16", "FindCaseSensitive_16");
		    RegisterCommandUIProvider(ReportViewerCommands.FindWholeWord, "FindWholeWords_16", "FindWholeWords_16");
            RegisterCommandUIProvider(ReportViewerCommands.NavigateToCANoe, "NavToCANoe_16", "NavToCANoe_16");
            RegisterCommandUIProvider(ReportViewerCommands.NavigateToTestDesign, "NavToTSO_16", "NavToTSO_16");
            RegisterCommandUIProvider(ReportViewerCommands.NavigateToVSignalyzer, "NavTovSignalyzer_16", "NavTovSignalyzer_16");
            RegisterCommandUIProvider(ReportViewerCommands.NavigateToCANape, "NavToCANape_16", "NavToCANape_16");
            RegisterCommandUIProvider(ReportViewerCommands.ShowNodeInTree, "GotoTree_32", "GotoTree_16", CommandUI.Resources.StrShowNodeInTreeDescription);
		    RegisterCommandUIProvider(ReportViewerCommands.ShowNodeInTreeForContextMenu, "GotoTree_32", "GotoTree_16", CommandUI.Resources.StrShowNodeInTreeDescription);

		    RegisterCommandUIProvider(ReportViewerCommands.QueryCreate, "QueryNew_32", "QueryNew_16", CommandUI.Resources.StrQueryAddDescription);
			RegisterCommandUIProvider(ReportViewerCommands.QueryRun, "Play_32", "Play_16");
			RegisterCommandUIProvider(ReportViewerCommands.QueryRunOrEdit, "Play_32", "Play_16");
            // These two predefined query commands take their descriptions from the shared
            // resources rather than from CommandUI.Resources.
            RegisterCommandUIProvider(ReportViewerCommands.QueryRunTcByVerdict, "GroupTestCaseByVerdict_32", "GroupTestCaseByVerdict_16", SR.PreDefQueryTcByVerdictDescription);
            RegisterCommandUIProvider(ReportViewerCommands.QueryRunTraceItemsByWorstVerdict, "GroupTraceItemByVerdict_32", "GroupTraceItemByVerdict_16", SR.PreDefQueryTraceItemsByWorstVerdictDescription);
			RegisterCommandUIProvider(ReportViewerCommands.QueryEdit, "Edit_16", "Edit_16");
			RegisterCommandUIProvider(ReportViewerCommands.QueryRename, "Rename_16", "Rename_16");
			RegisterCommandUIProvider(ReportViewerCommands.QueryDelete, "Delete_32", "Delete_16");
			RegisterCommandUIProvider(ReportViewerCommands.QueryClone, "DuplicateQuery_16", "DuplicateQuery_16");
			RegisterCommandUIProvider(ReportViewerCommands.QueryCloneAndEdit, "DuplicateQuery_16", "DuplicateQuery_16");
            RegisterCommandUIProvider(ReportViewerCommands.QueryCreateResult, "Play_32", "Play_16");
			RegisterCommandUIProvider(ReportViewerCommands.QuerySave, "Save_32", "Save_16");
			RegisterCommandUIProvider(ReportViewerCommands.QuerySaveAs, "SaveAs_32", "SaveAs_16");
			RegisterCommandUIProvider(ReportViewerCommands.QueryExport, "ExportToQueryFile_16", "ExportToQueryFile_16", CommandUI.Resources.StrQueryExportDescription);
			RegisterCommandUIProvider(ReportViewerCommands.QueryImport, "ImportFromQueryFile_16", "ImportFromQueryFile_16", CommandUI.Resources.StrQueryImportDescription);
			
			RegisterCommandUIProvider(ReportViewerCommands.PrinterProperties, "PrinterProperties_32", "PrinterProperties_16");
			RegisterCommandUIProvider(ReportViewerCommands.PrintPreview, "Print_32", "Print_16");

			RegisterCommandUIProvider(ReportViewerCommands.FilterActivities, "FilterTestCommandVerdict_32", "FilterTestCommandVerdict_16", CommandUI.Resources.StrFilterActivitiesDescription);
			RegisterCommandUIProvider(ReportViewerCommands.FilterTestTreeElements, "FilterTestCaseVerdict_32", "FilterTestCaseVerdict_16", CommandUI.Resources.StrFilterTestTreeElementsDescription);
			RegisterCommandUIProvider(ReportViewerCommands.FilterWaitsSimple, "NoWait_32", "NoWait_16", CommandUI.Resources.StrFilterWaitsSimpleDescription);
			RegisterCommandUIProvider(ReportViewerCommands.FilterWaitsComplex, "NoWaitComplex_32", "NoWaitComplex_16", CommandUI.Resources.StrFilterWaitsComplexDescription);
			RegisterCommandUIProvider(ReportViewerCommands.FilterSkippeds, "FilterSkipped_32", "FilterSkipped_16", CommandUI.Resources.StrFilterSkippedsDescription);
			RegisterCommandUIProvider(ReportViewerCommands.FilterViolations, "FilterFirstViolation_32", "FilterFirstViolation_16", CommandUI.Resources.StrFilterViolationsDescription);

            // An explicit null commandText behaves like an omitted one and falls back to the
            // command's own Text.
            RegisterCommandUIProvider(ReportViewerCommands.ExportImageToFile, "SaveAs_32", "SaveAs_16", CommandUI.Resources.StrExportImageToFile, null);
		}

       
		/// <summary>
		/// Builds a ribbon command UI provider and registers it for the command. The label is
		/// commandText when given, otherwise command.Text. Each image name is resolved through
		/// ImageUtils only when it is not null. The description is passed through as an object.
		/// Every provider also gets the shared screen tip image and the common screen tip footer.
		/// </summary>
		private void RegisterCommandUIProvider(RoutedUICommand command, string imgLarge, string imgSmall, object description = null, string commandText = null)
        {
            var commandUIProvider = new ActiproSoftware.Windows.Controls.Ribbon.Input.RibbonCommandUIProvider(commandText ?? command.Text,
                imgLarge != null ? ImageUtils.BmpSourceFromResName(imgLarge) : null,
                imgSmall != null ? ImageUtils.BmpSourceFromResName(imgSmall) : null,
                description);

            // All providers share the single image source created in the constructor, which is why
            // mScreenTipImgSource must be set before this runs.
            commandUIProvider.ScreenTipImageSource = mScreenTipImgSource;
            commandUIProvider.ScreenTipFooter = CommandUI.Resources.StrScreenTipFooter;

	        ActiproSoftware.Windows.Controls.Ribbon.Input.RibbonCommandUIManager.Register(command, commandUIProvider);
        }

        #endregion Constructor

        /// <summary>
        /// Assigned once in the constructor and read by OnNeedMainThreadId.
        /// </summary>
        public int MainThreadId
        {
            get;
            private set;
        }

        /// <summary>
        /// After construction this holds either the German or the English culture, as chosen from
        /// the stored language setting.
        /// </summary>
        public CultureInfo UsedCultureInfo
        {
            get;
            private set;
        }

        /// <summary>
        /// Fades the splash out over 300 milliseconds. When the app started hidden no splash exists
        /// and nothing happens.
        /// </summary>
        internal void CloseSplashScreen()
        {
            if (this.mSplash != null)
            {
                this.mSplash.Close(TimeSpan.FromMilliseconds(300));
            }
        }

       
        /// <summary>
        /// Answers the NeedMainUiThreadId request by writing the recorded UI thread id into the
        /// caller's args object.
        /// </summary>
        private void OnNeedMainThreadId(NeedMainUiThreadIdArgs args)
        {
            args.ThreadId = this.MainThreadId;
        }

        /// <summary>
        /// Answers the NeedUsedCultureInfo request by handing out the culture picked in the
        /// constructor.
        /// </summary>
        private void OnNeedUsedCultureInfo(NeedUsedCultureInfoArgs args)
        {
            args.CultureInfo = this.UsedCultureInfo;
        }

        /// <summary>
        /// The program exit is logged before the base handler runs, so it is written even if a
        /// closing handler then cancels the close.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            NLogConfiguration.LogProgramExit();
            base.OnClosing(e);
        }

        /// <summary>
        /// Shows a wait cursor for the duration of the open; the using block restores it even if
        /// Open throws. An empty path is passed through unchanged.
        /// </summary>
        private void OnOpenReport(string databasepath)
        {
            using (new WaitCursor())
            {
                InstanceManager.Instance.Open(databasepath);
            }
        }

        /// <summary>
        /// Delegates to InstanceManager, which receives both the database path and the element to
        /// navigate to.
        /// </summary>
        private void NavigateToElement(string databasepath, string element)
        {
            InstanceManager.Instance.NavigateTo(databasepath, element);
        }

        /// <summary>
        /// When the process need not stay alive, the whole application shuts down. Otherwise only
        /// the report windows are closed and this main window stays, keeping the process running.
        /// </summary>
        private void OnExit(string arg)
        {
            if (InstanceBehaviour.KeepProcessAlive() == false)
            {
                System.Windows.Application.Current.Shutdown();
            }
            else
            {
                // ToList takes a snapshot of the report windows before any of them is closed.
                foreach (ReportWindow window in System.Windows.Application.Current.Windows.OfType<ReportWindow>().ToList())
                {
                    window.Close();
                }
            }
        }

        /// <summary>
        /// Handles arguments forwarded from another launch by running the same parse and processing
        /// used at startup. The splash screen and the StartHidden check in the constructor do not
        /// run again. A forwarded StopHidden with no report window open can close this window.
        /// </summary>
        public void OnSingleInstanceArgsReceived(string[] args)
        {
            CommandLineParseResults results;
            mCommandLineHandler.Parse(args, out results);
            ProcessCmdLineArguments(results);
        }

        public void OnSupportAssist(string arg)
        {
            // Forwards the support request to SupportHelper. The string argument is not used.
            SupportHelper.LaunchSupportAssistant();
        }

        public void OnQueryNew(QueryEventArgs args)
        {
            // Writes the fixed name "New" into the query event args; nothing else is changed.
            args.Name = "New";
        }

        public void OnQueryOverwrite(QueryEventArgs args)
        {
            // Writes the fixed name "Overwrite" into the query event args; nothing else is
            // changed.
            args.Name = "Overwrite";
        }
    }
}
