using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace belmetec
{
    // An answer in the .eap: <Result ResultID="n"> with QuestionID, ResultText, ParentQuestionID (the table question
    // for a table cell, else 0), zOrder (the table row of a cell, 0-based) and LastUpdate (ISO 8601).
    public class Result
    {
        private int m_ResultID;
        private int m_QuestionID;
        private string m_ResultText;
        private int m_ParentQuestionID;
        private int m_zOrder;
        private string m_LastUpdate;


        //Constructor for BLO
        public Result()
        {

        }

        //Fields

        public int ResultID
        {
            get { return m_ResultID; }
            set { m_ResultID = value; }
        }

        public int QuestionID
        {
            get { return m_QuestionID; }
            set { m_QuestionID = value; }
        }

        public string ResultText
        {
            get { return m_ResultText; }
            set { m_ResultText = value; }
        }

        public int ParentQuestionID
        {
            get { return m_ParentQuestionID; }
            set { m_ParentQuestionID = value; }
        }

        public int zOrder
        {
            get { return m_zOrder; }
            set { m_zOrder = value; }
        }

        public string LastUpdate
        {
            get { return m_LastUpdate; }
            set { m_LastUpdate = value; }
        }

        public static Result GetResult(int ResultID, string FileName)
        {
            //Return Result
            XDocument myXML = XDocument.Load(FileName);

            Result Obj = (from el in myXML.Descendants("Result")
                          where el.Attribute("ResultID").Value.Equals(ResultID.ToString())
                          select new Result
                          {
                              ResultID = Convert.ToInt32(el.Attribute("ResultID").Value),
                              QuestionID = Convert.ToInt32(el.Element("QuestionID").Value),
                              ResultText = el.Element("ResultText").Value,
                              ParentQuestionID = Convert.ToInt32(el.Element("ParentQuestionID").Value),
                              zOrder = Convert.ToInt32(el.Element("zOrder").Value),
                              LastUpdate = el.Element("LastUpdate").Value
                          }).FirstOrDefault();
            return Obj;
        }

        public static List<Result> GetAllResults(string FileName)
        {
            try
            {
                //Return List
                XDocument myXML = XDocument.Load(FileName);
                var values = from el in myXML.Descendants("Result")
                             orderby (int)el.Element("zOrder")
                             select new Result
                             {
                                 ResultID = Convert.ToInt32(el.Attribute("ResultID").Value),
                                 QuestionID = Convert.ToInt32(el.Element("QuestionID").Value),
                                 ResultText = el.Element("ResultText").Value,
                                 ParentQuestionID = Convert.ToInt32(el.Element("ParentQuestionID").Value),
                                 zOrder = Convert.ToInt32(el.Element("zOrder").Value),
                                 LastUpdate = el.Element("LastUpdate").Value
                             };
                return values.ToList();
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
            }
            return null;
        }

        public static List<Result> GetAllResultsInQuestion(int QuestionID, string FileName)
        {
            try
            {
                List<Result> ResultList = new List<Result>();
                ResultList = GetAllResults(FileName);
                List<Result> MyList = new List<Result>();
                foreach (Result myResult in ResultList)
                {
                    if (myResult.QuestionID == QuestionID)
                    {
                        MyList.Add(myResult);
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

        public static List<Result> GetAllResultsInChildQuestion(int ParentQuestionID, string FileName)
        {
            try
            {
                List<Result> ResultList = new List<Result>();
                ResultList = GetAllResults(FileName);
                List<Result> MyList = new List<Result>();
                foreach (Result myResult in ResultList)
                {
                    if (myResult.ParentQuestionID == ParentQuestionID)
                    {
                        MyList.Add(myResult);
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

        public static Result Save(Result Result, string FileName)
        {
            int id;
            if (Result.ResultID > 0)
            {
                //Update -- id given
                id = Result.ResultID;

                XDocument myXML = XDocument.Load(FileName);
                XElement Qxe = (from xe in myXML.Descendants("Result")
                                where xe.Attribute("ResultID").Value.Equals(Result.ResultID.ToString())
                                select xe).FirstOrDefault();
                if (Qxe != null)
                {
                    Qxe.SetElementValue("QuestionID", Result.QuestionID);
                    Qxe.SetElementValue("ResultText", Result.ResultText);
                    Qxe.SetElementValue("ParentQuestionID", Result.ParentQuestionID);
                    Qxe.SetElementValue("zOrder", Result.zOrder);
                    Qxe.SetElementValue("LastUpdate", Result.LastUpdate);

                    myXML.Save(FileName);
                }
            }
            else
            {
                //insert

                id = GetNextAvailableID(FileName);
                XDocument myXML = XDocument.Load(FileName);
                XElement Qxe = new XElement("Result",
                    new XElement("QuestionID", Result.QuestionID),
                    new XElement("ResultText", Result.ResultText),
                    new XElement("ParentQuestionID", Result.ParentQuestionID),
                    new XElement("zOrder", Result.zOrder),
                    new XElement("LastUpdate", Result.LastUpdate));
                Qxe.SetAttributeValue("ResultID", id);
                myXML.Element("AllData").Add(Qxe);
                myXML.Save(FileName);
            }

            //Get result and return it
            Result myResult = new Result();
            myResult = GetResult(id, FileName);
            return myResult;
        }

        private static int GetNextAvailableID(string FileName)
        {
            //Gets the highest ID in the DB and adds one to it for our record
            XDocument myXML = XDocument.Load(FileName);
            string MyID = (from el in myXML.Descendants("Result")
                           orderby Convert.ToInt32(el.Attribute("ResultID").Value) descending
                           select el.Attribute("ResultID").Value).FirstOrDefault();
            return Convert.ToInt32(Convert.ToInt32(MyID) + 1);
        }

        public static void Delete(int ResultID, string FileName)
        {
            XDocument myXML = XDocument.Load(FileName);
            XElement ResultXE = (from xe in myXML.Descendants("Result")
                                 where xe.Attribute("ResultID").Value.Equals(ResultID.ToString())
                                 select xe).FirstOrDefault();
            if (ResultXE != null)
            {
                ResultXE.Remove();
                myXML.Save(FileName);
            }
        }
    }
}
