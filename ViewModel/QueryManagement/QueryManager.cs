using System;
using Vector.ReportViewer.Utilities.Initialize;

namespace Vector.ReportViewer.ViewModel.QueryManagement
{
    /// <summary>
    /// Manages the queries. The title of a query is asked through the NeedTitle event, which the
    /// main window answers with a dialog.
    /// </summary>
    public class QueryManager : InitializableSingleton<QueryManager>
    {
        private QueryManager()
        {
        }

        /// <summary>
        /// Raised when the title of a query is needed.
        /// </summary>
        public event EventHandler<NeedTitleEventArgs> NeedTitle;

        /// <summary>
        /// Asks for the title of a query.
        /// </summary>
        /// <param name="name">The proposed title.</param>
        /// <returns>The title, or null when the input was cancelled.</returns>
        public string AskForQueryTitle(string name)
        {
            var args = new NeedTitleEventArgs() { Name = name };
            NeedTitle?.Invoke(this, args);
            return args.Cancel ? null : args.Name;
        }
    }
}
