using System;
using System.Data;
using System.Windows.Forms;

namespace WindowsApplication2
{
	/// <summary>
	/// Switch point profile editor: daily, yearly and non-repeating switch points of a meter.
	/// </summary>
	public partial class Switchpointprofile : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button Savebutton2;
		private System.Windows.Forms.Button buttonLoadfromMeter;
		private System.Windows.Forms.Button buttonSaveToMeter;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.ComboBox comboBox1;
		private MeterControlLibrary.MeterDailySwitchpointControl meterDailySwitchpointControl1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBox6;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboBox7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox comboBoxDSPTariffs;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox comboBoxDSPSeasons;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox comboBoxDSPDayTypes;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox comboBox4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox comboBox5;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonChange;
		private System.Windows.Forms.Button buttonRemoveRow;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton radioButtonSeason1;
		private System.Windows.Forms.RadioButton radioButtonSeason2;
		private System.Windows.Forms.RadioButton radioButtonSeason3;
		private System.Windows.Forms.RadioButton radioButtonSeason4;
		private System.Windows.Forms.RadioButton radioButtonShowAllSeasons;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton radioButtonDayType1;
		private System.Windows.Forms.RadioButton radioButtonDayType2;
		private System.Windows.Forms.RadioButton radioButtonDayType3;
		private System.Windows.Forms.RadioButton radioButtonDayType4;
		private System.Windows.Forms.RadioButton radioButtonShowAllDayTypes;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox comboBoxInfoSeason;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox comboBoxInfoDayTypes;
		private System.Windows.Forms.Button button8;
		private System.Windows.Forms.DataGrid InfoGrid;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ComboBox comboBoxYSPMonth;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox comboBoxYSPDayNumber;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.ComboBox comboBoxYSPDoW;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox textBox5;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button button11;
		private System.Windows.Forms.Button button15;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.RadioButton radioButtonD1;
		private System.Windows.Forms.RadioButton radioButtonD2;
		private System.Windows.Forms.RadioButton radioButtonD3;
		private System.Windows.Forms.RadioButton radioButtonD4;
		private System.Windows.Forms.RadioButton radioButtonS1;
		private System.Windows.Forms.RadioButton radioButtonS2;
		private System.Windows.Forms.RadioButton radioButtonS3;
		private System.Windows.Forms.RadioButton radioButtonS4;
		private System.Windows.Forms.RadioButton radioButtonDST1;
		private System.Windows.Forms.RadioButton radioButtonDST2;
		private System.Windows.Forms.MonthCalendar monthCalendar1;
		private System.Windows.Forms.CheckBox checkBoxInfo1;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.ComboBox comboBoxInfoMonth;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.ComboBox comboBoxInfoDayNumber_;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.ComboBox comboBoxInfoDoW;
		private System.Windows.Forms.Button button9;
		private System.Windows.Forms.DataGrid dataGrid2;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.ComboBox comboBoxNRSPYear;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.ComboBox comboBoxNRSPMonth;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.ComboBox comboBoxNRSPDayNumber;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TextBox textBox6;
		private System.Windows.Forms.Button buttonAddNRSP;
		private System.Windows.Forms.Button buttonChangeNRSP;
		private System.Windows.Forms.Button buttonRemoveNRSP;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RadioButton radioButtonD11;
		private System.Windows.Forms.RadioButton radioButtonD22;
		private System.Windows.Forms.RadioButton radioButtonD33;
		private System.Windows.Forms.RadioButton radioButtonD44;
		private System.Windows.Forms.RadioButton radioButtonS11;
		private System.Windows.Forms.RadioButton radioButtonS22;
		private System.Windows.Forms.RadioButton radioButtonS33;
		private System.Windows.Forms.RadioButton radioButtonS44;
		private System.Windows.Forms.RadioButton radioButtonDST11;
		private System.Windows.Forms.RadioButton radioButtonDST22;
		private System.Windows.Forms.MonthCalendar monthCalendar2;
		private System.Windows.Forms.CheckBox checkBoxInfo2;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.ComboBox comboBoxInfoYear;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.ComboBox comboBoxInfoMonth_;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.ComboBox comboBoxInfoDayNumber;
		private System.Windows.Forms.Button button7;
		private System.Windows.Forms.DataGrid dataGrid3;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn2;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn3;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn4;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn5;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn6;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle2;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn7;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn8;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn9;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn10;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn11;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle3;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn12;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn13;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn14;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn15;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn16;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		//----------------------------------------------------------------------
		// This form's own copy of the switch point profile; OK hands it to RezervMio and RezervMio2.
		private MeterIO.CMeterIO mio=new MeterIO.CMeterIO();
		// The main window's switch profile and configuration CMeterIO objects (SetMainMio, SetMainMio2).
		private MeterIO.CMeterIO RezervMio;
		private MeterIO.CMeterIO RezervMio2;
		private string[] ConfigurationArray;
		// The configuration lines that Switchpointprofile_Load read; OK hands them to ConfigurationArray while it is empty.
		private string[] ProFileData;
		private byte[] NewButtonClick;
		private string[] OldSeasonsNames;
		private string[] OldDayTypesNames;
		// The main window's menu item (disabled while this form is open), toolbar and two of its items.
		private MenuItem mi;
		private ToolBar TB;
		private MenuItem ConfigurationMenuItem;
		private MenuItem ProfileMenuItem;
		private AxTariffComDevice.AxTariffCom axTariffCom2;
		private DataTable MyInfoTable=new DataTable("MyInfoTable");
		private DataTable MyInfoTable2=new DataTable("MyInfoTable2");
		private DataTable MyInfoTable3=new DataTable("MyInfoTable3");
		// Yearly and non-repeating function texts 1-10; Load fills them from the configuration.
		private string[] YSPFunctions=new string[11] {"","","","","","","","","","",""};
		// Daily function texts 1-8, as RefreshDSPGridData writes them into the grid.
		private string[] DSPFunctions=new string[10] {"","T1","T2","T3","T4","R1=OFF","R1=ON","R2=OFF","R2=ON",""};
		// The daily switch point picked in the grid, which buttonChange replaces.
		private DSPStruct ForChangeStruct;
		private bool RelaysIsUsed;
		// Gates the tariff/relay boxes' mutual reset; false until Load has filled the form.
		private bool firsttime;
		//----------------------------------------------------------------------

		public Switchpointprofile()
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
				if(components != null)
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
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.button1 = new System.Windows.Forms.Button();
			this.Savebutton2 = new System.Windows.Forms.Button();
			this.buttonLoadfromMeter = new System.Windows.Forms.Button();
			this.buttonSaveToMeter = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.meterDailySwitchpointControl1 = new MeterControlLibrary.MeterDailySwitchpointControl();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBox6 = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBox7 = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.comboBoxDSPTariffs = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.comboBoxDSPSeasons = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.comboBoxDSPDayTypes = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.comboBox4 = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.comboBox5 = new System.Windows.Forms.ComboBox();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonChange = new System.Windows.Forms.Button();
			this.buttonRemoveRow = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.radioButtonSeason1 = new System.Windows.Forms.RadioButton();
			this.radioButtonSeason2 = new System.Windows.Forms.RadioButton();
			this.radioButtonSeason3 = new System.Windows.Forms.RadioButton();
			this.radioButtonSeason4 = new System.Windows.Forms.RadioButton();
			this.radioButtonShowAllSeasons = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.radioButtonDayType1 = new System.Windows.Forms.RadioButton();
			this.radioButtonDayType2 = new System.Windows.Forms.RadioButton();
			this.radioButtonDayType3 = new System.Windows.Forms.RadioButton();
			this.radioButtonDayType4 = new System.Windows.Forms.RadioButton();
			this.radioButtonShowAllDayTypes = new System.Windows.Forms.RadioButton();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.label10 = new System.Windows.Forms.Label();
			this.comboBoxInfoSeason = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.comboBoxInfoDayTypes = new System.Windows.Forms.ComboBox();
			this.button8 = new System.Windows.Forms.Button();
			this.InfoGrid = new System.Windows.Forms.DataGrid();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label12 = new System.Windows.Forms.Label();
			this.comboBoxYSPMonth = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.comboBoxYSPDayNumber = new System.Windows.Forms.ComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.comboBoxYSPDoW = new System.Windows.Forms.ComboBox();
			this.label15 = new System.Windows.Forms.Label();
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.button4 = new System.Windows.Forms.Button();
			this.button11 = new System.Windows.Forms.Button();
			this.button15 = new System.Windows.Forms.Button();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.radioButtonD1 = new System.Windows.Forms.RadioButton();
			this.radioButtonD2 = new System.Windows.Forms.RadioButton();
			this.radioButtonD3 = new System.Windows.Forms.RadioButton();
			this.radioButtonD4 = new System.Windows.Forms.RadioButton();
			this.radioButtonS1 = new System.Windows.Forms.RadioButton();
			this.radioButtonS2 = new System.Windows.Forms.RadioButton();
			this.radioButtonS3 = new System.Windows.Forms.RadioButton();
			this.radioButtonS4 = new System.Windows.Forms.RadioButton();
			this.radioButtonDST1 = new System.Windows.Forms.RadioButton();
			this.radioButtonDST2 = new System.Windows.Forms.RadioButton();
			this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
			this.checkBoxInfo1 = new System.Windows.Forms.CheckBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.label16 = new System.Windows.Forms.Label();
			this.comboBoxInfoMonth = new System.Windows.Forms.ComboBox();
			this.label17 = new System.Windows.Forms.Label();
			this.comboBoxInfoDayNumber_ = new System.Windows.Forms.ComboBox();
			this.label18 = new System.Windows.Forms.Label();
			this.comboBoxInfoDoW = new System.Windows.Forms.ComboBox();
			this.button9 = new System.Windows.Forms.Button();
			this.dataGrid2 = new System.Windows.Forms.DataGrid();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.label19 = new System.Windows.Forms.Label();
			this.comboBoxNRSPYear = new System.Windows.Forms.ComboBox();
			this.label20 = new System.Windows.Forms.Label();
			this.comboBoxNRSPMonth = new System.Windows.Forms.ComboBox();
			this.label21 = new System.Windows.Forms.Label();
			this.comboBoxNRSPDayNumber = new System.Windows.Forms.ComboBox();
			this.label22 = new System.Windows.Forms.Label();
			this.textBox6 = new System.Windows.Forms.TextBox();
			this.buttonAddNRSP = new System.Windows.Forms.Button();
			this.buttonChangeNRSP = new System.Windows.Forms.Button();
			this.buttonRemoveNRSP = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.radioButtonD11 = new System.Windows.Forms.RadioButton();
			this.radioButtonD22 = new System.Windows.Forms.RadioButton();
			this.radioButtonD33 = new System.Windows.Forms.RadioButton();
			this.radioButtonD44 = new System.Windows.Forms.RadioButton();
			this.radioButtonS11 = new System.Windows.Forms.RadioButton();
			this.radioButtonS22 = new System.Windows.Forms.RadioButton();
			this.radioButtonS33 = new System.Windows.Forms.RadioButton();
			this.radioButtonS44 = new System.Windows.Forms.RadioButton();
			this.radioButtonDST11 = new System.Windows.Forms.RadioButton();
			this.radioButtonDST22 = new System.Windows.Forms.RadioButton();
			this.monthCalendar2 = new System.Windows.Forms.MonthCalendar();
			this.checkBoxInfo2 = new System.Windows.Forms.CheckBox();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.label23 = new System.Windows.Forms.Label();
			this.comboBoxInfoYear = new System.Windows.Forms.ComboBox();
			this.label24 = new System.Windows.Forms.Label();
			this.comboBoxInfoMonth_ = new System.Windows.Forms.ComboBox();
			this.label25 = new System.Windows.Forms.Label();
			this.comboBoxInfoDayNumber = new System.Windows.Forms.ComboBox();
			this.button7 = new System.Windows.Forms.Button();
			this.dataGrid3 = new System.Windows.Forms.DataGrid();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn4 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn5 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn6 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTableStyle2 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumn7 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn8 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn9 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn10 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn11 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTableStyle3 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumn12 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn13 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn14 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn15 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn16 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.InfoGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid3)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Location = new System.Drawing.Point(8, 8);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(872, 540);
			this.tabControl1.TabIndex = 1;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.InfoGrid);
			this.tabPage1.Controls.Add(this.groupBox6);
			this.tabPage1.Controls.Add(this.groupBox3);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Controls.Add(this.meterDailySwitchpointControl1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(864, 514);
			this.tabPage1.TabIndex = 2;
			this.tabPage1.Text = "Daily switch points";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.dataGrid2);
			this.tabPage2.Controls.Add(this.groupBox8);
			this.tabPage2.Controls.Add(this.checkBoxInfo1);
			this.tabPage2.Controls.Add(this.monthCalendar1);
			this.tabPage2.Controls.Add(this.groupBox7);
			this.tabPage2.Controls.Add(this.groupBox5);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(864, 514);
			this.tabPage2.TabIndex = 3;
			this.tabPage2.Text = "Yearly switch points";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.dataGrid3);
			this.tabPage3.Controls.Add(this.groupBox10);
			this.tabPage3.Controls.Add(this.checkBoxInfo2);
			this.tabPage3.Controls.Add(this.monthCalendar2);
			this.tabPage3.Controls.Add(this.groupBox4);
			this.tabPage3.Controls.Add(this.groupBox9);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(864, 514);
			this.tabPage3.TabIndex = 4;
			this.tabPage3.Text = "Non-repeating switch points";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(8, 556);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(90, 26);
			this.button1.TabIndex = 5;
			this.button1.Text = "Open...";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// Savebutton2
			// 
			this.Savebutton2.Location = new System.Drawing.Point(104, 556);
			this.Savebutton2.Name = "Savebutton2";
			this.Savebutton2.Size = new System.Drawing.Size(90, 26);
			this.Savebutton2.TabIndex = 6;
			this.Savebutton2.Text = "Save...";
			this.Savebutton2.Click += new System.EventHandler(this.Savebutton2_Click);
			// 
			// buttonLoadfromMeter
			// 
			this.buttonLoadfromMeter.Location = new System.Drawing.Point(216, 556);
			this.buttonLoadfromMeter.Name = "buttonLoadfromMeter";
			this.buttonLoadfromMeter.Size = new System.Drawing.Size(120, 26);
			this.buttonLoadfromMeter.TabIndex = 7;
			this.buttonLoadfromMeter.Text = "Read from meter";
			this.buttonLoadfromMeter.Click += new System.EventHandler(this.buttonLoadfromMeter_Click);
			// 
			// buttonSaveToMeter
			// 
			this.buttonSaveToMeter.Location = new System.Drawing.Point(342, 556);
			this.buttonSaveToMeter.Name = "buttonSaveToMeter";
			this.buttonSaveToMeter.Size = new System.Drawing.Size(120, 26);
			this.buttonSaveToMeter.TabIndex = 8;
			this.buttonSaveToMeter.Text = "Write to meter";
			this.buttonSaveToMeter.Click += new System.EventHandler(this.buttonSaveToMeter_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(698, 556);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(88, 26);
			this.buttonOK.TabIndex = 9;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(792, 556);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 26);
			this.buttonCancel.TabIndex = 10;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// comboBox1
			// 
			this.comboBox1.Items.AddRange(new object[] {
														   "Not Affected",
														   "enter Summer Time",
														   "exit Normal Time",
														   "Hour",
														   "Minute",
														   "DayType",
														   "Season",
														   "Action",
														   "Year",
														   "Month",
														   "Day",
														   "Day of Week",
														   "change to",
														   "enter Summer Time",
														   "enter Normal Time",
														   "Not Affected",
														   "You must select row to delete",
														   "No such row number !!! ",
														   "Error with Removing !!!",
														   "Enter hour value\"",
														   "Enter minute value",
														   "Enter Season value",
														   "Enter daytype value",
														   "Enter tariff value ",
														   "Enter Relay1 value",
														   "Enter Relay2 value",
														   "You must choose either tariff or relays settings",
														   "Enter month value",
														   "Enter day number value !!!",
														   "Enter day of week value",
														   "Enter Year value",
														   "Not found settings file!!!",
														   "Not found configuration file!!!`",
														   "Any",
														   "You should choose year more or equal then 2000",
														   "You should choose year less or equal  2099",
														   "Not Used",
														   "You should set number of relays",
														   "You should set normal switch time",
														   "You should set summer switch time",
														   "You should set seasons names",
														   "You should set daytypes names",
														   "You should set seasons are used or not",
														   "You should set daytype are used or not",
														   "Init communication failed.(Port could not be opened ?)",
														   "No response",
														   "No valid response",
														   "Init communication failed.(Port could not be opened ?)",
														   "No valid length of tariff data",
														   "Failed writing Tariff data",
														   "Tariff data sent successfully !",
														   "Tariff data readout successfully !",
														   "Reading date/time from meter failed !!!",
														   "You must fill out all fields !",
														   "Set date operation failed !!!",
														   "Set date operation successeful!!!",
														   "Set time operation failed",
														   "Set time operation successeful!!!",
														   "Reading date/time from meter successefull !!!",
														   "You should set configuration or switchpoints profille",
														   "You should set daily swichtpoint",
														   "Readout from meter",
														   "Readout successeful",
														   "That switchpoint is alredy in profile",
														   "You can't add more switchpoints than 300",
														   "You should choose state one of two relays",
														   "You should set any switchpoint",
														   "Access denied ! ",
														   "Writing to meter ! ",
														   "Reading from meter tariffs switch profile",
														   "Writing from meter tariffs switch profile",
														   "Reading date/time from meter",
														   "Writing date/time from meter",
														   "Error while reading from meter tariffs switch profile",
														   "Error while writing from meter tariffs switch profile",
														   "Error while reading date/time from meter",
														   "Error while writing date/time from meter",
														   "MeterID",
														   "Date",
														   "Message",
														   "Activated Logging",
														   "Deactivated Logging",
														   "Number of tariffs:",
														   "Default tariff state:",
														   "Number of Relays:",
														   "Relay1 state:",
														   "Relay2 state:",
														   "Number of seasons:",
														   "Number of daytypes:",
														   "Number of Relays:",
														   "Season1 name:",
														   "Season2 name:",
														   "Season3 name:",
														   "Season4 name:",
														   "Daytype1 name:",
														   "Daytype2 name:",
														   "Daytype3 name:",
														   "Daytype4 name:",
														   "Default Normal/Summer state:",
														   "Default Normal hour state:",
														   "Default Normal Day o Week state:",
														   "Default Normal month state:",
														   "Default Summer hour state:",
														   "Default Summer Day of Week state:",
														   "Default Summer month state:",
														   "Default Monday1 state:",
														   "Default Monday2 state:",
														   "Default Monday3 state:",
														   "Default Monday4 state:",
														   "Default Tuesday1 state:",
														   "Default Tuesday2 state:",
														   "Default Tuesday3 state:",
														   "Default Tuesday4 state:",
														   "Default Wednesday1 state:",
														   "Default Wednesday2 state:",
														   "Default Wednesday3 state:",
														   "Default Wednesday4 state:",
														   "Default Thursday1 state:",
														   "Default Thursday2 state:",
														   "Default Thursday3 state:",
														   "Default Thursday4 state:",
														   "Default Friday1 state:",
														   "Default Friday2 state:",
														   "Default Friday3 state:",
														   "Default Friday4 state:",
														   "Default Saturday1 state:",
														   "Default Saturday2 state:",
														   "Default Saturday3 state:",
														   "Default Saturday4 state:",
														   "Default Sunday1 state:",
														   "Default Sunday2 state:",
														   "Default Sunday3 state:",
														   "Default Sunday4 state:",
														   "Daily switch points:",
														   "Yearly switch points:",
														   "Non repeating switch points:",
														   "Report was succesuffuly generated. See file (report.txt) ",
														   "Default tarif cannot be more then max tariff",
														   "Switchpoint configurer",
														   "Data of the Meter",
														   "Not found tagnames.txt file!!!",
														   "Error while reading tariff profile file!!!",
														   "Password of then meter is changed",
														   "Enter of  password",
														   "Wrong password",
														   "Confirmation of new password is failed",
														   "Length of Date/Time string is other that 12 characters",
														   "Daylight savings time enter hour:\t\t\t",
														   "Daylight savings time exit hour:\t",
														   "Error reading password from the meter !!!",
														   "Length of password was not 8 characters",
														   "Meter did not reply to the command\t\t\t\t\t",
														   "Meter did not send OK to the command",
														   "Specified season does not present in configuration. You may only             delete that switchpoint\t\t\t\t\t\t\t\t\t",
														   "Specified daytype does not present in configuration. You may only             delete that switchpoint\t\t\t\t\t\t\t\t\t\t",
														   "Invalid meter date !!!",
														   "first Sunday",
														   "last Sunday",
														   "first Saturday",
														   "last Saturday"});
			this.comboBox1.Location = new System.Drawing.Point(480, 558);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(120, 21);
			this.comboBox1.TabIndex = 11;
			this.comboBox1.Visible = false;
			// 
			// meterDailySwitchpointControl1
			// 
			this.meterDailySwitchpointControl1.Location = new System.Drawing.Point(2, 8);
			this.meterDailySwitchpointControl1.Name = "meterDailySwitchpointControl1";
			this.meterDailySwitchpointControl1.Size = new System.Drawing.Size(160, 160);
			this.meterDailySwitchpointControl1.TabIndex = 12;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.buttonRemoveRow);
			this.groupBox1.Controls.Add(this.buttonChange);
			this.groupBox1.Controls.Add(this.buttonAdd);
			this.groupBox1.Controls.Add(this.comboBox5);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.comboBox4);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.comboBoxDSPDayTypes);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.comboBoxDSPSeasons);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.textBox4);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.comboBoxDSPTariffs);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.comboBox7);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.comboBox6);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Location = new System.Drawing.Point(166, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(426, 166);
			this.groupBox1.TabIndex = 13;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Daily switch point";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 23);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(70, 18);
			this.label2.TabIndex = 14;
			this.label2.Text = "Hour";
			// 
			// comboBox6
			// 
			this.comboBox6.Items.AddRange(new object[] {
														   "0",
														   "1",
														   "2",
														   "3",
														   "4",
														   "5",
														   "6",
														   "7",
														   "8",
														   "9",
														   "10",
														   "11",
														   "12",
														   "13",
														   "14",
														   "15",
														   "16",
														   "17",
														   "18",
														   "19",
														   "20",
														   "21",
														   "22",
														   "23"});
			this.comboBox6.Location = new System.Drawing.Point(80, 20);
			this.comboBox6.Name = "comboBox6";
			this.comboBox6.Size = new System.Drawing.Size(70, 21);
			this.comboBox6.TabIndex = 15;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 51);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(70, 18);
			this.label3.TabIndex = 16;
			this.label3.Text = "Minute";
			// 
			// comboBox7
			// 
			this.comboBox7.Items.AddRange(new object[] {
														   "00",
														   "15",
														   "30",
														   "45"});
			this.comboBox7.Location = new System.Drawing.Point(80, 48);
			this.comboBox7.Name = "comboBox7";
			this.comboBox7.Size = new System.Drawing.Size(70, 21);
			this.comboBox7.TabIndex = 17;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 79);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(70, 18);
			this.label6.TabIndex = 18;
			this.label6.Text = "Tariff";
			// 
			// comboBoxDSPTariffs
			// 
			this.comboBoxDSPTariffs.Location = new System.Drawing.Point(80, 76);
			this.comboBoxDSPTariffs.Name = "comboBoxDSPTariffs";
			this.comboBoxDSPTariffs.Size = new System.Drawing.Size(100, 21);
			this.comboBoxDSPTariffs.TabIndex = 19;
			this.comboBoxDSPTariffs.SelectedIndexChanged += new System.EventHandler(this.comboBoxDSPTariffs_SelectedIndexChanged);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 107);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(70, 18);
			this.label7.TabIndex = 20;
			this.label7.Text = "Row";
			// 
			// textBox4
			// 
			this.textBox4.Location = new System.Drawing.Point(80, 104);
			this.textBox4.Name = "textBox4";
			this.textBox4.Size = new System.Drawing.Size(70, 20);
			this.textBox4.TabIndex = 21;
			this.textBox4.Text = "";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(196, 23);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(70, 18);
			this.label8.TabIndex = 22;
			this.label8.Text = "Season";
			// 
			// comboBoxDSPSeasons
			// 
			this.comboBoxDSPSeasons.Location = new System.Drawing.Point(276, 20);
			this.comboBoxDSPSeasons.Name = "comboBoxDSPSeasons";
			this.comboBoxDSPSeasons.Size = new System.Drawing.Size(140, 21);
			this.comboBoxDSPSeasons.TabIndex = 23;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(196, 51);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(70, 18);
			this.label9.TabIndex = 24;
			this.label9.Text = "Day type";
			// 
			// comboBoxDSPDayTypes
			// 
			this.comboBoxDSPDayTypes.Location = new System.Drawing.Point(276, 48);
			this.comboBoxDSPDayTypes.Name = "comboBoxDSPDayTypes";
			this.comboBoxDSPDayTypes.Size = new System.Drawing.Size(140, 21);
			this.comboBoxDSPDayTypes.TabIndex = 25;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(196, 79);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(70, 18);
			this.label4.TabIndex = 26;
			this.label4.Text = "Relay 1";
			// 
			// comboBox4
			// 
			this.comboBox4.Items.AddRange(new object[] {
														   "OFF",
														   "ON",
														   "Not Affected"});
			this.comboBox4.Location = new System.Drawing.Point(276, 76);
			this.comboBox4.Name = "comboBox4";
			this.comboBox4.Size = new System.Drawing.Size(140, 21);
			this.comboBox4.TabIndex = 27;
			this.comboBox4.SelectedIndexChanged += new System.EventHandler(this.comboBox4_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(196, 107);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(70, 18);
			this.label5.TabIndex = 28;
			this.label5.Text = "Relay 2";
			// 
			// comboBox5
			// 
			this.comboBox5.Items.AddRange(new object[] {
														   "OFF",
														   "ON",
														   "Not Affected"});
			this.comboBox5.Location = new System.Drawing.Point(276, 104);
			this.comboBox5.Name = "comboBox5";
			this.comboBox5.Size = new System.Drawing.Size(140, 21);
			this.comboBox5.TabIndex = 29;
			this.comboBox5.SelectedIndexChanged += new System.EventHandler(this.comboBox5_SelectedIndexChanged);
			// 
			// buttonAdd
			// 
			this.buttonAdd.Location = new System.Drawing.Point(8, 132);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(90, 26);
			this.buttonAdd.TabIndex = 30;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonChange
			// 
			this.buttonChange.Location = new System.Drawing.Point(104, 132);
			this.buttonChange.Name = "buttonChange";
			this.buttonChange.Size = new System.Drawing.Size(90, 26);
			this.buttonChange.TabIndex = 31;
			this.buttonChange.Text = "Change";
			this.buttonChange.Click += new System.EventHandler(this.buttonChange_Click);
			// 
			// buttonRemoveRow
			// 
			this.buttonRemoveRow.Location = new System.Drawing.Point(200, 132);
			this.buttonRemoveRow.Name = "buttonRemoveRow";
			this.buttonRemoveRow.Size = new System.Drawing.Size(90, 26);
			this.buttonRemoveRow.TabIndex = 32;
			this.buttonRemoveRow.Text = "Remove";
			this.buttonRemoveRow.Click += new System.EventHandler(this.buttonRemoveRow_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.radioButtonShowAllSeasons);
			this.groupBox2.Controls.Add(this.radioButtonSeason4);
			this.groupBox2.Controls.Add(this.radioButtonSeason3);
			this.groupBox2.Controls.Add(this.radioButtonSeason2);
			this.groupBox2.Controls.Add(this.radioButtonSeason1);
			this.groupBox2.Location = new System.Drawing.Point(598, 4);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(128, 166);
			this.groupBox2.TabIndex = 33;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Season";
			// 
			// radioButtonSeason1
			// 
			this.radioButtonSeason1.Location = new System.Drawing.Point(8, 18);
			this.radioButtonSeason1.Name = "radioButtonSeason1";
			this.radioButtonSeason1.Size = new System.Drawing.Size(114, 20);
			this.radioButtonSeason1.TabIndex = 34;
			this.radioButtonSeason1.Text = "Season 1";
			this.radioButtonSeason1.Visible = false;
			this.radioButtonSeason1.CheckedChanged += new System.EventHandler(this.radioButtonSeason1_CheckedChanged);
			// 
			// radioButtonSeason2
			// 
			this.radioButtonSeason2.Location = new System.Drawing.Point(8, 42);
			this.radioButtonSeason2.Name = "radioButtonSeason2";
			this.radioButtonSeason2.Size = new System.Drawing.Size(114, 20);
			this.radioButtonSeason2.TabIndex = 35;
			this.radioButtonSeason2.Text = "Season 2";
			this.radioButtonSeason2.Visible = false;
			this.radioButtonSeason2.CheckedChanged += new System.EventHandler(this.radioButtonSeason2_CheckedChanged);
			// 
			// radioButtonSeason3
			// 
			this.radioButtonSeason3.Location = new System.Drawing.Point(8, 66);
			this.radioButtonSeason3.Name = "radioButtonSeason3";
			this.radioButtonSeason3.Size = new System.Drawing.Size(114, 20);
			this.radioButtonSeason3.TabIndex = 36;
			this.radioButtonSeason3.Text = "Season 3";
			this.radioButtonSeason3.Visible = false;
			this.radioButtonSeason3.CheckedChanged += new System.EventHandler(this.radioButtonSeason3_CheckedChanged);
			// 
			// radioButtonSeason4
			// 
			this.radioButtonSeason4.Location = new System.Drawing.Point(8, 90);
			this.radioButtonSeason4.Name = "radioButtonSeason4";
			this.radioButtonSeason4.Size = new System.Drawing.Size(114, 20);
			this.radioButtonSeason4.TabIndex = 37;
			this.radioButtonSeason4.Text = "Season 4";
			this.radioButtonSeason4.Visible = false;
			this.radioButtonSeason4.CheckedChanged += new System.EventHandler(this.radioButtonSeason4_CheckedChanged);
			// 
			// radioButtonShowAllSeasons
			// 
			this.radioButtonShowAllSeasons.Location = new System.Drawing.Point(8, 138);
			this.radioButtonShowAllSeasons.Name = "radioButtonShowAllSeasons";
			this.radioButtonShowAllSeasons.Size = new System.Drawing.Size(114, 20);
			this.radioButtonShowAllSeasons.TabIndex = 38;
			this.radioButtonShowAllSeasons.Text = "All seasons";
			this.radioButtonShowAllSeasons.CheckedChanged += new System.EventHandler(this.radioButtonShowAllSeasons_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.radioButtonShowAllDayTypes);
			this.groupBox3.Controls.Add(this.radioButtonDayType4);
			this.groupBox3.Controls.Add(this.radioButtonDayType3);
			this.groupBox3.Controls.Add(this.radioButtonDayType2);
			this.groupBox3.Controls.Add(this.radioButtonDayType1);
			this.groupBox3.Location = new System.Drawing.Point(732, 4);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(128, 166);
			this.groupBox3.TabIndex = 39;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Day type";
			// 
			// radioButtonDayType1
			// 
			this.radioButtonDayType1.Location = new System.Drawing.Point(8, 18);
			this.radioButtonDayType1.Name = "radioButtonDayType1";
			this.radioButtonDayType1.Size = new System.Drawing.Size(114, 20);
			this.radioButtonDayType1.TabIndex = 40;
			this.radioButtonDayType1.Text = "Day type 1";
			this.radioButtonDayType1.Visible = false;
			this.radioButtonDayType1.CheckedChanged += new System.EventHandler(this.radioButtonDayType1_CheckedChanged);
			// 
			// radioButtonDayType2
			// 
			this.radioButtonDayType2.Location = new System.Drawing.Point(8, 42);
			this.radioButtonDayType2.Name = "radioButtonDayType2";
			this.radioButtonDayType2.Size = new System.Drawing.Size(114, 20);
			this.radioButtonDayType2.TabIndex = 41;
			this.radioButtonDayType2.Text = "Day type 2";
			this.radioButtonDayType2.Visible = false;
			this.radioButtonDayType2.CheckedChanged += new System.EventHandler(this.radioButtonDayType2_CheckedChanged);
			// 
			// radioButtonDayType3
			// 
			this.radioButtonDayType3.Location = new System.Drawing.Point(8, 66);
			this.radioButtonDayType3.Name = "radioButtonDayType3";
			this.radioButtonDayType3.Size = new System.Drawing.Size(114, 20);
			this.radioButtonDayType3.TabIndex = 42;
			this.radioButtonDayType3.Text = "Day type 3";
			this.radioButtonDayType3.Visible = false;
			this.radioButtonDayType3.CheckedChanged += new System.EventHandler(this.radioButtonDayType3_CheckedChanged);
			// 
			// radioButtonDayType4
			// 
			this.radioButtonDayType4.Location = new System.Drawing.Point(8, 90);
			this.radioButtonDayType4.Name = "radioButtonDayType4";
			this.radioButtonDayType4.Size = new System.Drawing.Size(114, 20);
			this.radioButtonDayType4.TabIndex = 43;
			this.radioButtonDayType4.Text = "Day type 4";
			this.radioButtonDayType4.Visible = false;
			this.radioButtonDayType4.CheckedChanged += new System.EventHandler(this.radioButtonDayType4_CheckedChanged);
			// 
			// radioButtonShowAllDayTypes
			// 
			this.radioButtonShowAllDayTypes.Location = new System.Drawing.Point(8, 138);
			this.radioButtonShowAllDayTypes.Name = "radioButtonShowAllDayTypes";
			this.radioButtonShowAllDayTypes.Size = new System.Drawing.Size(114, 20);
			this.radioButtonShowAllDayTypes.TabIndex = 44;
			this.radioButtonShowAllDayTypes.Text = "All day types";
			this.radioButtonShowAllDayTypes.CheckedChanged += new System.EventHandler(this.radioButtonShowAllDayTypes_CheckedChanged);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.button8);
			this.groupBox6.Controls.Add(this.comboBoxInfoDayTypes);
			this.groupBox6.Controls.Add(this.label11);
			this.groupBox6.Controls.Add(this.comboBoxInfoSeason);
			this.groupBox6.Controls.Add(this.label10);
			this.groupBox6.Location = new System.Drawing.Point(8, 174);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(852, 50);
			this.groupBox6.TabIndex = 45;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Filter";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(8, 21);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(70, 18);
			this.label10.TabIndex = 46;
			this.label10.Text = "Season";
			// 
			// comboBoxInfoSeason
			// 
			this.comboBoxInfoSeason.Items.AddRange(new object[] {
														   "Season 1",
														   "Season 2",
														   "Season 3",
														   "Season 4"});
			this.comboBoxInfoSeason.Location = new System.Drawing.Point(80, 18);
			this.comboBoxInfoSeason.Name = "comboBoxInfoSeason";
			this.comboBoxInfoSeason.Size = new System.Drawing.Size(140, 21);
			this.comboBoxInfoSeason.TabIndex = 47;
			this.comboBoxInfoSeason.SelectedIndexChanged += new System.EventHandler(this.comboBoxInfoSeason_SelectedIndexChanged);
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(236, 21);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(70, 18);
			this.label11.TabIndex = 48;
			this.label11.Text = "Day type";
			// 
			// comboBoxInfoDayTypes
			// 
			this.comboBoxInfoDayTypes.Items.AddRange(new object[] {
														   "Day type 1",
														   "Day type 2",
														   "Day type 3",
														   "Day type 4"});
			this.comboBoxInfoDayTypes.Location = new System.Drawing.Point(316, 18);
			this.comboBoxInfoDayTypes.Name = "comboBoxInfoDayTypes";
			this.comboBoxInfoDayTypes.Size = new System.Drawing.Size(140, 21);
			this.comboBoxInfoDayTypes.TabIndex = 49;
			this.comboBoxInfoDayTypes.SelectedIndexChanged += new System.EventHandler(this.comboBoxInfoDayTypes_SelectedIndexChanged);
			// 
			// button8
			// 
			this.button8.Location = new System.Drawing.Point(472, 15);
			this.button8.Name = "button8";
			this.button8.Size = new System.Drawing.Size(90, 26);
			this.button8.TabIndex = 50;
			this.button8.Text = "Show";
			this.button8.Click += new System.EventHandler(this.button8_Click);
			// 
			// InfoGrid
			// 
			this.InfoGrid.CaptionText = "Daily switch points";
			this.InfoGrid.DataMember = "";
			this.InfoGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.InfoGrid.Location = new System.Drawing.Point(8, 230);
			this.InfoGrid.Name = "InfoGrid";
			this.InfoGrid.Size = new System.Drawing.Size(852, 278);
			this.InfoGrid.TabIndex = 51;
			this.InfoGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									this.dataGridTableStyle1});
			this.InfoGrid.Click += new System.EventHandler(this.InfoGrid_Click);
			this.InfoGrid.CurrentCellChanged += new System.EventHandler(this.InfoGrid_CurrentCellChanged);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.button15);
			this.groupBox5.Controls.Add(this.button11);
			this.groupBox5.Controls.Add(this.button4);
			this.groupBox5.Controls.Add(this.textBox5);
			this.groupBox5.Controls.Add(this.label15);
			this.groupBox5.Controls.Add(this.comboBoxYSPDoW);
			this.groupBox5.Controls.Add(this.label14);
			this.groupBox5.Controls.Add(this.comboBoxYSPDayNumber);
			this.groupBox5.Controls.Add(this.label13);
			this.groupBox5.Controls.Add(this.comboBoxYSPMonth);
			this.groupBox5.Controls.Add(this.label12);
			this.groupBox5.Location = new System.Drawing.Point(8, 4);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(300, 196);
			this.groupBox5.TabIndex = 52;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Yearly switch point";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(8, 23);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(70, 18);
			this.label12.TabIndex = 53;
			this.label12.Text = "Month";
			// 
			// comboBoxYSPMonth
			// 
			this.comboBoxYSPMonth.Items.AddRange(new object[] {
														   "Any",
														   "January",
														   "February",
														   "March",
														   "April",
														   "May",
														   "June",
														   "July",
														   "August",
														   "September",
														   "October",
														   "November",
														   "December"});
			this.comboBoxYSPMonth.Location = new System.Drawing.Point(100, 20);
			this.comboBoxYSPMonth.Name = "comboBoxYSPMonth";
			this.comboBoxYSPMonth.Size = new System.Drawing.Size(120, 21);
			this.comboBoxYSPMonth.TabIndex = 54;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(8, 51);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(70, 18);
			this.label13.TabIndex = 55;
			this.label13.Text = "Day";
			// 
			// comboBoxYSPDayNumber
			// 
			this.comboBoxYSPDayNumber.Items.AddRange(new object[] {
														   "Any",
														   "1",
														   "2",
														   "3",
														   "4",
														   "5",
														   "6",
														   "7",
														   "8",
														   "9",
														   "10",
														   "11",
														   "12",
														   "13",
														   "14",
														   "15",
														   "16",
														   "17",
														   "18",
														   "19",
														   "20",
														   "21",
														   "22",
														   "23",
														   "24",
														   "25",
														   "26",
														   "27",
														   "28",
														   "29",
														   "30",
														   "31"});
			this.comboBoxYSPDayNumber.Location = new System.Drawing.Point(100, 48);
			this.comboBoxYSPDayNumber.Name = "comboBoxYSPDayNumber";
			this.comboBoxYSPDayNumber.Size = new System.Drawing.Size(120, 21);
			this.comboBoxYSPDayNumber.TabIndex = 56;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(8, 79);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(90, 18);
			this.label14.TabIndex = 57;
			this.label14.Text = "Day of week";
			// 
			// comboBoxYSPDoW
			// 
			this.comboBoxYSPDoW.Items.AddRange(new object[] {
														   "Any",
														   "Monday",
														   "Tuesday",
														   "Wednesday",
														   "Thursday",
														   "Friday",
														   "Saturday",
														   "Sunday"});
			this.comboBoxYSPDoW.Location = new System.Drawing.Point(100, 76);
			this.comboBoxYSPDoW.Name = "comboBoxYSPDoW";
			this.comboBoxYSPDoW.Size = new System.Drawing.Size(120, 21);
			this.comboBoxYSPDoW.TabIndex = 58;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(8, 107);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(70, 18);
			this.label15.TabIndex = 59;
			this.label15.Text = "Row";
			// 
			// textBox5
			// 
			this.textBox5.Location = new System.Drawing.Point(100, 104);
			this.textBox5.Name = "textBox5";
			this.textBox5.Size = new System.Drawing.Size(70, 20);
			this.textBox5.TabIndex = 60;
			this.textBox5.Text = "";
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(8, 160);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(88, 26);
			this.button4.TabIndex = 61;
			this.button4.Text = "Add";
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// button11
			// 
			this.button11.Location = new System.Drawing.Point(104, 160);
			this.button11.Name = "button11";
			this.button11.Size = new System.Drawing.Size(88, 26);
			this.button11.TabIndex = 62;
			this.button11.Text = "Change";
			this.button11.Click += new System.EventHandler(this.buttonChangeYSP_Click);
			// 
			// button15
			// 
			this.button15.Location = new System.Drawing.Point(200, 160);
			this.button15.Name = "button15";
			this.button15.Size = new System.Drawing.Size(88, 26);
			this.button15.TabIndex = 63;
			this.button15.Text = "Remove";
			this.button15.Click += new System.EventHandler(this.buttonRemoveYSP_Click);
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.radioButtonDST2);
			this.groupBox7.Controls.Add(this.radioButtonDST1);
			this.groupBox7.Controls.Add(this.radioButtonS4);
			this.groupBox7.Controls.Add(this.radioButtonS3);
			this.groupBox7.Controls.Add(this.radioButtonS2);
			this.groupBox7.Controls.Add(this.radioButtonS1);
			this.groupBox7.Controls.Add(this.radioButtonD4);
			this.groupBox7.Controls.Add(this.radioButtonD3);
			this.groupBox7.Controls.Add(this.radioButtonD2);
			this.groupBox7.Controls.Add(this.radioButtonD1);
			this.groupBox7.Location = new System.Drawing.Point(316, 4);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(340, 196);
			this.groupBox7.TabIndex = 64;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Action";
			// 
			// radioButtonD1
			// 
			this.radioButtonD1.Location = new System.Drawing.Point(8, 18);
			this.radioButtonD1.Name = "radioButtonD1";
			this.radioButtonD1.Size = new System.Drawing.Size(160, 20);
			this.radioButtonD1.TabIndex = 65;
			this.radioButtonD1.Text = "Day type 1";
			this.radioButtonD1.Visible = false;
			// 
			// radioButtonD2
			// 
			this.radioButtonD2.Location = new System.Drawing.Point(8, 42);
			this.radioButtonD2.Name = "radioButtonD2";
			this.radioButtonD2.Size = new System.Drawing.Size(160, 20);
			this.radioButtonD2.TabIndex = 66;
			this.radioButtonD2.Text = "Day type 2";
			this.radioButtonD2.Visible = false;
			// 
			// radioButtonD3
			// 
			this.radioButtonD3.Location = new System.Drawing.Point(8, 66);
			this.radioButtonD3.Name = "radioButtonD3";
			this.radioButtonD3.Size = new System.Drawing.Size(160, 20);
			this.radioButtonD3.TabIndex = 67;
			this.radioButtonD3.Text = "Day type 3";
			this.radioButtonD3.Visible = false;
			// 
			// radioButtonD4
			// 
			this.radioButtonD4.Location = new System.Drawing.Point(8, 90);
			this.radioButtonD4.Name = "radioButtonD4";
			this.radioButtonD4.Size = new System.Drawing.Size(160, 20);
			this.radioButtonD4.TabIndex = 68;
			this.radioButtonD4.Text = "Day type 4";
			this.radioButtonD4.Visible = false;
			// 
			// radioButtonS1
			// 
			this.radioButtonS1.Location = new System.Drawing.Point(172, 18);
			this.radioButtonS1.Name = "radioButtonS1";
			this.radioButtonS1.Size = new System.Drawing.Size(160, 20);
			this.radioButtonS1.TabIndex = 69;
			this.radioButtonS1.Text = "Season 1";
			this.radioButtonS1.Visible = false;
			// 
			// radioButtonS2
			// 
			this.radioButtonS2.Location = new System.Drawing.Point(172, 42);
			this.radioButtonS2.Name = "radioButtonS2";
			this.radioButtonS2.Size = new System.Drawing.Size(160, 20);
			this.radioButtonS2.TabIndex = 70;
			this.radioButtonS2.Text = "Season 2";
			this.radioButtonS2.Visible = false;
			// 
			// radioButtonS3
			// 
			this.radioButtonS3.Location = new System.Drawing.Point(172, 66);
			this.radioButtonS3.Name = "radioButtonS3";
			this.radioButtonS3.Size = new System.Drawing.Size(160, 20);
			this.radioButtonS3.TabIndex = 71;
			this.radioButtonS3.Text = "Season 3";
			this.radioButtonS3.Visible = false;
			// 
			// radioButtonS4
			// 
			this.radioButtonS4.Location = new System.Drawing.Point(172, 90);
			this.radioButtonS4.Name = "radioButtonS4";
			this.radioButtonS4.Size = new System.Drawing.Size(160, 20);
			this.radioButtonS4.TabIndex = 72;
			this.radioButtonS4.Text = "Season 4";
			this.radioButtonS4.Visible = false;
			// 
			// radioButtonDST1
			// 
			this.radioButtonDST1.Location = new System.Drawing.Point(8, 120);
			this.radioButtonDST1.Name = "radioButtonDST1";
			this.radioButtonDST1.Size = new System.Drawing.Size(160, 20);
			this.radioButtonDST1.TabIndex = 73;
			this.radioButtonDST1.Text = "enter Summer Time";
			// 
			// radioButtonDST2
			// 
			this.radioButtonDST2.Location = new System.Drawing.Point(172, 120);
			this.radioButtonDST2.Name = "radioButtonDST2";
			this.radioButtonDST2.Size = new System.Drawing.Size(160, 20);
			this.radioButtonDST2.TabIndex = 74;
			this.radioButtonDST2.Text = "enter Normal Time";
			// 
			// monthCalendar1
			// 
			this.monthCalendar1.Location = new System.Drawing.Point(664, 8);
			this.monthCalendar1.Name = "monthCalendar1";
			this.monthCalendar1.TabIndex = 75;
			this.monthCalendar1.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateChanged);
			// 
			// checkBoxInfo1
			// 
			this.checkBoxInfo1.Location = new System.Drawing.Point(664, 176);
			this.checkBoxInfo1.Name = "checkBoxInfo1";
			this.checkBoxInfo1.Size = new System.Drawing.Size(196, 20);
			this.checkBoxInfo1.TabIndex = 76;
			this.checkBoxInfo1.Text = "Calendar sets the filter";
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.button9);
			this.groupBox8.Controls.Add(this.comboBoxInfoDoW);
			this.groupBox8.Controls.Add(this.label18);
			this.groupBox8.Controls.Add(this.comboBoxInfoDayNumber_);
			this.groupBox8.Controls.Add(this.label17);
			this.groupBox8.Controls.Add(this.comboBoxInfoMonth);
			this.groupBox8.Controls.Add(this.label16);
			this.groupBox8.Location = new System.Drawing.Point(8, 204);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(852, 50);
			this.groupBox8.TabIndex = 77;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Filter";
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(8, 21);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(70, 18);
			this.label16.TabIndex = 78;
			this.label16.Text = "Month";
			// 
			// comboBoxInfoMonth
			// 
			this.comboBoxInfoMonth.Items.AddRange(new object[] {
														   "Any",
														   "January",
														   "February",
														   "March",
														   "April",
														   "May",
														   "June",
														   "July",
														   "August",
														   "September",
														   "October",
														   "November",
														   "December"});
			this.comboBoxInfoMonth.Location = new System.Drawing.Point(80, 18);
			this.comboBoxInfoMonth.Name = "comboBoxInfoMonth";
			this.comboBoxInfoMonth.Size = new System.Drawing.Size(110, 21);
			this.comboBoxInfoMonth.TabIndex = 79;
			this.comboBoxInfoMonth.SelectedIndexChanged += new System.EventHandler(this.comboBoxInfoMonth_SelectedIndexChanged);
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(206, 21);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(70, 18);
			this.label17.TabIndex = 80;
			this.label17.Text = "Day";
			// 
			// comboBoxInfoDayNumber_
			// 
			this.comboBoxInfoDayNumber_.Items.AddRange(new object[] {
														   "Any",
														   "1",
														   "2",
														   "3",
														   "4",
														   "5",
														   "6",
														   "7",
														   "8",
														   "9",
														   "10",
														   "11",
														   "12",
														   "13",
														   "14",
														   "15",
														   "16",
														   "17",
														   "18",
														   "19",
														   "20",
														   "21",
														   "22",
														   "23",
														   "24",
														   "25",
														   "26",
														   "27",
														   "28",
														   "29",
														   "30",
														   "31"});
			this.comboBoxInfoDayNumber_.Location = new System.Drawing.Point(278, 18);
			this.comboBoxInfoDayNumber_.Name = "comboBoxInfoDayNumber_";
			this.comboBoxInfoDayNumber_.Size = new System.Drawing.Size(70, 21);
			this.comboBoxInfoDayNumber_.TabIndex = 81;
			this.comboBoxInfoDayNumber_.SelectedIndexChanged += new System.EventHandler(this.comboBoxInfoDayNumber__SelectedIndexChanged);
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(364, 21);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(80, 18);
			this.label18.TabIndex = 82;
			this.label18.Text = "Day of week";
			// 
			// comboBoxInfoDoW
			// 
			this.comboBoxInfoDoW.Items.AddRange(new object[] {
														   "Any",
														   "Monday",
														   "Tuesday",
														   "Wednesday",
														   "Thursday",
														   "Friday",
														   "Saturday",
														   "Sunday"});
			this.comboBoxInfoDoW.Location = new System.Drawing.Point(446, 18);
			this.comboBoxInfoDoW.Name = "comboBoxInfoDoW";
			this.comboBoxInfoDoW.Size = new System.Drawing.Size(110, 21);
			this.comboBoxInfoDoW.TabIndex = 83;
			this.comboBoxInfoDoW.SelectedIndexChanged += new System.EventHandler(this.comboBoxInfoDoW_SelectedIndexChanged);
			// 
			// button9
			// 
			this.button9.Location = new System.Drawing.Point(572, 15);
			this.button9.Name = "button9";
			this.button9.Size = new System.Drawing.Size(90, 26);
			this.button9.TabIndex = 84;
			this.button9.Text = "Show";
			this.button9.Click += new System.EventHandler(this.button9_Click);
			// 
			// dataGrid2
			// 
			this.dataGrid2.CaptionText = "Yearly switch points";
			this.dataGrid2.DataMember = "";
			this.dataGrid2.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid2.Location = new System.Drawing.Point(8, 260);
			this.dataGrid2.Name = "dataGrid2";
			this.dataGrid2.Size = new System.Drawing.Size(852, 248);
			this.dataGrid2.TabIndex = 85;
			this.dataGrid2.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									this.dataGridTableStyle2});
			this.dataGrid2.Click += new System.EventHandler(this.dataGrid2_Click);
			this.dataGrid2.CurrentCellChanged += new System.EventHandler(this.dataGrid2_CurrentCellChanged);
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.buttonRemoveNRSP);
			this.groupBox9.Controls.Add(this.buttonChangeNRSP);
			this.groupBox9.Controls.Add(this.buttonAddNRSP);
			this.groupBox9.Controls.Add(this.textBox6);
			this.groupBox9.Controls.Add(this.label22);
			this.groupBox9.Controls.Add(this.comboBoxNRSPDayNumber);
			this.groupBox9.Controls.Add(this.label21);
			this.groupBox9.Controls.Add(this.comboBoxNRSPMonth);
			this.groupBox9.Controls.Add(this.label20);
			this.groupBox9.Controls.Add(this.comboBoxNRSPYear);
			this.groupBox9.Controls.Add(this.label19);
			this.groupBox9.Location = new System.Drawing.Point(8, 4);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(300, 196);
			this.groupBox9.TabIndex = 86;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Non-repeating switch point";
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(8, 23);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(70, 18);
			this.label19.TabIndex = 87;
			this.label19.Text = "Year";
			// 
			// comboBoxNRSPYear
			// 
			this.comboBoxNRSPYear.Items.AddRange(new object[] {
														   "2000",
														   "2001",
														   "2002",
														   "2003",
														   "2004",
														   "2005",
														   "2006",
														   "2007",
														   "2008",
														   "2009",
														   "2010",
														   "2011",
														   "2012",
														   "2013",
														   "2014",
														   "2015",
														   "2016",
														   "2017",
														   "2018",
														   "2019",
														   "2020",
														   "2021",
														   "2022",
														   "2023",
														   "2024",
														   "2025",
														   "2026",
														   "2027",
														   "2028",
														   "2029",
														   "2030",
														   "2031",
														   "2032",
														   "2033",
														   "2034",
														   "2035",
														   "2036",
														   "2037",
														   "2038",
														   "2039",
														   "2040",
														   "2041",
														   "2042",
														   "2043",
														   "2044",
														   "2045",
														   "2046",
														   "2047",
														   "2048",
														   "2049",
														   "2050",
														   "2051",
														   "2052",
														   "2053",
														   "2054",
														   "2055",
														   "2056",
														   "2057",
														   "2058",
														   "2059",
														   "2060",
														   "2061",
														   "2062",
														   "2063",
														   "2064",
														   "2065",
														   "2066",
														   "2067",
														   "2068",
														   "2069",
														   "2070",
														   "2071",
														   "2072",
														   "2073",
														   "2074",
														   "2075",
														   "2076",
														   "2077",
														   "2078",
														   "2079",
														   "2080",
														   "2081",
														   "2082",
														   "2083",
														   "2084",
														   "2085",
														   "2086",
														   "2087",
														   "2088",
														   "2089",
														   "2090",
														   "2091",
														   "2092",
														   "2093",
														   "2094",
														   "2095",
														   "2096",
														   "2097",
														   "2098",
														   "2099"});
			this.comboBoxNRSPYear.Location = new System.Drawing.Point(100, 20);
			this.comboBoxNRSPYear.Name = "comboBoxNRSPYear";
			this.comboBoxNRSPYear.Size = new System.Drawing.Size(120, 21);
			this.comboBoxNRSPYear.TabIndex = 88;
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(8, 51);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(70, 18);
			this.label20.TabIndex = 89;
			this.label20.Text = "Month";
			// 
			// comboBoxNRSPMonth
			// 
			this.comboBoxNRSPMonth.Items.AddRange(new object[] {
														   "January",
														   "February",
														   "March",
														   "April",
														   "May",
														   "June",
														   "July",
														   "August",
														   "September",
														   "October",
														   "November",
														   "December"});
			this.comboBoxNRSPMonth.Location = new System.Drawing.Point(100, 48);
			this.comboBoxNRSPMonth.Name = "comboBoxNRSPMonth";
			this.comboBoxNRSPMonth.Size = new System.Drawing.Size(120, 21);
			this.comboBoxNRSPMonth.TabIndex = 90;
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(8, 79);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(70, 18);
			this.label21.TabIndex = 91;
			this.label21.Text = "Day";
			// 
			// comboBoxNRSPDayNumber
			// 
			this.comboBoxNRSPDayNumber.Items.AddRange(new object[] {
														   "1",
														   "2",
														   "3",
														   "4",
														   "5",
														   "6",
														   "7",
														   "8",
														   "9",
														   "10",
														   "11",
														   "12",
														   "13",
														   "14",
														   "15",
														   "16",
														   "17",
														   "18",
														   "19",
														   "20",
														   "21",
														   "22",
														   "23",
														   "24",
														   "25",
														   "26",
														   "27",
														   "28",
														   "29",
														   "30",
														   "31"});
			this.comboBoxNRSPDayNumber.Location = new System.Drawing.Point(100, 76);
			this.comboBoxNRSPDayNumber.Name = "comboBoxNRSPDayNumber";
			this.comboBoxNRSPDayNumber.Size = new System.Drawing.Size(120, 21);
			this.comboBoxNRSPDayNumber.TabIndex = 92;
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(8, 107);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(70, 18);
			this.label22.TabIndex = 93;
			this.label22.Text = "Row";
			// 
			// textBox6
			// 
			this.textBox6.Location = new System.Drawing.Point(100, 104);
			this.textBox6.Name = "textBox6";
			this.textBox6.Size = new System.Drawing.Size(70, 20);
			this.textBox6.TabIndex = 94;
			this.textBox6.Text = "";
			// 
			// buttonAddNRSP
			// 
			this.buttonAddNRSP.Location = new System.Drawing.Point(8, 160);
			this.buttonAddNRSP.Name = "buttonAddNRSP";
			this.buttonAddNRSP.Size = new System.Drawing.Size(88, 26);
			this.buttonAddNRSP.TabIndex = 95;
			this.buttonAddNRSP.Text = "Add";
			this.buttonAddNRSP.Click += new System.EventHandler(this.buttonAddNRSP_Click);
			// 
			// buttonChangeNRSP
			// 
			this.buttonChangeNRSP.Location = new System.Drawing.Point(104, 160);
			this.buttonChangeNRSP.Name = "buttonChangeNRSP";
			this.buttonChangeNRSP.Size = new System.Drawing.Size(88, 26);
			this.buttonChangeNRSP.TabIndex = 96;
			this.buttonChangeNRSP.Text = "Change";
			this.buttonChangeNRSP.Click += new System.EventHandler(this.buttonChangeNRSP_Click);
			// 
			// buttonRemoveNRSP
			// 
			this.buttonRemoveNRSP.Location = new System.Drawing.Point(200, 160);
			this.buttonRemoveNRSP.Name = "buttonRemoveNRSP";
			this.buttonRemoveNRSP.Size = new System.Drawing.Size(88, 26);
			this.buttonRemoveNRSP.TabIndex = 97;
			this.buttonRemoveNRSP.Text = "Remove";
			this.buttonRemoveNRSP.Click += new System.EventHandler(this.buttonRemoveNRSP_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.radioButtonDST22);
			this.groupBox4.Controls.Add(this.radioButtonDST11);
			this.groupBox4.Controls.Add(this.radioButtonS44);
			this.groupBox4.Controls.Add(this.radioButtonS33);
			this.groupBox4.Controls.Add(this.radioButtonS22);
			this.groupBox4.Controls.Add(this.radioButtonS11);
			this.groupBox4.Controls.Add(this.radioButtonD44);
			this.groupBox4.Controls.Add(this.radioButtonD33);
			this.groupBox4.Controls.Add(this.radioButtonD22);
			this.groupBox4.Controls.Add(this.radioButtonD11);
			this.groupBox4.Location = new System.Drawing.Point(316, 4);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(340, 196);
			this.groupBox4.TabIndex = 98;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Action";
			// 
			// radioButtonD11
			// 
			this.radioButtonD11.Location = new System.Drawing.Point(8, 18);
			this.radioButtonD11.Name = "radioButtonD11";
			this.radioButtonD11.Size = new System.Drawing.Size(160, 20);
			this.radioButtonD11.TabIndex = 99;
			this.radioButtonD11.Text = "Day type 1";
			this.radioButtonD11.Visible = false;
			// 
			// radioButtonD22
			// 
			this.radioButtonD22.Location = new System.Drawing.Point(8, 42);
			this.radioButtonD22.Name = "radioButtonD22";
			this.radioButtonD22.Size = new System.Drawing.Size(160, 20);
			this.radioButtonD22.TabIndex = 100;
			this.radioButtonD22.Text = "Day type 2";
			this.radioButtonD22.Visible = false;
			// 
			// radioButtonD33
			// 
			this.radioButtonD33.Location = new System.Drawing.Point(8, 66);
			this.radioButtonD33.Name = "radioButtonD33";
			this.radioButtonD33.Size = new System.Drawing.Size(160, 20);
			this.radioButtonD33.TabIndex = 101;
			this.radioButtonD33.Text = "Day type 3";
			this.radioButtonD33.Visible = false;
			// 
			// radioButtonD44
			// 
			this.radioButtonD44.Location = new System.Drawing.Point(8, 90);
			this.radioButtonD44.Name = "radioButtonD44";
			this.radioButtonD44.Size = new System.Drawing.Size(160, 20);
			this.radioButtonD44.TabIndex = 102;
			this.radioButtonD44.Text = "Day type 4";
			this.radioButtonD44.Visible = false;
			// 
			// radioButtonS11
			// 
			this.radioButtonS11.Location = new System.Drawing.Point(172, 18);
			this.radioButtonS11.Name = "radioButtonS11";
			this.radioButtonS11.Size = new System.Drawing.Size(160, 20);
			this.radioButtonS11.TabIndex = 103;
			this.radioButtonS11.Text = "Season 1";
			this.radioButtonS11.Visible = false;
			// 
			// radioButtonS22
			// 
			this.radioButtonS22.Location = new System.Drawing.Point(172, 42);
			this.radioButtonS22.Name = "radioButtonS22";
			this.radioButtonS22.Size = new System.Drawing.Size(160, 20);
			this.radioButtonS22.TabIndex = 104;
			this.radioButtonS22.Text = "Season 2";
			this.radioButtonS22.Visible = false;
			// 
			// radioButtonS33
			// 
			this.radioButtonS33.Location = new System.Drawing.Point(172, 66);
			this.radioButtonS33.Name = "radioButtonS33";
			this.radioButtonS33.Size = new System.Drawing.Size(160, 20);
			this.radioButtonS33.TabIndex = 105;
			this.radioButtonS33.Text = "Season 3";
			this.radioButtonS33.Visible = false;
			// 
			// radioButtonS44
			// 
			this.radioButtonS44.Location = new System.Drawing.Point(172, 90);
			this.radioButtonS44.Name = "radioButtonS44";
			this.radioButtonS44.Size = new System.Drawing.Size(160, 20);
			this.radioButtonS44.TabIndex = 106;
			this.radioButtonS44.Text = "Season 4";
			this.radioButtonS44.Visible = false;
			// 
			// radioButtonDST11
			// 
			this.radioButtonDST11.Location = new System.Drawing.Point(8, 120);
			this.radioButtonDST11.Name = "radioButtonDST11";
			this.radioButtonDST11.Size = new System.Drawing.Size(160, 20);
			this.radioButtonDST11.TabIndex = 107;
			this.radioButtonDST11.Text = "enter Summer Time";
			// 
			// radioButtonDST22
			// 
			this.radioButtonDST22.Location = new System.Drawing.Point(172, 120);
			this.radioButtonDST22.Name = "radioButtonDST22";
			this.radioButtonDST22.Size = new System.Drawing.Size(160, 20);
			this.radioButtonDST22.TabIndex = 108;
			this.radioButtonDST22.Text = "enter Normal Time";
			// 
			// monthCalendar2
			// 
			this.monthCalendar2.Location = new System.Drawing.Point(664, 8);
			this.monthCalendar2.Name = "monthCalendar2";
			this.monthCalendar2.TabIndex = 109;
			this.monthCalendar2.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar2_DateChanged);
			// 
			// checkBoxInfo2
			// 
			this.checkBoxInfo2.Location = new System.Drawing.Point(664, 176);
			this.checkBoxInfo2.Name = "checkBoxInfo2";
			this.checkBoxInfo2.Size = new System.Drawing.Size(196, 20);
			this.checkBoxInfo2.TabIndex = 110;
			this.checkBoxInfo2.Text = "Calendar sets the filter";
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.button7);
			this.groupBox10.Controls.Add(this.comboBoxInfoDayNumber);
			this.groupBox10.Controls.Add(this.label25);
			this.groupBox10.Controls.Add(this.comboBoxInfoMonth_);
			this.groupBox10.Controls.Add(this.label24);
			this.groupBox10.Controls.Add(this.comboBoxInfoYear);
			this.groupBox10.Controls.Add(this.label23);
			this.groupBox10.Location = new System.Drawing.Point(8, 204);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(852, 50);
			this.groupBox10.TabIndex = 111;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Filter";
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(8, 21);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(70, 18);
			this.label23.TabIndex = 112;
			this.label23.Text = "Year";
			// 
			// comboBoxInfoYear
			// 
			this.comboBoxInfoYear.Items.AddRange(new object[] {
														   "Any",
														   "2000",
														   "2001",
														   "2002",
														   "2003",
														   "2004",
														   "2005",
														   "2006",
														   "2007",
														   "2008",
														   "2009",
														   "2010",
														   "2011",
														   "2012",
														   "2013",
														   "2014",
														   "2015",
														   "2016",
														   "2017",
														   "2018",
														   "2019",
														   "2020",
														   "2021",
														   "2022",
														   "2023",
														   "2024",
														   "2025",
														   "2026",
														   "2027",
														   "2028",
														   "2029",
														   "2030",
														   "2031",
														   "2032",
														   "2033",
														   "2034",
														   "2035",
														   "2036",
														   "2037",
														   "2038",
														   "2039",
														   "2040",
														   "2041",
														   "2042",
														   "2043",
														   "2044",
														   "2045",
														   "2046",
														   "2047",
														   "2048",
														   "2049",
														   "2050",
														   "2051",
														   "2052",
														   "2053",
														   "2054",
														   "2055",
														   "2056",
														   "2057",
														   "2058",
														   "2059",
														   "2060",
														   "2061",
														   "2062",
														   "2063",
														   "2064",
														   "2065",
														   "2066",
														   "2067",
														   "2068",
														   "2069",
														   "2070",
														   "2071",
														   "2072",
														   "2073",
														   "2074",
														   "2075",
														   "2076",
														   "2077",
														   "2078",
														   "2079",
														   "2080",
														   "2081",
														   "2082",
														   "2083",
														   "2084",
														   "2085",
														   "2086",
														   "2087",
														   "2088",
														   "2089",
														   "2090",
														   "2091",
														   "2092",
														   "2093",
														   "2094",
														   "2095",
														   "2096",
														   "2097",
														   "2098",
														   "2099"});
			this.comboBoxInfoYear.Location = new System.Drawing.Point(80, 18);
			this.comboBoxInfoYear.Name = "comboBoxInfoYear";
			this.comboBoxInfoYear.Size = new System.Drawing.Size(90, 21);
			this.comboBoxInfoYear.TabIndex = 113;
			this.comboBoxInfoYear.SelectedIndexChanged += new System.EventHandler(this.comboBoxInfoYear_SelectedIndexChanged);
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(186, 21);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(70, 18);
			this.label24.TabIndex = 114;
			this.label24.Text = "Month";
			// 
			// comboBoxInfoMonth_
			// 
			this.comboBoxInfoMonth_.Items.AddRange(new object[] {
														   "Any",
														   "January",
														   "February",
														   "March",
														   "April",
														   "May",
														   "June",
														   "July",
														   "August",
														   "September",
														   "October",
														   "November",
														   "December"});
			this.comboBoxInfoMonth_.Location = new System.Drawing.Point(258, 18);
			this.comboBoxInfoMonth_.Name = "comboBoxInfoMonth_";
			this.comboBoxInfoMonth_.Size = new System.Drawing.Size(110, 21);
			this.comboBoxInfoMonth_.TabIndex = 115;
			this.comboBoxInfoMonth_.SelectedIndexChanged += new System.EventHandler(this.comboBoxInfoMonth__SelectedIndexChanged);
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(384, 21);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(70, 18);
			this.label25.TabIndex = 116;
			this.label25.Text = "Day";
			// 
			// comboBoxInfoDayNumber
			// 
			this.comboBoxInfoDayNumber.Items.AddRange(new object[] {
														   "Any",
														   "1",
														   "2",
														   "3",
														   "4",
														   "5",
														   "6",
														   "7",
														   "8",
														   "9",
														   "10",
														   "11",
														   "12",
														   "13",
														   "14",
														   "15",
														   "16",
														   "17",
														   "18",
														   "19",
														   "20",
														   "21",
														   "22",
														   "23",
														   "24",
														   "25",
														   "26",
														   "27",
														   "28",
														   "29",
														   "30",
														   "31"});
			this.comboBoxInfoDayNumber.Location = new System.Drawing.Point(456, 18);
			this.comboBoxInfoDayNumber.Name = "comboBoxInfoDayNumber";
			this.comboBoxInfoDayNumber.Size = new System.Drawing.Size(70, 21);
			this.comboBoxInfoDayNumber.TabIndex = 117;
			this.comboBoxInfoDayNumber.SelectedIndexChanged += new System.EventHandler(this.comboBoxInfoDayNumber_SelectedIndexChanged);
			// 
			// button7
			// 
			this.button7.Location = new System.Drawing.Point(542, 15);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(90, 26);
			this.button7.TabIndex = 118;
			this.button7.Text = "Show";
			this.button7.Click += new System.EventHandler(this.button7_Click_1);
			// 
			// dataGrid3
			// 
			this.dataGrid3.CaptionText = "Non-repeating switch points";
			this.dataGrid3.DataMember = "";
			this.dataGrid3.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid3.Location = new System.Drawing.Point(8, 260);
			this.dataGrid3.Name = "dataGrid3";
			this.dataGrid3.Size = new System.Drawing.Size(852, 248);
			this.dataGrid3.TabIndex = 119;
			this.dataGrid3.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									this.dataGridTableStyle3});
			this.dataGrid3.Click += new System.EventHandler(this.dataGrid3_Click);
			this.dataGrid3.CurrentCellChanged += new System.EventHandler(this.dataGrid3_CurrentCellChanged);
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.DataGrid = this.InfoGrid;
			this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																														  this.dataGridTextBoxColumn1,
																														  this.dataGridTextBoxColumn2,
																														  this.dataGridTextBoxColumn3,
																														  this.dataGridTextBoxColumn4,
																														  this.dataGridTextBoxColumn5,
																														  this.dataGridTextBoxColumn6});
			this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle1.MappingName = "MyInfoTable";
			// 
			// dataGridTextBoxColumn1
			// 
			this.dataGridTextBoxColumn1.Format = "";
			this.dataGridTextBoxColumn1.FormatInfo = null;
			this.dataGridTextBoxColumn1.HeaderText = "N";
			this.dataGridTextBoxColumn1.MappingName = "N";
			this.dataGridTextBoxColumn1.Width = 40;
			// 
			// dataGridTextBoxColumn2
			// 
			this.dataGridTextBoxColumn2.Format = "";
			this.dataGridTextBoxColumn2.FormatInfo = null;
			this.dataGridTextBoxColumn2.Width = 120;
			// 
			// dataGridTextBoxColumn3
			// 
			this.dataGridTextBoxColumn3.Format = "";
			this.dataGridTextBoxColumn3.FormatInfo = null;
			this.dataGridTextBoxColumn3.Width = 120;
			// 
			// dataGridTextBoxColumn4
			// 
			this.dataGridTextBoxColumn4.Format = "";
			this.dataGridTextBoxColumn4.FormatInfo = null;
			this.dataGridTextBoxColumn4.Width = 120;
			// 
			// dataGridTextBoxColumn5
			// 
			this.dataGridTextBoxColumn5.Format = "";
			this.dataGridTextBoxColumn5.FormatInfo = null;
			this.dataGridTextBoxColumn5.Width = 120;
			// 
			// dataGridTextBoxColumn6
			// 
			this.dataGridTextBoxColumn6.Format = "";
			this.dataGridTextBoxColumn6.FormatInfo = null;
			this.dataGridTextBoxColumn6.Width = 120;
			// 
			// dataGridTableStyle2
			// 
			this.dataGridTableStyle2.DataGrid = this.dataGrid2;
			this.dataGridTableStyle2.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																														  this.dataGridTextBoxColumn7,
																														  this.dataGridTextBoxColumn8,
																														  this.dataGridTextBoxColumn9,
																														  this.dataGridTextBoxColumn10,
																														  this.dataGridTextBoxColumn11});
			this.dataGridTableStyle2.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle2.MappingName = "MyInfoTable2";
			// 
			// dataGridTextBoxColumn7
			// 
			this.dataGridTextBoxColumn7.Format = "";
			this.dataGridTextBoxColumn7.FormatInfo = null;
			this.dataGridTextBoxColumn7.HeaderText = "N";
			this.dataGridTextBoxColumn7.MappingName = "N";
			this.dataGridTextBoxColumn7.Width = 40;
			// 
			// dataGridTextBoxColumn8
			// 
			this.dataGridTextBoxColumn8.Format = "";
			this.dataGridTextBoxColumn8.FormatInfo = null;
			this.dataGridTextBoxColumn8.Width = 150;
			// 
			// dataGridTextBoxColumn9
			// 
			this.dataGridTextBoxColumn9.Format = "";
			this.dataGridTextBoxColumn9.FormatInfo = null;
			this.dataGridTextBoxColumn9.Width = 150;
			// 
			// dataGridTextBoxColumn10
			// 
			this.dataGridTextBoxColumn10.Format = "";
			this.dataGridTextBoxColumn10.FormatInfo = null;
			this.dataGridTextBoxColumn10.Width = 150;
			// 
			// dataGridTextBoxColumn11
			// 
			this.dataGridTextBoxColumn11.Format = "";
			this.dataGridTextBoxColumn11.FormatInfo = null;
			this.dataGridTextBoxColumn11.Width = 150;
			// 
			// dataGridTableStyle3
			// 
			this.dataGridTableStyle3.DataGrid = this.dataGrid3;
			this.dataGridTableStyle3.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																														  this.dataGridTextBoxColumn12,
																														  this.dataGridTextBoxColumn13,
																														  this.dataGridTextBoxColumn14,
																														  this.dataGridTextBoxColumn15,
																														  this.dataGridTextBoxColumn16});
			this.dataGridTableStyle3.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle3.MappingName = "MyInfoTable3";
			// 
			// dataGridTextBoxColumn12
			// 
			this.dataGridTextBoxColumn12.Format = "";
			this.dataGridTextBoxColumn12.FormatInfo = null;
			this.dataGridTextBoxColumn12.HeaderText = "N";
			this.dataGridTextBoxColumn12.MappingName = "N";
			this.dataGridTextBoxColumn12.Width = 40;
			// 
			// dataGridTextBoxColumn13
			// 
			this.dataGridTextBoxColumn13.Format = "";
			this.dataGridTextBoxColumn13.FormatInfo = null;
			this.dataGridTextBoxColumn13.Width = 150;
			// 
			// dataGridTextBoxColumn14
			// 
			this.dataGridTextBoxColumn14.Format = "";
			this.dataGridTextBoxColumn14.FormatInfo = null;
			this.dataGridTextBoxColumn14.Width = 150;
			// 
			// dataGridTextBoxColumn15
			// 
			this.dataGridTextBoxColumn15.Format = "";
			this.dataGridTextBoxColumn15.FormatInfo = null;
			this.dataGridTextBoxColumn15.Width = 150;
			// 
			// dataGridTextBoxColumn16
			// 
			this.dataGridTextBoxColumn16.Format = "";
			this.dataGridTextBoxColumn16.FormatInfo = null;
			this.dataGridTextBoxColumn16.Width = 150;
			// 
			// Switchpointprofile
			// 
			this.ClientSize = new System.Drawing.Size(888, 590);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonSaveToMeter);
			this.Controls.Add(this.buttonLoadfromMeter);
			this.Controls.Add(this.Savebutton2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "Switchpointprofile";
			this.Text = "Switchpoint profile";
			this.Load += new System.EventHandler(this.Switchpointprofile_Load);
			this.Closed += new System.EventHandler(this.Switchpointprofile_Closed);
			((System.ComponentModel.ISupportInitialize)(this.InfoGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid3)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
