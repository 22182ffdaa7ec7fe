// Stand-in for ArcObjects (ArcGIS Desktop 10.x), namespace ESRI.ArcGIS.Geoprocessing: only the types and members the add-in calls.
using System;
using System.Collections.Generic;
using System.Linq;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.Geoprocessing
{
    public interface IGPEnvironmentManager
    {
    }

    public interface IGPParameter
    {
        IGPDataType DataType { get; }
        IGPValue Value { get; }
    }

    public interface IGPParameter3 : IGPParameter
    {
    }

    public interface IGPParameterEdit
    {
        IGPValue Value { set; }
    }

    public interface IGPParameterEdit3 : IGPParameterEdit
    {
    }

    public interface IGPTool
    {
        void Execute(IArray paramvalues, ITrackCancel TrackCancel, IGPEnvironmentManager envMgr, IGPMessages message);
        IArray ParameterInfo { get; }
        IGPMessages Validate(IArray paramvalues, bool updateValues, IGPEnvironmentManager envMgr);
    }

    public interface IGeoProcessor
    {
        bool AddOutputsToMap { get; set; }
        void ClearMessages();
        IGeoProcessorResult Execute(string Name, IVariantArray ValueArray, ITrackCancel TrackCancel);
        string GetMessages(ref object severity);
        object Open(object Value);
        bool OverwriteOutput { get; set; }
        void SetEnvironmentValue(string environmentName, object Value);
    }

    public interface IGeoProcessor2 : IGeoProcessor
    {
    }

    public interface IGeoProcessorResult
    {
        IGPMessages GetResultMessages();
        object ReturnValue { get; }
    }

    public interface IGeoProcessorResult2 : IGeoProcessorResult
    {
    }

    /// <summary>ArcObjects' GeoProcessor coclass: runs the named tool (GeoprocessingTools).</summary>
    public class GeoProcessor : IGeoProcessor2
    {
        private readonly List<string> _messages = new List<string>();

        public bool AddOutputsToMap { get; set; }
        public bool OverwriteOutput { get; set; }
        public void ClearMessages() { _messages.Clear(); }
        public void SetEnvironmentValue(string environmentName, object Value) { }

        public IGeoProcessorResult Execute(string Name, IVariantArray ValueArray, ITrackCancel TrackCancel)
        {
            GeoProcessorResultClass result = GeoprocessingTools.Run(Name, ((VarArrayClass)ValueArray).Items, OverwriteOutput);
            _messages.AddRange(result.Messages.Items.Select(m => m.Description));
            return result;
        }

        public string GetMessages(ref object severity) { return string.Join(Environment.NewLine, _messages); }
        public object Open(object Value) { return GeoprocessingTools.Open(Value); }
    }

    public class GeoProcessorClass : GeoProcessor
    {
    }

    public class GeoProcessorResultClass : IGeoProcessorResult2
    {
        internal readonly GPMessagesClass Messages = new GPMessagesClass();
        public object ReturnValue { get; internal set; }
        public IGPMessages GetResultMessages() { return Messages; }
    }

    public class GPEnvironmentManagerClass : IGPEnvironmentManager
    {
    }

    public class GPParameterClass : IGPParameter3, IGPParameterEdit3
    {
        public IGPDataType DataType { get; } = new GPDataTypeClass();
        public IGPValue Value { get; set; }
    }

    public class GPDataTypeClass : IGPDataType
    {
        public IGPValue CreateValue(string text) { return new GPValueClass(text); }
    }

    public class GPValueClass : IGPValue
    {
        private readonly string _text;
        public GPValueClass(string text) { _text = text; }
        public string GetAsText() { return _text; }
    }

    public class GPMessagesClass : IGPMessages
    {
        internal readonly List<GPMessageClass> Items = new List<GPMessageClass>();
        public int Count { get { return Items.Count; } }
        public IGPMessage GetMessage(int Index) { return Items[Index]; }
    }

    public class GPMessageClass : IGPMessage
    {
        internal bool Error;
        public string Description { get; internal set; }
        public bool IsError() { return Error; }
    }

    /// <summary>A tool of the toolbox: its parameters are set as text and it runs through GeoprocessingTools.</summary>
    public class GPToolClass : IGPTool
    {
        private readonly string _name;
        private readonly ArrayClass _parameters = new ArrayClass();

        public GPToolClass(string name)
        {
            _name = name;
            for (int i = 0; i < 16; i++) _parameters.Items.Add(new GPParameterClass());
        }

        public IArray ParameterInfo { get { return _parameters; } }
        public IGPMessages Validate(IArray paramvalues, bool updateValues, IGPEnvironmentManager envMgr) { return new GPMessagesClass(); }

        public void Execute(IArray paramvalues, ITrackCancel TrackCancel, IGPEnvironmentManager envMgr, IGPMessages message)
        {
            List<object> values = ((ArrayClass)paramvalues).Items.Select(p => ((GPParameterClass)p).Value).TakeWhile(v => v != null).Select(v => (object)v.GetAsText()).ToList();
            GeoProcessorResultClass result = GeoprocessingTools.Run(_name, values, true);
            if (message is GPMessagesClass) ((GPMessagesClass)message).Items.AddRange(result.Messages.Items);
        }
    }

    /// <summary>The geoprocessing tools: plain (report success, make nothing) except FeatureClassToGeodatabase_conversion,
    /// which copies the named feature classes into a geodatabase or feature dataset.</summary>
    public static class GeoprocessingTools
    {
        /// <summary>The names of the tools run so far, in order (what a caller asked of the plain tools).</summary>
        public static readonly List<string> Log = new List<string>();

        /// <summary>Raised with a tool's name and parameters as it runs: where a test supplies what a plain tool would
        /// have made (its output dataset), to follow it through the caller's code.</summary>
        public static event Action<string, IList<object>> Running;

        public static GeoProcessorResultClass Run(string name, IList<object> parameters, bool overwrite)
        {
            lock (Log) Log.Add(name + "(" + string.Join(", ", parameters) + ")");
            Action<string, IList<object>> running = Running;
            if (running != null) running(name, parameters);
            GeoProcessorResultClass result = new GeoProcessorResultClass();
            result.ReturnValue = parameters.Count > 0 ? parameters[parameters.Count - 1] : null;
            if (name == "FeatureClassToGeodatabase_conversion")
                CopyFeatureClasses(Convert.ToString(parameters[0]), Convert.ToString(parameters[1]), overwrite);
            result.Messages.Items.Add(new GPMessageClass { Description = "Executing: " + name });
            result.Messages.Items.Add(new GPMessageClass { Description = "Succeeded" });
            return result;
        }

        /// <summary>The dataset a catalog path names, or null.</summary>
        public static object Open(object value)
        {
            string path = value as string;
            if (string.IsNullOrEmpty(path)) return value;
            try
            {
                string ws, dataset, name;
                Split(path, out ws, out dataset, out name);
                if (name == null) return WorkspaceClass.OpenFolder(ws, false);
                WorkspaceClass w = WorkspaceClass.OpenFolder(ws, false);
                object t = w.FindTable(name);
                if (t != null) return t;
                return ((IRasterWorkspaceEx)w).OpenRasterDataset(name);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>A catalog path: workspace folder (up to ".gdb"/".mdb", else the parent folder), feature dataset, name.</summary>
        internal static void Split(string path, out string workspace, out string dataset, out string name)
        {
            string p = path.Replace('\\', '/').TrimEnd('/');
            int gdb = Math.Max(p.IndexOf(".gdb", StringComparison.OrdinalIgnoreCase), p.IndexOf(".mdb", StringComparison.OrdinalIgnoreCase));
            dataset = null;
            if (gdb < 0)
            {
                if (System.IO.Directory.Exists(p)) { workspace = p; name = null; return; }
                workspace = System.IO.Path.GetDirectoryName(p);
                name = System.IO.Path.GetFileName(p);
                return;
            }
            workspace = p.Substring(0, gdb + 4);
            string[] rest = p.Substring(gdb + 4).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            name = rest.Length == 0 ? null : rest[rest.Length - 1];
            if (rest.Length == 2) dataset = rest[0];
        }

        private static void CopyFeatureClasses(string inputs, string output, bool overwrite)
        {
            string outWs, outDataset, outName;
            Split(output, out outWs, out outDataset, out outName);
            WorkspaceClass target = WorkspaceClass.OpenFolder(outWs, false);
            FeatureDatasetClass fds = null;
            string datasetName = outDataset ?? outName;
            if (datasetName != null) fds = (FeatureDatasetClass)target.OpenFeatureDataset(datasetName);
            foreach (string input in inputs.Split(';').Select(s => s.Trim().Trim('\'')).Where(s => s != ""))
            {
                string inWs, inDataset, inName;
                Split(input, out inWs, out inDataset, out inName);
                FeatureClassClass source = (FeatureClassClass)WorkspaceClass.OpenFolder(inWs, false).OpenFeatureClass(inName);
                string name = source.Name;
                if (target.FindTable(name) != null)
                {
                    if (overwrite) target.Forget(target.FindTable(name));
                    else for (int i = 1; target.FindTable(name) != null; i++) name = source.Name + "_" + i;
                }
                FieldsClass fields = new FieldsClass(source.FieldList.Select(f => f.Copy()).ToList());
                FeatureClassClass copy = target.CreateFeatureClass(name, fields, source.ShapeFieldName, fds);
                if (fds == null) copy.AlterSpatialReference(source.SpatialReference);
                copy.AliasName = source.AliasName;
                IFeatureCursor insert = copy.Insert(true);
                IFeatureCursor rows = source.Search(null, false);
                for (IFeature f = rows.NextFeature(); f != null; f = rows.NextFeature())
                {
                    IFeatureBuffer b = copy.CreateFeatureBuffer();
                    for (int i = 0; i < source.FieldList.Count; i++)
                    {
                        FieldClass field = source.FieldList[i];
                        if (field.Type == esriFieldType.esriFieldTypeOID) continue;
                        if (field.Type == esriFieldType.esriFieldTypeGeometry) { if (f.Shape != null) b.Shape = f.Shape; }
                        else b.set_Value(copy.FindField(field.Name), f.get_Value(i));
                    }
                    insert.InsertFeature(b);
                }
                insert.Flush();
            }
        }
    }
}
