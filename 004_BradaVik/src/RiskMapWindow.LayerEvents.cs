using ESRI.ArcGIS.Carto;

namespace BradaVik
{
    public partial class RiskMapWindow
    {
        /// <summary>
        /// Listen to the layers added to and deleted from the map (counterpart of StopListeningToLayerAddedEvent).
        /// </summary>
        public void ListenToLayerAddedEvent()
        {
            IActiveViewEvents_Event activeViewEvents = _map as IActiveViewEvents_Event;

            this._activeViewEventsItemAdded = new IActiveViewEvents_ItemAddedEventHandler(OnActiveViewEventsItemAdded);
            activeViewEvents.ItemAdded += this._activeViewEventsItemAdded;

            this._activeViewEventsItemDeleted = new IActiveViewEvents_ItemDeletedEventHandler(OnActiveViewEventsItemDeleted);
            activeViewEvents.ItemDeleted += this._activeViewEventsItemDeleted;
        }
    }
}
