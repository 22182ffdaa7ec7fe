using System;
using Microsoft.VisualBasic;
using Aspose.Words;
using System.Drawing;

namespace EAPDocGen
{
	public class ReplaceWithHtmlEvaluator : Aspose.Words.IReplacingCallback
	{
		private string m_HTML;
		public ReplaceWithHtmlEvaluator()
		{
		}

		public string HTML {
			get {
				return m_HTML;
			}
			set {
				m_HTML = value;
			}
		}

		Aspose.Words.ReplaceAction IReplacingCallback.Replacing(Aspose.Words.ReplacingArgs args)
		{
			DocumentBuilder builder = new DocumentBuilder((Document)args.MatchNode.Document);
			builder.MoveTo(args.MatchNode);
			builder.InsertHtml(HTML);
			args.Replacement = "";

			return ReplaceAction.Replace;
		}
	}

	public class InsertImageAtReplaceHandler : Aspose.Words.IReplacingCallback
	{
		System.Drawing.Bitmap mBmp;

		public InsertImageAtReplaceHandler(System.Drawing.Bitmap bmp)
		{
			mBmp = bmp;
		}

		Aspose.Words.ReplaceAction IReplacingCallback.Replacing(Aspose.Words.ReplacingArgs e)
		{
			try {
				Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder((Document)e.MatchNode.Document);
				builder.MoveTo(e.MatchNode);
				builder.InsertImage(mBmp);

				e.Replacement = "";
				return Aspose.Words.ReplaceAction.Replace;
			} catch (Exception ex) {
				return Aspose.Words.ReplaceAction.Skip;
			}
		}

	}
}
