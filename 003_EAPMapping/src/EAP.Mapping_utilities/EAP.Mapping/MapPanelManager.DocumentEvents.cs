using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Framework;

namespace EAP.Mapping
{
    public partial class MapPanelManager
    {
        //while OpenMapDocument opens the map document, OnOpenDocument names the inundation layer after the scenario,
        //zooms to it and saves
        private void SetUpDocumentEvent(IDocument myDocument)
        {
            m_docEvents = myDocument as IDocumentEvents_Event;
            m_docEvents.OpenDocument += new IDocumentEvents_OpenDocumentEventHandler(OnOpenDocument);
        }

        private void StopDocumentEvent(IDocument myDocument)
        {
            m_docEvents.OpenDocument -= new IDocumentEvents_OpenDocumentEventHandler(OnOpenDocument);
        }
    }
}
