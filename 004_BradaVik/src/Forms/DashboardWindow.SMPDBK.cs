using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using BradaVik.Events;
using BradaVik.Models;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace BradaVik.Forms
{
    // The SMPDBK dam-break run of the dashboard, for the current project and its active scenario: cross sections from
    // the DEM, simplification, input file, the SMPDBK program, its results on the cross sections, structures, inundation.
    public partial class DashboardWindow
    {
        #region SMPDBK
        private void uxSMPDBKParametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                new SMPDBKParametersWindow(SMPDBKProject()).ShowDialog(this);
            }
            catch (Exception ex)
            {
                OnProcessStatus(ex, new ProcessStatusEventArgs("SMPDBK Parameters", ProcessStatus.Failed, ex.Message));
            }
        }

        private void uxRunSMPDBKToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IProjectModel project = null;
            SMPDBKRunner runner = null;
            try
            {
                project = SMPDBKProject();
                OnProcessStatus(this, new ProcessStatusEventArgs("SMPDBK", ProcessStatus.Started, project.ActiveScenarioModel.ScenarID));
                Cursor = Cursors.WaitCursor;
                ArrayList xsCollection = RunSMPDBK(project, out runner);
                new XSVisualizer(xsCollection, project.ProjectFolderPath, false).Show(this);
                new RPVisualizer(xsCollection).Show(this);
                OnProcessStatus(this, new ProcessStatusEventArgs("SMPDBK", ProcessStatus.Completed, project.SMPDBKOutputFilePath));
            }
            catch (Exception ex)
            {
                OnProcessStatus(ex, new ProcessStatusEventArgs("SMPDBK", ProcessStatus.Failed, ex.Message));
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            if (runner == null)
            {
                return;
            }
            try
            {
                OnProcessStatus(this, new ProcessStatusEventArgs("Inundation", ProcessStatus.Completed,
                    runner.DelineateInundation(project, StudyManager.GetTemporaryOutputPath(), false)));
            }
            catch (Exception ex)
            {
                OnProcessStatus(ex, new ProcessStatusEventArgs("Inundation", ProcessStatus.Failed, ex.Message));
            }
        }

        // the loaded dam project, with its active scenario
        private IProjectModel SMPDBKProject()
        {
            if (CurrentProject.ActiveScenarioModel == null)
            {
                throw new Exception("The dam project " + CurrentProject.NIDID + " has no scenario; add one with Dam Project > Scenarios... first.");
            }
            return CurrentProject;
        }

        internal static ArrayList RunSMPDBK(IProjectModel project, out SMPDBKRunner runner)
        {
            IScenarioModel scenario = project.ActiveScenarioModel;
            DamBreachDataService dbService = project.DatabaseService;
            string[] demName = (scenario.DemName ?? "").Split(new string[] { "::" }, StringSplitOptions.None);
            project.DemLayer = (IRasterLayer)LayerManager.GetLayerHandleByLayerNameAndGroup(demName.Length > 1 ? demName[0] : "", demName[demName.Length - 1]);
            project.DemZUnit = scenario.DemZUnit;
            if (project.DemLayer == null)
            {
                throw new Exception("The scenario's DEM layer '" + scenario.DemName + "' is not in the map; choose one in SMPDBK > Parameters...");
            }

            IFeature river = dbService.OpenDsRiverFeatureClass().Search(null, false).NextFeature();
            IFeature damPoint = new DamPointsModel(dbService.OpenDamPointFeatureClass()).GetDamPointByID(project.NIDID);
            XmlDocument crossSectionsXml = new XmlDocument();
            if (File.Exists(Path.Combine(project.SMPDBKFolderPath, "CrossSections.xml")))
            {
                crossSectionsXml.Load(Path.Combine(project.SMPDBKFolderPath, "CrossSections.xml"));
            }

            // the cross sections' profiles from the DEM, their distance down the river (miles), ids and Manning's n
            ArrayList xsCollection = new ArrayList();
            IFeatureCursor xsCursor = dbService.OpenDamXSFeatureClass().Search(null, false);
            for (IFeature xsFeature = xsCursor.NextFeature(); xsFeature != null; xsFeature = xsCursor.NextFeature())
            {
                IPolyline xsLine = CrossSectionProcessor.SplitCrossSection(xsFeature.ShapeCopy, 10.0);
                CrossSectionModel xs = CrossSectionProcessor.SpotElevation(xsLine, project.DemLayer, CrossSectionProcessor.GetRasterZUnitFactor(scenario.DemZUnit));
                object xsId = xsFeature.get_Value(xsFeature.Fields.FindField(DamBreachDataService.XsIdFieldName));
                xs.ID = Convert.IsDBNull(xsId) ? xsFeature.OID : Convert.ToInt32(xsId);
                xs.XSGeometry = xsLine;
                xs.DistanceFromBreakPoint = CrossSectionProcessor.calculateCurveLength(damPoint, xsFeature, river);
                xs.ChannelManningsN = Convert.ToDouble(scenario.DefaultCrossSectionManningN);
                xs.OffChannelManningsN = Convert.ToDouble(scenario.InactiveManning);
                xs.AssignDepthOfInterest(Convert.ToDouble(scenario.DepthOfFlooding));
                XmlElement xsXml = (XmlElement)crossSectionsXml.SelectSingleNode("/CrossSections/CrossSection[@ID='" + xs.ID + "'][@ManningN]");
                if (xsXml != null)
                {
                    xs.ChannelManningsN = Convert.ToDouble(xsXml.GetAttribute("ManningN"));
                }
                xsCollection.Add(xs);

                xsFeature.set_Value(xsFeature.Fields.FindField(DamBreachDataService.XsIdFieldName), xs.ID.ToString());
                xsFeature.set_Value(xsFeature.Fields.FindField(DamBreachDataService.XsDamIdFieldName), project.NIDID);
                xsFeature.set_Value(xsFeature.Fields.FindField(DamBreachDataService.XsStreamStationFieldName), xs.DistanceFromBreakPoint);
                xsFeature.set_Value(xsFeature.Fields.FindField(DamBreachDataService.XsDsDistanceFieldName), xs.DistanceFromBreakPoint);
                xsFeature.Store();
            }
            xsCollection = CrossSectionProcessor.sortXSCollectionBasedOnDistanceFromDamBreakPoint(xsCollection);

            // a bridge or culvert kept in CrossSections.xml (XSVisualizer) is at its cross section's upstream neighbour
            for (int i = 1; i < xsCollection.Count; i++)
            {
                CrossSectionModel xs = (CrossSectionModel)xsCollection[i], upstreamXS = (CrossSectionModel)xsCollection[i - 1];
                XmlElement xsXml = (XmlElement)crossSectionsXml.SelectSingleNode("/CrossSections/CrossSection[@ID='" + xs.ID + "'][@StructureName or @OvertoppingElevation or RatingCurve]");
                if (xsXml != null)
                {
                    xs.Type = CrossSectionType.StructureDownstream;
                    upstreamXS.Type = CrossSectionType.StructureUpstream;
                    upstreamXS.StructureName = xsXml.GetAttribute("StructureName");
                    if (xsXml.HasAttribute("OvertoppingElevation"))
                    {
                        upstreamXS.DepthOfInterest = Convert.ToDouble(xsXml.GetAttribute("OvertoppingElevation")) - upstreamXS.MinimumElevation();
                    }
                }
            }

            SMPDBKInputModel smpdbkInput = new SMPDBKInputModel();
            smpdbkInput.DamName = project.ProjectName;
            smpdbkInput.RiverName = DamBreachDataService.DsRiverFCName;
            smpdbkInput.DamCrestElevation = Convert.ToDouble(scenario.PoolElevationAtBreach);
            smpdbkInput.BreachBottomElevation = Convert.ToDouble(scenario.FinalBreachBottomElevation);
            smpdbkInput.BreachWidth = GetValue(scenario.FinalBreachWidth);
            smpdbkInput.TimeOfBreachDevelop = GetValue(scenario.BreachDevelopTime);
            smpdbkInput.NonBreachFlow = Convert.ToDouble(scenario.NonBreachFlow);
            smpdbkInput.ReservoirVolume = scenario.ReservoirParameterSelection == "Surface Area" ? -9999 : GetValue(scenario.ReservoirVolume);
            smpdbkInput.ReservoirSurfaceArea = GetValue(scenario.ReservoirSurfaceArea);
            smpdbkInput.DamType = Convert.ToInt32(scenario.DamType);
            smpdbkInput.OffChannelManningsN = Convert.ToDouble(scenario.InactiveManning);
            smpdbkInput.ChannelManningsN = Convert.ToDouble(scenario.DefaultCrossSectionManningN);
            smpdbkInput.DepthOfFlooding = Convert.ToDouble(scenario.DepthOfFlooding);
            smpdbkInput.XSCollection = xsCollection;

            // simplify the cross sections for SMPDBK, less their inactive (ineffective flow) areas
            SMPDBKDataValidator.CheckCrossSectionCollectionMonotonicDecrease(true, smpdbkInput);
            IInactivePolygonModel inactivePolygonModel = new InactivePolygonModel(dbService.OpenInactiveAreaFeatureClass(), StudyManager.GraphicsLayerService);
            inactivePolygonModel.InitializeGraphicsLayer();
            XSSimplifier.SimplifyXSNWS(xsCollection, smpdbkInput.DamCrestElevation - smpdbkInput.BreachBottomElevation, 1.0, inactivePolygonModel, false);
            SMPDBKDataValidator.CheckTheNegativeSimplifiedXSWidth(true, smpdbkInput);

            Directory.CreateDirectory(project.SMPDBKFolderPath);
            SMPDBKInputFileCreator.createSMPDBKInputFile(project.SMPDBKInputFilePath, smpdbkInput);
            runner = new SMPDBKRunner(project, project.SMPDBKInputFilePath, xsCollection, scenario.DemName, scenario.DemZUnit);
            runner.RunSMPDBK();
            runner.ParseOutputToXSCollection();

            dbService.PopulateCrossSectionResults(scenario.ScenarID, project.NIDID, xsCollection);
            IStructurePointModel structurePointModel = new StructurePointModel(dbService.OpenStructurePointFeatureClass(), (IPolyline)river.ShapeCopy, xsCollection);
            structurePointModel.Populate();
            structurePointModel.AddLayer(project.NIDID);
            return xsCollection;
        }

        private static double GetValue(string parameter)
        {
            return string.IsNullOrEmpty(parameter) ? -9999 : Convert.ToDouble(parameter);
        }
        #endregion
    }
}
