// Stand-in for ArcObjects (ArcGIS Desktop 10.x), namespace ESRI.ArcGIS.Geometry: only the types and members the add-in calls.

namespace ESRI.ArcGIS.Geometry
{
    public interface IArea
    {
        double Area { get; }
        void QueryLabelPoint(IPoint LabelPoint);
    }

    public interface ICurve : IGeometry
    {
        IPoint FromPoint { get; set; }
        void GetSubcurve(double fromDistance, double toDistance, bool asRatio, out ICurve outSubcurve);
        bool IsClosed { get; }
        double Length { get; }
        void QueryFromPoint(IPoint from);
        void QueryPoint(esriSegmentExtension extension, double DistanceAlongCurve, bool asRatio, IPoint outPoint);
        void QueryPointAndDistance(esriSegmentExtension extension, IPoint inPoint, bool asRatio, IPoint outPoint, ref double DistanceAlongCurve, ref double distanceFromCurve, ref bool bRightSide);
        void QueryToPoint(IPoint to);
        IPoint ToPoint { get; set; }
    }

    public interface IEnumGeometry
    {
    }

    public interface IEnvelope : IGeometry
    {
        void Expand(double dx, double dy, bool asRatio);
        double Height { get; set; }
        IPoint LowerLeft { get; set; }
        void Union(IEnvelope inEnvelope);
        double Width { get; set; }
    }

    public interface IGeographicCoordinateSystem : ISpatialReference
    {
    }

    public interface IGeometry
    {
        IEnvelope Envelope { get; }
        esriGeometryType GeometryType { get; }
        bool IsEmpty { get; }
        void Project(ISpatialReference newReferenceSystem);
        ISpatialReference SpatialReference { get; set; }
    }

    public interface IGeometryCollection
    {
        void AddGeometry(IGeometry inGeometry, ref object before, ref object after);
        int GeometryCount { get; }
        IGeometry get_Geometry(int Index);
    }

    public interface ILinearUnit : IUnit
    {
        double MetersPerUnit { get; }
    }

    public interface IMultipoint : IGeometry
    {
    }

    public interface IPath : ICurve
    {
    }

    public interface IPnt
    {
        double X { get; set; }
        double Y { get; set; }
    }

    public interface IPoint : IGeometry
    {
        void QueryCoords(out double X, out double Y);
        double X { get; set; }
        double Y { get; set; }
        double Z { get; set; }
    }

    public interface IPointCollection
    {
        void AddPoint(IPoint inPoint, ref object before, ref object after);
        void AddPointCollection(IPointCollection newPoints);
        int PointCount { get; }
        void QueryPoint(int Index, IPoint Point);
        IPoint get_Point(int i);
    }

    public interface IPointCollection4 : IPointCollection
    {
    }

    public interface IPointCollection5 : IPointCollection4
    {
    }

    public interface IPolycurve : ICurve
    {
        void SplitAtDistance(double distance, bool asRatio, bool createPart, out bool SplitHappened, out int newPartIndex, out int newSegmentIndex);
    }

    public interface IPolygon : IPolycurve
    {
    }

    public interface IPolyline : IPolycurve
    {
    }

    public interface IProjectedCoordinateSystem : ISpatialReference
    {
        ILinearUnit CoordinateUnit { get; }
        IGeographicCoordinateSystem GeographicCoordinateSystem { get; }
    }

    public interface IProximityOperator
    {
        double ReturnDistance(IGeometry other);
    }

    public interface IRelationalOperator
    {
        bool Disjoint(IGeometry other);
    }

    public interface ISpatialReference : ISpatialReferenceInfo
    {
        void GetDomain(out double XMin, out double XMax, out double YMin, out double YMax);
        ILinearUnit ZCoordinateUnit { get; set; }
    }

    public interface ISpatialReferenceFactory
    {
        IGeographicCoordinateSystem CreateGeographicCoordinateSystem(int gcsType);
        IProjectedCoordinateSystem CreateProjectedCoordinateSystem(int pcsType);
    }

    public interface ISpatialReferenceInfo
    {
        int FactoryCode { get; }
        string Name { get; }
    }

    public interface ITopologicalOperator
    {
        void ConstructUnion(IEnumGeometry geometries);
        IGeometry Difference(IGeometry other);
        IGeometry Intersect(IGeometry other, esriGeometryDimension resultDimension);
        void Simplify();
    }

    public interface ITopologicalOperator5 : ITopologicalOperator
    {
    }

    public interface IUnit : ISpatialReferenceInfo
    {
    }

    public interface IZ
    {
        void MultiplyZs(double factor);
    }

    public interface IZAware
    {
        bool ZAware { get; set; }
    }

    // The geometry and spatial-reference classes are in GeometryClasses.cs and SpatialReferences.cs.

    public enum esriGeometryDimension
    {
        esriGeometry0Dimension = 1, esriGeometry1Dimension = 2, esriGeometry2Dimension = 4
    }

    public enum esriGeometryType
    {
        esriGeometryNull = 0, esriGeometryPoint = 1, esriGeometryMultipoint = 2, esriGeometryPolyline = 3, esriGeometryPolygon = 4,
        esriGeometryEnvelope = 5, esriGeometryPath = 6, esriGeometryMultiPatch = 9, esriGeometryRing = 11, esriGeometryBag = 17
    }

    public enum esriSRGeoCSType
    {
        esriSRGeoCS_WGS1984 = 4326
    }

    public enum esriSegmentExtension
    {
        esriNoExtension = 0
    }
}
