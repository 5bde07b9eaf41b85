/*
 * Starts the viewer by setting up profile-guided JIT startup, WinForms and NLog, then hands the
 * arguments to a single-instance wrapper whose Run returns when the application ends. A trace
 * listener attaches itself to the WPF data-binding trace source and turns each binding error
 * message into an exception. SupportHelper collects settings, log and report file paths into a
 * SupportInfo and serializes it to the user app-data folder. It then starts an external support
 * assistant process, passing the reason and UI language. On a crash it also saves application
 * data, writes the error text to a file and shuts the application down.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime;
using System.Text;
using System.Threading;
using System.Windows;
using NLog;
using Vector.ReportViewer.Application.InstanceManagement;
using Vector.ReportViewer.Application.SingleInstance;
using Vector.ReportViewer.Doc;
using Vector.ReportViewer.Utilities;
using Vector.ReportViewer.Utilities.Helper;
using Vector.ReportViewer.Utilities.IO;
using Vector.ReportViewer.SupportProvider;
using Vector.ReportViewer.Utilities.Logging;
using Vector.ReportViewer.Utilities.PersistentStorage;

namespace Vector.ReportViewer.Application
{
    public class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            // The profile root must be set before StartProfile. The file name is built from the
            // product name, so the recorded startup profile is kept per product.
            ProfileOptimization.SetProfileRoot(WindowsUtilities.CommonAppDataPath);
            ProfileOptimization.StartProfile(WindowsUtilities.ProductName + ".profile");

            WindowsUtilities.InitWinForms();
            NLogConfiguration.SetupLogging();
            NLogConfiguration.LogProgramStartup();
            // Checking IsInfoEnabled first skips the join and formatting when Info logging is off.
            // For example, args {"a.xml","b.xml"} logs "Initializing instance [a.xml b.xml]."
            if (LogManager.GetCurrentClassLogger().IsInfoEnabled)
            {
                string instanceName = string.Join(" ", args);
                LogManager.GetCurrentClassLogger().Info(string.Format("Initializing instance [{0}].", instanceName));
            }

            // The listener is installed before the wrapper runs, so binding errors from the first
            // windows already reach it.
            BindingErrorTraceListener.Install();

            SingleInstanceWrapper application = new SingleInstanceWrapper();
            application.Run(args);

            // Run has returned by this point, so this message marks the end of this process's run.
            if (LogManager.GetCurrentClassLogger().IsInfoEnabled)
            {
                LogManager.GetCurrentClassLogger().Info("Closing instance.");
            }
        }
    }

    /// <summary>
    /// This class is used to intercept binding errors
    ///
    /// Because binding errors are more or less silent in WPF, you never see them during developement
    /// and might be not aware of a problem.
    ///
    /// To inspect binding errors, the WPF debug outputs has to be analyzed - This class solves the problem
    /// by transforming debug output into an exception.
    ///
    /// Install this hook at the beginning of Main().
    /// </summary>
    internal class BindingErrorTraceListener : TraceListener
    {
        public static void Install()
        {
            // Refresh reloads the trace settings before the level is set to Error, so only
            // error-level binding messages reach the listener.
            PresentationTraceSources.Refresh();
            PresentationTraceSources.DataBindingSource.Switch.Level = SourceLevels.Error;
            PresentationTraceSources.DataBindingSource.Listeners.Add(new BindingErrorTraceListener());
        }

        /// <summary>
        /// Collects Write fragments until WriteLine completes the message. The single instance from
        /// Install shares this buffer across all calls.
        /// </summary>
        private StringBuilder mBuffer = new StringBuilder();

        /// <summary>
        /// The constructor is private, so the only instance is the one that Install creates.
        /// </summary>
        private BindingErrorTraceListener()
        {
        }

        public override void Write(string message)
        {
            mBuffer.Append(message);
        }

        /// <summary>
        /// A message may arrive as several Write calls and then a WriteLine. The buffer is cleared
        /// before throwing so the next message starts empty.
        /// </summary>
        public override void WriteLine(string message)
        {
            mBuffer.Append(message);
            string msg = mBuffer.ToString();
            mBuffer.Clear();

            throw new BindingException(msg);
        }
    }

    internal static class SupportHelper
    {
        static void StartSupportAssistant(SupportInfo info, SupportAssistant.SupportReason reason)
        {
            // This call runs outside the try, so a serialization failure is not caught here.
            info.Serialize(Path.Combine(WindowsUtilities.UserAppDataPath, "SupportInfo.xml"));

            // invoke support assistant
            try
            {
                string assemblyPath =
                    Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location),
                    "Vector.ReportViewer.SupportProvider.dll");

                int language;
                // Maps the UI culture to the assistant's language code. Any language other than
                // German or Japanese, for example "fr", falls back to English.
                switch(Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower())
                {
                    case "de":
                        language = (int)SupportAssistant.InstallLanguage.German;
                        break;
                    case "ja":
                        language = (int)SupportAssistant.InstallLanguage.Japanese;
                        break;
                    case "en":
                    default:
                        language = (int)SupportAssistant.InstallLanguage.English;
                        break;
                }

                // The path is quoted because it may contain spaces. The reason and language are
                // passed as their integer values, as in -p:"…" -r:n -l:m.
                string param = string.Format("-p:\"{0}\" -r:{1} -l:{2}", assemblyPath, (int)reason, language);
                // The assistant runs as a separate windowless process in the current working
                // directory and is not awaited.
                Process.Start(new ProcessStartInfo(SupportAssistantHelper.Instance.FullPath, param)
                              {
                                  UseShellExecute = false,
                                  CreateNoWindow = true,
                                  WorkingDirectory = Directory.GetCurrentDirectory()
                              });
            }
            catch (Exception ex)
            {
                LogManager.GetCurrentClassLogger().Error(ex, "Error while invoking support assistant.");
            }
        }

		public static void LaunchSupportAssistantOnErrorAndQuit(string error)
		{
            // Errors from saving are swallowed so they cannot stop the crash report from being
            // written.
            try
            {
                PersistentStorageService.Instance.SaveApplicationData();
            }
            catch(Exception)
            {
            }

            SupportInfo info = WriteSupportFiles();
            try
            {
                // write additional assertion file with debug output
                string path = Path.Combine(WindowsUtilities.UserAppDataPath, "Assertion.txt");
                File.WriteAllText(path, error, Encoding.UTF8);
                // This is set only if the write succeeded. It happens before StartSupportAssistant
                // serializes info, so the path ends up in SupportInfo.xml.
                info.AssertionFile = path;
            }
            catch(Exception ex)
            {
                LogManager.GetCurrentClassLogger().Error(ex, "Error writing Assertion.txt");
            }

            StartSupportAssistant(info, SupportAssistant.SupportReason.ProgramCrash);

            try
            {
                // If Shutdown throws, for example when there is no current application, the
                // process is killed instead.
                System.Windows.Application.Current.Shutdown();
            }
            catch(Exception)
            {
                Process.GetCurrentProcess().Kill();
            }
		}

        public static void LaunchSupportAssistant()
        {
            StartSupportAssistant(WriteSupportFiles(), SupportAssistant.SupportReason.UserReport);
        }

        public static void ClearTempFiles()
        {
            // Removes the two files that the support paths write into the user app-data folder.
            IOUtils.DeleteFileSilent(Path.Combine(WindowsUtilities.UserAppDataPath, "Assertion.txt"));
            IOUtils.DeleteFileSilent(Path.Combine(WindowsUtilities.UserAppDataPath, "SupportInfo.xml"));
        }

        static SupportInfo WriteSupportFiles()
        {
            SupportInfo info = new SupportInfo()
                               {
                                   UserSettingsFile = PersistentStorageService.Instance.AppUserPath,
                                   GlobalSettingsFile = PersistentStorageService.Instance.AppGlobalPath
                               };

            // A failure here is logged, and info is still returned with whatever was added before
            // the failure.
            try
            {
                // add log files
                info.SysinfoFiles.AddRange(GetLogFiles());

                // add report files and paths
                IEnumerable<Document> docs = Singleton<InstanceManager>.Instance.GetAllDocuments();
                // docs is enumerated twice, so ReportFiles holds every document's file path first
                // and then every document's user settings path.
                info.ReportFiles.AddRange(docs.Select(doc => doc.FilePath));
                info.ReportFiles.AddRange(docs.Select(doc => PersistentStorageService.Instance.GetReportUserPath(doc)));
            }
            catch (Exception ex)
            {
                LogManager.GetCurrentClassLogger().Error(ex, "Error while writing support infos.");
            }

            return info;
        }

        static List<string> GetLogFiles()
        {
            var fileTargetFiles = new List<string>();

            foreach(var target in LogManager.Configuration.AllTargets)
            {
                if (target is NLog.Targets.FileTarget)
                {
                    // The file name is a layout that may depend on time, so rendering it with the
                    // current timestamp yields the file currently in use.
                    LogEventInfo info = new LogEventInfo() { TimeStamp = DateTime.Now };
                    string filename = (target as NLog.Targets.FileTarget).FileName.Render(info);
                    // Only files that exist are listed, so targets that have not written anything
                    // yet add no entry.
                    if (File.Exists(filename))
                        fileTargetFiles.Add(filename);
                }
            }

            return fileTargetFiles;
        }
    }
}
