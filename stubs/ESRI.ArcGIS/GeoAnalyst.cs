// Stand-in for ArcObjects (ArcGIS Desktop 10.x), namespace ESRI.ArcGIS.GeoAnalyst: only the types and members the add-in calls.
using System;
using System.Collections.Generic;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.GeoAnalyst
{
    public interface IConversionOp
    {
        IGeoDataset ToFeatureData(IGeoDataset inGeodataset, esriGeometryType outGeometryType, IWorkspace outWorkspace, string outName);
    }

    public interface IRasterAnalysisEnvironment
    {
        IWorkspace OutWorkspace { get; set; }
        void SetExtent(esriRasterEnvSettingEnum envType, ref object extentProvider, ref object snapRasterData);
    }

    /// <summary>Raster to polygons: one polygon per connected area (4 neighbours) of cells of one value, its GRIDCODE.</summary>
    public class RasterConversionOpClass : IConversionOp, IRasterAnalysisEnvironment
    {
        public IWorkspace OutWorkspace { get; set; }
        public void SetExtent(esriRasterEnvSettingEnum envType, ref object extentProvider, ref object snapRasterData) { }

        public IGeoDataset ToFeatureData(IGeoDataset inGeodataset, esriGeometryType outGeometryType, IWorkspace outWorkspace, string outName)
        {
            IFieldsEdit fields = new FieldsClass();
            IGeometryDefEdit def = new GeometryDefClass();
            def.GeometryType_2 = outGeometryType;
            def.SpatialReference_2 = inGeodataset.SpatialReference;
            IFieldEdit shape = new FieldClass();
            shape.Name_2 = "Shape";
            shape.Type_2 = esriFieldType.esriFieldTypeGeometry;
            shape.GeometryDef_2 = def;
            fields.AddField(shape);
            IFieldEdit code = new FieldClass();
            code.Name_2 = "GRIDCODE";
            code.Type_2 = esriFieldType.esriFieldTypeInteger;
            fields.AddField(code);
            IFeatureClass fc = ((IFeatureWorkspace)outWorkspace).CreateFeatureClass(outName, fields, null, null, esriFeatureType.esriFTSimple, "Shape", "");
            AsciiGrid g = ESRI.ArcGIS.SpatialAnalyst.RasterMathOpsClass.GridOf(inGeodataset);
            bool[] done = new bool[g.Cells.Length];
            IFeatureCursor insert = fc.Insert(true);
            for (int start = 0; start < done.Length; start++)
            {
                if (done[start] || double.IsNaN(g[start % g.Columns, start / g.Columns])) continue;
                List<int> area = new List<int> { start };
                done[start] = true;
                for (int i = 0; i < area.Count; i++)
                {
                    int cell = area[i], col = cell % g.Columns;
                    foreach (int n in new[] { col > 0 ? cell - 1 : -1, col < g.Columns - 1 ? cell + 1 : -1, cell - g.Columns, cell + g.Columns })
                        if (n >= 0 && n < done.Length && !done[n] && g.Cells[n] == g.Cells[start]) { done[n] = true; area.Add(n); }
                }
                // the area's cells joined by runs along each row
                area.Sort();
                List<NetTopologySuite.Geometries.Geometry> runs = new List<NetTopologySuite.Geometries.Geometry>();
                for (int i = 0, j; i < area.Count; i = j)
                {
                    for (j = i + 1; j < area.Count && area[j] == area[j - 1] + 1 && area[j] % g.Columns != 0; j++) { }
                    double x = g.XMin + area[i] % g.Columns * g.CellSize, y = g.YMax - (area[i] / g.Columns + 1) * g.CellSize;
                    runs.Add(GeometryBase.Factory.ToGeometry(new NetTopologySuite.Geometries.Envelope(x, x + (j - i) * g.CellSize, y, y + g.CellSize)));
                }
                IFeatureBuffer feature = fc.CreateFeatureBuffer();
                NetTopologySuite.Geometries.Geometry outline = NetTopologySuite.Simplify.DouglasPeuckerSimplifier.Simplify(NetTopologySuite.Operation.Union.UnaryUnionOp.Union(runs), 0); // no vertex inside a straight edge
                feature.Shape = GeometryBase.FromNts(outline, esriGeometryDimension.esriGeometry2Dimension, g.SpatialReference);
                feature.set_Value(fc.FindField("GRIDCODE"), (int)Math.Round(g.Cells[start]));
                insert.InsertFeature(feature);
            }
            insert.Flush();
            return (IGeoDataset)fc;
        }
    }

    public enum esriRasterEnvSettingEnum
    {
        esriRasterEnvMinOf = 2
    }
}
