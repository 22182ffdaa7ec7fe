using System;
using System.Text;

namespace EAPDocGen
{
    public class FlowChartRecord
    {
        private int _FlowChartID;
        private int _FlowChartTypeID;
        private string _Mapping;
        private string _Name;
        private string _Title;
        private string _OfficePhone;
        private string _HomePhone;
        private string _CellPhone;

        public int FlowChartID
        {
            get { return _FlowChartID; }
            set { _FlowChartID = value; }
        }

        public int FlowChartTypeID
        {
            get { return _FlowChartTypeID; }
            set { _FlowChartTypeID = value; }
        }

        public string Mapping
        {
            get { return _Mapping.ToLower(); }
            set { _Mapping = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        public string OfficePhone
        {
            get { return _OfficePhone; }
            set { _OfficePhone = value; }
        }

        public string HomePhone
        {
            get { return _HomePhone; }
            set { _HomePhone = value; }
        }

        public string CellPhone
        {
            get { return _CellPhone; }
            set { _CellPhone = value; }
        }

        //This function generates a name/table tag, for example: fl13_title
        public string Tag(string sFieldName)
        {
            StringBuilder sTag = new StringBuilder();

            sTag.Append("fl");
            sTag.Append(FlowChartID.ToString());
            sTag.Append("_");
            sTag.Append(sFieldName.ToLower());

            return sTag.ToString();
        }

        //This function retrieves the html representation depending on the mapping field
        public string HTMLOutput(string sFieldName)
        {
            StringBuilder HTMLText = new StringBuilder();

            switch (sFieldName.ToLower())
            {
                case "title":
                    {
                        HTMLText.Append(Title);
                        break;
                    }
                case "name":
                    {
                        HTMLText.Append(Name);
                        break;
                    }
                case "home":
                    {
                        HTMLText.Append(HomePhone);
                        HTMLText.Append(" (home)");
                        break;
                    }
                case "office":
                    {
                        HTMLText.Append(OfficePhone);
                        HTMLText.Append(" (office)");
                        break;

                    }
                case "cell":
                    {
                        HTMLText.Append(CellPhone);
                        HTMLText.Append(" (cell)");

                        break;
                    }
            }


            return HTMLText.ToString();
        }

    }
}
