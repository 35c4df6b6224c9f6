/*
 * Collects the old password, a new password and its confirmation, pads each to eight characters
 * and passes them, with the tariff communication device and action number 5, to an InformationForm
 * shown as a modal dialog. SetTariffCommDevice has to be called before OK is pressed, because the
 * stored device is what gets handed on. User messages come from the hidden comboBox6, looked up by
 * item index. Both classes read settings.txt line by line up to a "???" line: index 1 holds the
 * language and index 5 the COM port. The logging helpers keep a binary file whose first byte is an
 * on/off flag.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Principal;
using System.IO;

namespace WindowsApplication2
{
	/// <summary>
	/// Summary description for PSettingsForm.
	/// </summary>
	public class PSettingsForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Button button1;
		/// <summary>
		/// Hidden message table read by position, so inserting or reordering items shifts every
		/// index used in code: item 53 is "You must fill out all fields !" and item 68 is "Writing
		/// to meter ! ".
		/// </summary>
		private System.Windows.Forms.ComboBox comboBox6;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;

		/// <summary>
		/// Stays null until SetTariffCommDevice assigns it, and is later passed by reference to
		/// InformationForm.
		/// </summary>
		private AxTariffComDevice.AxTariffCom axTariffCom2;
		private string str2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PSettingsForm()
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.comboBox6 = new System.Windows.Forms.ComboBox();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.button2 = new System.Windows.Forms.Button();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(13, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(127, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "Old  Password";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(13, 62);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(127, 20);
			this.label2.TabIndex = 1;
			this.label2.Text = "New Password";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(13, 35);
			this.textBox1.MaxLength = 8;
			this.textBox1.Name = "textBox1";
			this.textBox1.PasswordChar = '*';
			this.textBox1.Size = new System.Drawing.Size(120, 20);
			this.textBox1.TabIndex = 2;
			this.textBox1.Text = "";
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(13, 83);
			this.textBox2.MaxLength = 8;
			this.textBox2.Name = "textBox2";
			this.textBox2.PasswordChar = '*';
			this.textBox2.Size = new System.Drawing.Size(120, 20);
			this.textBox2.TabIndex = 3;
			this.textBox2.Text = "";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(13, 166);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(87, 35);
			this.button1.TabIndex = 5;
			this.button1.Text = "OK";
			this.button1.Click += new System.EventHandler(this.button1_Click);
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
			this.comboBox6.Location = new System.Drawing.Point(213, 111);
			this.comboBox6.Name = "comboBox6";
			this.comboBox6.Size = new System.Drawing.Size(27, 21);
			this.comboBox6.TabIndex = 53;
			this.comboBox6.Text = "comboBox6";
			this.comboBox6.Visible = false;
			// 
			// textBox3
			// 
			this.textBox3.Location = new System.Drawing.Point(13, 132);
			this.textBox3.MaxLength = 8;
			this.textBox3.Name = "textBox3";
			this.textBox3.PasswordChar = '*';
			this.textBox3.Size = new System.Drawing.Size(120, 20);
			this.textBox3.TabIndex = 4;
			this.textBox3.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(13, 111);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(194, 20);
			this.label3.TabIndex = 54;
			this.label3.Text = "Confirmation of  the New  Password";
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(113, 166);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(87, 35);
			this.button2.TabIndex = 6;
			this.button2.Text = "Cancel";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.Location = new System.Drawing.Point(167, 35);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.Size = new System.Drawing.Size(26, 20);
			this.dateTimePicker1.TabIndex = 57;
			this.dateTimePicker1.Visible = false;
			// 
			// PSettingsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(253, 214);
			this.Controls.Add(this.dateTimePicker1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.textBox3);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.comboBox6);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PSettingsForm";
			this.Text = "Password settings";
			this.Load += new System.EventHandler(this.PSettingsForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Keeps a reference to the caller's control, so this form and the caller share one device
		/// object.
		/// </summary>
		public void SetTariffCommDevice(ref AxTariffComDevice.AxTariffCom tc)
		{
			axTariffCom2= tc;
		}

		public void SetString(ref string str)
		{
			str2= str;
		}
		private void GetString(ref string str)
		{

		}


		private void PSettingsForm_Load(object sender, System.EventArgs e)
		{

		}

		#region Logging_features
		/// <summary>
		/// Only a first byte of 0 disables logging; a missing file, a byte of 1 or any other value
		/// such as 2 counts as enabled.
		/// </summary>
		private bool LoggingCheck()
		{
			// If log file is exists return true else return false
			System.String path = "./etc/logfile.dat";

			if(System.IO.File.Exists(path))
			{
				FileStream fs1 = new FileStream(path, FileMode.Open, FileAccess.Read);
				BinaryReader r1 = new BinaryReader(fs1);
				byte logging_status = r1.ReadByte();
				r1.Close();
				fs1.Close();
				if (logging_status == 1)
					return true;
				else if (logging_status ==0)
					return false;
				else
					return true;

			}
			else
				return true;

		}


		/// <summary>
		/// An existing file is appended to only while LoggingCheck allows it, and a new file gets
		/// the status byte 1 before the first record, so LoggingCheck can read the flag back.
		/// BinaryWriter stores each string with a length prefix.
		/// </summary>
		private void LogFileSaveString(string serial, string date, string msg)
		{
			// If log file is exists, open it and write to it
			// Else create new file and also write to it
			System.String path = "./etc/logfile.dat";

			if(System.IO.File.Exists(path))
			{
				if(!LoggingCheck())
					return;

				FileStream fs2 = new FileStream(path, FileMode.Append, FileAccess.Write);
				BinaryWriter w2 = new BinaryWriter(fs2);
				w2.Write(serial);
				w2.Write(date);
				w2.Write(msg);
				w2.Close();
				fs2.Close();
			}
			else
			{
				FileStream fs2 = new FileStream(path, FileMode.Create, FileAccess.Write);
				BinaryWriter w2 = new BinaryWriter(fs2);
				byte logging_status = 1;
				w2.Write (logging_status);
				w2.Write(serial);
				w2.Write(date);
				w2.Write(msg);
				w2.Close();
				fs2.Close();

			}

		}

		public string GetCurrentLanguage()
		{
			// Return current language
			int i= 0;
			string[] lines = new string[256];
			try
			{
				// Create an instance of StreamReader to read from a file.
				// The using statement also closes the StreamReader.
				using (StreamReader sr = File.OpenText("settings.txt"))
				{
					String lineStr = null;
					// Reads into a fixed array of 256 slots until a line equals "???", then
					// returns the second line, so the language must be on line index 1. Only
					// FileNotFoundException is turned into ""; other IO errors propagate.
					while (lineStr != "???")
					{
						lineStr = sr.ReadLine();
						lines[i] = lineStr;
						i++;

					}
					sr.Close();
					return lines[1];
				}
			}
			catch (FileNotFoundException)
			{
				return "";
			}

		}
		#endregion

		private void button1_Click(object sender, System.EventArgs e)
		{
			string[] buffer = new string[3];

			buffer[0] = textBox1.Text;
			buffer[1] = textBox2.Text;
			buffer[2] = textBox3.Text;

			// The check runs on the raw text, so a field containing only spaces passes.
			if (textBox1.Text == "" || textBox2.Text ==  "" || textBox3.Text == "")
			{
				MessageBox.Show(comboBox6.Items[53].ToString()); // You must fill out all fields !
				return;
			}

			// MaxLength of 8 caps the input, and right-padding with spaces brings each value to
			// exactly eight characters: "abc" becomes "abc" followed by five spaces.
			if (textBox1.Text.Length < 8)
			{
				buffer[0] = textBox1.Text;
				for (int i = textBox1.Text.Length; i < 8; i++ )
					buffer[0] = buffer[0] +  " ";
			}

			if (textBox2.Text.Length < 8)
			{
				buffer[1] = textBox2.Text;
				for (int i = textBox2.Text.Length; i < 8; i++ )
					buffer[1] = buffer[1] +  " ";
			}
			if (textBox3.Text.Length < 8)
			{
				buffer[2] = textBox3.Text;
				for (int i = textBox3.Text.Length; i < 8; i++ )
					buffer[2] = buffer[2] +  " ";
			}

			InformationForm f2 = new InformationForm();

			//load form bases on selected language
			if(GetCurrentLanguage()== "ENGLISH")
			{
				Language.CLanguage CL = new Language.CLanguage(Language.Languages.English);
				CL.currentLanguage= Language.Languages.English;
				CL.Load(f2);
			}
			if(GetCurrentLanguage()== "RUSSIAN")
			{
				Language.CLanguage CL = new Language.CLanguage(Language.Languages.Russian);
				CL.currentLanguage = Language.Languages.Russian;
				CL.Load(f2);
			}
			if(GetCurrentLanguage()== "SWEDISH")
			{
				Language.CLanguage CL = new Language.CLanguage(Language.Languages.Swedish);
				CL.currentLanguage = Language.Languages.Swedish;
				CL.Load(f2);
			}


            f2.label1.Text = comboBox6.Items[68].ToString(); //Command to meter

			// Device, passwords and action number are all set before ShowDialog, since the dialog
			// acts on them while it is open.
			f2.SetTariffCommDevice(ref axTariffCom2);
			f2.SetPasswords(ref buffer);
			f2.SetActionNumber(5); // Command for chaning Password

			f2.ShowDialog();
			// This form closes only when the dialog returns OK, so after a failure the user can
			// retry with the fields still filled; f2 is disposed either way.
			if (f2.DialogResult == DialogResult.OK)
				this.Close();
			f2.Dispose();

		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{

		}
	}
	#region dotNETSpecificClasses (UtilityFunctions)

	/// <summary>
	/// Holds helpers that read and rewrite the COM port entry in settings.txt.
	/// </summary>
	public class UtilityFunctionClass
	{
		//UtilityFunction class constructor
		public UtilityFunctionClass(){}

		#region General_Application_Settings
		/// <summary>
		/// Same read loop as GetCurrentLanguage, but returns line index 5.
		/// </summary>
		public string GetCurrentCOMPort()
		{
			// Return current COM port
			int i= 0;
			string[] lines = new string[256];
			try
			{
				// Create an instance of StreamReader to read from a file.
				// The using statement also closes the StreamReader.
				using (StreamReader sr = File.OpenText("settings.txt"))
				{
					String lineStr = null;
					while (lineStr != "???")
					{
						lineStr = sr.ReadLine();
						lines[i] = lineStr;
						i++;

					}
					sr.Close();
					return lines[5];
				}
			}
			catch (FileNotFoundException)
			{
				return "";
			}

		}

		/// <summary>
		/// Reads every line through "???", replaces index 5 with str, then recreates the file and
		/// writes back i lines, the "???" marker included. Only a missing file yields false, after
		/// a message box.
		/// </summary>
		public bool SetCurrentCOMPort(string str)
		{
			int i= 0;
			int j = 0;
			string[] lines = new string[256];
			try
			{
				using (StreamReader sr = File.OpenText("settings.txt"))
				{

					String lineStr = null;
					while (lineStr != "???")
					{
						lineStr = sr.ReadLine();
						lines[i] = lineStr;
						i++;
					}
					sr.Close();
					lines[5]= str;
					FileInfo f = new FileInfo("settings.txt");
					StreamWriter writer1=f.CreateText();
					for (j=0;j<i; j++)
						writer1.WriteLine(lines[j]);
					writer1.Close();
					return true;
				}
			}
			catch (FileNotFoundException)
			{
				MessageBox.Show("Error while safe COM port number");
				return false;
			}
		}



		#endregion



	}
	#endregion
}
