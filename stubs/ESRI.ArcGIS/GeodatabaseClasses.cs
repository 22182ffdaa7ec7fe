// Stand-in for ArcObjects (ArcGIS Desktop 10.x), namespace ESRI.ArcGIS.Geodatabase: fields, geometry definitions,
// filters, coded-value domains, features, the feature index, TINs; name mappings are plain.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Geodatabase
{
    public class FieldClass : IField, IFieldEdit
    {
        public string Name { get; private set; }
        public esriFieldType Type { get; private set; }
        internal int Length;
        internal bool IsNullable = true;
        internal bool Required;
        internal string AliasName;
        internal string DomainName;
        internal GeometryDefClass GeometryDefinition;
        internal WorkspaceClass Workspace;

        public string Name_2 { set { Name = value; } }
        public esriFieldType Type_2 { set { Type = value; } }
        public int Length_2 { set { Length = value; } }
        public bool IsNullable_2 { set { IsNullable = value; } }
        public bool Required_2 { set { Required = value; } }
        public IGeometryDef GeometryDef_2 { set { GeometryDefinition = (GeometryDefClass)value; } }

        public IDomain Domain
        {
            get { return string.IsNullOrEmpty(DomainName) || Workspace == null ? null : ((IWorkspaceDomains)Workspace).get_DomainByName(DomainName); }
        }

        internal static FieldClass Create(string name, esriFieldType type)
        {
            FieldClass f = new FieldClass();
            f.Name = name;
            f.Type = type;
            f.IsNullable = type != esriFieldType.esriFieldTypeOID;
            return f;
        }

        internal FieldClass Copy()
        {
            FieldClass f = (FieldClass)MemberwiseClone();
            if (GeometryDefinition != null) f.GeometryDefinition = GeometryDefinition.Copy();
            return f;
        }

        internal Type ClrType
        {
            get
            {
                switch (Type)
                {
                    case esriFieldType.esriFieldTypeOID:
                    case esriFieldType.esriFieldTypeInteger: return typeof(int);
                    case esriFieldType.esriFieldTypeSmallInteger: return typeof(short);
                    case esriFieldType.esriFieldTypeSingle: return typeof(float);
                    case esriFieldType.esriFieldTypeDouble: return typeof(double);
                    case esriFieldType.esriFieldTypeDate: return typeof(DateTime);
                    case esriFieldType.esriFieldTypeString:
                    case esriFieldType.esriFieldTypeXML: return typeof(string);
                    default: return typeof(object);
                }
            }
        }

        /// <summary>A value set on a row, converted to the field's type as a VARIANT would be; null and DBNull are null.</summary>
        internal object Convert(object value)
        {
            if (value == null || value is DBNull) return DBNull.Value;
            Type t = ClrType;
            if (t == typeof(object) || t.IsInstanceOfType(value)) return value;
            if (value is string && (t == typeof(int) || t == typeof(short)))
                value = Math.Round(double.Parse((string)value, CultureInfo.CurrentCulture));
            return System.Convert.ChangeType(value, t, CultureInfo.CurrentCulture);
        }

        // ---- the text form used in the workspace files (FORMAT.md)
        internal static string TypeName(esriFieldType t) { return t.ToString().Substring("esriFieldType".Length); }

        internal static esriFieldType ParseType(string s) { return (esriFieldType)Enum.Parse(typeof(esriFieldType), "esriFieldType" + s, true); }

        internal XElement ToXml()
        {
            XElement e = new XElement("field", new XAttribute("name", Name), new XAttribute("type", TypeName(Type)));
            if (Length > 0) e.Add(new XAttribute("length", Length));
            if (!string.IsNullOrEmpty(AliasName) && AliasName != Name) e.Add(new XAttribute("alias", AliasName));
            if (!string.IsNullOrEmpty(DomainName)) e.Add(new XAttribute("domain", DomainName));
            if (!IsNullable && Type != esriFieldType.esriFieldTypeOID) e.Add(new XAttribute("nullable", false));
            return e;
        }

        internal static FieldClass FromXml(XElement e)
        {
            FieldClass f = Create((string)e.Attribute("name"), ParseType((string)e.Attribute("type")));
            f.Length = (int?)e.Attribute("length") ?? 0;
            f.AliasName = (string)e.Attribute("alias");
            f.DomainName = (string)e.Attribute("domain");
            f.IsNullable = (bool?)e.Attribute("nullable") ?? f.Type != esriFieldType.esriFieldTypeOID;
            return f;
        }

        internal static string Format(object v)
        {
            if (v is IGeometry) return Geometries.ToWkt((IGeometry)v);
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
            if (v is byte[]) return System.Convert.ToBase64String((byte[])v);
            if (v is double) return ((double)v).ToString("R", CultureInfo.InvariantCulture);
            if (v is float) return ((float)v).ToString("R", CultureInfo.InvariantCulture);
            return System.Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        internal static object Parse(esriFieldType type, string s)
        {
            FieldClass f = Create("", type);
            return f.ParseValue(s, null);
        }

        internal object ParseValue(string s, TableClass table)
        {
            switch (Type)
            {
                case esriFieldType.esriFieldTypeGeometry:
                    IGeometry g = Geometries.FromWkt(s);
                    FeatureClassClass fc = table as FeatureClassClass;
                    if (fc != null) g.SpatialReference = fc.SpatialReference;
                    return g;
                case esriFieldType.esriFieldTypeBlob: return System.Convert.FromBase64String(s);
                case esriFieldType.esriFieldTypeRaster: return s;
                case esriFieldType.esriFieldTypeDate: return DateTime.Parse(s, CultureInfo.InvariantCulture);
                default: return System.Convert.ChangeType(s, ClrType, CultureInfo.InvariantCulture);
            }
        }
    }

    public class FieldsClass : IFields, IFieldsEdit
    {
        internal readonly List<FieldClass> List;

        public FieldsClass() { List = new List<FieldClass>(); }
        internal FieldsClass(List<FieldClass> list) { List = list; }

        public int FieldCount { get { return List.Count; } }
        public IField get_Field(int Index) { return List[Index]; }
        public int FindField(string Name) { return List.FindIndex(f => string.Equals(f.Name, Name, StringComparison.OrdinalIgnoreCase)); }
        public void AddField(IField Field) { List.Add((FieldClass)Field); }
    }

    public class GeometryDefClass : IGeometryDef, IGeometryDefEdit
    {
        internal esriGeometryType GeometryType = esriGeometryType.esriGeometryPoint;
        internal bool HasZ, HasM;
        internal ISpatialReference SpatialReference;

        public esriGeometryType GeometryType_2 { set { GeometryType = value; } }
        public bool HasZ_2 { set { HasZ = value; } }
        public bool HasM_2 { set { HasM = value; } }
        public ISpatialReference SpatialReference_2 { set { SpatialReference = value; } }
        public int GridCount_2 { set { } }
        public void set_GridSize(int Index, double size) { }

        internal GeometryDefClass Copy() { return (GeometryDefClass)MemberwiseClone(); }
    }

    public class QueryFilterClass : IQueryFilter
    {
        public string WhereClause { get; set; }
        public string SubFields { get; set; } = "*";
    }

    public class SpatialFilterClass : QueryFilterClass, ISpatialFilter
    {
        public IGeometry Geometry { get; set; }
        public string GeometryField { get; set; }
        public esriSpatialRelEnum SpatialRel { get; set; } = esriSpatialRelEnum.esriSpatialRelIntersects;
    }

    /// <summary>A coded-value domain of a workspace: codes and their descriptions, in order.</summary>
    public class CodedValueDomainClass : IDomain, ICodedValueDomain
    {
        internal readonly string Name;
        internal readonly esriFieldType FieldType;
        internal readonly string Description;
        internal readonly List<KeyValuePair<object, string>> Codes = new List<KeyValuePair<object, string>>();

        internal CodedValueDomainClass(string name, esriFieldType type, string description)
        {
            Name = name;
            FieldType = type;
            Description = description;
        }

        public int CodeCount { get { return Codes.Count; } }
        public string get_Name(int Index) { return Codes[Index].Value; }
        public object get_Value(int Index) { return Codes[Index].Key; }
    }

    /// <summary>A feature: a row with a shape.</summary>
    public class FeatureRowClass : RowClass, IFeature, IFeatureBuffer, IFeatureEdit
    {
        internal FeatureRowClass(FeatureClassClass fc) : base(fc) { }

        private FeatureClassClass Fc { get { return (FeatureClassClass)Owner; } }

        public IGeometry Shape
        {
            get { return Values[Fc.ShapeIndex] as IGeometry; }
            set
            {
                IGeometry g = value == null ? null : Geometries.Copy(value);
                if (g != null && Fc.SpatialReference != null && g.SpatialReference != null && g.SpatialReference != Fc.SpatialReference)
                    g.Project(Fc.SpatialReference);
                else if (g != null && g.SpatialReference == null)
                    g.SpatialReference = Fc.SpatialReference;
                Values[Fc.ShapeIndex] = (object)g ?? DBNull.Value;
            }
        }

        public IGeometry ShapeCopy { get { IGeometry s = Shape; return s == null ? null : Geometries.Copy(s); } }

        /// <summary>Splits a line feature at the point on it nearest the given point: this feature keeps the first
        /// part, a new feature with the same attributes takes the rest.</summary>
        public ISet Split(IGeometry Point)
        {
            CurveGeometry line = Shape as CurveGeometry;
            if (line == null) throw new COMException("Only line features are split in the stand-in.");
            IPoint on = new PointClass();
            double along = 0, from = 0;
            bool right = false;
            line.QueryPointAndDistance(esriSegmentExtension.esriNoExtension, (IPoint)Point, false, on, ref along, ref from, ref right);
            ICurve first, second;
            line.GetSubcurve(0, along, false, out first);
            line.GetSubcurve(along, line.Length, false, out second);
            SetClass result = new SetClass();
            Shape = first;
            Store();
            RowClass other = Fc.CreateRowObject();
            for (int i = 0; i < Values.Length; i++)
                if (i != Fc.OIDIndex) other.Values[i] = Values[i];
            ((FeatureRowClass)other).Shape = second;
            other.Store();
            result.Items.Add(this);
            result.Items.Add(other);
            return result;
        }
    }

    /// <summary>The nearest feature to a point, searched over the feature class.</summary>
    public class FeatureIndexClass : IFeatureIndex2, IIndexQuery2
    {
        public IFeatureClass FeatureClass { get; set; }
        public void Index(ITrackCancel TrackCancel, IEnvelope pMinimumEnvelope) { }
        public void set_OutputSpatialReference(string FieldName, ISpatialReference spatialReference) { }

        public void NearestFeature(IPoint location, out int FeatureID, out double distance)
        {
            FeatureID = -1;
            distance = double.MaxValue;
            IFeatureCursor c = FeatureClass.Search(null, false);
            for (IFeature f = c.NextFeature(); f != null; f = c.NextFeature())
            {
                if (f.Shape == null || f.Shape.IsEmpty) continue;
                double d = ((IProximityOperator)location).ReturnDistance(f.Shape);
                if (d < distance)
                {
                    distance = d;
                    FeatureID = f.OID;
                }
            }
        }
    }

    /// <summary>A list of dataset names (for the XML workspace export).</summary>
    public class NamesEnumeratorClass : IEnumName, IEnumNameEdit
    {
        internal readonly List<IName> Names = new List<IName>();
        public void Add(IName Name) { Names.Add(Name); }
    }

    /// <summary>Name mappings between geodatabases: plain (reports no conflicts, maps nothing).</summary>
    public class GeoDBDataTransferClass : IGeoDBDataTransfer
    {
        public bool GenerateNameMapping(IEnumName fromName, IName toName, out IEnumNameMapping fromNameMapping)
        {
            fromNameMapping = new EnumNameMappingClass();
            return false;
        }
    }

    public class EnumNameMappingClass : IEnumNameMapping
    {
    }

    public class RasterStorageDefClass : IRasterStorageDef2
    {
        public int CompressionQuality { get; set; }
        public esriRasterCompressionType CompressionType { get; set; }
        public int PyramidLevel { get; set; }
        public int TileHeight { get; set; }
        public int TileWidth { get; set; }
        public bool Tiled { get; set; }
    }

    /// <summary>TIN: the vertices of its mass points and lines at their z, triangulated by Delaunay (NetTopologySuite);
    /// hard-line polygons bound it. SaveAs writes its triangles to a file (FORMAT.md) that Read takes back.</summary>
    public class TinClass : ITin, ITinEdit, IDataset
    {
        private string _file;
        private ISpatialReference _sr;
        private readonly List<NetTopologySuite.Geometries.Coordinate> _nodes = new List<NetTopologySuite.Geometries.Coordinate>();
        private readonly List<NetTopologySuite.Geometries.Geometry> _bounds = new List<NetTopologySuite.Geometries.Geometry>();
        internal List<NetTopologySuite.Geometries.Geometry> Triangles = new List<NetTopologySuite.Geometries.Geometry>();

        public void InitNew(IEnvelope pExtent) { _sr = pExtent.SpatialReference; }
        public void AddShape(IGeometry pShape, esriTinSurfaceType Type, int tagValue, ref object vertexZValue) { Add(pShape, Type, vertexZValue is IConvertible ? Convert.ToDouble(vertexZValue) : double.NaN); }
        public void AddShapeZ(IGeometry pShape, esriTinSurfaceType Type, int tagValue, ref object pZValue) { Add(pShape, Type, double.NaN); }

        private void Add(IGeometry shape, esriTinSurfaceType type, double z)
        {
            _sr = _sr ?? shape.SpatialReference;
            if (type == esriTinSurfaceType.esriTinHardLine) _bounds.Add(GeometryBase.Nts(shape));
            else _nodes.AddRange(((GeometryBase)shape).Vertices.Select(p => new NetTopologySuite.Geometries.CoordinateZ(p.X, p.Y, double.IsNaN(z) ? p.Z : z)).Where(c => !double.IsNaN(c.Z)));
        }

        public void SaveAs(string fileName, ref object overwrite)
        {
            _file = fileName;
            NetTopologySuite.Triangulate.DelaunayTriangulationBuilder builder = new NetTopologySuite.Triangulate.DelaunayTriangulationBuilder();
            builder.SetSites(_nodes);
            NetTopologySuite.Geometries.Geometry bounds = _bounds.Count == 0 ? null : NetTopologySuite.Operation.Union.UnaryUnionOp.Union(_bounds);
            NetTopologySuite.Geometries.Geometry all = builder.GetTriangles(GeometryBase.Factory);
            Triangles = Enumerable.Range(0, all.NumGeometries).Select(all.GetGeometryN).Where(t => bounds == null || bounds.Covers(t.InteriorPoint)).ToList();
            NetTopologySuite.IO.WKTWriter w = new NetTopologySuite.IO.WKTWriter(3);
            System.IO.File.WriteAllLines(fileName, new[] { SpatialReferences.ToWkt(_sr) }.Concat(Triangles.Select(w.Write)));
        }

        internal static TinClass Read(string fileName)
        {
            string[] lines = System.IO.File.ReadAllLines(fileName);
            NetTopologySuite.IO.WKTReader r = new NetTopologySuite.IO.WKTReader();
            return new TinClass { _file = fileName, _sr = SpatialReferences.FromWkt(lines[0]), Triangles = lines.Skip(1).Select(r.Read).ToList() };
        }

        /// <summary>The TIN's surface at the cell centres of a grid over its extent (aligned to a snap grid when given):
        /// linear on each triangle, no-data outside them.</summary>
        internal AsciiGrid ToGrid(double cellSize, AsciiGrid snap)
        {
            NetTopologySuite.Geometries.Envelope e = new NetTopologySuite.Geometries.Envelope();
            Triangles.ForEach(t => e.ExpandToInclude(t.EnvelopeInternal));
            AsciiGrid g = new AsciiGrid { CellSize = cellSize, XMin = e.MinX, YMin = e.MinY, SpatialReference = _sr };
            if (snap != null)
            {
                g.XMin = snap.XMin + Math.Floor((e.MinX - snap.XMin) / cellSize) * cellSize;
                g.YMin = snap.YMin + Math.Floor((e.MinY - snap.YMin) / cellSize) * cellSize;
            }
            g.Columns = Math.Max(1, (int)Math.Ceiling((e.MaxX - g.XMin) / cellSize));
            g.Rows = Math.Max(1, (int)Math.Ceiling((e.MaxY - g.YMin) / cellSize));
            g.Cells = Enumerable.Repeat((float)g.NoData, g.Columns * g.Rows).ToArray();
            foreach (NetTopologySuite.Geometries.Geometry t in Triangles)
            {
                NetTopologySuite.Geometries.Coordinate[] c = t.Coordinates;
                double det = (c[1].Y - c[2].Y) * (c[0].X - c[2].X) + (c[2].X - c[1].X) * (c[0].Y - c[2].Y);
                if (det == 0) continue;
                for (int row = Math.Max(0, (int)((g.YMax - t.EnvelopeInternal.MaxY) / cellSize)); row < g.Rows && g.YMax - row * cellSize > t.EnvelopeInternal.MinY; row++)
                    for (int col = Math.Max(0, (int)((t.EnvelopeInternal.MinX - g.XMin) / cellSize)); col < g.Columns && g.XMin + col * cellSize < t.EnvelopeInternal.MaxX; col++)
                    {
                        double x = g.XMin + (col + 0.5) * cellSize, y = g.YMax - (row + 0.5) * cellSize;
                        double a = ((c[1].Y - c[2].Y) * (x - c[2].X) + (c[2].X - c[1].X) * (y - c[2].Y)) / det;
                        double b = ((c[2].Y - c[0].Y) * (x - c[2].X) + (c[0].X - c[2].X) * (y - c[2].Y)) / det;
                        if (a >= -1e-9 && b >= -1e-9 && a + b <= 1 + 1e-9)
                            g.Cells[row * g.Columns + col] = (float)(a * c[0].Z + b * c[1].Z + (1 - a - b) * c[2].Z);
                    }
            }
            return g;
        }

        public string Name { get { return _file == null ? "tin" : System.IO.Path.GetFileName(_file); } }
        public esriDatasetType Type { get { return esriDatasetType.esriDTTin; } }
        public IWorkspace Workspace { get { return null; } }
        public IName FullName { get { return null; } }
        public IEnumDataset Subsets { get { return new EnumDatasetClass(new List<IDataset>()); } }
        public bool CanDelete() { return false; }
        public void Delete() { }
    }
}

namespace ESRI.ArcGIS.esriSystem
{
    /// <summary>A set of objects (IFeatureEdit.Split returns the features it made).</summary>
    public class SetClass : ISet
    {
        internal readonly List<object> Items = new List<object>();
    }
}
