/*
 * Runs geoprocessing tools by name, taking either loose parameters or a variant array, and returns
 * a result object, GP messages or an array.
 */
namespace BradaVik.Services
{
    using ESRI.ArcGIS.esriSystem;
    using ESRI.ArcGIS.Geodatabase;

    public interface IGeoProcessingService
    {
        object Execute(string gpToolName, bool overWriteOutput, bool addToMap, params object[] parameters);

        IGPMessages Execute(string gpToolName, params object[] @params);

        IGPMessages RunGP(string toolName, IVariantArray vArr);

        IArray Invoke(string gpToolName);
    }
}
