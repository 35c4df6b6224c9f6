/*
 * Reads the meter's date and time or writes a new one. A read opens an InformationForm dialog that
 * fills a shared string array, and the result is shown in textBox1 and dateTimePicker1. A write
 * builds a twelve-character time-then-date string from the calendar-filled text boxes and the time
 * picker, sends it through axTariffCom2.SetDateTime, and then reads the meter back. The owner must
 * call SetTariffCommDevice and SetMainMenuItem before showing the form; Load disables that menu
 * item and Closed enables it again. The hidden comboBox2 is used as a table of message strings
 * looked up by index, and comboBox1 supplies month names.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using MeterControlLibrary;
using Language;
using MeterIO;

namespace WindowsApplication2
{
	/// <summary>
	/// Form for reading and setting the meter's date and time.
	/// </summary>
	public class DateTimeForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButton1;
	
		private System.Windows.Forms.RadioButton radioButton5;
		public System.Windows.Forms.Button button1;
		private System.Windows.Forms.MonthCalendar monthCalendar1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.TextBox textBox5;
		/// <summary>
		/// Holds the device object passed in by SetTariffCommDevice and must be set before Apply is
		/// pressed, since both branches of button1_Click use it.
		/// </summary>
		private AxTariffComDevice.AxTariffCom axTariffCom2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		//----------------------------------------------------------------------
		private MenuItem mi=new MenuItem();//пункт меню главного окна (нужно деактивировать во время показа вторичного окна)
		//----------------------------------------------------------------------
		private byte[] NewButtonClick=new byte[2];
		public DateTimeForm()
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
			this.radioButton5 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.button1 = new System.Windows.Forms.Button();
			this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.textBox5 = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButton5);
			this.groupBox1.Controls.Add(this.radioButton1);
			this.groupBox1.Location = new System.Drawing.Point(13, 21);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(220, 90);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Date/Time Actions";
			// 
			// radioButton5
			// 
			this.radioButton5.Location = new System.Drawing.Point(20, 55);
			this.radioButton5.Name = "radioButton5";
			this.radioButton5.Size = new System.Drawing.Size(167, 21);
			this.radioButton5.TabIndex = 6;
			this.radioButton5.Text = "Set date and time";
			// 
			// radioButton1
			// 
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(20, 28);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(160, 14);
			this.radioButton1.TabIndex = 2;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "Get date and time";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(20, 118);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(113, 28);
			this.button1.TabIndex = 8;
			this.button1.Text = "Apply to meter";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// monthCalendar1
			// 
			this.monthCalendar1.Location = new System.Drawing.Point(433, 90);
			this.monthCalendar1.Name = "monthCalendar1";
			this.monthCalendar1.TabIndex = 9;
			this.monthCalendar1.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateChanged);
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(20, 243);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(120, 20);
			this.textBox1.TabIndex = 11;
			this.textBox1.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(20, 215);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(83, 20);
			this.label3.TabIndex = 12;
			this.label3.Text = "Info";
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dateTimePicker1.Location = new System.Drawing.Point(580, 42);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.ShowUpDown = true;
			this.dateTimePicker1.Size = new System.Drawing.Size(100, 20);
			this.dateTimePicker1.TabIndex = 16;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(247, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(83, 20);
			this.label1.TabIndex = 17;
			this.label1.Text = "Day";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(353, 14);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(84, 20);
			this.label2.TabIndex = 18;
			this.label2.Text = "Month";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(480, 14);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(83, 20);
			this.label4.TabIndex = 19;
			this.label4.Text = "Year";
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(247, 42);
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.textBox2.Size = new System.Drawing.Size(80, 20);
			this.textBox2.TabIndex = 20;
			this.textBox2.Text = "";
			// 
			// textBox4
			// 
			this.textBox4.Location = new System.Drawing.Point(480, 42);
			this.textBox4.Name = "textBox4";
			this.textBox4.ReadOnly = true;
			this.textBox4.Size = new System.Drawing.Size(80, 20);
			this.textBox4.TabIndex = 22;
			this.textBox4.Text = "";
			// 
			// comboBox1
			// 
			this.comboBox1.Items.AddRange(new object[] {
														   "January",
														   "Febrary",
														   "March",
														   "April",
														   "May",
														   "June",
														   "July",
														   "August",
														   "September",
														   "Octember",
														   "November",
														   "December"});
			this.comboBox1.Location = new System.Drawing.Point(300, 132);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(120, 21);
			this.comboBox1.TabIndex = 23;
			this.comboBox1.Visible = false;
			// 
			// textBox3
			// 
			this.textBox3.Location = new System.Drawing.Point(347, 90);
			this.textBox3.Name = "textBox3";
			this.textBox3.ReadOnly = true;
			this.textBox3.Size = new System.Drawing.Size(66, 20);
			this.textBox3.TabIndex = 24;
			this.textBox3.Text = "";
			// 
			// comboBox2
			// 
			this.comboBox2.Items.AddRange(new object[] {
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
			this.comboBox2.Location = new System.Drawing.Point(283, 205);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(127, 21);
			this.comboBox2.TabIndex = 27;
			this.comboBox2.Text = "comboBox2";
			this.comboBox2.Visible = false;
			// 
			// textBox5
			// 
			this.textBox5.Location = new System.Drawing.Point(340, 42);
			this.textBox5.Name = "textBox5";
			this.textBox5.ReadOnly = true;
			this.textBox5.Size = new System.Drawing.Size(120, 20);
			this.textBox5.TabIndex = 28;
			this.textBox5.Text = "";
			// 
			// DateTimeForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(693, 429);
			this.Controls.Add(this.textBox5);
			this.Controls.Add(this.comboBox2);
			this.Controls.Add(this.textBox3);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.textBox4);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dateTimePicker1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.monthCalendar1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.button1);
			this.Name = "DateTimeForm";
			this.Text = "Date/Time Settings";
			this.AutoScroll = true;
			this.Load += new System.EventHandler(this.DateTimeForm_Load);
			this.Closed += new System.EventHandler(this.DateTimeForm_Closed);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/*
		 * метод получает объект tc в котором содержится вся инфо о счетчике (он в главном окне)
		 * объект передается по ссылке
		 * */
		public void SetTariffCommDevice(ref AxTariffComDevice.AxTariffCom tc)
		{
			// Stores the caller's object itself, so meter calls from this form and from
			// InformationForm go through the same device the main window uses.
			axTariffCom2=tc;
			
		}//конец метода
		/*
		 * метод получает ссылку на массив NewButtonClick
		 * */
		public void SetNewButtonClick(ref byte[] val)
		{
			// Replaces the two-byte array from the field initializer with the caller's array, so
			// the write in CopyNewButtonClick is seen by the caller.
			NewButtonClick=val;
			
		}//конец метода
		/*
		 * метод обнуляет первый элемент массива NewButtonClick
		 * */
		public void CopyNewButtonClick()
		{
			NewButtonClick[0]=0;
			
		}//конец метода
		//--------------------------------------------------------------
		/*
		 * метод получает ссылку на пункт меню главного меню
		 * в этом окне этим пунктом деактивируем на период существования этого окна чтобы не было ожидания в главном окне
		 * */
		public void SetMainMenuItem(ref MenuItem m)
		{
			// Replaces the placeholder MenuItem; without this call, Load and Closed toggle an item
			// that belongs to no menu.
			mi=m;
			
		}//конец метода
		//-------------------------------------------------------------
		/*
		 * метод деактивирует пункт главного меню на время показа данного можна
		 * */
		private void DisableMainMenuItem()
		{
			mi.Enabled=false;
			
		}
		//----------------------------------------------------------------
		/*
		 * метод активирует пункт главного меню когда закрэтся текущее окно
		 * */
		private void EnableMainMenuItem()
		{
			mi.Enabled=true;
		}
		/**
			* Перевірка чи увімкнено запис у логфайл
			*/
		private bool LoggingCheck()
		{
			
			// Logging counts as on unless the file exists and its first byte is 0: a missing file,
			// a 1 or any other value all return true. An empty file makes ReadByte throw
			// EndOfStreamException, which is not caught here.
			if(File.Exists("./etc/logfile.dat"))
			{
				FileStream fs = new FileStream("./etc/logfile.dat",FileMode.Open,FileAccess.Read);
				
				BinaryReader reader=new BinaryReader(fs);
				
				byte LoggingMode=reader.ReadByte();
				
				reader.Close();
				
				fs.Close();
				if(LoggingMode==1)
				{
					return true;
				}
				else if(LoggingMode==0)
				{
					return false;
				}
				else
				{
					return true;
				}
				
			}
			else
			{
				return true;
			}

		}
		/**
			* Метод предназначен для записи в лог-файл.
			*/
		private void LogFileSaveString(string serial,string date,string msg)
		{
			
			FileStream fs;
			
			//если файл существует то он открывается в бинарном виде, на запись
			if(File.Exists("./etc/logfile.dat"))
			{
				// The mode byte sits only at the start of the file, so records are appended after
				// it and never change it.
				if(!LoggingCheck())
				{
					return;
				}
				
				// Each record is three length-prefixed strings written by BinaryWriter: serial,
				// date and message.
				fs = new FileStream("./etc/logfile.dat",FileMode.Append,FileAccess.Write);
				
				
				
				BinaryWriter writer=new BinaryWriter(fs);
				
				//Write records at the end of file
				writer.Write(serial);
				
				writer.Write(date);
				
				writer.Write(msg);
				
				writer.Close();
				
				fs.Close();
				
			}//если не сущ-ет то создается этот файл и помечается как файл в двоичном формате
			else
			{
				
				// A new file starts with mode byte 1, so LoggingCheck reports logging on until
				// that byte is changed to 0.
				fs = new FileStream("./etc/logfile.dat",FileMode.Create,FileAccess.Write);
				
				BinaryWriter writer=new BinaryWriter(fs);
				
				byte mode=1;
				
				//Write mode
				writer.Write(mode);
				
				writer.Write(serial);
				
				writer.Write(date);
				
				writer.Write(msg);
				
				writer.Close();
				
				fs.Close();
				
			}
		}//end method

		/*
		 * метод загружает из файла settings.txt  название языка на котором должен функционировать данный клас
		 */
		public string GetCurrentLanguage()
		{
			int i;

			string[] lines;

			i=0;

			lines=new string[256];

			try
			{
				// The file must contain a line reading exactly "???" within its first 256 lines;
				// otherwise the index runs past the array and an IndexOutOfRangeException escapes,
				// because only FileNotFoundException is caught.
				StreamReader sr = File.OpenText("settings.txt");

				string lineStr = null;

				while(lineStr != "???")
				{
					lineStr = sr.ReadLine();

					lines[i] = lineStr;

					i++;
				}

				sr.Close();

				// Returns the second line, so a file with lines "x", "ENGLISH", "???" yields
				// "ENGLISH". A missing file yields "", which matches no language in button1_Click.
				return lines[1];
			}
			catch(FileNotFoundException)
			{
				return "";
			}

		}//конец метода
		//--------------------------------------------------------------------------
		private void button1_Click(object sender, System.EventArgs e)
		{
			if(radioButton1.Checked == true)
			{
				// Passed by ref to InFrm.SetDateStr; the dialog leaves the reading or the marker
				// "error" in element 0.
				string[] strResult=new string[3]{"","",""};
				string Res="";
		
			    /*---------------------------------------------------------------------*/
				InformationForm InFrm=new InformationForm();
				
				try
				{
					// Each test rereads settings.txt. An unrecognised language leaves InFrm with
					// its designer text.
					if(GetCurrentLanguage()=="ENGLISH")
					{
						
						CLanguage LangEn=new CLanguage(Language.Languages.English);
						LangEn.currentLanguage=Language.Languages.English;
						LangEn.Load(InFrm);
					
					}
					
					if(GetCurrentLanguage()=="RUSSIAN")
					{
						
                        CLanguage LangRu=new CLanguage(Language.Languages.Russian);
			
						LangRu.currentLanguage=Language.Languages.Russian;
			
						LangRu.Load(InFrm);
					}
					
					
					if(GetCurrentLanguage()=="SWEDISH")
					{
						
						CLanguage LangSw=new CLanguage(Language.Languages.Swedish);
						LangSw.currentLanguage=Language.Languages.Swedish;
						LangSw.Load(InFrm);	
					
					}
						
					
					// Sets the dialog caption to the "Reading date/time from meter" message.
					InFrm.label1.Text=comboBox2.Items[71].ToString();	
				}
				catch(FileNotFoundException f)
				{
					MessageBox.Show(this,f.Message);
				}

                /*----------------------------------------------------------------------*/

                
				InFrm.SetTariffCommDevice(ref axTariffCom2);
				
				InFrm.SetActionNumber(3);
				
				InFrm.SetDateStr(ref strResult);



				// ShowDialog blocks until the dialog closes, so strResult holds its final value
				// afterward.
				InFrm.ShowDialog();
				InFrm.Dispose();

				// DialogResult is still readable after Dispose; a cancelled dialog leaves the form
				// unchanged.
				if(InFrm.DialogResult==DialogResult.Cancel)
				{
					return;
				}

				if(strResult[0]!="error")
				{
					Res=strResult[0];
				}
				else
				{
					return;
				}
		
				
				// A reading that is not twelve characters, or whose fields are out of range, makes
				// ParseExact throw FormatException, and nothing here catches it.
				int rr=0;
		
				string date1 = "";
		
		
				// Inserts "/" after the 2nd and 4th characters, a space after the 6th and ":" after
				// the 8th and 10th, so a twelve-character reading "abcdefghijkl" becomes
				// "ab/cd/ef gh:ij:kl".
				for(rr=0;rr<Res.Length;rr++)
				{
					date1 = date1+Res[rr];
					if(rr==1)
					{
						date1+="/";
					}
	
					if(rr==3)
					{
						date1+="/";
					}
		
					if(rr==5)
					{
						date1+=" ";
					}

					if(rr==7 || rr==9)
					{
						date1+=":";
					}
				}
				
				// The reading is day, month, two-digit year, whatever the current culture.
				DateTime dt=System.DateTime.ParseExact(date1,"dd/MM/yy HH:mm:ss",System.Globalization.CultureInfo.InvariantCulture);
				
				// The picker shows only the time, but Value keeps the full date read from the
				// meter.
				dateTimePicker1.Value=dt;
				
				textBox1.Clear();
				
				// Shows the formatted reading, for example "15/03/21 10:04:05".
				textBox1.Text=date1;

                return;
				
				
			}

			if(radioButton5.Checked == true)
			{
                // These read-only boxes are filled only by monthCalendar1_DateChanged while write
                // mode is selected, so a date picked in read mode leaves them empty and produces
                // the "fill out all fields" message.
                if((textBox2.Text=="")||(textBox3.Text=="")||(textBox4.Text=="")||(textBox5.Text==""))
				{
					MessageBox.Show(comboBox2.Items[53].ToString());

					return;
				}
				
				
				string SetDate="";
				
				string SetTime="";
				
				//day
				if(Convert.ToByte(textBox2.Text)<10)
				{
					SetDate=SetDate+"0"+textBox2.Text;
				}
				else
				{
					SetDate=SetDate+textBox2.Text;
				}
				//month
				if(Convert.ToByte(textBox3.Text)<10)
				{
					SetDate=SetDate+"0"+textBox3.Text;
				}
				else
				{
					SetDate=SetDate+textBox3.Text;
				}
				//year
				int iYear=0;
				iYear=Convert.ToInt32(textBox4.Text);
				// Keeps the last two digits of the year: 2024 gives 24 and 1999 gives 99, then
				// 2005 is padded to "05".
				if(iYear>=2000)
				{
					iYear=iYear-2000;
				}
				else
				{
					iYear=iYear%100;
				}
				if(iYear<10)
				{
					SetDate=SetDate+"0"+iYear.ToString();
				}
				else
				{
					SetDate=SetDate+iYear.ToString();
				}

				//time
				DateTime dt=dateTimePicker1.Value;
				
				//hour
				if(dt.Hour <10)
				{
					SetTime=SetTime+"0"+dt.Hour.ToString();
				}
				else
				{
					SetTime=SetTime+dt.Hour.ToString();
				}

				//minute
				if(dt.Minute<10)
				{
					SetTime=SetTime+"0"+dt.Minute.ToString();
				}
				else
				{
					SetTime=SetTime+dt.Minute.ToString();
				}
				
				//second
				if(dt.Second<10)
				{
					SetTime=SetTime+"0"+dt.Second.ToString();
				}
				else
				{
					SetTime=SetTime+dt.Second.ToString();
				}

				object Address=254;

				int Answer=0;

				// The time comes first, then the date, the reverse of the order read back:
				// 10:04:05 on 7 March 2024 gives "100405070324".
				string sDateTime=SetTime+SetDate;

				try
				{
				
				Answer=axTariffCom2.SetDateTime(ref sDateTime,ref Address); 

				// Answer 0 shows the success message, and -1, -2 and -3 show the "No valid
				// response" message and stop. Any other value shows nothing and falls through to
				// the readback.
				if(Answer==0)
				{ 
				    MessageBox.Show(comboBox2.Items[55].ToString());
				}

				if(Answer==-1)
				{
					MessageBox.Show(comboBox2.Items[47].ToString());

					return;
				}

				if(Answer==-2)
				{
					MessageBox.Show(comboBox2.Items[47].ToString());

					return;
				}

				if(Answer==-3)
				{
					MessageBox.Show(comboBox2.Items[47].ToString());

					return;
				}
				
			    }
				catch(Exception) 
				{
					// An exception from SetDateTime is logged with the meter ID, the picker value
					// and the write-error message, then shown, and the readback is skipped.
					LogFileSaveString(axTariffCom2.MeterID.ToString(),dateTimePicker1.Value.ToString(),comboBox2.Items[76].ToString());
					MessageBox.Show(comboBox2.Items[76].ToString());
					return;
				}//конец блока
					
				// Switches to read mode and calls this handler again to read the meter's clock
				// back and display it, then restores write mode. The handler ignores its sender
				// and arguments, so passing null is accepted.
				radioButton1.Checked=true;

				radioButton5.Checked=false;

				button1_Click(this,null);


				radioButton1.Checked=false;

				radioButton5.Checked=true;
				
			}
			
		}//end the method

		private void monthCalendar1_DateChanged(object sender, System.Windows.Forms.DateRangeEventArgs e)
		{
			// The calendar fills the boxes only in write mode.
			if(radioButton5.Checked==true)
			{
				DateTime dd;
				
			    dd=monthCalendar1.SelectionStart;
				
				textBox2.Clear();
				
				textBox4.Clear();
				
				textBox3.Clear();
                
				textBox5.Clear();

				//day
				textBox2.Text=dd.Day.ToString();
				
				//month
				textBox3.Text=dd.Month.ToString();
				
				// Month names are stored from index 0, so March (3) reads index 2.
				textBox5.Text=comboBox1.Items[dd.Month-1].ToString();
				
				//year
				textBox4.Text=dd.Year.ToString();

			}//конец блока
		}//конец метода

		//--------------------------------------------------------------
		/*
		 * функция деактивирует пункт главного меню при показе текущего окна
		 * функция автоматически вызываеться при показе окна
		 */
		private void DateTimeForm_Load(object sender, System.EventArgs e)
		{

			// Disabling the item while the form is open, and enabling it again in Closed, stops
			// the main window from opening a second copy.
			DisableMainMenuItem();
		}
		//----------------------------------------------------------------
		/*
		 * функция активирует пункт главного меню при закрытии текущего окна
		 * функция автоматически вызываеться при закрытии окна
		 */
		private void DateTimeForm_Closed(object sender, System.EventArgs e)
		{
			
			EnableMainMenuItem();

		}
		//--------------------------------
		

	}
}
