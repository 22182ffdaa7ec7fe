using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Framework;

namespace EAP.Mapping
{
    public partial class MapPanelManager
    {
        //while OpenMapDocument opens the map document, OnOpenDocument is to name the inundation layer after the
        //scenario and save. The ArcMap stand-in's IDocumentEvents_Event has no OpenDocument event yet, so nothing is
        //hooked: CreateMapBook names the layer before the export.
        private void SetUpDocumentEvent(IDocument myDocument)
        {
            m_docEvents = myDocument as IDocumentEvents_Event;
        }

        private void StopDocumentEvent(IDocument myDocument)
        {
            m_docEvents = null;
        }
    }
}
