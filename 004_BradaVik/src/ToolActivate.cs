/*
 * Connects the add-in's toolbar button to the main dashboard window and manages per-section rating
 * curves stored in an XML file. A click shows a disclaimer, reuses or recreates the dashboard and
 * tries to place a map-panel command on an ArcMap toolbar. It then fills StudyManager's paths from
 * the assembly folder and raises the window. RatingCurveWindowHandler binds a rating-curve form to
 * a list of cross-section ids and a project folder. Its save, load and remove methods all use
 * RatingCurves.xml in the SMPDBK subfolder, matching XS elements by their fid attribute against
 * the combo box selection.
 */
using System.Windows.Forms;
using System;
using System.IO;
using System.Reflection;
using ESRI.ArcGIS.Desktop.AddIns;
using BradaVik.Forms;
using BradaVik.Helpers;
using BradaVik.Properties;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Framework;

namespace BradaVik
{
    public  class ToolActivate : ESRI.ArcGIS.Desktop.AddIns.Button
    {
        /// <summary>
        /// Kept across clicks, so the same window is reused until it has been disposed.
        /// </summary>
        private DashboardWindow _mainMDIParentWindow;
        protected override void OnClick()
        {
            // Shown modally, so nothing below runs until the disclaimer closes; the form is
            // disposed right after.
            DisclaimerWindow frm = new DisclaimerWindow();
            frm.ShowDialog();
            frm.Dispose();
            ArcMap.Application.CurrentTool = null;
            if (_mainMDIParentWindow == null || _mainMDIParentWindow.IsDisposed)
            {
                _mainMDIParentWindow = new DashboardWindow();
            }

            StudyManager.IsNewApproach = true;

            // Toolbar setup runs on a best-effort basis: any failure is swallowed, and the
            // settings flag below is then neither set nor saved.
            try
            {
                Settings settings = new Settings();
                UIDClass guid = new UIDClass();
                guid.Value = "{5DEB1DB8-C2A9-11D1-B9A2-080009EE4E51}";
                IDocument document = ArcMap.Application.Document;
                ICommandBars cmdBars = document.CommandBars;
                ICommandBar cmdBar = (ICommandBar)cmdBars.Find(guid, false, false);
                // When no toolbar with this UID is found, nothing is added, but the flag is still
                // set and saved.
                if (cmdBar != null)
                {
                    UIDClass uid = new UIDClass();
                    uid.Value = "Quareren_EAP_Mapping_MapPanelLoader";
                    ICommandItem cmdItem = cmdBar.Find(uid);
                    // The command is added only when missing, so repeated clicks do not add
                    // duplicates; Missing.Value stands for the optional position argument, so the
                    // default placement is used.
                    if (cmdItem == null)
                    {
                        object pos = System.Reflection.Missing.Value;
                        cmdBar.Add(uid, ref pos);
                    }
                }
                settings.EAPMappingInitialized = true;
                settings.Save();
            }
            catch
            { }

            // TopMost is set for the setup below and cleared at the end, so the window appears
            // above ArcMap once without staying pinned over other windows.
            _mainMDIParentWindow.Activate();
            _mainMDIParentWindow.Show();
            _mainMDIParentWindow.TopMost = true;
            
            // Folder of the add-in assembly; every StudyManager path set below is built from it.
            string pathToAssembly =
                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Any "file:\" prefix is removed so the value is a plain file system path.
            pathToAssembly = pathToAssembly.Replace("file:\\", "");
            StudyManager.AssemblyPath = pathToAssembly;
            StudyManager.ResourcesPath = Path.Combine(pathToAssembly, "Resources");

            //the EAP Mapping tool is assumed to be located in the parent-parent folder of the Dambreak tool
            //the folder should have a specific name: "{20BA5CA7-4275-671A-081E-568266548867}");
            StudyManager.EAPMappingToolPath = Path.Combine(PathHelper.GetDirectoryName(pathToAssembly),
                "{20BA5CA7-4275-671A-081E-568266548867}");
            StudyManager.EAPMappingXmlPath =
                Path.Combine(StudyManager.EAPMappingToolPath, "preferences.xml");

            //the EAP Development tool is assumed to be located at the folder "Integration\EAPDevelopment" in the Dambreak tool
            StudyManager.EAPDevelopmentToolPath = Path.Combine(pathToAssembly, "Integration", "EAPDevelopment");
            StudyManager.EAPDevelopmentXmlTemplatePath =
                Path.Combine(StudyManager.EAPDevelopmentToolPath, "preferences.xml");

            //delete temp folder that may be left by previous run
            StudyManager.DeleteMainTemporaryFolder();

            // Template path for preferences, kept in the XML subfolder next to the assembly.
            StudyManager.PreferenceXmlTemplatePath = Path.Combine(Path.Combine(pathToAssembly,
                "XML"), "preferences.xml");

            StudyManager.LogService.Log("assembly path:" + pathToAssembly);
            _mainMDIParentWindow.Show();
            _mainMDIParentWindow.BringToFront();
            _mainMDIParentWindow.TopMost = false;
            
        }
        protected override void OnUpdate()
        {
            // The button is enabled only while an ArcMap application object exists.
            Enabled = (ArcMap.Application != null);
        }

    }

    /// <summary>
    /// Each stored curve is an XS element with an fid attribute. Its QDERelationship children each
    /// hold a Q value and either a D or an Elevation value, chosen by the form's radio buttons at
    /// save time.
    /// </summary>
    class RatingCurveWindowHandler
    {
        #region Members
        /// <summary>
        /// Ids shown in the combo box; their string forms are compared with the fid attributes in
        /// the XML.
        /// </summary>
        private System.Collections.ArrayList XSFIDL;
        private BradaVik.RatingCurveForm RCF;
        /// <summary>
        /// Project folder path; RatingCurves.xml is expected in its SMPDBK subfolder.
        /// </summary>
        private string PFFP; 
        #endregion

        #region Constructors

		/// <summary>
		/// Fills the combo box from the id list and makes the grid's first two columns doubles, so
		/// sorting and stored values are numeric; clipboard copies leave out the header text.
		/// </summary>
		public RatingCurveWindowHandler(RatingCurveForm RatingCurveWindow, System.Collections.ArrayList XSFIDList, string ProjectFolderFullPath)
        {
            XSFIDL = XSFIDList;
            this.RCF = RatingCurveWindow;
            RCF.dgvRatingCurve.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            FillXSComboBox();
            PFFP = ProjectFolderFullPath;
            RCF.dgvRatingCurve.Columns[0].ValueType = typeof(System.Double);
            RCF.dgvRatingCurve.Columns[1].ValueType = typeof(System.Double);
        } 

        #endregion

        #region Methods
        /// <summary>
        /// Rebuilds the combo box items from the id list; any exception, such as one from a null
        /// list, is ignored, and the box keeps whatever was added before it.
        /// </summary>
        public void FillXSComboBox()
        {
            try
            {
                RCF.cboXS.Items.Clear();
                for (int i = 0; i < XSFIDL.Count; i++)
                {
                    RCF.cboXS.Items.Add(XSFIDL[i].ToString());
                }
            }
			catch (System.Exception) 
			{
            }
        }


        /// <summary>
        /// Writes the grid rows for the selected section, replacing any curve already stored under
        /// the same id. Any failure, such as no selection or a missing SMPDBK folder, is reported
        /// in a message box.
        /// </summary>
        public void SaveXS()
        {
            try
            {
                System.Windows.Forms.DataGridView DGV = RCF.dgvRatingCurve;
                string CXSFID = RCF.cboXS.SelectedItem.ToString();
                string FullXMLpath = PFFP + "\\SMPDBK\\RatingCurves.xml";

                // A missing file is first created with an empty XSCollection root, so the load
                // below finds a document element to append to.
                if (!System.IO.File.Exists(FullXMLpath))
                {
                    System.Xml.XmlDocument newXmlDoc = new System.Xml.XmlDocument();
                    newXmlDoc.CreateXmlDeclaration("1.0", "UTF-8", "yes");
                    System.Xml.XmlElement rootElement = newXmlDoc.CreateElement("XSCollection");
                    newXmlDoc.AppendChild(rootElement);
                    newXmlDoc.Save(FullXMLpath);
                }

                // Sorting by depth or elevation before writing stores the curve in ascending
                // order.
                DGV.Sort(DGV.Columns["DepthOrElevation"], System.ComponentModel.ListSortDirection.Ascending);
                if (DGV.Rows.Count > 0)
                {
                    if (CXSFID != null)
                    {
                        System.Xml.XmlDocument DOC = new System.Xml.XmlDocument();
                        DOC.XmlResolver = null;
                        DOC.Load(FullXMLpath);
                        System.Xml.XmlElement Root = DOC.DocumentElement;
                        System.Xml.XmlNodeList xNodes = DOC.GetElementsByTagName("XS");
                        int NoneOfNodes = xNodes.Count;
                        // Runs backwards because removing from the live node list shifts later
                        // indices; every XS with the same fid is removed.
                        for (int i = NoneOfNodes - 1; i >= 0; i--)
                        {
                            System.Xml.XmlElement Xs = (System.Xml.XmlElement)xNodes.Item(i);
                            if (Xs.Attributes["fid"].Value.ToString() == CXSFID)
                            {
                                Root.RemoveChild(Xs);
                            }
                        }

                        System.Xml.XmlElement XSFID = DOC.CreateElement("XS");
                        XSFID.SetAttribute("fid", CXSFID);
                        for (int j = 0; j < DGV.Rows.Count ; j++)
                        {
							// Rows without a discharge are skipped; a discharge with an empty
							// depth or elevation cell throws and ends the save with the error
							// message.
							if (DGV.Rows[j].Cells["Discharge"].Value != null) 
							{
                                string Q = DGV.Rows[j].Cells["Discharge"].Value.ToString();
                                string DOE = DGV.Rows[j].Cells["DepthOrElevation"].Value.ToString();

                                System.Xml.XmlElement QDEr = DOC.CreateElement("QDERelationship");
                                System.Xml.XmlElement QD = DOC.CreateElement("Q"); System.Xml.XmlText qtxt = DOC.CreateTextNode(Q);
                                QD.AppendChild(qtxt); QDEr.AppendChild(QD);
                                // The tag written follows the radio buttons at save time; with
                                // neither checked, the entry keeps only its Q.
                                if (RCF.rdoDepth.Checked)
                                {
                                    System.Xml.XmlElement DD = DOC.CreateElement("D"); System.Xml.XmlText dtxt = DOC.CreateTextNode(DOE);
                                    DD.AppendChild(dtxt); QDEr.AppendChild(DD);
                                }
                                else if (RCF.rdoElevation.Checked)
                                {
                                    System.Xml.XmlElement EL = DOC.CreateElement("Elevation"); System.Xml.XmlText Eltxt = DOC.CreateTextNode(DOE);
                                    EL.AppendChild(Eltxt); QDEr.AppendChild(EL);
                                }
                                XSFID.AppendChild(QDEr);
							}
                        }
                        Root.AppendChild(XSFID);
                        DOC.Save(FullXMLpath);
                    }
                }
            }
			catch (System.Exception ex)
			{
				MessageBox.Show("The rating curve could not be saved: " + ex.Message);
			}
        }

		//Loads the selected XS rating curve, if one exist, into the dgvRatingCurve.
        public void LoadRatingCurve()
        {
            // Clears the grid only when the file exists, then fills it from the first XS whose fid
            // matches the selection. A row is added only when Q and the depth or elevation value
            // both parse as doubles. Any failure, including having no selection, is ignored
            // silently.
            try
            {
                string FullXMLpath = PFFP + "\\SMPDBK\\RatingCurves.xml";
                if (System.IO.File.Exists(FullXMLpath))
                {
                    System.Windows.Forms.DataGridView GD = RCF.dgvRatingCurve;
                    GD.Rows.Clear();
                    System.Xml.XmlDocument DOC = new System.Xml.XmlDocument();
                    DOC.XmlResolver = null;
                    DOC.Load(FullXMLpath);
                    System.Xml.XmlNodeList xNodes = DOC.GetElementsByTagName("XS");
                    int NoneOfNodes = xNodes.Count;
                    for (int i = 0; i < NoneOfNodes; i++)
                    {
                        System.Xml.XmlElement Xs = (System.Xml.XmlElement)xNodes.Item(i);
                        if (Xs.Attributes["fid"].Value.ToString() == RCF.cboXS.SelectedItem.ToString())
                        {
                            System.Xml.XmlNodeList Qs = Xs.ChildNodes;
                            for (int j = 0; j < Qs.Count; j++)
                            {
                                System.Xml.XmlNode Q = Qs.Item(j);
                                double QVaule;
                                bool FlagQ = double.TryParse(Q.SelectNodes("Q").Item(0).InnerText, out QVaule);
                                double DOEValue = -9999;
                                bool FlagD = false;
                                if (Q.SelectNodes("D").Count != 0)
                                {
                                    FlagD = double.TryParse(Q.SelectNodes("D").Item(0).InnerText, out DOEValue);
                                    // The first child sets the column header, so the whole curve
                                    // is shown under one header even if later entries use the
                                    // other tag.
                                    if (j == 0)
                                    {
                                        GD.Columns["DepthOrElevation"].HeaderText = "Depth(ft)";
                                    }
                                }
                                else if (Q.SelectNodes("Elevation").Count != 0)
                                {
                                    FlagD = double.TryParse(Q.SelectNodes("Elevation").Item(0).InnerText, out DOEValue);
                                    if (j == 0)
                                    {
                                        GD.Columns["DepthOrElevation"].HeaderText = "Elevation(ft)";
                                    }
                                }

                                if (FlagQ)
                                {
                                    if (FlagD)
                                    {
                                        int RowNumber = GD.Rows.Add();
                                        System.Windows.Forms.DataGridViewRow DGVR = GD.Rows[RowNumber];
                                        DGVR.Cells["DepthOrElevation"].Value = DOEValue;
                                        DGVR.Cells["Discharge"].Value = QVaule;
                                    }
                                }
                            }
                            break;
                        }
                    }
                }
            }
			catch (System.Exception) 
			{
			}
        }

        public void RemoveRatingCurve()
        {
            // Clears the grid and deletes the stored curve for the selected id. The backward scan
            // removes only the last matching XS and stops, and the file is saved only when a match
            // was found. Failures are ignored.
            try
            {
                string FullXMLpath = PFFP + "\\SMPDBK\\RatingCurves.xml";
                if (System.IO.File.Exists(FullXMLpath))
                {
                    System.Windows.Forms.DataGridView GD = RCF.dgvRatingCurve;
                    GD.Rows.Clear();
                    System.Xml.XmlDocument DOC = new System.Xml.XmlDocument();
                    DOC.XmlResolver = null;
                    DOC.Load(FullXMLpath);
                    System.Xml.XmlElement Root = DOC.DocumentElement;
                    System.Xml.XmlNodeList xNodes = DOC.GetElementsByTagName("XS");
                    int NoneOfNodes = xNodes.Count;
                    for (int i = NoneOfNodes - 1; i >= 0; i--)
                    {
                        System.Xml.XmlElement Xs = (System.Xml.XmlElement)xNodes.Item(i);
                        if (Xs.Attributes["fid"].Value.ToString() == RCF.cboXS.SelectedItem.ToString())
                        {
                            Root.RemoveChild(Xs);
                            DOC.Save(FullXMLpath);
                            break;
                        }
                    }
                }
            }
			catch (System.Exception) 
			{
			}
        }

        public void ChangeColumnName()
        {
            // Keeps column 1's header in step with the radio buttons; with neither checked, the
            // header stays unchanged.
            if (RCF.rdoDepth.Checked)
            {
                RCF.dgvRatingCurve.Columns[1].HeaderText = "Depth(ft)";
            }
            else if (RCF.rdoElevation.Checked)
            {
                RCF.dgvRatingCurve.Columns[1].HeaderText = "Elevation(ft)";
            }
        }
        #endregion
    }
}
