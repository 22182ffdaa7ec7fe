// Stand-in for ArcObjects (ArcGIS Desktop 10.x), namespace ESRI.ArcGIS.Framework: only the types and members the add-in calls,
// and the command bars of a document: its bars (ArcMap's Standard toolbar, one per add-in) and every command by its id.
using System;
using System.Collections.Generic;
using ESRI.ArcGIS.ADF;
using ESRI.ArcGIS.Analyst3D;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Desktop.AddIns;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.GeoAnalyst;
using ESRI.ArcGIS.GeoDatabaseDistributed;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geoprocessing;
using ESRI.ArcGIS.GeoprocessingUI;
using ESRI.ArcGIS.SpatialAnalyst;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.Framework
{
    public interface IApplication
    {
        ICommandItem CurrentTool { get; set; }
        IDocument Document { get; }
        IExtension FindExtensionByCLSID(UID extensionCLSID);
        void OpenDocument(string Path = "");
        void SaveDocument(string saveAsPath = "");
        int hWnd { get; }
    }

    public interface ICommandBar
    {
        ICommandItem Add(UID ID, ref object Index);
        ICommandItem Find(object identifier, bool noRecurse = false);
    }

    public interface ICommandBars
    {
        ICommandItem Find(object identifier, bool noRecurse = false, bool noCreate = false);
    }

    public interface ICommandItem
    {
    }

    public interface IDockableWindowManager
    {
    }

    public interface IDocument
    {
        ICommandBars CommandBars { get; }
        string Title { get; set; }
    }

    public interface IProgressDialog2
    {
        esriProgressAnimationTypes Animation { get; set; }
        bool CancelEnabled { get; set; }
        string Description { get; set; }
        void HideDialog();
        void ShowDialog();
        string Title { get; set; }
    }

    public interface IProgressDialogFactory
    {
        IStepProgressor Create(ITrackCancel trackCancel, int hWnd);
    }

    /// <summary>Progress dialogs: plain (the progress is kept, no dialog is shown).</summary>
    public class ProgressDialogFactoryClass : IProgressDialogFactory
    {
        public IStepProgressor Create(ITrackCancel trackCancel, int hWnd) { return new ProgressDialogClass(); }
    }

    public class ProgressDialogClass : IStepProgressor, IProgressDialog2
    {
        public string Message { get; set; }
        public int MaxRange { get; set; }
        public int MinRange { get; set; }
        public int Position { get; set; }
        public int StepValue { get; set; }
        public void Show() { }
        public esriProgressAnimationTypes Animation { get; set; }
        public bool CancelEnabled { get; set; }
        public string Description { get; set; }
        public string Title { get; set; }
        public void ShowDialog() { }
        public void HideDialog() { }
    }

    /// <summary>A document's command bars: the bars, found by their GUID, and every command, found by its id.</summary>
    public class CommandBarsClass : ICommandBars
    {
        /// <summary>The GUID of ArcMap's Standard toolbar.</summary>
        public const string StandardToolBar = "{5DEB1DB8-C2A9-11D1-B9A2-080009EE4E51}";
        private readonly Dictionary<string, CommandItemClass> _commands = new Dictionary<string, CommandItemClass>();

        public CommandBarsClass()
        {
            Bars = new List<CommandBarClass>();
            AddBar(StandardToolBar, "Standard");
        }

        public List<CommandBarClass> Bars { get; private set; }

        public CommandBarClass AddBar(string id, string caption)
        {
            CommandBarClass bar = new CommandBarClass(this, id, caption);
            Bars.Add(bar);
            return bar;
        }

        public void AddCommand(CommandItemClass item) { _commands[item.Name] = item; }

        /// <summary>identifier: a UID or the id itself; a bar by its GUID, else a command by its id.</summary>
        public ICommandItem Find(object identifier, bool noRecurse = false, bool noCreate = false)
        {
            string id = Identifier(identifier);
            CommandBarClass bar = Bars.Find(b => string.Equals(b.Name, id, StringComparison.OrdinalIgnoreCase));
            return bar != null ? (ICommandItem)bar : FindCommand(id);
        }

        internal CommandItemClass FindCommand(string id)
        {
            CommandItemClass item;
            return id != null && _commands.TryGetValue(id, out item) ? item : null;
        }

        internal static string Identifier(object identifier)
        {
            object value = identifier is IUID ? ((IUID)identifier).Value : identifier;
            return value == null ? null : value.ToString();
        }
    }

    /// <summary>A toolbar: its command items in order. Only a command the document knows can be added.</summary>
    public class CommandBarClass : ICommandBar, ICommandItem
    {
        private readonly CommandBarsClass _commandBars;

        public CommandBarClass(CommandBarsClass commandBars, string name, string caption)
        {
            _commandBars = commandBars;
            Name = name;
            Caption = caption;
            Items = new List<CommandItemClass>();
        }

        public string Name { get; private set; }
        public string Caption { get; private set; }
        public List<CommandItemClass> Items { get; private set; }

        /// <summary>Index: a position on the bar, or Missing for the end.</summary>
        public ICommandItem Add(UID ID, ref object Index)
        {
            CommandItemClass item = _commandBars.FindCommand(CommandBarsClass.Identifier(ID));
            if (item == null)
                return null;
            if (Index is int && (int)Index >= 0 && (int)Index < Items.Count)
                Items.Insert((int)Index, item);
            else
                Items.Add(item);
            return item;
        }

        public ICommandItem Find(object identifier, bool noRecurse = false)
        {
            string id = CommandBarsClass.Identifier(identifier);
            return Items.Find(i => i.Name == id);
        }
    }

    /// <summary>One command of an add-in: its id (Name), caption and the Button or Tool object behind it.</summary>
    public class CommandItemClass : ICommandItem
    {
        private readonly IApplication _application;

        public CommandItemClass(IApplication application, string name, string caption, string tooltip)
        {
            _application = application;
            Name = name;
            Caption = caption ?? name;
            Tooltip = tooltip;
        }

        public string Name { get; private set; }
        public string Caption { get; private set; }
        public string Tooltip { get; private set; }
        public object Command { get; set; }
        /// <summary>Why the command's class could not be made (then Command is null).</summary>
        public string Error { get; set; }

        public Tool Tool { get { return Command as Tool; } }

        public bool Enabled
        {
            get
            {
                if (Command is Button) return ((Button)Command).Enabled;
                return Tool != null && Tool.Enabled;
            }
        }

        /// <summary>What ArcMap calls while idle: the command's OnUpdate sets Enabled.</summary>
        public void Update()
        {
            if (Command is Button) ((Button)Command).Update();
            else if (Tool != null) Tool.Update();
        }

        /// <summary>A click on the command: a button's OnClick; a tool becomes the application's current tool.</summary>
        public void Execute()
        {
            if (Command is Button) ((Button)Command).Click();
            else if (Tool != null) _application.CurrentTool = this;
        }
    }

    public enum esriProgressAnimationTypes
    {
        esriProgressGlobe = 2, esriProgressProcessing = 4
    }
}
