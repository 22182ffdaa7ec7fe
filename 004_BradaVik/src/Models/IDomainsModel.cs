/*
 * Exposes parallel lists of descriptions and codes for events, release types and reservoir
 * conditions, plus three lookups that map a coded value to its code.
 */
using System.Collections.Generic;

namespace BradaVik.Models
{
    public interface IDomainsModel
    {
        IList<string> EventDescriptions { get; }
        IList<string> ReleaseTypeDescriptions { get; }
        IList<string> ReservoirDescriptions { get; }
        IList<string> EventCode { get; }
        IList<string> ReleaseTypeCode { get; }
        IList<string> ReservoirCode { get; }
        string GetEventCodeByCodedValue(string codedValue);
        string GetReleaseTypeCodeByCodedValue(string codedValue);
        string GetReservoirConditionCodeByCodedValue(string codedValue);
    }
}
