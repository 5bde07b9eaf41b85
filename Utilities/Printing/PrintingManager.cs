using Vector.ReportViewer.Utilities.Initialize;

namespace Vector.ReportViewer.Utilities.Printing
{
    /// <summary>
    /// Manager of the start-up list for printing; it has no work yet.
    /// </summary>
    public class PrintingManager : InitializableSingleton<PrintingManager>
    {
        private PrintingManager()
        {
        }
    }
}
