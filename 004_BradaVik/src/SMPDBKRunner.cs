#region namespaces

using System;
using System.Diagnostics;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Carto;
using System.Collections;
using System.IO;
using BradaVik.Helpers;
using BradaVik.Models;
using BradaVik;

#endregion

namespace BradaVik
{
    internal class SMPDBKRunner
    {
        #region  Class Members

        public const string TemporaryFolderPreFix = "GDB";

        //Private fields
        private string _inputFilePath;//SMPDBK input file path
        private string _outputFilePath;//Output file path created by SMPDBK runner
        private string _demLayerName;//DEM layer name seleted by user
        private ArrayList _xsCollection;//XSs collection to produce the TIN surface
        private string _projectFolderPath;//Full path to current project
        private string _rasterLayerZUnitName;//The ZUnit of DEM
        private IProjectModel _activeProject;
        private string _tempOutputPath;
        private IGeoDataset _floodplainGridDataset;
        private ArrayList _simulationResultArray;//It stores the result from function SMPDBKOutputFileParser.ParseOutputFile().

        private double _reservoirVolume; //reservoir volume
        private double _nonbreachFlow; //nonbreachflow
        private double _timeOfDamFailure;//time of dam breach

        public IGeoDataset FloodplainGridDataset
        {
            get { return _floodplainGridDataset; }
        }

        public ArrayList SimulationResultArray
        {
            get { return _simulationResultArray; }
        }

        public double ReservoirVolume
        {
            get { return _reservoirVolume; }
        }
        public double NonbreachFlow
        {
            get { return _nonbreachFlow; }
        }
        public double TimeOfDamFailure
        {
            get { return _timeOfDamFailure; }
        }
        #endregion

        #region Constructor, Destructor and Initialized method

        public string TempOutputPath()
        {
            return _tempOutputPath;
        }
        /// <summary>
        /// Constructor of the SMPDBKRunner
        /// </summary>
        /// <param name="projectFolderPath"></param>
        /// <param name="smpdbkInputFileName"></param>
        /// <param name="xsCollection"></param>
        /// <param name="demLayerName"></param>
        /// <param name="rasterLayerZUnitName"></param>
        public SMPDBKRunner(IProjectModel activeProject, string smpdbkInputFileName, ArrayList xsCollection, string demLayerName, string rasterLayerZUnitName)
        {
            _activeProject = activeProject;
            _projectFolderPath = activeProject.ProjectFolderPath;
            if (!StudyManager.IsNewApproach)
            {
                _inputFilePath = smpdbkInputFileName; // the file path shows like: ~~\ProjectName\SMPDBK\smpdbk_input.txt
            }
            else
            {
                _inputFilePath = Path.GetTempPath() + "DamBreachSmpdbkInput" + System.DateTime.Now.ToString("MMddhhmmss") + ".tmp";
                File.Copy(Path.Combine(_projectFolderPath, "SMPDBK", "smpdbk_input.txt"), _inputFilePath, true);
            }

            _activeProject = activeProject;
            _demLayerName = demLayerName;
            _xsCollection = xsCollection;
            _rasterLayerZUnitName = rasterLayerZUnitName;
        }
        #endregion

        #region "Public methods"

        /// <summary>
        /// This method will run the SMPDBK program external executable
        /// </summary>
        public void RunSMPDBK()
        {
            //Create a temporary file for sdbj_new.exe output
            _outputFilePath = Path.GetTempFileName();

            ProcessStartInfo pt = new ProcessStartInfo();
            pt.CreateNoWindow = false;
            pt.UseShellExecute = false;

            pt.WindowStyle = ProcessWindowStyle.Normal;

            pt.FileName = Path.Combine(StudyManager.ResourcesPath, "sdbj_new.exe");
            pt.Arguments = "\"" + _outputFilePath + "\" \"" + _inputFilePath + "\"";

            //Begin to configurate the test util.
            pt.RedirectStandardOutput = true;
            using (Process process = Process.Start(pt))
            {
                using (StreamWriter sw = new StreamWriter(Path.Combine(StudyManager.ResourcesPath, "RunOutput.txt")))
                {
                    using (StreamReader reader = process.StandardOutput)
                    {
                        string result = reader.ReadToEnd();
                        sw.WriteLine(result);
                        sw.WriteLine(pt.Arguments);
                        sw.WriteLine("outputfile: " + _outputFilePath);
                        sw.WriteLine("inputfile: " + _inputFilePath);
                    }
                }
            
                process.WaitForExit();
            }

            _activeProject.Delete(false, true, true);
            _activeProject.CopySMPDBKInput(_inputFilePath);
            _activeProject.CopySMPDBKOuput(_outputFilePath);
        }
        /// <summary>
        /// This method will parse the output of the SMPDBK into X-Section Collection
        /// </summary>
       public void ParseOutputToXSCollection()
        {
            _simulationResultArray = SMPDBKOutputFileParser.ParseOutputFile(_outputFilePath, out _reservoirVolume,out _nonbreachFlow,out _timeOfDamFailure);

            PostProcessor.updateXSWithSMPDBKOutput(_xsCollection, _simulationResultArray);

            //Add calculation to compare tool output and internal water surface elevation
            SMPDBKOutputFileParser.IntegrateRatingCurve(_xsCollection, _projectFolderPath, _reservoirVolume, _nonbreachFlow, _timeOfDamFailure);

            //Make adjustment to flood depth by comparing output and hand calculation results
            SMPDBKOutputFileParser.AdjustFloodDepth(_xsCollection);
        }
        /// <summary>
        /// This method will create the floodplain
        /// </summary>
        public string DelineateInundation(IProjectModel project, string temporaryOutputPath, bool smoothInundationPolygon)
        {
            IRasterLayer rasterElevation = null;
            rasterElevation = GetElevationLayerByName();

            LayerManager.GetRasterCellsize(rasterElevation.Raster);

            if (Directory.Exists(temporaryOutputPath) == false)
                Directory.CreateDirectory(temporaryOutputPath);//generate the TIN surface from XSs
            string tinProduced = PostProcessor.CreateFloodElevationTIN(_xsCollection, _rasterLayerZUnitName, temporaryOutputPath);
            string rasterCreateFromTIN = PostProcessor.ConvertTINToRaster(rasterElevation.FilePath, tinProduced,
                LayerManager.GetRasterCellsize(rasterElevation.Raster), temporaryOutputPath);//Convert the TIN into a Grid          
            string elevationGrid = rasterElevation.FilePath;       
            _floodplainGridDataset = PostProcessor.CalculateFloodplain(project, rasterCreateFromTIN, elevationGrid, temporaryOutputPath, smoothInundationPolygon);

            LayerManager.RemoveLayerFromMap(rasterCreateFromTIN);

            // add floodplain layer to the map
            string scenarioStr = Path.GetFileName(_projectFolderPath);
            LayerManager.AddLayer(project.DatabaseService.OpenDSInundationArFeatureClass(), scenarioStr);           
            // refresh map
            LayerManager.RefreshMap();

            return "Floodplain is successfully created.";
        }
        #endregion

        #region Private methods
        /// <summary>
        /// This function used to get a Elevation layer by its name from Model
        /// </summary>
        /// <returns></returns>
        private IRasterLayer GetElevationLayerByName()
        {
            IRasterLayer rasterElevation = null;
            object rasterItem = _demLayerName;
            if ((rasterItem.ToString().Contains("::")))
            {
                string[] rasterVal = rasterItem.ToString().Split(':');
                rasterElevation = (IRasterLayer)LayerManager.GetLayerHandleByLayerNameAndGroup(rasterVal[0], rasterVal[2]);
            }
            else
            {
                rasterElevation = (IRasterLayer)LayerManager.GetLayerHandleByLayerNameAndGroup("", rasterItem.ToString());
            }
            return rasterElevation;
        }
        #endregion
    }
}
