using System;
using System.Windows.Forms;

namespace AuctionLowPriceGrabber
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.MenuItem menuItem17;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckedListBox checkedListBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbFindString;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TrackBar tbPageNum;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckedListBox checkedListBox2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox TxtQuery;
		private System.Windows.Forms.CheckBox ChkSearchDescription;
		private System.Windows.Forms.CheckBox ChkPayPal;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.TextBox TxtPriceFrom;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox TxtPriceTo;
		private System.Windows.Forms.Label label7;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
		private System.Windows.Forms.Label label8;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit3;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TrackBar tbPageNum1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.TextBox textBox1;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit4;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.RadioButton radioButton4;
		private System.Windows.Forms.Label label10;
		private DevExpress.XtraEditors.LookUpEdit lookUpEdit2;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.ListBox LstSearchResults;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox textBox2;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.StatusBarPanel panelInet;
		private System.Windows.Forms.StatusBarPanel panelUpd;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem15 = new System.Windows.Forms.MenuItem();
			this.menuItem17 = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tbFindString = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.tbPageNum = new System.Windows.Forms.TrackBar();
			this.button1 = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.checkedListBox2 = new System.Windows.Forms.CheckedListBox();
			this.label5 = new System.Windows.Forms.Label();
			this.TxtQuery = new System.Windows.Forms.TextBox();
			this.ChkSearchDescription = new System.Windows.Forms.CheckBox();
			this.ChkPayPal = new System.Windows.Forms.CheckBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.TxtPriceFrom = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.TxtPriceTo = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.lookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
			this.label8 = new System.Windows.Forms.Label();
			this.comboBoxEdit3 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.label9 = new System.Windows.Forms.Label();
			this.tbPageNum1 = new System.Windows.Forms.TrackBar();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.comboBoxEdit4 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.label10 = new System.Windows.Forms.Label();
			this.lookUpEdit2 = new DevExpress.XtraEditors.LookUpEdit();
			this.label11 = new System.Windows.Forms.Label();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.LstSearchResults = new System.Windows.Forms.ListBox();
			this.button3 = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.button2 = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.panelInet = new System.Windows.Forms.StatusBarPanel();
			this.panelUpd = new System.Windows.Forms.StatusBarPanel();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
					this.menuItem1,
					this.menuItem15,
					this.menuItem8});
			// 
			// menuItem1
			// 
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
					this.menuItem2,
					this.menuItem5,
					this.menuItem4});
			this.menuItem1.Text = "&File";
			// 
			// menuItem2
			// 
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
					this.menuItem3,
					this.menuItem6,
					this.menuItem12,
					this.menuItem13});
			this.menuItem2.Text = "&Export";
			// 
			// menuItem15
			// 
			this.menuItem15.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
					this.menuItem17,
					this.menuItem14});
			this.menuItem15.Text = "&Options";
			// 
			// menuItem8
			// 
			this.menuItem8.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
					this.menuItem11,
					this.menuItem9,
					this.menuItem10,
					this.menuItem7});
			this.menuItem8.Text = "&Help";
			// 
			// menuItem3
			// 
			this.menuItem3.Text = "To &CSV...";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Text = "To &Excel...";
			this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click_1);
			// 
			// menuItem12
			// 
			this.menuItem12.Text = "To &Text...";
			this.menuItem12.Click += new System.EventHandler(this.menuItem12_Click);
			// 
			// menuItem13
			// 
			this.menuItem13.Text = "To &HTML...";
			this.menuItem13.Click += new System.EventHandler(this.menuItem13_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Text = "-";
			// 
			// menuItem4
			// 
			this.menuItem4.Text = "E&xit";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// menuItem17
			// 
			this.menuItem17.Text = "&Update categories";
			// 
			// menuItem14
			// 
			this.menuItem14.Text = "&Registered options";
			// 
			// menuItem11
			// 
			this.menuItem11.Text = "&Home page";
			this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
			// 
			// menuItem9
			// 
			this.menuItem9.Text = "&Register...";
			this.menuItem9.Click += new System.EventHandler(this.menuItem9_Click);
			// 
			// menuItem10
			// 
			this.menuItem10.Text = "-";
			// 
			// menuItem7
			// 
			this.menuItem7.Text = "&About...";
			this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabControl1.Height = 250;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.checkedListBox1);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.tbFindString);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.tbPageNum);
			this.tabPage1.Controls.Add(this.button1);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Text = "Quick search";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.label4);
			this.tabPage2.Controls.Add(this.checkedListBox2);
			this.tabPage2.Controls.Add(this.label5);
			this.tabPage2.Controls.Add(this.TxtQuery);
			this.tabPage2.Controls.Add(this.ChkSearchDescription);
			this.tabPage2.Controls.Add(this.ChkPayPal);
			this.tabPage2.Controls.Add(this.checkBox1);
			this.tabPage2.Controls.Add(this.TxtPriceFrom);
			this.tabPage2.Controls.Add(this.label6);
			this.tabPage2.Controls.Add(this.TxtPriceTo);
			this.tabPage2.Controls.Add(this.label7);
			this.tabPage2.Controls.Add(this.lookUpEdit1);
			this.tabPage2.Controls.Add(this.label8);
			this.tabPage2.Controls.Add(this.comboBoxEdit3);
			this.tabPage2.Controls.Add(this.label9);
			this.tabPage2.Controls.Add(this.tbPageNum1);
			this.tabPage2.Controls.Add(this.groupBox1);
			this.tabPage2.Controls.Add(this.groupBox2);
			this.tabPage2.Controls.Add(this.LstSearchResults);
			this.tabPage2.Controls.Add(this.button3);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Text = "Advanced search";
			// 
			// label1
			// 
			this.label1.Name = "label1";
			this.label1.Location = new System.Drawing.Point(8, 6);
			this.label1.Size = new System.Drawing.Size(160, 16);
			this.label1.Text = "Sites:";
			// 
			// checkedListBox1
			// 
			this.checkedListBox1.Items.AddRange(new object[] {
					"Australia",
					"Austria",
					"Belgium",
					"Canada",
					"China",
					"Ebay_Motors",
					"France",
					"Germany",
					"HongKong",
					"India",
					"Ireland",
					"Italy",
					"Malaysia",
					"Netherlands",
					"Philippines",
					"Poland",
					"Singapore",
					"Spain",
					"Sweden",
					"Switzerland",
					"Taiwan",
					"United_Kingdom",
					"United_States"});
			this.checkedListBox1.Name = "checkedListBox1";
			this.checkedListBox1.Location = new System.Drawing.Point(8, 24);
			this.checkedListBox1.Size = new System.Drawing.Size(160, 184);
			this.checkedListBox1.CheckOnClick = true;
			// 
			// label2
			// 
			this.label2.Name = "label2";
			this.label2.Location = new System.Drawing.Point(184, 6);
			this.label2.Size = new System.Drawing.Size(300, 16);
			this.label2.Text = "Keyword or item number:";
			// 
			// tbFindString
			// 
			this.tbFindString.Name = "tbFindString";
			this.tbFindString.Location = new System.Drawing.Point(184, 24);
			this.tbFindString.Size = new System.Drawing.Size(300, 20);
			// 
			// label3
			// 
			this.label3.Name = "label3";
			this.label3.Location = new System.Drawing.Point(184, 54);
			this.label3.Size = new System.Drawing.Size(300, 16);
			this.label3.Text = "Items per site:";
			// 
			// tbPageNum
			// 
			this.tbPageNum.Name = "tbPageNum";
			this.tbPageNum.Location = new System.Drawing.Point(184, 72);
			this.tbPageNum.Size = new System.Drawing.Size(300, 45);
			this.tbPageNum.Maximum = 100;
			this.tbPageNum.Minimum = 10;
			this.tbPageNum.TickFrequency = 10;
			this.tbPageNum.Value = 50;
			// 
			// button1
			// 
			this.button1.Name = "button1";
			this.button1.Location = new System.Drawing.Point(184, 130);
			this.button1.Size = new System.Drawing.Size(100, 26);
			this.button1.Text = "Search";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// label4
			// 
			this.label4.Name = "label4";
			this.label4.Location = new System.Drawing.Point(8, 6);
			this.label4.Size = new System.Drawing.Size(160, 16);
			this.label4.Text = "Sites:";
			// 
			// checkedListBox2
			// 
			this.checkedListBox2.Items.AddRange(new object[] {
					"Australia",
					"Austria",
					"Belgium",
					"Canada",
					"China",
					"Ebay_Motors",
					"France",
					"Germany",
					"HongKong",
					"India",
					"Ireland",
					"Italy",
					"Malaysia",
					"Netherlands",
					"Philippines",
					"Poland",
					"Singapore",
					"Spain",
					"Sweden",
					"Switzerland",
					"Taiwan",
					"United_Kingdom",
					"United_States"});
			this.checkedListBox2.Name = "checkedListBox2";
			this.checkedListBox2.Location = new System.Drawing.Point(8, 24);
			this.checkedListBox2.Size = new System.Drawing.Size(160, 184);
			this.checkedListBox2.CheckOnClick = true;
			// 
			// label5
			// 
			this.label5.Name = "label5";
			this.label5.Location = new System.Drawing.Point(184, 6);
			this.label5.Size = new System.Drawing.Size(200, 16);
			this.label5.Text = "Keyword or item number:";
			// 
			// TxtQuery
			// 
			this.TxtQuery.Name = "TxtQuery";
			this.TxtQuery.Location = new System.Drawing.Point(184, 24);
			this.TxtQuery.Size = new System.Drawing.Size(200, 20);
			// 
			// ChkSearchDescription
			// 
			this.ChkSearchDescription.Name = "ChkSearchDescription";
			this.ChkSearchDescription.Location = new System.Drawing.Point(184, 50);
			this.ChkSearchDescription.Size = new System.Drawing.Size(200, 20);
			this.ChkSearchDescription.Text = "Search in description";
			// 
			// ChkPayPal
			// 
			this.ChkPayPal.Name = "ChkPayPal";
			this.ChkPayPal.Location = new System.Drawing.Point(184, 72);
			this.ChkPayPal.Size = new System.Drawing.Size(200, 20);
			this.ChkPayPal.Text = "PayPal accepted";
			// 
			// checkBox1
			// 
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Location = new System.Drawing.Point(184, 94);
			this.checkBox1.Size = new System.Drawing.Size(90, 20);
			this.checkBox1.Text = "Price from";
			// 
			// TxtPriceFrom
			// 
			this.TxtPriceFrom.Name = "TxtPriceFrom";
			this.TxtPriceFrom.Location = new System.Drawing.Point(274, 94);
			this.TxtPriceFrom.Size = new System.Drawing.Size(50, 20);
			// 
			// label6
			// 
			this.label6.Name = "label6";
			this.label6.Location = new System.Drawing.Point(328, 96);
			this.label6.Size = new System.Drawing.Size(20, 16);
			this.label6.Text = "to";
			// 
			// TxtPriceTo
			// 
			this.TxtPriceTo.Name = "TxtPriceTo";
			this.TxtPriceTo.Location = new System.Drawing.Point(348, 94);
			this.TxtPriceTo.Size = new System.Drawing.Size(50, 20);
			// 
			// label7
			// 
			this.label7.Name = "label7";
			this.label7.Location = new System.Drawing.Point(184, 122);
			this.label7.Size = new System.Drawing.Size(70, 16);
			this.label7.Text = "Category:";
			// 
			// lookUpEdit1
			// 
			this.lookUpEdit1.Name = "lookUpEdit1";
			this.lookUpEdit1.Location = new System.Drawing.Point(254, 120);
			this.lookUpEdit1.Size = new System.Drawing.Size(150, 21);
			// 
			// label8
			// 
			this.label8.Name = "label8";
			this.label8.Location = new System.Drawing.Point(184, 148);
			this.label8.Size = new System.Drawing.Size(70, 16);
			this.label8.Text = "Currency:";
			// 
			// comboBoxEdit3
			// 
			this.comboBoxEdit3.Name = "comboBoxEdit3";
			this.comboBoxEdit3.Location = new System.Drawing.Point(254, 146);
			this.comboBoxEdit3.Size = new System.Drawing.Size(150, 21);
			this.comboBoxEdit3.EditValue = "Any currency";
			// 
			// label9
			// 
			this.label9.Name = "label9";
			this.label9.Location = new System.Drawing.Point(184, 176);
			this.label9.Size = new System.Drawing.Size(90, 16);
			this.label9.Text = "Items per site:";
			// 
			// tbPageNum1
			// 
			this.tbPageNum1.Name = "tbPageNum1";
			this.tbPageNum1.Location = new System.Drawing.Point(274, 170);
			this.tbPageNum1.Size = new System.Drawing.Size(140, 45);
			this.tbPageNum1.Maximum = 100;
			this.tbPageNum1.Minimum = 10;
			this.tbPageNum1.TickFrequency = 10;
			this.tbPageNum1.Value = 50;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButton1);
			this.groupBox1.Controls.Add(this.radioButton2);
			this.groupBox1.Controls.Add(this.textBox1);
			this.groupBox1.Controls.Add(this.comboBoxEdit4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Location = new System.Drawing.Point(420, 6);
			this.groupBox1.Size = new System.Drawing.Size(220, 110);
			this.groupBox1.Text = "Seller";
			// 
			// radioButton1
			// 
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Location = new System.Drawing.Point(8, 18);
			this.radioButton1.Size = new System.Drawing.Size(200, 20);
			this.radioButton1.Checked = true;
			this.radioButton1.Text = "Any seller";
			// 
			// radioButton2
			// 
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Location = new System.Drawing.Point(8, 40);
			this.radioButton2.Size = new System.Drawing.Size(70, 20);
			this.radioButton2.Text = "Seller:";
			// 
			// textBox1
			// 
			this.textBox1.Name = "textBox1";
			this.textBox1.Location = new System.Drawing.Point(80, 40);
			this.textBox1.Size = new System.Drawing.Size(130, 20);
			// 
			// comboBoxEdit4
			// 
			this.comboBoxEdit4.Name = "comboBoxEdit4";
			this.comboBoxEdit4.Location = new System.Drawing.Point(80, 68);
			this.comboBoxEdit4.Size = new System.Drawing.Size(130, 21);
			this.comboBoxEdit4.EditValue = "Include";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.radioButton3);
			this.groupBox2.Controls.Add(this.radioButton4);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.lookUpEdit2);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.textBox3);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Location = new System.Drawing.Point(650, 6);
			this.groupBox2.Size = new System.Drawing.Size(230, 136);
			this.groupBox2.Text = "Item location";
			// 
			// radioButton3
			// 
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Location = new System.Drawing.Point(8, 18);
			this.radioButton3.Size = new System.Drawing.Size(100, 20);
			this.radioButton3.Text = "Located in";
			// 
			// radioButton4
			// 
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Location = new System.Drawing.Point(110, 18);
			this.radioButton4.Size = new System.Drawing.Size(110, 20);
			this.radioButton4.Text = "Available in";
			// 
			// label10
			// 
			this.label10.Name = "label10";
			this.label10.Location = new System.Drawing.Point(8, 48);
			this.label10.Size = new System.Drawing.Size(70, 16);
			this.label10.Text = "Country:";
			// 
			// lookUpEdit2
			// 
			this.lookUpEdit2.Name = "lookUpEdit2";
			this.lookUpEdit2.Location = new System.Drawing.Point(80, 46);
			this.lookUpEdit2.Size = new System.Drawing.Size(140, 21);
			// 
			// label11
			// 
			this.label11.Name = "label11";
			this.label11.Location = new System.Drawing.Point(8, 78);
			this.label11.Size = new System.Drawing.Size(70, 16);
			this.label11.Text = "Postal code:";
			// 
			// textBox3
			// 
			this.textBox3.Name = "textBox3";
			this.textBox3.Location = new System.Drawing.Point(80, 76);
			this.textBox3.Size = new System.Drawing.Size(140, 20);
			// 
			// LstSearchResults
			// 
			this.LstSearchResults.Name = "LstSearchResults";
			this.LstSearchResults.Location = new System.Drawing.Point(420, 122);
			this.LstSearchResults.Size = new System.Drawing.Size(220, 82);
			// 
			// button3
			// 
			this.button3.Name = "button3";
			this.button3.Location = new System.Drawing.Point(650, 150);
			this.button3.Size = new System.Drawing.Size(100, 26);
			this.button3.Text = "Search";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.button2);
			this.panel1.Controls.Add(this.label12);
			this.panel1.Controls.Add(this.textBox2);
			this.panel1.Name = "panel1";
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Height = 34;
			// 
			// button2
			// 
			this.button2.Name = "button2";
			this.button2.Location = new System.Drawing.Point(8, 4);
			this.button2.Size = new System.Drawing.Size(110, 26);
			this.button2.Text = "Open listing";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// label12
			// 
			this.label12.Name = "label12";
			this.label12.Location = new System.Drawing.Point(130, 9);
			this.label12.Size = new System.Drawing.Size(60, 16);
			this.label12.Text = "Last link:";
			// 
			// textBox2
			// 
			this.textBox2.Name = "textBox2";
			this.textBox2.Location = new System.Drawing.Point(190, 6);
			this.textBox2.Size = new System.Drawing.Size(690, 20);
			this.textBox2.ReadOnly = true;
			// 
			// gridControl1
			// 
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl1.MainView = this.gridView1;
			// 
			// gridView1
			// 
			this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
			// 
			// frmMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(900, 640);
			this.Controls.Add(this.gridControl1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.tabControl1);
			this.Menu = this.mainMenu1;
			this.Name = "frmMain";
			this.Text = "Auction Low Price Grabber";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
