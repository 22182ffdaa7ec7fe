/*
 * Contract for NID_ID-keyed access to dam points: fetching a feature, reading or updating its
 * model type, run date and dam type, and listing IDs and names.
 */
using System.Collections.Generic;
using ESRI.ArcGIS.Geodatabase;

namespace BradaVik.Models
{
    public interface IDamPointsModel
    {
        IFeature GetDamPointByID(string nidID);
        string GetModelType(string nidID);
        string GetModelRun(string nidID);
        string GetDamType(string nidID);
        IList<string> GetNIDIDs();
        IDictionary<string, string> GetNidIDAndNames();
        void UpdateModelType(string nidID, string modelType);
        void UpdateRunDate(string nidID, string runDate);
        void UpdateDamType(string nidID, string damType);
    }
}
