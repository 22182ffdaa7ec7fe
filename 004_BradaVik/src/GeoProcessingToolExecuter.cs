using System;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geoprocessing;
using ESRI.ArcGIS.Geoprocessor;

namespace BradaVik
{
    public class GeoProcessingToolExecuter
    {
        private Geoprocessor _gp;

        /// <summary>
        /// Initialize geoprocessor 
        /// </summary>
        public GeoProcessingToolExecuter()
        {
            _gp = new Geoprocessor();
        }

        /// <summary>
        /// Initialize geoprocessor with specified env setting.
        /// </summary>
        /// <param name="demPath"></param>
        public GeoProcessingToolExecuter(string demPath)
        {
            _gp = new Geoprocessor();
            _gp.SetEnvironmentValue("snapRaster", demPath);
        }


        /// <summary>
        /// Executes a GeoProcessing tool with the specified parameters.
        /// </summary>
        /// <param name="gpToolName">Name of the GeoProcessing tool for executing.</param>
        /// <param name="overWriteOutput">True if the GP tool should overwrite the parameter.</param>
        /// <param name="params">Parameters for executing the GP tool.</param>
        /// <returns>Output of the executed GP tool.</returns>
        public object Execute(string gpToolName, bool overWriteOutput, params object[] @params)
        {
            IVariantArray parameters = new VarArrayClass();
            object result = null;
            object messages = null;
            _gp.OverwriteOutput = overWriteOutput;

            for (int i = 0; i < @params.Length; i++)
            {
                parameters.Add(Convert.ToString(@params[i]));
            }
            try
            {
                IGeoProcessorResult2 gpResult2 =
                    (IGeoProcessorResult2)_gp.Execute(gpToolName, parameters, null);
                result = _gp.Open(gpResult2.ReturnValue);
                _gp.GetMessages(ref messages);
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Executes a GeoProcessing tool with the specified parameters.
        /// </summary>
        /// <param name="gpToolName">Name of the GeoProcessing tool for executing.</param>
        /// <param name="overWriteOutput">True if the GP tool should overwrite the parameter.</param>
        /// <param name="params">Parameters for executing the GP tool.</param>
        /// <returns>Output of the executed GP tool.</returns>
        public object ExecuteArryTypeParam(string gpToolName, bool overWriteOutput, params object[] @params)
        {
            IVariantArray parameters = new VarArrayClass();
            object result = null;
            object messages = null;
            _gp.OverwriteOutput = overWriteOutput;

            for (int i = 0; i < @params.Length; i++)
            {
                Type paramType = @params[i].GetType();
                if (paramType.IsArray)
                {
                    IGPParameter gpParam = new GPParameterClass();
                    parameters.Add(@params[i]);
                }
                else
                {
                    parameters.Add(Convert.ToString(@params[i]));
                }
            }
            try
            {
                IGeoProcessorResult2 gpResult2 =
                    (IGeoProcessorResult2)_gp.Execute(gpToolName, parameters, null);
                result = _gp.Open(gpResult2.ReturnValue);
                _gp.GetMessages(ref messages);
                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
