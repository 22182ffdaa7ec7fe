/*
 * Static helpers that read and change the layers of the focus map in the current ArcMap document,
 * along with shapefile, table and raster utilities used beside them. Every map method fetches
 * ArcMap.Document.FocusMap afresh, so the class holds no state and acts on whichever map has focus
 * at call time. Top-level adds reuse an existing layer found by dataset full name. Grouped adds
 * create the group on demand through AddGroupLayer followed by GetGroupLayerHandleByName, then
 * check for the dataset name inside that group. Lookups walk either the top-level layers by index
 * or all nested layers through a recursive enumerator, and return null when nothing matches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using EAP.Mapping;

using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.DataSourcesFile;

using BradaVik.Helpers;
using ESRI.ArcGIS.DataSourcesGDB;

namespace BradaVik
{
    /// <summary>
    /// Has only static members. Layer names are compared case-sensitively everywhere except
    /// GetFirstFeatureLayerByName, GetLayerByFullName and the path comparisons in
    /// RemoveLayerFromMapByFilePath.
    /// </summary>
    class LayerManager
    {
        /// <summary>
        /// Removes the first top-level layer whose name equals the file-name part of LayerName, so
        /// a path such as "data\roads.shp" matches a layer named "roads.shp" and a bare name
        /// matches itself. Layers inside group layers are not searched, and nothing happens when no
        /// layer matches.
        /// </summary>
        public static void RemoveLayerFromMap(string LayerName)
        {
            IMxDocument MapDoc = ArcMap.Document;
            IMap map = MapDoc.FocusMap;
            for (int i = 0; i < map.LayerCount; i++)
            {
                ILayer layer = map.get_Layer(i);
                // Path.GetFileName keeps the extension, so a layer named "roads" is not matched by
                // "roads.shp".
                if (layer.Name == System.IO.Path.GetFileName(LayerName))
                {
                    map.DeleteLayer(layer);
                    // Returning right after DeleteLayer removes only one layer even if several
                    // share the name.
                    return;
                }
            }
        }

        /// <summary>
        /// The argument is cast to ILayer, so passing anything that is not a layer throws
        /// InvalidCastException before the map is touched.
        /// </summary>
        public static void RemoveLayerFromMap(object pLayer)
        {
            IMxDocument MapDoc = ArcMap.Document;
            IMap map = MapDoc.FocusMap;
            map.DeleteLayer((ILayer)pLayer);
        }
        /// <summary>
        /// Searches every layer, including those nested in group layers, in enumeration order and
        /// returns the first feature layer whose name matches ignoring case.
        /// </summary>
        public static IFeatureLayer GetFirstFeatureLayerByName(string layerName)
        {
            IMxDocument MapDoc = ArcMap.Document;
            IMap map = MapDoc.FocusMap;
            ILayer layer;
            // A null UID with recursive set to true makes the enumerator yield all layers of any
            // kind, group members included.
            IEnumLayer enumlayer = map.get_Layers(null, true);
            layer = enumlayer.Next();

            while (layer != null)
            {
                if (layer is IFeatureLayer && layerName.ToLower() == layer.Name.ToLower())
                {
                    return (IFeatureLayer)layer;
                }
                layer = enumlayer.Next();
            }

            // Reached only after Next returned null, so this returns null.
            return (IFeatureLayer)layer;
        }

        /// <summary>
        /// Works like the one-argument overload, but a match also requires the layer's feature
        /// class to have the given shape type, so same-named point and line layers can be told
        /// apart.
        /// </summary>
        public static IFeatureLayer GetFirstFeatureLayerByName(string layerName, esriGeometryType geometryType)
        {
            IMxDocument MapDoc = ArcMap.Document;
            IMap map = MapDoc.FocusMap;
            ILayer layer;
            IEnumLayer enumlayer = map.get_Layers(null, true);
            layer = enumlayer.Next();

            while (layer != null)
            {
                // The && chain stops before FeatureClass is read for layers that are not feature
                // layers or whose name differs.
                if (layer is IFeatureLayer && layerName.ToLower() == layer.Name.ToLower() && ((IFeatureLayer)layer).FeatureClass.ShapeType == geometryType)
                {
                    return (IFeatureLayer)layer;
                }
                layer = enumlayer.Next();
            }

            return (IFeatureLayer)layer;
        }
        /// <summary>
        /// Collects every feature layer, nested ones included, whose shape type equals
        /// geometryType, keyed by layer name.
        /// </summary>
        public static IDictionary<string, IFeatureLayer> GetFeatureLayers(esriGeometryType geometryType)
        {
            IMxDocument MapDoc = ArcMap.Document;
            IMap map = MapDoc.FocusMap;
            ILayer layer;
            IEnumLayer enumlayer = map.get_Layers(null, true);
            IDictionary<string, IFeatureLayer> layers = new Dictionary<string, IFeatureLayer>();
            layer = enumlayer.Next();

            while (layer != null)
            {
                // Because layer names are the keys, only the first matching layer enumerated is
                // kept when two share a name; the ContainsKey test avoids the exception Add would
                // throw on a duplicate key.
                if (layer is IFeatureLayer && ((IFeatureLayer)layer).FeatureClass.ShapeType == geometryType && !layers.ContainsKey(layer.Name))
                {
                    layers.Add(layer.Name, (IFeatureLayer)layer);
                }
                layer = enumlayer.Next();
            }

            return layers;
        }

        /// <summary>
        /// Equivalent to the three-argument overload with checkGroupLayerOnly false, so a top-level
        /// non-group layer can also match by name alone.
        /// </summary>
        public static ILayer GetLayerHandleByLayerNameAndGroup(string TargetGroupName, string TargetLayerName)
        {
            return GetLayerHandleByLayerNameAndGroup(TargetGroupName, TargetLayerName, false);
        }

        /// <summary>
        /// Walks only the top-level layers and one level into each group layer. A child matches
        /// when its group's name equals TargetGroupName and its own name equals TargetLayerName. A
        /// top-level non-group layer matches on TargetLayerName alone unless checkGroupLayerOnly is
        /// true. The first match in map order is returned, or null if nothing matches.
        /// </summary>
        public static ILayer GetLayerHandleByLayerNameAndGroup(string TargetGroupName, string TargetLayerName, bool checkGroupLayerOnly)
        {
            IMxDocument MapDoc = ArcMap.Document;
            IMap map = MapDoc.FocusMap;
            for (int i = 0; i < map.LayerCount; i++)
            {
                ILayer layer = map.get_Layer(i);
                if (layer is IGroupLayer)
                {

                    string groupLayerName = layer.Name;
                    ICompositeLayer groupLayer = (ICompositeLayer)layer;
                    for (int j = 0; j < groupLayer.Count; j++)
                    {
                        ILayer groupLayerChildLayer = groupLayer.get_Layer(j);
                        string groupLayerChildLayerName = groupLayerChildLayer.Name;
                        // The group-name test sits inside the child loop, so children of every
                        // group are visited even when the group name differs. Groups nested below
                        // the first level are never searched.
                        if (TargetGroupName == groupLayerName && TargetLayerName == groupLayerChildLayerName)
                        {
                            return groupLayerChildLayer;
                        }
                    }
                }
                else if (!checkGroupLayerOnly)
                {
                    if (TargetLayerName == layer.Name)
                    {
                        return layer;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Removes layers whose data source path equals fileNameWithFullPath, ignoring case. It
        /// checks top-level feature and raster layers and the direct children of top-level group
        /// layers.
        /// </summary>
        public static void RemoveLayerFromMapByFilePath(string fileNameWithFullPath)
        {
            IMxDocument MapDoc = ArcMap.Document;
            IMap map = MapDoc.FocusMap;
            for (int i = 0; i < map.LayerCount; i++)
            {
                ILayer layer = map.get_Layer(i);
                // Inside a group, a matching child is deleted and the scan goes on. A top-level
                // match, by contrast, deletes one layer and returns.
                if (layer is IGroupLayer)
                {
                    string groupLayerName= layer.Name;
                    ICompositeLayer groupLayer = (ICompositeLayer)layer;
                    for(int j=0; j<groupLayer.Count; j++)
                    {
                        ILayer groupLayerChildLayer = groupLayer.get_Layer(j);
                        // Valid is checked first because a layer with a broken data source has no
                        // usable feature class to read the workspace from.
                        if (groupLayerChildLayer is IFeatureLayer && groupLayerChildLayer.Valid)
                        {
                            IFeatureLayer fLayer = (IFeatureLayer)groupLayerChildLayer;
                            IFeatureClass fc = fLayer.FeatureClass;
                            IDataset ds = (IDataset)fc;
                            IWorkspace workSpace = ds.Workspace;
                            string FullPath;
                            // The path is rebuilt as the workspace path, a backslash and the
                            // dataset name, with ".shp" appended only when the target ends in
                            // ".shp". For example, workspace "data" and dataset "roads" give
                            // "data\roads.shp" for target "data\roads.shp", while a geodatabase
                            // target "data\p.gdb\roads" is compared with "data\p.gdb\roads" as is.
                            if (fileNameWithFullPath.ToLower().EndsWith(".shp"))
                            {
                                FullPath = (workSpace.PathName + "\\" + ds.Name + ".shp");
                            }
                            else
                            {
                                FullPath = (workSpace.PathName + "\\" + ds.Name);

                            }

                            if (FullPath.ToLower() == fileNameWithFullPath.ToLower())
                            {
                                map.DeleteLayer(groupLayerChildLayer);
                            }
                        }
                        else if (groupLayerChildLayer is IRasterLayer)
                        {
                            IRasterLayer rLayer = (IRasterLayer)groupLayerChildLayer;
                            // Raster layers are compared by their FilePath directly, without
                            // rebuilding the path from a workspace.
                            if (rLayer.FilePath.ToLower() == fileNameWithFullPath.ToLower())
                            {
                                map.DeleteLayer(groupLayerChildLayer);
                            }
                        }
               
                    }
                }
                else if (layer is IFeatureLayer && layer.Valid)
                {
                    IFeatureLayer fLayer = (IFeatureLayer)layer;
                    IFeatureClass fc = fLayer.FeatureClass;
                    IDataset ds = (IDataset)fc;
                    IWorkspace workSpace = ds.Workspace;
                    string FullPath;
                    if (fileNameWithFullPath.ToLower().EndsWith(".shp"))
                    {
                        FullPath = (workSpace.PathName + "\\" + ds.Name + ".shp");
                    }
                    else
                    {
                        FullPath = (workSpace.PathName + "\\" + ds.Name);

                    }
                    
       
                    if ( FullPath.ToLower() == fileNameWithFullPath.ToLower() )
                    {
                        map.DeleteLayer(layer);
                        return;
                    }
                }
                else if (layer is IRasterLayer)
                {
                    IRasterLayer rLayer = (IRasterLayer)layer;
                    if (rLayer.FilePath.ToLower() == fileNameWithFullPath.ToLower())
                    {
                        map.DeleteLayer(layer);
                        return;
                    }
                }
            }
        }
            /// <summary>
            /// Creates a new empty group layer with the given name and adds it to the focus map. It
            /// does not look for an existing group of that name, so callers check with
            /// GetGroupLayerHandleByName first to avoid duplicates.
            /// </summary>
            public static void AddGroupLayer(string GroupLayerName)
        {
            IGroupLayer grouplayer;

            grouplayer = new GroupLayer();
            grouplayer.Name = GroupLayerName;
            IMxDocument MapDoc = ArcMap.Document;
            ESRI.ArcGIS.Carto.IMap map = MapDoc.FocusMap;
            IActiveView activeView = map as IActiveView;

            // activeView.FocusMap is the same map as map, reached through the IActiveView cast.
            activeView.FocusMap.AddLayer(grouplayer);
        }

        /// <summary>
        /// Returns the first top-level group layer whose name equals groupLayerName exactly. A
        /// same-named non-group layer is skipped and the search continues. Groups nested inside
        /// other groups are not found, and null is returned when nothing matches.
        /// </summary>
        public static IGroupLayer GetGroupLayerHandleByName (string groupLayerName)
        {
            IMxDocument MapDoc = ArcMap.Document;
            IMap map = MapDoc.FocusMap;
            IActiveView activeView = map as IActiveView;
            IGroupLayer returnLayer = null;
            for (int i = 0; i < activeView.FocusMap.LayerCount; i++)
            {
                ILayer tempLayer = activeView.FocusMap.get_Layer(i);
                if (tempLayer.Name == groupLayerName)
                {
                    if (tempLayer is IGroupLayer)
                    {
                        returnLayer = (IGroupLayer)tempLayer;
                        break;
                    }
                }
            }
            return returnLayer;
        }

        public static ILayer AddLayer(IFeatureClass inputFC)
        {
            IMxDocument MapDoc = ArcMap.Document;
            IMap map = MapDoc.FocusMap;
            IActiveView activeView = map as IActiveView;
            IFeatureLayer featureLayer;


            if (activeView == null)
            {
                return null;
            }

            IDataset ds;

            // If any layer at any depth already points at the same dataset full name, that layer
            // is returned and nothing is added. GetLayerByFullName returns null on no match, and
            // casting null yields null, which selects the creation branch.
            featureLayer = (IFeatureLayer)GetLayerByFullName(GeodatabaseHelper.GetFullName((IDataset)inputFC));
            if (featureLayer == null)
            {
                featureLayer = new FeatureLayer();
                ds = (IDataset)inputFC;
                featureLayer.FeatureClass = inputFC;
                // The new layer takes the dataset's name, which is what
                // GetLayerHandleByLayerNameAndGroup later matches against.
                featureLayer.Name = ds.Name;
                featureLayer.Visible = true;

                MapDoc.FocusMap.AddLayer(featureLayer);
                // UpdateContents refreshes the table of contents and Refresh redraws the view, so
                // the new layer appears at once.
                MapDoc.UpdateContents();
                activeView.Refresh();
            }

            return featureLayer;
        }

        /// <summary>
        /// Places a new layer for inputFC inside the top-level group named
        /// containingGroupLayerName, creating the group first if it is absent. Returns the new
        /// layer, or null when the group already holds a direct child with the dataset's name or
        /// the map is not an active view.
        /// </summary>
        public static IFeatureLayer AddLayer(IFeatureClass inputFC, string containingGroupLayerName)
        {
            IMxDocument MapDoc = ArcMap.Document;
            IMap map = MapDoc.FocusMap;
            IActiveView activeView = map as IActiveView;

            if (activeView == null)
            {
                return null;
            }

            // AddGroupLayer returns nothing, so the second lookup fetches the handle of the group
            // it just created.
            IGroupLayer groupLayer = GetGroupLayerHandleByName(containingGroupLayerName);

            if (groupLayer == null)
            {
                AddGroupLayer(containingGroupLayerName);
                groupLayer = GetGroupLayerHandleByName(containingGroupLayerName);
            }
            IDataset ds = (IDataset)inputFC;
            // checkGroupLayerOnly is true, so a top-level layer with the same name does not count
            // as present. The test is by dataset name only, so a same-named feature class from
            // another workspace is also treated as present.
            ILayer checkLayer = GetLayerHandleByLayerNameAndGroup(containingGroupLayerName, ds.Name, true);
            if (checkLayer == null)
            {
                IFeatureLayer inputLayer = new FeatureLayer();
                inputLayer.FeatureClass = inputFC;
                inputLayer.Name = ds.Name;
                inputLayer.Visible = true;

                groupLayer.Add(inputLayer);
                MapDoc.UpdateContents();
                activeView.Refresh();

                return inputLayer;
            }

            return null;
        }

        /// <summary>
        /// Raster counterpart of AddLayer(IFeatureClass). It reuses any layer with the same dataset
        /// full name, otherwise creates one from the dataset and adds it at top level. Unlike the
        /// feature version, it calls neither UpdateContents nor Refresh.
        /// </summary>
        public static IRasterLayer AddLayer(IRasterDataset inputRDS)
        {
            IMxDocument MapDoc = ArcMap.Document;
            IMap map = MapDoc.FocusMap;
            IActiveView activeView = map as IActiveView;

            if (activeView == null)
            {
                return null;
            }

            IDataset ds;
            IRasterLayer rasterLayer;

            rasterLayer = (IRasterLayer)GetLayerByFullName(GeodatabaseHelper.GetFullName((IDataset)inputRDS));
            if (rasterLayer == null)
            {
                ds = (IDataset)inputRDS;
                rasterLayer = new RasterLayer();
                rasterLayer.CreateFromDataset(inputRDS);
                // The name is set after CreateFromDataset so the layer is labelled with the
                // dataset name.
                rasterLayer.Name = ds.Name;
                rasterLayer.Visible = true;

                MapDoc.FocusMap.AddLayer(rasterLayer);
            }

            return rasterLayer;
        }

        /// <summary>
        /// Raster counterpart of the grouped AddLayer. It ensures the group exists and skips when a
        /// direct child already has the dataset's name. Otherwise it adds a new raster layer to the
        /// group and refreshes the contents and view. Returns the new layer, or null when skipped
        /// or when the map is not an active view.
        /// </summary>
        public static IRasterLayer AddLayer(IRasterDataset inputRDS, string containingGroupLayerName)
        {
            IMxDocument MapDoc = ArcMap.Document;
            IMap map = MapDoc.FocusMap;
            IActiveView activeView = map as IActiveView;

            if (activeView == null)
            {
                return null;
            }

            IGroupLayer groupLayer = GetGroupLayerHandleByName(containingGroupLayerName);
            if (groupLayer == null)
            {
                AddGroupLayer(containingGroupLayerName);
                groupLayer = GetGroupLayerHandleByName(containingGroupLayerName);
            }
            IDataset ds = (IDataset)inputRDS;
            ILayer checkLayer = GetLayerHandleByLayerNameAndGroup(containingGroupLayerName, ds.Name, true);
            if (checkLayer == null)
            {
                IRasterLayer inputLayer = new RasterLayer();
                inputLayer.CreateFromDataset(inputRDS);
                inputLayer.Name = ds.Name;
                inputLayer.Visible = true;


                groupLayer.Add(inputLayer);
                MapDoc.UpdateContents();
                activeView.Refresh();

                return inputLayer;
            }

            return null;

        }

        /// <summary>
        /// Opens the file geodatabase at filePath as a raster workspace. The workspace factory is
        /// created at run time from its ProgID through Activator.CreateInstance.
        /// </summary>
        public static IRasterWorkspaceEx OpenFileGDBWorkspace(string filePath)
        {

            Type factoryType = Type.GetTypeFromProgID("esriDataSourcesGDB.FileGDBWorkspaceFactory");
            IWorkspaceFactory workspaceFactory = (IWorkspaceFactory)Activator.CreateInstance(factoryType);
            // The second argument of OpenFromFile is a window handle; 0 supplies no parent window.
            IRasterWorkspaceEx workspace = (IRasterWorkspaceEx)workspaceFactory.OpenFromFile(filePath, 0);
            return workspace;
        }

        /// <summary>
        /// Opens the raster named RasterName in the file geodatabase at GDBFullPath and adds it as
        /// a new top-level layer. No existing layer is looked for, so each call adds another. The
        /// table of contents and view are not refreshed here.
        /// </summary>
        public static void AddRasterFromGDB(string GDBFullPath, string RasterName)
        {
            IMxDocument MapDoc = ArcMap.Document;
            IMap map = MapDoc.FocusMap;
            IActiveView activeView = map as IActiveView;

            if (activeView == null)
            {
                return;
            }

            IRasterWorkspaceEx workspace = OpenFileGDBWorkspace(GDBFullPath);

            IRasterDataset rasterDataset = workspace.OpenRasterDataset(RasterName);


 
            IRasterLayer rasterLayer = new RasterLayer();
            rasterLayer.CreateFromDataset(rasterDataset);
            rasterLayer.Visible = true;
            activeView.FocusMap.AddLayer(rasterLayer);
        }

        /// <summary>
        /// Adds the raster at the given path as a new layer inside the named top-level group,
        /// creating the group when absent. No check is made for an existing layer of the same
        /// raster, so repeated calls add duplicates.
        /// </summary>
        public static void AddRaster(string RasterFileNameWithFullPath, string containingGroupLayerName)
        {
            IMxDocument MapDoc = ArcMap.Document;
            IMap map = MapDoc.FocusMap;
            IActiveView activeView = map as IActiveView;

            if (activeView == null)
            {
                return;
            }

            IGroupLayer groupLayer = GetGroupLayerHandleByName(containingGroupLayerName);

            if (groupLayer == null)
            {
                AddGroupLayer(containingGroupLayerName);
                groupLayer = GetGroupLayerHandleByName(containingGroupLayerName);
            }
            
            IRasterDataset rasterDataset;
            // A path containing ".gdb\" (case-sensitive) is read as a raster inside a file
            // geodatabase: the directory part, as computed by PathHelper.GetDirectoryName, is
            // opened as the geodatabase, and the last path part is the dataset name. Otherwise the
            // folder is opened as a raster file workspace and the file name without extension is
            // the dataset, so "data\dem.tif" opens dataset "dem" in "data".
            if (RasterFileNameWithFullPath.Contains(".gdb\\"))
            {
                string gdbFullPath = PathHelper.GetDirectoryName(RasterFileNameWithFullPath);
                string rasterDatasetName = System.IO.Path.GetFileName(RasterFileNameWithFullPath);
                
                IRasterWorkspaceEx workspace120 = (IRasterWorkspaceEx)WorkspaceHelper.OpenFileGDBWorkspace(gdbFullPath);
                rasterDataset = workspace120.OpenRasterDataset(rasterDatasetName);
            }
            else 
            {
                IWorkspaceFactory workspaceFactory;
                workspaceFactory = new RasterWorkspaceFactory();
                IRasterWorkspace workspace;
                workspace = (IRasterWorkspace)workspaceFactory.OpenFromFile(System.IO.Path.GetDirectoryName(RasterFileNameWithFullPath), 0);
                rasterDataset = workspace.OpenRasterDataset(System.IO.Path.GetFileNameWithoutExtension(RasterFileNameWithFullPath));
            }

            IRasterLayer rasterLayer = new RasterLayer();
            rasterLayer.CreateFromDataset(rasterDataset);
            rasterLayer.Visible = true;
            groupLayer.Add(rasterLayer);
            MapDoc.UpdateContents();
            activeView.Refresh();
        }

        /// <summary>
        /// Same as the grouped AddRaster, except the layer goes straight onto the focus map and the
        /// table of contents and view are not refreshed.
        /// </summary>
        public static void AddRaster(string RasterFileNameWithFullPath)
        {
            IMxDocument MapDoc = ArcMap.Document;
            IMap map = MapDoc.FocusMap;
            IActiveView activeView = map as IActiveView;

            if (activeView == null)
            {
                return;
            }

            IRasterDataset rasterDataset;
            if (RasterFileNameWithFullPath.Contains(".gdb\\"))
            {
                string gdbFullPath = PathHelper.GetDirectoryName(RasterFileNameWithFullPath);
                string rasterDatasetName = System.IO.Path.GetFileName(RasterFileNameWithFullPath);
                
                IRasterWorkspaceEx workspace120 = (IRasterWorkspaceEx)WorkspaceHelper.OpenFileGDBWorkspace(gdbFullPath);
                rasterDataset = workspace120.OpenRasterDataset(rasterDatasetName);
            }
            else 
            {
                IWorkspaceFactory workspaceFactory;
                workspaceFactory = new RasterWorkspaceFactory();
                IRasterWorkspace workspace;
                workspace = (IRasterWorkspace)workspaceFactory.OpenFromFile(System.IO.Path.GetDirectoryName(RasterFileNameWithFullPath), 0);
                rasterDataset = workspace.OpenRasterDataset(System.IO.Path.GetFileNameWithoutExtension(RasterFileNameWithFullPath));
            }

            IRasterLayer rasterLayer = new RasterLayer();
            rasterLayer.CreateFromDataset(rasterDataset);
            rasterLayer.Visible = true;
            activeView.FocusMap.AddLayer(rasterLayer);
        }

        /// <summary>
        /// Redraws only the geography phase of the focus map. The null data and envelope arguments
        /// invalidate the whole visible extent.
        /// </summary>
        public static void RefreshMap()
        {
            IMxDocument MapDoc = ArcMap.Document;
            IMap map = MapDoc.FocusMap;
            IActiveView activeView = map as IActiveView;
            activeView.PartialRefresh(esriViewDrawPhase.esriViewGeography, null, null);
        }

        /// <summary>
        /// Deletes a file and swallows every exception, so callers can pass files that may not
        /// exist or may be locked without handling errors.
        /// </summary>
        public static void TryDeleteFile(string fileName)
        {
            try { System.IO.File.Delete(fileName); }
            catch (Exception) { }
        }

        /// <summary>
        /// Deletes the directory and everything under it (recursive true). Any exception is
        /// swallowed, so a failed or partial delete goes unreported.
        /// </summary>
        public static void TryDeleteDirectory(string directoryName)
        {
            try { System.IO.Directory.Delete(directoryName, true); ; }
            catch (Exception) { }
        }

        /// <summary>
        /// Deletes the shapefile at the given .shp path, and does nothing if that file does not
        /// exist. When the feature class opens, it is removed through IDataset.Delete, provided
        /// CanDelete allows it.
        /// </summary>
        public static void DeleteShapeFile(string shapefileFullFilepath)
            {
            if (System.IO.File.Exists(shapefileFullFilepath))
            {
                IWorkspaceFactory2 workspaceFactory = new ShapefileWorkspaceFactoryClass();
                IFeatureWorkspace workspace = (IFeatureWorkspace)
                    workspaceFactory.OpenFromFile(System.IO.Path.GetDirectoryName(shapefileFullFilepath), 0);

                IFeatureClass fc;
                try
                {
                    fc = workspace.OpenFeatureClass(System.IO.Path.GetFileNameWithoutExtension(shapefileFullFilepath)); //shapeFilename
                }
                catch (Exception)
                {
                    // Fallback used when the shapefile cannot be opened. The .shp and its .dbf,
                    // .prj, .shx, .sbn and .sbx companions are deleted directly, each failure is
                    // ignored, and the method returns.
                    TryDeleteFile(shapefileFullFilepath);
                    TryDeleteFile(System.IO.Path.GetDirectoryName(shapefileFullFilepath) + "\\" + System.IO.Path.GetFileNameWithoutExtension(shapefileFullFilepath) + ".dbf");
                    TryDeleteFile(System.IO.Path.GetDirectoryName(shapefileFullFilepath) + "\\" + System.IO.Path.GetFileNameWithoutExtension(shapefileFullFilepath) + ".prj");
                    TryDeleteFile(System.IO.Path.GetDirectoryName(shapefileFullFilepath) + "\\" + System.IO.Path.GetFileNameWithoutExtension(shapefileFullFilepath) + ".shx");
                    TryDeleteFile(System.IO.Path.GetDirectoryName(shapefileFullFilepath) + "\\" + System.IO.Path.GetFileNameWithoutExtension(shapefileFullFilepath) + ".sbn");
                    TryDeleteFile(System.IO.Path.GetDirectoryName(shapefileFullFilepath) + "\\" + System.IO.Path.GetFileNameWithoutExtension(shapefileFullFilepath) + ".sbx");
                    return;
                }
                IDataset ds = (IDataset)fc;
                // When CanDelete is false, the shapefile is left in place and no error is
                // reported.
                if (ds.CanDelete())
                {
                    ds.Delete();
                }
            }

        }

        /// <summary>
        /// Stops an open edit session on the workspace and saves its edits, because StopEditing
        /// receives true. Returns true whether or not a session was open.
        /// </summary>
        public static bool CheckIfInEditingSessionAndCloseIt(IFeatureWorkspace inputWS)
        {
            IWorkspaceEdit workspaceEdit = (IWorkspaceEdit)inputWS;
            if (workspaceEdit.IsBeingEdited())
            {
                workspaceEdit.StopEditing(true);
                return true;
            }

            return true;
        }

        /// <summary>
        /// Fills DGV with every row of the feature class as a plain table, with one grid column per
        /// field except the field named exactly "Shape". Existing columns and rows are cleared
        /// first.
        /// </summary>
        public static void OpenDBFTableinDataGridView(IFeatureClass damPointFC, DataGridView DGV)
        {
            IMxDocument MapDoc = ArcMap.Document;


            ITable TargetTable = (ITable)damPointFC;
            DGV.Columns.Clear();
            DGV.Rows.Clear();
            int shapeIndex = -1;
           

            for (int i = 0; i < TargetTable.Fields.FieldCount; i++)
            {

                IField fd = TargetTable.Fields.get_Field(i);
                // The comparison is exact, so a geometry field with any other name or casing is
                // shown as an ordinary column. shapeIndex stays -1 when no field is named "Shape",
                // and then every field is shown.
                if (fd.Name != "Shape")
                {
                    DGV.Columns.Add(fd.Name, fd.Name);
                }
                else
                {
                    shapeIndex = i;
                }
            }

            ICursor cursor = TargetTable.Search(null, false);
            IRow row = cursor.NextRow();
            while (row != null)
            {
                int index = DGV.Rows.Add();
                // tindex is the grid column and j is the table field; tindex advances only for
                // shown fields, which keeps cells aligned after the skipped shape column. For
                // example, fields FID, Shape and NAME give columns FID and NAME, and field 2 lands
                // in cell 1.
                int tindex = 0;
                for (int j = 0; j < row.Fields.FieldCount; j++)
                {
                    if (j != shapeIndex)
                    {
                        DGV.Rows[index].Cells[tindex].Value = row.get_Value(j);
                        tindex++;
                    }
                }
                row = cursor.NextRow();
            }
            MemoryHelper.ReleaseMemoryImmediately(cursor);
        }

        /// <summary>
        /// Runs whereClause against the table and returns a non-recycling cursor. The caller owns
        /// the cursor and releases it when done.
        /// </summary>
        public static ICursor PerformAttributeQuery(ITable table, string whereClause)
        {
            IQueryFilter queryFilter = new QueryFilterClass();
            queryFilter.WhereClause = whereClause;
            ICursor cursor = table.Search(queryFilter, false);
            return cursor;
        }

        //copy feature geometry from source shapfile to target shapefile,
        // WHICH ALREADY HAS ATTRIBUE FIELDS INPLACE
        //sourch->target
        //sourceShapeFileFullPath, targetShpFullPath
        public static void CopyGeometry(string SourceFullPath, string TargetFullPath, ISpatialReference StudySpatialReference)
        {
            // Nothing is copied when the source .shp is missing, or when the source and target
            // path strings are equal.
            if (System.IO.File.Exists(SourceFullPath))
            {
                if (SourceFullPath == TargetFullPath )
                {
                    return;
                }


                IWorkspaceFactory2 workspaceFactory = new ShapefileWorkspaceFactoryClass();
                IFeatureWorkspace workspaceStart = (IFeatureWorkspace)
                    workspaceFactory.OpenFromFile(System.IO.Path.GetDirectoryName(SourceFullPath), 0);
                IFeatureClass sourceFC = workspaceStart.OpenFeatureClass(System.IO.Path.GetFileNameWithoutExtension(SourceFullPath));


                IFeatureWorkspace workspaceEnd = (IFeatureWorkspace)
                   workspaceFactory.OpenFromFile(System.IO.Path.GetDirectoryName(TargetFullPath), 0);
                IFeatureClass targetFC = workspaceEnd.OpenFeatureClass(System.IO.Path.GetFileNameWithoutExtension(TargetFullPath));

                SpatialReferenceEnvironment srEnv = new SpatialReferenceEnvironmentClass();
                ISpatialReference outputCS = null;
                
                // Geometries are projected into StudySpatialReference when it is given, otherwise
                // into the projected coordinate system created from factory code 102009.
                if (StudySpatialReference == null)
                {
                    outputCS = srEnv.CreateProjectedCoordinateSystem(102009);
                }
                else
                {
                    outputCS = StudySpatialReference;
                }


                // Only shapes are written; each new row's attribute fields keep their default
                // values. The insert cursor buffers (true), so the Flush after the loop writes out
                // the features still held in the buffer.
                IFeatureCursor insertCur = targetFC.Insert(true);
                IFeatureCursor sourceCursor = sourceFC.Search(null, false);
                IFeature sourceFeature = sourceCursor.NextFeature();
                while (sourceFeature != null)
                {
                    // ShapeCopy returns a copy, so projecting it leaves the source feature's
                    // geometry unchanged.
                    IGeometry sourceFeatureKLine = sourceFeature.ShapeCopy;

                    IFeatureBuffer newFeature = targetFC.CreateFeatureBuffer();
                    sourceFeatureKLine.Project(outputCS);
                    newFeature.Shape = sourceFeatureKLine;

                    insertCur.InsertFeature(newFeature);
                    sourceFeature = sourceCursor.NextFeature();
                }

                insertCur.Flush();
                MemoryHelper.ReleaseMemoryImmediately(sourceCursor);
            }
        }

        //sourch->target
        public static void CopyGeometry(IFeatureClass sourceFC, IFeatureClass targetFC)
        {
            SpatialReferenceEnvironment srEnv = new SpatialReferenceEnvironmentClass();
            ISpatialReference outputCS = null;

            // Appends every source feature's shape to targetFC, projected into targetFC's own
            // spatial reference; attributes are not copied. Both cursors are released after the
            // Flush.
            outputCS = ((IGeoDataset)targetFC).SpatialReference;

            IFeatureCursor soureceCursor = sourceFC.Search(null, false);
            IFeature sourceFeature = soureceCursor.NextFeature();

            IFeatureCursor insertCur = targetFC.Insert(true);

            while (sourceFeature != null)
            {
                IGeometry sourceFeatureKLine = sourceFeature.ShapeCopy;
                IFeatureBuffer newFeature = targetFC.CreateFeatureBuffer();
                sourceFeatureKLine.Project(outputCS);
                newFeature.Shape = sourceFeatureKLine;

                insertCur.InsertFeature(newFeature);
                sourceFeature = soureceCursor.NextFeature();
            }

            insertCur.Flush();
            MemoryHelper.ReleaseMemoryImmediately(soureceCursor);
            MemoryHelper.ReleaseMemoryImmediately(insertCur);
        }


        /// <summary>
        /// copy data from columns from source table to target table.
        /// rows is build from <ID, columns>
        /// process steps:
        /// 1) grab source data
        /// 2) search target data for key ID
        /// 3) if found, set columns data, else insert new row, then set columns data
        /// </summary>
        public static void CopyColumn(ITable sourceTable, ITable targetTable, string ColumnName)
        {
            ICursor sourceCursor;
            IRow sourceRow;
            ICursor targetCursor = null;
            IRow targetRow;
            IQueryFilter queryFilter;
            
            int sourceFieldID = sourceTable.FindField(ColumnName);
            int targetFieldID = targetTable.FindField(ColumnName);
            targetCursor = null;

            queryFilter = new QueryFilterClass();

            sourceCursor = sourceTable.Search(null, false);
            sourceRow = sourceCursor.NextRow();
            while (sourceRow != null)
            {
                // Rows are paired by object ID: the target row whose OID equals the source row's
                // OID receives the value. For example, source OID 7 with value 3.5 updates target
                // OID 7. If target OID 7 is absent, the value goes to a new row from CreateRow,
                // whose OID is assigned by the table and need not be 7.
                queryFilter.WhereClause = targetTable.OIDFieldName + " = " + sourceRow.OID;
                targetCursor = targetTable.Search(queryFilter, false);
                targetRow = targetCursor.NextRow();
                if (targetRow == null)
                {
                    targetRow = targetTable.CreateRow();
                }
                targetRow.set_Value(targetFieldID, sourceRow.get_Value(sourceFieldID));
                // Store is called once per source row, so each copied value is its own write.
                targetRow.Store();
                sourceRow = sourceCursor.NextRow();
            }

            MemoryHelper.ReleaseMemoryImmediately(sourceCursor);
            MemoryHelper.ReleaseMemoryImmediately(targetCursor);
        }

        /// <summary>
        /// Returns the smaller of the mean cell width and height, read from the first band of the
        /// dataset behind the raster's first band. For example, cells of 30 by 25 give 25; when
        /// width and height are equal, X is returned.
        /// </summary>
        public static double GetRasterCellsize(IRaster inRaster)
        {
            IRasterBandCollection pRasterBandCol = (IRasterBandCollection)inRaster;
            IRasterBand pRasterband = pRasterBandCol.Item(0);
            IRasterDataset pQRDS = pRasterband.RasterDataset;

            pRasterBandCol = (IRasterBandCollection)pQRDS;
            pRasterband = pRasterBandCol.Item(0);
            IRasterProps pQRProps = (IRasterProps)pRasterband;

            double cellSize;
            if (pQRProps.MeanCellSize().X <= pQRProps.MeanCellSize().Y)
            {
                cellSize = pQRProps.MeanCellSize().X;
            }
            else
            {
                cellSize = pQRProps.MeanCellSize().Y;
            }
            return cellSize;
        }
        //dam-breach
        public static bool RemoveAllProjectsFromTOC()
        {
            // Deletes top-level composite layers holding the four fixed layer names tested below,
            // and top-level feature layers carrying one of those names. Always returns true.
            IMxDocument MapDoc = ArcMap.Document;
            IMap map = MapDoc.FocusMap;
            IActiveView activeView = map as IActiveView;
            ICompositeLayer tempGroupLayer = null;

            for (int i = 0; i < activeView.FocusMap.LayerCount; i++)
            {
                ILayer tLayer = activeView.FocusMap.get_Layer(i);
                if (tLayer is ICompositeLayer)
                {
                    tempGroupLayer = (ICompositeLayer)tLayer;
                    int LayerCount = 0;
                    for (int icC = 0; icC < tempGroupLayer.Count; icC++)
                    {
                        ILayer cLayer = tempGroupLayer.get_Layer(icC);

                        // Each direct child bearing one of the four names adds one to LayerCount,
                        // and the group is removed only when the count is exactly 4.
                        if (cLayer.Name == "S_RM_Dams_Pt" || cLayer.Name == "S_Dams_XS_Ln" || cLayer.Name == "S_US_Inundation_Ar" || cLayer.Name == "S_DS_River_Ln")
                        {
                            LayerCount++;
                        }
                    }
                    if (LayerCount == 4)
                    {
                        map.DeleteLayer((ILayer)tempGroupLayer);
                    }
                }
                else if (tLayer is IFeatureLayer)
                {
                    if (tLayer.Name == "S_RM_Dams_Pt" || tLayer.Name == "S_Dams_XS_Ln" || tLayer.Name == "S_US_Inundation_Ar" || tLayer.Name == "S_DS_River_Ln")
                    {
                        map.DeleteLayer(tLayer);
                    }
                }
                else
                {
                    continue;
                }
            }

            return true;
        }

        /// <summary>
        /// Deletes top-level composite layers named groupLayerName, together with their contents,
        /// and redraws the view after each deletion.
        /// </summary>
        public static void RemoveGroupLayerFromMAP(string groupLayerName)
        {
            IMxDocument MapDoc = ArcMap.Document;
            IMap map = MapDoc.FocusMap;
            IActiveView activeView = map as IActiveView;

            for (int i = 0; i < activeView.FocusMap.LayerCount; i++)
            {
                ILayer tLayer = activeView.FocusMap.get_Layer(i);
                if (tLayer is ICompositeLayer)
                {
                    if (tLayer.Name == groupLayerName)
                    {
                        map.DeleteLayer(tLayer);
                        activeView.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Picks StudySpatialReference when it is given, otherwise the map's current reference;
        /// only when both are null does it build the projected system from code 102009. So a
        /// supplied study reference replaces the map's reference even when the map already has one.
        /// Returns true after setting it, or shows a warning and returns false when the map's
        /// reference is locked.
        /// </summary>
        public static bool SetMapProjectionIfNull(ISpatialReference StudySpatialReference)
        {
            IMxDocument MapDoc = ArcMap.Document;
            IMap map = MapDoc.FocusMap;
            ISpatialReference outputCS = null;
            if (map.SpatialReference == null && StudySpatialReference == null)
            {

                SpatialReferenceEnvironment srEnv = new SpatialReferenceEnvironmentClass();
                outputCS = srEnv.CreateProjectedCoordinateSystem(102009);
            }
            else
            {
                outputCS = StudySpatialReference ?? map.SpatialReference;
            }


            if(!map.SpatialReferenceLocked)
            {
                map.SpatialReference = outputCS;
                return true;
            }
            else
            {
                MessageBox.Show("Failed to set map spatial reference to project spatial reference because"
                    + " map spatial reference is locked. "
                    + "Please make sure to stop edit session to continue.", "BRAROTRA GeoDamBreach Warning");
            }
            return false;
        }
        /// <summary>
        /// Returns the meters-per-unit of the Z coordinate unit in the named raster layer's spatial
        /// reference. Returns -9999 when that reference has no Z unit or reading it throws.
        /// </summary>
        public static double GetRasterLayerZUnitFactor(string RasterLayerName)
        {

            ArrayList TOCRasters = new ArrayList();

            IMxDocument MapDoc = ArcMap.Document;
            IMap map = MapDoc.FocusMap;
            IRasterLayer rasterLayer = null;


            // A name of the form "group::layer" splits on ':' into three parts with an empty
            // middle, e.g. "Terrain::dem" gives "Terrain", "", "dem", so parts 0 and 2 are the
            // group and the layer. A plain name is looked up with an empty group name. That
            // matches a top-level non-group layer by name, or a child of a group whose name is
            // empty.
            if (RasterLayerName.ToString().Contains("::"))
            {
                string[] parsedRListName = RasterLayerName.Split(':');
                rasterLayer = (IRasterLayer)GetLayerHandleByLayerNameAndGroup(parsedRListName[0], parsedRListName[2]);
            }
            else
            {
                rasterLayer = (IRasterLayer)GetLayerHandleByLayerNameAndGroup("", RasterLayerName);
            }

            ISpatialReference pSpatialRefernce = ((IGeoDataset)rasterLayer).SpatialReference;
            try
            {
                if (pSpatialRefernce.ZCoordinateUnit == null)
                {
                    return -9999;
                }
                else
                {
                    return pSpatialRefernce.ZCoordinateUnit.MetersPerUnit;
                }
            }
            catch
            {
                return -9999;
            }
        }

        /// <summary>
        /// Searches all layers, nested ones included, for one whose dataset full name equals
        /// fullName ignoring case, and returns it or null. The dataset is the layer itself when it
        /// implements IDataset, or else a TIN or terrain layer's dataset. Invalid layers are
        /// skipped.
        /// </summary>
        public static ILayer GetLayerByFullName(string fullName)
        {
            IMxDocument MapDoc = ArcMap.Document;
            IMap map = MapDoc.FocusMap;
            ILayer layer;
            IEnumLayer enumlayer = map.get_Layers(null, true);
            layer = enumlayer.Next();

            while (layer != null)
            {
                IDataset layerDataset = null;
                if ((layer) is IDataset  && (layer).Valid)
                {
                    layerDataset = (IDataset)(layer);
                }
                else if (layer is ITinLayer && (layer).Valid)
                {
                    layerDataset = ((ITinLayer)(layer)).Dataset as IDataset;
                }
                else if (layer is ITerrainLayer && (layer).Valid)
                {
                    layerDataset = ((ITerrainLayer)(layer)).Terrain as IDataset;
                }
                else
                {
                    layerDataset = null;
                }

                // The outer if has no braces and wraps only the inner if, so Next runs on every
                // pass whether or not a dataset was found.
                if (layerDataset  != null)
                if (fullName.ToLower() == GeodatabaseHelper.GetFullName(layerDataset).ToLower())
                    {
                        return layer;
                    }
                layer = enumlayer.Next();
            }

            // Reached only when the enumerator is exhausted, so the result is null.
            return layer;
        }

        /// <summary>
        /// Adds the table to the focus map's stand-alone tables unless one with the same dataset
        /// name is already there, then updates the table of contents. The name comparison is exact
        /// and case-sensitive.
        /// </summary>
        public static void AddStandAloneTable(IMxDocument mxDoc, ITable table)
        {
            IStandaloneTable pSTable;
            IDataset pDs = (IDataset)table;
            bool found = false;
            // instantiate the standalone table using the specified ITable interface.
            pSTable = new StandaloneTable();
            pSTable.Table = table;
            // get the map's stand-alone table collection
            IStandaloneTableCollection pMapSTables = (IStandaloneTableCollection)mxDoc.FocusMap;
            for (int i = 0; i < pMapSTables.StandaloneTableCount; i++)
            {
                if (pMapSTables.get_StandaloneTable(i).Name == pDs.Name)
                {
                    found = true;
                    break;
                }
            }

            // When a same-named table is found, the wrapper created above is not added and the
            // contents are left unchanged.
            if (!found)
            {
                pMapSTables.AddStandaloneTable(pSTable);
                mxDoc.UpdateContents();
            }
        }
    }
}
