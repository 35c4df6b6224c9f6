/*
 * Connects a switch-point profile form to objects passed in from elsewhere, moves interval data
 * between CMeterIO objects and text files, and builds two switch-point tables. Setter methods
 * store references the caller passes in: a toolbar, menu items, name arrays, a tariff device,
 * configuration lines and two spare CMeterIO objects. The Copy methods then push mio's interval
 * bytes into those spare objects. A profile file is a header of free lines, then "intervals data
 * begin:", one decimal byte per line, and "intervals data end:". SaveLastConfiguration and
 * _SetProfile_ write that block from mio, and _LoadProfile_ parses it back into mio. The two
 * Refresh methods read mio's non-repeating and yearly switch points, filter them by combo-box
 * choices, sort them by date and refill MyInfoTable3 or MyInfoTable2.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace WindowsApplication2
{
	public partial class Switchpointprofile : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each Set method here only stores the object it receives in a field. The field holds a
		/// copy of the reference, so reassigning the field later leaves the caller's variable
		/// alone, while changes made to the object itself are seen by both sides.
		/// </summary>
		public void SetToolbar(ref System.Windows.Forms.ToolBar tb, ref System.Windows.Forms.MenuItem configurationItem, ref System.Windows.Forms.MenuItem profileItem) 
		{
			TB = tb;
			ConfigurationMenuItem = configurationItem;
			ProfileMenuItem = profileItem;
		}

		public void SetOldSeasonsNames(ref string[] str)
		{
			// The array is shared, not copied, so this form and the caller see the same string
			// elements.
			OldSeasonsNames = str;
		}

		public void SetOldDayTypesNames(ref string[] str)
		{
			OldDayTypesNames = str;
		}

		/// <summary>
		/// NewButtonClick is the caller's own byte array, so the zero that CopyNewButtonClick
		/// writes into element 0 is visible to the caller. That call throws if no array was set or
		/// the array is empty.
		/// </summary>
		public void SetNewButtonClick(ref byte[] val)
		{
			NewButtonClick = val;
		}
		public void CopyNewButtonClick()
		{
			NewButtonClick[0]=0;
		}

		public void SetTariffCommDevice(ref AxTariffComDevice.AxTariffCom tc)
		{
			// axTariffCom2 refers to the same control object the caller holds.
			axTariffCom2 = tc;
		}
		public void SetConfigurationArray(ref string[] ca)
		{
			// ConfigurationArray is the caller's array itself. CopyMainStrArray fills it in place,
			// and _LoadProfile_ checks its first null slot to decide where interval data comes
			// from.
			ConfigurationArray = ca;
		}
		public void SetMainMio(ref MeterIO.CMeterIO m) 
		{
			// RezervMio is the object that CopyMainMio fills and that _LoadProfile_ reads back
			// when configuration lines are present.
			this.RezervMio=m;
		}
		/// <summary>
		/// Refills RezervMio from mio by passing mio's interval bytes and mio's data size to
		/// RezervMio's parser.
		/// </summary>
		private void CopyMainMio()
		{
			Boolean profile = new Boolean();

			profile = false;

			if (this.mio.getDailySPCount() != 0 )
			{
				profile = true;
			}

			// The yearly and non-repeating counts do not change profile, because each case of the
			// switch keeps the value it already had.
			if (this.mio.getYearlySPCount() != 0 || this.mio.getNonRepeatingSPCount() != 0 )
			{
				switch(profile)
				{
					case false:
						profile = false;
						break;
					case true:
						profile = true;
						break;

				}
			}


			// Both branches run the same copy, so RezervMio is refilled whatever the switch-point
			// counts are.
			if(profile == true)
			{
				Byte[] dummy = this.mio.GetIntervalsArray();
				this.RezervMio.ParseIntervalsArray(dummy, this.mio.getDataSize());
			}
			else
			{
				Byte[] dummy = this.mio.GetIntervalsArray();
				this.RezervMio.ParseIntervalsArray(dummy, this.mio.getDataSize());
			}

		}

		/// <summary>
		/// While the main window holds no configuration lines, hands it the lines that the load
		/// read, so the next windows take the main window's data as after a Configuration OK.
		/// </summary>
		private void CopyMainStrArray()
		{
			if (ConfigurationArray[0] == null && ProFileData != null)
			{
				ProFileData.CopyTo(ConfigurationArray, 0);
			}
		}

		public void SetMainMio2(ref MeterIO.CMeterIO m) 
		{
			// RezervMio2 is the object that CopyMainMio2 fills.
			this.RezervMio2=m;

		}

		/// <summary>
		/// Copies mio's intervals into RezervMio2 the same way as CopyMainMio, but only when the
		/// copy condition below holds.
		/// </summary>
		private void CopyMainMio2()
		{
			Boolean profile = new Boolean();

			profile = false;

			if (this.mio.getDailySPCount() != 0 )
			{
				profile = true;
			}

			if (this.mio.getYearlySPCount() != 0 || this.mio.getNonRepeatingSPCount() != 0 )
			{
				switch(profile)
				{
					case false:
						profile = false;
						break;
					case true:
						profile = true;
						break;

				}
			}


			// profile is true only when mio has daily switch points. With none, RezervMio2 keeps
			// whatever it held before.
			if(profile == true)
			{
				Byte[] dummy = this.mio.GetIntervalsArray();
				this.RezervMio2.ParseIntervalsArray(dummy, this.mio.getDataSize());
			}
		}



		public void SetMainMenuItem(ref System.Windows.Forms.MenuItem m)
		{
			// SetMainMenuItem must run before DisableMainMenuItem or EnableMainMenuItem, since
			// both use mi directly.
			this.mi=m;
		}

		private void DisableMainMenuItem()
		{
			mi.Enabled = false;
		}


		private void EnableMainMenuItem()
		{
			mi.Enabled = true;
		}

		/// <summary>
		/// Returns FileInfo.Exists for the path. It is false for a missing file and also for a
		/// directory with that name.
		/// </summary>
		private bool _FileExists_(string filename)
		{
			System.IO.FileInfo fi = new System.IO.FileInfo(filename);
			if (fi.Exists)
			{
				return(true);
			}
			else
			{
				return(false);
			}
		}
		/// <summary>
		/// Writes newfilename as the header of lastfilename plus mio's current intervals, in the
		/// block format that _LoadProfile_ reads. lastfilename must exist, because File.OpenText
		/// throws otherwise; newfilename is created or overwritten.
		/// </summary>
		private void SaveLastConfiguration(string lastfilename, string newfilename)
		{
			System.IO.StreamReader sr = System.IO.File.OpenText(lastfilename);
			System.IO.FileInfo fi = new System.IO.FileInfo(newfilename);
			System.IO.StreamWriter sw = fi.CreateText();
			string str = null;
			// The header is copied line by line up to and including the line "???", or to the end
			// of a file without it. The new file keeps that marker line before the interval block.
			while (str != "???")
			{
				str = sr.ReadLine();
				if (str == null) break;
				sw.WriteLine(str);
			}
			sr.Close();
			
			int i;
			Byte[] arr;
			arr = this.mio.GetIntervalsArray();
			// Each of the getDataSize() bytes goes on its own line as a decimal number. With size
			// 3 and bytes 1, 0, 5, the file ends with the begin line, "1", "0", "5" and the end
			// line.
			sw.WriteLine("intervals data begin:");
				
			for (i=0; i<this.mio.getDataSize(); i++)
			{
				sw.WriteLine(arr[i]);
			}
			sw.WriteLine("intervals data end:");
			sw.Close();
		}

		/// <summary>
		/// Replaces the interval block of filename with mio's current intervals and keeps the
		/// header. It reads the header into memory, recreates the file, then writes the header, one
		/// blank line and the new block.
		/// </summary>
		private void _SetProfile_(string filename)
		{

			int i=0;
			int j;
			string[] arr;
			arr = new string[500];
			
			System.IO.StreamReader sr = System.IO.File.OpenText(filename);
			string str="";
			// The loop ends at the break when the "intervals data begin:" line or the end of the
			// file is read. That line and everything after it is dropped, so only the header is
			// kept, less the blank line that an earlier save put before the block. The header must
			// fit in the 500 slots of arr.
			while ((str != "intervals data begin") )
			{
				str = sr.ReadLine();
				if (str == "intervals data begin:" || str == null) break;
				arr[i]=str;
				i++;
			}
			sr.Close();
			// Dropping one trailing blank line offsets the blank line written before the block, so
			// saving the same file repeatedly keeps a single blank line. A header of "A", "" gives
			// i = 2, then 1, and "A", "" is written back.
			if (i > 0 && arr[i-1] == "") i--;

			// The reader was closed first, so the same file can be opened again for writing.
			// CreateText empties it before the header is written back.
			System.IO.FileInfo fi = new System.IO.FileInfo(filename);
			System.IO.StreamWriter sw = fi.CreateText();
			
			
			for (j=0; j<i; j++)
			{
				sw.WriteLine(arr[j]);
			}
			
			sw.WriteLine();

			int p;
			Byte[] arr2;
			arr2 = this.mio.GetIntervalsArray();
			sw.WriteLine("intervals data begin:");
				
			for (p=0; p<this.mio.getDataSize(); p++)
			{
				sw.WriteLine(arr2[p]);
			}
			sw.WriteLine("intervals data end:");
			sw.Close();
		}

		/// <summary>
		/// Fills mio's intervals either by parsing a profile file or by copying them from
		/// RezervMio.
		/// </summary>
		private void _LoadProfile_(string filename, bool chosenfile = false)
		{
			int i=0;
			int j;
			Byte[] arr;
			arr = new byte[300];
			// i ends at the index of the first null slot, or at Length when there is none. Only
			// whether i is 0 matters below.
			for(i=0; i<ConfigurationArray.Length; i++)
			{
				if (ConfigurationArray[i]==null)
				{
					break;
				}
			}
			// Interval data is read from the file when the user chose it (button1), or when
			// ConfigurationArray is empty or its first slot is null. Otherwise it is copied from
			// RezervMio.
			if (i == 0 || chosenfile)
			{
				System.IO.StreamReader sr = System.IO.File.OpenText(filename);
				string str;
				str = null;
				// Lines up to the begin marker are skipped. If the file ends first, the reader is
				// closed and the method returns, leaving mio unchanged.
				while ((str != "intervals data begin:") )
				{
					str = sr.ReadLine();
					if (str != null)
					{
						i++;
					}
					else
					{
						sr.Close();
						return;

					}
				}
				// i is reset so that from here it counts only the values between the markers.
				i=0;
				while ((str != "intervals data end:") )
				{
					str = sr.ReadLine();
					if (str == "intervals data end:" || str == null) { break; }
					// Each line must be a whole number from 0 to 255, or Convert.ToByte throws. At
					// most 300 values fit in arr, and a file without the end line is read to its
					// end.
					arr[i] = Convert.ToByte(str);
					i++;
				}

				sr.Close();
				
				Byte[] arr_spec;
				// The values are copied into an array of exactly i bytes, and i is passed as the
				// data size. A block "1", "0", "5" gives {1, 0, 5} with size 3; an empty block
				// gives size 0.
				arr_spec = new byte[i];
				for(j=0;j<i;j++)
				{
					arr_spec[j]=arr[j];
				}
				this.mio.ParseIntervalsArray(arr_spec, Convert.ToUInt16(i));
			}
			else
			{
				Byte[] arr_spec2;
				// mio takes RezervMio's intervals together with RezervMio's own data size, the
				// reverse direction of CopyMainMio.
				arr_spec2 = this.RezervMio.GetIntervalsArray();
				this.mio.ParseIntervalsArray(arr_spec2, this.RezervMio.getDataSize());
			}
		}


		/// <summary>
		/// Rebuilds MyInfoTable3 from mio's non-repeating switch points that pass the year, month
		/// and day filters, sorted by date. A filter is off while its combo box shows the same text
		/// as comboBox1 item 33.
		/// </summary>
		private void RefreshNRSPGridData()
		{

			Boolean YSPYear = false, YSPMonth = false, YSPDay = false;
			Byte Year=0, Month=0, Day=0;
			NRSPStruct[] NRSPCalendar;
			// The 256 slots hold every point, because the count is a Byte and so at most 255
			// points are read.
			NRSPCalendar = new NRSPStruct[256];
			Byte i=0, j=0, count = 0, NRSPCount=0;
			MeterIO.CNonRepeatingSwitchPoint NRSP_;
			NRSP_  = new MeterIO.CNonRepeatingSwitchPoint();

			NRSPCount = this.mio.getNonRepeatingSPCount();

			//ishem instrukcii filtratsii
			if (this.comboBoxInfoYear.Text != this.comboBox1.Items[33].ToString()) 
			{
				YSPYear = true;
				// Items 1 to 100 are searched; item 1 is the stored year 0 (2000), so Year is the
				// item index less one. If none matches, Year ends at 100.
				for (Year=0; Year<100; Year++)
				{
					if (this.comboBoxInfoYear.Items[Year+1].ToString() == this.comboBoxInfoYear.Text) break;
				}
			};
			if (this.comboBoxInfoMonth_.Text != this.comboBox1.Items[33].ToString())
			{ 
				YSPMonth = true;
				// Month and Day are the item index of the match, starting from 1, and are compared
				// as is with spMonth and spDay. With no match they end at 13 and 32.
				for (Month=1; Month<=12; Month++)
				{
					if (this.comboBoxInfoMonth_.Items[Month].ToString() == this.comboBoxInfoMonth_.Text) break;
				}
			};
			if (this.comboBoxInfoDayNumber.Text != this.comboBox1.Items[33].ToString())
			{
				YSPDay = true;
				for (Day=1; Day<=31; Day++)
				{
					if (this.comboBoxInfoDayNumber.Items[Day].ToString() == this.comboBoxInfoDayNumber.Text) break;
				}
			};





			//fil'truem massiv i zapolnjaem obe\w   calendar
			if (!YSPYear && !YSPMonth && !YSPDay) 
			{
				for (i=0; i<NRSPCount; i++)
				{
					NRSP_ = this.mio.getNonRepeatingSwitchPoint(i);
					NRSPCalendar[count].year = NRSP_.spYear;
					NRSPCalendar[count].month = NRSP_.spMonth;
					NRSPCalendar[count].day = NRSP_.spDay;
					NRSPCalendar[count].fuction = NRSP_.spFunction;
					count ++;
				}
			}
			else

				if (YSPYear == true && YSPMonth == false && YSPDay == false)
				{
					for (i=0; i<NRSPCount; i++)
					{
						NRSP_ = this.mio.getNonRepeatingSwitchPoint(i);
						if (NRSP_.spYear == Year)
						{
							NRSPCalendar[count].year = NRSP_.spYear;
							NRSPCalendar[count].month = NRSP_.spMonth;
							NRSPCalendar[count].day = NRSP_.spDay;
							NRSPCalendar[count].fuction = NRSP_.spFunction;
							count ++;
						}
					}
				}

			if (!YSPYear)
			{
				if (YSPMonth == true && YSPDay == false )
				{
					for (i=0; i<NRSPCount; i++)
					{
						NRSP_ = this.mio.getNonRepeatingSwitchPoint(i);
						if (NRSP_.spMonth == Month)
						{
							NRSPCalendar[count].year = NRSP_.spYear;
							NRSPCalendar[count].month = NRSP_.spMonth;
							NRSPCalendar[count].day = NRSP_.spDay;
							NRSPCalendar[count].fuction = NRSP_.spFunction;
							count ++;
						}
					}
				}
			}

			if (!YSPYear && !YSPMonth )
			{
				if (YSPDay == true)
				{
					for (i=0; i<NRSPCount; i++)
					{
						NRSP_ = this.mio.getNonRepeatingSwitchPoint(i);
						if (NRSP_.spDay == Day)
						{
							NRSPCalendar[count].year = NRSP_.spYear;
							NRSPCalendar[count].month = NRSP_.spMonth;
							NRSPCalendar[count].day = NRSP_.spDay;
							NRSPCalendar[count].fuction = NRSP_.spFunction;
							count ++;
						}
					}
				}
			}


			if (YSPYear)
			{
				if (YSPMonth == true && YSPDay == false )
				{
					for (i=0; i<NRSPCount; i++)
					{
						NRSP_ = this.mio.getNonRepeatingSwitchPoint(i);
						if (NRSP_.spYear == Year && NRSP_.spMonth == Month) 
						{
							NRSPCalendar[count].year = NRSP_.spYear;
							NRSPCalendar[count].month = NRSP_.spMonth;
							NRSPCalendar[count].day = NRSP_.spDay;
							NRSPCalendar[count].fuction = NRSP_.spFunction;
							count ++;
						}
					}
				}
			}
			if (YSPYear == true  && YSPMonth == false)
			{
				if (YSPDay == true )
				{
					for (i=0; i<NRSPCount; i++)
					{
						NRSP_ = this.mio.getNonRepeatingSwitchPoint(i);
						if (NRSP_.spYear == Year && NRSP_.spDay == Day) // proverjaem
						{
							NRSPCalendar[count].year = NRSP_.spYear;
							NRSPCalendar[count].month = NRSP_.spMonth;
							NRSPCalendar[count].day = NRSP_.spDay;
							NRSPCalendar[count].fuction = NRSP_.spFunction;
							count ++;
						}
					}
				}
			}

			if (!YSPYear)
			{
				if (YSPMonth == true)
				{
					if (YSPDay == true )
					{
						for (i=0; i<NRSPCount; i++)
						{
							NRSP_ = this.mio.getNonRepeatingSwitchPoint(i);
							if (NRSP_.spMonth == Month && NRSP_.spDay == Day)
							{
								NRSPCalendar[count].year = NRSP_.spYear;
								NRSPCalendar[count].month = NRSP_.spMonth;
								NRSPCalendar[count].day = NRSP_.spDay;
								NRSPCalendar[count].fuction = NRSP_.spFunction;
								count ++;
							}
						}
					}
				}
			}

			if (YSPYear == true)
			{
				if (YSPMonth == true)
				{
					if (YSPDay == true )
					{
						for (i=0; i<NRSPCount; i++)
						{
							NRSP_ = this.mio.getNonRepeatingSwitchPoint(i);
							if (NRSP_.spDay == Day && NRSP_.spYear == Year && NRSP_.spMonth == Month)
							{
								NRSPCalendar[count].year = NRSP_.spYear;
								NRSPCalendar[count].month = NRSP_.spMonth;
								NRSPCalendar[count].day = NRSP_.spDay;
								NRSPCalendar[count].fuction = NRSP_.spFunction;
								count ++;
							}
						}
					}
				}
			}


			//sortiruem
			for(i=0; i<count; i++)
			{
				// For each i, every j is compared, and the entries are swapped whenever entry i
				// sorts before entry j by year, then month, then day. This leaves the first count
				// entries in ascending date order. The month test acts only on equal years and the
				// day test only on equal months, since each test sees values already swapped.
				for(j=0; j<count; j++)
				{
					NRSPStruct tmp;

					if (NRSPCalendar[i].year<NRSPCalendar[j].year)
					{
						tmp = NRSPCalendar[i];
						NRSPCalendar[i]=NRSPCalendar[j];
						NRSPCalendar[j]=tmp;
					}
			
			

					if (NRSPCalendar[i].year == NRSPCalendar[j].year)
					{
						if (NRSPCalendar[i].month<NRSPCalendar[j].month)
						{
							tmp = NRSPCalendar[i];
							NRSPCalendar[i]=NRSPCalendar[j];
							NRSPCalendar[j]=tmp;
						}
				
				
					
						if (NRSPCalendar[i].month == NRSPCalendar[j].month) 
							if (NRSPCalendar[i].day<NRSPCalendar[j].day)
							{
								tmp = NRSPCalendar[i];
								NRSPCalendar[i]=NRSPCalendar[j];
								NRSPCalendar[j]=tmp;
							}
					}
				}
			}

			//zapolnjaem grid
			MyInfoTable3.Clear();

			for(i=0; i<count; i++)
			{
				// Column names come from comboBox1 items 7 to 10, so the table's columns must
				// carry those same texts. N is the row's position after sorting.
				System.Data.DataRow row = MyInfoTable3.NewRow();
				row["N"]=i;
				

				// The year cell shows comboBoxInfoYear item year + 1, the same offset the year
				// filter uses. The month cell shows comboBoxInfoMonth_ at the stored month index.
				row[this.comboBox1.Items[8].ToString()] = this.comboBoxInfoYear.Items[NRSPCalendar[i].year+1].ToString();
				row[this.comboBox1.Items[9].ToString()] =	this.comboBoxInfoMonth_.Items[NRSPCalendar[i].month].ToString();
				row[this.comboBox1.Items[10].ToString()] = NRSPCalendar[i].day;

				// Codes 1 to 4 show the YSPFunctions entry of the same index when it is not empty;
				// otherwise comboBox1 item 12, a space and OldDayTypesNames[code - 1]. Codes 5 to
				// 8 fall back to OldSeasonsNames[code - 5], so code 6 with an empty
				// YSPFunctions[6] shows item 12 + " " + OldSeasonsNames[1]. Codes 9 and 10 always
				// use YSPFunctions, and 0 or any other code leaves the cell empty.
				switch(NRSPCalendar[i].fuction)
				{
					case 1:	//T1
						if(this.YSPFunctions[1]!="" )
						{
							row[this.comboBox1.Items[7].ToString()] =this.YSPFunctions[1];
						}
						else
						{
							row[this.comboBox1.Items[7].ToString()] = this.comboBox1.Items[12]+" "+this.OldDayTypesNames[0];
						}
						break;
					case 2:	//T2
						if(this.YSPFunctions[2]!="" )
						{
							row[this.comboBox1.Items[7].ToString()] =this.YSPFunctions[2];
						}
						else
						{
							row[this.comboBox1.Items[7].ToString()] = this.comboBox1.Items[12]+" "+this.OldDayTypesNames[1];
						}
						break;
					case 3:	//T3
						if(this.YSPFunctions[3]!="" )
						{
							row[this.comboBox1.Items[7].ToString()] =this.YSPFunctions[3];
						}
						else
						{
							row[this.comboBox1.Items[7].ToString()] = this.comboBox1.Items[12]+" "+this.OldDayTypesNames[2];
						}
						break;
					case 4:	//T4
						if(this.YSPFunctions[4]!="" )
						{
							row[this.comboBox1.Items[7].ToString()] =this.YSPFunctions[4];
						}
						else
						{
							row[this.comboBox1.Items[7].ToString()] = this.comboBox1.Items[12]+" "+this.OldDayTypesNames[3];
						}
						break;
					case 5:	//S1
						if(this.YSPFunctions[5]!="" )
						{
							row[this.comboBox1.Items[7].ToString()] =this.YSPFunctions[5];
						}
						else
						{
							row[this.comboBox1.Items[7].ToString()] = this.comboBox1.Items[12]+" "+this.OldSeasonsNames[0];
						}
						break;
					case 6:												//S2
						if(this.YSPFunctions[6]!="" )
						{
							row[this.comboBox1.Items[7].ToString()] =this.YSPFunctions[6];
						}
						else
						{
							row[this.comboBox1.Items[7].ToString()] = this.comboBox1.Items[12]+" "+this.OldSeasonsNames[1];
						}
						break;
					case 7:												//S3
						if(this.YSPFunctions[7]!="" )
						{
							row[this.comboBox1.Items[7].ToString()] =this.YSPFunctions[7];
						}
						else
						{
							row[this.comboBox1.Items[7].ToString()] = this.comboBox1.Items[12]+" "+this.OldSeasonsNames[2];
						}
						break;
					case 8:												//S4
						if(this.YSPFunctions[8]!="" )
						{
							row[this.comboBox1.Items[7].ToString()] =this.YSPFunctions[8];
						}
						else
						{
							row[this.comboBox1.Items[7].ToString()] = this.comboBox1.Items[12]+" "+this.OldSeasonsNames[3];
						}
						break;
					case 9:	//neraboc. den'
						row[this.comboBox1.Items[7].ToString()] =this.YSPFunctions[9];
						break;
					case 10:	//prazdnik
						row[this.comboBox1.Items[7].ToString()] =this.YSPFunctions[10];
						break;
					case 0:
						break;

				}



				MyInfoTable3.Rows.Add(row);
			}
		}

		/// <summary>
		/// Rebuilds MyInfoTable2 from mio's yearly switch points filtered by month, day number and
		/// day of week, sorted by month then day. As in the other grid, a filter is off while its
		/// combo box shows comboBox1 item 33 text.
		/// </summary>
		private void RefreshYSPGridData()
		{
			Boolean YSPMonth = false, YSPDay = false, YSPDayOfWeek = false;
			Byte Month=0, Day=0, DayOfWeek=0;
			YSPStruct[] YSPCalendar;
			YSPCalendar = new YSPStruct[256];
			Byte i=0, j=0, count = 0, YSPCount=0;
			MeterIO.CYearlySwitchPoint YSP_;
			YSP_  = new MeterIO.CYearlySwitchPoint();

			YSPCount = this.mio.getYearlySPCount();

			if (this.comboBoxInfoMonth.Text != this.comboBox1.Items[33].ToString()) 
			{
				YSPMonth = true;
				// These filters count item indexes from 0, and a match on item 0 turns the filter
				// off again. With no match Month, Day and DayOfWeek end at 12, 32 and 7.
				for (Month=0; Month<12; Month++)
				{
					if (this.comboBoxInfoMonth.Items[Month].ToString() == this.comboBoxInfoMonth.Text) break;
				}
				if (Month==0) {YSPMonth = false;}
			};
			if (this.comboBoxInfoDayNumber_.Text != this.comboBox1.Items[33].ToString())
			{
				YSPDay = true;
				for (Day=0; Day<32; Day++)
				{
					if (this.comboBoxInfoDayNumber_.Items[Day].ToString() == this.comboBoxInfoDayNumber_.Text) break;
				}
				if (Day==0) {YSPDay = false;}
			};
			if (this.comboBoxInfoDoW.Text != this.comboBox1.Items[33].ToString())
			{
				YSPDayOfWeek = true;
				for (DayOfWeek=0; DayOfWeek<7; DayOfWeek++)
				{
					if (this.comboBoxInfoDoW.Items[DayOfWeek].ToString() == this.comboBoxInfoDoW.Text) break;
				}
				if (DayOfWeek == 0) {YSPDayOfWeek = false;}
			};


			// As in the non-repeating grid, each of the eight filter combinations enters exactly
			// one of the blocks below.
			if (YSPMonth == false && YSPDay == false && YSPDayOfWeek == false) 
			{
				for (i=0; i<YSPCount; i++)
				{
					YSP_ = this.mio.getYearlySwitchpoint(i);
					YSPCalendar[count].month = YSP_.spMonth;
					YSPCalendar[count].day = YSP_.spDay;
					YSPCalendar[count].dayofweek = YSP_.spDayOfWeek;
					YSPCalendar[count].fuction = YSP_.spFunction;
					count ++;
				}
			}
			else
				if (YSPMonth == true && YSPDay == false && YSPDayOfWeek == false)
				{
					for (i=0; i<YSPCount; i++)
					{
						YSP_ = this.mio.getYearlySwitchpoint(i);
						if (YSP_.spMonth == Month)
						{
							YSPCalendar[count].month = YSP_.spMonth;
							YSPCalendar[count].day = YSP_.spDay;
							YSPCalendar[count].dayofweek = YSP_.spDayOfWeek;
							YSPCalendar[count].fuction = YSP_.spFunction;
							count ++;
						}
					}
				}

			if (YSPMonth == false)
			{
				if (YSPDay == true && YSPDayOfWeek == false )
				{
					for (i=0; i<YSPCount; i++)
					{
						YSP_ = this.mio.getYearlySwitchpoint(i);
						if (YSP_.spDay == Day)
						{
							YSPCalendar[count].month = YSP_.spMonth;
							YSPCalendar[count].day = YSP_.spDay;
							YSPCalendar[count].dayofweek = YSP_.spDayOfWeek;
							YSPCalendar[count].fuction = YSP_.spFunction;
							count ++;
						}
					}
				}
			}

			if (YSPMonth == false && YSPDay == false )
			{
				if (YSPDayOfWeek == true )
				{
					for (i=0; i<YSPCount; i++)
					{
						YSP_ = this.mio.getYearlySwitchpoint(i);
						if (YSP_.spDayOfWeek == DayOfWeek)
						{
							YSPCalendar[count].month = YSP_.spMonth;
							YSPCalendar[count].day = YSP_.spDay;
							YSPCalendar[count].dayofweek = YSP_.spDayOfWeek;
							YSPCalendar[count].fuction = YSP_.spFunction;
							count ++;
						}
					}
				}

			}

			if (YSPMonth == true )
			{
				if (YSPDay == true && YSPDayOfWeek == false )
				{
					for (i=0; i<YSPCount; i++)
					{
						YSP_ = this.mio.getYearlySwitchpoint(i);
						if (YSP_.spMonth == Month && YSP_.spDay == Day) 
						{
							YSPCalendar[count].month = YSP_.spMonth;
							YSPCalendar[count].day = YSP_.spDay;
							YSPCalendar[count].dayofweek = YSP_.spDayOfWeek;
							YSPCalendar[count].fuction = YSP_.spFunction;
							count ++;
						}
					}
				}
			}
			if (YSPMonth == true && YSPDay == false )
			{
				if (YSPDayOfWeek == true )
				{
					for (i=0; i<YSPCount; i++)
					{
						YSP_ = this.mio.getYearlySwitchpoint(i);
						if (YSP_.spMonth == Month && YSP_.spDayOfWeek == DayOfWeek) // proverjaem
						{
							YSPCalendar[count].month = YSP_.spMonth;
							YSPCalendar[count].day = YSP_.spDay;
							YSPCalendar[count].dayofweek = YSP_.spDayOfWeek;
							YSPCalendar[count].fuction = YSP_.spFunction;
							count ++;
						}
					}
				}

			}

			if (YSPMonth == false)
			{
				if (YSPDay == true)
				{
					if (YSPDayOfWeek == true )
					{
						for (i=0; i<YSPCount; i++)
						{
							YSP_ = this.mio.getYearlySwitchpoint(i);
							if (YSP_.spDay == Day && YSP_.spDayOfWeek == DayOfWeek)
							{
								YSPCalendar[count].month = YSP_.spMonth;
								YSPCalendar[count].day = YSP_.spDay;
								YSPCalendar[count].dayofweek = YSP_.spDayOfWeek;
								YSPCalendar[count].fuction = YSP_.spFunction;
								count ++;
							}
						}
					}

				}
			}

			if (YSPMonth == true)
			{
				if (YSPDay == true)
				{
					if (YSPDayOfWeek == true )
					{
						for (i=0; i<YSPCount; i++)
						{
							YSP_ = this.mio.getYearlySwitchpoint(i);
							if (YSP_.spDay == Day && YSP_.spDayOfWeek == DayOfWeek && YSP_.spMonth == Month )
							{
								YSPCalendar[count].month = YSP_.spMonth;
								YSPCalendar[count].day = YSP_.spDay;
								YSPCalendar[count].dayofweek = YSP_.spDayOfWeek;
								YSPCalendar[count].fuction = YSP_.spFunction;
								count ++;
							}
						}
					}

				}
			}

			//sortiruem
			for(i=0; i<count; i++)
			{
				// Same pairwise swap as the other grid, ordering by month, then day. Day of week
				// is not compared, so it plays no part in the order of points that share a month
				// and day.
				for(j=0; j<count; j++)
				{
					YSPStruct tmp;
					if (YSPCalendar[i].month < YSPCalendar[j].month)
					{
						tmp = YSPCalendar[i];
						YSPCalendar[i]=YSPCalendar[j];
						YSPCalendar[j]=tmp;
					}
			
			
					if (YSPCalendar[i].month == YSPCalendar[j].month) 
						if (YSPCalendar[i].day < YSPCalendar[j].day)
						{
							tmp = YSPCalendar[i];
							YSPCalendar[i]=YSPCalendar[j];
							YSPCalendar[j]=tmp;
						}
				}
			}

			//zapolnjaem grid
			MyInfoTable2.Clear();

			for(i=0; i<count; i++)
			{
				System.Data.DataRow row = MyInfoTable2.NewRow();
				row["N"]=i;
				// Month and day-of-week texts are taken from comboBoxYSPMonth and comboBoxYSPDoW,
				// indexed directly by the stored values.
				row[this.comboBox1.Items[9].ToString()] = this.comboBoxYSPMonth.Items[YSPCalendar[i].month].ToString();
				// A stored day of 0 shows comboBox1 item 33 text instead of a number.
				if (YSPCalendar[i].day == 0) 
				{
					row[this.comboBox1.Items[10].ToString()] = this.comboBox1.Items[33].ToString();
				}
				else
				{
					row[this.comboBox1.Items[10].ToString()] =	YSPCalendar[i].day;
				}
				row[this.comboBox1.Items[11].ToString()] =this.comboBoxYSPDoW.Items[YSPCalendar[i].dayofweek];

				switch(YSPCalendar[i].fuction)
				{
					case 1:	//T1
						if(this.YSPFunctions[1]!="" )
						{
							row[this.comboBox1.Items[7].ToString()] =this.YSPFunctions[1];
						}
						else
						{
							row[this.comboBox1.Items[7].ToString()] = this.comboBox1.Items[12]+" "+this.OldDayTypesNames[0];
						}
						break;
					case 2:	//T2
						if(this.YSPFunctions[2]!="" )
						{
							row[this.comboBox1.Items[7].ToString()] =this.YSPFunctions[2];
						}
						else
						{
							row[this.comboBox1.Items[7].ToString()] = this.comboBox1.Items[12]+" "+this.OldDayTypesNames[1];
						}
						break;
					case 3:	//T3
						if(this.YSPFunctions[3]!="" )
						{
							row[this.comboBox1.Items[7].ToString()] =this.YSPFunctions[3];
						}
						else
						{
							row[this.comboBox1.Items[7].ToString()] = this.comboBox1.Items[12]+" "+this.OldDayTypesNames[2];
						}
						break;
					case 4:	//T4
						if(this.YSPFunctions[4]!="" )
						{
							row[this.comboBox1.Items[7].ToString()] =this.YSPFunctions[4];
						}
						else
						{
							row[this.comboBox1.Items[7].ToString()] = this.comboBox1.Items[12]+" "+this.OldDayTypesNames[3];
						}
						break;
					case 5:	//S1
						if(this.YSPFunctions[5]!="" )
						{
							row[this.comboBox1.Items[7].ToString()] =this.YSPFunctions[5];
						}
						else
						{
							row[this.comboBox1.Items[7].ToString()] = this.comboBox1.Items[12]+" "+this.OldSeasonsNames[0];
						}
						break;
					case 6:												//S2
						if(this.YSPFunctions[6]!="" )
						{
							row[this.comboBox1.Items[7].ToString()] =this.YSPFunctions[6];
						}
						else
						{
							row[this.comboBox1.Items[7].ToString()] = this.comboBox1.Items[12]+" "+this.OldSeasonsNames[1];
						}
						break;
					case 7:												//S3
						if(this.YSPFunctions[7]!="" )
						{
							row[this.comboBox1.Items[7].ToString()] =this.YSPFunctions[7];
						}
						else
						{
							row[this.comboBox1.Items[7].ToString()] = this.comboBox1.Items[12]+" "+this.OldSeasonsNames[2];
						}
						break;
					case 8:												//S4
						if(this.YSPFunctions[8]!="" )
						{
							row[this.comboBox1.Items[7].ToString()] =this.YSPFunctions[8];
						}
						else
						{
							row[this.comboBox1.Items[7].ToString()] = this.comboBox1.Items[12]+" "+this.OldSeasonsNames[3];
						}
						break;
					case 9:	//neraboc. den'
						row[this.comboBox1.Items[7].ToString()] =this.YSPFunctions[9];
						// The cells are read by position: the cell at 3 is matched against
						// comboBoxYSPDoW items 6 and 7, and the cell at 2 against "1". On a match
						// the day cell is replaced by comboBox1 item 156, 157, 158 or 159.
						// Day-of-week item 6 with day 1 gives item 158, with day 2 item 159. A day
						// of 0 holds item 33 text, not "1", so it gets 159 or 157. Reordering
						// MyInfoTable2's columns changes what these checks read.
						if (row[3].ToString() == this.comboBoxYSPDoW.Items[6].ToString())
						{
							if (row[2].ToString()=="1")
							{
								row[this.comboBox1.Items[10].ToString()] = this.comboBox1.Items[158].ToString();
							}
							else
							{
								row[this.comboBox1.Items[10].ToString()] = this.comboBox1.Items[159].ToString();
							}
						}

						if (row[3].ToString() == this.comboBoxYSPDoW.Items[7].ToString())
						{
							if (row[2].ToString()=="1")
							{
								row[this.comboBox1.Items[10].ToString()] = this.comboBox1.Items[156].ToString();
							}
							else
							{
								row[this.comboBox1.Items[10].ToString()] = this.comboBox1.Items[157].ToString();
							}
						}
						break;
					case 10:	//prazdnik
						// Same position-based replacement of the day cell as for code 9.
						row[this.comboBox1.Items[7].ToString()] =this.YSPFunctions[10];
						if (row[3].ToString() == this.comboBoxYSPDoW.Items[6].ToString())
						{
							if (row[2].ToString()=="1")
							{
								row[this.comboBox1.Items[10].ToString()] = this.comboBox1.Items[158].ToString();
							}
							else
							{
								row[this.comboBox1.Items[10].ToString()] = this.comboBox1.Items[159].ToString();
							}
						}

						if (row[3].ToString() == this.comboBoxYSPDoW.Items[7].ToString())
						{
							if (row[2].ToString()=="1")
							{
								row[this.comboBox1.Items[10].ToString()] = this.comboBox1.Items[156].ToString();
							}
							else
							{
								row[this.comboBox1.Items[10].ToString()] = this.comboBox1.Items[157].ToString();
							}
						
						}
						break;
					case 0:
						break;

				}



				// The table was cleared before this loop, so after the last row it holds only the
				// points that passed the current filters, in sorted order.
				MyInfoTable2.Rows.Add(row);
			}
		}

	}
}
