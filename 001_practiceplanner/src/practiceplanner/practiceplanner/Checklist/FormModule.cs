using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace belmetec
{
    // A module of the .eap (groups sections): <Module ModuleID="n"> with ModuleName, zOrder.
    public class FormModule
    {
        private int m_ModuleID;
        private string m_ModuleName;
        private int m_zOrder;


        //Constructor for BLO
        public FormModule()
        {

        }

        //Fields

        public int ModuleID
        {
            get { return m_ModuleID; }
            set { m_ModuleID = value; }
        }

        public string ModuleName
        {
            get { return m_ModuleName; }
            set { m_ModuleName = value; }
        }

        public int zOrder
        {
            get { return m_zOrder; }
            set { m_zOrder = value; }
        }

        public static List<FormModule> GetAllFormModules(string FileName)
        {
            try
            {
                //Return List
                XDocument myXML = XDocument.Load(FileName);
                var values = from el in myXML.Descendants("Module")
                             orderby (int)el.Element("zOrder")
                             select new FormModule
                             {
                                 ModuleID = Convert.ToInt32(el.Attribute("ModuleID").Value),
                                 ModuleName = el.Element("ModuleName").Value,
                                 zOrder = Convert.ToInt32(el.Element("zOrder").Value)
                             };
                return values.ToList();
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
            }
            return null;
        }
    }
}
