namespace EAP.Mapping
{
    partial class MapPanelInput
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.uxSetupGroupBox = new System.Windows.Forms.GroupBox();
            this.uxOutputFolderLabel = new System.Windows.Forms.Label();
            this.uxOutputFolderTextBox = new System.Windows.Forms.TextBox();
            this.uxBrowseButton = new System.Windows.Forms.Button();
            this.uxLayoutLabel = new System.Windows.Forms.Label();
            this.uxLayoutComboBox = new System.Windows.Forms.ComboBox();
            this.uxMapScaleLabel = new System.Windows.Forms.Label();
            this.uxMapScaleComboBox = new System.Windows.Forms.ComboBox();
            this.uxOpenMapButton = new System.Windows.Forms.Button();
            this.uxMapTitleLabel = new System.Windows.Forms.Label();
            this.uxMapTitleTextBox = new System.Windows.Forms.TextBox();
            this.uxMapTitleButton = new System.Windows.Forms.Button();
            this.uxSetupHintLabel = new System.Windows.Forms.Label();
            this.uxPanelsGroupBox = new System.Windows.Forms.GroupBox();
            this.uxPanelLayerLabel = new System.Windows.Forms.Label();
            this.uxPanelLayerComboBox = new System.Windows.Forms.ComboBox();
            this.uxCreatePanelsButton = new System.Windows.Forms.Button();
            this.uxCalloutsGroupBox = new System.Windows.Forms.GroupBox();
            this.uxLoadStructuresButton = new System.Windows.Forms.Button();
            this.uxDeleteCalloutsButton = new System.Windows.Forms.Button();
            this.uxDescriptionLabel = new System.Windows.Forms.Label();
            this.uxDescriptionTextBox = new System.Windows.Forms.TextBox();
            this.uxPickPointButton = new System.Windows.Forms.Button();
            this.uxCalloutPointLabel = new System.Windows.Forms.Label();
            this.uxRasterCalloutButton = new System.Windows.Forms.Button();
            this.uxArrivalLabel = new System.Windows.Forms.Label();
            this.uxArrivalTextBox = new System.Windows.Forms.TextBox();
            this.uxDepthLabel = new System.Windows.Forms.Label();
            this.uxDepthTextBox = new System.Windows.Forms.TextBox();
            this.uxDurationLabel = new System.Windows.Forms.Label();
            this.uxDurationTextBox = new System.Windows.Forms.TextBox();
            this.uxHoursCheckBox = new System.Windows.Forms.CheckBox();
            this.uxStructureCalloutButton = new System.Windows.Forms.Button();
            this.uxStructureHintLabel = new System.Windows.Forms.Label();
            this.uxMapBookButton = new System.Windows.Forms.Button();
            this.uxStatusStrip = new System.Windows.Forms.StatusStrip();
            this.uxStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.SuspendLayout();
            // uxSetupGroupBox
            this.uxSetupGroupBox.Location = new System.Drawing.Point(8, 8);
            this.uxSetupGroupBox.Name = "uxSetupGroupBox";
            this.uxSetupGroupBox.Size = new System.Drawing.Size(424, 148);
            this.uxSetupGroupBox.Text = "Map document";
            // uxOutputFolderLabel
            this.uxOutputFolderLabel.Location = new System.Drawing.Point(10, 24);
            this.uxOutputFolderLabel.Name = "uxOutputFolderLabel";
            this.uxOutputFolderLabel.Size = new System.Drawing.Size(90, 20);
            this.uxOutputFolderLabel.Text = "Output folder:";
            // uxOutputFolderTextBox
            this.uxOutputFolderTextBox.Location = new System.Drawing.Point(104, 21);
            this.uxOutputFolderTextBox.Name = "uxOutputFolderTextBox";
            this.uxOutputFolderTextBox.Size = new System.Drawing.Size(234, 20);
            // uxBrowseButton
            this.uxBrowseButton.Location = new System.Drawing.Point(342, 20);
            this.uxBrowseButton.Name = "uxBrowseButton";
            this.uxBrowseButton.Size = new System.Drawing.Size(72, 23);
            this.uxBrowseButton.Text = "Browse...";
            this.uxBrowseButton.Click += new System.EventHandler(this.uxBrowseButton_Click);
            // uxLayoutLabel
            this.uxLayoutLabel.Location = new System.Drawing.Point(10, 52);
            this.uxLayoutLabel.Name = "uxLayoutLabel";
            this.uxLayoutLabel.Size = new System.Drawing.Size(90, 20);
            this.uxLayoutLabel.Text = "Layout:";
            // uxLayoutComboBox
            this.uxLayoutComboBox.Location = new System.Drawing.Point(104, 49);
            this.uxLayoutComboBox.Name = "uxLayoutComboBox";
            this.uxLayoutComboBox.Size = new System.Drawing.Size(100, 21);
            this.uxLayoutComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // uxMapScaleLabel
            this.uxMapScaleLabel.Location = new System.Drawing.Point(214, 52);
            this.uxMapScaleLabel.Name = "uxMapScaleLabel";
            this.uxMapScaleLabel.Size = new System.Drawing.Size(56, 20);
            this.uxMapScaleLabel.Text = "Scale 1:";
            // uxMapScaleComboBox
            this.uxMapScaleComboBox.Location = new System.Drawing.Point(272, 49);
            this.uxMapScaleComboBox.Name = "uxMapScaleComboBox";
            this.uxMapScaleComboBox.Size = new System.Drawing.Size(66, 21);
            this.uxMapScaleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // uxOpenMapButton
            this.uxOpenMapButton.Location = new System.Drawing.Point(342, 48);
            this.uxOpenMapButton.Name = "uxOpenMapButton";
            this.uxOpenMapButton.Size = new System.Drawing.Size(72, 23);
            this.uxOpenMapButton.Text = "Open Map";
            this.uxOpenMapButton.Click += new System.EventHandler(this.uxOpenMapButton_Click);
            // uxMapTitleLabel
            this.uxMapTitleLabel.Location = new System.Drawing.Point(10, 84);
            this.uxMapTitleLabel.Name = "uxMapTitleLabel";
            this.uxMapTitleLabel.Size = new System.Drawing.Size(90, 20);
            this.uxMapTitleLabel.Text = "Map title:";
            // uxMapTitleTextBox
            this.uxMapTitleTextBox.Location = new System.Drawing.Point(104, 81);
            this.uxMapTitleTextBox.Name = "uxMapTitleTextBox";
            this.uxMapTitleTextBox.Size = new System.Drawing.Size(234, 20);
            // uxMapTitleButton
            this.uxMapTitleButton.Location = new System.Drawing.Point(342, 80);
            this.uxMapTitleButton.Name = "uxMapTitleButton";
            this.uxMapTitleButton.Size = new System.Drawing.Size(72, 23);
            this.uxMapTitleButton.Text = "Set Title";
            this.uxMapTitleButton.Click += new System.EventHandler(this.uxMapTitleButton_Click);
            // uxSetupHintLabel
            this.uxSetupHintLabel.Location = new System.Drawing.Point(10, 112);
            this.uxSetupHintLabel.Name = "uxSetupHintLabel";
            this.uxSetupHintLabel.Size = new System.Drawing.Size(404, 30);
            this.uxSetupHintLabel.Text = "Open Map copies the map templates into the output folder and opens the one for the layout and scale.";
            // uxPanelsGroupBox
            this.uxPanelsGroupBox.Location = new System.Drawing.Point(8, 162);
            this.uxPanelsGroupBox.Name = "uxPanelsGroupBox";
            this.uxPanelsGroupBox.Size = new System.Drawing.Size(424, 60);
            this.uxPanelsGroupBox.Text = "Map panels";
            // uxPanelLayerLabel
            this.uxPanelLayerLabel.Location = new System.Drawing.Point(10, 26);
            this.uxPanelLayerLabel.Name = "uxPanelLayerLabel";
            this.uxPanelLayerLabel.Size = new System.Drawing.Size(90, 20);
            this.uxPanelLayerLabel.Text = "Cover layer:";
            // uxPanelLayerComboBox
            this.uxPanelLayerComboBox.Location = new System.Drawing.Point(104, 23);
            this.uxPanelLayerComboBox.Name = "uxPanelLayerComboBox";
            this.uxPanelLayerComboBox.Size = new System.Drawing.Size(200, 21);
            this.uxPanelLayerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxPanelLayerComboBox.DropDown += new System.EventHandler(this.uxPanelLayerComboBox_DropDown);
            // uxCreatePanelsButton
            this.uxCreatePanelsButton.Location = new System.Drawing.Point(310, 22);
            this.uxCreatePanelsButton.Name = "uxCreatePanelsButton";
            this.uxCreatePanelsButton.Size = new System.Drawing.Size(104, 23);
            this.uxCreatePanelsButton.Text = "Create Panels";
            this.uxCreatePanelsButton.Click += new System.EventHandler(this.uxCreatePanelsButton_Click);
            // uxCalloutsGroupBox
            this.uxCalloutsGroupBox.Location = new System.Drawing.Point(8, 228);
            this.uxCalloutsGroupBox.Name = "uxCalloutsGroupBox";
            this.uxCalloutsGroupBox.Size = new System.Drawing.Size(424, 186);
            this.uxCalloutsGroupBox.Text = "Callouts";
            // uxLoadStructuresButton
            this.uxLoadStructuresButton.Location = new System.Drawing.Point(10, 20);
            this.uxLoadStructuresButton.Name = "uxLoadStructuresButton";
            this.uxLoadStructuresButton.Size = new System.Drawing.Size(130, 23);
            this.uxLoadStructuresButton.Text = "Load Structures";
            this.uxLoadStructuresButton.Click += new System.EventHandler(this.uxLoadStructuresButton_Click);
            // uxDeleteCalloutsButton
            this.uxDeleteCalloutsButton.Location = new System.Drawing.Point(284, 20);
            this.uxDeleteCalloutsButton.Name = "uxDeleteCalloutsButton";
            this.uxDeleteCalloutsButton.Size = new System.Drawing.Size(130, 23);
            this.uxDeleteCalloutsButton.Text = "Delete Callouts";
            this.uxDeleteCalloutsButton.Click += new System.EventHandler(this.uxDeleteCalloutsButton_Click);
            // uxDescriptionLabel
            this.uxDescriptionLabel.Location = new System.Drawing.Point(10, 54);
            this.uxDescriptionLabel.Name = "uxDescriptionLabel";
            this.uxDescriptionLabel.Size = new System.Drawing.Size(90, 20);
            this.uxDescriptionLabel.Text = "Description:";
            // uxDescriptionTextBox
            this.uxDescriptionTextBox.Location = new System.Drawing.Point(104, 51);
            this.uxDescriptionTextBox.Name = "uxDescriptionTextBox";
            this.uxDescriptionTextBox.Size = new System.Drawing.Size(310, 20);
            // uxPickPointButton
            this.uxPickPointButton.Location = new System.Drawing.Point(10, 78);
            this.uxPickPointButton.Name = "uxPickPointButton";
            this.uxPickPointButton.Size = new System.Drawing.Size(90, 23);
            this.uxPickPointButton.Text = "Pick Point";
            this.uxPickPointButton.Click += new System.EventHandler(this.uxPickPointButton_Click);
            // uxCalloutPointLabel
            this.uxCalloutPointLabel.Location = new System.Drawing.Point(104, 83);
            this.uxCalloutPointLabel.Name = "uxCalloutPointLabel";
            this.uxCalloutPointLabel.Size = new System.Drawing.Size(180, 20);
            this.uxCalloutPointLabel.Text = "(none)";
            // uxRasterCalloutButton
            this.uxRasterCalloutButton.Location = new System.Drawing.Point(284, 78);
            this.uxRasterCalloutButton.Name = "uxRasterCalloutButton";
            this.uxRasterCalloutButton.Size = new System.Drawing.Size(130, 23);
            this.uxRasterCalloutButton.Text = "Callout from Rasters";
            this.uxRasterCalloutButton.Click += new System.EventHandler(this.uxRasterCalloutButton_Click);
            // uxArrivalLabel
            this.uxArrivalLabel.Location = new System.Drawing.Point(10, 114);
            this.uxArrivalLabel.Name = "uxArrivalLabel";
            this.uxArrivalLabel.Size = new System.Drawing.Size(50, 20);
            this.uxArrivalLabel.Text = "Arrival:";
            // uxArrivalTextBox
            this.uxArrivalTextBox.Location = new System.Drawing.Point(62, 111);
            this.uxArrivalTextBox.Name = "uxArrivalTextBox";
            this.uxArrivalTextBox.Size = new System.Drawing.Size(50, 20);
            this.uxArrivalTextBox.Text = "0";
            // uxDepthLabel
            this.uxDepthLabel.Location = new System.Drawing.Point(118, 114);
            this.uxDepthLabel.Name = "uxDepthLabel";
            this.uxDepthLabel.Size = new System.Drawing.Size(44, 20);
            this.uxDepthLabel.Text = "Depth:";
            // uxDepthTextBox
            this.uxDepthTextBox.Location = new System.Drawing.Point(164, 111);
            this.uxDepthTextBox.Name = "uxDepthTextBox";
            this.uxDepthTextBox.Size = new System.Drawing.Size(50, 20);
            this.uxDepthTextBox.Text = "0";
            // uxDurationLabel
            this.uxDurationLabel.Location = new System.Drawing.Point(220, 114);
            this.uxDurationLabel.Name = "uxDurationLabel";
            this.uxDurationLabel.Size = new System.Drawing.Size(56, 20);
            this.uxDurationLabel.Text = "Duration:";
            // uxDurationTextBox
            this.uxDurationTextBox.Location = new System.Drawing.Point(280, 111);
            this.uxDurationTextBox.Name = "uxDurationTextBox";
            this.uxDurationTextBox.Size = new System.Drawing.Size(50, 20);
            this.uxDurationTextBox.Text = "0";
            // uxHoursCheckBox
            this.uxHoursCheckBox.Location = new System.Drawing.Point(340, 112);
            this.uxHoursCheckBox.Name = "uxHoursCheckBox";
            this.uxHoursCheckBox.Size = new System.Drawing.Size(74, 20);
            this.uxHoursCheckBox.Text = "Hours";
            // uxStructureCalloutButton
            this.uxStructureCalloutButton.Location = new System.Drawing.Point(284, 144);
            this.uxStructureCalloutButton.Name = "uxStructureCalloutButton";
            this.uxStructureCalloutButton.Size = new System.Drawing.Size(130, 23);
            this.uxStructureCalloutButton.Text = "Structure Callout";
            this.uxStructureCalloutButton.Click += new System.EventHandler(this.uxStructureCalloutButton_Click);
            // uxStructureHintLabel
            this.uxStructureHintLabel.Location = new System.Drawing.Point(10, 140);
            this.uxStructureHintLabel.Name = "uxStructureHintLabel";
            this.uxStructureHintLabel.Size = new System.Drawing.Size(270, 40);
            this.uxStructureHintLabel.Text = "A user's structure: time to overtopping, depth (ft) and duration at the picked point.";
            // uxMapBookButton
            this.uxMapBookButton.Location = new System.Drawing.Point(302, 422);
            this.uxMapBookButton.Name = "uxMapBookButton";
            this.uxMapBookButton.Size = new System.Drawing.Size(130, 26);
            this.uxMapBookButton.Text = "Create Map Book";
            this.uxMapBookButton.Click += new System.EventHandler(this.uxMapBookButton_Click);
            this.uxSetupGroupBox.Controls.Add(this.uxOutputFolderLabel);
            this.uxSetupGroupBox.Controls.Add(this.uxOutputFolderTextBox);
            this.uxSetupGroupBox.Controls.Add(this.uxBrowseButton);
            this.uxSetupGroupBox.Controls.Add(this.uxLayoutLabel);
            this.uxSetupGroupBox.Controls.Add(this.uxLayoutComboBox);
            this.uxSetupGroupBox.Controls.Add(this.uxMapScaleLabel);
            this.uxSetupGroupBox.Controls.Add(this.uxMapScaleComboBox);
            this.uxSetupGroupBox.Controls.Add(this.uxOpenMapButton);
            this.uxSetupGroupBox.Controls.Add(this.uxMapTitleLabel);
            this.uxSetupGroupBox.Controls.Add(this.uxMapTitleTextBox);
            this.uxSetupGroupBox.Controls.Add(this.uxMapTitleButton);
            this.uxSetupGroupBox.Controls.Add(this.uxSetupHintLabel);
            this.uxPanelsGroupBox.Controls.Add(this.uxPanelLayerLabel);
            this.uxPanelsGroupBox.Controls.Add(this.uxPanelLayerComboBox);
            this.uxPanelsGroupBox.Controls.Add(this.uxCreatePanelsButton);
            this.uxCalloutsGroupBox.Controls.Add(this.uxLoadStructuresButton);
            this.uxCalloutsGroupBox.Controls.Add(this.uxDeleteCalloutsButton);
            this.uxCalloutsGroupBox.Controls.Add(this.uxDescriptionLabel);
            this.uxCalloutsGroupBox.Controls.Add(this.uxDescriptionTextBox);
            this.uxCalloutsGroupBox.Controls.Add(this.uxPickPointButton);
            this.uxCalloutsGroupBox.Controls.Add(this.uxCalloutPointLabel);
            this.uxCalloutsGroupBox.Controls.Add(this.uxRasterCalloutButton);
            this.uxCalloutsGroupBox.Controls.Add(this.uxArrivalLabel);
            this.uxCalloutsGroupBox.Controls.Add(this.uxArrivalTextBox);
            this.uxCalloutsGroupBox.Controls.Add(this.uxDepthLabel);
            this.uxCalloutsGroupBox.Controls.Add(this.uxDepthTextBox);
            this.uxCalloutsGroupBox.Controls.Add(this.uxDurationLabel);
            this.uxCalloutsGroupBox.Controls.Add(this.uxDurationTextBox);
            this.uxCalloutsGroupBox.Controls.Add(this.uxHoursCheckBox);
            this.uxCalloutsGroupBox.Controls.Add(this.uxStructureCalloutButton);
            this.uxCalloutsGroupBox.Controls.Add(this.uxStructureHintLabel);
            // uxStatusStrip
            this.uxStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.uxStatusLabel });
            this.uxStatusStrip.Name = "uxStatusStrip";
            this.uxStatusLabel.Name = "uxStatusLabel";
            this.uxStatusLabel.Text = "Ready";
            // MapPanelInput
            this.ClientSize = new System.Drawing.Size(440, 478);
            this.Controls.Add(this.uxSetupGroupBox);
            this.Controls.Add(this.uxPanelsGroupBox);
            this.Controls.Add(this.uxCalloutsGroupBox);
            this.Controls.Add(this.uxMapBookButton);
            this.Controls.Add(this.uxStatusStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "MapPanelInput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EAP Mapping";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox uxSetupGroupBox;
        private System.Windows.Forms.Label uxOutputFolderLabel;
        private System.Windows.Forms.TextBox uxOutputFolderTextBox;
        private System.Windows.Forms.Button uxBrowseButton;
        private System.Windows.Forms.Label uxLayoutLabel;
        private System.Windows.Forms.ComboBox uxLayoutComboBox;
        private System.Windows.Forms.Label uxMapScaleLabel;
        private System.Windows.Forms.ComboBox uxMapScaleComboBox;
        private System.Windows.Forms.Button uxOpenMapButton;
        private System.Windows.Forms.Label uxMapTitleLabel;
        private System.Windows.Forms.TextBox uxMapTitleTextBox;
        private System.Windows.Forms.Button uxMapTitleButton;
        private System.Windows.Forms.Label uxSetupHintLabel;
        private System.Windows.Forms.GroupBox uxPanelsGroupBox;
        private System.Windows.Forms.Label uxPanelLayerLabel;
        private System.Windows.Forms.ComboBox uxPanelLayerComboBox;
        private System.Windows.Forms.Button uxCreatePanelsButton;
        private System.Windows.Forms.GroupBox uxCalloutsGroupBox;
        private System.Windows.Forms.Button uxLoadStructuresButton;
        private System.Windows.Forms.Button uxDeleteCalloutsButton;
        private System.Windows.Forms.Label uxDescriptionLabel;
        private System.Windows.Forms.TextBox uxDescriptionTextBox;
        private System.Windows.Forms.Button uxPickPointButton;
        private System.Windows.Forms.Label uxCalloutPointLabel;
        private System.Windows.Forms.Button uxRasterCalloutButton;
        private System.Windows.Forms.Label uxArrivalLabel;
        private System.Windows.Forms.TextBox uxArrivalTextBox;
        private System.Windows.Forms.Label uxDepthLabel;
        private System.Windows.Forms.TextBox uxDepthTextBox;
        private System.Windows.Forms.Label uxDurationLabel;
        private System.Windows.Forms.TextBox uxDurationTextBox;
        private System.Windows.Forms.CheckBox uxHoursCheckBox;
        private System.Windows.Forms.Button uxStructureCalloutButton;
        private System.Windows.Forms.Label uxStructureHintLabel;
        private System.Windows.Forms.Button uxMapBookButton;
        private System.Windows.Forms.StatusStrip uxStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel uxStatusLabel;
    }
}
