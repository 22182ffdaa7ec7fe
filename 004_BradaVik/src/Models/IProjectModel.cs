/*
 * Describes one dam-breach project: its folder and file paths, dam and breach inputs, the active
 * scenario and DEM layer, and workflow status. It also covers operations that create folders,
 * import layers, copy SMPDBK files, and read or write project XML. Because it extends IDisposable,
 * every implementation must supply Dispose, so holders can release it with a using block.
 */
using System;
using System.Collections.Generic;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;

namespace BradaVik.Models
{
    public interface IProjectModel : IDisposable
    {
        string ProjectFolderPath { get; }
        string GISDataFolderPath { get; }
        string SMPDBKFolderPath { get; }
        string LossOfLifeFolderPath { get; }
        string LossOfLifeDsoFolderPath { get; }
        string EAPMappingFolderPath { get; }
        string EAPDevelopmentFolderPath { get; }
        string SMPDBKInputFilePath { get; }
        string SMPDBKOutputFilePath { get; }
        string NIDID { get; set; }
        string ProjectName { get; set; }
        string ModelType { get; set; }
        /// <summary>
        /// The inputs from here through MDXOutputLocation, elevations and discharge included, are
        /// typed as strings, so any arithmetic on them needs a parse first.
        /// </summary>
        string WaterSurfaceElevationAtPriorToBreach { get; set; }
        string HeightOfWaterAtTimeOfBreach { get; set; }
        string PeakBreachDischarge { get; set; }
        string NumberOfCrossSections { get; set; }
        string DamInputLatitude { get; set; }
        string DamInputLongitude { get; set; }
        string MDXOutputLocation { get; set; }
        DamBreachDataService DatabaseService { get; }
        IScenarioModel ActiveScenarioModel { get; set; }
        IScenariosModel GetScenariosModel();
        IList<string> ScenarioResults();
        IRasterLayer DemLayer { get; set; }
        string DemZUnit { get; set; }
        int RiskMapProductsCount(string scenarioID);
        bool LossOfLifeReadyToLaunch();
        bool LossOfLifeDocExist();
        bool LossOfLifeDsoDocExist();
        /// <summary>
        /// Workflow status comes in two forms: Check methods that return a WorkflowStatus, and
        /// settable properties that hold one.
        /// </summary>
        WorkflowModel.WorkflowStatus CheckEAPMappingStatus();
        WorkflowModel.WorkflowStatus CheckEAPDevelopmentStatus();
        WorkflowModel.WorkflowStatus EAPMappingStatus { get; set; }
        WorkflowModel.WorkflowStatus EAPDevelopmentStatus { get; set; }
        bool SMPDBKInputExists();
        IList<string> GetScenarios();
        void Delete();
        /// <summary>
        /// This overload's flags choose separately whether the cross-section XML, the SMPDBK input
        /// and the SMPDBK output are deleted.
        /// </summary>
        void Delete(bool deleteCrossSectionXML, bool deleteSmpdbkInput, bool deleteSmpbkOutput);
        void CopySMPDBKInput(string source);
        void CopySMPDBKOuput(string source);
        void CreateProjectDirectories();
        bool ImportRiverLayer();
        bool ImportCrossSectionLayer();
        bool ImportInundationLayer();
        void SaveProject(string SaveFileFullPath);
        void UpdateEAPPreferenceXML();
        void UpdateProjectXML();
        void ReadProjectXML();
        void UpdateDamPointInProjectXML();
        void UpdateDamPointInProjectXML(IFeature damPointF);
        void ActivateScenario(string scenaroiID);
    }
}
