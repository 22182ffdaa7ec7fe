using Microsoft.VisualBasic.CompilerServices;
namespace uiEAP
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class ucWorkFlow1 : System.Windows.Forms.UserControl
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
			this.Label1 = new System.Windows.Forms.Label();
			this.cboDamRep = new System.Windows.Forms.ComboBox();
			this.pnl_dr = new System.Windows.Forms.Panel();
			this.lblDamRepCellPhone = new System.Windows.Forms.Label();
			this.lblDamRepHomePhone = new System.Windows.Forms.Label();
			this.lblDamRepOfficePhone = new System.Windows.Forms.Label();
			this.lblDamRepTitle = new System.Windows.Forms.Label();
			this.pnl_tr = new System.Windows.Forms.Panel();
			this.lblTechRepCell = new System.Windows.Forms.Label();
			this.lblTechRepHome = new System.Windows.Forms.Label();
			this.lblTechRepTitle = new System.Windows.Forms.Label();
			this.lblTechRepOffice = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.cboTechRep = new System.Windows.Forms.ComboBox();
			this.pnl_so = new System.Windows.Forms.Panel();
			this.lblSafetyCell = new System.Windows.Forms.Label();
			this.lblSafetyTitle = new System.Windows.Forms.Label();
			this.lblSafetyHome = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.lblSafetyOffice = new System.Windows.Forms.Label();
			this.cboSafety = new System.Windows.Forms.ComboBox();
			this.pnl_ot = new System.Windows.Forms.Panel();
			this.lblEngineerCell = new System.Windows.Forms.Label();
			this.lblEngineerTitle = new System.Windows.Forms.Label();
			this.lblEngineerHome = new System.Windows.Forms.Label();
			this.lblEngineerOffice = new System.Windows.Forms.Label();
			this.cboEngineer = new System.Windows.Forms.ComboBox();
			this.ShapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
			this.LineShape2 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.LineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.LineShape3 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.Label4 = new System.Windows.Forms.Label();
			this.Label5 = new System.Windows.Forms.Label();
			this.pnl_dr.SuspendLayout();
			this.pnl_tr.SuspendLayout();
			this.pnl_so.SuspendLayout();
			this.pnl_ot.SuspendLayout();
			this.SuspendLayout();
			//Label1
			//
			this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10, (System.Drawing.FontStyle) (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.Label1.Location = new System.Drawing.Point(16, 0);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(528, 23);
			this.Label1.TabIndex = 1;
			this.Label1.Text = "Dam Operator's Rep";
			this.Label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//cboDamRep
			//
			this.cboDamRep.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboDamRep.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboDamRep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDamRep.FormattingEnabled = true;
			this.cboDamRep.Location = new System.Drawing.Point(170, 44);
			this.cboDamRep.Name = "cboDamRep";
			this.cboDamRep.Size = new System.Drawing.Size(219, 21);
			this.cboDamRep.TabIndex = 2;
			//pnl_dr
			//
			this.pnl_dr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnl_dr.Controls.Add(this.lblDamRepCellPhone);
			this.pnl_dr.Controls.Add(this.lblDamRepHomePhone);
			this.pnl_dr.Controls.Add(this.lblDamRepOfficePhone);
			this.pnl_dr.Controls.Add(this.lblDamRepTitle);
			this.pnl_dr.Controls.Add(this.Label1);
			this.pnl_dr.Controls.Add(this.cboDamRep);
			this.pnl_dr.Location = new System.Drawing.Point(28, 3);
			this.pnl_dr.Name = "pnl_dr";
			this.pnl_dr.Size = new System.Drawing.Size(561, 155);
			this.pnl_dr.TabIndex = 3;
			//lblDamRepCellPhone
			//
			this.lblDamRepCellPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblDamRepCellPhone.Location = new System.Drawing.Point(18, 129);
			this.lblDamRepCellPhone.Name = "lblDamRepCellPhone";
			this.lblDamRepCellPhone.Size = new System.Drawing.Size(528, 21);
			this.lblDamRepCellPhone.TabIndex = 6;
			this.lblDamRepCellPhone.Text = "XXX-XXX-XXXX (Cell)";
			this.lblDamRepCellPhone.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//lblDamRepHomePhone
			//
			this.lblDamRepHomePhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblDamRepHomePhone.Location = new System.Drawing.Point(17, 108);
			this.lblDamRepHomePhone.Name = "lblDamRepHomePhone";
			this.lblDamRepHomePhone.Size = new System.Drawing.Size(528, 21);
			this.lblDamRepHomePhone.TabIndex = 5;
			this.lblDamRepHomePhone.Text = "XXX-XXX-XXXX (Home)";
			this.lblDamRepHomePhone.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//lblDamRepOfficePhone
			//
			this.lblDamRepOfficePhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblDamRepOfficePhone.Location = new System.Drawing.Point(17, 87);
			this.lblDamRepOfficePhone.Name = "lblDamRepOfficePhone";
			this.lblDamRepOfficePhone.Size = new System.Drawing.Size(528, 21);
			this.lblDamRepOfficePhone.TabIndex = 4;
			this.lblDamRepOfficePhone.Text = "XXX-XXX-XXXX (Office)";
			this.lblDamRepOfficePhone.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//lblDamRepTitle
			//
			this.lblDamRepTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblDamRepTitle.Location = new System.Drawing.Point(3, 22);
			this.lblDamRepTitle.Name = "lblDamRepTitle";
			this.lblDamRepTitle.Size = new System.Drawing.Size(553, 21);
			this.lblDamRepTitle.TabIndex = 3;
			this.lblDamRepTitle.Text = "Title";
			this.lblDamRepTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//pnl_tr
			//
			this.pnl_tr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnl_tr.Controls.Add(this.lblTechRepCell);
			this.pnl_tr.Controls.Add(this.lblTechRepHome);
			this.pnl_tr.Controls.Add(this.lblTechRepTitle);
			this.pnl_tr.Controls.Add(this.lblTechRepOffice);
			this.pnl_tr.Controls.Add(this.Label2);
			this.pnl_tr.Controls.Add(this.cboTechRep);
			this.pnl_tr.Location = new System.Drawing.Point(6, 183);
			this.pnl_tr.Name = "pnl_tr";
			this.pnl_tr.Size = new System.Drawing.Size(259, 155);
			this.pnl_tr.TabIndex = 4;
			//lblTechRepCell
			//
			this.lblTechRepCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblTechRepCell.Location = new System.Drawing.Point(17, 122);
			this.lblTechRepCell.Name = "lblTechRepCell";
			this.lblTechRepCell.Size = new System.Drawing.Size(222, 21);
			this.lblTechRepCell.TabIndex = 9;
			this.lblTechRepCell.Text = "XXX-XXX-XXXX (Cell)";
			this.lblTechRepCell.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//lblTechRepHome
			//
			this.lblTechRepHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblTechRepHome.Location = new System.Drawing.Point(16, 101);
			this.lblTechRepHome.Name = "lblTechRepHome";
			this.lblTechRepHome.Size = new System.Drawing.Size(222, 21);
			this.lblTechRepHome.TabIndex = 8;
			this.lblTechRepHome.Text = "XXX-XXX-XXXX (Home)";
			this.lblTechRepHome.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//lblTechRepTitle
			//
			this.lblTechRepTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblTechRepTitle.Location = new System.Drawing.Point(3, 24);
			this.lblTechRepTitle.Name = "lblTechRepTitle";
			this.lblTechRepTitle.Size = new System.Drawing.Size(251, 21);
			this.lblTechRepTitle.TabIndex = 7;
			this.lblTechRepTitle.Text = "Title";
			this.lblTechRepTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//lblTechRepOffice
			//
			this.lblTechRepOffice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblTechRepOffice.Location = new System.Drawing.Point(16, 80);
			this.lblTechRepOffice.Name = "lblTechRepOffice";
			this.lblTechRepOffice.Size = new System.Drawing.Size(222, 21);
			this.lblTechRepOffice.TabIndex = 7;
			this.lblTechRepOffice.Text = "XXX-XXX-XXXX (Office)";
			this.lblTechRepOffice.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//Label2
			//
			this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10, (System.Drawing.FontStyle) (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.Label2.Location = new System.Drawing.Point(3, 1);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(251, 23);
			this.Label2.TabIndex = 1;
			this.Label2.Text = "Dam Operator's Technical Rep";
			this.Label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//cboTechRep
			//
			this.cboTechRep.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboTechRep.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboTechRep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTechRep.FormattingEnabled = true;
			this.cboTechRep.Location = new System.Drawing.Point(19, 50);
			this.cboTechRep.Name = "cboTechRep";
			this.cboTechRep.Size = new System.Drawing.Size(219, 21);
			this.cboTechRep.TabIndex = 2;
			//pnl_so
			//
			this.pnl_so.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnl_so.Controls.Add(this.lblSafetyCell);
			this.pnl_so.Controls.Add(this.lblSafetyTitle);
			this.pnl_so.Controls.Add(this.lblSafetyHome);
			this.pnl_so.Controls.Add(this.Label3);
			this.pnl_so.Controls.Add(this.lblSafetyOffice);
			this.pnl_so.Controls.Add(this.cboSafety);
			this.pnl_so.Location = new System.Drawing.Point(366, 184);
			this.pnl_so.Name = "pnl_so";
			this.pnl_so.Size = new System.Drawing.Size(259, 155);
			this.pnl_so.TabIndex = 5;
			//lblSafetyCell
			//
			this.lblSafetyCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblSafetyCell.Location = new System.Drawing.Point(19, 121);
			this.lblSafetyCell.Name = "lblSafetyCell";
			this.lblSafetyCell.Size = new System.Drawing.Size(222, 21);
			this.lblSafetyCell.TabIndex = 9;
			this.lblSafetyCell.Text = "XXX-XXX-XXXX (Cell)";
			this.lblSafetyCell.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//lblSafetyTitle
			//
			this.lblSafetyTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblSafetyTitle.Location = new System.Drawing.Point(3, 23);
			this.lblSafetyTitle.Name = "lblSafetyTitle";
			this.lblSafetyTitle.Size = new System.Drawing.Size(251, 21);
			this.lblSafetyTitle.TabIndex = 8;
			this.lblSafetyTitle.Text = "Title";
			this.lblSafetyTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//lblSafetyHome
			//
			this.lblSafetyHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblSafetyHome.Location = new System.Drawing.Point(18, 100);
			this.lblSafetyHome.Name = "lblSafetyHome";
			this.lblSafetyHome.Size = new System.Drawing.Size(222, 21);
			this.lblSafetyHome.TabIndex = 8;
			this.lblSafetyHome.Text = "XXX-XXX-XXXX (Home)";
			this.lblSafetyHome.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//Label3
			//
			this.Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10, (System.Drawing.FontStyle) (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.Label3.Location = new System.Drawing.Point(3, 0);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(251, 23);
			this.Label3.TabIndex = 1;
			this.Label3.Text = "State Dam Safety Official";
			this.Label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//lblSafetyOffice
			//
			this.lblSafetyOffice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblSafetyOffice.Location = new System.Drawing.Point(18, 79);
			this.lblSafetyOffice.Name = "lblSafetyOffice";
			this.lblSafetyOffice.Size = new System.Drawing.Size(222, 21);
			this.lblSafetyOffice.TabIndex = 7;
			this.lblSafetyOffice.Text = "XXX-XXX-XXXX (Office)";
			this.lblSafetyOffice.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//cboSafety
			//
			this.cboSafety.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboSafety.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboSafety.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSafety.FormattingEnabled = true;
			this.cboSafety.Location = new System.Drawing.Point(21, 50);
			this.cboSafety.Name = "cboSafety";
			this.cboSafety.Size = new System.Drawing.Size(219, 21);
			this.cboSafety.TabIndex = 2;
			//pnl_ot
			//
			this.pnl_ot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnl_ot.Controls.Add(this.lblEngineerCell);
			this.pnl_ot.Controls.Add(this.lblEngineerTitle);
			this.pnl_ot.Controls.Add(this.lblEngineerHome);
			this.pnl_ot.Controls.Add(this.lblEngineerOffice);
			this.pnl_ot.Controls.Add(this.cboEngineer);
			this.pnl_ot.Location = new System.Drawing.Point(6, 355);
			this.pnl_ot.Name = "pnl_ot";
			this.pnl_ot.Size = new System.Drawing.Size(259, 155);
			this.pnl_ot.TabIndex = 5;
			//lblEngineerCell
			//
			this.lblEngineerCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblEngineerCell.Location = new System.Drawing.Point(18, 125);
			this.lblEngineerCell.Name = "lblEngineerCell";
			this.lblEngineerCell.Size = new System.Drawing.Size(222, 21);
			this.lblEngineerCell.TabIndex = 12;
			this.lblEngineerCell.Text = "XXX-XXX-XXXX (Cell)";
			this.lblEngineerCell.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//lblEngineerTitle
			//
			this.lblEngineerTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblEngineerTitle.Location = new System.Drawing.Point(3, 24);
			this.lblEngineerTitle.Name = "lblEngineerTitle";
			this.lblEngineerTitle.Size = new System.Drawing.Size(251, 21);
			this.lblEngineerTitle.TabIndex = 9;
			this.lblEngineerTitle.Text = "Title";
			this.lblEngineerTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//lblEngineerHome
			//
			this.lblEngineerHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblEngineerHome.Location = new System.Drawing.Point(17, 104);
			this.lblEngineerHome.Name = "lblEngineerHome";
			this.lblEngineerHome.Size = new System.Drawing.Size(222, 21);
			this.lblEngineerHome.TabIndex = 11;
			this.lblEngineerHome.Text = "XXX-XXX-XXXX (Home)";
			this.lblEngineerHome.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//lblEngineerOffice
			//
			this.lblEngineerOffice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblEngineerOffice.Location = new System.Drawing.Point(17, 83);
			this.lblEngineerOffice.Name = "lblEngineerOffice";
			this.lblEngineerOffice.Size = new System.Drawing.Size(222, 21);
			this.lblEngineerOffice.TabIndex = 10;
			this.lblEngineerOffice.Text = "XXX-XXX-XXXX (Office)";
			this.lblEngineerOffice.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//cboEngineer
			//
			this.cboEngineer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboEngineer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboEngineer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboEngineer.FormattingEnabled = true;
			this.cboEngineer.Location = new System.Drawing.Point(20, 50);
			this.cboEngineer.Name = "cboEngineer";
			this.cboEngineer.Size = new System.Drawing.Size(219, 21);
			this.cboEngineer.TabIndex = 2;
			//ShapeContainer1
			//
			this.ShapeContainer1.Location = new System.Drawing.Point(0, 0);
			this.ShapeContainer1.Margin = new System.Windows.Forms.Padding(0);
			this.ShapeContainer1.Name = "ShapeContainer1";
			this.ShapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
					this.LineShape2,
					this.LineShape1,
					this.LineShape3
			});
			this.ShapeContainer1.Size = new System.Drawing.Size(633, 537);
			this.ShapeContainer1.TabIndex = 6;
			this.ShapeContainer1.TabStop = false;
			this.LineShape2.BorderWidth = 2;
			this.LineShape2.Name = "LineShape2";
			this.LineShape2.X1 = 401;
			this.LineShape2.X2 = 401;
			this.LineShape2.Y1 = 121;
			this.LineShape2.Y2 = 245;
			this.LineShape1.BorderWidth = 2;
			this.LineShape1.Name = "LineShape1";
			this.LineShape1.X1 = 221;
			this.LineShape1.X2 = 221;
			this.LineShape1.Y1 = 103;
			this.LineShape1.Y2 = 227;
			this.LineShape3.BorderStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			this.LineShape3.BorderWidth = 2;
			this.LineShape3.Name = "LineShape3";
			this.LineShape3.X1 = 129;
			this.LineShape3.X2 = 129;
			this.LineShape3.Y1 = 268;
			this.LineShape3.Y2 = 392;
			//Label4
			//
			this.Label4.AutoSize = true;
			this.Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.Label4.Location = new System.Drawing.Point(225, 167);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(22, 13);
			this.Label4.TabIndex = 26;
			this.Label4.Text = "(1)";
			//Label5
			//
			this.Label5.AutoSize = true;
			this.Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.Label5.Location = new System.Drawing.Point(407, 168);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(22, 13);
			this.Label5.TabIndex = 27;
			this.Label5.Text = "(2)";
			//ucWorkFlow1
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Label5);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.pnl_ot);
			this.Controls.Add(this.pnl_so);
			this.Controls.Add(this.pnl_tr);
			this.Controls.Add(this.pnl_dr);
			this.Controls.Add(this.ShapeContainer1);
			this.Name = "ucWorkFlow1";
			this.Size = new System.Drawing.Size(633, 537);
			this.pnl_dr.ResumeLayout(false);
			this.pnl_tr.ResumeLayout(false);
			this.pnl_so.ResumeLayout(false);
			this.pnl_ot.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		internal virtual System.Windows.Forms.Label Label1 {
			get { return _Label1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label1 = value; }
		}
		private System.Windows.Forms.Label _Label1;
		internal virtual System.Windows.Forms.ComboBox cboDamRep {
			get { return _cboDamRep; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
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
		internal virtual System.Windows.Forms.Panel pnl_dr {
			get { return _pnl_dr; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _pnl_dr = value; }
		}
		private System.Windows.Forms.Panel _pnl_dr;
		internal virtual System.Windows.Forms.Panel pnl_tr {
			get { return _pnl_tr; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _pnl_tr = value; }
		}
		private System.Windows.Forms.Panel _pnl_tr;
		internal virtual System.Windows.Forms.Label Label2 {
			get { return _Label2; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label2 = value; }
		}
		private System.Windows.Forms.Label _Label2;
		internal virtual System.Windows.Forms.ComboBox cboTechRep {
			get { return _cboTechRep; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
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
		internal virtual System.Windows.Forms.Panel pnl_so {
			get { return _pnl_so; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _pnl_so = value; }
		}
		private System.Windows.Forms.Panel _pnl_so;
		internal virtual System.Windows.Forms.Label Label3 {
			get { return _Label3; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label3 = value; }
		}
		private System.Windows.Forms.Label _Label3;
		internal virtual System.Windows.Forms.ComboBox cboSafety {
			get { return _cboSafety; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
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
		internal virtual System.Windows.Forms.Panel pnl_ot {
			get { return _pnl_ot; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _pnl_ot = value; }
		}
		private System.Windows.Forms.Panel _pnl_ot;
		internal virtual System.Windows.Forms.ComboBox cboEngineer {
			get { return _cboEngineer; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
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
		internal virtual System.Windows.Forms.Label lblDamRepCellPhone {
			get { return _lblDamRepCellPhone; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lblDamRepCellPhone = value; }
		}
		private System.Windows.Forms.Label _lblDamRepCellPhone;
		internal virtual System.Windows.Forms.Label lblDamRepHomePhone {
			get { return _lblDamRepHomePhone; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lblDamRepHomePhone = value; }
		}
		private System.Windows.Forms.Label _lblDamRepHomePhone;
		internal virtual System.Windows.Forms.Label lblDamRepOfficePhone {
			get { return _lblDamRepOfficePhone; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lblDamRepOfficePhone = value; }
		}
		private System.Windows.Forms.Label _lblDamRepOfficePhone;
		internal virtual System.Windows.Forms.Label lblDamRepTitle {
			get { return _lblDamRepTitle; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lblDamRepTitle = value; }
		}
		private System.Windows.Forms.Label _lblDamRepTitle;
		internal virtual System.Windows.Forms.Label lblTechRepCell {
			get { return _lblTechRepCell; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lblTechRepCell = value; }
		}
		private System.Windows.Forms.Label _lblTechRepCell;
		internal virtual System.Windows.Forms.Label lblTechRepHome {
			get { return _lblTechRepHome; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lblTechRepHome = value; }
		}
		private System.Windows.Forms.Label _lblTechRepHome;
		internal virtual System.Windows.Forms.Label lblTechRepTitle {
			get { return _lblTechRepTitle; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lblTechRepTitle = value; }
		}
		private System.Windows.Forms.Label _lblTechRepTitle;
		internal virtual System.Windows.Forms.Label lblTechRepOffice {
			get { return _lblTechRepOffice; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lblTechRepOffice = value; }
		}
		private System.Windows.Forms.Label _lblTechRepOffice;
		internal virtual System.Windows.Forms.Label lblSafetyCell {
			get { return _lblSafetyCell; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lblSafetyCell = value; }
		}
		private System.Windows.Forms.Label _lblSafetyCell;
		internal virtual System.Windows.Forms.Label lblSafetyTitle {
			get { return _lblSafetyTitle; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lblSafetyTitle = value; }
		}
		private System.Windows.Forms.Label _lblSafetyTitle;
		internal virtual System.Windows.Forms.Label lblSafetyHome {
			get { return _lblSafetyHome; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lblSafetyHome = value; }
		}
		private System.Windows.Forms.Label _lblSafetyHome;
		internal virtual System.Windows.Forms.Label lblSafetyOffice {
			get { return _lblSafetyOffice; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lblSafetyOffice = value; }
		}
		private System.Windows.Forms.Label _lblSafetyOffice;
		internal virtual System.Windows.Forms.Label lblEngineerCell {
			get { return _lblEngineerCell; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lblEngineerCell = value; }
		}
		private System.Windows.Forms.Label _lblEngineerCell;
		internal virtual System.Windows.Forms.Label lblEngineerTitle {
			get { return _lblEngineerTitle; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lblEngineerTitle = value; }
		}
		private System.Windows.Forms.Label _lblEngineerTitle;
		internal virtual System.Windows.Forms.Label lblEngineerHome {
			get { return _lblEngineerHome; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lblEngineerHome = value; }
		}
		private System.Windows.Forms.Label _lblEngineerHome;
		internal virtual System.Windows.Forms.Label lblEngineerOffice {
			get { return _lblEngineerOffice; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lblEngineerOffice = value; }
		}
		private System.Windows.Forms.Label _lblEngineerOffice;
		internal virtual Microsoft.VisualBasic.PowerPacks.ShapeContainer ShapeContainer1 {
			get { return _ShapeContainer1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _ShapeContainer1 = value; }
		}
		private Microsoft.VisualBasic.PowerPacks.ShapeContainer _ShapeContainer1;
		internal virtual Microsoft.VisualBasic.PowerPacks.LineShape LineShape3 {
			get { return _LineShape3; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _LineShape3 = value; }
		}
		private Microsoft.VisualBasic.PowerPacks.LineShape _LineShape3;
		internal virtual Microsoft.VisualBasic.PowerPacks.LineShape LineShape2 {
			get { return _LineShape2; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _LineShape2 = value; }
		}
		private Microsoft.VisualBasic.PowerPacks.LineShape _LineShape2;
		internal virtual Microsoft.VisualBasic.PowerPacks.LineShape LineShape1 {
			get { return _LineShape1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _LineShape1 = value; }
		}
		private Microsoft.VisualBasic.PowerPacks.LineShape _LineShape1;
		internal virtual System.Windows.Forms.Label Label4 {
			get { return _Label4; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label4 = value; }
		}
		private System.Windows.Forms.Label _Label4;
		internal virtual System.Windows.Forms.Label Label5 {
			get { return _Label5; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label5 = value; }
		}
		private System.Windows.Forms.Label _Label5;
	}
}
