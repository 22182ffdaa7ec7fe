/*
 * Shows a river profile chart with two curves plotted against distance from the dam break point:
 * each cross-section's minimum elevation and its flood elevation. The constructor builds the chart
 * control, sets the titles, stores the cross-section list and then draws both curves. Each drawing
 * method re-sorts the shared list by distance before plotting, so the points are joined in order
 * along the river.
 */
namespace BradaVik
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ZedGraph;

    public class RPVisualizer : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private ZedGraph.ZedGraphControl plotRP;
        /// <summary>
        /// Shared by both drawing methods and replaced by the sorted list that each of them
        /// returns.
        /// </summary>
        public System.Collections.ArrayList XSC;
		
        public RPVisualizer(System.Collections.ArrayList XSCollection)
        {
            // InitializeComponent must run first because it creates plotRP, and XSC must be set
            // before the draw calls read it.
            InitializeComponent();
            DrawTitleAndAxis();
            XSC = XSCollection;
            DrawProfile();
            DrawFloodElevation();
        }

        //To draw title and axes
        private void DrawTitleAndAxis()
        {
            plotRP.GraphPane.Title.Text = "River Profile View";
            plotRP.GraphPane.XAxis.Title.Text = "Distance From Dam (mile)";
            plotRP.GraphPane.YAxis.Title.Text = "Elevation (ft)";
        }

        public void DrawProfile()
        {
            PointPairList ppl1 = new PointPairList();
            XSC = CrossSectionProcessor.sortXSCollectionBasedOnDistanceFromDamBreakPoint(XSC);
            for (int i = 0; i < XSC.Count; i++)
            {
                CrossSectionModel xsc = (CrossSectionModel)XSC[i];
                // Each point has x as the distance from the break point and y as the section's
                // minimum elevation.
                ppl1.Add(xsc.DistanceFromBreakPoint, xsc.MinimumElevation());
            }

            // An empty label leaves no legend text; AxisChange rescales the axes to include the
            // new points before Refresh repaints.
            plotRP.GraphPane.AddCurve("", ppl1, Color.Red, SymbolType.Diamond);
            plotRP.AxisChange();	
            plotRP.Refresh();
        }

        public void DrawFloodElevation()
        {
            try
            {
                PointPairList ppl = new PointPairList();
                XSC = CrossSectionProcessor.sortXSCollectionBasedOnDistanceFromDamBreakPoint(XSC);
                for (int i = 0; i < XSC.Count; i++)
                {
                    CrossSectionModel xsc = (CrossSectionModel)XSC[i];
                    // Sections whose FloodElevation equals -9999.0 are left out, so this curve can
                    // hold fewer points than the profile curve.
                    if (xsc.FloodElevation != -9999.0)
                    {
                        ppl.Add(xsc.DistanceFromBreakPoint, xsc.FloodElevation);
                    }
                }

                plotRP.GraphPane.AddCurve("", ppl, Color.Blue, SymbolType.TriangleDown);
                plotRP.AxisChange();
                plotRP.Refresh();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RPVisualizer));
            this.plotRP = new ZedGraph.ZedGraphControl();
            this.SuspendLayout();
            // 
            // plotRP
            // 
            this.plotRP.Location = new System.Drawing.Point(12, 12);
            this.plotRP.Name = "plotRP";
            this.plotRP.ScrollGrace = 0D;
            this.plotRP.ScrollMaxX = 0D;
            this.plotRP.ScrollMaxY = 0D;
            this.plotRP.ScrollMaxY2 = 0D;
            this.plotRP.ScrollMinX = 0D;
            this.plotRP.ScrollMinY = 0D;
            this.plotRP.ScrollMinY2 = 0D;
            this.plotRP.Size = new System.Drawing.Size(836, 254);
            this.plotRP.TabIndex = 3;
            // 
            // RPVisualizer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(861, 278);
            this.Controls.Add(this.plotRP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RPVisualizer";
            this.Text = "River Profile Viewer";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
