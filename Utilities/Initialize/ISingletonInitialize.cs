using System.Windows;

namespace Vector.ReportViewer.Utilities.Initialize
{
    /// <summary>
    /// The hooks that InitializationHelper calls on each manager during start-up and shutdown.
    /// </summary>
    public interface ISingletonInitialize
    {
        /// <summary>
        /// Called on application start, in the order of the managers' list.
        /// </summary>
        void InitOnAppStart();

        /// <summary>
        /// Called after the MainWindow was initialized.
        /// </summary>
        void InitOnMainWindowInitialized(Window mainWnd);

        /// <summary>
        /// Called before the MainWindow is closed.
        /// </summary>
        void ShutdownOnMainWindowClosing(Window mainWnd);

        /// <summary>
        /// Called after the MainWindow is closed.
        /// </summary>
        void ShutdownOnMainWindowClosed(Window mainWnd);
    }
}
