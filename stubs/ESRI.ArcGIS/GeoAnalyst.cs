// Stand-in for ArcObjects (ArcGIS Desktop 10.x), namespace ESRI.ArcGIS.GeoAnalyst: only the types and members the add-in calls.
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

    /// <summary>Raster to feature conversion: plain (makes the empty output feature class, converts nothing).</summary>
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
            return (IGeoDataset)((IFeatureWorkspace)outWorkspace).CreateFeatureClass(outName, fields, null, null, esriFeatureType.esriFTSimple, "Shape", "");
        }
    }

    public enum esriRasterEnvSettingEnum
    {
        esriRasterEnvMinOf = 2
    }
}
