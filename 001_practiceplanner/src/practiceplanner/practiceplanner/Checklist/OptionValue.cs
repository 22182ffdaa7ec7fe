using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace belmetec
{
    public class OptionValue
    {
        #region Properties
        private int m_OptionValueID;

        public int OptionValueID
        {
            get { return m_OptionValueID; }
            set { m_OptionValueID = value; }
        }
        private string m_OptionValueText;

        public string OptionValueText
        {
            get { return m_OptionValueText; }
            set { m_OptionValueText = value; }
        }
        private int m_QuestionID;

        public int QuestionID
        {
            get { return m_QuestionID; }
            set { m_QuestionID = value; }
        }
        private int m_zOrder;

        public int zOrder
        {
            get { return m_zOrder; }
            set { m_zOrder = value; }
        }
        #endregion

        public static OptionValue GetOptionValue(int OptionValueID, string FileName)
        {
            var ol = from c in XDocument.Load(FileName).Descendants("OptionValue")
                     where c.Attribute("OptionValueID").Value.Equals(OptionValueID.ToString())
                     select new OptionValue {
                                                OptionValueID = Convert.ToInt32(c.Attribute("OptionValueID").Value),
                                                OptionValueText = c.Element("OptionValueText").Value,
                                                QuestionID = Convert.ToInt32(c.Element("QuestionID").Value),
                                                zOrder = Convert.ToInt32(c.Element("zOrder").Value)
                                            };
            return ol.FirstOrDefault();
        }

        public static List<OptionValue> GetAllOptionValues(string FileName)
        {
            List<OptionValue> OptionValueList = null;
            try
            {
                var oq = from c in XDocument.Load(FileName).Descendants("OptionValue")
                         orderby (int)c.Element("zOrder") 
                         select new OptionValue {
                                                    OptionValueID = Convert.ToInt32(c.Attribute("OptionValueID").Value),
                                                    OptionValueText = c.Element("OptionValueText").Value,
                                                    QuestionID = Convert.ToInt32(c.Element("QuestionID").Value),
                                                    zOrder = Convert.ToInt32(c.Element("zOrder").Value)
                                                };
                OptionValueList = oq.ToList(); 
            }
            catch (Exception e)
            {
                Console.Write(e.Message);
            }
            return OptionValueList;
        }

        public static List<OptionValue> GetAllOptionValuesForQuestion(int QuestionID, string FileName)
        {
            List<OptionValue> OptionValueList = new List<OptionValue>();
            try
            {
                OptionValueList = new List<OptionValue>();
                OptionValueList = GetAllOptionValues(FileName);
                List<OptionValue> ol = new List<OptionValue>();
                foreach (OptionValue o in OptionValueList)
                {
                    if (o.QuestionID == QuestionID)
                    {
                        ol.Add(o);
                    }
                }
                OptionValueList = ol;
            }
            catch (Exception e)
            {
                Console.Write(e.Message);
            }
            return OptionValueList;
        }

        public static OptionValue Save(OptionValue OptionValue, string FileName)
        {
            XDocument xmlDoc = XDocument.Load(FileName);
            OptionValue ol = new OptionValue();
            int NewOptionValueID;
            if (OptionValue.OptionValueID > 0)
            {
                NewOptionValueID = OptionValue.OptionValueID;
                var ov = (from o in xmlDoc.Descendants("OptionValue")
                         where o.Attribute("OptionValueID").Value.Equals(OptionValue.OptionValueID.ToString())
                         select o).FirstOrDefault();
                if (ov != null)
                {
                    ov.SetElementValue("OptionValueText", OptionValue.OptionValueText);
                    ov.SetElementValue("QuestionID", OptionValue.QuestionID);
                    ov.SetElementValue("zOrder", OptionValue.zOrder);
                    xmlDoc.Save(FileName);
                }
            }
            else
            {
                NewOptionValueID = GetNextAvailableID(FileName);
                XElement xEle = new XElement("OptionValue",
                                            new XElement("OptionValueText", OptionValue.OptionValueText),
                                            new XElement("QuestionID", OptionValue.QuestionID),
                                            new XElement("zOrder", OptionValue.zOrder));
                xEle.SetAttributeValue("OptionValueID", NewOptionValueID);
                xmlDoc.Element("AllData").Add(xEle);
                xmlDoc.Save(FileName);
            }
            ol = new OptionValue();
            ol = GetOptionValue(NewOptionValueID, FileName);
            return ol;
        }

        private static int GetNextAvailableID(string FileName)
        {
            XDocument xmlDoc = XDocument.Load(FileName);
            var da  = (from vara in xmlDoc.Descendants("OptionValue")
                      orderby Convert.ToInt32(vara.Attribute("OptionValueID").Value) descending
                      select vara.Attribute("OptionValueID").Value).FirstOrDefault();

            int iNumbID = checked(Convert.ToInt32(da) + 1);
            return iNumbID;
        }

        public static void Delete(int OptionValueID, string FileName)
        {
            XDocument xmlDoc = XDocument.Load(FileName);
            var oq = from c in xmlDoc.Descendants("OptionValue")
                     where c.Attribute("OptionValueID").Value.Equals(OptionValueID.ToString())
                     select c;
            XElement oqe = oq.FirstOrDefault();
            if (oqe != null)
            {
                oqe.Remove();
                xmlDoc.Save(FileName);
            }

        }

    }
}
