// Stand-in for ArcMap's Add Data: opens what a user names as map layers through the ArcObjects stand-in's workspace
// factories. A path is an ESRI ASCII grid (.asc, a raster layer), a workspace folder (a file geodatabase "x.gdb" or a
// shapefile folder: a layer per feature class) or <workspace folder>/<feature class name> (one layer).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geodatabase;

namespace ArcMap
{
    public static class DataLoader
    {
        public static List<ILayer> Open(string path)
        {
            path = Path.GetFullPath(path);
            List<ILayer> layers = new List<ILayer>();
            if (File.Exists(path) && Path.GetExtension(path).Equals(".asc", StringComparison.OrdinalIgnoreCase))
            {
                IRasterWorkspace rasters = (IRasterWorkspace)new RasterWorkspaceFactoryClass().OpenFromFile(Path.GetDirectoryName(path), 0);
                IRasterLayer rasterLayer = new RasterLayerClass();
                rasterLayer.CreateFromDataset(rasters.OpenRasterDataset(Path.GetFileName(path)));
                layers.Add(rasterLayer);
            }
            else if (Directory.Exists(path))
            {
                IWorkspace workspace = OpenWorkspace(path);
                foreach (string name in FeatureClassNames(workspace))
                    layers.Add(FeatureLayer(workspace, name));
            }
            else if (Directory.Exists(Path.GetDirectoryName(path)))
                layers.Add(FeatureLayer(OpenWorkspace(Path.GetDirectoryName(path)), Path.GetFileName(path)));
            else
                throw new FileNotFoundException("No raster, workspace or feature class at " + path);
            return layers;
        }

        public static IWorkspace OpenWorkspace(string folder)
        {
            IWorkspaceFactory factory = folder.TrimEnd('/', '\\').EndsWith(".gdb", StringComparison.OrdinalIgnoreCase) ?
                (IWorkspaceFactory)new FileGDBWorkspaceFactoryClass() : new ShapefileWorkspaceFactoryClass();
            return factory.OpenFromFile(folder, 0);
        }

        // the workspace's feature classes, those in its feature datasets too
        public static List<string> FeatureClassNames(IWorkspace workspace)
        {
            List<string> names = new List<string>();
            IEnumDatasetName classNames = workspace.get_DatasetNames(esriDatasetType.esriDTFeatureClass);
            IDatasetName name;
            while (classNames != null && (name = classNames.Next()) != null)
                names.Add(name.Name);
            IEnumDataset datasets = workspace.get_Datasets(esriDatasetType.esriDTFeatureDataset);
            IDataset dataset;
            while (datasets != null && (dataset = datasets.Next()) != null)
            {
                IEnumDataset members = dataset.Subsets;
                IDataset member;
                while (members != null && (member = members.Next()) != null)
                    if (member is IFeatureClass && !names.Contains(member.Name))
                        names.Add(member.Name);
            }
            return names;
        }

        static ILayer FeatureLayer(IWorkspace workspace, string name)
        {
            IFeatureLayer layer = new FeatureLayerClass();
            layer.FeatureClass = ((IFeatureWorkspace)workspace).OpenFeatureClass(name);
            layer.Name = name;
            return layer;
        }
    }

    // Add Data: a raster file or a workspace folder, then what to add from it
    public class AddDataDialog : Form
    {
        readonly TextBox m_location = new TextBox();
        readonly ListBox m_items = new ListBox();

        public AddDataDialog()
        {
            Text = "Add Data";
            Size = new Size(560, 420);
            StartPosition = FormStartPosition.CenterParent;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button add = new Button { Text = "Add", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(add);
            CancelButton = cancel;

            FlowLayoutPanel browse = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            Button rasterButton = new Button { Text = "Raster (.asc)...", AutoSize = true };
            rasterButton.Click += delegate { BrowseRaster(); };
            Button workspaceButton = new Button { Text = "Workspace folder...", AutoSize = true };
            workspaceButton.Click += delegate { BrowseWorkspace(); };
            browse.Controls.Add(rasterButton);
            browse.Controls.Add(workspaceButton);

            m_location.Dock = DockStyle.Top;
            m_location.KeyDown += delegate(object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) { ShowLocation(); e.SuppressKeyPress = true; } };
            m_location.Leave += delegate { ShowLocation(); };
            m_items.Dock = DockStyle.Fill;
            m_items.SelectionMode = SelectionMode.MultiExtended;
            m_items.IntegralHeight = false;
            Controls.Add(m_items);
            Controls.Add(new Label { Text = "Select what to add (a raster, or feature classes of the workspace):", Dock = DockStyle.Top, Height = 20 });
            Controls.Add(m_location);
            Controls.Add(new Label { Text = "Look in (an .asc file or a workspace folder):", Dock = DockStyle.Top, Height = 20 });
            Controls.Add(browse);
            Controls.Add(buttons);
        }

        // the chosen items as paths DataLoader.Open takes
        public List<string> Paths
        {
            get
            {
                List<string> paths = new List<string>();
                string location = m_location.Text.Trim();
                if (File.Exists(location))
                    paths.Add(location);
                else
                    foreach (object item in m_items.SelectedItems)
                        paths.Add(Path.Combine(location, item.ToString()));
                return paths;
            }
        }

        void BrowseRaster()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "ESRI ASCII grid (*.asc)|*.asc|All files (*.*)|*.*" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                m_location.Text = dialog.FileName;
                ShowLocation();
            }
        }

        void BrowseWorkspace()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                m_location.Text = dialog.SelectedPath;
                ShowLocation();
            }
        }

        void ShowLocation()
        {
            m_items.Items.Clear();
            string location = m_location.Text.Trim();
            try
            {
                if (File.Exists(location))
                    m_items.Items.Add(Path.GetFileName(location));
                else if (Directory.Exists(location))
                {
                    foreach (string grid in Directory.GetFiles(location, "*.asc"))
                        m_items.Items.Add(Path.GetFileName(grid));
                    foreach (string name in DataLoader.FeatureClassNames(DataLoader.OpenWorkspace(location)))
                        m_items.Items.Add(name);
                }
            }
            catch (Exception ex)
            {
                m_items.Items.Add("(" + ex.Message + ")");
            }
            if (m_items.Items.Count > 0)
                m_items.SelectedIndex = 0;
        }
    }
}
