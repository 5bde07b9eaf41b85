using System.Globalization;

namespace Vector.ReportViewer.Utilities.PubSubEvents
{
    /// <summary>
    /// Asks to open the report at the path; an empty path asks for the empty window.
    /// </summary>
    public class OpenReportEvent : PubSubEvent<string>
    {
    }

    /// <summary>
    /// Asks to exit the program.
    /// </summary>
    public class ExitEvent : PubSubEvent<string>
    {
    }

    /// <summary>
    /// Asks to start the support assistant.
    /// </summary>
    public class SupportAssistEvent : PubSubEvent<string>
    {
    }

    /// <summary>
    /// Carries the arguments of a second start of the program to the running process.
    /// </summary>
    public class SingleInstanceArgsReceivedEvent : PubSubEvent<string[]>
    {
    }

    /// <summary>
    /// Asks for the id of the UI thread.
    /// </summary>
    public class NeedMainUiThreadId : PubSubEvent<NeedMainUiThreadIdArgs>
    {
    }

    /// <summary>
    /// The answer to NeedMainUiThreadId.
    /// </summary>
    public class NeedMainUiThreadIdArgs
    {
        /// <summary>
        /// Gets or sets the managed id of the UI thread.
        /// </summary>
        public int ThreadId { get; set; }
    }

    /// <summary>
    /// Asks for the culture of the UI.
    /// </summary>
    public class NeedUsedCultureInfo : PubSubEvent<NeedUsedCultureInfoArgs>
    {
    }

    /// <summary>
    /// The answer to NeedUsedCultureInfo.
    /// </summary>
    public class NeedUsedCultureInfoArgs
    {
        /// <summary>
        /// Gets or sets the culture of the UI.
        /// </summary>
        public CultureInfo CultureInfo { get; set; }
    }
}
