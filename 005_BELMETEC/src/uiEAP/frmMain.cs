namespace uiEAP
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using Infragistics.Win.UltraWinTree;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using Microsoft.VisualBasic.PowerPacks;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    /// <summary>
    /// Represents the main form of the application.
    /// </summary>
    [DesignerGenerated()]
    public class frmMain : Form
    {

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance Appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook ScrollBarLook20 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance Appearance20 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMain));
            Label2 = new Label();
            UltraTree1 = new Infragistics.Win.UltraWinTree.UltraTree();
            SplitContainer1 = new SplitContainer();
            pnlControls = new Panel();
            pnlNavigation = new Panel();
            btnPrevious = new Button();
            btnNext = new Button();
            Label1 = new Label();
            Label3 = new Label();
            Label4 = new Label();
            lblLength = new Label();
            lblHeight = new Label();
            lblDamName = new Label();
            lblLong = new Label();
            lblLat = new Label();
            Label7 = new Label();
            Label12 = new Label();
            lblYearBuilt = new Label();
            lblClassification = new Label();
            Label8 = new Label();
            Label9 = new Label();
            Panel1 = new Panel();
            lblVersionInformation = new Label();
            pnlStatus = new FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)this.UltraTree1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.SplitContainer1).BeginInit();
            this.SplitContainer1.Panel1.SuspendLayout();
            this.SplitContainer1.Panel2.SuspendLayout();
            this.SplitContainer1.SuspendLayout();
            this.pnlNavigation.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(924, 650);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(68, 13);
            this.Label2.TabIndex = 1;
            this.Label2.Text = "Bottom Right";
            // 
            // UltraTree1
            // 
            this.UltraTree1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            Appearance19.BackColor = Color.FromArgb(223, 223, 223);
            Appearance19.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            Appearance19.BorderColor = Color.FromArgb(157, 157, 157);
            Appearance19.FontData.BoldAsString = "True";
            Appearance19.ForeColor = SystemColors.ControlDarkDark;
            this.UltraTree1.Appearance = Appearance19;
            this.UltraTree1.AutoScrollHorizontal = Infragistics.Win.DefaultableBoolean.False;
            this.UltraTree1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.UltraTree1.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.Office2007;
            this.UltraTree1.Font = new Font("Segoe UI", 9.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.UltraTree1.FullRowSelect = true;
            this.UltraTree1.Indent = 50;
            this.UltraTree1.Location = new Point(2, 0);
            this.UltraTree1.Name = "UltraTree1";
            this.UltraTree1.Scrollable = Infragistics.Win.UltraWinTree.Scrollbar.Vertical;
            Appearance22.BackHatchStyle = Infragistics.Win.BackHatchStyle.Percent50;
            ScrollBarLook20.Appearance = Appearance22;
            this.UltraTree1.ScrollBarLook = ScrollBarLook20;
            this.UltraTree1.Size = new System.Drawing.Size(209, 481);
            this.UltraTree1.TabIndex = 2;
            this.UltraTree1.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            // 
            // SplitContainer1
            // 
            this.SplitContainer1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.SplitContainer1.Location = new Point(0, 92);
            this.SplitContainer1.Name = "SplitContainer1";
            // 
            // SplitContainer1.Panel1
            // 
            this.SplitContainer1.Panel1.BackColor = Color.FromArgb(215, 215, 215);
            this.SplitContainer1.Panel1.Controls.Add(this.UltraTree1);
            // 
            // SplitContainer1.Panel2
            // 
            this.SplitContainer1.Panel2.Controls.Add(this.pnlControls);
            this.SplitContainer1.Panel2.Controls.Add(this.pnlNavigation);
            this.SplitContainer1.Size = new System.Drawing.Size(1004, 481);
            this.SplitContainer1.SplitterDistance = 214;
            this.SplitContainer1.TabIndex = 3;
            // 
            // pnlControls
            // 
            this.pnlControls.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.pnlControls.BackColor = Color.FromArgb(223, 223, 223);
            this.pnlControls.Location = new Point(0, 0);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(790, 422);
            this.pnlControls.TabIndex = 1;
            //			
            // pnlNavigation
            // 
            this.pnlNavigation.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.pnlNavigation.BackgroundImage = ((Image)resources.GetObject("pnlNavigation.BackgroundImage"));
            this.pnlNavigation.BorderStyle = BorderStyle.FixedSingle;
            this.pnlNavigation.Controls.Add(btnPrevious);
            this.pnlNavigation.Controls.Add(btnNext);
            this.pnlNavigation.Location = new Point(-1, 428);
            this.pnlNavigation.Name = "pnlNavigation";
            this.pnlNavigation.Size = new System.Drawing.Size(791, 57);
            this.pnlNavigation.TabIndex = 1;
            // 
            // btnPrevious
            // 
            this.btnPrevious.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.btnPrevious.BackColor = Color.LightGray;
            this.btnPrevious.BackgroundImage = My.Resources.Resources.button;
            this.btnPrevious.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnPrevious.Image = ((Image)resources.GetObject("btnPrevious.Image"));
            this.btnPrevious.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnPrevious.Location = new Point(593, 12);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Padding = new Padding(7, 0, 0, 0);
            this.btnPrevious.Size = new System.Drawing.Size(92, 30);
            this.btnPrevious.TabIndex = 1;
            this.btnPrevious.Text = "Previous";
            this.btnPrevious.UseVisualStyleBackColor = false;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.btnNext.BackColor = Color.LightGray;
            this.btnNext.BackgroundImage = My.Resources.Resources.button;
            this.btnNext.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            this.btnNext.Image = ((Image)resources.GetObject("btnNext.Image"));
            this.btnNext.ImageAlign = ContentAlignment.MiddleRight;
            this.btnNext.Location = new Point(691, 12);
            this.btnNext.Name = "btnNext";
            this.btnNext.Padding = new Padding(0, 0, 7, 0);
            this.btnNext.Size = new System.Drawing.Size(92, 30);
            this.btnNext.TabIndex = 0;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = false;
            //
            // Label1
            //
            this.Label1.AutoSize = true;
            this.Label1.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Label1.ForeColor = SystemColors.ControlDarkDark;
            this.Label1.Location = new Point(13, 13);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(81, 17);
            this.Label1.TabIndex = 5;
            this.Label1.Text = "Dam Name:";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Label3.ForeColor = SystemColors.ControlDarkDark;
            this.Label3.Location = new Point(13, 36);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(54, 17);
            this.Label3.TabIndex = 6;
            this.Label3.Text = "Height:";
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Label4.ForeColor = SystemColors.ControlDarkDark;
            this.Label4.Location = new Point(13, 59);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(55, 17);
            this.Label4.TabIndex = 7;
            this.Label4.Text = "Length:";
            // 
            // lblLength
            // 
            this.lblLength.AutoSize = true;
            this.lblLength.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblLength.ForeColor = SystemColors.ControlDarkDark;
            this.lblLength.Location = new Point(82, 59);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(27, 17);
            this.lblLength.TabIndex = 10;
            this.lblLength.Text = "n/a";
            //			
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblHeight.ForeColor = SystemColors.ControlDarkDark;
            this.lblHeight.Location = new Point(82, 36);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(27, 17);
            this.lblHeight.TabIndex = 9;
            this.lblHeight.Text = "n/a";
            //			
            // lblDamName
            // 
            this.lblDamName.AutoSize = true;
            this.lblDamName.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblDamName.ForeColor = SystemColors.ControlDarkDark;
            this.lblDamName.Location = new Point(100, 13);
            this.lblDamName.Name = "lblDamName";
            this.lblDamName.Size = new System.Drawing.Size(27, 17);
            this.lblDamName.TabIndex = 8;
            this.lblDamName.Text = "n/a";
            //			
            // lblLong
            // 
            this.lblLong.AutoSize = true;
            this.lblLong.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblLong.ForeColor = SystemColors.ControlDarkDark;
            this.lblLong.Location = new Point(247, 59);
            this.lblLong.Name = "lblLong";
            this.lblLong.Size = new System.Drawing.Size(27, 17);
            this.lblLong.TabIndex = 16;
            this.lblLong.Text = "n/a";
            //			
            // lblLat
            // 
            this.lblLat.AutoSize = true;
            this.lblLat.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblLat.ForeColor = SystemColors.ControlDarkDark;
            this.lblLat.Location = new Point(235, 36);
            this.lblLat.Name = "lblLat";
            this.lblLat.Size = new System.Drawing.Size(27, 17);
            this.lblLat.TabIndex = 15;
            this.lblLat.Text = "n/a";
            //			
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Label7.ForeColor = SystemColors.ControlDarkDark;
            this.Label7.Location = new Point(166, 59);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(75, 17);
            this.Label7.TabIndex = 13;
            this.Label7.Text = "Longitude:";
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Label12.ForeColor = SystemColors.ControlDarkDark;
            this.Label12.Location = new Point(166, 36);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(63, 17);
            this.Label12.TabIndex = 12;
            this.Label12.Text = "Latitude:";
            //			
            // lblYearBuilt
            // 
            this.lblYearBuilt.AutoSize = true;
            this.lblYearBuilt.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblYearBuilt.ForeColor = SystemColors.ControlDarkDark;
            this.lblYearBuilt.Location = new Point(398, 59);
            this.lblYearBuilt.Name = "lblYearBuilt";
            this.lblYearBuilt.Size = new System.Drawing.Size(27, 17);
            this.lblYearBuilt.TabIndex = 20;
            this.lblYearBuilt.Text = "n/a";
            //			
            // lblClassification
            // 
            this.lblClassification.AutoSize = true;
            this.lblClassification.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblClassification.ForeColor = SystemColors.ControlDarkDark;
            this.lblClassification.Location = new Point(425, 36);
            this.lblClassification.Name = "lblClassification";
            this.lblClassification.Size = new System.Drawing.Size(27, 17);
            this.lblClassification.TabIndex = 19;
            this.lblClassification.Text = "n/a";
            //			
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Label8.ForeColor = SystemColors.ControlDarkDark;
            this.Label8.Location = new Point(325, 59);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(72, 17);
            this.Label8.TabIndex = 18;
            this.Label8.Text = "Year Built:";
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Label9.ForeColor = SystemColors.ControlDarkDark;
            this.Label9.Location = new Point(325, 36);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(94, 17);
            this.Label9.TabIndex = 17;
            this.Label9.Text = "Classification:";
            // 
            // Panel1
            // 
            this.Panel1.BackColor = SystemColors.ControlDark;
            this.Panel1.BackgroundImage = ((Image)resources.GetObject("Panel1.BackgroundImage"));
            this.Panel1.BorderStyle = BorderStyle.FixedSingle;
            this.Panel1.Controls.Add(this.lblVersionInformation);
            this.Panel1.Controls.Add(this.pnlStatus);
            this.Panel1.Dock = DockStyle.Bottom;
            this.Panel1.Location = new Point(0, 579);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(1004, 93);
            this.Panel1.TabIndex = 4;
            //			
            // lblVersionInformation
            // 
            this.lblVersionInformation.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.lblVersionInformation.BackColor = Color.Transparent;
            this.lblVersionInformation.Font = new Font("Microsoft Sans Serif", 6.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblVersionInformation.ForeColor = SystemColors.ControlDark;
            this.lblVersionInformation.Location = new Point(612, 76);
            this.lblVersionInformation.Name = "lblVersionInformation";
            this.lblVersionInformation.Size = new System.Drawing.Size(385, 13);
            this.lblVersionInformation.TabIndex = 0;
            this.lblVersionInformation.Text = "Version Label";
            this.lblVersionInformation.TextAlign = ContentAlignment.TopRight;
            //			
            // pnlStatus
            // 
            this.pnlStatus.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right));
            this.pnlStatus.AutoScroll = true;
            this.pnlStatus.BackColor = Color.Transparent;
            this.pnlStatus.Location = new Point(2, 3);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(997, 77);
            this.pnlStatus.TabIndex = 1;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(246, 246, 246);
            this.BackgroundImage = My.Resources.Resources.toolbarRev;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1004, 672);
            this.Controls.Add(this.lblYearBuilt);
            this.Controls.Add(this.lblClassification);
            this.Controls.Add(this.Label8);
            this.Controls.Add(this.Label9);
            this.Controls.Add(this.lblLong);
            this.Controls.Add(this.lblLat);
            this.Controls.Add(this.Label7);
            this.Controls.Add(this.Label12);
            this.Controls.Add(this.lblLength);
            this.Controls.Add(this.lblHeight);
            this.Controls.Add(this.lblDamName);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.SplitContainer1);
            this.Controls.Add(this.Label2);
            this.Cursor = Cursors.Default;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.Text = "frmMain";
            ((System.ComponentModel.ISupportInitialize)this.UltraTree1).EndInit();
            this.SplitContainer1.Panel1.ResumeLayout(false);
            this.SplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.SplitContainer1).EndInit();
            this.SplitContainer1.ResumeLayout(false);
            this.pnlNavigation.ResumeLayout(false);
            this.Panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        internal virtual Label Label2
        {
            get
            {
                return _Label2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        internal virtual Infragistics.Win.UltraWinTree.UltraTree UltraTree1
        {
            get
            {
                return _UltraTree1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                AfterNodeSelectEventHandler value_UltraTree1AfterSelect = UltraTree1_AfterSelect;
                if (_UltraTree1 != null)
                {
                    _UltraTree1.AfterSelect -= value_UltraTree1AfterSelect;
                }

                _UltraTree1 = value;
                if (_UltraTree1 != null)
                {
                    _UltraTree1.AfterSelect += value_UltraTree1AfterSelect;
                }
            }
        }

        internal virtual SplitContainer SplitContainer1
        {
            get
            {
                return _SplitContainer1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _SplitContainer1 = value;
            }
        }

        internal virtual Panel Panel1
        {
            get
            {
                return _Panel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Panel1 = value;
            }
        }

        internal virtual Panel pnlNavigation
        {
            get
            {
                return _pnlNavigation;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pnlNavigation = value;
            }
        }

        internal virtual Button btnPrevious
        {
            get
            {
                return _btnPrevious;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_btnPreviousClick = btnPrevious_Click;
                if (_btnPrevious != null)
                {
                    _btnPrevious.Click -= value_btnPreviousClick;
                }

                _btnPrevious = value;
                if (_btnPrevious != null)
                {
                    _btnPrevious.Click += value_btnPreviousClick;
                }
            }
        }

        internal virtual Button btnNext
        {
            get
            {
                return _btnNext;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_btnNextClick = btnNext_Click;
                if (_btnNext != null)
                {
                    _btnNext.Click -= value_btnNextClick;
                }

                _btnNext = value;
                if (_btnNext != null)
                {
                    _btnNext.Click += value_btnNextClick;
                }
            }
        }

        internal virtual Label Label1
        {
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        internal virtual Label Label3
        {
            get
            {
                return _Label3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        internal virtual Label Label4
        {
            get
            {
                return _Label4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label4 = value;
            }
        }

        internal virtual Label lblLength
        {
            get
            {
                return _lblLength;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblLength = value;
            }
        }

        internal virtual Label lblHeight
        {
            get
            {
                return _lblHeight;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblHeight = value;
            }
        }

        internal virtual Label lblDamName
        {
            get
            {
                return _lblDamName;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblDamName = value;
            }
        }

        internal virtual Label lblLong
        {
            get
            {
                return _lblLong;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblLong = value;
            }
        }

        internal virtual Label lblLat
        {
            get
            {
                return _lblLat;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblLat = value;
            }
        }

        internal virtual Label Label7
        {
            get
            {
                return _Label7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label7 = value;
            }
        }

        internal virtual Label Label12
        {
            get
            {
                return _Label12;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label12 = value;
            }
        }

        internal virtual Label lblYearBuilt
        {
            get
            {
                return _lblYearBuilt;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblYearBuilt = value;
            }
        }

        internal virtual Label lblClassification
        {
            get
            {
                return _lblClassification;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblClassification = value;
            }
        }

        internal virtual Label Label8
        {
            get
            {
                return _Label8;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label8 = value;
            }
        }

        internal virtual Label Label9
        {
            get
            {
                return _Label9;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label9 = value;
            }
        }

        internal virtual Panel pnlControls
        {
            get
            {
                return _pnlControls;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pnlControls = value;
            }
        }

        internal virtual Label lblVersionInformation
        {
            get
            {
                return _lblVersionInformation;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblVersionInformation = value;
            }
        }

        internal virtual FlowLayoutPanel pnlStatus
        {
            get
            {
                return _pnlStatus;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pnlStatus = value;
            }
        }

        private System.ComponentModel.IContainer components;

        [AccessedThroughProperty("Label2")]
        private Label _Label2;

        [AccessedThroughProperty("UltraTree1")]
        private Infragistics.Win.UltraWinTree.UltraTree _UltraTree1;

        [AccessedThroughProperty("SplitContainer1")]
        private SplitContainer _SplitContainer1;

        [AccessedThroughProperty("Panel1")]
        private Panel _Panel1;

        [AccessedThroughProperty("pnlNavigation")]
        private Panel _pnlNavigation;

        [AccessedThroughProperty("btnPrevious")]
        private Button _btnPrevious;

        [AccessedThroughProperty("btnNext")]
        private Button _btnNext;

        [AccessedThroughProperty("Label1")]
        private Label _Label1;

        [AccessedThroughProperty("Label3")]
        private Label _Label3;

        [AccessedThroughProperty("Label4")]
        private Label _Label4;

        [AccessedThroughProperty("lblLength")]
        private Label _lblLength;

        [AccessedThroughProperty("lblHeight")]
        private Label _lblHeight;

        [AccessedThroughProperty("lblDamName")]
        private Label _lblDamName;

        [AccessedThroughProperty("lblLong")]
        private Label _lblLong;

        [AccessedThroughProperty("lblLat")]
        private Label _lblLat;

        [AccessedThroughProperty("Label7")]
        private Label _Label7;

        [AccessedThroughProperty("Label12")]
        private Label _Label12;

        [AccessedThroughProperty("lblYearBuilt")]
        private Label _lblYearBuilt;

        [AccessedThroughProperty("lblClassification")]
        private Label _lblClassification;

        [AccessedThroughProperty("Label8")]
        private Label _Label8;

        [AccessedThroughProperty("Label9")]
        private Label _Label9;

        [AccessedThroughProperty("pnlControls")]
        private Panel _pnlControls;

        [AccessedThroughProperty("lblVersionInformation")]
        private Label _lblVersionInformation;

        [AccessedThroughProperty("pnlStatus")]
        private FlowLayoutPanel _pnlStatus;

        public string FullFileName;
        public string FileName;
        public int LoadedFormID;
        public int LoadedFormIndex;
        public ArrayList arrForms;
        public List<belmetec.FormModule> m_Mods;
        public List<belmetec.FormSection> m_Sections;
        public List<belmetec.QuestionForm> m_Forms;

        // The status strip this document window shows: the MDI shell's (the flowcharts write to it).
        public StatusStrip StatusStrip
        {
            get { return ((MDIMain)MdiParent).StatusStrip; }
        }

        /// <summary>
        /// Initializes a new instance of the frmMain class.
        /// </summary>
        public frmMain()
        {
            this.Shown += new EventHandler(this.frmMain_Shown);
            this.Load += new EventHandler(frmMain_Load);
            arrForms = new ArrayList();
            m_Mods = new List<belmetec.FormModule>();
            m_Sections = new List<belmetec.FormSection>();
            m_Forms = new List<belmetec.QuestionForm>();
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            this.UseWaitCursor = true;
            Cursor.Current = Cursors.WaitCursor;
            btnNext.Visible = false;
            btnPrevious.Visible = false;
            FileInfo fileInfo = new FileInfo(FullFileName);
            FileName = fileInfo.Name;
            this.Text = FileName;
            {
                var withBlock = (MDIMain)MdiParent;
                withBlock.StatusStrip.Items["ToolStripStatusLabel"].Text = "Opened";
            }

            getTemplateVersion();
            LoadModulesToTree();
            LoadHeader();
            loadStatus();
        }

        #region "Methods"
        public void loadStatus()
        {
            pnlStatus.Controls.Clear();
            List<belmetec.Question> m_questions;
            List<belmetec.Result> m_results;
            var ucLegend = new ucStatusLegend();
            ucLegend.LoadImage();
            pnlStatus.Controls.Add(ucLegend); // Add legend to the status panel
            m_questions = belmetec.Question.GetAllQuestions(FullFileName);
            m_results = belmetec.Result.GetAllResults(FullFileName);
            foreach (belmetec.FormSection m_Section in m_Sections)
            {
                var ucStatus = new ucStatus();
                DateTime latestDate;
                ucStatus.ModuleName = m_Section.SectionName;
                int numQuestions = 0;
                int numQuestionsAnswered = 0;
                latestDate = DateTime.Parse("1/1/1900");
                foreach (belmetec.QuestionForm m_Form in m_Forms)
                {
                    if ((m_Form.SectionID == m_Section.SectionID))
                    {
                        foreach (belmetec.Question m_Question in m_questions)
                        {
                            if (m_Question.FormID == m_Form.FormID)
                            {
                                numQuestions = numQuestions + 1;
                                if ((m_Question.OptionTypeID == (int)EAPDocGen.DocGenMain.OptionTypeID.table))
                                {
                                    // This is a memo control to make sure it's not blank, we need to check the Child Questions for results
                                    string isTableCompleteId = isTableComplete(m_Question.QuestionID);
                                    if ((Information.IsDate(isTableCompleteId)))
                                    {
                                        {
                                            numQuestionsAnswered = numQuestionsAnswered + 1;
                                            if ((DateTime.Compare(latestDate, Convert.ToDateTime(isTableCompleteId)) < 0))
                                            {
                                                latestDate = Convert.ToDateTime(isTableCompleteId);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (belmetec.Result m_result in m_results)
                                    {
                                        if ((m_Question.QuestionID == m_result.QuestionID) &&
                                            Strings.Len(Strings.Trim(m_result.ResultText)) > 0)
                                        {
                                            {
                                                numQuestionsAnswered = numQuestionsAnswered + 1;
                                                if ((Information.IsDate(m_result.LastUpdate)) &&
                                                    (DateTime.Compare(latestDate,
                                                        Convert.ToDateTime(m_result.LastUpdate)) < 0))
                                                {
                                                    latestDate = Convert.ToDateTime(m_result.LastUpdate);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                if ((numQuestionsAnswered == numQuestions))
                {
                    ucStatus.isComplete = true;
                }
                else
                {
                    ucStatus.isComplete = false;
                }
                if ((Strings.StrComp(latestDate.ToShortDateString(), DateTime.Parse("1/1/1900").ToShortDateString(), Constants.vbBinaryCompare) != 0))
                {
                    ucStatus.CompletedDate = latestDate.ToShortDateString();
                }
                else
                {
                    ucStatus.CompletedDate = "";
                }
                pnlStatus.Controls.Add(ucStatus);
            }
        }

        public string isTableComplete(int ParentQuestionID)
        {
            List<belmetec.Question> m_questions;
            DateTime latestDate;
            int Row;
            bool Complete = true;
            latestDate = DateTime.Parse("1/1/1900");
            List<belmetec.Result> m_Results = belmetec.Result.GetAllResultsInChildQuestion(ParentQuestionID, FullFileName);
            m_questions = new List<belmetec.Question>();
            m_questions = belmetec.Question.GetAllChildQuestions(ParentQuestionID, FullFileName);
            var dt = new DataTable();
            // Generate Table Columns
            foreach (belmetec.Question m_question in m_questions)
            {
                var sqlCol = new DataColumn();
                sqlCol.ColumnName = Convert.ToString(m_question.QuestionID);
                sqlCol.Caption = m_question.QuestionText;
                dt.Columns.Add(sqlCol);
            }
            Row = 0;
            // Generate blank rows for number of rows needed
            foreach (belmetec.Result m_Result in m_Results)
            {
                if ((Information.IsDate(m_Result.LastUpdate)) &&
                    (DateTime.Compare(latestDate, Convert.ToDateTime(m_Result.LastUpdate)) < 0))
                {
                    latestDate = Convert.ToDateTime(m_Result.LastUpdate);
                }
                if (m_Result.zOrder > Row)
                {
                    Row = m_Result.zOrder;
                }
            }
            for (int x = 1, loopTo = Row + 1; x <= loopTo; x++)
            {
                DataRow dr;
                dr = dt.NewRow();
                dt.Rows.Add(dr);
            }
            // Load the results in
            foreach (belmetec.Result m_Result in m_Results)
            {
                if (m_Result.ParentQuestionID > 0)
                {
                    dt.Rows[m_Result.zOrder][Convert.ToString(m_Result.QuestionID)] = m_Result.ResultText;
                }
            }
            foreach (DataRow dr in dt.Rows)
            {
                int Col;
                Col = 0;
                int loopTo1 = dt.Columns.Count - 1;
                for (int x = 0; x <= loopTo1; x++)
                {
                    if ((Strings.Len(Strings.Trim(dr[x].ToString())) > 0))
                    {
                        Col = Col + 1;
                    }
                }
                if ((Col != dt.Columns.Count))
                {
                    Complete = false;
                }
            }
            if (!Complete)
            {
                return "";
            }
            return Convert.ToString(latestDate);
        }

        public void getTemplateVersion()
        {
            var m_Template = new belmetec.Template();
            m_Template = belmetec.Template.GetTemplate(1, FullFileName);
            if ((m_Template.TemplateID > 0))
            {
                lblVersionInformation.Text =
                    "Generated from template '" + m_Template.TemplateName + "' V-" + m_Template.TemplateVersion;
            }
            else
            {
                lblVersionInformation.Text = "Unknown Template";
            }
        }
        public void LoadHeader()
        {
            var m_questions = new List<belmetec.Question>();
            m_questions = belmetec.Question.GetAllQuestions(FullFileName);
            var m_Results = new List<belmetec.Result>();
            foreach (belmetec.Question m_Q in m_questions)
            {
                string Tag;
                Tag = Strings.LCase(m_Q.Mapping);
                switch (Tag)
                {
                    case "di1":
                        {
                            m_Results = belmetec.Result.GetAllResultsInQuestion(m_Q.QuestionID, FullFileName);
                            foreach (belmetec.Result resultsins in m_Results)
                                lblDamName.Text = resultsins.ResultText;
                            break;
                        }

                    case "di8":
                        {
                            m_Results = belmetec.Result.GetAllResultsInQuestion(m_Q.QuestionID, FullFileName);
                            foreach (belmetec.Result resultsins in m_Results)
                                lblHeight.Text = resultsins.ResultText;
                            break;
                        }

                    case "di11":
                        {
                            m_Results = belmetec.Result.GetAllResultsInQuestion(m_Q.QuestionID, FullFileName);
                            foreach (belmetec.Result resultsins in m_Results)
                                lblLat.Text = resultsins.ResultText;
                            break;
                        }

                    case "di12":
                        {
                            m_Results = belmetec.Result.GetAllResultsInQuestion(m_Q.QuestionID, FullFileName);
                            foreach (belmetec.Result resultsins in m_Results)
                                lblLong.Text = resultsins.ResultText;
                            break;
                        }

                    case "di39":
                        {
                            m_Results = belmetec.Result.GetAllResultsInQuestion(m_Q.QuestionID, FullFileName);
                            foreach (belmetec.Result resultsins in m_Results)
                                lblLength.Text = resultsins.ResultText;
                            break;
                        }

                    case "di14":
                        {
                            m_Results = belmetec.Result.GetAllResultsInQuestion(m_Q.QuestionID, FullFileName);
                            foreach (belmetec.Result resultsins in m_Results)
                                lblClassification.Text = resultsins.ResultText;
                            break;
                        }

                    case "di9":
                        {
                            m_Results = belmetec.Result.GetAllResultsInQuestion(m_Q.QuestionID, FullFileName);
                            foreach (belmetec.Result resultsins in m_Results)
                                lblYearBuilt.Text = resultsins.ResultText;
                            break;
                        }
                }
            }
        }

        public void LoadModulesToTree()
        {
            m_Mods = belmetec.FormModule.GetAllFormModules(FullFileName);
            m_Sections = belmetec.FormSection.GetAllFormSections(FullFileName);
            m_Forms = belmetec.QuestionForm.GetAllForms(FullFileName);
            try
            {
                foreach (belmetec.FormSection m_Section in m_Sections)
                {
                    var node = new UltraTreeNode();
                    node.Text = m_Section.SectionName;
                    node.Key = "Sec_" + Convert.ToString(m_Section.SectionID);
                    foreach (belmetec.QuestionForm m_Form in m_Forms)
                    {
                        if ((m_Form.SectionID == m_Section.SectionID))
                        {
                            var formNode = new UltraTreeNode();
                            formNode.Text = m_Form.FormName;
                            formNode.Key = "Form_" + Convert.ToString(m_Form.FormID);
                            node.Nodes.Add(formNode);
                        }
                    }
                    UltraTree1.Nodes.Add(node);
                }
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(ex.Message);
            }
        }
        public void LoadControl(string ControlName, int ControlID)
        {
            this.UseWaitCursor = true;
            Cursor.Current = Cursors.WaitCursor;
            pnlControls.Controls.Clear();

            switch (ControlName)
            {
                case "Mod":
                    {
                        btnPrevious.Visible = false;
                        btnNext.Visible = false;
                        var ucMod = new ucModule();
                        ucMod.ModuleID = ControlID;
                        ucMod.FullFileName = FullFileName;
                        ucMod.Dock = DockStyle.Fill;
                        pnlControls.Controls.Add(ucMod);
                        break;
                    }
                case "Sec":
                    {
                        btnPrevious.Visible = false;
                        btnNext.Visible = false;
                        var ucSec = new ucSection();
                        ucSec.SectionID = ControlID;
                        ucSec.FullFileName = FullFileName;
                        ucSec.Dock = DockStyle.Fill;
                        ucSec.LoadSection();
                        pnlControls.Controls.Add(ucSec);
                        break;
                    }
                case "Form":
                    {
                        btnPrevious.Visible = true;
                        btnNext.Visible = true;
                        var m_Form = new belmetec.QuestionForm();
                        m_Form = belmetec.QuestionForm.GetForm(ControlID, FullFileName);
                        var m_Forms = new List<belmetec.QuestionForm>();
                        m_Forms = belmetec.QuestionForm.GetAllFormsInSection(m_Form.SectionID, FullFileName);
                        var ucForm = new ucForm();
                        ucForm.LoadForm(m_Form, FullFileName);
                        ucForm.Dock = DockStyle.Fill;
                        pnlControls.Controls.Add(ucForm);
                        if (arrForms != null)
                        {
                            arrForms.Clear();
                        }

                        int x = 0;
                        foreach (belmetec.QuestionForm m_frm in m_Forms)
                        {
                            arrForms.Add(m_frm.FormID);
                            if ((ControlID == m_frm.FormID))
                            {
                                LoadedFormIndex = x;
                            }

                            x = x + 1;
                        }

                        UltraTreeNode tn;
                        tn = UltraTree1.GetNodeByKey("Form_" + Convert.ToString(ControlID));
                        if ((LoadedFormIndex > 0))
                        {
                            btnPrevious.Enabled = true;
                        }
                        else
                        {
                            btnPrevious.Enabled = false;
                        }

                        if ((LoadedFormIndex == m_Forms.Count - 1))
                        {
                            btnNext.Enabled = false;
                        }
                        else
                        {
                            btnNext.Enabled = true;
                        }

                        break;
                    }
            }

            this.UseWaitCursor = false;
            Cursor.Current = Cursors.Default;
        }

        public void Save()
        {
            foreach (var ctrlobj in pnlControls.Controls)
            {
                if ((Strings.StrComp(ctrlobj.GetType().Name, "ucForm", Constants.vbBinaryCompare) == 0))
                {
                    var ucForm = (ucForm)ctrlobj;
                    ucForm.Save();
                }
            }

            {
                var withBlock = (MDIMain)MdiParent;
                withBlock.StatusStrip.Items["ToolStripStatusLabel"].Text = "Saved";
            }

            LoadHeader();
            loadStatus();
        }

        public void LoadNextForm()
        {
            int x = 0;
            foreach (int myID in arrForms)
            {
                if ((x == LoadedFormIndex + 1))
                {
                    LoadControl("Form", myID);
                    return;
                }
                x = x + 1;
            }
        }
        public void LoadPreviousForm()
        {
            int x = 0;
            foreach (int myID in arrForms)
            {
                if ((x == LoadedFormIndex - 1))
                {
                    LoadControl("Form", myID);
                    return;
                }
                x = x + 1;
            }
        }
        #endregion
        #region "Events"
        private void UltraTree1_AfterSelect(object sender, SelectEventArgs e)
        {
            bool loadForm;
            Infragistics.Win.UltraWinTree.UltraTree trdata = (Infragistics.Win.UltraWinTree.UltraTree)sender;
            string[] strFormID = trdata.SelectedNodes[0].Key.Split('_');
            loadForm = true;
            foreach (var ctrlobj in pnlControls.Controls)
            {
                if ((Strings.StrComp(ctrlobj.GetType().Name, "ucForm", Constants.vbBinaryCompare) == 0))
                {
                    var ucForm = (ucForm)ctrlobj;
                    if ((ucForm.isDirty))
                    {
                        if ((Interaction.MsgBox(
                                 "You have not saved the form, would you like to save now?",
                                 MsgBoxStyle.YesNo,
                                 MdiParent.Text) == MsgBoxResult.Yes))
                        {
                            try
                            {
                                Save();
                                Interaction.MsgBox("Save Completed!", MsgBoxStyle.OkOnly, Text);
                            }
                            catch (Exception ex)
                            {
                                Interaction.MsgBox("There was an error while trying to save! Error: " + ex.Message,
                                    MsgBoxStyle.Critical, Text);
                            }

                            loadForm = false;
                            LoadControl(strFormID[0], Convert.ToInt32(strFormID[1]));
                        }
                        else
                        {
                            loadForm = false;
                            LoadControl(strFormID[0], Convert.ToInt32(strFormID[1]));
                        }
                    }
                    else
                    {
                        loadForm = false;
                        LoadControl(strFormID[0], Convert.ToInt32(strFormID[1]));
                    }
                }
            }

            if ((loadForm))
            {
                LoadControl(strFormID[0], Convert.ToInt32(strFormID[1]));
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            this.UseWaitCursor = true;
            Cursor.Current = Cursors.WaitCursor;
            foreach (var ctrlobj in pnlControls.Controls)
            {
                if ((Strings.StrComp(ctrlobj.GetType().Name, "ucForm", Constants.vbBinaryCompare) == 0))
                {
                    var ucForm = (ucForm)ctrlobj;
                    if ((ucForm.isDirty))
                    {
                        if ((Interaction.MsgBox(
                                 "You have not saved the form, would you like to save now?",
                                 MsgBoxStyle.YesNo,
                                 MdiParent.Text) == MsgBoxResult.Yes))
                        {
                            try
                            {
                                Save();
                                Interaction.MsgBox("Save Completed!", MsgBoxStyle.OkOnly, Text);
                            }
                            catch (Exception ex)
                            {
                                Interaction.MsgBox("There was an error while trying to save! Error: " + ex.Message,
                                    MsgBoxStyle.Critical, Text);
                            }

                            LoadNextForm();
                        }
                        else
                        {
                            LoadNextForm();
                        }
                    }
                    else
                    {
                        LoadNextForm();
                    }
                }
            }

            this.UseWaitCursor = false;
            Cursor.Current = Cursors.Default;
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            this.UseWaitCursor = true;
            Cursor.Current = Cursors.WaitCursor;
            foreach (var ctrlobj in pnlControls.Controls)
            {
                if ((Strings.StrComp(ctrlobj.GetType().Name, "ucForm", Constants.vbBinaryCompare) == 0))
                {
                    var ucForm = (ucForm)ctrlobj;
                    if ((ucForm.isDirty))
                    {
                        if ((Interaction.MsgBox(
                                 "You have not saved the form, would you like to save now?",
                                 MsgBoxStyle.YesNo,
                                 MdiParent.Text) == MsgBoxResult.Yes))
                        {
                            try
                            {
                                Save();
                                Interaction.MsgBox("Save Completed!", MsgBoxStyle.OkOnly, Text);
                            }
                            catch (Exception ex)
                            {
                                Interaction.MsgBox("There was an error while trying to save! Error: " + ex.Message,
                                    MsgBoxStyle.Critical, Text);
                            }

                            LoadPreviousForm();
                        }
                        else
                        {
                            LoadPreviousForm();
                        }
                    }
                    else
                    {
                        LoadPreviousForm();
                    }
                }
            }

            this.UseWaitCursor = false;
            Cursor.Current = Cursors.Default;
        }

        public void LoadZoomText(string strZoomText, string controlName)
        {
            var tZoom = new diaTextZoom();
            tZoom.strZoomText = strZoomText;
            tZoom.controlName = controlName;
            tZoom.ShowDialog(this);
        }
        public void saveZoomText(string strZoomText, string controlName)
        {
            UpdateControl(this, controlName, strZoomText);
        }
        public void UpdateControl(Control ctrl, string strName, string strZoomText)
        {
            foreach (Control currCtrl in ctrl.Controls)
            {
                if ((Strings.StrComp(currCtrl.Name, strName, Constants.vbBinaryCompare) == 0))
                {
                    currCtrl.Text = strZoomText;
                }
                else
                {
                    UpdateControl(currCtrl, strName, strZoomText);
                }
            }
        }
        #endregion


        public void buildTemplateExport(string sOutputFilename, string sWorkingDir = "", string sZipFilename = "", bool OpenCompletedDoc = false)
        {
            //This subroutine outputs the current draft to a Word Document from the EAP_Fillable Form template
            this.UseWaitCursor = true;
            Cursor.Current = Cursors.WaitCursor;
            // load up the data table with all of the results

            EAPDocGen.DocGenMain exportObj;
            List<belmetec.Question> m_questions;
            List<belmetec.Result> m_results;
            string filepath;
            var pollData = new DataTable();
            pollData.Columns.Add("QuestionID", typeof(int));
            pollData.Columns.Add("Question");
            pollData.Columns.Add("Answer");
            pollData.Columns.Add("Tag");
            pollData.Columns.Add("zOrder");
            pollData.Columns.Add("ParentID");
            pollData.Columns.Add("Type");

            // This looks sloppy, but we need a regular Data Table so we DON'T use a LINQ Query here.
            m_questions = new List<belmetec.Question>();
            m_questions = belmetec.Question.GetAllQuestions(FullFileName);
            m_results = new List<belmetec.Result>();
            m_results = belmetec.Result.GetAllResults(FullFileName);
            foreach (belmetec.QuestionForm m_Form in m_Forms)
            {
                foreach (belmetec.Question m_Question in m_questions)
                {
                    if ((m_Question.FormID == m_Form.FormID))
                    {
                        // Add the Question to the collection of Questions
                        if (m_Question.ParentQuestionID == 0 & !(m_Question.OptionTypeID == (int)EAPDocGen.DocGenMain.OptionTypeID.table))
                        {
                            DataRow dr;
                            dr = pollData.NewRow();
                            dr["QuestionID"] = m_Question.QuestionID;
                            dr["Question"] = m_Question.QuestionText;
                            // We know this question has answers if it's not a table.  We have to go get the answer now.
                            foreach (belmetec.Result m_result in m_results)
                            {
                                if ((m_result.QuestionID == m_Question.QuestionID))
                                {
                                    dr["Answer"] = m_result.ResultText;
                                }
                            }
                            dr["Tag"] = m_Question.Mapping;
                            dr["zOrder"] = m_Question.zOrder;
                            dr["ParentID"] = m_Question.ParentQuestionID;
                            dr["Type"] = m_Question.OptionTypeID;
                            pollData.Rows.Add(dr);
                        }
                        else if (m_Question.ParentQuestionID == 0 & m_Question.OptionTypeID == (int)EAPDocGen.DocGenMain.OptionTypeID.table)
                        {
                            DataRow dr;
                            dr = pollData.NewRow();
                            dr["QuestionID"] = m_Question.QuestionID;
                            dr["Question"] = m_Question.QuestionText;
                            //This is a Child Table.  Memo type controls should not have an Answer itself.  We get an answer from child questions.
                            dr["Answer"] = "";
                            dr["Tag"] = m_Question.Mapping;
                            dr["zOrder"] = m_Question.zOrder;
                            dr["ParentID"] = m_Question.ParentQuestionID;
                            dr["Type"] = m_Question.OptionTypeID;
                            pollData.Rows.Add(dr);
                            // Go get the child questions and load them up in a new DR in the Poll Data datatable
                            var clstQuestions = new List<belmetec.Question>();
                            clstQuestions = belmetec.Question.GetAllChildQuestions(m_Question.QuestionID, FullFileName);
                            var clstResults = new List<belmetec.Result>();
                            clstResults = belmetec.Result.GetAllResultsInChildQuestion(m_Question.QuestionID, FullFileName);
                            // We have to find out how many rows we have to go through

                            // Find out the maximum zOrder that we have so we know how many
                            // Rows to create for each column below
                            int maxRow;
                            maxRow = 0;
                            foreach (belmetec.Result m_result in clstResults)
                            {
                                if (m_result.zOrder > maxRow)
                                {
                                    maxRow = m_result.zOrder;
                                }
                            }

                            int counter;
                            int loopTo = maxRow + 1;

                            for (counter = 1; counter <= loopTo; counter++)
                            {
                                // Do a foreach loop here around the questions we have and get one of the questions
                                // Along with it's answers so we can table this out with response type for each column
                                // to build a table out in the report.
                                foreach (belmetec.Question m_childQuestion in clstQuestions)
                                {
                                    DataRow dr2;
                                    dr2 = pollData.NewRow();
                                    dr2["QuestionID"] = m_childQuestion.QuestionID;
                                    dr2["Question"] = m_childQuestion.QuestionText;
                                    //This is a child question in a table. Lets use the zOrder of the result and the counter to find the
                                    //appropriate row and store the value in the correct place in the table.
                                    // Write the answers out to the table row as we need them for columns
                                    int rowMaxCounter;
                                    rowMaxCounter = 0;
                                    foreach (belmetec.Result m_childResult in m_results)
                                    {
                                        if ((m_childResult.QuestionID == m_childQuestion.QuestionID))
                                        {
                                            rowMaxCounter = rowMaxCounter + 1;
                                            if ((rowMaxCounter == counter))
                                            {
                                                dr2["Answer"] = m_childResult.ResultText;
                                            }
                                        }
                                    }
                                    dr2["Tag"] = m_childQuestion.Mapping;
                                    dr2["zOrder"] = m_childQuestion.zOrder;
                                    dr2["ParentID"] = m_childQuestion.ParentQuestionID;
                                    dr2["Type"] = m_childQuestion.OptionTypeID;
                                    pollData.Rows.Add(dr2);
                                }
                            }
                        }
                    }
                }
            }

            pollData.TableName = "Output";
            exportObj = new EAPDocGen.DocGenMain();
            exportObj.AllResultsDataTable = pollData;
            // The contacts chosen in the notification flowcharts
            var flowChartData = new DataTable();
            flowChartData.Columns.Add("FlowChartID");
            flowChartData.Columns.Add("FlowChartTypeID");
            flowChartData.Columns.Add("Mapping");
            flowChartData.Columns.Add("Title");
            flowChartData.Columns.Add("Name");
            flowChartData.Columns.Add("OfficePhone");
            flowChartData.Columns.Add("HomePhone");
            flowChartData.Columns.Add("CellPhone");
            foreach (belmetec.FlowChart m_FlowChart in belmetec.FlowChart.GetAllFlowCharts(FullFileName))
            {
                flowChartData.Rows.Add(m_FlowChart.FlowChartID, m_FlowChart.FlowChartTypeID, m_FlowChart.Mapping, m_FlowChart.Title, m_FlowChart.Name, m_FlowChart.OfficePhone, m_FlowChart.HomePhone, m_FlowChart.CellPhone);
            }
            exportObj.FlowChartDataTable = flowChartData;
            filepath = System.IO.Path.GetDirectoryName(sOutputFilename);
            if (!Directory.Exists(filepath))
            {
                Directory.CreateDirectory(filepath);
            }
            filepath = System.IO.Path.GetDirectoryName(sWorkingDir);
            if (!Directory.Exists(filepath))
            {
                Directory.CreateDirectory(filepath);
            }
            exportObj.ZipFilename = sZipFilename;
            exportObj.WorkingDir = sWorkingDir;
            exportObj.OutputFile = System.IO.Path.GetFileName(sOutputFilename);
            exportObj.OutputDir = System.IO.Path.GetDirectoryName(sOutputFilename);
            exportObj.TemplateFullFilename = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "templates", "EAP_Fillable_form.doc");
            exportObj.GenerateDocument(OpenCompletedDoc);
            this.UseWaitCursor = false;
            Cursor.Current = Cursors.Default;
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
            this.UseWaitCursor = false;
            Cursor.Current = Cursors.Default;
        }
    }
}
