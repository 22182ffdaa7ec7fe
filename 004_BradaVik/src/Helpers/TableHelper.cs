/*
 * Builds ArcObjects field collections and single field definitions, opens tables by name, and
 * checks table fields and values. CreateBasicFeatureClassFields fills a GeometryDef and passes it,
 * with the two name constants, through CreateField and CreateGeometryField, so a basic feature
 * class always starts with an OID field followed by a Shape field. The field builders split types
 * between them: geometry and string fields have their own builders, and every other type goes
 * through CreateField. GetNumericFieldNames filters fields by type, and ValidateNumericValue scans
 * one field row by row and reports problem rows.
 */
using System;
using System.Collections.Generic;

using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;

namespace BradaVik.Helpers
{
    /// <summary>
    /// Helper class for easily creating ArcObjects class datasets.
    /// This class also has static read/write methods for simplifying operations on underlying ArcObjects classes.
    /// </summary>
    public static class TableHelper
    {
        /// <summary>
        /// Names for the two fields that CreateBasicFeatureClassFields always adds, in this order.
        /// </summary>
        public const string OIDFieldName = "ObjectID";
        public const string ShapeFieldName = "Shape";

        /// <summary>
        /// Creates the fields collection used for creating a new basic feature class, including the OID and the Shape fields.
        /// </summary>
        /// <param name="geomType">Geometry type of the feature class.</param>
        /// <param name="hasM">Whether feature class has M values.</param>
        /// <param name="hasZ">Whether feature class has Z values.</param>
        /// <param name="spatRef">Spatial reference for the geometry field.</param>
        public static IFields CreateBasicFeatureClassFields(esriGeometryType geomType, bool hasM, bool hasZ, ISpatialReference spatRef, double gridSize)
        {
            // The GeometryDef is completed before the Shape field exists because
            // CreateGeometryField attaches it as given, so its type, M, Z and spatial reference
            // are fixed here.
            IGeometryDefEdit geomDef = new GeometryDefClass();
            geomDef.GeometryType_2 = geomType;
            geomDef.HasM_2 = hasM;
            geomDef.HasZ_2 = hasZ;
            geomDef.SpatialReference_2 = spatRef;
            // Only a positive size sets a spatial grid, with one level at index 0. Zero or a
            // negative value leaves the grid unset, and the shorter overload passes 0 for this
            // reason.
            if (gridSize > 0)
            {
                geomDef.GridCount_2 = 1;
                geomDef.set_GridSize(0, gridSize);
            }

            IFields fields = new FieldsClass();
            // Fields are added through IFieldsEdit on the object that is returned, so ObjectID
            // lands at index 0 and Shape at index 1.
            IFieldsEdit fieldsEdit = (IFieldsEdit)fields;
            //ObjectID
            fieldsEdit.AddField(CreateField(OIDFieldName, esriFieldType.esriFieldTypeOID, true, false));
            //Shape
            fieldsEdit.AddField(CreateGeometryField(ShapeFieldName, geomDef, true, true));

            return fields;
        }

        public static IFields CreateBasicFeatureClassFields(esriGeometryType geomType, bool hasM, bool hasZ, ISpatialReference spatRef)
        {
            return TableHelper.CreateBasicFeatureClassFields(geomType, hasM, hasZ, spatRef, 0);
        }

        /// <summary>
        /// Create a new Geometry type field with the associated GeometryDef.
        /// </summary>
        /// <param name="name">A field name.</param>
        /// <param name="geomDef">IGeometryDef with the correct geometry type.</param>
        public static IField CreateGeometryField(string name, IGeometryDef geomDef, bool isRequired, bool isNullable)
        {
            IField geomField = null;
            IFieldEdit geomFieldEdit = null;

            //check the input geometry def
            if (geomDef == null)
            {
                // A null GeometryDef is rejected before any field object is created.
                throw new System.ArgumentException("Null geometry definition.");
            }

            //create geometry field
            geomField = new FieldClass();
            geomFieldEdit = (IFieldEdit)geomField;
            geomFieldEdit.Name_2 = name;
            geomFieldEdit.Type_2 = esriFieldType.esriFieldTypeGeometry;
            geomFieldEdit.GeometryDef_2 = geomDef;
            geomFieldEdit.Required_2 = isRequired;
            geomFieldEdit.IsNullable_2 = isNullable;
            return geomField;
        }

        public static IField CreateStringField(string name, int length, bool isRequired, bool isNullable)
        {
            // Zero or a negative length throws, so CreateStringField("Name", 0, false, true)
            // creates no field.
            if (length <= 0)
            {
                throw new System.ArgumentException("Non-positive length.");
            }

            IField stringField = null;
            stringField = new FieldClass();
            IFieldEdit stringFieldEdit = (IFieldEdit)stringField;
            stringFieldEdit.Name_2 = name;
            stringFieldEdit.Type_2 = esriFieldType.esriFieldTypeString;
            stringFieldEdit.Length_2 = length;
            stringFieldEdit.Required_2 = isRequired;
            stringFieldEdit.IsNullable_2 = isNullable;
            return stringField;
        }

        /// <summary>
        /// Create a new field that is not Geometry or String type.
        /// </summary>
        /// <param name="name">A field name.</param>        
        /// <param name="type">A esriFieldType.</param>
        public static IField CreateField(string name, esriFieldType type, bool isRequired, bool isNullable)
        {
            // Geometry and String are refused because this method sets neither a GeometryDef nor a
            // length; those types go through CreateGeometryField and CreateStringField.
            if (type == esriFieldType.esriFieldTypeGeometry || type == esriFieldType.esriFieldTypeString)
            {
                throw new System.ArgumentException("Unsupported type.");
            }

            IField field = null;            
            field = new FieldClass();
            IFieldEdit fieldEdit = (IFieldEdit)field;
            fieldEdit.Name_2 = name;
            fieldEdit.Type_2 = type;
            fieldEdit.Required_2 = isRequired;
            fieldEdit.IsNullable_2 = isNullable;
            return field;
        }

        /// <summary>
        /// Open the target table. If the table cannot be opened, return null.
        /// </summary>        
        /// <param name="tableName">Table name, not full path, associated with IFeatureWorkspace.</param>
        public static ITable OpenTable(IFeatureWorkspace featWS, string tableName)
        {            
            ITable itab = null;
            // Any exception from OpenTable is swallowed, so null is the only sign of failure and
            // callers must check for it.
            try
            {
                itab = featWS.OpenTable(tableName);
            }
            catch { }
            return itab;
        }

        /// <summary>
        /// Get a list of field names for the table. The field names contain only numeric field values.
        /// </summary>
        /// <param name="inTab">Input table.</param>
        /// <returns></returns>
        public static IList<string> GetNumericFieldNames(ITable inTab)
        {
            IList<string> fldNames = new List<string>();
            for (int i = 0; i < inTab.Fields.FieldCount; i++)
            {
                IField fld = inTab.Fields.get_Field(i);
                // Fields are read in table order and filtered by exclusion. Only Blob, Date,
                // Geometry, Raster and XML fields are skipped, so every other type, including
                // String and OID, is returned.
                if (fld.Type == esriFieldType.esriFieldTypeBlob || fld.Type == esriFieldType.esriFieldTypeDate || fld.Type == esriFieldType.esriFieldTypeGeometry || fld.Type == esriFieldType.esriFieldTypeRaster || fld.Type == esriFieldType.esriFieldTypeXML)
                {
                    continue;
                }
                else
                {
                    fldNames.Add(fld.Name);
                }
            }
            return fldNames;
        }

        /// <summary>
        /// Validate the input table. The returned string contains the information.
        /// </summary>
        /// <param name="inTab">Input table.</param>
        /// <param name="fieldName">Field name.</param>
        /// <returns></returns>
        public static String ValidateNumericValue(ITable inTab, string fieldName)
        {
            ICursor csr;
            IRow row;
            object cellValue;
            double dblValue;
            // Entries are appended as the cursor advances. An empty result means every row parsed
            // as a double, or that the table had no rows.
            string errorMessage = string.Empty;
            int fieldIdx = inTab.FindField(fieldName);
            // A null filter returns every row, and false asks for a non-recycling cursor, so each
            // IRow stays valid after NextRow.
            csr = inTab.Search(null, false);
            row = csr.NextRow();
            while (row != null)
            {
                // Non-null values are converted to text and parsed with double.TryParse under the
                // current culture. For example, OID 3 null and OID 7 "abc" build "OID(3) has null
                // value, OID(7) has non-numeric value (abc), " before trimming.
                cellValue = row.get_Value(fieldIdx);
                if (cellValue == null)
                {
                    errorMessage += "OID(" + row.OID + ") has null value, ";
                }
                else if (!double.TryParse(cellValue.ToString(), out dblValue))
                {
                    errorMessage += "OID(" + row.OID + ") has non-numeric value (" + cellValue.ToString() + "), ";
                }
                row = csr.NextRow();
            }
            MemoryHelper.ReleaseMemoryImmediately(csr);

            // Every entry ends with ", ", so the last two characters are cut, and an empty message
            // is returned unchanged.
            if (errorMessage.EndsWith(", "))
            {
                errorMessage = errorMessage.Substring(0, errorMessage.Length - 2);
            }
            return errorMessage;
        }
    }    
}
