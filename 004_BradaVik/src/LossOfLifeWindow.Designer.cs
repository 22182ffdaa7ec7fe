namespace BradaVik
{
    partial class LossOfLifeWindow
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LossOfLifeWindow));
            this.comboBoxCauseOfFaliure = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxPopulationLayer = new System.Windows.Forms.ComboBox();
            this.labelWarningInitiate1 = new System.Windows.Forms.Label();
            this.comboBoxNighttimePopulationFieldName = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBoxDayPopulationField = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.labelFirstPop = new System.Windows.Forms.Label();
            this.textBoxFirstPopulatedAreaLocationRequired = new System.Windows.Forms.TextBox();
            this.statusStripLOL = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBarLOL = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabelLOL = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBoxData = new System.Windows.Forms.GroupBox();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxPopulationLayerSourceCitation = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxScenario = new System.Windows.Forms.ComboBox();
            this.groupBoxWarning = new System.Windows.Forms.GroupBox();
            this.buttonIdentifyFirtPopulationAreaFlooded = new System.Windows.Forms.Button();
            this.comboBoxObservers = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxAreaDrainage = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labelWarningInitiate15 = new System.Windows.Forms.Label();
            this.labelWarningInitiate14 = new System.Windows.Forms.Label();
            this.labelWarningInitiate13 = new System.Windows.Forms.Label();
            this.labelWarningInitiate9 = new System.Windows.Forms.Label();
            this.textBoxWarningInitiationTimeNight = new System.Windows.Forms.TextBox();
            this.comboBoxTypeOfDam = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxWarningInitiationTimeDay = new System.Windows.Forms.TextBox();
            this.buttonOverrideWarninDefault = new System.Windows.Forms.Button();
            this.comboBoxLOLMethod = new System.Windows.Forms.ComboBox();
            this.groupBoxMethod = new System.Windows.Forms.GroupBox();
            this.groupBoxReport = new System.Windows.Forms.GroupBox();
            this.checkBoxIncludeEarlyWarning = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonAddLayer = new System.Windows.Forms.Button();
            this.toolTipRefresh = new System.Windows.Forms.ToolTip(this.components);
            this.comboBoxArrivalTimeGrid = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnCalculateLossOfLife = new System.Windows.Forms.Button();
            this.statusStripLOL.SuspendLayout();
            this.groupBoxData.SuspendLayout();
            this.groupBoxWarning.SuspendLayout();
            this.groupBoxMethod.SuspendLayout();
            this.groupBoxReport.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxCauseOfFaliure
            // 
            this.comboBoxCauseOfFaliure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCauseOfFaliure.FormattingEnabled = true;
            this.comboBoxCauseOfFaliure.Items.AddRange(new object[] {
            "Piping",
            "Overtop"});
            this.comboBoxCauseOfFaliure.Location = new System.Drawing.Point(198, 43);
            this.comboBoxCauseOfFaliure.Name = "comboBoxCauseOfFaliure";
            this.comboBoxCauseOfFaliure.Size = new System.Drawing.Size(236, 21);
            this.comboBoxCauseOfFaliure.TabIndex = 1;
            this.comboBoxCauseOfFaliure.SelectedIndexChanged += new System.EventHandler(this.comboBoxCauseOfFaliure_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Cause of Faliure";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Population";
            // 
            // comboBoxPopulationLayer
            // 
            this.comboBoxPopulationLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPopulationLayer.FormattingEnabled = true;
            this.comboBoxPopulationLayer.Location = new System.Drawing.Point(200, 19);
            this.comboBoxPopulationLayer.Name = "comboBoxPopulationLayer";
            this.comboBoxPopulationLayer.Size = new System.Drawing.Size(205, 21);
            this.comboBoxPopulationLayer.TabIndex = 13;
            this.toolTipRefresh.SetToolTip(this.comboBoxPopulationLayer, "Select your population layer. This could be Census or other best available data. " +
        "The layer must have a population attribute");
            this.comboBoxPopulationLayer.SelectedIndexChanged += new System.EventHandler(this.comboBoxPopulationLayer_SelectedIndexChanged_1);
            // 
            // labelWarningInitiate1
            // 
            this.labelWarningInitiate1.AutoSize = true;
            this.labelWarningInitiate1.Enabled = false;
            this.labelWarningInitiate1.Location = new System.Drawing.Point(8, 183);
            this.labelWarningInitiate1.Name = "labelWarningInitiate1";
            this.labelWarningInitiate1.Size = new System.Drawing.Size(170, 13);
            this.labelWarningInitiate1.TabIndex = 20;
            this.labelWarningInitiate1.Text = "Minutes to Initiate Breach Warning";
            // 
            // comboBoxNighttimePopulationFieldName
            // 
            this.comboBoxNighttimePopulationFieldName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNighttimePopulationFieldName.Enabled = false;
            this.comboBoxNighttimePopulationFieldName.FormattingEnabled = true;
            this.comboBoxNighttimePopulationFieldName.Location = new System.Drawing.Point(200, 68);
            this.comboBoxNighttimePopulationFieldName.Name = "comboBoxNighttimePopulationFieldName";
            this.comboBoxNighttimePopulationFieldName.Size = new System.Drawing.Size(234, 21);
            this.comboBoxNighttimePopulationFieldName.TabIndex = 17;
            this.toolTipRefresh.SetToolTip(this.comboBoxNighttimePopulationFieldName, "If you have a field that reports NIGHT-TIME population select it. If not – leave " +
        "this dropdown blank. The calculation will assume the same population for DAY and" +
        " NIGHT.");
            this.comboBoxNighttimePopulationFieldName.SelectedIndexChanged += new System.EventHandler(this.comboBoxNighttimePopulationFieldName_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(9, 72);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(126, 13);
            this.label12.TabIndex = 18;
            this.label12.Text = "Nightime Population Field";
            // 
            // comboBoxDayPopulationField
            // 
            this.comboBoxDayPopulationField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDayPopulationField.FormattingEnabled = true;
            this.comboBoxDayPopulationField.Location = new System.Drawing.Point(200, 43);
            this.comboBoxDayPopulationField.Name = "comboBoxDayPopulationField";
            this.comboBoxDayPopulationField.Size = new System.Drawing.Size(234, 21);
            this.comboBoxDayPopulationField.TabIndex = 15;
            this.toolTipRefresh.SetToolTip(this.comboBoxDayPopulationField, "Select the field that contains population. If you have DAY-TIME population use th" +
        "at.");
            this.comboBoxDayPopulationField.SelectedIndexChanged += new System.EventHandler(this.comboBoxDayPopulationField_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 47);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(123, 13);
            this.label11.TabIndex = 16;
            this.label11.Text = "Daytime Population Field";
            // 
            // labelFirstPop
            // 
            this.labelFirstPop.AutoSize = true;
            this.labelFirstPop.Location = new System.Drawing.Point(6, 123);
            this.labelFirstPop.Name = "labelFirstPop";
            this.labelFirstPop.Size = new System.Drawing.Size(140, 13);
            this.labelFirstPop.TabIndex = 25;
            this.labelFirstPop.Text = "First Populated Area to flood";
            // 
            // textBoxFirstPopulatedAreaLocationRequired
            // 
            this.textBoxFirstPopulatedAreaLocationRequired.Location = new System.Drawing.Point(197, 118);
            this.textBoxFirstPopulatedAreaLocationRequired.Multiline = true;
            this.textBoxFirstPopulatedAreaLocationRequired.Name = "textBoxFirstPopulatedAreaLocationRequired";
            this.textBoxFirstPopulatedAreaLocationRequired.ReadOnly = true;
            this.textBoxFirstPopulatedAreaLocationRequired.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxFirstPopulatedAreaLocationRequired.Size = new System.Drawing.Size(167, 58);
            this.textBoxFirstPopulatedAreaLocationRequired.TabIndex = 28;
            this.textBoxFirstPopulatedAreaLocationRequired.TextChanged += new System.EventHandler(this.textBoxFirstPopulatedAreaLocationRequired_TextChanged);
            // 
            // statusStripLOL
            // 
            this.statusStripLOL.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBarLOL,
            this.toolStripStatusLabelLOL});
            this.statusStripLOL.Location = new System.Drawing.Point(0, 554);
            this.statusStripLOL.Name = "statusStripLOL";
            this.statusStripLOL.Size = new System.Drawing.Size(477, 22);
            this.statusStripLOL.TabIndex = 30;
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
            // groupBoxData
            // 
            this.groupBoxData.Controls.Add(this.buttonRefresh);
            this.groupBoxData.Controls.Add(this.label9);
            this.groupBoxData.Controls.Add(this.textBoxPopulationLayerSourceCitation);
            this.groupBoxData.Controls.Add(this.label10);
            this.groupBoxData.Controls.Add(this.comboBoxNighttimePopulationFieldName);
            this.groupBoxData.Controls.Add(this.label12);
            this.groupBoxData.Controls.Add(this.comboBoxDayPopulationField);
            this.groupBoxData.Controls.Add(this.label11);
            this.groupBoxData.Controls.Add(this.comboBoxPopulationLayer);
            this.groupBoxData.Controls.Add(this.label8);
            this.groupBoxData.Location = new System.Drawing.Point(7, 113);
            this.groupBoxData.Name = "groupBoxData";
            this.groupBoxData.Size = new System.Drawing.Size(453, 124);
            this.groupBoxData.TabIndex = 33;
            this.groupBoxData.TabStop = false;
            this.groupBoxData.Text = "3. Population";
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Image = global::BradaVik.Properties.Resources.refresh_16;
            this.buttonRefresh.Location = new System.Drawing.Point(411, 18);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(23, 23);
            this.buttonRefresh.TabIndex = 36;
            this.buttonRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTipRefresh.SetToolTip(this.buttonRefresh, "If you don\'t see the population layer you added - click this to refresh the list" +
        " of layers in the population dropdown");
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(140, 72);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(46, 13);
            this.label9.TabIndex = 35;
            this.label9.Text = "Optional";
            // 
            // textBoxPopulationLayerSourceCitation
            // 
            this.textBoxPopulationLayerSourceCitation.Location = new System.Drawing.Point(200, 94);
            this.textBoxPopulationLayerSourceCitation.Name = "textBoxPopulationLayerSourceCitation";
            this.textBoxPopulationLayerSourceCitation.Size = new System.Drawing.Size(234, 20);
            this.textBoxPopulationLayerSourceCitation.TabIndex = 34;
            this.toolTipRefresh.SetToolTip(this.textBoxPopulationLayerSourceCitation, "Cite the source of your population data. This will be used in the loss of life r" +
        "eport.");
            this.textBoxPopulationLayerSourceCitation.TextChanged += new System.EventHandler(this.textBoxPopulationLayerSourceCitation_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(9, 97);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(158, 13);
            this.label10.TabIndex = 33;
            this.label10.Text = "Population Data Source Citation";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 13);
            this.label7.TabIndex = 36;
            this.label7.Text = "Scenario";
            // 
            // comboBoxScenario
            // 
            this.comboBoxScenario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScenario.FormattingEnabled = true;
            this.comboBoxScenario.Location = new System.Drawing.Point(200, 19);
            this.comboBoxScenario.Name = "comboBoxScenario";
            this.comboBoxScenario.Size = new System.Drawing.Size(148, 21);
            this.comboBoxScenario.TabIndex = 35;
            this.comboBoxScenario.SelectedIndexChanged += new System.EventHandler(this.comboBoxScenario_SelectedIndexChanged);
            // 
            // groupBoxWarning
            // 
            this.groupBoxWarning.Controls.Add(this.buttonIdentifyFirtPopulationAreaFlooded);
            this.groupBoxWarning.Controls.Add(this.comboBoxObservers);
            this.groupBoxWarning.Controls.Add(this.label3);
            this.groupBoxWarning.Controls.Add(this.comboBoxAreaDrainage);
            this.groupBoxWarning.Controls.Add(this.label2);
            this.groupBoxWarning.Controls.Add(this.labelWarningInitiate15);
            this.groupBoxWarning.Controls.Add(this.labelWarningInitiate14);
            this.groupBoxWarning.Controls.Add(this.labelWarningInitiate13);
            this.groupBoxWarning.Controls.Add(this.labelWarningInitiate9);
            this.groupBoxWarning.Controls.Add(this.textBoxWarningInitiationTimeNight);
            this.groupBoxWarning.Controls.Add(this.comboBoxTypeOfDam);
            this.groupBoxWarning.Controls.Add(this.label16);
            this.groupBoxWarning.Controls.Add(this.textBoxFirstPopulatedAreaLocationRequired);
            this.groupBoxWarning.Controls.Add(this.textBoxWarningInitiationTimeDay);
            this.groupBoxWarning.Controls.Add(this.labelFirstPop);
            this.groupBoxWarning.Controls.Add(this.buttonOverrideWarninDefault);
            this.groupBoxWarning.Controls.Add(this.labelWarningInitiate1);
            this.groupBoxWarning.Controls.Add(this.comboBoxCauseOfFaliure);
            this.groupBoxWarning.Controls.Add(this.label1);
            this.groupBoxWarning.Location = new System.Drawing.Point(7, 243);
            this.groupBoxWarning.Name = "groupBoxWarning";
            this.groupBoxWarning.Size = new System.Drawing.Size(453, 255);
            this.groupBoxWarning.TabIndex = 34;
            this.groupBoxWarning.TabStop = false;
            this.groupBoxWarning.Text = "3. Warning Time";
            // 
            // buttonIdentifyFirtPopulationAreaFlooded
            // 
            this.buttonIdentifyFirtPopulationAreaFlooded.Image = ((System.Drawing.Image)(resources.GetObject("buttonIdentifyFirtPopulationAreaFlooded.Image")));
            this.buttonIdentifyFirtPopulationAreaFlooded.Location = new System.Drawing.Point(376, 117);
            this.buttonIdentifyFirtPopulationAreaFlooded.Name = "buttonIdentifyFirtPopulationAreaFlooded";
            this.buttonIdentifyFirtPopulationAreaFlooded.Size = new System.Drawing.Size(59, 53);
            this.buttonIdentifyFirtPopulationAreaFlooded.TabIndex = 37;
            this.buttonIdentifyFirtPopulationAreaFlooded.Text = "Identify";
            this.buttonIdentifyFirtPopulationAreaFlooded.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTipRefresh.SetToolTip(this.buttonIdentifyFirtPopulationAreaFlooded, "If you don\'t see the population layer you added - click this to refresh the list" +
        " of layers in the population dropdown");
            this.buttonIdentifyFirtPopulationAreaFlooded.UseVisualStyleBackColor = true;
            this.buttonIdentifyFirtPopulationAreaFlooded.Click += new System.EventHandler(this.buttonIdentifyFirtPopulationAreaFlooded_Click);
            // 
            // comboBoxObservers
            // 
            this.comboBoxObservers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxObservers.FormattingEnabled = true;
            this.comboBoxObservers.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.comboBoxObservers.Location = new System.Drawing.Point(198, 91);
            this.comboBoxObservers.Name = "comboBoxObservers";
            this.comboBoxObservers.Size = new System.Drawing.Size(236, 21);
            this.comboBoxObservers.TabIndex = 41;
            this.comboBoxObservers.SelectedIndexChanged += new System.EventHandler(this.comboBoxObservers_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 91);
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
            this.comboBoxAreaDrainage.Location = new System.Drawing.Point(198, 67);
            this.comboBoxAreaDrainage.Name = "comboBoxAreaDrainage";
            this.comboBoxAreaDrainage.Size = new System.Drawing.Size(236, 21);
            this.comboBoxAreaDrainage.TabIndex = 39;
            this.comboBoxAreaDrainage.SelectedIndexChanged += new System.EventHandler(this.comboBoxAreaDrainage_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 13);
            this.label2.TabIndex = 40;
            this.label2.Text = "Drainage Area at dam";
            // 
            // labelWarningInitiate15
            // 
            this.labelWarningInitiate15.AutoSize = true;
            this.labelWarningInitiate15.Enabled = false;
            this.labelWarningInitiate15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWarningInitiate15.Location = new System.Drawing.Point(8, 234);
            this.labelWarningInitiate15.Name = "labelWarningInitiate15";
            this.labelWarningInitiate15.Size = new System.Drawing.Size(305, 13);
            this.labelWarningInitiate15.TabIndex = 38;
            this.labelWarningInitiate15.Text = "(Negative minutes indicate that warning occurs AFTER breach)";
            // 
            // labelWarningInitiate14
            // 
            this.labelWarningInitiate14.AutoSize = true;
            this.labelWarningInitiate14.Enabled = false;
            this.labelWarningInitiate14.Location = new System.Drawing.Point(338, 207);
            this.labelWarningInitiate14.Name = "labelWarningInitiate14";
            this.labelWarningInitiate14.Size = new System.Drawing.Size(32, 13);
            this.labelWarningInitiate14.TabIndex = 37;
            this.labelWarningInitiate14.Text = "Night";
            // 
            // labelWarningInitiate13
            // 
            this.labelWarningInitiate13.AutoSize = true;
            this.labelWarningInitiate13.Enabled = false;
            this.labelWarningInitiate13.Location = new System.Drawing.Point(338, 183);
            this.labelWarningInitiate13.Name = "labelWarningInitiate13";
            this.labelWarningInitiate13.Size = new System.Drawing.Size(26, 13);
            this.labelWarningInitiate13.TabIndex = 36;
            this.labelWarningInitiate13.Text = "Day";
            // 
            // labelWarningInitiate9
            // 
            this.labelWarningInitiate9.AutoSize = true;
            this.labelWarningInitiate9.Enabled = false;
            this.labelWarningInitiate9.Location = new System.Drawing.Point(8, 206);
            this.labelWarningInitiate9.Name = "labelWarningInitiate9";
            this.labelWarningInitiate9.Size = new System.Drawing.Size(170, 13);
            this.labelWarningInitiate9.TabIndex = 35;
            this.labelWarningInitiate9.Text = "Minutes to Initiate Breach Warning";
            // 
            // textBoxWarningInitiationTimeNight
            // 
            this.textBoxWarningInitiationTimeNight.Enabled = false;
            this.textBoxWarningInitiationTimeNight.Location = new System.Drawing.Point(198, 204);
            this.textBoxWarningInitiationTimeNight.Name = "textBoxWarningInitiationTimeNight";
            this.textBoxWarningInitiationTimeNight.Size = new System.Drawing.Size(134, 20);
            this.textBoxWarningInitiationTimeNight.TabIndex = 34;
            // 
            // comboBoxTypeOfDam
            // 
            this.comboBoxTypeOfDam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTypeOfDam.FormattingEnabled = true;
            this.comboBoxTypeOfDam.Items.AddRange(new object[] {
            "Earthen",
            "Concrete"});
            this.comboBoxTypeOfDam.Location = new System.Drawing.Point(198, 19);
            this.comboBoxTypeOfDam.Name = "comboBoxTypeOfDam";
            this.comboBoxTypeOfDam.Size = new System.Drawing.Size(236, 21);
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
            // textBoxWarningInitiationTimeDay
            // 
            this.textBoxWarningInitiationTimeDay.Enabled = false;
            this.textBoxWarningInitiationTimeDay.Location = new System.Drawing.Point(198, 180);
            this.textBoxWarningInitiationTimeDay.Name = "textBoxWarningInitiationTimeDay";
            this.textBoxWarningInitiationTimeDay.Size = new System.Drawing.Size(134, 20);
            this.textBoxWarningInitiationTimeDay.TabIndex = 30;
            // 
            // buttonOverrideWarninDefault
            // 
            this.buttonOverrideWarninDefault.Image = ((System.Drawing.Image)(resources.GetObject("buttonOverrideWarninDefault.Image")));
            this.buttonOverrideWarninDefault.Location = new System.Drawing.Point(376, 176);
            this.buttonOverrideWarninDefault.Name = "buttonOverrideWarninDefault";
            this.buttonOverrideWarninDefault.Size = new System.Drawing.Size(58, 48);
            this.buttonOverrideWarninDefault.TabIndex = 27;
            this.buttonOverrideWarninDefault.Text = "Edit";
            this.buttonOverrideWarninDefault.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTipRefresh.SetToolTip(this.buttonOverrideWarninDefault, resources.GetString("buttonOverrideWarninDefault.ToolTip"));
            this.buttonOverrideWarninDefault.UseVisualStyleBackColor = true;
            this.buttonOverrideWarninDefault.Click += new System.EventHandler(this.buttonOverrideWarninDefault_Click);
            // 
            // comboBoxLOLMethod
            // 
            this.comboBoxLOLMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLOLMethod.FormattingEnabled = true;
            this.comboBoxLOLMethod.Items.AddRange(new object[] {
            "Brown and Graham Method, 1988",
            "DSO Procedure (DHS 2011)"});
            this.comboBoxLOLMethod.Location = new System.Drawing.Point(14, 19);
            this.comboBoxLOLMethod.Name = "comboBoxLOLMethod";
            this.comboBoxLOLMethod.Size = new System.Drawing.Size(420, 21);
            this.comboBoxLOLMethod.TabIndex = 35;
            this.comboBoxLOLMethod.SelectedIndexChanged += new System.EventHandler(this.comboBoxLOLMethod_SelectedIndexChanged);
            // 
            // groupBoxMethod
            // 
            this.groupBoxMethod.Controls.Add(this.comboBoxLOLMethod);
            this.groupBoxMethod.Location = new System.Drawing.Point(7, 6);
            this.groupBoxMethod.Name = "groupBoxMethod";
            this.groupBoxMethod.Size = new System.Drawing.Size(453, 53);
            this.groupBoxMethod.TabIndex = 37;
            this.groupBoxMethod.TabStop = false;
            this.groupBoxMethod.Text = "1. Methodology";
            // 
            // groupBoxReport
            // 
            this.groupBoxReport.Controls.Add(this.checkBoxIncludeEarlyWarning);
            this.groupBoxReport.Location = new System.Drawing.Point(7, 502);
            this.groupBoxReport.Name = "groupBoxReport";
            this.groupBoxReport.Size = new System.Drawing.Size(249, 43);
            this.groupBoxReport.TabIndex = 40;
            this.groupBoxReport.TabStop = false;
            this.groupBoxReport.Text = "4. Report";
            // 
            // checkBoxIncludeEarlyWarning
            // 
            this.checkBoxIncludeEarlyWarning.AutoSize = true;
            this.checkBoxIncludeEarlyWarning.Location = new System.Drawing.Point(13, 19);
            this.checkBoxIncludeEarlyWarning.Name = "checkBoxIncludeEarlyWarning";
            this.checkBoxIncludeEarlyWarning.Size = new System.Drawing.Size(195, 17);
            this.checkBoxIncludeEarlyWarning.TabIndex = 40;
            this.checkBoxIncludeEarlyWarning.Text = "Include Early Detection Assessment";
            this.toolTipRefresh.SetToolTip(this.checkBoxIncludeEarlyWarning, resources.GetString("checkBoxIncludeEarlyWarning.ToolTip"));
            this.checkBoxIncludeEarlyWarning.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonAddLayer);
            this.groupBox1.Controls.Add(this.comboBoxScenario);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Location = new System.Drawing.Point(7, 62);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(453, 45);
            this.groupBox1.TabIndex = 41;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "2. Breach Scenario";
            // 
            // buttonAddLayer
            // 
            this.buttonAddLayer.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddLayer.Image")));
            this.buttonAddLayer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAddLayer.Location = new System.Drawing.Point(354, 18);
            this.buttonAddLayer.Name = "buttonAddLayer";
            this.buttonAddLayer.Size = new System.Drawing.Size(80, 22);
            this.buttonAddLayer.TabIndex = 37;
            this.buttonAddLayer.Text = "Load Data";
            this.buttonAddLayer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAddLayer.UseVisualStyleBackColor = true;
            this.buttonAddLayer.Click += new System.EventHandler(this.buttonAddLayer_Click);
            // 
            // toolTipRefresh
            // 
            this.toolTipRefresh.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.toolTipRefresh.IsBalloon = true;
            // 
            // comboBoxArrivalTimeGrid
            // 
            this.comboBoxArrivalTimeGrid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxArrivalTimeGrid.FormattingEnabled = true;
            this.comboBoxArrivalTimeGrid.Items.AddRange(new object[] {
            "Earthen",
            "Concrete"});
            this.comboBoxArrivalTimeGrid.Location = new System.Drawing.Point(630, 258);
            this.comboBoxArrivalTimeGrid.Name = "comboBoxArrivalTimeGrid";
            this.comboBoxArrivalTimeGrid.Size = new System.Drawing.Size(260, 21);
            this.comboBoxArrivalTimeGrid.TabIndex = 43;
            this.comboBoxArrivalTimeGrid.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(540, 261);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 13);
            this.label4.TabIndex = 44;
            this.label4.Text = "Arrival Time Grid";
            this.label4.Visible = false;
            // 
            // btnCalculateLossOfLife
            // 
            this.btnCalculateLossOfLife.Enabled = false;
            this.btnCalculateLossOfLife.Image = ((System.Drawing.Image)(resources.GetObject("btnCalculateLossOfLife.Image")));
            this.btnCalculateLossOfLife.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCalculateLossOfLife.Location = new System.Drawing.Point(306, 508);
            this.btnCalculateLossOfLife.Name = "btnCalculateLossOfLife";
            this.btnCalculateLossOfLife.Size = new System.Drawing.Size(141, 34);
            this.btnCalculateLossOfLife.TabIndex = 0;
            this.btnCalculateLossOfLife.Text = "Calculate Loss of Life";
            this.btnCalculateLossOfLife.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCalculateLossOfLife.UseVisualStyleBackColor = true;
            this.btnCalculateLossOfLife.Click += new System.EventHandler(this.button1_Click);
            // 
            // LossOfLifeWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 576);
            this.Controls.Add(this.comboBoxArrivalTimeGrid);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxReport);
            this.Controls.Add(this.groupBoxMethod);
            this.Controls.Add(this.groupBoxWarning);
            this.Controls.Add(this.groupBoxData);
            this.Controls.Add(this.statusStripLOL);
            this.Controls.Add(this.btnCalculateLossOfLife);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Name = "LossOfLifeWindow";
            this.ShowIcon = false;
            this.Text = "Loss Of Life Estimation";
            this.statusStripLOL.ResumeLayout(false);
            this.statusStripLOL.PerformLayout();
            this.groupBoxData.ResumeLayout(false);
            this.groupBoxData.PerformLayout();
            this.groupBoxWarning.ResumeLayout(false);
            this.groupBoxWarning.PerformLayout();
            this.groupBoxMethod.ResumeLayout(false);
            this.groupBoxReport.ResumeLayout(false);
            this.groupBoxReport.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCalculateLossOfLife;
        public System.Windows.Forms.ComboBox comboBoxCauseOfFaliure;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBoxPopulationLayer;
        private System.Windows.Forms.Label labelWarningInitiate1;
        private System.Windows.Forms.ComboBox comboBoxNighttimePopulationFieldName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBoxDayPopulationField;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label labelFirstPop;
        private System.Windows.Forms.Button buttonOverrideWarninDefault;
        public System.Windows.Forms.TextBox textBoxFirstPopulatedAreaLocationRequired;
        private System.Windows.Forms.StatusStrip statusStripLOL;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBarLOL;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelLOL;
        private System.Windows.Forms.GroupBox groupBoxData;
        private System.Windows.Forms.GroupBox groupBoxWarning;
        private System.Windows.Forms.ComboBox comboBoxLOLMethod;
        private System.Windows.Forms.TextBox textBoxWarningInitiationTimeDay;
        public System.Windows.Forms.ComboBox comboBoxTypeOfDam;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBoxPopulationLayerSourceCitation;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label labelWarningInitiate9;
        private System.Windows.Forms.TextBox textBoxWarningInitiationTimeNight;
        private System.Windows.Forms.Label labelWarningInitiate15;
        private System.Windows.Forms.Label labelWarningInitiate14;
        private System.Windows.Forms.Label labelWarningInitiate13;
        private System.Windows.Forms.GroupBox groupBoxMethod;
        private System.Windows.Forms.ComboBox comboBoxAreaDrainage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBoxReport;
        private System.Windows.Forms.CheckBox checkBoxIncludeEarlyWarning;
        private System.Windows.Forms.ComboBox comboBoxObservers;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.ComboBox comboBoxScenario;
        private System.Windows.Forms.Button buttonAddLayer;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.ToolTip toolTipRefresh;
        public System.Windows.Forms.ComboBox comboBoxArrivalTimeGrid;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button buttonIdentifyFirtPopulationAreaFlooded;




    }
}
