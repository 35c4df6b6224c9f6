/*
 * Edits the three switch point lists of this dialog (daily, yearly and one-off) and keeps each
 * grid table (MyInfoTable, MyInfoTable2, MyInfoTable3) in step with the point list held in mio. It
 * also moves that list to and from a meter through axTariffCom2 and modal progress dialogs. Remove
 * and change handlers read a row index from a text box, find the stored point whose codes render
 * to that row's cells, delete it and drop the row; a change then adds the rebuilt point and
 * refreshes the grid. Column names and message texts come from comboBox1.Items. The firsttime
 * field keeps combo handlers from echoing each other's text changes.
 */
namespace WindowsApplication2
{
    using AxTariffComDevice;
    using Language;
    using MeterControlLibrary;
    using MeterIO;
    using System;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;

    public partial class Switchpointprofile : Form
    {
        /// <summary>
        /// Removes the yearly switch point shown in the grid row whose index is typed in textBox5.
        /// The row is read first. Each stored point is then turned back into the grid's text for
        /// function, month, day and day of week, and the first point equal on every column is
        /// deleted from mio before the row itself is dropped.
        /// </summary>
        private void buttonRemoveYSP_Click(object sender, EventArgs e)
        {
            // i first holds the row index and is then reused as the loop index over stored points;
            // j holds the function code found for the row's text.
            byte i = 0;
            byte j = 0;
            bool check = false;
            // An empty box shows the Items[16] message and returns before the grid or mio is
            // touched.
            if (this.textBox5.Text == "")
            {
                MessageBox.Show(this.comboBox1.Items[16].ToString());
                return;
            }
            DataRow row;
            try
            {
                // Text that is no number from 0 to 255, or an index past the last row, throws, and
                // the catch turns that into a message instead of a crash.
                i = Convert.ToByte(this.textBox5.Text);
                row = this.MyInfoTable2.Rows[i];
            }
            catch (Exception)
            {
                MessageBox.Show(this.comboBox1.Items[17].ToString());
                return;
            }
            // The instance made here is replaced on every pass by the point read from mio.
            CYearlySwitchPoint cYearlySwitchPoint = new CYearlySwitchPoint();
            // Points are walked by byte index from 0, and the loop ends at the first full match,
            // so with duplicate points only one is removed per click.
            for (i = 0; i < this.mio.getYearlySPCount(); i = (byte)(i + 1))
            {
                cYearlySwitchPoint = this.mio.getYearlySwitchpoint(i);
                j = 1;
                // Looks the function column text up in YSPFunctions from index 1 to 10. With no
                // match the loop leaves j at 11, which no function code set in this dialog
                // uses, so the first test fails and the day type and season lookups run next.
                while (j <= 10)
                {
                    if (row[this.comboBox1.Items[7].ToString()].ToString() != this.YSPFunctions[j])
                    {
                        j = (byte)(j + 1);
                    }
                    else
                    {
                        break;
                    }
                }
                // A function name found in YSPFunctions that equals spFunction settles the
                // function test on its own; the day type and season lookups below run only when it
                // does not.
                if (cYearlySwitchPoint.spFunction != j)
                {
                    check = false;
                }
                else
                {
                    check = true;
                }
                if (!check)
                {
                    // The day type form is Items[12], a space, then a name from OldDayTypesNames.
                    // For example, j = 2 tries OldDayTypesNames[1], and a match with spFunction 2
                    // passes the function test.
                    j = 1;
                    while (j <= 4)
                    {
                        if (row[this.comboBox1.Items[7].ToString()].ToString() != string.Concat(this.comboBox1.Items[12], " ", this.OldDayTypesNames[j - 1].ToString()))
                        {
                            j = (byte)(j + 1);
                        }
                        else
                        {
                            break;
                        }
                    }
                    // With no match j ends at 5, which is no day type code.
                    if (j <= 4 && cYearlySwitchPoint.spFunction == j)
                    {
                        check = true;
                    }
                    else
                    {
                        check = false;
                    }
                }
                if (!check)
                {
                    // Season names map to codes 5 to 9 through OldSeasonsNames[j - 5], so the
                    // loop reads OldSeasonsNames[0..4]. With no match j ends at 10.
                    j = 5;
                    while (j <= 9)
                    {
                        if (row[this.comboBox1.Items[7].ToString()].ToString() != string.Concat(this.comboBox1.Items[12], " ", this.OldSeasonsNames[j - 5].ToString()))
                        {
                            j = (byte)(j + 1);
                        }
                        else
                        {
                            break;
                        }
                    }
                    // A point whose function matched none of the three forms is skipped here;
                    // continue moves to the next stored point without running the date tests.
                    if (j > 9 || cYearlySwitchPoint.spFunction != j)
                    {
                        check = false;
                        continue;
                    }
                    else
                    {
                        check = true;
                    }
                }
                // Yearly months are stored as the item index chosen in comboBoxYSPMonth, and that
                // index is looked up in comboBoxInfoMonth to get the text the grid shows for the
                // point.
                if (this.comboBoxInfoMonth.Items[cYearlySwitchPoint.spMonth].ToString() != row[this.comboBox1.Items[9].ToString()].ToString())
                {
                    check = false;
                    continue;
                }
                else
                {
                    check = true;
                }
                // When the day cell differs from the Items[33] entry, it is converted to a byte
                // and must equal spDay; otherwise the day test passes without looking at spDay.
                if (row[this.comboBox1.Items[10].ToString()] != (object)this.comboBox1.Items[33].ToString())
                {
                    if (Convert.ToByte(row[this.comboBox1.Items[10].ToString()]) != cYearlySwitchPoint.spDay)
                    {
                        check = false;
                        continue;
                    }
                    else
                    {
                        check = true;
                    }
                }
                else
                {
                    check = true;
                }
                // Day of week is stored as an item index too, so
                // comboBoxInfoDoW.Items[spDayOfWeek] gives the text compared with the day-of-week
                // column.
                if (this.comboBoxInfoDoW.Items[cYearlySwitchPoint.spDayOfWeek].ToString() != row[this.comboBox1.Items[11].ToString()].ToString())
                {
                    check = false;
                    continue;
                }
                else
                {
                    check = true;
                }
                // check is true here only when every test above passed, since each failing test
                // continued the loop before reaching this point.
                if (check)
                {
                    this.mio.delYearlySwitchpoint(i);
                    // break ends the search after the first deletion, so at most one stored point
                    // is removed per click.
                    break;
                }
            }
            // The row is removed whether or not a stored point was found. The index is parsed
            // again from textBox5 because i now holds the loop count.
            try
            {
                this.MyInfoTable2.Rows[Convert.ToByte(this.textBox5.Text)].Delete();
                // AcceptChanges commits the Delete, so the row leaves the Rows collection instead
                // of staying there in the deleted state.
                this.MyInfoTable2.AcceptChanges();
            }
            catch (Exception)
            {
                MessageBox.Show(this.comboBox1.Items[18].ToString());
            }
            this.RefreshYSPGridData();
        }

        /// <summary>
        /// Removes a one-off switch point in the same way as buttonRemoveYSP_Click. The row index
        /// comes from textBox6 and the row from MyInfoTable3, and the match uses year, month and
        /// day instead of month, day and day of week.
        /// </summary>
        private void buttonRemoveNRSP_Click(object sender, EventArgs e)
        {
            byte i = 0;
            byte j = 0;
            bool check = false;
            if (this.textBox6.Text == "")
            {
                MessageBox.Show(this.comboBox1.Items[16].ToString());
                return;
            }
            DataRow row;
            try
            {
                i = Convert.ToByte(this.textBox6.Text);
                row = this.MyInfoTable3.Rows[i];
            }
            catch (Exception)
            {
                MessageBox.Show(this.comboBox1.Items[17].ToString());
                return;
            }
            CNonRepeatingSwitchPoint cNonRepeatingSwitchPoint = new CNonRepeatingSwitchPoint();
            // Only the first stored point that matches every column is deleted; break below ends
            // the search.
            for (i = 0; i < this.mio.getNonRepeatingSPCount(); i = (byte)(i + 1))
            {
                cNonRepeatingSwitchPoint = this.mio.getNonRepeatingSwitchPoint(i);
                j = 1;
                // The function name lookup, its day type and season forms and the use of continue
                // follow the yearly removal above, with codes 1 to 4 for day types and 5 to 9 for
                // seasons.
                while (j <= 10)
                {
                    if (row[this.comboBox1.Items[7].ToString()].ToString() != this.YSPFunctions[j])
                    {
                        j = (byte)(j + 1);
                    }
                    else
                    {
                        break;
                    }
                }
                if (cNonRepeatingSwitchPoint.spFunction != j)
                {
                    check = false;
                }
                else
                {
                    check = true;
                }
                if (!check)
                {
                    j = 1;
                    while (j <= 4)
                    {
                        if (row[this.comboBox1.Items[7].ToString()].ToString() != string.Concat(this.comboBox1.Items[12], " ", this.OldDayTypesNames[j - 1].ToString()))
                        {
                            j = (byte)(j + 1);
                        }
                        else
                        {
                            break;
                        }
                    }
                    if (j <= 4 && cNonRepeatingSwitchPoint.spFunction == j)
                    {
                        check = true;
                    }
                    else
                    {
                        check = false;
                    }
                }
                if (!check)
                {
                    j = 5;
                    while (j <= 9)
                    {
                        if (row[this.comboBox1.Items[7].ToString()].ToString() != string.Concat(this.comboBox1.Items[12], " ", this.OldSeasonsNames[j - 5].ToString()))
                        {
                            j = (byte)(j + 1);
                        }
                        else
                        {
                            break;
                        }
                    }
                    if (j > 9 || cNonRepeatingSwitchPoint.spFunction != j)
                    {
                        check = false;
                        continue;
                    }
                    else
                    {
                        check = true;
                    }
                }
                // The year is read one position further on in comboBoxInfoYear than the index
                // spYear was taken from in comboBoxNRSPYear. For example, a point stored with
                // spYear 0 is compared with comboBoxInfoYear.Items[1].
                if (this.comboBoxInfoYear.Items[cNonRepeatingSwitchPoint.spYear + 1].ToString() != row[this.comboBox1.Items[8].ToString()].ToString())
                {
                    check = false;
                    continue;
                }
                else
                {
                    check = true;
                }
                // One-off months are stored counting from 1 (see buttonChangeNRSP_Click), and
                // comboBoxInfoMonth_ is indexed by that number directly.
                if (this.comboBoxInfoMonth_.Items[cNonRepeatingSwitchPoint.spMonth].ToString() != row[this.comboBox1.Items[9].ToString()].ToString())
                {
                    check = false;
                    continue;
                }
                else
                {
                    check = true;
                }
                // One-off days are compared as numbers: the day cell is converted to a byte and
                // must equal spDay. Unlike the yearly removal, there is no Items[33] bypass here.
                if (Convert.ToByte(row[this.comboBox1.Items[10].ToString()]) != cNonRepeatingSwitchPoint.spDay)
                {
                    check = false;
                    continue;
                }
                else
                {
                    check = true;
                }
                if (check)
                {
                    this.mio.delNonRepeatingSwitchpoint(i);
                    break;
                }
            }
            try
            {
                // The row index is parsed again because i was reused as the loop index; the row
                // goes even when no stored point matched.
                this.MyInfoTable3.Rows[Convert.ToByte(this.textBox6.Text)].Delete();
                this.MyInfoTable3.AcceptChanges();
            }
            catch (Exception)
            {
                MessageBox.Show(this.comboBox1.Items[18].ToString());
            }
            this.RefreshNRSPGridData();
        }

        /// <summary>
        /// Reads the first byte of ./etc/logfile.dat as an on/off flag. A missing file counts as
        /// on, 1 is on, 0 is off, and any other byte value also counts as on, so only a stored 0
        /// turns logging off.
        /// </summary>
        private bool LoggingCheck()
        {
            FileStream input;
            bool flag;
            if (!File.Exists("./etc/logfile.dat"))
            {
                return true;
            }
            input = new FileStream("./etc/logfile.dat", FileMode.Open, FileAccess.Read);
            BinaryReader reader = new BinaryReader(input);
            // Only the flag byte is read; the records written after it by LogFileSaveString are
            // not read here.
            byte num = reader.ReadByte();
            reader.Close();
            input.Close();
            if (num == 1)
            {
                return true;
            }
            if (num == 0)
            {
                flag = false;
            } else
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Writes one log record of three strings (serial, date and message), each with
        /// BinaryWriter's length prefix. An existing file is appended to only while LoggingCheck
        /// reads its flag as on. A missing file is created with flag byte 1 ahead of the first
        /// record, so logging starts switched on.
        /// </summary>
        private void LogFileSaveString(string serial, string date, string msg)
        {
            if (File.Exists("./etc/logfile.dat"))
            {
                if (this.LoggingCheck())
                {
                    // Append mode keeps the flag byte and earlier records and adds the new record
                    // at the end.
                    FileStream output = new FileStream("./etc/logfile.dat", FileMode.Append, FileAccess.Write);
                    BinaryWriter writer = new BinaryWriter(output);
                    writer.Write(serial);
                    writer.Write(date);
                    writer.Write(msg);
                    writer.Close();
                    output.Close();
                }
            }
            else
            {
                // CreateNew throws an IOException if the file already exists by the time this
                // runs, rather than overwriting it.
                FileStream output = new FileStream("./etc/logfile.dat", FileMode.CreateNew, FileAccess.Write);
                BinaryWriter writer = new BinaryWriter(output);
                // This leading byte is the flag LoggingCheck reads back; writing 1 there marks
                // logging as on.
                byte b2 = 1;
                writer.Write(b2);
                writer.Write(serial);
                writer.Write(date);
                writer.Write(msg);
                writer.Close();
                output.Close();
            }
        }

        /// <summary>
        /// Reads the switch point set from the meter. InformationForm runs action 1 on axTariffCom2
        /// and fills data and limit through the references it is given. Only a zero in limit[1]
        /// lets the result go into mio and the grids.
        /// </summary>
        private void buttonLoadfromMeter_Click(object sender, EventArgs e)
        {
            InformationForm form1 = new InformationForm();
            // data and limit are passed by reference so the dialog can hand back the bytes read
            // and two result numbers; limit starts as 0, 0.
            Array data = new byte[300];
            int[] limit = new int[2];
            limit[0] = 0;
            limit[1] = 0;
            form1.label1.Text = this.comboBox1.Items[61].ToString();
            form1.SetTariffCommDevice(ref this.axTariffCom2);
            form1.SetActionNumber(1);
            form1.SetTariffDataRef(ref data, ref limit);
            form1.ShowDialog();
            // limit[1] is read as a status: any non-zero value leaves mio and all three grids as
            // they were.
            if (limit[1] == 0)
            {
                // ParseIntervalsArray takes a byte[], so the bytes are copied out of the Array
                // into a fresh 300-byte buffer. limit[0] is passed along as a 16-bit value, so
                // Convert.ToUInt16 throws unless it lies from 0 to 65535.
                byte[] pusTempData = new byte[300];
                data.CopyTo(pusTempData, 0);
                this.mio.ParseIntervalsArray(pusTempData, Convert.ToUInt16(limit[0]));
                this.mio.GetIntervalsArray();
                // The daily, yearly and one-off grids are all refreshed after the parse, since one
                // read covers the whole interval array.
                this.RefreshDSPGridData();
                this.RefreshYSPGridData();
                this.RefreshNRSPGridData();
            }
        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes the current switch point set to the meter. PForm runs first with the same comm
        /// control, and Cancel stops here. The set is refused when it holds no points at all, or
        /// when it holds yearly or one-off points but no daily ones; otherwise InformationForm runs
        /// action 2 with the interval array from mio.
        /// </summary>
        private void buttonSaveToMeter_Click(object sender, EventArgs e)
        {
            PForm form1 = new PForm();
            form1.SetTariffCommDevice(ref this.axTariffCom2);
            switch (form1.ShowDialog())
            {
                case DialogResult.Cancel:
                    return;

                // OK and default share one body, so any dialog result other than Cancel goes on to
                // the checks and the write.
                case DialogResult.OK:
                default:
                    if ((this.mio.getYearlySPCount() == 0) && ((this.mio.getNonRepeatingSPCount() == 0) && (this.mio.getDailySPCount() == 0)))
                    {
                        MessageBox.Show(this.comboBox1.Items[66].ToString());
                        return;

                    }
                    // Example: two yearly points with zero daily points gives the Items[60]
                    // message, while zero points of every kind was already stopped above with
                    // Items[66].
                    if (((this.mio.getNonRepeatingSPCount() != 0) || (this.mio.getYearlySPCount() != 0)) && (this.mio.getDailySPCount() == 0))
                    {
                        MessageBox.Show(this.comboBox1.Items[60].ToString());
                        return;
                    }
                    InformationForm form2 = new InformationForm();
                    form2.label1.Text = this.comboBox1.Items[68].ToString();
                    Array data = this.mio.GetIntervalsArray();
                    // limit[0] carries mio's data size and limit[1] starts at 0; neither is read
                    // back after the dialog closes.
                    int[] limit = new int[] { this.mio.getDataSize(), 0 };
                    form2.SetTariffCommDevice(ref this.axTariffCom2);
                    form2.SetActionNumber(2);
                    form2.SetTariffDataRef(ref data, ref limit);
                    form2.ShowDialog();
                    return;
            }
        }

        private void InfoGrid_Navigate(object sender, NavigateEventArgs ne)
        {
        }

        /// <summary>
        /// Choosing a tariff sets both relay boxes to the Items[15] entry. firsttime is cleared
        /// meanwhile, so if setting their text raises comboBox4's and comboBox5's
        /// SelectedIndexChanged handlers, those see it false and do not clear this box in turn.
        /// </summary>
        private void comboBoxDSPTariffs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.firsttime)
            {
                this.firsttime = false;
                this.comboBox4.Text = this.comboBox1.Items[15].ToString();
                this.comboBox5.Text = this.comboBox1.Items[15].ToString();
                this.firsttime = true;
            }
        }

        private void comboBoxDSPSeasons_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void tabControl1_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Closing with OK first copies the edits back through the four Copy calls, in this order.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.CopyNewButtonClick();
            this.CopyMainMio();
            this.CopyMainMio2();
            this.CopyMainStrArray();
            this.Close();
        }

        /// <summary>
        /// Replaces the daily switch point selected in the grid with one built from the edit boxes.
        /// The seven boxes are checked in order and the first empty one names its message. The new
        /// point is refused if an identical one exists; otherwise the point matching
        /// ForChangeStruct is deleted, the grid row named in textBox4 is dropped, and the new point
        /// is added.
        /// </summary>
        private void buttonChange_Click(object sender, EventArgs e)
        {
            if (this.comboBox6.Text == "")
            {
                MessageBox.Show(this.comboBox1.Items[19].ToString());
            }
            else if (this.comboBox7.Text == "")
            {
                MessageBox.Show(this.comboBox1.Items[20].ToString());
            }
            else if (this.comboBoxDSPSeasons.Text == "")
            {
                MessageBox.Show(this.comboBox1.Items[21].ToString());
            }
            else if (this.comboBoxDSPDayTypes.Text == "")
            {
                MessageBox.Show(this.comboBox1.Items[22].ToString());
            }
            else if (this.comboBoxDSPTariffs.Text == "")
            {
                MessageBox.Show(this.comboBox1.Items[23].ToString());
            }
            else if (this.comboBox4.Text == "")
            {
                MessageBox.Show(this.comboBox1.Items[24].ToString());
            }
            else if (this.comboBox5.Text == "")
            {
                MessageBox.Show(this.comboBox1.Items[25].ToString());
            }
            else
            {
                bool ThereIsSwitchpoint = false;
                bool ComboBoxTariffs = false;
                bool ComboBoxR1 = false;
                bool ComboBoxR2 = false;
                byte _spFunction = 0;
                byte i = 0;
                // The Items[15] entry means none. A tariff number is used as the function code
                // itself, and Convert.ToByte throws on text that is no number from 0 to 255.
                if (this.comboBoxDSPTariffs.Text == this.comboBox1.Items[15].ToString())
                {
                    ThereIsSwitchpoint = false;

                }
                else
                {
                    _spFunction = Convert.ToByte(this.comboBoxDSPTariffs.Text);
                    ThereIsSwitchpoint = true;
                    ComboBoxTariffs = true;
                    // Choosing a tariff writes the none entry into both relay boxes before they
                    // are read below.
                    this.comboBox4.Text = this.comboBox1.Items[15].ToString();
                    this.comboBox5.Text = this.comboBox1.Items[15].ToString();
                }
                // The relay boxes count only when RelaysIsUsed is set; without it only a tariff
                // can supply the function.
                if (this.RelaysIsUsed)
                {
                    if (this.comboBox4.Text == this.comboBox1.Items[15].ToString())
                    {
                        // This resets ThereIsSwitchpoint even after a tariff was chosen, so a tariff
                        // combined with relay 2 is rejected by the relay 2 branch only when relay
                        // 1 is also set to "none".
                        ThereIsSwitchpoint = false;
                    }
                    else if (ThereIsSwitchpoint)
                    {
                        MessageBox.Show(this.comboBox1.Items[26].ToString());
                        return;
                    }
                    else
                    {
                        // Relay 1 gives function 5 for OFF and 6 for ON, and relay 2 below gives 7
                        // and 8. Example: relay 2 set to ON with the other two boxes at none
                        // yields _spFunction 8.
                        if (this.comboBox4.Text == "OFF")
                        {
                            _spFunction = 5;
                        }
                        if (this.comboBox4.Text == "ON")
                        {
                            _spFunction = 6;
                        }
                        ThereIsSwitchpoint = true;
                        ComboBoxR1 = true;
                        this.comboBoxDSPTariffs.Text = this.comboBox1.Items[15].ToString();
                        this.comboBox5.Text = this.comboBox1.Items[15].ToString();
                    }
                    if (this.comboBox5.Text == this.comboBox1.Items[15].ToString())
                    {
                        ThereIsSwitchpoint = false;

                    }
                    else if (ThereIsSwitchpoint)
                    {
                        MessageBox.Show(this.comboBox1.Items[26].ToString());
                        return;
                    }
                    else
                    {
                        if (this.comboBox5.Text == "OFF")
                        {
                            _spFunction = 7;
                        }
                        if (this.comboBox5.Text == "ON")
                        {
                            _spFunction = 8;
                        }
                        ThereIsSwitchpoint = true;
                        ComboBoxR2 = true;
                        this.comboBoxDSPTariffs.Text = this.comboBox1.Items[15].ToString();
                        this.comboBox4.Text = this.comboBox1.Items[15].ToString();
                    }
                }
                // With none of the three flags set, no function source was picked, so the
                // Items[26] message shows and mio is left unchanged.
                if (((!ComboBoxTariffs && !ComboBoxR2) && !ComboBoxR1))
                {
                    MessageBox.Show(this.comboBox1.Items[26].ToString());
                }
                else
                {
                    // Day type, quarter and season are stored as the index of the selected text
                    // among the first four items of their lists, from 0 to 3; text found in none
                    // of them leaves the index at 4.
                    i = 0;
                    while (i < 4 && this.comboBoxDSPDayTypes.Items[i].ToString() != this.comboBoxDSPDayTypes.Text)
                    {
                        i = (byte)(i + 1);
                    }
                    CDailySwitchPoint cDailySwitchPoint = new CDailySwitchPoint();
                    cDailySwitchPoint.spDayType = i;
                    // The hour is the box text converted directly, so it must be a number from 0
                    // to 255.
                    cDailySwitchPoint.spHour = Convert.ToByte(this.comboBox6.Text);
                    i = 0;
                    while (i < 4 && this.comboBox7.Items[i].ToString() != this.comboBox7.Text)
                    {
                        i = (byte)(i + 1);
                    }
                    cDailySwitchPoint.spQuarter = i;
                    i = 0;
                    while (i < 4 && this.comboBoxDSPSeasons.Items[i].ToString() != this.comboBoxDSPSeasons.Text)
                    {
                        i = (byte)(i + 1);
                    }
                    cDailySwitchPoint.spSeason = i;
                    cDailySwitchPoint.spFunction = _spFunction;
                    // An identical point already in mio is refused with Items[63] before anything
                    // is deleted or added.
                    if (this.DSPExists(cDailySwitchPoint))
                    {
                        MessageBox.Show(this.comboBox1.Items[63].ToString());
                        return;
                    }
                    byte j = 0;
                    bool check = false;
                    // The row index is checked only after the new point is built; an empty or bad
                    // index returns with nothing removed from or added to mio.
                    if (this.textBox4.Text == "")
                    {
                        MessageBox.Show(this.comboBox1.Items[16].ToString());
                        return;
                    }
                    DataRow row;
                    try
                    {
                        i = Convert.ToByte(this.textBox4.Text);
                        row = this.MyInfoTable.Rows[i];
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(this.comboBox1.Items[17].ToString());
                        return;
                    }
                    // The point to remove is found by comparing each stored point with the five
                    // fields of ForChangeStruct (function, hour, quarter, season and day type);
                    // the first point equal on all five is deleted.
                    CDailySwitchPoint temp = new CDailySwitchPoint();
                    i = 0;
                    while ((i < this.mio.getDailySPCount()))
                    {
                        temp = this.mio.getDailySwitchpoint(i);
                        j = 1;
                        while (j <= 9 && row[this.comboBox1.Items[7].ToString()].ToString() != this.DSPFunctions[j])
                        {
                            j = (byte)(j + 1);
                        }
                        // Each test is a branch of one else-if chain, so the first difference sets
                        // check false and the later fields are not compared.
                        if ((temp.spFunction != this.ForChangeStruct.fuction))
                        {
                            check = false;

                        }
                        else if ((temp.spHour != this.ForChangeStruct.hour))
                        {
                            check = false;

                        }
                        else if ((temp.spQuarter != this.ForChangeStruct.quarter))
                        {
                            check = false;

                        }
                        else if ((temp.spSeason != this.ForChangeStruct.season))
                        {
                            check = false;

                        }
                        else if ((temp.spDayType != this.ForChangeStruct.daytype))
                        {
                            check = false;

                        }
                        else
                        {
                            check = true;
                        }
                        if (check)
                        {
                            this.mio.delDailySwitchpoint(i);
                            break;
                        }
                        i = (byte)(i + 1);
                    }
                    // The grid row goes even if no stored point matched. The new point is then
                    // added, and the grid is refreshed with the current radio button filters.
                    try
                    {
                        this.MyInfoTable.Rows[Convert.ToByte(this.textBox4.Text)].Delete();
                        this.MyInfoTable.AcceptChanges();
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(this.comboBox1.Items[18].ToString());
                    }
                    // When the old point was found and deleted, adding here keeps the number of
                    // daily points the same.
                    this.mio.addDailySwitchpoint(cDailySwitchPoint);
                    this.RefreshDSPGridDataFromRadioButtons();
                }
            }
        }

        /// <summary>
        /// True when the row's function column holds the day type or season form that the yearly
        /// and one-off grids show for function while YSPFunctions has no name for it.
        /// </summary>
        private bool ShowsFunction(DataRow row, byte function)
        {
            if (function < 1 || function > 8 || this.YSPFunctions[function] != "")
                return false;
            return row[this.comboBox1.Items[7].ToString()].ToString() == string.Concat(this.comboBox1.Items[12], " ", function <= 4 ? this.OldDayTypesNames[function - 1] : this.OldSeasonsNames[function - 5]);
        }

        /// <summary>
        /// Replaces the yearly switch point in the grid row named by textBox5 with one built from
        /// the month, day number and day of week boxes and the function radio buttons. The old
        /// point is found by matching the row's function, month, day and day of week against each
        /// stored point. It is deleted, the row is dropped, and the new point is added.
        /// </summary>
        private void buttonChangeYSP_Click(object sender, EventArgs e)
        {
            if (this.comboBoxYSPMonth.Text == "")
            {
                MessageBox.Show(this.comboBox1.Items[27].ToString());
            }
            else if (this.comboBoxYSPDayNumber.Text == "")
            {
                MessageBox.Show(this.comboBox1.Items[28].ToString());
            }
            else
            {
                if (this.comboBoxYSPDoW.Text == "")
                {
                    MessageBox.Show(this.comboBox1.Items[29].ToString());
                }
                else
                {
                    byte j;
                    CYearlySwitchPoint cYearlySwitchPoint = new CYearlySwitchPoint();
                    int i = 0;
                    // Month, day number and day of week are stored as the item index of the chosen
                    // text. Example: picking the third month item stores spMonth 2. With no match
                    // the loops end at 13, 33 and 8.
                    while (i <= 12)
                    {
                        if (this.comboBoxYSPMonth.Items[i].ToString() != this.comboBoxYSPMonth.Text)
                        {
                            i++;
                        }
                        else
                        {
                            break;
                        }
                    }
                    cYearlySwitchPoint.spMonth = Convert.ToByte(i);
                    i = 0;
                    while (i <= 32)
                    {
                        if (this.comboBoxYSPDayNumber.Items[i].ToString() != this.comboBoxYSPDayNumber.Text)
                        {
                            i++;
                        }
                        else
                        {
                            break;
                        }
                    }
                    cYearlySwitchPoint.spDay = Convert.ToByte(i);
                    i = 0;
                    while (i <= 7)
                    {
                        if (this.comboBoxYSPDoW.Items[i].ToString() != this.comboBoxYSPDoW.Text)
                        {
                            i++;
                        }
                        else
                        {
                            break;
                        }
                    }
                    cYearlySwitchPoint.spDayOfWeek = Convert.ToByte(i);
                    // D1 to D4 give codes 1 to 4, S1 to S4 give 5 to 8, and DST1 and DST2 give 9
                    // and 10. These are the codes that the function column lookups map back from
                    // the grid text.
                    if (this.radioButtonD1.Checked)
                    {
                        cYearlySwitchPoint.spFunction = 1;
                    }
                    if (this.radioButtonD2.Checked)
                    {
                        cYearlySwitchPoint.spFunction = 2;
                    }
                    if (this.radioButtonD3.Checked)
                    {
                        cYearlySwitchPoint.spFunction = 3;
                    }
                    if (this.radioButtonD4.Checked)
                    {
                        cYearlySwitchPoint.spFunction = 4;
                    }
                    if (this.radioButtonS1.Checked)
                    {
                        cYearlySwitchPoint.spFunction = 5;
                    }
                    if (this.radioButtonS2.Checked)
                    {
                        cYearlySwitchPoint.spFunction = 6;
                    }
                    if (this.radioButtonS3.Checked)
                    {
                        cYearlySwitchPoint.spFunction = 7;
                    }
                    if (this.radioButtonS4.Checked)
                    {
                        cYearlySwitchPoint.spFunction = 8;
                    }
                    if (this.radioButtonDST1.Checked)
                    {
                        cYearlySwitchPoint.spFunction = 9;
                    }
                    if (this.radioButtonDST2.Checked)
                    {
                        cYearlySwitchPoint.spFunction = 10;
                    }
                    j = 0;
                    bool check = false;
                    // The new point is built before the row index is checked, but nothing reaches
                    // mio unless the index names an existing row.
                    if (this.textBox5.Text == "")
                    {
                        MessageBox.Show(this.comboBox1.Items[16].ToString());
                        return;
                    }
                    DataRow row;
                    try
                    {
                        i = Convert.ToByte(this.textBox5.Text);
                        row = this.MyInfoTable2.Rows[i];
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(this.comboBox1.Items[17].ToString());
                        return;
                    }
                    CYearlySwitchPoint temp = new CYearlySwitchPoint();
                    i = 0;
                    while (i < this.mio.getYearlySPCount())
                    {
                        temp = this.mio.getYearlySwitchpoint(Convert.ToByte(i));
                        j = 1;
                        // The YSPFunctions names are matched here; a point whose function has no
                        // such name is matched by the form the grid shows for it.
                        while (j <= 10 && row[this.comboBox1.Items[7].ToString()].ToString() != this.YSPFunctions[j])
                        {
                            j = (byte)(j + 1);
                        }
                        // The tests form one else-if chain, so the first column that differs sets
                        // check false and the later columns are not compared for that point.
                        if ((temp.spFunction != j) && !this.ShowsFunction(row, temp.spFunction))
                        {
                            check = false;

                        }
                        else if ((this.comboBoxInfoMonth.Items[temp.spMonth].ToString() != row[this.comboBox1.Items[9].ToString()].ToString()))
                        {
                            check = false;

                        }
                        else if ((row[this.comboBox1.Items[10].ToString()] != (object)this.comboBox1.Items[33].ToString()) && (Convert.ToByte(row[this.comboBox1.Items[10].ToString()]) != temp.spDay))
                        {
                            check = false;

                        }
                        else if ((this.comboBoxInfoDoW.Items[temp.spDayOfWeek].ToString() != row[this.comboBox1.Items[11].ToString()].ToString()))
                        {
                            check = false;
                        }
                        else
                        {
                            check = true;
                        }
                        if (check)
                        {
                            this.mio.delYearlySwitchpoint(Convert.ToByte(i));
                            break;
                        }
                        i++;
                    }
                    try
                    {
                        this.MyInfoTable2.Rows[Convert.ToByte(this.textBox5.Text)].Delete();
                        this.MyInfoTable2.AcceptChanges();
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(this.comboBox1.Items[18].ToString());
                    }
                    // The new point is added even when no stored point matched the row, and the
                    // yearly grid is then refreshed from mio.
                    this.mio.addYearlySwitchpoint(cYearlySwitchPoint);
                    this.RefreshYSPGridData();
                }
            }
        }

        /// <summary>
        /// Replaces the one-off switch point in the row named by textBox6. Unlike yearly points,
        /// month and day are stored counting from 1, while the year stays an item index. Matching
        /// and removal of the old point follow buttonRemoveNRSP_Click.
        /// </summary>
        private void buttonChangeNRSP_Click(object sender, EventArgs e)
        {
            if (this.comboBoxNRSPYear.Text == "")
            {
                MessageBox.Show(this.comboBox1.Items[30].ToString());
            }
            else
            {
                if (this.comboBoxNRSPMonth.Text == "")
                {
                    MessageBox.Show(this.comboBox1.Items[27].ToString());
                }
                else
                {
                    if (this.comboBoxNRSPDayNumber.Text == "")
                    {
                        MessageBox.Show(this.comboBox1.Items[28].ToString());
                    }
                    else
                    {
                        CNonRepeatingSwitchPoint cNonRepeatingSwitchPoint = new CNonRepeatingSwitchPoint();
                        int i = 0;
                        int j = 0;
                        // spYear is the item index of the chosen year, 0 to 98; no match leaves
                        // 99.
                        while (i < 99)
                        {
                            if (this.comboBoxNRSPYear.Items[i].ToString() != this.comboBoxNRSPYear.Text)
                            {
                                i++;
                            }
                            else
                            {
                                break;
                            }
                        }
                        cNonRepeatingSwitchPoint.spYear = Convert.ToByte(i);
                        i = 0;
                        // j runs one ahead of i, so month and day are stored from 1. Example: the
                        // first month item stores spMonth 1 and the fifth day item stores spDay 5.
                        // No match leaves 13 or 33.
                        j = 1;
                        while (i < 12)
                        {
                            if (this.comboBoxNRSPMonth.Items[i].ToString() != this.comboBoxNRSPMonth.Text)
                            {
                                i++;
                                j++;
                            }
                            else
                            {
                                break;
                            }
                        }
                        cNonRepeatingSwitchPoint.spMonth = Convert.ToByte(j);
                        i = 0;
                        j = 1;
                        while (i < 32)
                        {
                            if (this.comboBoxNRSPDayNumber.Items[i].ToString() != this.comboBoxNRSPDayNumber.Text)
                            {
                                i++;
                                j++;
                            }
                            else
                            {
                                break;
                            }
                        }
                        cNonRepeatingSwitchPoint.spDay = Convert.ToByte(j);
                        // The radio button codes match those of buttonChangeYSP_Click: 1 to 4 for
                        // day types, 5 to 8 for seasons, then 9 and 10.
                        if (this.radioButtonD11.Checked)
                        {
                            cNonRepeatingSwitchPoint.spFunction = 1;
                        }
                        if (this.radioButtonD22.Checked)
                        {
                            cNonRepeatingSwitchPoint.spFunction = 2;
                        }
                        if (this.radioButtonD33.Checked)
                        {
                            cNonRepeatingSwitchPoint.spFunction = 3;
                        }
                        if (this.radioButtonD44.Checked)
                        {
                            cNonRepeatingSwitchPoint.spFunction = 4;
                        }
                        if (this.radioButtonS11.Checked)
                        {
                            cNonRepeatingSwitchPoint.spFunction = 5;
                        }
                        if (this.radioButtonS22.Checked)
                        {
                            cNonRepeatingSwitchPoint.spFunction = 6;
                        }
                        if (this.radioButtonS33.Checked)
                        {
                            cNonRepeatingSwitchPoint.spFunction = 7;
                        }
                        if (this.radioButtonS44.Checked)
                        {
                            cNonRepeatingSwitchPoint.spFunction = 8;
                        }
                        if (this.radioButtonDST11.Checked)
                        {
                            cNonRepeatingSwitchPoint.spFunction = 9;
                        }
                        if (this.radioButtonDST22.Checked)
                        {
                            cNonRepeatingSwitchPoint.spFunction = 10;
                        }
                        bool check = false;
                        if (this.textBox6.Text == "")
                        {
                            MessageBox.Show(this.comboBox1.Items[16].ToString());
                            return;
                        }
                        DataRow row;
                        try
                        {
                            i = Convert.ToByte(this.textBox6.Text);
                            row = this.MyInfoTable3.Rows[i];
                        }
                        catch (Exception)
                        {
                            MessageBox.Show(this.comboBox1.Items[17].ToString());
                            return;
                        }
                        CNonRepeatingSwitchPoint temp = new CNonRepeatingSwitchPoint();
                        i = 0;
                        while (i < this.mio.getNonRepeatingSPCount())
                        {
                            temp = this.mio.getNonRepeatingSwitchPoint(Convert.ToByte(i));
                            j = 1;
                            while (j <= 10)
                            {
                                if (row[this.comboBox1.Items[7].ToString()].ToString() != this.YSPFunctions[j])
                                {
                                    j++;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            // The function test accepts the YSPFunctions index or, through
                            // ShowsFunction, the day type or season form. Year, month and day then
                            // follow as in buttonRemoveNRSP_Click, as one else-if chain.
                            if (temp.spFunction != j && !this.ShowsFunction(row, temp.spFunction))
                            {
                                check = false;
                            }
                            else if (this.comboBoxInfoYear.Items[temp.spYear + 1].ToString() != row[this.comboBox1.Items[8].ToString()].ToString())
                            {
                                check = false;
                            }
                            else if (this.comboBoxInfoMonth_.Items[temp.spMonth].ToString() != row[this.comboBox1.Items[9].ToString()].ToString())
                            {
                                check = false;
                            }
                            else if (Convert.ToByte(row[this.comboBox1.Items[10].ToString()]) != temp.spDay)
                            {
                                check = false;
                            }
                            else
                            {
                                check = true;
                            }
                            if (check)
                            {
                                this.mio.delNonRepeatingSwitchpoint(Convert.ToByte(i));
                                break;
                            }
                            i++;
                        }
                        try
                        {
                            this.MyInfoTable3.Rows[Convert.ToByte(this.textBox6.Text)].Delete();
                            this.MyInfoTable3.AcceptChanges();
                        }
                        catch (Exception)
                        {
                            MessageBox.Show(this.comboBox1.Items[18].ToString());
                        }
                        // The new point goes into mio after the old one, if found, was removed;
                        // the one-off grid is refreshed next.
                        this.mio.addNonRepeatingSwitchPoint(cNonRepeatingSwitchPoint);
                        this.RefreshNRSPGridData();
                    }
                }
            }
        }

        private void textBox5_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The yearly filter boxes refresh the yearly grid on every change, with no firsttime
        /// check.
        /// </summary>
        private void comboBoxInfoMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.RefreshYSPGridData();
        }

        private void comboBoxInfoDayNumber__SelectedIndexChanged(object sender, EventArgs e)
        {
            this.RefreshYSPGridData();
        }

        private void comboBoxInfoDoW_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.RefreshYSPGridData();
        }

        private void comboBoxInfoYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The one-off filter boxes refresh only while firsttime is set, so changes made while
            // a handler has cleared it do not refresh the grid.
            if (this.firsttime)
            {
                this.RefreshNRSPGridData();
            }
        }

        private void comboBoxInfoMonth__SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.firsttime)
            {
                this.RefreshNRSPGridData();
            }
        }

        private void comboBoxInfoDayNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.firsttime)
            {
                this.RefreshNRSPGridData();
            }
        }


        private void Switchpointprofile_Closed(object sender, EventArgs e)
        {
            // Closing the dialog re-enables the main menu item.
            this.EnableMainMenuItem();
        }

        private void checkBoxS1_CheckedChanged(object sender, EventArgs e)
        {
            // checkBoxS1 refreshes through RefreshDSPGridData, while the radio buttons below use
            // RefreshDSPGridDataFromRadioButtons.
            this.RefreshDSPGridData();
        }

        private void radioButtonSeason1_CheckedChanged(object sender, EventArgs e)
        {
            // Each season and day type radio button, the show-all ones included, refreshes the
            // daily grid from the current radio button state.
            this.RefreshDSPGridDataFromRadioButtons();
        }

        private void radioButtonSeason2_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshDSPGridDataFromRadioButtons();
        }

        private void radioButtonSeason3_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshDSPGridDataFromRadioButtons();
        }

        private void radioButtonSeason4_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshDSPGridDataFromRadioButtons();
        }

        private void radioButtonDayType1_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshDSPGridDataFromRadioButtons();
        }

        private void radioButtonDayType2_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshDSPGridDataFromRadioButtons();
        }

        private void radioButtonDayType3_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshDSPGridDataFromRadioButtons();
        }

        private void radioButtonDayType4_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshDSPGridDataFromRadioButtons();
        }

        private void radioButtonSeason1_CheckedChanged_1(object sender, EventArgs e)
        {
            this.RefreshDSPGridDataFromRadioButtons();
        }

        private void radioButtonSeason2_CheckedChanged_1(object sender, EventArgs e)
        {
            this.RefreshDSPGridDataFromRadioButtons();
        }

        private void radioButtonSeason3_CheckedChanged_1(object sender, EventArgs e)
        {
            this.RefreshDSPGridDataFromRadioButtons();
        }

        private void radioButtonSeason4_CheckedChanged_1(object sender, EventArgs e)
        {
            this.RefreshDSPGridDataFromRadioButtons();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closes without the four Copy calls that buttonOK_Click makes first.
            this.Close();
        }

        private void radioButtonShowAllSeasons_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshDSPGridDataFromRadioButtons();
        }

        private void radioButtonShowAllDayTypes_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshDSPGridDataFromRadioButtons();
        }

        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a relay 1 state sets the tariff and relay 2 boxes to none, with firsttime
            // cleared for the same reason as in comboBoxDSPTariffs_SelectedIndexChanged.
            if (this.firsttime)
            {
                this.firsttime = false;
                this.comboBoxDSPTariffs.Text = this.comboBox1.Items[15].ToString();
                this.comboBox5.Text = this.comboBox1.Items[15].ToString();
                this.firsttime = true;
            }
        }

        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a relay 2 state sets the tariff and relay 1 boxes to none, again with
            // firsttime cleared so their handlers do not reset this box.
            if (this.firsttime)
            {
                this.firsttime = false;
                this.comboBoxDSPTariffs.Text = this.comboBox1.Items[15].ToString();
                this.comboBox4.Text = this.comboBox1.Items[15].ToString();
                this.firsttime = true;
            }
        }

        private void InfoGrid_CurrentCellChanged(object sender, EventArgs e)
        {
            // Selecting a cell selects its whole row and writes the row index into textBox4, which
            // buttonChange_Click reads to know which grid row to drop.
            if (this.InfoGrid.CurrentRowIndex == 0)
            {
                this.InfoGrid.Select(this.InfoGrid.CurrentRowIndex);
            }
            this.InfoGrid.Select(this.InfoGrid.CurrentRowIndex);
            this.textBox4.Text = this.InfoGrid.CurrentRowIndex.ToString();
        }
    }
}
