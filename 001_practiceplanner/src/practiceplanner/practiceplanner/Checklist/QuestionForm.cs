using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace belmetec
{
    public class QuestionForm
    {
        private int m_FormID;
        private string m_FormName;
        private string m_FormComments;
        private int m_SectionID;
        private int m_zOrder;


        //Constructor for BLO
        public QuestionForm()
        {
            
        }

        //Fields

        public int FormID
        {
            get { return m_FormID; }
            set { m_FormID = value; }
        }

        public string FormName
        {
            get { return m_FormName; }
            set { m_FormName = value; }
        }

        public string FormComments
        {
            get { return m_FormComments; }
            set { m_FormComments = value; }
        }

        public int SectionID
        {
            get { return m_SectionID; }
            set { m_SectionID = value; }
        }

        public int zOrder
        {
            get { return m_zOrder; }
            set { m_zOrder = value; }
        }

        public static QuestionForm GetForm(int FormID, string FileName)
        {
            //Return Form
            XDocument myXML = XDocument.Load(FileName);

            QuestionForm Obj = (from el in myXML.Descendants("Form")
                                where el.Attribute("FormID").Value.Equals(FormID.ToString())
                                select new QuestionForm
                                {
                                    FormID = Convert.ToInt32(el.Attribute("FormID").Value),
                                    FormName = el.Element("FormName").Value,
                                    FormComments = el.Element("FormComments").Value,
                                    SectionID = Convert.ToInt32(el.Element("SectionID").Value),
                                    zOrder = Convert.ToInt32(el.Element("zOrder").Value),
                                }).FirstOrDefault();
            return Obj;
        }

        public static List<QuestionForm> GetAllForms(string FileName)
        {
            try
            {
                //Return List
                XDocument myXML = XDocument.Load(FileName);
                var values = from el in myXML.Descendants("Form")
                             orderby (int)el.Element("zOrder")
                             select new QuestionForm
                             {
                                 FormID = Convert.ToInt32(el.Attribute("FormID").Value),
                                 FormName = el.Element("FormName").Value,
                                 FormComments = el.Element("FormComments").Value,
                                 SectionID = Convert.ToInt32(el.Element("SectionID").Value),
                                 zOrder = Convert.ToInt32(el.Element("zOrder").Value),
                             };
                return values.ToList();
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
            }
            return null;
        }

        public static List<QuestionForm> GetAllFormsInSection(int SectionID, string FileName)
        {
            try
            {
                List<QuestionForm> FormList = new List<QuestionForm>();
                FormList = GetAllForms(FileName);
                List<QuestionForm> MyList = new List<QuestionForm>();
                foreach (QuestionForm myForm in FormList)
                {
                    if (myForm.SectionID == SectionID)
                    {
                        MyList.Add(myForm);
                    }
                }
                return MyList;
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
            }
            return null;
        }

        public static QuestionForm Save(QuestionForm Form, string FileName)
        {
            int id;
            if (Form.FormID > 0)
            {
                //Update -- id given
                id = Form.FormID;

                XDocument myXML = XDocument.Load(FileName);
                XElement Qxe = (from xe in myXML.Descendants("Form")
                                where xe.Attribute("FormID").Value.Equals(Form.FormID.ToString())
                                select xe).FirstOrDefault();
                if (Qxe != null)
                {
                    Qxe.SetElementValue("FormName", Form.FormName);
                    Qxe.SetElementValue("FormComments", Form.FormComments);
                    Qxe.SetElementValue("SectionID", Form.SectionID);
                    Qxe.SetElementValue("zOrder", Form.zOrder);

                    myXML.Save(FileName);
                }
            }
            else
            {
                //insert

                id = GetNextAvailableID(FileName);
                XDocument myXML = XDocument.Load(FileName);
                XElement Qxe = new XElement("Form",
                    new XElement("SectionID", Form.SectionID),
                    new XElement("FormName", Form.FormName),
                    new XElement("FormComments", Form.FormComments),
                    new XElement("zOrder", Form.zOrder));
                Qxe.SetAttributeValue("FormID", id);
                myXML.Element("AllData").Add(Qxe);
                myXML.Save(FileName);
            }

            //Get form and return it
            QuestionForm myForm = new QuestionForm();
            myForm = GetForm(id, FileName);
            return myForm;


        }

        private static int GetNextAvailableID(string FileName)
        {
            //Gets the highest ID in the DB and adds one to it for our record
            XDocument myXML = XDocument.Load(FileName);
            string MyID = (from el in myXML.Descendants("Form")
                           orderby Convert.ToInt32(el.Attribute("FormID").Value) descending
                           select el.Attribute("FormID").Value).FirstOrDefault();
            return Convert.ToInt32(Convert.ToInt32(MyID) + 1);
        }

        public static void Delete(int FormID, string FileName)
        {
            XDocument myXML = XDocument.Load(FileName);
            XElement FormXE = (from xe in myXML.Descendants("Form")
                           where xe.Attribute("FormID").Value.Equals(FormID.ToString())
                           select xe).FirstOrDefault();
            if (FormXE != null)
            {
                FormXE.Remove();
                myXML.Save(FileName);
            }
        }
    }
}
