using System;

namespace Vector.ReportViewer.Utilities.Helper
{
    /// <summary>
    /// A WPF binding error, raised as an exception.
    /// </summary>
    public class BindingException : Exception
    {
        /// <summary>
        /// Creates the exception with the binding's trace message.
        /// </summary>
        public BindingException(string message)
            : base(message)
        {
        }
    }
}
