/*
 * Fills the daily switch point grid and chart from the meter data in mio, defines the columns of
 * three info tables, and rewrites one line of a settings file. Both refresh methods follow one
 * pipeline. They empty the chart's three point lists and pick a season and day type filter, from
 * radio buttons or from two info combo boxes. They then copy the matching switch points from mio
 * into a local array, sort it by time of day, and write one row per point into MyInfoTable, also
 * adding each point to the chart when the filter controls allow it. Every table column name except
 * N is a comboBox1 item text, so MakeTableDSP must run before a refresh writes rows, and both
 * sides must use the same item indices.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using MeterIO;
using System.IO;

namespace WindowsApplication2
{
	/// <summary>
	/// Summary description for Switchpointprofile.
	/// </summary>
	public partial class Switchpointprofile : Form
	{
		/// <summary>
		/// Rebuilds MyInfoTable and the chart from the switch points stored in mio, filtered by the
		/// season and day type radio buttons. The order of steps matters: the chart is emptied
		/// first so the points added at the end are the only ones shown, and the sort must finish
		/// before rows are numbered, because N is the row's position in sorted order.
		/// </summary>
		private void RefreshDSPGridDataFromRadioButtons()
		{
		/////////////borra los alarmpoints
		for(byte i=0;i<meterDailySwitchpointControl1.SPs.getCount(0);)
		{
			// i is never advanced, so each loop keeps removing position 0 of one chart list (0, 1
			// or 2) until getCount reports that list empty; the pass over the three lists is run
			// three times in a row.
			meterDailySwitchpointControl1.SPs.RemoveAt(0,i);
			meterDailySwitchpointControl1.Invalidate();
		}
		for(byte i=0;i<meterDailySwitchpointControl1.SPs.getCount(1);)
		{
			meterDailySwitchpointControl1.SPs.RemoveAt(1,i);
			meterDailySwitchpointControl1.Invalidate();
		}
		for(byte i=0;i<meterDailySwitchpointControl1.SPs.getCount(2);)
		{
			meterDailySwitchpointControl1.SPs.RemoveAt(2,i);
			meterDailySwitchpointControl1.Invalidate();
		}	
		for(byte i=0;i<meterDailySwitchpointControl1.SPs.getCount(0);)
		{
			meterDailySwitchpointControl1.SPs.RemoveAt(0,i);
			meterDailySwitchpointControl1.Invalidate();
		}
		for(byte i=0;i<meterDailySwitchpointControl1.SPs.getCount(1);)
		{
			meterDailySwitchpointControl1.SPs.RemoveAt(1,i);
			meterDailySwitchpointControl1.Invalidate();
		}
		for(byte i=0;i<meterDailySwitchpointControl1.SPs.getCount(2);)
		{
			meterDailySwitchpointControl1.SPs.RemoveAt(2,i);
			meterDailySwitchpointControl1.Invalidate();
		}		
		for(byte i=0;i<meterDailySwitchpointControl1.SPs.getCount(0);)
		{
			meterDailySwitchpointControl1.SPs.RemoveAt(0,i);
			meterDailySwitchpointControl1.Invalidate();
		}
		for(byte i=0;i<meterDailySwitchpointControl1.SPs.getCount(1);)
		{
			meterDailySwitchpointControl1.SPs.RemoveAt(1,i);
			meterDailySwitchpointControl1.Invalidate();
		}
		for(byte i=0;i<meterDailySwitchpointControl1.SPs.getCount(2);)
		{
			meterDailySwitchpointControl1.SPs.RemoveAt(2,i);
			meterDailySwitchpointControl1.Invalidate();
		}		

		// Each flag says whether a filter is active, and the matching Now value holds the 0-based
		// season or day type number that is compared with spSeason and spDayType.
		bool DayTypeChecked=false;
		bool SeasonChecked=false;
		byte dayTypeNow=0;
		byte seasonNow=0;
		// APArrayCount is a byte, so at most 255 switch points are read and the 256-slot array
		// cannot overflow; APArrayIndex counts the points kept so far.
		DSPStruct [] APArray = new DSPStruct[256];
		byte APArrayIndex=0;
		byte APArrayCount=0;
		byte j=0;
		byte APArraySeasonTempCount=0;
		CDailySwitchPoint AP=new CDailySwitchPoint();
		// Season buttons 1 to 4 map to season numbers 0 to 3; if none of them is checked,
		// SeasonChecked stays false and no season filter applies.
		if(radioButtonSeason1.Checked)
		{
			SeasonChecked=true;
			seasonNow=0;
		}
		if(radioButtonSeason2.Checked)
		{
			SeasonChecked=true;
			seasonNow=1;
		}
		if(radioButtonSeason3.Checked)
		{
			SeasonChecked=true;
			seasonNow=2;
		}
		if(radioButtonSeason4.Checked)
		{
			SeasonChecked=true;
			seasonNow=3;
		}
		// Day type buttons 1 to 4 map to day type numbers 0 to 3 in the same way.
		if(radioButtonDayType1.Checked)
		{
			DayTypeChecked=true;
			dayTypeNow=0;
		}
		if(radioButtonDayType2.Checked)
		{
			DayTypeChecked=true;
			dayTypeNow=1;
		}
		if(radioButtonDayType3.Checked)
		{
			DayTypeChecked=true;
			dayTypeNow=2;
		}
		if(radioButtonDayType4.Checked)
		{
			DayTypeChecked=true;
			dayTypeNow=3;
		}
		// Checking both show-all buttons turns both filters off, whatever season or day type
		// button is also checked.
		if(radioButtonShowAllSeasons.Checked && radioButtonShowAllDayTypes.Checked)
		{
			DayTypeChecked=false;
			SeasonChecked=false;
		}
		
		APArrayCount=mio.getDailySPCount();
		// With no filter active every point is copied in mio's order; the sort below puts them in
		// time order.
		if(!SeasonChecked && !DayTypeChecked)
		{
			for(j=0;j<APArrayCount;j++)
			{
				
				AP=mio.getDailySwitchpoint(j);
				APArray[APArrayIndex].hour=AP.spHour;
				APArray[APArrayIndex].quarter=AP.spQuarter;
				APArray[APArrayIndex].daytype=AP.spDayType;
				APArray[APArrayIndex].season=AP.spSeason;
				APArray[APArrayIndex].fuction=AP.spFunction;
				APArrayIndex++;
			}
		}
		else
		{
			

			// At least one flag is set here, so exactly one of the three ifs below runs and each
			// point is copied at most once, into the next free slot.
			if(SeasonChecked && !DayTypeChecked)
			{
				for(j=0;j<APArrayCount;j++)
				{
				
					AP=mio.getDailySwitchpoint(j);
					if(AP.spSeason==seasonNow)
					{
						APArray[APArrayIndex].hour=AP.spHour;
						APArray[APArrayIndex].quarter=AP.spQuarter;
						APArray[APArrayIndex].daytype=AP.spDayType;
						APArray[APArrayIndex].season=AP.spSeason;
						APArray[APArrayIndex].fuction=AP.spFunction;
						APArrayIndex++;
					}
				}
			}
			if(!SeasonChecked)
			{
				if(DayTypeChecked)
				{
					for(j=0;j<APArrayCount;j++)
					{
						AP=mio.getDailySwitchpoint(j);
						if(AP.spDayType==dayTypeNow)
						{
							APArray[APArrayIndex].hour=AP.spHour;
							APArray[APArrayIndex].quarter=AP.spQuarter;
							APArray[APArrayIndex].daytype=AP.spDayType;
							APArray[APArrayIndex].season=AP.spSeason;
							APArray[APArrayIndex].fuction=AP.spFunction;
							APArrayIndex++;
						}
					}
				}
			}
			if(SeasonChecked)
			{
				if(DayTypeChecked)
				{
					for(j=0;j<APArrayCount;j++)
					{
						AP=mio.getDailySwitchpoint(j);
						if(AP.spDayType==dayTypeNow && AP.spSeason==seasonNow)
						{
							APArray[APArrayIndex].hour=AP.spHour;
							APArray[APArrayIndex].quarter=AP.spQuarter;
							APArray[APArrayIndex].daytype=AP.spDayType;
							APArray[APArrayIndex].season=AP.spSeason;
							APArray[APArrayIndex].fuction=AP.spFunction;
							APArrayIndex++;
						}
					}
				}
			}		

		

		}
		// APArraySeasonTempCount fixes the number of points kept, and APArrayIndex is reused as
		// the outer sort index.
		APArraySeasonTempCount=APArrayIndex;
		APArrayIndex=0;
		DSPStruct TMP;
		// Exchange sort: for each slot i, every slot j is compared and the two are swapped when
		// slot i's (hour, quarter) is lower, which leaves the array ascending. Example
		// (8,2),(8,0),(7,3): i=1 swaps with j=0 to give (8,0),(8,2),(7,3); i=2 swaps with j=0 to
		// give (7,3),(8,2),(8,0), then with j=1 to give (7,3),(8,0),(8,2).
		for(;APArrayIndex<APArraySeasonTempCount;APArrayIndex++)
		{
			for(j=0;j<APArraySeasonTempCount;j++)
			{
				if(APArray[APArrayIndex].hour<APArray[j].hour)
				{
					TMP=APArray[APArrayIndex];
					APArray[APArrayIndex]=APArray[j];
					APArray[j]=TMP;
				}
				if(APArray[APArrayIndex].hour==APArray[j].hour)
				{
					if(APArray[APArrayIndex].quarter<APArray[j].quarter)
					{
						TMP=APArray[APArrayIndex];
						APArray[APArrayIndex]=APArray[j];
						APArray[j]=TMP;
					}
				}
			}
		}
		// Clear removes the old rows but keeps the columns made by MakeTableDSP; the row indexers
		// below address those columns by comboBox1 text, and an unknown name throws.
		MyInfoTable.Clear();
		DataRow newRow;

		TimeSpan spTime=new TimeSpan(0,0,0);
		byte fun=0;
		for(APArrayIndex=0;APArrayIndex<APArraySeasonTempCount;APArrayIndex++)
		{
			newRow=MyInfoTable.NewRow();
			// N is the row's position in sorted order, counting up from 0, so it meets the
			// column's Unique constraint; values can be set although the columns are ReadOnly
			// because the row is not yet in the table.
			newRow["N"]=APArrayIndex;
			newRow[comboBox1.Items[3].ToString()]=APArray[APArrayIndex].hour;
			// Quarter 0 to 3 becomes minutes 0, 15, 30 or 45 for both the minute column and
			// spTime; for example hour 7, quarter 2 gives 30 and 07:30:00.
			switch(APArray[APArrayIndex].quarter)
			{
				case 0:
					newRow[comboBox1.Items[4].ToString()]=0;
					spTime=new TimeSpan(APArray[APArrayIndex].hour,0,0);
					break;
				case 1:
					newRow[comboBox1.Items[4].ToString()]=15;
					spTime=new TimeSpan(APArray[APArrayIndex].hour,15,0);
					break;
				case 2:
					newRow[comboBox1.Items[4].ToString()]=30;
					spTime=new TimeSpan(APArray[APArrayIndex].hour,30,0);
					break;
				case 3:
					newRow[comboBox1.Items[4].ToString()]=45;
					spTime=new TimeSpan(APArray[APArrayIndex].hour,45,0);
					break;
			}
			
			// A season name comes from comboBoxDSPSeasons when it holds enough items, otherwise
			// from OldSeasonsNames; for example season 2 with only two items uses
			// OldSeasonsNames[2].
			switch(APArray[APArrayIndex].season)
			{
				case 0:
					if(comboBoxDSPSeasons.Items.Count>0)
						newRow[comboBox1.Items[6].ToString()]=comboBoxDSPSeasons.Items[0]; 
					else
					{
						newRow[comboBox1.Items[6].ToString()]=OldSeasonsNames[0].ToString(); 
					}
					break;
				case 1:
					if(comboBoxDSPSeasons.Items.Count>=2)
						newRow[comboBox1.Items[6].ToString()]=comboBoxDSPSeasons.Items[1]; 
					else
						newRow[comboBox1.Items[6].ToString()]=OldSeasonsNames[1].ToString(); 
					break;
				case 2:
					if(comboBoxDSPSeasons.Items.Count>=3)
						newRow[comboBox1.Items[6].ToString()]=comboBoxDSPSeasons.Items[2]; 
					else
						newRow[comboBox1.Items[6].ToString()]=OldSeasonsNames[2].ToString(); 
					break;
				case 3:
					if(comboBoxDSPSeasons.Items.Count>=4)
						newRow[comboBox1.Items[6].ToString()]=comboBoxDSPSeasons.Items[3]; 
					else
						newRow[comboBox1.Items[6].ToString()]=OldSeasonsNames[3].ToString(); 
					break;
			}
			// Day type names use the same fallback with OldDayTypesNames and go to the column
			// named by item 5, while the season went to item 6, in the order MakeTableDSP created
			// them.
			switch(APArray[APArrayIndex].daytype)
			{
				case 0:
					if(comboBoxDSPDayTypes.Items.Count>0)
						newRow[comboBox1.Items[5].ToString()]=comboBoxDSPDayTypes.Items[0]; 
					else
						newRow[comboBox1.Items[5].ToString()]=OldDayTypesNames[0].ToString(); 
					break;
				case 1:
					if(comboBoxDSPDayTypes.Items.Count>=2)
						newRow[comboBox1.Items[5].ToString()]=comboBoxDSPDayTypes.Items[1]; 
					else
						newRow[comboBox1.Items[5].ToString()]=OldDayTypesNames[1].ToString(); 
					break;
				case 2:
					if(comboBoxDSPDayTypes.Items.Count>=3)
						newRow[comboBox1.Items[5].ToString()]=comboBoxDSPDayTypes.Items[2]; 
					else
						newRow[comboBox1.Items[5].ToString()]=OldDayTypesNames[2].ToString(); 
					break;
				case 3:
					if(comboBoxDSPDayTypes.Items.Count>=4)
						newRow[comboBox1.Items[5].ToString()]=comboBoxDSPDayTypes.Items[3]; 
					else
						newRow[comboBox1.Items[5].ToString()]=OldDayTypesNames[3].ToString(); 
					break;
			}
			
			// Function codes 1 to 4 are shown as T1 to T4 and codes 5 to 8 as the R1 and R2 texts,
			// and fun carries the same code to the chart; code 0 writes no text.
			switch(APArray[APArrayIndex].fuction)
			{
				case 1:
					newRow[comboBox1.Items[7].ToString()]="T1";
					fun=1;
					break;
				case 2:
					newRow[comboBox1.Items[7].ToString()]="T2";
					fun=2;
					break;
				case 3:
					newRow[comboBox1.Items[7].ToString()]="T3";
					fun=3;
					break;
				case 4:
					newRow[comboBox1.Items[7].ToString()]="T4";
					fun=4;
					break;
				case 5:
					newRow[comboBox1.Items[7].ToString()]="R1=OFF";
					fun=5;
					break;
				case 6:
					newRow[comboBox1.Items[7].ToString()]="R1=ON";
					fun=6;
					break;
				case 7:
					newRow[comboBox1.Items[7].ToString()]="R2=OFF";
					fun=7;
					break;
				case 8:
					newRow[comboBox1.Items[7].ToString()]="R2=ON";
					fun=8;
					break;
				case 0:
					break;
			}
			MyInfoTable.Rows.Add(newRow);
			// Points are added to the chart only when neither show-all button is checked; Add
			// takes the time of day and the function code.
			if(!radioButtonShowAllSeasons.Checked && !radioButtonShowAllDayTypes.Checked)
			{
				meterDailySwitchpointControl1.SPs.Add(spTime,fun);
				meterDailySwitchpointControl1.Invalidate();
			}
		}
		}
		/// <summary>
		/// Same rebuild as RefreshDSPGridDataFromRadioButtons, but the season and day type filters
		/// come from the text of comboBoxInfoSeason and comboBoxInfoDayTypes.
		/// </summary>
		private void RefreshDSPGridData()
		{
		/////////////borra los alarmpoints
		for(byte i=0;i<meterDailySwitchpointControl1.SPs.getCount(0);)
		{
			// As in the radio button version, position 0 is removed again and again until each of
			// the three lists is empty, and the pass is done three times.
			meterDailySwitchpointControl1.SPs.RemoveAt(0,i);
			meterDailySwitchpointControl1.Invalidate();
		}
		for(byte i=0;i<meterDailySwitchpointControl1.SPs.getCount(1);)
		{
			meterDailySwitchpointControl1.SPs.RemoveAt(1,i);
			meterDailySwitchpointControl1.Invalidate();
		}
		for(byte i=0;i<meterDailySwitchpointControl1.SPs.getCount(2);)
		{
			meterDailySwitchpointControl1.SPs.RemoveAt(2,i);
			meterDailySwitchpointControl1.Invalidate();
		}	
		for(byte i=0;i<meterDailySwitchpointControl1.SPs.getCount(0);)
		{
			meterDailySwitchpointControl1.SPs.RemoveAt(0,i);
			meterDailySwitchpointControl1.Invalidate();
		}
		for(byte i=0;i<meterDailySwitchpointControl1.SPs.getCount(1);)
		{
			meterDailySwitchpointControl1.SPs.RemoveAt(1,i);
			meterDailySwitchpointControl1.Invalidate();
		}
		for(byte i=0;i<meterDailySwitchpointControl1.SPs.getCount(2);)
		{
			meterDailySwitchpointControl1.SPs.RemoveAt(2,i);
			meterDailySwitchpointControl1.Invalidate();
		}		
		for(byte i=0;i<meterDailySwitchpointControl1.SPs.getCount(0);)
		{
			meterDailySwitchpointControl1.SPs.RemoveAt(0,i);
			meterDailySwitchpointControl1.Invalidate();
		}
		for(byte i=0;i<meterDailySwitchpointControl1.SPs.getCount(1);)
		{
			meterDailySwitchpointControl1.SPs.RemoveAt(1,i);
			meterDailySwitchpointControl1.Invalidate();
		}
		for(byte i=0;i<meterDailySwitchpointControl1.SPs.getCount(2);)
		{
			meterDailySwitchpointControl1.SPs.RemoveAt(2,i);
			meterDailySwitchpointControl1.Invalidate();
		}		

		bool DayTypeChecked=false;
		bool SeasonChecked=false;
		byte dayTypeNow=0;
		byte seasonNow=0;
		DSPStruct [] APArray = new DSPStruct[256];
		byte APArrayIndex=0;
		byte APArrayCount=0;
		byte j=0;
		byte APArraySeasonTempCount=0;
		CDailySwitchPoint AP=new CDailySwitchPoint();
		// An empty season box means no season filter. Otherwise the selected text is looked up
		// among the first four items. If none matches, seasonNow ends at 4 and no switch point
		// passes the filter.
		if(comboBoxInfoSeason.Text!="")
		{
			SeasonChecked=true;
			seasonNow=0;
			for(;seasonNow<4;seasonNow++)
			{
				// Until a match is found, Items[0] to Items[3] are read in turn, so the box needs
				// at least four items whenever its text matches none of the earlier ones.
				if(comboBoxInfoSeason.Items[seasonNow].ToString()==comboBoxInfoSeason.Text)
				{
					break;
				}
			}
		}
		// The day type box works the same way and leaves dayTypeNow at 4 when its text matches
		// none of the first four items.
		if(comboBoxInfoDayTypes.Text!="")
		{
			DayTypeChecked=true;
			dayTypeNow=0;
			for(;dayTypeNow<4;dayTypeNow++)
			{
				// Day type lookup has the same four-item need as the season lookup.
				if(comboBoxInfoDayTypes.Items[dayTypeNow].ToString()==comboBoxInfoDayTypes.Text)
				{
					break;
				}
			}
		}
		// The copying and filtering below follow the radio button version branch for branch, with
		// the flags now set by the combo box texts.
		APArrayCount=mio.getDailySPCount();
		if(!SeasonChecked && !DayTypeChecked)
		{
			for(j=0;j<APArrayCount;j++)
			{
				
				AP=mio.getDailySwitchpoint(j);
				APArray[APArrayIndex].hour=AP.spHour;
				APArray[APArrayIndex].quarter=AP.spQuarter;
				APArray[APArrayIndex].daytype=AP.spDayType;
				APArray[APArrayIndex].season=AP.spSeason;
				APArray[APArrayIndex].fuction=AP.spFunction;
				APArrayIndex++;
			}
		}
		else
		{
			

			if(SeasonChecked && !DayTypeChecked)
			{
				for(j=0;j<APArrayCount;j++)
				{
				
					AP=mio.getDailySwitchpoint(j);
					if(AP.spSeason==seasonNow)
					{
						APArray[APArrayIndex].hour=AP.spHour;
						APArray[APArrayIndex].quarter=AP.spQuarter;
						APArray[APArrayIndex].daytype=AP.spDayType;
						APArray[APArrayIndex].season=AP.spSeason;
						APArray[APArrayIndex].fuction=AP.spFunction;
						APArrayIndex++;
					}
				}
			}
			if(!SeasonChecked)
			{
				if(DayTypeChecked)
				{
					for(j=0;j<APArrayCount;j++)
					{
						AP=mio.getDailySwitchpoint(j);
						if(AP.spDayType==dayTypeNow)
						{
							APArray[APArrayIndex].hour=AP.spHour;
							APArray[APArrayIndex].quarter=AP.spQuarter;
							APArray[APArrayIndex].daytype=AP.spDayType;
							APArray[APArrayIndex].season=AP.spSeason;
							APArray[APArrayIndex].fuction=AP.spFunction;
							APArrayIndex++;
						}
					}
				}
			}
			if(SeasonChecked)
			{
				if(DayTypeChecked)
				{
					for(j=0;j<APArrayCount;j++)
					{
						AP=mio.getDailySwitchpoint(j);
						if(AP.spDayType==dayTypeNow && AP.spSeason==seasonNow)
						{
							APArray[APArrayIndex].hour=AP.spHour;
							APArray[APArrayIndex].quarter=AP.spQuarter;
							APArray[APArrayIndex].daytype=AP.spDayType;
							APArray[APArrayIndex].season=AP.spSeason;
							APArray[APArrayIndex].fuction=AP.spFunction;
							APArrayIndex++;
						}
					}
				}
			}		

		

		}
		APArraySeasonTempCount=APArrayIndex;
		APArrayIndex=0;
		DSPStruct TMP;
		// Same ordering as in RefreshDSPGridDataFromRadioButtons: ascending by hour, then quarter.
		for(;APArrayIndex<APArraySeasonTempCount;APArrayIndex++)
		{
			for(j=0;j<APArraySeasonTempCount;j++)
			{
				if(APArray[APArrayIndex].hour<APArray[j].hour)
				{
					TMP=APArray[APArrayIndex];
					APArray[APArrayIndex]=APArray[j];
					APArray[j]=TMP;
				}
				if(APArray[APArrayIndex].hour==APArray[j].hour)
				{
					if(APArray[APArrayIndex].quarter<APArray[j].quarter)
					{
						TMP=APArray[APArrayIndex];
						APArray[APArrayIndex]=APArray[j];
						APArray[j]=TMP;
					}
				}
			}
		}
		// Rows are rebuilt from the sorted array with the same column names, N values and minute
		// mapping as in the radio button version.
		MyInfoTable.Clear();
		DataRow newRow;

		TimeSpan spTime=new TimeSpan(0,0,0);
		byte fun=0;
		for(APArrayIndex=0;APArrayIndex<APArraySeasonTempCount;APArrayIndex++)
		{
			newRow=MyInfoTable.NewRow();
			newRow["N"]=APArrayIndex;
			newRow[comboBox1.Items[3].ToString()]=APArray[APArrayIndex].hour;
			switch(APArray[APArrayIndex].quarter)
			{
				case 0:
					newRow[comboBox1.Items[4].ToString()]=0;
					spTime=new TimeSpan(APArray[APArrayIndex].hour,0,0);
					break;
				case 1:
					newRow[comboBox1.Items[4].ToString()]=15;
					spTime=new TimeSpan(APArray[APArrayIndex].hour,15,0);
					break;
				case 2:
					newRow[comboBox1.Items[4].ToString()]=30;
					spTime=new TimeSpan(APArray[APArrayIndex].hour,30,0);
					break;
				case 3:
					newRow[comboBox1.Items[4].ToString()]=45;
					spTime=new TimeSpan(APArray[APArrayIndex].hour,45,0);
					break;
			}
			
			// There is no fallback list here, so comboBoxDSPSeasons and comboBoxDSPDayTypes must
			// hold an item for every season and day type number that occurs, or the Items indexer
			// throws.
			switch(APArray[APArrayIndex].season)
			{
				case 0:
					newRow[comboBox1.Items[6].ToString()]=comboBoxDSPSeasons.Items[0];
					break;
				case 1:
					newRow[comboBox1.Items[6].ToString()]=comboBoxDSPSeasons.Items[1];
					break;
				case 2:
					newRow[comboBox1.Items[6].ToString()]=comboBoxDSPSeasons.Items[2];
					break;
				case 3:
					newRow[comboBox1.Items[6].ToString()]=comboBoxDSPSeasons.Items[3];
					break;
			}
			switch(APArray[APArrayIndex].daytype)
			{
				case 0:
					newRow[comboBox1.Items[5].ToString()]=comboBoxDSPDayTypes.Items[0];
					break;
				case 1:
					newRow[comboBox1.Items[5].ToString()]=comboBoxDSPDayTypes.Items[1];
					break;
				case 2:
					newRow[comboBox1.Items[5].ToString()]=comboBoxDSPDayTypes.Items[2];
					break;
				case 3:
					newRow[comboBox1.Items[5].ToString()]=comboBoxDSPDayTypes.Items[3];
					break;
			}
			
			switch(APArray[APArrayIndex].fuction)
			{
				case 1:
					newRow[comboBox1.Items[7].ToString()]="T1";
					fun=1;
					break;
				case 2:
					newRow[comboBox1.Items[7].ToString()]="T2";
					fun=2;
					break;
				case 3:
					newRow[comboBox1.Items[7].ToString()]="T3";
					fun=3;
					break;
				case 4:
					newRow[comboBox1.Items[7].ToString()]="T4";
					fun=4;
					break;
				case 5:
					newRow[comboBox1.Items[7].ToString()]="R1=OFF";
					fun=5;
					break;
				case 6:
					newRow[comboBox1.Items[7].ToString()]="R1=ON";
					fun=6;
					break;
				case 7:
					newRow[comboBox1.Items[7].ToString()]="R2=OFF";
					fun=7;
					break;
				case 8:
					newRow[comboBox1.Items[7].ToString()]="R2=ON";
					fun=8;
					break;
				case 0:
					break;
			}
			MyInfoTable.Rows.Add(newRow);
			// The chart is filled only when both info boxes have text, that is, when both filters
			// are active.
			if(comboBoxInfoSeason.Text!="" && comboBoxInfoDayTypes.Text!="")
			{
				meterDailySwitchpointControl1.SPs.Add(spTime,fun);
				meterDailySwitchpointControl1.Invalidate();
			}
		}
		}
		/// <summary>
		/// Defines MyInfoTable's six columns and binds it to InfoGrid. Except for N, each column
		/// name is a comboBox1 text (items 3 to 7), and the same text becomes the HeaderText and
		/// MappingName of the grid column style at that position, so the style shows the table
		/// column of that name. It adds columns unconditionally, so it must run once, before any
		/// refresh; a second call would add duplicate names and throw.
		/// </summary>
		private void MakeTableDSP()
		{
			///////////////////////// AGREGA COLUMNAS DE LA TABLA

			DataColumn TableColumn = new DataColumn();
			// N is a non-null, unique byte key, matching the byte row counter the refresh methods
			// write into it.
			TableColumn.DataType = Type.GetType("System.Byte");
			TableColumn.ColumnName = "N";
			// ReadOnly blocks edits of rows already in the table; the refresh methods fill rows
			// from NewRow before adding them.
			TableColumn.ReadOnly = true;
			TableColumn.AllowDBNull=false;
			TableColumn.Unique=true;
			// Add the Column to the DataColumnCollection.
			MyInfoTable.Columns.Add(TableColumn);
		
			 
			// Create second column.
			TableColumn = new DataColumn();
			TableColumn.DataType = Type.GetType("System.Byte");
			TableColumn.ColumnName = comboBox1.Items[3].ToString();
			// The style collection is reached through this column style's table style, and index 1
			// is the second displayed column, which shows the hour.
			dataGridTextBoxColumn2.DataGridTableStyle.GridColumnStyles[1].HeaderText = comboBox1.Items[3].ToString();
			dataGridTextBoxColumn2.DataGridTableStyle.GridColumnStyles[1].MappingName =comboBox1.Items[3].ToString();
			TableColumn.ReadOnly = true;
		
			// Add the Column to the DataColumnCollection.
			MyInfoTable.Columns.Add(TableColumn);


			// Create third column.
			TableColumn = new DataColumn();
			
			TableColumn.DataType = Type.GetType("System.Byte");
			TableColumn.ColumnName = comboBox1.Items[4].ToString();
			dataGridTextBoxColumn3.DataGridTableStyle.GridColumnStyles[2].HeaderText = comboBox1.Items[4].ToString();
			dataGridTextBoxColumn3.DataGridTableStyle.GridColumnStyles[2].MappingName =comboBox1.Items[4].ToString();
			TableColumn.ReadOnly = true;
		
			// Add the Column to the DataColumnCollection.
			MyInfoTable.Columns.Add(TableColumn);


			TableColumn = new DataColumn();
			
			// Day type, season and function columns are strings because the refresh methods store
			// names and texts such as T1 in them.
			TableColumn.DataType = Type.GetType("System.String");
			TableColumn.ColumnName = comboBox1.Items[5].ToString();
			dataGridTextBoxColumn4.DataGridTableStyle.GridColumnStyles[3].HeaderText = comboBox1.Items[5].ToString();
			dataGridTextBoxColumn4.DataGridTableStyle.GridColumnStyles[3].MappingName =comboBox1.Items[5].ToString();
			TableColumn.ReadOnly = true;
		
			// Add the Column to the DataColumnCollection.
			MyInfoTable.Columns.Add(TableColumn);

			TableColumn = new DataColumn();
			
			TableColumn.DataType = Type.GetType("System.String");
			TableColumn.ColumnName = comboBox1.Items[6].ToString();
			dataGridTextBoxColumn5.DataGridTableStyle.GridColumnStyles[4].HeaderText = comboBox1.Items[6].ToString();
			dataGridTextBoxColumn5.DataGridTableStyle.GridColumnStyles[4].MappingName =comboBox1.Items[6].ToString();
			TableColumn.ReadOnly = true;
		
			// Add the Column to the DataColumnCollection.
			MyInfoTable.Columns.Add(TableColumn);

			TableColumn = new DataColumn();
			
			TableColumn.DataType = Type.GetType("System.String");
			TableColumn.ColumnName = comboBox1.Items[7].ToString();
			dataGridTextBoxColumn6.DataGridTableStyle.GridColumnStyles[5].HeaderText = comboBox1.Items[7].ToString();
			dataGridTextBoxColumn6.DataGridTableStyle.GridColumnStyles[5].MappingName =comboBox1.Items[7].ToString();
			TableColumn.ReadOnly = true;
		
			// Add the Column to the DataColumnCollection.
			MyInfoTable.Columns.Add(TableColumn);
		
			// The binding is set after all columns exist, so the grid's table style can match each
			// column by its MappingName.
			InfoGrid.DataSource = MyInfoTable;
		}
		/// <summary>
		/// Builds MyInfoTable2 for dataGrid2 in the same way: a byte key N, then string columns
		/// named by comboBox1 texts 9, 10, 11 and 7, each also set as the header and mapping name
		/// of grid column styles 1 to 4. It must run only once.
		/// </summary>
		private void MakeTableYSP()
		{
			///////////////////////// AGREGA COLUMNAS DE LA TABLA

			DataColumn TableColumn = new DataColumn();
			TableColumn.DataType = Type.GetType("System.Byte");
			TableColumn.ColumnName = "N";
			TableColumn.ReadOnly = true;
			TableColumn.AllowDBNull=false;
			TableColumn.Unique=true;
			// Add the Column to the DataColumnCollection.
			MyInfoTable2.Columns.Add(TableColumn);
		
			 
			


			TableColumn = new DataColumn();
			
			TableColumn.DataType = Type.GetType("System.String");
			TableColumn.ColumnName = comboBox1.Items[9].ToString();
			dataGridTextBoxColumn8.DataGridTableStyle.GridColumnStyles[1].HeaderText = comboBox1.Items[9].ToString();
			dataGridTextBoxColumn8.DataGridTableStyle.GridColumnStyles[1].MappingName =comboBox1.Items[9].ToString();
			TableColumn.ReadOnly = true;
			
			MyInfoTable2.Columns.Add(TableColumn);

			TableColumn = new DataColumn();
			
			TableColumn.DataType = Type.GetType("System.String");
			TableColumn.ColumnName = comboBox1.Items[10].ToString();
			dataGridTextBoxColumn9.DataGridTableStyle.GridColumnStyles[2].HeaderText = comboBox1.Items[10].ToString();
			dataGridTextBoxColumn9.DataGridTableStyle.GridColumnStyles[2].MappingName =comboBox1.Items[10].ToString();
			TableColumn.ReadOnly = true;

			// Add the Column to the DataColumnCollection.
			MyInfoTable2.Columns.Add(TableColumn);

			TableColumn = new DataColumn();
			
			TableColumn.DataType = Type.GetType("System.String");
			TableColumn.ColumnName = comboBox1.Items[11].ToString();
			dataGridTextBoxColumn10.DataGridTableStyle.GridColumnStyles[3].HeaderText = comboBox1.Items[11].ToString();
			dataGridTextBoxColumn10.DataGridTableStyle.GridColumnStyles[3].MappingName =comboBox1.Items[11].ToString();
			TableColumn.ReadOnly = true;
		
			// Add the Column to the DataColumnCollection.
			MyInfoTable2.Columns.Add(TableColumn);
			TableColumn = new DataColumn();
			
			TableColumn.DataType = Type.GetType("System.String");
			// Text 7 also names the function column of MyInfoTable; the two are separate tables,
			// so the shared name does not clash.
			TableColumn.ColumnName = comboBox1.Items[7].ToString();
			dataGridTextBoxColumn11.DataGridTableStyle.GridColumnStyles[4].HeaderText = comboBox1.Items[7].ToString();
			dataGridTextBoxColumn11.DataGridTableStyle.GridColumnStyles[4].MappingName =comboBox1.Items[7].ToString();
			TableColumn.ReadOnly = true;
		
			// Add the Column to the DataColumnCollection.
			MyInfoTable2.Columns.Add(TableColumn);

		
			dataGrid2.DataSource = MyInfoTable2;
		}
		/// <summary>
		/// Builds MyInfoTable3 in the same way, from comboBox1 texts 8, 9, 10 and 7.
		/// </summary>
		private void MakeTableNRSP()
		{
			///////////////////////// AGREGA COLUMNAS DE LA TABLA

			DataColumn TableColumn = new DataColumn();
			TableColumn.DataType = Type.GetType("System.Byte");
			TableColumn.ColumnName = "N";
			TableColumn.ReadOnly = true;
			TableColumn.AllowDBNull=false;
			TableColumn.Unique=true;
			// Add the Column to the DataColumnCollection.
			MyInfoTable3.Columns.Add(TableColumn);
		
			 
			// Create second column.
			TableColumn = new DataColumn();
			TableColumn.DataType = Type.GetType("System.String");
			TableColumn.ColumnName = comboBox1.Items[8].ToString();
			dataGridTextBoxColumn13.DataGridTableStyle.GridColumnStyles[1].HeaderText = comboBox1.Items[8].ToString();
			dataGridTextBoxColumn13.DataGridTableStyle.GridColumnStyles[1].MappingName =comboBox1.Items[8].ToString();
			TableColumn.ReadOnly = true;
		
			// Add the Column to the DataColumnCollection.
			MyInfoTable3.Columns.Add(TableColumn);


			// Create third column.
			TableColumn = new DataColumn();
			
			TableColumn.DataType = Type.GetType("System.String");
			TableColumn.ColumnName = comboBox1.Items[9].ToString();
			dataGridTextBoxColumn14.DataGridTableStyle.GridColumnStyles[2].HeaderText = comboBox1.Items[9].ToString();
			dataGridTextBoxColumn14.DataGridTableStyle.GridColumnStyles[2].MappingName =comboBox1.Items[9].ToString();
			TableColumn.ReadOnly = true;
		
			// Add the Column to the DataColumnCollection.
			MyInfoTable3.Columns.Add(TableColumn);
			
			TableColumn = new DataColumn();
			
			TableColumn.DataType = Type.GetType("System.String");
			TableColumn.ColumnName = comboBox1.Items[10].ToString();
			dataGridTextBoxColumn15.DataGridTableStyle.GridColumnStyles[3].HeaderText = comboBox1.Items[10].ToString();
			dataGridTextBoxColumn15.DataGridTableStyle.GridColumnStyles[3].MappingName =comboBox1.Items[10].ToString();
			TableColumn.ReadOnly = true;

			// Add the Column to the DataColumnCollection.
			MyInfoTable3.Columns.Add(TableColumn);


			TableColumn = new DataColumn();
			
			TableColumn.DataType = Type.GetType("System.String");
			TableColumn.ColumnName = comboBox1.Items[7].ToString();
			dataGridTextBoxColumn16.DataGridTableStyle.GridColumnStyles[4].HeaderText = comboBox1.Items[7].ToString();
			dataGridTextBoxColumn16.DataGridTableStyle.GridColumnStyles[4].MappingName =comboBox1.Items[7].ToString();
			TableColumn.ReadOnly = true;
		
			// Add the Column to the DataColumnCollection.
			MyInfoTable3.Columns.Add(TableColumn);
		
			// Like the other two builders, it binds the grid only after all four named columns
			// have been added.
			dataGrid3.DataSource = MyInfoTable3;
		}
		private void CreateViews()
		{
		}
		/// <summary>
		/// Replaces the fourth line (index 3) of settings.txt, resolved against the current
		/// directory, with str. Lines are read until one equals the sentinel "???", and IC counts
		/// them including the sentinel, so the rewrite keeps the sentinel and every line before it,
		/// while lines after it are dropped. The sentinel must come within 256 lines, the size of
		/// Co, and str is written back only if IC reaches at least 4.
		/// </summary>
		public void SetCurrentConfigurationFile(string str)
		{
			int IC=0;
			int I=0;
			string [] Co=new string[256];
			try
			{

				StreamReader re=File.OpenText("settings.txt");
				string input=null;
				while(input!="???")
				{
					input=re.ReadLine();
					IC=IC+1;
					Co[I]=input;
					I=I+1;
				}
				// The reader must be closed first because CreateText reopens the same file for
				// writing.
				re.Close();
				Co[3]=str;
				FileInfo di=new FileInfo("settings.txt");
				StreamWriter sw;
				// CreateText truncates the existing file, so its whole content is rebuilt from Co.
				sw=di.CreateText();
				for(I=0;I<IC;I++)
				{
					sw.WriteLine(Co[I]);
				}
				sw.Close();
			}
			catch(FileNotFoundException)
			{
				// Only a missing file is handled, by showing the text of comboBox1 item 31; other
				// I/O errors pass to the caller.
				MessageBox.Show(comboBox1.Items[31].ToString());
			}
		}
	}
}
