/*
 * Runs one meter action, chosen by the number set before the dialog is shown, from its Load
 * handler, then shows the outcome in label2 and logs it. The caller must first set the device, the
 * action number and that action's data: tariff arrays for 1 and 2, the date array for 3, the
 * passwords for 5. Results go back through those shared arrays and through the dialog result,
 * which is OK only on success. Every message comes from the hidden comboBox1 by index, and each
 * log record is appended to ./etc/logfile.dat unless its first byte turns logging off.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace WindowsApplication2
{
	/// <summary>
	/// Modal dialog that runs one action on the meter when it is shown and shows its outcome:
	/// 1 read the switch program, 2 write it, 3 read the date/time, 5 change the password.
	/// </summary>
	public class InformationForm : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Button button1;
		private AxTariffComDevice.AxTariffCom axTariffCom2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		//----------------------------------------------------------------------
		private int ActionNumber=0;
		/// <summary>
		/// Null until SetTariffDataRef is called, so actions 1 and 2 fail with a null reference
		/// without it.
		/// </summary>
		private Array TariffData;
		private int[] Limit;
		private string[] Passwords;
		/// <summary>
		/// Action 3 puts the 12-character reading or "error" into element 0.
		/// </summary>
		private string[] DateStr;
		/// <summary>
		/// Set only by ShowResult, so an action number with no case leaves it false and OK closes
		/// the dialog as Cancel.
		/// </summary>
		private bool Success=false;

		public InformationForm()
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
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(13, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(300, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Command to meter";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(13, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(300, 40);
			this.label2.TabIndex = 1;
			this.label2.Text = "";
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
														   "Invalid meter date !!!"});
			this.comboBox1.Location = new System.Drawing.Point(200, 95);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(27, 21);
			this.comboBox1.TabIndex = 3;
			this.comboBox1.Text = "comboBox1";
			this.comboBox1.Visible = false;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(13, 90);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(87, 28);
			this.button1.TabIndex = 2;
			this.button1.Text = "OK";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// InformationForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(327, 131);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InformationForm";
			this.Text = "Information";
			this.Load += new System.EventHandler(this.InformationForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		public void SetTariffCommDevice(ref AxTariffComDevice.AxTariffCom tc)
		{
			axTariffCom2=tc;
		}

		public void SetActionNumber(int n)
		{
			ActionNumber=n;
		}

		/// <summary>
		/// data holds the switch program; limit[0] its length, limit[1] the outcome (0 success).
		/// Both arrays are the caller's own, so it sees what the action wrote into them.
		/// </summary>
		public void SetTariffDataRef(ref Array data, ref int[] limit)
		{
			TariffData=data;
			Limit=limit;
		}

		/// <summary>
		/// passwords holds the old password, the new one and its confirmation.
		/// </summary>
		public void SetPasswords(ref string[] passwords)
		{
			Passwords=passwords;
		}

		public void SetDateStr(ref string[] str)
		{
			DateStr=str;
		}

		/// <summary>
		/// The message-table text for a meter's answer code, or the action's own failure text.
		/// </summary>
		private string ErrorText(int code,int other)
		{
			// Any code other than -1 to -5 falls through to the caller's index. For example, a
			// read that returns -7 shows item 48, and so does one returning -3.
			switch(code)
			{
				case -1: return comboBox1.Items[44].ToString();
				case -2: return comboBox1.Items[46].ToString();
				case -3: return comboBox1.Items[48].ToString();
				case -4: return comboBox1.Items[67].ToString();
				case -5: return comboBox1.Items[144].ToString();
			}
			return comboBox1.Items[other].ToString();
		}

		private void ShowResult(bool ok,string text,string log)
		{
			Success=ok;
			label2.Text=text;
			// Only the password action logs the label text. The others log a fixed table entry
			// chosen by success or failure, such as 69 or 73 for a read.
			LogFileSaveString(axTariffCom2.MeterID.ToString(),DateTime.Now.ToString(),log);
		}

		private void InformationForm_Load(object sender, System.EventArgs e)
		{
			object Address=254;
			int Answer=0;

			switch(ActionNumber)
			{
				case 1:
					Array read=TariffData;
					// The device fills the length in by reference, so it starts from 0 rather than
					// from the caller's last value.
					Limit[0]=0;
					Answer=axTariffCom2.ReadIntervals(ref read,ref Limit[0],ref Address);
					// The device may hand back its own array; the caller only sees its own one.
					if(Answer==0 && Limit[0]>TariffData.Length)
					{
						// The copy is refused rather than cut short. For example, with a
						// 300-element TariffData and a reported length of 310, the answer becomes
						// -3 and nothing is copied.
						Answer=-3;
					}
					if(Answer==0 && read!=TariffData)
					{
						Array.Copy(read,TariffData,Limit[0]);
					}
					// Element 1 carries the answer code back to the caller, with 0 meaning
					// success.
					Limit[1]=Answer;
					ShowResult(Answer==0,Answer==0 ? comboBox1.Items[51].ToString() : ErrorText(Answer,48),comboBox1.Items[Answer==0 ? 69 : 73].ToString());
					break;
				case 2:
					// The device gets a copy of the length, so Limit[0] keeps the value the caller
					// set.
					int len=Limit[0];
					Answer=axTariffCom2.SetIntervals(ref TariffData,ref len,ref Address);
					Limit[1]=Answer;
					ShowResult(Answer==0,Answer==0 ? comboBox1.Items[50].ToString() : ErrorText(Answer,49),comboBox1.Items[Answer==0 ? 70 : 74].ToString());
					break;
				case 3:
					string s=axTariffCom2.readDateTime();
					// A reading is ddMMyyHHmmss; anything else is the meter's error code.
					if(s==null || s.Length!=12)
					{
						int code;
						// For example, "-1" gives -1 and item 44, while "5", "abc" or null give -2
						// and item 46.
						Answer=(s!=null && int.TryParse(s,out code) && code<0) ? code : -2;
					}
					DateStr[0]=Answer==0 ? s : "error";
					ShowResult(Answer==0,Answer==0 ? comboBox1.Items[58].ToString() : ErrorText(Answer,52),comboBox1.Items[Answer==0 ? 71 : 75].ToString());
					break;
				case 5:
					string text;
					// A mismatched confirmation stops before any device call. Its -6 is not an
					// ErrorText code, so the text is set directly.
					if(Passwords[1]!=Passwords[2])
					{
						text=comboBox1.Items[145].ToString();
						Answer=-6;
					}
					else
					{
						// The new password is sent only after the old one is accepted. A rejected
						// old password keeps the device's code for the message.
						Answer=axTariffCom2.givePassword(ref Passwords[0],ref Address);
						if(Answer==0)
						{
							Answer=axTariffCom2.ChangePassword(ref Passwords[1],ref Address);
						}
						text=Answer==0 ? comboBox1.Items[142].ToString() : ErrorText(Answer,144);
					}
					ShowResult(Answer==0,text,text);
					break;
			}
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			if(Success)
			{
				this.DialogResult=DialogResult.OK;
			}
			else
			{
				this.DialogResult=DialogResult.Cancel;
			}
		}

		#region Logging_features
		private bool LoggingCheck()
		{
			// Only a first byte of 0 turns logging off; a missing file keeps it on.
			System.String path = "./etc/logfile.dat";

			// With no file, logging counts as on; with a file, only its first byte is read.
			if(System.IO.File.Exists(path))
			{
				FileStream fs1 = new FileStream(path, FileMode.Open, FileAccess.Read);
				BinaryReader r1 = new BinaryReader(fs1);
				byte logging_status = r1.ReadByte();
				r1.Close();
				fs1.Close();
				if (logging_status ==0)
					return false;
				else
					return true;
			}
			else
				return true;
		}

		private void LogFileSaveString(string serial, string date, string msg)
		{
			// Records are three length-prefixed strings after the logging byte; a new file
			// starts with byte 1 (logging on).
			System.String path = "./etc/logfile.dat";

			if(System.IO.File.Exists(path))
			{
				// An existing file is appended to only while its logging byte is nonzero.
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
		#endregion
	}
}
