using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace belmetec
{
    // A section of the .eap (the tree's top level): <Section SectionID="n"> with ModuleID, SectionName, zOrder.
    public class FormSection
    {
        private int m_SectionID;
        private int m_ModuleID;
        private string m_SectionName;
        private int m_zOrder;


        //Constructor for BLO
        public FormSection()
        {

        }

        //Fields

        public int SectionID
        {
            get { return m_SectionID; }
            set { m_SectionID = value; }
        }

        public int ModuleID
        {
            get { return m_ModuleID; }
            set { m_ModuleID = value; }
        }

        public string SectionName
        {
            get { return m_SectionName; }
            set { m_SectionName = value; }
        }

        public int zOrder
        {
            get { return m_zOrder; }
            set { m_zOrder = value; }
        }

        public static FormSection GetFormSection(int SectionID, string FileName)
        {
            //Return Section
            XDocument myXML = XDocument.Load(FileName);

            FormSection Obj = (from el in myXML.Descendants("Section")
                               where el.Attribute("SectionID").Value.Equals(SectionID.ToString())
                               select new FormSection
                               {
                                   SectionID = Convert.ToInt32(el.Attribute("SectionID").Value),
                                   ModuleID = Convert.ToInt32(el.Element("ModuleID").Value),
                                   SectionName = el.Element("SectionName").Value,
                                   zOrder = Convert.ToInt32(el.Element("zOrder").Value)
                               }).FirstOrDefault();
            return Obj;
        }

        public static List<FormSection> GetAllFormSections(string FileName)
        {
            try
            {
                //Return List
                XDocument myXML = XDocument.Load(FileName);
                var values = from el in myXML.Descendants("Section")
                             orderby (int)el.Element("zOrder")
                             select new FormSection
                             {
                                 SectionID = Convert.ToInt32(el.Attribute("SectionID").Value),
                                 ModuleID = Convert.ToInt32(el.Element("ModuleID").Value),
                                 SectionName = el.Element("SectionName").Value,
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
