/*
 * An ArcMap tool that turns a single map click into a new dam point. The click is converted to map
 * coordinates, projected into the study database's spatial reference, and stored as a feature
 * carrying the pending NID ID and name from StudyManager. A per-dam project is then built with its
 * own database copy and dam point, and registered with the study. Clicks do nothing unless
 * StudyManager holds a pending NID ID, which is cleared after every attempt. On failure, any
 * created feature is deleted and the error is logged and shown.
 */
using System;
using System.Windows.Forms;

using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Carto;
using BradaVik.Models;


namespace BradaVik
{
    public class AddDamPointArcGISAddin : ESRI.ArcGIS.Desktop.AddIns.Tool
    {
        public AddDamPointArcGISAddin()
        {
        }

        protected override void OnMouseDown(ESRI.ArcGIS.Desktop.AddIns.Tool.MouseEventArgs arg)
        {
            IFeature feature = null;
            try
            {
                // With no pending NID ID the click is ignored, and the finally block still runs
                // and sets the ID to null again.
                if (StudyManager.AddedDamPointProjectNIDID == null)
                    return;
                IPoint point = new PointClass();
                ESRI.ArcGIS.Framework.IApplication application = ArcMap.Application;
                IMxDocument document = ArcMap.Document;
                IMap map = document.FocusMap;
                point.SpatialReference = map.SpatialReference;

                point = ((IMxApplication)application).Display.DisplayTransformation.ToMapPoint(arg.X, arg.Y);
                ISpatialReference spatialReference = StudyManager.CurrentStudy.DatabaseService.SpatialReference;
                // Projecting makes the stored geometry match the study database's coordinates
                // rather than the map's display coordinates.
                point.Project(spatialReference);

                IFeatureClass featureClass = StudyManager.CurrentStudy.DatabaseService.OpenDamPointFeatureClass();
                feature = featureClass.CreateFeature();
                feature.Shape = point;
                int nidIDIndex = feature.Fields.FindField("NID_ID");
                feature.set_Value(nidIDIndex, StudyManager.AddedDamPointProjectNIDID); 
                int nameIndex = feature.Fields.FindField("NAME");
                feature.set_Value(nameIndex, StudyManager.AddedDamPointProjectName); 
                feature.Store();
                document.ActiveView.Refresh();

                StudyManager.CurrentStudy.DatabaseService.CreateDamPointDataTable();

                // the dam's project: its folders, preferences.xml, and its database (the study's, holding this dam only)
                ProjectModel project = new ProjectModel(StudyManager.CurrentStudy.StudyFolderPath, StudyManager.AddedDamPointProjectNIDID, StudyManager.AddedDamPointProjectName, new DamBreachDataService(), false, true, true);
                project.DatabaseService.CopyDatabase(System.IO.Path.Combine(project.GISDataFolderPath, "DamBreach.gdb"));
                // The same projected point is reused, so the project's dam point sits exactly
                // where the study feature was stored.
                project.DatabaseService.CreateDamPoint(project.NIDID, project.ProjectName, point, 0);
                project.UpdateDamPointInProjectXML(feature);
                StudyManager.CurrentStudy.Projects.AddProject(project.NIDID, project);

                // Clearing the current tool deactivates it, so a second click cannot add another
                // dam.
                application.CurrentTool = null;
            }
            catch (Exception ex)
            {
                StudyManager.LogService.Log(ex.Message);
                // The feature is non-null only once CreateFeature succeeded; deleting it keeps the
                // study layer from holding a dam whose project was never set up.
                if (feature != null)
                {
                    // A failed delete is logged separately, so the original error is still the one
                    // shown to the user.
                    try
                    {
                        feature.Delete();
                        ArcMap.Document.ActiveView.Refresh();
                    }
                    catch (Exception deleteEx)
                    {
                        StudyManager.LogService.Log(deleteEx.Message);
                    }
                }
                MessageBox.Show(ex.Message, "Add Dam", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                StudyManager.AddedDamPointProjectNIDID = null; // the NID ID handed over by Add Dam... adds one dam
            }
        }

        /// <summary>
        /// Double-click, mouse-move and update events take no action; only mouse-down adds a dam.
        /// </summary>
        protected override void OnDoubleClick()
        {
        }

        protected override void OnMouseMove(ESRI.ArcGIS.Desktop.AddIns.Tool.MouseEventArgs arg)
        {
        }

        protected override void OnUpdate()
        {
        }
    }
}
