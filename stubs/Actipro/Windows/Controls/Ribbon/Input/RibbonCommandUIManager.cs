// Stand-in for the commercial ribbon/docking/theme control library, which cannot be had here: only the members that MainWindow calls.

using System.Collections.Generic;
using System.Windows.Input;

namespace ActiproSoftware.Windows.Controls.Ribbon.Input
{
    /// <summary>
    /// Keeps the ribbon UI provider of each command.
    /// </summary>
    public static class RibbonCommandUIManager
    {
        private static readonly Dictionary<ICommand, RibbonCommandUIProvider> mProviders = new Dictionary<ICommand, RibbonCommandUIProvider>();

        /// <summary>
        /// Registers the provider for the command. A later registration for the same command
        /// replaces the earlier one.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="provider">The provider of the command's label, images and screen tip.</param>
        public static void Register(ICommand command, RibbonCommandUIProvider provider)
        {
            mProviders[command] = provider;
        }
    }
}
