using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Devices;
using Microsoft.VisualBasic.FileIO;
using Microsoft.VisualBasic.MyServices;
using System.Text.RegularExpressions;
using EAPDocGen.My;

namespace EAPDocGen
{
    public class DocGenMain
    {
        private DataTable _tblConcur;

        private DataTable _tblFlowChartData;
        private DataTable _tblAllResults;
        private string _OutputDir;
        private string _OutputFilename;
        private string _WorkingDir;
        private string _ZipFilename;
        private string _TemplateFullFilename;
        private string _TemplateDirectory;
        private string _NotAnsweredText = "This question has not been answered.";

        public DataTable TblConcur
        {
            get
            {
                return _tblConcur;
            }
            set
            {
                _tblConcur = value;
            }
        }	// Property TblConcur

        public DataTable FlowChartDataTable
        {
            get
            {
                return _tblFlowChartData;
            }
            set
            {
                _tblFlowChartData = value;
            }
        }	// Property FlowChartDataTable
        public DataTable AllResultsDataTable
        {
            get
            {
                return _tblAllResults;
            }
            set
            {
                _tblAllResults = value;
                CalculateRowNumberForTables();
            }
        }	// Property AllResultsDataTable
        public string OutputDir
        {
            get
            {
                return _OutputDir;
            }
            set
            {
                _OutputDir = value;
            }
        }	// Property OutputDir
        public string OutputFile
        {
            get
            {
                return _OutputFilename;
            }
            set
            {
                _OutputFilename = value;
            }
        }	// Property OutputFile
        public string WorkingDir
        {
            get
            {
                return _WorkingDir;
            }
            set
            {
                _WorkingDir = value;
            }
        }	// Property WorkingDir
        public string ZipFilename
        {
            get
            {
                return _ZipFilename;
            }
            set
            {
                _ZipFilename = value;
            }
        }	// Property ZipFilename
        public string TemplateFullFilename
        {
            get
            {
                return _TemplateFullFilename;
            }
            set
            {
                _TemplateFullFilename = value;
            }
        }	// Property TemplateFullFilename
        public string TemplateDirectory
        {
            get
            {
                _TemplateDirectory = Path.GetDirectoryName(TemplateFullFilename);
                return _TemplateDirectory;
            }
            set
            {
                _TemplateDirectory = value;
            }
        }	// Property TemplateDirectory
        public string NotAnsweredText
        {
            get
            {
                return _NotAnsweredText;
            }
            set
            {
                _NotAnsweredText = value;
            }
        }	// Property NotAnsweredText

        private void GenerateTableRH()
        {
            DataView dataView;
            int maxParentID;
            int maxQuestionID = 0;
            maxParentID = 0;
            string parentID;
            string rowNumbers = string.Empty;
            parentID = string.Empty;
            DataRow[] maxQuestionRows = this.AllResultsDataTable.Select("QuestionID = Max(QuestionID)");
            for (int i = 0; i < maxQuestionRows.Length; i++)
            {
                DataRow questionRow = maxQuestionRows[i];
                maxQuestionID = Conversions.ToInteger(questionRow["QuestionID"]);
            }
            DataRow[] maxParentRows = this.AllResultsDataTable.Select("ParentID = Max(ParentID)");
            for (int j = 0; j < maxParentRows.Length; j++)
            {
                DataRow parentRow = maxParentRows[j];
                maxParentID = Conversions.ToInteger(parentRow["ParentID"]);
            }
            dataView = new DataView(this.AllResultsDataTable, "Tag='ESC12' and Answer='True'", "TableRowNumber ASC", DataViewRowState.CurrentRows);
            IEnumerator enumerator = default(IEnumerator);
            try
            {
                enumerator = dataView.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    DataRowView rowView = (DataRowView)enumerator.Current;
                    DataRow row = rowView.Row;
                    if (rowNumbers.Length > 0)
                    {
                        rowNumbers += ",";
                    }
                    parentID = Conversions.ToString(row["ParentID"]);
                    rowNumbers += "'" + RuntimeHelpers.GetObjectValue(row["TableRowNumber"]) + "'";
                }
            }
            finally
            {
                if (enumerator is IDisposable)
                {
                    (enumerator as IDisposable).Dispose();
                }
            }
            if (rowNumbers.Length > 0)
            {
                DataRow tableRow = this.AllResultsDataTable.NewRow();
                maxQuestionID++;
                tableRow["QuestionID"] = maxQuestionID;
                tableRow["Question"] = string.Empty;
                tableRow["Answer"] = string.Empty;
                tableRow["Tag"] = "TblRH";
                tableRow["zOrder"] = "0";
                tableRow["ParentID"] = "0";
                tableRow["Type"] = "11";
                this.AllResultsDataTable.Rows.Add(tableRow);
                this.AllResultsDataTable.AcceptChanges();
                dataView = new DataView(this.AllResultsDataTable, "ParentID='" + parentID + "' and TableRowNumber in (" + rowNumbers + ")", "TableRowNumber ASC", DataViewRowState.CurrentRows);
                try
                {
                    enumerator = dataView.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        DataRowView sourceView = (DataRowView)enumerator.Current;
                        DataRow newRow = this.AllResultsDataTable.NewRow();
                        newRow["QuestionID"] = RuntimeHelpers.GetObjectValue(sourceView["QuestionID"]);
                        newRow["Question"] = RuntimeHelpers.GetObjectValue(sourceView["Question"]);
                        newRow["Answer"] = RuntimeHelpers.GetObjectValue(sourceView["Answer"]);
                        newRow["Tag"] = RuntimeHelpers.GetObjectValue(sourceView["Tag"]);
                        newRow["zOrder"] = RuntimeHelpers.GetObjectValue(sourceView["zOrder"]);
                        newRow["ParentID"] = maxQuestionID;
                        newRow["Type"] = RuntimeHelpers.GetObjectValue(sourceView["Type"]);
                        newRow["TableRowNumber"] = RuntimeHelpers.GetObjectValue(sourceView["TableRowNumber"]);
                        this.AllResultsDataTable.Rows.Add(newRow);
                    }
                }
                finally
                {
                    if (enumerator is IDisposable)
                    {
                        (enumerator as IDisposable).Dispose();
                    }
                }
                this.AllResultsDataTable.AcceptChanges();
            }
        }

        private void GenerateTableConcur()
        {
            DataView dataView;
            int maxParentID;
            int maxQuestionID = 0;
            maxParentID = 0;
            string parentID = string.Empty;
            string rowNumbers = string.Empty;
            DataRow[] maxQuestionRows = this.AllResultsDataTable.Select("QuestionID = Max(QuestionID)");
            for (int i = 0; i < maxQuestionRows.Length; i++)
            {
                DataRow questionRow = maxQuestionRows[i];
                maxQuestionID = Conversions.ToInteger(questionRow["QuestionID"]);
            }
            DataRow[] maxParentRows = this.AllResultsDataTable.Select("ParentID = Max(ParentID)");
            for (int j = 0; j < maxParentRows.Length; j++)
            {
                DataRow parentRow = maxParentRows[j];
                maxParentID = Conversions.ToInteger(parentRow["ParentID"]);
            }
            this.TblConcur = new DataTable();
            DataTable tblConcur = this.TblConcur;
            tblConcur.Columns.Add("QuestionID", typeof(int));
            tblConcur.Columns.Add("Question", typeof(string));
            tblConcur.Columns.Add("Answer", typeof(string));
            tblConcur.Columns.Add("Tag", typeof(string));
            tblConcur.Columns.Add("zOrder", typeof(string));
            tblConcur.Columns.Add("ParentID", typeof(string));
            tblConcur.Columns.Add("Type", typeof(string));
            tblConcur.Columns.Add("TableRowNumber", typeof(string));
            tblConcur = null;
            dataView = new DataView(this.AllResultsDataTable, "Tag='ESC13' and Answer='True' AND ParentID<100", "TableRowNumber ASC", DataViewRowState.CurrentRows);
            IEnumerator enumerator = default(IEnumerator);
            try
            {
                enumerator = dataView.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    DataRowView rowView = (DataRowView)enumerator.Current;
                    DataRow row = rowView.Row;
                    if (rowNumbers.Length > 0)
                    {
                        rowNumbers += ",";
                    }
                    parentID = Conversions.ToString(row["ParentID"]);
                    rowNumbers += "'" + RuntimeHelpers.GetObjectValue(row["TableRowNumber"]) + "'";
                }
            }
            finally
            {
                if (enumerator is IDisposable)
                {
                    (enumerator as IDisposable).Dispose();
                }
            }
            if (rowNumbers.Length > 0)
            {
                dataView = new DataView(this.AllResultsDataTable, "ParentID=" + parentID + " AND TableRowNumber in (" + rowNumbers + ")", "TableRowNumber ASC", DataViewRowState.CurrentRows);
                try
                {
                    enumerator = dataView.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        DataRowView sourceView = (DataRowView)enumerator.Current;
                        DataRow newRow = this.TblConcur.NewRow();
                        newRow["QuestionID"] = RuntimeHelpers.GetObjectValue(sourceView["QuestionID"]);
                        newRow["Question"] = RuntimeHelpers.GetObjectValue(sourceView["Question"]);
                        newRow["Answer"] = RuntimeHelpers.GetObjectValue(sourceView["Answer"]);
                        newRow["Tag"] = RuntimeHelpers.GetObjectValue(sourceView["Tag"]);
                        newRow["zOrder"] = RuntimeHelpers.GetObjectValue(sourceView["zOrder"]);
                        newRow["ParentID"] = maxQuestionID;
                        newRow["Type"] = RuntimeHelpers.GetObjectValue(sourceView["Type"]);
                        newRow["TableRowNumber"] = RuntimeHelpers.GetObjectValue(sourceView["TableRowNumber"]);
                        this.TblConcur.Rows.Add(newRow);
                        this.TblConcur.AcceptChanges();
                    }
                }
                finally
                {
                    if (enumerator is IDisposable)
                    {
                        (enumerator as IDisposable).Dispose();
                    }
                }
            }
        }
        public void ProcessTblConcur(ref EAPDocGen docGen)
        {
            Regex re_tableTag, re_headerRow, re_footerRow;
            RegexOptions regexflags = RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline;
            Regex re_rowDefinition;
            re_tableTag = new Regex("<TABLETAG>(.*?)</TABLETAG>", regexflags);

            re_headerRow = new Regex("<HEADERROW>(.*?)</HEADERROW>", regexflags);

            re_footerRow = new Regex("<FOOTERROW>(.*?)</FOOTERROW>", regexflags);

            re_rowDefinition = new Regex("<ROWDEFINITION>(.*?)</ROWDEFINITION>", regexflags);
            try
            {
                ParseTableTemplate parseTableTemplate = new ParseTableTemplate();
                parseTableTemplate.TemplateFilename = Path.Combine(TemplateDirectory, "TblConcur.txt");
                if (My.MyProject.Computer.FileSystem.FileExists(parseTableTemplate.TemplateFilename))
                {
                    parseTableTemplate.TemplateContents = My.MyProject.Computer.FileSystem.ReadAllText(parseTableTemplate.TemplateFilename);
                    parseTableTemplate.TableTag = re_tableTag.Match(parseTableTemplate.TemplateContents).Groups[1].Value.Trim();
                    parseTableTemplate.HeaderRow = re_headerRow.Match(parseTableTemplate.TemplateContents).Groups[1].Value.Trim();
                    parseTableTemplate.FooterRow = re_footerRow.Match(parseTableTemplate.TemplateContents).Groups[1].Value.Trim();
                    parseTableTemplate.RowDefinition = re_rowDefinition.Match(parseTableTemplate.TemplateContents).Groups[1].Value.Trim();
                    parseTableTemplate.OutputBuffer = string.Empty;
                    parseTableTemplate.WorkingBuffer = string.Empty;
                    DataView dataView = new DataView(this.TblConcur);
                    dataView.RowFilter = "TableRowNumber is not null";
                    dataView.Sort = "TableRowNumber ASC";
                    int lastRowNumber = -1;
                    int rowCount = 0;
                    IEnumerator enumerator = default(IEnumerator);
                    try
                    {
                        enumerator = dataView.GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            DataRowView rowView = (DataRowView)enumerator.Current;
                            DataRow row = rowView.Row;
                            if (Operators.ConditionalCompareObjectEqual(lastRowNumber, row["TableRowNumber"], false))
                            {
                                if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(row["Answer"])) & row["Answer"].ToString().Length > 0)
                                {
                                    parseTableTemplate.StringReplace(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("[", row["Tag"]), "]")), "<font color='red'>" + WebUtility.HtmlEncode(row["Answer"].ToString()) + "</font>");
                                }
                            }
                            else
                            {
                                parseTableTemplate.AppendRow();
                                rowCount++;
                                if (row["Answer"] != null && row["Answer"].ToString().Length > 0)
                                {
                                    parseTableTemplate.StringReplace(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("[", row["Tag"]), "]")), "<font color='red'>" + WebUtility.HtmlEncode(row["Answer"].ToString()) + "</font>");
                                }
                                else
                                {
                                    parseTableTemplate.StringReplace(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("[", row["Tag"]), "]")), "<b><font color='red'>" + NotAnsweredText + "</font></b>");
                                }
                                parseTableTemplate.StringReplace("[###]", rowCount.ToString());
                                lastRowNumber = Conversions.ToInteger(row["TableRowNumber"]);
                            }
                        }
                    }
                    finally
                    {
                        if (enumerator is IDisposable)
                        {
                            (enumerator as IDisposable).Dispose();
                        }
                    }
                    parseTableTemplate.StringReplace("<br><br>", "<br>");
                    parseTableTemplate.AppendRow();
                    if (parseTableTemplate.HTMLOutput.Length > 0)
                    {
                        docGen.ReplaceRegexWithHTML("\\[TblConcur\\]", parseTableTemplate.HTMLOutput);
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        public void GenerateDocument(bool OpenCompletedDoc = false)
        {
            EAPDocGen docGen = new EAPDocGen(TemplateFullFilename);
            GenerateDocument(docGen, OpenCompletedDoc);
        }

        // Fills the template document docGen holds (the constructor above opens it behind the Aspose licence).
        public void GenerateDocument(EAPDocGen docGen, bool OpenCompletedDoc = false)
        {
            IEnumerator enumerator = default(IEnumerator);
            IEnumerator<string> fileEnumerator = default(IEnumerator<string>);
            double width;
            double height;
            docGen.OutputDirectory = OutputDir;
            docGen.OutputFilename = OutputFile;
            try
            {
                Regex re_tableTag, re_headerRow, re_footerRow;
                RegexOptions regexflags = RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline;
                re_tableTag = new Regex("<TABLETAG>(.*?)</TABLETAG>", regexflags);

                re_headerRow = new Regex("<HEADERROW>(.*?)</HEADERROW>", regexflags);

                re_footerRow = new Regex("<FOOTERROW>(.*?)</FOOTERROW>", regexflags);

                Regex re_rowDefinition = new Regex("<ROWDEFINITION>(.*?)</ROWDEFINITION>", regexflags);
                try
                {
                    DataRow[] resultRows = AllResultsDataTable.Select();
                    foreach (DataRow resultRow in resultRows)
                    {
                        object typeValue = resultRow["Type"];
                        if (Operators.ConditionalCompareObjectEqual(typeValue, OptionTypeID.image, false))
                        {
                            string cdataPattern = "<!\\[CDATA\\[(.*)\\]\\]>";
                            if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(resultRow["Answer"])) & resultRow["Answer"].ToString().Length > 0)
                            {
                                object tagValue = resultRow["Tag"];
                                string pattern = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("\\[", resultRow["Tag"]), "\\]"));
                                if (Operators.ConditionalCompareObjectEqual(tagValue, "MI1", false))
                                {
                                    width = 1.75;
                                    height = 2.625;
                                }
                                else if (Operators.ConditionalCompareObjectEqual(tagValue, "MI2", false))
                                {
                                    width = 4.0;
                                    height = 3.5;
                                }
                                else
                                {
                                    width = 5.625;
                                    height = 8.0;
                                }
                                docGen.ReplaceRegexWithImageBytes(pattern, Conversions.ToString(resultRow["Answer"]), cdataPattern, height, width);
                            }
                        }
                        else if (Operators.ConditionalCompareObjectEqual(typeValue, OptionTypeID.table, false))
                        {
                            try
                            {
                                ParseTableTemplate parseTableTemplate = new ParseTableTemplate();
                                parseTableTemplate.TemplateFilename = Path.Combine(TemplateDirectory, Conversions.ToString(Operators.ConcatenateObject(resultRow["Tag"], ".txt")));
                                if (My.MyProject.Computer.FileSystem.FileExists(parseTableTemplate.TemplateFilename))
                                {
                                    parseTableTemplate.TemplateContents = My.MyProject.Computer.FileSystem.ReadAllText(parseTableTemplate.TemplateFilename);
                                    parseTableTemplate.TableTag = re_tableTag.Match(parseTableTemplate.TemplateContents).Groups[1].Value.Trim();
                                    parseTableTemplate.HeaderRow = re_headerRow.Match(parseTableTemplate.TemplateContents).Groups[1].Value.Trim();
                                    parseTableTemplate.FooterRow = re_footerRow.Match(parseTableTemplate.TemplateContents).Groups[1].Value.Trim();
                                    parseTableTemplate.RowDefinition = re_rowDefinition.Match(parseTableTemplate.TemplateContents).Groups[1].Value.Trim();
                                    parseTableTemplate.OutputBuffer = string.Empty;
                                    parseTableTemplate.WorkingBuffer = string.Empty;
                                    DataView dataView = new DataView(this.AllResultsDataTable, "ParentID='" + Conversions.ToString(RuntimeHelpers.GetObjectValue(resultRow["QuestionID"])) + "'", "TableRowNumber ASC", DataViewRowState.CurrentRows);
                                    int lastRowNumber = -1;
                                    int rowCount = 0;
                                    try
                                    {
                                        enumerator = dataView.GetEnumerator();
                                        while (enumerator.MoveNext())
                                        {
                                            DataRowView rowView = (DataRowView)enumerator.Current;
                                            DataRow row = rowView.Row;
                                            if (Operators.ConditionalCompareObjectEqual(lastRowNumber, row["TableRowNumber"], false))
                                            {
                                                if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(row["Answer"])) & row["Answer"].ToString().Length > 0)
                                                {
                                                    parseTableTemplate.StringReplace(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("[", row["Tag"]), "]")), "<font color='red'>" + WebUtility.HtmlEncode(row["Answer"].ToString()) + "</font>");
                                                }
                                                else
                                                {
                                                    parseTableTemplate.StringReplace(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("[", row["Tag"]), "]")), "<b><font color='red'>" + NotAnsweredText + "</font></b>");
                                                }
                                            }
                                            else
                                            {
                                                parseTableTemplate.AppendRow();
                                                rowCount++;
                                                if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(row["Answer"])) & row["Answer"].ToString().Length > 0)
                                                {
                                                    parseTableTemplate.StringReplace(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("[", row["Tag"]), "]")), "<font color='red'>" + WebUtility.HtmlEncode(row["Answer"].ToString()) + "</font>");
                                                }
                                                else
                                                {
                                                    parseTableTemplate.StringReplace(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("[", row["Tag"]), "]")), "<b><font color='red'>" + NotAnsweredText + "</font></b>");
                                                }
                                                parseTableTemplate.StringReplace("[###]", rowCount.ToString());
                                                lastRowNumber = Conversions.ToInteger(row["TableRowNumber"]);
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        if (enumerator is IDisposable)
                                        {
                                            (enumerator as IDisposable).Dispose();
                                        }
                                    }
                                    parseTableTemplate.StringReplace("<br><br>", "<br>");
                                    parseTableTemplate.AppendRow();
                                    if (parseTableTemplate.HTMLOutput.Length > 0)
                                    {
                                        docGen.ReplaceRegexWithHTML(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("\\[", resultRow["Tag"]), "\\]")), parseTableTemplate.HTMLOutput);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                ProjectData.ClearProjectError();
                            }
                        }
                        else
                        {
                            if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(resultRow["Answer"])) & resultRow["Answer"].ToString().Length > 0)
                            {
                                docGen.ReplaceRegexWithText(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("\\[", resultRow["Tag"]), "\\]")), Conversions.ToString(resultRow["Answer"]));
                            }
                        }
                    }
                    int imageCount = 0;
                    string imageDir = Path.Combine(WorkingDir, "MI5_Images");
                    Unzip unzip = new Unzip();
                    unzip.Filename = ZipFilename;
                    unzip.Destination = imageDir;
                    unzip.ExtractAll();
                    Directory.CreateDirectory(imageDir);
                    ReadOnlyCollection<string> files = My.MyProject.Computer.FileSystem.GetFiles(imageDir, Microsoft.VisualBasic.FileIO.SearchOption.SearchAllSubDirectories, "*.png");
                    try
                    {
                        fileEnumerator = files.GetEnumerator();
                        while (fileEnumerator.MoveNext())
                        {
                            string imageFile = fileEnumerator.Current;
                            docGen.ReplaceRegexWithHTML("\\[MI5_Images\\]", "[MI5_Images_Current]<p/>[MI5_Images]");
                            docGen.ReplaceRegexWithImageFromFile("\\[MI5_Images_Current\\]", imageFile, 7.3, 9.5);
                            docGen.ReplaceRegexWithText("\\[MI5_Images_Current\\]", "[MI5_Images]");
                            imageCount++;
                        }
                    }
                    finally
                    {
                        if (fileEnumerator is IDisposable)
                        {
                            fileEnumerator.Dispose();
                        }
                    }
                    if (imageCount > 0)
                    {
                        docGen.ReplaceRegexWithHTML("\\[MI5_Images\\]", "");
                    }
                    ProcessTblConcur(ref docGen);
                    ProcessFlowCharts(ref docGen);
                    docGen.ReplaceRegexWithText("\\[DateGenerated\\]", Strings.Format(DateAndTime.Now, "MMM dd, yyyy"));
                    docGen.ReplaceRegexWithHTML("\\[\\w*\\]?", "<b><u><font color='red'>" + NotAnsweredText + "</font></u></b>");
                }
                catch (Exception ex2)
                {
                    ProjectData.SetProjectError(ex2);
                    ProjectData.ClearProjectError();
                }
            }
            finally
            {
                docGen.Save();
            }
            if (OpenCompletedDoc)
            {
                Process.Start(docGen.OutputDirectory + "\\" + docGen.OutputFilename);
            }
        }

        public void ProcessFlowCharts(ref EAPDocGen doc)
        {
            FlowChartRecord fcr;

            try
            {
                DataRow[] flowChartRows = this.FlowChartDataTable.Select();
                foreach (DataRow flowChartRow in flowChartRows)
                {
                    fcr = new FlowChartRecord();
                    fcr.FlowChartID = Conversions.ToInteger(flowChartRow["FlowChartID"]);
                    fcr.FlowChartTypeID = Conversions.ToInteger(flowChartRow["FlowChartTypeID"]);
                    fcr.Mapping = flowChartRow["Mapping"].ToString();
                    fcr.Title = flowChartRow["Title"].ToString();
                    fcr.Name = flowChartRow["Name"].ToString();
                    fcr.HomePhone = flowChartRow["HomePhone"].ToString();
                    fcr.OfficePhone = flowChartRow["OfficePhone"].ToString();
                    fcr.CellPhone = flowChartRow["CellPhone"].ToString();
                    doc.ReplaceRegexWithHTML("(\\[" + fcr.Mapping + "_title\\])?", fcr.HTMLOutput("title"));
                    doc.ReplaceRegexWithHTML("(\\[" + fcr.Mapping + "_name\\])?", fcr.HTMLOutput("name"));
                    doc.ReplaceRegexWithHTML("(\\[" + fcr.Mapping + "_office\\])?", fcr.HTMLOutput("office"));
                    doc.ReplaceRegexWithHTML("(\\[" + fcr.Mapping + "_home\\])?", fcr.HTMLOutput("home"));
                    doc.ReplaceRegexWithHTML("(\\[" + fcr.Mapping + "_cell\\])?", fcr.HTMLOutput("cell"));
                    fcr = null;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Console.WriteLine("err: {0}", ex.ToString());
                ProjectData.ClearProjectError();
            }
        }

        private void CalculateRowNumberForTables()
        {
            //Get list of tables in question
            this.AllResultsDataTable.Columns.Add("TableRowNumber", typeof(int));
            this.AllResultsDataTable.Select("Type='11'");
            List<int> tableIDs = new List<int>();
            foreach (DataRow tableRow in this.AllResultsDataTable.Select("Type='11'"))
            {
                tableIDs.Add(Conversions.ToInteger(tableRow["QuestionID"]));
            }

            int first = 0;
            int last = tableIDs.Count - 1;
            for (int i = first; i <= last; i++)
            {
                int currentZOrder = -1;
                int rowNumber = -1;
                foreach (DataRow childRow in this.AllResultsDataTable.Select("ParentID='" + tableIDs[i].ToString() + "'", "ZOrder ASC"))
                {
                    if (Conversions.ToInteger(childRow["ZOrder"]) == currentZOrder)
                    {
                        rowNumber++;
                        childRow["TableRowNumber"] = rowNumber;
                    }
                    else
                    {
                        currentZOrder = Conversions.ToInteger(childRow["ZOrder"]);
                        rowNumber = 0;
                        childRow["TableRowNumber"] = rowNumber;
                    }
                    this.AllResultsDataTable.AcceptChanges();
                }
            }
            this.GenerateTableRH();
            this.GenerateTableConcur();
        }
        public enum OptionTypeID
        {
            text = 1,
            image = 10,
            table = 11
        }
    }
}
