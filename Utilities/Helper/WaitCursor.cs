using System;
using System.Windows.Input;

namespace Vector.ReportViewer.Utilities.Helper
{
    /// <summary>
    /// Shows the wait cursor until it is disposed.
    /// </summary>
    public class WaitCursor : IDisposable
    {
        private readonly Cursor mPreviousCursor;

        /// <summary>
        /// Shows the wait cursor.
        /// </summary>
        public WaitCursor()
        {
            mPreviousCursor = Mouse.OverrideCursor;
            Mouse.OverrideCursor = Cursors.Wait;
        }

        /// <summary>
        /// Restores the cursor shown before.
        /// </summary>
        public void Dispose()
        {
            Mouse.OverrideCursor = mPreviousCursor;
        }
    }
}
