/*
 * Opens, creates and inspects ArcGIS workspaces. Open helpers pick a workspace factory from a
 * path's extension or from SDE connection properties. Create helpers build file, Access or
 * in-memory geodatabases, optionally replacing an existing one. String helpers split a dataset
 * path into its workspace and feature dataset parts. StartEditingWorkspace and
 * StopEditingWorkspace are meant to be called as a pair around edits.
 */
namespace BradaVik.Helpers
{
    using System;
    using System.IO;

    using ESRI.ArcGIS.Geodatabase;
    using ESRI.ArcGIS.DataSourcesFile;
    using ESRI.ArcGIS.DataSourcesGDB;
    using ESRI.ArcGIS.DataSourcesRaster;
    using ESRI.ArcGIS.esriSystem;

    public static class WorkspaceHelper
    {
        /// <summary>
        /// Returns null for an empty or nonexistent path; otherwise a factory is chosen by the
        /// exact, case-sensitive extension, so "data.GDB" falls through to the raster factory.
        /// </summary>
        public static IWorkspace OpenRasterWorkspace(string path)
        {
            IWorkspace workspace = null;
            string extension = Path.GetExtension(path);

            if (string.IsNullOrEmpty(path))
                return null;
            if (!Directory.Exists(path) && !File.Exists(path))
                return null;

            IWorkspaceFactory2 wsFactory;

            if (extension == ".gdb")        // File Geodatabase
                wsFactory = new FileGDBWorkspaceFactoryClass();
            else if (extension == ".mdb")   // Access Database
                wsFactory = new AccessWorkspaceFactoryClass();
            else if (extension == ".sde")   // SDE Connection File
                wsFactory = new SdeWorkspaceFactoryClass();
            else    // All other workspace types are all treated as raster workspace.
                wsFactory = new RasterWorkspaceFactoryClass();

            // Zero is passed as the parent window handle; factory errors are not caught and reach
            // the caller.
            workspace = wsFactory.OpenFromFile(path, 0);
            return workspace;
        }

        /// <summary>
        /// Same checks as OpenRasterWorkspace, but unrecognised paths such as a plain folder are
        /// opened as shapefile workspaces.
        /// </summary>
        public static IWorkspace OpenFeatureWorkspace(string path)
        {
            IWorkspace workspace = null;
            string extension = Path.GetExtension(path);

            if (string.IsNullOrEmpty(path))
                return null;

            if (!Directory.Exists(path) && !File.Exists(path))
                return null;

            IWorkspaceFactory2 wsFactory;

            if (extension == ".gdb")        // File Geodatabase
                wsFactory = new FileGDBWorkspaceFactoryClass();
            else if (extension == ".mdb")   // Access Database
                wsFactory = new AccessWorkspaceFactoryClass();
            else if (extension == ".sde")   // SDE Connection File
                wsFactory = new SdeWorkspaceFactoryClass();
            else    // All other workspace types are all treated as shapefile workspace.
                wsFactory = new ShapefileWorkspaceFactoryClass();

            workspace = wsFactory.OpenFromFile(path, 0);
            return workspace;
        }

        /// <summary>
        /// Connects to SDE with the five given properties; any exception from Open is swallowed and
        /// turned into null, so callers cannot tell a bad password from an unreachable server.
        /// </summary>
        public static IWorkspace OpenSdeWorkspace(
            string instance, 
            string database, 
            string version, 
            string user, 
            string password)
        {
            IPropertySet2 propSet = new PropertySetClass();
            propSet.SetProperty("Instance", instance);
            propSet.SetProperty("Database", database);
            propSet.SetProperty("Version", version);
            propSet.SetProperty("User", user);
            propSet.SetProperty("Password", password);

            IWorkspaceFactory factory = new SdeWorkspaceFactoryClass();
            try
            {
                return factory.Open(propSet, 0);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Unlike the other open helpers, invalid input throws instead of returning null, and the
        /// path must be an existing directory, not a file.
        /// </summary>
        public static IWorkspace OpenTinWorkspace(string path)
        {
            if (path == null)
                throw new ArgumentNullException("path");
            if (path == "")
                throw new ArgumentException("Empty path.");
            if (!Directory.Exists(path))
                throw new ArgumentException(string.Format("{0}: No such directory exists.", path));

            IWorkspace workspace;

            try
            {
                IWorkspaceFactory factory = new TinWorkspaceFactoryClass();
                workspace = factory.OpenFromFile(path, 0);
            }
            catch
            {
                // Any factory failure is replaced by a generic Exception carrying only the path,
                // so the original message is not kept.
                throw new Exception(string.Format("{0}: Failed to open a TIN workspace.", path));
            }

            return workspace;
        }

        /// <summary>
        /// Returns null for an empty path; otherwise the directory and base name that PathHelper
        /// extracts are passed to the three-argument overload.
        /// </summary>
        public static IWorkspace CreateFileGdbWorkspace(string path, bool overwrite)
        {
            if (string.IsNullOrEmpty(path))
                return null;
            
            return WorkspaceHelper.CreateFileGdbWorkspace(
                PathHelper.GetDirectoryName(path),
                PathHelper.GetBaseName(path),
                overwrite);
        }

        /// <summary>
        /// Creates a Geodatabase workspace to write outputs to it.
        /// </summary>
        public static IWorkspace CreateFileGdbWorkspace(
            string directory,
            string name,
            bool overwrite)
        {
            IWorkspaceFactory wsf = null;
            IName wsName = null;

            /// Deal with file extension
            if (name.ToLower().EndsWith(".gdb"))
            {
                name = name.Substring(0, name.Length - 4);
            }

            string wsPath = null;
            wsPath = Path.Combine(directory, name
                + ".gdb");

            // An existing geodatabase folder is deleted recursively only when overwrite is true;
            // otherwise creation stops with an exception before the factory is called.
            if (Directory.Exists(wsPath))
            {
                if (overwrite)
                {
                    try
                    {
                        Directory.Delete(wsPath, true);
                    }
                    catch (Exception ex)
                    {
                        // Wraps the delete failure, such as a locked file, with the target path
                        // and the original message.
                        throw new Exception(wsPath + ": Failed to overwrite. "
                            + Environment.NewLine + ex.Message);
                    }
                }
                else
                {
                    throw new Exception(wsPath + ": Directory already exists.");
                }
            }

            // Create a file geodatabase
            wsf = new FileGDBWorkspaceFactoryClass();
            // Create returns a workspace name, and opening it gives the live workspace that is
            // returned.
            wsName = (IName)wsf.Create(directory, name, null, 0);

            return (IWorkspace)wsName.Open();
        }

        /// <summary>
        /// Returns null for an empty path; otherwise it delegates like the file geodatabase
        /// version, with PathHelper supplying the directory and base name.
        /// </summary>
        public static IWorkspace CreateAccessWorkspace(string path, bool overwrite)
        {
            if (string.IsNullOrEmpty(path))
                return null;

            return WorkspaceHelper.CreateAccessWorkspace(
                PathHelper.GetDirectoryName(path),
                PathHelper.GetBaseName(path),
                overwrite);
        }

        /// <summary>
        /// Creates a Access geodatabase workspace to write outputs to it.
        /// </summary>
        public static IWorkspace CreateAccessWorkspace(
            string directory,
            string name,
            bool overwrite)
        {
            IWorkspaceFactory wsf = null;
            IName wsName = null;

            /// Deal with file extension
            if (name.ToLower().EndsWith(".mdb"))
            {
                name = name.Substring(0, name.Length - 4);
            }

            // The existing .mdb file is looked for and deleted only when overwrite is true; with
            // overwrite false, an existing file is left for the factory's Create to handle.
            if (overwrite)
            {
                // Construct full directory name
                string wsPath = null;
                wsPath = Path.Combine(directory, name
                    + ".mdb");

                // Delete existing file
                if (File.Exists(wsPath))
                {
                    if (overwrite)
                    {
                        try
                        {
                            File.Delete(wsPath);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(wsPath + ": Failed to overwrite. "
                                + Environment.NewLine + ex.Message);
                        }
                    }
                    else
                    {
                        throw new Exception(wsPath + ": File already exists.");
                    }
                }
            }

            // Create an Access geodatabase
            wsf = new AccessWorkspaceFactoryClass();
            wsName = (IName)wsf.Create(directory, name, null, 0);

            return (IWorkspace)wsName.Open();
        }

        public static IWorkspace CreateInMemoryWorkspace(string name)
        {
            IWorkspaceFactory wsf = new InMemoryWorkspaceFactoryClass();
            // The in-memory factory is given an empty directory because the workspace has no
            // location on disk; only the name identifies it.
            IName wsName = (IName)wsf.Create("", name, null, 0);

            return (IWorkspace)wsName.Open();
        }

        /// <summary>
        /// Keeps the text after the last dot, so "gis.owner.Roads" gives "Roads". Names without a
        /// dot but containing "_sde_" in any case keep what follows its last occurrence, so
        /// "GIS_SDE_Roads" gives "Roads". Other names are returned unchanged.
        /// </summary>
        public static string GetDatasetBaseName(IDataset ds)
        {
            string baseName = null;

            baseName = ds.Name;
            if (baseName.Contains("."))
            {
                baseName = baseName.Substring(baseName.LastIndexOf(".") + 1);
            }
            else if (baseName.ToLower().Contains("_sde_"))
            {
                baseName = baseName.Substring(baseName.LastIndexOf("_sde_", StringComparison.OrdinalIgnoreCase) + 5);
            }
            return baseName;
        }        

        /// <summary>
        /// Starts editing the workspace if it is not being edited yet.
        /// </summary>
        /// <param name="workspace">Workspace to start editing.</param>
        /// <param name="withUndoRedo">True for undo/redo. Pass false to save memory when handling large amounts of data.</param>
        /// <returns>An IWorkspaceEdit instance on which start editing was called.</returns>
        public static IWorkspaceEdit StartEditingWorkspace(IWorkspace workspace, bool withUndoRedo)
        {
            IWorkspaceEdit workspaceEdit = (IWorkspaceEdit)workspace;
            // If editing is already active, neither a new session nor a new edit operation is
            // started, and the existing IWorkspaceEdit is returned as is.
            if (!workspaceEdit.IsBeingEdited())
            {
                workspaceEdit.StartEditing(withUndoRedo);
                workspaceEdit.StartEditOperation();
            }
            return workspaceEdit;
        }

        /// <summary>
        /// Stops editing the workspace if it is being edited.
        /// </summary>
        /// <param name="workspace">Workspace to stop editing.</param>
        /// <param name="saveEdits">True to save changes.</param>
        public static void StopEditingWorkspace(IWorkspace workspace, bool saveEdits)
        {
            // Change editing setting.
            IWorkspaceEdit workspaceEdit = (IWorkspaceEdit)workspace;
            if (workspaceEdit.IsBeingEdited())
            {
                // The edit operation is closed before the session is stopped, mirroring the order
                // used in StartEditingWorkspace.
                workspaceEdit.StopEditOperation();
                workspaceEdit.StopEditing(saveEdits);
            }
        }

        /// <summary>
        /// Gets what workspace a given pathname belongs to.
        /// </summary>
        /// <param name="path">Pathname to test.</param>
        /// <returns>Pathname to a workspace (e.g., shapefile, geodatabase)</returns>
        public static string GetWorkspacePath(string path)
        {
            // Matching is case-sensitive and uses the first occurrence. The .gdb check runs before
            // .mdb and .sde, so a path containing several of them resolves to the .gdb part.
            string workspacePath;

            // Currently supported: file geodatabase, personal geodatabase and SDE connection.
            // All other cases use the parent directory.
            if (path.Contains(".gdb"))             // File geodatabase
            {
                // Cuts the path just after ".gdb": "C:\\data\\a.gdb\\fd\\fc" gives
                // "C:\\data\\a.gdb".
                workspacePath = path.Substring(0, path.IndexOf(".gdb")) + ".gdb";
            }
            else if (path.Contains(".mdb"))        // Access geodatabase
            {
                workspacePath = path.Substring(0, path.IndexOf(".mdb")) + ".mdb";
            }
            else if (path.Contains(".sde"))        // SDE connection
            {
                workspacePath = path.Substring(0, path.IndexOf(".sde")) + ".sde";                
            }
            else
            {
                // Other paths map to their parent folder: "C:\\shp\\roads.shp" gives "C:\\shp".
                workspacePath = Path.GetDirectoryName(path);
            }
            return workspacePath;
        }

        /// <summary>
        /// Returns the first folder between the workspace and the dataset, or an empty string when
        /// the dataset sits directly in the workspace. Backslash is the only separator recognised.
        /// </summary>
        public static string GetFeatureDatasetName(string path)
        {
            string featDsName;
            string workspacePath = WorkspaceHelper.GetWorkspacePath(path);

            if (path.StartsWith(workspacePath + "\\"))
            {
                // For "C:\\data\\a.gdb\\fd\\fc" the remainder is "fd\\fc", which is cut at the
                // first backslash to give "fd".
                featDsName = path.Substring((workspacePath + "\\").Length);
                if (featDsName.Contains("\\"))
                {
                    featDsName = featDsName.Substring(0, featDsName.IndexOf("\\"));
                }
                else
                {
                    // A remainder without a backslash, such as "fc" or "roads.shp", is a dataset
                    // at the workspace root, so there is no feature dataset.
                    featDsName = "";
                }
            }
            else
            {
                featDsName = "";
            }
            return featDsName;
        }

        /// <summary>
        /// Opens a file geodatabase.
        /// </summary>
        /// <param name="filePath">File geodatabase path.</param>
        public static IWorkspace OpenFileGDBWorkspace(string filePath)
        {
            // No path or extension checks are made here; any failure from OpenFromFile reaches the
            // caller.
            FileGDBWorkspaceFactoryClass workspaceFactory = new FileGDBWorkspaceFactoryClass();
            IWorkspace workspace = workspaceFactory.OpenFromFile(filePath, 0);
            return workspace;
        }
    }

   
}
