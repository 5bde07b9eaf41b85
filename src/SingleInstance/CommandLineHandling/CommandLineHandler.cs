/*
 * Turns the process arguments into a CommandLineParseResults. Mono.Options matches the known
 * switches, and each leftover argument that is not the executable's own path is treated as a
 * report file. The hidden start and stop flags are kept only in single-instance mode, only when no
 * report is given and only when the opposite flag is absent; otherwise they stay false. Navigation
 * targets are paired with reports in order, at most one per report. A help request shows the
 * option descriptions and returns the results at their defaults.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Mono.Options;
using NLog;
using Vector.ReportViewer.Utilities.CommandLineHandling;
using Vector.ReportViewer.Utilities.Helper;
using Vector.ReportViewer.Utilities.Logging;
using System.Text;

namespace Vector.ReportViewer.Application.SingleInstance.CommandLineHandling
{
    class CommandLineHandler
    {

        /// <summary>
        /// Parses command line arguments and sets internal flags. Shows help messages.
        /// <para>For detecting file assocation and open with parameters, positional arguments
        ///  that aren't known parameters are treated as report files.</para>
        /// </summary>
        /// <param name="args"></param>
        public void Parse(string[] args, out CommandLineParseResults parseResults)
        {
            // The arguments are joined with trailing spaces only for the debug log; parsing below
            // still works on the original array.
            var cmdLineArgs = new StringBuilder();
            foreach (var item in args)
            {
                cmdLineArgs.Append(item);
                cmdLineArgs.Append(' ');
            }
            LogManager.GetCurrentClassLogger().Debug("Parsing command line parameters: " + cmdLineArgs);

            // The out parameter is assigned before any work, so the early return for help still
            // hands back a usable default object.
            parseResults = new CommandLineParseResults();

            bool enableDbMonitor = false;
            bool enableDbIDs = false;
            bool startHidden = false;
            bool stopHidden = false;

            bool showHelp = false;

            using (new LogElapsedTime("CommandLineHandler"))
            {
                List<string> reportFiles = new List<string>();
                List<string> unspecifiedParameters = new List<string>();
                List<string> gotoElements = new List<string>();

                // Each option's callback writes into the locals declared above. A trailing '='
                // marks an option that takes a value, and '|' separates aliases. For the plain
                // switches, v is non-null when the switch is given, so the boolean becomes true.
                KeyValueOptionSet p = new KeyValueOptionSet()
                {
                    { "r|report=", "Open report file from {PATH}", v => reportFiles.Add(v) },
                    { "g|navigate=", "Navigate to a specified element as {Element<DbId>}", v => gotoElements.Add(v) },
                    { "dbmon", "Enable connection to DB monitor app", v => enableDbMonitor = v != null, true },
                    { "dbid", "Enable label and searching for database ID", v => enableDbIDs = v != null, true },
                    { "starthidden", "Start hidden (only if option for keeping process running is enabled and no report is specified)", v => startHidden = v != null },
                    { "stophidden", "Stop hidden process (running because option for keeping process running is enabled; only if no report is open)", v => stopHidden = v != null },
                    { "h|help", "Show this message and exit", v => showHelp = v != null },
                };

                try
                {
                    // Parse returns the arguments that no option claimed. If it throws, this list
                    // stays empty, but values that callbacks already collected before the error
                    // are kept.
                    unspecifiedParameters = p.Parse(args);
                }
                catch (OptionException e)
                {
                    LogManager.GetCurrentClassLogger().Error(e.Message);
                    LogManager.GetCurrentClassLogger().Info("Try parameter '/h' for more information.");
                }

                // The first leftover is compared case-insensitively with the executable path, both
                // as given and after replacing '.vshost.' with '.'. For example, App.vshost.exe
                // matches App.exe.
                if (unspecifiedParameters.Count > 0)
                {
                    // sometimes arg(0) is the path to the app, remove it:
                    if (0 == String.Compare(unspecifiedParameters[0], WindowsUtilities.ExecutablePath, true) ||
                        0 == String.Compare(unspecifiedParameters[0].Replace(".vshost.", "."), WindowsUtilities.ExecutablePath, true))
                    {
                        unspecifiedParameters.RemoveAt(0);
                    }
                }

                if (reportFiles.Count > 0)
                {
                    LogManager.GetCurrentClassLogger().Debug("* command line found " + reportFiles.Count + " report file parameters. ");
                }

                if (unspecifiedParameters.Count > 0)
                {
                    LogManager.GetCurrentClassLogger().Debug("* command line found " + unspecifiedParameters.Count + " more parameters.");
                }

                if (showHelp)
                {
                    ShowHelp(p);
                    // Returning here leaves parseResults with no reports and all flags false.
                    return;
                }

                // parse the actual report files to be opened
                foreach (var s in reportFiles)
                {
                    // Blank -r values are skipped. The -r values are added before the positional
                    // ones, so they come first in ReportFiles.
                    if (!string.IsNullOrWhiteSpace(s))
                    {
                        parseResults.ReportFiles.Add(s);
                        LogManager.GetCurrentClassLogger().Debug("* command line found report file to be opened: " + s);
                    }
                }

                foreach (var s in unspecifiedParameters)
                {
                    // Positional arguments go through the same blank check and are added as report
                    // paths without checking that the file exists.
                    if (!string.IsNullOrWhiteSpace(s))
                    {
                        parseResults.ReportFiles.Add(s);
                        LogManager.GetCurrentClassLogger().Debug("* command line found unknown parameter, trying to treat as report: " + s);
                    }
                }

                // Check the rest of the parameters:

                // Enable DB monitor app
                parseResults.EnableDbMonitor = enableDbMonitor;

                // Enable display of DB IDs
                parseResults.EnableDbIDs = enableDbIDs;

                // Single instance parameters
                if (InstanceBehaviour.UseSingleInstanceApp())
                {
                    // Safety check: start hidden only if there are no reports opened and it's no stop command coming in
                    parseResults.StartHidden = startHidden && (parseResults.ReportFiles.Count == 0) && !stopHidden;

                    // Safety check: stop hidden only if there are no reports opened and it's no start hidden command coming in
                    parseResults.StopHidden = stopHidden && (parseResults.ReportFiles.Count == 0) && !startHidden;
                }

                // Parse the connections to the related reports
                var reportCounter = parseResults.ReportFiles.Count;

                // Targets are paired with reports by count. With two reports and three -g values,
                // the first two go to Elements and the third is moved to unspecifiedParameters.
                foreach (var entry in gotoElements)
                {
                    if (reportCounter > 0)
                    {
                        parseResults.Elements.Add(entry);
                        reportCounter--;
                    }
                    else
                    {
                        unspecifiedParameters.Add(entry);
                    }
                }
            }
        }

        private static void ShowHelp(OptionSet p)
        {
            var writer = new StringWriter();
            p.WriteOptionDescriptions(writer);

            // The option descriptions are written to a StringWriter, and string.Format inserts its
            // text into the help message through ToString.
            RVMessageBox.ShowInformationMsgBox(string.Format(SharedResource.Shared.Resources.StrCmdLineInfoHelpMessage, writer));
        }
    }
}
