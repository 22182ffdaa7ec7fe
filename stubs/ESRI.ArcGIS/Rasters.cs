// Stand-in for ArcObjects (ArcGIS Desktop 10.x), namespace ESRI.ArcGIS.Geodatabase: raster datasets, rasters and bands.
// A raster dataset is an ESRI ASCII grid file (name.asc, with its spatial reference in name.prj beside it): cell
// values, extent, cell size and no-data are read from it; rasters saved into a workspace are written the same way.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Geodatabase
{
    /// <summary>The cells of an ESRI ASCII grid (row 0 is the top row).</summary>
    public class AsciiGrid
    {
        public int Columns, Rows;
        public double XMin, YMin, CellSize, NoData = -9999;
        public float[] Cells;
        public ISpatialReference SpatialReference;

        public double YMax { get { return YMin + Rows * CellSize; } }
        public double XMax { get { return XMin + Columns * CellSize; } }

        public double this[int column, int row]
        {
            get
            {
                if (column < 0 || row < 0 || column >= Columns || row >= Rows) return double.NaN;
                float v = Cells[row * Columns + column];
                return v == (float)NoData ? double.NaN : v;
            }
        }

        public AsciiGrid SameShape()
        {
            AsciiGrid g = (AsciiGrid)MemberwiseClone();
            g.Cells = new float[Cells.Length];
            return g;
        }

        public static AsciiGrid Read(string file)
        {
            AsciiGrid g = new AsciiGrid();
            string[] tokens = File.ReadAllText(file).Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            int i = 0;
            bool xCenter = false, yCenter = false;
            while (i < tokens.Length && char.IsLetter(tokens[i][0]))
            {
                string key = tokens[i].ToLowerInvariant();
                double v = double.Parse(tokens[i + 1], CultureInfo.InvariantCulture);
                switch (key)
                {
                    case "ncols": g.Columns = (int)v; break;
                    case "nrows": g.Rows = (int)v; break;
                    case "xllcorner": g.XMin = v; break;
                    case "xllcenter": g.XMin = v; xCenter = true; break;
                    case "yllcorner": g.YMin = v; break;
                    case "yllcenter": g.YMin = v; yCenter = true; break;
                    case "cellsize": g.CellSize = v; break;
                    case "nodata_value": g.NoData = v; break;
                }
                i += 2;
            }
            if (xCenter) g.XMin -= g.CellSize / 2;
            if (yCenter) g.YMin -= g.CellSize / 2;
            g.Cells = new float[g.Columns * g.Rows];
            for (int c = 0; c < g.Cells.Length && i < tokens.Length; c++, i++)
                g.Cells[c] = float.Parse(tokens[i], CultureInfo.InvariantCulture);
            string prj = Path.ChangeExtension(file, ".prj");
            g.SpatialReference = File.Exists(prj) ? SpatialReferences.FromWkt(File.ReadAllText(prj)) : new UnknownCoordinateSystemClass();
            return g;
        }

        public void Write(string file)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("ncols " + Columns).AppendLine("nrows " + Rows);
            sb.AppendLine("xllcorner " + XMin.ToString("R", CultureInfo.InvariantCulture)).AppendLine("yllcorner " + YMin.ToString("R", CultureInfo.InvariantCulture));
            sb.AppendLine("cellsize " + CellSize.ToString("R", CultureInfo.InvariantCulture)).AppendLine("NODATA_value " + NoData.ToString(CultureInfo.InvariantCulture));
            for (int r = 0; r < Rows; r++)
                sb.AppendLine(string.Join(" ", Enumerable.Range(0, Columns).Select(c => Cells[r * Columns + c].ToString("R", CultureInfo.InvariantCulture))));
            File.WriteAllText(file, sb.ToString());
            string wkt = SpatialReferences.ToWkt(SpatialReference);
            if (wkt != "") File.WriteAllText(Path.ChangeExtension(file, ".prj"), wkt);
        }

        public IEnvelope Extent
        {
            get
            {
                EnvelopeClass e = new EnvelopeClass();
                e.Include(XMin, YMin);
                e.Include(XMax, YMax);
                e.SpatialReference = SpatialReference;
                return e;
            }
        }

        /// <summary>The surface value at a map point: bilinear between the centres of the four nearest cells.</summary>
        public double Sample(double x, double y)
        {
            double fc = (x - XMin) / CellSize - 0.5, fr = (YMax - y) / CellSize - 0.5;
            int c0 = (int)Math.Floor(fc), r0 = (int)Math.Floor(fr);
            double tx = fc - c0, ty = fr - r0, sum = 0, weight = 0;
            for (int dr = 0; dr <= 1; dr++)
                for (int dc = 0; dc <= 1; dc++)
                {
                    double v = this[c0 + dc, r0 + dr];
                    double w = (dc == 0 ? 1 - tx : tx) * (dr == 0 ? 1 - ty : ty);
                    if (double.IsNaN(v) || w <= 0) continue;
                    sum += v * w;
                    weight += w;
                }
            if (x < XMin || x > XMax || y < YMin || y > YMax || weight == 0) return double.NaN;
            return sum / weight;
        }

        /// <summary>Writes the grid as name.asc into a workspace folder and returns the dataset.</summary>
        public RasterDatasetClass SaveInto(string name, IWorkspace workspace)
        {
            WorkspaceClass ws = (WorkspaceClass)workspace;
            string file = Path.Combine(ws.PathName, name.EndsWith(".asc", StringComparison.OrdinalIgnoreCase) ? name : name + ".asc");
            Write(file);
            return new RasterDatasetClass(file, ws);
        }
    }

    /// <summary>A raster dataset: an .asc file of a workspace folder.</summary>
    public class RasterDatasetClass : IRasterDataset, IDataset, IGeoDataset, IRasterBandCollection, ISaveAs2
    {
        private readonly WorkspaceClass _ws;
        private AsciiGrid _grid;

        public RasterDatasetClass(string file, WorkspaceClass ws)
        {
            CompleteName = file;
            _ws = ws;
        }

        /// <summary>The file of the raster named in a folder: name, name.asc.</summary>
        internal static string Find(string folder, string name)
        {
            string file = Path.Combine(folder, name);
            if (File.Exists(file) && file.EndsWith(".asc", StringComparison.OrdinalIgnoreCase)) return file;
            file = Path.Combine(folder, Path.GetFileNameWithoutExtension(name) + ".asc");
            return File.Exists(file) ? file : null;
        }

        public string CompleteName { get; private set; }
        internal AsciiGrid Grid { get { return _grid ?? (_grid = AsciiGrid.Read(CompleteName)); } }

        public string Name { get { return Path.GetFileNameWithoutExtension(CompleteName); } }
        public esriDatasetType Type { get { return esriDatasetType.esriDTRasterDataset; } }
        public IWorkspace Workspace { get { return _ws ?? WorkspaceClass.OpenFolder(Path.GetDirectoryName(CompleteName), false); } }
        public IName FullName { get { return new DatasetNameClass(this); } }
        public IEnumDataset Subsets { get { return new EnumDatasetClass(new List<IDataset>()); } }
        public bool CanDelete() { return true; }

        public void Delete()
        {
            File.Delete(CompleteName);
            string prj = Path.ChangeExtension(CompleteName, ".prj");
            if (File.Exists(prj)) File.Delete(prj);
        }

        public IEnvelope Extent { get { return Grid.Extent; } }
        public ISpatialReference SpatialReference { get { return Grid.SpatialReference; } }
        public IRasterBand Item(int Index) { return new RasterBandClass(this); }

        public IRasterDataset SaveAsRasterDataset(string Name, IWorkspace Workspace, string Format, IRasterStorageDef RasterStorageDef)
        {
            return Grid.SaveInto(Name, Workspace);
        }

        public IRaster CreateDefaultRaster() { return new RasterClass(Grid, this); }
    }

    /// <summary>A raster: the grid of a dataset, or the result of raster math.</summary>
    public class RasterClass : IRaster, IRaster2, IGeoDataset, IRasterBandCollection, ISaveAs2, IRasterProps
    {
        internal readonly AsciiGrid Grid;
        private readonly RasterDatasetClass _dataset;

        public RasterClass(AsciiGrid grid, RasterDatasetClass dataset)
        {
            Grid = grid;
            _dataset = dataset;
        }

        public IRasterDataset RasterDataset { get { return _dataset; } }
        public IEnvelope Extent { get { return Grid.Extent; } }
        public ISpatialReference SpatialReference { get { return Grid.SpatialReference; } }

        public object GetPixelValue(int iBand, int iColumn, int iRow)
        {
            double v = Grid[iColumn, iRow];
            return double.IsNaN(v) ? null : (object)(float)v;
        }

        public int ToPixelColumn(double MapX) { return (int)Math.Floor((MapX - Grid.XMin) / Grid.CellSize); }
        public int ToPixelRow(double MapY) { return (int)Math.Floor((Grid.YMax - MapY) / Grid.CellSize); }
        public IPnt MeanCellSize() { return new PntClass { X = Grid.CellSize, Y = Grid.CellSize }; }
        public IRasterBand Item(int Index) { return new RasterBandClass(_dataset, Grid); }

        public IRasterDataset SaveAsRasterDataset(string Name, IWorkspace Workspace, string Format, IRasterStorageDef RasterStorageDef)
        {
            return Grid.SaveInto(Name, Workspace);
        }
    }

    public class RasterBandClass : IRasterBand, IRasterProps
    {
        private readonly RasterDatasetClass _dataset;
        private readonly AsciiGrid _grid;

        internal RasterBandClass(RasterDatasetClass dataset, AsciiGrid grid = null)
        {
            _dataset = dataset;
            _grid = grid;
        }

        public IRasterDataset RasterDataset { get { return _dataset; } }

        public IPnt MeanCellSize()
        {
            double c = (_grid ?? _dataset.Grid).CellSize;
            return new PntClass { X = c, Y = c };
        }
    }
}
