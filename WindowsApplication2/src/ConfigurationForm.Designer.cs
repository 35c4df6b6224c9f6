using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication2
{
	/// <summary>
	/// Form for a meter's configuration: tariffs, relays, seasons, day types, the day type of
	/// each weekday and daylight saving time.
	/// </summary>
	public partial class ConfigurationForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBox4;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox comboBox3;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox comboBox5;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.ComboBox comboBoxSeasonNumber;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.ComboBox comboBoxDayNumber;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox textBox8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox textBox7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox textBox6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox textBox5;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.ComboBox comboBoxMon1;
		private System.Windows.Forms.ComboBox comboBoxTue1;
		private System.Windows.Forms.ComboBox comboBoxWed1;
		private System.Windows.Forms.ComboBox comboBoxThu1;
		private System.Windows.Forms.ComboBox comboBoxFri1;
		private System.Windows.Forms.ComboBox comboBoxSat1;
		private System.Windows.Forms.ComboBox comboBoxSan1;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.ComboBox comboBoxMon2;
		private System.Windows.Forms.ComboBox comboBoxTue2;
		private System.Windows.Forms.ComboBox comboBoxWed2;
		private System.Windows.Forms.ComboBox comboBoxThu2;
		private System.Windows.Forms.ComboBox comboBoxFri2;
		private System.Windows.Forms.ComboBox comboBoxSat2;
		private System.Windows.Forms.ComboBox comboBoxSan2;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.ComboBox comboBoxMon3;
		private System.Windows.Forms.ComboBox comboBoxTue3;
		private System.Windows.Forms.ComboBox comboBoxWed3;
		private System.Windows.Forms.ComboBox comboBoxThu3;
		private System.Windows.Forms.ComboBox comboBoxFri3;
		private System.Windows.Forms.ComboBox comboBoxSat3;
		private System.Windows.Forms.ComboBox comboBoxSan3;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.ComboBox comboBoxMon4;
		private System.Windows.Forms.ComboBox comboBoxTue4;
		private System.Windows.Forms.ComboBox comboBoxWed4;
		private System.Windows.Forms.ComboBox comboBoxThu4;
		private System.Windows.Forms.ComboBox comboBoxFri4;
		private System.Windows.Forms.ComboBox comboBoxSat4;
		private System.Windows.Forms.ComboBox comboBoxSan4;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.ComboBox comboBoxSummerTime;
		private System.Windows.Forms.ComboBox comboBoxSummerDow;
		private System.Windows.Forms.ComboBox comboBoxSummerMonth;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.TextBox textBoxSummerHour;
		private System.Windows.Forms.TextBox textBoxSummerDow;
		private System.Windows.Forms.TextBox textBoxSummerMonth;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.ComboBox comboBoxSumHour;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.RadioButton radioButton4;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.ComboBox comboBoxNormalTime;
		private System.Windows.Forms.ComboBox comboBoxWinterDow;
		private System.Windows.Forms.ComboBox comboBoxWinterMonth;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.TextBox textBoxWinterHour;
		private System.Windows.Forms.TextBox textBoxWinterDow;
		private System.Windows.Forms.TextBox textBoxWinterMonth;
		private System.Windows.Forms.ComboBox comboBoxWinterHour;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.ComboBox comboBoxWinHour;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.ComboBox comboBox6;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ConfigurationForm()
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBox4 = new System.Windows.Forms.ComboBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label12 = new System.Windows.Forms.Label();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.comboBox3 = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.comboBox5 = new System.Windows.Forms.ComboBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label14 = new System.Windows.Forms.Label();
			this.comboBoxSeasonNumber = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.label15 = new System.Windows.Forms.Label();
			this.comboBoxDayNumber = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.textBox8 = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.textBox7 = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.textBox6 = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.comboBoxMon1 = new System.Windows.Forms.ComboBox();
			this.comboBoxTue1 = new System.Windows.Forms.ComboBox();
			this.comboBoxWed1 = new System.Windows.Forms.ComboBox();
			this.comboBoxThu1 = new System.Windows.Forms.ComboBox();
			this.comboBoxFri1 = new System.Windows.Forms.ComboBox();
			this.comboBoxSat1 = new System.Windows.Forms.ComboBox();
			this.comboBoxSan1 = new System.Windows.Forms.ComboBox();
			this.label28 = new System.Windows.Forms.Label();
			this.comboBoxMon2 = new System.Windows.Forms.ComboBox();
			this.comboBoxTue2 = new System.Windows.Forms.ComboBox();
			this.comboBoxWed2 = new System.Windows.Forms.ComboBox();
			this.comboBoxThu2 = new System.Windows.Forms.ComboBox();
			this.comboBoxFri2 = new System.Windows.Forms.ComboBox();
			this.comboBoxSat2 = new System.Windows.Forms.ComboBox();
			this.comboBoxSan2 = new System.Windows.Forms.ComboBox();
			this.label29 = new System.Windows.Forms.Label();
			this.comboBoxMon3 = new System.Windows.Forms.ComboBox();
			this.comboBoxTue3 = new System.Windows.Forms.ComboBox();
			this.comboBoxWed3 = new System.Windows.Forms.ComboBox();
			this.comboBoxThu3 = new System.Windows.Forms.ComboBox();
			this.comboBoxFri3 = new System.Windows.Forms.ComboBox();
			this.comboBoxSat3 = new System.Windows.Forms.ComboBox();
			this.comboBoxSan3 = new System.Windows.Forms.ComboBox();
			this.label30 = new System.Windows.Forms.Label();
			this.comboBoxMon4 = new System.Windows.Forms.ComboBox();
			this.comboBoxTue4 = new System.Windows.Forms.ComboBox();
			this.comboBoxWed4 = new System.Windows.Forms.ComboBox();
			this.comboBoxThu4 = new System.Windows.Forms.ComboBox();
			this.comboBoxFri4 = new System.Windows.Forms.ComboBox();
			this.comboBoxSat4 = new System.Windows.Forms.ComboBox();
			this.comboBoxSan4 = new System.Windows.Forms.ComboBox();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.comboBoxSummerTime = new System.Windows.Forms.ComboBox();
			this.comboBoxSummerDow = new System.Windows.Forms.ComboBox();
			this.comboBoxSummerMonth = new System.Windows.Forms.ComboBox();
			this.label26 = new System.Windows.Forms.Label();
			this.textBoxSummerHour = new System.Windows.Forms.TextBox();
			this.textBoxSummerDow = new System.Windows.Forms.TextBox();
			this.textBoxSummerMonth = new System.Windows.Forms.TextBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.comboBoxSumHour = new System.Windows.Forms.ComboBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.label31 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.comboBoxNormalTime = new System.Windows.Forms.ComboBox();
			this.comboBoxWinterDow = new System.Windows.Forms.ComboBox();
			this.comboBoxWinterMonth = new System.Windows.Forms.ComboBox();
			this.label34 = new System.Windows.Forms.Label();
			this.textBoxWinterHour = new System.Windows.Forms.TextBox();
			this.textBoxWinterDow = new System.Windows.Forms.TextBox();
			this.textBoxWinterMonth = new System.Windows.Forms.TextBox();
			this.comboBoxWinterHour = new System.Windows.Forms.ComboBox();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.comboBoxWinHour = new System.Windows.Forms.ComboBox();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.comboBox6 = new System.Windows.Forms.ComboBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.comboBox1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.comboBox4);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.groupBox1.Size = new System.Drawing.Size(250, 82);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.Text = "Tariffs";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(135, 20);
			this.label1.TabIndex = 2;
			this.label1.Text = "Number of tariffs:";
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Items.AddRange(new object[] {
														   "1",
														   "2",
														   "3",
														   "4"});
			this.comboBox1.Location = new System.Drawing.Point(150, 20);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(88, 21);
			this.comboBox1.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(10, 51);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(135, 20);
			this.label2.TabIndex = 4;
			this.label2.Text = "Default tariff:";
			// 
			// comboBox4
			// 
			this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox4.Items.AddRange(new object[] {
														   "1",
														   "2",
														   "3",
														   "4"});
			this.comboBox4.Location = new System.Drawing.Point(150, 48);
			this.comboBox4.Name = "comboBox4";
			this.comboBox4.Size = new System.Drawing.Size(88, 21);
			this.comboBox4.TabIndex = 5;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label12);
			this.groupBox2.Controls.Add(this.comboBox2);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.comboBox3);
			this.groupBox2.Controls.Add(this.label13);
			this.groupBox2.Controls.Add(this.comboBox5);
			this.groupBox2.Location = new System.Drawing.Point(8, 96);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			this.groupBox2.Size = new System.Drawing.Size(250, 110);
			this.groupBox2.TabIndex = 6;
			this.groupBox2.Text = "Relays";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(10, 23);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(135, 20);
			this.label12.TabIndex = 7;
			this.label12.Text = "Number of relays:";
			// 
			// comboBox2
			// 
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.Items.AddRange(new object[] {
														   "1",
														   "2",
														   "Not Used"});
			this.comboBox2.Location = new System.Drawing.Point(150, 20);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(88, 21);
			this.comboBox2.TabIndex = 8;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(10, 51);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(135, 20);
			this.label11.TabIndex = 9;
			this.label11.Text = "Relay1 state:";
			// 
			// comboBox3
			// 
			this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox3.Items.AddRange(new object[] {
														   "ON",
														   "OFF",
														   "Not Used"});
			this.comboBox3.Location = new System.Drawing.Point(150, 48);
			this.comboBox3.Name = "comboBox3";
			this.comboBox3.Size = new System.Drawing.Size(88, 21);
			this.comboBox3.TabIndex = 10;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(10, 79);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(135, 20);
			this.label13.TabIndex = 11;
			this.label13.Text = "Relay2 state:";
			// 
			// comboBox5
			// 
			this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox5.Items.AddRange(new object[] {
														   "ON",
														   "OFF",
														   "Not Used"});
			this.comboBox5.Location = new System.Drawing.Point(150, 76);
			this.comboBox5.Name = "comboBox5";
			this.comboBox5.Size = new System.Drawing.Size(88, 21);
			this.comboBox5.TabIndex = 12;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label14);
			this.groupBox4.Controls.Add(this.comboBoxSeasonNumber);
			this.groupBox4.Controls.Add(this.label3);
			this.groupBox4.Controls.Add(this.textBox1);
			this.groupBox4.Controls.Add(this.label4);
			this.groupBox4.Controls.Add(this.textBox2);
			this.groupBox4.Controls.Add(this.label5);
			this.groupBox4.Controls.Add(this.textBox3);
			this.groupBox4.Controls.Add(this.label6);
			this.groupBox4.Controls.Add(this.textBox4);
			this.groupBox4.Location = new System.Drawing.Point(266, 8);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			this.groupBox4.Size = new System.Drawing.Size(250, 198);
			this.groupBox4.TabIndex = 13;
			this.groupBox4.Text = "Seasons";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(10, 23);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(135, 20);
			this.label14.TabIndex = 14;
			this.label14.Text = "Number of seasons:";
			// 
			// comboBoxSeasonNumber
			// 
			this.comboBoxSeasonNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSeasonNumber.Items.AddRange(new object[] {
														   "Not Used",
														   "2",
														   "3",
														   "4"});
			this.comboBoxSeasonNumber.Location = new System.Drawing.Point(150, 20);
			this.comboBoxSeasonNumber.Name = "comboBoxSeasonNumber";
			this.comboBoxSeasonNumber.Size = new System.Drawing.Size(88, 21);
			this.comboBoxSeasonNumber.TabIndex = 15;
			this.comboBoxSeasonNumber.SelectedIndexChanged += new System.EventHandler(this.comboBoxSeasonNumber_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(10, 57);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(120, 20);
			this.label3.TabIndex = 16;
			this.label3.Text = "Season1 name:";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(130, 54);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(108, 20);
			this.textBox1.TabIndex = 17;
			this.textBox1.Text = "";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(10, 85);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(120, 20);
			this.label4.TabIndex = 18;
			this.label4.Text = "Season2 name:";
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(130, 82);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(108, 20);
			this.textBox2.TabIndex = 19;
			this.textBox2.Text = "";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(10, 113);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(120, 20);
			this.label5.TabIndex = 20;
			this.label5.Text = "Season3 name:";
			// 
			// textBox3
			// 
			this.textBox3.Location = new System.Drawing.Point(130, 110);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(108, 20);
			this.textBox3.TabIndex = 21;
			this.textBox3.Text = "";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(10, 141);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(120, 20);
			this.label6.TabIndex = 22;
			this.label6.Text = "Season4 name:";
			// 
			// textBox4
			// 
			this.textBox4.Location = new System.Drawing.Point(130, 138);
			this.textBox4.Name = "textBox4";
			this.textBox4.Size = new System.Drawing.Size(108, 20);
			this.textBox4.TabIndex = 23;
			this.textBox4.Text = "";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.label15);
			this.groupBox7.Controls.Add(this.comboBoxDayNumber);
			this.groupBox7.Controls.Add(this.label10);
			this.groupBox7.Controls.Add(this.textBox8);
			this.groupBox7.Controls.Add(this.label9);
			this.groupBox7.Controls.Add(this.textBox7);
			this.groupBox7.Controls.Add(this.label8);
			this.groupBox7.Controls.Add(this.textBox6);
			this.groupBox7.Controls.Add(this.label7);
			this.groupBox7.Controls.Add(this.textBox5);
			this.groupBox7.Location = new System.Drawing.Point(524, 8);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.TabStop = false;
			this.groupBox7.Size = new System.Drawing.Size(252, 198);
			this.groupBox7.TabIndex = 24;
			this.groupBox7.Text = "Day types";
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(10, 23);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(135, 20);
			this.label15.TabIndex = 25;
			this.label15.Text = "Number of daytypes:";
			// 
			// comboBoxDayNumber
			// 
			this.comboBoxDayNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDayNumber.Items.AddRange(new object[] {
														   "Not Used",
														   "2",
														   "3",
														   "4"});
			this.comboBoxDayNumber.Location = new System.Drawing.Point(150, 20);
			this.comboBoxDayNumber.Name = "comboBoxDayNumber";
			this.comboBoxDayNumber.Size = new System.Drawing.Size(88, 21);
			this.comboBoxDayNumber.TabIndex = 26;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(10, 57);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(120, 20);
			this.label10.TabIndex = 27;
			this.label10.Text = "Daytype1 name:";
			// 
			// textBox8
			// 
			this.textBox8.Location = new System.Drawing.Point(130, 54);
			this.textBox8.Name = "textBox8";
			this.textBox8.Size = new System.Drawing.Size(110, 20);
			this.textBox8.TabIndex = 28;
			this.textBox8.Text = "";
			this.textBox8.TextChanged += new System.EventHandler(this.textBox8_TextChanged);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(10, 85);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(120, 20);
			this.label9.TabIndex = 29;
			this.label9.Text = "Daytype2 name:";
			// 
			// textBox7
			// 
			this.textBox7.Location = new System.Drawing.Point(130, 82);
			this.textBox7.Name = "textBox7";
			this.textBox7.Size = new System.Drawing.Size(110, 20);
			this.textBox7.TabIndex = 30;
			this.textBox7.Text = "";
			this.textBox7.TextChanged += new System.EventHandler(this.textBox7_TextChanged);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(10, 113);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(120, 20);
			this.label8.TabIndex = 31;
			this.label8.Text = "Daytype3 name:";
			// 
			// textBox6
			// 
			this.textBox6.Location = new System.Drawing.Point(130, 110);
			this.textBox6.Name = "textBox6";
			this.textBox6.Size = new System.Drawing.Size(110, 20);
			this.textBox6.TabIndex = 32;
			this.textBox6.Text = "";
			this.textBox6.TextChanged += new System.EventHandler(this.textBox6_TextChanged);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(10, 141);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(120, 20);
			this.label7.TabIndex = 33;
			this.label7.Text = "Daytype4 name:";
			// 
			// textBox5
			// 
			this.textBox5.Location = new System.Drawing.Point(130, 138);
			this.textBox5.Name = "textBox5";
			this.textBox5.Size = new System.Drawing.Size(110, 20);
			this.textBox5.TabIndex = 34;
			this.textBox5.Text = "";
			this.textBox5.TextChanged += new System.EventHandler(this.textBox5_TextChanged);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.label16);
			this.groupBox6.Controls.Add(this.label17);
			this.groupBox6.Controls.Add(this.label18);
			this.groupBox6.Controls.Add(this.label19);
			this.groupBox6.Controls.Add(this.label20);
			this.groupBox6.Controls.Add(this.label21);
			this.groupBox6.Controls.Add(this.label22);
			this.groupBox6.Controls.Add(this.label27);
			this.groupBox6.Controls.Add(this.comboBoxMon1);
			this.groupBox6.Controls.Add(this.comboBoxTue1);
			this.groupBox6.Controls.Add(this.comboBoxWed1);
			this.groupBox6.Controls.Add(this.comboBoxThu1);
			this.groupBox6.Controls.Add(this.comboBoxFri1);
			this.groupBox6.Controls.Add(this.comboBoxSat1);
			this.groupBox6.Controls.Add(this.comboBoxSan1);
			this.groupBox6.Controls.Add(this.label28);
			this.groupBox6.Controls.Add(this.comboBoxMon2);
			this.groupBox6.Controls.Add(this.comboBoxTue2);
			this.groupBox6.Controls.Add(this.comboBoxWed2);
			this.groupBox6.Controls.Add(this.comboBoxThu2);
			this.groupBox6.Controls.Add(this.comboBoxFri2);
			this.groupBox6.Controls.Add(this.comboBoxSat2);
			this.groupBox6.Controls.Add(this.comboBoxSan2);
			this.groupBox6.Controls.Add(this.label29);
			this.groupBox6.Controls.Add(this.comboBoxMon3);
			this.groupBox6.Controls.Add(this.comboBoxTue3);
			this.groupBox6.Controls.Add(this.comboBoxWed3);
			this.groupBox6.Controls.Add(this.comboBoxThu3);
			this.groupBox6.Controls.Add(this.comboBoxFri3);
			this.groupBox6.Controls.Add(this.comboBoxSat3);
			this.groupBox6.Controls.Add(this.comboBoxSan3);
			this.groupBox6.Controls.Add(this.label30);
			this.groupBox6.Controls.Add(this.comboBoxMon4);
			this.groupBox6.Controls.Add(this.comboBoxTue4);
			this.groupBox6.Controls.Add(this.comboBoxWed4);
			this.groupBox6.Controls.Add(this.comboBoxThu4);
			this.groupBox6.Controls.Add(this.comboBoxFri4);
			this.groupBox6.Controls.Add(this.comboBoxSat4);
			this.groupBox6.Controls.Add(this.comboBoxSan4);
			this.groupBox6.Location = new System.Drawing.Point(8, 212);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.TabStop = false;
			this.groupBox6.Size = new System.Drawing.Size(768, 148);
			this.groupBox6.TabIndex = 35;
			this.groupBox6.Text = "Day types of the week";
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(92, 18);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(90, 16);
			this.label16.TabIndex = 36;
			this.label16.Text = "Monday";
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(188, 18);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(90, 16);
			this.label17.TabIndex = 37;
			this.label17.Text = "Tuesday";
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(284, 18);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(90, 16);
			this.label18.TabIndex = 38;
			this.label18.Text = "Wednesday";
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(380, 18);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(90, 16);
			this.label19.TabIndex = 39;
			this.label19.Text = "Thursday";
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(476, 18);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(90, 16);
			this.label20.TabIndex = 40;
			this.label20.Text = "Friday";
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(572, 18);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(90, 16);
			this.label21.TabIndex = 41;
			this.label21.Text = "Saturday";
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(668, 18);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(90, 16);
			this.label22.TabIndex = 42;
			this.label22.Text = "Sunday";
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(8, 41);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(80, 20);
			this.label27.TabIndex = 43;
			this.label27.Text = "Season 1";
			// 
			// comboBoxMon1
			// 
			this.comboBoxMon1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMon1.Location = new System.Drawing.Point(90, 38);
			this.comboBoxMon1.Name = "comboBoxMon1";
			this.comboBoxMon1.Size = new System.Drawing.Size(90, 21);
			this.comboBoxMon1.TabIndex = 44;
			// 
			// comboBoxTue1
			// 
			this.comboBoxTue1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTue1.Location = new System.Drawing.Point(186, 38);
			this.comboBoxTue1.Name = "comboBoxTue1";
			this.comboBoxTue1.Size = new System.Drawing.Size(90, 21);
			this.comboBoxTue1.TabIndex = 45;
			// 
			// comboBoxWed1
			// 
			this.comboBoxWed1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxWed1.Location = new System.Drawing.Point(282, 38);
			this.comboBoxWed1.Name = "comboBoxWed1";
			this.comboBoxWed1.Size = new System.Drawing.Size(90, 21);
			this.comboBoxWed1.TabIndex = 46;
			// 
			// comboBoxThu1
			// 
			this.comboBoxThu1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxThu1.Location = new System.Drawing.Point(378, 38);
			this.comboBoxThu1.Name = "comboBoxThu1";
			this.comboBoxThu1.Size = new System.Drawing.Size(90, 21);
			this.comboBoxThu1.TabIndex = 47;
			// 
			// comboBoxFri1
			// 
			this.comboBoxFri1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFri1.Location = new System.Drawing.Point(474, 38);
			this.comboBoxFri1.Name = "comboBoxFri1";
			this.comboBoxFri1.Size = new System.Drawing.Size(90, 21);
			this.comboBoxFri1.TabIndex = 48;
			// 
			// comboBoxSat1
			// 
			this.comboBoxSat1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSat1.Location = new System.Drawing.Point(570, 38);
			this.comboBoxSat1.Name = "comboBoxSat1";
			this.comboBoxSat1.Size = new System.Drawing.Size(90, 21);
			this.comboBoxSat1.TabIndex = 49;
			// 
			// comboBoxSan1
			// 
			this.comboBoxSan1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSan1.Location = new System.Drawing.Point(666, 38);
			this.comboBoxSan1.Name = "comboBoxSan1";
			this.comboBoxSan1.Size = new System.Drawing.Size(90, 21);
			this.comboBoxSan1.TabIndex = 50;
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(8, 67);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(80, 20);
			this.label28.TabIndex = 51;
			this.label28.Text = "Season 2";
			// 
			// comboBoxMon2
			// 
			this.comboBoxMon2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMon2.Location = new System.Drawing.Point(90, 64);
			this.comboBoxMon2.Name = "comboBoxMon2";
			this.comboBoxMon2.Size = new System.Drawing.Size(90, 21);
			this.comboBoxMon2.TabIndex = 52;
			// 
			// comboBoxTue2
			// 
			this.comboBoxTue2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTue2.Location = new System.Drawing.Point(186, 64);
			this.comboBoxTue2.Name = "comboBoxTue2";
			this.comboBoxTue2.Size = new System.Drawing.Size(90, 21);
			this.comboBoxTue2.TabIndex = 53;
			// 
			// comboBoxWed2
			// 
			this.comboBoxWed2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxWed2.Location = new System.Drawing.Point(282, 64);
			this.comboBoxWed2.Name = "comboBoxWed2";
			this.comboBoxWed2.Size = new System.Drawing.Size(90, 21);
			this.comboBoxWed2.TabIndex = 54;
			// 
			// comboBoxThu2
			// 
			this.comboBoxThu2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxThu2.Location = new System.Drawing.Point(378, 64);
			this.comboBoxThu2.Name = "comboBoxThu2";
			this.comboBoxThu2.Size = new System.Drawing.Size(90, 21);
			this.comboBoxThu2.TabIndex = 55;
			// 
			// comboBoxFri2
			// 
			this.comboBoxFri2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFri2.Location = new System.Drawing.Point(474, 64);
			this.comboBoxFri2.Name = "comboBoxFri2";
			this.comboBoxFri2.Size = new System.Drawing.Size(90, 21);
			this.comboBoxFri2.TabIndex = 56;
			// 
			// comboBoxSat2
			// 
			this.comboBoxSat2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSat2.Location = new System.Drawing.Point(570, 64);
			this.comboBoxSat2.Name = "comboBoxSat2";
			this.comboBoxSat2.Size = new System.Drawing.Size(90, 21);
			this.comboBoxSat2.TabIndex = 57;
			// 
			// comboBoxSan2
			// 
			this.comboBoxSan2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSan2.Location = new System.Drawing.Point(666, 64);
			this.comboBoxSan2.Name = "comboBoxSan2";
			this.comboBoxSan2.Size = new System.Drawing.Size(90, 21);
			this.comboBoxSan2.TabIndex = 58;
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(8, 93);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(80, 20);
			this.label29.TabIndex = 59;
			this.label29.Text = "Season 3";
			// 
			// comboBoxMon3
			// 
			this.comboBoxMon3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMon3.Location = new System.Drawing.Point(90, 90);
			this.comboBoxMon3.Name = "comboBoxMon3";
			this.comboBoxMon3.Size = new System.Drawing.Size(90, 21);
			this.comboBoxMon3.TabIndex = 60;
			// 
			// comboBoxTue3
			// 
			this.comboBoxTue3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTue3.Location = new System.Drawing.Point(186, 90);
			this.comboBoxTue3.Name = "comboBoxTue3";
			this.comboBoxTue3.Size = new System.Drawing.Size(90, 21);
			this.comboBoxTue3.TabIndex = 61;
			// 
			// comboBoxWed3
			// 
			this.comboBoxWed3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxWed3.Location = new System.Drawing.Point(282, 90);
			this.comboBoxWed3.Name = "comboBoxWed3";
			this.comboBoxWed3.Size = new System.Drawing.Size(90, 21);
			this.comboBoxWed3.TabIndex = 62;
			// 
			// comboBoxThu3
			// 
			this.comboBoxThu3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxThu3.Location = new System.Drawing.Point(378, 90);
			this.comboBoxThu3.Name = "comboBoxThu3";
			this.comboBoxThu3.Size = new System.Drawing.Size(90, 21);
			this.comboBoxThu3.TabIndex = 63;
			// 
			// comboBoxFri3
			// 
			this.comboBoxFri3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFri3.Location = new System.Drawing.Point(474, 90);
			this.comboBoxFri3.Name = "comboBoxFri3";
			this.comboBoxFri3.Size = new System.Drawing.Size(90, 21);
			this.comboBoxFri3.TabIndex = 64;
			// 
			// comboBoxSat3
			// 
			this.comboBoxSat3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSat3.Location = new System.Drawing.Point(570, 90);
			this.comboBoxSat3.Name = "comboBoxSat3";
			this.comboBoxSat3.Size = new System.Drawing.Size(90, 21);
			this.comboBoxSat3.TabIndex = 65;
			// 
			// comboBoxSan3
			// 
			this.comboBoxSan3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSan3.Location = new System.Drawing.Point(666, 90);
			this.comboBoxSan3.Name = "comboBoxSan3";
			this.comboBoxSan3.Size = new System.Drawing.Size(90, 21);
			this.comboBoxSan3.TabIndex = 66;
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(8, 119);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(80, 20);
			this.label30.TabIndex = 67;
			this.label30.Text = "Season 4";
			// 
			// comboBoxMon4
			// 
			this.comboBoxMon4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMon4.Location = new System.Drawing.Point(90, 116);
			this.comboBoxMon4.Name = "comboBoxMon4";
			this.comboBoxMon4.Size = new System.Drawing.Size(90, 21);
			this.comboBoxMon4.TabIndex = 68;
			// 
			// comboBoxTue4
			// 
			this.comboBoxTue4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTue4.Location = new System.Drawing.Point(186, 116);
			this.comboBoxTue4.Name = "comboBoxTue4";
			this.comboBoxTue4.Size = new System.Drawing.Size(90, 21);
			this.comboBoxTue4.TabIndex = 69;
			// 
			// comboBoxWed4
			// 
			this.comboBoxWed4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxWed4.Location = new System.Drawing.Point(282, 116);
			this.comboBoxWed4.Name = "comboBoxWed4";
			this.comboBoxWed4.Size = new System.Drawing.Size(90, 21);
			this.comboBoxWed4.TabIndex = 70;
			// 
			// comboBoxThu4
			// 
			this.comboBoxThu4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxThu4.Location = new System.Drawing.Point(378, 116);
			this.comboBoxThu4.Name = "comboBoxThu4";
			this.comboBoxThu4.Size = new System.Drawing.Size(90, 21);
			this.comboBoxThu4.TabIndex = 71;
			// 
			// comboBoxFri4
			// 
			this.comboBoxFri4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFri4.Location = new System.Drawing.Point(474, 116);
			this.comboBoxFri4.Name = "comboBoxFri4";
			this.comboBoxFri4.Size = new System.Drawing.Size(90, 21);
			this.comboBoxFri4.TabIndex = 72;
			// 
			// comboBoxSat4
			// 
			this.comboBoxSat4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSat4.Location = new System.Drawing.Point(570, 116);
			this.comboBoxSat4.Name = "comboBoxSat4";
			this.comboBoxSat4.Size = new System.Drawing.Size(90, 21);
			this.comboBoxSat4.TabIndex = 73;
			// 
			// comboBoxSan4
			// 
			this.comboBoxSan4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSan4.Location = new System.Drawing.Point(666, 116);
			this.comboBoxSan4.Name = "comboBoxSan4";
			this.comboBoxSan4.Size = new System.Drawing.Size(90, 21);
			this.comboBoxSan4.TabIndex = 74;
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.radioButton1);
			this.groupBox10.Controls.Add(this.radioButton2);
			this.groupBox10.Controls.Add(this.groupBox3);
			this.groupBox10.Controls.Add(this.groupBox8);
			this.groupBox10.Controls.Add(this.groupBox5);
			this.groupBox10.Controls.Add(this.groupBox9);
			this.groupBox10.Location = new System.Drawing.Point(8, 366);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.TabStop = false;
			this.groupBox10.Size = new System.Drawing.Size(768, 200);
			this.groupBox10.TabIndex = 75;
			this.groupBox10.Text = "Daylight saving time";
			// 
			// radioButton1
			// 
			this.radioButton1.Location = new System.Drawing.Point(14, 18);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(70, 22);
			this.radioButton1.TabIndex = 76;
			this.radioButton1.Text = "On";
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new System.Drawing.Point(90, 18);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Checked = true;
			this.radioButton2.TabStop = true;
			this.radioButton2.Size = new System.Drawing.Size(70, 22);
			this.radioButton2.TabIndex = 77;
			this.radioButton2.Text = "Off";
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.radioButton3);
			this.groupBox3.Controls.Add(this.label23);
			this.groupBox3.Controls.Add(this.label24);
			this.groupBox3.Controls.Add(this.label25);
			this.groupBox3.Controls.Add(this.comboBoxSummerTime);
			this.groupBox3.Controls.Add(this.comboBoxSummerDow);
			this.groupBox3.Controls.Add(this.comboBoxSummerMonth);
			this.groupBox3.Controls.Add(this.label26);
			this.groupBox3.Controls.Add(this.textBoxSummerHour);
			this.groupBox3.Controls.Add(this.textBoxSummerDow);
			this.groupBox3.Controls.Add(this.textBoxSummerMonth);
			this.groupBox3.Location = new System.Drawing.Point(12, 44);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			this.groupBox3.Visible = false;
			this.groupBox3.Size = new System.Drawing.Size(300, 150);
			this.groupBox3.TabIndex = 78;
			this.groupBox3.Text = "Summer time";
			// 
			// radioButton3
			// 
			this.radioButton3.Location = new System.Drawing.Point(10, 16);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(200, 22);
			this.radioButton3.TabIndex = 79;
			this.radioButton3.Text = "enter Summer Time";
			this.radioButton3.Click += new System.EventHandler(this.radioButton3_Click);
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(10, 42);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(86, 16);
			this.label23.TabIndex = 80;
			this.label23.Text = "Week";
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(100, 42);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(94, 16);
			this.label24.TabIndex = 81;
			this.label24.Text = "Day of week";
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(200, 42);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(90, 16);
			this.label25.TabIndex = 82;
			this.label25.Text = "Month";
			// 
			// comboBoxSummerTime
			// 
			this.comboBoxSummerTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSummerTime.Items.AddRange(new object[] {
														   "First",
														   "Last"});
			this.comboBoxSummerTime.Location = new System.Drawing.Point(10, 60);
			this.comboBoxSummerTime.Name = "comboBoxSummerTime";
			this.comboBoxSummerTime.Size = new System.Drawing.Size(84, 21);
			this.comboBoxSummerTime.TabIndex = 83;
			// 
			// comboBoxSummerDow
			// 
			this.comboBoxSummerDow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSummerDow.Items.AddRange(new object[] {
														   "Any",
														   "Monday",
														   "Tuesday",
														   "Wednesday",
														   "Thursday",
														   "Friday",
														   "Saturday",
														   "Sunday"});
			this.comboBoxSummerDow.Location = new System.Drawing.Point(100, 60);
			this.comboBoxSummerDow.Name = "comboBoxSummerDow";
			this.comboBoxSummerDow.Size = new System.Drawing.Size(94, 21);
			this.comboBoxSummerDow.TabIndex = 84;
			// 
			// comboBoxSummerMonth
			// 
			this.comboBoxSummerMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSummerMonth.Items.AddRange(new object[] {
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
			this.comboBoxSummerMonth.Location = new System.Drawing.Point(200, 60);
			this.comboBoxSummerMonth.Name = "comboBoxSummerMonth";
			this.comboBoxSummerMonth.Size = new System.Drawing.Size(90, 21);
			this.comboBoxSummerMonth.TabIndex = 85;
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(10, 92);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(280, 16);
			this.label26.TabIndex = 86;
			this.label26.Text = "In the meter: day, day of week, month";
			// 
			// textBoxSummerHour
			// 
			this.textBoxSummerHour.Location = new System.Drawing.Point(10, 110);
			this.textBoxSummerHour.Name = "textBoxSummerHour";
			this.textBoxSummerHour.ReadOnly = true;
			this.textBoxSummerHour.Size = new System.Drawing.Size(84, 20);
			this.textBoxSummerHour.TabIndex = 87;
			this.textBoxSummerHour.Text = "";
			// 
			// textBoxSummerDow
			// 
			this.textBoxSummerDow.Location = new System.Drawing.Point(100, 110);
			this.textBoxSummerDow.Name = "textBoxSummerDow";
			this.textBoxSummerDow.ReadOnly = true;
			this.textBoxSummerDow.Size = new System.Drawing.Size(94, 20);
			this.textBoxSummerDow.TabIndex = 88;
			this.textBoxSummerDow.Text = "";
			// 
			// textBoxSummerMonth
			// 
			this.textBoxSummerMonth.Location = new System.Drawing.Point(200, 110);
			this.textBoxSummerMonth.Name = "textBoxSummerMonth";
			this.textBoxSummerMonth.ReadOnly = true;
			this.textBoxSummerMonth.Size = new System.Drawing.Size(90, 20);
			this.textBoxSummerMonth.TabIndex = 89;
			this.textBoxSummerMonth.Text = "";
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.comboBoxSumHour);
			this.groupBox8.Location = new System.Drawing.Point(316, 44);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.TabStop = false;
			this.groupBox8.Visible = false;
			this.groupBox8.Size = new System.Drawing.Size(66, 52);
			this.groupBox8.TabIndex = 90;
			this.groupBox8.Text = "Hour";
			// 
			// comboBoxSumHour
			// 
			this.comboBoxSumHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSumHour.Items.AddRange(new object[] {
														   "00",
														   "01",
														   "02",
														   "03",
														   "04",
														   "05",
														   "06",
														   "07",
														   "08",
														   "09",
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
			this.comboBoxSumHour.Location = new System.Drawing.Point(8, 20);
			this.comboBoxSumHour.Name = "comboBoxSumHour";
			this.comboBoxSumHour.Size = new System.Drawing.Size(50, 21);
			this.comboBoxSumHour.TabIndex = 91;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.radioButton4);
			this.groupBox5.Controls.Add(this.label31);
			this.groupBox5.Controls.Add(this.label32);
			this.groupBox5.Controls.Add(this.label33);
			this.groupBox5.Controls.Add(this.comboBoxNormalTime);
			this.groupBox5.Controls.Add(this.comboBoxWinterDow);
			this.groupBox5.Controls.Add(this.comboBoxWinterMonth);
			this.groupBox5.Controls.Add(this.label34);
			this.groupBox5.Controls.Add(this.textBoxWinterHour);
			this.groupBox5.Controls.Add(this.textBoxWinterDow);
			this.groupBox5.Controls.Add(this.textBoxWinterMonth);
			this.groupBox5.Controls.Add(this.comboBoxWinterHour);
			this.groupBox5.Location = new System.Drawing.Point(388, 44);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			this.groupBox5.Visible = false;
			this.groupBox5.Size = new System.Drawing.Size(300, 150);
			this.groupBox5.TabIndex = 92;
			this.groupBox5.Text = "Normal time";
			// 
			// radioButton4
			// 
			this.radioButton4.Location = new System.Drawing.Point(10, 16);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new System.Drawing.Size(200, 22);
			this.radioButton4.TabIndex = 93;
			this.radioButton4.Text = "enter Normal Time";
			this.radioButton4.Click += new System.EventHandler(this.radioButton4_Click);
			// 
			// label31
			// 
			this.label31.Location = new System.Drawing.Point(10, 42);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(86, 16);
			this.label31.TabIndex = 94;
			this.label31.Text = "Week";
			// 
			// label32
			// 
			this.label32.Location = new System.Drawing.Point(100, 42);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(94, 16);
			this.label32.TabIndex = 95;
			this.label32.Text = "Day of week";
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point(200, 42);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(90, 16);
			this.label33.TabIndex = 96;
			this.label33.Text = "Month";
			// 
			// comboBoxNormalTime
			// 
			this.comboBoxNormalTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxNormalTime.Items.AddRange(new object[] {
														   "First",
														   "Last"});
			this.comboBoxNormalTime.Location = new System.Drawing.Point(10, 60);
			this.comboBoxNormalTime.Name = "comboBoxNormalTime";
			this.comboBoxNormalTime.Size = new System.Drawing.Size(84, 21);
			this.comboBoxNormalTime.TabIndex = 97;
			// 
			// comboBoxWinterDow
			// 
			this.comboBoxWinterDow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxWinterDow.Items.AddRange(new object[] {
														   "Any",
														   "Monday",
														   "Tuesday",
														   "Wednesday",
														   "Thursday",
														   "Friday",
														   "Saturday",
														   "Sunday"});
			this.comboBoxWinterDow.Location = new System.Drawing.Point(100, 60);
			this.comboBoxWinterDow.Name = "comboBoxWinterDow";
			this.comboBoxWinterDow.Size = new System.Drawing.Size(94, 21);
			this.comboBoxWinterDow.TabIndex = 98;
			// 
			// comboBoxWinterMonth
			// 
			this.comboBoxWinterMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxWinterMonth.Items.AddRange(new object[] {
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
			this.comboBoxWinterMonth.Location = new System.Drawing.Point(200, 60);
			this.comboBoxWinterMonth.Name = "comboBoxWinterMonth";
			this.comboBoxWinterMonth.Size = new System.Drawing.Size(90, 21);
			this.comboBoxWinterMonth.TabIndex = 99;
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(10, 92);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(280, 16);
			this.label34.TabIndex = 100;
			this.label34.Text = "In the meter: day, day of week, month";
			// 
			// textBoxWinterHour
			// 
			this.textBoxWinterHour.Location = new System.Drawing.Point(10, 110);
			this.textBoxWinterHour.Name = "textBoxWinterHour";
			this.textBoxWinterHour.ReadOnly = true;
			this.textBoxWinterHour.Size = new System.Drawing.Size(84, 20);
			this.textBoxWinterHour.TabIndex = 101;
			this.textBoxWinterHour.Text = "";
			// 
			// textBoxWinterDow
			// 
			this.textBoxWinterDow.Location = new System.Drawing.Point(100, 110);
			this.textBoxWinterDow.Name = "textBoxWinterDow";
			this.textBoxWinterDow.ReadOnly = true;
			this.textBoxWinterDow.Size = new System.Drawing.Size(94, 20);
			this.textBoxWinterDow.TabIndex = 102;
			this.textBoxWinterDow.Text = "";
			// 
			// textBoxWinterMonth
			// 
			this.textBoxWinterMonth.Location = new System.Drawing.Point(200, 110);
			this.textBoxWinterMonth.Name = "textBoxWinterMonth";
			this.textBoxWinterMonth.ReadOnly = true;
			this.textBoxWinterMonth.Size = new System.Drawing.Size(90, 20);
			this.textBoxWinterMonth.TabIndex = 103;
			this.textBoxWinterMonth.Text = "";
			// 
			// comboBoxWinterHour
			// 
			this.comboBoxWinterHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxWinterHour.Items.AddRange(new object[] {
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
														   "23",
														   "24",
														   "25",
														   "26",
														   "27",
														   "28",
														   "29",
														   "30",
														   "31"});
			this.comboBoxWinterHour.Location = new System.Drawing.Point(10, 130);
			this.comboBoxWinterHour.Name = "comboBoxWinterHour";
			this.comboBoxWinterHour.Visible = false;
			this.comboBoxWinterHour.Size = new System.Drawing.Size(84, 21);
			this.comboBoxWinterHour.TabIndex = 104;
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.comboBoxWinHour);
			this.groupBox9.Location = new System.Drawing.Point(692, 44);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.TabStop = false;
			this.groupBox9.Visible = false;
			this.groupBox9.Size = new System.Drawing.Size(66, 52);
			this.groupBox9.TabIndex = 105;
			this.groupBox9.Text = "Hour";
			// 
			// comboBoxWinHour
			// 
			this.comboBoxWinHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxWinHour.Items.AddRange(new object[] {
														   "00",
														   "01",
														   "02",
														   "03",
														   "04",
														   "05",
														   "06",
														   "07",
														   "08",
														   "09",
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
			this.comboBoxWinHour.Location = new System.Drawing.Point(8, 20);
			this.comboBoxWinHour.Name = "comboBoxWinHour";
			this.comboBoxWinHour.Size = new System.Drawing.Size(50, 21);
			this.comboBoxWinHour.TabIndex = 106;
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(8, 574);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(90, 26);
			this.button2.TabIndex = 107;
			this.button2.Text = "Open...";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(104, 574);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(90, 26);
			this.button1.TabIndex = 108;
			this.button1.Text = "Save...";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(686, 574);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(90, 26);
			this.buttonOK.TabIndex = 109;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// comboBox6
			// 
			this.comboBox6.Items.AddRange(new object[] {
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
														   "Confirmation of new password is failed "});
			this.comboBox6.Location = new System.Drawing.Point(300, 576);
			this.comboBox6.Name = "comboBox6";
			this.comboBox6.Visible = false;
			this.comboBox6.Size = new System.Drawing.Size(40, 21);
			this.comboBox6.TabIndex = 110;
			this.comboBox6.Text = "comboBox6";
			// 
			// ConfigurationForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(784, 608);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox7);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.groupBox10);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.comboBox6);
			this.Name = "ConfigurationForm";
			this.Text = "Configuration";
			this.AutoScroll = true;
			this.Load += new System.EventHandler(this.ConfigurationForm_Load);
			this.Closed += new System.EventHandler(this.ConfigurationForm_Closed);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
