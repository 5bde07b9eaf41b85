/*
 * Checks the support path: the settings and log files go into SupportInfo.xml in the user app data
 * folder, the SupportAssistant program at the configured path is started with provider, reason and
 * language arguments, and ClearTempFiles removes the files left behind. The private static
 * SupportHelper steps are called by name through reflection. The started program records its
 * arguments in SupportAssistant.args.txt beside the tests, and the test polls that file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Vector.ReportViewer.Application;
using Vector.ReportViewer.SupportProvider;
using Vector.ReportViewer.Utilities.Helper;
using Vector.ReportViewer.Utilities.Logging;
using Vector.ReportViewer.Utilities.PersistentStorage;
using Xunit;

namespace Vector.ReportViewer.Tests
{
    public class SupportTests
    {
        private static readonly string SupportInfoPath = Path.Combine(WindowsUtilities.UserAppDataPath, "SupportInfo.xml");

        // LaunchSupportAssistant collects the open reports from InstanceManager, whose type needs
        // WPF to load, so the test takes the two steps around it: the log files and the start.
        private static object CallSupportHelper(string method, params object[] args)
        {
            // A null target suits a static method; a misspelled name makes GetMethod return null
            // and the Invoke call then throws.
            return typeof(SupportHelper).GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, args);
        }

        [Fact]
        public void SupportAssistantGetsTheSupportFiles()
        {
            string standIn = Path.Combine(AppContext.BaseDirectory, OperatingSystem.IsWindows() ? "SupportAssistant.exe" : "SupportAssistant");
            string argsFile = Path.Combine(AppContext.BaseDirectory, "SupportAssistant.args.txt");
            // Removes an args file from an earlier run, so the wait below only ends on this run's
            // output.
            File.Delete(argsFile);
            var storage = PersistentStorageService.Instance;
            storage.ApplicationGlobalData.SetValue(EnumSettingsOwner.ReportDbViewerApplication, SettingsKeys.SupportAssistantPath, standIn);
            // Logging is set up and a startup line written so that the product log file, the one
            // SysinfoFiles is expected to hold, is in place.
            NLogConfiguration.SetupLogging();
            NLogConfiguration.LogProgramStartup();
            var info = new SupportInfo() { UserSettingsFile = storage.AppUserPath, GlobalSettingsFile = storage.AppGlobalPath };
            info.SysinfoFiles.AddRange((List<string>)CallSupportHelper("GetLogFiles"));
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            // A German UI culture is expected to come out as the German install language in the -l
            // argument; the old culture is put back right after the call.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("de");

            CallSupportHelper("StartSupportAssistant", info, SupportAssistant.SupportReason.UserReport);

            Thread.CurrentThread.CurrentUICulture = culture;
            XElement written = XDocument.Load(SupportInfoPath).Root;
            Assert.Equal(storage.AppUserPath, written.Element("UserSettingsFile").Value);
            Assert.Equal(storage.AppGlobalPath, written.Element("GlobalSettingsFile").Value);
            Assert.Equal(Path.Combine(WindowsUtilities.UserAppDataPath, WindowsUtilities.ProductName + ".log"), written.Element("SysinfoFiles").Value);

            // The program runs as a process of its own, so the test waits up to 100 times 100 ms,
            // ten seconds in all, for all three argument lines to appear.
            for (int i = 0; i < 100 && (!File.Exists(argsFile) || File.ReadAllLines(argsFile).Length < 3); i++)
            {
                Thread.Sleep(100);
            }
            // The expected provider path is built from the folder of the entry assembly.
            string provider = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "Vector.ReportViewer.SupportProvider.dll");
            Assert.Equal(new[] { "-p:" + provider, "-r:" + (int)SupportAssistant.SupportReason.UserReport, "-l:" + (int)SupportAssistant.InstallLanguage.German },
                File.ReadAllLines(argsFile));
        }

        [Fact]
        public void ClearTempFilesRemovesTheSupportFiles()
        {
            string assertion = Path.Combine(WindowsUtilities.UserAppDataPath, "Assertion.txt");
            File.WriteAllText(assertion, "x");
            File.WriteAllText(SupportInfoPath, "x");

            SupportHelper.ClearTempFiles();
            // A second call, with the files already gone, must not throw.
            SupportHelper.ClearTempFiles();

            Assert.False(File.Exists(assertion) || File.Exists(SupportInfoPath));
        }
    }
}
