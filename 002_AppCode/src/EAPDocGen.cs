using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Data;
using System.Drawing;
using Aspose.Words;
using System.Drawing.Drawing2D;

namespace EAPDocGen
{
	public class EAPDocGen
	{
		public Aspose.Words.License license;
		
		#region Local Class Properties
		
		private DataTable _Results;

		/// <summary>
		/// This property represents whatever result or intermediate results we receive or process, the 
		/// DataTable can be anything and still function, allowing the basic template processor of this 
		/// class to be reusable across applications.
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public DataTable Results
		{
			get { return _Results; }
			set { _Results = value; }
		}
		        
        private DocumentBuilder _builder;
        public DocumentBuilder Builder
        {
            get { return _builder; }
            set { _builder = value; }
        }
        

        private bool _CreateTOC;
        public bool CreateTOC
        {
            get { return _CreateTOC; }
            set { _CreateTOC = value; }
        }

        private string _InputDataFilename;
        public string InputDataFilename
        {
            get { return _InputDataFilename; }
            set { _InputDataFilename = value; }
        }
        
        private string _TemplateFilename;
		/// <summary>
		/// The template filename including the path, the template being the filled in output document 
		/// template used as one of the many starting points, we do not modify the template document, 
		/// only use it as the source material to copy from.
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public string TemplateFilename
		{
			get { return _TemplateFilename; }
			set { _TemplateFilename = value; }
		}

        private string _WorkingDirectory;
		/// <summary>
		/// The location where we will put all of our temporary files and image files we will need to 
		/// manipulate the output and then to ultimately stream it out to Stdout in the Document Gen 
		/// Server case.
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public string WorkingDirectory
		{
			get { return _WorkingDirectory; }
			set 
            { 
                _WorkingDirectory = value;
                CreateDirectory(value);
            }
		}
        
		private string _OutputDirectory;
		/// <summary>
		/// This is the actual output directory for use when running as a console app NOT as a 
		/// Document Generator Server.
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public string OutputDirectory
		{
			get { return _OutputDirectory; }
			set 
            { 
                _OutputDirectory = value;
                CreateDirectory(value);
            }
		}
        
        private string _OutputFilename;
		/// <summary>
		/// The filename for the output document.  If running in Document Gen Server mode we will 
		/// throw this file to the client once completed.
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public string OutputFilename
		{
			get { return _OutputFilename; }
			set { _OutputFilename = value; }
		}

        private Document _doc;
		/// <summary>
		/// The document that we create as the doc object from the Template (the source).
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public Document Doc
		{
			get { return _doc; }
			set { _doc = value; }
		}
        
		private string _licenseFile;
		/// <summary>
		/// Used to specify the license file you are using when creating a new instance of the class.
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public string LicenseFile
		{
			get { return _licenseFile; }
			set { _licenseFile = value; }
		}


        private string _Message;
		/// <summary>
		/// This public property is used to pass back a friendly error message if we encounter an error 
		/// in the document process.
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public string Message
		{
			get { return _Message; }
		}
		#endregion

		public EAPDocGen()
		{
            try{
            license = new Aspose.Words.License();
            license.SetLicense(AppDomain.CurrentDomain.BaseDirectory + "util\\Aspose.Total.lic");

			Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder(new Document());

			if (Microsoft.VisualBasic.FileIO.FileSystem.FileExists(TemplateFilename)) {
                // Document Instance - the filledin template document for the patient, there in lies the seed data
                Doc = new Document(TemplateFilename);
			}
            else {
                Doc = null;
			}
            }catch(Exception e){
                    Console.Write(e.Message);
            }
		}

		public EAPDocGen(String sTemplateFilename)
		{
            license = new Aspose.Words.License();
            license.SetLicense(AppDomain.CurrentDomain.BaseDirectory + "util\\Aspose.Total.lic");

			Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder(new Document());

			if (Microsoft.VisualBasic.FileIO.FileSystem.FileExists(sTemplateFilename)) {
                // Document Instance - the filledin template document for the patient, there in lies the seed data
                Doc = new Document(sTemplateFilename);
			}
            else {
                Doc = null;
			}
		}
        
        public void ReplaceRegexWithText(string sRegex, string sText){
            Doc.Range.Replace(new Regex(sRegex), sText);

		}

		public void ReplaceRegexWithHTML(string sRegex, string sHTMLText)
		{

		    ReplaceWithHtmlEvaluator evalToHtml = new ReplaceWithHtmlEvaluator();
			evalToHtml.HTML = sHTMLText;

			Doc.Range.Replace(new Regex(sRegex), evalToHtml, false);
		}


		public void Save()
		{
			try {
				Doc.Save(Path.Combine(OutputDirectory, OutputFilename));
			} catch (Exception e) {
				_Message = e.Message;
			}

		}
        
        private void CreateDirectory(string sDir)
        {
            if (!Microsoft.VisualBasic.FileIO.FileSystem.DirectoryExists(sDir)) {
                Microsoft.VisualBasic.FileIO.FileSystem.CreateDirectory(sDir);
            }

        }

        
        public System.IO.Stream GetImageStream(string imgBytes, string sImageBytesRegex)
        {
            Match match;
            Regex rgx = new Regex(sImageBytesRegex);

            match = rgx.Match(imgBytes);
            if (match.Success) {
                string sImgBytes = match.Groups[1].Value;
                string[] strArray = sImgBytes.Split('-');
                byte[] bArray = new byte[strArray.Length - 1 + 1];
                for (int i = 0; i <= strArray.Length - 1; i++) {
                    bArray[i] = Convert.ToByte(strArray[i], 16);
                }
                if (bArray.GetUpperBound(0) > 0) {
                    return new MemoryStream(bArray);
                }
                return null;

            } else {
                return null;
            }
        }
        
        // Code to get the byte array image data from text containing the image bytes
        private byte[] GetByteArrayFromText(string sTextContainingByteArray, string sImageBytesRegex)
        {
            byte[] bArray = null;
            Match match;

            Regex rgx = new Regex(sImageBytesRegex);

            match = rgx.Match(sTextContainingByteArray);
            if (match.Success) {
                string sImgBytes = match.Groups[1].Value;
                string[] strArray = sImgBytes.Split('-');
               bArray = new byte[strArray.Length - 1 + 1];
                for (int i = 0; i <= strArray.Length - 1; i++) {
                    bArray[i] = Convert.ToByte(strArray[i], 16);
                }
            }

            if (bArray.GetUpperBound(0) > 0) {
                return bArray;
            }
            return null;


        }

        private Image GetImageFromByteArray(byte[] imgBytes)
        {
            return Image.FromStream(new MemoryStream(imgBytes));
        }

        private void ReplaceRegexWithImage(string sRegexExpression, Bitmap img)
        {
            Regex rgx = new Regex(sRegexExpression);
            Doc.Range.Replace(rgx, new InsertImageAtReplaceHandler(img), false);

        }

        public void ReplaceRegexWithImageBytes(string sRegexToReplace, string sTextContainingByteArray, string sImageBytesRegex, double dHeightInches = 0, double dWidthInches = 0)
        {
            byte[] imgBytes = GetByteArrayFromText(sTextContainingByteArray, sImageBytesRegex);
            Image img = GetImageFromByteArray(imgBytes);

            Image imgToSave;
            if ((dHeightInches == 0 | dWidthInches == 0)) {
                imgToSave = ImageFunctions.ResizeImage(img, img.Width, img.Height);

            } else {
                double dHeightPixels = ConvertUtil.PointToPixel(ConvertUtil.InchToPoint(dHeightInches));
                double dWidthPixels = ConvertUtil.PointToPixel(ConvertUtil.InchToPoint(dWidthInches));
                imgToSave = ImageFunctions.ResizeImage(img, System.Convert.ToInt32(dWidthPixels), System.Convert.ToInt32(dHeightPixels));

            }

            ReplaceRegexWithImage(sRegexToReplace, (Bitmap)imgToSave);
        }

        public void ReplaceRegexWithImageFromFile(string sRegexToReplace, string sFilename, double dHeightInches = 0, double dWidthInches = 0)
        {
            Image img = Image.FromFile(sFilename);

            Image imgToSave;
            if ((dHeightInches == 0 | dWidthInches == 0)) {
                imgToSave = ImageFunctions.ResizeImage(img, img.Width, img.Height);

            } else {
                double dHeightPixels = ConvertUtil.PointToPixel(ConvertUtil.InchToPoint(dHeightInches));
                double dWidthPixels = ConvertUtil.PointToPixel(ConvertUtil.InchToPoint(dWidthInches));
                imgToSave = ImageFunctions.ResizeImage(img, System.Convert.ToInt32(dWidthPixels), System.Convert.ToInt32(dHeightPixels));

            }
            ReplaceRegexWithImage(sRegexToReplace, (Bitmap)imgToSave);


        }

	}
}
