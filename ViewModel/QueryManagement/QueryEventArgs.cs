using System;

namespace Vector.ReportViewer.ViewModel.QueryManagement
{
    /// <summary>
    /// Carries the name of a query.
    /// </summary>
    public class QueryEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the name of the query.
        /// </summary>
        public string Name { get; set; }
    }
}
