// Stand-in for ArcObjects (ArcGIS Desktop 10.x), namespace ESRI.ArcGIS.Geometry: spatial references.
// A spatial reference is its ESRI WKT (the text of a .prj file); names, units and factory codes are read from it and
// geometries are projected between two of them through ProjNET. The factory knows the codes the add-in passes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using ESRI.ArcGIS.esriSystem;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;

namespace ESRI.ArcGIS.Geometry
{
    public abstract class SpatialReferenceBase : ISpatialReference, IClone
    {
        internal readonly WktNode Node;

        internal SpatialReferenceBase(WktNode node) { Node = node; }

        /// <summary>The ESRI WKT of this spatial reference (what a .prj file holds).</summary>
        public string Wkt { get { return Node == null ? "" : Node.ToString(); } }
        public string Name { get { return Node == null ? "Unknown" : Node.Name; } }

        public int FactoryCode
        {
            get
            {
                WktNode a = Node == null ? null : Node.Child("AUTHORITY");
                int code;
                return a != null && a.Values.Count > 1 && int.TryParse(a.Values[1].Trim('"'), out code) ? code : 0;
            }
        }

        public ILinearUnit ZCoordinateUnit { get; set; } = new LinearUnitClass("Meter", 1.0, 9001);

        /// <summary>The coordinate domain of a file geodatabase's default precision.</summary>
        public virtual void GetDomain(out double XMin, out double XMax, out double YMin, out double YMax)
        {
            XMin = -400; YMin = -400; XMax = 400; YMax = 400;
        }

        public IClone Clone() { return (IClone)SpatialReferences.FromWkt(Wkt); }

        public bool IsEqual(IClone other)
        {
            SpatialReferenceBase o = other as SpatialReferenceBase;
            return o != null && o.Wkt == Wkt;
        }
    }

    public class ProjectedCoordinateSystemClass : SpatialReferenceBase, IProjectedCoordinateSystem
    {
        internal ProjectedCoordinateSystemClass(WktNode node) : base(node) { }

        public ILinearUnit CoordinateUnit
        {
            get
            {
                WktNode u = Node.Child("UNIT");
                return u == null ? new LinearUnitClass("Meter", 1.0, 9001) : new LinearUnitClass(u.Name, u.Number(1), 0);
            }
        }

        public IGeographicCoordinateSystem GeographicCoordinateSystem
        {
            get { return new GeographicCoordinateSystemClass(Node.Child("GEOGCS")); }
        }

        public override void GetDomain(out double XMin, out double XMax, out double YMin, out double YMax)
        {
            XMin = -5120900; YMin = -9998100; XMax = 900714802274.099; YMax = 900709639274.099;
        }
    }

    public class GeographicCoordinateSystemClass : SpatialReferenceBase, IGeographicCoordinateSystem
    {
        internal GeographicCoordinateSystemClass(WktNode node) : base(node) { }
    }

    public class UnknownCoordinateSystemClass : SpatialReferenceBase
    {
        public UnknownCoordinateSystemClass() : base(null) { }
    }

    public class LinearUnitClass : ILinearUnit
    {
        public LinearUnitClass(string name, double metersPerUnit, int factoryCode)
        {
            Name = name;
            MetersPerUnit = metersPerUnit;
            FactoryCode = factoryCode;
        }

        public string Name { get; private set; }
        public double MetersPerUnit { get; private set; }
        public int FactoryCode { get; private set; }
    }

    /// <summary>ArcObjects' SpatialReferenceEnvironment coclass: spatial references by factory code.</summary>
    public class SpatialReferenceEnvironment : ISpatialReferenceFactory
    {
        public IGeographicCoordinateSystem CreateGeographicCoordinateSystem(int gcsType)
        {
            IGeographicCoordinateSystem g = SpatialReferences.FromCode(gcsType) as IGeographicCoordinateSystem;
            if (g == null) throw new ArgumentException("The geographic coordinate system " + gcsType + " is not known to the stand-in.");
            return g;
        }

        public IProjectedCoordinateSystem CreateProjectedCoordinateSystem(int pcsType)
        {
            IProjectedCoordinateSystem p = SpatialReferences.FromCode(pcsType) as IProjectedCoordinateSystem;
            if (p == null) throw new ArgumentException("The projected coordinate system " + pcsType + " is not known to the stand-in.");
            return p;
        }
    }

    public class SpatialReferenceEnvironmentClass : SpatialReferenceEnvironment
    {
    }

    /// <summary>Reading, writing and projecting between spatial references.</summary>
    public static class SpatialReferences
    {
        private const string Wgs84 = "GEOGCS[\"GCS_WGS_1984\",DATUM[\"D_WGS_1984\",SPHEROID[\"WGS_1984\",6378137.0,298.257223563]],PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433],AUTHORITY[\"EPSG\",4326]]";
        private const string Nad83 = "GEOGCS[\"GCS_North_American_1983\",DATUM[\"D_North_American_1983\",SPHEROID[\"GRS_1980\",6378137.0,298.257222101]],PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433],AUTHORITY[\"EPSG\",4269]]";

        /// <summary>The WKT of the factory codes the stand-in knows: WGS 1984, NAD 1983, their UTM zones, Web Mercator and the North American conics.</summary>
        public static string WktOfCode(int code)
        {
            string gcs = null;
            if (code == 4326) return Wgs84;
            if (code == 4269) return Nad83;
            if (code == 3857 || code == 102100)
                return "PROJCS[\"WGS_1984_Web_Mercator_Auxiliary_Sphere\"," + Wgs84.Replace(",AUTHORITY[\"EPSG\",4326]", "") + ",PROJECTION[\"Mercator_1SP\"],PARAMETER[\"False_Easting\",0.0],PARAMETER[\"False_Northing\",0.0],PARAMETER[\"Central_Meridian\",0.0],PARAMETER[\"Scale_Factor\",1.0],UNIT[\"Meter\",1.0],AUTHORITY[\"EPSG\"," + code + "]]";
            if (code == 102009 || code == 102004)
                return "PROJCS[\"" + (code == 102009 ? "North_America_Lambert_Conformal_Conic" : "USA_Contiguous_Lambert_Conformal_Conic") + "\"," + Nad83.Replace(",AUTHORITY[\"EPSG\",4269]", "") + ",PROJECTION[\"Lambert_Conformal_Conic_2SP\"],PARAMETER[\"False_Easting\",0.0],PARAMETER[\"False_Northing\",0.0],PARAMETER[\"Central_Meridian\",-96.0],PARAMETER[\"Standard_Parallel_1\"," + (code == 102009 ? "20.0" : "33.0") + "],PARAMETER[\"Standard_Parallel_2\"," + (code == 102009 ? "60.0" : "45.0") + "],PARAMETER[\"Latitude_Of_Origin\"," + (code == 102009 ? "40.0" : "39.0") + "],UNIT[\"Meter\",1.0],AUTHORITY[\"ESRI\"," + code + "]]";
            if (code == 102003)
                return "PROJCS[\"USA_Contiguous_Albers_Equal_Area_Conic\"," + Nad83.Replace(",AUTHORITY[\"EPSG\",4269]", "") + ",PROJECTION[\"Albers_Conic_Equal_Area\"],PARAMETER[\"False_Easting\",0.0],PARAMETER[\"False_Northing\",0.0],PARAMETER[\"Central_Meridian\",-96.0],PARAMETER[\"Standard_Parallel_1\",29.5],PARAMETER[\"Standard_Parallel_2\",45.5],PARAMETER[\"Latitude_Of_Origin\",37.5],UNIT[\"Meter\",1.0],AUTHORITY[\"ESRI\",102003]]";
            int zone = 0;
            string prefix = null;
            if (code > 32600 && code <= 32660) { zone = code - 32600; gcs = Wgs84; prefix = "WGS_1984_UTM_Zone_" + zone + "N"; }
            if (code > 26900 && code <= 26923) { zone = code - 26900; gcs = Nad83; prefix = "NAD_1983_UTM_Zone_" + zone + "N"; }
            if (zone == 0) return null;
            return "PROJCS[\"" + prefix + "\"," + gcs.Substring(0, gcs.IndexOf(",AUTHORITY")) + "]" + ",PROJECTION[\"Transverse_Mercator\"],PARAMETER[\"False_Easting\",500000.0],PARAMETER[\"False_Northing\",0.0],PARAMETER[\"Central_Meridian\"," + (zone * 6 - 183).ToString(CultureInfo.InvariantCulture) + "],PARAMETER[\"Scale_Factor\",0.9996],PARAMETER[\"Latitude_Of_Origin\",0.0],UNIT[\"Meter\",1.0],AUTHORITY[\"EPSG\"," + code + "]]";
        }

        public static ISpatialReference FromCode(int code)
        {
            string wkt = WktOfCode(code);
            return wkt == null ? null : FromWkt(wkt);
        }

        /// <summary>A spatial reference from ESRI WKT; empty text is the unknown coordinate system.</summary>
        public static ISpatialReference FromWkt(string wkt)
        {
            if (string.IsNullOrWhiteSpace(wkt)) return new UnknownCoordinateSystemClass();
            WktNode node = WktNode.Parse(wkt);
            if (node.Keyword == "PROJCS") return new ProjectedCoordinateSystemClass(node);
            if (node.Keyword == "GEOGCS") return new GeographicCoordinateSystemClass(node);
            return new UnknownCoordinateSystemClass();
        }

        public static string ToWkt(ISpatialReference sr)
        {
            SpatialReferenceBase b = sr as SpatialReferenceBase;
            return b == null ? "" : b.Wkt;
        }

        private static readonly Dictionary<string, MathTransform> Transforms = new Dictionary<string, MathTransform>();

        /// <summary>Projects one coordinate; an unknown system on either side leaves it as it is.</summary>
        public static void Transform(ISpatialReference from, ISpatialReference to, ref double x, ref double y)
        {
            SpatialReferenceBase a = from as SpatialReferenceBase, b = to as SpatialReferenceBase;
            if (a == null || b == null || a.Node == null || b.Node == null || a.Wkt == b.Wkt) return;
            string key = a.Wkt + "|" + b.Wkt;
            MathTransform t;
            lock (Transforms)
            {
                if (!Transforms.TryGetValue(key, out t))
                {
                    CoordinateSystemFactory f = new CoordinateSystemFactory();
                    t = new CoordinateTransformationFactory().CreateFromCoordinateSystems(f.CreateFromWkt(ForProjNet(a.Node)), f.CreateFromWkt(ForProjNet(b.Node))).MathTransform;
                    Transforms[key] = t;
                }
            }
            t.Transform(ref x, ref y);
        }

        // ProjNET reads OGC WKT: ESRI's "D_" datum names and projection names are mapped to the names it knows.
        private static string ForProjNet(WktNode node)
        {
            string wkt = node.ToString();
            wkt = wkt.Replace("DATUM[\"D_", "DATUM[\"");
            wkt = wkt.Replace("PROJECTION[\"Lambert_Conformal_Conic\"]", "PROJECTION[\"Lambert_Conformal_Conic_2SP\"]");
            wkt = wkt.Replace("PROJECTION[\"Mercator_Auxiliary_Sphere\"]", "PROJECTION[\"Mercator_1SP\"]");
            return wkt;
        }
    }

    /// <summary>One node of a WKT text: KEYWORD["name", values..., CHILD[...]].</summary>
    internal class WktNode
    {
        public string Keyword;
        public readonly List<string> Values = new List<string>();
        public readonly List<WktNode> Children = new List<WktNode>();
        private readonly List<object> _items = new List<object>();

        public string Name { get { return Values.Count > 0 ? Values[0].Trim('"') : ""; } }

        public double Number(int index)
        {
            return double.Parse(Values[index], CultureInfo.InvariantCulture);
        }

        public WktNode Child(string keyword)
        {
            return Children.LastOrDefault(c => string.Equals(c.Keyword, keyword, StringComparison.OrdinalIgnoreCase));
        }

        public static WktNode Parse(string text)
        {
            int pos = 0;
            return Parse(text.Trim(), ref pos);
        }

        private static WktNode Parse(string s, ref int pos)
        {
            WktNode node = new WktNode();
            int start = pos;
            while (pos < s.Length && s[pos] != '[' && s[pos] != '(') pos++;
            node.Keyword = s.Substring(start, pos - start).Trim().ToUpperInvariant();
            pos++;
            while (pos < s.Length)
            {
                while (pos < s.Length && (s[pos] == ',' || char.IsWhiteSpace(s[pos]))) pos++;
                if (pos >= s.Length) break;
                if (s[pos] == ']' || s[pos] == ')') { pos++; break; }
                if (s[pos] == '"')
                {
                    int end = s.IndexOf('"', pos + 1);
                    string v = s.Substring(pos, end - pos + 1);
                    node.Values.Add(v);
                    node._items.Add(v);
                    pos = end + 1;
                    continue;
                }
                int p = pos;
                while (p < s.Length && s[p] != ',' && s[p] != ']' && s[p] != ')' && s[p] != '[' && s[p] != '(') p++;
                if (p < s.Length && (s[p] == '[' || s[p] == '('))
                {
                    WktNode child = Parse(s, ref pos);
                    node.Children.Add(child);
                    node._items.Add(child);
                }
                else
                {
                    string v = s.Substring(pos, p - pos).Trim();
                    node.Values.Add(v);
                    node._items.Add(v);
                    pos = p;
                }
            }
            return node;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(Keyword).Append('[');
            sb.Append(string.Join(",", _items.Select(i => i.ToString())));
            return sb.Append(']').ToString();
        }
    }
}
