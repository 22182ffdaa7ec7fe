using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace belmetec
{
    // The contact chosen for a box of a notification flowchart: <FlowChart FlowChartID="n"> with FlowChartTypeID,
    // Mapping (fl<N>_<box>), Title, Name, OfficePhone, HomePhone, CellPhone.
    public class FlowChart
    {
        private int m_FlowChartID;
        private int m_FlowChartTypeID;
        private string m_Mapping;
        private string m_Title;
        private string m_Name;
        private string m_OfficePhone;
        private string m_HomePhone;
        private string m_CellPhone;


        //Constructor for BLO
        public FlowChart()
        {

        }

        //Fields

        public int FlowChartID
        {
            get { return m_FlowChartID; }
            set { m_FlowChartID = value; }
        }

        public int FlowChartTypeID
        {
            get { return m_FlowChartTypeID; }
            set { m_FlowChartTypeID = value; }
        }

        public string Mapping
        {
            get { return m_Mapping; }
            set { m_Mapping = value; }
        }

        public string Title
        {
            get { return m_Title; }
            set { m_Title = value; }
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string OfficePhone
        {
            get { return m_OfficePhone; }
            set { m_OfficePhone = value; }
        }

        public string HomePhone
        {
            get { return m_HomePhone; }
            set { m_HomePhone = value; }
        }

        public string CellPhone
        {
            get { return m_CellPhone; }
            set { m_CellPhone = value; }
        }

        public static FlowChart GetFlowChart(int FlowChartID, string FileName)
        {
            //Return FlowChart
            XDocument myXML = XDocument.Load(FileName);

            FlowChart Obj = (from el in myXML.Descendants("FlowChart")
                             where el.Attribute("FlowChartID").Value.Equals(FlowChartID.ToString())
                             select Read(el)).FirstOrDefault();
            return Obj;
        }

        public static FlowChart GetFlowChartbyMapping(string Mapping, string FileName)
        {
            //Return FlowChart; null when the box has none
            XDocument myXML = XDocument.Load(FileName);

            FlowChart Obj = (from el in myXML.Descendants("FlowChart")
                             where el.Element("Mapping").Value.Equals(Mapping)
                             select Read(el)).FirstOrDefault();
            return Obj;
        }

        public static List<FlowChart> GetAllFlowCharts(string FileName)
        {
            //Return List (the export's flowchart contacts)
            XDocument myXML = XDocument.Load(FileName);
            var values = from el in myXML.Descendants("FlowChart")
                         select Read(el);
            return values.ToList();
        }

        private static FlowChart Read(XElement el)
        {
            return new FlowChart
            {
                FlowChartID = Convert.ToInt32(el.Attribute("FlowChartID").Value),
                FlowChartTypeID = Convert.ToInt32(el.Element("FlowChartTypeID").Value),
                Mapping = el.Element("Mapping").Value,
                Title = el.Element("Title").Value,
                Name = el.Element("Name").Value,
                OfficePhone = el.Element("OfficePhone").Value,
                HomePhone = el.Element("HomePhone").Value,
                CellPhone = el.Element("CellPhone").Value
            };
        }

        public static FlowChart Save(FlowChart FlowChart, string FileName)
        {
            int id;
            if (FlowChart.FlowChartID > 0)
            {
                //Update -- id given
                id = FlowChart.FlowChartID;

                XDocument myXML = XDocument.Load(FileName);
                XElement Qxe = (from xe in myXML.Descendants("FlowChart")
                                where xe.Attribute("FlowChartID").Value.Equals(FlowChart.FlowChartID.ToString())
                                select xe).FirstOrDefault();
                if (Qxe != null)
                {
                    Qxe.SetElementValue("FlowChartTypeID", FlowChart.FlowChartTypeID);
                    Qxe.SetElementValue("Mapping", FlowChart.Mapping);
                    Qxe.SetElementValue("Title", FlowChart.Title ?? "");
                    Qxe.SetElementValue("Name", FlowChart.Name ?? "");
                    Qxe.SetElementValue("OfficePhone", FlowChart.OfficePhone ?? "");
                    Qxe.SetElementValue("HomePhone", FlowChart.HomePhone ?? "");
                    Qxe.SetElementValue("CellPhone", FlowChart.CellPhone ?? "");

                    myXML.Save(FileName);
                }
            }
            else
            {
                //insert

                id = GetNextAvailableID(FileName);
                XDocument myXML = XDocument.Load(FileName);
                XElement Qxe = new XElement("FlowChart",
                    new XElement("FlowChartTypeID", FlowChart.FlowChartTypeID),
                    new XElement("Mapping", FlowChart.Mapping),
                    new XElement("Title", FlowChart.Title ?? ""),
                    new XElement("Name", FlowChart.Name ?? ""),
                    new XElement("OfficePhone", FlowChart.OfficePhone ?? ""),
                    new XElement("HomePhone", FlowChart.HomePhone ?? ""),
                    new XElement("CellPhone", FlowChart.CellPhone ?? ""));
                Qxe.SetAttributeValue("FlowChartID", id);
                myXML.Element("AllData").Add(Qxe);
                myXML.Save(FileName);
            }

            //Get flowchart and return it
            FlowChart myFlowChart = new FlowChart();
            myFlowChart = GetFlowChart(id, FileName);
            return myFlowChart;
        }

        private static int GetNextAvailableID(string FileName)
        {
            //Gets the highest ID in the DB and adds one to it for our record
            XDocument myXML = XDocument.Load(FileName);
            string MyID = (from el in myXML.Descendants("FlowChart")
                           orderby Convert.ToInt32(el.Attribute("FlowChartID").Value) descending
                           select el.Attribute("FlowChartID").Value).FirstOrDefault();
            return Convert.ToInt32(Convert.ToInt32(MyID) + 1);
        }

        public static void Delete(int FlowChartID, string FileName)
        {
            XDocument myXML = XDocument.Load(FileName);
            XElement FlowChartXE = (from xe in myXML.Descendants("FlowChart")
                                    where xe.Attribute("FlowChartID").Value.Equals(FlowChartID.ToString())
                                    select xe).FirstOrDefault();
            if (FlowChartXE != null)
            {
                FlowChartXE.Remove();
                myXML.Save(FileName);
            }
        }
    }
}
