using System;

namespace Vector.ReportViewer.Utilities.Helper
{
    /// <summary>
    /// Base of the managers that exist once per process. The one instance is created on first use
    /// through the private constructor of T.
    /// </summary>
    /// <typeparam name="T">The derived manager class.</typeparam>
    public abstract class Singleton<T> where T : class
    {
        private static readonly Lazy<T> mInstance = new Lazy<T>(() => (T)Activator.CreateInstance(typeof(T), true));

        /// <summary>
        /// Gets the one instance of T.
        /// </summary>
        public static T Instance => mInstance.Value;
    }
}
