/*
 * Before the dialog is shown, the caller must hand it the meter control through
 * SetTariffCommDevice. OK sends the typed text to the meter at address 254. A non-zero result
 * leaves the dialog open and shows a message, taken by position from the hidden combo box's item
 * list.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication2
{
	/// <summary>
	/// Password dialog: OK gives the password to the meter and closes only when it is accepted.
	/// </summary>
	public class PForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBox1;
		/// <summary>
		/// Null until SetTariffCommDevice runs, and button1_Click calls through it.
		/// </summary>
		private AxTariffComDevice.AxTariffCom axTariffCom2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PForm()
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
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(13, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(127, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "Password";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(13, 35);
			this.textBox1.MaxLength = 8;
			this.textBox1.Name = "textBox1";
			this.textBox1.PasswordChar = '*';
			this.textBox1.Size = new System.Drawing.Size(120, 20);
			this.textBox1.TabIndex = 1;
			this.textBox1.Text = "";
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
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(113, 90);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(87, 28);
			this.button2.TabIndex = 3;
			this.button2.Text = "Cancel";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(13, 62);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(200, 20);
			this.label2.TabIndex = 4;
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
			this.comboBox1.Location = new System.Drawing.Point(213, 35);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(27, 21);
			this.comboBox1.TabIndex = 5;
			this.comboBox1.Text = "comboBox1";
			this.comboBox1.Visible = false;
			// 
			// PForm
			// 
			this.AcceptButton = this.button1;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.button2;
			this.ClientSize = new System.Drawing.Size(253, 131);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PForm";
			this.Text = "Enter of  password";
			this.ResumeLayout(false);

		}
		#endregion

		public void SetTariffCommDevice(ref AxTariffComDevice.AxTariffCom tc)
		{
			axTariffCom2=tc;
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// The meter's password is 8 characters: a shorter one is padded with spaces, as
			// PSettingsForm does.
			string pw=textBox1.Text.PadRight(8);
			// Boxed as object because givePassword takes it by reference.
			object Address=254;

			if(axTariffCom2.givePassword(ref pw,ref Address)==0)
			{
				// Assigning DialogResult closes a form shown with ShowDialog.
				this.DialogResult=DialogResult.OK;
			}
			else
			{
				// The text is fetched by index, so adding or reordering combo box entries changes
				// which message appears here.
				label2.Text=comboBox1.Items[144].ToString();
			}
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			this.DialogResult=DialogResult.Cancel;
		}
	}
}
