using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using Vector.ReportViewer.Doc;
using Vector.ReportViewer.UI.MenuCmdHandling;
using Vector.ReportViewer.UI.MruManagement;
using Vector.ReportViewer.Utilities.Helper;
using Vector.ReportViewer.Utilities.PubSubEvents;
using SR = Vector.ReportViewer.SharedResource.Shared.Resources;

namespace Vector.ReportViewer.UI.Windows
{
    /// <summary>
    /// Shows one report: its elements in document order, with title and verdict. Without a
    /// document it is the empty window, where a report is chosen from the recent reports or with
    /// the Open command.
    /// </summary>
    public partial class ReportWindow : Window, IDisposable
    {
        private readonly Document mDocument;

        /// <summary>
        /// Creates the window of the document, or the empty window when document is null.
        /// </summary>
        public ReportWindow(Document document)
        {
            InitializeComponent();
            // The commands are set here: the XAML compiler cannot refer to ReportViewerCommands,
            // a type of this same assembly, in its first pass.
            AddToolBarCommand(mOpenButton, ApplicationCommands.Open, OnOpen);
            AddToolBarCommand(mSupportButton, ReportViewerCommands.Support, OnSupport);
            AddToolBarCommand(mExitButton, ReportViewerCommands.Exit, OnExit);
            mDocument = document;
            if (document != null)
            {
                Title = document.TestReportTitle;
                mElementList.ItemsSource = document.Elements;
                mRecentReportsPanel.Visibility = Visibility.Collapsed;
            }
            else
            {
                Title = WindowsUtilities.ProductName;
                mRecentReports.ItemsSource = MruManager.Instance.MruList;
                mElementList.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Selects the element written as name&lt;id&gt;, e.g. testcase&lt;2&gt;, and scrolls it into view.
        /// </summary>
        public void NavigateTo(string target)
        {
            ReportElement element = mDocument.Elements.FirstOrDefault(e => e.Name + "<" + e.Id + ">" == target);
            if (element != null)
            {
                mElementList.SelectedItem = element;
                mElementList.ScrollIntoView(element);
            }
        }

        /// <summary>
        /// Releases the lists that the window shows.
        /// </summary>
        public void Dispose()
        {
            mElementList.ItemsSource = null;
            mRecentReports.ItemsSource = null;
        }

        private void AddToolBarCommand(Button button, RoutedUICommand command, ExecutedRoutedEventHandler executed)
        {
            CommandBindings.Add(new CommandBinding(command, executed));
            button.Command = command;
            button.Content = command.Text;
        }

        private void OnOpen(object sender, ExecutedRoutedEventArgs e)
        {
            var dialog = new OpenFileDialog() { Filter = SR.StrReportFileFilter };
            if (dialog.ShowDialog(this) == true)
            {
                EventAggregator.Instance.GetEvent<OpenReportEvent>().Publish(dialog.FileName);
            }
        }

        private void OnRecentReportClick(object sender, RoutedEventArgs e)
        {
            var entry = (MruEntry)((FrameworkElement)sender).DataContext;
            EventAggregator.Instance.GetEvent<OpenReportEvent>().Publish(entry.FilePath);
        }

        private void OnSupport(object sender, ExecutedRoutedEventArgs e)
        {
            EventAggregator.Instance.GetEvent<SupportAssistEvent>().Publish(string.Empty);
        }

        private void OnExit(object sender, ExecutedRoutedEventArgs e)
        {
            EventAggregator.Instance.GetEvent<ExitEvent>().Publish(string.Empty);
        }
    }
}
