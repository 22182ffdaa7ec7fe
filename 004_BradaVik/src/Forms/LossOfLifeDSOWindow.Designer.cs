using BradaVik.Properties;

namespace BradaVik.Forms
{
    partial class LossOfLifeDSOWindow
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
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LossOfLifeDSOWindow));
            this.groupBoxMethod = new System.Windows.Forms.GroupBox();
            this.comboBoxLOLMethod = new System.Windows.Forms.ComboBox();
            this.groupBoxWarning = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.labelWarningInitiate14 = new System.Windows.Forms.Label();
            this.labelWarningInitiate13 = new System.Windows.Forms.Label();
            this.labelWarningInitiate9 = new System.Windows.Forms.Label();
            this.textBoxWarningInitiationTimeNight = new System.Windows.Forms.TextBox();
            this.textBoxWarningInitiationTimeDay = new System.Windows.Forms.TextBox();
            this.labelWarningInitiate1 = new System.Windows.Forms.Label();
            this.buttonOverrideWarninDefault = new System.Windows.Forms.Button();
            this.labelWarningInitiate15 = new System.Windows.Forms.Label();
            this.comboBoxFailurePeriod = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxObservers = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxAreaDrainage = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxTypeOfDam = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBoxData = new System.Windows.Forms.GroupBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBoxNighttimePopulationFieldName = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBoxDayPopulationField = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBoxBuildingLayer = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnCalculateLossOfLifeDSO = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBoxCauseOfFaliure = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnIdentifySeverityUnderstoodPointNight = new System.Windows.Forms.Button();
            this.btnIdentifySeverityUnderstoodPointDay = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textboxLowSeverityDesc = new System.Windows.Forms.TextBox();
            this.textboxMedSeverityDesc = new System.Windows.Forms.TextBox();
            this.textboxHighSeverityDesc = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.btnIdentifySeverityCategoryLow = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.btnIdentifySeverityCategoryHigh = new System.Windows.Forms.Button();
            this.statusStripLOL = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBarLOL = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabelLOL = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTipRefresh = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxMethod.SuspendLayout();
            this.groupBoxWarning.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBoxData.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.statusStripLOL.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxMethod
            // 
            this.groupBoxMethod.Controls.Add(this.comboBoxLOLMethod);
            this.groupBoxMethod.Location = new System.Drawing.Point(7, 6);
            this.groupBoxMethod.Name = "groupBoxMethod";
            this.groupBoxMethod.Size = new System.Drawing.Size(453, 42);
            this.groupBoxMethod.TabIndex = 44;
            this.groupBoxMethod.TabStop = false;
            this.groupBoxMethod.Text = "1. Methodology";
            // 
            // comboBoxLOLMethod
            // 
            this.comboBoxLOLMethod.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.comboBoxLOLMethod.FormattingEnabled = true;
            this.comboBoxLOLMethod.Items.AddRange(new object[] {
            "DSO Procedure (DHS 2011)",
            "Brown and Graham Method, 1988"});
            this.comboBoxLOLMethod.Location = new System.Drawing.Point(14, 15);
            this.comboBoxLOLMethod.Name = "comboBoxLOLMethod";
            this.comboBoxLOLMethod.Size = new System.Drawing.Size(426, 21);
            this.comboBoxLOLMethod.TabIndex = 35;
            this.comboBoxLOLMethod.Text = "DSO Procedure (DHS 2011)";
            this.toolTipRefresh.SetToolTip(this.comboBoxLOLMethod, "Select methodology procedure from drop-down list");
            this.comboBoxLOLMethod.SelectedIndexChanged += new System.EventHandler(this.comboBoxLOLMethod_SelectedIndexChanged);
            // 
            // groupBoxWarning
            // 
            this.groupBoxWarning.Controls.Add(this.groupBox4);
            this.groupBoxWarning.Controls.Add(this.comboBoxFailurePeriod);
            this.groupBoxWarning.Controls.Add(this.label1);
            this.groupBoxWarning.Controls.Add(this.comboBoxObservers);
            this.groupBoxWarning.Controls.Add(this.label3);
            this.groupBoxWarning.Controls.Add(this.comboBoxAreaDrainage);
            this.groupBoxWarning.Controls.Add(this.label2);
            this.groupBoxWarning.Controls.Add(this.comboBoxTypeOfDam);
            this.groupBoxWarning.Controls.Add(this.label16);
            this.groupBoxWarning.Location = new System.Drawing.Point(7, 236);
            this.groupBoxWarning.Name = "groupBoxWarning";
            this.groupBoxWarning.Size = new System.Drawing.Size(453, 184);
            this.groupBoxWarning.TabIndex = 43;
            this.groupBoxWarning.TabStop = false;
            this.groupBoxWarning.Text = "4. Warning Time";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.labelWarningInitiate14);
            this.groupBox4.Controls.Add(this.labelWarningInitiate13);
            this.groupBox4.Controls.Add(this.labelWarningInitiate9);
            this.groupBox4.Controls.Add(this.textBoxWarningInitiationTimeNight);
            this.groupBox4.Controls.Add(this.textBoxWarningInitiationTimeDay);
            this.groupBox4.Controls.Add(this.labelWarningInitiate1);
            this.groupBox4.Controls.Add(this.buttonOverrideWarninDefault);
            this.groupBox4.Controls.Add(this.labelWarningInitiate15);
            this.groupBox4.Location = new System.Drawing.Point(9, 75);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(436, 100);
            this.groupBox4.TabIndex = 45;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "First Population Area to Flood";
            // 
            // labelWarningInitiate14
            // 
            this.labelWarningInitiate14.AutoSize = true;
            this.labelWarningInitiate14.Location = new System.Drawing.Point(269, 52);
            this.labelWarningInitiate14.Name = "labelWarningInitiate14";
            this.labelWarningInitiate14.Size = new System.Drawing.Size(32, 13);
            this.labelWarningInitiate14.TabIndex = 57;
            this.labelWarningInitiate14.Text = "Night";
            // 
            // labelWarningInitiate13
            // 
            this.labelWarningInitiate13.AutoSize = true;
            this.labelWarningInitiate13.Location = new System.Drawing.Point(269, 29);
            this.labelWarningInitiate13.Name = "labelWarningInitiate13";
            this.labelWarningInitiate13.Size = new System.Drawing.Size(26, 13);
            this.labelWarningInitiate13.TabIndex = 56;
            this.labelWarningInitiate13.Text = "Day";
            // 
            // labelWarningInitiate9
            // 
            this.labelWarningInitiate9.AutoSize = true;
            this.labelWarningInitiate9.Enabled = false;
            this.labelWarningInitiate9.Location = new System.Drawing.Point(10, 52);
            this.labelWarningInitiate9.Name = "labelWarningInitiate9";
            this.labelWarningInitiate9.Size = new System.Drawing.Size(170, 13);
            this.labelWarningInitiate9.TabIndex = 55;
            this.labelWarningInitiate9.Text = "Minutes to Initiate Breach Warning";
            // 
            // textBoxWarningInitiationTimeNight
            // 
            this.textBoxWarningInitiationTimeNight.Enabled = false;
            this.textBoxWarningInitiationTimeNight.Location = new System.Drawing.Point(184, 50);
            this.textBoxWarningInitiationTimeNight.Name = "textBoxWarningInitiationTimeNight";
            this.textBoxWarningInitiationTimeNight.Size = new System.Drawing.Size(72, 20);
            this.textBoxWarningInitiationTimeNight.TabIndex = 54;
            this.textBoxWarningInitiationTimeNight.TextChanged += new System.EventHandler(this.textBoxWarningInitiationTimeNight_TextChanged);
            // 
            // textBoxWarningInitiationTimeDay
            // 
            this.textBoxWarningInitiationTimeDay.Enabled = false;
            this.textBoxWarningInitiationTimeDay.Location = new System.Drawing.Point(184, 26);
            this.textBoxWarningInitiationTimeDay.Name = "textBoxWarningInitiationTimeDay";
            this.textBoxWarningInitiationTimeDay.Size = new System.Drawing.Size(72, 20);
            this.textBoxWarningInitiationTimeDay.TabIndex = 53;
            this.textBoxWarningInitiationTimeDay.TextChanged += new System.EventHandler(this.textBoxWarningInitiationTimeDay_TextChanged);
            this.textBoxWarningInitiationTimeDay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxWarningInitiationTimeDay_KeyDown);
            this.textBoxWarningInitiationTimeDay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxWarningInitiationTimeDay_KeyPress);
            // 
            // labelWarningInitiate1
            // 
            this.labelWarningInitiate1.AutoSize = true;
            this.labelWarningInitiate1.Enabled = false;
            this.labelWarningInitiate1.Location = new System.Drawing.Point(10, 29);
            this.labelWarningInitiate1.Name = "labelWarningInitiate1";
            this.labelWarningInitiate1.Size = new System.Drawing.Size(170, 13);
            this.labelWarningInitiate1.TabIndex = 52;
            this.labelWarningInitiate1.Text = "Minutes to Initiate Breach Warning";
            // 
            // buttonOverrideWarninDefault
            // 
            this.buttonOverrideWarninDefault.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonOverrideWarninDefault.Image = ((System.Drawing.Image)(resources.GetObject("buttonOverrideWarninDefault.Image")));
            this.buttonOverrideWarninDefault.Location = new System.Drawing.Point(343, 24);
            this.buttonOverrideWarninDefault.Name = "buttonOverrideWarninDefault";
            this.buttonOverrideWarninDefault.Size = new System.Drawing.Size(53, 49);
            this.buttonOverrideWarninDefault.TabIndex = 51;
            this.buttonOverrideWarninDefault.Text = "Edit";
            this.buttonOverrideWarninDefault.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTipRefresh.SetToolTip(this.buttonOverrideWarninDefault, resources.GetString("buttonOverrideWarninDefault.ToolTip"));
            this.buttonOverrideWarninDefault.UseVisualStyleBackColor = true;
            this.buttonOverrideWarninDefault.Click += new System.EventHandler(this.buttonOverrideWarninDefault_Click);
            // 
            // labelWarningInitiate15
            // 
            this.labelWarningInitiate15.AutoSize = true;
            this.labelWarningInitiate15.Enabled = false;
            this.labelWarningInitiate15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWarningInitiate15.Location = new System.Drawing.Point(6, 78);
            this.labelWarningInitiate15.Name = "labelWarningInitiate15";
            this.labelWarningInitiate15.Size = new System.Drawing.Size(305, 13);
            this.labelWarningInitiate15.TabIndex = 43;
            this.labelWarningInitiate15.Text = "(Negative minutes indicate that warning occurs AFTER breach)";
            // 
            // comboBoxFailurePeriod
            // 
            this.comboBoxFailurePeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFailurePeriod.FormattingEnabled = true;
            this.comboBoxFailurePeriod.Items.AddRange(new object[] {
            "Immediate Failure",
            "Delayed Failure"});
            this.comboBoxFailurePeriod.Location = new System.Drawing.Point(87, 48);
            this.comboBoxFailurePeriod.Name = "comboBoxFailurePeriod";
            this.comboBoxFailurePeriod.Size = new System.Drawing.Size(115, 21);
            this.comboBoxFailurePeriod.TabIndex = 43;
            this.comboBoxFailurePeriod.SelectedIndexChanged += new System.EventHandler(this.comboBoxFailurePeriod_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 44;
            this.label1.Text = "Failure Period";
            // 
            // comboBoxObservers
            // 
            this.comboBoxObservers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxObservers.FormattingEnabled = true;
            this.comboBoxObservers.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.comboBoxObservers.Location = new System.Drawing.Point(325, 48);
            this.comboBoxObservers.Name = "comboBoxObservers";
            this.comboBoxObservers.Size = new System.Drawing.Size(115, 21);
            this.comboBoxObservers.TabIndex = 41;
            this.comboBoxObservers.SelectedIndexChanged += new System.EventHandler(this.comboBoxObservers_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(214, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 13);
            this.label3.TabIndex = 42;
            this.label3.Text = "Observers at dam";
            // 
            // comboBoxAreaDrainage
            // 
            this.comboBoxAreaDrainage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAreaDrainage.FormattingEnabled = true;
            this.comboBoxAreaDrainage.Items.AddRange(new object[] {
            "Less than 100 sq.mi",
            "Greater than or equal to 100 sq.mi"});
            this.comboBoxAreaDrainage.Location = new System.Drawing.Point(325, 19);
            this.comboBoxAreaDrainage.Name = "comboBoxAreaDrainage";
            this.comboBoxAreaDrainage.Size = new System.Drawing.Size(115, 21);
            this.comboBoxAreaDrainage.TabIndex = 39;
            this.comboBoxAreaDrainage.SelectedIndexChanged += new System.EventHandler(this.comboBoxAreaDrainage_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(214, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 13);
            this.label2.TabIndex = 40;
            this.label2.Text = "Drainage Area at dam";
            // 
            // comboBoxTypeOfDam
            // 
            this.comboBoxTypeOfDam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTypeOfDam.FormattingEnabled = true;
            this.comboBoxTypeOfDam.Items.AddRange(new object[] {
            "Earthen",
            "Concrete"});
            this.comboBoxTypeOfDam.Location = new System.Drawing.Point(87, 19);
            this.comboBoxTypeOfDam.Name = "comboBoxTypeOfDam";
            this.comboBoxTypeOfDam.Size = new System.Drawing.Size(115, 21);
            this.comboBoxTypeOfDam.TabIndex = 32;
            this.comboBoxTypeOfDam.SelectedIndexChanged += new System.EventHandler(this.comboBoxTypeOfDam_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 22);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(68, 13);
            this.label16.TabIndex = 33;
            this.label16.Text = "Type of Dam";
            // 
            // groupBoxData
            // 
            this.groupBoxData.Controls.Add(this.comboBox2);
            this.groupBoxData.Controls.Add(this.buttonRefresh);
            this.groupBoxData.Controls.Add(this.label10);
            this.groupBoxData.Controls.Add(this.comboBoxNighttimePopulationFieldName);
            this.groupBoxData.Controls.Add(this.label12);
            this.groupBoxData.Controls.Add(this.comboBoxDayPopulationField);
            this.groupBoxData.Controls.Add(this.label11);
            this.groupBoxData.Controls.Add(this.comboBoxBuildingLayer);
            this.groupBoxData.Controls.Add(this.label8);
            this.groupBoxData.Location = new System.Drawing.Point(7, 51);
            this.groupBoxData.Name = "groupBoxData";
            this.groupBoxData.Size = new System.Drawing.Size(453, 130);
            this.groupBoxData.TabIndex = 42;
            this.groupBoxData.TabStop = false;
            this.groupBoxData.Text = "3. Population";
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Enabled = false;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(174, 97);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(231, 21);
            this.comboBox2.TabIndex = 37;
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Image = global::BradaVik.Properties.Resources.refresh_16;
            this.buttonRefresh.Location = new System.Drawing.Point(411, 14);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(23, 23);
            this.buttonRefresh.TabIndex = 36;
            this.buttonRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(9, 100);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(159, 13);
            this.label10.TabIndex = 33;
            this.label10.Text = "Other Population Field (Optional)";
            // 
            // comboBoxNighttimePopulationFieldName
            // 
            this.comboBoxNighttimePopulationFieldName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNighttimePopulationFieldName.FormattingEnabled = true;
            this.comboBoxNighttimePopulationFieldName.Location = new System.Drawing.Point(174, 70);
            this.comboBoxNighttimePopulationFieldName.Name = "comboBoxNighttimePopulationFieldName";
            this.comboBoxNighttimePopulationFieldName.Size = new System.Drawing.Size(233, 21);
            this.comboBoxNighttimePopulationFieldName.TabIndex = 17;
            this.toolTipRefresh.SetToolTip(this.comboBoxNighttimePopulationFieldName, "Select field that contains the “nighttime” population.");
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(9, 73);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(126, 13);
            this.label12.TabIndex = 18;
            this.label12.Text = "Nightime Population Field";
            // 
            // comboBoxDayPopulationField
            // 
            this.comboBoxDayPopulationField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDayPopulationField.FormattingEnabled = true;
            this.comboBoxDayPopulationField.Location = new System.Drawing.Point(174, 42);
            this.comboBoxDayPopulationField.Name = "comboBoxDayPopulationField";
            this.comboBoxDayPopulationField.Size = new System.Drawing.Size(233, 21);
            this.comboBoxDayPopulationField.TabIndex = 15;
            this.toolTipRefresh.SetToolTip(this.comboBoxDayPopulationField, "Select field that contains the “daytime” population.");
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 42);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(123, 13);
            this.label11.TabIndex = 16;
            this.label11.Text = "Daytime Population Field";
            // 
            // comboBoxBuildingLayer
            // 
            this.comboBoxBuildingLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBuildingLayer.FormattingEnabled = true;
            this.comboBoxBuildingLayer.Location = new System.Drawing.Point(174, 15);
            this.comboBoxBuildingLayer.Name = "comboBoxBuildingLayer";
            this.comboBoxBuildingLayer.Size = new System.Drawing.Size(231, 21);
            this.comboBoxBuildingLayer.TabIndex = 13;
            this.toolTipRefresh.SetToolTip(this.comboBoxBuildingLayer, "Select GIS layer that represents structures and population. The layer must have a" +
        " “daytime” and “nighttime” population attribute.");
            this.comboBoxBuildingLayer.SelectedIndexChanged += new System.EventHandler(this.comboBoxBuildingLayer_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Buildings Shapefile";
            // 
            // btnCalculateLossOfLifeDSO
            // 
            this.btnCalculateLossOfLifeDSO.Enabled = false;
            this.btnCalculateLossOfLifeDSO.Image = ((System.Drawing.Image)(resources.GetObject("btnCalculateLossOfLifeDSO.Image")));
            this.btnCalculateLossOfLifeDSO.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCalculateLossOfLifeDSO.Location = new System.Drawing.Point(301, 640);
            this.btnCalculateLossOfLifeDSO.Name = "btnCalculateLossOfLifeDSO";
            this.btnCalculateLossOfLifeDSO.Size = new System.Drawing.Size(141, 28);
            this.btnCalculateLossOfLifeDSO.TabIndex = 41;
            this.btnCalculateLossOfLifeDSO.Text = "Calculate Loss of Life";
            this.btnCalculateLossOfLifeDSO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCalculateLossOfLifeDSO.UseVisualStyleBackColor = true;
            this.btnCalculateLossOfLifeDSO.Click += new System.EventHandler(this.btnCalculateLossOfLifeDSO_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBoxCauseOfFaliure);
            this.groupBox1.Location = new System.Drawing.Point(7, 187);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(453, 43);
            this.groupBox1.TabIndex = 46;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "3. Cause of Failure";
            // 
            // comboBoxCauseOfFaliure
            // 
            this.comboBoxCauseOfFaliure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCauseOfFaliure.FormattingEnabled = true;
            this.comboBoxCauseOfFaliure.Location = new System.Drawing.Point(9, 16);
            this.comboBoxCauseOfFaliure.Name = "comboBoxCauseOfFaliure";
            this.comboBoxCauseOfFaliure.Size = new System.Drawing.Size(431, 21);
            this.comboBoxCauseOfFaliure.TabIndex = 35;
            this.toolTipRefresh.SetToolTip(this.comboBoxCauseOfFaliure, "Choose the dam failure scenario.");
            this.comboBoxCauseOfFaliure.SelectedIndexChanged += new System.EventHandler(this.comboBoxCauseOfFaliure_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.btnIdentifySeverityUnderstoodPointNight);
            this.groupBox2.Controls.Add(this.btnIdentifySeverityUnderstoodPointDay);
            this.groupBox2.Location = new System.Drawing.Point(7, 426);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(453, 56);
            this.groupBox2.TabIndex = 47;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "5. Flood Severity Understood";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(17, 21);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(180, 33);
            this.label21.TabIndex = 45;
            this.label21.Text = "Draw a polygon on map to define vague area using Identify tool";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(347, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 13);
            this.label6.TabIndex = 44;
            this.label6.Text = "Night";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(222, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 13);
            this.label5.TabIndex = 43;
            this.label5.Text = "Day";
            // 
            // btnIdentifySeverityUnderstoodPointNight
            // 
            this.btnIdentifySeverityUnderstoodPointNight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnIdentifySeverityUnderstoodPointNight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnIdentifySeverityUnderstoodPointNight.BackgroundImage")));
            this.btnIdentifySeverityUnderstoodPointNight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnIdentifySeverityUnderstoodPointNight.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnIdentifySeverityUnderstoodPointNight.Location = new System.Drawing.Point(386, 12);
            this.btnIdentifySeverityUnderstoodPointNight.Name = "btnIdentifySeverityUnderstoodPointNight";
            this.btnIdentifySeverityUnderstoodPointNight.Size = new System.Drawing.Size(38, 38);
            this.btnIdentifySeverityUnderstoodPointNight.TabIndex = 39;
            this.btnIdentifySeverityUnderstoodPointNight.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTipRefresh.SetToolTip(this.btnIdentifySeverityUnderstoodPointNight, resources.GetString("btnIdentifySeverityUnderstoodPointNight.ToolTip"));
            this.btnIdentifySeverityUnderstoodPointNight.UseVisualStyleBackColor = true;
            this.btnIdentifySeverityUnderstoodPointNight.Click += new System.EventHandler(this.btnIdentifySeverityUnderstoodPointNight_Click);
            // 
            // btnIdentifySeverityUnderstoodPointDay
            // 
            this.btnIdentifySeverityUnderstoodPointDay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnIdentifySeverityUnderstoodPointDay.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnIdentifySeverityUnderstoodPointDay.BackgroundImage")));
            this.btnIdentifySeverityUnderstoodPointDay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnIdentifySeverityUnderstoodPointDay.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnIdentifySeverityUnderstoodPointDay.Location = new System.Drawing.Point(254, 14);
            this.btnIdentifySeverityUnderstoodPointDay.Name = "btnIdentifySeverityUnderstoodPointDay";
            this.btnIdentifySeverityUnderstoodPointDay.Size = new System.Drawing.Size(38, 38);
            this.btnIdentifySeverityUnderstoodPointDay.TabIndex = 38;
            this.btnIdentifySeverityUnderstoodPointDay.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnIdentifySeverityUnderstoodPointDay.UseVisualStyleBackColor = true;
            this.btnIdentifySeverityUnderstoodPointDay.Click += new System.EventHandler(this.btnIdentifySeverityUnderstoodPointDay_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textboxLowSeverityDesc);
            this.groupBox3.Controls.Add(this.textboxMedSeverityDesc);
            this.groupBox3.Controls.Add(this.textboxHighSeverityDesc);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.btnIdentifySeverityCategoryLow);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.btnIdentifySeverityCategoryHigh);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(7, 488);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(453, 146);
            this.groupBox3.TabIndex = 48;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "6. Flood Severity Categories";
            // 
            // textboxLowSeverityDesc
            // 
            this.textboxLowSeverityDesc.Location = new System.Drawing.Point(307, 81);
            this.textboxLowSeverityDesc.Multiline = true;
            this.textboxLowSeverityDesc.Name = "textboxLowSeverityDesc";
            this.textboxLowSeverityDesc.Size = new System.Drawing.Size(133, 55);
            this.textboxLowSeverityDesc.TabIndex = 53;
            // 
            // textboxMedSeverityDesc
            // 
            this.textboxMedSeverityDesc.Location = new System.Drawing.Point(159, 81);
            this.textboxMedSeverityDesc.Multiline = true;
            this.textboxMedSeverityDesc.Name = "textboxMedSeverityDesc";
            this.textboxMedSeverityDesc.Size = new System.Drawing.Size(133, 55);
            this.textboxMedSeverityDesc.TabIndex = 52;
            // 
            // textboxHighSeverityDesc
            // 
            this.textboxHighSeverityDesc.Location = new System.Drawing.Point(14, 81);
            this.textboxHighSeverityDesc.Multiline = true;
            this.textboxHighSeverityDesc.Name = "textboxHighSeverityDesc";
            this.textboxHighSeverityDesc.Size = new System.Drawing.Size(133, 55);
            this.textboxHighSeverityDesc.TabIndex = 51;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(309, 66);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(124, 13);
            this.label15.TabIndex = 56;
            this.label15.Text = "Low Severity Description";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(160, 67);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(141, 13);
            this.label14.TabIndex = 55;
            this.label14.Text = "Medium Severity Description";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 65);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(126, 13);
            this.label9.TabIndex = 54;
            this.label9.Text = "High Severity Description";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(15, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(201, 41);
            this.label4.TabIndex = 50;
            this.label4.Text = "Only identify High and Low severity area. The area between will be defined as Med" +
    "ium";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(349, 30);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(27, 13);
            this.label13.TabIndex = 49;
            this.label13.Text = "Low";
            // 
            // btnIdentifySeverityCategoryLow
            // 
            this.btnIdentifySeverityCategoryLow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnIdentifySeverityCategoryLow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnIdentifySeverityCategoryLow.BackgroundImage")));
            this.btnIdentifySeverityCategoryLow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnIdentifySeverityCategoryLow.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnIdentifySeverityCategoryLow.Location = new System.Drawing.Point(386, 16);
            this.btnIdentifySeverityCategoryLow.Name = "btnIdentifySeverityCategoryLow";
            this.btnIdentifySeverityCategoryLow.Size = new System.Drawing.Size(38, 38);
            this.btnIdentifySeverityCategoryLow.TabIndex = 48;
            this.btnIdentifySeverityCategoryLow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTipRefresh.SetToolTip(this.btnIdentifySeverityCategoryLow, resources.GetString("btnIdentifySeverityCategoryLow.ToolTip"));
            this.btnIdentifySeverityCategoryLow.UseVisualStyleBackColor = true;
            this.btnIdentifySeverityCategoryLow.Click += new System.EventHandler(this.btnIdentifySeverityCategoryLow_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(222, 30);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 13);
            this.label7.TabIndex = 45;
            this.label7.Text = "High";
            // 
            // btnIdentifySeverityCategoryHigh
            // 
            this.btnIdentifySeverityCategoryHigh.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnIdentifySeverityCategoryHigh.BackColor = System.Drawing.SystemColors.Control;
            this.btnIdentifySeverityCategoryHigh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnIdentifySeverityCategoryHigh.BackgroundImage")));
            this.btnIdentifySeverityCategoryHigh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnIdentifySeverityCategoryHigh.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnIdentifySeverityCategoryHigh.Location = new System.Drawing.Point(254, 16);
            this.btnIdentifySeverityCategoryHigh.Name = "btnIdentifySeverityCategoryHigh";
            this.btnIdentifySeverityCategoryHigh.Size = new System.Drawing.Size(38, 38);
            this.btnIdentifySeverityCategoryHigh.TabIndex = 44;
            this.btnIdentifySeverityCategoryHigh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnIdentifySeverityCategoryHigh.UseVisualStyleBackColor = false;
            this.btnIdentifySeverityCategoryHigh.Click += new System.EventHandler(this.btnIdentifySeverityCategoryHigh_Click);
            // 
            // statusStripLOL
            // 
            this.statusStripLOL.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBarLOL,
            this.toolStripStatusLabelLOL});
            this.statusStripLOL.Location = new System.Drawing.Point(0, 674);
            this.statusStripLOL.Name = "statusStripLOL";
            this.statusStripLOL.Size = new System.Drawing.Size(467, 22);
            this.statusStripLOL.TabIndex = 49;
            this.statusStripLOL.Text = "statusStrip1";
            // 
            // toolStripProgressBarLOL
            // 
            this.toolStripProgressBarLOL.Name = "toolStripProgressBarLOL";
            this.toolStripProgressBarLOL.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBarLOL.Step = 40;
            // 
            // toolStripStatusLabelLOL
            // 
            this.toolStripStatusLabelLOL.Name = "toolStripStatusLabelLOL";
            this.toolStripStatusLabelLOL.Size = new System.Drawing.Size(66, 17);
            this.toolStripStatusLabelLOL.Text = "Initialized...";
            // 
            // toolTipRefresh
            // 
            this.toolTipRefresh.AutoPopDelay = 10000;
            this.toolTipRefresh.InitialDelay = 500;
            this.toolTipRefresh.IsBalloon = true;
            this.toolTipRefresh.ReshowDelay = 100;
            this.toolTipRefresh.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTipRefresh_Popup);
            // 
            // LossOfLifeDSOWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 696);
            this.Controls.Add(this.statusStripLOL);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxMethod);
            this.Controls.Add(this.groupBoxWarning);
            this.Controls.Add(this.groupBoxData);
            this.Controls.Add(this.btnCalculateLossOfLifeDSO);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "LossOfLifeDSOWindow";
            this.ShowIcon = false;
            this.Text = "Loss Of Life Estimation";
            this.groupBoxMethod.ResumeLayout(false);
            this.groupBoxWarning.ResumeLayout(false);
            this.groupBoxWarning.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBoxData.ResumeLayout(false);
            this.groupBoxData.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.statusStripLOL.ResumeLayout(false);
            this.statusStripLOL.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxMethod;
        private System.Windows.Forms.ComboBox comboBoxLOLMethod;
        private System.Windows.Forms.GroupBox groupBoxWarning;
        private System.Windows.Forms.ComboBox comboBoxObservers;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxAreaDrainage;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox comboBoxTypeOfDam;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBoxData;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox comboBoxNighttimePopulationFieldName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBoxDayPopulationField;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comboBoxBuildingLayer;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnCalculateLossOfLifeDSO;
        private System.Windows.Forms.ComboBox comboBoxFailurePeriod;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBoxCauseOfFaliure;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnIdentifySeverityUnderstoodPointDay;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnIdentifySeverityUnderstoodPointNight;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnIdentifySeverityCategoryLow;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnIdentifySeverityCategoryHigh;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label labelWarningInitiate15;
        private System.Windows.Forms.StatusStrip statusStripLOL;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBarLOL;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelLOL;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label labelWarningInitiate14;
        private System.Windows.Forms.Label labelWarningInitiate13;
        private System.Windows.Forms.Label labelWarningInitiate9;
        private System.Windows.Forms.TextBox textBoxWarningInitiationTimeNight;
        private System.Windows.Forms.TextBox textBoxWarningInitiationTimeDay;
        private System.Windows.Forms.Label labelWarningInitiate1;
        private System.Windows.Forms.Button buttonOverrideWarninDefault;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolTip toolTipRefresh;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textboxLowSeverityDesc;
        private System.Windows.Forms.TextBox textboxMedSeverityDesc;
        private System.Windows.Forms.TextBox textboxHighSeverityDesc;
    }
}
