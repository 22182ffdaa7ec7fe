// Stand-in for ArcObjects (ArcGIS Desktop 10.x), namespace ESRI.ArcGIS.GeoDatabaseDistributed: only the types and members the add-in calls.
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.GeoDatabaseDistributed
{
    public interface IGdbXmlExport
    {
        void ExportDatasets(IEnumNameMapping pEnumNameMapping, string outputXMLFile, bool binaryGeometry, bool compressed, bool retrieveMetadata);
        void ExportDatasetsSchema(IEnumNameMapping pEnumNameMapping, string outputXMLFile, bool compressed, bool retrieveMetadata);
    }

    public interface IGdbXmlImport
    {
        bool GenerateNameMapping(string inputXMLFile, IWorkspace pWorkspace, out IEnumNameMapping ppEnumNameMapping);
        void ImportWorkspace(string inputXMLFile, IEnumNameMapping pEnumNameMapping, IWorkspace pWorkspace, bool schemaOnly);
    }

    /// <summary>XML workspace documents: plain (writes an empty document, exports no data).</summary>
    public class GdbExporterClass : IGdbXmlExport
    {
        public void ExportDatasets(IEnumNameMapping pEnumNameMapping, string outputXMLFile, bool binaryGeometry, bool compressed, bool retrieveMetadata)
        {
            System.IO.File.WriteAllText(outputXMLFile, "<esri:Workspace xmlns:esri=\"http://www.esri.com/schemas/ArcGIS/10.0\"/>");
        }

        public void ExportDatasetsSchema(IEnumNameMapping pEnumNameMapping, string outputXMLFile, bool compressed, bool retrieveMetadata)
        {
            ExportDatasets(pEnumNameMapping, outputXMLFile, false, compressed, retrieveMetadata);
        }
    }

    /// <summary>XML workspace documents: plain (imports nothing).</summary>
    public class GdbImporterClass : IGdbXmlImport
    {
        public bool GenerateNameMapping(string inputXMLFile, IWorkspace pWorkspace, out IEnumNameMapping ppEnumNameMapping)
        {
            ppEnumNameMapping = new EnumNameMappingClass();
            return false;
        }

        public void ImportWorkspace(string inputXMLFile, IEnumNameMapping pEnumNameMapping, IWorkspace pWorkspace, bool schemaOnly) { }
    }
}
