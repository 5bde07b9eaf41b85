// Stand-in for the commercial ribbon/docking/theme control library, which cannot be had here: only the members that MainWindow calls.

using System.Collections.Generic;

namespace ActiproSoftware.Products.Docking
{
    /// <summary>
    /// The string table of the docking controls.
    /// </summary>
    public static class SR
    {
        private static readonly Dictionary<string, string> mCustomStrings = new Dictionary<string, string>();

        /// <summary>
        /// Replaces the built-in text of the given name with a custom one.
        /// </summary>
        /// <param name="name">The name of the string, usually an <see cref="SRName"/> member.</param>
        /// <param name="value">The custom text.</param>
        public static void SetCustomString(string name, string value)
        {
            mCustomStrings[name] = value;
        }
    }
}
