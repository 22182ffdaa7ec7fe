using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.PowerPacks;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace uiEAP
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class ucWorkFlow2 : UserControl
	{
		public ucWorkFlow2()
		{
			this.Load += new System.EventHandler(this.ucWorkFlow2_Load);
			m_Results = new List<belmetec.Result>();
			m_ValueLists = new List<belmetec.Question>();
			tbl = new DataTable();
			strTitle = "";
			strName = "";
			strOffice = "";
			strHome = "";
			strCell = "";
			strWorkFlowName = "fl2";
			InitializeComponent();
		}

		[DebuggerNonUserCode()]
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

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.lblTechRepTitle = new System.Windows.Forms.Label();
			this.lblTechRepOffice = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.lblSafetyHome = new System.Windows.Forms.Label();
			this.lblTechRepHome = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.lblSafetyOffice = new System.Windows.Forms.Label();
			this.Label1 = new System.Windows.Forms.Label();
			this.lblTechRepCell = new System.Windows.Forms.Label();
			this.lblEngineerCell = new System.Windows.Forms.Label();
			this.lblEngineerTitle = new System.Windows.Forms.Label();
			this.cboSafety = new System.Windows.Forms.ComboBox();
			this.lblEngineerHome = new System.Windows.Forms.Label();
			this.lblEngineerOffice = new System.Windows.Forms.Label();
			this.pnl_ot = new System.Windows.Forms.Panel();
			this.cboEngineer = new System.Windows.Forms.ComboBox();
			this.lblSafetyTitle = new System.Windows.Forms.Label();
			this.lblDamRepCellPhone = new System.Windows.Forms.Label();
			this.lblSafetyCell = new System.Windows.Forms.Label();
			this.lblDamRepHomePhone = new System.Windows.Forms.Label();
			this.pnl_dr = new System.Windows.Forms.Panel();
			this.lblDamRepOfficePhone = new System.Windows.Forms.Label();
			this.lblDamRepTitle = new System.Windows.Forms.Label();
			this.cboDamRep = new System.Windows.Forms.ComboBox();
			this.pnl_so = new System.Windows.Forms.Panel();
			this.cboTechRep = new System.Windows.Forms.ComboBox();
			this.pnl_tr = new System.Windows.Forms.Panel();
			this.pnl_IC = new System.Windows.Forms.Panel();
			this.lblICCell = new System.Windows.Forms.Label();
			this.lblICTitle = new System.Windows.Forms.Label();
			this.lblICHome = new System.Windows.Forms.Label();
			this.Label8 = new System.Windows.Forms.Label();
			this.lblICOffice = new System.Windows.Forms.Label();
			this.cboIC = new System.Windows.Forms.ComboBox();
			this.pnl_IC1 = new System.Windows.Forms.Panel();
			this.lblIC1Cell = new System.Windows.Forms.Label();
			this.lblIC1Title = new System.Windows.Forms.Label();
			this.lblIC1Home = new System.Windows.Forms.Label();
			this.lblIC1Office = new System.Windows.Forms.Label();
			this.cboIC1 = new System.Windows.Forms.ComboBox();
			this.pnl_IC2 = new System.Windows.Forms.Panel();
			this.lblIC2Cell = new System.Windows.Forms.Label();
			this.lblIC2Title = new System.Windows.Forms.Label();
			this.lblIC2Home = new System.Windows.Forms.Label();
			this.lblIC2Office = new System.Windows.Forms.Label();
			this.cboIC2 = new System.Windows.Forms.ComboBox();
			this.pnl_IC3 = new System.Windows.Forms.Panel();
			this.lblIC3Cell = new System.Windows.Forms.Label();
			this.lblIC3Title = new System.Windows.Forms.Label();
			this.lblIC3Home = new System.Windows.Forms.Label();
			this.lblIC3Office = new System.Windows.Forms.Label();
			this.cboIC3 = new System.Windows.Forms.ComboBox();
			this.pnl_SO1 = new System.Windows.Forms.Panel();
			this.lblSO1Cell = new System.Windows.Forms.Label();
			this.lblSO1Title = new System.Windows.Forms.Label();
			this.lblSO1Home = new System.Windows.Forms.Label();
			this.lblSO1Office = new System.Windows.Forms.Label();
			this.cboSO1 = new System.Windows.Forms.ComboBox();
			this.pnl_SO2 = new System.Windows.Forms.Panel();
			this.lblSO2Cell = new System.Windows.Forms.Label();
			this.lblSO2Title = new System.Windows.Forms.Label();
			this.lblSO2Home = new System.Windows.Forms.Label();
			this.lblSO2Office = new System.Windows.Forms.Label();
			this.cboSO2 = new System.Windows.Forms.ComboBox();
			this.ShapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
			this.LineShape14 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.LineShape13 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.LineShape12 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.LineShape11 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.LineShape10 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.LineShape9 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.LineShape8 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.LineShape7 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.LineShape6 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.LineShape5 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.LineShape4 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.LineShape3 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.LineShape2 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.LineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.Label4 = new System.Windows.Forms.Label();
			this.Label5 = new System.Windows.Forms.Label();
			this.Label6 = new System.Windows.Forms.Label();
			this.pnl_ot.SuspendLayout();
			this.pnl_dr.SuspendLayout();
			this.pnl_so.SuspendLayout();
			this.pnl_tr.SuspendLayout();
			this.pnl_IC.SuspendLayout();
			this.pnl_IC1.SuspendLayout();
			this.pnl_IC2.SuspendLayout();
			this.pnl_IC3.SuspendLayout();
			this.pnl_SO1.SuspendLayout();
			this.pnl_SO2.SuspendLayout();
			this.SuspendLayout();
			//
			//lblTechRepTitle
			//
			this.lblTechRepTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblTechRepTitle.Location = new System.Drawing.Point(3, 24);
			this.lblTechRepTitle.Name = "lblTechRepTitle";
			this.lblTechRepTitle.Size = new System.Drawing.Size(251, 21);
			this.lblTechRepTitle.TabIndex = 7;
			this.lblTechRepTitle.Text = "Title";
			this.lblTechRepTitle.TextAlign = ContentAlignment.TopCenter;
			//
			//lblTechRepOffice
			//
			this.lblTechRepOffice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblTechRepOffice.Location = new System.Drawing.Point(16, 80);
			this.lblTechRepOffice.Name = "lblTechRepOffice";
			this.lblTechRepOffice.Size = new System.Drawing.Size(222, 21);
			this.lblTechRepOffice.TabIndex = 7;
			this.lblTechRepOffice.Text = "XXX-XXX-XXXX (Office)";
			this.lblTechRepOffice.TextAlign = ContentAlignment.TopCenter;
			//
			//Label2
			//
			this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.Label2.Location = new System.Drawing.Point(3, 1);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(251, 23);
			this.Label2.TabIndex = 1;
			this.Label2.Text = "Dam Operator's Technical Rep";
			this.Label2.TextAlign = ContentAlignment.TopCenter;
			//
			//lblSafetyHome
			//
			this.lblSafetyHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblSafetyHome.Location = new System.Drawing.Point(18, 100);
			this.lblSafetyHome.Name = "lblSafetyHome";
			this.lblSafetyHome.Size = new System.Drawing.Size(222, 21);
			this.lblSafetyHome.TabIndex = 8;
			this.lblSafetyHome.Text = "XXX-XXX-XXXX (Home)";
			this.lblSafetyHome.TextAlign = ContentAlignment.TopCenter;
			//
			//lblTechRepHome
			//
			this.lblTechRepHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblTechRepHome.Location = new System.Drawing.Point(16, 101);
			this.lblTechRepHome.Name = "lblTechRepHome";
			this.lblTechRepHome.Size = new System.Drawing.Size(222, 21);
			this.lblTechRepHome.TabIndex = 8;
			this.lblTechRepHome.Text = "XXX-XXX-XXXX (Home)";
			this.lblTechRepHome.TextAlign = ContentAlignment.TopCenter;
			//
			//Label3
			//
			this.Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.Label3.Location = new System.Drawing.Point(3, 0);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(251, 23);
			this.Label3.TabIndex = 1;
			this.Label3.Text = "State Dam Safety Official";
			this.Label3.TextAlign = ContentAlignment.TopCenter;
			//
			//lblSafetyOffice
			//
			this.lblSafetyOffice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblSafetyOffice.Location = new System.Drawing.Point(18, 79);
			this.lblSafetyOffice.Name = "lblSafetyOffice";
			this.lblSafetyOffice.Size = new System.Drawing.Size(222, 21);
			this.lblSafetyOffice.TabIndex = 7;
			this.lblSafetyOffice.Text = "XXX-XXX-XXXX (Office)";
			this.lblSafetyOffice.TextAlign = ContentAlignment.TopCenter;
			//
			//Label1
			//
			this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.Label1.Location = new System.Drawing.Point(16, 0);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(507, 23);
			this.Label1.TabIndex = 1;
			this.Label1.Text = "Dam Operator's Rep";
			this.Label1.TextAlign = ContentAlignment.TopCenter;
			//
			//lblTechRepCell
			//
			this.lblTechRepCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblTechRepCell.Location = new System.Drawing.Point(17, 122);
			this.lblTechRepCell.Name = "lblTechRepCell";
			this.lblTechRepCell.Size = new System.Drawing.Size(222, 21);
			this.lblTechRepCell.TabIndex = 9;
			this.lblTechRepCell.Text = "XXX-XXX-XXXX (Cell)";
			this.lblTechRepCell.TextAlign = ContentAlignment.TopCenter;
			//
			//lblEngineerCell
			//
			this.lblEngineerCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblEngineerCell.Location = new System.Drawing.Point(18, 125);
			this.lblEngineerCell.Name = "lblEngineerCell";
			this.lblEngineerCell.Size = new System.Drawing.Size(222, 21);
			this.lblEngineerCell.TabIndex = 12;
			this.lblEngineerCell.Text = "XXX-XXX-XXXX (Cell)";
			this.lblEngineerCell.TextAlign = ContentAlignment.TopCenter;
			//
			//lblEngineerTitle
			//
			this.lblEngineerTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblEngineerTitle.Location = new System.Drawing.Point(3, 24);
			this.lblEngineerTitle.Name = "lblEngineerTitle";
			this.lblEngineerTitle.Size = new System.Drawing.Size(251, 21);
			this.lblEngineerTitle.TabIndex = 9;
			this.lblEngineerTitle.Text = "Title";
			this.lblEngineerTitle.TextAlign = ContentAlignment.TopCenter;
			//
			//cboSafety
			//
			this.cboSafety.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cboSafety.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cboSafety.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboSafety.FormattingEnabled = true;
			this.cboSafety.Location = new System.Drawing.Point(21, 50);
			this.cboSafety.Name = "cboSafety";
			this.cboSafety.Size = new System.Drawing.Size(219, 21);
			this.cboSafety.TabIndex = 2;
			//
			//lblEngineerHome
			//
			this.lblEngineerHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblEngineerHome.Location = new System.Drawing.Point(17, 104);
			this.lblEngineerHome.Name = "lblEngineerHome";
			this.lblEngineerHome.Size = new System.Drawing.Size(222, 21);
			this.lblEngineerHome.TabIndex = 11;
			this.lblEngineerHome.Text = "XXX-XXX-XXXX (Home)";
			this.lblEngineerHome.TextAlign = ContentAlignment.TopCenter;
			//
			//lblEngineerOffice
			//
			this.lblEngineerOffice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblEngineerOffice.Location = new System.Drawing.Point(17, 83);
			this.lblEngineerOffice.Name = "lblEngineerOffice";
			this.lblEngineerOffice.Size = new System.Drawing.Size(222, 21);
			this.lblEngineerOffice.TabIndex = 10;
			this.lblEngineerOffice.Text = "XXX-XXX-XXXX (Office)";
			this.lblEngineerOffice.TextAlign = ContentAlignment.TopCenter;
			//
			//pnl_ot
			//
			this.pnl_ot.BorderStyle = BorderStyle.FixedSingle;
			this.pnl_ot.Controls.Add(this.lblEngineerCell);
			this.pnl_ot.Controls.Add(this.lblEngineerTitle);
			this.pnl_ot.Controls.Add(this.lblEngineerHome);
			this.pnl_ot.Controls.Add(this.lblEngineerOffice);
			this.pnl_ot.Controls.Add(this.cboEngineer);
			this.pnl_ot.Location = new System.Drawing.Point(7, 362);
			this.pnl_ot.Name = "pnl_ot";
			this.pnl_ot.Size = new System.Drawing.Size(259, 155);
			this.pnl_ot.TabIndex = 8;
			//
			//cboEngineer
			//
			this.cboEngineer.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cboEngineer.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cboEngineer.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboEngineer.FormattingEnabled = true;
			this.cboEngineer.Location = new System.Drawing.Point(20, 50);
			this.cboEngineer.Name = "cboEngineer";
			this.cboEngineer.Size = new System.Drawing.Size(219, 21);
			this.cboEngineer.TabIndex = 2;
			//
			//lblSafetyTitle
			//
			this.lblSafetyTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblSafetyTitle.Location = new System.Drawing.Point(3, 23);
			this.lblSafetyTitle.Name = "lblSafetyTitle";
			this.lblSafetyTitle.Size = new System.Drawing.Size(251, 21);
			this.lblSafetyTitle.TabIndex = 8;
			this.lblSafetyTitle.Text = "Title";
			this.lblSafetyTitle.TextAlign = ContentAlignment.TopCenter;
			//
			//lblDamRepCellPhone
			//
			this.lblDamRepCellPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblDamRepCellPhone.Location = new System.Drawing.Point(18, 129);
			this.lblDamRepCellPhone.Name = "lblDamRepCellPhone";
			this.lblDamRepCellPhone.Size = new System.Drawing.Size(507, 21);
			this.lblDamRepCellPhone.TabIndex = 6;
			this.lblDamRepCellPhone.Text = "XXX-XXX-XXXX (Cell)";
			this.lblDamRepCellPhone.TextAlign = ContentAlignment.TopCenter;
			//
			//lblSafetyCell
			//
			this.lblSafetyCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblSafetyCell.Location = new System.Drawing.Point(19, 121);
			this.lblSafetyCell.Name = "lblSafetyCell";
			this.lblSafetyCell.Size = new System.Drawing.Size(222, 21);
			this.lblSafetyCell.TabIndex = 9;
			this.lblSafetyCell.Text = "XXX-XXX-XXXX (Cell)";
			this.lblSafetyCell.TextAlign = ContentAlignment.TopCenter;
			//
			//lblDamRepHomePhone
			//
			this.lblDamRepHomePhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblDamRepHomePhone.Location = new System.Drawing.Point(17, 108);
			this.lblDamRepHomePhone.Name = "lblDamRepHomePhone";
			this.lblDamRepHomePhone.Size = new System.Drawing.Size(507, 21);
			this.lblDamRepHomePhone.TabIndex = 5;
			this.lblDamRepHomePhone.Text = "XXX-XXX-XXXX (Home)";
			this.lblDamRepHomePhone.TextAlign = ContentAlignment.TopCenter;
			//
			//pnl_dr
			//
			this.pnl_dr.BorderStyle = BorderStyle.FixedSingle;
			this.pnl_dr.Controls.Add(this.lblDamRepCellPhone);
			this.pnl_dr.Controls.Add(this.lblDamRepHomePhone);
			this.pnl_dr.Controls.Add(this.lblDamRepOfficePhone);
			this.pnl_dr.Controls.Add(this.lblDamRepTitle);
			this.pnl_dr.Controls.Add(this.Label1);
			this.pnl_dr.Controls.Add(this.cboDamRep);
			this.pnl_dr.Location = new System.Drawing.Point(145, 3);
			this.pnl_dr.Name = "pnl_dr";
			this.pnl_dr.Size = new System.Drawing.Size(561, 155);
			this.pnl_dr.TabIndex = 6;
			//
			//lblDamRepOfficePhone
			//
			this.lblDamRepOfficePhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblDamRepOfficePhone.Location = new System.Drawing.Point(17, 87);
			this.lblDamRepOfficePhone.Name = "lblDamRepOfficePhone";
			this.lblDamRepOfficePhone.Size = new System.Drawing.Size(507, 21);
			this.lblDamRepOfficePhone.TabIndex = 4;
			this.lblDamRepOfficePhone.Text = "XXX-XXX-XXXX (Office)";
			this.lblDamRepOfficePhone.TextAlign = ContentAlignment.TopCenter;
			//
			//lblDamRepTitle
			//
			this.lblDamRepTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblDamRepTitle.Location = new System.Drawing.Point(3, 22);
			this.lblDamRepTitle.Name = "lblDamRepTitle";
			this.lblDamRepTitle.Size = new System.Drawing.Size(536, 21);
			this.lblDamRepTitle.TabIndex = 3;
			this.lblDamRepTitle.Text = "Title";
			this.lblDamRepTitle.TextAlign = ContentAlignment.TopCenter;
			//
			//cboDamRep
			//
			this.cboDamRep.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cboDamRep.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cboDamRep.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboDamRep.FormattingEnabled = true;
			this.cboDamRep.Location = new System.Drawing.Point(168, 44);
			this.cboDamRep.Name = "cboDamRep";
			this.cboDamRep.Size = new System.Drawing.Size(219, 21);
			this.cboDamRep.TabIndex = 2;
			//
			//pnl_so
			//
			this.pnl_so.BorderStyle = BorderStyle.FixedSingle;
			this.pnl_so.Controls.Add(this.lblSafetyCell);
			this.pnl_so.Controls.Add(this.lblSafetyTitle);
			this.pnl_so.Controls.Add(this.lblSafetyHome);
			this.pnl_so.Controls.Add(this.Label3);
			this.pnl_so.Controls.Add(this.lblSafetyOffice);
			this.pnl_so.Controls.Add(this.cboSafety);
			this.pnl_so.Location = new System.Drawing.Point(565, 190);
			this.pnl_so.Name = "pnl_so";
			this.pnl_so.Size = new System.Drawing.Size(259, 155);
			this.pnl_so.TabIndex = 9;
			//
			//cboTechRep
			//
			this.cboTechRep.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cboTechRep.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cboTechRep.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboTechRep.FormattingEnabled = true;
			this.cboTechRep.Location = new System.Drawing.Point(19, 50);
			this.cboTechRep.Name = "cboTechRep";
			this.cboTechRep.Size = new System.Drawing.Size(219, 21);
			this.cboTechRep.TabIndex = 2;
			//
			//pnl_tr
			//
			this.pnl_tr.BorderStyle = BorderStyle.FixedSingle;
			this.pnl_tr.Controls.Add(this.lblTechRepCell);
			this.pnl_tr.Controls.Add(this.lblTechRepHome);
			this.pnl_tr.Controls.Add(this.lblTechRepTitle);
			this.pnl_tr.Controls.Add(this.lblTechRepOffice);
			this.pnl_tr.Controls.Add(this.Label2);
			this.pnl_tr.Controls.Add(this.cboTechRep);
			this.pnl_tr.Location = new System.Drawing.Point(7, 190);
			this.pnl_tr.Name = "pnl_tr";
			this.pnl_tr.Size = new System.Drawing.Size(259, 155);
			this.pnl_tr.TabIndex = 7;
			//
			//pnl_IC
			//
			this.pnl_IC.BorderStyle = BorderStyle.FixedSingle;
			this.pnl_IC.Controls.Add(this.lblICCell);
			this.pnl_IC.Controls.Add(this.lblICTitle);
			this.pnl_IC.Controls.Add(this.lblICHome);
			this.pnl_IC.Controls.Add(this.Label8);
			this.pnl_IC.Controls.Add(this.lblICOffice);
			this.pnl_IC.Controls.Add(this.cboIC);
			this.pnl_IC.Location = new System.Drawing.Point(286, 190);
			this.pnl_IC.Name = "pnl_IC";
			this.pnl_IC.Size = new System.Drawing.Size(259, 155);
			this.pnl_IC.TabIndex = 10;
			//
			//lblICCell
			//
			this.lblICCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblICCell.Location = new System.Drawing.Point(19, 121);
			this.lblICCell.Name = "lblICCell";
			this.lblICCell.Size = new System.Drawing.Size(222, 21);
			this.lblICCell.TabIndex = 9;
			this.lblICCell.Text = "XXX-XXX-XXXX (Cell)";
			this.lblICCell.TextAlign = ContentAlignment.TopCenter;
			//
			//lblICTitle
			//
			this.lblICTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblICTitle.Location = new System.Drawing.Point(3, 23);
			this.lblICTitle.Name = "lblICTitle";
			this.lblICTitle.Size = new System.Drawing.Size(251, 21);
			this.lblICTitle.TabIndex = 8;
			this.lblICTitle.Text = "Title";
			this.lblICTitle.TextAlign = ContentAlignment.TopCenter;
			//
			//lblICHome
			//
			this.lblICHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblICHome.Location = new System.Drawing.Point(18, 100);
			this.lblICHome.Name = "lblICHome";
			this.lblICHome.Size = new System.Drawing.Size(222, 21);
			this.lblICHome.TabIndex = 8;
			this.lblICHome.Text = "XXX-XXX-XXXX (Home)";
			this.lblICHome.TextAlign = ContentAlignment.TopCenter;
			//
			//Label8
			//
			this.Label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.Label8.Location = new System.Drawing.Point(3, 0);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(251, 23);
			this.Label8.TabIndex = 1;
			this.Label8.Text = "Incident Commander";
			this.Label8.TextAlign = ContentAlignment.TopCenter;
			//
			//lblICOffice
			//
			this.lblICOffice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblICOffice.Location = new System.Drawing.Point(18, 79);
			this.lblICOffice.Name = "lblICOffice";
			this.lblICOffice.Size = new System.Drawing.Size(222, 21);
			this.lblICOffice.TabIndex = 7;
			this.lblICOffice.Text = "XXX-XXX-XXXX (Office)";
			this.lblICOffice.TextAlign = ContentAlignment.TopCenter;
			//
			//cboIC
			//
			this.cboIC.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cboIC.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cboIC.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboIC.FormattingEnabled = true;
			this.cboIC.Location = new System.Drawing.Point(21, 50);
			this.cboIC.Name = "cboIC";
			this.cboIC.Size = new System.Drawing.Size(219, 21);
			this.cboIC.TabIndex = 2;
			//
			//pnl_IC1
			//
			this.pnl_IC1.BorderStyle = BorderStyle.FixedSingle;
			this.pnl_IC1.Controls.Add(this.lblIC1Cell);
			this.pnl_IC1.Controls.Add(this.lblIC1Title);
			this.pnl_IC1.Controls.Add(this.lblIC1Home);
			this.pnl_IC1.Controls.Add(this.lblIC1Office);
			this.pnl_IC1.Controls.Add(this.cboIC1);
			this.pnl_IC1.Location = new System.Drawing.Point(286, 363);
			this.pnl_IC1.Name = "pnl_IC1";
			this.pnl_IC1.Size = new System.Drawing.Size(259, 155);
			this.pnl_IC1.TabIndex = 11;
			//
			//lblIC1Cell
			//
			this.lblIC1Cell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblIC1Cell.Location = new System.Drawing.Point(19, 121);
			this.lblIC1Cell.Name = "lblIC1Cell";
			this.lblIC1Cell.Size = new System.Drawing.Size(222, 21);
			this.lblIC1Cell.TabIndex = 9;
			this.lblIC1Cell.Text = "XXX-XXX-XXXX (Cell)";
			this.lblIC1Cell.TextAlign = ContentAlignment.TopCenter;
			//
			//lblIC1Title
			//
			this.lblIC1Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblIC1Title.Location = new System.Drawing.Point(3, 23);
			this.lblIC1Title.Name = "lblIC1Title";
			this.lblIC1Title.Size = new System.Drawing.Size(251, 21);
			this.lblIC1Title.TabIndex = 8;
			this.lblIC1Title.Text = "Title";
			this.lblIC1Title.TextAlign = ContentAlignment.TopCenter;
			//
			//lblIC1Home
			//
			this.lblIC1Home.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblIC1Home.Location = new System.Drawing.Point(18, 100);
			this.lblIC1Home.Name = "lblIC1Home";
			this.lblIC1Home.Size = new System.Drawing.Size(222, 21);
			this.lblIC1Home.TabIndex = 8;
			this.lblIC1Home.Text = "XXX-XXX-XXXX (Home)";
			this.lblIC1Home.TextAlign = ContentAlignment.TopCenter;
			//
			//lblIC1Office
			//
			this.lblIC1Office.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblIC1Office.Location = new System.Drawing.Point(18, 79);
			this.lblIC1Office.Name = "lblIC1Office";
			this.lblIC1Office.Size = new System.Drawing.Size(222, 21);
			this.lblIC1Office.TabIndex = 7;
			this.lblIC1Office.Text = "XXX-XXX-XXXX (Office)";
			this.lblIC1Office.TextAlign = ContentAlignment.TopCenter;
			//
			//cboIC1
			//
			this.cboIC1.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cboIC1.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cboIC1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboIC1.FormattingEnabled = true;
			this.cboIC1.Location = new System.Drawing.Point(21, 50);
			this.cboIC1.Name = "cboIC1";
			this.cboIC1.Size = new System.Drawing.Size(219, 21);
			this.cboIC1.TabIndex = 2;
			//
			//pnl_IC2
			//
			this.pnl_IC2.BorderStyle = BorderStyle.FixedSingle;
			this.pnl_IC2.Controls.Add(this.lblIC2Cell);
			this.pnl_IC2.Controls.Add(this.lblIC2Title);
			this.pnl_IC2.Controls.Add(this.lblIC2Home);
			this.pnl_IC2.Controls.Add(this.lblIC2Office);
			this.pnl_IC2.Controls.Add(this.cboIC2);
			this.pnl_IC2.Location = new System.Drawing.Point(286, 537);
			this.pnl_IC2.Name = "pnl_IC2";
			this.pnl_IC2.Size = new System.Drawing.Size(259, 155);
			this.pnl_IC2.TabIndex = 12;
			//
			//lblIC2Cell
			//
			this.lblIC2Cell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblIC2Cell.Location = new System.Drawing.Point(19, 121);
			this.lblIC2Cell.Name = "lblIC2Cell";
			this.lblIC2Cell.Size = new System.Drawing.Size(222, 21);
			this.lblIC2Cell.TabIndex = 9;
			this.lblIC2Cell.Text = "XXX-XXX-XXXX (Cell)";
			this.lblIC2Cell.TextAlign = ContentAlignment.TopCenter;
			//
			//lblIC2Title
			//
			this.lblIC2Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblIC2Title.Location = new System.Drawing.Point(3, 23);
			this.lblIC2Title.Name = "lblIC2Title";
			this.lblIC2Title.Size = new System.Drawing.Size(251, 21);
			this.lblIC2Title.TabIndex = 8;
			this.lblIC2Title.Text = "Title";
			this.lblIC2Title.TextAlign = ContentAlignment.TopCenter;
			//
			//lblIC2Home
			//
			this.lblIC2Home.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblIC2Home.Location = new System.Drawing.Point(18, 100);
			this.lblIC2Home.Name = "lblIC2Home";
			this.lblIC2Home.Size = new System.Drawing.Size(222, 21);
			this.lblIC2Home.TabIndex = 8;
			this.lblIC2Home.Text = "XXX-XXX-XXXX (Home)";
			this.lblIC2Home.TextAlign = ContentAlignment.TopCenter;
			//
			//lblIC2Office
			//
			this.lblIC2Office.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblIC2Office.Location = new System.Drawing.Point(18, 79);
			this.lblIC2Office.Name = "lblIC2Office";
			this.lblIC2Office.Size = new System.Drawing.Size(222, 21);
			this.lblIC2Office.TabIndex = 7;
			this.lblIC2Office.Text = "XXX-XXX-XXXX (Office)";
			this.lblIC2Office.TextAlign = ContentAlignment.TopCenter;
			//
			//cboIC2
			//
			this.cboIC2.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cboIC2.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cboIC2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboIC2.FormattingEnabled = true;
			this.cboIC2.Location = new System.Drawing.Point(21, 50);
			this.cboIC2.Name = "cboIC2";
			this.cboIC2.Size = new System.Drawing.Size(219, 21);
			this.cboIC2.TabIndex = 2;
			//
			//pnl_IC3
			//
			this.pnl_IC3.BorderStyle = BorderStyle.FixedSingle;
			this.pnl_IC3.Controls.Add(this.lblIC3Cell);
			this.pnl_IC3.Controls.Add(this.lblIC3Title);
			this.pnl_IC3.Controls.Add(this.lblIC3Home);
			this.pnl_IC3.Controls.Add(this.lblIC3Office);
			this.pnl_IC3.Controls.Add(this.cboIC3);
			this.pnl_IC3.Location = new System.Drawing.Point(286, 710);
			this.pnl_IC3.Name = "pnl_IC3";
			this.pnl_IC3.Size = new System.Drawing.Size(259, 155);
			this.pnl_IC3.TabIndex = 13;
			//
			//lblIC3Cell
			//
			this.lblIC3Cell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblIC3Cell.Location = new System.Drawing.Point(19, 121);
			this.lblIC3Cell.Name = "lblIC3Cell";
			this.lblIC3Cell.Size = new System.Drawing.Size(222, 21);
			this.lblIC3Cell.TabIndex = 9;
			this.lblIC3Cell.Text = "XXX-XXX-XXXX (Cell)";
			this.lblIC3Cell.TextAlign = ContentAlignment.TopCenter;
			//
			//lblIC3Title
			//
			this.lblIC3Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblIC3Title.Location = new System.Drawing.Point(3, 23);
			this.lblIC3Title.Name = "lblIC3Title";
			this.lblIC3Title.Size = new System.Drawing.Size(251, 21);
			this.lblIC3Title.TabIndex = 8;
			this.lblIC3Title.Text = "Title";
			this.lblIC3Title.TextAlign = ContentAlignment.TopCenter;
			//
			//lblIC3Home
			//
			this.lblIC3Home.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblIC3Home.Location = new System.Drawing.Point(18, 100);
			this.lblIC3Home.Name = "lblIC3Home";
			this.lblIC3Home.Size = new System.Drawing.Size(222, 21);
			this.lblIC3Home.TabIndex = 8;
			this.lblIC3Home.Text = "XXX-XXX-XXXX (Home)";
			this.lblIC3Home.TextAlign = ContentAlignment.TopCenter;
			//
			//lblIC3Office
			//
			this.lblIC3Office.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblIC3Office.Location = new System.Drawing.Point(18, 79);
			this.lblIC3Office.Name = "lblIC3Office";
			this.lblIC3Office.Size = new System.Drawing.Size(222, 21);
			this.lblIC3Office.TabIndex = 7;
			this.lblIC3Office.Text = "XXX-XXX-XXXX (Office)";
			this.lblIC3Office.TextAlign = ContentAlignment.TopCenter;
			//
			//cboIC3
			//
			this.cboIC3.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cboIC3.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cboIC3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboIC3.FormattingEnabled = true;
			this.cboIC3.Location = new System.Drawing.Point(21, 50);
			this.cboIC3.Name = "cboIC3";
			this.cboIC3.Size = new System.Drawing.Size(219, 21);
			this.cboIC3.TabIndex = 2;
			//
			//pnl_SO1
			//
			this.pnl_SO1.BorderStyle = BorderStyle.FixedSingle;
			this.pnl_SO1.Controls.Add(this.lblSO1Cell);
			this.pnl_SO1.Controls.Add(this.lblSO1Title);
			this.pnl_SO1.Controls.Add(this.lblSO1Home);
			this.pnl_SO1.Controls.Add(this.lblSO1Office);
			this.pnl_SO1.Controls.Add(this.cboSO1);
			this.pnl_SO1.Location = new System.Drawing.Point(565, 363);
			this.pnl_SO1.Name = "pnl_SO1";
			this.pnl_SO1.Size = new System.Drawing.Size(259, 155);
			this.pnl_SO1.TabIndex = 10;
			//
			//lblSO1Cell
			//
			this.lblSO1Cell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblSO1Cell.Location = new System.Drawing.Point(19, 121);
			this.lblSO1Cell.Name = "lblSO1Cell";
			this.lblSO1Cell.Size = new System.Drawing.Size(222, 21);
			this.lblSO1Cell.TabIndex = 9;
			this.lblSO1Cell.Text = "XXX-XXX-XXXX (Cell)";
			this.lblSO1Cell.TextAlign = ContentAlignment.TopCenter;
			//
			//lblSO1Title
			//
			this.lblSO1Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblSO1Title.Location = new System.Drawing.Point(3, 23);
			this.lblSO1Title.Name = "lblSO1Title";
			this.lblSO1Title.Size = new System.Drawing.Size(251, 21);
			this.lblSO1Title.TabIndex = 8;
			this.lblSO1Title.Text = "Title";
			this.lblSO1Title.TextAlign = ContentAlignment.TopCenter;
			//
			//lblSO1Home
			//
			this.lblSO1Home.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblSO1Home.Location = new System.Drawing.Point(18, 100);
			this.lblSO1Home.Name = "lblSO1Home";
			this.lblSO1Home.Size = new System.Drawing.Size(222, 21);
			this.lblSO1Home.TabIndex = 8;
			this.lblSO1Home.Text = "XXX-XXX-XXXX (Home)";
			this.lblSO1Home.TextAlign = ContentAlignment.TopCenter;
			//
			//lblSO1Office
			//
			this.lblSO1Office.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblSO1Office.Location = new System.Drawing.Point(18, 79);
			this.lblSO1Office.Name = "lblSO1Office";
			this.lblSO1Office.Size = new System.Drawing.Size(222, 21);
			this.lblSO1Office.TabIndex = 7;
			this.lblSO1Office.Text = "XXX-XXX-XXXX (Office)";
			this.lblSO1Office.TextAlign = ContentAlignment.TopCenter;
			//
			//cboSO1
			//
			this.cboSO1.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cboSO1.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cboSO1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboSO1.FormattingEnabled = true;
			this.cboSO1.Location = new System.Drawing.Point(21, 50);
			this.cboSO1.Name = "cboSO1";
			this.cboSO1.Size = new System.Drawing.Size(219, 21);
			this.cboSO1.TabIndex = 2;
			//
			//pnl_SO2
			//
			this.pnl_SO2.BorderStyle = BorderStyle.FixedSingle;
			this.pnl_SO2.Controls.Add(this.lblSO2Cell);
			this.pnl_SO2.Controls.Add(this.lblSO2Title);
			this.pnl_SO2.Controls.Add(this.lblSO2Home);
			this.pnl_SO2.Controls.Add(this.lblSO2Office);
			this.pnl_SO2.Controls.Add(this.cboSO2);
			this.pnl_SO2.Location = new System.Drawing.Point(565, 537);
			this.pnl_SO2.Name = "pnl_SO2";
			this.pnl_SO2.Size = new System.Drawing.Size(259, 155);
			this.pnl_SO2.TabIndex = 14;
			//
			//lblSO2Cell
			//
			this.lblSO2Cell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblSO2Cell.Location = new System.Drawing.Point(19, 121);
			this.lblSO2Cell.Name = "lblSO2Cell";
			this.lblSO2Cell.Size = new System.Drawing.Size(222, 21);
			this.lblSO2Cell.TabIndex = 9;
			this.lblSO2Cell.Text = "XXX-XXX-XXXX (Cell)";
			this.lblSO2Cell.TextAlign = ContentAlignment.TopCenter;
			//
			//lblSO2Title
			//
			this.lblSO2Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblSO2Title.Location = new System.Drawing.Point(3, 23);
			this.lblSO2Title.Name = "lblSO2Title";
			this.lblSO2Title.Size = new System.Drawing.Size(251, 21);
			this.lblSO2Title.TabIndex = 8;
			this.lblSO2Title.Text = "Title";
			this.lblSO2Title.TextAlign = ContentAlignment.TopCenter;
			//
			//lblSO2Home
			//
			this.lblSO2Home.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblSO2Home.Location = new System.Drawing.Point(18, 100);
			this.lblSO2Home.Name = "lblSO2Home";
			this.lblSO2Home.Size = new System.Drawing.Size(222, 21);
			this.lblSO2Home.TabIndex = 8;
			this.lblSO2Home.Text = "XXX-XXX-XXXX (Home)";
			this.lblSO2Home.TextAlign = ContentAlignment.TopCenter;
			//
			//lblSO2Office
			//
			this.lblSO2Office.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.lblSO2Office.Location = new System.Drawing.Point(18, 79);
			this.lblSO2Office.Name = "lblSO2Office";
			this.lblSO2Office.Size = new System.Drawing.Size(222, 21);
			this.lblSO2Office.TabIndex = 7;
			this.lblSO2Office.Text = "XXX-XXX-XXXX (Office)";
			this.lblSO2Office.TextAlign = ContentAlignment.TopCenter;
			//
			//cboSO2
			//
			this.cboSO2.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cboSO2.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cboSO2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboSO2.FormattingEnabled = true;
			this.cboSO2.Location = new System.Drawing.Point(21, 50);
			this.cboSO2.Name = "cboSO2";
			this.cboSO2.Size = new System.Drawing.Size(219, 21);
			this.cboSO2.TabIndex = 2;
			//
			//ShapeContainer1
			//
			this.ShapeContainer1.Location = new System.Drawing.Point(0, 0);
			this.ShapeContainer1.Margin = new System.Windows.Forms.Padding(0);
			this.ShapeContainer1.Name = "ShapeContainer1";
			this.ShapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
				this.LineShape14,
				this.LineShape13,
				this.LineShape12,
				this.LineShape11,
				this.LineShape10,
				this.LineShape9,
				this.LineShape8,
				this.LineShape7,
				this.LineShape6,
				this.LineShape5,
				this.LineShape4,
				this.LineShape3,
				this.LineShape2,
				this.LineShape1
			});
			this.ShapeContainer1.Size = new System.Drawing.Size(831, 869);
			this.ShapeContainer1.TabIndex = 15;
			this.ShapeContainer1.TabStop = false;
			//
			//LineShape14
			//
			this.LineShape14.BorderStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			this.LineShape14.BorderWidth = 2;
			this.LineShape14.Name = "LineShape14";
			this.LineShape14.X1 = 488;
			this.LineShape14.X2 = 605;
			this.LineShape14.Y1 = 617;
			this.LineShape14.Y2 = 617;
			//
			//LineShape13
			//
			this.LineShape13.BorderStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			this.LineShape13.BorderWidth = 2;
			this.LineShape13.Name = "LineShape13";
			this.LineShape13.X1 = 361;
			this.LineShape13.X2 = 469;
			this.LineShape13.Y1 = 434;
			this.LineShape13.Y2 = 434;
			//
			//LineShape12
			//
			this.LineShape12.BorderStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			this.LineShape12.BorderWidth = 2;
			this.LineShape12.Name = "LineShape12";
			this.LineShape12.X1 = 491;
			this.LineShape12.X2 = 599;
			this.LineShape12.Y1 = 445;
			this.LineShape12.Y2 = 445;
			//
			//LineShape11
			//
			this.LineShape11.BorderStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			this.LineShape11.BorderWidth = 2;
			this.LineShape11.Name = "LineShape11";
			this.LineShape11.X1 = 526;
			this.LineShape11.X2 = 557;
			this.LineShape11.Y1 = 793;
			this.LineShape11.Y2 = 792;
			//
			//LineShape10
			//
			this.LineShape10.BorderStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			this.LineShape10.BorderWidth = 2;
			this.LineShape10.Name = "LineShape10";
			this.LineShape10.X1 = 527;
			this.LineShape10.X2 = 556;
			this.LineShape10.Y1 = 282;
			this.LineShape10.Y2 = 283;
			//
			//LineShape9
			//
			this.LineShape9.BorderStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			this.LineShape9.BorderWidth = 2;
			this.LineShape9.Name = "LineShape9";
			this.LineShape9.X1 = 556;
			this.LineShape9.X2 = 556;
			this.LineShape9.Y1 = 282;
			this.LineShape9.Y2 = 793;
			//
			//LineShape8
			//
			this.LineShape8.BorderStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			this.LineShape8.BorderWidth = 2;
			this.LineShape8.Name = "LineShape8";
			this.LineShape8.X1 = 135;
			this.LineShape8.X2 = 135;
			this.LineShape8.Y1 = 303;
			this.LineShape8.Y2 = 410;
			//
			//LineShape7
			//
			this.LineShape7.BorderWidth = 2;
			this.LineShape7.Name = "LineShape7";
			this.LineShape7.X1 = 615;
			this.LineShape7.X2 = 615;
			this.LineShape7.Y1 = 133;
			this.LineShape7.Y2 = 205;
			//
			//LineShape6
			//
			this.LineShape6.Name = "LineShape6";
			this.LineShape6.X1 = 415;
			this.LineShape6.X2 = 415;
			this.LineShape6.Y1 = 394;
			this.LineShape6.Y2 = 475;
			//
			//LineShape5
			//
			this.LineShape5.BorderWidth = 2;
			this.LineShape5.Name = "LineShape5";
			this.LineShape5.X1 = 410;
			this.LineShape5.X2 = 410;
			this.LineShape5.Y1 = 136;
			this.LineShape5.Y2 = 217;
			//
			//LineShape4
			//
			this.LineShape4.Name = "LineShape4";
			this.LineShape4.X1 = 431;
			this.LineShape4.X2 = 431;
			this.LineShape4.Y1 = 393;
			this.LineShape4.Y2 = 508;
			//
			//LineShape3
			//
			this.LineShape3.Name = "LineShape3";
			this.LineShape3.X1 = 423;
			this.LineShape3.X2 = 423;
			this.LineShape3.Y1 = 385;
			this.LineShape3.Y2 = 500;
			//
			//LineShape2
			//
			this.LineShape2.Name = "LineShape2";
			this.LineShape2.X1 = 415;
			this.LineShape2.X2 = 415;
			this.LineShape2.Y1 = 377;
			this.LineShape2.Y2 = 492;
			//
			//LineShape1
			//
			this.LineShape1.BorderWidth = 2;
			this.LineShape1.Name = "LineShape1";
			this.LineShape1.X1 = 190;
			this.LineShape1.X2 = 190;
			this.LineShape1.Y1 = 91;
			this.LineShape1.Y2 = 206;
			//
			//Label4
			//
			this.Label4.AutoSize = true;
			this.Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.Label4.Location = new System.Drawing.Point(200, 168);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(22, 13);
			this.Label4.TabIndex = 16;
			this.Label4.Tag = "v";
			this.Label4.Text = "(1)";
			//
			//Label5
			//
			this.Label5.AutoSize = true;
			this.Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.Label5.Location = new System.Drawing.Point(420, 168);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(22, 13);
			this.Label5.TabIndex = 17;
			this.Label5.Text = "(2)";
			//
			//Label6
			//
			this.Label6.AutoSize = true;
			this.Label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			this.Label6.Location = new System.Drawing.Point(628, 168);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(22, 13);
			this.Label6.TabIndex = 18;
			this.Label6.Text = "(3)";
			//
			//ucWorkFlow2
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Label6);
			this.Controls.Add(this.Label5);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.pnl_SO2);
			this.Controls.Add(this.pnl_SO1);
			this.Controls.Add(this.pnl_IC3);
			this.Controls.Add(this.pnl_IC2);
			this.Controls.Add(this.pnl_IC1);
			this.Controls.Add(this.pnl_IC);
			this.Controls.Add(this.pnl_ot);
			this.Controls.Add(this.pnl_dr);
			this.Controls.Add(this.pnl_so);
			this.Controls.Add(this.pnl_tr);
			this.Controls.Add(this.ShapeContainer1);
			this.Name = "ucWorkFlow2";
			this.Size = new System.Drawing.Size(831, 869);
			this.pnl_ot.ResumeLayout(false);
			this.pnl_dr.ResumeLayout(false);
			this.pnl_so.ResumeLayout(false);
			this.pnl_tr.ResumeLayout(false);
			this.pnl_IC.ResumeLayout(false);
			this.pnl_IC1.ResumeLayout(false);
			this.pnl_IC2.ResumeLayout(false);
			this.pnl_IC3.ResumeLayout(false);
			this.pnl_SO1.ResumeLayout(false);
			this.pnl_SO2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal virtual System.Windows.Forms.Label lblTechRepTitle
		{
			get
			{
				return _lblTechRepTitle;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblTechRepTitle = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblTechRepOffice
		{
			get
			{
				return _lblTechRepOffice;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblTechRepOffice = value;
			}
		}

		internal virtual System.Windows.Forms.Label Label2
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

		internal virtual System.Windows.Forms.Label lblSafetyHome
		{
			get
			{
				return _lblSafetyHome;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblSafetyHome = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblTechRepHome
		{
			get
			{
				return _lblTechRepHome;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblTechRepHome = value;
			}
		}

		internal virtual System.Windows.Forms.Label Label3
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

		internal virtual System.Windows.Forms.Label lblSafetyOffice
		{
			get
			{
				return _lblSafetyOffice;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblSafetyOffice = value;
			}
		}

		internal virtual System.Windows.Forms.Label Label1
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

		internal virtual System.Windows.Forms.Label lblTechRepCell
		{
			get
			{
				return _lblTechRepCell;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblTechRepCell = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblEngineerCell
		{
			get
			{
				return _lblEngineerCell;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblEngineerCell = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblEngineerTitle
		{
			get
			{
				return _lblEngineerTitle;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblEngineerTitle = value;
			}
		}

		internal virtual System.Windows.Forms.ComboBox cboSafety
		{
			get
			{
				return _cboSafety;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				MouseEventHandler wheelHandler = new MouseEventHandler(this.cbo_MouseWheel);
				EventHandler selectionHandler = new EventHandler(this.cbo_SelectedIndexChanged);
				if (_cboSafety != null)
				{
					_cboSafety.MouseWheel -= wheelHandler;
					_cboSafety.SelectedIndexChanged -= selectionHandler;
				}
				_cboSafety = value;
				if (_cboSafety != null)
				{
					_cboSafety.MouseWheel += wheelHandler;
					_cboSafety.SelectedIndexChanged += selectionHandler;
				}
			}
		}

		internal virtual System.Windows.Forms.Label lblEngineerHome
		{
			get
			{
				return _lblEngineerHome;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblEngineerHome = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblEngineerOffice
		{
			get
			{
				return _lblEngineerOffice;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblEngineerOffice = value;
			}
		}

		internal virtual System.Windows.Forms.Panel pnl_ot
		{
			get
			{
				return _pnl_ot;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pnl_ot = value;
			}
		}

		internal virtual System.Windows.Forms.ComboBox cboEngineer
		{
			get
			{
				return _cboEngineer;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				MouseEventHandler wheelHandler = new MouseEventHandler(this.cbo_MouseWheel);
				EventHandler selectionHandler = new EventHandler(this.cbo_SelectedIndexChanged);
				if (_cboEngineer != null)
				{
					_cboEngineer.MouseWheel -= wheelHandler;
					_cboEngineer.SelectedIndexChanged -= selectionHandler;
				}
				_cboEngineer = value;
				if (_cboEngineer != null)
				{
					_cboEngineer.MouseWheel += wheelHandler;
					_cboEngineer.SelectedIndexChanged += selectionHandler;
				}
			}
		}

		internal virtual System.Windows.Forms.Label lblSafetyTitle
		{
			get
			{
				return _lblSafetyTitle;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblSafetyTitle = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblDamRepCellPhone
		{
			get
			{
				return _lblDamRepCellPhone;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblDamRepCellPhone = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblSafetyCell
		{
			get
			{
				return _lblSafetyCell;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblSafetyCell = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblDamRepHomePhone
		{
			get
			{
				return _lblDamRepHomePhone;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblDamRepHomePhone = value;
			}
		}

		internal virtual System.Windows.Forms.Panel pnl_dr
		{
			get
			{
				return _pnl_dr;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pnl_dr = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblDamRepOfficePhone
		{
			get
			{
				return _lblDamRepOfficePhone;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblDamRepOfficePhone = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblDamRepTitle
		{
			get
			{
				return _lblDamRepTitle;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblDamRepTitle = value;
			}
		}

		internal virtual System.Windows.Forms.ComboBox cboDamRep
		{
			get
			{
				return _cboDamRep;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				MouseEventHandler wheelHandler = new MouseEventHandler(this.cbo_MouseWheel);
				EventHandler selectionHandler = new EventHandler(this.cbo_SelectedIndexChanged);
				if (_cboDamRep != null)
				{
					_cboDamRep.MouseWheel -= wheelHandler;
					_cboDamRep.SelectedIndexChanged -= selectionHandler;
				}
				_cboDamRep = value;
				if (_cboDamRep != null)
				{
					_cboDamRep.MouseWheel += wheelHandler;
					_cboDamRep.SelectedIndexChanged += selectionHandler;
				}
			}
		}

		internal virtual System.Windows.Forms.Panel pnl_so
		{
			get
			{
				return _pnl_so;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pnl_so = value;
			}
		}

		internal virtual System.Windows.Forms.ComboBox cboTechRep
		{
			get
			{
				return _cboTechRep;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				MouseEventHandler wheelHandler = new MouseEventHandler(this.cbo_MouseWheel);
				EventHandler selectionHandler = new EventHandler(this.cbo_SelectedIndexChanged);
				if (_cboTechRep != null)
				{
					_cboTechRep.MouseWheel -= wheelHandler;
					_cboTechRep.SelectedIndexChanged -= selectionHandler;
				}
				_cboTechRep = value;
				if (_cboTechRep != null)
				{
					_cboTechRep.MouseWheel += wheelHandler;
					_cboTechRep.SelectedIndexChanged += selectionHandler;
				}
			}
		}

		internal virtual System.Windows.Forms.Panel pnl_tr
		{
			get
			{
				return _pnl_tr;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pnl_tr = value;
			}
		}

		internal virtual System.Windows.Forms.Panel pnl_IC
		{
			get
			{
				return _pnl_IC;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pnl_IC = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblICCell
		{
			get
			{
				return _lblICCell;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblICCell = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblICTitle
		{
			get
			{
				return _lblICTitle;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblICTitle = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblICHome
		{
			get
			{
				return _lblICHome;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblICHome = value;
			}
		}

		internal virtual System.Windows.Forms.Label Label8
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

		internal virtual System.Windows.Forms.Label lblICOffice
		{
			get
			{
				return _lblICOffice;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblICOffice = value;
			}
		}

		internal virtual System.Windows.Forms.ComboBox cboIC
		{
			get
			{
				return _cboIC;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler selectionHandler = new EventHandler(cbo_SelectedIndexChanged);
				if (_cboIC != null)
				{
					_cboIC.SelectedIndexChanged -= selectionHandler;
				}

				_cboIC = value;
				if (_cboIC != null)
				{
					_cboIC.SelectedIndexChanged += selectionHandler;
				}
			}
		}

		internal virtual System.Windows.Forms.Panel pnl_IC1
		{
			get
			{
				return _pnl_IC1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pnl_IC1 = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblIC1Cell
		{
			get
			{
				return _lblIC1Cell;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblIC1Cell = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblIC1Title
		{
			get
			{
				return _lblIC1Title;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblIC1Title = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblIC1Home
		{
			get
			{
				return _lblIC1Home;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblIC1Home = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblIC1Office
		{
			get
			{
				return _lblIC1Office;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblIC1Office = value;
			}
		}

		internal virtual System.Windows.Forms.ComboBox cboIC1
		{
			get
			{
				return _cboIC1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler selectionHandler = new EventHandler(cbo_SelectedIndexChanged);
				if (_cboIC1 != null)
				{
					_cboIC1.SelectedIndexChanged -= selectionHandler;
				}

				_cboIC1 = value;
				if (_cboIC1 != null)
				{
					_cboIC1.SelectedIndexChanged += selectionHandler;
				}
			}
		}

		internal virtual System.Windows.Forms.Panel pnl_IC2
		{
			get
			{
				return _pnl_IC2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pnl_IC2 = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblIC2Cell
		{
			get
			{
				return _lblIC2Cell;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblIC2Cell = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblIC2Title
		{
			get
			{
				return _lblIC2Title;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblIC2Title = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblIC2Home
		{
			get
			{
				return _lblIC2Home;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblIC2Home = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblIC2Office
		{
			get
			{
				return _lblIC2Office;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblIC2Office = value;
			}
		}

		internal virtual System.Windows.Forms.ComboBox cboIC2
		{
			get
			{
				return _cboIC2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler selectionHandler = new EventHandler(cbo_SelectedIndexChanged);
				if (_cboIC2 != null)
				{
					_cboIC2.SelectedIndexChanged -= selectionHandler;
				}

				_cboIC2 = value;
				if (_cboIC2 != null)
				{
					_cboIC2.SelectedIndexChanged += selectionHandler;
				}
			}
		}

		internal virtual System.Windows.Forms.Panel pnl_IC3
		{
			get
			{
				return _pnl_IC3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pnl_IC3 = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblIC3Cell
		{
			get
			{
				return _lblIC3Cell;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblIC3Cell = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblIC3Title
		{
			get
			{
				return _lblIC3Title;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblIC3Title = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblIC3Home
		{
			get
			{
				return _lblIC3Home;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblIC3Home = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblIC3Office
		{
			get
			{
				return _lblIC3Office;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblIC3Office = value;
			}
		}

		internal virtual System.Windows.Forms.ComboBox cboIC3
		{
			get
			{
				return _cboIC3;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler selectionHandler = new EventHandler(cbo_SelectedIndexChanged);
				if (_cboIC3 != null)
				{
					_cboIC3.SelectedIndexChanged -= selectionHandler;
				}

				_cboIC3 = value;
				if (_cboIC3 != null)
				{
					_cboIC3.SelectedIndexChanged += selectionHandler;
				}
			}
		}

		internal virtual System.Windows.Forms.Panel pnl_SO1
		{
			get
			{
				return _pnl_SO1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pnl_SO1 = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblSO1Cell
		{
			get
			{
				return _lblSO1Cell;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblSO1Cell = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblSO1Title
		{
			get
			{
				return _lblSO1Title;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblSO1Title = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblSO1Home
		{
			get
			{
				return _lblSO1Home;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblSO1Home = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblSO1Office
		{
			get
			{
				return _lblSO1Office;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblSO1Office = value;
			}
		}

		internal virtual System.Windows.Forms.ComboBox cboSO1
		{
			get
			{
				return _cboSO1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler selectionHandler = new EventHandler(cbo_SelectedIndexChanged);
				if (_cboSO1 != null)
				{
					_cboSO1.SelectedIndexChanged -= selectionHandler;
				}

				_cboSO1 = value;
				if (_cboSO1 != null)
				{
					_cboSO1.SelectedIndexChanged += selectionHandler;
				}
			}
		}

		internal virtual System.Windows.Forms.Panel pnl_SO2
		{
			get
			{
				return _pnl_SO2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pnl_SO2 = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblSO2Cell
		{
			get
			{
				return _lblSO2Cell;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblSO2Cell = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblSO2Title
		{
			get
			{
				return _lblSO2Title;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblSO2Title = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblSO2Home
		{
			get
			{
				return _lblSO2Home;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblSO2Home = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblSO2Office
		{
			get
			{
				return _lblSO2Office;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblSO2Office = value;
			}
		}

		internal virtual System.Windows.Forms.ComboBox cboSO2
		{
			get
			{
				return _cboSO2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler selectionHandler = new EventHandler(cbo_SelectedIndexChanged);
				if (_cboSO2 != null)
				{
					_cboSO2.SelectedIndexChanged -= selectionHandler;
				}

				_cboSO2 = value;
				if (_cboSO2 != null)
				{
					_cboSO2.SelectedIndexChanged += selectionHandler;
				}
			}
		}

		internal virtual Microsoft.VisualBasic.PowerPacks.ShapeContainer ShapeContainer1
		{
			get
			{
				return _ShapeContainer1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ShapeContainer1 = value;
			}
		}

		internal virtual Microsoft.VisualBasic.PowerPacks.LineShape LineShape8
		{
			get
			{
				return _LineShape8;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LineShape8 = value;
			}
		}

		internal virtual Microsoft.VisualBasic.PowerPacks.LineShape LineShape7
		{
			get
			{
				return _LineShape7;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LineShape7 = value;
			}
		}

		internal virtual Microsoft.VisualBasic.PowerPacks.LineShape LineShape6
		{
			get
			{
				return _LineShape6;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LineShape6 = value;
			}
		}

		internal virtual Microsoft.VisualBasic.PowerPacks.LineShape LineShape5
		{
			get
			{
				return _LineShape5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LineShape5 = value;
			}
		}

		internal virtual Microsoft.VisualBasic.PowerPacks.LineShape LineShape4
		{
			get
			{
				return _LineShape4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LineShape4 = value;
			}
		}

		internal virtual Microsoft.VisualBasic.PowerPacks.LineShape LineShape3
		{
			get
			{
				return _LineShape3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LineShape3 = value;
			}
		}

		internal virtual Microsoft.VisualBasic.PowerPacks.LineShape LineShape2
		{
			get
			{
				return _LineShape2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LineShape2 = value;
			}
		}

		internal virtual Microsoft.VisualBasic.PowerPacks.LineShape LineShape1
		{
			get
			{
				return _LineShape1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LineShape1 = value;
			}
		}

		internal virtual Microsoft.VisualBasic.PowerPacks.LineShape LineShape14
		{
			get
			{
				return _LineShape14;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LineShape14 = value;
			}
		}

		internal virtual Microsoft.VisualBasic.PowerPacks.LineShape LineShape13
		{
			get
			{
				return _LineShape13;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LineShape13 = value;
			}
		}

		internal virtual Microsoft.VisualBasic.PowerPacks.LineShape LineShape12
		{
			get
			{
				return _LineShape12;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LineShape12 = value;
			}
		}

		internal virtual Microsoft.VisualBasic.PowerPacks.LineShape LineShape11
		{
			get
			{
				return _LineShape11;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LineShape11 = value;
			}
		}

		internal virtual Microsoft.VisualBasic.PowerPacks.LineShape LineShape10
		{
			get
			{
				return _LineShape10;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LineShape10 = value;
			}
		}

		internal virtual Microsoft.VisualBasic.PowerPacks.LineShape LineShape9
		{
			get
			{
				return _LineShape9;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_LineShape9 = value;
			}
		}

		internal virtual System.Windows.Forms.Label Label4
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

		internal virtual System.Windows.Forms.Label Label5
		{
			get
			{
				return _Label5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label5 = value;
			}
		}

		internal virtual System.Windows.Forms.Label Label6
		{
			get
			{
				return _Label6;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label6 = value;
			}
		}


		private IContainer components;

		[AccessedThroughProperty("lblTechRepTitle")]
		private System.Windows.Forms.Label _lblTechRepTitle;

		[AccessedThroughProperty("lblTechRepOffice")]
		private System.Windows.Forms.Label _lblTechRepOffice;

		[AccessedThroughProperty("Label2")]
		private System.Windows.Forms.Label _Label2;

		[AccessedThroughProperty("lblSafetyHome")]
		private System.Windows.Forms.Label _lblSafetyHome;

		[AccessedThroughProperty("lblTechRepHome")]
		private System.Windows.Forms.Label _lblTechRepHome;

		[AccessedThroughProperty("Label3")]
		private System.Windows.Forms.Label _Label3;

		[AccessedThroughProperty("lblSafetyOffice")]
		private System.Windows.Forms.Label _lblSafetyOffice;

		[AccessedThroughProperty("Label1")]
		private System.Windows.Forms.Label _Label1;

		[AccessedThroughProperty("lblTechRepCell")]
		private System.Windows.Forms.Label _lblTechRepCell;

		[AccessedThroughProperty("lblEngineerCell")]
		private System.Windows.Forms.Label _lblEngineerCell;

		[AccessedThroughProperty("lblEngineerTitle")]
		private System.Windows.Forms.Label _lblEngineerTitle;

		[AccessedThroughProperty("cboSafety")]
		private System.Windows.Forms.ComboBox _cboSafety;

		[AccessedThroughProperty("lblEngineerHome")]
		private System.Windows.Forms.Label _lblEngineerHome;

		[AccessedThroughProperty("lblEngineerOffice")]
		private System.Windows.Forms.Label _lblEngineerOffice;

		[AccessedThroughProperty("pnl_ot")]
		private System.Windows.Forms.Panel _pnl_ot;

		[AccessedThroughProperty("cboEngineer")]
		private System.Windows.Forms.ComboBox _cboEngineer;

		[AccessedThroughProperty("lblSafetyTitle")]
		private System.Windows.Forms.Label _lblSafetyTitle;

		[AccessedThroughProperty("lblDamRepCellPhone")]
		private System.Windows.Forms.Label _lblDamRepCellPhone;

		[AccessedThroughProperty("lblSafetyCell")]
		private System.Windows.Forms.Label _lblSafetyCell;

		[AccessedThroughProperty("lblDamRepHomePhone")]
		private System.Windows.Forms.Label _lblDamRepHomePhone;

		[AccessedThroughProperty("pnl_dr")]
		private System.Windows.Forms.Panel _pnl_dr;

		[AccessedThroughProperty("lblDamRepOfficePhone")]
		private System.Windows.Forms.Label _lblDamRepOfficePhone;

		[AccessedThroughProperty("lblDamRepTitle")]
		private System.Windows.Forms.Label _lblDamRepTitle;

		[AccessedThroughProperty("cboDamRep")]
		private System.Windows.Forms.ComboBox _cboDamRep;

		[AccessedThroughProperty("pnl_so")]
		private System.Windows.Forms.Panel _pnl_so;

		[AccessedThroughProperty("cboTechRep")]
		private System.Windows.Forms.ComboBox _cboTechRep;

		[AccessedThroughProperty("pnl_tr")]
		private System.Windows.Forms.Panel _pnl_tr;

		[AccessedThroughProperty("pnl_IC")]
		private System.Windows.Forms.Panel _pnl_IC;

		[AccessedThroughProperty("lblICCell")]
		private System.Windows.Forms.Label _lblICCell;

		[AccessedThroughProperty("lblICTitle")]
		private System.Windows.Forms.Label _lblICTitle;

		[AccessedThroughProperty("lblICHome")]
		private System.Windows.Forms.Label _lblICHome;

		[AccessedThroughProperty("Label8")]
		private System.Windows.Forms.Label _Label8;

		[AccessedThroughProperty("lblICOffice")]
		private System.Windows.Forms.Label _lblICOffice;

		[AccessedThroughProperty("cboIC")]
		private System.Windows.Forms.ComboBox _cboIC;

		[AccessedThroughProperty("pnl_IC1")]
		private System.Windows.Forms.Panel _pnl_IC1;

		[AccessedThroughProperty("lblIC1Cell")]
		private System.Windows.Forms.Label _lblIC1Cell;

		[AccessedThroughProperty("lblIC1Title")]
		private System.Windows.Forms.Label _lblIC1Title;

		[AccessedThroughProperty("lblIC1Home")]
		private System.Windows.Forms.Label _lblIC1Home;

		[AccessedThroughProperty("lblIC1Office")]
		private System.Windows.Forms.Label _lblIC1Office;

		[AccessedThroughProperty("cboIC1")]
		private System.Windows.Forms.ComboBox _cboIC1;

		[AccessedThroughProperty("pnl_IC2")]
		private System.Windows.Forms.Panel _pnl_IC2;

		[AccessedThroughProperty("lblIC2Cell")]
		private System.Windows.Forms.Label _lblIC2Cell;

		[AccessedThroughProperty("lblIC2Title")]
		private System.Windows.Forms.Label _lblIC2Title;

		[AccessedThroughProperty("lblIC2Home")]
		private System.Windows.Forms.Label _lblIC2Home;

		[AccessedThroughProperty("lblIC2Office")]
		private System.Windows.Forms.Label _lblIC2Office;

		[AccessedThroughProperty("cboIC2")]
		private System.Windows.Forms.ComboBox _cboIC2;

		[AccessedThroughProperty("pnl_IC3")]
		private System.Windows.Forms.Panel _pnl_IC3;

		[AccessedThroughProperty("lblIC3Cell")]
		private System.Windows.Forms.Label _lblIC3Cell;

		[AccessedThroughProperty("lblIC3Title")]
		private System.Windows.Forms.Label _lblIC3Title;

		[AccessedThroughProperty("lblIC3Home")]
		private System.Windows.Forms.Label _lblIC3Home;

		[AccessedThroughProperty("lblIC3Office")]
		private System.Windows.Forms.Label _lblIC3Office;

		[AccessedThroughProperty("cboIC3")]
		private System.Windows.Forms.ComboBox _cboIC3;

		[AccessedThroughProperty("pnl_SO1")]
		private System.Windows.Forms.Panel _pnl_SO1;

		[AccessedThroughProperty("lblSO1Cell")]
		private System.Windows.Forms.Label _lblSO1Cell;

		[AccessedThroughProperty("lblSO1Title")]
		private System.Windows.Forms.Label _lblSO1Title;

		[AccessedThroughProperty("lblSO1Home")]
		private System.Windows.Forms.Label _lblSO1Home;

		[AccessedThroughProperty("lblSO1Office")]
		private System.Windows.Forms.Label _lblSO1Office;

		[AccessedThroughProperty("cboSO1")]
		private System.Windows.Forms.ComboBox _cboSO1;

		[AccessedThroughProperty("pnl_SO2")]
		private System.Windows.Forms.Panel _pnl_SO2;

		[AccessedThroughProperty("lblSO2Cell")]
		private System.Windows.Forms.Label _lblSO2Cell;

		[AccessedThroughProperty("lblSO2Title")]
		private System.Windows.Forms.Label _lblSO2Title;

		[AccessedThroughProperty("lblSO2Home")]
		private System.Windows.Forms.Label _lblSO2Home;

		[AccessedThroughProperty("lblSO2Office")]
		private System.Windows.Forms.Label _lblSO2Office;

		[AccessedThroughProperty("cboSO2")]
		private System.Windows.Forms.ComboBox _cboSO2;

		[AccessedThroughProperty("ShapeContainer1")]
		private Microsoft.VisualBasic.PowerPacks.ShapeContainer _ShapeContainer1;

		[AccessedThroughProperty("LineShape8")]
		private Microsoft.VisualBasic.PowerPacks.LineShape _LineShape8;

		[AccessedThroughProperty("LineShape7")]
		private Microsoft.VisualBasic.PowerPacks.LineShape _LineShape7;

		[AccessedThroughProperty("LineShape6")]
		private Microsoft.VisualBasic.PowerPacks.LineShape _LineShape6;

		[AccessedThroughProperty("LineShape5")]
		private Microsoft.VisualBasic.PowerPacks.LineShape _LineShape5;

		[AccessedThroughProperty("LineShape4")]
		private Microsoft.VisualBasic.PowerPacks.LineShape _LineShape4;

		[AccessedThroughProperty("LineShape3")]
		private Microsoft.VisualBasic.PowerPacks.LineShape _LineShape3;

		[AccessedThroughProperty("LineShape2")]
		private Microsoft.VisualBasic.PowerPacks.LineShape _LineShape2;

		[AccessedThroughProperty("LineShape1")]
		private Microsoft.VisualBasic.PowerPacks.LineShape _LineShape1;

		[AccessedThroughProperty("LineShape14")]
		private Microsoft.VisualBasic.PowerPacks.LineShape _LineShape14;

		[AccessedThroughProperty("LineShape13")]
		private Microsoft.VisualBasic.PowerPacks.LineShape _LineShape13;

		[AccessedThroughProperty("LineShape12")]
		private Microsoft.VisualBasic.PowerPacks.LineShape _LineShape12;

		[AccessedThroughProperty("LineShape11")]
		private Microsoft.VisualBasic.PowerPacks.LineShape _LineShape11;

		[AccessedThroughProperty("LineShape10")]
		private Microsoft.VisualBasic.PowerPacks.LineShape _LineShape10;

		[AccessedThroughProperty("LineShape9")]
		private Microsoft.VisualBasic.PowerPacks.LineShape _LineShape9;

		[AccessedThroughProperty("Label4")]
		private System.Windows.Forms.Label _Label4;

		[AccessedThroughProperty("Label5")]
		private System.Windows.Forms.Label _Label5;

		[AccessedThroughProperty("Label6")]
		private System.Windows.Forms.Label _Label6;

		public belmetec.Question m_Question;

		public string FullFileName;

		public List<belmetec.Result> m_Results;

		public bool m_IsDirty;

		public bool m_IsLoading;

		public List<belmetec.Question> m_ValueLists;

		public bool isOnlyQuestion;

		public int m_Height;

		public DataTable tbl;

		public string strTitle;

		public string strName;

		public string strOffice;

		public string strHome;

		public string strCell;

		public string strWorkFlowName;

		private void ucWorkFlow2_Load(object sender, EventArgs e)
		{
			m_IsLoading = true;
			LoadLookups();
			LoadSavedValues();
			m_IsLoading = false;
		}

		public void LoadLookups()
		{
			int maxOrder;
			int result = default(int);
			List<belmetec.OptionValue> defaultOptions = new List<belmetec.OptionValue>();
			belmetec.OptionValue optionValue = new belmetec.OptionValue
			{
				OptionValueID = 0,
				OptionValueText = "Make Selection..",
				zOrder = 0
			};
			defaultOptions.Add(optionValue);
			List<belmetec.OptionValue> optionValues = new List<belmetec.OptionValue>();
			optionValues = belmetec.OptionValue.GetAllOptionValuesForQuestion(0, FullFileName);
			string optionText = "";
			using (var enumerator = optionValues.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					belmetec.OptionValue current = enumerator.Current;
					optionText = current.OptionValueText;
				}
			}
			belmetec.Question question = new belmetec.Question();
			question = belmetec.Question.GetQuestionByMapping("TblESC", FullFileName);
			List<belmetec.Question> childQuestions = new List<belmetec.Question>();
			childQuestions = belmetec.Question.GetAllChildQuestions(question.QuestionID, FullFileName);
			m_Results = belmetec.Result.GetAllResultsInChildQuestion(question.QuestionID, FullFileName);
			DataTable dataTable = tbl;
			DataColumn dataColumn = new DataColumn();
			dataColumn.ColumnName = "Row";
			dataTable.Columns.Add(dataColumn);
			using (var enumerator2 = childQuestions.GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					belmetec.Question current2 = enumerator2.Current;
					DataTable dataTable2 = tbl;
					DataColumn dataColumn2 = new DataColumn();
					dataColumn2.ColumnName = Conversions.ToString(current2.QuestionID);
					dataColumn2.Caption = current2.Mapping;
					if (Operators.CompareString(current2.Mapping, "ESC11", false) == 0)
					{
						result = current2.QuestionID;
					}
					dataTable2.Columns.Add(dataColumn2);
				}
			}
			maxOrder = 0;
			using (var enumerator3 = m_Results.GetEnumerator())
			{
				while (enumerator3.MoveNext())
				{
					belmetec.Result current3 = enumerator3.Current;
					if (current3.zOrder > maxOrder)
					{
						maxOrder = current3.zOrder;
					}
				}
			}
			int firstRow = 1;
			int lastRow = checked(maxOrder + 1);
			int rowNumber = firstRow;
			while (rowNumber <= lastRow)
			{
				DataRow dataRow = tbl.NewRow();
				dataRow["Row"] = rowNumber;
				tbl.Rows.Add(dataRow);
				checked
				{
					rowNumber++;
				}
			}
			using (var enumerator4 = m_Results.GetEnumerator())
			{
				while (enumerator4.MoveNext())
				{
					belmetec.Result current4 = enumerator4.Current;
					if (current4.ParentQuestionID > 0)
					{
						if (Operators.CompareString(tbl.Columns[Conversions.ToString(current4.QuestionID)].DataType.Name, "Boolean", false) == 0)
						{
							if (Strings.Len(Strings.Trim(current4.ResultText)) > 0)
							{
								tbl.Rows[current4.zOrder][Conversions.ToString(current4.QuestionID)] = current4.ResultText;
							}
							else
							{
								tbl.Rows[current4.zOrder][Conversions.ToString(current4.QuestionID)] = "False";
							}
						}
						else
						{
							tbl.Rows[current4.zOrder][Conversions.ToString(current4.QuestionID)] = current4.ResultText;
						}
					}
				}
			}
			DataRow dataRow2 = tbl.NewRow();
			dataRow2["Row"] = 0;
			dataRow2[result.ToString()] = "Make Selection...";
			tbl.Rows.InsertAt(dataRow2, 0);
			var enumerator5 = this.Controls.GetEnumerator();
			{
				while (enumerator5.MoveNext())
				{
					Control current5 = (Control)enumerator5.Current;
					if (Operators.CompareString(current5.GetType().Name, "Panel", false) == 0)
					{
						Panel panel = (Panel)(object)current5;
						var enumerator6 = panel.Controls.GetEnumerator();
						{
							while (enumerator6.MoveNext())
							{
								Control current6 = (Control)enumerator6.Current;
								if (Operators.CompareString(current6.GetType().Name, "ComboBox", false) == 0)
								{
									ComboBox cb = (ComboBox)(object)current6;
									cb.DataSource = tbl.Copy();
									cb.DisplayMember = Conversions.ToString(result);
									cb.ValueMember = "Row";
									cb.SelectedIndexChanged += delegate { isDirty(); };
								}
							}
						}
					}
				}
			}
			var enumerator7 = tbl.Columns.GetEnumerator();
			{
				while (enumerator7.MoveNext())
				{
					DataColumn dataColumn3 = (DataColumn)enumerator7.Current;
					if (Operators.CompareString(dataColumn3.Caption, "ESC2", false) == 0)
					{
						strTitle = dataColumn3.ColumnName;
					}
					if (Operators.CompareString(dataColumn3.Caption, "ESC11", false) == 0)
					{
						strName = dataColumn3.ColumnName;
					}
					if (Operators.CompareString(dataColumn3.Caption, "ESC8", false) == 0)
					{
						strOffice = dataColumn3.ColumnName;
					}
					if (Operators.CompareString(dataColumn3.Caption, "ESC9", false) == 0)
					{
						strHome = dataColumn3.ColumnName;
					}
					if (Operators.CompareString(dataColumn3.Caption, "ESC10", false) == 0)
					{
						strCell = dataColumn3.ColumnName;
					}
				}
			}
		}

		public void LoadSavedValues()
		{
			belmetec.FlowChart flowChart = new belmetec.FlowChart();
			var enumerator = this.Controls.GetEnumerator();
			{
				while (enumerator.MoveNext())
				{
					Control current = (Control)enumerator.Current;
					if (Operators.CompareString(current.GetType().Name, "Panel", false) == 0)
					{
						Panel panel = (Panel)(object)current;
						flowChart = belmetec.FlowChart.GetFlowChartbyMapping(Strings.Replace(panel.Name, "pnl", strWorkFlowName, 1, -1, Constants.vbBinaryCompare).ToString(), FullFileName);
						if (flowChart != null)
						{
							panel.Tag = flowChart.FlowChartID;
							var enumerator2 = panel.Controls.GetEnumerator();
							{
								while (enumerator2.MoveNext())
								{
									Control current2 = (Control)enumerator2.Current;
									if (Operators.CompareString(current2.GetType().Name, "ComboBox", false) == 0)
									{
										ComboBox comboBox = (ComboBox)(object)current2;
										var enumerator3 = comboBox.Items.GetEnumerator();
										{
											while (enumerator3.MoveNext())
											{
												DataRowView dataRowView = (DataRowView)enumerator3.Current;
												if (Operators.ConditionalCompareObjectEqual(dataRowView[strName], flowChart.Name, false))
												{
													comboBox.SelectedItem = dataRowView;
													break;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		public void Save()
		{
			var enumerator = this.Controls.GetEnumerator();
			{
				while (enumerator.MoveNext())
				{
					Control current = (Control)enumerator.Current;
					if (Operators.CompareString(current.GetType().Name, "Panel", false) == 0)
					{
						Panel panel = (Panel)(object)current;
						var enumerator2 = panel.Controls.GetEnumerator();
						{
							while (enumerator2.MoveNext())
							{
								Control current2 = (Control)enumerator2.Current;
								if (Operators.CompareString(current2.GetType().Name, "ComboBox", false) == 0)
								{
									ComboBox comboBox = (ComboBox)(object)current2;
									if (comboBox.SelectedIndex > 0)
									{
										DataRowView dataRowView = (DataRowView)comboBox.SelectedItem;
										belmetec.FlowChart flowChart = new belmetec.FlowChart();
										if (Information.IsNumeric(RuntimeHelpers.GetObjectValue(panel.Tag)))
										{
											flowChart.FlowChartID = Conversions.ToInteger(panel.Tag);
										}
										else
										{
											flowChart.FlowChartID = 0;
										}
										flowChart.FlowChartTypeID = 1;
										flowChart.Mapping = Strings.Replace(panel.Name, "pnl", strWorkFlowName, 1, -1, Constants.vbBinaryCompare).ToString();
										flowChart.Title = Conversions.ToString(dataRowView[strTitle]);
										flowChart.Name = Conversions.ToString(dataRowView[strName]);
										flowChart.OfficePhone = Conversions.ToString(dataRowView[strOffice]);
										flowChart.HomePhone = Conversions.ToString(dataRowView[strHome]);
										flowChart.CellPhone = Conversions.ToString(dataRowView[strCell]);
										belmetec.FlowChart.Save(flowChart, FullFileName);
									}
									else if (Information.IsNumeric(RuntimeHelpers.GetObjectValue(panel.Tag)))
									{
										belmetec.FlowChart.Delete(Conversions.ToInteger(panel.Tag), FullFileName);
										panel.Tag = null;
									}
								}
							}
						}
					}
				}
			}
			LoadSavedValues();
		}

		public void isDirty()
		{
			if (!m_IsLoading)
			{
				((ucForm)(object)base.Parent.Parent).isDirty = true;
				frmMain frmEAPSingleView = (frmMain)(object)this.ParentForm;
				frmEAPSingleView.StatusStrip.Items["ToolStripStatusLabel"].Text = "Changes Made";
				m_IsDirty = true;
			}
		}

		private void cbo_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (strName.Length > 0)
			{
				ComboBox comboBox = (ComboBox)sender;
				DataRowView dataRowView;
				bool isTitle;
				bool isOffice;
				bool isHome;
				Panel panel = (Panel)(object)comboBox.Parent;
				dataRowView = (DataRowView)comboBox.SelectedItem;
				string text = string.Empty;
				var enumerator = panel.Controls.GetEnumerator();
				{
					while (enumerator.MoveNext())
					{
						Control current = (Control)enumerator.Current;
						if (Operators.CompareString(current.GetType().Name, "Label", false) == 0)
						{
							Label label = (Label)(object)current;
							isTitle = Strings.InStr(Strings.LCase(label.Name), "title", Constants.vbBinaryCompare) != 0;
							if (isTitle)
							{
								label.Text = dataRowView[strTitle].ToString();
							}
							isOffice = Strings.InStr(Strings.LCase(label.Name), "office", Constants.vbBinaryCompare) > 0;
							if (isOffice)
							{
								if (dataRowView[strOffice].ToString().Length > 0)
								{
									text = dataRowView[strOffice].ToString();
									text = text.Replace("_", string.Empty);
								}
								else
								{
									text = "XXX-XXX-XXXX";
								}
								label.Text = text + " (Office)";
							}
							isHome = Strings.InStr(Strings.LCase(label.Name), "home", Constants.vbBinaryCompare) > 0;
							if (isHome)
							{
								if (dataRowView[strHome].ToString().Length > 0)
								{
									text = dataRowView[strHome].ToString();
									text = text.Replace("_", string.Empty);
								}
								else
								{
									text = "XXX-XXX-XXXX";
								}
								label.Text = text + " (Home)";
							}
							bool isCell = Strings.InStr(Strings.LCase(label.Name), "cell", Constants.vbBinaryCompare) > 0;
							if (isCell)
							{
								if (dataRowView[strCell].ToString().Length > 0)
								{
									text = dataRowView[strCell].ToString();
									text = text.Replace("_", string.Empty);
								}
								else
								{
									text = "XXX-XXX-XXXX";
								}
								label.Text = text + " (Cell)";
							}
						}
					}
				}
			}
		}

		private void cbo_MouseWheel(object sender, MouseEventArgs e)
		{
			OnMouseWheel(e);
			if (e is HandledMouseEventArgs) ((HandledMouseEventArgs)(object)e).Handled = true;
		}
	}
}
