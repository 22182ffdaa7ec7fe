// Stand-in for ArcObjects (ArcGIS Desktop 10.x), namespace ESRI.ArcGIS.Geoprocessor: only the types and members the add-in calls.
using System;
using System.Collections.Generic;
using System.Linq;
using ESRI.ArcGIS.Geoprocessing;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.Geoprocessor
{
    /// <summary>The managed Geoprocessor: runs the named tool (ESRI.ArcGIS.Geoprocessing.GeoprocessingTools).</summary>
    public class Geoprocessor
    {
        private readonly List<string> _messages = new List<string>();
        private string _snapRaster;

        public bool OverwriteOutput { get; set; }
        public void SetEnvironmentValue(string environmentName, object value) { if (environmentName == "snapRaster") _snapRaster = Convert.ToString(value); }

        public object Execute(string name, IVariantArray parameters, ITrackCancel trackCancel)
        {
            GeoProcessorResultClass result = GeoprocessingTools.Run(name, ((VarArrayClass)parameters).Items, OverwriteOutput, _snapRaster);
            _messages.AddRange(result.Messages.Items.Select(m => m.Description));
            return result;
        }

        public string GetMessages(ref object severity) { return string.Join(Environment.NewLine, _messages); }
        public object Open(object value) { return GeoprocessingTools.Open(value); }
    }
}
