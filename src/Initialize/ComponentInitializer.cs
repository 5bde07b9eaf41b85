using System;
using System.Windows;
using Vector.ReportViewer.Application.InstanceManagement;
using Vector.ReportViewer.Utilities.Helper;
using Vector.ReportViewer.Utilities.Initialize;
using Vector.ReportViewer.Utilities.PubSubEvents;
using Vector.ReportViewer.Utilities.XmlSerialization;
using Vector.ReportViewer.Utilities.Options;
using Vector.ReportViewer.Utilities.Printing;
using Vector.ReportViewer.Utilities.Wrappers;
using Vector.ReportViewer.Utilities.PersistentStorage;
using Vector.ReportViewer.UI.MruManagement;
using Vector.ReportViewer.ViewModel.QueryManagement;
using Vector.ReportViewer.UI.Finder;
using NLog;


namespace Vector.ReportViewer.Application.Initialize
{
    /// <summary>
    /// Helper class for performing the initialization of all components.
    /// </summary>
    internal static class ComponentInitializer
    {
        /// <summary>
        /// Initializes all singletons, first of all the tempfiles need to be initialized and accessible.
        /// </summary>
        public static void DoInit(Window mainWindow)
        {
            // If you add a new manager, put it in alphabetical order but consider that
            // some managers might depend on others being initialized before.

            // This is the ordering of initialization for the different Managers
            Type[] classTypes = new Type[]
            {
                typeof(QueryablesRegistryManager),
                typeof(XmlSerializerCache),
                typeof(OptionsManager),
                typeof(PrintingManager),
                typeof(ProductInformation),
                typeof(QueryManager),
                typeof(PersistentStorageService),
                typeof(EventAggregator),
                typeof(MruManager),
                typeof(InstanceManager),
                typeof(FinderManager),
            };

            // The array order is the initialization order, so a manager listed later may rely on
            // every earlier one being ready. MruManager and InstanceManager come after
            // EventAggregator and PersistentStorageService; moving them ahead could break their
            // startup.
            new InitializationHelper(classTypes, mainWindow);
        }
    }
}
