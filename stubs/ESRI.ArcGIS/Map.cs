// Stand-in for ArcObjects (ArcGIS Desktop 10.x), namespace ESRI.ArcGIS.Carto: the map, its layers (feature, raster,
// group), standalone tables, graphics layers and elements, all in memory. Renderers are plain (kept, not drawn).
using System;
using System.Collections.Generic;
using System.Linq;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Carto
{
    /// <summary>The map of a document: layers, standalone tables and the basic graphics layer. The host repaints on Refreshed.</summary>
    public class MapClass : IMap, IActiveView, IGraphicsContainer, IActiveViewEvents_Event, IStandaloneTableCollection
    {
        internal readonly List<ILayer> Layers = new List<ILayer>();
        private readonly List<IStandaloneTable> _tables = new List<IStandaloneTable>();
        private readonly CompositeGraphicsLayerClass _graphics = new CompositeGraphicsLayerClass();

        public event IActiveViewEvents_ItemAddedEventHandler ItemAdded;
        public event IActiveViewEvents_ItemDeletedEventHandler ItemDeleted;
        /// <summary>Raised by Refresh and PartialRefresh so that a host can repaint the view.</summary>
        public event EventHandler Refreshed;

        public string Name { get; set; } = "Layers";
        public ISpatialReference SpatialReference { get; set; }
        public bool SpatialReferenceLocked { get; set; }
        public IGraphicsLayer BasicGraphicsLayer { get { return _graphics; } }
        public IScreenDisplay ScreenDisplay { get; set; } = new ScreenDisplayClass();
        public IMap FocusMap { get { return this; } set { } }

        /// <summary>The view's extent: the display transformation's visible bounds, which the host keeps; ExtentChanged
        /// asks the host to show a new one.</summary>
        public IEnvelope Extent
        {
            get
            {
                DisplayTransformationClass transformation = ScreenDisplay.DisplayTransformation as DisplayTransformationClass;
                return transformation != null && transformation.VisibleBounds != null ? transformation.VisibleBounds : _extent;
            }
            set
            {
                _extent = value;
                DisplayTransformationClass transformation = ScreenDisplay.DisplayTransformation as DisplayTransformationClass;
                if (transformation != null) transformation.VisibleBounds = value;
                if (ExtentChanged != null) ExtentChanged(this, EventArgs.Empty);
            }
        }
        private IEnvelope _extent;
        public event EventHandler ExtentChanged;

        public int LayerCount { get { return Layers.Count; } }
        public ILayer get_Layer(int Index) { return Layers[Index]; }

        public void AddLayer(ILayer Layer)
        {
            if (SpatialReference == null || SpatialReference is UnknownCoordinateSystemClass)
            {
                IGeoDataset g = Layer as IGeoDataset;
                ISpatialReference sr = null;
                try { sr = g == null ? null : g.SpatialReference; } catch (Exception) { }
                if (sr != null && !SpatialReferenceLocked) SpatialReference = sr;
            }
            Layers.Insert(0, Layer);
            if (ItemAdded != null) ItemAdded(Layer);
        }

        public void DeleteLayer(ILayer Layer)
        {
            if (!Layers.Remove(Layer))
                foreach (GroupLayer g in Layers.OfType<GroupLayer>()) g.Remove(Layer);
            if (ItemDeleted != null) ItemDeleted(Layer);
        }

        public IEnumLayer get_Layers(UID uid, bool recursive)
        {
            List<ILayer> all = new List<ILayer>();
            Action<IEnumerable<ILayer>> walk = null;
            walk = ls =>
            {
                foreach (ILayer l in ls)
                {
                    all.Add(l);
                    if (recursive && l is GroupLayer) walk(((GroupLayer)l).Layers);
                }
            };
            walk(Layers);
            return new EnumLayerClass(all);
        }

        public void Refresh() { if (Refreshed != null) Refreshed(this, EventArgs.Empty); }
        public void PartialRefresh(esriViewDrawPhase phase, object Data, IEnvelope envelope) { Refresh(); }

        // IGraphicsContainer of the map: its basic graphics layer
        public void AddElement(IElement Element, int zorder) { _graphics.AddElement(Element, zorder); }
        public void DeleteAllElements() { _graphics.DeleteAllElements(); }
        public void DeleteElement(IElement Element) { _graphics.DeleteElement(Element); }
        public IEnumElement LocateElements(IPoint Point, double Tolerance) { return _graphics.LocateElements(Point, Tolerance); }
        public IElement Next() { return _graphics.Next(); }
        public void Reset() { _graphics.Reset(); }

        /// <summary>Every element of the map's graphics layers (what a host draws).</summary>
        public IEnumerable<IElement> AllElements { get { return _graphics.AllElements; } }

        // IStandaloneTableCollection
        public void AddStandaloneTable(IStandaloneTable table) { _tables.Add(table); }
        public int StandaloneTableCount { get { return _tables.Count; } }
        public IStandaloneTable get_StandaloneTable(int Index) { return _tables[Index]; }
    }

    public class EnumLayerClass : IEnumLayer
    {
        private readonly List<ILayer> _layers;
        private int _next;
        internal EnumLayerClass(List<ILayer> layers) { _layers = layers; }
        public ILayer Next() { return _next < _layers.Count ? _layers[_next++] : null; }
    }

    public abstract class LayerBase : ILayer
    {
        public string Name { get; set; }
        public virtual bool Valid { get { return true; } }
        public bool Visible { get; set; } = true;
    }

    /// <summary>ArcObjects' FeatureLayer coclass: a feature class on the map, with a selection.</summary>
    public class FeatureLayer : LayerBase, IFeatureLayer2, IFeatureSelection, IDataset, ITable, IGeoDataset
    {
        private IFeatureClass _featureClass;
        private SelectionSetClass _selection;

        public IFeatureClass FeatureClass
        {
            get { return _featureClass; }
            set
            {
                _featureClass = value;
                _selection = null;
                if (Name == null && value != null) Name = ((IDataset)value).Name;
            }
        }

        public override bool Valid { get { return _featureClass != null; } }
        private ITable Table { get { return (ITable)_featureClass; } }
        private IDataset Dataset { get { return (IDataset)_featureClass; } }

        public ISelectionSet SelectionSet
        {
            get { return _selection ?? (_selection = new SelectionSetClass(_featureClass)); }
            set { _selection = (SelectionSetClass)value; }
        }

        public void Clear() { _selection = null; }

        // IGeoDataset, IDataset and ITable of the layer: its feature class
        public IEnvelope Extent { get { return ((IGeoDataset)_featureClass).Extent; } }
        public ISpatialReference SpatialReference { get { return ((IGeoDataset)_featureClass).SpatialReference; } }
        string IDataset.Name { get { return Dataset.Name; } }
        public esriDatasetType Type { get { return Dataset.Type; } }
        public IWorkspace Workspace { get { return Dataset.Workspace; } }
        public IName FullName { get { return Dataset.FullName; } }
        public IEnumDataset Subsets { get { return Dataset.Subsets; } }
        public bool CanDelete() { return Dataset.CanDelete(); }
        public void Delete() { Dataset.Delete(); }
        public IFields Fields { get { return Table.Fields; } }
        public int FindField(string Name) { return Table.FindField(Name); }
        public string OIDFieldName { get { return Table.OIDFieldName; } }
        public void AddField(IField Field) { Table.AddField(Field); }
        public IRow CreateRow() { return Table.CreateRow(); }
        public void DeleteSearchedRows(IQueryFilter QueryFilter) { Table.DeleteSearchedRows(QueryFilter); }
        public int RowCount(IQueryFilter QueryFilter) { return Table.RowCount(QueryFilter); }
        public ICursor Search(IQueryFilter QueryFilter, bool Recycling) { return Table.Search(QueryFilter, Recycling); }
    }

    public class FeatureLayerClass : FeatureLayer
    {
    }

    /// <summary>The object ids selected on a feature layer.</summary>
    public class SelectionSetClass : ISelectionSet
    {
        private readonly IFeatureClass _fc;
        internal readonly List<int> OIDs = new List<int>();

        internal SelectionSetClass(IFeatureClass fc) { _fc = fc; }

        public void Add(int OID) { if (!OIDs.Contains(OID)) OIDs.Add(OID); }
        public void Refresh() { }

        public void Search(IQueryFilter QueryFilter, bool Recycling, out ICursor Cursor)
        {
            string ids = OIDs.Count == 0 ? "-1" : string.Join(",", OIDs);
            QueryFilterClass filter = QueryFilter is ISpatialFilter ? (QueryFilterClass)Copy((ISpatialFilter)QueryFilter) : new QueryFilterClass();
            string where = QueryFilter == null ? null : QueryFilter.WhereClause;
            filter.WhereClause = _fc.OIDFieldName + " IN (" + ids + ")" + (string.IsNullOrWhiteSpace(where) ? "" : " AND (" + where + ")");
            Cursor = ((ITable)_fc).Search(filter, Recycling);
        }

        private static SpatialFilterClass Copy(ISpatialFilter f)
        {
            return new SpatialFilterClass { Geometry = f.Geometry, GeometryField = f.GeometryField, SpatialRel = f.SpatialRel, SubFields = f.SubFields };
        }
    }

    /// <summary>ArcObjects' RasterLayer coclass: a raster dataset (.asc) on the map.</summary>
    public class RasterLayer : LayerBase, IRasterLayer, IGeoDataset, IDataset
    {
        private RasterDatasetClass _dataset;

        public void CreateFromDataset(IRasterDataset rasterDataset)
        {
            _dataset = (RasterDatasetClass)rasterDataset;
            if (Name == null) Name = _dataset.Name;
        }

        public override bool Valid { get { return _dataset != null && System.IO.File.Exists(_dataset.CompleteName); } }
        public string FilePath { get { return _dataset == null ? null : _dataset.CompleteName; } }
        public IRaster Raster { get { return _dataset == null ? null : _dataset.CreateDefaultRaster(); } }
        public IRasterRenderer Renderer { get; set; }
        public int ColumnCount { get { return _dataset.Grid.Columns; } }
        public int RowCount { get { return _dataset.Grid.Rows; } }

        public IEnvelope Extent { get { return _dataset.Extent; } }
        public ISpatialReference SpatialReference { get { return _dataset.SpatialReference; } }
        string IDataset.Name { get { return _dataset.Name; } }
        public esriDatasetType Type { get { return esriDatasetType.esriDTRasterDataset; } }
        public IWorkspace Workspace { get { return _dataset.Workspace; } }
        public IName FullName { get { return _dataset.FullName; } }
        public IEnumDataset Subsets { get { return _dataset.Subsets; } }
        public bool CanDelete() { return _dataset.CanDelete(); }
        public void Delete() { _dataset.Delete(); }
    }

    public class RasterLayerClass : RasterLayer
    {
    }

    /// <summary>ArcObjects' GroupLayer coclass.</summary>
    public class GroupLayer : LayerBase, IGroupLayer, ICompositeLayer
    {
        internal readonly List<ILayer> Layers = new List<ILayer>();

        public void Add(ILayer Layer) { Layers.Add(Layer); }
        public int Count { get { return Layers.Count; } }
        public ILayer get_Layer(int Index) { return Layers[Index]; }

        internal void Remove(ILayer layer)
        {
            if (!Layers.Remove(layer))
                foreach (GroupLayer g in Layers.OfType<GroupLayer>()) g.Remove(layer);
        }
    }

    public class GroupLayerClass : GroupLayer
    {
    }

    public class StandaloneTable : IStandaloneTable
    {
        private ITable _table;
        private string _name;

        public ITable Table { get { return _table; } set { _table = value; } }
        public string Name { get { return _name ?? (_table == null ? null : ((IDataset)_table).Name); } set { _name = value; } }
    }

    public class StandaloneTableClass : StandaloneTable
    {
    }

    public class RasterStretchColorRampRendererClass : IRasterStretchColorRampRenderer, IRasterRenderer, IRasterStretch
    {
        public int BandIndex { get; set; }
        public IColorRamp ColorRamp { get; set; }
        public IRaster Raster { get; set; }
        public double StandardDeviationsParam { get; set; }
        public esriRasterStretchTypesEnum StretchType { get; set; }
        public void Update() { }
    }

    // ---- graphics
    /// <summary>Elements in drawing order, located by distance from a point.</summary>
    public class GraphicsContainerBase : LayerBase, IGraphicsLayer, IGraphicsContainer
    {
        internal readonly List<IElement> Elements = new List<IElement>();
        private int _next;

        public void AddElement(IElement Element, int zorder) { Elements.Add(Element); }
        public void DeleteAllElements() { Elements.Clear(); }
        public void DeleteElement(IElement Element) { Elements.Remove(Element); }
        public void Reset() { _next = 0; }
        public IElement Next() { return _next < Elements.Count ? Elements[_next++] : null; }

        public IEnumElement LocateElements(IPoint Point, double Tolerance)
        {
            List<IElement> found = Elements.Where(e => e.Geometry != null && !e.Geometry.IsEmpty && ((IProximityOperator)Point).ReturnDistance(e.Geometry) <= Tolerance).ToList();
            return found.Count == 0 ? null : new EnumElementClass(found);
        }
    }

    /// <summary>The map's basic graphics layer with its named graphics sub-layers.</summary>
    public class CompositeGraphicsLayerClass : GraphicsContainerBase, ICompositeGraphicsLayer
    {
        private readonly List<GraphicsContainerBase> _layers = new List<GraphicsContainerBase>();

        public IGraphicsLayer AddLayer(string Name, ILayer pLayer)
        {
            GraphicsContainerBase l = new GraphicsContainerBase { Name = Name };
            _layers.Add(l);
            return l;
        }

        public void DeleteLayer(string Name) { _layers.RemoveAll(l => l.Name == Name); }
        public IGraphicsLayer FindLayer(string Name) { return _layers.FirstOrDefault(l => l.Name == Name); }

        internal IEnumerable<IElement> AllElements { get { return Elements.Concat(_layers.SelectMany(l => l.Elements)); } }
    }

    public class EnumElementClass : IEnumElement
    {
        private readonly List<IElement> _elements;
        private int _next;
        internal EnumElementClass(List<IElement> elements) { _elements = elements; }
        public IElement Next() { return _next < _elements.Count ? _elements[_next++] : null; }
    }

    public abstract class ElementBase : IElement, IElementProperties
    {
        public virtual IGeometry Geometry { get; set; }
        public string Name { get; set; }
    }

    /// <summary>ArcObjects' MarkerElement coclass.</summary>
    public class MarkerElement : ElementBase, IMarkerElement
    {
        public IMarkerSymbol Symbol { get; set; }
    }

    public class MarkerElementClass : MarkerElement
    {
    }

    public class LineElementClass : ElementBase, ILineElement
    {
        public ILineSymbol Symbol { get; set; }
    }

    public class PolygonElementClass : ElementBase, IFillShapeElement
    {
        public IFillSymbol Symbol { get; set; }
    }

    public class GroupElementClass : ElementBase, IGroupElement
    {
        internal readonly List<IElement> Elements = new List<IElement>();

        public void AddElement(IElement Element) { Elements.Add(Element); }
        public void ClearElements() { Elements.Clear(); }
        public void DeleteElement(IElement Element) { Elements.Remove(Element); }
        public int ElementCount { get { return Elements.Count; } }
        public IElement get_Element(int Index) { return Elements[Index]; }

        /// <summary>The union of the member elements' envelopes.</summary>
        public override IGeometry Geometry
        {
            get
            {
                EnvelopeClass e = new EnvelopeClass();
                foreach (IElement el in Elements)
                    if (el.Geometry != null && !el.Geometry.IsEmpty) e.Union(el.Geometry.Envelope);
                return e;
            }
            set { }
        }
    }
}
