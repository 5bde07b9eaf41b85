using Vector.ReportViewer.Utilities.Initialize;

namespace Vector.ReportViewer.Utilities.Wrappers
{
    /// <summary>
    /// Manager of the start-up list for the registry of queryables; it has no work yet.
    /// </summary>
    public class QueryablesRegistryManager : InitializableSingleton<QueryablesRegistryManager>
    {
        private QueryablesRegistryManager()
        {
        }
    }
}
