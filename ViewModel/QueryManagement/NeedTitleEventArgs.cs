using System;

namespace Vector.ReportViewer.ViewModel.QueryManagement
{
    /// <summary>
    /// The question for a query's title and its answer.
    /// </summary>
    public class NeedTitleEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the title: the proposed one, then the answer.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets whether the input was cancelled.
        /// </summary>
        public bool Cancel { get; set; }

        /// <summary>
        /// Whether the input is a valid title: a blank one is not.
        /// </summary>
        public bool IsInputStringValid(string input)
        {
            return !string.IsNullOrWhiteSpace(input);
        }
    }
}
