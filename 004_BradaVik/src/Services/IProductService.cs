/*
 * Creates output rasters (mask, depth, arrival time, peak time, inundation duration, water surface
 * elevation, a named velocity raster and distance), plus a call to release memory.
 */
namespace BradaVik.Services
{
    public interface IProductService
    {
        void CreateMaskRaster();

        void CreateDepthRaster();

        void CreateArrivalTimeRaster();

        void CreatePeakTimeRaster();

        void CreateInundationDurationRaster();

        void CreateWaterSurfaceElevationRaster();

        void CreateVelocityRaster(string outputRasterName);

        void CreateDistanceRaster();

        void ReleaseMemory();
    }
}
