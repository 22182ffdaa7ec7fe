// Stand-in for ArcObjects (ArcGIS Desktop 10.x), namespace ESRI.ArcGIS.Carto: only the types and members the add-in calls.
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.Carto
{
    public interface IActiveView
    {
        IEnvelope Extent { get; set; }
        IMap FocusMap { get; set; }
        void PartialRefresh(esriViewDrawPhase phase, object Data, IEnvelope envelope);
        void Refresh();
        IScreenDisplay ScreenDisplay { get; }
    }

    public interface IActiveViewEvents_Event
    {
        event IActiveViewEvents_ItemAddedEventHandler ItemAdded;
        event IActiveViewEvents_ItemDeletedEventHandler ItemDeleted;
    }

    public interface ICompositeGraphicsLayer
    {
        IGraphicsLayer AddLayer(string Name, ILayer pLayer);
        void DeleteLayer(string Name);
        IGraphicsLayer FindLayer(string Name);
    }

    public interface ICompositeLayer
    {
        int Count { get; }
        ILayer get_Layer(int Index);
    }

    public interface IDocumentInfo
    {
        string DocumentTitle { get; set; }
    }

    public interface IElement
    {
        IGeometry Geometry { get; set; }
    }

    public interface IElementProperties
    {
        string Name { get; set; }
    }

    public interface IEnumElement
    {
        IElement Next();
    }

    public interface IEnumLayer
    {
        ILayer Next();
    }

    public interface IFeatureLayer : ILayer
    {
        IFeatureClass FeatureClass { get; set; }
    }

    public interface IFeatureLayer2 : IFeatureLayer
    {
    }

    public interface IFeatureSelection
    {
        void Clear();
        ISelectionSet SelectionSet { get; set; }
    }

    public interface IFillShapeElement
    {
        IFillSymbol Symbol { get; set; }
    }

    public interface IGraphicsContainer
    {
        void AddElement(IElement Element, int zorder);
        void DeleteAllElements();
        void DeleteElement(IElement Element);
        IEnumElement LocateElements(IPoint Point, double Tolerance);
        IElement Next();
        void Reset();
    }

    public interface IGraphicsLayer
    {
    }

    public interface IGroupElement
    {
        void AddElement(IElement Element);
        void ClearElements();
        void DeleteElement(IElement Element);
        int ElementCount { get; }
        IElement get_Element(int Index);
    }

    public interface IGroupLayer : ILayer
    {
        void Add(ILayer Layer);
    }

    public interface ILayer
    {
        string Name { get; set; }
        bool Valid { get; }
        bool Visible { get; set; }
    }

    public interface ILineElement
    {
        ILineSymbol Symbol { get; set; }
    }

    public interface IMap
    {
        void AddLayer(ILayer Layer);
        IGraphicsLayer BasicGraphicsLayer { get; }
        void DeleteLayer(ILayer Layer);
        int LayerCount { get; }
        ISpatialReference SpatialReference { get; set; }
        bool SpatialReferenceLocked { get; set; }
        ILayer get_Layer(int Index);
        IEnumLayer get_Layers(UID uid, bool recursive);
    }

    public interface IMarkerElement
    {
        IMarkerSymbol Symbol { get; set; }
    }

    public interface IRasterLayer : ILayer
    {
        int ColumnCount { get; }
        void CreateFromDataset(IRasterDataset rasterDataset);
        string FilePath { get; }
        IRaster Raster { get; }
        IRasterRenderer Renderer { get; set; }
        int RowCount { get; }
    }

    public interface IRasterRenderer
    {
        IRaster Raster { get; set; }
        void Update();
    }

    public interface IRasterStretch
    {
        double StandardDeviationsParam { get; set; }
        esriRasterStretchTypesEnum StretchType { get; set; }
    }

    public interface IRasterStretchColorRampRenderer
    {
        int BandIndex { get; set; }
        IColorRamp ColorRamp { get; set; }
    }

    public interface IStandaloneTable
    {
        string Name { get; set; }
        ITable Table { get; set; }
    }

    public interface IStandaloneTableCollection
    {
        void AddStandaloneTable(IStandaloneTable table);
        int StandaloneTableCount { get; }
        IStandaloneTable get_StandaloneTable(int Index);
    }

    public interface ITerrainLayer : ILayer
    {
        ITerrain Terrain { get; set; }
    }

    public interface ITinLayer : ILayer
    {
        ITin Dataset { get; set; }
    }

    // The map, layer and element classes are in Map.cs.

    public delegate void IActiveViewEvents_ItemAddedEventHandler(object Item);

    public delegate void IActiveViewEvents_ItemDeletedEventHandler(object Item);

    public enum esriRasterStretchTypesEnum
    {
        esriRasterStretch_StandardDeviations = 3
    }

    public enum esriViewDrawPhase
    {
        esriViewGeography = 2, esriViewGraphics = 8
    }
}
