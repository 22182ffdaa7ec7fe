using System;
using Microsoft.VisualBasic;
using System.Data;

namespace EAPDocGen
{
    public class TableCreator
    {
        private DataTable dt; 

        private int _TotalRows;
        private int _TotalCols;

        public int TotalRows
        {
            get { return _TotalRows; }
            set { _TotalRows = value; }
        }

        public int TotalColumns
        {
            get { return _TotalCols; }
            set { _TotalCols = value; }
        }
        
        public TableCreator()
        {
            this.dt = new DataTable();
        }
        
        public TableCreator(int RowCount, int ColCount)
        {
            this.dt = new DataTable();
            for (int i = 1; i <= RowCount; i++)
            {
                for (int j = 1; j <= ColCount; j++)
                {
                    this.SetValue(string.Empty, i, j);
                }
            }

        }



        public string GetValue(int RowNmbr, int ColNmbr)
        {
            return this.dt.Rows[(RowNmbr - 1)][ColNmbr - 1].ToString();
        }
        
        public void SetValue(string value, int RowNmbr, int ColNmbr)
        {
            // If the number of rows is not enough ,then the DataRow 
            // is added. 
            if (this.dt.Rows.Count < RowNmbr)
            {
                while (this.dt.Rows.Count != RowNmbr)
                {
                    this.dt.Rows.Add();
                }
            }

            // If the number of columns is not enough then the DataColumn 
            // is added 
            if (this.dt.Columns.Count < ColNmbr)
            {
                while (this.dt.Columns.Count != ColNmbr)
                {
                    this.dt.Columns.Add();
                }
            }


            // position the values into the data table, mind the rows and columns are 0 based
            this.dt.Rows[(RowNmbr - 1)][ColNmbr - 1] = value;


        }


        private string PrintValues(string RowDelim, string ColDelim)
        {
            string Result = string.Empty;

            foreach (DataRow r in this.dt.Rows)
            {
                Result += RowDelim;

                foreach (DataColumn c in this.dt.Columns)
                {
                    Result += (ColDelim + r[c]);
                }
            }

            return Result;
        }

        public string PrintHTMLValues()
        {
            string Result = "<table width='100%'>";
            foreach (DataRow r in this.dt.Rows)
            {
                Result += "<tr>";
                foreach (DataColumn c in this.dt.Columns)
                {
                    Result += "<td>" + r[c] + "</td>";
                }
                Result += "</tr>";
            }
            Result += "</table>";
            return Result;
        }
    }
}
