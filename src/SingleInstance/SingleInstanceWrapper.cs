using System;
using Microsoft.VisualBasic.ApplicationServices;
using NLog;
using Vector.ReportViewer.Utilities.Helper;
using Vector.ReportViewer.Utilities.PubSubEvents;
using System.Windows.Threading;

namespace Vector.ReportViewer.Application.SingleInstance
{
    /// <summary>
    /// Code for a Single of Multiple Instance application 
    /// that maintains itself in single-instance mode.
    /// </summary>
    /// <remarks>
    /// This version starts the application on the first launch and forwards
    /// the command-line arguments of subsequent launches to the running application.
    /// </remarks>
    /// 
    public class SingleInstanceWrapper : WindowsFormsApplicationBase
    {
        /// <summary>
        /// Wraps the WPF app in the VB application model, which provides single-instance detection
        /// and forwards later command lines.
        /// </summary>
        public SingleInstanceWrapper()
        {
            // Register exception handler
            UnhandledException += SingleInstanceWrapper_UnhandledException;

            // Set whether we are using Single-Instance mode from the boolean 
            IsSingleInstance = InstanceBehaviour.UseSingleInstanceApp();
        }

        /// <summary>
        /// Unhandled exception handler
        /// This is a failsafe handler for any exceptions that are not handled upstream
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SingleInstanceWrapper_UnhandledException(object sender, Microsoft.VisualBasic.ApplicationServices.UnhandledExceptionEventArgs e)
        {
            // Before the app object exists the failure is only logged; the application model then exits.
            if (mApp == null)
            {
                LogManager.GetCurrentClassLogger().Error(e.Exception, "SingleInstanceWrapper Unhandled Exception");
                return;
            }
            // If there are unhandled exceptions then kill this process. otherwise it is "running" without app window
            mApp.RunSupportHelperLogAndExit(e.Exception, "SingleInstanceWrapper Unhandled Exception");
        }

        // local app object
        private ReportViewerApp mApp;

        #region protected methods

        /// <summary>
        /// Run blocks until the WPF app exits. Returning false afterwards stops the base class from
        /// running its own Windows Forms message loop.
        /// </summary>
        protected override bool OnStartup(StartupEventArgs e)
        {
            // First time app is launched
            base.OnStartup(e);

            mApp = new ReportViewerApp();
            mApp.Run();

            return false;
        }

        protected override void OnStartupNextInstance(StartupNextInstanceEventArgs eventArgs)
        {
            // Subsequent launches AND attempts with app already running
            // Pass on the command line arguments
            base.OnStartupNextInstance(eventArgs);

            // Convert command line to array for transferring
            string[] args = new string[eventArgs.CommandLine.Count];
            // Copies the arguments into an array so that the queued delegate captures a stable
            // snapshot.
            eventArgs.CommandLine.CopyTo(args, 0);

            // Use the WPF dispatcher to call the arguments handler
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(delegate()
            {
                EventAggregator.Instance.GetEvent<SingleInstanceArgsReceivedEvent>().Publish(args);
            }), null);
        }

        #endregion protected methods
    }
}
