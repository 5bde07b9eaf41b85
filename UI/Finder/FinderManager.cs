using Vector.ReportViewer.Utilities.Initialize;

namespace Vector.ReportViewer.UI.Finder
{
    /// <summary>
    /// Manager of the start-up list for finding in reports; it has no work yet.
    /// </summary>
    public class FinderManager : InitializableSingleton<FinderManager>
    {
        private FinderManager()
        {
        }
    }
}
