namespace BradaVik
{
    partial class RiskMapWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            StopListeningToLayerAddedEvent();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RiskMapWindow));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtProjectLocation = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtProjectName = new System.Windows.Forms.TextBox();
            this.uxInputAndOutputGroupBox = new System.Windows.Forms.GroupBox();
            this.uxOutPutTabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.uxImportDistanceGridBrowseButton = new System.Windows.Forms.Button();
            this.uxCreateRiskMapProducts = new System.Windows.Forms.Button();
            this.uxImportFloodDurationGridBrowseButton = new System.Windows.Forms.Button();
            this.uxImportFloodPeakTimeGridBrowseButton = new System.Windows.Forms.Button();
            this.uxImportFloodVelocityGridBrowseButton = new System.Windows.Forms.Button();
            this.uxImportFloodArrivalGridBrowseButton = new System.Windows.Forms.Button();
            this.uxImportWaterDepthGridBrowseButton = new System.Windows.Forms.Button();
            this.uxImportWaterSurfaceGridBrowseButton = new System.Windows.Forms.Button();
            this.uxOutputResidualRiskPolygonCheckBox = new System.Windows.Forms.CheckBox();
            this.uxOutputDistanceGridCheckBox = new System.Windows.Forms.CheckBox();
            this.uxOutputDurationGridCheckBox = new System.Windows.Forms.CheckBox();
            this.uxOutputDistanceGridComboBox = new System.Windows.Forms.ComboBox();
            this.uxOutputDurationGridComboBox = new System.Windows.Forms.ComboBox();
            this.uxOutputPeakTimeGridCheckBox = new System.Windows.Forms.CheckBox();
            this.uxOutputVelocityGridCheckBox = new System.Windows.Forms.CheckBox();
            this.uxOutputPeakTimeGridComboBox = new System.Windows.Forms.ComboBox();
            this.uxOutputArrivalGridCheckBox = new System.Windows.Forms.CheckBox();
            this.uxOutputVelocityGridComboBox = new System.Windows.Forms.ComboBox();
            this.uxOutputDepthGridCheckBox = new System.Windows.Forms.CheckBox();
            this.uxOutputArrivalGridComboBox = new System.Windows.Forms.ComboBox();
            this.uxOutputWaterGridCheckBox = new System.Windows.Forms.CheckBox();
            this.uxOutputDepthGridComboBox = new System.Windows.Forms.ComboBox();
            this.uxOutputWaterGridComboBox = new System.Windows.Forms.ComboBox();
            this.uxInputTabControl = new System.Windows.Forms.TabControl();
            this.uxBasicInputLayers = new System.Windows.Forms.TabPage();
            this.uxInputCrossSectionLineComboBox = new System.Windows.Forms.ComboBox();
            this.uxInputDemZUnitComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.uxInputDemGridComboBox = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.uxInputScenarioComboBox = new System.Windows.Forms.ComboBox();
            this.uxInputFldHazARPolygonComboBox = new System.Windows.Forms.ComboBox();
            this.uxInputInundationPolygonComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.uxInputDSStreamLineComboBox = new System.Windows.Forms.ComboBox();
            this.uxImportExternalLayers = new System.Windows.Forms.TabPage();
            this.label18 = new System.Windows.Forms.Label();
            this.uxImportDFIRMFloodHazardAreaBrowseButton = new System.Windows.Forms.Button();
            this.uxImportLayersGroupBox = new System.Windows.Forms.GroupBox();
            this.uxImportInundationBrowseButton = new System.Windows.Forms.Button();
            this.uxImportCrossSectionBrowseButton = new System.Windows.Forms.Button();
            this.uxFieldMappingGroupBox = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.uxFieldName4Label = new System.Windows.Forms.Label();
            this.uxFieldName3Label = new System.Windows.Forms.Label();
            this.uxFieldName2Label = new System.Windows.Forms.Label();
            this.uxFieldName1Label = new System.Windows.Forms.Label();
            this.uxImportXSStationingFieldComboBox = new System.Windows.Forms.ComboBox();
            this.uxImportXSIDFieldComboBox = new System.Windows.Forms.ComboBox();
            this.uxImportDurationFieldComboBox = new System.Windows.Forms.ComboBox();
            this.uxImportPeakTimeFieldComboBox = new System.Windows.Forms.ComboBox();
            this.uxImportArrivalTimeFieldComboBox = new System.Windows.Forms.ComboBox();
            this.uxImportWSEFieldComboBox = new System.Windows.Forms.ComboBox();
            this.uxImportRiverlineBrowseButton = new System.Windows.Forms.Button();
            this.uxImportLayerButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.uxImportCrossSectionLineComboBox = new System.Windows.Forms.ComboBox();
            this.uxImportRiverLineComboBox = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.uxImportInundationPolygonComboBox = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.uxScenarioGroupBox = new System.Windows.Forms.GroupBox();
            this.uxImportModelTypeTextBox = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.uxImportReservoirConditionComboBox = new System.Windows.Forms.ComboBox();
            this.uxImportEventDescriptionComboBox = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.uxImportReleaseTypeComboBox = new System.Windows.Forms.ComboBox();
            this.uxImportDFIRMFloodHazardLayerComboBox = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.uxImportDemGridComboBox = new System.Windows.Forms.ComboBox();
            this.uxImportDemZUnitComboBox = new System.Windows.Forms.ComboBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.uxOutputToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.uxStatusToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox2.SuspendLayout();
            this.uxInputAndOutputGroupBox.SuspendLayout();
            this.uxOutPutTabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.uxInputTabControl.SuspendLayout();
            this.uxBasicInputLayers.SuspendLayout();
            this.uxImportExternalLayers.SuspendLayout();
            this.uxImportLayersGroupBox.SuspendLayout();
            this.uxFieldMappingGroupBox.SuspendLayout();
            this.uxScenarioGroupBox.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtProjectLocation);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.txtProjectName);
            this.groupBox2.Location = new System.Drawing.Point(12, 1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(501, 60);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Project Information";
            // 
            // txtProjectLocation
            // 
            this.txtProjectLocation.Enabled = false;
            this.txtProjectLocation.Location = new System.Drawing.Point(102, 36);
            this.txtProjectLocation.Name = "txtProjectLocation";
            this.txtProjectLocation.Size = new System.Drawing.Size(380, 20);
            this.txtProjectLocation.TabIndex = 33;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(13, 38);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(84, 13);
            this.label14.TabIndex = 32;
            this.label14.Text = "Project Location";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(13, 17);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(71, 13);
            this.label13.TabIndex = 31;
            this.label13.Text = "Project Name";
            // 
            // txtProjectName
            // 
            this.txtProjectName.Enabled = false;
            this.txtProjectName.Location = new System.Drawing.Point(102, 14);
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Size = new System.Drawing.Size(380, 20);
            this.txtProjectName.TabIndex = 30;
            // 
            // uxInputAndOutputGroupBox
            // 
            this.uxInputAndOutputGroupBox.Controls.Add(this.uxOutPutTabControl);
            this.uxInputAndOutputGroupBox.Controls.Add(this.uxInputTabControl);
            this.uxInputAndOutputGroupBox.Location = new System.Drawing.Point(12, 61);
            this.uxInputAndOutputGroupBox.Name = "uxInputAndOutputGroupBox";
            this.uxInputAndOutputGroupBox.Size = new System.Drawing.Size(501, 666);
            this.uxInputAndOutputGroupBox.TabIndex = 28;
            this.uxInputAndOutputGroupBox.TabStop = false;
            // 
            // uxOutPutTabControl
            // 
            this.uxOutPutTabControl.Controls.Add(this.tabPage1);
            this.uxOutPutTabControl.Location = new System.Drawing.Point(8, 422);
            this.uxOutPutTabControl.Name = "uxOutPutTabControl";
            this.uxOutPutTabControl.SelectedIndex = 0;
            this.uxOutPutTabControl.Size = new System.Drawing.Size(484, 237);
            this.uxOutPutTabControl.TabIndex = 44;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.uxImportDistanceGridBrowseButton);
            this.tabPage1.Controls.Add(this.uxCreateRiskMapProducts);
            this.tabPage1.Controls.Add(this.uxImportFloodDurationGridBrowseButton);
            this.tabPage1.Controls.Add(this.uxImportFloodPeakTimeGridBrowseButton);
            this.tabPage1.Controls.Add(this.uxImportFloodVelocityGridBrowseButton);
            this.tabPage1.Controls.Add(this.uxImportFloodArrivalGridBrowseButton);
            this.tabPage1.Controls.Add(this.uxImportWaterDepthGridBrowseButton);
            this.tabPage1.Controls.Add(this.uxImportWaterSurfaceGridBrowseButton);
            this.tabPage1.Controls.Add(this.uxOutputResidualRiskPolygonCheckBox);
            this.tabPage1.Controls.Add(this.uxOutputDistanceGridCheckBox);
            this.tabPage1.Controls.Add(this.uxOutputDurationGridCheckBox);
            this.tabPage1.Controls.Add(this.uxOutputDistanceGridComboBox);
            this.tabPage1.Controls.Add(this.uxOutputDurationGridComboBox);
            this.tabPage1.Controls.Add(this.uxOutputPeakTimeGridCheckBox);
            this.tabPage1.Controls.Add(this.uxOutputVelocityGridCheckBox);
            this.tabPage1.Controls.Add(this.uxOutputPeakTimeGridComboBox);
            this.tabPage1.Controls.Add(this.uxOutputArrivalGridCheckBox);
            this.tabPage1.Controls.Add(this.uxOutputVelocityGridComboBox);
            this.tabPage1.Controls.Add(this.uxOutputDepthGridCheckBox);
            this.tabPage1.Controls.Add(this.uxOutputArrivalGridComboBox);
            this.tabPage1.Controls.Add(this.uxOutputWaterGridCheckBox);
            this.tabPage1.Controls.Add(this.uxOutputDepthGridComboBox);
            this.tabPage1.Controls.Add(this.uxOutputWaterGridComboBox);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(476, 211);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Risk MAP Datasets\\2D Model Import";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // uxImportDistanceGridBrowseButton
            // 
            this.uxImportDistanceGridBrowseButton.Image = ((System.Drawing.Image)(resources.GetObject("uxImportDistanceGridBrowseButton.Image")));
            this.uxImportDistanceGridBrowseButton.Location = new System.Drawing.Point(441, 140);
            this.uxImportDistanceGridBrowseButton.Name = "uxImportDistanceGridBrowseButton";
            this.uxImportDistanceGridBrowseButton.Size = new System.Drawing.Size(23, 20);
            this.uxImportDistanceGridBrowseButton.TabIndex = 60;
            this.uxImportDistanceGridBrowseButton.UseVisualStyleBackColor = true;
            this.uxImportDistanceGridBrowseButton.Click += new System.EventHandler(this.uxImportDistanceGridBrowseButton_Click);
            // 
            // uxCreateRiskMapProducts
            // 
            this.uxCreateRiskMapProducts.Image = ((System.Drawing.Image)(resources.GetObject("uxCreateRiskMapProducts.Image")));
            this.uxCreateRiskMapProducts.Location = new System.Drawing.Point(410, 165);
            this.uxCreateRiskMapProducts.Name = "uxCreateRiskMapProducts";
            this.uxCreateRiskMapProducts.Size = new System.Drawing.Size(54, 40);
            this.uxCreateRiskMapProducts.TabIndex = 30;
            this.uxCreateRiskMapProducts.Text = "Create";
            this.uxCreateRiskMapProducts.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.uxCreateRiskMapProducts.UseVisualStyleBackColor = false;
            this.uxCreateRiskMapProducts.Click += new System.EventHandler(this.uxCreateRiskMapProducts_Click);
            // 
            // uxImportFloodDurationGridBrowseButton
            // 
            this.uxImportFloodDurationGridBrowseButton.Image = ((System.Drawing.Image)(resources.GetObject("uxImportFloodDurationGridBrowseButton.Image")));
            this.uxImportFloodDurationGridBrowseButton.Location = new System.Drawing.Point(441, 117);
            this.uxImportFloodDurationGridBrowseButton.Name = "uxImportFloodDurationGridBrowseButton";
            this.uxImportFloodDurationGridBrowseButton.Size = new System.Drawing.Size(23, 20);
            this.uxImportFloodDurationGridBrowseButton.TabIndex = 59;
            this.uxImportFloodDurationGridBrowseButton.UseVisualStyleBackColor = true;
            this.uxImportFloodDurationGridBrowseButton.Click += new System.EventHandler(this.uxImportFloodDurationGridBrowseButton_Click);
            // 
            // uxImportFloodPeakTimeGridBrowseButton
            // 
            this.uxImportFloodPeakTimeGridBrowseButton.Image = ((System.Drawing.Image)(resources.GetObject("uxImportFloodPeakTimeGridBrowseButton.Image")));
            this.uxImportFloodPeakTimeGridBrowseButton.Location = new System.Drawing.Point(441, 93);
            this.uxImportFloodPeakTimeGridBrowseButton.Name = "uxImportFloodPeakTimeGridBrowseButton";
            this.uxImportFloodPeakTimeGridBrowseButton.Size = new System.Drawing.Size(23, 20);
            this.uxImportFloodPeakTimeGridBrowseButton.TabIndex = 58;
            this.uxImportFloodPeakTimeGridBrowseButton.UseVisualStyleBackColor = true;
            this.uxImportFloodPeakTimeGridBrowseButton.Click += new System.EventHandler(this.uxImportFloodPeakTimeGridBrowseButton_Click);
            // 
            // uxImportFloodVelocityGridBrowseButton
            // 
            this.uxImportFloodVelocityGridBrowseButton.Image = ((System.Drawing.Image)(resources.GetObject("uxImportFloodVelocityGridBrowseButton.Image")));
            this.uxImportFloodVelocityGridBrowseButton.Location = new System.Drawing.Point(441, 71);
            this.uxImportFloodVelocityGridBrowseButton.Name = "uxImportFloodVelocityGridBrowseButton";
            this.uxImportFloodVelocityGridBrowseButton.Size = new System.Drawing.Size(23, 20);
            this.uxImportFloodVelocityGridBrowseButton.TabIndex = 57;
            this.uxImportFloodVelocityGridBrowseButton.UseVisualStyleBackColor = true;
            this.uxImportFloodVelocityGridBrowseButton.Click += new System.EventHandler(this.uxImportFloodVelocityGridBrowseButton_Click);
            // 
            // uxImportFloodArrivalGridBrowseButton
            // 
            this.uxImportFloodArrivalGridBrowseButton.Image = ((System.Drawing.Image)(resources.GetObject("uxImportFloodArrivalGridBrowseButton.Image")));
            this.uxImportFloodArrivalGridBrowseButton.Location = new System.Drawing.Point(441, 49);
            this.uxImportFloodArrivalGridBrowseButton.Name = "uxImportFloodArrivalGridBrowseButton";
            this.uxImportFloodArrivalGridBrowseButton.Size = new System.Drawing.Size(23, 20);
            this.uxImportFloodArrivalGridBrowseButton.TabIndex = 56;
            this.uxImportFloodArrivalGridBrowseButton.UseVisualStyleBackColor = true;
            this.uxImportFloodArrivalGridBrowseButton.Click += new System.EventHandler(this.uxImportFloodArrivalGridBrowseButton_Click);
            // 
            // uxImportWaterDepthGridBrowseButton
            // 
            this.uxImportWaterDepthGridBrowseButton.Image = ((System.Drawing.Image)(resources.GetObject("uxImportWaterDepthGridBrowseButton.Image")));
            this.uxImportWaterDepthGridBrowseButton.Location = new System.Drawing.Point(441, 25);
            this.uxImportWaterDepthGridBrowseButton.Name = "uxImportWaterDepthGridBrowseButton";
            this.uxImportWaterDepthGridBrowseButton.Size = new System.Drawing.Size(23, 20);
            this.uxImportWaterDepthGridBrowseButton.TabIndex = 55;
            this.uxImportWaterDepthGridBrowseButton.UseVisualStyleBackColor = true;
            this.uxImportWaterDepthGridBrowseButton.Click += new System.EventHandler(this.uxImportWaterDepthGridBrowseButton_Click);
            // 
            // uxImportWaterSurfaceGridBrowseButton
            // 
            this.uxImportWaterSurfaceGridBrowseButton.Image = ((System.Drawing.Image)(resources.GetObject("uxImportWaterSurfaceGridBrowseButton.Image")));
            this.uxImportWaterSurfaceGridBrowseButton.Location = new System.Drawing.Point(441, 3);
            this.uxImportWaterSurfaceGridBrowseButton.Name = "uxImportWaterSurfaceGridBrowseButton";
            this.uxImportWaterSurfaceGridBrowseButton.Size = new System.Drawing.Size(23, 20);
            this.uxImportWaterSurfaceGridBrowseButton.TabIndex = 54;
            this.uxImportWaterSurfaceGridBrowseButton.UseVisualStyleBackColor = true;
            this.uxImportWaterSurfaceGridBrowseButton.Click += new System.EventHandler(this.uxImportWaterSurfaceGridBrowseButton_Click);
            // 
            // uxOutputResidualRiskPolygonCheckBox
            // 
            this.uxOutputResidualRiskPolygonCheckBox.AutoSize = true;
            this.uxOutputResidualRiskPolygonCheckBox.Location = new System.Drawing.Point(22, 161);
            this.uxOutputResidualRiskPolygonCheckBox.Name = "uxOutputResidualRiskPolygonCheckBox";
            this.uxOutputResidualRiskPolygonCheckBox.Size = new System.Drawing.Size(132, 17);
            this.uxOutputResidualRiskPolygonCheckBox.TabIndex = 32;
            this.uxOutputResidualRiskPolygonCheckBox.Text = "Residual Risk Polygon";
            this.uxOutputResidualRiskPolygonCheckBox.UseVisualStyleBackColor = true;
            this.uxOutputResidualRiskPolygonCheckBox.CheckedChanged += new System.EventHandler(this.uxOutputResidualRiskPolygonCheckBox_CheckedChanged);
            // 
            // uxOutputDistanceGridCheckBox
            // 
            this.uxOutputDistanceGridCheckBox.AutoSize = true;
            this.uxOutputDistanceGridCheckBox.Location = new System.Drawing.Point(22, 139);
            this.uxOutputDistanceGridCheckBox.Name = "uxOutputDistanceGridCheckBox";
            this.uxOutputDistanceGridCheckBox.Size = new System.Drawing.Size(90, 17);
            this.uxOutputDistanceGridCheckBox.TabIndex = 31;
            this.uxOutputDistanceGridCheckBox.Text = "Distance Grid";
            this.uxOutputDistanceGridCheckBox.UseVisualStyleBackColor = true;
            this.uxOutputDistanceGridCheckBox.CheckedChanged += new System.EventHandler(this.uxOutputDistanceGridCheckBox_CheckedChanged);
            // 
            // uxOutputDurationGridCheckBox
            // 
            this.uxOutputDurationGridCheckBox.AutoSize = true;
            this.uxOutputDurationGridCheckBox.Location = new System.Drawing.Point(22, 117);
            this.uxOutputDurationGridCheckBox.Name = "uxOutputDurationGridCheckBox";
            this.uxOutputDurationGridCheckBox.Size = new System.Drawing.Size(117, 17);
            this.uxOutputDurationGridCheckBox.TabIndex = 31;
            this.uxOutputDurationGridCheckBox.Text = "Flood Duration Grid";
            this.uxOutputDurationGridCheckBox.UseVisualStyleBackColor = true;
            this.uxOutputDurationGridCheckBox.CheckedChanged += new System.EventHandler(this.uxOutputDurationGridCheckBox_CheckedChanged);
            // 
            // uxOutputDistanceGridComboBox
            // 
            this.uxOutputDistanceGridComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxOutputDistanceGridComboBox.FormattingEnabled = true;
            this.uxOutputDistanceGridComboBox.Location = new System.Drawing.Point(186, 141);
            this.uxOutputDistanceGridComboBox.Name = "uxOutputDistanceGridComboBox";
            this.uxOutputDistanceGridComboBox.Size = new System.Drawing.Size(248, 21);
            this.uxOutputDistanceGridComboBox.TabIndex = 1;
            this.uxOutputDistanceGridComboBox.SelectedIndexChanged += new System.EventHandler(this.uxOutputDistanceGridComboBox_SelectedIndexChanged);
            // 
            // uxOutputDurationGridComboBox
            // 
            this.uxOutputDurationGridComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxOutputDurationGridComboBox.FormattingEnabled = true;
            this.uxOutputDurationGridComboBox.Location = new System.Drawing.Point(186, 118);
            this.uxOutputDurationGridComboBox.Name = "uxOutputDurationGridComboBox";
            this.uxOutputDurationGridComboBox.Size = new System.Drawing.Size(248, 21);
            this.uxOutputDurationGridComboBox.TabIndex = 1;
            this.uxOutputDurationGridComboBox.SelectedIndexChanged += new System.EventHandler(this.uxOutputDurationGridComboBox_SelectedIndexChanged);
            // 
            // uxOutputPeakTimeGridCheckBox
            // 
            this.uxOutputPeakTimeGridCheckBox.AutoSize = true;
            this.uxOutputPeakTimeGridCheckBox.Location = new System.Drawing.Point(22, 95);
            this.uxOutputPeakTimeGridCheckBox.Name = "uxOutputPeakTimeGridCheckBox";
            this.uxOutputPeakTimeGridCheckBox.Size = new System.Drawing.Size(128, 17);
            this.uxOutputPeakTimeGridCheckBox.TabIndex = 31;
            this.uxOutputPeakTimeGridCheckBox.Text = "Flood Peak Time Grid";
            this.uxOutputPeakTimeGridCheckBox.UseVisualStyleBackColor = true;
            this.uxOutputPeakTimeGridCheckBox.CheckedChanged += new System.EventHandler(this.uxOutputPeakTimeGridCheckBox_CheckedChanged);
            // 
            // uxOutputVelocityGridCheckBox
            // 
            this.uxOutputVelocityGridCheckBox.AutoSize = true;
            this.uxOutputVelocityGridCheckBox.Location = new System.Drawing.Point(22, 73);
            this.uxOutputVelocityGridCheckBox.Name = "uxOutputVelocityGridCheckBox";
            this.uxOutputVelocityGridCheckBox.Size = new System.Drawing.Size(114, 17);
            this.uxOutputVelocityGridCheckBox.TabIndex = 31;
            this.uxOutputVelocityGridCheckBox.Text = "Flood Velocity Grid";
            this.uxOutputVelocityGridCheckBox.UseVisualStyleBackColor = true;
            this.uxOutputVelocityGridCheckBox.CheckedChanged += new System.EventHandler(this.uxOutputVelocityGridCheckBox_CheckedChanged);
            // 
            // uxOutputPeakTimeGridComboBox
            // 
            this.uxOutputPeakTimeGridComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxOutputPeakTimeGridComboBox.FormattingEnabled = true;
            this.uxOutputPeakTimeGridComboBox.Location = new System.Drawing.Point(186, 95);
            this.uxOutputPeakTimeGridComboBox.Name = "uxOutputPeakTimeGridComboBox";
            this.uxOutputPeakTimeGridComboBox.Size = new System.Drawing.Size(248, 21);
            this.uxOutputPeakTimeGridComboBox.TabIndex = 1;
            this.uxOutputPeakTimeGridComboBox.SelectedIndexChanged += new System.EventHandler(this.uxOutputPeakTimeGridComboBox_SelectedIndexChanged);
            // 
            // uxOutputArrivalGridCheckBox
            // 
            this.uxOutputArrivalGridCheckBox.AutoSize = true;
            this.uxOutputArrivalGridCheckBox.Location = new System.Drawing.Point(22, 51);
            this.uxOutputArrivalGridCheckBox.Name = "uxOutputArrivalGridCheckBox";
            this.uxOutputArrivalGridCheckBox.Size = new System.Drawing.Size(106, 17);
            this.uxOutputArrivalGridCheckBox.TabIndex = 31;
            this.uxOutputArrivalGridCheckBox.Text = "Flood Arrival Grid";
            this.uxOutputArrivalGridCheckBox.UseVisualStyleBackColor = true;
            this.uxOutputArrivalGridCheckBox.CheckedChanged += new System.EventHandler(this.uxOutputArrivalGridCheckBox_CheckedChanged);
            // 
            // uxOutputVelocityGridComboBox
            // 
            this.uxOutputVelocityGridComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxOutputVelocityGridComboBox.FormattingEnabled = true;
            this.uxOutputVelocityGridComboBox.Location = new System.Drawing.Point(186, 72);
            this.uxOutputVelocityGridComboBox.Name = "uxOutputVelocityGridComboBox";
            this.uxOutputVelocityGridComboBox.Size = new System.Drawing.Size(248, 21);
            this.uxOutputVelocityGridComboBox.TabIndex = 1;
            this.uxOutputVelocityGridComboBox.SelectedIndexChanged += new System.EventHandler(this.uxOutputVelocityGridComboBox_SelectedIndexChanged);
            // 
            // uxOutputDepthGridCheckBox
            // 
            this.uxOutputDepthGridCheckBox.AutoSize = true;
            this.uxOutputDepthGridCheckBox.Location = new System.Drawing.Point(22, 29);
            this.uxOutputDepthGridCheckBox.Name = "uxOutputDepthGridCheckBox";
            this.uxOutputDepthGridCheckBox.Size = new System.Drawing.Size(109, 17);
            this.uxOutputDepthGridCheckBox.TabIndex = 31;
            this.uxOutputDepthGridCheckBox.Text = "Water Depth Grid";
            this.uxOutputDepthGridCheckBox.UseVisualStyleBackColor = true;
            this.uxOutputDepthGridCheckBox.CheckedChanged += new System.EventHandler(this.uxOutputDepthGridCheckBox_CheckedChanged);
            // 
            // uxOutputArrivalGridComboBox
            // 
            this.uxOutputArrivalGridComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxOutputArrivalGridComboBox.FormattingEnabled = true;
            this.uxOutputArrivalGridComboBox.Location = new System.Drawing.Point(186, 49);
            this.uxOutputArrivalGridComboBox.Name = "uxOutputArrivalGridComboBox";
            this.uxOutputArrivalGridComboBox.Size = new System.Drawing.Size(248, 21);
            this.uxOutputArrivalGridComboBox.TabIndex = 1;
            this.uxOutputArrivalGridComboBox.SelectedIndexChanged += new System.EventHandler(this.uxOutputArrivalGridComboBox_SelectedIndexChanged);
            // 
            // uxOutputWaterGridCheckBox
            // 
            this.uxOutputWaterGridCheckBox.AutoSize = true;
            this.uxOutputWaterGridCheckBox.Location = new System.Drawing.Point(22, 7);
            this.uxOutputWaterGridCheckBox.Name = "uxOutputWaterGridCheckBox";
            this.uxOutputWaterGridCheckBox.Size = new System.Drawing.Size(117, 17);
            this.uxOutputWaterGridCheckBox.TabIndex = 31;
            this.uxOutputWaterGridCheckBox.Text = "Water Surface Grid";
            this.uxOutputWaterGridCheckBox.UseVisualStyleBackColor = true;
            this.uxOutputWaterGridCheckBox.CheckedChanged += new System.EventHandler(this.uxOutputWaterGridCheckBox_CheckedChanged);
            // 
            // uxOutputDepthGridComboBox
            // 
            this.uxOutputDepthGridComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxOutputDepthGridComboBox.FormattingEnabled = true;
            this.uxOutputDepthGridComboBox.Location = new System.Drawing.Point(186, 26);
            this.uxOutputDepthGridComboBox.Name = "uxOutputDepthGridComboBox";
            this.uxOutputDepthGridComboBox.Size = new System.Drawing.Size(248, 21);
            this.uxOutputDepthGridComboBox.TabIndex = 1;
            this.uxOutputDepthGridComboBox.SelectedIndexChanged += new System.EventHandler(this.uxOutputDepthGridComboBox_SelectedIndexChanged);
            // 
            // uxOutputWaterGridComboBox
            // 
            this.uxOutputWaterGridComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxOutputWaterGridComboBox.FormattingEnabled = true;
            this.uxOutputWaterGridComboBox.Location = new System.Drawing.Point(186, 3);
            this.uxOutputWaterGridComboBox.Name = "uxOutputWaterGridComboBox";
            this.uxOutputWaterGridComboBox.Size = new System.Drawing.Size(248, 21);
            this.uxOutputWaterGridComboBox.TabIndex = 1;
            this.uxOutputWaterGridComboBox.SelectedIndexChanged += new System.EventHandler(this.uxOutputWaterGridComboBox_SelectedIndexChanged);
            // 
            // uxInputTabControl
            // 
            this.uxInputTabControl.Controls.Add(this.uxBasicInputLayers);
            this.uxInputTabControl.Controls.Add(this.uxImportExternalLayers);
            this.uxInputTabControl.Location = new System.Drawing.Point(8, 11);
            this.uxInputTabControl.Name = "uxInputTabControl";
            this.uxInputTabControl.SelectedIndex = 0;
            this.uxInputTabControl.Size = new System.Drawing.Size(484, 405);
            this.uxInputTabControl.TabIndex = 43;
            // 
            // uxBasicInputLayers
            // 
            this.uxBasicInputLayers.Controls.Add(this.uxInputCrossSectionLineComboBox);
            this.uxBasicInputLayers.Controls.Add(this.uxInputDemZUnitComboBox);
            this.uxBasicInputLayers.Controls.Add(this.label3);
            this.uxBasicInputLayers.Controls.Add(this.label6);
            this.uxBasicInputLayers.Controls.Add(this.label2);
            this.uxBasicInputLayers.Controls.Add(this.uxInputDemGridComboBox);
            this.uxBasicInputLayers.Controls.Add(this.label11);
            this.uxBasicInputLayers.Controls.Add(this.label5);
            this.uxBasicInputLayers.Controls.Add(this.uxInputScenarioComboBox);
            this.uxBasicInputLayers.Controls.Add(this.uxInputFldHazARPolygonComboBox);
            this.uxBasicInputLayers.Controls.Add(this.uxInputInundationPolygonComboBox);
            this.uxBasicInputLayers.Controls.Add(this.label4);
            this.uxBasicInputLayers.Controls.Add(this.uxInputDSStreamLineComboBox);
            this.uxBasicInputLayers.Location = new System.Drawing.Point(4, 22);
            this.uxBasicInputLayers.Name = "uxBasicInputLayers";
            this.uxBasicInputLayers.Padding = new System.Windows.Forms.Padding(3);
            this.uxBasicInputLayers.Size = new System.Drawing.Size(476, 379);
            this.uxBasicInputLayers.TabIndex = 0;
            this.uxBasicInputLayers.Text = "SMPDBK Data Inputs";
            this.uxBasicInputLayers.UseVisualStyleBackColor = true;
            // 
            // uxInputCrossSectionLineComboBox
            // 
            this.uxInputCrossSectionLineComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxInputCrossSectionLineComboBox.FormattingEnabled = true;
            this.uxInputCrossSectionLineComboBox.Location = new System.Drawing.Point(193, 51);
            this.uxInputCrossSectionLineComboBox.Name = "uxInputCrossSectionLineComboBox";
            this.uxInputCrossSectionLineComboBox.Size = new System.Drawing.Size(238, 21);
            this.uxInputCrossSectionLineComboBox.TabIndex = 22;
            this.uxInputCrossSectionLineComboBox.SelectedIndexChanged += new System.EventHandler(this.uxInputCrossSectionComboBox_SelectedIndexChanged);
            // 
            // uxInputDemZUnitComboBox
            // 
            this.uxInputDemZUnitComboBox.BackColor = System.Drawing.SystemColors.Window;
            this.uxInputDemZUnitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxInputDemZUnitComboBox.FormattingEnabled = true;
            this.uxInputDemZUnitComboBox.Items.AddRange(new object[] {
            "Meter",
            "Feet"});
            this.uxInputDemZUnitComboBox.Location = new System.Drawing.Point(337, 105);
            this.uxInputDemZUnitComboBox.Name = "uxInputDemZUnitComboBox";
            this.uxInputDemZUnitComboBox.Size = new System.Drawing.Size(94, 21);
            this.uxInputDemZUnitComboBox.TabIndex = 30;
            this.uxInputDemZUnitComboBox.SelectedIndexChanged += new System.EventHandler(this.uxInputDemZUnitComboBox_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(162, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "Downstream Cross Section Lines";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 136);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 13);
            this.label6.TabIndex = 25;
            this.label6.Text = "Scenario";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "Study Area DEM Layer";
            // 
            // uxInputDemGridComboBox
            // 
            this.uxInputDemGridComboBox.BackColor = System.Drawing.SystemColors.Window;
            this.uxInputDemGridComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxInputDemGridComboBox.FormattingEnabled = true;
            this.uxInputDemGridComboBox.Location = new System.Drawing.Point(193, 105);
            this.uxInputDemGridComboBox.Name = "uxInputDemGridComboBox";
            this.uxInputDemGridComboBox.Size = new System.Drawing.Size(138, 21);
            this.uxInputDemGridComboBox.TabIndex = 28;
            this.uxInputDemGridComboBox.SelectedIndexChanged += new System.EventHandler(this.uxInputDemGridComboBox_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(19, 162);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(136, 13);
            this.label11.TabIndex = 19;
            this.label11.Text = "DFIRM Flood Hazard Layer";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(98, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "Inundation Polygon";
            // 
            // uxInputScenarioComboBox
            // 
            this.uxInputScenarioComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxInputScenarioComboBox.FormattingEnabled = true;
            this.uxInputScenarioComboBox.Location = new System.Drawing.Point(193, 132);
            this.uxInputScenarioComboBox.Name = "uxInputScenarioComboBox";
            this.uxInputScenarioComboBox.Size = new System.Drawing.Size(238, 21);
            this.uxInputScenarioComboBox.TabIndex = 22;
            this.uxInputScenarioComboBox.SelectedIndexChanged += new System.EventHandler(this.uxInputScenarioComboBox_SelectedIndexChanged);
            // 
            // uxInputFldHazARPolygonComboBox
            // 
            this.uxInputFldHazARPolygonComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxInputFldHazARPolygonComboBox.FormattingEnabled = true;
            this.uxInputFldHazARPolygonComboBox.Location = new System.Drawing.Point(193, 159);
            this.uxInputFldHazARPolygonComboBox.Name = "uxInputFldHazARPolygonComboBox";
            this.uxInputFldHazARPolygonComboBox.Size = new System.Drawing.Size(238, 21);
            this.uxInputFldHazARPolygonComboBox.TabIndex = 22;
            this.uxInputFldHazARPolygonComboBox.SelectedIndexChanged += new System.EventHandler(this.uxInputInundationPolygonComboBox_SelectedIndexChanged);
            // 
            // uxInputInundationPolygonComboBox
            // 
            this.uxInputInundationPolygonComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxInputInundationPolygonComboBox.FormattingEnabled = true;
            this.uxInputInundationPolygonComboBox.Location = new System.Drawing.Point(193, 78);
            this.uxInputInundationPolygonComboBox.Name = "uxInputInundationPolygonComboBox";
            this.uxInputInundationPolygonComboBox.Size = new System.Drawing.Size(238, 21);
            this.uxInputInundationPolygonComboBox.TabIndex = 22;
            this.uxInputInundationPolygonComboBox.SelectedIndexChanged += new System.EventHandler(this.uxInputInundationPolygonComboBox_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(117, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Downstream River Line";
            // 
            // uxInputDSStreamLineComboBox
            // 
            this.uxInputDSStreamLineComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxInputDSStreamLineComboBox.FormattingEnabled = true;
            this.uxInputDSStreamLineComboBox.Location = new System.Drawing.Point(193, 24);
            this.uxInputDSStreamLineComboBox.Name = "uxInputDSStreamLineComboBox";
            this.uxInputDSStreamLineComboBox.Size = new System.Drawing.Size(238, 21);
            this.uxInputDSStreamLineComboBox.TabIndex = 16;
            this.uxInputDSStreamLineComboBox.SelectedIndexChanged += new System.EventHandler(this.uxInputDSStreamLineComboBox_SelectedIndexChanged);
            // 
            // uxImportExternalLayers
            // 
            this.uxImportExternalLayers.Controls.Add(this.label18);
            this.uxImportExternalLayers.Controls.Add(this.uxImportDFIRMFloodHazardAreaBrowseButton);
            this.uxImportExternalLayers.Controls.Add(this.uxImportLayersGroupBox);
            this.uxImportExternalLayers.Controls.Add(this.uxScenarioGroupBox);
            this.uxImportExternalLayers.Controls.Add(this.uxImportDFIRMFloodHazardLayerComboBox);
            this.uxImportExternalLayers.Controls.Add(this.label12);
            this.uxImportExternalLayers.Controls.Add(this.uxImportDemGridComboBox);
            this.uxImportExternalLayers.Controls.Add(this.uxImportDemZUnitComboBox);
            this.uxImportExternalLayers.Location = new System.Drawing.Point(4, 22);
            this.uxImportExternalLayers.Name = "uxImportExternalLayers";
            this.uxImportExternalLayers.Padding = new System.Windows.Forms.Padding(3);
            this.uxImportExternalLayers.Size = new System.Drawing.Size(476, 379);
            this.uxImportExternalLayers.TabIndex = 1;
            this.uxImportExternalLayers.Text = "Import External Layers";
            this.uxImportExternalLayers.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(19, 357);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(136, 13);
            this.label18.TabIndex = 59;
            this.label18.Text = "DFIRM Flood Hazard Layer";
            // 
            // uxImportDFIRMFloodHazardAreaBrowseButton
            // 
            this.uxImportDFIRMFloodHazardAreaBrowseButton.Image = ((System.Drawing.Image)(resources.GetObject("uxImportDFIRMFloodHazardAreaBrowseButton.Image")));
            this.uxImportDFIRMFloodHazardAreaBrowseButton.Location = new System.Drawing.Point(441, 355);
            this.uxImportDFIRMFloodHazardAreaBrowseButton.Name = "uxImportDFIRMFloodHazardAreaBrowseButton";
            this.uxImportDFIRMFloodHazardAreaBrowseButton.Size = new System.Drawing.Size(23, 20);
            this.uxImportDFIRMFloodHazardAreaBrowseButton.TabIndex = 54;
            this.uxImportDFIRMFloodHazardAreaBrowseButton.UseVisualStyleBackColor = true;
            this.uxImportDFIRMFloodHazardAreaBrowseButton.Click += new System.EventHandler(this.uxImportDFIRMFloodHazardAreaBrowseButton_Click);
            // 
            // uxImportLayersGroupBox
            // 
            this.uxImportLayersGroupBox.Controls.Add(this.uxImportInundationBrowseButton);
            this.uxImportLayersGroupBox.Controls.Add(this.uxImportCrossSectionBrowseButton);
            this.uxImportLayersGroupBox.Controls.Add(this.uxFieldMappingGroupBox);
            this.uxImportLayersGroupBox.Controls.Add(this.uxImportRiverlineBrowseButton);
            this.uxImportLayersGroupBox.Controls.Add(this.uxImportLayerButton);
            this.uxImportLayersGroupBox.Controls.Add(this.label1);
            this.uxImportLayersGroupBox.Controls.Add(this.uxImportCrossSectionLineComboBox);
            this.uxImportLayersGroupBox.Controls.Add(this.uxImportRiverLineComboBox);
            this.uxImportLayersGroupBox.Controls.Add(this.label7);
            this.uxImportLayersGroupBox.Controls.Add(this.uxImportInundationPolygonComboBox);
            this.uxImportLayersGroupBox.Controls.Add(this.label8);
            this.uxImportLayersGroupBox.Location = new System.Drawing.Point(2, 96);
            this.uxImportLayersGroupBox.Name = "uxImportLayersGroupBox";
            this.uxImportLayersGroupBox.Size = new System.Drawing.Size(469, 233);
            this.uxImportLayersGroupBox.TabIndex = 61;
            this.uxImportLayersGroupBox.TabStop = false;
            this.uxImportLayersGroupBox.Text = "Import layers (1D Model)";
            // 
            // uxImportInundationBrowseButton
            // 
            this.uxImportInundationBrowseButton.Image = ((System.Drawing.Image)(resources.GetObject("uxImportInundationBrowseButton.Image")));
            this.uxImportInundationBrowseButton.Location = new System.Drawing.Point(440, 32);
            this.uxImportInundationBrowseButton.Name = "uxImportInundationBrowseButton";
            this.uxImportInundationBrowseButton.Size = new System.Drawing.Size(23, 20);
            this.uxImportInundationBrowseButton.TabIndex = 55;
            this.uxImportInundationBrowseButton.UseVisualStyleBackColor = true;
            this.uxImportInundationBrowseButton.Click += new System.EventHandler(this.uxImportInundationBrowseButton_Click);
            // 
            // uxImportCrossSectionBrowseButton
            // 
            this.uxImportCrossSectionBrowseButton.Image = ((System.Drawing.Image)(resources.GetObject("uxImportCrossSectionBrowseButton.Image")));
            this.uxImportCrossSectionBrowseButton.Location = new System.Drawing.Point(440, 55);
            this.uxImportCrossSectionBrowseButton.Name = "uxImportCrossSectionBrowseButton";
            this.uxImportCrossSectionBrowseButton.Size = new System.Drawing.Size(23, 20);
            this.uxImportCrossSectionBrowseButton.TabIndex = 54;
            this.uxImportCrossSectionBrowseButton.UseVisualStyleBackColor = true;
            this.uxImportCrossSectionBrowseButton.Click += new System.EventHandler(this.uxImportCrossSectionBrowseButton_Click);
            // 
            // uxFieldMappingGroupBox
            // 
            this.uxFieldMappingGroupBox.Controls.Add(this.label10);
            this.uxFieldMappingGroupBox.Controls.Add(this.label9);
            this.uxFieldMappingGroupBox.Controls.Add(this.uxFieldName4Label);
            this.uxFieldMappingGroupBox.Controls.Add(this.uxFieldName3Label);
            this.uxFieldMappingGroupBox.Controls.Add(this.uxFieldName2Label);
            this.uxFieldMappingGroupBox.Controls.Add(this.uxFieldName1Label);
            this.uxFieldMappingGroupBox.Controls.Add(this.uxImportXSStationingFieldComboBox);
            this.uxFieldMappingGroupBox.Controls.Add(this.uxImportXSIDFieldComboBox);
            this.uxFieldMappingGroupBox.Controls.Add(this.uxImportDurationFieldComboBox);
            this.uxFieldMappingGroupBox.Controls.Add(this.uxImportPeakTimeFieldComboBox);
            this.uxFieldMappingGroupBox.Controls.Add(this.uxImportArrivalTimeFieldComboBox);
            this.uxFieldMappingGroupBox.Controls.Add(this.uxImportWSEFieldComboBox);
            this.uxFieldMappingGroupBox.Location = new System.Drawing.Point(18, 81);
            this.uxFieldMappingGroupBox.Name = "uxFieldMappingGroupBox";
            this.uxFieldMappingGroupBox.Size = new System.Drawing.Size(386, 146);
            this.uxFieldMappingGroupBox.TabIndex = 44;
            this.uxFieldMappingGroupBox.TabStop = false;
            this.uxFieldMappingGroupBox.Text = "Cross Section Field Mapping";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 124);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(147, 13);
            this.label10.TabIndex = 32;
            this.label10.Text = "XS Distance from Dam (Miles)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 104);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 13);
            this.label9.TabIndex = 32;
            this.label9.Text = "XS ID";
            // 
            // uxFieldName4Label
            // 
            this.uxFieldName4Label.AutoSize = true;
            this.uxFieldName4Label.Location = new System.Drawing.Point(6, 82);
            this.uxFieldName4Label.Name = "uxFieldName4Label";
            this.uxFieldName4Label.Size = new System.Drawing.Size(108, 13);
            this.uxFieldName4Label.TabIndex = 32;
            this.uxFieldName4Label.Text = "Flood Duration (Hour)";
            // 
            // uxFieldName3Label
            // 
            this.uxFieldName3Label.AutoSize = true;
            this.uxFieldName3Label.Location = new System.Drawing.Point(6, 60);
            this.uxFieldName3Label.Name = "uxFieldName3Label";
            this.uxFieldName3Label.Size = new System.Drawing.Size(119, 13);
            this.uxFieldName3Label.TabIndex = 31;
            this.uxFieldName3Label.Text = "Flood Peak Time (Hour)";
            // 
            // uxFieldName2Label
            // 
            this.uxFieldName2Label.AutoSize = true;
            this.uxFieldName2Label.Location = new System.Drawing.Point(6, 38);
            this.uxFieldName2Label.Name = "uxFieldName2Label";
            this.uxFieldName2Label.Size = new System.Drawing.Size(123, 13);
            this.uxFieldName2Label.TabIndex = 31;
            this.uxFieldName2Label.Text = "Flood Arrival Time (Hour)";
            // 
            // uxFieldName1Label
            // 
            this.uxFieldName1Label.AutoSize = true;
            this.uxFieldName1Label.Location = new System.Drawing.Point(6, 17);
            this.uxFieldName1Label.Name = "uxFieldName1Label";
            this.uxFieldName1Label.Size = new System.Drawing.Size(153, 13);
            this.uxFieldName1Label.TabIndex = 31;
            this.uxFieldName1Label.Text = "Water Surface Elevation (Feet)";
            // 
            // uxImportXSStationingFieldComboBox
            // 
            this.uxImportXSStationingFieldComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxImportXSStationingFieldComboBox.FormattingEnabled = true;
            this.uxImportXSStationingFieldComboBox.Location = new System.Drawing.Point(167, 123);
            this.uxImportXSStationingFieldComboBox.Name = "uxImportXSStationingFieldComboBox";
            this.uxImportXSStationingFieldComboBox.Size = new System.Drawing.Size(210, 21);
            this.uxImportXSStationingFieldComboBox.TabIndex = 22;
            this.uxImportXSStationingFieldComboBox.SelectedIndexChanged += new System.EventHandler(this.uxImportXSStationingFieldComboBox_SelectedIndexChanged);
            // 
            // uxImportXSIDFieldComboBox
            // 
            this.uxImportXSIDFieldComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxImportXSIDFieldComboBox.FormattingEnabled = true;
            this.uxImportXSIDFieldComboBox.Location = new System.Drawing.Point(167, 101);
            this.uxImportXSIDFieldComboBox.Name = "uxImportXSIDFieldComboBox";
            this.uxImportXSIDFieldComboBox.Size = new System.Drawing.Size(210, 21);
            this.uxImportXSIDFieldComboBox.TabIndex = 22;
            this.uxImportXSIDFieldComboBox.SelectedIndexChanged += new System.EventHandler(this.uxImportXSIDFieldComboBox_SelectedIndexChanged);
            // 
            // uxImportDurationFieldComboBox
            // 
            this.uxImportDurationFieldComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxImportDurationFieldComboBox.FormattingEnabled = true;
            this.uxImportDurationFieldComboBox.Location = new System.Drawing.Point(167, 79);
            this.uxImportDurationFieldComboBox.Name = "uxImportDurationFieldComboBox";
            this.uxImportDurationFieldComboBox.Size = new System.Drawing.Size(210, 21);
            this.uxImportDurationFieldComboBox.TabIndex = 22;
            this.uxImportDurationFieldComboBox.SelectedIndexChanged += new System.EventHandler(this.uxImportDurationFieldComboBox_SelectedIndexChanged);
            // 
            // uxImportPeakTimeFieldComboBox
            // 
            this.uxImportPeakTimeFieldComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxImportPeakTimeFieldComboBox.FormattingEnabled = true;
            this.uxImportPeakTimeFieldComboBox.Location = new System.Drawing.Point(167, 57);
            this.uxImportPeakTimeFieldComboBox.Name = "uxImportPeakTimeFieldComboBox";
            this.uxImportPeakTimeFieldComboBox.Size = new System.Drawing.Size(210, 21);
            this.uxImportPeakTimeFieldComboBox.TabIndex = 22;
            this.uxImportPeakTimeFieldComboBox.SelectedIndexChanged += new System.EventHandler(this.uxImportPeakTimeFieldComboBox_SelectedIndexChanged);
            // 
            // uxImportArrivalTimeFieldComboBox
            // 
            this.uxImportArrivalTimeFieldComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxImportArrivalTimeFieldComboBox.FormattingEnabled = true;
            this.uxImportArrivalTimeFieldComboBox.Location = new System.Drawing.Point(167, 35);
            this.uxImportArrivalTimeFieldComboBox.Name = "uxImportArrivalTimeFieldComboBox";
            this.uxImportArrivalTimeFieldComboBox.Size = new System.Drawing.Size(210, 21);
            this.uxImportArrivalTimeFieldComboBox.TabIndex = 22;
            this.uxImportArrivalTimeFieldComboBox.SelectedIndexChanged += new System.EventHandler(this.uxImportArrivalTimeFieldComboBox_SelectedIndexChanged);
            // 
            // uxImportWSEFieldComboBox
            // 
            this.uxImportWSEFieldComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxImportWSEFieldComboBox.FormattingEnabled = true;
            this.uxImportWSEFieldComboBox.Location = new System.Drawing.Point(167, 13);
            this.uxImportWSEFieldComboBox.Name = "uxImportWSEFieldComboBox";
            this.uxImportWSEFieldComboBox.Size = new System.Drawing.Size(210, 21);
            this.uxImportWSEFieldComboBox.TabIndex = 22;
            this.uxImportWSEFieldComboBox.SelectedIndexChanged += new System.EventHandler(this.uxImportWSEFieldComboBox_SelectedIndexChanged);
            // 
            // uxImportRiverlineBrowseButton
            // 
            this.uxImportRiverlineBrowseButton.Image = ((System.Drawing.Image)(resources.GetObject("uxImportRiverlineBrowseButton.Image")));
            this.uxImportRiverlineBrowseButton.Location = new System.Drawing.Point(440, 9);
            this.uxImportRiverlineBrowseButton.Name = "uxImportRiverlineBrowseButton";
            this.uxImportRiverlineBrowseButton.Size = new System.Drawing.Size(23, 20);
            this.uxImportRiverlineBrowseButton.TabIndex = 53;
            this.uxImportRiverlineBrowseButton.UseVisualStyleBackColor = true;
            this.uxImportRiverlineBrowseButton.Click += new System.EventHandler(this.uxImportRiverlineBrowseButton_Click);
            // 
            // uxImportLayerButton
            // 
            this.uxImportLayerButton.Image = ((System.Drawing.Image)(resources.GetObject("uxImportLayerButton.Image")));
            this.uxImportLayerButton.Location = new System.Drawing.Point(410, 182);
            this.uxImportLayerButton.Name = "uxImportLayerButton";
            this.uxImportLayerButton.Size = new System.Drawing.Size(53, 43);
            this.uxImportLayerButton.TabIndex = 52;
            this.uxImportLayerButton.Text = "Import";
            this.uxImportLayerButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.uxImportLayerButton.UseVisualStyleBackColor = true;
            this.uxImportLayerButton.Click += new System.EventHandler(this.uxImportLayerButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 13);
            this.label1.TabIndex = 46;
            this.label1.Text = "Downstrem River Line";
            // 
            // uxImportCrossSectionLineComboBox
            // 
            this.uxImportCrossSectionLineComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxImportCrossSectionLineComboBox.FormattingEnabled = true;
            this.uxImportCrossSectionLineComboBox.Location = new System.Drawing.Point(185, 57);
            this.uxImportCrossSectionLineComboBox.Name = "uxImportCrossSectionLineComboBox";
            this.uxImportCrossSectionLineComboBox.Size = new System.Drawing.Size(248, 21);
            this.uxImportCrossSectionLineComboBox.TabIndex = 50;
            this.uxImportCrossSectionLineComboBox.SelectedIndexChanged += new System.EventHandler(this.uxImportCrossSectionLineComboBox_SelectedIndexChanged);
            // 
            // uxImportRiverLineComboBox
            // 
            this.uxImportRiverLineComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxImportRiverLineComboBox.FormattingEnabled = true;
            this.uxImportRiverLineComboBox.Location = new System.Drawing.Point(185, 11);
            this.uxImportRiverLineComboBox.Name = "uxImportRiverLineComboBox";
            this.uxImportRiverLineComboBox.Size = new System.Drawing.Size(248, 21);
            this.uxImportRiverLineComboBox.TabIndex = 47;
            this.uxImportRiverLineComboBox.SelectedIndexChanged += new System.EventHandler(this.uxImportRiverLineComboBox_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 60);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(162, 13);
            this.label7.TabIndex = 49;
            this.label7.Text = "Downstream Cross Section Lines";
            // 
            // uxImportInundationPolygonComboBox
            // 
            this.uxImportInundationPolygonComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxImportInundationPolygonComboBox.FormattingEnabled = true;
            this.uxImportInundationPolygonComboBox.Location = new System.Drawing.Point(185, 34);
            this.uxImportInundationPolygonComboBox.Name = "uxImportInundationPolygonComboBox";
            this.uxImportInundationPolygonComboBox.Size = new System.Drawing.Size(248, 21);
            this.uxImportInundationPolygonComboBox.TabIndex = 51;
            this.uxImportInundationPolygonComboBox.SelectedIndexChanged += new System.EventHandler(this.uxImportInundationPolygonComboBox_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 39);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(98, 13);
            this.label8.TabIndex = 48;
            this.label8.Text = "Inundation Polygon";
            // 
            // uxScenarioGroupBox
            // 
            this.uxScenarioGroupBox.Controls.Add(this.uxImportModelTypeTextBox);
            this.uxScenarioGroupBox.Controls.Add(this.label15);
            this.uxScenarioGroupBox.Controls.Add(this.label20);
            this.uxScenarioGroupBox.Controls.Add(this.uxImportReservoirConditionComboBox);
            this.uxScenarioGroupBox.Controls.Add(this.uxImportEventDescriptionComboBox);
            this.uxScenarioGroupBox.Controls.Add(this.label19);
            this.uxScenarioGroupBox.Controls.Add(this.label16);
            this.uxScenarioGroupBox.Controls.Add(this.uxImportReleaseTypeComboBox);
            this.uxScenarioGroupBox.Location = new System.Drawing.Point(4, 8);
            this.uxScenarioGroupBox.Name = "uxScenarioGroupBox";
            this.uxScenarioGroupBox.Size = new System.Drawing.Size(467, 82);
            this.uxScenarioGroupBox.TabIndex = 59;
            this.uxScenarioGroupBox.TabStop = false;
            this.uxScenarioGroupBox.Text = "Scenario";
            // 
            // uxImportModelTypeTextBox
            // 
            this.uxImportModelTypeTextBox.Location = new System.Drawing.Point(86, 13);
            this.uxImportModelTypeTextBox.Name = "uxImportModelTypeTextBox";
            this.uxImportModelTypeTextBox.Size = new System.Drawing.Size(344, 20);
            this.uxImportModelTypeTextBox.TabIndex = 59;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(18, 16);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(63, 13);
            this.label15.TabIndex = 58;
            this.label15.Text = "Model Type";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(165, 38);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(91, 13);
            this.label20.TabIndex = 52;
            this.label20.Text = "Event Description";
            // 
            // uxImportReservoirConditionComboBox
            // 
            this.uxImportReservoirConditionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxImportReservoirConditionComboBox.FormattingEnabled = true;
            this.uxImportReservoirConditionComboBox.Items.AddRange(new object[] {
            "Full Pool",
            "Normal Pool",
            "Auxiliary Spillway",
            "Primary Spillway"});
            this.uxImportReservoirConditionComboBox.Location = new System.Drawing.Point(308, 55);
            this.uxImportReservoirConditionComboBox.Name = "uxImportReservoirConditionComboBox";
            this.uxImportReservoirConditionComboBox.Size = new System.Drawing.Size(120, 21);
            this.uxImportReservoirConditionComboBox.TabIndex = 57;
            this.uxImportReservoirConditionComboBox.SelectedIndexChanged += new System.EventHandler(this.uxImportReservoirConditionComboBox_SelectedIndexChanged);
            // 
            // uxImportEventDescriptionComboBox
            // 
            this.uxImportEventDescriptionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxImportEventDescriptionComboBox.FormattingEnabled = true;
            this.uxImportEventDescriptionComboBox.Items.AddRange(new object[] {
            "Sunny Day"});
            this.uxImportEventDescriptionComboBox.Location = new System.Drawing.Point(165, 55);
            this.uxImportEventDescriptionComboBox.Name = "uxImportEventDescriptionComboBox";
            this.uxImportEventDescriptionComboBox.Size = new System.Drawing.Size(120, 21);
            this.uxImportEventDescriptionComboBox.TabIndex = 53;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(308, 40);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(99, 13);
            this.label19.TabIndex = 56;
            this.label19.Text = "Reservoir Condition";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(18, 38);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(73, 13);
            this.label16.TabIndex = 54;
            this.label16.Text = "Release Type";
            // 
            // uxImportReleaseTypeComboBox
            // 
            this.uxImportReleaseTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxImportReleaseTypeComboBox.FormattingEnabled = true;
            this.uxImportReleaseTypeComboBox.Items.AddRange(new object[] {
            "Piping",
            "Overtop"});
            this.uxImportReleaseTypeComboBox.Location = new System.Drawing.Point(18, 55);
            this.uxImportReleaseTypeComboBox.Name = "uxImportReleaseTypeComboBox";
            this.uxImportReleaseTypeComboBox.Size = new System.Drawing.Size(120, 21);
            this.uxImportReleaseTypeComboBox.TabIndex = 55;
            this.uxImportReleaseTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.uxImportReleaseTypeComboBox_SelectedIndexChanged);
            // 
            // uxImportDFIRMFloodHazardLayerComboBox
            // 
            this.uxImportDFIRMFloodHazardLayerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxImportDFIRMFloodHazardLayerComboBox.FormattingEnabled = true;
            this.uxImportDFIRMFloodHazardLayerComboBox.Location = new System.Drawing.Point(186, 354);
            this.uxImportDFIRMFloodHazardLayerComboBox.Name = "uxImportDFIRMFloodHazardLayerComboBox";
            this.uxImportDFIRMFloodHazardLayerComboBox.Size = new System.Drawing.Size(248, 21);
            this.uxImportDFIRMFloodHazardLayerComboBox.TabIndex = 60;
            this.uxImportDFIRMFloodHazardLayerComboBox.SelectedIndexChanged += new System.EventHandler(this.uxImportDFIRMFloodHazardLayerComboBox_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(19, 335);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(115, 13);
            this.label12.TabIndex = 56;
            this.label12.Text = "Study Area DEM Layer";
            // 
            // uxImportDemGridComboBox
            // 
            this.uxImportDemGridComboBox.BackColor = System.Drawing.SystemColors.Window;
            this.uxImportDemGridComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxImportDemGridComboBox.FormattingEnabled = true;
            this.uxImportDemGridComboBox.Location = new System.Drawing.Point(186, 331);
            this.uxImportDemGridComboBox.Name = "uxImportDemGridComboBox";
            this.uxImportDemGridComboBox.Size = new System.Drawing.Size(138, 21);
            this.uxImportDemGridComboBox.TabIndex = 57;
            this.uxImportDemGridComboBox.SelectedIndexChanged += new System.EventHandler(this.uxImportDemGridComboBox_SelectedIndexChanged);
            // 
            // uxImportDemZUnitComboBox
            // 
            this.uxImportDemZUnitComboBox.BackColor = System.Drawing.SystemColors.Window;
            this.uxImportDemZUnitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxImportDemZUnitComboBox.FormattingEnabled = true;
            this.uxImportDemZUnitComboBox.Items.AddRange(new object[] {
            "Meter",
            "Feet"});
            this.uxImportDemZUnitComboBox.Location = new System.Drawing.Point(333, 331);
            this.uxImportDemZUnitComboBox.Name = "uxImportDemZUnitComboBox";
            this.uxImportDemZUnitComboBox.Size = new System.Drawing.Size(101, 21);
            this.uxImportDemZUnitComboBox.TabIndex = 58;
            this.uxImportDemZUnitComboBox.SelectedIndexChanged += new System.EventHandler(this.uxImportDemZUnitComboBox_SelectedIndexChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxOutputToolStripProgressBar,
            this.toolStripStatusLabel1,
            this.uxStatusToolStripStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 730);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(519, 22);
            this.statusStrip1.TabIndex = 32;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // uxOutputToolStripProgressBar
            // 
            this.uxOutputToolStripProgressBar.Name = "uxOutputToolStripProgressBar";
            this.uxOutputToolStripProgressBar.Size = new System.Drawing.Size(100, 16);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // uxStatusToolStripStatusLabel
            // 
            this.uxStatusToolStripStatusLabel.Name = "uxStatusToolStripStatusLabel";
            this.uxStatusToolStripStatusLabel.Size = new System.Drawing.Size(16, 17);
            this.uxStatusToolStripStatusLabel.Text = "...";
            // 
            // RiskMapWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 752);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.uxInputAndOutputGroupBox);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = FORM_NAME;
            this.ShowIcon = false;
            this.Text = "Risk MAP";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.uxInputAndOutputGroupBox.ResumeLayout(false);
            this.uxOutPutTabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.uxInputTabControl.ResumeLayout(false);
            this.uxBasicInputLayers.ResumeLayout(false);
            this.uxBasicInputLayers.PerformLayout();
            this.uxImportExternalLayers.ResumeLayout(false);
            this.uxImportExternalLayers.PerformLayout();
            this.uxImportLayersGroupBox.ResumeLayout(false);
            this.uxImportLayersGroupBox.PerformLayout();
            this.uxFieldMappingGroupBox.ResumeLayout(false);
            this.uxFieldMappingGroupBox.PerformLayout();
            this.uxScenarioGroupBox.ResumeLayout(false);
            this.uxScenarioGroupBox.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.TextBox txtProjectLocation;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.TextBox txtProjectName;
        private System.Windows.Forms.GroupBox uxInputAndOutputGroupBox;
        private System.Windows.Forms.Button uxCreateRiskMapProducts;
        private System.Windows.Forms.TabControl uxOutPutTabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ComboBox uxOutputDurationGridComboBox;
        private System.Windows.Forms.ComboBox uxOutputPeakTimeGridComboBox;
        private System.Windows.Forms.ComboBox uxOutputVelocityGridComboBox;
        private System.Windows.Forms.ComboBox uxOutputArrivalGridComboBox;
        private System.Windows.Forms.ComboBox uxOutputDepthGridComboBox;
        private System.Windows.Forms.ComboBox uxOutputWaterGridComboBox;
        private System.Windows.Forms.CheckBox uxOutputDurationGridCheckBox;
        private System.Windows.Forms.CheckBox uxOutputPeakTimeGridCheckBox;
        private System.Windows.Forms.CheckBox uxOutputVelocityGridCheckBox;
        private System.Windows.Forms.CheckBox uxOutputArrivalGridCheckBox;
        private System.Windows.Forms.CheckBox uxOutputDepthGridCheckBox;
        private System.Windows.Forms.CheckBox uxOutputWaterGridCheckBox;
        private System.Windows.Forms.CheckBox uxOutputDistanceGridCheckBox;
        private System.Windows.Forms.ComboBox uxOutputDistanceGridComboBox;
        public System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.ToolStripProgressBar uxOutputToolStripProgressBar;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.TabControl uxInputTabControl;
        private System.Windows.Forms.TabPage uxBasicInputLayers;
        public System.Windows.Forms.ComboBox uxInputCrossSectionLineComboBox;
        private System.Windows.Forms.ComboBox uxInputDemZUnitComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox uxInputDemGridComboBox;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.ComboBox uxInputScenarioComboBox;
        public System.Windows.Forms.ComboBox uxInputInundationPolygonComboBox;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox uxInputDSStreamLineComboBox;
        private System.Windows.Forms.TabPage uxImportExternalLayers;
        private System.Windows.Forms.GroupBox uxImportLayersGroupBox;
        private System.Windows.Forms.Button uxImportLayerButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox uxFieldMappingGroupBox;
        private System.Windows.Forms.Label uxFieldName4Label;
        private System.Windows.Forms.Label uxFieldName3Label;
        private System.Windows.Forms.Label uxFieldName2Label;
        private System.Windows.Forms.Label uxFieldName1Label;
        public System.Windows.Forms.ComboBox uxImportDurationFieldComboBox;
        public System.Windows.Forms.ComboBox uxImportPeakTimeFieldComboBox;
        public System.Windows.Forms.ComboBox uxImportArrivalTimeFieldComboBox;
        public System.Windows.Forms.ComboBox uxImportWSEFieldComboBox;
        public System.Windows.Forms.ComboBox uxImportCrossSectionLineComboBox;
        public System.Windows.Forms.ComboBox uxImportRiverLineComboBox;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.ComboBox uxImportInundationPolygonComboBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox uxScenarioGroupBox;
        private System.Windows.Forms.ComboBox uxImportReservoirConditionComboBox;
        private System.Windows.Forms.ComboBox uxImportEventDescriptionComboBox;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox uxImportReleaseTypeComboBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.ComboBox uxImportXSStationingFieldComboBox;
        public System.Windows.Forms.ComboBox uxImportXSIDFieldComboBox;
        private System.Windows.Forms.Button uxImportInundationBrowseButton;
        private System.Windows.Forms.Button uxImportCrossSectionBrowseButton;
        private System.Windows.Forms.Button uxImportRiverlineBrowseButton;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.ComboBox uxInputFldHazARPolygonComboBox;
        private System.Windows.Forms.CheckBox uxOutputResidualRiskPolygonCheckBox;
        private System.Windows.Forms.ToolStripStatusLabel uxStatusToolStripStatusLabel;
        private System.Windows.Forms.Button uxImportDistanceGridBrowseButton;
        private System.Windows.Forms.Button uxImportFloodDurationGridBrowseButton;
        private System.Windows.Forms.Button uxImportFloodPeakTimeGridBrowseButton;
        private System.Windows.Forms.Button uxImportFloodVelocityGridBrowseButton;
        private System.Windows.Forms.Button uxImportFloodArrivalGridBrowseButton;
        private System.Windows.Forms.Button uxImportWaterDepthGridBrowseButton;
        private System.Windows.Forms.Button uxImportWaterSurfaceGridBrowseButton;
        private System.Windows.Forms.ComboBox uxImportDemZUnitComboBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox uxImportDemGridComboBox;
        private System.Windows.Forms.Label label18;
        public System.Windows.Forms.ComboBox uxImportDFIRMFloodHazardLayerComboBox;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button uxImportDFIRMFloodHazardAreaBrowseButton;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox uxImportModelTypeTextBox;
    }
}
