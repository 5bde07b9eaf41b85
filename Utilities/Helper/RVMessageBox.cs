using System.Windows;

namespace Vector.ReportViewer.Utilities.Helper
{
    /// <summary>
    /// Message boxes with the product name as caption.
    /// </summary>
    public static class RVMessageBox
    {
        /// <summary>
        /// Shows an error message.
        /// </summary>
        public static void ShowErrorMsgBox(string message)
        {
            MessageBox.Show(message, WindowsUtilities.ProductName, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// Shows an information message.
        /// </summary>
        public static void ShowInformationMsgBox(string message)
        {
            MessageBox.Show(message, WindowsUtilities.ProductName, MessageBoxButton.OK, MessageBoxImage.Information);
        }
    }
}
