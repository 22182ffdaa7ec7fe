// Stand-in for ArcMap's main window: the File menu (Open and Save As a map document), one toolbar per command bar of
// the document (the Standard bar with Add Data and Full Extent, then one per add-in with a button per command and
// tool), the table of contents, the map area and a status bar. Like ArcMap it calls each command's OnUpdate while idle to enable or disable its button.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Desktop.AddIns;
using ESRI.ArcGIS.Framework;

namespace ArcMap
{
    public class MainForm : Form
    {
        readonly MxApplicationClass m_application;
        readonly MxDocumentClass m_document;
        readonly CommandBarsClass m_commandBars;
        readonly MapControl m_map;
        readonly CheckedListBox m_contents = new CheckedListBox();
        readonly List<ILayer> m_contentLayers = new List<ILayer>();
        readonly Panel m_barPanel = new Panel();
        readonly ToolStripStatusLabel m_status = new ToolStripStatusLabel();
        readonly List<KeyValuePair<CommandItemClass, ToolStripButton>> m_buttons = new List<KeyValuePair<CommandItemClass, ToolStripButton>>();
        readonly Timer m_idle = new Timer();
        string m_barsShown = "";
        string m_contentsShown = "";
        bool m_fillingContents;

        public MainForm(MxApplicationClass application)
        {
            m_application = application;
            m_document = (MxDocumentClass)application.Document;
            m_commandBars = (CommandBarsClass)m_document.CommandBars;
            Text = "ArcMap";
            Size = new Size(1100, 760);
            StartPosition = FormStartPosition.CenterScreen;

            m_map = new MapControl(application);
            m_map.Dock = DockStyle.Fill;
            m_map.LocationChanged += delegate { ShowLocation(); };

            m_contents.Dock = DockStyle.Fill;
            m_contents.IntegralHeight = false;
            m_contents.CheckOnClick = true;
            m_contents.ItemCheck += Contents_ItemCheck;
            ContextMenuStrip layerMenu = new ContextMenuStrip();
            layerMenu.Items.Add("Zoom To Layer", null, delegate { ZoomToSelectedLayer(); });
            layerMenu.Items.Add("Remove", null, delegate { RemoveSelectedLayer(); });
            m_contents.ContextMenuStrip = layerMenu;
            Label contentsTitle = new Label { Text = "Table Of Contents", Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleLeft };

            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
            Load += delegate { split.SplitterDistance = 230; };
            split.Panel1.Controls.Add(m_contents);
            split.Panel1.Controls.Add(contentsTitle);
            split.Panel2.Controls.Add(m_map);

            StatusStrip statusStrip = new StatusStrip();
            statusStrip.Items.Add(m_status);

            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem("&File");
            file.DropDownItems.Add("&Open...", null, delegate { OpenDocumentClicked(); });
            file.DropDownItems.Add("Save &As...", null, delegate { SaveDocumentAsClicked(); });
            menu.Items.Add(file);
            MainMenuStrip = menu;

            m_barPanel.Dock = DockStyle.Top;
            m_barPanel.AutoSize = true;
            Controls.Add(split);
            Controls.Add(m_barPanel);
            Controls.Add(menu);
            Controls.Add(statusStrip);

            m_document.ContentsChanged += delegate { m_map.WatchFocusMap(); ShowContents(true); };
            m_idle.Interval = 300;
            m_idle.Tick += delegate { OnIdle(); };
            m_idle.Start();
            ShowBars();
        }

        public void ShowAddIn(AddIn addIn)
        {
            if (addIn != null)
                Text = "ArcMap - " + addIn.Name + " " + addIn.Version;
            ShowBars();
        }

        // an .asc raster, a workspace folder (all its feature classes) or <workspace>/<feature class>
        public void AddData(string path)
        {
            try
            {
                foreach (ILayer layer in DataLoader.Open(path))
                    m_document.FocusMap.AddLayer(layer);
                if (m_document.FocusMap.LayerCount > 0 && !m_map.HasExtent)
                    m_map.ZoomToFullExtent();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Could not add " + path + ":\n" + ex.Message, "Add Data");
            }
            ShowContents(true);
            m_map.Invalidate();
        }

        // map documents are plain: opening or saving one names the document (path and title); the map stays as it is
        const string MapDocuments = "ArcMap Documents (*.mxd)|*.mxd|All files (*.*)|*.*";

        void OpenDocumentClicked()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Title = "Open", Filter = MapDocuments })
            {
                if (m_document.Path != null)
                    dialog.InitialDirectory = Path.GetDirectoryName(m_document.Path);
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    m_application.OpenDocument(dialog.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "Open " + dialog.FileName + ": " + ex.Message + "\n\n" + ex.StackTrace, "ArcMap: add-in error");
                }
            }
            ShowContents(true);
            ShowLocation();
        }

        void SaveDocumentAsClicked()
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Title = "Save As", Filter = MapDocuments, DefaultExt = "mxd", FileName = m_document.Title })
            {
                if (m_document.Path != null)
                    dialog.InitialDirectory = Path.GetDirectoryName(m_document.Path);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    m_application.SaveDocument(dialog.FileName);
            }
            ShowLocation();
        }

        void AddDataClicked()
        {
            using (AddDataDialog dialog = new AddDataDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    foreach (string path in dialog.Paths)
                        AddData(path);
            }
        }

        // the bars as the command bars hold them; shown again when a command joins a bar
        void ShowBars()
        {
            m_barPanel.SuspendLayout();
            m_barPanel.Controls.Clear();
            m_buttons.Clear();
            List<string> shown = new List<string>();
            for (int b = m_commandBars.Bars.Count - 1; b >= 0; b--)
            {
                CommandBarClass bar = m_commandBars.Bars[b];
                ToolStrip strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
                strip.Items.Add(new ToolStripLabel(bar.Caption + ":") { ForeColor = SystemColors.GrayText });
                if (bar.Name == CommandBarsClass.StandardToolBar)
                {
                    strip.Items.Add(new ToolStripButton("Add Data", null, delegate { AddDataClicked(); }) { ToolTipText = "Add a raster (.asc) or feature class to the map" });
                    strip.Items.Add(new ToolStripButton("Full Extent", null, delegate { m_map.ZoomToFullExtent(); }));
                    strip.Items.Add(new ToolStripButton("Select Elements", null, delegate { m_application.CurrentTool = null; }) { ToolTipText = "No add-in tool: dragging pans, the wheel zooms" });
                    strip.Items.Add(new ToolStripSeparator());
                }
                foreach (CommandItemClass item in bar.Items)
                {
                    CommandItemClass command = item;
                    ToolStripButton button = new ToolStripButton(item.Caption);
                    button.ToolTipText = item.Error ?? item.Tooltip ?? item.Name;
                    button.Click += delegate { Execute(command); };
                    strip.Items.Add(button);
                    m_buttons.Add(new KeyValuePair<CommandItemClass, ToolStripButton>(item, button));
                }
                m_barPanel.Controls.Add(strip);
                shown.Add(bar.Name + ":" + bar.Items.Count);
            }
            m_barPanel.ResumeLayout();
            m_barsShown = string.Join(",", shown);
        }

        void Execute(CommandItemClass command)
        {
            try
            {
                command.Execute();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, command.Caption + ": " + ex.Message + "\n\n" + ex.StackTrace, "ArcMap: add-in error");
            }
            m_map.Invalidate();
        }

        // what ArcMap does while idle: each command's OnUpdate sets Enabled; the current tool is shown pressed
        void OnIdle()
        {
            List<string> shown = new List<string>();
            for (int b = m_commandBars.Bars.Count - 1; b >= 0; b--)
                shown.Add(m_commandBars.Bars[b].Name + ":" + m_commandBars.Bars[b].Items.Count);
            if (string.Join(",", shown) != m_barsShown)
                ShowBars();
            foreach (KeyValuePair<CommandItemClass, ToolStripButton> pair in m_buttons)
            {
                try
                {
                    pair.Key.Update();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("ArcMap: OnUpdate of " + pair.Key.Name + ": " + ex.Message);
                }
                pair.Value.Enabled = pair.Key.Enabled;
                pair.Value.Checked = m_application.CurrentTool == pair.Key;
            }
            m_map.WatchFocusMap();
            ShowContents(false);
            ShowLocation();
        }

        void ShowLocation()
        {
            CommandItemClass tool = m_application.CurrentTool as CommandItemClass;
            string location = m_document.CurrentLocation == null ? "" :
                string.Format("{0:0.###}  {1:0.###}", m_document.CurrentLocation.X, m_document.CurrentLocation.Y);
            m_status.Text = location + (tool == null ? "" : "     Tool: " + tool.Caption) + "     " + m_document.Title;
        }

        // the table of contents lists the focus map's layers (group layers' members indented), ticked when visible
        void ShowContents(bool always)
        {
            List<ILayer> layers = new List<ILayer>();
            List<string> names = new List<string>();
            IMap map = m_document.FocusMap;
            for (int i = 0; i < map.LayerCount; i++)
                CollectLayers(map.get_Layer(i), 0, layers, names);
            string shown = string.Join("\n", names);
            foreach (ILayer layer in layers)
                shown += layer.Visible ? "1" : "0";
            if (!always && shown == m_contentsShown)
                return;
            m_contentsShown = shown;
            m_fillingContents = true;
            m_contents.BeginUpdate();
            m_contents.Items.Clear();
            m_contentLayers.Clear();
            for (int i = 0; i < layers.Count; i++)
            {
                m_contents.Items.Add(names[i], layers[i].Visible);
                m_contentLayers.Add(layers[i]);
            }
            m_contents.EndUpdate();
            m_fillingContents = false;
            m_map.Invalidate();
        }

        static void CollectLayers(ILayer layer, int depth, List<ILayer> layers, List<string> names)
        {
            layers.Add(layer);
            names.Add(new string(' ', depth * 4) + layer.Name);
            ICompositeLayer group = layer as ICompositeLayer;
            if (group != null)
                for (int i = 0; i < group.Count; i++)
                    CollectLayers(group.get_Layer(i), depth + 1, layers, names);
        }

        void Contents_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (m_fillingContents || e.Index >= m_contentLayers.Count)
                return;
            m_contentLayers[e.Index].Visible = e.NewValue == CheckState.Checked;
            m_map.Invalidate();
        }

        void ZoomToSelectedLayer()
        {
            if (m_contents.SelectedIndex >= 0)
                m_map.ZoomToLayer(m_contentLayers[m_contents.SelectedIndex]);
        }

        void RemoveSelectedLayer()
        {
            if (m_contents.SelectedIndex < 0)
                return;
            m_document.FocusMap.DeleteLayer(m_contentLayers[m_contents.SelectedIndex]);
            ShowContents(true);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            m_idle.Stop();
            m_application.CurrentTool = null;
            base.OnFormClosed(e);
        }
    }
}
