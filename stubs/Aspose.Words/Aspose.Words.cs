// Stand-in for Aspose.Words (a paid library, not used): the members 002_AppCode's EAPDocGen calls.
// License.SetLicense always refuses. A Document holds the template's text; the EAP template
// (EAP_Fillable_form.doc) is HTML saved as .doc, so the text is HTML: Range.Replace matches the text
// between the tags, replaces it (encoded) or hands each match to an IReplacingCallback whose
// DocumentBuilder inserts HTML or an image (as a data URI) at the match; Save writes the text.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Aspose.Words
{
    public class License
    {
        public void SetLicense(string licenseName)
        {
            // The licence check stays in force: there is no key, so every call refuses.
            throw new InvalidOperationException("Aspose.Words licence refused: '" + licenseName + "' is not a valid licence.");
        }
    }

    public enum ReplaceAction
    {
        Replace,
        Skip
    }

    public interface IReplacingCallback
    {
        ReplaceAction Replacing(ReplacingArgs args);
    }

    public class ReplacingArgs
    {
        internal ReplacingArgs(Node matchNode)
        {
            MatchNode = matchNode;
            Replacement = "";
        }

        public Node MatchNode { get; }

        public string Replacement { get; set; }
    }

    // A place in the document's text: where a match starts.
    public class Node
    {
        internal Node(Document document, int offset)
        {
            Document = document;
            Offset = offset;
        }

        public Document Document { get; }

        internal int Offset;
    }

    public class Document
    {
        internal string Text;
        private readonly Encoding m_Encoding;

        public Document()
        {
            Text = "<html><body></body></html>";
            m_Encoding = new UTF8Encoding(false);
        }

        public Document(string fileName)
        {
            byte[] bytes = File.ReadAllBytes(fileName);
            m_Encoding = DetectEncoding(bytes);
            Text = m_Encoding.GetString(bytes);
            if (Text.Length > 0 && Text[0] == '\uFEFF')
                Text = Text.Substring(1);
        }

        public Range Range
        {
            get { return new Range(this); }
        }

        public void Save(string fileName)
        {
            File.WriteAllText(fileName, Text, m_Encoding);
        }

        // Word writes HTML with a <meta ... charset=...>; read and write the file in that encoding.
        private static Encoding DetectEncoding(byte[] bytes)
        {
            if (bytes.Length >= 3 && bytes[0] == 0xEF && bytes[1] == 0xBB && bytes[2] == 0xBF)
                return new UTF8Encoding(true);
            string head = Encoding.ASCII.GetString(bytes, 0, Math.Min(bytes.Length, 4096));
            Match m = Regex.Match(head, "charset\\s*=\\s*[\"']?([\\w-]+)", RegexOptions.IgnoreCase);
            if (m.Success)
            {
                try { return Encoding.GetEncoding(m.Groups[1].Value); }
                catch (Exception) { }
            }
            return new UTF8Encoding(false);
        }

        internal void Insert(int offset, string html)
        {
            Text = Text.Insert(offset, html);
        }
    }

    public class Range
    {
        private readonly Document m_Doc;

        internal Range(Document doc)
        {
            m_Doc = doc;
        }

        // Replaces every match in the document's text by the given text (as text, so it is HTML-encoded).
        public int Replace(Regex pattern, string replacement)
        {
            string html = EncodeText(replacement ?? "");
            List<TextMatch> matches = FindMatches(pattern);
            for (int i = matches.Count - 1; i >= 0; i--)
                m_Doc.Text = m_Doc.Text.Remove(matches[i].Start, matches[i].End - matches[i].Start).Insert(matches[i].Start, html + matches[i].Markup);
            return matches.Count;
        }

        // Hands every match to the callback; a builder moved to args.MatchNode inserts before the match,
        // then ReplaceAction.Replace puts args.Replacement in place of the match.
        public int Replace(Regex pattern, IReplacingCallback handler, bool isForward)
        {
            List<TextMatch> matches = FindMatches(pattern);
            if (!isForward)
                matches.Reverse();
            int count = 0;
            int shift = 0;
            foreach (TextMatch match in matches)
            {
                int start = match.Start + (isForward ? shift : 0);
                int length = match.End - match.Start;
                int before = m_Doc.Text.Length;
                ReplacingArgs args = new ReplacingArgs(new Node(m_Doc, start));
                ReplaceAction action = handler.Replacing(args);
                start += m_Doc.Text.Length - before; // what the builder inserted sits before the match
                if (action == ReplaceAction.Replace)
                {
                    m_Doc.Text = m_Doc.Text.Remove(start, length).Insert(start, EncodeText(args.Replacement ?? "") + match.Markup);
                    count++;
                }
                shift += m_Doc.Text.Length - before;
            }
            return count;
        }

        private static string EncodeText(string text)
        {
            return WebUtility.HtmlEncode(text).Replace("\r\n", "<br>").Replace("\n", "<br>").Replace("\r", "<br>");
        }

        // The regex runs over the document's text: the characters between the tags (comments, tags, style
        // and script content left out, entities decoded). Each match is returned as its [start, end) in the HTML
        // and the tags inside it, which stay when the match's text is replaced.
        private class TextMatch
        {
            public int Start, End;
            public string Markup;
        }

        private List<TextMatch> FindMatches(Regex pattern)
        {
            string html = m_Doc.Text;
            StringBuilder text = new StringBuilder();
            List<int> starts = new List<int>();
            List<int> ends = new List<int>();
            int i = 0;
            while (i < html.Length)
            {
                char c = html[i];
                if (c == '<')
                {
                    int close;
                    if (string.CompareOrdinal(html, i, "<!--", 0, 4) == 0)
                        close = IndexAfter(html, "-->", i + 4);
                    else
                        close = IndexAfter(html, ">", i + 1);
                    string tag = html.Substring(i, Math.Min(8, html.Length - i)).ToLowerInvariant();
                    if (tag.StartsWith("<style") || tag.StartsWith("<script"))
                    {
                        string endTag = tag.StartsWith("<style") ? "</style" : "</script";
                        int endAt = html.IndexOf(endTag, close, StringComparison.OrdinalIgnoreCase);
                        close = endAt < 0 ? html.Length : IndexAfter(html, ">", endAt);
                    }
                    i = close;
                    continue;
                }
                int next = i + 1;
                string decoded = c.ToString();
                if (c == '&')
                {
                    int semi = html.IndexOf(';', i);
                    if (semi > i && semi - i <= 10)
                    {
                        string entity = WebUtility.HtmlDecode(html.Substring(i, semi - i + 1));
                        if (entity.Length == 1)
                        {
                            decoded = entity;
                            next = semi + 1;
                        }
                    }
                }
                text.Append(decoded);
                starts.Add(i);
                ends.Add(next);
                i = next;
            }

            List<TextMatch> found = new List<TextMatch>();
            foreach (Match m in pattern.Matches(text.ToString()))
            {
                if (m.Length == 0)
                    continue;
                StringBuilder markup = new StringBuilder();
                for (int k = m.Index; k < m.Index + m.Length - 1; k++)
                    markup.Append(html, ends[k], starts[k + 1] - ends[k]);
                found.Add(new TextMatch { Start = starts[m.Index], End = ends[m.Index + m.Length - 1], Markup = markup.ToString() });
            }
            return found;
        }

        private static int IndexAfter(string s, string what, int from)
        {
            int at = s.IndexOf(what, from, StringComparison.Ordinal);
            return at < 0 ? s.Length : at + what.Length;
        }
    }

    public class DocumentBuilder
    {
        private readonly Document m_Doc;
        private int m_Offset;

        public DocumentBuilder(Document doc)
        {
            m_Doc = doc;
            m_Offset = doc.Text.IndexOf("</body>", StringComparison.OrdinalIgnoreCase);
            if (m_Offset < 0)
                m_Offset = doc.Text.Length;
        }

        public void MoveTo(Node node)
        {
            m_Offset = node.Offset;
        }

        public void InsertHtml(string html)
        {
            m_Doc.Insert(m_Offset, html);
            m_Offset += html.Length;
        }

        // The picture goes in as a PNG data URI at its pixel size.
        public void InsertImage(Image image)
        {
            string base64;
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                base64 = Convert.ToBase64String(ms.ToArray());
            }
            InsertHtml("<img width=" + image.Width + " height=" + image.Height + " src=\"data:image/png;base64," + base64 + "\">");
        }
    }

    public static class ConvertUtil
    {
        public static double InchToPoint(double inches)
        {
            return inches * 72.0;
        }

        // At Word's default 96 dpi.
        public static double PointToPixel(double points)
        {
            return points * 96.0 / 72.0;
        }
    }
}
