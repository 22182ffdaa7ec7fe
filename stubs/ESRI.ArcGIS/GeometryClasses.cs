// Stand-in for ArcObjects (ArcGIS Desktop 10.x), namespace ESRI.ArcGIS.Geometry: the geometry coclasses.
// Points, multipoints, polylines (paths), polygons (rings), envelopes and geometry bags keep their vertices as
// ArcObjects does; the topological, relational and proximity operators run through NetTopologySuite.
using System;
using System.Collections.Generic;
using System.Linq;
using ESRI.ArcGIS.esriSystem;
using NetTopologySuite.Algorithm;
using NetTopologySuite.Operation.Union;
using NGeometry = NetTopologySuite.Geometries.Geometry;
using NCoordinate = NetTopologySuite.Geometries.Coordinate;
using NtsGeom = NetTopologySuite.Geometries;

namespace ESRI.ArcGIS.Geometry
{
    /// <summary>What every geometry of the stand-in shares: spatial reference, envelope, projection and the operators.</summary>
    public abstract class GeometryBase : IGeometry
    {
        internal static readonly NtsGeom.GeometryFactory Factory = new NtsGeom.GeometryFactory();

        public ISpatialReference SpatialReference { get; set; }
        public abstract esriGeometryType GeometryType { get; }
        public abstract bool IsEmpty { get; }
        internal abstract IEnumerable<PointClass> Vertices { get; }
        internal abstract NGeometry ToNts();
        internal abstract void SetFromNts(NGeometry g);
        internal abstract esriGeometryDimension Dimension { get; }

        public IEnvelope Envelope
        {
            get
            {
                EnvelopeClass e = new EnvelopeClass();
                foreach (PointClass p in Vertices)
                    e.Include(p.X, p.Y);
                e.SpatialReference = SpatialReference;
                return e;
            }
        }

        public void Project(ISpatialReference newReferenceSystem)
        {
            if (newReferenceSystem == null)
                return;
            if (SpatialReference != null && !IsEmpty)
            {
                foreach (PointClass p in Vertices)
                {
                    double x = p.X, y = p.Y;
                    SpatialReferences.Transform(SpatialReference, newReferenceSystem, ref x, ref y);
                    p.X = x;
                    p.Y = y;
                }
            }
            SpatialReference = newReferenceSystem;
        }

        // ITopologicalOperator
        public IGeometry Intersect(IGeometry other, esriGeometryDimension resultDimension)
        {
            NGeometry r = Run(g => g.Intersection(Nts(other)));
            return FromNts(r, resultDimension, SpatialReference);
        }

        public IGeometry Difference(IGeometry other)
        {
            NGeometry r = Run(g => g.Difference(Nts(other)));
            return FromNts(r, Dimension, SpatialReference);
        }

        public void ConstructUnion(IEnumGeometry geometries)
        {
            List<NGeometry> parts = new List<NGeometry>();
            GeometryBag bag = (GeometryBag)geometries;
            foreach (IGeometry g in bag.Geometries)
                parts.Add(Valid(Nts(g)));
            NGeometry r = parts.Count == 0 ? Factory.CreateGeometryCollection() : UnaryUnionOp.Union(parts);
            SetFromNts(Filter(r, Dimension));
        }

        public void Simplify()
        {
            if (IsEmpty) return;
            NGeometry g = ToNts();
            if (Dimension == esriGeometryDimension.esriGeometry2Dimension)
                g = g.Buffer(0);
            else if (Dimension == esriGeometryDimension.esriGeometry0Dimension)
                g = g.Union();
            else
                return;
            SetFromNts(Filter(g, Dimension));
        }

        // IRelationalOperator, IProximityOperator
        public bool Disjoint(IGeometry other) { return Run(g => g).Disjoint(Valid(Nts(other))); }

        public double ReturnDistance(IGeometry other) { return ToNts().Distance(Nts(other)); }

        private NGeometry Run(Func<NGeometry, NGeometry> op)
        {
            NGeometry g = ToNts();
            try
            {
                return op(g);
            }
            catch (NetTopologySuite.Geometries.TopologyException)
            {
                return op(Valid(g));
            }
        }

        private static NGeometry Valid(NGeometry g)
        {
            return g.Dimension == NtsGeom.Dimension.Surface && !g.IsValid ? g.Buffer(0) : g;
        }

        internal static NGeometry Nts(IGeometry g)
        {
            if (g == null)
                throw new ArgumentNullException("other");
            return ((GeometryBase)g).ToNts();
        }

        /// <summary>The parts of an NTS result with the given dimension.</summary>
        internal static NGeometry Filter(NGeometry g, esriGeometryDimension dim)
        {
            List<NGeometry> keep = new List<NGeometry>();
            for (int i = 0; i < g.NumGeometries; i++)
            {
                NGeometry part = g.GetGeometryN(i);
                if (part is NtsGeom.GeometryCollection && part.NumGeometries > 1 || part is NtsGeom.GeometryCollection && !(part is NtsGeom.MultiPoint || part is NtsGeom.MultiLineString || part is NtsGeom.MultiPolygon))
                {
                    keep.Add(Filter(part, dim));
                    continue;
                }
                if (part.IsEmpty) continue;
                if (dim == esriGeometryDimension.esriGeometry0Dimension && part.Dimension == NtsGeom.Dimension.Point) keep.Add(part);
                if (dim == esriGeometryDimension.esriGeometry1Dimension && part.Dimension == NtsGeom.Dimension.Curve) keep.Add(part);
                if (dim == esriGeometryDimension.esriGeometry1Dimension && part.Dimension == NtsGeom.Dimension.Surface) keep.Add(part.Boundary);
                if (dim == esriGeometryDimension.esriGeometry2Dimension && part.Dimension == NtsGeom.Dimension.Surface) keep.Add(part);
            }
            return Factory.BuildGeometry(keep);
        }

        internal static IGeometry FromNts(NGeometry g, esriGeometryDimension dim, ISpatialReference sr)
        {
            GeometryBase result;
            if (dim == esriGeometryDimension.esriGeometry0Dimension) result = new MultipointClass();
            else if (dim == esriGeometryDimension.esriGeometry1Dimension) result = new PolylineClass();
            else result = new PolygonClass();
            result.SetFromNts(Filter(g, dim));
            result.SpatialReference = sr;
            return result;
        }

        internal static NCoordinate Coord(PointClass p)
        {
            return double.IsNaN(p.Z) ? new NCoordinate(p.X, p.Y) : new NtsGeom.CoordinateZ(p.X, p.Y, p.Z);
        }

        internal static PointClass Point(NCoordinate c)
        {
            PointClass p = new PointClass();
            p.X = c.X;
            p.Y = c.Y;
            p.Z = c.Z;
            return p;
        }
    }

    /// <summary>ArcObjects' Point: empty until X and Y are set.</summary>
    public class PointClass : GeometryBase, IPoint, IProximityOperator, ITopologicalOperator, IRelationalOperator, IClone
    {
        public double X { get; set; } = double.NaN;
        public double Y { get; set; } = double.NaN;
        public double Z { get; set; } = double.NaN;

        public override esriGeometryType GeometryType { get { return esriGeometryType.esriGeometryPoint; } }
        public override bool IsEmpty { get { return double.IsNaN(X) || double.IsNaN(Y); } }
        internal override esriGeometryDimension Dimension { get { return esriGeometryDimension.esriGeometry0Dimension; } }
        internal override IEnumerable<PointClass> Vertices { get { if (!IsEmpty) yield return this; } }

        public void QueryCoords(out double X, out double Y)
        {
            X = this.X;
            Y = this.Y;
        }

        internal PointClass Copy()
        {
            PointClass p = new PointClass();
            p.X = X;
            p.Y = Y;
            p.Z = Z;
            p.SpatialReference = SpatialReference;
            return p;
        }

        internal override NGeometry ToNts()
        {
            return IsEmpty ? (NGeometry)Factory.CreatePoint() : Factory.CreatePoint(Coord(this));
        }

        internal override void SetFromNts(NGeometry g)
        {
            if (g.IsEmpty) { X = Y = Z = double.NaN; return; }
            NCoordinate c = g.Coordinates[0];
            X = c.X; Y = c.Y; Z = c.Z;
        }

        public IClone Clone() { return Copy(); }

        public bool IsEqual(IClone other)
        {
            PointClass p = other as PointClass;
            return p != null && p.X.Equals(X) && p.Y.Equals(Y) && p.Z.Equals(Z);
        }
    }

    /// <summary>A point of a raster's cell size (IRasterProps.MeanCellSize).</summary>
    public class PntClass : IPnt
    {
        public double X { get; set; }
        public double Y { get; set; }
    }

    /// <summary>Shared by multipoints, paths, polylines and polygons: the vertices, kept in parts.</summary>
    public abstract class PointsGeometry : GeometryBase, IZAware
    {
        internal readonly List<List<PointClass>> Parts = new List<List<PointClass>>();

        public bool ZAware { get; set; }
        public override bool IsEmpty { get { return PointCount == 0; } }
        internal override IEnumerable<PointClass> Vertices { get { return Parts.SelectMany(p => p); } }

        // IPointCollection
        public int PointCount { get { return Parts.Sum(p => p.Count); } }

        public IPoint get_Point(int i)
        {
            PointClass p = Flat(i).Copy();
            p.SpatialReference = SpatialReference;
            return p;
        }

        public void QueryPoint(int Index, IPoint Point)
        {
            PointClass p = Flat(Index);
            Point.X = p.X;
            Point.Y = p.Y;
            Point.Z = p.Z;
            Point.SpatialReference = SpatialReference;
        }

        public void AddPoint(IPoint inPoint, ref object before, ref object after)
        {
            PointClass p = ((PointClass)inPoint).Copy();
            if (Parts.Count == 0)
                Parts.Add(new List<PointClass>());
            if (before is int)
            {
                int index = (int)before;
                foreach (List<PointClass> part in Parts)
                {
                    if (index <= part.Count) { part.Insert(index, p); return; }
                    index -= part.Count;
                }
            }
            if (after is int)
            {
                object b = (int)after + 1, none = null;
                AddPoint(inPoint, ref b, ref none);
                return;
            }
            Parts[Parts.Count - 1].Add(p);
        }

        public void AddPointCollection(IPointCollection newPoints)
        {
            object missing = Type.Missing;
            for (int i = 0; i < newPoints.PointCount; i++)
                AddPoint(newPoints.get_Point(i), ref missing, ref missing);
        }

        private PointClass Flat(int index)
        {
            foreach (List<PointClass> part in Parts)
            {
                if (index < part.Count) return part[index];
                index -= part.Count;
            }
            throw new ArgumentOutOfRangeException("Index");
        }

        // IZ
        public void MultiplyZs(double factor)
        {
            foreach (PointClass p in Vertices)
                p.Z *= factor;
        }

        internal void CopyPartsFrom(PointsGeometry other)
        {
            Parts.Clear();
            foreach (List<PointClass> part in other.Parts)
                Parts.Add(part.Select(p => p.Copy()).ToList());
        }
    }

    public class MultipointClass : PointsGeometry, IMultipoint, IPointCollection5, ITopologicalOperator, IRelationalOperator, IProximityOperator
    {
        public override esriGeometryType GeometryType { get { return esriGeometryType.esriGeometryMultipoint; } }
        internal override esriGeometryDimension Dimension { get { return esriGeometryDimension.esriGeometry0Dimension; } }

        internal override NGeometry ToNts()
        {
            return Factory.CreateMultiPoint(Vertices.Select(p => Factory.CreatePoint(Coord(p))).ToArray());
        }

        internal override void SetFromNts(NGeometry g)
        {
            Parts.Clear();
            Parts.Add(g.Coordinates.Select(Point).ToList());
        }
    }

    /// <summary>Paths, polylines, rings and polygons: the curve operations measured along the parts in order.</summary>
    public abstract class CurveGeometry : PointsGeometry, IGeometryCollection
    {
        private IEnumerable<Tuple<PointClass, PointClass>> Segments
        {
            get
            {
                foreach (List<PointClass> part in Parts)
                    for (int i = 1; i < part.Count; i++)
                        yield return Tuple.Create(part[i - 1], part[i]);
            }
        }

        public double Length { get { return Segments.Sum(s => Dist(s.Item1, s.Item2)); } }

        public bool IsClosed
        {
            get
            {
                if (IsEmpty) return false;
                PointClass a = Parts[0][0], b = Parts[Parts.Count - 1].Last();
                return a.X == b.X && a.Y == b.Y;
            }
        }

        public IPoint FromPoint
        {
            get { return IsEmpty ? new PointClass() : WithSr(Parts[0][0].Copy()); }
            set { Set(Parts.Count == 0 ? null : Parts[0], 0, value); }
        }

        public IPoint ToPoint
        {
            get { return IsEmpty ? new PointClass() : WithSr(Parts[Parts.Count - 1].Last().Copy()); }
            set { Set(Parts.Count == 0 ? null : Parts[Parts.Count - 1], -1, value); }
        }

        private void Set(List<PointClass> part, int index, IPoint value)
        {
            if (part == null || part.Count == 0)
            {
                object missing = Type.Missing;
                AddPoint(value, ref missing, ref missing);
                return;
            }
            part[index < 0 ? part.Count - 1 : index] = ((PointClass)value).Copy();
        }

        private PointClass WithSr(PointClass p)
        {
            p.SpatialReference = SpatialReference;
            return p;
        }

        public void QueryFromPoint(IPoint from) { Copy(FromPoint, from); }

        public void QueryToPoint(IPoint to) { Copy(ToPoint, to); }

        private static void Copy(IPoint a, IPoint b)
        {
            b.X = a.X; b.Y = a.Y; b.Z = a.Z; b.SpatialReference = a.SpatialReference;
        }

        private static double Dist(PointClass a, PointClass b)
        {
            return Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
        }

        private static PointClass Along(PointClass a, PointClass b, double t)
        {
            PointClass p = new PointClass();
            p.X = a.X + t * (b.X - a.X);
            p.Y = a.Y + t * (b.Y - a.Y);
            p.Z = a.Z + t * (b.Z - a.Z);
            return p;
        }

        public void QueryPoint(esriSegmentExtension extension, double DistanceAlongCurve, bool asRatio, IPoint outPoint)
        {
            double d = asRatio ? DistanceAlongCurve * Length : DistanceAlongCurve;
            PointClass found = null;
            double walked = 0;
            foreach (Tuple<PointClass, PointClass> s in Segments)
            {
                double len = Dist(s.Item1, s.Item2);
                if (walked + len >= d)
                {
                    found = Along(s.Item1, s.Item2, len == 0 ? 0 : Math.Max(0, d - walked) / len);
                    break;
                }
                walked += len;
            }
            if (found == null && !IsEmpty)
                found = Parts[Parts.Count - 1].Last();
            if (found != null)
            {
                outPoint.X = found.X; outPoint.Y = found.Y; outPoint.Z = found.Z;
            }
            outPoint.SpatialReference = SpatialReference;
        }

        public void QueryPointAndDistance(esriSegmentExtension extension, IPoint inPoint, bool asRatio, IPoint outPoint,
            ref double DistanceAlongCurve, ref double distanceFromCurve, ref bool bRightSide)
        {
            double best = double.MaxValue, walked = 0, along = 0;
            PointClass nearest = null;
            bool right = false;
            foreach (Tuple<PointClass, PointClass> s in Segments)
            {
                PointClass a = s.Item1, b = s.Item2;
                double len = Dist(a, b);
                double t = len == 0 ? 0 : ((inPoint.X - a.X) * (b.X - a.X) + (inPoint.Y - a.Y) * (b.Y - a.Y)) / (len * len);
                t = Math.Max(0, Math.Min(1, t));
                PointClass p = Along(a, b, t);
                double d = Math.Sqrt((p.X - inPoint.X) * (p.X - inPoint.X) + (p.Y - inPoint.Y) * (p.Y - inPoint.Y));
                if (d < best)
                {
                    best = d;
                    nearest = p;
                    along = walked + t * len;
                    right = (b.X - a.X) * (inPoint.Y - a.Y) - (b.Y - a.Y) * (inPoint.X - a.X) < 0;
                }
                walked += len;
            }
            if (nearest == null) return;
            outPoint.X = nearest.X; outPoint.Y = nearest.Y; outPoint.Z = nearest.Z;
            outPoint.SpatialReference = SpatialReference;
            DistanceAlongCurve = asRatio && walked > 0 ? along / walked : along;
            distanceFromCurve = best;
            bRightSide = right;
        }

        public void GetSubcurve(double fromDistance, double toDistance, bool asRatio, out ICurve outSubcurve)
        {
            double total = Length;
            double from = asRatio ? fromDistance * total : fromDistance, to = asRatio ? toDistance * total : toDistance;
            PolylineClass result = new PolylineClass();
            result.SpatialReference = SpatialReference;
            double walked = 0;
            foreach (List<PointClass> part in Parts)
            {
                List<PointClass> sub = new List<PointClass>();
                for (int i = 1; i < part.Count; i++)
                {
                    PointClass a = part[i - 1], b = part[i];
                    double len = Dist(a, b), s0 = walked, s1 = walked + len;
                    walked = s1;
                    if (s1 < from || s0 > to) continue;
                    if (sub.Count == 0) sub.Add(len == 0 ? a.Copy() : Along(a, b, Math.Max(0, from - s0) / len));
                    sub.Add(len == 0 || s1 <= to ? b.Copy() : Along(a, b, (to - s0) / len));
                }
                if (sub.Count > 1) result.Parts.Add(sub);
            }
            outSubcurve = result;
        }

        public void SplitAtDistance(double distance, bool asRatio, bool createPart, out bool SplitHappened, out int newPartIndex, out int newSegmentIndex)
        {
            double d = asRatio ? distance * Length : distance, walked = 0;
            SplitHappened = false;
            newPartIndex = -1;
            newSegmentIndex = -1;
            for (int pi = 0; pi < Parts.Count; pi++)
            {
                List<PointClass> part = Parts[pi];
                for (int i = 1; i < part.Count; i++)
                {
                    double len = Dist(part[i - 1], part[i]);
                    if (walked + len > d && d > walked)
                    {
                        PointClass p = Along(part[i - 1], part[i], (d - walked) / len);
                        part.Insert(i, p);
                        if (createPart)
                        {
                            Parts.Insert(pi + 1, part.Skip(i).Select(x => x.Copy()).ToList());
                            part.RemoveRange(i + 1, part.Count - i - 1);
                            newPartIndex = pi + 1;
                            newSegmentIndex = 0;
                        }
                        else
                        {
                            newPartIndex = pi;
                            newSegmentIndex = i;
                        }
                        SplitHappened = true;
                        return;
                    }
                    walked += len;
                }
            }
        }

        // IGeometryCollection: the parts (paths of a polyline, rings of a polygon)
        public int GeometryCount { get { return Parts.Count; } }

        public IGeometry get_Geometry(int Index)
        {
            PathClass path = new PathClass();
            path.Parts.Add(Parts[Index]);
            path.SpatialReference = SpatialReference;
            return path;
        }

        public void AddGeometry(IGeometry inGeometry, ref object before, ref object after)
        {
            foreach (List<PointClass> part in ((PointsGeometry)inGeometry).Parts)
                Parts.Add(part.Select(p => p.Copy()).ToList());
        }
    }

    /// <summary>One part of a polyline or polygon (a view on the part's vertices).</summary>
    public class PathClass : CurveGeometry, IPath, IPointCollection
    {
        public override esriGeometryType GeometryType { get { return esriGeometryType.esriGeometryPath; } }
        internal override esriGeometryDimension Dimension { get { return esriGeometryDimension.esriGeometry1Dimension; } }
        internal override NGeometry ToNts() { return new PolylineClass(this).ToNts(); }
        internal override void SetFromNts(NGeometry g) { PolylineClass l = new PolylineClass(); l.SetFromNts(g); CopyPartsFrom(l); }
    }

    public class PolylineClass : CurveGeometry, IPolyline, IPointCollection4, ITopologicalOperator5, IRelationalOperator, IProximityOperator, IZ
    {
        public PolylineClass() { }

        internal PolylineClass(PointsGeometry source)
        {
            CopyPartsFrom(source);
            SpatialReference = source.SpatialReference;
        }

        public override esriGeometryType GeometryType { get { return esriGeometryType.esriGeometryPolyline; } }
        internal override esriGeometryDimension Dimension { get { return esriGeometryDimension.esriGeometry1Dimension; } }

        internal override NGeometry ToNts()
        {
            NtsGeom.LineString[] lines = Parts.Where(p => p.Count > 1).Select(p => Factory.CreateLineString(p.Select(Coord).ToArray())).ToArray();
            return lines.Length == 1 ? (NGeometry)lines[0] : Factory.CreateMultiLineString(lines);
        }

        internal override void SetFromNts(NGeometry g)
        {
            Parts.Clear();
            for (int i = 0; i < g.NumGeometries; i++)
            {
                NGeometry part = g.GetGeometryN(i);
                if (part is NtsGeom.LineString && !part.IsEmpty)
                    Parts.Add(part.Coordinates.Select(Point).ToList());
                else if (part.NumGeometries > 1 || part is NtsGeom.GeometryCollection)
                {
                    PolylineClass sub = new PolylineClass();
                    sub.SetFromNts(part);
                    Parts.AddRange(sub.Parts);
                }
            }
        }
    }

    /// <summary>Rings of a polygon: exterior rings clockwise, holes counter-clockwise (as ArcObjects keeps them).</summary>
    public class PolygonClass : CurveGeometry, IPolygon, IArea, IPointCollection, ITopologicalOperator5, IRelationalOperator, IProximityOperator, IZ
    {
        public override esriGeometryType GeometryType { get { return esriGeometryType.esriGeometryPolygon; } }
        internal override esriGeometryDimension Dimension { get { return esriGeometryDimension.esriGeometry2Dimension; } }

        public double Area { get { return IsEmpty ? 0 : ToNts().Area; } }

        public void QueryLabelPoint(IPoint LabelPoint)
        {
            NGeometry g = ToNts();
            if (!g.IsValid) g = g.Buffer(0);
            NtsGeom.Point p = g.InteriorPoint;
            LabelPoint.X = p.X;
            LabelPoint.Y = p.Y;
            LabelPoint.SpatialReference = SpatialReference;
        }

        internal override NGeometry ToNts()
        {
            // Rings nest by containment: a ring inside a shell (and not inside one of its holes) is a hole of it.
            List<NtsGeom.LinearRing> rings = new List<NtsGeom.LinearRing>();
            foreach (List<PointClass> part in Parts)
            {
                List<NCoordinate> cs = part.Select(Coord).ToList();
                if (cs.Count > 0 && !cs[0].Equals2D(cs[cs.Count - 1])) cs.Add(cs[0].Copy());
                if (cs.Count >= 4) rings.Add(Factory.CreateLinearRing(cs.ToArray()));
            }
            rings = rings.OrderByDescending(r => Math.Abs(NetTopologySuite.Algorithm.Area.OfRingSigned(r.CoordinateSequence))).ToList();
            List<Tuple<NtsGeom.LinearRing, NtsGeom.Polygon, List<NtsGeom.LinearRing>>> shells = new List<Tuple<NtsGeom.LinearRing, NtsGeom.Polygon, List<NtsGeom.LinearRing>>>();
            foreach (NtsGeom.LinearRing r in rings)
            {
                NtsGeom.Point inner = Factory.CreatePolygon(r).InteriorPoint;
                Tuple<NtsGeom.LinearRing, NtsGeom.Polygon, List<NtsGeom.LinearRing>> owner = null;
                foreach (var s in shells)
                    if (s.Item2.Contains(inner) && !s.Item3.Any(h => Factory.CreatePolygon(h).Contains(inner)))
                        owner = s;
                if (owner != null) owner.Item3.Add(r);
                else shells.Add(Tuple.Create(r, Factory.CreatePolygon(r), new List<NtsGeom.LinearRing>()));
            }
            NtsGeom.Polygon[] polys = shells.Select(s => Factory.CreatePolygon(s.Item1, s.Item3.ToArray())).ToArray();
            return polys.Length == 1 ? (NGeometry)polys[0] : Factory.CreateMultiPolygon(polys);
        }

        internal override void SetFromNts(NGeometry g)
        {
            Parts.Clear();
            for (int i = 0; i < g.NumGeometries; i++)
            {
                NtsGeom.Polygon poly = g.GetGeometryN(i) as NtsGeom.Polygon;
                if (poly == null)
                {
                    if (g.GetGeometryN(i).NumGeometries > 1)
                    {
                        PolygonClass sub = new PolygonClass();
                        sub.SetFromNts(g.GetGeometryN(i));
                        Parts.AddRange(sub.Parts);
                    }
                    continue;
                }
                if (poly.IsEmpty) continue;
                AddRing(poly.ExteriorRing, false);
                foreach (NtsGeom.LineString hole in poly.InteriorRings)
                    AddRing(hole, true);
            }
        }

        private void AddRing(NtsGeom.LineString ring, bool hole)
        {
            NCoordinate[] cs = ring.Coordinates;
            if (Orientation.IsCCW(cs) != hole) cs = Enumerable.Reverse(cs).ToArray();
            Parts.Add(cs.Select(Point).ToList());
        }
    }

    public class EnvelopeClass : GeometryBase, IEnvelope
    {
        public double XMin = double.NaN, YMin = double.NaN, XMax = double.NaN, YMax = double.NaN;

        public override esriGeometryType GeometryType { get { return esriGeometryType.esriGeometryEnvelope; } }
        public override bool IsEmpty { get { return double.IsNaN(XMin) || double.IsNaN(YMin); } }
        internal override esriGeometryDimension Dimension { get { return esriGeometryDimension.esriGeometry2Dimension; } }

        internal override IEnumerable<PointClass> Vertices
        {
            get
            {
                if (IsEmpty) yield break;
                yield return Corner(XMin, YMin);
                yield return Corner(XMax, YMax);
            }
        }

        private static PointClass Corner(double x, double y)
        {
            PointClass p = new PointClass();
            p.X = x;
            p.Y = y;
            return p;
        }

        internal void Include(double x, double y)
        {
            if (double.IsNaN(x) || double.IsNaN(y)) return;
            XMin = IsEmpty ? x : Math.Min(XMin, x);
            YMin = double.IsNaN(YMin) ? y : Math.Min(YMin, y);
            XMax = double.IsNaN(XMax) ? x : Math.Max(XMax, x);
            YMax = double.IsNaN(YMax) ? y : Math.Max(YMax, y);
        }

        public double Width { get { return IsEmpty ? 0 : XMax - XMin; } set { XMax = XMin + value; } }
        public double Height { get { return IsEmpty ? 0 : YMax - YMin; } set { YMax = YMin + value; } }

        public IPoint LowerLeft
        {
            get { PointClass p = Corner(XMin, YMin); p.SpatialReference = SpatialReference; return p; }
            set { double w = Width, h = Height; XMin = value.X; YMin = value.Y; XMax = XMin + w; YMax = YMin + h; }
        }

        public void Expand(double dx, double dy, bool asRatio)
        {
            if (IsEmpty) return;
            if (asRatio)
            {
                dx = Width * (dx - 1) / 2;
                dy = Height * (dy - 1) / 2;
            }
            XMin -= dx; XMax += dx; YMin -= dy; YMax += dy;
        }

        public void Union(IEnvelope inEnvelope)
        {
            foreach (PointClass p in ((EnvelopeClass)inEnvelope).Vertices)
                Include(p.X, p.Y);
        }

        internal EnvelopeClass MemberwiseCopy() { return (EnvelopeClass)MemberwiseClone(); }

        internal override NGeometry ToNts()
        {
            return IsEmpty ? (NGeometry)Factory.CreatePolygon() : Factory.ToGeometry(new NtsGeom.Envelope(XMin, XMax, YMin, YMax));
        }

        internal override void SetFromNts(NGeometry g)
        {
            XMin = YMin = XMax = YMax = double.NaN;
            foreach (NCoordinate c in g.Coordinates)
                Include(c.X, c.Y);
        }
    }

    /// <summary>ArcObjects' GeometryBag coclass: a collection of geometries (used for unions).</summary>
    public class GeometryBag : GeometryBase, IGeometryCollection, IEnumGeometry
    {
        internal readonly List<IGeometry> Geometries = new List<IGeometry>();

        public override esriGeometryType GeometryType { get { return esriGeometryType.esriGeometryBag; } }
        public override bool IsEmpty { get { return Geometries.Count == 0; } }
        internal override esriGeometryDimension Dimension { get { return esriGeometryDimension.esriGeometry2Dimension; } }
        internal override IEnumerable<PointClass> Vertices { get { return Geometries.SelectMany(g => ((GeometryBase)g).Vertices); } }

        public int GeometryCount { get { return Geometries.Count; } }
        public IGeometry get_Geometry(int Index) { return Geometries[Index]; }

        public void AddGeometry(IGeometry inGeometry, ref object before, ref object after)
        {
            if (before is int) Geometries.Insert((int)before, inGeometry);
            else if (after is int) Geometries.Insert((int)after + 1, inGeometry);
            else Geometries.Add(inGeometry);
        }

        internal override NGeometry ToNts() { return Factory.BuildGeometry(Geometries.Select(g => Nts(g)).ToList()); }

        internal override void SetFromNts(NGeometry g)
        {
            Geometries.Clear();
            for (int i = 0; i < g.NumGeometries; i++)
            {
                NGeometry part = g.GetGeometryN(i);
                Geometries.Add(FromNts(part, part.Dimension == NtsGeom.Dimension.Point ? esriGeometryDimension.esriGeometry0Dimension
                    : part.Dimension == NtsGeom.Dimension.Curve ? esriGeometryDimension.esriGeometry1Dimension : esriGeometryDimension.esriGeometry2Dimension, SpatialReference));
            }
        }
    }

    public class GeometryBagClass : GeometryBag
    {
    }
}

namespace ESRI.ArcGIS.Geometry
{
    /// <summary>Copies of geometries and their text form (WKT, as the workspace files keep shapes).</summary>
    internal static class Geometries
    {
        public static IGeometry Copy(IGeometry g)
        {
            GeometryBase copy;
            if (g is PointClass) return ((PointClass)g).Copy();
            if (g is EnvelopeClass) copy = (EnvelopeClass)((EnvelopeClass)g).MemberwiseCopy();
            else if (g is GeometryBag)
            {
                GeometryBagClass bag = new GeometryBagClass();
                bag.Geometries.AddRange(((GeometryBag)g).Geometries.Select(Copy));
                copy = bag;
            }
            else
            {
                PointsGeometry p = (PointsGeometry)Activator.CreateInstance(g.GetType());
                p.CopyPartsFrom((PointsGeometry)g);
                p.ZAware = ((PointsGeometry)g).ZAware;
                copy = p;
            }
            copy.SpatialReference = g.SpatialReference;
            return copy;
        }

        public static string ToWkt(IGeometry g)
        {
            NetTopologySuite.IO.WKTWriter w = new NetTopologySuite.IO.WKTWriter(3) { OutputOrdinates = NetTopologySuite.Geometries.Ordinates.XYZ };
            return w.Write(((GeometryBase)g).ToNts());
        }

        public static IGeometry FromWkt(string wkt)
        {
            NGeometry n = new NetTopologySuite.IO.WKTReader().Read(wkt);
            GeometryBase g;
            if (n is NtsGeom.Point) g = new PointClass();
            else if (n is NtsGeom.MultiPoint) g = new MultipointClass();
            else if (n is NtsGeom.LineString || n is NtsGeom.MultiLineString) g = new PolylineClass();
            else if (n is NtsGeom.Polygon || n is NtsGeom.MultiPolygon) g = new PolygonClass();
            else g = new GeometryBagClass();
            g.SetFromNts(n);
            return g;
        }

        public static string TypeName(esriGeometryType t) { return t.ToString().Substring("esriGeometry".Length); }

        public static esriGeometryType ParseType(string s)
        {
            return string.IsNullOrEmpty(s) ? esriGeometryType.esriGeometryPoint : (esriGeometryType)Enum.Parse(typeof(esriGeometryType), "esriGeometry" + s, true);
        }
    }
}
