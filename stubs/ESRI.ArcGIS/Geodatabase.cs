// Stand-in for ArcObjects (ArcGIS Desktop 10.x), namespace ESRI.ArcGIS.Geodatabase: only the types and members the add-in calls.
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.Geodatabase
{
    public interface IClass
    {
        void AddField(IField Field);
        IFields Fields { get; }
        int FindField(string Name);
        string OIDFieldName { get; }
    }

    public interface ICodedValueDomain
    {
        int CodeCount { get; }
        string get_Name(int Index);
        object get_Value(int Index);
    }

    public interface ICursor
    {
        IRow NextRow();
    }

    public interface IDataset
    {
        bool CanDelete();
        void Delete();
        IName FullName { get; }
        string Name { get; }
        IEnumDataset Subsets { get; }
        esriDatasetType Type { get; }
        IWorkspace Workspace { get; }
    }

    public interface IDatasetName
    {
        string Name { get; set; }
        IWorkspaceName WorkspaceName { get; set; }
    }

    public interface IDomain
    {
    }

    public interface IEnumDataset
    {
        IDataset Next();
        void Reset();
    }

    public interface IEnumDatasetName
    {
        IDatasetName Next();
        void Reset();
    }

    public interface IEnumName
    {
    }

    public interface IEnumNameEdit
    {
        void Add(IName Name);
    }

    public interface IEnumNameMapping
    {
    }

    public interface IFeature : IObject
    {
        IGeometry Shape { get; set; }
        IGeometry ShapeCopy { get; }
    }

    public interface IFeatureBuffer : IRowBuffer
    {
        IGeometry Shape { get; set; }
    }

    public interface IFeatureClass : IObjectClass
    {
        IFeature CreateFeature();
        IFeatureBuffer CreateFeatureBuffer();
        int FeatureCount(IQueryFilter QueryFilter);
        IFeatureDataset FeatureDataset { get; }
        IFeature GetFeature(int ID);
        IFeatureCursor Insert(bool useBuffering);
        IFeatureCursor Search(IQueryFilter filter, bool Recycling);
        string ShapeFieldName { get; }
        esriGeometryType ShapeType { get; }
        IFeatureCursor Update(IQueryFilter filter, bool Recycling);
    }

    public interface IFeatureCursor
    {
        void Flush();
        object InsertFeature(IFeatureBuffer buffer);
        IFeature NextFeature();
    }

    public interface IFeatureDataset : IDataset
    {
    }

    public interface IFeatureEdit
    {
        ISet Split(IGeometry Point);
    }

    public interface IFeatureIndex
    {
        IFeatureClass FeatureClass { get; set; }
        void Index(ITrackCancel TrackCancel, IEnvelope pMinimumEnvelope);
    }

    public interface IFeatureIndex2 : IFeatureIndex
    {
        void set_OutputSpatialReference(string FieldName, ISpatialReference spatialReference);
    }

    public interface IFeatureWorkspace
    {
        IFeatureClass CreateFeatureClass(string Name, IFields Fields, UID CLSID, UID EXTCLSID, esriFeatureType FeatureType, string ShapeFieldName, string ConfigKeyword);
        IFeatureDataset CreateFeatureDataset(string Name, ISpatialReference SpatialReference);
        IFeatureClass OpenFeatureClass(string Name);
        IFeatureDataset OpenFeatureDataset(string Name);
        ITable OpenTable(string Name);
    }

    public interface IField
    {
        IDomain Domain { get; }
        string Name { get; }
        esriFieldType Type { get; }
    }

    public interface IFieldEdit : IField
    {
        IGeometryDef GeometryDef_2 { set; }
        bool IsNullable_2 { set; }
        int Length_2 { set; }
        string Name_2 { set; }
        bool Required_2 { set; }
        esriFieldType Type_2 { set; }
    }

    public interface IFields
    {
        int FieldCount { get; }
        int FindField(string Name);
        IField get_Field(int Index);
    }

    public interface IFieldsEdit : IFields
    {
        void AddField(IField Field);
    }

    public interface IGPDataType
    {
        IGPValue CreateValue(string text);
    }

    public interface IGPMessage
    {
        string Description { get; }
        bool IsError();
    }

    public interface IGPMessages
    {
        int Count { get; }
        IGPMessage GetMessage(int Index);
    }

    public interface IGPValue
    {
        string GetAsText();
    }

    public interface IGeoDBDataTransfer
    {
        bool GenerateNameMapping(IEnumName fromName, IName toName, out IEnumNameMapping fromNameMapping);
    }

    public interface IGeoDataset
    {
        IEnvelope Extent { get; }
        ISpatialReference SpatialReference { get; }
    }

    public interface IGeoDatasetSchemaEdit
    {
        void AlterSpatialReference(ISpatialReference spatialReference);
        bool CanAlterSpatialReference { get; }
    }

    public interface IGeometryDef
    {
    }

    public interface IGeometryDefEdit : IGeometryDef
    {
        esriGeometryType GeometryType_2 { set; }
        int GridCount_2 { set; }
        bool HasM_2 { set; }
        bool HasZ_2 { set; }
        ISpatialReference SpatialReference_2 { set; }
        void set_GridSize(int Index, double size);
    }

    public interface IIndexQuery
    {
        void NearestFeature(IPoint location, out int FeatureID, out double distance);
    }

    public interface IIndexQuery2 : IIndexQuery
    {
    }

    public interface IObject : IRow
    {
    }

    public interface IObjectClass : IClass
    {
        string AliasName { get; }
    }

    public interface IQueryFilter
    {
        string SubFields { get; set; }
        string WhereClause { get; set; }
    }

    public interface IRaster
    {
    }

    public interface IRasterBand
    {
        IRasterDataset RasterDataset { get; }
    }

    public interface IRasterBandCollection
    {
        IRasterBand Item(int Index);
    }

    public interface IRasterDataset
    {
        string CompleteName { get; }
    }

    public interface IRasterStorageDef
    {
        int CompressionQuality { get; set; }
        esriRasterCompressionType CompressionType { get; set; }
        int PyramidLevel { get; set; }
        int TileHeight { get; set; }
        int TileWidth { get; set; }
    }

    public interface IRasterStorageDef2 : IRasterStorageDef
    {
        bool Tiled { get; set; }
    }

    public interface IRasterWorkspaceEx
    {
        IRasterDataset OpenRasterDataset(string Name);
    }

    public interface IRow : IRowBuffer
    {
        void Delete();
        int OID { get; }
        void Store();
        ITable Table { get; }
    }

    /// <summary>The indexer object behind the COM indexed property IRowBuffer.Value[i].</summary>
    public class RowValues
    {
        private readonly IRowBuffer _row;
        public RowValues(IRowBuffer row) { _row = row; }
        public object this[int Index] { get { return _row.get_Value(Index); } set { _row.set_Value(Index, value); } }
    }

    public interface IRowBuffer
    {
        IFields Fields { get; }
        /// <summary>COM indexed property Value[i]: C# reaches it as Value[i] through this indexer object, or as get_Value/set_Value.</summary>
        RowValues Value { get; }
        object get_Value(int Index);
        void set_Value(int Index, object Value);
    }

    public interface ISaveAs
    {
    }

    public interface ISaveAs2 : ISaveAs
    {
        IRasterDataset SaveAsRasterDataset(string Name, IWorkspace Workspace, string Format, IRasterStorageDef RasterStorageDef);
    }

    public interface IScratchWorkspaceFactory
    {
        IWorkspace CreateNewScratchWorkspace();
    }

    public interface ISelectionSet
    {
        void Add(int OID);
        void Refresh();
        void Search(IQueryFilter QueryFilter, bool Recycling, out ICursor Cursor);
    }

    public interface ISpatialFilter : IQueryFilter
    {
        IGeometry Geometry { get; set; }
        string GeometryField { get; set; }
        esriSpatialRelEnum SpatialRel { get; set; }
    }

    public interface ISurface
    {
        double GetElevation(IPoint pPoint);
    }

    public interface ITable : IClass
    {
        IRow CreateRow();
        void DeleteSearchedRows(IQueryFilter QueryFilter);
        int RowCount(IQueryFilter QueryFilter);
        ICursor Search(IQueryFilter QueryFilter, bool Recycling);
    }

    public interface ITerrain
    {
        IFeatureDataset FeatureDataset { get; }
    }

    public interface ITin
    {
    }

    public interface ITinEdit
    {
        void AddShape(IGeometry pShape, esriTinSurfaceType Type, int tagValue, ref object vertexZValue);
        void AddShapeZ(IGeometry pShape, esriTinSurfaceType Type, int tagValue, ref object pZValue);
        void InitNew(IEnvelope pExtent);
        void SaveAs(string fileName, ref object overwrite);
    }

    public interface IWorkspace
    {
        string PathName { get; }
        esriWorkspaceType Type { get; }
        IEnumDatasetName get_DatasetNames(esriDatasetType DatasetType);
        IEnumDataset get_Datasets(esriDatasetType DatasetType);
    }

    public interface IWorkspace2
    {
        bool get_NameExists(esriDatasetType Type, string Name);
    }

    public interface IWorkspaceDomains
    {
        IDomain get_DomainByName(string DomainName);
    }

    public interface IWorkspaceDomains2 : IWorkspaceDomains
    {
    }

    public interface IWorkspaceEdit
    {
        bool IsBeingEdited();
        void StartEditOperation();
        void StartEditing(bool withUndoRedo);
        void StopEditOperation();
        void StopEditing(bool saveEdits);
    }

    public interface IWorkspaceFactory
    {
        IWorkspaceName Create(string parentDirectory, string Name, IPropertySet ConnectionProperties, int hWnd);
        IWorkspace Open(IPropertySet ConnectionProperties, int hWnd);
        IWorkspace OpenFromFile(string fileName, int hWnd);
    }

    public interface IWorkspaceFactory2 : IWorkspaceFactory
    {
    }

    public interface IWorkspaceName
    {
        string PathName { get; set; }
    }

    // The classes are in Workspace.cs (workspaces, tables, feature classes, rows, cursors), GeodatabaseClasses.cs and Rasters.cs.

    public enum esriDatasetType
    {
        esriDTContainer = 1, esriDTFeatureDataset = 4, esriDTFeatureClass = 5, esriDTTable = 10, esriDTRasterDataset = 12, esriDTTin = 16, esriDTTerrain = 26
    }

    public enum esriFeatureType
    {
        esriFTSimple = 1
    }

    public enum esriFieldType
    {
        esriFieldTypeSmallInteger = 0, esriFieldTypeInteger = 1, esriFieldTypeSingle = 2, esriFieldTypeDouble = 3, esriFieldTypeString = 4,
        esriFieldTypeDate = 5, esriFieldTypeOID = 6, esriFieldTypeGeometry = 7, esriFieldTypeBlob = 8, esriFieldTypeRaster = 9, esriFieldTypeXML = 12
    }

    public enum esriRasterCompressionType
    {
        esriRasterCompressionPackBits = 3
    }

    public enum esriSpatialRelEnum
    {
        esriSpatialRelIntersects = 1
    }

    public enum esriTinSurfaceType
    {
        esriTinMassPoint = 0, esriTinHardLine = 1, esriTinSoftReplace = 6
    }

    public enum esriWorkspaceType
    {
        esriFileSystemWorkspace = 0, esriLocalDatabaseWorkspace = 1
    }
}
