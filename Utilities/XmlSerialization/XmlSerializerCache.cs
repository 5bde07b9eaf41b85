using Vector.ReportViewer.Utilities.Initialize;

namespace Vector.ReportViewer.Utilities.XmlSerialization
{
    /// <summary>
    /// Manager of the start-up list for XML serializers; it has no work yet.
    /// </summary>
    public class XmlSerializerCache : InitializableSingleton<XmlSerializerCache>
    {
        private XmlSerializerCache()
        {
        }
    }
}
