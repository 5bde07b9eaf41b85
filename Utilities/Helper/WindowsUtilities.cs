using System;
using System.IO;
using System.Reflection;

namespace Vector.ReportViewer.Utilities.Helper
{
    /// <summary>
    /// The program's name, file and data folders.
    /// </summary>
    public static class WindowsUtilities
    {
        /// <summary>
        /// Gets the name of the product, also the name of its data folders.
        /// </summary>
        public static string ProductName => "ReportViewer";

        /// <summary>
        /// Gets the file of the running program.
        /// </summary>
        public static string ExecutablePath => Assembly.GetEntryAssembly().Location;

        /// <summary>
        /// Gets the product's folder in the application data common to all users, created when missing.
        /// </summary>
        public static string CommonAppDataPath => GetProductFolder(Environment.SpecialFolder.CommonApplicationData);

        /// <summary>
        /// Gets the product's folder in the user's application data, created when missing.
        /// </summary>
        public static string UserAppDataPath => GetProductFolder(Environment.SpecialFolder.ApplicationData);

        /// <summary>
        /// Turns on visual styles and turns compatible text rendering off for Windows Forms.
        /// </summary>
        public static void InitWinForms()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
        }

        private static string GetProductFolder(Environment.SpecialFolder folder)
        {
            return Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(folder), ProductName)).FullName;
        }
    }
}
