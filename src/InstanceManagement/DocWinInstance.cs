/*
 * Holds one report document together with the window that displays it, both set once at
 * construction; the document is null for an empty window.
 */
using Vector.ReportViewer.Doc;
using Vector.ReportViewer.UI.Windows;

namespace Vector.ReportViewer.Application.InstanceManagement
{
    internal class DocWinInstance
    {
        public Document Document { get; private set; }

        public ReportWindow Window { get; private set; }

        public DocWinInstance(Document document, ReportWindow window)
        {
            Document = document;
            Window = window;
        }
    }
}
