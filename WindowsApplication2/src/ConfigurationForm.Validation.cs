/*
 * Checks the configuration form's fields when OK is pressed and switches which season rows are
 * shown when the season count changes. The OK handler tests the fields in a fixed order, and at
 * the first failure it shows a message and returns. Only when every test passes does it run the
 * copy steps and close the form. Both handlers use comboBox6's item list as a table of message and
 * label texts, picked by position. Item 36 of that list also serves as a selectable value that is
 * compared against combo box text. The visibility the season handler sets decides which combo
 * boxes the OK handler's final loop in groupBox6 still requires.
 */
using System;
using System.Windows.Forms;
using System.Resources;

namespace WindowsApplication2
{
	public partial class ConfigurationForm : System.Windows.Forms.Form
	{
		#region Validation
		/// <summary>
		/// Each check returns straight after its message, so the form stays open with nothing
		/// copied, and the user sees one problem at a time in the order written here.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			//Validation
			if (comboBox1.Text == "" || comboBox4.Text == "" )
			{
				MessageBox.Show(comboBox6.Items[23].ToString());
				return;
			}
			// Both texts are parsed as bytes, so only 0 to 255 pass; other numbers throw
			// OverflowException and non-numeric text throws FormatException, neither caught here.
			// For example, comboBox4 "5" and comboBox1 "3" gives 5 > 3 and is rejected with item
			// 137.
			if (Convert.ToByte(comboBox4.Text) > Convert.ToByte(comboBox1.Text))
			{
				MessageBox.Show(comboBox6.Items[137].ToString());
				return;
			}
			if ( comboBox2.Text == "" )
			{
				MessageBox.Show(comboBox6.Items[37].ToString());
				return;
			}
			if ( comboBox3.Text == "" )
			{
				MessageBox.Show(comboBox6.Items[24].ToString());
				return;
			}
			if ( comboBox5.Text == "" )
			{
				MessageBox.Show(comboBox6.Items[25].ToString());
				return;
			}
			// With comboBox2 at "1", the two boxes may not both equal comboBox6 item 36, and may
			// not both be ON or OFF in any mix. So "ON" with item 36 passes, while "OFF" with "ON"
			// fails.
			if (comboBox2.Text == "1")
			{
				if (comboBox3.Text == comboBox6.Items[36].ToString() && comboBox5.Text == comboBox6.Items[36].ToString())
				{
					MessageBox.Show(comboBox6.Items[65].ToString());
					return;
				}
				// The four pairs together cover every case where each of the two boxes holds
				// either "ON" or "OFF".
				if (	(comboBox3.Text == "ON" && comboBox5.Text == "ON") ||
					(comboBox3.Text == "OFF" && comboBox5.Text == "OFF") ||
					(comboBox3.Text == "ON" && comboBox5.Text == "OFF") ||
					(comboBox3.Text == "OFF" && comboBox5.Text == "ON")
					) 
				{
					MessageBox.Show(comboBox6.Items[65].ToString());
					return;
				}
			}
			// With comboBox2 at "2", the rule is stricter: neither box may equal item 36.
			if (comboBox2.Text == "2")
			{
				if (comboBox3.Text == comboBox6.Items[36].ToString() || comboBox5.Text == comboBox6.Items[36].ToString())
				{
					MessageBox.Show(comboBox6.Items[65].ToString());
					return;
				}
			}
			if (comboBoxSeasonNumber.Text == "")
			{
				MessageBox.Show(comboBox6.Items[42].ToString());
				return;
			}

			// When the season count equals item 36, only textBox1 is required. Counts 2 to 4
			// require textBox1 up to the matching box, all reporting item 40.
			if (comboBoxSeasonNumber.Text == comboBox6.Items[36].ToString() && textBox1.Text == "")
			{
				MessageBox.Show(comboBox6.Items[40].ToString());
				return;
			}
			if (comboBoxSeasonNumber.Text == "2")
			{
				if (textBox1.Text == "" || textBox2.Text == "")
				{
					MessageBox.Show(comboBox6.Items[40].ToString());
					return;
				}
			} 
			if (comboBoxSeasonNumber.Text == "3")
			{
				if (textBox1.Text == "" || textBox2.Text == "" || textBox3.Text == "")
				{
					MessageBox.Show(comboBox6.Items[40].ToString());
					return;
				}
			} 
			if (comboBoxSeasonNumber.Text == "4")
			{
				if (textBox1.Text == "" || textBox2.Text == "" || textBox3.Text == "" || textBox4.Text == "")
				{
					MessageBox.Show(comboBox6.Items[40].ToString());
					return;
				}
			} 
			// The day count follows the same pattern as the season count, with its own messages,
			// 43 and 41.
			if (comboBoxDayNumber.Text == "")
			{
				MessageBox.Show(comboBox6.Items[43].ToString());
				return;
			}

			// Day names are required in reverse order of numbering. Item 36 needs textBox8, and
			// each higher count adds the next lower box, so count 4 needs textBox8, 7, 6 and 5.
			if(comboBoxDayNumber.Text == comboBox6.Items[36].ToString() && textBox8.Text == "")
			{
				MessageBox.Show(comboBox6.Items[41].ToString());
				return;
			}
			if (comboBoxDayNumber.Text == "2")
			{
				if (textBox8.Text == "" || textBox7.Text == "" )
				{
					MessageBox.Show(comboBox6.Items[41].ToString());
					return;
				}
			} 
			if (comboBoxDayNumber.Text == "3")
			{
				if (textBox8.Text == "" || textBox7.Text == "" || textBox6.Text == "" )
				{
					MessageBox.Show(comboBox6.Items[41].ToString());
					return;
				}
			} 
			if (comboBoxDayNumber.Text == "4")
			{
				if (textBox8.Text == "" || textBox7.Text == "" || textBox6.Text == "" || textBox5.Text == "" )
				{
					MessageBox.Show(comboBox6.Items[41].ToString());
					return;
				}
			} 
			// Only when radioButton1 is checked are the two time groups required, each triple
			// reporting its own message (38, then 39).
			if (radioButton1.Checked)
			{
				if (comboBoxNormalTime.Text == "" || comboBoxWinterMonth.Text == "" || comboBoxWinHour.Text == "")
				{
					MessageBox.Show(comboBox6.Items[38].ToString());
					return;
				} 
				if  (comboBoxSummerTime.Text == "" || comboBoxSummerMonth.Text == "" || comboBoxSumHour.Text == "")
				{
					MessageBox.Show(comboBox6.Items[39].ToString());
					return;
				}
			}
			// Every visible ComboBox placed directly in groupBox6 must have a value. The hidden
			// rows of unused seasons are skipped.
			for (int i = 0; i<groupBox6.Controls.Count; i++)
			{
				// Only direct children of groupBox6 that are ComboBoxes are checked, so text boxes
				// and controls nested in inner containers are not tested here.
				if (groupBox6.Controls[i] is ComboBox && groupBox6.Controls[i].Visible &&
					groupBox6.Controls[i].Text == string.Empty)
				{
					MessageBox.Show(comboBox6.Items[53].ToString());
					return;
				}
			}
			// These copy steps run only after every check has passed, and in this order.
			CopyConfigurationToMio();
			_SetConfigurationToStrArray_();
			if(comboBoxSeasonNumber.Text != comboBox6.Items[36].ToString())
			{
				Convert.ToByte(comboBoxSeasonNumber.Text);
			}
			if(comboBoxDayNumber.Text != comboBox6.Items[36].ToString())
			{
				Convert.ToByte(comboBoxDayNumber.Text);
			}
			// CopyNewButtonClick runs both before and after CopyMainMio and CopyMainStrArray. The
			// form closes only if none of the earlier calls throws.
			CopyNewButtonClick();
			CopyMainMio();
			CopyMainStrArray();
			CopyNewButtonClick();
			this.Close();
		}
		#endregion Validation

		/// <summary>
		/// Selecting a season count sets which name text boxes and day-row combo boxes are visible,
		/// then fills empty names with comboBox6 item 6 followed by the season index. For example,
		/// textBox2 becomes item 6 plus "2". Text that matches none of item 36, "2", "3" or "4"
		/// leaves visibility unchanged.
		/// </summary>
		private void comboBoxSeasonNumber_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//Seasons Visibility On and show 1
			if(comboBoxSeasonNumber.Text == comboBox6.Items[36].ToString())
			{
				label3.Visible = true;
				// Only row 1 is shown here and rows 2 to 4 are hidden. Hidden boxes keep their
				// text, so names typed for higher seasons remain if the count is raised again.
				textBox1.Visible = true; if (textBox1.Text == "") { textBox1.Text = comboBox6.Items[6].ToString() + "1"; }
				label4.Visible = false;
				textBox2.Visible = false;
				label5.Visible = false;
				textBox3.Visible = false;
				label6.Visible = false;
				textBox4.Visible = false;						
				label27.Visible = true;
				comboBoxMon1.Visible = true;
				comboBoxTue1.Visible = true;
				comboBoxWed1.Visible = true;
				comboBoxThu1.Visible = true;
				comboBoxFri1.Visible = true;
				comboBoxSat1.Visible = true;
				comboBoxSan1.Visible = true;
				label28.Visible = false;
				comboBoxMon2.Visible = false;
				comboBoxTue2.Visible = false;
				comboBoxWed2.Visible = false;
				comboBoxThu2.Visible = false;
				comboBoxFri2.Visible = false;
				comboBoxSat2.Visible = false;
				comboBoxSan2.Visible = false;
				label29.Visible = false;
				comboBoxMon3.Visible = false;
				comboBoxTue3.Visible = false;
				comboBoxWed3.Visible = false;
				comboBoxThu3.Visible = false;
				comboBoxFri3.Visible = false;
				comboBoxSat3.Visible = false;
				comboBoxSan3.Visible = false;
                label30.Visible = false;
				comboBoxMon4.Visible = false;
				comboBoxTue4.Visible = false;
				comboBoxWed4.Visible = false;
				comboBoxThu4.Visible = false;
				comboBoxFri4.Visible = false;
				comboBoxSat4.Visible = false;
				comboBoxSan4.Visible = false;
				
			}
			//Seasons Visibility On and show 2
			if(comboBoxSeasonNumber.Text == "2")
			{
				// Everything is hidden first and then rows 1 and 2 are shown. This clears rows 3
				// and 4 left visible by an earlier larger count, such as going from 4 to 2.
				label3.Visible = false;
				textBox1.Visible = false;
				label4.Visible = false;
				textBox2.Visible = false;
				label5.Visible = false;
				textBox3.Visible = false;
				label6.Visible = false;
				textBox4.Visible = false;						
				label27.Visible = false;
				comboBoxMon1.Visible = false;
				comboBoxTue1.Visible = false;
				comboBoxWed1.Visible = false;
				comboBoxThu1.Visible = false;
				comboBoxFri1.Visible = false;
				comboBoxSat1.Visible = false;
				comboBoxSan1.Visible = false;
				label28.Visible = false;
				comboBoxMon2.Visible = false;
				comboBoxTue2.Visible = false;
				comboBoxWed2.Visible = false;
				comboBoxThu2.Visible = false;
				comboBoxFri2.Visible = false;
				comboBoxSat2.Visible = false;
				comboBoxSan2.Visible = false;
				label29.Visible = false;
				comboBoxMon3.Visible = false;
				comboBoxTue3.Visible = false;
				comboBoxWed3.Visible = false;
				comboBoxThu3.Visible = false;
				comboBoxFri3.Visible = false;
				comboBoxSat3.Visible = false;
				comboBoxSan3.Visible = false;
				label30.Visible = false;
				comboBoxMon4.Visible = false;
				comboBoxTue4.Visible = false;
				comboBoxWed4.Visible = false;
				comboBoxThu4.Visible = false;
				comboBoxFri4.Visible = false;
				comboBoxSat4.Visible = false;
				comboBoxSan4.Visible = false;
				label3.Visible = true;
				textBox1.Visible = true;
				label4.Visible = true;
				textBox2.Visible = true;						
				label27.Visible = true;
				comboBoxMon1.Visible = true;
				comboBoxTue1.Visible = true;
				comboBoxWed1.Visible = true;
				comboBoxThu1.Visible = true;
				comboBoxFri1.Visible = true;
				comboBoxSat1.Visible = true;
				comboBoxSan1.Visible = true;
				label28.Visible = true;
				comboBoxMon2.Visible = true;
				comboBoxTue2.Visible = true;
				comboBoxWed2.Visible = true;
				comboBoxThu2.Visible = true;
				comboBoxFri2.Visible = true;
				comboBoxSat2.Visible = true;
				comboBoxSan2.Visible = true;
				label3.Visible = true;
				// A default name is written only when the box is empty, so names the user has
				// edited survive switching the count back and forth.
				textBox1.Visible = true; if (textBox1.Text == "") { textBox1.Text = comboBox6.Items[6].ToString() + "1"; }
				label4.Visible = true;
				textBox2.Visible = true; if (textBox2.Text == "") { textBox2.Text = comboBox6.Items[6].ToString() + "2";}
			}
			//Seasons Visibility On and show 3
			if(comboBoxSeasonNumber.Text == "3")
			{
				// Same hide-then-show pattern as the two-season branch, leaving rows 1 to 3 and
				// text boxes 1 to 3 visible and row 4 hidden.
				label3.Visible = false;
				textBox1.Visible = false;
				label4.Visible = false;
				textBox2.Visible = false;
				label5.Visible = false;
				textBox3.Visible = false;
				label6.Visible = false;
				textBox4.Visible = false;						
				label27.Visible = false;
				comboBoxMon1.Visible = false;
				comboBoxTue1.Visible = false;
				comboBoxWed1.Visible = false;
				comboBoxThu1.Visible = false;
				comboBoxFri1.Visible = false;
				comboBoxSat1.Visible = false;
				comboBoxSan1.Visible = false;
				label28.Visible = false;
				comboBoxMon2.Visible = false;
				comboBoxTue2.Visible = false;
				comboBoxWed2.Visible = false;
				comboBoxThu2.Visible = false;
				comboBoxFri2.Visible = false;
				comboBoxSat2.Visible = false;
				comboBoxSan2.Visible = false;
				label29.Visible = false;
				comboBoxMon3.Visible = false;
				comboBoxTue3.Visible = false;
				comboBoxWed3.Visible = false;
				comboBoxThu3.Visible = false;
				comboBoxFri3.Visible = false;
				comboBoxSat3.Visible = false;
				comboBoxSan3.Visible = false;
				label30.Visible = false;
				comboBoxMon4.Visible = false;
				comboBoxTue4.Visible = false;
				comboBoxWed4.Visible = false;
				comboBoxThu4.Visible = false;
				comboBoxFri4.Visible = false;
				comboBoxSat4.Visible = false;
				comboBoxSan4.Visible = false;
				label3.Visible = true;
				textBox1.Visible = true;
				label4.Visible = true;
				textBox2.Visible = true;	
				label5.Visible = true;
				textBox3.Visible = true;						
				label27.Visible = true;
				comboBoxMon1.Visible = true;
				comboBoxTue1.Visible = true;
				comboBoxWed1.Visible = true;
				comboBoxThu1.Visible = true;
				comboBoxFri1.Visible = true;
				comboBoxSat1.Visible = true;
				comboBoxSan1.Visible = true;
				label28.Visible = true;
				comboBoxMon2.Visible = true;
				comboBoxTue2.Visible = true;
				comboBoxWed2.Visible = true;
				comboBoxThu2.Visible = true;
				comboBoxFri2.Visible = true;
				comboBoxSat2.Visible = true;
				comboBoxSan2.Visible = true;
				label29.Visible = true;
				comboBoxMon3.Visible = true;
				comboBoxTue3.Visible = true;
				comboBoxWed3.Visible = true;
				comboBoxThu3.Visible = true;
				comboBoxFri3.Visible = true;
				comboBoxSat3.Visible = true;
				comboBoxSan3.Visible = true;
				label3.Visible = true;
				textBox1.Visible = true; if (textBox1.Text == "") { textBox1.Text = comboBox6.Items[6].ToString() + "1"; }
				label4.Visible = true;
				textBox2.Visible = true; if (textBox2.Text == "") { textBox2.Text = comboBox6.Items[6].ToString() + "2";}
				label5.Visible = true;
				textBox3.Visible = true; if (textBox3.Text == "") { textBox3.Text = comboBox6.Items[6].ToString() + "3";}
			}
			//Seasons Visibility On and show 4
			if(comboBoxSeasonNumber.Text == "4")
			{
				// Four seasons show every row and name box, so there is no hide pass, and nothing
				// left from a smaller count needs clearing.
				label3.Visible = true;
				textBox1.Visible = true;
				label4.Visible = true;
				textBox2.Visible = true;	
				label5.Visible = true;
				textBox3.Visible = true;						
				label6.Visible = true;
				textBox4.Visible = true;	
				label27.Visible = true;
				comboBoxMon1.Visible = true;
				comboBoxTue1.Visible = true;
				comboBoxWed1.Visible = true;
				comboBoxThu1.Visible = true;
				comboBoxFri1.Visible = true;
				comboBoxSat1.Visible = true;
				comboBoxSan1.Visible = true;
				label28.Visible = true;
				comboBoxMon2.Visible = true;
				comboBoxTue2.Visible = true;
				comboBoxWed2.Visible = true;
				comboBoxThu2.Visible = true;
				comboBoxFri2.Visible = true;
				comboBoxSat2.Visible = true;
				comboBoxSan2.Visible = true;
				label29.Visible = true;
				comboBoxMon3.Visible = true;
				comboBoxTue3.Visible = true;
				comboBoxWed3.Visible = true;
				comboBoxThu3.Visible = true;
				comboBoxFri3.Visible = true;
				comboBoxSat3.Visible = true;
				comboBoxSan3.Visible = true;
				label30.Visible = true;
				comboBoxMon4.Visible = true;
				comboBoxTue4.Visible = true;
				comboBoxWed4.Visible = true;
				comboBoxThu4.Visible = true;
				comboBoxFri4.Visible = true;
				comboBoxSat4.Visible = true;
				comboBoxSan4.Visible = true;
				label3.Visible = true;
				textBox1.Visible = true; if (textBox1.Text == "") { textBox1.Text = comboBox6.Items[6].ToString() + "1"; }
				label4.Visible = true;
				textBox2.Visible = true; if (textBox2.Text == "") { textBox2.Text = comboBox6.Items[6].ToString() + "2";}
				label5.Visible = true;
				textBox3.Visible = true; if (textBox3.Text == "") { textBox3.Text = comboBox6.Items[6].ToString() + "3";}
				label6.Visible = true;
				// All four defaults are applied here, but again only to boxes that are still
				// empty.
				textBox4.Visible = true; if (textBox4.Text == "") { textBox4.Text = comboBox6.Items[6].ToString() + "4";}
			}
		}

		#region ComboBoxesValue
		private void SetComboboxesValue()
		{
		} 
		#endregion ComboBoxesValue
	}
}
