/*
 * Manages graphics layers, group elements and single elements in a map, looking each up either by
 * name or by object reference. Layers and groups each follow an add, check, find and delete
 * pattern. A current layer and a current group are kept as shared state, and element additions
 * depend on the current group. The creation methods build geometry elements with outline and fill
 * colours, or text elements with font, size, angle and alignment. Each returns an IElement, the
 * same type that AddElement and DeleteElement take. Overloads that take an element name differ
 * only by that extra leading argument.
 */
namespace BradaVik.Services
{
    using System.Drawing;

    using ESRI.ArcGIS.Carto;
    using ESRI.ArcGIS.Display;
    using ESRI.ArcGIS.Geometry;

    /// <summary>
    /// Callers pick between methods that test for presence (Has), return the object (Find) and
    /// remove it (Delete). The by-name overloads identify their target only by its string, so names
    /// must match exactly across these calls. Calling the matching Has method before Find or Delete
    /// avoids depending on how a missing name is handled.
    /// </summary>
    public interface IGraphicsLayerService
    {
        /// <summary>
        /// Holds the current layer as a name string, not an IGraphicsLayer, so FindLayer is needed
        /// to reach the layer object. Besides SetCurrentLayer and ClearCurrentLayer, callers can
        /// also assign it directly.
        /// </summary>
        string CurrentLayer { get; set; }

        /// <summary>
        /// Holds the current group as a name string, so FindGroup is needed to get the
        /// IGroupElement. Callers can assign it directly as well as through SetCurrentGroup and
        /// ClearCurrentGroup.
        /// </summary>
        string CurrentGroup { get; set; }

        /// <summary>
        /// Adds Layer
        /// </summary>
        /// <param name="layerName">Layer Name</param>
        void AddLayer(string layerName);

        /// <summary>
        /// Deletes Layer
        /// </summary>
        /// <param name="layerName">Layer name</param>
        void DeleteLayer(string layerName);

        /// <summary>
        /// Returns true/false if the layer exists
        /// </summary>
        /// <param name="layerName">Layer name</param>
        /// <returns>True/False</returns>
        bool HasLayer(string layerName);

        /// <summary>
        /// Returns the layer if exists.
        /// </summary>
        /// <param name="layerName">Layer name</param>
        /// <returns>IGraphicsLayer</returns>
        IGraphicsLayer FindLayer(string layerName);

        /// <summary>
        /// Sets the current layer. After calling SetCurrentLayer method, this layer will be current layer until the ClearCurrentLayer unless you call this method on another layer.
        /// </summary>
        /// <param name="layerName">Layer name</param>
        void SetCurrentLayer(string layerName);

        /// <summary>
        /// Clears the current layer
        /// </summary>
        void ClearCurrentLayer();

        /// <summary>
        /// Adds a group
        /// </summary>
        /// <param name="groupName">Group name</param>
        void AddGroup(string groupName);

        /// <summary>
        /// Deletes a group
        /// </summary>
        /// <param name="groupName">Group name</param>
        void DeleteGroup(string groupName);

        /// <summary>
        /// Returns true/false regarding group exists or not
        /// </summary>
        /// <param name="groupName">Group name</param>
        /// <returns>True/false</returns>
        bool HasGroup(string groupName);

        /// <summary>
        /// Gets the group element
        /// </summary>
        /// <param name="groupName">Group name</param>
        /// <returns>IGroupElement</returns>
        IGroupElement FindGroup(string groupName);

        /// <summary>
        /// Sets the current group. Current group means newly added elements will be added in this group
        /// </summary>
        /// <param name="groupName">Group name</param>
        void SetCurrentGroup(string groupName);

        /// <summary>
        /// Clears the current group.
        /// </summary>
        void ClearCurrentGroup();

        /// <summary>
        /// Adds the element
        /// </summary>
        /// <param name="element">IElement</param>
        void AddElement(IElement element);

        /// <summary>
        /// Deletes the element
        /// </summary>
        /// <param name="element">IElement</param>
        void DeleteElement(IElement element);

        /// <summary>
        /// Deletes the element by element name
        /// </summary>
        /// <param name="elementName">Element name</param>
        void DeleteElement(string elementName);

        /// <summary>
        /// Returns true/false if the element exists
        /// </summary>
        /// <param name="element">IElement</param>
        /// <returns>True/false</returns>
        bool HasElement(IElement element);

        /// <summary>
        /// Returns true/false if the element exists
        /// </summary>
        /// <param name="elementName">Element name</param>
        /// <returns>True/false</returns>
        bool HasElement(string elementName);

        /// <summary>
        /// Returns the element if it exists
        /// </summary>
        /// <param name="element">IElement</param>
        /// <returns>IElement</returns>
        IElement FindElement(IElement element);

        /// <summary>
        /// Returns the element if it exists
        /// </summary>
        /// <param name="elementName">Element Name</param>
        /// <returns>IElement</returns>
        IElement FindElement(string elementName);

        /// <summary>
        /// Creates an element with ESRI.ArcGIS.Geometry.IGeometry interface 
        /// </summary>
        /// <param name="geometry">Geometry</param>
        /// <param name="outlineColor">IRgbColor</param>
        /// <param name="fillColor">IRgbColor</param>
        /// <param name="outlineWidth">outlineWidth</param>
        /// <returns>IElement</returns>
        IElement CreateGeometryElement(IGeometry geometry, IRgbColor outlineColor, IRgbColor fillColor, int outlineWidth);

        /// <summary>
        /// Creates an element with ESRI.ArcGIS.Geometry.IGeometry interface 
        /// </summary>
        /// <param name="elementName">Element name</param>
        /// <param name="geometry">Geometry</param>
        /// <param name="outlineColor">IRgbColor</param>
        /// <param name="fillColor">IRgbColor</param>
        /// <param name="outlineWidth">outlineWidth</param>
        /// <returns>IElement</returns>
        IElement CreateGeometryElement(string elementName, IGeometry geometry, IRgbColor outlineColor, IRgbColor fillColor, int outlineWidth);

        /// <summary>
        /// Creates a text element
        /// </summary>
        /// <param name="geometry">Geometry</param>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <param name="size">Size</param>
        /// <param name="color">Font Color</param>
        /// <param name="angle">Angle</param>
        /// <param name="horizontalAlignment">Horizontal Alignment</param>
        /// <param name="verticalAlignment">Vertical Alignment</param>
        /// <returns>IElement</returns>
        IElement CreateTextElement(IGeometry geometry, string text, Font font, double size, IRgbColor color, double angle, esriTextHorizontalAlignment horizontalAlignment, esriTextVerticalAlignment verticalAlignment);

        /// <summary>
        /// Creates a text element
        /// </summary>
        /// <param name="elementName">Element name</param>
        /// <param name="geometry">Geometry</param>
        /// <param name="text">Text</param>
        /// <param name="font">Font</param>
        /// <param name="size">Size</param>
        /// <param name="color">Font Color</param>
        /// <param name="angle">Angle</param>
        /// <param name="horizontalAlignment">Horizontal Alignment</param>
        /// <param name="verticalAlignment">Vertical Alignment</param>
        /// <returns>IElement</returns>
        IElement CreateTextElement(string elementName, IGeometry geometry, string text, Font font, double size, IRgbColor color, double angle, esriTextHorizontalAlignment horizontalAlignment, esriTextVerticalAlignment verticalAlignment);
    }
}
