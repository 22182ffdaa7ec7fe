// Stand-in for ArcObjects (ArcGIS Desktop 10.x), namespace ESRI.ArcGIS.Geodatabase: workspaces, feature datasets,
// tables, feature classes, rows and cursors. A workspace is a folder (a file geodatabase "x.gdb", a shapefile or
// raster folder) or lives in memory. Each table is held in a System.Data DataTable (where clauses go through
// DataTable.Select) and saved, with its fields and rows, in one XML file in the folder (see FORMAT.md).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Geodatabase
{
    /// <summary>A workspace: file geodatabase, shapefile/raster folder or in-memory workspace.</summary>
    public class WorkspaceClass : IWorkspace, IFeatureWorkspace, IWorkspace2, IWorkspaceEdit, IWorkspaceDomains2, IDataset,
        IRasterWorkspace2, IRasterWorkspaceEx
    {
        internal const string WorkspaceFileName = "_workspace.xml";
        private static readonly Dictionary<string, WorkspaceClass> Open = new Dictionary<string, WorkspaceClass>();

        private readonly Dictionary<string, TableClass> _tables = new Dictionary<string, TableClass>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, FeatureDatasetClass> _datasets = new Dictionary<string, FeatureDatasetClass>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, CodedValueDomainClass> _domains = new Dictionary<string, CodedValueDomainClass>(StringComparer.OrdinalIgnoreCase);
        private DateTime _workspaceFileTime;
        private bool _editing;

        internal WorkspaceClass(string path, string name, bool shapefiles)
        {
            PathName = path;
            WorkspaceDisplayName = name;
            IsShapefileFolder = shapefiles;
        }

        /// <summary>The folder; null for an in-memory workspace.</summary>
        public string PathName { get; private set; }
        internal string WorkspaceDisplayName;
        internal readonly bool IsShapefileFolder;
        internal bool InMemory { get { return PathName == null; } }

        /// <summary>The one workspace object of a folder (ArcObjects hands out the same workspace for the same path).</summary>
        internal static WorkspaceClass OpenFolder(string path, bool shapefiles)
        {
            string full = System.IO.Path.GetFullPath(path).TrimEnd(System.IO.Path.DirectorySeparatorChar);
            if (!Directory.Exists(full))
                throw new COMException("Failed to open workspace: " + path + " does not exist.", unchecked((int)0x80040228));
            lock (Open)
            {
                WorkspaceClass ws;
                if (!Open.TryGetValue(full, out ws))
                {
                    ws = new WorkspaceClass(full, System.IO.Path.GetFileName(full), shapefiles);
                    Open[full] = ws;
                }
                ws.LoadWorkspaceFile();
                return ws;
            }
        }

        esriWorkspaceType IWorkspace.Type
        {
            get { return IsShapefileFolder || (!InMemory && !PathName.EndsWith(".gdb", StringComparison.OrdinalIgnoreCase) && !PathName.EndsWith(".mdb", StringComparison.OrdinalIgnoreCase)) ? esriWorkspaceType.esriFileSystemWorkspace : esriWorkspaceType.esriLocalDatabaseWorkspace; }
        }

        // ---- the workspace file: feature datasets and domains
        private string WorkspaceFile { get { return InMemory ? null : System.IO.Path.Combine(PathName, WorkspaceFileName); } }

        private void LoadWorkspaceFile()
        {
            if (InMemory) return;
            if (!File.Exists(WorkspaceFile))
            {
                _datasets.Clear();
                _domains.Clear();
                _workspaceFileTime = default(DateTime);
                return;
            }
            DateTime t = File.GetLastWriteTimeUtc(WorkspaceFile);
            if (t == _workspaceFileTime) return;
            _workspaceFileTime = t;
            XElement root = XElement.Load(WorkspaceFile);
            _datasets.Clear();
            foreach (XElement fd in root.Elements("featureDataset"))
            {
                FeatureDatasetClass d = new FeatureDatasetClass(this, (string)fd.Attribute("name"), SpatialReferences.FromWkt((string)fd.Element("spatialReference")));
                _datasets[d.Name] = d;
            }
            _domains.Clear();
            foreach (XElement d in root.Elements("domain"))
            {
                CodedValueDomainClass domain = new CodedValueDomainClass((string)d.Attribute("name"), FieldClass.ParseType((string)d.Attribute("type") ?? "String"), (string)d.Attribute("description"));
                foreach (XElement c in d.Elements("code"))
                    domain.Codes.Add(new KeyValuePair<object, string>(FieldClass.Parse(domain.FieldType, (string)c.Attribute("value")), (string)c.Attribute("name")));
                _domains[domain.Name] = domain;
            }
        }

        internal void SaveWorkspaceFile()
        {
            if (InMemory) return;
            XElement root = new XElement("workspace");
            foreach (FeatureDatasetClass d in _datasets.Values)
                root.Add(new XElement("featureDataset", new XAttribute("name", d.Name), new XElement("spatialReference", SpatialReferences.ToWkt(d.SpatialReference))));
            foreach (CodedValueDomainClass d in _domains.Values)
                root.Add(new XElement("domain", new XAttribute("name", d.Name), new XAttribute("type", FieldClass.TypeName(d.FieldType)), new XAttribute("description", d.Description ?? ""),
                    d.Codes.Select(c => new XElement("code", new XAttribute("value", FieldClass.Format(c.Key)), new XAttribute("name", c.Value ?? "")))));
            root.Save(WorkspaceFile);
            _workspaceFileTime = File.GetLastWriteTimeUtc(WorkspaceFile);
        }

        // ---- tables
        internal string TableFile(string name) { return InMemory ? null : System.IO.Path.Combine(PathName, name + ".xml"); }

        internal static string BaseName(string name)
        {
            if (name == null) return null;
            string n = name.Replace('\\', '/');
            n = n.Substring(n.LastIndexOf('/') + 1);
            return n.EndsWith(".shp", StringComparison.OrdinalIgnoreCase) || n.EndsWith(".dbf", StringComparison.OrdinalIgnoreCase) ? n.Substring(0, n.Length - 4) : n;
        }

        private IEnumerable<string> TableNamesOnDisk()
        {
            if (InMemory) return _tables.Keys.ToList();
            return Directory.GetFiles(PathName, "*.xml").Select(f => System.IO.Path.GetFileNameWithoutExtension(f))
                .Where(n => !n.StartsWith("_")).Union(_tables.Keys, StringComparer.OrdinalIgnoreCase).ToList();
        }

        internal TableClass FindTable(string name)
        {
            name = BaseName(name);
            TableClass t;
            if (_tables.TryGetValue(name, out t))
            {
                if (!InMemory && !File.Exists(TableFile(name)) && !t.Unsaved)
                {
                    _tables.Remove(name);
                    return null;
                }
                t.ReloadIfChanged();
                return t;
            }
            if (InMemory || !File.Exists(TableFile(name))) return null;
            t = TableClass.Load(this, TableFile(name));
            _tables[t.Name] = t;
            return t;
        }

        internal IEnumerable<TableClass> AllTables()
        {
            return TableNamesOnDisk().Select(FindTable).Where(t => t != null).ToList();
        }

        internal void Forget(TableClass t)
        {
            _tables.Remove(t.Name);
            if (!InMemory && File.Exists(TableFile(t.Name))) File.Delete(TableFile(t.Name));
        }

        internal void Add(TableClass t)
        {
            _tables[t.Name] = t;
            t.Save();
        }

        public IFeatureClass OpenFeatureClass(string Name)
        {
            FeatureClassClass fc = FindTable(Name) as FeatureClassClass;
            if (fc == null) throw new COMException("The feature class " + Name + " does not exist in " + PathName + ".", unchecked((int)0x80040351));
            return fc;
        }

        public ITable OpenTable(string Name)
        {
            TableClass t = FindTable(Name);
            if (t == null) throw new COMException("The table " + Name + " does not exist in " + PathName + ".", unchecked((int)0x80040352));
            return t;
        }

        public IFeatureDataset OpenFeatureDataset(string Name)
        {
            LoadWorkspaceFile();
            FeatureDatasetClass d;
            if (!_datasets.TryGetValue(Name, out d)) throw new COMException("The feature dataset " + Name + " does not exist in " + PathName + ".", unchecked((int)0x80040351));
            return d;
        }

        public IFeatureDataset CreateFeatureDataset(string Name, ISpatialReference SpatialReference)
        {
            LoadWorkspaceFile();
            if (_datasets.ContainsKey(Name)) throw new COMException("The feature dataset " + Name + " already exists.", unchecked((int)0x80040352));
            FeatureDatasetClass d = new FeatureDatasetClass(this, Name, SpatialReference);
            _datasets[Name] = d;
            SaveWorkspaceFile();
            return d;
        }

        internal void RemoveDataset(FeatureDatasetClass d)
        {
            foreach (TableClass t in AllTables().Where(t => string.Equals(t.FeatureDatasetName, d.Name, StringComparison.OrdinalIgnoreCase)))
                Forget(t);
            _datasets.Remove(d.Name);
            SaveWorkspaceFile();
        }

        public IFeatureClass CreateFeatureClass(string Name, IFields Fields, UID CLSID, UID EXTCLSID, esriFeatureType FeatureType, string ShapeFieldName, string ConfigKeyword)
        {
            return CreateFeatureClass(Name, Fields, ShapeFieldName, null);
        }

        internal FeatureClassClass CreateFeatureClass(string Name, IFields Fields, string ShapeFieldName, FeatureDatasetClass dataset)
        {
            Name = BaseName(Name);
            if (FindTable(Name) != null) throw new COMException("The table " + Name + " already exists.", unchecked((int)0x80040352));
            FieldsClass fields = (FieldsClass)Fields;
            if (IsShapefileFolder && !fields.List.Any(f => f.Type == esriFieldType.esriFieldTypeOID))
                fields.List.Insert(0, FieldClass.Create("FID", esriFieldType.esriFieldTypeOID));
            FieldClass shape = fields.List.FirstOrDefault(f => f.Type == esriFieldType.esriFieldTypeGeometry);
            ISpatialReference sr = dataset != null ? dataset.SpatialReference : shape != null && shape.GeometryDefinition != null ? shape.GeometryDefinition.SpatialReference : null;
            FeatureClassClass fc = new FeatureClassClass(this, Name, fields.List.Select(f => f.Copy()).ToList(), dataset == null ? null : dataset.Name, sr);
            Add(fc);
            return fc;
        }

        // ---- enumerating datasets
        public IEnumDataset get_Datasets(esriDatasetType DatasetType)
        {
            LoadWorkspaceFile();
            List<IDataset> list = new List<IDataset>();
            switch (DatasetType)
            {
                case esriDatasetType.esriDTFeatureDataset:
                    list.AddRange(_datasets.Values);
                    break;
                case esriDatasetType.esriDTFeatureClass:
                    list.AddRange(AllTables().OfType<FeatureClassClass>().Where(t => t.FeatureDatasetName == null));
                    break;
                case esriDatasetType.esriDTTable:
                    list.AddRange(AllTables().Where(t => !(t is FeatureClassClass)));
                    break;
                case esriDatasetType.esriDTRasterDataset:
                    if (!InMemory)
                        list.AddRange(Directory.GetFiles(PathName, "*.asc").Select(f => (IDataset)new RasterDatasetClass(f, this)));
                    break;
            }
            return new EnumDatasetClass(list);
        }

        public IEnumDatasetName get_DatasetNames(esriDatasetType DatasetType)
        {
            IEnumDataset e = get_Datasets(DatasetType);
            List<IDatasetName> names = new List<IDatasetName>();
            for (IDataset d = e.Next(); d != null; d = e.Next())
                names.Add((IDatasetName)d.FullName);
            return new EnumDatasetNameClass(names);
        }

        public bool get_NameExists(esriDatasetType Type, string Name)
        {
            LoadWorkspaceFile();
            switch (Type)
            {
                case esriDatasetType.esriDTFeatureDataset: return _datasets.ContainsKey(Name);
                case esriDatasetType.esriDTFeatureClass: return FindTable(Name) is FeatureClassClass;
                case esriDatasetType.esriDTTable: return FindTable(Name) != null;
                case esriDatasetType.esriDTRasterDataset: return !InMemory && RasterDatasetClass.Find(PathName, Name) != null;
            }
            return false;
        }

        // ---- domains
        public IDomain get_DomainByName(string DomainName)
        {
            LoadWorkspaceFile();
            CodedValueDomainClass d;
            return _domains.TryGetValue(DomainName, out d) ? d : null;
        }

        // ---- rasters
        public IRasterDataset OpenRasterDataset(string Name)
        {
            string file = InMemory ? null : RasterDatasetClass.Find(PathName, Name);
            if (file == null) throw new COMException("The raster dataset " + Name + " does not exist in " + PathName + ".", unchecked((int)0x80040351));
            return new RasterDatasetClass(file, this);
        }

        // ---- editing: while a workspace is edited its tables are saved when editing stops
        public bool IsBeingEdited() { return _editing; }
        public void StartEditing(bool withUndoRedo) { _editing = true; }
        public void StartEditOperation() { }
        public void StopEditOperation() { }

        public void StopEditing(bool saveEdits)
        {
            _editing = false;
            foreach (TableClass t in _tables.Values.ToList())
            {
                if (saveEdits) t.SaveIfDirty();
                else t.Reload();
            }
        }

        // ---- IDataset of the workspace
        string IDataset.Name { get { return WorkspaceDisplayName; } }
        esriDatasetType IDataset.Type { get { return esriDatasetType.esriDTContainer; } }
        public IWorkspace Workspace { get { return this; } }
        public IName FullName { get { return new WorkspaceNameClass(this); } }
        public IEnumDataset Subsets { get { return new EnumDatasetClass(AllTables().Cast<IDataset>().ToList()); } }
        public bool CanDelete() { return false; }
        public void Delete() { throw new COMException("A workspace can't be deleted through IDataset in the stand-in."); }
    }

    /// <summary>A feature dataset: a named container with one spatial reference for its feature classes.</summary>
    public class FeatureDatasetClass : IFeatureDataset, IGeoDataset, IGeoDatasetSchemaEdit
    {
        private readonly WorkspaceClass _ws;

        internal FeatureDatasetClass(WorkspaceClass ws, string name, ISpatialReference sr)
        {
            _ws = ws;
            Name = name;
            SpatialReference = sr;
        }

        public string Name { get; private set; }
        public ISpatialReference SpatialReference { get; private set; }
        public esriDatasetType Type { get { return esriDatasetType.esriDTFeatureDataset; } }
        public IWorkspace Workspace { get { return _ws; } }
        public IName FullName { get { return new DatasetNameClass(this); } }

        public IEnumDataset Subsets
        {
            get { return new EnumDatasetClass(_ws.AllTables().Where(t => string.Equals(t.FeatureDatasetName, Name, StringComparison.OrdinalIgnoreCase)).Cast<IDataset>().ToList()); }
        }

        public IEnvelope Extent
        {
            get
            {
                EnvelopeClass e = new EnvelopeClass();
                IEnumDataset subsets = Subsets;
                for (IDataset d = subsets.Next(); d != null; d = subsets.Next())
                    e.Union(((IGeoDataset)d).Extent);
                e.SpatialReference = SpatialReference;
                return e;
            }
        }

        public bool CanAlterSpatialReference { get { return true; } }

        public void AlterSpatialReference(ISpatialReference spatialReference)
        {
            SpatialReference = spatialReference;
            IEnumDataset subsets = Subsets;
            for (IDataset d = subsets.Next(); d != null; d = subsets.Next())
                ((IGeoDatasetSchemaEdit)d).AlterSpatialReference(spatialReference);
            _ws.SaveWorkspaceFile();
        }

        public bool CanDelete() { return true; }
        public void Delete() { _ws.RemoveDataset(this); }
    }

    /// <summary>A table: its fields and a DataTable of its rows, saved as one XML file of the workspace.</summary>
    public class TableClass : ITable, IObjectClass, IDataset
    {
        internal readonly WorkspaceClass Ws;
        internal readonly List<FieldClass> FieldList;
        internal DataTable Data;
        internal string FeatureDatasetName;
        internal bool Unsaved;
        private DateTime _fileTime;
        private bool _dirty;

        internal TableClass(WorkspaceClass ws, string name, List<FieldClass> fields)
        {
            Ws = ws;
            Name = name;
            FieldList = fields;
            if (!FieldList.Any(f => f.Type == esriFieldType.esriFieldTypeOID))
                FieldList.Insert(0, FieldClass.Create(ws.IsShapefileFolder ? "FID" : "OBJECTID", esriFieldType.esriFieldTypeOID));
            Data = new DataTable(name) { CaseSensitive = true, Locale = CultureInfo.InvariantCulture };
            foreach (FieldClass f in FieldList)
            {
                f.Workspace = ws;
                Data.Columns.Add(f.Name, f.ClrType);
            }
        }

        public string Name { get; internal set; }
        public string AliasName { get; internal set; }
        public IFields Fields { get { return new FieldsClass(FieldList); } }
        public string OIDFieldName { get { return FieldList.First(f => f.Type == esriFieldType.esriFieldTypeOID).Name; } }
        internal int OIDIndex { get { return FieldList.FindIndex(f => f.Type == esriFieldType.esriFieldTypeOID); } }

        public int FindField(string Name)
        {
            return FieldList.FindIndex(f => string.Equals(f.Name, Name, StringComparison.OrdinalIgnoreCase));
        }

        public void AddField(IField Field)
        {
            FieldClass f = ((FieldClass)Field).Copy();
            f.Workspace = Ws;
            if (FindField(f.Name) >= 0) throw new COMException("The field " + f.Name + " already exists.", unchecked((int)0x80040655));
            FieldList.Add(f);
            Data.Columns.Add(f.Name, f.ClrType);
            Changed();
        }

        // ---- rows
        internal virtual RowClass NewRowObject() { return new RowClass(this); }

        public IRow CreateRow() { return CreateRowObject(); }

        internal RowClass CreateRowObject()
        {
            RowClass r = NewRowObject();
            DataRow dr = Data.NewRow();
            dr[OIDIndex] = NextOID();
            Data.Rows.Add(dr);
            r.Attach(dr);
            Changed();
            return r;
        }

        internal int NextOID()
        {
            int max = 0;
            foreach (DataRow dr in Data.Rows)
                if (dr.RowState != DataRowState.Deleted && !(dr[OIDIndex] is DBNull)) max = Math.Max(max, (int)dr[OIDIndex]);
            return max + 1;
        }

        internal int Insert(RowClass buffer)
        {
            DataRow dr = Data.NewRow();
            for (int i = 0; i < FieldList.Count; i++)
                dr[i] = buffer.Values[i] is IGeometry ? Geometries.Copy((IGeometry)buffer.Values[i]) : buffer.Values[i] ?? DBNull.Value;
            int oid = NextOID();
            dr[OIDIndex] = oid;
            Data.Rows.Add(dr);
            _dirty = true;
            return oid;
        }

        internal void Store(RowClass row)
        {
            for (int i = 0; i < FieldList.Count; i++)
                if (i != OIDIndex) row.DataRow[i] = row.Values[i] is IGeometry ? Geometries.Copy((IGeometry)row.Values[i]) : row.Values[i] ?? DBNull.Value;
            Changed();
        }

        internal void Delete(RowClass row)
        {
            if (row.DataRow.RowState != DataRowState.Detached) Data.Rows.Remove(row.DataRow);
            Changed();
        }

        /// <summary>The rows a filter selects: its where clause through DataTable.Select, a spatial filter through the geometry operators.</summary>
        internal List<DataRow> Select(IQueryFilter filter)
        {
            string where = filter == null ? null : filter.WhereClause;
            DataRow[] rows = string.IsNullOrWhiteSpace(where) ? Data.Select("", OIDFieldName) : Data.Select(TranslateWhere(where), OIDFieldName);
            ISpatialFilter sf = filter as ISpatialFilter;
            if (sf == null || sf.Geometry == null) return rows.ToList();
            FeatureClassClass fc = (FeatureClassClass)this;
            int shape = fc.ShapeIndex;
            IGeometry g = sf.Geometry;
            if (fc.SpatialReference != null && g.SpatialReference != null && g.SpatialReference != fc.SpatialReference)
            {
                g = Geometries.Copy(g);
                g.Project(fc.SpatialReference);
            }
            return rows.Where(r => r[shape] is IGeometry && !((IGeometry)r[shape]).IsEmpty && !((IRelationalOperator)g).Disjoint((IGeometry)r[shape])).ToList();
        }

        /// <summary>ArcGIS SQL to DataColumn expression syntax: "quoted" field names become [bracketed] ones.</summary>
        internal static string TranslateWhere(string where)
        {
            string s = Regex.Replace(where, "\"([^\"]+)\"", "[$1]");
            s = Regex.Replace(s, @"\bdate\s*'([^']*)'", "#$1#", RegexOptions.IgnoreCase);
            return s;
        }

        public ICursor Search(IQueryFilter QueryFilter, bool Recycling) { return new CursorClass(this, Select(QueryFilter)); }

        public int RowCount(IQueryFilter QueryFilter) { return Select(QueryFilter).Count; }

        public void DeleteSearchedRows(IQueryFilter QueryFilter)
        {
            foreach (DataRow r in Select(QueryFilter))
                Data.Rows.Remove(r);
            Changed();
        }

        // ---- IDataset
        public virtual esriDatasetType Type { get { return esriDatasetType.esriDTTable; } }
        public IWorkspace Workspace { get { return Ws; } }
        public IName FullName { get { return new DatasetNameClass(this); } }
        public IEnumDataset Subsets { get { return new EnumDatasetClass(new List<IDataset>()); } }
        public bool CanDelete() { return true; }
        public void Delete() { Ws.Forget(this); }

        // ---- saving and loading (format: FORMAT.md)
        internal void Changed()
        {
            _dirty = true;
            if (!Ws.IsBeingEdited()) SaveIfDirty();
        }

        internal void SaveIfDirty()
        {
            if (_dirty) Save();
        }

        internal void ReloadIfChanged()
        {
            string file = Ws.TableFile(Name);
            if (file != null && File.Exists(file) && File.GetLastWriteTimeUtc(file) != _fileTime && !_dirty)
                Reload();
        }

        internal void Reload()
        {
            string file = Ws.TableFile(Name);
            if (file == null || !File.Exists(file)) return;
            TableClass fresh = Load(Ws, file);
            FieldList.Clear();
            FieldList.AddRange(fresh.FieldList);
            Data = fresh.Data;
            FeatureDatasetName = fresh.FeatureDatasetName;
            AliasName = fresh.AliasName;
            CopyFrom(fresh);
            _fileTime = fresh._fileTime;
            _dirty = false;
        }

        protected virtual void CopyFrom(TableClass fresh) { }

        internal void Save()
        {
            _dirty = false;
            Unsaved = false;
            string file = Ws.TableFile(Name);
            if (file == null) return;
            XElement root = new XElement("table", new XAttribute("name", Name));
            if (!string.IsNullOrEmpty(AliasName) && AliasName != Name) root.Add(new XAttribute("alias", AliasName));
            if (FeatureDatasetName != null) root.Add(new XAttribute("featureDataset", FeatureDatasetName));
            WriteHeader(root);
            foreach (FieldClass f in FieldList)
                root.Add(f.ToXml());
            foreach (DataRow dr in Data.Select("", OIDFieldName))
            {
                XElement row = new XElement("row");
                for (int i = 0; i < FieldList.Count; i++)
                    if (!(dr[i] is DBNull)) row.Add(new XAttribute(FieldList[i].Name, FieldClass.Format(dr[i])));
                root.Add(row);
            }
            root.Save(file);
            _fileTime = File.GetLastWriteTimeUtc(file);
        }

        protected virtual void WriteHeader(XElement root) { }

        internal static TableClass Load(WorkspaceClass ws, string file)
        {
            XElement root = XElement.Load(file);
            List<FieldClass> fields = root.Elements("field").Select(FieldClass.FromXml).ToList();
            string name = (string)root.Attribute("name") ?? System.IO.Path.GetFileNameWithoutExtension(file);
            TableClass t;
            if (root.Attribute("shapeType") != null || fields.Any(f => f.Type == esriFieldType.esriFieldTypeGeometry))
                t = new FeatureClassClass(ws, name, fields, (string)root.Attribute("featureDataset"), SpatialReferences.FromWkt((string)root.Element("spatialReference")), root);
            else
                t = new TableClass(ws, name, fields);
            t.FeatureDatasetName = (string)root.Attribute("featureDataset");
            t.AliasName = (string)root.Attribute("alias") ?? name; // ArcObjects: the alias defaults to the name
            foreach (XElement row in root.Elements("row"))
            {
                DataRow dr = t.Data.NewRow();
                for (int i = 0; i < t.FieldList.Count; i++)
                {
                    XAttribute a = row.Attribute(t.FieldList[i].Name);
                    dr[i] = a == null ? DBNull.Value : t.FieldList[i].ParseValue(a.Value, t);
                }
                if (dr[t.OIDIndex] is DBNull) dr[t.OIDIndex] = t.NextOID();
                t.Data.Rows.Add(dr);
            }
            t.Data.AcceptChanges();
            t._fileTime = File.GetLastWriteTimeUtc(file);
            return t;
        }
    }

    /// <summary>A feature class: a table with a shape field of one geometry type and a spatial reference.</summary>
    public class FeatureClassClass : TableClass, IFeatureClass, IGeoDataset, IGeoDatasetSchemaEdit
    {
        internal FeatureClassClass(WorkspaceClass ws, string name, List<FieldClass> fields, string featureDataset, ISpatialReference sr, XElement header = null)
            : base(ws, name, fields)
        {
            FeatureDatasetName = featureDataset;
            FieldClass shape = FieldList.FirstOrDefault(f => f.Type == esriFieldType.esriFieldTypeGeometry);
            if (shape == null)
            {
                shape = FieldClass.Create("SHAPE", esriFieldType.esriFieldTypeGeometry);
                FieldList.Insert(1, shape);
                Data.Columns.Add(shape.Name, shape.ClrType).SetOrdinal(1);
            }
            if (shape.GeometryDefinition == null) shape.GeometryDefinition = new GeometryDefClass();
            if (header != null)
            {
                shape.GeometryDefinition.GeometryType = Geometries.ParseType((string)header.Attribute("shapeType"));
                shape.GeometryDefinition.HasZ = (bool?)header.Attribute("hasZ") ?? false;
            }
            shape.GeometryDefinition.SpatialReference = sr;
        }

        internal int ShapeIndex { get { return FieldList.FindIndex(f => f.Type == esriFieldType.esriFieldTypeGeometry); } }
        private GeometryDefClass Def { get { return FieldList[ShapeIndex].GeometryDefinition; } }

        public string ShapeFieldName { get { return FieldList[ShapeIndex].Name; } }
        public esriGeometryType ShapeType { get { return Def.GeometryType; } }
        public ISpatialReference SpatialReference { get { return Def.SpatialReference; } }
        public override esriDatasetType Type { get { return esriDatasetType.esriDTFeatureClass; } }

        public IFeatureDataset FeatureDataset
        {
            get { return FeatureDatasetName == null ? null : Ws.OpenFeatureDataset(FeatureDatasetName); }
        }

        internal override RowClass NewRowObject() { return new FeatureRowClass(this); }

        public IFeature CreateFeature() { return (IFeature)CreateRowObject(); }
        public IFeatureBuffer CreateFeatureBuffer() { return new FeatureRowClass(this); }
        public IFeatureCursor Insert(bool useBuffering) { return new CursorClass(this, new List<DataRow>()); }
        public new IFeatureCursor Search(IQueryFilter filter, bool Recycling) { return new CursorClass(this, Select(filter)); }
        public IFeatureCursor Update(IQueryFilter filter, bool Recycling) { return new CursorClass(this, Select(filter)); }
        public int FeatureCount(IQueryFilter QueryFilter) { return Select(QueryFilter).Count; }

        public IFeature GetFeature(int ID)
        {
            DataRow dr = Data.Select(OIDFieldName + " = " + ID).FirstOrDefault();
            if (dr == null) throw new COMException("A requested row object could not be located.", unchecked((int)0x80040952));
            RowClass r = NewRowObject();
            r.Attach(dr);
            return (IFeature)r;
        }

        public IEnvelope Extent
        {
            get
            {
                EnvelopeClass e = new EnvelopeClass();
                foreach (DataRow dr in Data.Rows)
                    if (dr[ShapeIndex] is IGeometry && !((IGeometry)dr[ShapeIndex]).IsEmpty)
                        e.Union(((IGeometry)dr[ShapeIndex]).Envelope);
                e.SpatialReference = SpatialReference;
                return e;
            }
        }

        public bool CanAlterSpatialReference { get { return true; } }

        /// <summary>Redefines the spatial reference (coordinates stay as they are, as in ArcObjects).</summary>
        public void AlterSpatialReference(ISpatialReference spatialReference)
        {
            Def.SpatialReference = spatialReference;
            foreach (DataRow dr in Data.Rows)
                if (dr[ShapeIndex] is IGeometry) ((IGeometry)dr[ShapeIndex]).SpatialReference = spatialReference;
            Changed();
        }

        protected override void WriteHeader(XElement root)
        {
            root.Add(new XAttribute("shapeType", Geometries.TypeName(ShapeType)));
            if (Def.HasZ) root.Add(new XAttribute("hasZ", true));
            root.Add(new XElement("spatialReference", SpatialReferences.ToWkt(SpatialReference)));
        }
    }

    /// <summary>A row of a table: a copy of its values until Store writes them back (as in ArcObjects).</summary>
    public class RowClass : IRow, IObject
    {
        internal readonly TableClass Owner;
        internal DataRow DataRow;
        internal readonly object[] Values;

        internal RowClass(TableClass table)
        {
            Owner = table;
            Values = new object[table.FieldList.Count];
            for (int i = 0; i < Values.Length; i++) Values[i] = DBNull.Value;
        }

        internal void Attach(DataRow dr)
        {
            DataRow = dr;
            for (int i = 0; i < Values.Length && i < dr.Table.Columns.Count; i++)
            {
                object v = dr[i];
                Values[i] = v is IGeometry ? Geometries.Copy((IGeometry)v) : v;
            }
        }

        public IFields Fields { get { return Owner.Fields; } }
        public ITable Table { get { return Owner; } }
        public RowValues Value { get { return new RowValues(this); } }
        public int OID { get { return DataRow == null ? -1 : (int)DataRow[Owner.OIDIndex]; } }

        public object get_Value(int Index)
        {
            CheckIndex(Index);
            return Values[Index];
        }

        public void set_Value(int Index, object Value)
        {
            CheckIndex(Index);
            FieldClass f = Owner.FieldList[Index];
            if (f.Type == esriFieldType.esriFieldTypeOID) throw new COMException("The field is not editable.", unchecked((int)0x80040655));
            Values[Index] = f.Convert(Value);
        }

        private void CheckIndex(int index)
        {
            if (index < 0 || index >= Values.Length) throw new COMException("The index passed was not within the valid range.", unchecked((int)0x80070057));
        }

        public void Store()
        {
            if (DataRow == null || DataRow.RowState == DataRowState.Detached)
                throw new COMException("The row is not in the table (a buffer is inserted with a cursor).", unchecked((int)0x80040952));
            Owner.Store(this);
        }

        public void Delete()
        {
            if (DataRow != null) Owner.Delete(this);
        }
    }

    /// <summary>A cursor over the rows a filter selected (search, update) or an insert cursor.</summary>
    public class CursorClass : ICursor, IFeatureCursor
    {
        private readonly TableClass _table;
        private readonly List<DataRow> _rows;
        private int _next;

        internal CursorClass(TableClass table, List<DataRow> rows)
        {
            _table = table;
            _rows = rows;
        }

        public IRow NextRow()
        {
            while (_next < _rows.Count)
            {
                DataRow dr = _rows[_next++];
                if (dr.RowState == DataRowState.Deleted || dr.RowState == DataRowState.Detached) continue;
                RowClass r = _table.NewRowObject();
                r.Attach(dr);
                return r;
            }
            return null;
        }

        public IFeature NextFeature() { return (IFeature)NextRow(); }

        public object InsertFeature(IFeatureBuffer buffer) { return _table.Insert((RowClass)buffer); }

        public void Flush() { _table.Changed(); }
    }

    public class EnumDatasetClass : IEnumDataset
    {
        private readonly List<IDataset> _list;
        private int _next;
        internal EnumDatasetClass(List<IDataset> list) { _list = list; }
        public IDataset Next() { return _next < _list.Count ? _list[_next++] : null; }
        public void Reset() { _next = 0; }
    }

    public class EnumDatasetNameClass : IEnumDatasetName
    {
        private readonly List<IDatasetName> _list;
        private int _next;
        internal EnumDatasetNameClass(List<IDatasetName> list) { _list = list; }
        public IDatasetName Next() { return _next < _list.Count ? _list[_next++] : null; }
        public void Reset() { _next = 0; }
    }

    /// <summary>The name object of a dataset: opening it opens the dataset again.</summary>
    public class DatasetNameClass : IDatasetName, IName
    {
        private readonly IDataset _dataset;
        internal DatasetNameClass(IDataset dataset) { _dataset = dataset; Name = dataset.Name; }
        public string Name { get; set; }
        public IWorkspaceName WorkspaceName { get { return (IWorkspaceName)_dataset.Workspace.get_FullName(); } set { } }
        public object Open() { return _dataset; }
        internal IDataset Dataset { get { return _dataset; } }
    }

    public class WorkspaceNameClass : IWorkspaceName, IName
    {
        private readonly WorkspaceClass _ws;
        internal WorkspaceNameClass(WorkspaceClass ws) { _ws = ws; }
        public string PathName { get { return _ws.PathName; } set { } }
        public object Open() { return _ws; }
    }

    internal static class WorkspaceExtensions
    {
        public static IName get_FullName(this IWorkspace ws) { return ((IDataset)ws).FullName; }
    }
}
