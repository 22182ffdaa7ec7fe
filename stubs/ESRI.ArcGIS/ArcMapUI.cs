// Stand-in for ArcObjects (ArcGIS Desktop 10.x), namespace ESRI.ArcGIS.ArcMapUI: only the types and members the add-in calls,
// and the running ArcMap in memory: MxApplicationClass (the IMxApplication hook handed to an add-in's startup object)
// and MxDocumentClass (focus map, command bars, current mouse location). Map documents (.mxd) are plain: opening or
// saving one names the document and reads or writes nothing; opening one raises the document's OpenDocument event.
using System;
using System.Collections.Generic;
using ESRI.ArcGIS.ADF;
using ESRI.ArcGIS.Analyst3D;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Desktop.AddIns;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.GeoAnalyst;
using ESRI.ArcGIS.GeoDatabaseDistributed;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geoprocessing;
using ESRI.ArcGIS.GeoprocessingUI;
using ESRI.ArcGIS.SpatialAnalyst;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.ArcMapUI
{
    public interface IAppDisplay : IScreenDisplay
    {
    }

    public interface IDocumentEvents_Event
    {
        event IDocumentEvents_OpenDocumentEventHandler OpenDocument;
    }

    public delegate void IDocumentEvents_OpenDocumentEventHandler();

    public interface IMxApplication
    {
        IAppDisplay Display { get; }
    }

    public interface IMxDocument
    {
        IActiveView ActiveView { get; set; }
        IPoint CurrentLocation { get; }
        IMap FocusMap { get; set; }
        void UpdateContents();
    }

    /// <summary>The ArcMap application: its document, the current tool, the extensions it hands out.</summary>
    public class MxApplicationClass : IApplication, IMxApplication, IDockableWindowManager
    {
        private readonly MxDocumentClass _document = new MxDocumentClass();
        private readonly Dictionary<string, IExtension> _extensions = new Dictionary<string, IExtension>(StringComparer.OrdinalIgnoreCase);
        private CommandItemClass _currentTool;

        /// <summary>The application last made: its map is where the geoprocessing tools find layers by name.</summary>
        internal static MxApplicationClass Current;

        public MxApplicationClass()
        {
            Current = this;
            _extensions["esriGeoprocessingUI.ArcToolboxExtension"] = new ArcToolboxExtensionClass();
        }

        public IDocument Document { get { return _document; } }

        /// <summary>The main window's handle; the host sets it.</summary>
        public int hWnd { get; set; }

        public IAppDisplay Display { get { return new AppDisplay(_document); } }

        /// <summary>Only an add-in tool can be the current tool; anything else (or null) leaves none current.</summary>
        public ICommandItem CurrentTool
        {
            get { return _currentTool; }
            set
            {
                CommandItemClass item = value as CommandItemClass;
                _currentTool = item != null && item.Tool != null ? item : null;
            }
        }

        public IExtension FindExtensionByCLSID(UID extensionCLSID)
        {
            IExtension extension;
            string id = extensionCLSID == null || extensionCLSID.Value == null ? "" : extensionCLSID.Value.ToString();
            return _extensions.TryGetValue(id, out extension) ? extension : null;
        }

        public void OpenDocument(string Path = "")
        {
            _document.Name(Path);
            _document.Opened();
        }

        public void SaveDocument(string saveAsPath = "")
        {
            if (!string.IsNullOrEmpty(saveAsPath))
                _document.Name(saveAsPath);
        }
    }

    /// <summary>The ArcMap document: one focus map (a MapClass, also its active view) and the command bars.</summary>
    public class MxDocumentClass : IMxDocument, IDocument, IDocumentInfo, IDocumentEvents_Event
    {
        private readonly CommandBarsClass _commandBars = new CommandBarsClass();
        private IMap _focusMap = new MapClass();

        public MxDocumentClass() { Title = "Untitled"; }

        public IMap FocusMap
        {
            get { return _focusMap; }
            set { _focusMap = value; UpdateContents(); }
        }

        public IActiveView ActiveView
        {
            get { return _focusMap as IActiveView; }
            set { FocusMap = value.FocusMap; }
        }

        /// <summary>Where the mouse last was over the map, in map coordinates; the host sets it.</summary>
        public IPoint CurrentLocation { get; set; }

        public ICommandBars CommandBars { get { return _commandBars; } }
        public string Title { get; set; }
        public string DocumentTitle { get; set; }
        /// <summary>The .mxd the document was opened from or saved to.</summary>
        public string Path { get; private set; }

        /// <summary>Raised when the application opens a map document.</summary>
        public event IDocumentEvents_OpenDocumentEventHandler OpenDocument;

        /// <summary>Raised by UpdateContents: the host shows the table of contents again.</summary>
        public event EventHandler ContentsChanged;

        public void UpdateContents()
        {
            if (ContentsChanged != null) ContentsChanged(this, EventArgs.Empty);
        }

        internal void Name(string path)
        {
            Path = path;
            Title = System.IO.Path.GetFileName(path);
        }

        internal void Opened()
        {
            if (OpenDocument != null) OpenDocument();
        }
    }

    /// <summary>ArcMap's display: the active view's screen display (its transformation maps the view's pixels).</summary>
    internal class AppDisplay : IAppDisplay
    {
        private readonly IMxDocument _document;

        public AppDisplay(IMxDocument document) { _document = document; }

        public IDisplayTransformation DisplayTransformation
        {
            get { return _document.ActiveView.ScreenDisplay.DisplayTransformation; }
            set { _document.ActiveView.ScreenDisplay.DisplayTransformation = value; }
        }
    }
}
