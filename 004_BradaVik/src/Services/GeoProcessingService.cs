using System;
using ESRI.ArcGIS.Geoprocessing;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Framework;

namespace BradaVik.Services
{
    /// <summary>
    /// Wraps ArcGIS geoprocessing in three ways: filling and running a tool from the ArcToolbox
    /// extension, opening a tool's modal dialog, and running tools by name on a geoprocessor
    /// object. The field _gp is shared by SetEnvironmentValue and the four-argument Execute, so
    /// environment values set through the one stay on the geoprocessor for later calls of the
    /// other.
    /// </summary>
    public class GeoProcessingService : IGeoProcessingService
    {
        private readonly IApplication _arcMapApplication;
        private IGeoProcessor2 _gp;
        
        /// <summary>
        /// Takes the host application from the static ArcMap.Application, so this constructor needs
        /// a host where that is set; the other constructor lets the caller supply it.
        /// </summary>
        public GeoProcessingService()
        {
            _gp = new GeoProcessorClass();
            _arcMapApplication = ArcMap.Application;
        }

        public GeoProcessingService(IApplication arcMapApplication)
        {
            _arcMapApplication = arcMapApplication;
            _gp = new GeoProcessorClass();
        }

        /// <summary>
        /// Looks up the tool by name in the application's ArcToolbox and fills its parameters by
        /// position from the given values. The number of values must not exceed the tool's
        /// parameter count. Returns the messages from validation, which are then also passed to the
        /// run.
        /// </summary>
        public IGPMessages Execute(string gpToolName, params object[] @params)
        {
            IGPEnvironmentManager gpEnvMgr;
            IGPMessages gpMessages;
            IGPParameter3 gpParameter;
            IGPParameterEdit3 gpParameterEdit;
            IGPDataType gpDataType;
            IArray paramArray;

            ESRI.ArcGIS.esriSystem.UID guid =
                new ESRI.ArcGIS.esriSystem.UIDClass();
            // The UID holds the extension's ProgID; FindExtensionByCLSID returns a general
            // extension, hence the cast.
            guid.Value = "esriGeoprocessingUI.ArcToolboxExtension";
            ESRI.ArcGIS.GeoprocessingUI.IArcToolboxExtension arcToolboxExtension =
                (ESRI.ArcGIS.GeoprocessingUI.IArcToolboxExtension)
                _arcMapApplication.FindExtensionByCLSID(guid);
            ESRI.ArcGIS.GeoprocessingUI.IArcToolbox arcToolbox = arcToolboxExtension.ArcToolbox;

            IGPTool tool = arcToolbox.GetToolbyNameString(gpToolName);
            paramArray = tool.ParameterInfo;

            gpEnvMgr = new GPEnvironmentManagerClass();

            // Parameters past the number of given values keep what ParameterInfo already holds.
            for (int i = 0; i <= @params.Length - 1; i++)
            {
                gpParameter = (IGPParameter3)paramArray.get_Element(i);
                gpParameterEdit = (IGPParameterEdit3)gpParameter;
                gpDataType = gpParameter.DataType;
                // Each value goes through text and is parsed by that parameter's own data type;
                // for example, the integer 5 becomes "5" and the type builds its value from that.
                gpParameterEdit.Value = gpDataType.CreateValue(Convert.ToString(@params[i]));
            }

            // Validation and the run share one environment manager and one message object, so the
            // result holds messages from both steps.
            gpMessages = tool.Validate(paramArray, true, gpEnvMgr);
            tool.Execute(paramArray, null, gpEnvMgr, gpMessages);
            return gpMessages;


        }

        /// <summary>
        /// Shows the tool's modal dialog with the application window as its parent.
        /// </summary>
        public IArray Invoke(string gpToolName)
        {
            IGPMessages gpMessages;
            IGPParameter3 gpParameter;
            IArray paramArray;
            IGPValue gpValue;

            ESRI.ArcGIS.esriSystem.UID guid =
                new ESRI.ArcGIS.esriSystem.UIDClass();
            guid.Value = "esriGeoprocessingUI.ArcToolboxExtension";
            ESRI.ArcGIS.GeoprocessingUI.IArcToolboxExtension arcToolboxExtension =
                (ESRI.ArcGIS.GeoprocessingUI.IArcToolboxExtension)
                _arcMapApplication.FindExtensionByCLSID(guid);

            ESRI.ArcGIS.GeoprocessingUI.IArcToolbox2 arcToolbox =
                arcToolboxExtension.ArcToolbox as ESRI.ArcGIS.GeoprocessingUI.IArcToolbox2;

            IGPTool tool = arcToolbox.GetToolbyNameString(gpToolName);
            paramArray = tool.ParameterInfo;
            IGPEnvironmentManager m = new GPEnvironmentManagerClass();

            bool firstTime;
            arcToolbox.InvokeModalTool(_arcMapApplication.hWnd, tool, paramArray,
                                        true, out firstTime, out gpMessages);

            // The parameters are read from the tool again after the dialog closes, and that array
            // is returned.
            paramArray = tool.ParameterInfo;
            for (int i = 0; i <= paramArray.Count - 1; i++)
            {
                gpParameter = (IGPParameter3)paramArray.get_Element(i);
                gpValue = gpParameter.Value;

                if (!(gpValue == null))
                {
                    string val = gpValue.GetAsText();
                }

            }
            return paramArray;
        }

        /// <summary>
        /// Runs on a new geoprocessor with overwriting turned on, so values set through
        /// SetEnvironmentValue do not reach this run; returns only this run's messages.
        /// </summary>
        public IGPMessages RunGP(string toolName, ESRI.ArcGIS.esriSystem.IVariantArray vArr)
        {
            GeoProcessor GP = new GeoProcessorClass();
            IGeoProcessorResult gpResult = new GeoProcessorResultClass();
            GP.OverwriteOutput = true;
            GP.ClearMessages();
            gpResult = GP.Execute(toolName, vArr, null);

            return gpResult.GetResultMessages();
        }

        

        /// <summary>
        /// Each member's name is passed to the geoprocessor as text, so it must match the
        /// environment's name exactly.
        /// </summary>
        public enum Enviroments
        {
            newPrecision, autoCommit, XYResolution, XYDomain,
            scratchWorkspace, terrainMemoryUsage, MTolerance, compression,
            coincidentPoints, randomGenerator, outputCoordinateSystem, rasterStatistics,
            ZDomain, snapRaster, projectCompare, cartographicCoordinateSystem,
            configKeyword, outputZFlag, qualifiedFieldNames, tileSize, pyramid, referenceScale,
            extent, XYTolerance, tinSaveVersion, MDomain, spatialGrid1, cellSize, outputZValue,
            outputMFlag, geographicTransformations, spatialGrid2, ZResolution, mask, spatialGrid3,
            maintainSpatialIndex, workspace, MResolution, derivedPrecision, ZTolerance
        }

        public void SetEnvironmentValue(Enviroments env, object value)
        {
            // ToString gives the member's name; for example, Enviroments.workspace becomes
            // "workspace".
            _gp.SetEnvironmentValue(env.ToString(), value);
        }

        /// <summary>
        /// Adds the parameters in order to a variant array, runs the tool on the shared
        /// geoprocessor and returns the output opened from the result's return value.
        /// </summary>
        public Object Execute(string gpToolName, bool overWriteOutput, bool addToMap, params object[] parameters)
        {
            IVariantArray parameterArray = new VarArrayClass();

            object outputrm = null;
            object gpMessage = null;

            // These two flags stay set on _gp for later calls.
            _gp.OverwriteOutput = overWriteOutput;
            _gp.AddOutputsToMap = addToMap;

            for (int i = 0; i <= parameters.Length - 1; i++)
            {
                parameterArray.Add(parameters[i]);
            }

            try
            {
                IGeoProcessorResult2 result = (IGeoProcessorResult2)_gp.Execute(gpToolName, parameterArray, null);

                outputrm = _gp.Open(result.ReturnValue);

                _gp.GetMessages(ref gpMessage);

                return outputrm;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
