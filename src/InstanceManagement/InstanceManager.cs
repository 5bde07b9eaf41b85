using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using NLog;
using Vector.ReportViewer.Application.SecurityLibrary;
using Vector.ReportViewer.Doc;
using Vector.ReportViewer.UI.MruManagement;
using Vector.ReportViewer.UI.Windows;
using Vector.ReportViewer.Utilities.Helper;
using Vector.ReportViewer.Utilities.Initialize;


namespace Vector.ReportViewer.Application.InstanceManagement
{
    /// <summary>
    /// This class manages all opened report documents.
    /// </summary>
    internal class InstanceManager : Singleton<InstanceManager>, ISingletonInitialize
    {
        internal int Count => mDocumentWndByPath.Count();
        
        private ReportWindow LastActiveWindow { get; set; }

        private Dictionary<string, DocWinInstance> mDocumentWndByPath = new Dictionary<string, DocWinInstance>();

        private InstanceManager()
        {
            LastActiveWindow = null;
        }

        /// <summary>
        /// Initializes the singleton. Is called on application start.
        /// </summary>
        public void InitOnAppStart()
        {
        }

        /// <summary>
        /// Initializes the singleton. Is called after the MainWindow was initialized.
        /// </summary>
        /// <param name="mainWnd">MainWindow instance.</param>
        public void InitOnMainWindowInitialized(Window mainWnd)
        {
        }

        /// <summary>
        /// Shutdown notifier that is called before the MainWindow is closed.
        /// </summary>
        public void ShutdownOnMainWindowClosing(Window mainWnd)
        {
        }

        /// <summary>
        /// Shutdown notifier that is called after the MainWindow is closed.
        /// </summary>
        public void ShutdownOnMainWindowClosed(Window mainWnd)
        {
        }

        /// <summary>
        /// Gets the document if multiple instances of the same test report should be opened.
        /// </summary>
        internal Document GetOpenDocument(string filepath)
        {
            DocWinInstance instance;
            // Document is opened, return it
            if (mDocumentWndByPath.TryGetValue(filepath, out instance))
            {
                return instance.Document;
            }
            // Document was not opened
            return null;
        }

        /// <summary>
        /// Gets the doc by path.
        /// </summary>
        /// <param name="filepath">The filepath.</param>
        /// <returns>The doc by path.</returns>
        internal Document GetDocumentByPath(string filepath)
        {
            // Throws KeyNotFoundException if the path is not open. Callers must pass the
            // lower-cased full path used as the key.
            return mDocumentWndByPath[filepath].Document;
        }

        internal ReportWindow GetWindowByPath(string filepath)
        {
            // Same key rule and exception as GetDocumentByPath.
            return mDocumentWndByPath[filepath].Window;
        }

        /// <summary>
        /// Opens the specified test report.
        /// </summary>
        /// <param name="filepath">The filepath to the test report.</param>
        internal void Open(string filepath)
        {
            // This filepath is used for keeping track of open documents. If there is no filepath, the 
            // document counts as empty. Provide a unique key for a new instance of an empty document.
            string windowIndex = string.Empty;
            if (!string.IsNullOrWhiteSpace(filepath))
            {
                try
                {
                    // GetFullPath throws on malformed paths. The error is shown, and windowIndex
                    // stays empty, so the call falls through to the empty-document path.
                    windowIndex = System.IO.Path.GetFullPath(filepath);
                }
                catch (System.Exception)
                {
                    RVMessageBox.ShowErrorMsgBox(string.Format(SharedResource.Shared.Resources.StrReportNotFound, filepath));
                }
            }

            DocWinInstance instance = null;
            DocWinInstance emptyInstance = null;
            var hasEmptyInstanceOpen = mDocumentWndByPath.TryGetValue(string.Empty, out emptyInstance);

            bool filepathOpenedAndValid = false;

            // Keys are stored lower-cased, so "C:\A.xml" and "c:\a.xml" map to the same window. An
            // empty windowIndex always creates a new window and never reuses one.
            if (string.IsNullOrEmpty(windowIndex) || !mDocumentWndByPath.TryGetValue(windowIndex.ToLower(), out instance))
            {
                Document reportdocument = null;

                // If an empty document was expected first check if the file exists
                if (!string.IsNullOrEmpty(windowIndex))
                {
                    if (File.Exists(windowIndex))
                    {
                        try
                        {
                            // Load the report document
                            reportdocument = new Document(windowIndex);
                            filepathOpenedAndValid = true;
                        }
                        catch (EmptyDocumentException)
                        {
                            // The Document is completely empty, this is a corrupted file
                            RVMessageBox.ShowErrorMsgBox(string.Format(SharedResource.Shared.Resources.StrReportEmpty, windowIndex));
                        }
                        catch (MissingMigrationReportException e)
                        {
                            // A Migration Report is missing or outdated
                            RVMessageBox.ShowErrorMsgBox(string.Format(SharedResource.Shared.Resources.StrReportIncompatibleNoMigration, windowIndex, WindowsUtilities.ProductName, e.CANoeSourceVersion));
                        }
                        catch (CannotMigrateReadonlyReportException)
                        {
                            // Test Report is incompatible and cannot be migrated since it's readonly
                            RVMessageBox.ShowErrorMsgBox(string.Format(SharedResource.Shared.Resources.StrReportReadonlyCannotMigrate, windowIndex));
                        }
                        catch (IncompatibleReportException e)
                        {
                            // Test Report is incompatible with the viewer
                            RVMessageBox.ShowErrorMsgBox(string.Format(SharedResource.Shared.Resources.StrReportIncompatible, windowIndex, WindowsUtilities.ProductName, e.CANoeSourceVersion));
                        }
                        catch (InvalidReportException)
                        {
                            // report is no test report or corrupt or something else
                            RVMessageBox.ShowErrorMsgBox(string.Format(SharedResource.Shared.Resources.StrReportInvalid, windowIndex));
                        }
                    }
                    else
                    {
                        // File does not exist
                        RVMessageBox.ShowErrorMsgBox(string.Format(SharedResource.Shared.Resources.StrReportNotFound, windowIndex));
                    }
                }

                // If the report could not be opened create an empty document if not already one opened
                if (!filepathOpenedAndValid)
                {
                    // A failed load only creates an empty placeholder window when no window at all
                    // is open. Otherwise the existing windows stay and nothing is added.
                    if (mDocumentWndByPath.Count > 0)
                    {
                        return;
                    }
                    windowIndex = string.Empty;
                }

                // Add the file and title to the MRU only if it could be opened.
                if (filepathOpenedAndValid)
                {
                    MruManager.Instance.AddFileToMruList(windowIndex, reportdocument.TestReportTitle);
                }

                // Create the ReportWindow
                var window = new ReportWindow(reportdocument);

                // Hook in the window event handlers
                window.Activated += ReportWindow_Activated;
                window.Closed += ReportWindow_Closed;

                instance = new DocWinInstance(reportdocument, window);

                // The key must be lower-cased exactly as in the lookups in Open and NavigateTo, or
                // later lookups miss this entry. A second empty window would collide on the empty
                // key, and Add would throw; the Count check above prevents that.
                mDocumentWndByPath.Add(windowIndex.ToLower(), instance);
            }

            // Show the window
            instance.Window.Show();
            instance.Window.Activate();

            // make sure no empty instance is opened
            if (filepathOpenedAndValid && hasEmptyInstanceOpen)
            {
                // The placeholder is closed only after the real report window is shown, so the
                // Count check in ReportWindow_Closed never sees zero windows and never shuts the
                // app down in between.
                emptyInstance.Window.Close();
            }
        }

        /// <summary>
        /// Opens the specified test report and scrolls to the provided element.
        /// </summary>
        /// <param name="reportPath">The file path to the test report.</param>
        /// <param name="targetElement">The ID of the target element.</param>
        internal void NavigateTo(string reportPath, string targetElement)
        {
            if (string.IsNullOrWhiteSpace(reportPath))
            {
                return;
            }

            DocWinInstance instance = null;
            // GetFullPath can throw on malformed input; nothing here catches it.
            if (mDocumentWndByPath.TryGetValue(System.IO.Path.GetFullPath(reportPath).ToLower(), out instance))
            {
                instance.Window.NavigateTo(targetElement);
            }
        }

        /// <summary>
        /// Returns all opened documents
        /// </summary>
        internal IEnumerable<Document> GetAllDocuments()
        {
            // Skips the empty placeholder, whose Document is null.
            return mDocumentWndByPath.Values.Where(dwi => dwi.Document != null).Select(dwi => dwi.Document);
        }

        internal void ShowLastActiveWindow()
        {
            if (LastActiveWindow != null)
            {
                // The handle is zero until the window has been shown once. In that case only
                // Activate is tried.
                var windowHandle = new WindowInteropHelper(LastActiveWindow).Handle;
                if (windowHandle != System.IntPtr.Zero)
                {
                    if (LastActiveWindow.WindowState == WindowState.Minimized)
                    {
                        NativeMethods.ShowWindow(windowHandle, NativeMethods.SW_RESTORE);
                    }

                    // The insert-after value 0 is the top of the Z order. SWP_NOSIZE | SWP_NOMOVE
                    // keeps the current bounds, so this call only brings the window to the front.
                    NativeMethods.SetWindowPos(windowHandle, 0, 0, 0, 0, 0, NativeMethods.SWP_NOSIZE | NativeMethods.SWP_NOMOVE | NativeMethods.SWP_SHOWWINDOW);
                }

                LastActiveWindow.Activate();
            }
        }

        /// <summary>
        /// The window just got the focus.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">Contains the event data.</param>
        private void ReportWindow_Activated(object sender, System.EventArgs e)
        {
            LastActiveWindow = sender as ReportWindow;
        }

        /// <summary>
        /// The report window has been closed
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">Contains the event data.</param>
        private void ReportWindow_Closed(object sender, System.EventArgs e)
        {
            ReportWindow wnd = sender as ReportWindow;
            
            wnd.Closed -= ReportWindow_Closed;
            wnd.Activated -= ReportWindow_Activated;
            // The window is found by a value search because the closing window does not know its
            // key. FirstOrDefault returns a default pair with a null Value when no entry matches.
            var p = mDocumentWndByPath.FirstOrDefault(pair => pair.Value.Window == wnd);

            if (p.Value != null)
            {
                if(p.Value.Document != null)
                {
                    p.Value.Document.Dispose();
                }
                mDocumentWndByPath.Remove(p.Key);
            }

            // A closed window can't be brought forward again; one that stays open takes its place.
            if (LastActiveWindow == wnd)
            {
                LastActiveWindow = mDocumentWndByPath.Values.Select(dwi => dwi.Window).FirstOrDefault();
            }

            wnd.Dispose();

            // Closing the last report window ends the app through the main window, unless the
            // keep-alive option holds the process open.
            if (!InstanceBehaviour.KeepProcessAlive() && Count == 0 && System.Windows.Application.Current.MainWindow != null)
            {
                System.Windows.Application.Current.MainWindow.Close();
            }
        }
    }
}
