// Stand-in for ArcObjects (ArcGIS Desktop 10.x), namespace ESRI.ArcGIS.Desktop.AddIns (the add-in framework): the base
// classes the add-in derives from, with the entry points a host calls, and AddIn.Load, the loading ArcMap does:
// Config.esriaddinx read, the library loaded, the [StartupObject] handed the application hook, a command item per
// Button and Tool on the document's command bars. The ArcMap stand-in (stubs/ArcMap) shows what is loaded here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using ESRI.ArcGIS.Framework;

namespace ESRI.ArcGIS.Desktop.AddIns
{
    /// <summary>Marks the add-in's startup class.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
    }

    /// <summary>The add-in's startup object: the host calls Initialize with its application hook.</summary>
    public abstract class AddInEntryPoint
    {
        protected virtual bool Initialize(object hook) { return true; }
        protected virtual void Shutdown() { }

        /// <summary>Host entry points.</summary>
        public bool InitializeFromHost(object hook) { return Initialize(hook); }
        public void ShutdownFromHost() { Shutdown(); }
    }

    /// <summary>An add-in button: the host calls OnUpdate to refresh Enabled and OnClick on a click.</summary>
    public abstract class Button
    {
        public bool Enabled { get; set; } = true;
        public bool Checked { get; set; }
        protected virtual void OnClick() { }
        protected virtual void OnUpdate() { }

        /// <summary>Host entry points.</summary>
        public void Click() { OnClick(); }
        public void Update() { OnUpdate(); }
    }

    /// <summary>An add-in tool: the host passes the map view's mouse events (pixels of the view) to the current tool.</summary>
    public abstract class Tool
    {
        public bool Enabled { get; set; } = true;
        protected virtual void OnUpdate() { }
        protected virtual void OnMouseDown(MouseEventArgs arg) { }
        protected virtual void OnMouseMove(MouseEventArgs arg) { }
        protected virtual void OnDoubleClick() { }

        /// <summary>Host entry points.</summary>
        public void Update() { OnUpdate(); }
        public void MouseDown(int x, int y) { OnMouseDown(new MouseEventArgs(x, y)); }
        public void MouseMove(int x, int y) { OnMouseMove(new MouseEventArgs(x, y)); }
        public void DoubleClick() { OnDoubleClick(); }

        public class MouseEventArgs : EventArgs
        {
            public MouseEventArgs(int x, int y)
            {
                X = x;
                Y = y;
            }

            public int X { get; private set; }
            public int Y { get; private set; }
        }
    }

    /// <summary>One add-in as ArcMap loads it: the folder holding Config.esriaddinx and the library it names.</summary>
    public class AddIn
    {
        public string Folder { get; private set; }
        public string Name { get; private set; }
        public string AddInID { get; private set; }
        public string Version { get; private set; }
        public Assembly Library { get; private set; }
        public AddInEntryPoint StartupObject { get; private set; }
        public List<CommandItemClass> Commands { get; private set; }

        /// <summary>path: the add-in folder or its Config.esriaddinx. Each command joins the document's command bars,
        /// on a bar of its own for the add-in; a command whose class can't be made keeps its Error.</summary>
        public static AddIn Load(string path, IApplication application)
        {
            string configPath = Directory.Exists(path) ? Path.Combine(path, "Config.esriaddinx") : path;
            XElement config = XDocument.Load(configPath).Root;
            AddIn addIn = new AddIn();
            addIn.Folder = Path.GetDirectoryName(Path.GetFullPath(configPath));
            addIn.Name = Text(config, "Name");
            addIn.AddInID = Text(config, "AddInID");
            addIn.Version = Text(config, "Version");
            addIn.Commands = new List<CommandItemClass>();

            // the library's own references (beside it) are found in the add-in folder
            string folder = addIn.Folder;
            AppDomain.CurrentDomain.AssemblyResolve += delegate(object sender, ResolveEventArgs e)
            {
                string dll = Path.Combine(folder, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(dll) ? Assembly.LoadFrom(dll) : null;
            };
            XElement library = Child(config, "AddIn");
            string nameSpace = (string)library.Attribute("namespace");
            addIn.Library = Assembly.LoadFrom(Path.Combine(folder, (string)library.Attribute("library")));

            Type startup = addIn.Library.GetTypes().FirstOrDefault(t => t.IsDefined(typeof(StartupObjectAttribute), false));
            if (startup != null)
            {
                addIn.StartupObject = (AddInEntryPoint)Activator.CreateInstance(startup, true);
                addIn.StartupObject.InitializeFromHost(application);
            }

            CommandBarsClass commandBars = (CommandBarsClass)application.Document.CommandBars;
            CommandBarClass bar = commandBars.AddBar(addIn.AddInID, addIn.Name);
            XElement commands = Child(Child(library, "ArcMap"), "Commands");
            foreach (XElement declared in commands == null ? Enumerable.Empty<XElement>() : commands.Elements())
            {
                CommandItemClass item = new CommandItemClass(application, (string)declared.Attribute("id"),
                    (string)declared.Attribute("caption"), (string)declared.Attribute("tip"));
                try
                {
                    // class="X" is X in the add-in's namespace; a full name serves too
                    string className = (string)declared.Attribute("class");
                    Type type = addIn.Library.GetType(nameSpace + "." + className) ?? addIn.Library.GetType(className);
                    if (type == null)
                        throw new TypeLoadException("No class " + className + " in " + addIn.Library.GetName().Name + ".");
                    item.Command = Activator.CreateInstance(type, true);
                }
                catch (Exception ex)
                {
                    item.Error = (ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex).Message;
                    Console.Error.WriteLine("Add-in command " + item.Name + ": " + item.Error);
                }
                addIn.Commands.Add(item);
                commandBars.AddCommand(item);
                bar.Items.Add(item);
            }
            return addIn;
        }

        public void Shutdown()
        {
            if (StartupObject != null)
                StartupObject.ShutdownFromHost();
        }

        private static XElement Child(XElement parent, string name)
        {
            return parent == null ? null : parent.Elements().FirstOrDefault(e => e.Name.LocalName == name);
        }

        private static string Text(XElement parent, string name)
        {
            XElement child = Child(parent, name);
            return child == null ? "" : child.Value.Trim();
        }
    }
}
