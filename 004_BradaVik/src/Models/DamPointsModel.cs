/*
 * Reads and edits attributes of dam point features in one feature class, locating each dam by its
 * NID_ID value. Lookups build an attribute filter on NID_ID, or run an unfiltered search for the
 * listing methods, over a non-recycling cursor. They then use the first matching feature, or every
 * feature when listing. Field positions are found by name on each call, so only the feature class
 * and the field names persist between calls. Update methods and listing methods pass their cursor
 * to MemoryHelper.ReleaseMemoryImmediately after the last read.
 */
using System.Collections.Generic;
using ESRI.ArcGIS.Geodatabase;
using BradaVik.Helpers;

namespace BradaVik.Models
{
    internal class DamPointsModel : IDamPointsModel
    {
        #region constructor and private feilds
        /// <summary>
        /// Field names used by the listing methods. The where clauses spell NID_ID literally, so
        /// renaming the field means changing both this constant and the filter strings.
        /// </summary>
        public const string DamNIDIDFieldName = "NID_ID";
        public const string DamNameFieldName = "NAME";

        /// <summary>
        /// Feature class that every query and edit runs against; it is set once by the constructor.
        /// </summary>
        private IFeatureClass _damPointFC;
        /// <summary>
        /// Columns for model type, run date and construction type; the Update methods write them
        /// and the Get methods read them.
        /// </summary>
        private string _modelTypeFieldName;
        private string _modelRunDateFieldName;
        private string _damTypeFieldName;

        public DamPointsModel(IFeatureClass damPointFC)
        {
            _damPointFC = damPointFC;
            _modelTypeFieldName = "GDM_ModelType";
            _modelRunDateFieldName = "GDM_RunDate";
            _damTypeFieldName = "CONST_TYPE";
            _damTypeFieldName = "CONST_TYPE";
        }
        #endregion

        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted SQL literal, e.g. Bear's
        /// Dam becomes Bear''s Dam. A null value is returned unchanged.
        /// </summary>
        private static string EscapeQueryValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the first feature whose NID_ID matches, or null when none does. Because the
        /// search does not recycle, the returned feature is a separate object from the cursor's
        /// buffer.
        /// </summary>
        public IFeature GetDamPointByID(string nidID)
        {
            var qf = new QueryFilterClass();
            qf.WhereClause = "NID_ID = '" + EscapeQueryValue(nidID) + "'";
            var feats = _damPointFC.Search(qf, false);
            IFeature damP = feats.NextFeature();
            MemoryHelper.ReleaseMemoryImmediately(feats);
            return damP;
        }

        /// <summary>
        /// Lists every feature's NID_ID in cursor order, keeping duplicates. An empty feature class
        /// yields an empty list.
        /// </summary>
        public IList<string> GetNIDIDs()
        {
            IList<string> ids = new List<string>();
            int nidIdIdx;
            IFeatureCursor damFeatCur = _damPointFC.Search(null, false);
            nidIdIdx = _damPointFC.FindField(DamNIDIDFieldName);
            IFeature damPt = damFeatCur.NextFeature();
            while (damPt != null)
            {
                ids.Add(damPt.Value[nidIdIdx].ToString());
                damPt = damFeatCur.NextFeature();
            }
            MemoryHelper.ReleaseMemoryImmediately(damFeatCur);
            return ids;
        }

        /// <summary>
        /// Maps each NID_ID to its NAME. Dictionary.Add throws ArgumentException when two features
        /// share a NID_ID, so IDs must be unique for this to complete.
        /// </summary>
        public IDictionary<string, string> GetNidIDAndNames()
        {
            IDictionary<string, string> nidIdAndNames = new Dictionary<string, string>();
            int nidIdIdx, damNameIdx;
            IFeatureCursor damFeatCur = _damPointFC.Search(null, false);
            nidIdIdx = _damPointFC.FindField(DamNIDIDFieldName);
            damNameIdx = _damPointFC.FindField(DamNameFieldName);
            IFeature damPt = damFeatCur.NextFeature();
            while (damPt != null)
            {
                nidIdAndNames.Add(damPt.Value[nidIdIdx].ToString(), damPt.Value[damNameIdx].ToString());
                damPt = damFeatCur.NextFeature();
            }
            MemoryHelper.ReleaseMemoryImmediately(damFeatCur);
            return nidIdAndNames;
        }

        /// <summary>
        /// Writes modelType into the first feature with the given NID_ID. When nothing matches,
        /// nothing is written and no error is raised; later matches are never touched.
        /// </summary>
        public void UpdateModelType(string nidID, string modelType)
        {
            IQueryFilter qf = new QueryFilterClass();
            int modelTypeIdx = _damPointFC.FindField(_modelTypeFieldName);
            qf.WhereClause = "NID_ID = \'" + EscapeQueryValue(nidID) + "\'";
            IFeatureCursor damPtFeatCur = _damPointFC.Search(qf, false);
            IFeature damPtFeat = damPtFeatCur.NextFeature();
            if (damPtFeat != null)
            {
                damPtFeat.set_Value(modelTypeIdx, modelType);
                // Store commits the changed value to the feature class; without it the edit stays
                // on the in-memory feature only.
                damPtFeat.Store();
            }
            MemoryHelper.ReleaseMemoryImmediately(damPtFeatCur);
        }

        /// <summary>
        /// GetModelType, GetModelRun and GetDamType share one pattern: filter on NID_ID, take the
        /// first feature, and convert the named field with Convert.ToString.
        /// </summary>
        public string GetModelType(string nidID)
        {
            IQueryFilter qf = new QueryFilterClass();
            int modelTypeIdx = _damPointFC.FindField(_modelTypeFieldName);
            qf.WhereClause = "NID_ID = '" + EscapeQueryValue(nidID) + "'";
            IFeatureCursor damPtFeatCur = _damPointFC.Search(qf, false);
            return System.Convert.ToString(damPtFeatCur.NextFeature().Value[modelTypeIdx]);
        }

        public string GetModelRun(string nidID)
        {
            IQueryFilter qf = new QueryFilterClass();
            int modelRunIdx = _damPointFC.FindField(_modelRunDateFieldName);
            qf.WhereClause = "NID_ID = '" + EscapeQueryValue(nidID) + "'";
            IFeatureCursor damPtFeatCur = _damPointFC.Search(qf, false);

            return System.Convert.ToString(damPtFeatCur.NextFeature().Value[modelRunIdx]);
        }

        public string GetDamType(string nidID)
        {
            IQueryFilter qf = new QueryFilterClass();
            int damTypeIdx = _damPointFC.FindField(_damTypeFieldName);
            qf.WhereClause = "NID_ID = '" + EscapeQueryValue(nidID) + "'";
            IFeatureCursor damPtFeatCur = _damPointFC.Search(qf, false);
            string damType = System.Convert.ToString(damPtFeatCur.NextFeature().Value[damTypeIdx]);

            return damType;
        }

        /// <summary>
        /// Same first-match update as UpdateModelType, aimed at the run-date column. The value is
        /// stored exactly as the given string, with no date parsing.
        /// </summary>
        public void UpdateRunDate(string nidID, string runDate)
        {
            IQueryFilter qf = new QueryFilterClass();
            int modelRunDateIdx = _damPointFC.FindField(_modelRunDateFieldName);
            qf.WhereClause = "NID_ID = \'" + EscapeQueryValue(nidID) + "\'";
            IFeatureCursor damPtFeatCur =  _damPointFC.Search(qf, false);
            IFeature damPtFeat = damPtFeatCur.NextFeature();
            if (damPtFeat != null)
            {
                damPtFeat.set_Value(modelRunDateIdx, runDate);
                damPtFeat.Store();
            }
            MemoryHelper.ReleaseMemoryImmediately(damPtFeatCur);
        }

        /// <summary>
        /// Same first-match update, aimed at the construction-type column.
        /// </summary>
        public void UpdateDamType(string nidID, string damType)
        {
            IQueryFilter qf = new QueryFilterClass();
            int damTypeIdx = _damPointFC.FindField(_damTypeFieldName);
            qf.WhereClause = "NID_ID = \'" + EscapeQueryValue(nidID) + "\'";
            IFeatureCursor damPtFeatCur = _damPointFC.Search(qf, false);
            IFeature damPtFeat = damPtFeatCur.NextFeature();
            if (damPtFeat != null)
            {
                damPtFeat.set_Value(damTypeIdx, damType);
                damPtFeat.Store();
            }
            MemoryHelper.ReleaseMemoryImmediately(damPtFeatCur);
        }
    }
}
