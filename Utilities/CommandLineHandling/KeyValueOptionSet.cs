using Mono.Options;

namespace Vector.ReportViewer.Utilities.CommandLineHandling
{
    /// <summary>
    /// The option set of the program's command line. Values follow their option as the next
    /// argument or after '=' or ':' (-r report.xml, --report=report.xml, -r:report.xml).
    /// </summary>
    public class KeyValueOptionSet : OptionSet
    {
    }
}
