/*
 * Declares the contract for a set of scenarios. For each stored attribute it pairs a settable
 * field-name string with a read-only integer index. It also holds one active scenario and offers
 * lookups that move between a scenario ID and its three parts: event, release type and reservoir
 * condition.
 */
using System.Collections.Generic;

namespace BradaVik.Models
{
    public interface IScenariosModel
    {
        /// <summary>
        /// Every FieldName property here can be set through the interface, but its matching index
        /// below has only a getter, so callers cannot assign an index directly.
        /// </summary>
        string EVENTFieldName { get; set; }

        string RELEATYPFieldName { get; set; }

        string RSVRCONDFieldName { get; set; }

        string RSVRELEVFieldName { get; set; }

        string DESCRIPFieldName { get; set; }

        string MDLNFOIDFieldName { get; set; }

        string CASENOFieldName { get; set; }

        string VERSIONIDFieldName { get; set; }

        string SOURCECITFieldName { get; set; }

        string SCENARIDFieldName { get; set; }

        string GDMModelRunFieldName { get; set; }

        string DefaultCrossSectionManningNFieldName { get; set; }

        string InactiveManningNFieldName { get; set; }

        string DepthOfFloodingFieldName { get; set; }

        string PoolElevationAtBreachFieldName { get; set; }

        string FinalBreachBottomElevationFieldName { get; set; }

        string NonBreachFlowFieldName { get; set; }

        string FinalBreachWidthFieldName { get; set; }

        string BreachDevelopTimeFieldName { get; set; }

        string ReservoirSurfaceAreaFieldName { get; set; }

        string ReservoirVolumeFieldName { get; set; }

        string DemNameFieldName { get; set; }

        string DemZUnitFieldName { get; set; }

        string DamTypeFieldName { get; set; }

        string ReservoirParameterSelectionFieldName { get; set; }

        string BreachParameterSelectionFieldName { get; set; }

        /// <summary>
        /// Same scenario type that the lookups below return and that Update accepts.
        /// </summary>
        IScenarioModel ActiveScenario { get; set; }

        /// <summary>
        /// The index properties follow the same order as the name properties above, each as a
        /// get-only int.
        /// </summary>
        int EVENTFieldIndex { get; }

        int RELEATYPFieldIndex { get; }

        int RSVRCONDFieldIndex { get; }

        int RSVRELEVFieldIndex { get; }

        int DESCRIPFieldIndex { get; }

        int MDLNFOIDFieldIndex { get; }

        int CASENOFieldIndex { get; }

        int VERSIONIDFieldIndex { get; }

        int SOURCECITFieldIndex { get; }

        int SCENARIDFieldIndex { get; }

        int GDMModelRunFieldIndex { get; }

        int DefaultCrossSectionManningN { get; }

        int InactiveManningNFieldIndex { get; }

        int DepthOfFloodingFieldIndex { get; }

        int PoolElevationAtBreachFieldIndex { get; }

        int FinalBreachBottomElevationFieldIndex { get; }

        int NonBreachFlowFieldIndex { get; }

        int FinalBreachWidthFieldIndex { get; }

        int BreachDevelopTimeFieldIndex { get; }

        int ReservoirSurfaceAreaFieldIndex { get; }

        int ReservoirVolumeFieldIndex { get; }

        int DemNameFieldIndex { get; }

        int DemZUnitFieldIndex { get; }

        int DamTypeFieldIndex { get; }

        int ReservoirParameterSelectionFieldIndex { get; }

        int BreachParameterSelectionFieldIndex { get; }

        IList<string> GetScenarioIDs(bool descriptive);

        /// <summary>
        /// Splits one scenario ID into its three parts through out parameters, which are the same
        /// three parts that GetScenarioId takes as inputs.
        /// </summary>
        void GetDescriptiveScenarioID(string scenarioID, out string eventID, out string releaseType, out string reservoirCondition);

        IScenarioModel GetSenarioByID(string scenarioID);

        IScenarioModel GetLastScenario();

        /// <summary>
        /// This method and the next two each turn one descriptive string into its code string, one
        /// for each of the three scenario parts.
        /// </summary>
        string GetEventCode(string eventDescription);

        string GetReleaseTypeCode(string releaseType);

        string GetReservoirCondtionCode(string reservoirCondition);

        void Update(IScenarioModel scenario);

        /// <summary>
        /// Builds a single ID from the three descriptive values, the reverse direction of
        /// GetDescriptiveScenarioID.
        /// </summary>
        string GetScenarioId(string eventDescription, string releaseType, string reservoirCondition);

        /// <summary>
        /// Takes no arguments and returns nothing, so any effect is on the implementing model's own
        /// state.
        /// </summary>
        void UpdateSchema();
    }
}
