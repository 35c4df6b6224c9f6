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
        /// Removes the yearly switch point whose grid row index is typed in textBox5. The grid row
        /// is matched back to a meter entry by its displayed texts, and the first entry that
        /// matches is deleted from mio before the row is dropped from the table.
        /// </summary>
        private void buttonRemoveYSP_Click(object sender, EventArgs e)
        {
            byte num = 0;
            byte num1 = 0;
            bool flag1 = false;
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
                num = Convert.ToByte(this.textBox5.Text);
                row = this.MyInfoTable2.Rows[num];
            }
            catch (Exception)
            {
                MessageBox.Show(this.comboBox1.Items[17].ToString());
                return;
            }
            CYearlySwitchPoint cYearlySwitchPoint = new CYearlySwitchPoint();
            // The loop counter is a byte, so the end test assumes getYearlySPCount() stays below
            // 256, or the counter would wrap and never end.
            for (num = 0; num < this.mio.getYearlySPCount(); num = (byte)(num + 1))
            {
                cYearlySwitchPoint = this.mio.getYearlySwitchpoint(num);
                num1 = 1;
                // Looks the function column text up in YSPFunctions from index 1 to 10. With no
                // match the loop leaves num1 at 11, which no function code set in this dialog
                // uses, so the first test fails and the day type and season lookups run next.
                while ((int)num1 <= 10)
                {
                    if (row[this.comboBox1.Items[7].ToString()].ToString() != this.YSPFunctions[num1])
                    {
                        num1 = (byte)(num1 + 1);
                    }
                    else
                    {
                        break;
                    }
                }
                if (cYearlySwitchPoint.spFunction != num1)
                {
                    flag1 = false;
                }
                else
                {
                    flag1 = true;
                }
                if (!flag1)
                {
                    // The function text may also be a prefix from comboBox1.Items[12] plus a day
                    // type name; codes 1 to 4 map to OldDayTypesNames[0..3].
                    num1 = 1;
                    while ((int)num1 <= 4)
                    {
                        if (row[this.comboBox1.Items[7].ToString()].ToString() != string.Concat(this.comboBox1.Items[12], " ", this.OldDayTypesNames[num1 - 1].ToString()))
                        {
                            num1 = (byte)(num1 + 1);
                        }
                        else
                        {
                            break;
                        }
                    }
                    // With no match num1 ends at 5, which is no day type code.
                    if (num1 <= 4 && cYearlySwitchPoint.spFunction == num1)
                    {
                        flag1 = true;
                    }
                    else
                    {
                        flag1 = false;
                    }
                }
                if (!flag1)
                {
                    // Season names map to codes 5 to 9 through OldSeasonsNames[num1 - 5], so the
                    // loop reads OldSeasonsNames[0..4]. With no match num1 ends at 10.
                    num1 = 5;
                    while (num1 <= 9)
                    {
                        if (row[this.comboBox1.Items[7].ToString()].ToString() != string.Concat(this.comboBox1.Items[12], " ", this.OldSeasonsNames[num1 - 5].ToString()))
                        {
                            num1 = (byte)(num1 + 1);
                        }
                        else
                        {
                            break;
                        }
                    }
                    if (num1 > 9 || cYearlySwitchPoint.spFunction != num1)
                    {
                        flag1 = false;
                        // No function match means this entry differs, so the loop moves on to the
                        // next stored point.
                        continue;
                    }
                    else
                    {
                        flag1 = true;
                    }
                }
                // spMonth indexes comboBoxInfoMonth directly, so the stored month must be a valid
                // item index of that combo.
                if (this.comboBoxInfoMonth.Items[cYearlySwitchPoint.spMonth].ToString() != row[this.comboBox1.Items[9].ToString()].ToString())
                {
                    flag1 = false;
                    continue;
                }
                else
                {
                    flag1 = true;
                }
                // This compares object references, not string contents. A boxed cell value and a
                // freshly made string are different objects, so the else branch is reached only
                // when both refer to the same string instance.
                if (row[this.comboBox1.Items[10].ToString()] != (object)this.comboBox1.Items[33].ToString())
                {
                    // Convert.ToByte throws here if the day cell holds text that is not a number.
                    if (Convert.ToByte(row[this.comboBox1.Items[10].ToString()]) != cYearlySwitchPoint.spDay)
                    {
                        flag1 = false;
                        continue;
                    }
                    else
                    {
                        flag1 = true;
                    }
                }
                else
                {
                    flag1 = true;
                }
                if (this.comboBoxInfoDoW.Items[cYearlySwitchPoint.spDayOfWeek].ToString() != row[this.comboBox1.Items[11].ToString()].ToString())
                {
                    flag1 = false;
                    continue;
                }
                else
                {
                    flag1 = true;
                }
                // Only the first matching entry is deleted, so duplicates stay in mio.
                if (flag1)
                {
                    this.mio.delYearlySwitchpoint(num);
                    break;
                }
            }
            try
            {
                // The row is removed by the typed index even when no meter entry matched, so the
                // grid and mio can end up out of step.
                this.MyInfoTable2.Rows[Convert.ToByte(this.textBox5.Text)].Delete();
                this.MyInfoTable2.AcceptChanges();
            }
            catch (Exception)
            {
                MessageBox.Show(this.comboBox1.Items[18].ToString());
            }
            this.RefreshYSPGridData();
        }

        /// <summary>
        /// Removes the one-off dated switch point whose row index is typed in textBox6. It follows
        /// the same matching steps as the yearly removal, checked against year, month and day.
        /// </summary>
        private void buttonRemoveNRSP_Click(object sender, EventArgs e)
        {
            byte num = 0;
            byte num2 = 0;
            bool flag1 = false;
            if (this.textBox6.Text == "")
            {
                MessageBox.Show(this.comboBox1.Items[16].ToString());
                return;
            }
            DataRow row;
            try
            {
                num = Convert.ToByte(this.textBox6.Text);
                row = this.MyInfoTable3.Rows[num];
            }
            catch (Exception)
            {
                MessageBox.Show(this.comboBox1.Items[17].ToString());
                return;
            }
            CNonRepeatingSwitchPoint cNonRepeatingSwitchPoint = new CNonRepeatingSwitchPoint();
            for (num = 0; num < this.mio.getNonRepeatingSPCount(); num = (byte)(num + 1))
            {
                cNonRepeatingSwitchPoint = this.mio.getNonRepeatingSwitchPoint(num);
                num2 = 1;
                while ((int)num2 <= 10)
                {
                    if (row[this.comboBox1.Items[7].ToString()].ToString() != this.YSPFunctions[num2])
                    {
                        num2 = (byte)(num2 + 1);
                    }
                    else
                    {
                        break;
                    }
                }
                if (cNonRepeatingSwitchPoint.spFunction != num2)
                {
                    flag1 = false;
                }
                else
                {
                    flag1 = true;
                }
                if (!flag1)
                {
                    num2 = 1;
                    while ((int)num2 <= 4)
                    {
                        if (row[this.comboBox1.Items[7].ToString()].ToString() != string.Concat(this.comboBox1.Items[12], " ", this.OldDayTypesNames[num2 - 1].ToString()))
                        {
                            num2 = (byte)(num2 + 1);
                        }
                        else
                        {
                            break;
                        }
                    }
                    if (num2 <= 4 && cNonRepeatingSwitchPoint.spFunction == num2)
                    {
                        flag1 = true;
                    }
                    else
                    {
                        flag1 = false;
                    }
                }
                if (!flag1)
                {
                    num2 = 5;
                    while (num2 <= 9)
                    {
                        if (row[this.comboBox1.Items[7].ToString()].ToString() != string.Concat(this.comboBox1.Items[12], " ", this.OldSeasonsNames[num2 - 5].ToString()))
                        {
                            num2 = (byte)(num2 + 1);
                        }
                        else
                        {
                            break;
                        }
                    }
                    if (num2 > 9 || cNonRepeatingSwitchPoint.spFunction != num2)
                    {
                        flag1 = false;
                        continue;
                    }
                    else
                    {
                        flag1 = true;
                    }
                }
                // Stored years are offset by one against comboBoxInfoYear: year code 0 shows as
                // item 1.
                if (this.comboBoxInfoYear.Items[cNonRepeatingSwitchPoint.spYear + 1].ToString() != row[this.comboBox1.Items[8].ToString()].ToString())
                {
                    flag1 = false;
                    continue;
                }
                else
                {
                    flag1 = true;
                }
                if (this.comboBoxInfoMonth_.Items[cNonRepeatingSwitchPoint.spMonth].ToString() != row[this.comboBox1.Items[9].ToString()].ToString())
                {
                    flag1 = false;
                    continue;
                }
                else
                {
                    flag1 = true;
                }
                // Unlike the yearly case, the day cell is always converted to a number, so a day
                // cell that does not hold a number throws here.
                if (Convert.ToByte(row[this.comboBox1.Items[10].ToString()]) != cNonRepeatingSwitchPoint.spDay)
                {
                    flag1 = false;
                    continue;
                }
                else
                {
                    flag1 = true;
                }
                if (flag1)
                {
                    this.mio.delNonRepeatingSwitchpoint(num);
                    break;
                }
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
            this.RefreshNRSPGridData();
        }

        /// <summary>
        /// Reads the first byte of the log file as an on/off switch. A missing file counts as on, 0
        /// means off, and any other value means on.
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
            // ReadByte throws on an empty file, since there is no byte to read.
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
        /// Appends serial, date and message as length-prefixed BinaryWriter strings. A new file
        /// starts with the switch byte set to 1, so logging is on by default.
        /// </summary>
        private void LogFileSaveString(string serial, string date, string msg)
        {
            if (File.Exists("./etc/logfile.dat"))
            {
                if (this.LoggingCheck())
                {
                    // Appending keeps the leading switch byte, so only a file that already exists
                    // can turn logging off.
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
                // CreateNew throws if the file appears between the Exists check and this call.
                FileStream output = new FileStream("./etc/logfile.dat", FileMode.CreateNew, FileAccess.Write);
                BinaryWriter writer = new BinaryWriter(output);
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
        /// Reads the schedule from the meter through a modal InformationForm that runs action 1.
        /// The form fills data and limit by reference: limit[0] gets the byte count and limit[1]
        /// nonzero signals failure.
        /// </summary>
        private void buttonLoadfromMeter_Click(object sender, EventArgs e)
        {
            InformationForm form1 = new InformationForm();
            int count = 0;
            // The 300-byte buffer caps how much of the schedule can be read.
            Array data = new byte[300];
            int[] limit = new int[2];
            limit[0] = count;
            limit[1] = 0;
            form1.label1.Text = this.comboBox1.Items[61].ToString();
            form1.SetTariffCommDevice(ref this.axTariffCom2);
            form1.SetActionNumber(1);
            form1.SetTariffDataRef(ref data, ref limit);
            form1.ShowDialog();
            // The grids are reparsed only when the read succeeded; after a failure mio is left as
            // it was.
            if (limit[1] == 0)
            {
                byte[] pusTempData = new byte[300];
                data.CopyTo(pusTempData, 0);
                // Convert.ToUInt16 throws if the reported length is negative or above 65535.
                this.mio.ParseIntervalsArray(pusTempData, Convert.ToUInt16(limit[0]));
                this.mio.GetIntervalsArray();
                this.RefreshDSPGridData();
                this.RefreshYSPGridData();
                this.RefreshNRSPGridData();
            }
        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes the schedule to the meter only after PForm closes with any result other than
        /// Cancel.
        /// </summary>
        private void buttonSaveToMeter_Click(object sender, EventArgs e)
        {
            PForm form1 = new PForm();
            form1.SetTariffCommDevice(ref this.axTariffCom2);
            switch (form1.ShowDialog())
            {
                case DialogResult.Cancel:
                    return;

                case DialogResult.OK:
                default:
                    // An empty schedule is not written at all.
                    if ((this.mio.getYearlySPCount() == 0) && ((this.mio.getNonRepeatingSPCount() == 0) && (this.mio.getDailySPCount() == 0)))
                    {
                        MessageBox.Show(this.comboBox1.Items[66].ToString());
                        return;

                    }
                    // Yearly or one-off points with no daily points are refused, because they need
                    // daily points to act on.
                    if (((this.mio.getNonRepeatingSPCount() != 0) || (this.mio.getYearlySPCount() != 0)) && (this.mio.getDailySPCount() == 0))
                    {
                        MessageBox.Show(this.comboBox1.Items[60].ToString());
                        return;
                    }
                    InformationForm form2 = new InformationForm();
                    form2.label1.Text = this.comboBox1.Items[68].ToString();
                    // This buffer is replaced on the next line by the array from
                    // GetIntervalsArray, so only that array's contents are sent.
                    Array data = new byte[this.mio.getDataSize()];
                    data = this.mio.GetIntervalsArray();
                    int limitint = this.mio.getDataSize();
                    // limit[0] carries the data length to send; limit[1] starts at 0 as the status
                    // slot.
                    int[] limit = new int[] { limitint, 0 };
                    form2.SetTariffCommDevice(ref this.axTariffCom2);
                    // Action 2 is the write to the meter, matching action 1 used for reading.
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
        /// The tariff and the two relay selectors exclude each other. Choosing one resets the other
        /// two to the "none" text in comboBox1.Items[15]. firsttime is cleared meanwhile so the
        /// handlers these text changes trigger do not reset each other in a loop.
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
        /// Replaces the daily switch point selected in the grid (index in textBox4) with the one
        /// built from the controls. The new point must use exactly one of tariff, relay 1 or relay
        /// 2.
        /// </summary>
        private void buttonChange_Click(object sender, EventArgs e)
        {
            bool flag;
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
                bool addInTQUsed = false;
                bool flag2 = false;
                bool flag3 = false;
                bool flag4 = false;
                byte tariff = 0;
                byte num3 = 0;
                byte num4 = 0;
                // Items[15] is the "none" text. Any other tariff text has to be a number, or
                // Convert.ToByte throws.
                if (this.comboBoxDSPTariffs.Text == this.comboBox1.Items[15].ToString())
                {
                    addInTQUsed = false;

                }
                else
                {
                    tariff = Convert.ToByte(this.comboBoxDSPTariffs.Text);
                    addInTQUsed = true;
                    flag2 = true;
                    this.comboBox4.Text = this.comboBox1.Items[15].ToString();
                    this.comboBox5.Text = this.comboBox1.Items[15].ToString();
                }
                // The relay columns count only when relays are in use; otherwise only a tariff can
                // be chosen.
                if (this.RelaysIsUsed)
                {
                    if (this.comboBox4.Text == this.comboBox1.Items[15].ToString())
                    {
                        // This resets addInTQUsed even after a tariff was chosen, so a tariff
                        // combined with relay 2 is rejected by the relay 2 branch only when relay
                        // 1 is also set to "none".
                        addInTQUsed = false;
                    }
                    else if (addInTQUsed)
                    {
                        MessageBox.Show(this.comboBox1.Items[26].ToString());
                        return;
                    }
                    else
                    {
                        // Relay 1 OFF/ON are stored as function codes 5 and 6, and relay 2 OFF/ON
                        // as 7 and 8, so they share one byte with the tariff numbers.
                        if (this.comboBox4.Text == "OFF")
                        {
                            tariff = 5;
                        }
                        if (this.comboBox4.Text == "ON")
                        {
                            tariff = 6;
                        }
                        addInTQUsed = true;
                        flag3 = true;
                        this.comboBoxDSPTariffs.Text = this.comboBox1.Items[15].ToString();
                        this.comboBox5.Text = this.comboBox1.Items[15].ToString();
                    }
                    if (this.comboBox5.Text == this.comboBox1.Items[15].ToString())
                    {
                        addInTQUsed = false;

                    }
                    else if (addInTQUsed)
                    {
                        MessageBox.Show(this.comboBox1.Items[26].ToString());
                        return;
                    }
                    else
                    {
                        if (this.comboBox5.Text == "OFF")
                        {
                            tariff = 7;
                        }
                        if (this.comboBox5.Text == "ON")
                        {
                            tariff = 8;
                        }
                        addInTQUsed = true;
                        flag4 = true;
                        this.comboBoxDSPTariffs.Text = this.comboBox1.Items[15].ToString();
                        this.comboBox4.Text = this.comboBox1.Items[15].ToString();
                    }
                }
                // None of the three chosen means there is nothing to set the point to.
                if (((!flag2 && !flag4) && !flag3))
                {
                    MessageBox.Show(this.comboBox1.Items[26].ToString());
                }
                else
                {
                    num4 = 0;
                    // The index of the chosen text becomes the stored code. A text not in the
                    // first four items leaves the index at 4, and the point is built with that
                    // value.
                    while ((((int)num4 < 4) && (this.comboBoxDSPDayTypes.Items[num4].ToString() != this.comboBoxDSPDayTypes.Text)))
                    {
                        num4 = (byte)(num4 + 1);
                    }
                    num3 = num4;
                    CDailySwitchPoint cDailySwitchPoint = new CDailySwitchPoint();
                    cDailySwitchPoint.spDayType = num3;
                    cDailySwitchPoint.spHour = Convert.ToByte(this.comboBox6.Text);
                    num4 = 0;
                    while ((((int)num4 < 4) && (this.comboBox7.Items[num4].ToString() != this.comboBox7.Text)))
                    {
                        num4 = (byte)(num4 + 1);
                    }
                    cDailySwitchPoint.spQuarter = Convert.ToByte((int)num4);
                    num4 = 0;
                    while ((((int)num4 < 4) && (this.comboBoxDSPSeasons.Items[num4].ToString() != this.comboBoxDSPSeasons.Text)))
                    {
                        num4 = (byte)(num4 + 1);
                    }
                    cDailySwitchPoint.spSeason = num4;
                    cDailySwitchPoint.spFunction = Convert.ToByte(tariff);
                    // A point that is identical to one already stored is refused before anything
                    // is removed.
                    flag = this.DSPExists(cDailySwitchPoint);
                    if (flag)
                    {
                        MessageBox.Show(this.comboBox1.Items[63].ToString());
                        return;
                    }
                    byte num5 = 0;
                    bool flag5 = false;
                    if (this.textBox4.Text == "")
                    {
                        MessageBox.Show(this.comboBox1.Items[16].ToString());
                        return;
                    }
                    DataRow row;
                    try
                    {
                        num4 = Convert.ToByte(this.textBox4.Text);
                        row = this.MyInfoTable.Rows[num4];
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(this.comboBox1.Items[17].ToString());
                        return;
                    }
                    CDailySwitchPoint cDailySwitchPoint1 = new CDailySwitchPoint();
                    num4 = 0;
                    while ((num4 < this.mio.getDailySPCount()))
                    {
                        cDailySwitchPoint1 = this.mio.getDailySwitchpoint(num4);
                        num5 = 1;
                        // The index found for the function text is never read. The match below
                        // uses ForChangeStruct, the values captured when the row was selected.
                        while ((((int)num5 <= 9) && (row[this.comboBox1.Items[7].ToString()].ToString() != this.DSPFunctions[num5])))
                        {
                            num5 = (byte)(num5 + 1);
                        }
                        if ((cDailySwitchPoint1.spFunction != this.ForChangeStruct.fuction))
                        {
                            flag5 = false;

                        }
                        else if ((cDailySwitchPoint1.spHour != this.ForChangeStruct.hour))
                        {
                            flag5 = false;

                        }
                        else if ((cDailySwitchPoint1.spQuarter != this.ForChangeStruct.quarter))
                        {
                            flag5 = false;

                        }
                        else if ((cDailySwitchPoint1.spSeason != this.ForChangeStruct.season))
                        {
                            flag5 = false;

                        }
                        else if ((cDailySwitchPoint1.spDayType != this.ForChangeStruct.daytype))
                        {
                            flag5 = false;

                        }
                        else
                        {
                            flag5 = true;
                        }
                        if (flag5)
                        {
                            this.mio.delDailySwitchpoint(num4);
                            break;
                        }
                        // The counter is a byte, so getDailySPCount() must stay below 256.
                        num4 = (byte)(num4 + 1);
                    }
                    try
                    {
                        this.MyInfoTable.Rows[Convert.ToByte(this.textBox4.Text)].Delete();
                        this.MyInfoTable.AcceptChanges();
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(this.comboBox1.Items[18].ToString());
                    }
                    // The new point is added even when no stored point matched the old row.
                    this.mio.addDailySwitchpoint(cDailySwitchPoint);
                    this.RefreshDSPGridData2();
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
        /// Replaces the yearly switch point at the grid row in textBox5 with one built from month,
        /// day, day of week and the function radio buttons.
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
                    byte num1;
                    CYearlySwitchPoint cYearlySwitchPoint = new CYearlySwitchPoint();
                    int num2 = 0;
                    num2 = 0;
                    // Item indexes become the stored codes. An unmatched text runs the index past
                    // the list, and reading Items out of range throws.
                    while (num2 <= 12)
                    {
                        if (this.comboBoxYSPMonth.Items[num2].ToString() != this.comboBoxYSPMonth.Text)
                        {
                            num2++;
                        }
                        else
                        {
                            break;
                        }
                    }
                    cYearlySwitchPoint.spMonth = Convert.ToByte(num2);
                    num2 = 0;
                    while (num2 <= 32)
                    {
                        if (this.comboBoxYSPDayNumber.Items[num2].ToString() != this.comboBoxYSPDayNumber.Text)
                        {
                            num2++;
                        }
                        else
                        {
                            break;
                        }
                    }
                    cYearlySwitchPoint.spDay = Convert.ToByte(num2);
                    num2 = 0;
                    while (num2 <= 7)
                    {
                        if (this.comboBoxYSPDoW.Items[num2].ToString() != this.comboBoxYSPDoW.Text)
                        {
                            num2++;
                        }
                        else
                        {
                            break;
                        }
                    }
                    cYearlySwitchPoint.spDayOfWeek = Convert.ToByte(num2);
                    // The function codes run 1-4 for day types, 5-8 for seasons and 9-10 for the
                    // DST buttons. With no button checked, the function keeps the
                    // CYearlySwitchPoint default.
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
                    num1 = 0;
                    bool flag1 = false;
                    if (this.textBox5.Text == "")
                    {
                        MessageBox.Show(this.comboBox1.Items[16].ToString());
                        return;
                    }
                    DataRow row;
                    try
                    {
                        num2 = Convert.ToByte(this.textBox5.Text);
                        row = this.MyInfoTable2.Rows[num2];
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(this.comboBox1.Items[17].ToString());
                        return;
                    }
                    CYearlySwitchPoint cYearlySwitchPoint1 = new CYearlySwitchPoint();
                    num2 = 0;
                    while (num2 < this.mio.getYearlySPCount())
                    {
                        cYearlySwitchPoint1 = this.mio.getYearlySwitchpoint(Convert.ToByte(num2));
                        num1 = 1;
                        // The YSPFunctions names are matched here; a point whose function has no
                        // such name is matched by the form the grid shows for it.
                        while ((((int)num1 <= 10) && (row[this.comboBox1.Items[7].ToString()].ToString() != this.YSPFunctions[num1])))
                        {
                            num1 = (byte)(num1 + 1);
                        }
                        if ((cYearlySwitchPoint1.spFunction != num1) && !this.ShowsFunction(row, cYearlySwitchPoint1.spFunction))
                        {
                            flag1 = false;

                        }
                        else if ((this.comboBoxInfoMonth.Items[cYearlySwitchPoint1.spMonth].ToString() != row[this.comboBox1.Items[9].ToString()].ToString()))
                        {
                            flag1 = false;

                        }
                        else if ((row[this.comboBox1.Items[10].ToString()] != (object)this.comboBox1.Items[33].ToString()) && (Convert.ToByte(row[this.comboBox1.Items[10].ToString()]) != cYearlySwitchPoint1.spDay))
                        {
                            flag1 = false;

                        }
                        else if ((this.comboBoxInfoDoW.Items[cYearlySwitchPoint1.spDayOfWeek].ToString() != row[this.comboBox1.Items[11].ToString()].ToString()))
                        {
                            flag1 = false;
                        }
                        else
                        {
                            flag1 = true;
                        }
                        if (flag1)
                        {
                            this.mio.delYearlySwitchpoint(Convert.ToByte(num2));
                            break;
                        }
                        num2++;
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
                    // The new point is added after the old one is removed, so the count goes back
                    // to what it was.
                    this.mio.addYearlySwitchpoint(cYearlySwitchPoint);
                    this.RefreshYSPGridData();
                }
            }
        }

        /// <summary>
        /// Replaces the one-off switch point at the grid row in textBox6 with one built from year,
        /// month, day and the function radio buttons.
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
                        int num1 = 0;
                        int num2 = 0;
                        num1 = 0;
                        while (num1 < 99)
                        {
                            if (this.comboBoxNRSPYear.Items[num1].ToString() != this.comboBoxNRSPYear.Text)
                            {
                                num1++;
                            }
                            else
                            {
                                break;
                            }
                        }
                        // The year is stored as an item index from 0, while the display adds 1
                        // when reading it back.
                        cNonRepeatingSwitchPoint.spYear = Convert.ToByte(num1);
                        num1 = 0;
                        // Month and day are stored from 1: the first item gives month 1 and day 1.
                        // An unmatched text gives 13 or 33.
                        num2 = 1;
                        while (num1 < 12)
                        {
                            if (this.comboBoxNRSPMonth.Items[num1].ToString() != this.comboBoxNRSPMonth.Text)
                            {
                                num1++;
                                num2++;
                            }
                            else
                            {
                                break;
                            }
                        }
                        cNonRepeatingSwitchPoint.spMonth = Convert.ToByte(num2);
                        num1 = 0;
                        num2 = 1;
                        while (num1 < 32)
                        {
                            if (this.comboBoxNRSPDayNumber.Items[num1].ToString() != this.comboBoxNRSPDayNumber.Text)
                            {
                                num1++;
                                num2++;
                            }
                            else
                            {
                                break;
                            }
                        }
                        cNonRepeatingSwitchPoint.spDay = Convert.ToByte(num2);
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
                        bool flag1 = false;
                        if (this.textBox6.Text == "")
                        {
                            MessageBox.Show(this.comboBox1.Items[16].ToString());
                            return;
                        }
                        DataRow row;
                        try
                        {
                            num1 = Convert.ToByte(this.textBox6.Text);
                            row = this.MyInfoTable3.Rows[num1];
                        }
                        catch (Exception)
                        {
                            MessageBox.Show(this.comboBox1.Items[17].ToString());
                            return;
                        }
                        CNonRepeatingSwitchPoint cNonRepeatingSwitchPoint1 = new CNonRepeatingSwitchPoint();
                        num1 = 0;
                        while (num1 < this.mio.getNonRepeatingSPCount())
                        {
                            cNonRepeatingSwitchPoint1 = this.mio.getNonRepeatingSwitchPoint(Convert.ToByte((int)num1));
                            num2 = 1;
                            while (num2 <= 10)
                            {
                                if (row[this.comboBox1.Items[7].ToString()].ToString() != this.YSPFunctions[num2])
                                {
                                    num2++;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            if (cNonRepeatingSwitchPoint1.spFunction != num2 && !this.ShowsFunction(row, cNonRepeatingSwitchPoint1.spFunction))
                            {
                                flag1 = false;
                            }
                            else if (this.comboBoxInfoYear.Items[cNonRepeatingSwitchPoint1.spYear + 1].ToString() != row[this.comboBox1.Items[8].ToString()].ToString())
                            {
                                flag1 = false;
                            }
                            else if (this.comboBoxInfoMonth_.Items[cNonRepeatingSwitchPoint1.spMonth].ToString() != row[this.comboBox1.Items[9].ToString()].ToString())
                            {
                                flag1 = false;
                            }
                            else if (Convert.ToByte(row[this.comboBox1.Items[10].ToString()]) != cNonRepeatingSwitchPoint1.spDay)
                            {
                                flag1 = false;
                            }
                            else
                            {
                                flag1 = true;
                            }
                            if (flag1)
                            {
                                this.mio.delNonRepeatingSwitchpoint(Convert.ToByte((int)num1));
                                break;
                            }
                            num1++;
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
                        this.mio.addNonRepeatingSwitchPoint(cNonRepeatingSwitchPoint);
                        this.RefreshNRSPGridData();
                    }
                }
            }
        }

        private void textBox5_TextChanged(object sender, EventArgs e)
        {

        }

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

        /// <summary>
        /// firsttime gates the refresh so it does not run while the form is still being filled in.
        /// </summary>
        private void comboBoxInfoYear_SelectedIndexChanged(object sender, EventArgs e)
        {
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
            this.EnableMainMenuItem();
        }

        private void checkBoxS1_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshDSPGridData();
        }

        private void radioButtonSeason1_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshDSPGridData2();
        }

        private void radioButtonSeason2_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshDSPGridData2();
        }

        private void radioButtonSeason3_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshDSPGridData2();
        }

        private void radioButtonSeason4_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshDSPGridData2();
        }

        private void radioButtonDayType1_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshDSPGridData2();
        }

        private void radioButtonDayType2_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshDSPGridData2();
        }

        private void radioButtonDayType3_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshDSPGridData2();
        }

        private void radioButtonDayType4_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshDSPGridData2();
        }

        private void radioButtonSeason1_CheckedChanged_1(object sender, EventArgs e)
        {
            this.RefreshDSPGridData2();
        }

        private void radioButtonSeason2_CheckedChanged_1(object sender, EventArgs e)
        {
            this.RefreshDSPGridData2();
        }

        private void radioButtonSeason3_CheckedChanged_1(object sender, EventArgs e)
        {
            this.RefreshDSPGridData2();
        }

        private void radioButtonSeason4_CheckedChanged_1(object sender, EventArgs e)
        {
            this.RefreshDSPGridData2();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void radioButtonShowAllSeasons_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshDSPGridData2();
        }

        private void radioButtonShowAllDayTypes_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshDSPGridData2();
        }

        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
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
            if (this.firsttime)
            {
                this.firsttime = false;
                this.comboBoxDSPTariffs.Text = this.comboBox1.Items[15].ToString();
                this.comboBox4.Text = this.comboBox1.Items[15].ToString();
                this.firsttime = true;
            }
        }

        /// <summary>
        /// The selected row index goes into textBox4, which the change handler uses to find the
        /// row.
        /// </summary>
        private void InfoGrid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (this.InfoGrid.CurrentRowIndex == 0)
            {
                this.InfoGrid.Select(this.InfoGrid.CurrentRowIndex);
            }
            this.InfoGrid.Select(this.InfoGrid.CurrentRowIndex);
            this.textBox4.Text = this.InfoGrid.CurrentRowIndex.ToString();
        }
    }
}
