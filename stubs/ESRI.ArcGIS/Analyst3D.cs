// Stand-in for ArcObjects (ArcGIS Desktop 10.x), namespace ESRI.ArcGIS.Analyst3D: only the types and members the add-in calls.
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Analyst3D
{
    public interface IRasterSurface
    {
        void PutRaster(IRaster raster, int band);
    }

    /// <summary>A surface over a raster: elevations sampled from the grid (bilinear between cell centres).</summary>
    public class RasterSurfaceClass : IRasterSurface, ISurface
    {
        private AsciiGrid _grid;

        public void PutRaster(IRaster raster, int band) { _grid = ((RasterClass)raster).Grid; }

        /// <summary>The elevation at a point (in the raster's coordinates after projecting the point); NaN off the grid or on no-data.</summary>
        public double GetElevation(IPoint pPoint)
        {
            double x = pPoint.X, y = pPoint.Y;
            SpatialReferences.Transform(pPoint.SpatialReference, _grid.SpatialReference, ref x, ref y);
            return _grid.Sample(x, y);
        }
    }
}
