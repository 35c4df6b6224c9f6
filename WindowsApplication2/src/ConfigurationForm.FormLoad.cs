/*
 * Fills the configuration form's controls when it loads, from a list of text lines in which each
 * key line, such as "Tariff number:", is followed by its value line. The lines come from one of
 * two places. If RezervStrArray holds no leading entries, they are read from the current
 * configuration file on disk, and that file is also passed to _LoadProfile_. Otherwise
 * RezervStrArray itself is used, and RezervMio's intervals are handed to mio. The handler can stop
 * early when there is no file name, when the new-configuration flag is set, or when the file is
 * missing; otherwise it sets texts, visibility and combo box items, then calls DSTDataLoad. The
 * shared field notfoundconffile is set on failure, and when it is already true on entry the whole
 * parsing step is skipped.
 */
using System;
using System.Windows.Forms;
using System.IO;
using AxTariffComDevice;
using Language;


namespace WindowsApplication2
{
    public partial class ConfigurationForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Neither sender nor e is read; everything comes from form fields, the configuration file
        /// name and the controls themselves.
        /// </summary>
        private void ConfigurationForm_Load(object sender, System.EventArgs e)
        {

				// Called before any check, so it runs on every path, including each early return
				// below.
				DisableMainMenuItem();
	
				// i is reused three times: first as the position of the first null in
				// RezervStrArray, then as the count of lines read from disk, and finally as the
				// upper bound of the parse loop. Changing how it is set in one step changes what
				// the later steps see.
				int i=0;
				int index_i=0;
				string filename="";
	
				// Only an empty string counts as no file here; any other value goes on to the
				// new-configuration check and then to the read.
				filename=GetCurrentConfigurationFile();
		
				if(filename==""){
					// The message text is taken from comboBox6's item list at index 32, so that
					// list must hold at least 33 entries. Setting notfoundconffile before
					// returning also means DSTDataLoad is not reached on this path.
					MessageBox.Show(comboBox6.Items[32].ToString());
					notfoundconffile=true;
					return;				
				}
				// When NewButtonClick[0] is 1, nothing is loaded. Only the two relay defaults are
				// set, and DSTDataLoad is skipped.
				if (NewButtonClick[0] == 1)
				{
					comboBox3.Text="OFF"; //Default Relay1 state
					comboBox5.Text="OFF";	// Default Relay2 state
					return;
				}
				else
				{	
					// A fixed buffer of 600 slots. The disk read stops once it is full, and
					// unfilled slots stay null. On the server path this array is replaced by
					// RezervStrArray, so the 600 limit does not apply there.
					string[] configuration_data = new string[600] ;
					// notfoundconffile is a field and may still be true from an earlier run. In
					// that case neither source is read, no control is filled, and control falls
					// through to DSTDataLoad.
					if (!notfoundconffile)
					{
						// Leaves i at the index of the first null slot, or at
						// RezervStrArray.Length when none is null. For example, ["Tariff number:",
						// "2", null, "x"] gives i = 2, so "x" is never parsed. An array whose
						// first slot is null, or an empty array, gives i = 0.
						for(i=0; i<RezervStrArray.Length; i++)
						{
							if(RezervStrArray[i]==null)
							{
								break;
							}
						}
						//No new configuration data from server, so load current configuration file from disk
						if (i == 0)
						{
							// Reached only when i is 0, which means RezervStrArray is empty or
							// starts with null. A single leading null is enough to choose the disk
							// file even if later slots hold data.
							try
							{	
								StreamReader fileaddr = File.OpenText(filename);	
								string configuration_data_item=null;
								// The end marker is tested before the next read, so the "???" line
								// itself is stored and counted. For example, a file with lines A,
								// B, ???, C stores A, B and ??? with i = 3, and C is never read.
								// The loop also ends at end of file or after 600 lines.
								while(configuration_data_item!="???" && i<configuration_data.Length)
								{
									// ReadLine returns null at the end of the stream, which is
									// what the break below relies on.
									configuration_data_item = fileaddr.ReadLine();
									if(configuration_data_item==null)
									{
										break;
									}
									configuration_data[i]=configuration_data_item;
									i++;
								}
								// The reader is closed before _LoadProfile_ is called with the
								// same path, so this method no longer holds the file open during
								// that call.
								fileaddr.Close();		
								// This call is inside the try, so a FileNotFoundException thrown
								// from it takes the same message-and-return path as a missing file
								// at File.OpenText.
								_LoadProfile_(filename);
							}	
							catch(FileNotFoundException){
								// Only FileNotFoundException is handled here. The same message as
								// for an empty file name is shown, the flag is set, and the return
								// skips parsing and DSTDataLoad.
								MessageBox.Show(comboBox6.Items[32].ToString());
								notfoundconffile=true;
								return;	}
						}
						else
						{
							//Load new conf. filedata from server: 
							configuration_data = RezervStrArray ;
							// configuration_data now refers to the RezervStrArray array itself,
							// since arrays are reference types. i still holds the count of leading
							// non-null entries, so parsing stops before the first null. Only this
							// path passes RezervMio's intervals array and data size to
							// mio.ParseIntervalsArray; the disk path calls _LoadProfile_ instead.
							mio.ParseIntervalsArray(RezervMio.GetIntervalsArray(), RezervMio.getDataSize());
						}


						//Tariff data load to fields:
						index_i=0;
						// Each key is tested with its own if rather than else-if. A matching
						// branch moves index_i onto the value with ++index_i, the later ifs then
						// test that value line, and the loop increment steps past it. Keys may
						// appear in any order, and unknown lines are ignored. Worked example: with
						// lines "Tariff number:", "3", "Season number:", "2", "???" and i = 5,
						// index 0 sets comboBox1 to "3", index 2 shows two season fields, and
						// index 4 matches nothing.
						for(index_i=0;index_i<i;index_i++){
							// The two DST hour values, like the tariff values below, are copied
							// without the "?" check used by later keys, so a "?" value would be
							// shown as it is.
							if(configuration_data[index_i]=="dstEnterHour:")
							{
								comboBoxSumHour.Text=configuration_data[++index_i];
							}
							if(configuration_data[index_i]=="dstExitHour:")
							{
								comboBoxWinHour.Text=configuration_data[++index_i];
							}
							// The tariff count goes into comboBox1 as text; no range or number
							// check is made here.
							if(configuration_data[index_i]=="Tariff number:")
							{
								comboBox1.Text=configuration_data[++index_i];
							}
							// The default tariff state goes into comboBox4 as raw text.
							if(configuration_data[index_i]=="Default Tariff state:")
							{
								comboBox4.Text=configuration_data[++index_i];
							}
							// Relay 1 state. index_i is moved onto the value first, and then the
							// value is compared with the three entries of LastRelayNoUsedstate. If
							// it matches any of them, comboBox3 shows the text of
							// comboBox6.Items[36] instead of the value. There is no "?" check
							// here, so "?" is shown unless it appears in that list.
							if(configuration_data[index_i]=="Default Relay1 state:")
							{
								index_i++;
								bool no_need_index_i=false;
								int last_relay_no_used_i=0;
								for(last_relay_no_used_i=0;last_relay_no_used_i<3;last_relay_no_used_i++)
								{
									// String == compares contents, so the match is exact and
									// case-sensitive. LastRelayNoUsedstate must hold at least
									// three elements for this loop.
									if(LastRelayNoUsedstate[last_relay_no_used_i]==configuration_data[index_i])
									{
										no_need_index_i=true;
										break;
									}
								}
								if(no_need_index_i)
								{
									comboBox3.Text=comboBox6.Items[36].ToString();	//no need
								}
								else
								{
									comboBox3.Text=configuration_data[index_i].ToString();
								}
							}	
							// Same handling as relay 1, but for comboBox5. The loop variables are
							// declared again because each if block has its own scope.
							if(configuration_data[index_i]=="Default Relay2 state:")
							{
								index_i++;
								bool no_need_index_i=false;
								int last_relay_no_used_i=0;
								for(last_relay_no_used_i=0;last_relay_no_used_i<3;last_relay_no_used_i++)
								{
									if(LastRelayNoUsedstate[last_relay_no_used_i]==configuration_data[index_i])
									{
										no_need_index_i=true;
										break;
									}
								}
								if(no_need_index_i)
								{
									comboBox5.Text=comboBox6.Items[36].ToString();	//no need
								}
								else
								{
									comboBox5.Text=configuration_data[index_i].ToString();
								}
							}
							// Relay count. A "?" value leaves all relay controls as they were. A
							// value equal to comboBox6.Items[36] hides both relay rows, "1" shows
							// only relay 1 (label11 and comboBox3), and "2" shows both. Any other
							// value changes neither visibility nor comboBox2 unless the check
							// below matches.
							if(configuration_data[index_i]=="Relays number:")
							{
								if((configuration_data[++index_i])!="?")
								{
									if(configuration_data[index_i]==comboBox6.Items[36].ToString())
									{
										label11.Visible=false;
										label13.Visible=false;
										comboBox3.Visible=false;
										comboBox5.Visible=false;
										comboBox2.Text= configuration_data[index_i];
									}
									if(configuration_data[index_i]=="1")
									{
										label11.Visible=true;
										label13.Visible=false;
										comboBox3.Visible=true;
										comboBox5.Visible=false;
										comboBox2.Text= configuration_data[index_i];
									}
									if(configuration_data[index_i]=="2")
									{
										label11.Visible=true;
										label13.Visible=true;
										comboBox3.Visible=true;
										comboBox5.Visible=true;
										comboBox2.Text= configuration_data[index_i];
									}
									// This check runs after the three branches above and overrides
									// them. If the value is in LastRelayNoUsedstate, all four
									// relay controls are hidden, comboBox2 takes the Items[36]
									// text, and both relay combos are set to "OFF". For example, a
									// value that is in that list hides everything even if an
									// earlier branch had just shown relay 1.
									bool no_need_index_i=false;
									int last_relay_no_used_i=0;
									for(last_relay_no_used_i=0;last_relay_no_used_i<3;last_relay_no_used_i++)
									{
										if(LastRelayNoUsedstate[last_relay_no_used_i]==configuration_data[index_i])
										{
											no_need_index_i=true;
											break;
										}
									}
									if(no_need_index_i)
									{
										label11.Visible=false;
										label13.Visible=false;
										comboBox3.Visible=false;
										comboBox5.Visible=false;
										comboBox2.Text=comboBox6.Items[36].ToString();	//no need
										// The relay combos are set through SelectedItem here,
										// while the NewButtonClick path sets them through Text.
										comboBox3.SelectedItem="OFF";
										comboBox5.SelectedItem="OFF";
									}


								}
							}
							// Season count. The branches for "1" to "3" first hide all four
							// label/textbox pairs (label3/textBox1 through label6/textBox4) and
							// then show the first N. "4" shows all four directly. For example, "3"
							// leaves label6 and textBox4 hidden. Values outside 1–4, and "?",
							// leave the visibility and comboBoxSeasonNumber unchanged.
							if(configuration_data[index_i]=="Season number:")
							{
								if((configuration_data[++index_i])!="?")
								{
									if(configuration_data[index_i]=="1")
									{
										label3.Visible=false;
										textBox1.Visible=false;
										label4.Visible=false;
										textBox2.Visible=false;
										label5.Visible=false;
										textBox3.Visible=false;
										label6.Visible=false;
										textBox4.Visible=false;
										
										label3.Visible=true;
										textBox1.Visible=true;
										// For a single season, the combo shows the Items[36] text
										// rather than "1"; the branches for 2–4 copy the number
										// itself.
										comboBoxSeasonNumber.Text=comboBox6.Items[36].ToString(); //no need
									}
									if(configuration_data[index_i]=="2")
									{
										label3.Visible=false;
										textBox1.Visible=false;
										label4.Visible=false;
										textBox2.Visible=false;
										label5.Visible=false;
										textBox3.Visible=false;
										label6.Visible=false;
										textBox4.Visible=false;
										
										label3.Visible=true;
										textBox1.Visible=true;
										label4.Visible=true;
										textBox2.Visible=true;
										comboBoxSeasonNumber.Text=configuration_data[index_i];
									}
									if(configuration_data[index_i]=="3")
									{
										label3.Visible=false;
										textBox1.Visible=false;
										label4.Visible=false;
										textBox2.Visible=false;
										label5.Visible=false;
										textBox3.Visible=false;
										label6.Visible=false;
										textBox4.Visible=false;
										
										label3.Visible=true;
										textBox1.Visible=true;
										label4.Visible=true;
										textBox2.Visible=true;
										label5.Visible=true;
										textBox3.Visible=true;
										comboBoxSeasonNumber.Text=configuration_data[index_i];
									}
									if(configuration_data[index_i]=="4")
									{
										label3.Visible=true;
										textBox1.Visible=true;
										label4.Visible=true;
										textBox2.Visible=true;
										label5.Visible=true;
										textBox3.Visible=true;
										label6.Visible=true;
										textBox4.Visible=true;
										comboBoxSeasonNumber.Text=configuration_data[index_i];
									}
								}
							}
							// Day type count, handled like the season count. The pairs are shown
							// in the order label10/textBox8, label9/textBox7, label8/textBox6,
							// label7/textBox5. For example, "2" shows the first two pairs and
							// hides the other two.
							if(configuration_data[index_i]=="DayType number:")
							{
								if((configuration_data[++index_i])!="?")
								{
									if(configuration_data[index_i]=="1")
									{
										label10.Visible=false;
										textBox8.Visible=false;
										label9.Visible=false;
										textBox7.Visible=false;
										label8.Visible=false;
										textBox6.Visible=false;
										label7.Visible=false;
										textBox5.Visible=false;

										label10.Visible=true;
										textBox8.Visible=true;
										// As with seasons, one day type puts the Items[36] text
										// into comboBoxDayNumber instead of "1".
										comboBoxDayNumber.Text=comboBox6.Items[36].ToString(); //no need
									}
									if(configuration_data[index_i]=="2")
									{
										label10.Visible=false;
										textBox8.Visible=false;
										label9.Visible=false;
										textBox7.Visible=false;
										label8.Visible=false;
										textBox6.Visible=false;
										label7.Visible=false;
										textBox5.Visible=false;

										label10.Visible=true;
										textBox8.Visible=true;
										label9.Visible=true;
										textBox7.Visible=true;
										comboBoxDayNumber.Text=configuration_data[index_i];
									}
									if(configuration_data[index_i]=="3")
									{
										label10.Visible=false;
										textBox8.Visible=false;
										label9.Visible=false;
										textBox7.Visible=false;
										label8.Visible=false;
										textBox6.Visible=false;
										label7.Visible=false;
										textBox5.Visible=false;

										label10.Visible=true;
										textBox8.Visible=true;
										label9.Visible=true;
										textBox7.Visible=true;
										label8.Visible=true;
										textBox6.Visible=true;
										comboBoxDayNumber.Text=configuration_data[index_i];
									}
									if(configuration_data[index_i]=="4")
									{
										label10.Visible=true;
										textBox8.Visible=true;
										label9.Visible=true;
										textBox7.Visible=true;
										label8.Visible=true;
										textBox6.Visible=true;
										label7.Visible=true;
										textBox5.Visible=true;
										comboBoxDayNumber.Text=configuration_data[index_i];
									}
								}
							}
							// The season names fill textBox1 to textBox4, the same boxes whose
							// visibility the season count sets. A "?" value keeps the current
							// text.
							if(configuration_data[index_i]=="Season1 name:")
							{
								if((configuration_data[++index_i])!="?")
								{
									textBox1.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Season2 name:")
							{
								if((configuration_data[++index_i])!="?")
								{
									textBox2.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Season3 name:")
							{
								if((configuration_data[++index_i])!="?")
								{
									textBox3.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Season4 name:")
							{
								if((configuration_data[++index_i])!="?")
								{
									textBox4.Text=configuration_data[index_i];
								}
							}
							// DayType1's name goes into textBox8 and is added to each of the 28
							// day combos (Mon, Tue, Wed, Thu, Fri, Sat, San, each 1–4). The
							// Contains check keeps a name from being listed twice, for example
							// when the form loads again or two day types share a name. This method
							// only adds items and never removes them.
							if(configuration_data[index_i]=="DayType1 name:")
							{
								if((configuration_data[++index_i])!="?")
								{
									textBox8.Text=configuration_data[index_i];

									if(!comboBoxMon1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxMon1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxMon2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxMon2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxMon3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxMon3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxMon4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxMon4.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxTue1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxTue1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxTue2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxTue2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxTue3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxTue3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxTue4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxTue4.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxWed1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxWed1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxWed2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxWed2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxWed3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxWed3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxWed4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxWed4.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxThu1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxThu1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxThu2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxThu2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxThu3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxThu3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxThu4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxThu4.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxFri1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxFri1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxFri2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxFri2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxFri3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxFri3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxFri4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxFri4.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSat1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSat1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSat2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSat2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSat3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSat3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSat4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSat4.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSan1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSan1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSan2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSan2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSan3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSan3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSan4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSan4.Items.Add(configuration_data[index_i]);
									}
								}
							}
							// DayType2 works like DayType1, but the name goes into textBox7 before
							// being offered in the same 28 combos.
							if(configuration_data[index_i]=="DayType2 name:")
							{
								if((configuration_data[++index_i])!="?")
								{
									textBox7.Text=configuration_data[index_i];

									if(!comboBoxMon1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxMon1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxMon2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxMon2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxMon3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxMon3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxMon4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxMon4.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxTue1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxTue1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxTue2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxTue2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxTue3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxTue3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxTue4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxTue4.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxWed1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxWed1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxWed2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxWed2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxWed3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxWed3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxWed4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxWed4.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxThu1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxThu1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxThu2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxThu2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxThu3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxThu3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxThu4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxThu4.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxFri1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxFri1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxFri2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxFri2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxFri3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxFri3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxFri4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxFri4.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSat1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSat1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSat2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSat2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSat3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSat3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSat4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSat4.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSan1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSan1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSan2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSan2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSan3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSan3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSan4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSan4.Items.Add(configuration_data[index_i]);
									}
								}
							}
							// DayType3 works the same way, writing its name into textBox6.
							if(configuration_data[index_i]=="DayType3 name:")
							{
								if((configuration_data[++index_i])!="?")
								{
									textBox6.Text=configuration_data[index_i];

									if(!comboBoxMon1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxMon1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxMon2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxMon2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxMon3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxMon3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxMon4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxMon4.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxTue1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxTue1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxTue2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxTue2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxTue3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxTue3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxTue4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxTue4.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxWed1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxWed1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxWed2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxWed2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxWed3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxWed3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxWed4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxWed4.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxThu1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxThu1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxThu2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxThu2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxThu3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxThu3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxThu4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxThu4.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxFri1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxFri1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxFri2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxFri2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxFri3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxFri3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxFri4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxFri4.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSat1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSat1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSat2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSat2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSat3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSat3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSat4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSat4.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSan1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSan1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSan2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSan2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSan3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSan3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSan4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSan4.Items.Add(configuration_data[index_i]);
									}
								}
							}
							// DayType4 works the same way, writing its name into textBox5.
							if(configuration_data[index_i]=="DayType4 name:")
							{
								if((configuration_data[++index_i])!="?")
								{
									textBox5.Text=configuration_data[index_i];

									if(!comboBoxMon1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxMon1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxMon2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxMon2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxMon3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxMon3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxMon4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxMon4.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxTue1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxTue1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxTue2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxTue2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxTue3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxTue3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxTue4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxTue4.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxWed1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxWed1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxWed2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxWed2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxWed3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxWed3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxWed4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxWed4.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxThu1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxThu1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxThu2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxThu2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxThu3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxThu3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxThu4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxThu4.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxFri1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxFri1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxFri2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxFri2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxFri3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxFri3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxFri4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxFri4.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSat1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSat1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSat2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSat2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSat3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSat3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSat4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSat4.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSan1.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSan1.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSan2.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSan2.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSan3.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSan3.Items.Add(configuration_data[index_i]);
									}
									if(!comboBoxSan4.Items.Contains(configuration_data[index_i]))
									{
										comboBoxSan4.Items.Add(configuration_data[index_i]);
									}
								}
							}
							// The per-day states set the text of the matching combo, such as
							// Monday1 into comboBoxMon1. A "?" value keeps the current text. Day
							// type names are added to these lists only when their own lines are
							// reached, so what a list contains when its Text is set here depends
							// on the key order in the data.
							if(configuration_data[index_i]=="Default Monday1 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxMon1.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Default Monday2 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxMon2.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Default Monday3 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxMon3.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Default Monday4 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxMon4.Text=configuration_data[index_i];
								}
							}
							// Tuesday keys fill comboBoxTue1–4 in the same way.
							if(configuration_data[index_i]=="Default Tuesday1 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxTue1.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Default Tuesday2 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxTue2.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Default Tuesday3 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxTue3.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Default Tuesday4 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxTue4.Text=configuration_data[index_i];
								}
							}
							// Wednesday keys fill comboBoxWed1–4 in the same way.
							if(configuration_data[index_i]=="Default Wednesday1 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxWed1.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Default Wednesday2 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxWed2.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Default Wednesday3 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxWed3.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Default Wednesday4 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxWed4.Text=configuration_data[index_i];
								}
							}
							// Thursday keys fill comboBoxThu1–4 in the same way.
							if(configuration_data[index_i]=="Default Thursday1 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxThu1.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Default Thursday2 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxThu2.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Default Thursday3 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxThu3.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Default Thursday4 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxThu4.Text=configuration_data[index_i];
								}
							}
							// Friday keys fill comboBoxFri1–4 in the same way.
							if(configuration_data[index_i]=="Default Friday1 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxFri1.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Default Friday2 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxFri2.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Default Friday3 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxFri3.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Default Friday4 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxFri4.Text=configuration_data[index_i];
								}
							}
							// Saturday keys fill comboBoxSat1–4 in the same way.
							if(configuration_data[index_i]=="Default Saturday1 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxSat1.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Default Saturday2 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxSat2.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Default Saturday3 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxSat3.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Default Saturday4 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxSat4.Text=configuration_data[index_i];
								}
							}
							// The last day's keys must read exactly "Default Sanday1 state:"
							// through "Default Sanday4 state:" to reach comboBoxSan1–4, because
							// every key comparison is an exact string match.
							if(configuration_data[index_i]=="Default Sanday1 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxSan1.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Default Sanday2 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxSan2.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Default Sanday3 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxSan3.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Default Sanday4 state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									comboBoxSan4.Text=configuration_data[index_i];
								}
							}
							// The Winter/Summer switch. "ON" shows groupBox3, 5, 8 and 9; "OFF"
							// hides them. Any other value, or "?", leaves them unchanged.
							if(configuration_data[index_i]=="Default Winter/Summer state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									if(configuration_data[index_i]=="ON")
									{
										groupBox3.Visible=true;
										groupBox5.Visible=true;
										// Only the "ON" branch sets the radio buttons, checking
										// radioButton1 and clearing radioButton2. "OFF" leaves the
										// radio buttons as they were.
										radioButton1.Checked=true;  
										radioButton2.Checked=false;
										groupBox8.Visible=true;
										groupBox9.Visible=true;
									}
									if(configuration_data[index_i]=="OFF")
									{
										groupBox3.Visible=false;
										groupBox5.Visible=false;
										groupBox8.Visible=false;
										groupBox9.Visible=false;

									}
								}
							}
							// The winter and summer hour, day-of-week and month values are copied
							// as text into their boxes without any range check. A "?" keeps the
							// current text.
							if(configuration_data[index_i]=="Default Winter hour state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									textBoxWinterHour.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Default Winter DoW state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									textBoxWinterDow.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Default Winter month state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									textBoxWinterMonth.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Default Summer hour state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									textBoxSummerHour.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Default Summer DoW state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									textBoxSummerDow.Text=configuration_data[index_i];
								}
							}
							if(configuration_data[index_i]=="Default Summer month state:")
							{
								if((configuration_data[++index_i])!="?")
								{
									textBoxSummerMonth.Text=configuration_data[index_i];
								}
							}		
						}
					}
				}
				// Reached after parsing, and also when notfoundconffile was already true on entry.
				// It is not reached after the empty-name, new-configuration or missing-file
				// returns.
				DSTDataLoad();
        }
    }
}
