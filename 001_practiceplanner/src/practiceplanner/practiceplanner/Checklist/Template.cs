using System;
using System.Linq;
using System.Xml.Linq;

namespace belmetec
{
    // The template an .eap was made from: <Template TemplateID="n"> with TemplateName, TemplateVersion.
    public class Template
    {
        private int m_TemplateID;
        private string m_TemplateName;
        private string m_TemplateVersion;


        //Constructor for BLO
        public Template()
        {

        }

        //Fields

        public int TemplateID
        {
            get { return m_TemplateID; }
            set { m_TemplateID = value; }
        }

        public string TemplateName
        {
            get { return m_TemplateName; }
            set { m_TemplateName = value; }
        }

        public string TemplateVersion
        {
            get { return m_TemplateVersion; }
            set { m_TemplateVersion = value; }
        }

        public static Template GetTemplate(int TemplateID, string FileName)
        {
            //Return Template; an empty one (TemplateID 0) when the file has none
            XDocument myXML = XDocument.Load(FileName);

            Template Obj = (from el in myXML.Descendants("Template")
                            where el.Attribute("TemplateID").Value.Equals(TemplateID.ToString())
                            select new Template
                            {
                                TemplateID = Convert.ToInt32(el.Attribute("TemplateID").Value),
                                TemplateName = el.Element("TemplateName").Value,
                                TemplateVersion = el.Element("TemplateVersion").Value
                            }).FirstOrDefault();
            return Obj ?? new Template();
        }
    }
}
