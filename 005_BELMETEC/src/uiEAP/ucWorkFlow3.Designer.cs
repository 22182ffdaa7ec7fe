namespace uiEAP
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class ucWorkFlow3 : System.Windows.Forms.UserControl
    {

        //UserControl overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Required by the Windows Form Designer

        private System.ComponentModel.IContainer components;
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            lblIC2Cell = new System.Windows.Forms.Label();
            lblIC1Home = new System.Windows.Forms.Label();
            lblTechRepTitle = new System.Windows.Forms.Label();
            lblIC1Title = new System.Windows.Forms.Label();
            lblIC2Title = new System.Windows.Forms.Label();
            lblIC2Home = new System.Windows.Forms.Label();
            lblIC1Cell = new System.Windows.Forms.Label();
            lblIC2Office = new System.Windows.Forms.Label();
            cboIC2 = new System.Windows.Forms.ComboBox();
            pnl_IC2 = new System.Windows.Forms.Panel();
            lblICCell = new System.Windows.Forms.Label();
            cboIC1 = new System.Windows.Forms.ComboBox();
            lblIC1Office = new System.Windows.Forms.Label();
            lblICTitle = new System.Windows.Forms.Label();
            pnl_IC3 = new System.Windows.Forms.Panel();
            lblIC3Cell = new System.Windows.Forms.Label();
            lblIC3Title = new System.Windows.Forms.Label();
            lblIC3Home = new System.Windows.Forms.Label();
            lblIC3Office = new System.Windows.Forms.Label();
            cboIC3 = new System.Windows.Forms.ComboBox();
            lblICHome = new System.Windows.Forms.Label();
            lblSO1Cell = new System.Windows.Forms.Label();
            lblSO2Cell = new System.Windows.Forms.Label();
            lblSO1Title = new System.Windows.Forms.Label();
            lblSO2Title = new System.Windows.Forms.Label();
            pnl_SO2 = new System.Windows.Forms.Panel();
            lblSO2Home = new System.Windows.Forms.Label();
            lblSO2Office = new System.Windows.Forms.Label();
            cboSO2 = new System.Windows.Forms.ComboBox();
            pnl_SO1 = new System.Windows.Forms.Panel();
            lblSO1Home = new System.Windows.Forms.Label();
            lblSO1Office = new System.Windows.Forms.Label();
            cboSO1 = new System.Windows.Forms.ComboBox();
            pnl_IC1 = new System.Windows.Forms.Panel();
            cboIC = new System.Windows.Forms.ComboBox();
            lblEngineerCell = new System.Windows.Forms.Label();
            lblEngineerTitle = new System.Windows.Forms.Label();
            cboSafety = new System.Windows.Forms.ComboBox();
            lblEngineerHome = new System.Windows.Forms.Label();
            lblEngineerOffice = new System.Windows.Forms.Label();
            lblTechRepCell = new System.Windows.Forms.Label();
            Label1 = new System.Windows.Forms.Label();
            lblTechRepOffice = new System.Windows.Forms.Label();
            Label2 = new System.Windows.Forms.Label();
            lblSafetyHome = new System.Windows.Forms.Label();
            lblTechRepHome = new System.Windows.Forms.Label();
            Label3 = new System.Windows.Forms.Label();
            pnl_ot = new System.Windows.Forms.Panel();
            cboEngineer = new System.Windows.Forms.ComboBox();
            lblSafetyOffice = new System.Windows.Forms.Label();
            lblDamRepTitle = new System.Windows.Forms.Label();
            lblSafetyTitle = new System.Windows.Forms.Label();
            lblDamRepOfficePhone = new System.Windows.Forms.Label();
            pnl_IC = new System.Windows.Forms.Panel();
            Label8 = new System.Windows.Forms.Label();
            lblICOffice = new System.Windows.Forms.Label();
            lblDamRepCellPhone = new System.Windows.Forms.Label();
            lblDamRepHomePhone = new System.Windows.Forms.Label();
            pnl_tr = new System.Windows.Forms.Panel();
            cboTechRep = new System.Windows.Forms.ComboBox();
            pnl_dr = new System.Windows.Forms.Panel();
            cboDamRep = new System.Windows.Forms.ComboBox();
            lblSafetyCell = new System.Windows.Forms.Label();
            pnl_so = new System.Windows.Forms.Panel();
            Label4 = new System.Windows.Forms.Label();
            Label5 = new System.Windows.Forms.Label();
            Label6 = new System.Windows.Forms.Label();
            ShapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            LineShape10 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            LineShape9 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            LineShape8 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            LineShape7 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            LineShape6 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            LineShape5 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            LineShape4 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            LineShape3 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            LineShape2 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            LineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            pnl_IC2.SuspendLayout();
            pnl_IC3.SuspendLayout();
            pnl_SO2.SuspendLayout();
            pnl_SO1.SuspendLayout();
            pnl_IC1.SuspendLayout();
            pnl_ot.SuspendLayout();
            pnl_IC.SuspendLayout();
            pnl_tr.SuspendLayout();
            pnl_dr.SuspendLayout();
            pnl_so.SuspendLayout();
            SuspendLayout();
            // 
            // lblIC2Cell
            // 
            lblIC2Cell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblIC2Cell.Location = new System.Drawing.Point(19, 121);
            lblIC2Cell.Name = "lblIC2Cell";
            lblIC2Cell.Size = new System.Drawing.Size(222, 21);
            lblIC2Cell.TabIndex = 9;
            lblIC2Cell.Text = "XXX-XXX-XXXX (Cell)";
            lblIC2Cell.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblIC1Home
            // 
            lblIC1Home.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblIC1Home.Location = new System.Drawing.Point(18, 100);
            lblIC1Home.Name = "lblIC1Home";
            lblIC1Home.Size = new System.Drawing.Size(222, 21);
            lblIC1Home.TabIndex = 8;
            lblIC1Home.Text = "XXX-XXX-XXXX (Home)";
            lblIC1Home.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTechRepTitle
            // 
            lblTechRepTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblTechRepTitle.Location = new System.Drawing.Point(3, 24);
            lblTechRepTitle.Name = "lblTechRepTitle";
            lblTechRepTitle.Size = new System.Drawing.Size(251, 21);
            lblTechRepTitle.TabIndex = 7;
            lblTechRepTitle.Text = "Title";
            lblTechRepTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblIC1Title
            // 
            lblIC1Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblIC1Title.Location = new System.Drawing.Point(3, 23);
            lblIC1Title.Name = "lblIC1Title";
            lblIC1Title.Size = new System.Drawing.Size(251, 21);
            lblIC1Title.TabIndex = 8;
            lblIC1Title.Text = "Title";
            lblIC1Title.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblIC2Title
            // 
            lblIC2Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblIC2Title.Location = new System.Drawing.Point(3, 23);
            lblIC2Title.Name = "lblIC2Title";
            lblIC2Title.Size = new System.Drawing.Size(251, 21);
            lblIC2Title.TabIndex = 8;
            lblIC2Title.Text = "Title";
            lblIC2Title.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblIC2Home
            // 
            lblIC2Home.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblIC2Home.Location = new System.Drawing.Point(18, 100);
            lblIC2Home.Name = "lblIC2Home";
            lblIC2Home.Size = new System.Drawing.Size(222, 21);
            lblIC2Home.TabIndex = 8;
            lblIC2Home.Text = "XXX-XXX-XXXX (Home)";
            lblIC2Home.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblIC1Cell
            // 
            lblIC1Cell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblIC1Cell.Location = new System.Drawing.Point(19, 121);
            lblIC1Cell.Name = "lblIC1Cell";
            lblIC1Cell.Size = new System.Drawing.Size(222, 21);
            lblIC1Cell.TabIndex = 9;
            lblIC1Cell.Text = "XXX-XXX-XXXX (Cell)";
            lblIC1Cell.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblIC2Office
            // 
            lblIC2Office.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblIC2Office.Location = new System.Drawing.Point(18, 79);
            lblIC2Office.Name = "lblIC2Office";
            lblIC2Office.Size = new System.Drawing.Size(222, 21);
            lblIC2Office.TabIndex = 7;
            lblIC2Office.Text = "XXX-XXX-XXXX (Office)";
            lblIC2Office.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cboIC2
            // 
            cboIC2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboIC2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboIC2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboIC2.FormattingEnabled = true;
            cboIC2.Location = new System.Drawing.Point(21, 50);
            cboIC2.Name = "cboIC2";
            cboIC2.Size = new System.Drawing.Size(219, 21);
            cboIC2.TabIndex = 2;
            // 
            // pnl_IC2
            // 
            pnl_IC2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnl_IC2.Controls.Add(lblIC2Cell);
            pnl_IC2.Controls.Add(lblIC2Title);
            pnl_IC2.Controls.Add(lblIC2Home);
            pnl_IC2.Controls.Add(lblIC2Office);
            pnl_IC2.Controls.Add(cboIC2);
            pnl_IC2.Location = new System.Drawing.Point(3, 530);
            pnl_IC2.Name = "pnl_IC2";
            pnl_IC2.Size = new System.Drawing.Size(259, 155);
            pnl_IC2.TabIndex = 22;
            // 
            // lblICCell
            // 
            lblICCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblICCell.Location = new System.Drawing.Point(19, 121);
            lblICCell.Name = "lblICCell";
            lblICCell.Size = new System.Drawing.Size(222, 21);
            lblICCell.TabIndex = 9;
            lblICCell.Text = "XXX-XXX-XXXX (Cell)";
            lblICCell.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cboIC1
            // 
            cboIC1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboIC1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboIC1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboIC1.FormattingEnabled = true;
            cboIC1.Location = new System.Drawing.Point(21, 50);
            cboIC1.Name = "cboIC1";
            cboIC1.Size = new System.Drawing.Size(219, 21);
            cboIC1.TabIndex = 2;
            // 
            // lblIC1Office
            // 
            lblIC1Office.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblIC1Office.Location = new System.Drawing.Point(18, 79);
            lblIC1Office.Name = "lblIC1Office";
            lblIC1Office.Size = new System.Drawing.Size(222, 21);
            lblIC1Office.TabIndex = 7;
            lblIC1Office.Text = "XXX-XXX-XXXX (Office)";
            lblIC1Office.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblICTitle
            // 
            lblICTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblICTitle.Location = new System.Drawing.Point(3, 23);
            lblICTitle.Name = "lblICTitle";
            lblICTitle.Size = new System.Drawing.Size(251, 21);
            lblICTitle.TabIndex = 8;
            lblICTitle.Text = "Title";
            lblICTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnl_IC3
            // 
            pnl_IC3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnl_IC3.Controls.Add(lblIC3Cell);
            pnl_IC3.Controls.Add(lblIC3Title);
            pnl_IC3.Controls.Add(lblIC3Home);
            pnl_IC3.Controls.Add(lblIC3Office);
            pnl_IC3.Controls.Add(cboIC3);
            pnl_IC3.Location = new System.Drawing.Point(3, 703);
            pnl_IC3.Name = "pnl_IC3";
            pnl_IC3.Size = new System.Drawing.Size(259, 155);
            pnl_IC3.TabIndex = 23;
            // 
            // lblIC3Cell
            // 
            lblIC3Cell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblIC3Cell.Location = new System.Drawing.Point(19, 121);
            lblIC3Cell.Name = "lblIC3Cell";
            lblIC3Cell.Size = new System.Drawing.Size(222, 21);
            lblIC3Cell.TabIndex = 9;
            lblIC3Cell.Text = "XXX-XXX-XXXX (Cell)";
            lblIC3Cell.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblIC3Title
            // 
            lblIC3Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblIC3Title.Location = new System.Drawing.Point(3, 23);
            lblIC3Title.Name = "lblIC3Title";
            lblIC3Title.Size = new System.Drawing.Size(251, 21);
            lblIC3Title.TabIndex = 8;
            lblIC3Title.Text = "Title";
            lblIC3Title.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblIC3Home
            // 
            lblIC3Home.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblIC3Home.Location = new System.Drawing.Point(18, 100);
            lblIC3Home.Name = "lblIC3Home";
            lblIC3Home.Size = new System.Drawing.Size(222, 21);
            lblIC3Home.TabIndex = 8;
            lblIC3Home.Text = "XXX-XXX-XXXX (Home)";
            lblIC3Home.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblIC3Office
            // 
            lblIC3Office.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblIC3Office.Location = new System.Drawing.Point(18, 79);
            lblIC3Office.Name = "lblIC3Office";
            lblIC3Office.Size = new System.Drawing.Size(222, 21);
            lblIC3Office.TabIndex = 7;
            lblIC3Office.Text = "XXX-XXX-XXXX (Office)";
            lblIC3Office.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cboIC3
            // 
            cboIC3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboIC3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboIC3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboIC3.FormattingEnabled = true;
            cboIC3.Location = new System.Drawing.Point(21, 50);
            cboIC3.Name = "cboIC3";
            cboIC3.Size = new System.Drawing.Size(219, 21);
            cboIC3.TabIndex = 2;
            // 
            // lblICHome
            // 
            lblICHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblICHome.Location = new System.Drawing.Point(18, 100);
            lblICHome.Name = "lblICHome";
            lblICHome.Size = new System.Drawing.Size(222, 21);
            lblICHome.TabIndex = 8;
            lblICHome.Text = "XXX-XXX-XXXX (Home)";
            lblICHome.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSO1Cell
            // 
            lblSO1Cell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblSO1Cell.Location = new System.Drawing.Point(19, 121);
            lblSO1Cell.Name = "lblSO1Cell";
            lblSO1Cell.Size = new System.Drawing.Size(222, 21);
            lblSO1Cell.TabIndex = 9;
            lblSO1Cell.Text = "XXX-XXX-XXXX (Cell)";
            lblSO1Cell.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSO2Cell
            // 
            lblSO2Cell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblSO2Cell.Location = new System.Drawing.Point(19, 121);
            lblSO2Cell.Name = "lblSO2Cell";
            lblSO2Cell.Size = new System.Drawing.Size(222, 21);
            lblSO2Cell.TabIndex = 9;
            lblSO2Cell.Text = "XXX-XXX-XXXX (Cell)";
            lblSO2Cell.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSO1Title
            // 
            lblSO1Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblSO1Title.Location = new System.Drawing.Point(3, 23);
            lblSO1Title.Name = "lblSO1Title";
            lblSO1Title.Size = new System.Drawing.Size(251, 21);
            lblSO1Title.TabIndex = 8;
            lblSO1Title.Text = "Title";
            lblSO1Title.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSO2Title
            // 
            lblSO2Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblSO2Title.Location = new System.Drawing.Point(3, 23);
            lblSO2Title.Name = "lblSO2Title";
            lblSO2Title.Size = new System.Drawing.Size(251, 21);
            lblSO2Title.TabIndex = 8;
            lblSO2Title.Text = "Title";
            lblSO2Title.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnl_SO2
            // 
            pnl_SO2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnl_SO2.Controls.Add(lblSO2Cell);
            pnl_SO2.Controls.Add(lblSO2Title);
            pnl_SO2.Controls.Add(lblSO2Home);
            pnl_SO2.Controls.Add(lblSO2Office);
            pnl_SO2.Controls.Add(cboSO2);
            pnl_SO2.Location = new System.Drawing.Point(282, 530);
            pnl_SO2.Name = "pnl_SO2";
            pnl_SO2.Size = new System.Drawing.Size(259, 155);
            pnl_SO2.TabIndex = 24;
            // 
            // lblSO2Home
            // 
            lblSO2Home.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblSO2Home.Location = new System.Drawing.Point(18, 100);
            lblSO2Home.Name = "lblSO2Home";
            lblSO2Home.Size = new System.Drawing.Size(222, 21);
            lblSO2Home.TabIndex = 8;
            lblSO2Home.Text = "XXX-XXX-XXXX (Home)";
            lblSO2Home.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSO2Office
            // 
            lblSO2Office.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblSO2Office.Location = new System.Drawing.Point(18, 79);
            lblSO2Office.Name = "lblSO2Office";
            lblSO2Office.Size = new System.Drawing.Size(222, 21);
            lblSO2Office.TabIndex = 7;
            lblSO2Office.Text = "XXX-XXX-XXXX (Office)";
            lblSO2Office.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cboSO2
            // 
            cboSO2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboSO2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboSO2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboSO2.FormattingEnabled = true;
            cboSO2.Location = new System.Drawing.Point(21, 50);
            cboSO2.Name = "cboSO2";
            cboSO2.Size = new System.Drawing.Size(219, 21);
            cboSO2.TabIndex = 2;
            // 
            // pnl_SO1
            // 
            pnl_SO1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnl_SO1.Controls.Add(lblSO1Cell);
            pnl_SO1.Controls.Add(lblSO1Title);
            pnl_SO1.Controls.Add(lblSO1Home);
            pnl_SO1.Controls.Add(lblSO1Office);
            pnl_SO1.Controls.Add(cboSO1);
            pnl_SO1.Location = new System.Drawing.Point(282, 356);
            pnl_SO1.Name = "pnl_SO1";
            pnl_SO1.Size = new System.Drawing.Size(259, 155);
            pnl_SO1.TabIndex = 19;
            // 
            // lblSO1Home
            // 
            lblSO1Home.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblSO1Home.Location = new System.Drawing.Point(18, 100);
            lblSO1Home.Name = "lblSO1Home";
            lblSO1Home.Size = new System.Drawing.Size(222, 21);
            lblSO1Home.TabIndex = 8;
            lblSO1Home.Text = "XXX-XXX-XXXX (Home)";
            lblSO1Home.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSO1Office
            // 
            lblSO1Office.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblSO1Office.Location = new System.Drawing.Point(18, 79);
            lblSO1Office.Name = "lblSO1Office";
            lblSO1Office.Size = new System.Drawing.Size(222, 21);
            lblSO1Office.TabIndex = 7;
            lblSO1Office.Text = "XXX-XXX-XXXX (Office)";
            lblSO1Office.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cboSO1
            // 
            cboSO1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboSO1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboSO1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboSO1.FormattingEnabled = true;
            cboSO1.Location = new System.Drawing.Point(21, 50);
            cboSO1.Name = "cboSO1";
            cboSO1.Size = new System.Drawing.Size(219, 21);
            cboSO1.TabIndex = 2;
            // 
            // pnl_IC1
            // 
            pnl_IC1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnl_IC1.Controls.Add(lblIC1Cell);
            pnl_IC1.Controls.Add(lblIC1Title);
            pnl_IC1.Controls.Add(lblIC1Home);
            pnl_IC1.Controls.Add(lblIC1Office);
            pnl_IC1.Controls.Add(cboIC1);
            pnl_IC1.Location = new System.Drawing.Point(3, 356);
            pnl_IC1.Name = "pnl_IC1";
            pnl_IC1.Size = new System.Drawing.Size(259, 155);
            pnl_IC1.TabIndex = 21;
            // 
            // cboIC
            // 
            cboIC.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboIC.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboIC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboIC.FormattingEnabled = true;
            cboIC.Location = new System.Drawing.Point(21, 50);
            cboIC.Name = "cboIC";
            cboIC.Size = new System.Drawing.Size(219, 21);
            cboIC.TabIndex = 2;
            // 
            // lblEngineerCell
            // 
            lblEngineerCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblEngineerCell.Location = new System.Drawing.Point(18, 125);
            lblEngineerCell.Name = "lblEngineerCell";
            lblEngineerCell.Size = new System.Drawing.Size(222, 21);
            lblEngineerCell.TabIndex = 12;
            lblEngineerCell.Text = "XXX-XXX-XXXX (Cell)";
            lblEngineerCell.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblEngineerTitle
            // 
            lblEngineerTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblEngineerTitle.Location = new System.Drawing.Point(3, 24);
            lblEngineerTitle.Name = "lblEngineerTitle";
            lblEngineerTitle.Size = new System.Drawing.Size(251, 21);
            lblEngineerTitle.TabIndex = 9;
            lblEngineerTitle.Text = "Title";
            lblEngineerTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cboSafety
            // 
            cboSafety.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboSafety.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboSafety.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboSafety.FormattingEnabled = true;
            cboSafety.Location = new System.Drawing.Point(21, 50);
            cboSafety.Name = "cboSafety";
            cboSafety.Size = new System.Drawing.Size(219, 21);
            cboSafety.TabIndex = 2;
            // 
            // lblEngineerHome
            // 
            lblEngineerHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblEngineerHome.Location = new System.Drawing.Point(17, 104);
            lblEngineerHome.Name = "lblEngineerHome";
            lblEngineerHome.Size = new System.Drawing.Size(222, 21);
            lblEngineerHome.TabIndex = 11;
            lblEngineerHome.Text = "XXX-XXX-XXXX (Home)";
            lblEngineerHome.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblEngineerOffice
            // 
            lblEngineerOffice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblEngineerOffice.Location = new System.Drawing.Point(17, 83);
            lblEngineerOffice.Name = "lblEngineerOffice";
            lblEngineerOffice.Size = new System.Drawing.Size(222, 21);
            lblEngineerOffice.TabIndex = 10;
            lblEngineerOffice.Text = "XXX-XXX-XXXX (Office)";
            lblEngineerOffice.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTechRepCell
            // 
            lblTechRepCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblTechRepCell.Location = new System.Drawing.Point(17, 122);
            lblTechRepCell.Name = "lblTechRepCell";
            lblTechRepCell.Size = new System.Drawing.Size(222, 21);
            lblTechRepCell.TabIndex = 9;
            lblTechRepCell.Text = "XXX-XXX-XXXX (Cell)";
            lblTechRepCell.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Label1
            // 
            Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            Label1.Location = new System.Drawing.Point(16, 0);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(507, 23);
            Label1.TabIndex = 1;
            Label1.Text = "Dam Operator's Rep";
            Label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTechRepOffice
            // 
            lblTechRepOffice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblTechRepOffice.Location = new System.Drawing.Point(16, 80);
            lblTechRepOffice.Name = "lblTechRepOffice";
            lblTechRepOffice.Size = new System.Drawing.Size(222, 21);
            lblTechRepOffice.TabIndex = 7;
            lblTechRepOffice.Text = "XXX-XXX-XXXX (Office)";
            lblTechRepOffice.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Label2
            // 
            Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            Label2.Location = new System.Drawing.Point(3, 1);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(251, 23);
            Label2.TabIndex = 1;
            Label2.Text = "Dam Operator's Technical Rep";
            Label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSafetyHome
            // 
            lblSafetyHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblSafetyHome.Location = new System.Drawing.Point(18, 100);
            lblSafetyHome.Name = "lblSafetyHome";
            lblSafetyHome.Size = new System.Drawing.Size(222, 21);
            lblSafetyHome.TabIndex = 8;
            lblSafetyHome.Text = "XXX-XXX-XXXX (Home)";
            lblSafetyHome.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTechRepHome
            // 
            lblTechRepHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblTechRepHome.Location = new System.Drawing.Point(16, 101);
            lblTechRepHome.Name = "lblTechRepHome";
            lblTechRepHome.Size = new System.Drawing.Size(222, 21);
            lblTechRepHome.TabIndex = 8;
            lblTechRepHome.Text = "XXX-XXX-XXXX (Home)";
            lblTechRepHome.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Label3
            // 
            Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            Label3.Location = new System.Drawing.Point(3, 0);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(251, 23);
            Label3.TabIndex = 1;
            Label3.Text = "State Dam Safety Official";
            Label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnl_ot
            // 
            pnl_ot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnl_ot.Controls.Add(lblEngineerCell);
            pnl_ot.Controls.Add(lblEngineerTitle);
            pnl_ot.Controls.Add(lblEngineerHome);
            pnl_ot.Controls.Add(lblEngineerOffice);
            pnl_ot.Controls.Add(cboEngineer);
            pnl_ot.Location = new System.Drawing.Point(560, 355);
            pnl_ot.Name = "pnl_ot";
            pnl_ot.Size = new System.Drawing.Size(259, 155);
            pnl_ot.TabIndex = 17;
            // 
            // cboEngineer
            // 
            cboEngineer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboEngineer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboEngineer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboEngineer.FormattingEnabled = true;
            cboEngineer.Location = new System.Drawing.Point(20, 50);
            cboEngineer.Name = "cboEngineer";
            cboEngineer.Size = new System.Drawing.Size(219, 21);
            cboEngineer.TabIndex = 2;
            // 
            // lblSafetyOffice
            // 
            lblSafetyOffice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblSafetyOffice.Location = new System.Drawing.Point(18, 79);
            lblSafetyOffice.Name = "lblSafetyOffice";
            lblSafetyOffice.Size = new System.Drawing.Size(222, 21);
            lblSafetyOffice.TabIndex = 7;
            lblSafetyOffice.Text = "XXX-XXX-XXXX (Office)";
            lblSafetyOffice.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblDamRepTitle
            // 
            lblDamRepTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblDamRepTitle.Location = new System.Drawing.Point(3, 22);
            lblDamRepTitle.Name = "lblDamRepTitle";
            lblDamRepTitle.Size = new System.Drawing.Size(536, 21);
            lblDamRepTitle.TabIndex = 3;
            lblDamRepTitle.Text = "Title";
            lblDamRepTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSafetyTitle
            // 
            lblSafetyTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblSafetyTitle.Location = new System.Drawing.Point(3, 23);
            lblSafetyTitle.Name = "lblSafetyTitle";
            lblSafetyTitle.Size = new System.Drawing.Size(251, 21);
            lblSafetyTitle.TabIndex = 8;
            lblSafetyTitle.Text = "Title";
            lblSafetyTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblDamRepOfficePhone
            // 
            lblDamRepOfficePhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblDamRepOfficePhone.Location = new System.Drawing.Point(17, 87);
            lblDamRepOfficePhone.Name = "lblDamRepOfficePhone";
            lblDamRepOfficePhone.Size = new System.Drawing.Size(507, 21);
            lblDamRepOfficePhone.TabIndex = 4;
            lblDamRepOfficePhone.Text = "XXX-XXX-XXXX (Office)";
            lblDamRepOfficePhone.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnl_IC
            // 
            pnl_IC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnl_IC.Controls.Add(lblICCell);
            pnl_IC.Controls.Add(lblICTitle);
            pnl_IC.Controls.Add(lblICHome);
            pnl_IC.Controls.Add(Label8);
            pnl_IC.Controls.Add(lblICOffice);
            pnl_IC.Controls.Add(cboIC);
            pnl_IC.Location = new System.Drawing.Point(3, 183);
            pnl_IC.Name = "pnl_IC";
            pnl_IC.Size = new System.Drawing.Size(259, 155);
            pnl_IC.TabIndex = 20;
            // 
            // Label8
            // 
            Label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            Label8.Location = new System.Drawing.Point(3, 0);
            Label8.Name = "Label8";
            Label8.Size = new System.Drawing.Size(251, 23);
            Label8.TabIndex = 1;
            Label8.Text = "Incident Commander";
            Label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblICOffice
            // 
            lblICOffice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblICOffice.Location = new System.Drawing.Point(18, 79);
            lblICOffice.Name = "lblICOffice";
            lblICOffice.Size = new System.Drawing.Size(222, 21);
            lblICOffice.TabIndex = 7;
            lblICOffice.Text = "XXX-XXX-XXXX (Office)";
            lblICOffice.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblDamRepCellPhone
            // 
            lblDamRepCellPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblDamRepCellPhone.Location = new System.Drawing.Point(18, 129);
            lblDamRepCellPhone.Name = "lblDamRepCellPhone";
            lblDamRepCellPhone.Size = new System.Drawing.Size(507, 21);
            lblDamRepCellPhone.TabIndex = 6;
            lblDamRepCellPhone.Text = "XXX-XXX-XXXX (Cell)";
            lblDamRepCellPhone.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblDamRepHomePhone
            // 
            lblDamRepHomePhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblDamRepHomePhone.Location = new System.Drawing.Point(17, 108);
            lblDamRepHomePhone.Name = "lblDamRepHomePhone";
            lblDamRepHomePhone.Size = new System.Drawing.Size(507, 21);
            lblDamRepHomePhone.TabIndex = 5;
            lblDamRepHomePhone.Text = "XXX-XXX-XXXX (Home)";
            lblDamRepHomePhone.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnl_tr
            // 
            pnl_tr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnl_tr.Controls.Add(lblTechRepCell);
            pnl_tr.Controls.Add(lblTechRepHome);
            pnl_tr.Controls.Add(lblTechRepTitle);
            pnl_tr.Controls.Add(lblTechRepOffice);
            pnl_tr.Controls.Add(Label2);
            pnl_tr.Controls.Add(cboTechRep);
            pnl_tr.Location = new System.Drawing.Point(560, 183);
            pnl_tr.Name = "pnl_tr";
            pnl_tr.Size = new System.Drawing.Size(259, 155);
            pnl_tr.TabIndex = 16;
            // 
            // cboTechRep
            // 
            cboTechRep.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboTechRep.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboTechRep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboTechRep.FormattingEnabled = true;
            cboTechRep.Location = new System.Drawing.Point(19, 50);
            cboTechRep.Name = "cboTechRep";
            cboTechRep.Size = new System.Drawing.Size(219, 21);
            cboTechRep.TabIndex = 2;
            // 
            // pnl_dr
            // 
            pnl_dr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnl_dr.Controls.Add(lblDamRepCellPhone);
            pnl_dr.Controls.Add(lblDamRepHomePhone);
            pnl_dr.Controls.Add(lblDamRepOfficePhone);
            pnl_dr.Controls.Add(lblDamRepTitle);
            pnl_dr.Controls.Add(Label1);
            pnl_dr.Controls.Add(cboDamRep);
            pnl_dr.Location = new System.Drawing.Point(140, 3);
            pnl_dr.Name = "pnl_dr";
            pnl_dr.Size = new System.Drawing.Size(561, 155);
            pnl_dr.TabIndex = 15;
            // 
            // cboDamRep
            // 
            cboDamRep.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboDamRep.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboDamRep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboDamRep.FormattingEnabled = true;
            cboDamRep.Location = new System.Drawing.Point(168, 44);
            cboDamRep.Name = "cboDamRep";
            cboDamRep.Size = new System.Drawing.Size(219, 21);
            cboDamRep.TabIndex = 2;
            // 
            // lblSafetyCell
            // 
            lblSafetyCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblSafetyCell.Location = new System.Drawing.Point(19, 121);
            lblSafetyCell.Name = "lblSafetyCell";
            lblSafetyCell.Size = new System.Drawing.Size(222, 21);
            lblSafetyCell.TabIndex = 9;
            lblSafetyCell.Text = "XXX-XXX-XXXX (Cell)";
            lblSafetyCell.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnl_so
            // 
            pnl_so.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnl_so.Controls.Add(lblSafetyCell);
            pnl_so.Controls.Add(lblSafetyTitle);
            pnl_so.Controls.Add(lblSafetyHome);
            pnl_so.Controls.Add(Label3);
            pnl_so.Controls.Add(lblSafetyOffice);
            pnl_so.Controls.Add(cboSafety);
            pnl_so.Location = new System.Drawing.Point(282, 183);
            pnl_so.Name = "pnl_so";
            pnl_so.Size = new System.Drawing.Size(259, 155);
            pnl_so.TabIndex = 18;
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label4.Location = new System.Drawing.Point(232, 164);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(22, 13);
            Label4.TabIndex = 25;
            Label4.Text = "(1)";
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label5.Location = new System.Drawing.Point(428, 164);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(22, 13);
            Label5.TabIndex = 26;
            Label5.Text = "(2)";
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label6.Location = new System.Drawing.Point(655, 164);
            Label6.Name = "Label6";
            Label6.Size = new System.Drawing.Size(22, 13);
            Label6.TabIndex = 27;
            Label6.Text = "(3)";
            // 
            // ShapeContainer1
            // 
            ShapeContainer1.Location = new System.Drawing.Point(0, 0);
            ShapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            ShapeContainer1.Name = "ShapeContainer1";
            ShapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] { LineShape10, LineShape9, LineShape8, LineShape7, LineShape6, LineShape5, LineShape4, LineShape3, LineShape2, LineShape1 });
            ShapeContainer1.Size = new System.Drawing.Size(828, 869);
            ShapeContainer1.TabIndex = 28;
            ShapeContainer1.TabStop = false;
            // 
            // LineShape10
            // 
            LineShape10.BorderStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            LineShape10.BorderWidth = 2;
            LineShape10.Name = "LineShape10";
            LineShape10.X1 = 104;
            LineShape10.X2 = 271;
            LineShape10.Y1 = 280;
            LineShape10.Y2 = 280;
            // 
            // LineShape9
            // 
            LineShape9.BorderStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            LineShape9.BorderWidth = 2;
            LineShape9.Name = "LineShape9";
            LineShape9.X1 = 213;
            LineShape9.X2 = 380;
            LineShape9.Y1 = 613;
            LineShape9.Y2 = 613;
            // 
            // LineShape8
            // 
            LineShape8.BorderStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            LineShape8.BorderWidth = 2;
            LineShape8.Name = "LineShape8";
            LineShape8.X1 = 170;
            LineShape8.X2 = 337;
            LineShape8.Y1 = 433;
            LineShape8.Y2 = 433;
            // 
            // LineShape7
            // 
            LineShape7.BorderStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            LineShape7.BorderWidth = 2;
            LineShape7.Name = "LineShape7";
            LineShape7.X1 = 104;
            LineShape7.X2 = 271;
            LineShape7.Y1 = 778;
            LineShape7.Y2 = 778;
            // 
            // LineShape6
            // 
            LineShape6.BorderStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            LineShape6.BorderWidth = 2;
            LineShape6.Name = "LineShape6";
            LineShape6.X1 = 271;
            LineShape6.X2 = 271;
            LineShape6.Y1 = 280;
            LineShape6.Y2 = 779;
            // 
            // LineShape5
            // 
            LineShape5.BorderStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            LineShape5.BorderWidth = 2;
            LineShape5.Name = "LineShape5";
            LineShape5.X1 = 688;
            LineShape5.X2 = 688;
            LineShape5.Y1 = 304;
            LineShape5.Y2 = 375;
            // 
            // LineShape4
            // 
            LineShape4.BorderWidth = 2;
            LineShape4.Name = "LineShape4";
            LineShape4.X1 = 220;
            LineShape4.X2 = 220;
            LineShape4.Y1 = 136;
            LineShape4.Y2 = 207;
            // 
            // LineShape3
            // 
            LineShape3.BorderWidth = 2;
            LineShape3.Name = "LineShape3";
            LineShape3.X1 = 642;
            LineShape3.X2 = 642;
            LineShape3.Y1 = 133;
            LineShape3.Y2 = 204;
            // 
            // LineShape2
            // 
            LineShape2.BorderWidth = 2;
            LineShape2.Name = "LineShape2";
            LineShape2.X1 = 615;
            LineShape2.X2 = 615;
            LineShape2.Y1 = 399;
            LineShape2.Y2 = 470;
            // 
            // LineShape1
            // 
            LineShape1.BorderWidth = 2;
            LineShape1.Name = "LineShape1";
            LineShape1.X1 = 418;
            LineShape1.X2 = 418;
            LineShape1.Y1 = 126;
            LineShape1.Y2 = 197;
            // 
            // ucWorkFlow3
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(Label6);
            Controls.Add(Label5);
            Controls.Add(Label4);
            Controls.Add(pnl_IC2);
            Controls.Add(pnl_IC3);
            Controls.Add(pnl_SO2);
            Controls.Add(pnl_SO1);
            Controls.Add(pnl_IC1);
            Controls.Add(pnl_ot);
            Controls.Add(pnl_IC);
            Controls.Add(pnl_tr);
            Controls.Add(pnl_dr);
            Controls.Add(pnl_so);
            Controls.Add(ShapeContainer1);
            Name = "ucWorkFlow3";
            Size = new System.Drawing.Size(828, 869);
            pnl_IC2.ResumeLayout(false);
            pnl_IC3.ResumeLayout(false);
            pnl_SO2.ResumeLayout(false);
            pnl_SO1.ResumeLayout(false);
            pnl_IC1.ResumeLayout(false);
            pnl_ot.ResumeLayout(false);
            pnl_IC.ResumeLayout(false);
            pnl_tr.ResumeLayout(false);
            pnl_dr.ResumeLayout(false);
            pnl_so.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual System.Windows.Forms.Label lblIC2Cell
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblIC2Cell;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblIC2Cell = value;
            }
        }
        private System.Windows.Forms.Label _lblIC2Cell;

        internal virtual System.Windows.Forms.Label lblIC1Home
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblIC1Home;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblIC1Home = value;
            }
        }
        private System.Windows.Forms.Label _lblIC1Home;

        internal virtual System.Windows.Forms.Label lblTechRepTitle
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblTechRepTitle;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblTechRepTitle = value;
            }
        }
        private System.Windows.Forms.Label _lblTechRepTitle;

        internal virtual System.Windows.Forms.Label lblIC1Title
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblIC1Title;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblIC1Title = value;
            }
        }
        private System.Windows.Forms.Label _lblIC1Title;

        internal virtual System.Windows.Forms.Label lblIC2Title
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblIC2Title;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblIC2Title = value;
            }
        }
        private System.Windows.Forms.Label _lblIC2Title;

        internal virtual System.Windows.Forms.Label lblIC2Home
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblIC2Home;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblIC2Home = value;
            }
        }
        private System.Windows.Forms.Label _lblIC2Home;

        internal virtual System.Windows.Forms.Label lblIC1Cell
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblIC1Cell;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblIC1Cell = value;
            }
        }
        private System.Windows.Forms.Label _lblIC1Cell;

        internal virtual System.Windows.Forms.Label lblIC2Office
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblIC2Office;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblIC2Office = value;
            }
        }
        private System.Windows.Forms.Label _lblIC2Office;

        internal virtual System.Windows.Forms.ComboBox cboIC2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cboIC2;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_SelectedIndexChanged = cbo_SelectedIndexChanged;
                if (_cboIC2 != null)
                {
                    _cboIC2.SelectedIndexChanged -= value_SelectedIndexChanged;
                }

                _cboIC2 = value;
                if (_cboIC2 != null)
                {
                    _cboIC2.SelectedIndexChanged += value_SelectedIndexChanged;
                }
            }
        }
        private System.Windows.Forms.ComboBox _cboIC2;

        internal virtual System.Windows.Forms.Panel pnl_IC2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _pnl_IC2;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pnl_IC2 = value;
            }
        }
        private System.Windows.Forms.Panel _pnl_IC2;

        internal virtual System.Windows.Forms.Label lblICCell
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblICCell;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblICCell = value;
            }
        }
        private System.Windows.Forms.Label _lblICCell;

        internal virtual System.Windows.Forms.ComboBox cboIC1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cboIC1;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_SelectedIndexChanged = cbo_SelectedIndexChanged;
                if (_cboIC1 != null)
                {
                    _cboIC1.SelectedIndexChanged -= value_SelectedIndexChanged;
                }

                _cboIC1 = value;
                if (_cboIC1 != null)
                {
                    _cboIC1.SelectedIndexChanged += value_SelectedIndexChanged;
                }
            }
        }
        private System.Windows.Forms.ComboBox _cboIC1;

        internal virtual System.Windows.Forms.Label lblIC1Office
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblIC1Office;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblIC1Office = value;
            }
        }
        private System.Windows.Forms.Label _lblIC1Office;

        internal virtual System.Windows.Forms.Label lblICTitle
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblICTitle;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblICTitle = value;
            }
        }
        private System.Windows.Forms.Label _lblICTitle;

        internal virtual System.Windows.Forms.Panel pnl_IC3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _pnl_IC3;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pnl_IC3 = value;
            }
        }
        private System.Windows.Forms.Panel _pnl_IC3;

        internal virtual System.Windows.Forms.Label lblIC3Cell
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblIC3Cell;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblIC3Cell = value;
            }
        }
        private System.Windows.Forms.Label _lblIC3Cell;

        internal virtual System.Windows.Forms.Label lblIC3Title
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblIC3Title;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblIC3Title = value;
            }
        }
        private System.Windows.Forms.Label _lblIC3Title;

        internal virtual System.Windows.Forms.Label lblIC3Home
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblIC3Home;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblIC3Home = value;
            }
        }
        private System.Windows.Forms.Label _lblIC3Home;

        internal virtual System.Windows.Forms.Label lblIC3Office
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblIC3Office;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblIC3Office = value;
            }
        }
        private System.Windows.Forms.Label _lblIC3Office;

        internal virtual System.Windows.Forms.ComboBox cboIC3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cboIC3;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_SelectedIndexChanged = cbo_SelectedIndexChanged;
                if (_cboIC3 != null)
                {
                    _cboIC3.SelectedIndexChanged -= value_SelectedIndexChanged;
                }

                _cboIC3 = value;
                if (_cboIC3 != null)
                {
                    _cboIC3.SelectedIndexChanged += value_SelectedIndexChanged;
                }
            }
        }
        private System.Windows.Forms.ComboBox _cboIC3;

        internal virtual System.Windows.Forms.Label lblICHome
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblICHome;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblICHome = value;
            }
        }
        private System.Windows.Forms.Label _lblICHome;

        internal virtual System.Windows.Forms.Label lblSO1Cell
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblSO1Cell;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblSO1Cell = value;
            }
        }
        private System.Windows.Forms.Label _lblSO1Cell;

        internal virtual System.Windows.Forms.Label lblSO2Cell
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblSO2Cell;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblSO2Cell = value;
            }
        }
        private System.Windows.Forms.Label _lblSO2Cell;

        internal virtual System.Windows.Forms.Label lblSO1Title
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblSO1Title;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblSO1Title = value;
            }
        }
        private System.Windows.Forms.Label _lblSO1Title;

        internal virtual System.Windows.Forms.Label lblSO2Title
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblSO2Title;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblSO2Title = value;
            }
        }
        private System.Windows.Forms.Label _lblSO2Title;

        internal virtual System.Windows.Forms.Panel pnl_SO2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _pnl_SO2;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pnl_SO2 = value;
            }
        }
        private System.Windows.Forms.Panel _pnl_SO2;

        internal virtual System.Windows.Forms.Label lblSO2Home
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblSO2Home;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblSO2Home = value;
            }
        }
        private System.Windows.Forms.Label _lblSO2Home;

        internal virtual System.Windows.Forms.Label lblSO2Office
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblSO2Office;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblSO2Office = value;
            }
        }
        private System.Windows.Forms.Label _lblSO2Office;

        internal virtual System.Windows.Forms.ComboBox cboSO2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cboSO2;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_SelectedIndexChanged = cbo_SelectedIndexChanged;
                if (_cboSO2 != null)
                {
                    _cboSO2.SelectedIndexChanged -= value_SelectedIndexChanged;
                }

                _cboSO2 = value;
                if (_cboSO2 != null)
                {
                    _cboSO2.SelectedIndexChanged += value_SelectedIndexChanged;
                }
            }
        }
        private System.Windows.Forms.ComboBox _cboSO2;

        internal virtual System.Windows.Forms.Panel pnl_SO1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _pnl_SO1;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pnl_SO1 = value;
            }
        }
        private System.Windows.Forms.Panel _pnl_SO1;

        internal virtual System.Windows.Forms.Label lblSO1Home
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblSO1Home;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblSO1Home = value;
            }
        }
        private System.Windows.Forms.Label _lblSO1Home;

        internal virtual System.Windows.Forms.Label lblSO1Office
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblSO1Office;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblSO1Office = value;
            }
        }
        private System.Windows.Forms.Label _lblSO1Office;

        internal virtual System.Windows.Forms.ComboBox cboSO1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cboSO1;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_SelectedIndexChanged = cbo_SelectedIndexChanged;
                if (_cboSO1 != null)
                {
                    _cboSO1.SelectedIndexChanged -= value_SelectedIndexChanged;
                }

                _cboSO1 = value;
                if (_cboSO1 != null)
                {
                    _cboSO1.SelectedIndexChanged += value_SelectedIndexChanged;
                }
            }
        }
        private System.Windows.Forms.ComboBox _cboSO1;

        internal virtual System.Windows.Forms.Panel pnl_IC1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _pnl_IC1;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pnl_IC1 = value;
            }
        }
        private System.Windows.Forms.Panel _pnl_IC1;

        internal virtual System.Windows.Forms.ComboBox cboIC
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cboIC;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_SelectedIndexChanged = cbo_SelectedIndexChanged;
                if (_cboIC != null)
                {
                    _cboIC.SelectedIndexChanged -= value_SelectedIndexChanged;
                }

                _cboIC = value;
                if (_cboIC != null)
                {
                    _cboIC.SelectedIndexChanged += value_SelectedIndexChanged;
                }
            }
        }
        private System.Windows.Forms.ComboBox _cboIC;

        internal virtual System.Windows.Forms.Label lblEngineerCell
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblEngineerCell;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblEngineerCell = value;
            }
        }
        private System.Windows.Forms.Label _lblEngineerCell;

        internal virtual System.Windows.Forms.Label lblEngineerTitle
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblEngineerTitle;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblEngineerTitle = value;
            }
        }
        private System.Windows.Forms.Label _lblEngineerTitle;

        internal virtual System.Windows.Forms.ComboBox cboSafety
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cboSafety;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.Forms.MouseEventHandler value_MouseWheel = cbo_MouseWheel;
                System.EventHandler value_SelectedIndexChanged = cbo_SelectedIndexChanged;
                if (_cboSafety != null)
                {
                    _cboSafety.MouseWheel -= value_MouseWheel;
                    _cboSafety.SelectedIndexChanged -= value_SelectedIndexChanged;
                }

                _cboSafety = value;
                if (_cboSafety != null)
                {
                    _cboSafety.MouseWheel += value_MouseWheel;
                    _cboSafety.SelectedIndexChanged += value_SelectedIndexChanged;
                }
            }
        }
        private System.Windows.Forms.ComboBox _cboSafety;

        internal virtual System.Windows.Forms.Label lblEngineerHome
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblEngineerHome;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblEngineerHome = value;
            }
        }
        private System.Windows.Forms.Label _lblEngineerHome;

        internal virtual System.Windows.Forms.Label lblEngineerOffice
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblEngineerOffice;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblEngineerOffice = value;
            }
        }
        private System.Windows.Forms.Label _lblEngineerOffice;

        internal virtual System.Windows.Forms.Label lblTechRepCell
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblTechRepCell;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblTechRepCell = value;
            }
        }
        private System.Windows.Forms.Label _lblTechRepCell;

        internal virtual System.Windows.Forms.Label Label1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label1;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }
        private System.Windows.Forms.Label _Label1;

        internal virtual System.Windows.Forms.Label lblTechRepOffice
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblTechRepOffice;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblTechRepOffice = value;
            }
        }
        private System.Windows.Forms.Label _lblTechRepOffice;

        internal virtual System.Windows.Forms.Label Label2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label2;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }
        private System.Windows.Forms.Label _Label2;

        internal virtual System.Windows.Forms.Label lblSafetyHome
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblSafetyHome;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblSafetyHome = value;
            }
        }
        private System.Windows.Forms.Label _lblSafetyHome;

        internal virtual System.Windows.Forms.Label lblTechRepHome
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblTechRepHome;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblTechRepHome = value;
            }
        }
        private System.Windows.Forms.Label _lblTechRepHome;

        internal virtual System.Windows.Forms.Label Label3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label3;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }
        private System.Windows.Forms.Label _Label3;

        internal virtual System.Windows.Forms.Panel pnl_ot
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _pnl_ot;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pnl_ot = value;
            }
        }
        private System.Windows.Forms.Panel _pnl_ot;

        internal virtual System.Windows.Forms.ComboBox cboEngineer
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cboEngineer;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.Forms.MouseEventHandler value_MouseWheel = cbo_MouseWheel;
                System.EventHandler value_SelectedIndexChanged = cbo_SelectedIndexChanged;
                if (_cboEngineer != null)
                {
                    _cboEngineer.MouseWheel -= value_MouseWheel;
                    _cboEngineer.SelectedIndexChanged -= value_SelectedIndexChanged;
                }

                _cboEngineer = value;
                if (_cboEngineer != null)
                {
                    _cboEngineer.MouseWheel += value_MouseWheel;
                    _cboEngineer.SelectedIndexChanged += value_SelectedIndexChanged;
                }
            }
        }
        private System.Windows.Forms.ComboBox _cboEngineer;

        internal virtual System.Windows.Forms.Label lblSafetyOffice
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblSafetyOffice;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblSafetyOffice = value;
            }
        }
        private System.Windows.Forms.Label _lblSafetyOffice;

        internal virtual System.Windows.Forms.Label lblDamRepTitle
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblDamRepTitle;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblDamRepTitle = value;
            }
        }
        private System.Windows.Forms.Label _lblDamRepTitle;

        internal virtual System.Windows.Forms.Label lblSafetyTitle
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblSafetyTitle;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblSafetyTitle = value;
            }
        }
        private System.Windows.Forms.Label _lblSafetyTitle;

        internal virtual System.Windows.Forms.Label lblDamRepOfficePhone
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblDamRepOfficePhone;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblDamRepOfficePhone = value;
            }
        }
        private System.Windows.Forms.Label _lblDamRepOfficePhone;

        internal virtual System.Windows.Forms.Panel pnl_IC
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _pnl_IC;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pnl_IC = value;
            }
        }
        private System.Windows.Forms.Panel _pnl_IC;

        internal virtual System.Windows.Forms.Label Label8
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label8;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label8 = value;
            }
        }
        private System.Windows.Forms.Label _Label8;

        internal virtual System.Windows.Forms.Label lblICOffice
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblICOffice;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblICOffice = value;
            }
        }
        private System.Windows.Forms.Label _lblICOffice;

        internal virtual System.Windows.Forms.Label lblDamRepCellPhone
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblDamRepCellPhone;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblDamRepCellPhone = value;
            }
        }
        private System.Windows.Forms.Label _lblDamRepCellPhone;

        internal virtual System.Windows.Forms.Label lblDamRepHomePhone
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblDamRepHomePhone;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblDamRepHomePhone = value;
            }
        }
        private System.Windows.Forms.Label _lblDamRepHomePhone;

        internal virtual System.Windows.Forms.Panel pnl_tr
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _pnl_tr;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pnl_tr = value;
            }
        }
        private System.Windows.Forms.Panel _pnl_tr;

        internal virtual System.Windows.Forms.ComboBox cboTechRep
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cboTechRep;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.Forms.MouseEventHandler value_MouseWheel = cbo_MouseWheel;
                System.EventHandler value_SelectedIndexChanged = cbo_SelectedIndexChanged;
                if (_cboTechRep != null)
                {
                    _cboTechRep.MouseWheel -= value_MouseWheel;
                    _cboTechRep.SelectedIndexChanged -= value_SelectedIndexChanged;
                }

                _cboTechRep = value;
                if (_cboTechRep != null)
                {
                    _cboTechRep.MouseWheel += value_MouseWheel;
                    _cboTechRep.SelectedIndexChanged += value_SelectedIndexChanged;
                }
            }
        }
        private System.Windows.Forms.ComboBox _cboTechRep;

        internal virtual System.Windows.Forms.Panel pnl_dr
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _pnl_dr;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pnl_dr = value;
            }
        }
        private System.Windows.Forms.Panel _pnl_dr;

        internal virtual System.Windows.Forms.ComboBox cboDamRep
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cboDamRep;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.Forms.MouseEventHandler value_MouseWheel = cbo_MouseWheel;
                System.EventHandler value_SelectedIndexChanged = cbo_SelectedIndexChanged;
                if (_cboDamRep != null)
                {
                    _cboDamRep.MouseWheel -= value_MouseWheel;
                    _cboDamRep.SelectedIndexChanged -= value_SelectedIndexChanged;
                }

                _cboDamRep = value;
                if (_cboDamRep != null)
                {
                    _cboDamRep.MouseWheel += value_MouseWheel;
                    _cboDamRep.SelectedIndexChanged += value_SelectedIndexChanged;
                }
            }
        }
        private System.Windows.Forms.ComboBox _cboDamRep;

        internal virtual System.Windows.Forms.Label lblSafetyCell
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblSafetyCell;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblSafetyCell = value;
            }
        }
        private System.Windows.Forms.Label _lblSafetyCell;

        internal virtual System.Windows.Forms.Panel pnl_so
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _pnl_so;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pnl_so = value;
            }
        }
        private System.Windows.Forms.Panel _pnl_so;

        internal virtual System.Windows.Forms.Label Label4
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label4;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label4 = value;
            }
        }
        private System.Windows.Forms.Label _Label4;

        internal virtual System.Windows.Forms.Label Label5
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label5;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label5 = value;
            }
        }
        private System.Windows.Forms.Label _Label5;

        internal virtual System.Windows.Forms.Label Label6
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label6;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label6 = value;
            }
        }
        private System.Windows.Forms.Label _Label6;

        internal virtual Microsoft.VisualBasic.PowerPacks.ShapeContainer ShapeContainer1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ShapeContainer1;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ShapeContainer1 = value;
            }
        }
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer _ShapeContainer1;

        internal virtual Microsoft.VisualBasic.PowerPacks.LineShape LineShape10
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _LineShape10;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _LineShape10 = value;
            }
        }
        private Microsoft.VisualBasic.PowerPacks.LineShape _LineShape10;

        internal virtual Microsoft.VisualBasic.PowerPacks.LineShape LineShape9
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _LineShape9;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _LineShape9 = value;
            }
        }
        private Microsoft.VisualBasic.PowerPacks.LineShape _LineShape9;

        internal virtual Microsoft.VisualBasic.PowerPacks.LineShape LineShape8
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _LineShape8;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _LineShape8 = value;
            }
        }
        private Microsoft.VisualBasic.PowerPacks.LineShape _LineShape8;

        internal virtual Microsoft.VisualBasic.PowerPacks.LineShape LineShape7
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _LineShape7;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _LineShape7 = value;
            }
        }
        private Microsoft.VisualBasic.PowerPacks.LineShape _LineShape7;

        internal virtual Microsoft.VisualBasic.PowerPacks.LineShape LineShape6
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _LineShape6;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _LineShape6 = value;
            }
        }
        private Microsoft.VisualBasic.PowerPacks.LineShape _LineShape6;

        internal virtual Microsoft.VisualBasic.PowerPacks.LineShape LineShape5
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _LineShape5;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _LineShape5 = value;
            }
        }
        private Microsoft.VisualBasic.PowerPacks.LineShape _LineShape5;

        internal virtual Microsoft.VisualBasic.PowerPacks.LineShape LineShape4
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _LineShape4;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _LineShape4 = value;
            }
        }
        private Microsoft.VisualBasic.PowerPacks.LineShape _LineShape4;

        internal virtual Microsoft.VisualBasic.PowerPacks.LineShape LineShape3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _LineShape3;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _LineShape3 = value;
            }
        }
        private Microsoft.VisualBasic.PowerPacks.LineShape _LineShape3;

        internal virtual Microsoft.VisualBasic.PowerPacks.LineShape LineShape2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _LineShape2;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _LineShape2 = value;
            }
        }
        private Microsoft.VisualBasic.PowerPacks.LineShape _LineShape2;

        internal virtual Microsoft.VisualBasic.PowerPacks.LineShape LineShape1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _LineShape1;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _LineShape1 = value;
            }
        }
        private Microsoft.VisualBasic.PowerPacks.LineShape _LineShape1;
    }
}
