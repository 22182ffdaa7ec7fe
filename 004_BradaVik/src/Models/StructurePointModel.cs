/*
 * Writes one point feature for each upstream-structure cross-section into a point feature class.
 * Each point goes where the cross-section crosses the river line, and its flood attributes are
 * derived from that cross-section. The constructor takes the feature class, the river polyline and
 * the cross-section list, then resolves every attribute column index once. Populate reuses those
 * indices while it wipes and refills the class inside an edit session, and AddLayer hands the same
 * feature class to the map under a group name. A private builder can create a fresh point
 * shapefile under the project's GISDATA folder.
 */
namespace BradaVik.Models
{
    using System;
    using System.Collections;
    using System.IO;
    using System.Linq;
    using BradaVik.Helpers;    
    using ESRI.ArcGIS.Geometry;
    using ESRI.ArcGIS.Geodatabase;
    using ESRI.ArcGIS.esriSystem;
    using ESRI.ArcGIS.DataSourcesFile;

    public class StructurePointModel : IStructurePointModel
    {
        /// <summary>
        /// Appended directly to the project folder path, so that path is expected without a
        /// trailing backslash.
        /// </summary>
        const string _relativeFCPath = @"\GISDATA\S_Structures_Pt.shp";

        private const string _shapeFieldName = "Shape";
        private const string _xsIdFieldName = "XS_ID";
        private const string _structureNameFieldName = "STRUC_NAME";
        private const string _depthFloodFieldName = "DEPTH_FLOOD";
        private const string _overtoppingElevationFieldName = "OVERTOP_ELEV";
        private const string _floodingTimeFieldName = "FLOOD_TIME";
        private const string _defloodingTimeFieldName = "DEFLOOD_TIME";
        private const string _inundationDurationFieldName = "INUN_DURATION";
        private const string _timeUnitFieldName = "TIME_UNIT";
        /// <summary>
        /// Written into TIME_UNIT on every inserted feature, labelling the flooding, deflooding and
        /// inundation times.
        /// </summary>
        private const string _timeUnitFieldValue = "HOURS";
        
        /// <summary>
        /// Intersected with each cross-section geometry in Populate to find where structure points
        /// go.
        /// </summary>
        private IPolyline _riverLine;
        /// <summary>
        /// Holds CrossSectionModel items; Populate casts every element, so any other type throws
        /// InvalidCastException.
        /// </summary>
        private ArrayList _xsColl;
        private IFeatureClass _fc;

        /// <summary>
        /// Column positions resolved once by FindFields; Populate writes every value through them,
        /// so they must belong to the feature class held in _fc.
        /// </summary>
        private int _xsIdFieldIndex;
        private int _structureNameFieldIndex;
        private int _depthFloodFieldIndex;
        private int _overtoppingElevationFieldIndex;
        private int _floodingTimeFieldIndex;
        private int _defloodingTimeFieldIndex;
        private int _inundationDurationFieldIndex;
        private int _timeUnitFieldIndex;

        public StructurePointModel(IFeatureClass fc, IPolyline riverLine, ArrayList xsColl)
        {
            this._fc = fc;
            this._riverLine = riverLine;
            this._xsColl = xsColl;

            // Runs last so every lookup sees the assigned feature class; any missing column makes
            // the constructor throw.
            this.FindFields();
        }


        /// <summary>
        /// Creates a point shapefile to hold the structure points.
        /// </summary>
        /// <param name="projectFolderPath">Full path to the existing project folder.</param>
        /// <param name="spatRef">Reference system to apply.</param>
        private void CreateFeatureClass(string projectFolderPath, ISpatialReference spatRef)
        {
            // With projectFolderPath "C:\P", shpPath is "C:\P\GISDATA\S_Structures_Pt.shp", the
            // workspace is "C:\P\GISDATA" and the shapefile name is "S_Structures_Pt".
            string shpPath = projectFolderPath + _relativeFCPath;
            string workspacePath = Path.GetDirectoryName(shpPath);
            string shpName = Path.GetFileNameWithoutExtension(shpPath);

            // Overwrite old shapefile.
            if (File.Exists(shpPath))
            {
                // The layer is taken off the map before its files are deleted, and the shapefile
                // is then recreated under the same name.
                LayerManager.RemoveLayerFromMap(shpName);
                LayerManager.DeleteShapeFile(shpPath);
            }

            IWorkspaceFactory workspaceFactory = new ShapefileWorkspaceFactoryClass();
            // The GISDATA folder is opened as a shapefile workspace, which is the container the
            // new class is created in.
            IFeatureWorkspace workspace = (IFeatureWorkspace)workspaceFactory.OpenFromFile(workspacePath, 0);

            // Define shapefile structure
            IFields fields = new FieldsClass();
            IFieldsEdit fieldsEdit = (IFieldsEdit)fields;  

            // Shape field

            // Create a geometry definition (and spatial reference) for the feature class.
            IField shapeField = new FieldClass();
            IFieldEdit shapeFieldEdit = (IFieldEdit)shapeField;
            shapeFieldEdit.Name_2 = _shapeFieldName;
            shapeFieldEdit.Type_2 = esriFieldType.esriFieldTypeGeometry;
            IGeometryDef geomDef = new GeometryDefClass();
            IGeometryDefEdit geomDefEdit = (IGeometryDefEdit)geomDef;
            // Point geometry in the given spatial reference, matching the single point written for
            // each structure in Populate.
            geomDefEdit.GeometryType_2 = esriGeometryType.esriGeometryPoint;
            geomDefEdit.SpatialReference_2 = spatRef;
            shapeFieldEdit.GeometryDef_2 = geomDef;
            fieldsEdit.AddField(shapeField);

            // XS_ID field
            IField xsIDField = new FieldClass();
            IFieldEdit xsIDFieldEdit = (IFieldEdit)xsIDField; 
            // String field capped at 25 characters for cross-section IDs.
            xsIDFieldEdit.Length_2 = 25;
            xsIDFieldEdit.Name_2 = _xsIdFieldName;
            xsIDFieldEdit.Type_2 = esriFieldType.esriFieldTypeString;
            fieldsEdit.AddField(xsIDField);

            // Overtopping_Elevation field
            IField oveTopElevField = new FieldClass();
            IFieldEdit oveTopElevFieldEdit = (IFieldEdit)oveTopElevField; 
            oveTopElevFieldEdit.Name_2 = _overtoppingElevationFieldName;
            // Overtopping elevation and the three time fields below are stored as doubles.
            oveTopElevFieldEdit.Type_2 = esriFieldType.esriFieldTypeDouble;
            fieldsEdit.AddField(oveTopElevField);

            // Flooding_Time field
            IField floodTimeField = new FieldClass();
            IFieldEdit floodTimeFieldEdit = (IFieldEdit)floodTimeField; 
            floodTimeFieldEdit.Name_2 = _floodingTimeFieldName;
            floodTimeFieldEdit.Type_2 = esriFieldType.esriFieldTypeDouble;
            fieldsEdit.AddField(floodTimeField);

            // Deflooding_Time field
            IField defloodingTimeField = new FieldClass();
            IFieldEdit defloodingTimeFieldEdit = (IFieldEdit)defloodingTimeField; 
            defloodingTimeFieldEdit.Name_2 = _defloodingTimeFieldName;
            defloodingTimeFieldEdit.Type_2 = esriFieldType.esriFieldTypeDouble;
            fieldsEdit.AddField(defloodingTimeField);

            // Inundation_Duration field
            IField inundationDurationField = new FieldClass();
            IFieldEdit inundationDurationFieldEdit = (IFieldEdit)inundationDurationField; 
            inundationDurationFieldEdit.Name_2 = _inundationDurationFieldName;
            inundationDurationFieldEdit.Type_2 = esriFieldType.esriFieldTypeDouble;
            fieldsEdit.AddField(inundationDurationField);
      
            // Replaces the held feature class reference; null class IDs and an empty configuration
            // keyword let the workspace use its defaults for a simple feature class.
            _fc = workspace.CreateFeatureClass(
                shpName, fields, null, null, 
                esriFeatureType.esriFTSimple, 
                _shapeFieldName, "");
        }

        private void FindFields()
        {
            this._xsIdFieldIndex = this.FindField(_xsIdFieldName);
            this._structureNameFieldIndex = this.FindField(_structureNameFieldName);
            this._depthFloodFieldIndex = this.FindField(_depthFloodFieldName);
            this._overtoppingElevationFieldIndex = this.FindField(_overtoppingElevationFieldName);
            this._floodingTimeFieldIndex = this.FindField(_floodingTimeFieldName);
            this._defloodingTimeFieldIndex = this.FindField(_defloodingTimeFieldName);
            this._inundationDurationFieldIndex = this.FindField(_inundationDurationFieldName);
            this._timeUnitFieldIndex = this.FindField(_timeUnitFieldName);
        }

        private int FindField(string fieldName)
        {
            // FindField returns -1 for an unknown name, which is turned into an exception naming
            // the field, for example "XS_ID: No such field found.".
            int fieldIndex = this._fc.FindField(fieldName);
            if (fieldIndex < 0)
            {
                throw new Exception(string.Format("{0}: No such field found.", fieldName));
            }
            return fieldIndex;
        }

        #region IStructurePointModel Members

        void IStructurePointModel.AddLayer(string groupName)
        {
            // Explicit interface member, reachable only through an IStructurePointModel reference;
            // it adds whichever feature class _fc points at.
            LayerManager.AddLayer(this._fc, groupName);
        }

        void IStructurePointModel.Populate()
        {
            // Start editing.
            WorkspaceHelper.StartEditingWorkspace(((IDataset)this._fc).Workspace, true);

            ITopologicalOperator topOp = (ITopologicalOperator)this._riverLine;

            ((ITable)this._fc).DeleteSearchedRows(null);
            // Buffered insert cursor: features collect until Flush, and the one buffer is safely
            // reused because every field is set again for each feature.
            IFeatureCursor fCursor = this._fc.Insert(true);
            IFeatureBuffer fBuffer = this._fc.CreateFeatureBuffer();

            for (int i = 0; i < this._xsColl.Count; i++)
            {
                CrossSectionModel cs = (CrossSectionModel)this._xsColl[i];

                // Only cross-sections typed as structure upstream produce a point; all others are
                // skipped.
                if (cs.Type == CrossSectionType.StructureUpstream)
                {
                    // The zero-dimension intersection gives the points where the river line and
                    // the cross-section meet; if they never cross, PointCount is 0 and no feature
                    // is written.
                    IPointCollection pc = (IPointCollection)topOp.Intersect(cs.XSGeometry, esriGeometryDimension.esriGeometry0Dimension);
                    if (pc.PointCount > 0)
                    {
                        // When a section crosses the river more than once, only the first crossing
                        // point is used.
                        fBuffer.Shape = pc.get_Point(0);
                        fBuffer.set_Value(this._xsIdFieldIndex, cs.ID);
                        fBuffer.set_Value(this._structureNameFieldIndex, cs.StructureName);
                        // Example: FloodDepth 12 and DepthOfInterest 5 store 7 in DEPTH_FLOOD.
                        fBuffer.set_Value(this._depthFloodFieldIndex, cs.FloodDepth - cs.DepthOfInterest);
                        // Adds DepthOfInterest to the section's lowest elevation: DepthOfInterest
                        // 5 with MinimumElevation 100 stores 105.
                        fBuffer.set_Value(this._overtoppingElevationFieldIndex, cs.DepthOfInterest + cs.MinimumElevation());
                        fBuffer.set_Value(this._floodingTimeFieldIndex, cs.TimeToFlood);
                        fBuffer.set_Value(this._defloodingTimeFieldIndex, cs.TimeToDeflood);
                        fBuffer.set_Value(this._inundationDurationFieldIndex, cs.InundationDuration);
                        fBuffer.set_Value(this._timeUnitFieldIndex, _timeUnitFieldValue);
                        fCursor.InsertFeature(fBuffer);
                    }
                }
            }
            // Flush writes the buffered inserts before the cursor is released and the edit session
            // is stopped.
            fCursor.Flush();
            MemoryHelper.ReleaseMemoryImmediately(fCursor);

            // Stop editing.
            WorkspaceHelper.StopEditingWorkspace(((IDataset)this._fc).Workspace, true);

        }
        #endregion
    }
}
