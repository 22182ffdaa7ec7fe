using System.Collections.Generic;
using System.Linq;
using ESRI.ArcGIS.Geodatabase;
using BradaVik.Helpers;

namespace BradaVik.Models
{
    internal class DomainsModel : IDomainsModel
    {
        #region constructor and private feilds
        public const string EventDomainName = "D_Event";
        public const string ReleaseTypeDomainName = "D_Release_Typ";
        public const string ReservoirConditionDomainName = "D_Reservoir_Cond";

        private IDictionary<string, object> _eventDomainDic;
        private IDictionary<string, object> _releaseTypeDomainDic;
        private IDictionary<string, object> _reservoirConditionDomainDic;

        public DomainsModel(IWorkspace workspace)
        {
            _eventDomainDic = GeodatabaseHelper.GetDomainNameAndCodedValueByName(EventDomainName, workspace) ?? new Dictionary<string, object>();
            _releaseTypeDomainDic = GeodatabaseHelper.GetDomainNameAndCodedValueByName(ReleaseTypeDomainName, workspace) ?? new Dictionary<string, object>();
            _reservoirConditionDomainDic = GeodatabaseHelper.GetDomainNameAndCodedValueByName(ReservoirConditionDomainName, workspace) ?? new Dictionary<string, object>();
        }
        #endregion

        public IList<string> EventDescriptions
        {
            get { return _eventDomainDic.Keys.ToList(); }
        }

        public IList<string> ReleaseTypeDescriptions
        {
            get { return _releaseTypeDomainDic.Keys.ToList(); }
        }

        public IList<string> ReservoirDescriptions
        {
            get { return _reservoirConditionDomainDic.Keys.ToList(); }
        }

        public IList<string> EventCode
        {
            get { return _eventDomainDic.Values.Select(code => code.ToString()).ToList(); }
        }

        public IList<string> ReleaseTypeCode
        {
            get { return _releaseTypeDomainDic.Values.Select(code => code.ToString()).ToList(); }
        }

        public IList<string> ReservoirCode
        {
            get { return _reservoirConditionDomainDic.Values.Select(code => code.ToString()).ToList(); }
        }

        public string GetEventCodeByCodedValue(string codedValue)
        {
            return GetCode(_eventDomainDic, codedValue);
        }

        public string GetReleaseTypeCodeByCodedValue(string codedValue)
        {
            return GetCode(_releaseTypeDomainDic, codedValue);
        }

        public string GetReservoirConditionCodeByCodedValue(string codedValue)
        {
            return GetCode(_reservoirConditionDomainDic, codedValue);
        }

        private static string GetCode(IDictionary<string, object> domainNameAndCodedValue, string codedValue)
        {
            string code = codedValue;
            if (codedValue != null && domainNameAndCodedValue.ContainsKey(codedValue))
            {
                code = domainNameAndCodedValue[codedValue].ToString();
            }
            return code;
        }
    }
}
