/*
 * Event handlers for the switch-point profile form: they add yearly and non-repeating switch
 * points to the meter data held in mio, save the profile to a .pro file, and list, select and
 * remove daily switch points. The strings in comboBox1's items serve as message texts and as the
 * column names of the info tables. Each add handler checks its inputs, rejects a duplicate entry
 * and checks that mio's data size leaves room before writing, then reloads its grid. Clicking a
 * grid row copies that row back into the editing controls and puts its row index in a text box;
 * buttonRemoveRow_Click reads that index to find and delete the matching daily point in mio.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Data;
using MeterControlLibrary;
using MeterIO;

namespace WindowsApplication2
{
	public partial class Switchpointprofile : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds a yearly switch point from the month, day-number and day-of-week combos and the
		/// radio buttons, then adds it through mio unless it is a duplicate or no room is left.
		/// </summary>
		private void button4_Click(object sender, System.EventArgs e)
		{
			if(comboBoxYSPMonth.Text == "")
			{
				MessageBox.Show(this.comboBox1.Items[27].ToString());
				return;
			}
			if(comboBoxYSPDayNumber.Text == "")
			{
				MessageBox.Show(this.comboBox1.Items[28].ToString());
				return;
			}
			if(comboBoxYSPDoW.Text == "")
			{
				MessageBox.Show(this.comboBox1.Items[29].ToString());
				return;
			}
			CYearlySwitchPoint tempYSP = new CYearlySwitchPoint();
			int i = 0;

			// Each field stores the zero-based index of the matching combo item, not an offset
			// value: the month item at index 2 gives spMonth 2.
			for(i = 0; i <= 12; i++)
				if(comboBoxYSPMonth.Items[i].ToString() == comboBoxYSPMonth.Text)
					break;
			tempYSP.spMonth = Convert.ToByte(i);
			for(i = 0; i <= 32; i++)
				if(comboBoxYSPDayNumber.Items[i].ToString() == comboBoxYSPDayNumber.Text)
					break;
			tempYSP.spDay = Convert.ToByte(i);
			for(i = 0; i <= 7; i++)
				if(comboBoxYSPDoW.Items[i].ToString() == comboBoxYSPDoW.Text)
					break;
			tempYSP.spDayOfWeek = Convert.ToByte(i);

			// Radio buttons map to function codes 1 to 10 (D1–D4, S1–S4, DST1, DST2). The last
			// checked button in this order wins, and if none is checked spFunction keeps the value
			// the new object starts with.
			if(radioButtonD1.Checked)
				tempYSP.spFunction = 1;
			if(radioButtonD2.Checked)
				tempYSP.spFunction = 2;
			if(radioButtonD3.Checked)
				tempYSP.spFunction = 3;
			if(radioButtonD4.Checked)
				tempYSP.spFunction = 4;
			if(radioButtonS1.Checked)
				tempYSP.spFunction = 5;
			if(radioButtonS2.Checked)
				tempYSP.spFunction = 6;
			if(radioButtonS3.Checked)
				tempYSP.spFunction = 7;
			if(radioButtonS4.Checked)
				tempYSP.spFunction = 8;
			if(radioButtonDST1.Checked)
				tempYSP.spFunction = 9;
			if(radioButtonDST2.Checked)
				tempYSP.spFunction = 10;

			if(YSPExists(tempYSP))
			{
				MessageBox.Show(this.comboBox1.Items[63].ToString());
				return;
			}

			if(this.mio.getDataSize() >= 266)   //minus 7 byte tariff standing at the end of fixed file
			{
				MessageBox.Show(this.comboBox1.Items[64].ToString());
				return;
			}

			// The entry is admitted only when the data size plus 2 stays below 266: size 263
			// passes (265), size 264 is refused.
			if(this.mio.getDataSize() + 2 >= 266)   //minus 7 byte tariff standing at the end of fixed file
			{
				MessageBox.Show(this.comboBox1.Items[64].ToString());
				return;
			}
			mio.addYearlySwitchpoint(tempYSP);

			RefreshYSPGridData();
		}

		/// <summary>
		/// Returns true when any stored non-repeating point has the same function, month, year and
		/// day as fsp. Each mismatch resets res and moves to the next point, so res is only still
		/// true at the break when all four fields matched; an empty list returns false.
		/// </summary>
		private bool NRSPExists(CNonRepeatingSwitchPoint fsp)
		{
			byte i = 0;
			bool res = false;
			CNonRepeatingSwitchPoint csp = new CNonRepeatingSwitchPoint();
			for(i = 0; i < this.mio.getNonRepeatingSPCount(); i++)
			{
				csp = this.mio.getNonRepeatingSwitchPoint(i);
				if(csp.spFunction == fsp.spFunction)
					res = true;
				else
				{
					res = false;
					continue;
				}
				if(csp.spMonth == fsp.spMonth)
					res = true;
				else
				{
					res = false;
					continue;
				}
				if(csp.spYear == fsp.spYear)
					res = true;
				else
				{
					res = false;
					continue;
				}
				if(csp.spDay == fsp.spDay)
					res = true;
				else
				{
					res = false;
					continue;
				}
				if(res)
				{
					break;
				}
			}
			return res;
		}

		/// <summary>
		/// Builds a non-repeating switch point from the year, month and day combos and the radio
		/// buttons, and adds it through mio after the duplicate and size checks.
		/// </summary>
		private void buttonAddNRSP_Click(object sender, System.EventArgs e)
		{

			if(this.comboBoxNRSPYear.Text == "")
			{
				MessageBox.Show(this.comboBox1.Items[30].ToString());
				return;
			}
			if(this.comboBoxNRSPMonth.Text == "")
			{
				MessageBox.Show(this.comboBox1.Items[27].ToString());
				return;
			}
			if(this.comboBoxNRSPDayNumber.Text == "")
			{
				MessageBox.Show(this.comboBox1.Items[28].ToString());
				return;
			}
			CNonRepeatingSwitchPoint tempNRSP = new CNonRepeatingSwitchPoint();
			int i = 0;
			int a = 0;
			// The year is the zero-based item index; with no matching item the loop ends with
			// spYear 99.
			for(i = 0; i < 99; i++)
				if(this.comboBoxNRSPYear.Items[i].ToString() == comboBoxNRSPYear.Text)
					break;
			tempNRSP.spYear = Convert.ToByte(i);

			i = 0;
			// Month and day are stored one higher than the item index (a counts from 1), so the
			// first month item gives spMonth 1; with no match, a ends at 13 for the month and 33
			// for the day.
			a = 1;
			for(; i < 12; )
			{
				if(this.comboBoxNRSPMonth.Items[i].ToString() == comboBoxNRSPMonth.Text)
					break;
				i++;
				a++;
			}
			tempNRSP.spMonth = Convert.ToByte(a);

			i = 0;
			a = 1;
			for(; i < 32; )
			{
				if(this.comboBoxNRSPDayNumber.Items[i].ToString() == comboBoxNRSPDayNumber.Text)
					break;
				i++;
				a++;
			}
			tempNRSP.spDay = Convert.ToByte(a);

			// Same code mapping as for yearly points: D11–D44 give 1–4, S11–S44 give 5–8, DST11
			// and DST22 give 9 and 10.
			if(radioButtonD11.Checked)
				tempNRSP.spFunction = 1;
			if(radioButtonD22.Checked)
				tempNRSP.spFunction = 2;
			if(radioButtonD33.Checked)
				tempNRSP.spFunction = 3;
			if(radioButtonD44.Checked)
				tempNRSP.spFunction = 4;
			if(radioButtonS11.Checked)
				tempNRSP.spFunction = 5;
			if(radioButtonS22.Checked)
				tempNRSP.spFunction = 6;
			if(radioButtonS33.Checked)
				tempNRSP.spFunction = 7;
			if(radioButtonS44.Checked)
				tempNRSP.spFunction = 8;
			if(radioButtonDST11.Checked)
				tempNRSP.spFunction = 9;
			if(radioButtonDST22.Checked)
				tempNRSP.spFunction = 10;

			if(this.NRSPExists(tempNRSP))
			{
				MessageBox.Show(this.comboBox1.Items[63].ToString());
				return;
			}

			if(mio.getDataSize() >= 266)   //minus 7 byte tariff standing at the end of fixed file
			{
				MessageBox.Show(this.comboBox1.Items[64].ToString());
				return;
			}

			// Here the margin is 3, so the data size must be at most 262 before the point is
			// added.
			if(mio.getDataSize() + 3 >= 266)   //minus 7 byte tariff standing at the end of fixed file
			{
				MessageBox.Show(this.comboBox1.Items[64].ToString());
				return;
			}
			mio.addNonRepeatingSwitchPoint(tempNRSP);

			RefreshNRSPGridData();
		}

		/// <summary>
		/// Asks for a .pro file name and makes it the current configuration file; cancelling the
		/// dialog changes nothing.
		/// </summary>
		private void Savebutton2_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.Title = "Save profile files";
			saveFileDialog1.Filter = "All files (*.pro)|*.pro";
			saveFileDialog1.AddExtension = true;
			saveFileDialog1.DefaultExt = "pro";
			string lastFile = "";
			if(saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// When _FileExists_ returns false, the previous current file name is passed with
				// the new name to SaveLastConfiguration; otherwise the chosen file goes to
				// _SetProfile_. Either way the chosen name becomes the current file.
				if(!_FileExists_(saveFileDialog1.FileName))
				{
					lastFile = GetCurrentConfigurationFile();
					SaveLastConfiguration(lastFile, saveFileDialog1.FileName);
					SetCurrentConfigurationFile(saveFileDialog1.FileName);
				}
				else
				{
					_SetProfile_(saveFileDialog1.FileName);
					SetCurrentConfigurationFile(saveFileDialog1.FileName);
				}
			}
		}

		/// <summary>
		/// A new info-season or info-day-type choice reloads the daily grid straight away.
		/// </summary>
		private void comboBoxInfoSeason_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			RefreshDSPGridData();
		}

		private void comboBoxInfoDayTypes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			RefreshDSPGridData();
		}

		/// <summary>
		/// Left empty: changing the yearly info combos reloads nothing.
		/// </summary>
		private void comboBoxYSPInfoSeasons_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		private void comboBoxYSPInfoDayTypes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// button7 reloads the non-repeating grid and button9 the yearly grid from mio.
		/// </summary>
		private void button7_Click_1(object sender, System.EventArgs e)
		{
			RefreshNRSPGridData();
		}

		/// <summary>
		/// Clears the three categories (tariffs, relay 1, relay 2) from the chart, then
		/// rebuilds the info table from the daily points filtered by the chosen season and/or day
		/// type.
		/// </summary>
		private void button8_Click(object sender, System.EventArgs e)
		{
			//TARIFFS
			byte first;
			// first stays 0, so each pass removes the first entry until the category is empty.
			for(first = 0; first < this.meterDailySwitchpointControl1.SPs.getCount(0); )
			{
				this.meterDailySwitchpointControl1.SPs.RemoveAt(0, first);
				this.meterDailySwitchpointControl1.Invalidate();
			}
			//RELAY 1
			for(first = 0; first < this.meterDailySwitchpointControl1.SPs.getCount(1); )
			{
				this.meterDailySwitchpointControl1.SPs.RemoveAt(1, first);
				this.meterDailySwitchpointControl1.Invalidate();
			}
			//RELAY 2
			for(first = 0; first < this.meterDailySwitchpointControl1.SPs.getCount(2); )
			{
				this.meterDailySwitchpointControl1.SPs.RemoveAt(2, first);
				this.meterDailySwitchpointControl1.Invalidate();
			}
			for(first = 0; first < this.meterDailySwitchpointControl1.SPs.getCount(0); )
			{
				this.meterDailySwitchpointControl1.SPs.RemoveAt(0, first);
				this.meterDailySwitchpointControl1.Invalidate();
			}
			//RELAY 1
			for(first = 0; first < this.meterDailySwitchpointControl1.SPs.getCount(1); )
			{
				this.meterDailySwitchpointControl1.SPs.RemoveAt(1, first);
				this.meterDailySwitchpointControl1.Invalidate();
			}
			//RELAY 2
			for(first = 0; first < this.meterDailySwitchpointControl1.SPs.getCount(2); )
			{
				this.meterDailySwitchpointControl1.SPs.RemoveAt(2, first);
				this.meterDailySwitchpointControl1.Invalidate();
			}
			for(first = 0; first < this.meterDailySwitchpointControl1.SPs.getCount(0); )
			{
				this.meterDailySwitchpointControl1.SPs.RemoveAt(0, first);
				this.meterDailySwitchpointControl1.Invalidate();
			}
			//RELAY 1
			for(first = 0; first < this.meterDailySwitchpointControl1.SPs.getCount(1); )
			{
				this.meterDailySwitchpointControl1.SPs.RemoveAt(1, first);
				this.meterDailySwitchpointControl1.Invalidate();
			}
			//RELAY 2
			for(first = 0; first < this.meterDailySwitchpointControl1.SPs.getCount(2); )
			{
				this.meterDailySwitchpointControl1.SPs.RemoveAt(2, first);
				this.meterDailySwitchpointControl1.Invalidate();
			}

			//actual refresh
			bool DayTypeChecked = false;
			// A combo with empty text means no filter on that field; otherwise its item index,
			// looked up over the first four items, is compared with spSeason or spDayType.
			bool SeasonChecked = false;
			byte dayTypeNow = 0;
			byte seasonNow = 0;
			// Holds the filtered copies; indexOfAllSPs is both the next free slot and, afterwards,
			// the number of rows to show.
			DSPStruct[] allSPs = new DSPStruct[256];
			byte i = 0;
			byte j = 0;
			byte indexOfAllSPs = 0;
			byte spCount = 0;
			CDailySwitchPoint tempSP = new CDailySwitchPoint();
			if(comboBoxInfoSeason.Text != "")
			{
				SeasonChecked = true;
				for(seasonNow = 0; seasonNow < 4; seasonNow++)
				{
					if(comboBoxInfoSeason.Items[seasonNow].ToString() == comboBoxInfoSeason.Text)
						break;
				}
			}
			if(comboBoxInfoDayTypes.Text != "")
			{
				DayTypeChecked = true;
				for(dayTypeNow = 0; dayTypeNow < 4; dayTypeNow++)
				{
					if(comboBoxInfoDayTypes.Items[dayTypeNow].ToString() == comboBoxInfoDayTypes.Text)
						break;
				}
			}

			//put all of SPs to one array "allSPs"
			spCount = this.mio.getDailySPCount();
			if(!SeasonChecked && !DayTypeChecked) //if no Season && no daytype checked - no filter
			{
				for(i = 0; i < spCount; i++)
				{
					tempSP = this.mio.getDailySwitchpoint(i);
					allSPs[indexOfAllSPs].hour = tempSP.spHour;
					allSPs[indexOfAllSPs].quarter = tempSP.spQuarter;
					allSPs[indexOfAllSPs].daytype = tempSP.spDayType;
					allSPs[indexOfAllSPs].season = tempSP.spSeason;
					allSPs[indexOfAllSPs].fuction = tempSP.spFunction;
					indexOfAllSPs++;
				}
			}
			else
			{
				// The two flags split the cases, so exactly one of the four filling branches runs.
				if(SeasonChecked && !DayTypeChecked) //if season checked and no daytype
				{
					for(i = 0; i < spCount; i++)
					{
						tempSP = this.mio.getDailySwitchpoint(i);
						if(tempSP.spSeason == seasonNow)
						{
							allSPs[indexOfAllSPs].hour = tempSP.spHour;
							allSPs[indexOfAllSPs].quarter = tempSP.spQuarter;
							allSPs[indexOfAllSPs].daytype = tempSP.spDayType;
							allSPs[indexOfAllSPs].season = tempSP.spSeason;
							allSPs[indexOfAllSPs].fuction = tempSP.spFunction;
							indexOfAllSPs++;
						}
					}
				}
				if(!SeasonChecked)
				{
					if(DayTypeChecked) //if daytype checked and no season
					{
						for(i = 0; i < spCount; i++)
						{
							tempSP = this.mio.getDailySwitchpoint(i);
							if(tempSP.spDayType == dayTypeNow)
							{
								allSPs[indexOfAllSPs].hour = tempSP.spHour;
								allSPs[indexOfAllSPs].quarter = tempSP.spQuarter;
								allSPs[indexOfAllSPs].daytype = tempSP.spDayType;
								allSPs[indexOfAllSPs].season = tempSP.spSeason;
								allSPs[indexOfAllSPs].fuction = tempSP.spFunction;
								indexOfAllSPs++;
							}
						}
					}
				}
				if(SeasonChecked)
				{
					if(DayTypeChecked) //if daytype && season checked
					{
						for(i = 0; i < spCount; i++)
						{
							tempSP = this.mio.getDailySwitchpoint(i);
							if(tempSP.spDayType == dayTypeNow && tempSP.spSeason == seasonNow)
							{
								allSPs[indexOfAllSPs].hour = tempSP.spHour;
								allSPs[indexOfAllSPs].quarter = tempSP.spQuarter;
								allSPs[indexOfAllSPs].daytype = tempSP.spDayType;
								allSPs[indexOfAllSPs].season = tempSP.spSeason;
								allSPs[indexOfAllSPs].fuction = tempSP.spFunction;
								indexOfAllSPs++;
							}
						}
					}
				}
			}
			
			DSPStruct temp;
			// Every pair (i, j) is compared and swapped when i's hour is lower, which leaves the
			// array in ascending hour order. Only the hour is compared, so points within the same
			// hour are not ordered by quarter.
			for(i = 0; i < indexOfAllSPs; i++)
			{
				for(j = 0; j < indexOfAllSPs; j++)
				{
					if(allSPs[i].hour < allSPs[j].hour)
					{
						temp = allSPs[i];
						allSPs[i] = allSPs[j];
						allSPs[j] = temp;
					}
				}
			}

			MyInfoTable.Clear();
			DataRow newrow;
			// time and funct live outside the row loop, so a row whose quarter is not 0–3 or whose
			// function is not 1–8 passes the previous row's values to the chart.
			TimeSpan time = new TimeSpan();
			byte funct = 0;
			
			//do put list of SPs
			for(i = 0; i < indexOfAllSPs; i++)
			{
				//making new row
				newrow = MyInfoTable.NewRow();
				// Column N is the row's position after sorting, and buttonRemoveRow_Click uses
				// that position as the table row index.
				newrow["N"] = i;
				newrow[comboBox1.Items[3].ToString()] = allSPs[i].hour;
				// Quarter codes 0–3 become minutes 0, 15, 30, 45: hour 7 with quarter 2 shows
				// minute 30 and gives the chart time 07:30.
				switch(allSPs[i].quarter)
				{
					case 0:
						newrow[comboBox1.Items[4].ToString()] = 0;
						time = new TimeSpan(allSPs[i].hour, 0, 0);
						break;
					case 1:
						newrow[comboBox1.Items[4].ToString()] = 15;
						time = new TimeSpan(allSPs[i].hour, 15, 0);
						break;
					case 2:
						newrow[comboBox1.Items[4].ToString()] = 30;
						time = new TimeSpan(allSPs[i].hour, 30, 0);
						break;
					case 3:
						newrow[comboBox1.Items[4].ToString()] = 45;
						time = new TimeSpan(allSPs[i].hour, 45, 0);
						break;
					default :
						break;
				}
				// Season and day-type indexes 0–3 are shown as the matching item of the DSP season
				// and day-type combos.
				switch(allSPs[i].season)
				{
					case 0:
						if(comboBoxDSPSeasons.Items.Contains(comboBoxDSPSeasons.Items[0]))
							newrow[comboBox1.Items[6].ToString()] = comboBoxDSPSeasons.Items[0];
						break;
					case 1:
						if(comboBoxDSPSeasons.Items.Contains(comboBoxDSPSeasons.Items[1]))
							newrow[comboBox1.Items[6].ToString()] = comboBoxDSPSeasons.Items[1];
						break;
					case 2:
						if(comboBoxDSPSeasons.Items.Contains(comboBoxDSPSeasons.Items[2]))
							newrow[comboBox1.Items[6].ToString()] = comboBoxDSPSeasons.Items[2];
						break;
					case 3:
						if(comboBoxDSPSeasons.Items.Contains(comboBoxDSPSeasons.Items[3]))
							newrow[comboBox1.Items[6].ToString()] = comboBoxDSPSeasons.Items[3];
						break;
					default :
						break;
				}
				switch(allSPs[i].daytype)
				{
					case 0:
						newrow[comboBox1.Items[5].ToString()] = this.comboBoxDSPDayTypes.Items[0];
						break;
					case 1:
						newrow[comboBox1.Items[5].ToString()] = this.comboBoxDSPDayTypes.Items[1];
						break;
					case 2:
						newrow[comboBox1.Items[5].ToString()] = this.comboBoxDSPDayTypes.Items[2];
						break;
					case 3:
						newrow[comboBox1.Items[5].ToString()] = this.comboBoxDSPDayTypes.Items[3];
						break;
					default :
						break;
				}
				// Function codes 1–4 show as T1–T4; 5 and 6 are relay 1 OFF and ON, and 7 and 8
				// are relay 2 OFF and ON. Other codes leave the column empty.
				switch(allSPs[i].fuction)
				{
					case 1:
						newrow[comboBox1.Items[7].ToString()] = "T1";
						funct = 1;
						break;
					case 2:
						newrow[comboBox1.Items[7].ToString()] = "T2";
						funct = 2;
						break;
					case 3:
						newrow[comboBox1.Items[7].ToString()] = "T3";
						funct = 3;
						break;
					case 4:
						newrow[comboBox1.Items[7].ToString()] = "T4";
						funct = 4;
						break;
					case 5:
						newrow[comboBox1.Items[7].ToString()] = "R1=OFF";
						funct = 5;
						break;
					case 6:
						newrow[comboBox1.Items[7].ToString()] = "R1=ON";
						funct = 6;
						break;
					case 7:
						newrow[comboBox1.Items[7].ToString()] = "R2=OFF";
						funct = 7;
						break;
					case 8:
						newrow[comboBox1.Items[7].ToString()] = "R2=ON";
						funct = 8;
						break;
					case 0:
						break;
					default :
						break;
				}
				MyInfoTable.Rows.Add(newrow);
				// The chart only receives points when both a season and a day type are chosen, so
				// it shows a single day profile.
				if(this.comboBoxInfoSeason.Text != "" && this.comboBoxInfoDayTypes.Text != "")
				{
					this.meterDailySwitchpointControl1.SPs.Add(time, funct);
					this.meterDailySwitchpointControl1.Invalidate();
				}
			}
		}

		private void button9_Click(object sender, System.EventArgs e)
		{
			RefreshYSPGridData();
		}

		/// <summary>
		/// Copies the clicked row of the daily info table into the DSP editing controls and into
		/// ForChangeStruct, as codes. textBox4 keeps the row index for buttonRemoveRow_Click.
		/// </summary>
		private void InfoGrid_Click(object sender, System.EventArgs e)
		{
			InfoGrid.Select(this.InfoGrid.CurrentRowIndex);
			if(this.InfoGrid.CurrentRowIndex != 0)
				InfoGrid.Select(this.InfoGrid.CurrentRowIndex);
			this.textBox4.Text = this.InfoGrid.CurrentRowIndex.ToString();
			DataRow currRow;
			try
			{
				// A row index outside MyInfoTable, such as the blank row below the last one,
				// throws and is answered with the comboBox1.Items[17] message.
				currRow = MyInfoTable.Rows[this.InfoGrid.CurrentRowIndex];
			}
			catch(Exception)
			{
				MessageBox.Show(this.comboBox1.Items[17].ToString());
				return;
			}
			
			comboBoxDSPDayTypes.Text = currRow[this.comboBox1.Items[5].ToString()].ToString();
			comboBoxDSPSeasons.Text = currRow[this.comboBox1.Items[6].ToString()].ToString();
			
			//parse Hour:
			if(Convert.ToByte(currRow[comboBox1.Items[3].ToString()]) <= 9)
				this.comboBox6.Text = "0"+currRow[comboBox1.Items[3].ToString()].ToString();
			else
				this.comboBox6.Text = currRow[comboBox1.Items[3].ToString()].ToString();

			// comboBox6 gets the hour padded to two digits (7 becomes "07"), and converting that
			// text back gives 7 again.
			this.ForChangeStruct.hour = Convert.ToByte(comboBox6.Text);
			//parse Minute:
			if(currRow[comboBox1.Items[4].ToString()].ToString() == "0")
			{
				// The minute column maps back to the quarter codes used in mio: "0" (shown as
				// "00") is 0, "15" is 1, "30" is 2, "45" is 3.
				this.comboBox7.Text = "0"+currRow[comboBox1.Items[4].ToString()].ToString();
				this.ForChangeStruct.quarter = 0;
			}
			if(currRow[comboBox1.Items[4].ToString()].ToString() == "15")
			{
				this.comboBox7.Text = "15";
				this.ForChangeStruct.quarter = 1;
			}
			if(currRow[comboBox1.Items[4].ToString()].ToString() == "30")
			{
				this.comboBox7.Text = "30";
				this.ForChangeStruct.quarter = 2;
			}
			if(currRow[comboBox1.Items[4].ToString()].ToString() == "45")
			{
				this.comboBox7.Text = "45";
				this.ForChangeStruct.quarter = 3;
			}

			//Functions checking
			//parse tariffs
			if(currRow[comboBox1.Items[7].ToString()].ToString() == "T1")
			{
				// For a tariff row the relay combos get the comboBox1.Items[15] text, and the
				// tariff number is the function code 1–4.
				this.comboBoxDSPTariffs.Text = "1";
				this.comboBox4.Text = comboBox1.Items[15].ToString();
				this.comboBox5.Text = comboBox1.Items[15].ToString();
				this.ForChangeStruct.fuction = 1;
			}
			if(currRow[comboBox1.Items[7].ToString()].ToString() == "T2")
			{
				this.comboBoxDSPTariffs.Text = "2";
				this.comboBox4.Text = comboBox1.Items[15].ToString();
				this.comboBox5.Text = comboBox1.Items[15].ToString();
				this.ForChangeStruct.fuction = 2;
			}
			if(currRow[comboBox1.Items[7].ToString()].ToString() == "T3")
			{
				this.comboBoxDSPTariffs.Text = "3";
				this.comboBox4.Text = comboBox1.Items[15].ToString();
				this.comboBox5.Text = comboBox1.Items[15].ToString();
				this.ForChangeStruct.fuction = 3;
			}
			if(currRow[comboBox1.Items[7].ToString()].ToString() == "T4")
			{
				this.comboBoxDSPTariffs.Text = "4";
				this.comboBox4.Text = comboBox1.Items[15].ToString();
				this.comboBox5.Text = comboBox1.Items[15].ToString();
				this.ForChangeStruct.fuction = 4;
			}
			if(currRow[comboBox1.Items[7].ToString()].ToString() == "R1=ON")
			{
				// Relay rows invert the mapping from button8_Click: R1=ON is 6, R1=OFF is 5, and
				// further down R2=ON is 8 and R2=OFF is 7.
				this.comboBoxDSPTariffs.Text = comboBox1.Items[15].ToString();
				this.comboBox5.Text = comboBox1.Items[15].ToString();
				this.comboBox4.Text = "ON";
				this.ForChangeStruct.fuction = 6;
			}
			if(currRow[comboBox1.Items[7].ToString()].ToString() == "R1=OFF")
			{
				this.comboBoxDSPTariffs.Text = comboBox1.Items[15].ToString();
				this.comboBox5.Text = comboBox1.Items[15].ToString();
				this.comboBox4.Text = "OFF";
				this.ForChangeStruct.fuction = 5;
			}
			if(currRow[comboBox1.Items[7].ToString()].ToString() == "R2=ON")
			{
				this.comboBox4.Text = comboBox1.Items[15].ToString();
				this.comboBoxDSPTariffs.Text = comboBox1.Items[15].ToString();
				this.comboBox5.Text = "ON";
				this.ForChangeStruct.fuction = 8;
			}
			if(currRow[comboBox1.Items[7].ToString()].ToString() == "R2=OFF")
			{
				this.comboBox4.Text = comboBox1.Items[15].ToString();
				this.comboBoxDSPTariffs.Text = comboBox1.Items[15].ToString();
				this.comboBox5.Text = "OFF";
				this.ForChangeStruct.fuction = 7;
			}
			//checking day types

			byte i = 0;
			// The indexes are found by matching text over the first four combo items; text that
			// matches none leaves 4.
			for(i = 0; i < 4; i++)
				if(this.comboBoxDSPDayTypes.Items[i].ToString() == this.comboBoxDSPDayTypes.Text)
					break;
			this.ForChangeStruct.daytype = i;
			for(i = 0; i < 4; i++)
				if(this.comboBoxDSPSeasons.Items[i].ToString() == this.comboBoxDSPSeasons.Text)
					break;
			this.ForChangeStruct.season = i;

		}

		/// <summary>
		/// Deletes the daily switch point that matches the info-table row whose index is in
		/// textBox4, then removes that row and reloads the grid.
		/// </summary>
		private void buttonRemoveRow_Click(object sender, System.EventArgs e)
		{
			byte i = 0;
			byte j = 0;
			bool check = false;
			if(this.textBox4.Text == "")
			{
				MessageBox.Show(this.comboBox1.Items[16].ToString());
				return;
			}
			DataRow currRow;
			try
			{
				// Text that is no number from 0 to 255 is answered as a missing row.
				i = Convert.ToByte(this.textBox4.Text);
				currRow = MyInfoTable.Rows[i];
			}
			catch(Exception)
			{
				MessageBox.Show(this.comboBox1.Items[17].ToString());
				return;
			}

			CDailySwitchPoint temp = new CDailySwitchPoint();
			// Each daily point is compared field by field with the row's text; any mismatch sets
			// check to false and moves on to the next point.
			for(i = 0; i < this.mio.getDailySPCount(); i++)
			{
				temp = this.mio.getDailySwitchpoint(i);
				// The row's function text is looked up in DSPFunctions[1..9], and the position
				// found is the code compared with spFunction; with no match j ends at 10.
				for(j = 1; j <= 9; j++)
					if(currRow[this.comboBox1.Items[7].ToString()].ToString() == this.DSPFunctions[j])
						break;
				if(temp.spFunction == j)
					check = true;
				else
				{
					check = false;
					continue;
				}
				if(Convert.ToByte(currRow[this.comboBox1.Items[3].ToString()]) == temp.spHour)
					check = true;
				else
				{
					check = false;
					continue;
				}
				byte temp1 = 0;
				// The stored quarter is turned into minutes by reading comboBox7's item at that
				// index and converting it to a byte, then compared with the row's minute value.
				temp1 = Convert.ToByte(this.comboBox7.Items[temp.spQuarter].ToString());
				if(Convert.ToByte(currRow[this.comboBox1.Items[4].ToString()]) == temp1)
					check = true;
				else
				{
					check = false;
					continue;
				}

				// Season and day-type names are checked against the current combo items, or against
				// OldSeasonsNames and OldDayTypesNames when the combo has no item for the index (as
				// the grid shows them).
				if(this.comboBoxDSPSeasons.Items.Count <= temp.spSeason)
				{
					if(this.OldSeasonsNames[temp.spSeason].ToString() == currRow[this.comboBox1.Items[6].ToString()].ToString())
						check = true;
					else
					{
						check = false;
						continue;
					}
				}
				else
					if(this.comboBoxDSPSeasons.Items[temp.spSeason].ToString() == currRow[this.comboBox1.Items[6].ToString()].ToString())
						check = true;
					else
					{
						check = false;
						continue;
					}
				if(this.comboBoxDSPDayTypes.Items.Count <= temp.spDayType)
				{
					if(this.OldDayTypesNames[temp.spDayType].ToString() == currRow[this.comboBox1.Items[5].ToString()].ToString())
						check = true;
					else
					{
						check = false;
						continue;
					}
				}
				else
					if(this.comboBoxDSPDayTypes.Items[temp.spDayType].ToString() == currRow[this.comboBox1.Items[5].ToString()].ToString())
						check = true;
					else
					{
						check = false;
						continue;
					}

				// Only the first point that matches every field is deleted.
				if(check)
				{
					this.mio.delDailySwitchpoint(i);
					break;
				}
			}

			//refreshing info table:
			try
			{
				// The table row is removed by the index in textBox4 whether or not a matching
				// point was found in mio; AcceptChanges drops the deleted row so the rows after it
				// move up.
				this.MyInfoTable.Rows[Convert.ToByte(this.textBox4.Text)].Delete();
				this.MyInfoTable.AcceptChanges();
			}
			catch(Exception)
			{
				MessageBox.Show(this.comboBox1.Items[18].ToString());
			}
			RefreshDSPGridDataFromRadioButtons();
		}

		/// <summary>
		/// The bounds test runs before the cell is read, so the blank row past the table is never
		/// indexed. The (object) casts make == compare references, so a cell matches only when it
		/// holds the same string object as YSPFunctions[9] or [10].
		/// </summary>
		private void dataGrid2_Click(object sender, System.EventArgs e)
		{
			// Codes 9 and 10 are the daylight-saving functions in the yearly list. Selecting such
			// a row disables the three buttons; the blank row past the table enables them.
			if(this.dataGrid2.CurrentRowIndex < MyInfoTable2.Rows.Count && (MyInfoTable2.Rows[this.dataGrid2.CurrentRowIndex][this.comboBox1.Items[7].ToString()] == (object)this.YSPFunctions[9] ||
				MyInfoTable2.Rows[this.dataGrid2.CurrentRowIndex][this.comboBox1.Items[7].ToString()] == (object)this.YSPFunctions[10]))
			{
				this.button15.Enabled = false;
				this.button11.Enabled = false;
				this.button4.Enabled = false;
			}
			else
			{
				this.button15.Enabled = true;
				this.button11.Enabled = true;
				this.button4.Enabled = true;
			}
		}

		/// <summary>
		/// Copies the clicked non-repeating row into the year, month and day combos, and keeps its
		/// index in textBox6.
		/// </summary>
		private void dataGrid3_Click(object sender, System.EventArgs e)
		{
			this.textBox6.Text = this.dataGrid3.CurrentRowIndex.ToString();
			DataRow currRow;
			try
			{
				currRow = MyInfoTable3.Rows[this.dataGrid3.CurrentRowIndex];
			}
			catch(Exception)
			{
				MessageBox.Show(this.comboBox1.Items[17].ToString());
				return;
			}

			// The column names come from comboBox1.Items[8], [9] and [10], and each cell's text is
			// set as the combo text.
			comboBoxNRSPYear.Text = currRow[this.comboBox1.Items[8].ToString()].ToString();
			comboBoxNRSPMonth.Text = currRow[this.comboBox1.Items[9].ToString()].ToString();
			comboBoxNRSPDayNumber.Text = currRow[this.comboBox1.Items[10].ToString()].ToString();

			// The radio button in groupBox4 whose caption equals the row's function text is
			// checked; if no caption matches, the radio buttons stay as they were.
			foreach (Control childControl in this.groupBox4.Controls)
				if (childControl is RadioButton && childControl.Text == currRow[this.comboBox1.Items[7].ToString()].ToString())
					(childControl as RadioButton).Checked= true;
		}
	}
}
