/*
 * Checks how CommandLineHandler turns an argument array into CommandLineParseResults: report
 * files, -g element targets, the database flags and the hidden start and stop switches. Every test
 * goes through Parse, which hands the arguments to a fresh handler and returns what it filled in.
 * Single-instance mode is switched through the process-wide PersistentStorageService settings, and
 * the parse results change with it.
 */
using Vector.ReportViewer.Application.SingleInstance.CommandLineHandling;
using Vector.ReportViewer.Utilities.Helper;
using Vector.ReportViewer.Utilities.PersistentStorage;
using Xunit;

namespace Vector.ReportViewer.Tests
{
    public class CommandLineTests
    {
        /// <summary>
        /// Wraps the out-parameter call so that each assertion can read the results inline; a new
        /// handler is made for every call, so none is reused between tests.
        /// </summary>
        private static CommandLineParseResults Parse(params string[] args)
        {
            CommandLineParseResults results;
            new CommandLineHandler().Parse(args, out results);
            return results;
        }

        private static void SetSingleInstance(bool value)
        {
            PersistentStorageService.Instance.ApplicationGlobalData.SetValue(EnumSettingsOwner.ReportDbViewerApplication, SettingsKeys.UseSingleInstanceApp, value);
        }

        [Fact]
        public void ReportsTargetsAndFlagsAreParsed()
        {
            // The executable path comes first, as in a real command line, and the expected lists
            // leave it out; files given with -r or --report are expected before the plain one, and
            // only three of the four -g targets are expected, with the surplus one dropped.
            var results = Parse(WindowsUtilities.ExecutablePath, "plain.xml", "-r", "one.xml", "--report=two.xml",
                "-g", "testcase<2>", "-g", "testcase<3>", "-g", "testmodule<1>", "-g", "surplus<9>", "-dbmon", "-dbid");

            Assert.Equal(new[] { "one.xml", "two.xml", "plain.xml" }, results.ReportFiles);
            Assert.Equal(new[] { "testcase<2>", "testcase<3>", "testmodule<1>" }, results.Elements);
            Assert.True(results.EnableDbMonitor);
            Assert.True(results.EnableDbIDs);
            Assert.False(Parse("a.xml").EnableDbMonitor);
        }

        [Fact]
        public void HiddenStartAndStopNeedSingleInstanceModeAndNoReport()
        {
            SetSingleInstance(true);
            Assert.True(Parse("-starthidden").StartHidden);
            Assert.True(Parse("-stophidden").StopHidden);
            // A report file next to the switch cancels it, and so does giving both switches at
            // once.
            Assert.False(Parse("-starthidden", "a.xml").StartHidden);
            Assert.False(Parse("-stophidden", "a.xml").StopHidden);
            var both = Parse("-starthidden", "-stophidden");
            Assert.False(both.StartHidden || both.StopHidden);

            SetSingleInstance(false);
            Assert.False(Parse("-starthidden").StartHidden);
            Assert.False(Parse("-stophidden").StopHidden);
            // Ends with single-instance mode on, so tests that run later find it set to true.
            SetSingleInstance(true);
        }

        [Fact]
        public void MalformedArgumentKeepsWhatWasParsedBefore()
        {
            // The trailing -r has no value after it, yet the file and the flag read before it are
            // still expected in the results.
            var results = Parse("-r", "a.xml", "-dbmon", "-r");

            Assert.Equal(new[] { "a.xml" }, results.ReportFiles);
            Assert.True(results.EnableDbMonitor);
        }
    }
}
