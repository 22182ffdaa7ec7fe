/*
 * Shows one cross section at a time from a shared list of CrossSectionModel entries and lets the
 * user edit its Manning's n and, for a bridge or culvert, a structure name, overtopping elevation
 * and rating curve, which are saved to SMPDBK/CrossSections.xml under the project folder. Picking
 * an ID in the selector first reads the saved values from that XML file, then overwrites some of
 * them with values from the in-memory models and redraws the ground profile, the simplified shape
 * and the water lines. Edits flow the other way: each text change writes into the model, then
 * SaveCrossSection rewrites that ID's element in the file. The _loadingCrossSection flag stops the
 * loading pass from triggering those saves. The form's width, taken from two hidden marker labels,
 * shows or clips the rating-curve panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using System.Xml;
using System.IO;
using System.Collections;


namespace BradaVik
{
    public partial class XSVisualizer : Form
    {
        /// <summary>
        /// Holds CrossSectionModel entries; the order matters because a structure's downstream
        /// section finds its upstream partner at the index just before it.
        /// </summary>
        public ArrayList XSC;
        /// <summary>
        /// -1 means no cross section has been picked yet; the edit handlers do nothing while it
        /// holds this value.
        /// </summary>
        int selectedXSId = -1;

        private string _projectPath;
        /// <summary>
        /// True while a selection is being loaded, so TextChanged events raised by filling the
        /// boxes do not write back to the models or the file.
        /// </summary>
        private bool _loadingCrossSection;
        /// <summary>
        /// When set, the plot title does not flag cross sections whose simplification produced no
        /// widths.
        /// </summary>
        private bool _suppressErrorMesage;

        public XSVisualizer(ArrayList XSCollection, String ProjectFullFolderPath, bool suppressErrorMessage)
        {

            // The folder is created up front because SaveCrossSection writes its XML file there
            // without checking for the folder.
            if (!Directory.Exists(Path.Combine(ProjectFullFolderPath, "SMPDBK")))
            {
                Directory.CreateDirectory(Path.Combine(ProjectFullFolderPath, "SMPDBK"));
            }

            InitializeComponent();

            // Setting the index raises cboHeightType_SelectedIndexChanged, so the height column
            // header starts as "Depth(ft)".
            cboHeightType.SelectedIndex = 0; 
            
            // The hidden left-bound label serves as a width marker; sizing the form to its Left
            // clips the rating-curve panel until a bridge or culvert is shown.
            this.Width = this.uxFormLeftBoundLabel.Left;

            _projectPath = ProjectFullFolderPath;

            _suppressErrorMesage = suppressErrorMessage;

            XSC = XSCollection;

            // Combo items are the model IDs in list order; the selection handler unboxes them back
            // to int.
            fillXSCombo();

            // Water lines are worked out once for the whole collection here, so plotWaterLine only
            // has to draw them.
            getWaterLinesForAllXS();
        }

        private void initializePlot()
        {
            plotXS.GraphPane.Title.Text = "Cross Section View";
            plotXS.GraphPane.XAxis.Title.Text = "Distance (ft)";
            plotXS.GraphPane.YAxis.Title.Text = "Elevation (ft)";
        }

        private void fillXSCombo()
        {
            for (int i = 0; i < XSC.Count; i++)
            {
                CrossSectionModel xsc = (CrossSectionModel)XSC[i];

                cboXSSelector.Items.Add(xsc.ID);
            }
        }

        private void plotCrossSectionView(int id)
        { 
            // Matches on the selectedXSId field and does not stop at the first hit, so every entry
            // with that ID is drawn.
            for (int i = 0; i < XSC.Count; i++)
            {
                CrossSectionModel xsc = (CrossSectionModel)XSC[i];

                if (xsc.ID == selectedXSId)
                {
                    plotXS.GraphPane.Title.Text = "FID = " + xsc.ID;

                    // An entry with neither active nor inactive simplified widths is treated as a
                    // failed simplification and noted in the title.
                    if (xsc.SimplifiedActiveWidthCollection.Count==0 && xsc.SimplifiedInactiveWidthCollection.Count==0 && !_suppressErrorMesage)
                    {
                        plotXS.GraphPane.Title.Text += ", ERROR!: Failed to simplify XS!";
                    }

                    plotXS.GraphPane.XAxis.Title.Text = "Distance (ft)";
                    plotXS.GraphPane.YAxis.Title.Text = "Elevation (ft)";

                    PointPairList cv = new PointPairList();

                    // Distance and elevation lists are read pairwise by index, so both are
                    // expected to have the same length.
                    for (int j = 0; j < xsc.DistanceAlongXSCollection.Count; j++)
                    {
                        cv.Add((double)xsc.DistanceAlongXSCollection[j], (double)xsc.ElevationCollection[j]);
                    }

                    plotXS.GraphPane.AddCurve("", cv, Color.Red, SymbolType.Diamond);
                    plotXS.AxisChange();
                    plotXS.Refresh();
                }
            }
        }

        private void plotSimplifiedXS(int id)
        { 
            for (int i = 0; i < XSC.Count; i++)
            {
                CrossSectionModel xsc = (CrossSectionModel)XSC[i];

                if (xsc.ID == selectedXSId)
                {
                    //Simplified cross section is not available
                    if (xsc.SimplifiedActiveWidthCollection.Count == 0)
                        return;

                    // The simplified shape is drawn symmetrically about the lowest ground point,
                    // with each width split half to the left and half to the right.
                    double xOfMinElevation = xsc.XofMinimumElevation();
                    double minElevation = xsc.MinimumElevation();

                    int j;

                    // Each pass draws the left and right side segments between width j at depth j
                    // and width j+1 at depth j+1. When depth j+1 does not exist, the lower end
                    // sits at the channel bottom. Example: xOfMin 100, minElevation 50, widths
                    // [40, 20], depths [10] gives left (80,60) to (90,50) and right (120,60) to
                    // (110,50).
                    for (j = 0; j < xsc.SimplifiedActiveWidthCollection.Count - 1; j++)
                    {
                        PointPairList lastCrv = new PointPairList();
                        PointPairList lastCrv2 = new PointPairList();
                        lastCrv.Add((double)xOfMinElevation - (double)xsc.SimplifiedActiveWidthCollection[j] / 2, minElevation + (double)xsc.SimplifiedDepthCollection[j]);
                        lastCrv.Add((double)xOfMinElevation - (double)xsc.SimplifiedActiveWidthCollection[j + 1] / 2, minElevation + (j + 1 < xsc.SimplifiedDepthCollection.Count ? (double)xsc.SimplifiedDepthCollection[j + 1] : 0));

                        lastCrv2.Add((double)xOfMinElevation + (double)xsc.SimplifiedActiveWidthCollection[j] / 2, minElevation + (double)xsc.SimplifiedDepthCollection[j]);
                        lastCrv2.Add((double)xOfMinElevation + (double)xsc.SimplifiedActiveWidthCollection[j + 1] / 2, minElevation + (j + 1 < xsc.SimplifiedDepthCollection.Count ? (double)xsc.SimplifiedDepthCollection[j + 1] : 0));

                        plotXS.GraphPane.AddCurve("", lastCrv, Color.Gray, SymbolType.Diamond);
                        plotXS.GraphPane.AddCurve("", lastCrv2, Color.Gray, SymbolType.Diamond);
                    }

                    // The bottom line spans the last width at the minimum elevation; in the
                    // example above it runs from (90,50) to (110,50) and closes the shape.
                    PointPairList xLine = new PointPairList();

                    xLine.Add((double)xOfMinElevation - (double)xsc.SimplifiedActiveWidthCollection[xsc.SimplifiedActiveWidthCollection.Count - 1] / 2, minElevation);
                    xLine.Add((double)xOfMinElevation + (double)xsc.SimplifiedActiveWidthCollection[xsc.SimplifiedActiveWidthCollection.Count - 1] / 2, minElevation);

                    plotXS.GraphPane.AddCurve("", xLine, Color.Gray, SymbolType.Diamond);

                    plotXS.AxisChange();
                    plotXS.Refresh();
                    return;
                }
            }
        }

        private void plotWaterLine()
        {
            for (int i = 0; i < XSC.Count; i++)
            {
                CrossSectionModel xsc = (CrossSectionModel)XSC[i];

                if (xsc.ID == selectedXSId)
                {
                    ArrayList set = new ArrayList();

                    // Each water line becomes its own two-point curve, so separate segments are
                    // not joined across gaps in the section.
                    for (int j = 0; j < xsc.WaterLineCollection.Count; j++)
                    {
                        PointPairList tmp = new PointPairList();

                        StraightLineModel line = (StraightLineModel)xsc.WaterLineCollection[j];
                        double[] x = new double[2];
                        double[] y = new double[2];

                        x[0] = line.X1; x[1] = line.X2;
                        y[0] = line.Y1; y[1] = line.Y2;

                        tmp.Add(x, y);

                        set.Add(tmp);
                    }

                    for (int j = 0; j < set.Count; j++)
                    {
                        PointPairList tmp = (PointPairList)set[j];
                        plotXS.GraphPane.AddCurve("", tmp, Color.Blue, SymbolType.Diamond);
                    }
                  
                    plotXS.AxisChange();
                    plotXS.Refresh();
                }
            }
        }


        private void cboXSSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The item is the boxed ID added by fillXSCombo, so the cast unboxes it directly.
            selectedXSId = (int)cboXSSelector.SelectedItem;

            // The flag must be raised before LoadCrossSection and the Fill calls, because each of
            // them sets text boxes whose TextChanged handlers would otherwise save half-loaded
            // values.
            _loadingCrossSection = true;
            LoadCrossSection();
            
            // Old curves are cleared first, because each plot method adds curves to the pane
            // rather than replacing them.
            plotXS.GraphPane.CurveList.Clear();

            plotCrossSectionView(selectedXSId);
            plotSimplifiedXS(selectedXSId);
            plotWaterLine();

            // Resets any zoom or pan left over from the previously viewed section.
            plotXS.RestoreScale(plotXS.GraphPane);
            // These run after LoadCrossSection, so model values replace whatever the XML file
            // supplied for Manning's n and, for structure sections, the overtopping elevation and
            // name.
            fillManningsN(selectedXSId);
            FillOvertoppingElevation(selectedXSId);
            FillStructureName(selectedXSId);
            _loadingCrossSection = false;
        }

        private void uxStructureName_TextChanged(object sender, EventArgs e)
        {
            if (!_loadingCrossSection)
            {
                if (selectedXSId == -1)
                {
                    return;
                }

                // The model is updated before saving, but the save writes the raw text boxes
                // rather than the model, so both stay in step with every keystroke.
                AssignStructureName(selectedXSId);
                SaveCrossSection();
            }
        }

        private void uxOvertoppingElevation_TextChanged(object sender, EventArgs e)
        {
            if (!_loadingCrossSection)
            {
                if (selectedXSId == -1)
                {
                    return;
                }

                AssignOvertoppingElevation(selectedXSId);
                SaveCrossSection();
            }
        }

        private void txtChannelManningsN_TextChanged(object sender, EventArgs e)
        {
            if (!_loadingCrossSection)
            {
                if (selectedXSId == -1)
                {
                    return;
                }

                assignManningsN(selectedXSId);
                SaveCrossSection();
            }
        }

        private void fillManningsN(int id)
        {
            for (int i = 0; i < XSC.Count; i++)
            {
                CrossSectionModel xsc = (CrossSectionModel)XSC[i];

                if (xsc.ID == id)
                {
                    txtChannelManningsN.Text = xsc.ChannelManningsN.ToString();

                    return;
                }
            }
        }

        private void assignManningsN(int id)
        {
            for (int i = 0; i < XSC.Count; i++)
            {
                CrossSectionModel xsc = (CrossSectionModel)XSC[i];

                if (xsc.ID == id)
                {
                    // TryParse writes straight into the model field and sets it to 0 when the text
                    // is empty or not a number, so clearing the box sets the model's n to 0.
                    double.TryParse(txtChannelManningsN.Text, out xsc.ChannelManningsN);
                    return;
                }
            }
        }

        private void FillStructureName(int id)
        {
            for (int i = 0; i < XSC.Count; i++)
            {
                CrossSectionModel xsc = (CrossSectionModel)XSC[i];

                if (xsc.ID == id)
                {
                    // Structure data lives on the upstream section. It is reached only when the
                    // selected entry is StructureDownstream and the entry just before it in XSC is
                    // StructureUpstream; otherwise the box keeps the blank value set by
                    // LoadCrossSection or the XML value.
                    if (xsc.Type == CrossSectionType.StructureDownstream && i > 0)
                    {
                        CrossSectionModel previousXSC = (CrossSectionModel)XSC[i - 1];

                        if (previousXSC.Type == CrossSectionType.StructureUpstream)
                        {
                            this.uxStructureName.Text = previousXSC.StructureName;
                        }
                    }

                    return;
                }
            }
        }

        private void AssignStructureName(int id)
        {
            for (int i = 0; i < XSC.Count; i++)
            {
                CrossSectionModel xsc = (CrossSectionModel)XSC[i];

                if (xsc.ID == id)
                {
                    if (xsc.Type == CrossSectionType.StructureDownstream && i > 0)
                    {
                        CrossSectionModel previousXSC = (CrossSectionModel)XSC[i - 1];

                        if (previousXSC.Type == CrossSectionType.StructureUpstream)
                        {
                            // A null or empty box is stored as an empty string, so the upstream
                            // model never holds null from this path.
                            previousXSC.StructureName = string.IsNullOrEmpty(uxStructureName.Text) ? "" : (string)uxStructureName.Text.Clone();
                        }
                    }

                    return;
                }
            }
        }

        private void FillOvertoppingElevation(int id)
        {
            for (int i = 0; i < XSC.Count; i++)
            {
                CrossSectionModel xsc = (CrossSectionModel)XSC[i];

                if (xsc.ID == id)
                {
                    if ((xsc.Type == CrossSectionType.StructureDownstream) && (i > 0))
                    {
                        CrossSectionModel previousXSC = (CrossSectionModel)XSC[i - 1];

                        if (previousXSC.Type == CrossSectionType.StructureUpstream)
                        {
                            // The upstream model keeps a depth above its lowest point; the box
                            // shows it as an elevation. Example: DepthOfInterest 12.5 with
                            // MinimumElevation 100 displays 112.5.
                            this.uxOvertoppingElevation.Text = (previousXSC.DepthOfInterest + previousXSC.MinimumElevation()).ToString();
                        }
                    }

                    return;
                }
            }
        }

        private void AssignOvertoppingElevation(int id)
        {
            for (int i = 0; i < XSC.Count; i++)
            {
                CrossSectionModel xsc = (CrossSectionModel)XSC[i];

                if (xsc.ID == id)
                {
                    if ((xsc.Type == CrossSectionType.StructureDownstream) && (i > 0))
                    {
                        CrossSectionModel previousXSC = (CrossSectionModel)XSC[i - 1];

                        if (previousXSC.Type == CrossSectionType.StructureUpstream)
                        {
                            double overtoppingElevation;

                            // Converts the typed elevation back to a depth: 112.5 with a minimum
                            // of 100 stores 12.5. Text that does not parse gives 0, which stores
                            // the negative of the minimum elevation.
                            double.TryParse(uxOvertoppingElevation.Text, out overtoppingElevation);
                            previousXSC.DepthOfInterest = (overtoppingElevation - previousXSC.MinimumElevation());
                        }
                    }

                    return;
                }
            }
        }

        private void chkIsBridgeCulvert_CheckedChanged(object sender, EventArgs e)
        {
            if (chkIsBridgeCulvert.Checked)
            {
                // The two hidden labels act as width markers: the right one widens the form to
                // show the rating-curve panel, and the left one narrows it again.
                this.Width = uxFormRightBoundLabel.Left;
            }
            else
            {
                this.Width = uxFormLeftBoundLabel.Left;
            }
        }


        private void SaveCrossSection()
        {
            if (selectedXSId < 0)
                return;

            string filePath;
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, loading the file does not fetch any external resources it may
            // reference.
            xmlDoc.XmlResolver = null;

            filePath = Path.Combine(_projectPath, "SMPDBK", "CrossSections.xml");

            XmlElement xnRoot;

            // An existing file is edited in place so that the elements of other cross sections are
            // kept; otherwise a new CrossSections root is built.
            if (System.IO.File.Exists(filePath))
            {
                xmlDoc.Load(filePath);
                xnRoot = xmlDoc.DocumentElement;
            }
            else
            {
                xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", "yes");

                xnRoot = xmlDoc.CreateElement("CrossSections");
                xmlDoc.AppendChild(xnRoot);
            }

            string idString;
            XmlElement xnCrossSection = null;
            idString = selectedXSId.ToString();

            // Every CrossSection element is expected to have an ID attribute; the lookup compares
            // it as a string with the selected ID.
            foreach (XmlNode xnNode in xnRoot.GetElementsByTagName("CrossSection"))
            {
                if (xnNode.Attributes["ID"].Value == idString)
                {
                    xnCrossSection = (XmlElement)xnNode;
                    break;
                }
            }

            if (xnCrossSection == null)
            {
                xnCrossSection = xmlDoc.CreateElement("CrossSection");
                xnRoot.AppendChild(xnCrossSection);
                xnCrossSection.SetAttribute("ID", idString);
            }
            else
            {
                // Structure attributes and rating points are removed before rewriting, so an
                // unchecked box or empty fields leave none of them behind. ManningN is not
                // removed, so an empty Manning's box keeps the last saved value.
                xnCrossSection.RemoveAttribute("StructureName");
                xnCrossSection.RemoveAttribute("OvertoppingElevation");

                var xnRatingCurves = xnCrossSection.GetElementsByTagName("RatingCurve");

                // Removal runs backwards because the list from GetElementsByTagName is live and
                // shrinks as children are removed.
                for (int i = xnRatingCurves.Count - 1; i >= 0; i--)
                {
                    xnCrossSection.RemoveChild(xnRatingCurves[i]);
                }
            }

            if (txtChannelManningsN.Text != "")
                xnCrossSection.SetAttribute("ManningN", txtChannelManningsN.Text);

            if (chkIsBridgeCulvert.Checked == true)
            {
                if (uxStructureName.Text != "")
                    xnCrossSection.SetAttribute("StructureName", uxStructureName.Text);
                else
                    xnCrossSection.RemoveAttribute("StructureName");

                if (uxOvertoppingElevation.Text != "")
                    xnCrossSection.SetAttribute("OvertoppingElevation", uxOvertoppingElevation.Text);
                else
                    xnCrossSection.RemoveAttribute("OvertoppingElevation");

                if (dgvRatingCurve.Rows.Count > 0)
                {
                    // Rows are put in ascending discharge order on screen before writing, so the
                    // file lists rating points by increasing flow.
                    dgvRatingCurve.Sort(new RowComparer(SortOrder.Ascending));

                    for (int i = 0; i < dgvRatingCurve.Rows.Count; i++)
                    {
                        // Rows with either cell empty, including the grid's blank new-row line,
                        // are skipped.
                        if (dgvRatingCurve.Rows[i].Cells["Discharge"].Value != null && dgvRatingCurve.Rows[i].Cells["DepthOrElevation"].Value != null)
                        {
                            string flow = dgvRatingCurve.Rows[i].Cells["Discharge"].Value.ToString();
                            string heightValue = dgvRatingCurve.Rows[i].Cells["DepthOrElevation"].Value.ToString();

                            XmlElement xeRatingCurve = xmlDoc.CreateElement("RatingCurve");
                            xnCrossSection.AppendChild(xeRatingCurve);

                            xeRatingCurve.SetAttribute("Flow", flow);
                            // The attribute name follows the current height mode, and
                            // LoadCrossSection later reads it to restore that mode.
                            xeRatingCurve.SetAttribute((cboHeightType.SelectedIndex == 0) ? "Depth" : "Elevation", heightValue);
                        }

                    }
                }
            }

            xmlDoc.Save(filePath);
        }

        private void btnRCSave_Click(object sender, EventArgs e)
        {
            SaveCrossSection();
        }

        private void cboHeightType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboHeightType.SelectedIndex == 0)
            {
                dgvRatingCurve.Columns[1].HeaderText = "Depth(ft)";
            }
            else if (cboHeightType.SelectedIndex == 1)
            {
                dgvRatingCurve.Columns[1].HeaderText = "Elevation(ft)";
            }
        }

        private void btnRCDelete_Click(object sender, EventArgs e)
        {
            // Unchecking narrows the form through chkIsBridgeCulvert_CheckedChanged.
            chkIsBridgeCulvert.Checked = false;
            string filePath = Path.Combine(_projectPath, "SMPDBK", "CrossSections.xml");

            if (System.IO.File.Exists(filePath))
            {
                // The grid is only cleared when the file exists, so with no saved file the rows
                // stay on screen.
                dgvRatingCurve.Rows.Clear();
                string xsidString = selectedXSId.ToString();

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(filePath);
                XmlElement xnRoot = xmlDoc.DocumentElement;

                foreach (XmlNode xnNode in xmlDoc.GetElementsByTagName("CrossSection"))
                {
                    if (xnNode.Attributes["ID"].Value.ToString() == selectedXSId.ToString())
                    {
                        var nl = ((XmlElement)xnNode).GetElementsByTagName("RatingCurve");
                        // Backwards removal for the same live-list reason as in SaveCrossSection;
                        // only RatingCurve children go, and the element's attributes stay.
                        for (int i = nl.Count - 1; i >= 0; i--)
                        {
                            xnNode.RemoveChild(nl.Item(i));
                        }

                        xmlDoc.Save(filePath);
                        break;
                    }
                }
            }

            // Clearing this box raises its TextChanged handler. Outside a load, with a section
            // selected, that stores a parsed 0 as the upstream depth and runs SaveCrossSection
            // with the box now unchecked, which drops the saved structure attributes.
            uxOvertoppingElevation.Text = "";
        }

        private void LoadCrossSection()
        {
            // Each load starts from the narrow, unchecked state with blank structure fields; only
            // saved rating points reopen the panel below.
            this.Width = this.uxFormLeftBoundLabel.Left;
            chkIsBridgeCulvert.Checked = false;
            this.uxStructureName.Text = "";
            this.uxOvertoppingElevation.Text = "";
            string filePath = Path.Combine(_projectPath, "SMPDBK", "CrossSections.xml");

            if (System.IO.File.Exists(filePath))
            {
                // Rows are cleared only when the file exists, so a missing file leaves the
                // previous section's rows in the grid.
                dgvRatingCurve.Rows.Clear();
                string idString = selectedXSId.ToString();

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(filePath);

                XmlElement xnRoot = xmlDoc.DocumentElement;

                foreach (XmlNode xnNode in xmlDoc.GetElementsByTagName("CrossSection"))
                {
                    if (xnNode.Attributes["ID"].Value.ToString() == selectedXSId.ToString())
                    {
                        // ManningN is set only when present; otherwise the box keeps its old text
                        // until fillManningsN replaces it.
                        if (xnNode.Attributes.GetNamedItem("ManningN") != null)
                            txtChannelManningsN.Text = xnNode.Attributes["ManningN"].Value;

                        if (xnNode.Attributes.GetNamedItem("StructureName") != null)
                            this.uxStructureName.Text = xnNode.Attributes["StructureName"].Value;

                        if (xnNode.Attributes.GetNamedItem("OvertoppingElevation") != null)
                            this.uxOvertoppingElevation.Text = xnNode.Attributes["OvertoppingElevation"].Value;


                        bool first = true;
                        string rating = "";

                        // The first RatingCurve element sets the height mode for the whole curve
                        // and opens the panel; later rows are read only if they carry Flow and
                        // that same height attribute.
                        foreach (XmlNode node in ((XmlElement)xnNode).GetElementsByTagName("RatingCurve"))
                        {
                            if (first)
                            {
                                this.Width = this.uxFormRightBoundLabel.Left;
                                chkIsBridgeCulvert.Checked = true;

                                if (node.Attributes.GetNamedItem("Depth") != null)
                                {
                                    cboHeightType.SelectedIndex = 0;
                                    dgvRatingCurve.Columns["DepthOrElevation"].HeaderText = "Depth(ft)";
                                    rating = "Depth";
                                }
                                else if (node.Attributes.GetNamedItem("Elevation") != null)
                                {
                                    cboHeightType.SelectedIndex = 1;
                                    dgvRatingCurve.Columns["DepthOrElevation"].HeaderText = "Elevation(ft)";
                                    rating = "Elevation";
                                }
                                else
                                {
                                    // A first point with neither Depth nor Elevation stops
                                    // reading, so no rows are loaded, although the panel has
                                    // already been widened and checked.
                                    break;
                                }

                                first = false;
                            }
                            if (node.Attributes.GetNamedItem("Flow") != null && node.Attributes.GetNamedItem(rating) != null)
                            {
                                int index = dgvRatingCurve.Rows.Add();
                                var row = dgvRatingCurve.Rows[index];
                                row.Cells["Discharge"].Value = node.Attributes["Flow"].Value;
                                row.Cells["DepthOrElevation"].Value = node.Attributes[rating].Value;
                            }
                        }

                        break;
                    }
                }
            }
        }

        private void getWaterLinesForAllXS()
        {
            for (int i = 0; i < XSC.Count; i++)
            {
                CrossSectionModel xsc = (CrossSectionModel)XSC[i];

                // Entries whose FloodDepth equals -9999 are skipped and keep whatever
                // WaterLineCollection they already had.
                if (xsc.FloodDepth != -9999)
                {
                    xsc.WaterLineCollection = CrossSectionProcessor.getWaterLines(xsc.DistanceAlongXSCollection, xsc.ElevationCollection, xsc.FloodDepth);
                }
            }
        }
    }

    #region Class RowComparer
    //Used to sort rows in the datagridview
    class RowComparer : System.Collections.IComparer
    {
        /// <summary>
        /// The modifier is static, so it is shared by all instances and the comparer built most
        /// recently sets the direction for every one of them.
        /// </summary>
        private static int sortOrderModifier = 1;

        public RowComparer(SortOrder sortOrder)
        {
            // SortOrder.None matches neither branch and leaves the shared modifier as it was.
            if (sortOrder == SortOrder.Descending)
            {
                sortOrderModifier = -1;
            }
            else if (sortOrder == SortOrder.Ascending)
            {
                sortOrderModifier = 1;
            }
        }

        public int Compare(Object x, Object y)
        {
            DataGridViewRow DataGridViewRow1 = (DataGridViewRow)x;
            DataGridViewRow DataGridViewRow2 = (DataGridViewRow)y;

            // Try to sort based on the Discharge column.
            if (DataGridViewRow1.Cells["Discharge"].Value != null
                && DataGridViewRow2.Cells["Discharge"].Value != null)
            {
                int iDischargeX;
                int iDischargeY;
                double dDischargeX = 0;
                double dDischargeY = 0;

                // Values are compared as integers first when both parse, so "9" sorts before "10"
                // instead of after it as in text order.
                bool isIntegerX = int.TryParse(DataGridViewRow1.Cells["Discharge"].Value.ToString(), out iDischargeX);
                bool isIntegerY = int.TryParse(DataGridViewRow2.Cells["Discharge"].Value.ToString(), out iDischargeY);

                // Check if the cells are numeric or not.
                if (isIntegerX && isIntegerY)
                {
                    return CaseInsensitiveComparer.Default.Compare(iDischargeX, iDischargeY) * sortOrderModifier;
                }

                // Mixed forms such as "10" and "9.5" fall through to doubles and compare as 10 >
                // 9.5; only if either side fails to parse as a number does it compare the text,
                // ignoring case.
                bool isDoubleX = double.TryParse(DataGridViewRow1.Cells["Discharge"].Value.ToString(), out dDischargeX);
                bool isDoubleY = double.TryParse(DataGridViewRow2.Cells["Discharge"].Value.ToString(), out dDischargeY);

                if (isDoubleX && isDoubleY)
                    return CaseInsensitiveComparer.Default.Compare(dDischargeX, dDischargeY) * sortOrderModifier;
                else
                    return CaseInsensitiveComparer.Default.Compare(DataGridViewRow1.Cells["Discharge"].Value.ToString(), DataGridViewRow2.Cells["Discharge"].Value.ToString()) * sortOrderModifier;
            }
            else
            {
                // A row missing either discharge counts as equal to the other row, so empty rows
                // stay wherever the sort leaves them.
                return 0;
            }
        }
    }
    #endregion

}
