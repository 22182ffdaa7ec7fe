/*
 * Manages named graphics sub-layers inside a map's basic graphics layer, and named group elements
 * and elements within them. Two pieces of state drive everything: a current sub-layer, and a
 * current group inside it. Callers select a layer with SetCurrentLayer, then a group with
 * SetCurrentGroup, and only then add, find or delete elements, which act on the current group
 * alone. Each member is an explicit interface implementation and reaches its siblings through the
 * interface. The CreateGeometryElement and CreateTextElement methods only build symbolised
 * elements; nothing is drawn until an element is passed to AddElement.
 */
using System;
using System.Drawing;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geometry;

namespace BradaVik.Services
{
    public partial class GraphicsLayerService : IGraphicsLayerService
    {
        #region Private Fields...
        /// <summary>
        /// This same object typed as the interface. Explicit interface members can only be called
        /// through the interface type, so members reach each other through this field.
        /// </summary>
        private IGraphicsLayerService _graphicsLayerService;
        /// <summary>
        /// The map's basic graphics layer viewed as a composite; every named sub-layer is added,
        /// found and deleted through it.
        /// </summary>
        private ICompositeGraphicsLayer _compositeGraphicsLayer;
        /// <summary>
        /// Current sub-layer. It is null until a layer is selected, and reset to null when that
        /// layer is deleted; layer-dependent members throw while it is null.
        /// </summary>
        private IGraphicsLayer _graphicsLayer;
        /// <summary>
        /// Current group within the current layer; group-clearing and element members throw while
        /// it is null. Selecting a different layer leaves this reference as it was.
        /// </summary>
        private IGroupElement _groupElement;
        #endregion

        #region Constructors...
        public GraphicsLayerService(IMap map)
        {
            _graphicsLayerService = this;
            _compositeGraphicsLayer = (ICompositeGraphicsLayer)map.BasicGraphicsLayer;
            _graphicsLayer = null;
        }
        #endregion

        #region Properties...
        /// <summary>
        /// The getter returns the selected layer's name. The setter only selects an existing layer
        /// and throws when FindLayer returns null; SetCurrentLayer is the variant that creates a
        /// missing layer.
        /// </summary>
        string IGraphicsLayerService.CurrentLayer
        {
            get
            {

                if (_graphicsLayer == null)
                    throw new Exception("No current layer specified.");

                return ((ILayer)_graphicsLayer).Name;
            }
            set
            {
                IGraphicsLayer layer = _graphicsLayerService.FindLayer(value);
                if (layer == null)
                    throw new Exception(string.Format("{0}: Layer not found.", value));

                _graphicsLayer = layer;
            }
        }

        string IGraphicsLayerService.CurrentGroup
        {
            get
            {
                if (_graphicsLayer == null)
                    throw new Exception("No current layer specified.");

                if (_groupElement == null)
                    throw new Exception("No current group specified.");

                return ((IElementProperties)_groupElement).Name;
            }
            set
            {
                // FindGroup searches the current layer, so this setter throws for a missing layer
                // before it can report a missing group.
                IGroupElement group = _graphicsLayerService.FindGroup(value);
                if (group == null)
                    throw new Exception(string.Format("{0}: Group not found.", value));

                _groupElement = group;
            }
        }
        #endregion

        #region Methods...
        void IGraphicsLayerService.AddLayer(string layerName)
        {
            if (_graphicsLayerService.HasLayer(layerName))
                throw new Exception(string.Format("{0}: Layer already exists.", layerName));

            // A null feature class argument creates a plain graphics sub-layer. The new layer is
            // not made current.
            _compositeGraphicsLayer.AddLayer(layerName, null);
        }

        void IGraphicsLayerService.DeleteLayer(string layerName)
        {
            if (!_graphicsLayerService.HasLayer(layerName))
                throw new Exception(string.Format("{0}: Layer not found.", layerName));

            // Dropping the reference first keeps CurrentLayer from returning the name of a layer
            // that no longer exists.
            if (_graphicsLayer != null && ((ILayer)_graphicsLayer).Name == layerName)
                _graphicsLayer = null;

            _compositeGraphicsLayer.DeleteLayer(layerName);
        }

        bool IGraphicsLayerService.HasLayer(string layerName)
        {
            // Compare to null.
            return !(_graphicsLayerService.FindLayer(layerName) == null);
        }

        IGraphicsLayer IGraphicsLayerService.FindLayer(string layerName)
        {
            // Any exception from the composite lookup is swallowed and turned into null. HasLayer,
            // and through it AddLayer, DeleteLayer and SetCurrentLayer, rely on that null.
            try
            {
                return _compositeGraphicsLayer.FindLayer(layerName);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Select-or-create: a missing layer is added first, so the assignment below cannot hit the
        /// not-found exception. Calling it twice with the same name is harmless.
        /// </summary>
        void IGraphicsLayerService.SetCurrentLayer(string layerName)
        {
            if (!_graphicsLayerService.HasLayer(layerName))
                _graphicsLayerService.AddLayer(layerName);

            _graphicsLayerService.CurrentLayer = layerName;
        }

        void IGraphicsLayerService.ClearCurrentLayer()
        {
            if (_graphicsLayer == null)
                throw new Exception("No current layer specified.");

            // Deletes every element of the current layer, groups included; _groupElement is not
            // reset here.
            IGraphicsContainer graphicsContainer = (IGraphicsContainer)_graphicsLayer;
            graphicsContainer.DeleteAllElements();
        }

        /// <summary>
        /// Requires a current layer, because HasGroup calls FindGroup, which throws without one.
        /// Duplicate group names are rejected.
        /// </summary>
        void IGraphicsLayerService.AddGroup(string groupName)
        {
            if (_graphicsLayerService.HasGroup(groupName))
                throw new Exception(string.Format("{0}: Group already exists.", groupName));

            IGroupElement groupElement = new GroupElementClass();
            ((IElementProperties)groupElement).Name = groupName;

            IGraphicsContainer graphicsContainer = (IGraphicsContainer)_graphicsLayer;
            // The second argument is the z-order. The new group is not made current.
            graphicsContainer.AddElement((IElement)groupElement, 0);
        }

        void IGraphicsLayerService.DeleteGroup(string groupName)
        {
            IGroupElement groupElement = _graphicsLayerService.FindGroup(groupName);
            if (groupElement == null)
                throw new Exception(string.Format("{0}: Group not found.", groupName));

            // As in DeleteLayer, the current reference is dropped when it names the group being
            // removed.
            if (_groupElement != null && ((IElementProperties)_groupElement).Name == groupName)
                _groupElement = null;

            IGraphicsContainer graphicsContainer = (IGraphicsContainer)_graphicsLayer;
            graphicsContainer.DeleteElement((IElement)groupElement);
        }

        bool IGraphicsLayerService.HasGroup(string groupName)
        {
            // Compare to null.
            return !(_graphicsLayerService.FindGroup(groupName) == null);
        }

        /// <summary>
        /// Reset rewinds the container's enumerator, which otherwise keeps its position between
        /// calls. Only top-level elements are checked, so nested groups are never found, and the
        /// first group with the name wins.
        /// </summary>
        IGroupElement IGraphicsLayerService.FindGroup(string groupName)
        {
            if (_graphicsLayer == null)
                throw new Exception("No current layer specified.");

            IGraphicsContainer graphicsContainer = (IGraphicsContainer)_graphicsLayer;
            graphicsContainer.Reset();
            IElement element = graphicsContainer.Next();
            while (element != null)
            {
                if (element is IGroupElement && ((IElementProperties)element).Name == groupName)
                    return (IGroupElement)element;

                element = graphicsContainer.Next();
            }
            return null;
        }

        /// <summary>
        /// Same select-or-create pattern as SetCurrentLayer; it needs a current layer to exist
        /// already.
        /// </summary>
        void IGraphicsLayerService.SetCurrentGroup(string groupName)
        {
            if (!_graphicsLayerService.HasGroup(groupName))
                _graphicsLayerService.AddGroup(groupName);

            _graphicsLayerService.CurrentGroup = groupName;
        }

        void IGraphicsLayerService.ClearCurrentGroup()
        {
            if (_graphicsLayer == null)
                throw new Exception("No current layer specified.");

            if (_groupElement == null)
                throw new Exception("No current group specified.");

            // Removes the group's child elements but keeps the group in the layer and keeps it
            // current.
            _groupElement.ClearElements();
        }

        void IGraphicsLayerService.AddElement(IElement element)
        {
            if (_graphicsLayer == null)
                throw new Exception("No current layer specified.");

            if (_groupElement == null)
                throw new Exception("No current group specified.");

            if (element == null)
                throw new ArgumentNullException("element");

            // Names are not checked here, so two elements may share one; name lookups then return
            // the one at the lower index.
            _groupElement.AddElement(element);
        }

        void IGraphicsLayerService.DeleteElement(IElement element)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            // Deletion goes by name, so the first element in the current group carrying that name
            // is removed, which may be a different instance from the argument.
            _graphicsLayerService.DeleteElement(((IElementProperties)element).Name);
        }

        void IGraphicsLayerService.DeleteElement(string elementName)
        {
            IElement element = _graphicsLayerService.FindElement(elementName);
            if (element == null)
                throw new Exception(string.Format("{0}: Element not found.", elementName));

            // Only the current group is searched and changed; FindElement has already thrown if no
            // layer or group is selected.
            _groupElement.DeleteElement(element);
        }

        /// <summary>
        /// Compares by name, not identity: any element in the current group with the same name
        /// counts as present.
        /// </summary>
        bool IGraphicsLayerService.HasElement(IElement element)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            // Compare to null.
            return !(_graphicsLayerService.FindElement(((IElementProperties)element).Name) == null);
        }

        bool IGraphicsLayerService.HasElement(string elementName)
        {
            // Compare to null.
            return !(_graphicsLayerService.FindElement(elementName) == null);
        }

        IElement IGraphicsLayerService.FindElement(IElement element)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            return _graphicsLayerService.FindElement(((IElementProperties)element).Name);
        }

        IElement IGraphicsLayerService.FindElement(string elementName)
        {
            if (_graphicsLayer == null)
                throw new Exception("No current layer specified.");

            if (_groupElement == null)
                throw new Exception("No current group specified.");

            // Linear scan over direct children by index; for example, with children named A, B and
            // A, a search for A returns the one at index 0.
            for (int i = 0; i < _groupElement.ElementCount; i++)
            {
                IElement element = _groupElement.get_Element(i);
                if (((IElementProperties)element).Name == elementName)
                    return element;
            }
            return null;
        }

        /// <summary>
        /// Builds an element that is not attached to any layer, with a symbol chosen by geometry
        /// type. A caller must pass it to AddElement for it to appear.
        /// </summary>
        IElement IGraphicsLayerService.CreateGeometryElement(IGeometry geometry, IRgbColor outlineColor, IRgbColor fillColor, int outlineWidth)
        {
            IElement element = null;
            switch (geometry.GeometryType)
            {
                // For points, outlineWidth becomes the marker size and fillColor the circle's
                // colour.
                case esriGeometryType.esriGeometryPoint:
                    IMarkerElement markerElement = new MarkerElementClass();
                    ISimpleMarkerSymbol pmsSymbol = new SimpleMarkerSymbolClass();
                    pmsSymbol.Color = fillColor;
                    pmsSymbol.Outline = true;
                    pmsSymbol.OutlineColor = outlineColor;
                    pmsSymbol.Size = outlineWidth;
                    pmsSymbol.Style = esriSimpleMarkerStyle.esriSMSCircle;
                    markerElement.Symbol = pmsSymbol;
                    element = (IElement)markerElement;
                    break;
                // Lines use only outlineColor and outlineWidth; fillColor is ignored.
                case esriGeometryType.esriGeometryPolyline:
                    ILineElement lineElement = new LineElementClass();
                    ISimpleLineSymbol strokeLineSymbol = new SimpleLineSymbolClass();
                    strokeLineSymbol.Color = outlineColor;
                    strokeLineSymbol.Width = outlineWidth;
                    strokeLineSymbol.Style = esriSimpleLineStyle.esriSLSSolid;
                    lineElement.Symbol = strokeLineSymbol;
                    element = (IElement)lineElement;
                    break;
                // Polygons get a forward-diagonal hatch in fillColor, with a solid outline drawn
                // in outlineColor at outlineWidth.
                case esriGeometryType.esriGeometryPolygon:
                    IFillShapeElement fillShapeElement = new PolygonElementClass();
                    ISimpleLineSymbol outlineStrokeSymbol = new SimpleLineSymbolClass();
                    outlineStrokeSymbol.Color = outlineColor;
                    outlineStrokeSymbol.Width = outlineWidth;
                    outlineStrokeSymbol.Style = esriSimpleLineStyle.esriSLSSolid;
                    ISimpleFillSymbol simpleFillSymbol = new SimpleFillSymbolClass();
                    simpleFillSymbol.Color = fillColor;
                    simpleFillSymbol.Outline = outlineStrokeSymbol;
                    simpleFillSymbol.Style = esriSimpleFillStyle.esriSFSForwardDiagonal;
                    fillShapeElement.Symbol = simpleFillSymbol;
                    element = (IElement)fillShapeElement;
                    break;
                default:
                    // Any other geometry type, such as a multipoint or an envelope, throws here,
                    // so the assignment below always has an element.
                    throw new Exception("Unsupported geometry type.");
            }
            element.Geometry = geometry;
            return element;
        }

        /// <summary>
        /// Same element with its IElementProperties name set; FindElement, HasElement and
        /// DeleteElement(string) all match on that name.
        /// </summary>
        IElement IGraphicsLayerService.CreateGeometryElement(string elementName, IGeometry geometry, IRgbColor outlineColor, IRgbColor fillColor, int outlineWidth)
        {
            IElement element = _graphicsLayerService.CreateGeometryElement(geometry, outlineColor, fillColor, outlineWidth);
            ((IElementProperties)element).Name = elementName;
            return element;
        }

        /// <summary>
        /// Delegates to the CreateTextElement overload without a name, then names the result so
        /// name lookups can find it.
        /// </summary>
        IElement IGraphicsLayerService.CreateTextElement(string elementName, IGeometry geometry, string text, Font font, double size, IRgbColor color, double angle, esriTextHorizontalAlignment horizontalAlignment, esriTextVerticalAlignment verticalAlignment)
        {
            IElement element = _graphicsLayerService.CreateTextElement(geometry, text, font, size, color, angle, horizontalAlignment, verticalAlignment);
            ((IElementProperties)element).Name = elementName;
            return element;
        }
        #endregion
    }
}
