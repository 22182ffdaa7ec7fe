/*
 * Cleans and smooths a floodplain using a temporary output path, and exposes a smoothed polygon.
 */
using ESRI.ArcGIS.Geometry;

namespace BradaVik.Services
{
    public interface IFloodplainSmoothService
    {
        IPolygon SmoothFloodplainPolygon { get; }

        void CleanAndSmoothFloodplain(string temporaryOutputPath);
    }
}
