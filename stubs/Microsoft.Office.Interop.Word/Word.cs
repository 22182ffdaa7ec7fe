// Stand-in for Microsoft Word through Microsoft.Office.Interop.Word (Word is a host program): the members the
// add-in's loss-of-life windows call. A plain Word: a Document is a list of paragraphs and tables kept in memory.
// Documents.Open reads a template written as HTML (<p>/<h1>..<h6>/<li> paragraphs, <table> rows and cells) or as
// plain text (one paragraph a line; consecutive lines holding tabs make a table, one cell per tab-separated part).
// Find/Replace, cell texts, fonts and alignment change that model; Documents.Add starts an empty one to which
// Paragraphs.Add, Tables.Add and InlineShapes.AddPicture (the picture kept as a data URI) append; SaveAs/SaveAs2 write
// it as HTML to the given path.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Word
{
    public enum WdColor
    {
        wdColorTeal = 8421376
    }

    public enum WdParagraphAlignment
    {
        wdAlignParagraphJustify = 3
    }

    public enum WdFindWrap
    {
        wdFindContinue = 1
    }

    public enum WdReplace
    {
        wdReplaceAll = 2
    }

    // One paragraph of the body or of a table cell, with the character and paragraph format set on it.
    internal class Para
    {
        public string Text = "";
        public string Tag = "p";
        public string Align;
        public int Bold;
        public string FontName;
        public float Size;
        public WdColor? Color;
        public string Image; // a picture's data URI
    }

    internal class TableData
    {
        public List<List<Para>> Rows = new List<List<Para>>();
    }

    // An interface with its class, as in the real interop assembly (so that `new Application()` and the
    // property `Application` both work).
    [ComImport, Guid("00020970-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass))]
    public interface Application
    {
        Documents Documents { get; }

        bool Visible { get; set; }

        Application Application { get; }

        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    public class ApplicationClass : Application
    {
        public ApplicationClass()
        {
            Documents = new Documents();
        }

        public Documents Documents { get; }

        public bool Visible { get; set; }

        Application Application.Application
        {
            get { return this; }
        }

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }

    public class Documents
    {
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            string path = (string)FileName;
            if (!File.Exists(path))
                throw new COMException("Sorry, we couldn't find your file. (" + path + ")");
            Document doc = new Document();
            doc.Load(File.ReadAllText(path));
            return doc;
        }

        // A new empty document (the Normal template).
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            return new Document();
        }
    }

    public class Document
    {
        internal readonly List<object> Blocks = new List<object>(); // Para or TableData, in order

        public Document()
        {
        }

        public Tables Tables
        {
            get { return new Tables(this); }
        }

        public Paragraphs Paragraphs
        {
            get { return new Paragraphs(this); }
        }

        public StoryRanges StoryRanges
        {
            get { return new StoryRanges(this); }
        }

        public void Activate()
        {
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            Write((string)FileName);
        }

        public void SaveAs2(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks,
            ref object CompatibilityMode)
        {
            Write((string)FileName);
        }

        // All paragraphs of the main story: the body's and those in table cells.
        internal List<Para> AllParas()
        {
            List<Para> all = new List<Para>();
            foreach (object block in Blocks)
            {
                if (block is Para)
                    all.Add((Para)block);
                else
                    foreach (List<Para> row in ((TableData)block).Rows)
                        all.AddRange(row);
            }
            return all;
        }

        internal void Load(string text)
        {
            if (Regex.IsMatch(text, "<(html|body|p|table|h[1-6])\\b", RegexOptions.IgnoreCase))
                LoadHtml(text);
            else
                LoadPlain(text);
        }

        private void LoadPlain(string text)
        {
            TableData table = null;
            foreach (string line in text.Replace("\r\n", "\n").Split('\n'))
            {
                if (line.IndexOf('\t') >= 0)
                {
                    if (table == null)
                    {
                        table = new TableData();
                        Blocks.Add(table);
                    }
                    List<Para> row = new List<Para>();
                    foreach (string cell in line.Split('\t'))
                        row.Add(new Para { Text = cell.Trim() });
                    table.Rows.Add(row);
                }
                else
                {
                    table = null;
                    Blocks.Add(new Para { Text = line });
                }
            }
        }

        private const RegexOptions Opts = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        private void LoadHtml(string html)
        {
            Match body = Regex.Match(html, "<body\\b[^>]*>(.*?)(</body\\s*>|$)", Opts);
            if (body.Success)
                html = body.Groups[1].Value;
            html = Regex.Replace(html, "<!--.*?-->|<(style|script)\\b.*?</\\1\\s*>", "", Opts);
            Regex blocks = new Regex("<table\\b.*?</table\\s*>|<(p|h[1-6]|li)\\b([^>]*)>(.*?)</\\1\\s*>", Opts);
            int at = 0;
            foreach (Match m in blocks.Matches(html))
            {
                AddLooseText(html.Substring(at, m.Index - at));
                at = m.Index + m.Length;
                if (m.Groups[1].Success)
                {
                    Para p = new Para { Tag = m.Groups[1].Value.ToLowerInvariant(), Text = HtmlText(m.Groups[3].Value) };
                    Match align = Regex.Match(m.Groups[2].Value, "(?:align\\s*=\\s*[\"']?|text-align\\s*:\\s*)(\\w+)", RegexOptions.IgnoreCase);
                    if (align.Success)
                        p.Align = align.Groups[1].Value.ToLowerInvariant();
                    Blocks.Add(p);
                    continue;
                }
                TableData table = new TableData();
                foreach (Match tr in Regex.Matches(m.Value, "<tr\\b.*?</tr\\s*>", Opts))
                {
                    List<Para> row = new List<Para>();
                    foreach (Match td in Regex.Matches(tr.Value, "<(t[dh])\\b[^>]*>(.*?)</\\1\\s*>", Opts))
                        row.Add(new Para { Tag = td.Groups[1].Value.ToLowerInvariant(), Text = HtmlText(td.Groups[2].Value) });
                    table.Rows.Add(row);
                }
                Blocks.Add(table);
            }
            AddLooseText(html.Substring(at));
        }

        // Text outside paragraph elements: one paragraph per <br>-separated line that is not blank.
        private void AddLooseText(string html)
        {
            foreach (string part in HtmlText(html).Split('\r'))
                if (part.Trim().Length > 0)
                    Blocks.Add(new Para { Text = part.Trim() });
        }

        private static string HtmlText(string html)
        {
            string s = Regex.Replace(html, "<br\\s*/?>|</p\\s*>|</div\\s*>", "\r", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "<[^>]*>", "");
            s = Regex.Replace(s, "[ \t\n]+", " ");
            s = WebUtility.HtmlDecode(s);
            return Regex.Replace(s, " *\r *", "\r").Trim(' ', '\r');
        }

        private void Write(string path)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<html><head><meta charset=\"utf-8\"><title>")
              .Append(WebUtility.HtmlEncode(Path.GetFileNameWithoutExtension(path))).Append("</title></head><body>\n");
            foreach (object block in Blocks)
            {
                Para p = block as Para;
                if (p != null)
                {
                    WritePara(sb, p);
                    sb.Append('\n');
                    continue;
                }
                sb.Append("<table border=\"1\" cellspacing=\"0\" cellpadding=\"4\">\n");
                foreach (List<Para> row in ((TableData)block).Rows)
                {
                    sb.Append("<tr>");
                    foreach (Para cell in row)
                        WritePara(sb, cell);
                    sb.Append("</tr>\n");
                }
                sb.Append("</table>\n");
            }
            sb.Append("</body></html>\n");
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
        }

        private static void WritePara(StringBuilder sb, Para p)
        {
            StringBuilder style = new StringBuilder();
            if (p.Bold != 0) style.Append("font-weight:bold;");
            if (p.FontName != null) style.Append("font-family:'").Append(p.FontName).Append("';");
            if (p.Size > 0) style.Append("font-size:").Append(p.Size.ToString(CultureInfo.InvariantCulture)).Append("pt;");
            if (p.Color.HasValue)
            {
                int c = (int)p.Color.Value; // Word colours are 0xBBGGRR
                style.Append(string.Format(CultureInfo.InvariantCulture, "color:#{0:x2}{1:x2}{2:x2};", c & 0xFF, (c >> 8) & 0xFF, (c >> 16) & 0xFF));
            }
            if (p.Align != null) style.Append("text-align:").Append(p.Align).Append(';');
            sb.Append('<').Append(p.Tag);
            if (style.Length > 0)
                sb.Append(" style=\"").Append(style).Append('"');
            sb.Append('>');
            if (p.Image != null)
                sb.Append("<img src=\"").Append(p.Image).Append("\">");
            sb.Append(WebUtility.HtmlEncode(p.Text).Replace("\r", "<br>")).Append("</").Append(p.Tag).Append('>');
        }
    }

    public class Tables
    {
        private readonly Document m_Doc;

        internal Tables(Document doc)
        {
            m_Doc = doc;
        }

        private List<TableData> List()
        {
            List<TableData> tables = new List<TableData>();
            foreach (object block in m_Doc.Blocks)
                if (block is TableData)
                    tables.Add((TableData)block);
            return tables;
        }

        public int Count
        {
            get { return List().Count; }
        }

        // 1-based, as in Word.
        public Table this[int Index]
        {
            get
            {
                List<TableData> tables = List();
                if (Index < 1 || Index > tables.Count)
                    throw new COMException("The requested member of the collection does not exist.");
                return new Table(m_Doc, tables[Index - 1]);
            }
        }

        // A table of empty cells in place of the body paragraph the range is (or at the end of the document).
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            TableData table = new TableData();
            for (int r = 0; r < NumRows; r++)
            {
                List<Para> row = new List<Para>();
                for (int c = 0; c < NumColumns; c++)
                    row.Add(new Para { Tag = "td" });
                table.Rows.Add(row);
            }
            int at = Range == null || Range.Para == null ? -1 : m_Doc.Blocks.IndexOf(Range.Para);
            if (at < 0)
                m_Doc.Blocks.Add(table);
            else
                m_Doc.Blocks[at] = table;
            return new Table(m_Doc, table);
        }
    }

    public class Table
    {
        private readonly Document m_Doc;
        private readonly TableData m_Data;

        internal Table(Document doc, TableData data)
        {
            m_Doc = doc;
            m_Data = data;
        }

        public Cell Cell(int Row, int Column)
        {
            if (Row < 1 || Row > m_Data.Rows.Count || Column < 1 || Column > m_Data.Rows[Row - 1].Count)
                throw new COMException("The requested member of the collection does not exist.");
            return new Cell(m_Doc, m_Data.Rows[Row - 1][Column - 1]);
        }
    }

    public class Cell
    {
        internal Cell(Document doc, Para para)
        {
            Range = new Range(doc, para, true);
        }

        public Range Range { get; }
    }

    public class Paragraph
    {
        internal Paragraph(Document doc, Para para)
        {
            Range = new Range(doc, para, false);
        }

        public Range Range { get; }
    }

    // The body's paragraphs (a snapshot, so a paragraph can be deleted while they are walked).
    public class Paragraphs : IEnumerable
    {
        private readonly Document m_Doc;

        internal Paragraphs(Document doc)
        {
            m_Doc = doc;
        }

        public IEnumerator GetEnumerator()
        {
            List<Paragraph> list = new List<Paragraph>();
            foreach (object block in m_Doc.Blocks)
                if (block is Para)
                    list.Add(new Paragraph(m_Doc, (Para)block));
            return list.GetEnumerator();
        }

        // A new empty paragraph at the end of the body.
        public Paragraph Add(ref object Range)
        {
            Para para = new Para();
            m_Doc.Blocks.Add(para);
            return new Paragraph(m_Doc, para);
        }
    }

    // Only the main text story (body and tables); the template has no headers, footers or notes of its own.
    public class StoryRanges : IEnumerable
    {
        private readonly Document m_Doc;

        internal StoryRanges(Document doc)
        {
            m_Doc = doc;
        }

        public IEnumerator GetEnumerator()
        {
            return new List<Range> { new Range(m_Doc, null, false) }.GetEnumerator();
        }
    }

    public class Range
    {
        private readonly Document m_Doc;
        private readonly Para m_Para; // null: the whole main story
        private readonly bool m_InCell;

        internal Range(Document doc, Para para, bool inCell)
        {
            m_Doc = doc;
            m_Para = para;
            m_InCell = inCell;
            Find = new Find(this);
        }

        internal Para Para
        {
            get { return m_Para; }
        }

        internal List<Para> Paras()
        {
            return m_Para == null ? m_Doc.AllParas() : new List<Para> { m_Para };
        }

        // As Word gives it: a paragraph ends with "\r", a cell with "\r\a".
        public string Text
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (Para p in Paras())
                    sb.Append(p.Text).Append('\r');
                return m_InCell ? sb.Append('\a').ToString() : sb.ToString();
            }
            set
            {
                string text = (value ?? "").TrimEnd('\a').TrimEnd('\r');
                if (m_Para != null)
                {
                    m_Para.Text = text;
                    return;
                }
                m_Doc.Blocks.Clear();
                foreach (string line in text.Split('\r'))
                    m_Doc.Blocks.Add(new Para { Text = line });
            }
        }

        public Font Font
        {
            get { return new Font(this); }
        }

        public Find Find { get; }

        public InlineShapes InlineShapes
        {
            get { return new InlineShapes(this); }
        }

        public int Delete(ref object Unit, ref object Count)
        {
            if (m_Para == null)
                m_Doc.Blocks.Clear();
            else if (m_InCell)
                m_Para.Text = "";
            else
                m_Doc.Blocks.Remove(m_Para);
            return 1;
        }
    }

    public class InlineShape
    {
    }

    // Pictures in the text of a range: one is kept on the range's (first) paragraph.
    public class InlineShapes
    {
        private readonly Range m_Range;

        internal InlineShapes(Range range)
        {
            m_Range = range;
        }

        public InlineShape AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, ref object Range)
        {
            if (!File.Exists(FileName))
                throw new COMException("The file " + FileName + " could not be found.");
            string ext = Path.GetExtension(FileName).TrimStart('.').ToLowerInvariant();
            List<Para> paras = m_Range.Paras();
            if (paras.Count > 0)
                paras[0].Image = "data:image/" + (ext == "jpg" ? "jpeg" : ext) + ";base64," + Convert.ToBase64String(File.ReadAllBytes(FileName));
            return new InlineShape();
        }
    }

    public class Font
    {
        private readonly Range m_Range;

        internal Font(Range range)
        {
            m_Range = range;
        }

        private Para First
        {
            get { List<Para> paras = m_Range.Paras(); return paras.Count > 0 ? paras[0] : new Para(); }
        }

        public int Bold
        {
            get { return First.Bold; }
            set { foreach (Para p in m_Range.Paras()) p.Bold = value; }
        }

        public string Name
        {
            get { return First.FontName; }
            set { foreach (Para p in m_Range.Paras()) p.FontName = value; }
        }

        public float Size
        {
            get { return First.Size; }
            set { foreach (Para p in m_Range.Paras()) p.Size = value; }
        }

        public WdColor Color
        {
            get { return First.Color ?? 0; }
            set { foreach (Para p in m_Range.Paras()) p.Color = value; }
        }
    }

    public class ParagraphFormat
    {
        public WdParagraphAlignment Alignment { get; set; }
    }

    public class Replacement
    {
        public Replacement()
        {
            ParagraphFormat = new ParagraphFormat();
        }

        public string Text { get; set; }

        public ParagraphFormat ParagraphFormat { get; }
    }

    public class Find
    {
        private readonly Range m_Range;

        internal Find(Range range)
        {
            m_Range = range;
            Replacement = new Replacement();
        }

        public string Text { get; set; }

        public Replacement Replacement { get; }

        public WdFindWrap Wrap { get; set; }

        // Finds FindText (or Find.Text) in the range, paragraph by paragraph, ignoring case unless MatchCase is true;
        // with Replace = wdReplaceAll every occurrence becomes ReplaceWith (or Replacement.Text), and with
        // Format = true the replacement's paragraph alignment is applied to the paragraphs changed.
        public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards,
            ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format,
            ref object ReplaceWith, ref object Replace, ref object MatchKana, ref object MatchDiacritics,
            ref object MatchAlefHamza, ref object MatchControl)
        {
            string find = FindText as string ?? Text;
            if (string.IsNullOrEmpty(find))
                return false;
            string with = ReplaceWith as string ?? Replacement.Text ?? "";
            bool replaceAll = Replace is WdReplace && (WdReplace)Replace == WdReplace.wdReplaceAll;
            bool applyFormat = Format is bool && (bool)Format;
            StringComparison cmp = MatchCase is bool && (bool)MatchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            bool found = false;
            foreach (Para p in m_Range.Paras())
            {
                int at = p.Text.IndexOf(find, cmp);
                if (at < 0)
                    continue;
                found = true;
                if (!replaceAll)
                    return true;
                StringBuilder sb = new StringBuilder();
                int from = 0;
                while (at >= 0)
                {
                    sb.Append(p.Text, from, at - from).Append(with);
                    from = at + find.Length;
                    at = p.Text.IndexOf(find, from, cmp);
                }
                p.Text = sb.Append(p.Text.Substring(from)).ToString();
                if (applyFormat && Replacement.ParagraphFormat.Alignment == WdParagraphAlignment.wdAlignParagraphJustify)
                    p.Align = "justify";
            }
            return found;
        }
    }
}
