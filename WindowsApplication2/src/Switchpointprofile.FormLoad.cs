/*
 * Loads a meter switchpoint profile into this form and lets the user add daily switchpoints to it.
 * The profile path comes from the fourth line of settings.txt. On load, the profile's header/value
 * line pairs are parsed into combo boxes, radio buttons and the YSPFunctions labels, then the DSP,
 * YSP and NRSP tables are built and filled. The shared state that ties the handlers together is
 * the RelaysIsUsed flag, the ProFileData array and the mio switchpoint store. Items of comboBox1
 * supply the message and label text throughout. The calendar handlers turn a picked date into item
 * indexes of the month, day, weekday and year lists. The add handler validates the inputs, rejects
 * duplicates and oversize data, and stores one CDailySwitchPoint in mio.
 */
using System;
using System.Windows.Forms;
using System.IO;
using MeterControlLibrary;
using MeterIO;
namespace WindowsApplication2 
{
	/// <summary>
	/// Switchpointprofile programs.
	/// </summary>
	public partial class Switchpointprofile : Form 
	{
		/// <summary>
		/// Returns the stored profile path by reading settings.txt up to and including its "???"
		/// line. If settings.txt is missing, it shows a message, writes an empty template and
		/// returns "".
		/// </summary>
		public string GetCurrentConfigurationFile()
		{
		//Read the setting settings.txt
		int i=0;
		// Holds at most 256 lines, counted up to and including the "???" terminator.
		string[] lines = new string[256];		
		
            try
            {
                StreamReader sr = File.OpenText("settings.txt");
                string input = null;
                while (input != "???")
                {
                    input = sr.ReadLine();
                    lines[i] = input;
                    i++;
                }
                sr.Close();
                // Index 3 is the line after "DEFAULT CONFIGURATION:" in the template layout
                // written below, so an unedited template gives an empty path.
                return lines[3];
            }
            catch (FileNotFoundException)
            {
                MessageBox.Show(comboBox1.Items[31].ToString() );
                // The template keeps each header on an even line with its value on the next line,
                // which is the layout both readers index into.
                StreamWriter sw = File.CreateText("settings.txt");
                sw.WriteLine("LANGUAGE:");
                sw.WriteLine("");
                sw.WriteLine("DEFAULT CONFIGURATION:");
                sw.WriteLine("");
                sw.WriteLine("???");
                sw.Close();
                // An empty result makes Switchpointprofile_Load return before it parses anything.
                return "";
            }

		}
		/// <summary>
		/// Reads settings.txt the same way and returns index 1, the value after "LANGUAGE:". Unlike
		/// the configuration reader, it does not create the file when it is missing.
		/// </summary>
		public string GetCurrentLanguage()
		{		
		//Read the setting settings.txt
		int i=0;
		string[] lines = new string[256];		
		
            try
            {
                StreamReader sr = File.OpenText("settings.txt");
                string input = null;
                while (input != "???")
                {
                    input = sr.ReadLine();
                    lines[i] = input;
                    i++;
                }
                sr.Close();
                return lines[1];
            }
            catch (FileNotFoundException)
            {
                return "";
            }
			
		}
		private void button1_Click(object sender, System.EventArgs e)
		{
			//Open configuration file dialog
			OpenFileDialog GetFile=new OpenFileDialog();
			// The filter shows only files with the .pro extension.
			GetFile.Title="Open configuration files";
			GetFile.Filter="All files (*.pro)|*.pro";
			if (GetFile.ShowDialog()==DialogResult.OK)
			{
				//Selected file input
				_LoadProfile_(GetFile.FileName, true);
                // The chosen path is stored as the current configuration, and the three grids are
                // refreshed only after the profile has been loaded.
                SetCurrentConfigurationFile(GetFile.FileName);
				RefreshDSPGridData();
				RefreshYSPGridData();
				RefreshNRSPGridData();
			}
		}
		private void radioButton4_CheckedChanged(object sender, System.EventArgs e)
		{	
		}

		private void radioButton3_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}
		/// <summary>
		/// Builds the form from the current profile in this order: meter control defaults, then
		/// header parsing, then tables, then the profile load, then the default selections and the
		/// grid refresh.
		/// </summary>
		private void Switchpointprofile_Load(object sender, System.EventArgs e)
		{
            // The daily switchpoint control takes its default tariff and relay states from
            // RezervMio2, keyed by the MeterIO field types Tarif, Relay1 and Relay2.
            meterDailySwitchpointControl1.DefaultTariff = RezervMio2.getDefaultState((byte)MeterIO.FieldType.Tarif);
            meterDailySwitchpointControl1.DefaultR1State = RezervMio2.getDefaultState((byte)MeterIO.FieldType.Relay1);
            meterDailySwitchpointControl1.DefaultR2State = RezervMio2.getDefaultState((byte)MeterIO.FieldType.Relay2);

			DisableMainMenuItem();
			
			int i=0; 
			int cfgfilecount=0;
			string cfgfilename="";
			
			// An empty path, either from an unedited template or a settings.txt that was just
			// created, leaves the form unpopulated.
			cfgfilename=GetCurrentConfigurationFile();
			if(cfgfilename=="")
			{
				return;
			}
			
			// When the first NewButtonClick entry is 1, loading stops here, before any profile
			// data is read.
			if (NewButtonClick[0]==1) 
			{
				return;
			}

			// Room for 600 profile lines. When the reuse branch below runs, this buffer is
			// replaced.
			ProFileData=new string[600];
			
			// i becomes the number of entries before the first null in ConfigurationArray. Only
			// when that is 0 is the profile read from the file, and then i counts the lines read,
			// including the closing "???" (all of them in a file without it). Otherwise the
			// loaded array is reused, and i limits the scan to its non-null entries.
			for (i=0;i<ConfigurationArray.Length;i++)
			{
					if(ConfigurationArray[i]==null)
					{
						break;
					}
			}
			if(i==0)

			{			
						try
						{ 
									StreamReader sr = File.OpenText(cfgfilename);
									string input = null;
									while (input != "???")
									{
										input = sr.ReadLine();
										// A file without "???" ends at end of file, so i is then
										// the total line count.
										if (input == null) break;
										ProFileData[i]=input;
										i++;
									}
									sr.Close();   
						}  
						catch (FileNotFoundException) 
						{
                            // On a missing profile, comboBox1 item 32 is shown and nothing is
                            // built.
                            MessageBox.Show(comboBox1.Items[32].ToString() );
							return;
						}
			}
			else
			{
				// Assigns the reference, so ProFileData and ConfigurationArray are the same array
				// from here on.
				ProFileData=ConfigurationArray;
			}

			//Read switchpoint profile from file
			// Each header line is followed by its value line. The ++cfgfilecount inside a match
			// consumes that value, so it is never tested as a header. A value of "?" means the
			// setting is unset.
			for (cfgfilecount=0;cfgfilecount<i; cfgfilecount++)
			{
				//Read Tariff,tariffs number
				if (ProFileData[cfgfilecount]=="Tariff number:")
				{
					// The value is the tariff count, with no "?" check. For a value of 4, the list
					// becomes 1, 2, 3, 4 and then the none text.
					byte b=Convert.ToByte(ProFileData[++cfgfilecount].ToString());
					int c=0;
					//Enter comboboxtariffs elements
					for(c=1;c<=b; c++)
					{
						//Enter tariffs count
                        comboBoxDSPTariffs.Items.Add(c);
					}
					//Enter comboboxtariffs element ' none '
                    comboBoxDSPTariffs.Items.Add(comboBox1.Items[15].ToString());
				}
					
					// Season k (1 to 4) fills four places: comboBoxDSPSeasons, slot k-1 of
					// comboBoxInfoSeason, a plain radio button, and two radio buttons and
					// YSPFunctions slot k+4 whose text is prefixed with comboBox1 item 12.
					if (ProFileData[cfgfilecount]=="Season1 name:")
					{
						if((ProFileData[++cfgfilecount])!="?")
						{
													
    	 						comboBoxDSPSeasons.Items.Add(ProFileData[cfgfilecount]);
								// Assigns into an existing slot instead of adding one, so
								// comboBoxInfoSeason must already hold at least k items.
								comboBoxInfoSeason.Items[0]=ProFileData[cfgfilecount];
                                radioButtonSeason1.Visible = true;
                                radioButtonSeason1.Text = ProFileData[cfgfilecount];

                                radioButtonS1.Visible = true;
                                radioButtonS1.Text = comboBox1.Items[12].ToString()+" "+ ProFileData[cfgfilecount];
	
                                radioButtonS11.Visible = true;
                                radioButtonS11.Text = comboBox1.Items[12].ToString() + " " + ProFileData[cfgfilecount];

								YSPFunctions[5]=comboBox1.Items[12].ToString()+" "+ ProFileData[cfgfilecount];	
						}
					}

					if (ProFileData[cfgfilecount]=="Season2 name:")
					{
						if((ProFileData[++cfgfilecount])!="?")
						{
    	 						comboBoxDSPSeasons.Items.Add(ProFileData[cfgfilecount]);
								comboBoxInfoSeason.Items[1]=ProFileData[cfgfilecount];
                                radioButtonS2.Visible = true;
                                radioButtonS2.Text = comboBox1.Items[12].ToString()+" "+ ProFileData[cfgfilecount];
                                radioButtonS22.Visible = true;
                                radioButtonS22.Text = comboBox1.Items[12].ToString() + " " + ProFileData[cfgfilecount];

                                radioButtonSeason2.Visible = true;
                                radioButtonSeason2.Text = ProFileData[cfgfilecount];

								YSPFunctions[6]=comboBox1.Items[12].ToString()+" "+ ProFileData[cfgfilecount];	
						}
					}

					if (ProFileData[cfgfilecount]=="Season3 name:")
					{
						if((ProFileData[++cfgfilecount])!="?")
   						{    	
    	 						comboBoxDSPSeasons.Items.Add(ProFileData[cfgfilecount]);
								comboBoxInfoSeason.Items[2]=ProFileData[cfgfilecount];
                                radioButtonS3.Visible = true;
                                radioButtonS3.Text = comboBox1.Items[12].ToString()+" "+ ProFileData[cfgfilecount];
                                radioButtonS33.Visible = true;
                                radioButtonS33.Text = comboBox1.Items[12].ToString() + " " + ProFileData[cfgfilecount];

                                radioButtonSeason3.Visible = true;
                                radioButtonSeason3.Text = ProFileData[cfgfilecount];

								YSPFunctions[7]=comboBox1.Items[12].ToString()+" "+ ProFileData[cfgfilecount];	
						}
					}

					if (ProFileData[cfgfilecount]=="Season4 name:")
					{
						if((ProFileData[++cfgfilecount])!="?")
						{
    	 						comboBoxDSPSeasons.Items.Add(ProFileData[cfgfilecount]);
								comboBoxInfoSeason.Items[3]=ProFileData[cfgfilecount];
                                radioButtonS4.Visible = true;
                                radioButtonS4.Text = comboBox1.Items[12].ToString()+" "+ ProFileData[cfgfilecount];
                                radioButtonS44.Visible = true;
                                radioButtonS44.Text = comboBox1.Items[12].ToString() + " " + ProFileData[cfgfilecount];

                                radioButtonSeason4.Visible = true;
                                radioButtonSeason4.Text = ProFileData[cfgfilecount];

								YSPFunctions[8]=comboBox1.Items[12].ToString()+" "+ ProFileData[cfgfilecount];	
						}
					}
					
					// Sets the tariff box text directly from the file value, for example "2" or
					// the none text.
					if (ProFileData[cfgfilecount]=="Default Tariff state:")
					{
						if((ProFileData[++cfgfilecount])!="?")
						{
								comboBoxDSPTariffs.Text=ProFileData[cfgfilecount];								
						}
					}

					// A value equal to comboBox1 item 36 turns relays off and hides both relay
					// rows. The values "1" and "2" turn relays on. Any other value leaves
					// RelaysIsUsed unchanged.
					if(ProFileData[cfgfilecount]=="Relays number:")
					{
						if((ProFileData[++cfgfilecount])!="?")
						{
							if (ProFileData[cfgfilecount]==comboBox1.Items[36].ToString())
							{
                                RelaysIsUsed=false;
			                    label4.Visible=false;
			                    comboBox4.Visible=false;
			                    label5.Visible=false;
			                    comboBox5.Visible=false;

							}
							if(ProFileData[cfgfilecount]=="1")
							{
								RelaysIsUsed=true;
							}
							if(ProFileData[cfgfilecount]=="2")
							{
								RelaysIsUsed=true;
							}
						}
					}
					// ON or OFF shows relay 1's row and comboBox1 item 36 hides it. The
					// RelaysIsUsed test reads the flag as set so far, so the Relays number entry
					// must come earlier in the file to hide both rows here.
					if (ProFileData[cfgfilecount]=="Default Relay1 state:")
					{
						if((ProFileData[++cfgfilecount])!="?")
						{
		        					
							if (ProFileData[cfgfilecount]=="ON")
							{
    								label4.Visible=true;
    								comboBox4.Visible=true;
							}
							if (ProFileData[cfgfilecount]=="OFF")
							{
								label4.Visible=true;
				 		        comboBox4.Visible=true;
							}
							if (ProFileData[cfgfilecount]==comboBox1.Items[36].ToString())
							{
                                label4.Visible=false;
			                    comboBox4.Visible=false;
							}
							if(!RelaysIsUsed)
							{
                                label4.Visible=false;
			                    comboBox4.Visible=false;
			                    label5.Visible=false;
			                    comboBox5.Visible=false;
							}
						}
					}
					// Mirrors the relay 1 handling for label5 and comboBox5. When relays are off,
					// both rows are hidden again.
					if (ProFileData[cfgfilecount]=="Default Relay2 state:")
					{
						if((ProFileData[++cfgfilecount])!="?")
						{						
							if (ProFileData[cfgfilecount]=="ON")
							{
				 		        label5.Visible=true;
			                    comboBox5.Visible=true;
							}
							if (ProFileData[cfgfilecount]=="OFF")
							{
			                    label5.Visible=true;
			                    comboBox5.Visible=true;
							}
							if (ProFileData[cfgfilecount]==comboBox1.Items[36].ToString())
							{
			                    label5.Visible=false;
			                    comboBox5.Visible=false;
							}
							if(!RelaysIsUsed)
							{
                                label4.Visible=false;
			                    comboBox4.Visible=false;
			                    label5.Visible=false;
			                    comboBox5.Visible=false;
							}
						}
					}


					//Read DayTypes,DayTypess name
					if (ProFileData[cfgfilecount]=="DayType1 name:")
					{
						// Day type k (1 to 4) is handled like season k, except that it goes to
						// slot k-1 of comboBoxInfoDayTypes and slot k of YSPFunctions.
						if((ProFileData[++cfgfilecount])!="?")
						{
							comboBoxDSPDayTypes.Items.Add(ProFileData[cfgfilecount]);
							comboBoxInfoDayTypes.Items[0]=ProFileData[cfgfilecount];
                            radioButtonD1.Visible = true;
                            radioButtonD1.Text = comboBox1.Items[12].ToString() + " " + ProFileData[cfgfilecount];
                            radioButtonD11.Visible = true;
                            radioButtonD11.Text = comboBox1.Items[12].ToString() + " " + ProFileData[cfgfilecount];

                            radioButtonDayType1.Visible = true;
                            radioButtonDayType1.Text = ProFileData[cfgfilecount];
							YSPFunctions[1]=comboBox1.Items[12].ToString()+" "+ ProFileData[cfgfilecount];	
						}
					}

					if (ProFileData[cfgfilecount]=="DayType2 name:")
					{
						if((ProFileData[++cfgfilecount])!="?")
						{               			
							comboBoxDSPDayTypes.Items.Add(ProFileData[cfgfilecount]);
							comboBoxInfoDayTypes.Items[1]=ProFileData[cfgfilecount];
                            radioButtonD2.Visible = true;
                            radioButtonD2.Text = comboBox1.Items[12].ToString()+" "+ ProFileData[cfgfilecount];
                            radioButtonD22.Visible = true;
                            radioButtonD22.Text = comboBox1.Items[12].ToString() + " " + ProFileData[cfgfilecount];

                            radioButtonDayType2.Visible = true;
                            radioButtonDayType2.Text = ProFileData[cfgfilecount];
							YSPFunctions[2]=comboBox1.Items[12].ToString()+" "+ ProFileData[cfgfilecount];	
						}
					}

					if (ProFileData[cfgfilecount]=="DayType3 name:")
					{
						if((ProFileData[++cfgfilecount])!="?")
						{							
							comboBoxDSPDayTypes.Items.Add(ProFileData[cfgfilecount]);
							comboBoxInfoDayTypes.Items[2]=ProFileData[cfgfilecount];
                            radioButtonD3.Visible = true;
                            radioButtonD3.Text = comboBox1.Items[12].ToString()+" "+ ProFileData[cfgfilecount];
                            radioButtonD33.Visible = true;
                            radioButtonD33.Text = comboBox1.Items[12].ToString() + " " + ProFileData[cfgfilecount];

                            radioButtonDayType3.Visible = true;
                            radioButtonDayType3.Text = ProFileData[cfgfilecount];
							YSPFunctions[3]=comboBox1.Items[12].ToString()+" "+ ProFileData[cfgfilecount];	
						}
					}

					if (ProFileData[cfgfilecount]=="DayType4 name:")
					{
						if((ProFileData[++cfgfilecount])!="?")
						{	    	
    	 						comboBoxDSPDayTypes.Items.Add(ProFileData[cfgfilecount]);
								comboBoxInfoDayTypes.Items[3]=ProFileData[cfgfilecount];
                                radioButtonD4.Visible = true;
                                radioButtonD4.Text = comboBox1.Items[12].ToString()+" "+ ProFileData[cfgfilecount];
                                radioButtonD44.Visible = true;
                                radioButtonD44.Text = comboBox1.Items[12].ToString() + " " + ProFileData[cfgfilecount];

                                radioButtonDayType4.Visible = true;
                                radioButtonDayType4.Text = ProFileData[cfgfilecount];
								YSPFunctions[4]=comboBox1.Items[12].ToString()+" "+ ProFileData[cfgfilecount];	
						}
					}
					
					//Read status
					if (ProFileData[cfgfilecount]=="Default Winter/Summer state:")
					{
						// Whatever the value is, YSPFunctions slots 9 and 10 receive comboBox1
						// items 13 and 14.
						if((ProFileData[++cfgfilecount])=="ON")
						{	
    	 						YSPFunctions[9]=comboBox1.Items[13].ToString();
    	 						YSPFunctions[10]=comboBox1.Items[14].ToString();
						}
						else
						{	    	
    	 						YSPFunctions[9]=comboBox1.Items[13].ToString();
    	 						YSPFunctions[10]=comboBox1.Items[14].ToString();
						}
					}
				}
				// The tables are made before _LoadProfile_ fills them from the same file. The
				// grids are refreshed only once the default selections below are in place.
				MakeTableDSP();
				MakeTableYSP();
				MakeTableNRSP();
				_LoadProfile_(cfgfilename);
				// Item 0 of every list becomes the starting selection, and Season 1 and DayType 1
				// are checked to match it.
				comboBoxDSPSeasons.Text=comboBoxDSPSeasons.Items[0].ToString();
				comboBoxDSPDayTypes.Text=comboBoxDSPDayTypes.Items[0].ToString();

				comboBoxInfoSeason.Text=comboBoxInfoSeason.Items[0].ToString();
				comboBoxInfoDayTypes.Text=comboBoxInfoDayTypes.Items[0].ToString();
				radioButtonSeason1.Checked=true;
				radioButtonDayType1.Checked=true;
				comboBoxYSPMonth.Text=comboBoxYSPMonth.Items[0].ToString();
				comboBoxYSPDayNumber.Text=comboBoxYSPDayNumber.Items[0].ToString();
				comboBoxYSPDoW.Text=comboBoxYSPDoW.Items[0].ToString();
				comboBoxInfoMonth.Text=comboBoxInfoMonth.Items[0].ToString();
				comboBoxInfoDayNumber_.Text=comboBoxInfoDayNumber_.Items[0].ToString();
				comboBoxInfoDoW.Text=comboBoxInfoDoW.Items[0].ToString();

				comboBoxInfoYear.Text=comboBoxInfoYear.Items[0].ToString();
				comboBoxInfoMonth_.Text=comboBoxInfoMonth_.Items[0].ToString();
				comboBoxInfoDayNumber.Text=comboBoxInfoDayNumber.Items[0].ToString();
				
                RefreshDSPGridData();
                RefreshYSPGridData();
                RefreshNRSPGridData();
				// firsttime is false only while comboBox4 and comboBox5 are reset to the none
				// text, so any handler that checks it sees false during those two changes.
				firsttime=false;
				comboBox4.Text=comboBox1.Items[15].ToString();
				comboBox5.Text=comboBox1.Items[15].ToString();
                firsttime = true;


		}

		/// <summary>
		/// Copies the calendar date into either the Info filter lists (checkBoxInfo1 checked) or
		/// the YSP lists, using the month and day numbers directly as item indexes. For example, 14
		/// March selects month item 3 and day item 14.
		/// </summary>
		private void monthCalendar1_DateChanged(object sender, System.Windows.Forms.DateRangeEventArgs e)
		{
			DateTime today=monthCalendar1.SelectionStart;
			//Return month
			string Month=today.Month.ToString();
			//Return day nunmber
			string DayNumber=today.Day.ToString();
			//Convert DayOfWeek to byte
			byte DSW= Convert.ToByte(today.DayOfWeek);

				// The branch is chosen by checkBoxInfo1 at the time of the date change.
				if(checkBoxInfo1.Checked)
				{
			

				comboBoxInfoMonth.Text=comboBoxInfoMonth.Items[Convert.ToByte(Month)].ToString();
				comboBoxInfoDayNumber_.Text=comboBoxInfoDayNumber_.Items[Convert.ToByte(DayNumber)].ToString();
				// DayOfWeek numbers Sunday as 0 and Saturday as 6. Remapping Sunday to 7 gives
				// Monday = 1 through Sunday = 7, so weekday item 0 is never chosen from a date.
				if(DSW==0)
				{
					DSW=7;
					comboBoxInfoDoW.Text=comboBoxInfoDoW.Items[DSW].ToString();
				}
				else
				{
					comboBoxInfoDoW.Text=comboBoxInfoDoW.Items[DSW].ToString();
				}
				}
			else
			{	
				comboBoxYSPMonth.Text=comboBoxYSPMonth.Items[Convert.ToByte(Month)].ToString();
				comboBoxYSPDayNumber.Text=comboBoxYSPDayNumber.Items[Convert.ToByte(DayNumber)].ToString();
				if(DSW==0)
				{
					DSW=7;
					comboBoxYSPDoW.Text=comboBoxYSPDoW.Items[DSW].ToString();
				}
				else
				{
					comboBoxYSPDoW.Text=comboBoxYSPDoW.Items[DSW].ToString();
				}
			}
	
		}
		
		
		/// <summary>
		/// Copies the calendar date into either the Info filter lists (checkBoxInfo2 checked) or
		/// the NRSP lists. Years outside 2000 to 2099 only show a message.
		/// </summary>
		private void monthCalendar2_DateChanged(object sender, System.Windows.Forms.DateRangeEventArgs e)
		{
			DateTime today=monthCalendar2.SelectionStart;
			//Return month
			string Month=today.Month.ToString();
			//Return day
			string DayNumber=today.Day.ToString();

			//Convert
			int Y;
			Y=Convert.ToInt16(today.Year);
			// Only years 2000 to 2099 are accepted, so after the offset Y runs from 0 to 99.
			if (Y<2000)
			{
               MessageBox.Show(comboBox1.Items[34].ToString() );
				return;
			}
			if (Y>2099)
			{
               MessageBox.Show(comboBox1.Items[35].ToString() );
				return;
			}
			//Convert
			Y=Y-2000;  
                 
                // Example for 31 December 2024: Y is 24, so the Info lists get year item 25, month
                // item 12 and day item 31.
                if(checkBoxInfo2.Checked)
                {
                    comboBoxInfoYear.Text = comboBoxInfoYear.Items[Y + 1].ToString();

                    Y = Convert.ToInt16(today.Month);

                    // The filter lists keep "Any" as item 0, so year, month and day sit one item
                    // further on than in the NRSP lists below. Both branches compute the same
                    // index.
                    if (Y == 12)
                    {
                        comboBoxInfoMonth_.Text = comboBoxInfoMonth_.Items[Y].ToString();
                    }
                    else
                    {
                        comboBoxInfoMonth_.Text = comboBoxInfoMonth_.Items[Convert.ToByte(Month)].ToString();
                    }


                    Y = Convert.ToInt16(today.Day);

                    if (Y == 31)
                    {
                        comboBoxInfoDayNumber.Text = comboBoxInfoDayNumber.Items[Y].ToString();
                    }
                    else
                    {
                        comboBoxInfoDayNumber.Text = comboBoxInfoDayNumber.Items[Convert.ToByte(DayNumber)].ToString();
                    }
                    
                }
                else
                {
                    // The NRSP lists are zero-based: for 31 December 2024 they get year item 24,
                    // month item 11 and day item 30.
                    comboBoxNRSPYear.Text = comboBoxNRSPYear.Items[Y].ToString();

                    Y = Convert.ToInt16(today.Month);

                    if (Y == 12)
                    {
                        comboBoxNRSPMonth.Text = comboBoxNRSPMonth.Items[Y - 1].ToString();
                    }
                    else
                    {
                        comboBoxNRSPMonth.Text = comboBoxNRSPMonth.Items[Convert.ToByte(Month) - 1].ToString();
                    }


                    Y = Convert.ToInt16(today.Day);

                    if (Y == 31)
                    {
                        comboBoxNRSPDayNumber.Text = comboBoxNRSPDayNumber.Items[Y - 1].ToString();
                    }
                    else
                    {
                        comboBoxNRSPDayNumber.Text = comboBoxNRSPDayNumber.Items[Convert.ToByte(DayNumber) - 1].ToString();
                    }

                }
		}


		private void DailySwitchpoint_Click_1(object sender, System.EventArgs e)
		{
		
		}

		private void button7_Click(object sender, System.EventArgs e)
		{
		
		}
        	//*********************************************************
		//Function that checks whether there is mentioned switchpoint
		//*********************************************************
		private bool DSPExists (MeterIO.CDailySwitchPoint fsp)
		{
			// Returns true only if some daily switchpoint in mio matches fsp in function, hour,
			// quarter, season and day type. An empty store gives false.
			byte i=0;
			bool rez=false;
			MeterIO.CDailySwitchPoint csp=new MeterIO.CDailySwitchPoint();
  
			// Fields are compared in a fixed order. The first mismatch resets rez and skips to the
			// next stored point, so rez is left true only by a point that passed all five tests.
			for (i=0; i<mio.getDailySPCount(); i++)
			{
				csp=mio.getDailySwitchpoint(i);
			
				if (csp.spFunction==fsp.spFunction)
				{
					rez=true;
				}
				else
				{
					rez=false; 
					continue;
				}

				if (csp.spHour==fsp.spHour)
				{
					rez=true;
				}
				else
				{
					rez=false; 
					continue;
				}

				if (csp.spQuarter==fsp.spQuarter)
				{
					rez=true;
				}
				else
				{
					rez=false; 
					continue;
				}

				if (csp.spSeason==fsp.spSeason)
				{
					rez=true;
				}
				else
				{
					rez=false; 
					continue;
				}

				if (csp.spDayType==fsp.spDayType)
				{
					rez=true;
				}
				else
				{
					rez=false; 
					continue;
				}
				// Reached only after all five fields matched, so the search stops with true.
				if (rez==true)
				{
					break;
				}
			}
			return rez;
		}

		/// <summary>
		/// Validates the seven input boxes, derives one function code, builds a CDailySwitchPoint,
		/// rejects duplicates and oversize data, stores it in mio and shows its season and day type
		/// in the grid.
		/// </summary>
		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			//Some checkings
			if (comboBox6.Text=="") 
			{
               // Each empty box has its own message, comboBox1 items 19 to 25, in the order hour,
               // quarter, season, day type, tariff, relay 1, relay 2.
               MessageBox.Show(comboBox1.Items[19].ToString() );
				return;
			}
			if (comboBox7.Text=="") 
			{
                MessageBox.Show(comboBox1.Items[20].ToString() );
				return;
			}
			if (comboBoxDSPSeasons.Text=="") 
			{
                MessageBox.Show(comboBox1.Items[21].ToString() );
				return;
			}
			if (comboBoxDSPDayTypes.Text=="") 
			{
                MessageBox.Show(comboBox1.Items[22].ToString() );
				return;
			}
			if (comboBoxDSPTariffs.Text=="") 
			{
                MessageBox.Show(comboBox1.Items[23].ToString() );
				return;
			}
			if (comboBox4.Text=="") 
			{
                MessageBox.Show(comboBox1.Items[24].ToString() );
				return;
			}
			if (comboBox5.Text=="") 
			{
                MessageBox.Show(comboBox1.Items[25].ToString() );
				return;
			}
			//Created CDailySwitchPoint
			bool ComboBoxTariffs=false;
			bool ComboBoxR1=false;
			bool ComboBoxR2=false;
			bool ThereIsSwitchpoint=false;
			byte _spFunction=0;
			
                        // A tariff other than the none text wins: its number becomes the function
                        // code, and both relay boxes are reset to the none text before they are
                        // checked below.
                        if (comboBoxDSPTariffs.Text==comboBox1.Items[15].ToString())
			{
				ComboBoxTariffs=false;
			}
			else
			{
                _spFunction=Convert.ToByte(comboBoxDSPTariffs.Text);
                ComboBoxTariffs=true;
                ThereIsSwitchpoint=true;
				comboBox4.Text=comboBox1.Items[15].ToString();
                comboBox5.Text=comboBox1.Items[15].ToString();
			}
		// Relay boxes count only when relays are on. Otherwise, choosing none as the tariff ends
		// in the "nothing chosen" message.
		if (RelaysIsUsed)
{
			// A none relay box clears ThereIsSwitchpoint, so only a relay that is still set after
			// the reset above can become the function.
			if (comboBox4.Text==comboBox1.Items[15].ToString())
			{
				ThereIsSwitchpoint=false;
			}
			else
			{
				if (ThereIsSwitchpoint)
				{
					 MessageBox.Show(comboBox1.Items[26].ToString());
					 return;
				}
				else
				{
					// Relay 1 OFF gives code 5 and ON gives 6. Relay 2 OFF gives 7 and ON gives 8.
					// Any other text leaves the code at 0 and still counts as chosen.
					if (comboBox4.Text=="OFF")
					{
								_spFunction=5;
					}
					if (comboBox4.Text=="ON")
					{
								_spFunction=6;
					}
					ComboBoxR1=true;
					ThereIsSwitchpoint=true;
                    comboBoxDSPTariffs.Text = comboBox1.Items[15].ToString();
					// Relay 1 takes precedence over relay 2, whose box is reset to the none text
					// so the check that follows sees none.
					comboBox5.Text=comboBox1.Items[15].ToString();
				}
			}
			if (comboBox5.Text==comboBox1.Items[15].ToString())
			{
				ThereIsSwitchpoint=false;
			}
			else
			{
				if (ThereIsSwitchpoint)
				{
                     MessageBox.Show(comboBox1.Items[26].ToString() );
					 return;
				}
				else
				{
					if (comboBox5.Text=="OFF")
					{
								_spFunction=7;
					}
					if (comboBox5.Text=="ON")
					{
								_spFunction=8;
					}
					
					ComboBoxR2=true;
					ThereIsSwitchpoint=true;
                    comboBoxDSPTariffs.Text = comboBox1.Items[15].ToString();
					comboBox4.Text=comboBox1.Items[15].ToString();
				}
			}
}
			// Reached with none of the three chosen, for example when the tariff is none and
			// relays are off. It shows comboBox1 item 26.
			if (ComboBoxTariffs==false&&ComboBoxR1==false&&ComboBoxR2==false) 
			{
                MessageBox.Show(comboBox1.Items[26].ToString() );
				return;
			}
			// Each of these scans maps the selected text to its index among the first four items.
			// If none of the four matches, the index ends at 4.
			byte DayT=0;
			for (DayT=0;DayT<4;DayT++)
			{
				if (comboBoxDSPDayTypes.Items[DayT].ToString()==comboBoxDSPDayTypes.Text)
				{
					break;
				}
			}
			MeterIO.CDailySwitchPoint csp=new MeterIO.CDailySwitchPoint();
			//spDayType - type of days
            csp.spDayType = DayT;
			//spHour - hour
            csp.spHour = Convert.ToByte(comboBox6.Text);
			
			for (DayT=0;DayT<4;DayT++)
			{
				if (comboBox7.Items[DayT].ToString()==comboBox7.Text)
				{
					break;
				}
			}
			// The quarter is stored as the index of comboBox7's text, 0 to 3, rather than as its
			// value.
			csp.spQuarter = DayT;
			for (DayT=0;DayT<4;DayT++)
			{
				if (comboBoxDSPSeasons.Items[DayT].ToString()==comboBoxDSPSeasons.Text)
				{
					break;
				}
			}
            csp.spSeason = DayT;
            csp.spFunction = _spFunction;

			/*Check for existing if is all ready exist sumbit */
            if (DSPExists(csp))
            {
                MessageBox.Show(comboBox1.Items[63].ToString());
                return;
            }

            // Together with the next test, this rejects any data size of 264 or more. For example,
            // 263 + 2 = 265 passes, but 264 + 2 = 266 is refused with comboBox1 item 64.
            if (mio.getDataSize() >= 266)
            {
                MessageBox.Show(comboBox1.Items[64].ToString());
                return;
            }
   
            if (mio.getDataSize() + 2 >= 266)
            {
                MessageBox.Show(comboBox1.Items[64].ToString());
                return;
            }
                       
            // Spremi podatak u CMIO listu
            mio.addDailySwitchpoint(csp);
            // Checking the radio buttons for the new point's season and day type makes the grid
            // refresh below show the view that contains it.
            if(comboBoxDSPSeasons.SelectedIndex==0)
			{
				radioButtonSeason1.Checked=true;
			}
			if(comboBoxDSPSeasons.SelectedIndex==1)
			{
				radioButtonSeason2.Checked=true;
			}
            if (comboBoxDSPSeasons.SelectedIndex == 2)
			{
				radioButtonSeason3.Checked=true;
			}
			if(comboBoxDSPSeasons.SelectedIndex==3)
			{
				radioButtonSeason4.Checked=true;
			}

		if(comboBoxDSPDayTypes.SelectedIndex==0)
			{
				radioButtonDayType1.Checked=true;
			}
			if(comboBoxDSPDayTypes.SelectedIndex==1)
			{
				radioButtonDayType2.Checked=true;
			}
			if(comboBoxDSPDayTypes.SelectedIndex==2)
			{
				radioButtonDayType3.Checked=true;
			}
			if(comboBoxDSPDayTypes.SelectedIndex==3)
			{
				radioButtonDayType4.Checked=true;
			}
			RefreshDSPGridDataFromRadioButtons();
		}//*********************************************************
		//Function that checks whether there is mentioned switchpoint
		//*********************************************************
		private bool YSPExists (MeterIO.CYearlySwitchPoint fsp)
		{
			// Returns true only if some yearly switchpoint in mio matches fsp in function, month,
			// day of week and day, compared in that order. A mismatch skips to the next point, and
			// an empty store gives false.
			byte i=0;
			bool rez=false;
			MeterIO.CYearlySwitchPoint csp=new MeterIO.CYearlySwitchPoint();
  
			for (i=0; i<mio.getYearlySPCount(); i++)
			{
				csp=mio.getYearlySwitchpoint(i);
			
				if (csp.spFunction==fsp.spFunction)
				{
					rez=true;
				}
				else
				{
					rez=false; 
					continue;
				}

				if (csp.spMonth==fsp.spMonth)
				{
					rez=true;
				}
				else
				{
					rez=false; 
					continue;
				}

				if (csp.spDayOfWeek==fsp.spDayOfWeek)
				{
					rez=true;
				}
				else
				{
					rez=false; 
					continue;
				}

				if (csp.spDay==fsp.spDay)
				{
					rez=true;
				}
				else
				{
					rez=false; 
					continue;
				}

				// Reached only when all four fields matched, so the search ends with true.
				if (rez==true)
				{
					break;
				}
			}
			return rez;
		}
	}
}
