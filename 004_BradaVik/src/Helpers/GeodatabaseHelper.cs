/*
 * Builds path strings and name parts for geodatabase datasets, reads coded-value domains into
 * dictionaries, and compares spatial references. It also converts geoprocessing messages to text
 * and deletes datasets. The database-building path creates or opens an output personal or file
 * geodatabase, fills it from an XML workspace document, then sets each feature dataset and feature
 * class to one spatial reference. CopyDatabase feeds that path: it exports the chosen input
 * datasets to XML, rewrites the XY origin in the XML text, imports it, and only then alters the
 * spatial references. All methods are static and share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Globalization;

// arcgis namespaces
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.GeoDatabaseDistributed;
using ESRI.ArcGIS.GeoDatabaseExtensions;


namespace BradaVik.Helpers
{
    /// <summary>
    /// Some helper functions based on giving workspace or dataset object
    /// </summary>
    public static class GeodatabaseHelper
    {

        #region GetDataset

        /// <summary>
        /// Return the dataset full name string, include the file path
        /// </summary>
        /// <param name="ds">the Esri dataset</param>
        /// <returns>full pathname for the dataset</returns>
        public static string GetFullName(IDataset ds)
        {
            // A null dataset yields an empty string rather than an exception, so callers can pass
            // unresolved datasets freely.
            if (ds == null) return "";
            string res;
            IWorkspace ws = ds.Workspace;
            IDatasetName dsn = ds.FullName as IDatasetName;
            IWorkspaceName wsn = dsn.WorkspaceName;
            // The workspace path is the base of every result; each branch below appends the
            // dataset name, sometimes with its feature dataset between.
            res = wsn.PathName; //name of the database

            // if it is a feature class or feature dataset
            if (ds.Type == esriDatasetType.esriDTFeatureClass)
            {
                // Feature classes are matched first because they may sit inside a feature dataset,
                // which adds one extra path level.
                IFeatureClass fc;
                IFeatureLayer lyr;
                // When the object is also a layer, the feature class comes from the layer;
                // otherwise the dataset itself is cast to a feature class.
                if (ds is IFeatureLayer)
                {
                    lyr = ds as IFeatureLayer;
                    fc = lyr.FeatureClass;
                }
                else
                    fc = ds as IFeatureClass;
                // get full name of the featurecalss ds
                IFeatureDataset fds = fc.FeatureDataset;
                // Example: workspace path C:\data\a.gdb, feature dataset Roads and class Lines
                // give C:\data\a.gdb\Roads\Lines.
                if (fds != null)
                {
                    // Checking the trailing backslash avoids a doubled separator when the
                    // workspace path is a drive root such as C:\.
                    if (res.EndsWith(@"\"))
                    {
                        res = res + fds.Name + @"\" + ds.Name;
                    }
                    else
                    {
                        res = res + @"\" + fds.Name + @"\" + ds.Name;
                    }
                }
                else{
                    if (res.EndsWith(@"\"))
                        res = res + ds.Name;
                    else
                        res = res + @"\" + ds.Name;
                }
                // A folder workspace whose path does not end in gdb is treated as shapefiles, so
                // C:\data with class Lines becomes C:\data\Lines.shp.
                if (ws.Type == esriWorkspaceType.esriFileSystemWorkspace && ws.PathName.EndsWith(@"gdb") == false)
                    res = res + ".shp";
            }
            else if (ds.Type == esriDatasetType.esriDTRasterDataset)
            {
                // Raster datasets never get a feature-dataset level; their name is appended
                // directly to the workspace path.
                if (res.EndsWith(@"\")) 
                    res = res + ds.Name;
                else
                    res = res + @"\" + ds.Name;
                
            }
            else if (ds.Type == esriDatasetType.esriDTTable)
            {
                // Tables, like TINs below, are placed directly under the workspace path with no
                // extension added.
                if (res.EndsWith(@"\"))
                    res = res + ds.Name;
                else
                    res = res + @"\" + ds.Name;

            }
            else if (ds.Type == esriDatasetType.esriDTTin)
            {
                if (res.EndsWith(@"\"))
                    res = res + ds.Name;
                else
                    res = res + @"\" + ds.Name;

            }
            else if (ds.Type == esriDatasetType.esriDTTerrain)
            {
                // get full name of the terrain ds
                ITerrain terrain = ds as ITerrain;
                // Terrains follow the same rules as feature classes: an optional feature-dataset
                // level and the .shp suffix for folder workspaces.
                IFeatureDataset fds = terrain.FeatureDataset;
                if (fds != null)
                {
                    if (res.EndsWith(@"\"))
                    {
                        res = res + fds.Name + @"\" + ds.Name;
                    }
                    else
                    {
                        res = res + @"\" + fds.Name + @"\" + ds.Name;
                    }
                }
                else
                {
                    if (res.EndsWith(@"\"))
                        res = res + ds.Name;
                    else
                        res = res + @"\" + ds.Name;
                }
                // This suffix check uses the workspace's own path rather than the name-derived
                // path in res.
                if (ws.Type == esriWorkspaceType.esriFileSystemWorkspace && ws.PathName.EndsWith(@"gdb") == false)
                    res = res + ".shp";
            }
            // Any doubled separator left by name parts is collapsed, so C:\data\\Lines becomes
            // C:\data\Lines before returning.
            res = res.Replace(@"\\", @"\");
            return res;
        }

        /// <summary>
        /// Return the dataset full name string, include the file path
        /// </summary>
        /// <param name="raster">the Esri raster</param>
        /// <returns>full pathname for the dataset</returns>
        public static string GetFullName(IRaster raster)
        {
            if (raster == null) return "";
            // The raster is resolved to its raster dataset through IRaster2, so the result follows
            // the raster-dataset branch of the dataset overload.
            return GetFullName((raster as IRaster2).RasterDataset as IDataset);
        }

        /// <summary>
        /// Reads the coded values of the field's domain into a dictionary keyed by code with the
        /// description as value; a field without a coded-value domain gives an empty dictionary.
        /// </summary>
        public static IDictionary<object, string> GetDomainValuesByField(IField domainField)
        {
            IDomain deviceDomain = null;
            ICodedValueDomain deviceCodedValueDomain = null;
            IDictionary<object, string> domainCodeAndValues = null;
            string deviceCodedValue = string.Empty;
            string deviceCodedDecription = string.Empty;
            domainCodeAndValues = new Dictionary<object, string>();
            // A null field is rejected outright, unlike the name-based lookups below, which return
            // null for a missing domain.
            if (domainField == null)
            {
                throw new ArgumentException("input field is nothing.");
            }

            deviceDomain = domainField.Domain;
            
            // A field with no domain returns the empty dictionary, so callers can iterate without
            // a null check.
            if (deviceDomain == null)
            {
                return domainCodeAndValues;
            }

            deviceDomain = domainField.Domain;
            deviceCodedValueDomain = deviceDomain as ICodedValueDomain;
            // A range domain is not a coded-value domain, so the cast gives null and the result is
            // again empty.
            if (deviceCodedValueDomain == null)
            {
                return domainCodeAndValues;
            }
            // Codes are read in domain order from index 0 to CodeCount-1; a repeated code value
            // would make Dictionary.Add throw.
            for (int valueIndex = 0; valueIndex <= deviceCodedValueDomain.CodeCount - 1; valueIndex++)
            {
                domainCodeAndValues.Add(deviceCodedValueDomain.get_Value(valueIndex), deviceCodedValueDomain.get_Name(valueIndex));
            }

            return domainCodeAndValues;
        }
        /// <summary>
        /// Gets the domain coded value and name in the workspace.
        /// </summary>
        /// <param name="domainName">Name of the domain.</param>
        /// <param name="ws">The ws.</param>
        /// <returns>coded values mapped to their names, or null if the domain is not found</returns>
        public static IDictionary<object, string> GetDomainCodedValueAndNameByName(string domainName, IWorkspace ws)
        {
            IWorkspaceDomains2 domains;
            IDomain domain;
            IDictionary<object, string> dicDomainCodeValue;

            dicDomainCodeValue = new Dictionary<object, string>();
            // Workspaces that cannot list domains return null, which callers must tell apart from
            // an empty dictionary.
            domains = ws as IWorkspaceDomains2;
            if (domains == null)
            {
                return null;
            }
            // The domain is looked up by its name; an unknown name gives null and so a null
            // result.
            domain = (domains.get_DomainByName(domainName));
            if (domain == null)
            {
                return null;
            }

            // This direct cast throws InvalidCastException when the named domain is a range domain
            // rather than a coded-value domain.
            ICodedValueDomain domainCode = (ICodedValueDomain)domain;
           
            // Each code becomes a key mapped to its description; a repeated code value would make
            // Add throw.
            for(int k=0;k<=domainCode.CodeCount-1;k++)
            {
                dicDomainCodeValue.Add(domainCode.get_Value(k), domainCode.get_Name(k));
            }
            return dicDomainCodeValue;
        }

        /// <summary>
        /// Gets the name of the domain name and coded value by.
        /// </summary>
        /// <param name="domainName">Name of the domain.</param>
        /// <param name="ws">The ws.</param>
        /// <returns>names mapped to their coded values, or null if the domain is not found</returns>
        /// <exception cref="System.Exception">Invalid '{0}' domain table {1}. It could be an empty domain table.</exception>
        public static IDictionary<string, object> GetDomainNameAndCodedValueByName(string domainName, IWorkspace ws)
        {
            IWorkspaceDomains2 domains;
            IDomain domain;
            IDictionary<string, object> dicDomainNameValue;

            dicDomainNameValue = new Dictionary<string, object>();
            domains = ws as IWorkspaceDomains2;
            if (domains == null)
            {
                return null;
            }
            domain = (domains.get_DomainByName(domainName));
            if (domain == null)
            {
                return null;
            }
            ICodedValueDomain domainCode;
            try
            {
                // A failed cast is turned into an Exception naming the domain and workspace path,
                // in place of the raw cast error.
                domainCode = (ICodedValueDomain)domain;
            }
            catch (Exception)
            {
                throw new Exception(string.Format("Invalid '{0}' domain table {1}. It could be an empty domain table.", domainName, ws.PathName));
            }

            for (int k = 0; k <= domainCode.CodeCount - 1; k++)
            {
                // Descriptions are the keys here, so when two codes share a description only the
                // first code read is kept.
                if (!dicDomainNameValue.ContainsKey(domainCode.get_Name(k)))
                {
                    dicDomainNameValue.Add(domainCode.get_Name(k), domainCode.get_Value(k));
                }
            }
            return dicDomainNameValue;

        }

        /// <summary>
        /// Create a GDB from an XML file based on given spatial reference and name
        /// </summary>
        /// <param name="outWorkspacePath">folder of the output database</param>
        /// <param name="outGdbNameWithExtension">name of the output database with its extension</param>
        /// <param name="outGdbSpatRef">spatial reference applied to the output datasets</param>
        /// <param name="outXmlFileName">XML workspace document to import</param>
        /// <param name="binaryGeometry">whether geometry stored in binary</param>
        /// <param name="schemaOnly">whether import schema or data as well</param>
        /// <returns>the output workspace</returns>
        public static IWorkspace CreateDatabaseFromXml(string outWorkspacePath, string outGdbNameWithExtension,
            ISpatialReference outGdbSpatRef, string outXmlFileName, bool binaryGeometry, bool schemaOnly)
        {
            string xmlPathFilename = null;
            IGeoDatasetSchemaEdit schemaEdit = null;
            IFeatureClass fc = null;
            IFeatureDataset fd;
            IWorkspace outputWS = null;
            IEnumDataset enumFC = null;
            try
            {
                List<string> fcNames = new List<string>();

                // output filenames
                if (outXmlFileName.EndsWith(".xml"))
                {
                    // The XML document always sits in the output folder; a name given without .xml
                    // gets it appended, so schema becomes schema.xml.
                    xmlPathFilename = Path.Combine(outWorkspacePath, outXmlFileName);
                }
                else
                {
                    xmlPathFilename = Path.Combine(outWorkspacePath, outXmlFileName + ".xml");
                }
                string extName = Path.GetExtension(outGdbNameWithExtension);

                // Open output workspace if it exists
                if (Path.GetExtension(outGdbNameWithExtension).Equals(".mdb"))
                {
                    // The .mdb test is case-sensitive and checks for a file, because a personal
                    // geodatabase is a single file.
                    if (File.Exists(Path.Combine(outWorkspacePath, outGdbNameWithExtension)))
                        outputWS = WorkspaceHelper.OpenFeatureWorkspace(Path.Combine(outWorkspacePath, outGdbNameWithExtension));
                }
                else if (Directory.Exists(Path.Combine(outWorkspacePath, outGdbNameWithExtension)))
                {
                    // Any other extension is treated as a file geodatabase, which is a folder, so
                    // existence is checked with Directory.Exists.
                    outputWS = WorkspaceHelper.OpenFeatureWorkspace(Path.Combine(outWorkspacePath, outGdbNameWithExtension));
                }

                // If output doesn't exist, make it
                if (outputWS == null)
                {
                    // If nothing could be opened, a new database of the type chosen by the
                    // extension is created in the output folder.
                    if (Path.GetExtension(outGdbNameWithExtension).Equals(".mdb"))
                    {
                        outputWS = WorkspaceHelper.CreateAccessWorkspace(outWorkspacePath, outGdbNameWithExtension, true);
                    }
                    else
                    {
                        outputWS = WorkspaceHelper.CreateFileGdbWorkspace(outWorkspacePath, outGdbNameWithExtension, true);
                    }
                }

                // The import must finish before the loops below, which only find the datasets the
                // XML created plus any already present.
                ImportXML(outputWS, xmlPathFilename, schemaOnly);

                // alter dataset
                enumFC = outputWS.get_Datasets(esriDatasetType.esriDTFeatureDataset);
                // Every feature dataset in the workspace is reset to the given spatial reference;
                // the first one that cannot be altered throws and stops the run.
                enumFC.Reset();
                fd = (IFeatureDataset)enumFC.Next();
                while (fd != null)
                {
                    schemaEdit = (IGeoDatasetSchemaEdit)fd;
                    if (schemaEdit.CanAlterSpatialReference)
                    {
                        schemaEdit.AlterSpatialReference(outGdbSpatRef);
                    }
                    else
                    {
                        throw new Exception("The dataset spatial reference couldn't be modified. Please check schema lock");
                    }
                    fd = (IFeatureDataset)enumFC.Next();
                }
                // The enumerator is released before being reassigned for the second pass over
                // feature classes.
                MemoryHelper.ReleaseMemoryImmediately(enumFC);

                // alter feature class
                enumFC = outputWS.get_Datasets(esriDatasetType.esriDTFeatureClass);
                enumFC.Reset();
                // This second pass visits the feature classes listed at workspace level with the
                // same alter-or-throw rule.
                fc = (IFeatureClass)enumFC.Next();
                while (fc != null)
                {
                    schemaEdit = (IGeoDatasetSchemaEdit)fc;
                    if (schemaEdit.CanAlterSpatialReference)
                    {
                        schemaEdit.AlterSpatialReference(outGdbSpatRef);
                    }
                    else
                    {
                        throw new Exception("The dataset spatial reference couldn't be modified. Please check schema lock");
                    }

                    fc = (IFeatureClass)enumFC.Next();
                }

                MemoryHelper.ReleaseMemoryImmediately(enumFC);
                return outputWS;
            }
            catch (Exception e)
            {
                // Callers receive a plain Exception carrying only the caught message, whatever the
                // original exception type was.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Alter the spatial reference of all feature datasets and feature classes in the workspace
        /// </summary>
        /// <param name="targetWS">workspace to alter</param>
        /// <param name="outGdbSpatRef">new spatial reference</param>
        public static void AlterSpatialReference(IWorkspace targetWS, ISpatialReference outGdbSpatRef)
        {
            // Passing null as the skip list makes the overload alter every feature class it
            // visits.
            AlterSpatialReference(targetWS, outGdbSpatRef, null);
        }

        /// <summary>
        /// Alter the spatial reference of the feature datasets and feature classes in the workspace
        /// </summary>
        /// <param name="targetWS">workspace to alter</param>
        /// <param name="outGdbSpatRef">new spatial reference</param>
        /// <param name="skipThisFeatureClasses">Will not alter spatial reference if feature class is in this list</param>
        public static void AlterSpatialReference(IWorkspace targetWS, ISpatialReference outGdbSpatRef, IList<string> skipThisFeatureClasses)
        {
            IGeoDatasetSchemaEdit schemaEdit = null;
            IFeatureClass fc = null;
            IDataset ds;
            // alter dataset
            IEnumDataset enumFC = targetWS.get_Datasets(esriDatasetType.esriDTFeatureDataset);
            enumFC.Reset();
            // Feature datasets are altered first, then the classes inside them, then the
            // workspace-level classes in the second pass.
            IFeatureDataset fd = (IFeatureDataset)enumFC.Next();
            IEnumDataset enumFdInnerFcs;

            while (fd != null)
            {
                schemaEdit = (IGeoDatasetSchemaEdit)fd;
                if (schemaEdit.CanAlterSpatialReference)
                {
                    schemaEdit.AlterSpatialReference(outGdbSpatRef);

                    // the feature classes inside the feature dataset are altered one by one as well
                    enumFdInnerFcs = fd.Subsets;
                    ds = enumFdInnerFcs.Next();
                    // The inner loop ends at the first subset that is not a feature class, so
                    // subsets listed after it are not visited.
                    while (ds != null && ds is IFeatureClass)
                    {
                        fc = (IFeatureClass)ds;
                        schemaEdit = (IGeoDatasetSchemaEdit)fc;
                        if (schemaEdit.CanAlterSpatialReference)
                        {
                            schemaEdit.AlterSpatialReference(outGdbSpatRef);
                        }

                        ds = enumFdInnerFcs.Next();
                    }

                    MemoryHelper.ReleaseMemoryImmediately(enumFdInnerFcs);
                }
                else
                {
                    // A feature dataset that cannot be altered ends the whole operation with an
                    // exception; earlier datasets keep their new reference.
                    throw new Exception("The dataset spatial reference couldn't be modified. Please check schema lock");
                }
                fd = (IFeatureDataset)enumFC.Next();
            }
            MemoryHelper.ReleaseMemoryImmediately(enumFC);

            // alter feature class

            enumFC = targetWS.get_Datasets(esriDatasetType.esriDTFeatureClass);
            enumFC.Reset();
            // The skip list is applied only to workspace-level feature classes; classes inside
            // feature datasets were already altered above.
            fc = (IFeatureClass)enumFC.Next();

            // no filter
            if (skipThisFeatureClasses == null)
            {
                while (fc != null)
                {
                    schemaEdit = (IGeoDatasetSchemaEdit)fc;
                    if (schemaEdit.CanAlterSpatialReference)
                    {
                        schemaEdit.AlterSpatialReference(outGdbSpatRef);
                    }
                    else
                    {
                        throw new Exception("The dataset spatial reference couldn't be modified. Please check schema lock");
                    }

                    fc = (IFeatureClass)enumFC.Next();
                }
            }
            else 
            {// with filter
                while (fc != null)
                {
                    ds = (IDataset)fc;
                    // Names are matched with the list's Contains on the dataset name as stored, so
                    // a qualified name must appear in the list in that form.
                    if (!skipThisFeatureClasses.Contains(ds.Name))
                    {
                        schemaEdit = (IGeoDatasetSchemaEdit)fc;
                        if (schemaEdit.CanAlterSpatialReference)
                        {
                            schemaEdit.AlterSpatialReference(outGdbSpatRef);
                        }
                        else
                        {
                            throw new Exception("The dataset spatial reference couldn't be modified. Please check schema lock");
                        }
                    }
                    fc = (IFeatureClass)enumFC.Next();
                }
            }

            MemoryHelper.ReleaseMemoryImmediately(enumFC);
        }

        /// <summary>
        /// Compare the two given spatial references. Check the two full text and horizantal coordinate systems
        /// </summary>
        /// <param name="spatRef1">first spatial reference</param>
        /// <param name="spatRef2">second spatial reference</param>
        /// <returns>true if both are equal</returns>
        public static bool CompareSpatialReferences(ISpatialReference spatRef1, ISpatialReference spatRef2)
        {
            // The default compares full spatial references, not just the coordinate system's
            // factory code.
            return CompareSpatialReferences(spatRef1, spatRef2, false);
        }

        /// <summary>
        /// Compare given spatial reference. Check the two full text or full horizantal coordinate system
        /// </summary>
        /// <param name="checkHorizontalCoordinateSystemOnly">if set true, it only check full horizantal coordinate systems</param>
        /// <returns>true if both are equal, false if they differ or either is null</returns>
        public static bool CompareSpatialReferences(ISpatialReference spatRef1, ISpatialReference spatRef2, bool checkHorizontalCoordinateSystemOnly)
        {

            // A null on either side counts as different, so two nulls also give false.
            if (spatRef1 == null || spatRef2 == null)
                return false;

            if (checkHorizontalCoordinateSystemOnly)
            {
                // Only the factory codes are compared, so two custom systems that both carry code
                // 0 compare equal here.
                return spatRef1.FactoryCode == spatRef2.FactoryCode;
            }
            else
            {
                // Full comparison goes through IClone.IsEqual, which requires both objects to
                // implement IClone or the cast throws.
                IClone spatRefClone1 = (IClone)spatRef1;
                IClone spatRefClone2 = (IClone)spatRef2;
                return spatRefClone2.IsEqual(spatRefClone1);
            }

        }

        /// <summary>
        /// Compare the a list of given spatial references. Check the two full text or horizantal coordinate systems
        /// </summary>
        /// <param name="spatRefs">List of spatial references</param>
        /// <returns>False if there are any two different spatial references in the given list. Otherwise true</returns>
        public static bool CompareSpatialReferences(IList<ISpatialReference> spatRefs)
        {
            return CompareSpatialReferences(spatRefs, false);
        }

        /// <summary>
        /// Compare the a list of given spatial references. Check the two full text or horizantal coordinate systems
        /// </summary>
        /// <param name="spatRefs">List of spatial references</param>
        /// <param name="checkHorizontalCoordinateSystemOnly">if set true, it only check full horizantal coordinate systems</param>
        /// <returns>False if there are any two different spatial references in the given list. Otherwise true</returns>
        public static bool CompareSpatialReferences(IList<ISpatialReference> spatRefs, bool checkHorizontalCoordinateSystemOnly
            )
        {
            // A null list, an empty list or a single entry has nothing to compare and gives true.
            bool areTheSameSpatialReference = true;
            // if the length of the spatial reference array is longer than 1
            if (spatRefs != null && spatRefs.Count > 1)
            {
                ISpatialReference spatRef1 = spatRefs[0];
                // start from the second spatial reference
                for (int i = 1; i < spatRefs.Count; i++)
                {
                    ISpatialReference spatRef2 = spatRefs[i];
                    // searching and comparing until find two different spatial references
                    if (!CompareSpatialReferences(spatRef1, spatRef2, checkHorizontalCoordinateSystemOnly))
                    {
                        areTheSameSpatialReference = false;
                        break;
                    }
                }
            }

            return areTheSameSpatialReference;
        }
        /// <summary>
        /// Create a GDB from given parameters of given feature classes and feature datasets
        /// </summary>
        /// <param name="outWorkspacePath">folder of the output database</param>
        /// <param name="outGdbNameWithExtension">name of the output database with its extension</param>
        /// <param name="outGdbSpatRef">spatial reference applied to the copied feature classes</param>
        /// <param name="outXmlFileName">intermediate XML workspace document</param>
        /// <param name="binaryGeometry">whether geometry stored in binary</param>
        /// <param name="schemaOnly">whether import schema or data as well</param>
        /// <param name="inputWS">workspace to copy from</param>
        /// <param name="inputFeatureDatasetNames">feature datasets to copy</param>
        /// <param name="inputFeatureClassNames">feature classes to copy</param>
        /// <param name="inputTableNames">tables to copy</param>
        /// <returns>the output workspace</returns>
        public static IWorkspace CopyDatabase(string outWorkspacePath, string outGdbNameWithExtension,
            ISpatialReference outGdbSpatRef, string outXmlFileName, bool binaryGeometry, bool schemaOnly,
            IWorkspace inputWS, IList<string> inputFeatureDatasetNames, IList<string> inputFeatureClassNames, IList<string> inputTableNames)
        {
            string xmlPathFilename = null;
            IGeoDatasetSchemaEdit schemaEdit = null;
            IFeatureClass fc = null;
            IWorkspace outputWS = null;

            ILinearUnit linearUnit = null;
            IProjectedCoordinateSystem pcs = null;
            double originX = 0;
            double originY = 0;
            double maxX = 0;
            double maxY = 0;
            double spatialRefOriginDomain = 0;
            double xyUnit = 0;
            string xmlFilename = string.Empty;
            IDataset dataset = null;
            IDatasetName datasetName = null;
            IEnumNameEdit enumNameEdit = null;
            IEnumDataset enumFC = null;
            IEnumDatasetName enumDatasetName = null;
            int exportCount = 0;

            try
            {
                // output filenames
                if (outXmlFileName.EndsWith(".xml"))
                {
                    xmlPathFilename = Path.Combine(outWorkspacePath, outXmlFileName);
                }
                else
                {
                    xmlPathFilename = Path.Combine(outWorkspacePath, outXmlFileName + ".xml");
                }
                string extName = Path.GetExtension(outGdbNameWithExtension);

                // Open output workspace if it exists
                if (Path.GetExtension(outGdbNameWithExtension).Equals(".mdb"))
                {
                    if (File.Exists(Path.Combine(outWorkspacePath, outGdbNameWithExtension)))
                        outputWS = WorkspaceHelper.OpenFeatureWorkspace(Path.Combine(outWorkspacePath, outGdbNameWithExtension));
                }
                else if (Directory.Exists(Path.Combine(outWorkspacePath, outGdbNameWithExtension)))
                {
                    outputWS = WorkspaceHelper.OpenFeatureWorkspace(Path.Combine(outWorkspacePath, outGdbNameWithExtension));
                }

                // If output doesn't exist, make it
                if (outputWS == null)
                {
                    if (Path.GetExtension(outGdbNameWithExtension).Equals(".mdb"))
                    {
                        outputWS = WorkspaceHelper.CreateAccessWorkspace(outWorkspacePath, outGdbNameWithExtension, true);
                    }
                    else
                    {
                        outputWS = WorkspaceHelper.CreateFileGdbWorkspace(outWorkspacePath, outGdbNameWithExtension, true);
                    }
                }

                // start to export
                pcs = (IProjectedCoordinateSystem)outGdbSpatRef;
                // The output spatial reference must be projected; a geographic one fails this
                // cast, and the catch below rethrows its message.
                linearUnit = pcs.CoordinateUnit;
                // This enumerator collects the names of every chosen input dataset and is handed
                // to the XML export as one batch.
                enumNameEdit = new NamesEnumeratorClass();

                // add selected feature datasets to enumeration
                if (inputFeatureDatasetNames != null && inputFeatureDatasetNames.Count > 0)
                {
                    enumDatasetName = inputWS.get_DatasetNames(esriDatasetType.esriDTFeatureDataset);
                    enumDatasetName.Reset();
                    datasetName = enumDatasetName.Next();

                    while (datasetName != null)
                    {
                        // Only feature datasets whose exact name is in the requested list are
                        // added, and each one adds to the export count.
                        if (inputFeatureDatasetNames.Contains(datasetName.Name))
                        {
                            enumNameEdit.Add((IName)datasetName);
                            exportCount++;
                        }

                        datasetName = enumDatasetName.Next();
                    }

                    MemoryHelper.ReleaseMemoryImmediately(enumDatasetName);;
                }

                // add selected feature classes to enumeration
                if (inputFeatureClassNames != null && inputFeatureClassNames.Count > 0)
                {
                    enumDatasetName = inputWS.get_DatasetNames(esriDatasetType.esriDTFeatureClass);
                    enumDatasetName.Reset();
                    datasetName = enumDatasetName.Next();

                    while (datasetName != null)
                    {
                        if (inputFeatureClassNames.Contains(datasetName.Name))
                        {
                            enumNameEdit.Add((IName)datasetName);
                            exportCount++;
                        }

                        datasetName = enumDatasetName.Next();
                    }

                    MemoryHelper.ReleaseMemoryImmediately(enumDatasetName);;                    
                }

                // add selected table to enumeration
                if (inputTableNames != null && inputTableNames.Count > 0)
                {
                    enumDatasetName = inputWS.get_DatasetNames(esriDatasetType.esriDTTable);
                    enumDatasetName.Reset();
                    datasetName = enumDatasetName.Next();

                    while (datasetName != null)
                    {
                        if (inputTableNames.Contains(datasetName.Name))
                        {
                            enumNameEdit.Add((IName)datasetName);
                            exportCount++;
                        }

                        datasetName = enumDatasetName.Next();
                    }

                    MemoryHelper.ReleaseMemoryImmediately(enumDatasetName);;                    
                }

                // If no name in the three lists matched anything in the input workspace, nothing
                // is exported and the method stops here.
                if (exportCount == 0)
                {
                    throw new Exception("no dataset to export to create xml");
                }

                // The export runs before the output workspace is touched, writing the XML document
                // into the output folder.
                ExportDatasetToXMLWorkspaceDocument( inputWS, enumNameEdit, xmlPathFilename, binaryGeometry);

                // The spatial reference's XY domain supplies the minimum X and Y that become the
                // new origin written into the XML.
                outGdbSpatRef.GetDomain(out originX, out maxX, out originY, out maxY);
                spatialRefOriginDomain = maxX - originX;
                if ((maxY - originY) > spatialRefOriginDomain)
                {
                    spatialRefOriginDomain = maxY - originY;
                }
                // A negative scale makes ChangeXMLOriginAndXYUnit leave every XYScale element as
                // exported; only origins and units change.
                xyUnit = -1;
                linearUnit = ((IProjectedCoordinateSystem)outGdbSpatRef).CoordinateUnit;
                // The XML is rewritten in place on disk, so the import below reads the altered
                // origins and unit text.
                ChangeXMLOriginAndXYUnit(xmlPathFilename,
                    originX, originY, xyUnit, linearUnit.Name);
                // Importing into an existing database adds to what is there, using the name
                // mapping generated against that workspace.
                ImportXML(outputWS, xmlPathFilename, schemaOnly);

                // Modifying the XML is so complicated, since it can break the file as we go.  This means that we can't just switch a projection.
                // We need to switch the projection after the fact.
                if (inputFeatureClassNames != null)
                {
                    // enumerate the feature classes
                    enumFC = outputWS.get_Datasets(esriDatasetType.esriDTFeatureClass);
                    enumFC.Reset();
                    dataset = enumFC.Next();

                    // Only feature classes named in the input list are realigned; feature datasets
                    // and tables keep the reference they were imported with.
                    while (dataset != null)
                    {
                        if (inputFeatureClassNames.Contains(dataset.Name))
                        {
                            fc = (IFeatureClass)dataset;

                            schemaEdit = (IGeoDatasetSchemaEdit)fc;
                            if (schemaEdit.CanAlterSpatialReference)
                            {
                                schemaEdit.AlterSpatialReference(outGdbSpatRef);
                            }
                            else
                            {
                                throw new Exception("The dataset spatial reference couldn't be modified. Please check schema lock");
                            }
                        }

                        dataset = enumFC.Next();
                    }

                    MemoryHelper.ReleaseMemoryImmediately(enumFC);
                }

                return outputWS;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }

        }

        /// <summary>
        /// Import an existing XML schema_only representation of a database to a workspace
        /// </summary>
        /// <param name="inputWS">workspace into which to import the XML Schema</param>
        /// <param name="xmlFile">XML schema filepathname</param>
        /// <param name="schemaOnly">whether import schema or data as well</param>
        public static void ImportXML(IWorkspace inputWS, string xmlFile, bool schemaOnly)
        {
            if (inputWS == null)
            {
                throw new Exception("input workspace is nothing.");
            }
            IGdbXmlImport gdbXmlImport = null;
            IEnumNameMapping nameMapping = null;

            // The importer first maps names from the XML against the target workspace, then
            // imports using that mapping, so both calls must use the same file.
            gdbXmlImport = new GdbImporterClass();
            gdbXmlImport.GenerateNameMapping(xmlFile, inputWS, out nameMapping);
            gdbXmlImport.ImportWorkspace(xmlFile, nameMapping, inputWS, schemaOnly);
        }

        /// <summary>
        /// Exports the schema of a list of datasets to an xml file
        /// </summary>
        /// <param name="inputWS">workspace containing data to export</param>
        /// <param name="enumEdit">list of datasetnames to export (from inputWS)</param>
        /// <param name="xmlFile">xml output file</param>
        public static void ExportDatasetToXMLWorkspaceDocumentSchema(IWorkspace inputWS, IEnumNameEdit enumEdit, string xmlFile)
        {
            if (inputWS == null)
            {
                throw new Exception("input workspace is nothing.");
            }
            IGdbXmlExport exporter;
            IEnumName enumNames = null;
            IDataset dataset = null;
            IGeoDBDataTransfer dataTransfer = null;
            IScratchWorkspaceFactory scratchWorkspaceFactory = null;
            IWorkspace workspace = null;
            IEnumNameMapping nameMapping = null;
            nameMapping = null;
            dataTransfer =
                new GeoDBDataTransferClass();
            enumNames = (IEnumName)enumEdit;
            scratchWorkspaceFactory = new
                ScratchWorkspaceFactoryClass();
            // A fresh scratch workspace serves as the nominal target for the name mapping; the
            // datasets are written to the XML file, not to it.
            workspace = scratchWorkspaceFactory.CreateNewScratchWorkspace();
            dataset = (IDataset)workspace;
            dataTransfer.GenerateNameMapping(enumNames, dataset.FullName, out nameMapping);
            exporter = new GdbExporterClass();
            // Only the schema of the mapped datasets is written to the XML document; no rows are
            // exported.
            exporter.ExportDatasetsSchema(nameMapping, xmlFile, false, true);
            MemoryHelper.ReleaseMemoryImmediately(enumNames);
            MemoryHelper.ReleaseMemoryImmediately(workspace);
        }

        /// <summary>
        /// exports a list of workspaces to an xml file
        /// </summary>
        /// <param name="inputWS">workspace containing data to export</param>
        /// <param name="enumEdit">list of datasetnames to export (from inputWS)</param>
        /// <param name="xmlFile">xml output file</param>
        /// <param name="binaryGeometry">whether geometry stored in binary (smaller file size) or not</param>
        public static void ExportDatasetToXMLWorkspaceDocument(IWorkspace inputWS, IEnumNameEdit enumEdit, string xmlFile, bool binaryGeometry)
        {
            if (inputWS == null)
            {
                throw new Exception("input workspace is nothing.");
            }
            IEnumName enumNames = null;
            IDataset dataset = null;
            IGeoDBDataTransfer dataTransfer = null;
            IScratchWorkspaceFactory scratchWorkspaceFactory = null;
            IWorkspace workspace = null;
            IEnumNameMapping nameMapping = null;
            IGdbXmlExport exporter = null;

            nameMapping = null;
            dataTransfer =
                new GeoDBDataTransferClass();
            enumNames = (IEnumName)enumEdit;
            scratchWorkspaceFactory = new
                ScratchWorkspaceFactoryClass();
            workspace = scratchWorkspaceFactory.CreateNewScratchWorkspace();
            dataset = (IDataset)workspace;
            dataTransfer.GenerateNameMapping(enumNames, dataset.FullName, out nameMapping);
            exporter = new GdbExporterClass();
            // Unlike the schema export, this writes data as well, with binaryGeometry choosing how
            // geometry is stored.
            exporter.ExportDatasets(nameMapping, xmlFile, binaryGeometry, false, true);
            MemoryHelper.ReleaseMemoryImmediately(enumNames);
            MemoryHelper.ReleaseMemoryImmediately(workspace);
        }

        /// <summary>
        /// Note the point of this function is to adjust coordinate to origin x, origin y, and unit
        /// </summary>
        /// <param name="xmlFilePathname">xml file to change</param>
        /// <param name="originX">new x origin</param>
        /// <param name="originY">new y origin</param>
        /// <param name="xyUnit">new xy scale, ignored if not positive</param>
        /// <param name="unitTo">name of the target linear unit</param>
        public static void ChangeXMLOriginAndXYUnit(string xmlFilePathname, double originX, double originY, double xyUnit, string unitTo)
        {
            string pjLine = null;
            int index1 = 0;
            int index2 = 0;
            string[] xmlFileArray = new string[] { };
            string search = string.Empty;
            string replace = string.Empty;
            int searchIndex1 = 0;
            int searchIndex2 = 0;
            int replaceIndex2 = 0;
            int replaceIndex3 = 0;
            string strValue = string.Empty;

            // The file is edited as plain text line by line, so each tag and its value must lie on
            // one line to be changed.
            xmlFileArray = File.ReadAllLines(xmlFilePathname);

            // The unit text is chosen from the target unit name; a name with neither foot nor
            // meter wording leaves the replacement empty.
            if (unitTo.Contains("Feet") || unitTo.Contains("Foot"))
            {
                replace = "UNIT[&quot;" + unitTo + "&quot;,0.3048006096012192]";
            }
            else if (unitTo.Contains("Meter"))
            {
                replace = "UNIT[&quot;" + unitTo + "&quot;,1.0]";
            }

            for (int lineIndex = xmlFileArray.GetLowerBound(0);
                lineIndex <= xmlFileArray.GetUpperBound(0);
                lineIndex++)
            {
                pjLine = xmlFileArray[lineIndex];

                // Convert the xml file according to the proper unit
                // meter
                searchIndex1 = pjLine.IndexOf("UNIT[&quot;Meter");
                replaceIndex2 = pjLine.IndexOf(@"&quot;,1.0]]");
                // Foot_US
                searchIndex2 = pjLine.IndexOf("UNIT[&quot;Foot_US");
                replaceIndex3 = pjLine.IndexOf(@"&quot;,0.3048006096012192]");

                // A meter unit span runs from UNIT[&quot;Meter to its closing text and is replaced
                // only when it does not already name the target unit.
                if (searchIndex1 > 0 && replaceIndex2 > 0)
                {
                    search = pjLine.Substring(searchIndex1,
                        (replaceIndex2 - searchIndex1)) + @"&quot;,1.0]]";
                    if (!search.Contains(unitTo))
                    {
                        pjLine = pjLine.Replace(search, replace);
                    }
                }

                if (searchIndex2 > 0 && replaceIndex3 > 0)
                {
                    // The Foot_US span is handled the same way, ending at the foot factor literal
                    // so the whole unit clause is matched.
                    search = pjLine.Substring(searchIndex2, (replaceIndex3 - searchIndex2)) + @"&quot;,0.3048006096012192]";
                    if (!search.Contains(unitTo))
                    {
                        pjLine = pjLine.Replace(search, replace);
                    }

                }

                // origin X
                index1 = pjLine.IndexOf("<XOrigin>");
                index2 = pjLine.IndexOf("</XOrigin>");
                // Example: for   <XOrigin>-100</XOrigin> the value -100 sits between index1 + 9
                // and index2 and becomes originX in invariant-culture text; a tag at column 0
                // fails the > 0 test.
                if (index1 > 0 && index2 > 0)
                {
                    // String.Replace swaps every copy of the old value on this line, not just the
                    // one inside the tag.
                    pjLine = pjLine.Replace(pjLine.Substring(index1 + 9, (index2 - (index1 + 9))), Convert.ToString(originX, CultureInfo.InvariantCulture));
                }


                // origin Y
                index1 = pjLine.IndexOf("<YOrigin>");
                index2 = pjLine.IndexOf("</YOrigin>");
                if (index1 > 0 && index2 > 0)
                {
                    pjLine = pjLine.Replace(pjLine.Substring(index1 + 9, (index2 - (index1 + 9))), Convert.ToString(originY, CultureInfo.InvariantCulture));
                }

                // XY Scale
                if (xyUnit > 0)
                {
                    // The scale is rewritten only for a positive xyUnit; CopyDatabase passes -1,
                    // so this block never runs on that path.
                    index1 = pjLine.IndexOf("<XYScale>");
                    index2 = pjLine.IndexOf("</XYScale>");
                    if (index1 > 0 && index2 > 0)
                    {
                        pjLine = pjLine.Replace(pjLine.Substring(index1 + 9, (index2 - (index1 + 9))), Convert.ToString(xyUnit, CultureInfo.InvariantCulture));
                    }
                }

                xmlFileArray[lineIndex] = pjLine;

            }

            // All lines are written back over the same file, replacing the exported document.
            File.WriteAllLines(xmlFilePathname, xmlFileArray);

        }

        /// <summary>
        /// Given an ESRI dataset, returns the base name (i.e. the name with the database name removed)
        /// </summary>
        /// <param name="ds">the Esri dataset</param>
        /// <returns>the base name</returns>
        public static string GetDatasetBaseName(IDataset ds)
        {
            string baseName = null;
            baseName = ds.Name;
            // need to strip out the file database prefix
            if (baseName.Contains("."))
            {
                // A dotted name keeps only the part after the last dot, so db.owner.Roads gives
                // Roads.
                baseName = baseName.Substring(baseName.LastIndexOf(".") + 1);
            }
            // need to strip out sde prefix
            else if (baseName.ToLower().Contains("_sde_"))
            {
                // For names with _sde_ in any case, the text after the last _sde_ is kept, so
                // X_SDE_Roads gives Roads.
                baseName = baseName.Substring(baseName.LastIndexOf("_sde_", StringComparison.OrdinalIgnoreCase) + 5);
            }
            return baseName;
        }

        /// <summary>
        /// Given an ESRI dataset, returns the dataset prefix (e.g. SDE name or FileGDB / Personal Geodb name)
        /// </summary>
        /// <param name="ds">the Esri dataset</param>
        /// <returns>the prefix, or empty if there is none</returns>
        public static string GetDatasetPrefix(IDataset ds)
        {
            string prefix = null;
            prefix = ds.Name;
            // need to strip out the file database suffix
            if (prefix.Contains("."))
            {
                // The prefix keeps everything up to and including the last dot, so db.owner.Roads
                // gives db.owner. with the trailing dot.
                prefix = prefix.Substring(0, prefix.LastIndexOf(".") + 1);
            }
            // need to strip out sde suffix
            else if (prefix.ToLower().Contains("_sde_"))
            {
                // For _sde_ names the text after the last _sde_ is returned, so X_sde_Roads gives
                // Roads.
                prefix = prefix.Substring(prefix.LastIndexOf("_sde_", StringComparison.OrdinalIgnoreCase) + 5);
            }
            else
            {
                prefix = "";
            }

            return prefix;
        }

        /// <summary>
        /// Given an ESRI dataset, returns the database part of the dataset name (e.g. SDE.db, prefix)
        /// </summary>
        /// <param name="ds">the Esri dataset</param>
        public static string GetSdeName(IDataset ds)
        {
            string name = null;
            name = ds.Name;
            // need to strip the base name
            if (name.Contains("."))
            {
                // Here the last dot is excluded, so db.owner.Roads gives db.owner.
                name =  name.Substring(0, name.LastIndexOf("."));
            }
            // for sde, don't include the userid
            else if (name.ToLower().Contains("_sde_"))
            {
                // The returned text starts at _sde_ itself and gets .SDE appended, so X_sde_Roads
                // gives _sde_Roads.SDE.
                name = name.Substring(name.LastIndexOf("_sde_", StringComparison.OrdinalIgnoreCase)) + ".SDE";
            }
            else
            {
                name = "";
            }
            return name;
        }

        /// <summary>
        /// Convert the gp messages to string
        /// </summary>
        /// <param name="gpMessages">the geoprocessing messages</param>
        /// <returns>messages in string</returns>
        public static string GPMessagesToString(IGPMessages gpMessages)
        {
            return GPMessagesToString(gpMessages, true);
        }

        /// <summary>
        /// Convert the gp messages to string
        /// </summary>
        /// <param name="gpMessages">the geoprocessing messages</param>
        /// <param name="errorMessageOnly">only return error message</param>
        /// <returns>messages in string</returns>
        public static string GPMessagesToString(IGPMessages gpMessages, bool errorMessageOnly)
        {
            string messages = string.Empty;
            // Messages are read in order and each kept description ends with a newline, so two
            // errors give two lines.
            for (int i = 0; i < gpMessages.Count; i++)
            {
                IGPMessage message = gpMessages.GetMessage(i);
                if (!string.IsNullOrEmpty(message.Description))
                {
                    // With errorMessageOnly set, warnings and informative messages are skipped
                    // even when they have text.
                    if (!errorMessageOnly || message.IsError())
                    {
                        messages += message.Description + Environment.NewLine;
                    }
                }
            }
            return messages;
        }


        /// <summary>
        /// Check if the gp tool has error messages. It ignores any error message with empty description 
        /// </summary>
        /// <param name="gpMessages">gp messages</param>
        /// <returns>true if it has error messages, or false if it doesnt have any errors</returns>
        public static bool HasGPMessagesErrors(IGPMessages gpMessages)
        {
            bool hasError = false;
            // The one-argument overload keeps only error descriptions, so any non-empty text means
            // at least one error with a description.
            if (gpMessages.Count != 0)
            {
                if (!string.IsNullOrEmpty(GPMessagesToString(gpMessages)))
                {
                    hasError = true;
                }
            }

            return hasError;
        }

        /// <summary>
        /// Delete given dataset. It returns error message when error occurs. 
        /// </summary>
        /// <param name="dataset">Dataset that will be deleted</param>
        /// <returns>Error message when error occurs. Otherwise empty</returns>
        public static string DeleteDataset(IDataset dataset)
        {
            string errorMessage = string.Empty;

            try
            {
                dataset.Delete();
            }
            catch (Exception ex)
            {
                // A failed delete is reported through the returned message rather than thrown; an
                // empty result means the delete succeeded.
                errorMessage = ex.Message;
            }

            return errorMessage;
        }
        #endregion

    }
}
