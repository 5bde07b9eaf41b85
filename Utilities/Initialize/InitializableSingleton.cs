using System.Windows;
using Vector.ReportViewer.Utilities.Helper;

namespace Vector.ReportViewer.Utilities.Initialize
{
    /// <summary>
    /// Base of the managers of the start-up list: a singleton whose hooks do nothing unless the
    /// manager overrides them.
    /// </summary>
    /// <typeparam name="T">The derived manager class.</typeparam>
    public abstract class InitializableSingleton<T> : Singleton<T>, ISingletonInitialize where T : class
    {
        /// <inheritdoc/>
        public virtual void InitOnAppStart()
        {
        }

        /// <inheritdoc/>
        public virtual void InitOnMainWindowInitialized(Window mainWnd)
        {
        }

        /// <inheritdoc/>
        public virtual void ShutdownOnMainWindowClosing(Window mainWnd)
        {
        }

        /// <inheritdoc/>
        public virtual void ShutdownOnMainWindowClosed(Window mainWnd)
        {
        }
    }
}
