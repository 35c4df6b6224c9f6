/*
 * Shows a binary activity log, ./etc/logfile.dat, in a read-only grid and lets the user clear it
 * or switch logging on and off. The file starts with one flag byte (0 means logging is off; a
 * missing file or any other value counts as on), followed by records of three length-prefixed
 * strings: meter id, date and message. On load, MakeLogTable builds the columns of MyInfoTable and
 * binds it to the grid, LoggingCheck sets the checkbox from the flag, and LogFileOpen reads each
 * record into the table. Column names and state-change messages are taken by index from
 * comboBox1's items, so the order of those items must stay fixed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication2{
using System.Data;
using System.IO;



public class LogFileForm : System.Windows.Forms.Form
{

    
		/// <summary>
		/// Never made visible; its item list serves as a string table. Items 77, 78 and 79 name the
		/// three text columns, and items 80 and 81 are the messages recorded when logging is turned
		/// on or off, so inserting or removing any earlier item shifts all of these.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGrid logGrid1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.ComponentModel.Container components = null;
        public System.Data.DataTable MyInfoTable = new System.Data.DataTable("Info");

        /// <summary>
        /// Starts as a placeholder item so LogFileForm_Closed can enable it even if SetMainMenuItem
        /// was never called.
        /// </summary>
        private MenuItem MI = new System.Windows.Forms.MenuItem();
        public LogFileForm()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
                if(components != null)
                    components.Dispose();
            base.Dispose( disposing );
        }


        private void InitializeComponent()
        {
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.logGrid1 = new System.Windows.Forms.DataGrid();
            this.button2 = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.logGrid1)).BeginInit();
            this.SuspendLayout();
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
                                                           "Wrong password"});
            this.comboBox1.Location = new System.Drawing.Point(352, 336);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(128, 24);
            this.comboBox1.TabIndex = 27;
            this.comboBox1.Text = "comboBox1";
            this.comboBox1.Visible = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(24, 336);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(184, 24);
            this.button1.TabIndex = 28;
            this.button1.Text = "Clear logfile";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // logGrid1
            // 
            this.logGrid1.DataMember = "";
            this.logGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.logGrid1.Location = new System.Drawing.Point(16, 24);
            this.logGrid1.Name = "logGrid1";
            this.logGrid1.ReadOnly = true;
            this.logGrid1.Size = new System.Drawing.Size(720, 288);
            this.logGrid1.TabIndex = 29;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(224, 336);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(96, 24);
            this.button2.TabIndex = 30;
            this.button2.Text = "View";
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(512, 336);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(136, 24);
            this.checkBox1.TabIndex = 31;
            this.checkBox1.Text = "Activate Logging";
            this.checkBox1.Click += new System.EventHandler(this.checkBox1_Click);
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(696, 336);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(72, 22);
            this.dateTimePicker1.TabIndex = 32;
            this.dateTimePicker1.Visible = false;
            // 
            // LogFileForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(832, 376);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.logGrid1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.comboBox1);
            this.Name = "LogFileForm";
            this.Text = "Logfile";
            this.Load += new System.EventHandler(this.LogFileForm_Load);
            this.Closed += new System.EventHandler(this.LogFileForm_Closed);
            this.Activated += new System.EventHandler(this.LogFileForm_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.logGrid1)).EndInit();
            this.ResumeLayout(false);

        }


        /// <summary>
        /// Disables the menu item that opened the form so it can't be used again while the form is
        /// open; LogFileForm_Closed enables it again.
        /// </summary>
        public void SetMainMenuItem(ref MenuItem mi)
        {
            MI = mi;
            mi.Enabled = false;
        }

        /// <summary>
        /// Reads only the flag byte. Returns false only for 0; a missing file or a flag such as 1
        /// or 7 yields true.
        /// </summary>
        private bool LoggingCheck()
        {
            if(File.Exists("./etc/logfile.dat"))
            {
                FileStream fs=new FileStream("./etc/logfile.dat",FileMode.Open,FileAccess.Read);
                BinaryReader MyBinR = new BinaryReader (fs);
                byte b = MyBinR.ReadByte();
                MyBinR.Close();
                fs.Close();
                if(b==1)
                    return true;
                if(b==0)
                    return false;
                else return true;
            }
            else return true ;
        }


        /// <summary>
        /// If the file is absent, creates it with flag 1 and a single logging-activated record but
        /// adds no row, so the grid stays empty until the next load. Otherwise skips the flag byte
        /// and adds one row per record.
        /// </summary>
        public void LogFileOpen()
        {
            if(!File.Exists("./etc/logfile.dat"))
            {
                FileStream fs=new FileStream("./etc/logfile.dat",FileMode.Create,FileAccess.Write);
                BinaryWriter MyBinWcr = new BinaryWriter (fs);
                byte b=1;
                string num="-";
                string date=DateTime.Now.ToString();
                string kind=comboBox1.Items[80].ToString();
                MyBinWcr.Write(b);
                MyBinWcr.Write(num);
                MyBinWcr.Write(date);
                MyBinWcr.Write(kind);
                MyBinWcr.Close();
                fs.Close();
            }
            else
            {
                int n=0;
                FileStream fs=new FileStream("./etc/logfile.dat",FileMode.Open,FileAccess.Read);
                BinaryReader MyBinR = new BinaryReader (fs);
                try
                {
                    byte b = MyBinR.ReadByte();
                    MyInfoTable.BeginLoadData();
                    // PeekChar returns -1 at end of stream, so the loop stops after the last
                    // complete record. A file cut off inside a record raises EndOfStreamException,
                    // and rows read before it stay in the table.
                    while(MyBinR.PeekChar() != -1)
                    {
                        DataRow MyRow = MyInfoTable.NewRow();
                        // N counts records from 0 on each load, so the third record read gets N=2.
                        MyRow["N"]=n ;
                        MyRow[comboBox1.Items[77].ToString()]=MyBinR.ReadString();
                        MyRow[comboBox1.Items[78].ToString()]=MyBinR.ReadString();
                        MyRow[comboBox1.Items[79].ToString()]=MyBinR.ReadString();
                        n++;
                        MyInfoTable.Rows.Add(MyRow);
                    }
                }
                catch (EndOfStreamException ex) 
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    // Runs whether or not reading stopped early: EndLoadData turns constraints
                    // back on and AcceptChanges marks the loaded rows as unchanged.
                    MyInfoTable.EndLoadData();
                    MyInfoTable.AcceptChanges();
                    MyBinR.Close();
                    fs.Close();
                }

            }
        }

        /// <summary>
        /// N is a unique, non-null Int32 and the three string columns take their names from items
        /// 77 to 79. ReadOnly blocks edits to rows already in the table but still lets LogFileOpen
        /// fill new rows before adding them.
        /// </summary>
        public void MakeLogTable()
        {
            DataColumn MyCol = new DataColumn();

            MyCol.DataType = System.Type.GetType("System.Int32") ;
            MyCol.ColumnName = "N";
            MyCol.ReadOnly = true;
            MyCol.AllowDBNull = false;
            MyCol.Unique = true;
            MyInfoTable.Columns.Add(MyCol);

            MyCol = new DataColumn();
            MyCol.DataType = System.Type.GetType("System.String") ;
            MyCol.ColumnName=comboBox1.Items[77].ToString();
            MyCol.ReadOnly = true;
            MyInfoTable.Columns.Add(MyCol);

			
            MyCol = new DataColumn();
            MyCol.DataType = System.Type.GetType("System.String") ;
            MyCol.ColumnName=comboBox1.Items[78].ToString();

            MyCol.ReadOnly = true;
            MyInfoTable.Columns.Add(MyCol);

			
            MyCol = new DataColumn();
            MyCol.DataType = System.Type.GetType("System.String") ;
            MyCol.ColumnName=comboBox1.Items[79].ToString();
            MyCol.ReadOnly = true;
            MyInfoTable.Columns.Add(MyCol);


            logGrid1.DataSource=this.MyInfoTable;
        }


        private void LogFileForm_Load(object sender, System.EventArgs e)
        {

            // The columns must exist before LogFileOpen fills rows by column name. Calling
            // MakeLogTable a second time would add duplicate column names and throw.
            MakeLogTable();

            // Setting Checked here raises CheckedChanged but not Click, so opening the form writes
            // nothing to the file.
            if(this.LoggingCheck())
                this.checkBox1.Checked=true;
            else this.checkBox1.Checked=false;

            LogFileOpen();
        }




        private void RefreshLogGrid()
        {
            // Clearing first matters because reloading restarts N at 0, and the unique N column
            // would reject the repeated values.
            MyInfoTable.Clear();
            MyInfoTable.AcceptChanges();
            LogFileOpen();
        }



        /// <summary>
        /// Truncate empties the existing file, and then a fresh flag byte matching the checkbox and
        /// one record stating the current state are written, so after clearing the log holds
        /// exactly one entry.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            FileStream fs=new FileStream("./etc/logfile.dat",FileMode.Truncate,FileAccess.Write);
            BinaryWriter MyBinWcr = new BinaryWriter (fs);
            // This condition and the one below are opposites, so exactly one flag-and-record block
            // is written.
            if(!checkBox1.Checked)
            {
                byte b=0;
                string num="-";
                string date=DateTime.Now.ToString();
                string kind=comboBox1.Items[81].ToString();
                MyBinWcr.Write(b);
                MyBinWcr.Write(num);
                MyBinWcr.Write(date);
                MyBinWcr.Write(kind);
            }
            if(checkBox1.Checked)
            {
                byte b=1;
                string num="-";
                string date=DateTime.Now.ToString();
                string kind=comboBox1.Items[80].ToString();
                MyBinWcr.Write(b);
                MyBinWcr.Write(num);
                MyBinWcr.Write(date);
                MyBinWcr.Write(kind);
            }
            // Closing the writer also closes fs, which frees the file before RefreshLogGrid opens
            // it for reading.
            MyBinWcr.Close();
            RefreshLogGrid();
        }

        private void LogFileForm_Activated(object sender, System.EventArgs e)
        {
        }

        private void LogFileForm_Closed(object sender, System.EventArgs e)
        {
            MI.Enabled = true;
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
        }

        private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Click is raised after the checkbox toggles, so Checked already holds the new state. The
        /// grid is not refreshed here; new records show only after the next load or clear.
        /// </summary>
        private void checkBox1_Click(object sender, System.EventArgs e)
        {
            if(!File.Exists("./etc/logfile.dat"))
            {
                FileStream fs=new FileStream("./etc/logfile.dat",FileMode.Create,FileAccess.Write);
                BinaryWriter MyBinWcr = new BinaryWriter (fs);
                if(!checkBox1.Checked)
                {
                    byte b=0;
                    string num="-";
                    string date=DateTime.Now.ToString();
                    string kind=comboBox1.Items[81].ToString();
                    MyBinWcr.Write(b);
                    MyBinWcr.Write(num);
                    MyBinWcr.Write(date);
                    MyBinWcr.Write(kind);
                }
                if(checkBox1.Checked)
                {
                    byte b=1;
                    string num="-";
                    string date=DateTime.Now.ToString();
                    string kind=comboBox1.Items[80].ToString();
                    MyBinWcr.Write(b);
                    MyBinWcr.Write(num);
                    MyBinWcr.Write(date);
                    MyBinWcr.Write(kind);
                }
                MyBinWcr.Close();
                fs.Close();
            }
            else
            {
                FileStream fs=new FileStream("./etc/logfile.dat",FileMode.Open,FileAccess.Write);
                BinaryWriter MyBinWcr = new BinaryWriter (fs);
                if(!checkBox1.Checked)
                {
                    // Seeking to 0 rewrites only the flag byte; seeking to End before the strings
                    // appends the record, since writing them at offset 1 would overwrite the first
                    // existing record.
                    MyBinWcr.Seek(0,SeekOrigin.Begin);
                    byte b=0;
                    MyBinWcr.Write(b);
                    string num="-";
                    string date=DateTime.Now.ToString();
                    string kind=comboBox1.Items[81].ToString();
                    MyBinWcr.Seek(0,SeekOrigin.End);
                    MyBinWcr.Write(num);
                    MyBinWcr.Write(date);
                    MyBinWcr.Write(kind);
                }
                if(checkBox1.Checked)
                {
                    MyBinWcr.Seek(0,SeekOrigin.Begin);
                    byte b=1;
                    MyBinWcr.Write(b);
                    string num="-";
                    string date=DateTime.Now.ToString();
                    string kind=comboBox1.Items[80].ToString();
                    MyBinWcr.Seek(0,SeekOrigin.End);
                    MyBinWcr.Write(num);
                    MyBinWcr.Write(date);
                    MyBinWcr.Write(kind);
                }
                MyBinWcr.Close();
                fs.Close();
            }
        }
    }
}
