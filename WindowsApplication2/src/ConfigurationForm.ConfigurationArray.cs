/*
 * Builds a tag/value string table from a tag list file and the form's current control values, and
 * handles the form's DST, save, open and switch-point loading events. _SetConfigurationToStrArray_
 * reads tag lines into the even slots of the shared StrArray, writes each matching control's text
 * (or "?") into the slot after it, then appends the bytes of mio's interval array between begin
 * and end markers. DSTDataLoad goes the other way, copying the yearly DST switch points held by
 * mio into the DST text boxes and combo boxes. The save and open handlers pass the chosen file
 * name to _LoadProfile_, _SetConfiguration_ or _LoadConfiguration_, and
 * SetCurrentConfigurationFile in a fixed order.
 */
using System;
using System.IO.Ports;
using System.IO;
using System.Windows.Forms;
using MeterControlLibrary;
using MeterIO;

namespace WindowsApplication2
{
	public partial class ConfigurationForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Fills StrArray as alternating tag/value pairs: tags from the file go to slots 0, 2, 4
		/// and so on, and each odd slot receives the value for the tag just before it. Tags that no
		/// branch recognises keep whatever their value slot already held. After the pairs come the
		/// interval bytes framed by "intervals data begin:" and "intervals data end:".
		/// </summary>
		public void _SetConfigurationToStrArray_()
		{
			// i is the write index for tag lines; it steps by two so that every tag leaves one
			// free slot after it for its value.
			int i=0;

			int iter=0;
        
			try
			{
				// The relative path resolves against the process's current directory. When the
				// file is absent, the FileNotFoundException is caught at the end and StrArray is
				// left unchanged; other I/O exceptions are not caught here and reach the caller.
				System.IO.StreamReader reader = System.IO.File.OpenText("tagnames.xxx");
				String oneLine=null;
				// The terminator line "???" is itself stored before the loop stops. Example: lines
				// A, B, "???" give StrArray[0]=A, [2]=B, [4]="???", and i ends at 6.
				while (oneLine!="???") 
				{
					oneLine = reader.ReadLine();
					StrArray[i] = oneLine;
					i=i+2; 
				}

				reader.Close();
				// Visits every slot from 0 through i. On a tag match, ++iter writes the value into
				// the next slot, and the loop's own iter++ then lands on the following tag. The
				// ifs are not else-chained, so after a match the remaining tests in the same pass
				// compare against the value just written.
				for(iter=0;iter<=i; iter++)
				{
					if(StrArray[iter]=="???")
					{
						StrArray[iter]="???";
					}

					// The fallback hours "02" here and "03" for dstExitHour are the same defaults
					// radioButton1_CheckedChanged selects. These two hour fields are filled from
					// the combos whether or not radioButton1 is checked.
					if((StrArray[iter]=="dstEnterHour:"))
					{
						if(comboBoxSumHour.Text=="")
						{
							StrArray[++iter] = "02";
						}
						else
						{
							StrArray[++iter]=comboBoxSumHour.Text;
						}

					}
					if(StrArray[iter]=="dstExitHour:")
					{
						if(comboBoxWinHour.Text=="")
						{
							StrArray[++iter]="03";
						}
						else
						{
							StrArray[++iter]=comboBoxWinHour.Text;
						}
					}
					// Tariff, relay and default-state fields write the combo text, or "?" when the
					// combo is empty.
					if(StrArray[iter]=="Tariff number:")
					{
						if(comboBox1.Text!="")
						{
							StrArray[++iter]=comboBox1.Text;
						}
						else
						{
							StrArray[++iter]="?";
						}
					}
					if(StrArray[iter]=="Default Tariff state:")
					{
						if(comboBox4.Text!="")
						{
							StrArray[++iter]=comboBox4.Text;
						}
						else
						{
							StrArray[++iter]="?";
						}
					}
					if(StrArray[iter]=="Relays number:")
					{
						if(comboBox2.Text!="")
						{
							StrArray[++iter]=comboBox2.Text;
						}
						else
						{
							StrArray[++iter]="?";
						}
					}
					// When the chosen season count equals item 36 of comboBox6, "1" is written
					// instead of the combo text. DayType number below follows the same rule.
					if(StrArray[iter]=="Season number:")
					{
						if(comboBoxSeasonNumber.Text!="")
						{
							if(comboBoxSeasonNumber.Text==comboBox6.Items[36].ToString())
							{
								StrArray[++iter]="1";
							}
							else
							{
								StrArray[++iter]=comboBoxSeasonNumber.Text;
							}
						}
						else
						{
							StrArray[++iter]="?";
						}
					}
					
					if(StrArray[iter]=="DayType number:")
					{
						if(comboBoxDayNumber.Text!="")
						{
							if(comboBoxDayNumber.Text==comboBox6.Items[36].ToString())
							{
								StrArray[++iter]="1";
							}
							else
							{
								StrArray[++iter]=comboBoxDayNumber.Text;
							}
						}
						else
						{
							StrArray[++iter]="?";
						}
					}

					if(StrArray[iter]=="Default Relay1 state:")
					{
						if(comboBox3.Text!="")
						{
							StrArray[++iter]=comboBox3.Text;
						}
						else
						{
							StrArray[++iter]="?";
						}
					}
					if(StrArray[iter]=="Default Relay2 state:")
					{
						if(comboBox5.Text!="")
						{
							StrArray[++iter]=comboBox5.Text;
						}
						else
						{ 
							StrArray[++iter]="?";
						}
					}
					// Season and day-type names write "?" when their text box is hidden or empty.
					// Only a visible box with text contributes its content.
					if(StrArray[iter]=="Season1 name:")
					{
						if(!textBox1.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(textBox1.Text!="")
						{
							StrArray[++iter]=textBox1.Text;
						}
						else
						{
							StrArray[++iter]="?";
						}
					}

					if(StrArray[iter]=="Season2 name:")
					{
						if(!textBox2.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(textBox2.Text!="")
						{
							StrArray[++iter]=textBox2.Text;
						}
						else
						{
							StrArray[++iter]="?";
						}
					}
					if(StrArray[iter]=="Season3 name:")
					{
						if(!textBox3.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(textBox3.Text!="")
						{
							StrArray[++iter]=textBox3.Text;
						}
						else
						{
							StrArray[++iter]="?";
						}
					}
					if(StrArray[iter]=="Season4 name:")
					{
						if(!textBox4.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(textBox4.Text!="")
						{
							StrArray[++iter]=textBox4.Text;
						}
						else
						{
							StrArray[++iter]="?";
						}
					}
					if(StrArray[iter]=="DayType1 name:")
					{
						if(!textBox8.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(textBox8.Text!="")
						{
							StrArray[++iter]=textBox8.Text;
						}
						else
						{
							StrArray[++iter]="?";
						}
					}
					if(StrArray[iter]=="DayType2 name:")
					{
						if(!textBox7.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(textBox7.Text!="")
						{
							StrArray[++iter]=textBox7.Text;
						}
						else
						{
							StrArray[++iter]="?";
						}
					}
					if(StrArray[iter]=="DayType3 name:")
					{
						if(!textBox6.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(textBox6.Text!="")
						{
							StrArray[++iter]=textBox6.Text;
						}
						else
						{
							StrArray[++iter]="?";
						}
					}
					if(StrArray[iter]=="DayType4 name:")
					{
						if(!textBox5.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(textBox5.Text!="")
						{
							StrArray[++iter]=textBox5.Text;
						}
						else
						{
							StrArray[++iter]="?";
						}
					}
					// Per-day state fields write "?" only when their combo is hidden. A visible
					// combo writes its Text as it is, so an empty selection produces an empty
					// value rather than "?".
					if(StrArray[iter]=="Default Monday1 state:")
					{
						if(!comboBoxMon1.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxMon1.Text!="")
						{
							StrArray[++iter]=comboBoxMon1.Text;
						}
						else
						{
							StrArray[++iter]=comboBoxMon1.Text;
						}
					}
					if(StrArray[iter]=="Default Monday2 state:")
					{
						if(!comboBoxMon2.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxMon2.Text!="")
						{
							StrArray[++iter]=comboBoxMon2.Text;
						}
						else
						{
							StrArray[++iter]=comboBoxMon2.Text;
						}
					}
					if(StrArray[iter]=="Default Monday3 state:")
					{
						if(!comboBoxMon3.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxMon3.Text!="")
						{
							StrArray[++iter]=comboBoxMon3.Text;
						}
						else
						{
							StrArray[++iter]=comboBoxMon3.Text;
						}
					}
					if(StrArray[iter]=="Default Monday4 state:")
					{
						if(!comboBoxMon4.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxMon4.Text!="")
						{
							StrArray[++iter]=comboBoxMon4.Text;
						}
						else
						{
							StrArray[++iter]=comboBoxMon4.Text;
						}
					}
					if(StrArray[iter]=="Default Tuesday1 state:")
					{
						if(!comboBoxTue1.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxTue1.Text!="")
						{
							StrArray[++iter]=comboBoxTue1.Text;
						}
						else
						{
							StrArray[++iter]=comboBoxTue1.Text;
						}
					}
					if(StrArray[iter]=="Default Tuesday2 state:")
					{
						if(!comboBoxTue2.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxTue2.Text!="")
						{
							StrArray[++iter]=comboBoxTue2.Text;
						}
						else
						{
							StrArray[++iter]=comboBoxTue2.Text;
						}
					}
					if(StrArray[iter]=="Default Tuesday3 state:")
					{
						if(!comboBoxTue3.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxTue3.Text!="")
						{
							StrArray[++iter]=comboBoxTue3.Text;
						}
						else
						{
							StrArray[++iter]=comboBoxTue3.Text;
						}
					}
					if(StrArray[iter]=="Default Tuesday4 state:")
					{
						if(!comboBoxTue4.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxTue4.Text!="")
						{
							StrArray[++iter]=comboBoxTue4.Text;
						}
						else
						{
							StrArray[++iter]=comboBoxTue4.Text;
						}
					}
					if(StrArray[iter]=="Default Wednesday1 state:")
					{
						if(!comboBoxWed1.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxWed1.Text!="")
						{
							StrArray[++iter]=comboBoxWed1.Text;
						}
						else
						{
							StrArray[++iter]=comboBoxWed1.Text;
						}
					}
					if(StrArray[iter]=="Default Wednesday2 state:")
					{
						if(!comboBoxWed2.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxWed2.Text!="")
						{
							StrArray[++iter]=comboBoxWed2.Text;
						}
						else
						{
							StrArray[++iter]=comboBoxWed2.Text;
				
						}
					}
					if(StrArray[iter]=="Default Wednesday3 state:")
					{
						if(!comboBoxWed3.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxWed3.Text!="")
						{
							StrArray[++iter]=comboBoxWed3.Text;
						}
						else
						{
							StrArray[++iter]=comboBoxWed3.Text;
						}
					}
					if(StrArray[iter]=="Default Wednesday4 state:")
					{
						if(!comboBoxWed4.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxWed4.Text!="")
						{
							StrArray[++iter]=comboBoxWed4.Text;
						}
						else
						{
							StrArray[++iter]=comboBoxWed4.Text;
						}	
					}
					if(StrArray[iter]=="Default Thursday1 state:")
					{
						if(!comboBoxThu1.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxThu1.Text!="")
						{
							StrArray[++iter]=comboBoxThu1.Text;
						}
						else
						{
							StrArray[++iter]=comboBoxThu1.Text;
						}
					}
					if(StrArray[iter]=="Default Thursday2 state:")
					{
						if(!comboBoxThu2.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxThu2.Text!="")
						{
							StrArray[++iter]=comboBoxThu2.Text;
						}
						else
						{
							StrArray[++iter]=comboBoxThu2.Text;
						}
					}
					if(StrArray[iter]=="Default Thursday3 state:")
					{
						if(!comboBoxThu3.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxThu3.Text!="")
						{
							StrArray[++iter]=comboBoxThu3.Text;
						}
						else
						{
							StrArray[++iter]=comboBoxThu3.Text;
						}
					}
					if(StrArray[iter]=="Default Thursday4 state:")
					{
						if(!comboBoxThu4.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxThu4.Text!="")
						{
							StrArray[++iter]=comboBoxThu4.Text;
						}
						else
						{
							StrArray[++iter]=comboBoxThu4.Text;
						}
					}
					if(StrArray[iter]=="Default Friday1 state:")
					{
						if(!comboBoxFri1.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxFri1.Text!="")
						{
							StrArray[++iter]=comboBoxFri1.Text;
						}
						else
						{
							StrArray[++iter]=comboBoxFri1.Text;
						}
					}
					if(StrArray[iter]=="Default Friday2 state:")
					{
						if(!comboBoxFri2.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxFri2.Text!="")
						{
							StrArray[++iter]=comboBoxFri2.Text;
						}
						else
						{
							StrArray[++iter]=comboBoxFri2.Text;
						}
					}
					if(StrArray[iter]=="Default Friday3 state:")
					{
						if(!comboBoxFri3.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxFri3.Text!="")
						{
							StrArray[++iter]=comboBoxFri3.Text;
						}
						else
						{
							StrArray[++iter]=comboBoxFri3.Text;
						}
					}
					if(StrArray[iter]=="Default Friday4 state:")
					{
						if(!comboBoxFri4.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxFri4.Text!="")
						{
							StrArray[++iter]=comboBoxFri4.Text;
						}
						else
						{
							StrArray[++iter]=comboBoxFri4.Text;
						}
					}
					if(StrArray[iter]=="Default Saturday1 state:")
					{
						if(!comboBoxSat1.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxSat1.Text!="")
						{
							StrArray[++iter]=comboBoxSat1.Text;
						}
						else
						{
							StrArray[++iter]=comboBoxSat1.Text;
						}
					}
					if(StrArray[iter]=="Default Saturday2 state:")
					{
						if(!comboBoxSat2.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxSat2.Text!="")
						{
							StrArray[++iter]=comboBoxSat2.Text;
						}
						else
						{
							StrArray[++iter]=comboBoxSat2.Text;
						}
					}
					if(StrArray[iter]=="Default Saturday3 state:")
					{
						if(!comboBoxSat3.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxSat3.Text!="")
						{
							StrArray[++iter]=comboBoxSat3.Text;
						}
						else
						{
							StrArray[++iter]=comboBoxSat3.Text;
						}
					}
					if(StrArray[iter]=="Default Saturday4 state:")
					{
						if(!comboBoxSat4.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxSat4.Text!="")
						{
							StrArray[++iter]=comboBoxSat4.Text;
						}
						else
						{
							StrArray[++iter]=comboBoxSat4.Text;
						}
					}
					if(StrArray[iter]=="Default Sanday1 state:")
					{
						if(!comboBoxSan1.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxSan1.Text!="")
						{
							StrArray[++iter]=comboBoxSan1.Text;
						
						}
						else
						{
							StrArray[++iter]=comboBoxSan1.Text;
						}
					}
					if(StrArray[iter]=="Default Sanday2 state:")
					{
						if(!comboBoxSan2.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxSan2.Text!="")
						{
							StrArray[++iter]=comboBoxSan2.Text;
						}
						else
						{
							StrArray[++iter]=comboBoxSan2.Text;
						}
					}
					if(StrArray[iter]=="Default Sanday3 state:")
					{
						if(!comboBoxSan3.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxSan3.Text!="")
						{
							StrArray[++iter]=comboBoxSan3.Text;
						}
						else
						{
							StrArray[++iter]=comboBoxSan3.Text;
						}
					}
					if(StrArray[iter]=="Default Sanday4 state:")
					{
						if(!comboBoxSan4.Visible)
						{
							StrArray[++iter]="?";
						}
						else if(comboBoxSan4.Text!="")
						{
							StrArray[++iter]=comboBoxSan4.Text;
						}
						else
						{
							StrArray[++iter]=comboBoxSan4.Text;
						}
					}
					// radioButton1 decides both this ON/OFF value and, below, whether the six
					// Winter/Summer fields take their text box values or all become "?".
					if(StrArray[iter]=="Default Winter/Summer state:")
					{
						if(radioButton1.Checked)
						{
							StrArray[++iter]="ON";
						}
						else
						{
							StrArray[++iter]="OFF";
						}
					}
					if(radioButton1.Checked)
					{
					
						// With radioButton1 checked, each of the six fields takes its text box
						// value, or "?" when that box is empty.
						if(StrArray[iter]=="Default Winter hour state:")
						{
							if(textBoxWinterHour.Text!="")
							{
								StrArray[++iter]=textBoxWinterHour.Text;
							}
							else
							{
								StrArray[++iter]="?";
							}
						}
						if(StrArray[iter]=="Default Winter DoW state:")
						{
							if(textBoxWinterDow.Text!="")
							{
								StrArray[++iter]=textBoxWinterDow.Text;
							}
							else
							{
								StrArray[++iter]="?";
							}
						}
						if(StrArray[iter]=="Default Winter month state:")
						{
							if(textBoxWinterMonth.Text!="")
							{
								StrArray[++iter]=textBoxWinterMonth.Text;
							}
							else
							{
								StrArray[++iter]="?";
							}
						}
						if(StrArray[iter]=="Default Summer hour state:")
						{
							if(textBoxSummerHour.Text!="")
							{
								StrArray[++iter]=textBoxSummerHour.Text;
							}
							else
							{
								StrArray[++iter]="?";
							}
						}
						if(StrArray[iter]=="Default Summer DoW state:")
						{
							if(textBoxSummerDow.Text!="")
							{
								StrArray[++iter]=textBoxSummerDow.Text;
							}
							else
							{
								StrArray[++iter]="?";
							}
						}
						if(StrArray[iter]=="Default Summer month state:")
						{
							if(textBoxSummerMonth.Text!="")
							{
								StrArray[++iter]=textBoxSummerMonth.Text;
							}
							else
							{
								StrArray[++iter]="?";
							}
						}
					}
					else
					{
						// With radioButton1 unchecked, the six tags still receive "?" values, so
						// every tag keeps a value slot at the same position.
						if(StrArray[iter]=="Default Winter hour state:")
						{
							StrArray[++iter]="?";
						}
						if(StrArray[iter]=="Default Winter DoW state:")
						{
							StrArray[++iter]="?";
						}
						if(StrArray[iter]=="Default Winter month state:")
						{
							StrArray[++iter]="?";
						}
						if(StrArray[iter]=="Default Summer hour state:")
						{
							StrArray[++iter]="?";
						}
						if(StrArray[iter]=="Default Summer DoW state:")
						{
							StrArray[++iter]="?";
						}
						if(StrArray[iter]=="Default Summer month state:")
						{
							StrArray[++iter]="?";
						}
					}
					
				}
				
				int iiter = 0;
				// The copy loop below is bounded by getDataSize, so the returned array must be at
				// least that long.
				byte [] selArray = mio.GetIntervalsArray();
				// After the walk, i is two past the "???" slot, so --i points at the value slot
				// right after the terminator. Example: "???" at 4 gives i=6; the begin marker goes
				// to 5, the bytes to 6, 7 and so on, and the end marker lands right after the last
				// byte.
				StrArray[--i]="intervals data begin:";
				for(iiter=0;iiter<mio.getDataSize();iiter++)
				{
					// Each byte is stored as its decimal text, so 200 becomes "200". With
					// getDataSize of 3, the bytes fill three slots and the end marker follows in
					// the fourth.
					StrArray[++i]=selArray[iiter].ToString();
				}
				StrArray[++i]="intervals data end:";
			}

			catch(System.IO.FileNotFoundException)
			{
			}
		
		}
		

		/// <summary>
		/// Shows the four DST group boxes. The handler runs whenever Checked changes and does not
		/// read Checked itself.
		/// </summary>
		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			groupBox3.Visible = true;
			groupBox5.Visible = true;
			groupBox8.Visible = true;
			groupBox9.Visible = true;
			// Defaults are preselected only when both hour combos are empty, so a value already
			// chosen in either one is kept.
			if((comboBoxWinHour.Text=="")&&(comboBoxSumHour.Text==""))
			{
				comboBoxWinHour.SelectedItem = "03";
				comboBoxSumHour.SelectedItem = "02";
			}
		}

		/// <summary>
		/// Hides the same four group boxes. Their controls keep their values;
		/// _SetConfigurationToStrArray_ uses radioButton1.Checked, not visibility, to decide which
		/// DST fields become "?".
		/// </summary>
		private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
		{
			groupBox3.Visible = false;
			groupBox5.Visible = false;
			groupBox8.Visible = false;
			groupBox9.Visible = false;
		}

		/// <summary>
		/// Save handler. AddExtension together with DefaultExt appends ".pro" when the typed name
		/// has no extension. The name goes to _SetConfiguration_ first and is recorded with
		/// SetCurrentConfigurationFile only afterwards.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.Title = "Save configuration files";
			saveFileDialog1.Filter = "All files (*.pro)|*.pro";
			saveFileDialog1.AddExtension = true;
			saveFileDialog1.DefaultExt = "pro";
			if(saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// CheckFileExists is an option of the dialog, not a test of the file on disk, so
				// _LoadProfile_ runs only when that option is set.
				if(saveFileDialog1.CheckFileExists)
				{
					_LoadProfile_(saveFileDialog1.FileName);
				}
				_SetConfiguration_(saveFileDialog1.FileName);
				SetCurrentConfigurationFile(saveFileDialog1.FileName);
			} 
		}

		private void ConfigurationForm_Activated(object sender, System.EventArgs e)
		{
		
		}

		private void monthCalendar1_DateChanged(object sender, System.Windows.Forms.DateRangeEventArgs e)
		{
		
		}

		/// <summary>
		/// Each click clears the other button and sets its own, so after either click exactly one
		/// of radioButton3 and radioButton4 is checked.
		/// </summary>
		private void radioButton3_Click(object sender, System.EventArgs e)
		{
			radioButton4.Checked=false;
			radioButton3.Checked=true;
		}

		private void radioButton4_Click(object sender, System.EventArgs e)
		{
			radioButton3.Checked=false;
			radioButton4.Checked=true;
		}

		/// <summary>
		/// Open handler. _LoadConfiguration_ runs before _LoadProfile_ on the same file, and the
		/// file is recorded as current only after both calls return.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog OpenTextFileDialog1 = new OpenFileDialog();
			OpenTextFileDialog1.Title="Open configuration files";
			OpenTextFileDialog1.Filter = "All files (*.pro)|*.pro";
			if(OpenTextFileDialog1.ShowDialog() == DialogResult.OK)
			{
				_LoadConfiguration_(OpenTextFileDialog1.FileName);
				_LoadProfile_(OpenTextFileDialog1.FileName);
				SetCurrentConfigurationFile(OpenTextFileDialog1.FileName);
			}
		}

		
	
		
		private void DSTDataExists()
		{
		
		}

		/// <summary>
		/// Fills the DST text boxes and time and month combos from the meter's yearly switch
		/// points. It changes nothing unless both DST switch points are found.
		/// </summary>
		private void DSTDataLoad()
		{
				
			MeterIO.CYearlySwitchPoint aSwitchpoint = new MeterIO.CYearlySwitchPoint();
			int i = 0;
			int winterDSTSPif = (-1); //switch point 1 flag
			int summerDSTSPif = (-1); //switch point 2 flag
			// Scans every yearly switch point. Function 9 and function 10 mark the two DST points,
			// and when several share a function the last index wins. Convert.ToByte throws
			// OverflowException for an index above 255.
			for(i=0; i < mio.getYearlySPCount(); i++)
			{
				aSwitchpoint = mio.getYearlySwitchpoint (Convert.ToByte(i));
				if(aSwitchpoint.spFunction == 9)
				{
					winterDSTSPif = i;
				}
				if(aSwitchpoint.spFunction == 10)
				{
					summerDSTSPif = i;
				}
			}

			// Both indexes must have moved off -1. When either DST point is missing, the method
			// returns without touching any control.
			if((winterDSTSPif >= 0)&&(summerDSTSPif>= 0)) // DST switchpoints exist
			{
				// The function-9 point fills the Summer text boxes, with the hour text taken from
				// comboBoxWinterHour's items. spDay, spDayOfWeek and spMonth are used directly as
				// item indexes, so each must be below its combo's item count or an
				// ArgumentOutOfRangeException is thrown.
				aSwitchpoint = mio.getYearlySwitchpoint (Convert.ToByte(winterDSTSPif));
				textBoxSummerHour.Text = comboBoxWinterHour.Items[aSwitchpoint.spDay].ToString();
				textBoxSummerDow.Text = comboBoxSummerDow.Items[aSwitchpoint.spDayOfWeek].ToString();
				textBoxSummerMonth.Text = comboBoxSummerMonth.Items[aSwitchpoint.spMonth].ToString();
				
				// A Summer hour text of "1" selects the first comboBoxSummerTime item, and any
				// other text selects the second. The month is set the same way in both branches.
				if(textBoxSummerHour.Text == "1")
				{
					comboBoxSummerTime.Text = comboBoxSummerTime.Items[0].ToString();				
					comboBoxSummerMonth.Text = comboBoxSummerMonth.Items[aSwitchpoint.spMonth].ToString();
				}
				else
				{
					comboBoxSummerTime.Text = comboBoxSummerTime.Items[1].ToString();				
					comboBoxSummerMonth.Text = comboBoxSummerMonth.Items[aSwitchpoint.spMonth].ToString();
				}			
				
				// The function-10 point fills the Winter text boxes under the same indexing rules.
				// Its hour text of "1" selects the first comboBoxNormalTime item, and any other
				// text selects the second.
				aSwitchpoint = mio.getYearlySwitchpoint (Convert.ToByte(summerDSTSPif));
				textBoxWinterHour.Text = comboBoxWinterHour.Items[aSwitchpoint.spDay].ToString();
				textBoxWinterDow.Text = comboBoxWinterDow.Items[aSwitchpoint.spDayOfWeek].ToString();
				textBoxWinterMonth.Text = comboBoxWinterMonth.Items[aSwitchpoint.spMonth].ToString();

				if(textBoxWinterHour.Text == "1")
				{
					comboBoxNormalTime.Text = comboBoxNormalTime.Items[0].ToString();				
					comboBoxWinterMonth.Text = comboBoxWinterMonth.Items[aSwitchpoint.spMonth].ToString();
				}
				else
				{
					comboBoxNormalTime.Text = comboBoxNormalTime.Items[1].ToString();				
					comboBoxWinterMonth.Text = comboBoxWinterMonth.Items[aSwitchpoint.spMonth].ToString();

				}	
			} 
		}
			
	}
}
