/*
 * Holds one scenario's settings, all typed as strings, including elevations, widths, times and
 * Manning values. Release type, event and reservoir condition each carry a separate code property
 * next to the descriptive one. It also carries breach and reservoir parameter choices and DEM
 * details. GetScenarioID returns void, so anything it produces can only appear through the
 * object's properties.
 */
namespace BradaVik.Models
{
    public interface IScenarioModel
    {
        string ScenarID { get; set; }
        string ReleaTyp { get; set; }
        string ReleaTypeCode { get; set; }
        string RsvrElev { get; set; }
        string Event { get; set; }
        string EventTypeCode { get; set; }
        string RsvrCondCode { get; set; }
        string RsvrCond { get; set; }
        string Descrip { get; set; }
        string MdlNfoID { get; set; }
        string CaseNO { get; set; }
        string VersionID { get; set; }
        string SourceCit { get; set; }
        string GdmModelRun { get; set; }
        string InactiveManning { get; set; }
        string DepthOfFlooding { get; set; }
        string PoolElevationAtBreach { get; set; }
        string FinalBreachBottomElevation { get; set; }
        string NonBreachFlow { get; set; }
        string FinalBreachWidth { get; set; }
        string BreachDevelopTime { get; set; }
        string ReservoirSurfaceArea { get; set; }
        string ReservoirVolume { get; set; }
        string DefaultCrossSectionManningN { get; set; }
        string DemName { get; set; }
        string DemZUnit { get; set; }
        string DamType { get; set; }
        string ReservoirParameterSelection { get; set; }
        string BreachParameterSelection { get; set; }
        void GetScenarioID();
    }
}
