using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace belmetec
{
    public class Question
    {
        private int m_QuestionID;
        private int m_FormID;
        private string m_Question;
        private string m_QuestionComments;
        private int m_OptionTypeID;
        private int m_OptionLength;
        private string m_DataType;
        private int m_zOrder;
        private int m_ParentQuestionID;
        private string m_Mapping;


        //Constructor for BLO
        public Question()
        {
            
        }

        //Fields

        public int QuestionID
        {
            get { return m_QuestionID; }
            set { m_QuestionID = value; }
        }

        public int FormID
        {
            get { return m_FormID; }
            set { m_FormID = value; }
        }

        public string QuestionText
        {
            get { return m_Question; }
            set { m_Question = value; }
        }

        public string QuestionComments
        {
            get { return m_QuestionComments; }
            set { m_QuestionComments = value; }
        }

        public int OptionTypeID
        {
            get { return m_OptionTypeID; }
            set { m_OptionTypeID = value; }
        }

        public int OptionLength
        {
            get { return m_OptionLength; }
            set { m_OptionLength = value; }
        }

        public string DataType
        {
            get { return m_DataType; }
            set { m_DataType = value; }
        }

        public int zOrder
        {
            get { return m_zOrder; }
            set { m_zOrder = value; }
        }

        public int ParentQuestionID
        {
            get { return m_ParentQuestionID; }
            set { m_ParentQuestionID = value; }
        }

        public string Mapping
        {
            get { return m_Mapping; }
            set { m_Mapping = value; }
        }

        public static Question GetQuestion(int QuestionID, string FileName)
        {
            //Return Question
            XDocument myXML = XDocument.Load(FileName);

            Question Obj = (from el in myXML.Descendants("Question")
                            where el.Attribute("QuestionID").Value.Equals(QuestionID.ToString())
                            select new Question
                            {
                                QuestionID = Convert.ToInt32(el.Attribute("QuestionID").Value),
                                FormID = Convert.ToInt32(el.Element("FormID").Value),
                                QuestionText = el.Element("QuestionText").Value,
                                QuestionComments = el.Element("QuestionComments").Value,
                                OptionTypeID = Convert.ToInt32(el.Element("OptionTypeID").Value),
                                OptionLength = Convert.ToInt32(el.Element("OptionLength").Value),
                                DataType = el.Element("DataType").Value,
                                zOrder = Convert.ToInt32(el.Element("zOrder").Value),
                                ParentQuestionID = Convert.ToInt32(el.Element("ParentQuestionID").Value),
                                Mapping = el.Element("Mapping").Value
                            }).FirstOrDefault();
            return Obj;
        }

        public static List<Question> GetAllQuestions(string FileName)
        {
            try
            {
                //Return List
                XDocument myXML = XDocument.Load(FileName);
                var values = from el in myXML.Descendants("Question")
                             orderby (int)el.Element("zOrder")
                             select new Question
                             {
                                 QuestionID = Convert.ToInt32(el.Attribute("QuestionID").Value),
                                 FormID = Convert.ToInt32(el.Element("FormID").Value),
                                 QuestionText = el.Element("QuestionText").Value,
                                 QuestionComments = el.Element("QuestionComments").Value,
                                 OptionTypeID = Convert.ToInt32(el.Element("OptionTypeID").Value),
                                 OptionLength = Convert.ToInt32(el.Element("OptionLength").Value),
                                 DataType = el.Element("DataType").Value,
                                 zOrder = Convert.ToInt32(el.Element("zOrder").Value),
                                 ParentQuestionID = Convert.ToInt32(el.Element("ParentQuestionID").Value),
                                 Mapping = el.Element("Mapping").Value
                             };
                return values.ToList();
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
            }
            return null;
        }

        public static List<Question> GetAllQuestionsInForm(int FormID, string FileName)
        {
            try
            {
                List<Question> QuestionList = new List<Question>();
                QuestionList = GetAllQuestions(FileName);
                List<Question> MyList = new List<Question>();
                foreach (Question myQuestion in QuestionList)
                {
                    if (myQuestion.FormID == FormID)
                    {
                        MyList.Add(myQuestion);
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

        public static List<Question> GetAllChildQuestions(int ParentQuestionID, string FileName)
        {
            try
            {
                List<Question> QuestionList = new List<Question>();
                QuestionList = GetAllQuestions(FileName);
                List<Question> MyList = new List<Question>();
                foreach (Question myQuestion in QuestionList)
                {
                    if (myQuestion.ParentQuestionID == ParentQuestionID)
                    {
                        MyList.Add(myQuestion);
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

        public static Question GetQuestionByMapping(string Mapping, string FileName)
        {
            //Return Question
            XDocument myXML = XDocument.Load(FileName);

            Question Obj = (from el in myXML.Descendants("Question")
                            where el.Element("Mapping").Value.Equals(Mapping.ToString())
                            select new Question
                            {
                                QuestionID = Convert.ToInt32(el.Attribute("QuestionID").Value),
                                FormID = Convert.ToInt32(el.Element("FormID").Value),
                                QuestionText = el.Element("QuestionText").Value,
                                QuestionComments = el.Element("QuestionComments").Value,
                                OptionTypeID = Convert.ToInt32(el.Element("OptionTypeID").Value),
                                OptionLength = Convert.ToInt32(el.Element("OptionLength").Value),
                                DataType = el.Element("DataType").Value,
                                zOrder = Convert.ToInt32(el.Element("zOrder").Value),
                                ParentQuestionID = Convert.ToInt32(el.Element("ParentQuestionID").Value),
                                Mapping = el.Element("Mapping").Value
                            }).FirstOrDefault();
            return Obj;
        }

        public static Question Save(Question Question, string FileName)
        {
            int id;
            if (Question.QuestionID > 0)
            {
                //Update -- id given
                id = Question.QuestionID;

                XDocument myXML = XDocument.Load(FileName);
                XElement Qxe = (from xe in myXML.Descendants("Question")
                                where xe.Attribute("QuestionID").Value.Equals(Question.QuestionID.ToString())
                                select xe).FirstOrDefault();
                if (Qxe != null)
                {
                    Qxe.SetElementValue("FormID", Question.FormID);
                    Qxe.SetElementValue("QuestionText", Question.QuestionText);
                    Qxe.SetElementValue("QuestionComments", Question.QuestionComments);
                    Qxe.SetElementValue("OptionTypeID", Question.OptionTypeID);
                    Qxe.SetElementValue("OptionLength", Question.OptionLength);
                    Qxe.SetElementValue("DataType", Question.DataType);
                    Qxe.SetElementValue("zOrder", Question.zOrder);
                    Qxe.SetElementValue("ParentQuestionID", Question.ParentQuestionID);
                    Qxe.SetElementValue("Mapping", Question.Mapping);

                    myXML.Save(FileName);
                }
            }
            else
            {
                //insert

                id = GetNextAvailableID(FileName);
                XDocument myXML = XDocument.Load(FileName);
                XElement Qxe = new XElement("Question",
                    new XElement("FormID", Question.FormID),
                    new XElement("QuestionText", Question.QuestionText),
                    new XElement("QuestionComments", Question.QuestionComments),
                    new XElement("OptionTypeID", Question.OptionTypeID),
                    new XElement("OptionLength", Question.OptionLength),
                    new XElement("DataType", Question.DataType),
                    new XElement("zOrder", Question.zOrder),
                    new XElement("ParentQuestionID", Question.ParentQuestionID),
                    new XElement("Mapping", Question.Mapping));
                Qxe.SetAttributeValue("QuestionID", id);
                myXML.Element("AllData").Add(Qxe);
                myXML.Save(FileName);
            }
            
            //Get question and return it
            Question myQuestion = new Question();
            myQuestion = GetQuestion(id, FileName);
            return myQuestion;


        }

        private static int GetNextAvailableID(string FileName)
        {
            //Gets the highest ID in the DB and adds one to it for our record
            XDocument myXML = XDocument.Load(FileName);
            string MyID = (from el in myXML.Descendants("Question")
                           orderby Convert.ToInt32(el.Attribute("QuestionID").Value) descending
                           select el.Attribute("QuestionID").Value).FirstOrDefault();
            return Convert.ToInt32(Convert.ToInt32(MyID) + 1);
        }

        public static void Delete(int QuestionID, string FileName)
        {
            XDocument myXML = XDocument.Load(FileName);
            XElement QuestionXE = (from xe in myXML.Descendants("Question")
                           where xe.Attribute("QuestionID").Value.Equals(QuestionID.ToString())
                           select xe).FirstOrDefault();
            if (QuestionXE != null)
            {
                QuestionXE.Remove();
                myXML.Save(FileName);
            }
        }
    }
}
