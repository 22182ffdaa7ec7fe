// Stand-in for ArcObjects (ArcGIS Desktop 10.x), namespace ESRI.ArcGIS.SpatialAnalyst: only the types and members the add-in calls.
using System;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.GeoAnalyst;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.SpatialAnalyst
{
    public interface ILogicalOp
    {
        IGeoDataset GreaterThanEqual(IGeoDataset geoDataset1, IGeoDataset geoDataset2);
    }

    public interface IMathOp
    {
        IGeoDataset Divide(IGeoDataset geoDataset1, IGeoDataset geoDataset2);
        IGeoDataset Minus(IGeoDataset geoDataset1, IGeoDataset geoDataset2);
        IGeoDataset Times(IGeoDataset geoDataset1, IGeoDataset geoDataset2);
    }

    /// <summary>Raster math cell by cell: the second raster is sampled at the first one's cell centres; no-data stays no-data.</summary>
    public class RasterMathOpsClass : IMathOp, ILogicalOp, IRasterAnalysisEnvironment
    {
        public IWorkspace OutWorkspace { get; set; }
        public void SetExtent(esriRasterEnvSettingEnum envType, ref object extentProvider, ref object snapRasterData) { }

        public IGeoDataset Times(IGeoDataset geoDataset1, IGeoDataset geoDataset2) { return Output("times", Cellwise(geoDataset1, geoDataset2, (a, b) => a * b)); }
        public IGeoDataset Divide(IGeoDataset geoDataset1, IGeoDataset geoDataset2) { return Output("divide", Cellwise(geoDataset1, geoDataset2, (a, b) => b == 0 ? double.NaN : a / b)); }
        public IGeoDataset Minus(IGeoDataset geoDataset1, IGeoDataset geoDataset2) { return Output("minus", Cellwise(geoDataset1, geoDataset2, (a, b) => a - b)); }
        public IGeoDataset GreaterThanEqual(IGeoDataset geoDataset1, IGeoDataset geoDataset2) { return Output("gte", Cellwise(geoDataset1, geoDataset2, (a, b) => a >= b ? 1 : 0)); }

        /// <summary>The result is written into the output workspace (as ArcObjects writes temporary rasters there), else kept in memory.</summary>
        private IGeoDataset Output(string prefix, AsciiGrid grid)
        {
            WorkspaceClass ws = OutWorkspace as WorkspaceClass;
            if (ws == null || ws.PathName == null) return new RasterClass(grid, null);
            string name = prefix + "_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            return (IGeoDataset)grid.SaveInto(name, ws).CreateDefaultRaster();
        }

        internal static AsciiGrid GridOf(IGeoDataset g)
        {
            if (g is RasterClass) return ((RasterClass)g).Grid;
            if (g is RasterDatasetClass) return ((RasterDatasetClass)g).Grid;
            if (g is IRasterLayer) return ((RasterClass)((IRasterLayer)g).Raster).Grid;
            throw new ArgumentException("Not a raster: " + g);
        }

        private static AsciiGrid Cellwise(IGeoDataset g1, IGeoDataset g2, Func<double, double, double> op)
        {
            AsciiGrid a = GridOf(g1), b = GridOf(g2), r = a.SameShape();
            for (int row = 0; row < a.Rows; row++)
                for (int col = 0; col < a.Columns; col++)
                {
                    double x = a.XMin + (col + 0.5) * a.CellSize, y = a.YMax - (row + 0.5) * a.CellSize;
                    double va = a[col, row];
                    double vb = b[(int)Math.Floor((x - b.XMin) / b.CellSize), (int)Math.Floor((b.YMax - y) / b.CellSize)];
                    double v = double.IsNaN(va) || double.IsNaN(vb) ? double.NaN : op(va, vb);
                    r.Cells[row * a.Columns + col] = double.IsNaN(v) ? (float)r.NoData : (float)v;
                }
            return r;
        }
    }
}
