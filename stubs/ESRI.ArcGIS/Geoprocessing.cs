// Stand-in for ArcObjects (ArcGIS Desktop 10.x), namespace ESRI.ArcGIS.Geoprocessing: only the types and members the add-in calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.esriSystem;
using NetTopologySuite.Algorithm.Locate;
using NetTopologySuite.Geometries;
using NetTopologySuite.Operation.Union;
using NGeometry = NetTopologySuite.Geometries.Geometry;
using NCoordinate = NetTopologySuite.Geometries.Coordinate;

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

    /// <summary>The geoprocessing tools: plain (report success, make nothing) except those the add-in's jobs need:
    /// FeatureClassToGeodatabase_conversion (copies the named feature classes into a geodatabase or feature dataset),
    /// TinRaster, Union_analysis and ZonalStatisticsAsTable_sa. Inputs are layers of the map by name, or paths.</summary>
    public static class GeoprocessingTools
    {
        public static GeoProcessorResultClass Run(string name, IList<object> parameters, bool overwrite, string snapRaster = null)
        {
            GeoProcessorResultClass result = new GeoProcessorResultClass();
            result.ReturnValue = parameters.Count > 0 ? parameters[parameters.Count - 1] : null;
            string[] p = parameters.Select(v => Convert.ToString(v)).ToArray();
            if (name == "FeatureClassToGeodatabase_conversion")
                CopyFeatureClasses(p[0], p[1], overwrite);
            else if (name == "TinRaster")
                SaveGrid(TinClass.Read(p[0]).ToGrid(double.Parse(p[4].Split(' ').Last()), snapRaster == null ? null : Grid(snapRaster)), p[1], overwrite);
            else if (name == "Union_analysis")
                Union(p[0].Split(';').Select(s => Regex.Replace(s.Trim(), @"\s+(#|\d+)$", "").Trim('\'')).Select(FeatureClass).ToList(), p[1], overwrite);
            else if (name == "ZonalStatisticsAsTable_sa")
                ZonalStatistics(FeatureClass(p[0]), p[1], Grid(p[2]), p[3], p.Length > 5 ? p[5] : "ALL", overwrite);
            result.Messages.Items.Add(new GPMessageClass { Description = "Executing: " + name });
            result.Messages.Items.Add(new GPMessageClass { Description = "Succeeded" });
            return result;
        }

        private static ILayer Layer(string name)
        {
            IEnumLayer layers = ((IMxDocument)MxApplicationClass.Current.Document).FocusMap.get_Layers(null, true);
            for (ILayer l = layers.Next(); l != null; l = layers.Next())
                if (l.Name == name) return l;
            return null;
        }

        private static FeatureClassClass FeatureClass(string name)
        {
            IFeatureLayer layer = (MxApplicationClass.Current == null ? null : Layer(name)) as IFeatureLayer;
            return (FeatureClassClass)(layer != null ? layer.FeatureClass : Open(name) ?? throw new COMException("ERROR 000732: Dataset " + name + " does not exist."));
        }

        private static AsciiGrid Grid(string name)
        {
            IRasterLayer layer = (MxApplicationClass.Current == null ? null : Layer(name)) as IRasterLayer;
            if (layer != null) return SpatialAnalyst.RasterMathOpsClass.GridOf((IGeoDataset)layer.Raster);
            return File.Exists(name) ? AsciiGrid.Read(name) : SpatialAnalyst.RasterMathOpsClass.GridOf((IGeoDataset)Open(name) ?? throw new COMException("ERROR 000732: Raster " + name + " does not exist."));
        }

        /// <summary>The output's workspace folder (made a shapefile folder unless a geodatabase) with its old dataset of that name gone.</summary>
        private static WorkspaceClass Output(string path, bool overwrite, out string name)
        {
            string ws, dataset;
            Split(path, out ws, out dataset, out name);
            WorkspaceClass w = WorkspaceClass.OpenFolder(ws, !Regex.IsMatch(ws, @"\.[gm]db$", RegexOptions.IgnoreCase));
            name = WorkspaceClass.BaseName(name);
            if (w.FindTable(name) != null && overwrite) w.Forget(w.FindTable(name));
            return w;
        }

        private static void SaveGrid(AsciiGrid grid, string path, bool overwrite)
        {
            string name;
            WorkspaceClass ws = Output(path, overwrite, out name);
            grid.SaveInto(name, ws);
        }

        /// <summary>The overlay of the inputs' polygons: each piece with FID_&lt;input&gt; (-1 outside it) and the input's fields
        /// (0 or "" outside it); gaps enclosed by the inputs make no piece. A shapefile's field names are cut to 10 letters.</summary>
        private static void Union(List<FeatureClassClass> inputs, string output, bool overwrite)
        {
            string name;
            WorkspaceClass ws = Output(output, overwrite, out name);
            bool shp = ws.IsShapefileFolder;
            ISpatialReference sr = inputs[0].SpatialReference;
            FieldsClass fields = new FieldsClass();
            FieldClass shape = FieldClass.Create(shp ? "Shape" : "SHAPE", esriFieldType.esriFieldTypeGeometry);
            shape.GeometryDefinition = new GeometryDefClass { GeometryType = esriGeometryType.esriGeometryPolygon, SpatialReference = sr };
            fields.AddField(shape);
            List<string[]> columns = new List<string[]>(); // per input: the output field of FID_ and of each input field (null: not copied)
            foreach (FeatureClassClass input in inputs)
            {
                columns.Add(new[] { FieldNamed(fields, "FID_" + input.Name, esriFieldType.esriFieldTypeInteger, shp) }.Concat(input.FieldList.Select(f =>
                    f.Type == esriFieldType.esriFieldTypeOID || f.Type == esriFieldType.esriFieldTypeGeometry ? null : FieldNamed(fields, f.Name, f.Type, shp, f))).ToArray());
            }
            // pieces: a polygon and the feature of each input it lies in (null: none)
            List<Tuple<NGeometry, IFeature[]>> pieces = new List<Tuple<NGeometry, IFeature[]>>();
            for (int i = 0; i < inputs.Count; i++)
            {
                List<IFeature> features = new List<IFeature>();
                IFeatureCursor cursor = inputs[i].Search(null, false);
                for (IFeature f = cursor.NextFeature(); f != null; f = cursor.NextFeature())
                    if (f.Shape != null && !f.Shape.IsEmpty) features.Add(f);
                List<NGeometry> shapes = features.Select(f => { IGeometry g = Geometries.Copy(f.Shape); g.Project(sr); return GeometryBase.Nts(g).Buffer(0); }).ToList();
                List<Tuple<NGeometry, IFeature[]>> next = new List<Tuple<NGeometry, IFeature[]>>();
                foreach (Tuple<NGeometry, IFeature[]> piece in pieces)
                {
                    NGeometry rest = piece.Item1;
                    for (int k = 0; k < features.Count; k++)
                    {
                        Add(next, piece.Item1.Intersection(shapes[k]), piece.Item2, i, features[k]);
                        rest = rest.Difference(shapes[k]);
                    }
                    Add(next, rest, piece.Item2, i, null);
                }
                NGeometry covered = UnaryUnionOp.Union(pieces.Select(t => t.Item1).ToList()) ?? GeometryBase.Factory.CreatePolygon();
                for (int k = 0; k < features.Count; k++)
                    Add(next, shapes[k].Difference(covered), new IFeature[inputs.Count], i, features[k]);
                pieces = next;
            }
            FeatureClassClass fc = ws.CreateFeatureClass(name, fields, shape.Name, null);
            IFeatureCursor insert = fc.Insert(true);
            foreach (Tuple<NGeometry, IFeature[]> piece in pieces)
            {
                IFeatureBuffer b = fc.CreateFeatureBuffer();
                b.Shape = GeometryBase.FromNts(piece.Item1, esriGeometryDimension.esriGeometry2Dimension, sr);
                for (int i = 0; i < inputs.Count; i++)
                {
                    IFeature f = piece.Item2[i];
                    b.set_Value(fc.FindField(columns[i][0]), f == null ? -1 : f.OID);
                    for (int k = 0; k < inputs[i].FieldList.Count; k++)
                    {
                        if (columns[i][k + 1] == null) continue;
                        FieldClass field = fc.FieldList[fc.FindField(columns[i][k + 1])];
                        object outside = field.Type == esriFieldType.esriFieldTypeString ? "" : field.ClrType.IsPrimitive ? (object)0 : DBNull.Value;
                        b.set_Value(fc.FindField(field.Name), f == null ? outside : f.get_Value(k));
                    }
                }
                insert.InsertFeature(b);
            }
            insert.Flush();
        }

        private static void Add(List<Tuple<NGeometry, IFeature[]>> pieces, NGeometry shape, IFeature[] of, int input, IFeature feature)
        {
            NGeometry polygons = GeometryBase.Filter(shape, esriGeometryDimension.esriGeometry2Dimension);
            if (polygons.IsEmpty || polygons.Area <= 0) return;
            IFeature[] features = (IFeature[])of.Clone();
            features[input] = feature;
            pieces.Add(Tuple.Create(polygons, features));
        }

        /// <summary>Adds a field; returns its name, cut to 10 letters in a shapefile, made unique with _1, _2, ...</summary>
        private static string FieldNamed(FieldsClass fields, string name, esriFieldType type, bool shp, FieldClass like = null)
        {
            string n = shp && name.Length > 10 ? name.Substring(0, 10) : name;
            for (int i = 1; fields.List.Any(f => string.Equals(f.Name, n, StringComparison.OrdinalIgnoreCase)); i++)
                n = (shp ? name.Substring(0, Math.Min(name.Length, 8)) : name) + "_" + i;
            FieldClass field = like == null ? FieldClass.Create(n, type) : like.Copy();
            ((IFieldEdit)field).Name_2 = n;
            field.DomainName = null;
            fields.List.Add(field);
            return n;
        }

        /// <summary>Per zone (value of the zone field), the statistics asked of the value cells whose centres lie in its
        /// polygons (no-data left out; a zone without data has no row), ordered by zone: COUNT, AREA and MIN, MAX, RANGE,
        /// MEAN, STD, SUM (ALL) or the one named (MINIMUM, ...).</summary>
        private static void ZonalStatistics(FeatureClassClass zones, string zoneField, AsciiGrid grid, string output, string statistics, bool overwrite)
        {
            Dictionary<string, Func<List<double>, double>> all = new Dictionary<string, Func<List<double>, double>>
            {
                { "MIN", v => v.Min() }, { "MAX", v => v.Max() }, { "RANGE", v => v.Max() - v.Min() }, { "MEAN", v => v.Average() },
                { "STD", v => Math.Sqrt(v.Average(x => x * x) - v.Average() * v.Average()) }, { "SUM", v => v.Sum() },
            };
            List<string> asked = all.Keys.Where(k => statistics == "ALL" || statistics.StartsWith(k)).ToList();
            SortedDictionary<object, List<double>> values = new SortedDictionary<object, List<double>>();
            int zoneIndex = zones.FindField(zoneField);
            IFeatureCursor cursor = zones.Search(null, false);
            for (IFeature f = cursor.NextFeature(); f != null; f = cursor.NextFeature())
            {
                if (f.Shape == null || f.Shape.IsEmpty || f.get_Value(zoneIndex) is DBNull) continue;
                IGeometry shape = Geometries.Copy(f.Shape);
                shape.Project(grid.SpatialReference);
                NGeometry zone = GeometryBase.Nts(shape);
                IndexedPointInAreaLocator locator = new IndexedPointInAreaLocator(zone);
                List<double> cells = values.ContainsKey(f.get_Value(zoneIndex)) ? values[f.get_Value(zoneIndex)] : values[f.get_Value(zoneIndex)] = new List<double>();
                Envelope e = zone.EnvelopeInternal;
                for (int row = Math.Max(0, (int)((grid.YMax - e.MaxY) / grid.CellSize)); row < Math.Min(grid.Rows, (grid.YMax - e.MinY) / grid.CellSize); row++)
                    for (int col = Math.Max(0, (int)((e.MinX - grid.XMin) / grid.CellSize)); col < Math.Min(grid.Columns, (e.MaxX - grid.XMin) / grid.CellSize); col++)
                        if (!double.IsNaN(grid[col, row]) && locator.Locate(new NCoordinate(grid.XMin + (col + 0.5) * grid.CellSize, grid.YMax - (row + 0.5) * grid.CellSize)) != Location.Exterior)
                            cells.Add(grid[col, row]);
            }
            string name;
            WorkspaceClass ws = Output(output, overwrite, out name);
            List<FieldClass> fields = new List<FieldClass> { FieldClass.Create("OID", esriFieldType.esriFieldTypeOID), zones.FieldList[zoneIndex].Copy() };
            if (fields[1].Type == esriFieldType.esriFieldTypeOID) fields[1] = FieldClass.Create(zoneField + "_", esriFieldType.esriFieldTypeInteger);
            fields.AddRange(new[] { "COUNT", "AREA" }.Concat(asked).Select(s => FieldClass.Create(s, s == "COUNT" ? esriFieldType.esriFieldTypeInteger : esriFieldType.esriFieldTypeDouble)));
            TableClass table = new TableClass(ws, name, fields);
            foreach (KeyValuePair<object, List<double>> zone in values.Where(z => z.Value.Count > 0))
            {
                RowClass row = table.NewRowObject();
                row.set_Value(1, zone.Key);
                row.set_Value(2, zone.Value.Count);
                row.set_Value(3, zone.Value.Count * grid.CellSize * grid.CellSize);
                for (int i = 0; i < asked.Count; i++) row.set_Value(4 + i, all[asked[i]](zone.Value));
                table.Insert(row);
            }
            ws.Add(table);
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
