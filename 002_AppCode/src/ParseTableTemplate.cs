using System;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;

namespace EAPDocGen
{
	public class ParseTableTemplate
	{
		private string _OutputBuffer;
		/// <summary>
		/// The output buffer that holds the result of the table processing
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public string OutputBuffer
		{
			get { return _OutputBuffer; }
			set { _OutputBuffer = value; }
		}

        private string _WorkingBuffer;
		/// <summary>
		/// The working buffer holds the result of the processing of the test code as it is handled 
		/// in the case where the table header or footer row contains replacement tokens
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public string WorkingBuffer
		{
			get { return _WorkingBuffer; }
			set { _WorkingBuffer = value; }
		}



        private string _TemplateFilename;
		/// <summary>
		/// Fully qualified filename of the file containing the template for the report that we will process
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public string TemplateFilename
		{
			get { return _TemplateFilename; }
			set { _TemplateFilename = value; }
		}

        private string _TemplateContents;
		/// <summary>
		/// The actual contents of the entire template report with stubbed content with keywords to be replaced 
		/// using our regex processor or string replacement processor.
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public string TemplateContents
		{
			get { return _TemplateContents; }
			set { _TemplateContents = value; }
		}
        
		private string _TableTag;
		/// <summary>
		/// The start html tag and table attributes to output at the beginning of the table when returning the HTML Output
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public string TableTag
		{
			get { return _TableTag; }
			set { _TableTag = value; }
		}
        
		private string _HeaderRow;
		/// <summary>
		/// Text that will be prepended to the Outputbuffer which is the result of the table processor
		/// The line by line results contained in the WorkingBuffer will be APPENDED to the contents 
		/// of the HeadRow, then the header and its results will be prepended ahead of footer row 
		/// in the case that we use the HTMLOutput Accessor
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public string HeaderRow
		{
			get { return _HeaderRow; }
			set { _HeaderRow = value; }
		}

        private string _RowDefinition;
		/// <summary>
		/// The line by line definition which will detail the column by column output definition which 
		/// will be cloned each time the AppendRow is called and populated with currently mapped data 
		/// values when you call the RegexReplace function and then loaded into the Outputbuffer when 
		/// the AppendRow function is called.
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public string RowDefinition
		{
			get { return _RowDefinition; }
			set { _RowDefinition = value; }
		}
        
		private string _FooterRow;
		/// <summary>
		/// The text that we will append to the end of the table when we return the results with the 
		/// HTMLOutput accessor, it is appended to the Working Buffer Processing results which are of 
		/// course appended to the header.
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public string FooterRow
		{
			get { return _FooterRow; }
			set { _FooterRow = value; }
		}
        
		/// <summary>
		/// This public read only property provides for us a way to get the output when the 
		/// processing for this template is complete.  It combines the table tag, header row 
		/// output footer row and all table processing results into a complete HTML block for the 
		/// calling routine to use as its own..
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public string HTMLOutput
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				sb.AppendLine();
				sb.Append(TableTag);
				sb.Append(HeaderRow);
				sb.Append(OutputBuffer);
				sb.Append(FooterRow);
				sb.AppendLine();
				return sb.ToString();
			}
		}

		private bool _IsValid;
        /// <summary>
        /// Read only property tells us if the class has successfully loaded a template file to process content
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks>If the template file could not be loaded then this property returns false</remarks>
        public bool IsValid
        {
            get
            {
                if (TemplateContents.Length > 0) { _IsValid = true; } else { _IsValid = false; }
                return _IsValid;
            }
        }
        
		/// <summary>
		/// This version of the function uses the more efficient RegEx replace instead of the 
		/// traditional string replace.  You should obviously run this when you need to replace a 
		/// RegEx formatted string, no use wasting the extra cycles of using a regex process to replace 
		/// a token that is a string with other text.  Use the other function for that more direct, less 
		/// resource intensive method call.
		/// </summary>
		/// <param name="sRegexTagnameToReplace">The regex formatted text of the string to replace</param>
		/// <param name="sResultText">The text to replace with</param>
		/// <remarks></remarks>
		public void RegexReplace(string sRegexTagnameToReplace, string sResultText)
		{
			Regex rgex = new Regex(sRegexTagnameToReplace, RegexOptions.None);
			WorkingBuffer = rgex.Replace(WorkingBuffer, sResultText);
		}

		public void StringReplace(string sTagnameToReplace, string sResultText)
		{
			WorkingBuffer = Strings.Replace(WorkingBuffer, sTagnameToReplace, sResultText, 1, -1, Microsoft.VisualBasic.CompareMethod.Text);
		}

		public void AppendRow()
		{
			OutputBuffer = OutputBuffer + WorkingBuffer;
			WorkingBuffer = string.Empty;

			// restore the row template into the working buffer
			if (RowDefinition.Length > 0) {
				WorkingBuffer = RowDefinition;
			}
		}
        
        
		public ParseTableTemplate()
		{
			//Reset
            _IsValid = false;
		}
	}
}
