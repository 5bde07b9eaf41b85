using Vector.ReportViewer.Utilities.Initialize;

namespace Vector.ReportViewer.Utilities.Helper
{
    /// <summary>
    /// Manager of the start-up list for product information; it has no work yet.
    /// </summary>
    public class ProductInformation : InitializableSingleton<ProductInformation>
    {
        private ProductInformation()
        {
        }
    }
}
