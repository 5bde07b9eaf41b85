using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Vector.ReportViewer.UI.Windows
{
    /// <summary>
    /// A modal dialog that asks for one string.
    /// </summary>
    public partial class StringInputDialog : Window
    {
        private readonly Func<string, bool> mIsValid;

        private StringInputDialog(string title, string prompt, string value, Func<string, bool> isValid)
        {
            InitializeComponent();
            mIsValid = isValid;
            Title = title;
            mPrompt.Text = prompt;
            mInput.Text = value;
            mInput.SelectAll();
            mOkButton.IsEnabled = mIsValid(mInput.Text);
        }

        /// <summary>
        /// Asks for a string. OK is enabled only while isValid accepts the text.
        /// </summary>
        /// <param name="title">The dialog's title.</param>
        /// <param name="prompt">The text above the input.</param>
        /// <param name="value">The proposed string; on OK, the string entered.</param>
        /// <param name="isValid">Whether a text may be taken.</param>
        /// <returns>True on OK, false when cancelled.</returns>
        public static bool GetString(string title, string prompt, ref string value, Func<string, bool> isValid)
        {
            var dialog = new StringInputDialog(title, prompt, value, isValid)
                         {
                             Owner = Application.Current.Windows.OfType<Window>().FirstOrDefault(window => window.IsActive)
                         };
            if (dialog.ShowDialog() != true)
            {
                return false;
            }
            value = dialog.mInput.Text;
            return true;
        }

        private void OnInputChanged(object sender, TextChangedEventArgs e)
        {
            mOkButton.IsEnabled = mIsValid(mInput.Text);
        }

        private void OnOk(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
