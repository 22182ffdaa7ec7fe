using System;
using System.Collections.Generic;
using System.IO;
using BradaVik;
using BradaVik.Helpers;

namespace EAP.Mapping
{
    /// <summary>
    /// The EAP Mapping settings kept in the tool's preferences.xml (StudyManager.EAPMappingXmlPath); a setter saves.
    /// </summary>
    public class Preferences
    {
        private string _xmlPath;

        public Preferences()
        {
            _xmlPath = StudyManager.EAPMappingXmlPath;
            if (!File.Exists(_xmlPath))
                throw new FileNotFoundException("EAP Mapping preferences not found.", _xmlPath);
        }

        public string OutputLocation
        {
            get { return Read("OutputLocation"); }
            set { XmlHelper.UpdateXML(_xmlPath, "OutputLocation", value); }
        }

        public string SelectedLayout
        {
            get { return Read("SelectedLayout"); }
            set { XmlHelper.UpdateXML(_xmlPath, "SelectedLayout", value); }
        }

        public IEnumerable<string> Layouts
        {
            get { return Read("Layouts").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries); }
        }

        public IEnumerable<int> MapScales
        {
            get
            {
                List<int> scales = new List<int>();
                foreach (string scale in Read("MapScales").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    scales.Add(Convert.ToInt32(scale.Trim()));
                return scales;
            }
        }

        public int SelectedMapScale
        {
            get { return Convert.ToInt32(Read("SelectedMapScale")); }
            set { XmlHelper.UpdateXML(_xmlPath, "SelectedMapScale", value.ToString()); }
        }

        public string MapTitle
        {
            get { return Read("MapTitle"); }
            set { XmlHelper.UpdateXML(_xmlPath, "MapTitle", value); }
        }

        public string OutputGridShapefile
        {
            get { return Read("OutputGridShapefile"); }
        }

        public string PythonLocation
        {
            get { return Read("PythonLocation"); }
        }

        private string Read(string elementTagName)
        {
            string elementValue;
            XmlHelper.ReadXML(_xmlPath, elementTagName, out elementValue);
            return elementValue.Trim();
        }
    }
}
