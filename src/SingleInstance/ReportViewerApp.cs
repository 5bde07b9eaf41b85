using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Threading;
using NLog;
using Vector.ReportViewer.Application.InstanceManagement;
using Vector.ReportViewer.Utilities.Helper;

namespace Vector.ReportViewer.Application.SingleInstance
{
    /// <summary>
    /// The WPF application of the report viewer.
    /// </summary>
    /// <remarks>
    /// This class provides startup handling and the handling of unhandled exceptions.
    /// </remarks>
    public class ReportViewerApp : System.Windows.Application
    {
        /// <summary>
        /// Guards against re-entry: a failure raised while the support helper is running would
        /// otherwise recurse back into the handler.
        /// </summary>
        private bool mInErrorHandler;
        /// <summary>
        /// OnStartup
        /// </summary>
        /// <param name="e">Activation arguments, containing the parameters delivered to
        /// the application from the OS.</param>
        protected override void OnStartup(StartupEventArgs e)
        {
            // The working directory is set to the executable folder so that relative paths resolve
            // there, whatever folder the app was launched from.
            base.OnStartup(e);

            // set the current directory to the path of the assembly/executable
            Directory.SetCurrentDirectory(
                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

            // The FailureTraceListener handles assert and fail messages from the Trace class
            FailureTraceListener.Install(this);

            // Hook the unhandled exceptions of the dispatcher
            DispatcherUnhandledException += ReportViewerApp_DispatcherUnhandledException;

            // Hook the unhandled exception, this is basically a catch-all
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            // The main window loads only after OnStartup returns, so the dictionaries merged below
            // are already present when it is built.
            StartupUri = new Uri("MainWindow.xaml", UriKind.Relative);

            LoadResource("/Vector.ReportViewer.UI;component/CommonAppearance/AppearanceConverters.xaml");
            LoadResource("/Vector.ReportViewer.UI;component/CommonAppearance/Colors.xaml");
            LoadResource("/Vector.ReportViewer.UI;component/CommonAppearance/MenuItemResources.xaml");
            LoadResource("/Vector.ReportViewer.UI;component/CommonAppearance/ComboBoxResources.xaml");
            LoadResource("/Vector.ReportViewer.UI;component/CommonAppearance/ExpanderResources.xaml");
            LoadResource("/Vector.ReportViewer.UI;component/Framework/DockingResources.xaml");
            LoadResource("/Vector.ReportViewer.UI;component/Framework/RibbonResources.xaml");
            LoadResource("/Vector.ReportViewer.UI;component/ContentViews/Appearance/Colors.xaml");
            LoadResource("/Vector.ReportViewer.UI;component/ContentViews/Appearance/Converters.xaml");
            LoadResource("/Vector.ReportViewer.UI;component/ContentViews/Appearance/Styles.xaml");
            LoadResource("/Vector.ReportViewer.UI;component/ContentViews/ContentViewDocToolbars.xaml");
            LoadResource("/Vector.ReportViewer.UI;component/ContentViews/TemplateSelectors.xaml");
            LoadResource("/Vector.ReportViewer.UI;component/ContentViews/ObjectModelTemplates/SharedProperties.xaml");
            LoadResource("/Vector.ReportViewer.UI;component/ContentViews/ObjectModelTemplates/ContentViewRowTemplates.xaml");
            LoadResource("/Vector.ReportViewer.UI;component/NavigatorViews/TemplateSelectors.xaml");
            LoadResource("/Vector.ReportViewer.UI;component/Themes/ExplorerControlResources.xaml");
            LoadResource("/Vector.ReportViewer.UI;component/Themes/QueryEditorResources.xaml");
            LoadResource("/Vector.ReportViewer.UI;component/Themes/QueryResultResources.xaml");
            LoadResource("/Vector.ReportViewer.UI;component/Themes/ListItemResources.xaml");
            LoadResource("/Vector.ReportViewer.UI;component/Themes/VerdictFilterSliderResources.xaml");
            LoadResource("/Vector.ReportViewer.UI;component/Themes/VerdictFilterRibbonButtonResources.xaml");
            LoadResource("/Vector.ReportViewer.UI;component/Themes/ContentViewControlsResources.xaml");
            LoadResource("/Vector.ReportViewer.UI;component/Themes/ContentViewRowResources.xaml");
            LoadResource("/Vector.ReportViewer.UI;component/Themes/CheckContentRowResources.xaml");
        }

        private static void LoadResource(string path)
        {
            ResourceDictionary resourceDictionary = new ResourceDictionary();
            
            resourceDictionary.Source = new System.Uri(path, UriKind.RelativeOrAbsolute);
            Current.Resources.MergedDictionaries.Add(resourceDictionary);
        }
        
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            RunSupportHelperLogAndExit(e.ExceptionObject as Exception, "Domain Unhandled Exception");
        }

        private void ReportViewerApp_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // Marking the exception handled stops WPF from terminating before the support helper
            // can start.
            e.Handled = true;
            
            RunSupportHelperLogAndExit(e.Exception, "Dispatcher Unhandled Exception");
        }
        

        internal void RunSupportHelperLogAndExit(string e, string failureType)
        {
            if (mInErrorHandler)
                return;
            mInErrorHandler = true;

            LogManager.GetCurrentClassLogger().Error(failureType + ": " + e);
            RunSupportHelper(e, failureType);

            mInErrorHandler = false;
        }

        internal void RunSupportHelperLogAndExit(Exception e, string failureType)
        {
            if (mInErrorHandler)
                return;
            mInErrorHandler = true;

            LogManager.GetCurrentClassLogger().Error(e, failureType);
            RunSupportHelper(e.ToString(), failureType);

            mInErrorHandler = false;
        }

        /// <summary>
        /// The support helper is expected to end the process. If launching it throws, the process
        /// is killed so it cannot keep running in a broken state.
        /// </summary>
        private void RunSupportHelper(string e, string failureType)
        {
            // The splash screen has to be closed, otherwise the system support application can't be launched.
            // MainWindow and the splash screen belong to the UI thread, and a failure may be raised on another one.
            Dispatcher.Invoke(() =>
            {
                if (this.MainWindow != null)
                {
                    (this.MainWindow as MainWindow).CloseSplashScreen();
                }
            });
            // run support helper with complete error context in clearText
            try
            {
                StringBuilder clearText = new StringBuilder();
                clearText.Append(failureType + ": ");
                clearText.AppendLine(e);
                clearText.AppendLine();
                SupportHelper.LaunchSupportAssistantOnErrorAndQuit(clearText.ToString());
            }
            catch(Exception ex)
            {
                LogManager.GetCurrentClassLogger().Fatal(ex, "Error launching support helper. Killing process.");
                Process.GetCurrentProcess().Kill();
            }
        }

    }

    /// <summary>
    /// Our TraceListener that forwards fails and assert messages. 
    /// <para>
    /// It will call the support helper and provide it the assert and fail messages as well as the stack trace
    /// </para>
    /// </summary>
    class FailureTraceListener : TraceListener
    {
        
        /// <summary>
        /// Call this to install this <see cref="FailureTraceListener"/>
        /// </summary>
        public static void Install(ReportViewerApp app)
        {
            var failureListener = new FailureTraceListener(app);
            // Clearing the listeners first means asserts no longer show the default dialog and go
            // only to the support helper.
            Trace.Listeners.Clear();
            Trace.Listeners.Add(failureListener);
        }

        #region private and helper methods

        /// <summary>
        /// The constructor is private. Use the factory method <see cref="Install"/> instead to create and install a Trace listener.
        /// </summary>
        private FailureTraceListener(ReportViewerApp app)
        {
            mApp = app;
        }

        ReportViewerApp mApp;

        // We don't want to do anything with write and writeline. 
        // They are time critical stuff in our tracing system. We'll do stuff in fail()
        public override void Write(string message) { }
        /// <summary>
        /// Write and WriteLine are intentionally empty: only Fail is acted on.
        /// </summary>
        public override void WriteLine(string message) { }

        public override void Fail(string message, string detailMessage)
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(message);
            if (!String.IsNullOrEmpty(detailMessage))
            {
                stringBuilder.AppendLine(detailMessage);
            }
            // Skipping 3 frames leaves out this method and the Trace/Debug call frames, so the
            // trace starts at the caller of the assert.
            var stackTrace = new StackTrace(3);
            stringBuilder.AppendLine(stackTrace.ToString());

            // Run the support helper:
            mApp.RunSupportHelperLogAndExit(stringBuilder.ToString(), "Assertion or Fail detected");
        }
        #endregion private and helper methods
    }
}
