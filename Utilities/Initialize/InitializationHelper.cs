using System;
using System.Collections.Generic;
using System.Windows;
using Vector.ReportViewer.Utilities.Helper;

namespace Vector.ReportViewer.Utilities.Initialize
{
    /// <summary>
    /// Initializes the singletons of the given types at once, in array order, and hooks their
    /// remaining calls to the events of the main window.
    /// </summary>
    public class InitializationHelper
    {
        private readonly List<ISingletonInitialize> mSingletons = new List<ISingletonInitialize>();

        /// <summary>
        /// Calls InitOnAppStart of each type's singleton and subscribes the other hooks to the
        /// Initialized, Closing and Closed events of the main window.
        /// </summary>
        /// <param name="classTypes">Types derived from Singleton that implement ISingletonInitialize.</param>
        /// <param name="mainWindow">The main window of the application.</param>
        public InitializationHelper(Type[] classTypes, Window mainWindow)
        {
            foreach (Type classType in classTypes)
            {
                var singleton = (ISingletonInitialize)typeof(Singleton<>).MakeGenericType(classType).GetProperty("Instance").GetValue(null);
                singleton.InitOnAppStart();
                mSingletons.Add(singleton);
            }

            mainWindow.Initialized += (sender, e) => mSingletons.ForEach(singleton => singleton.InitOnMainWindowInitialized(mainWindow));
            mainWindow.Closing += (sender, e) => mSingletons.ForEach(singleton => singleton.ShutdownOnMainWindowClosing(mainWindow));
            mainWindow.Closed += (sender, e) => mSingletons.ForEach(singleton => singleton.ShutdownOnMainWindowClosed(mainWindow));
        }
    }
}
