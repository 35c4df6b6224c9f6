/*
 * Keeps a meter's tariff-switching setup in memory, checks edits to it, and converts it to and
 * from a flat byte image. One CMeterData object holds seven packed day-type bytes, a packed
 * default-state byte, 36 reserved bytes, two daylight-saving hours and three switch-point lists.
 * Its Size field tracks the byte length of the image: the add, delete and clear methods change it,
 * and the image builders size their buffers from it. The public add, delete, day-type and
 * default-state methods also append a readable line to a CHistoryList. The image is a 46-byte
 * header, then daily pairs, a 0x00 0x00 end mark, yearly pairs, another end mark, and three-byte
 * non-repeating entries; the file and array parsers read this layout back and set Size to the
 * bytes they consumed.
 */
using System;
using System.Collections;
using System.IO;

namespace MeterIO
{
	/// <summary>
	/// Summary description for MeterIO.
	/// </summary>
	public class CMeterIO
	{
		#region Constructor
		/// <summary>
		/// Starts with an empty setup: no switch points, default header values, an empty history,
		/// and Size set to the length of an image with empty lists.
		/// </summary>
		public CMeterIO()
		{
			md = new CMeterData();
			history = new CHistoryList();
		}
		#endregion
		#region Meter data
		//класс в котором хранятся все данные о всех счетчиках
		// daytype defines - day type, 
		//день: 0 - понедельник, 1 - вторник ... 6 - воскресенье
		//сезоно: 0 - лето, 1 - зима, 2 - ежедневно, 3 - в сезон 4
		//тип тарифа: 0 - первый, 1 - второй, 2 - три, 3 - последний
		private class CMeterData
		{
			/// <summary>
			/// Indexed by day number 0-6. Each byte packs four 2-bit day types, one per season,
			/// with season 1 in the lowest two bits (see setDayType).
			/// </summary>
			public byte[] mDayType;// идентификаторы режими работы 
			public byte mDefaultState; // байты начального состояния переключающих элементов
			//биты D0-D1 (0,1) обозначает тариф по умолчанию : 0 - первый, 1 - второй, 2 - три, 3 - последний
			//бит D2 (2) - состояние переключающего элемента R1 по умолчанию
			//бит D3 (3) - состояние переключающего элемента R2 по умолчанию
			//биты D4-D7 (4-7) - по умолчанию, можно использовать в дальнейшем
			public byte[] mReserved; //в дальнейшем, пока заполнить 0xFF;
			/// <summary>
			/// The constructor sets this to 2 and the exit hour to 3; the setters accept only 0-23.
			/// </summary>
			public byte mDayLingtSavingTimeEnterHour; // час первого переключения на летнее время //
			public byte mDayLingtSavingTimeExitHour; //час переключения обратно на зимнее время

			/// <summary>
			/// Each daily or yearly entry adds 2 bytes to Size, and each non-repeating entry adds
			/// 3.
			/// </summary>
			public CDSPList mDSPList; //ежедневные переключения
			public CYSPList mYSPList; //ежегодные переключения
			public CNRSPList mNRSPList; //непериодические переключения

			/// <summary>
			/// SaveIntervalsDataToFile and GetIntervalsArray allocate exactly Size bytes and then
			/// write every list entry. Size must therefore change whenever a list changes, or those
			/// writes no longer fit the buffer.
			/// </summary>
			public ushort Size, MaxSize;

			public CMeterData()
			{
				mDayType = new byte[7];
				mDefaultState = 0;
				mReserved = new byte[36];
				mDayLingtSavingTimeEnterHour = 2;
				mDayLingtSavingTimeExitHour = 3;
                
				mDSPList = new CDSPList();
				mYSPList = new CYSPList();
				mNRSPList = new CNRSPList();

				// 7 day types + 1 default state + 36 reserved + 2 DST hours = 46 header bytes,
				// plus 2 for each of the two end marks, gives 50. For example, 3 daily, 1 yearly
				// and 2 non-repeating entries give 50 + 6 + 2 + 6 = 64.
				Size = 50;
				// The add methods refuse any entry that would push Size past this value, and the
				// file loader uses it as its buffer length.
				MaxSize = 302;
			}
		}

		#region Lists classes
		/// <summary>
		/// An ArrayList of daily switch points with byte-indexed access. Get and Del return null or
		/// false for an index out of range instead of throwing.
		/// </summary>
		private class CDSPList : System.Collections.IEnumerable
		{
			private System.Collections.ArrayList dsps; 

			public CDSPList()
			{
				dsps = new System.Collections.ArrayList();
			}

			public void Add(CDailySwitchPoint new_dsp)
			{
				dsps.Add(new_dsp);
			}
			
			/// <summary>
			/// The parsers use this overload to rebuild an entry from its two stored bytes, without
			/// the range checks of addDailySwitchpoint.
			/// </summary>
			public void Add(byte b_low, byte b_hi)
			{
				CDailySwitchPoint dsp = new CDailySwitchPoint();
				dsp.Data[0] = b_low;
				dsp.Data[1] = b_hi;
				dsps.Add(dsp);
			}

			public CDailySwitchPoint Get(byte index)
			{
				// Count - 1 is computed as an int, so on an empty list it is -1 and every index
				// returns null.
				if (index > dsps.Count - 1)
					return null;
				byte count = 0;
				// Walks the list with a counter until it reaches the index; for example, index 2
				// returns the third entry.
				foreach(CDailySwitchPoint dsp in dsps)
				{
					if (count == index)
						return dsp;
					count ++;
				}
				return null;
			}

			public bool Del(byte index)
			{
				if (index > dsps.Count - 1)
					return false;
				// RemoveAt moves every later entry down one place, so an index held for a later
				// entry now points at the entry after it.
				dsps.RemoveAt(index);
				return true;
			}

			public void Clear()
			{
				dsps.Clear();
			}

			public byte Count
			{
				get
				{
					// Through CMeterIO's add methods, MaxSize limits this list to (302 - 50) / 2 =
					// 126 entries, so the byte cast holds those counts.
					return (byte)dsps.Count;
				}
			}

			#region IEnumerable Members
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Returns entries in insertion order, which is the order the image builders write
				// them.
				return dsps.GetEnumerator();
			}
			#endregion
		}

		/// <summary>
		/// Same pattern as CDSPList, for yearly switch points.
		/// </summary>
		private class CYSPList : System.Collections.IEnumerable
		{
			private System.Collections.ArrayList ysps; 

			public CYSPList()
			{
				ysps = new System.Collections.ArrayList();
			}

			public void Add(CYearlySwitchPoint new_ysp)
			{
				ysps.Add(new_ysp);
			}
			
			/// <summary>
			/// The parsers use this overload to rebuild a yearly entry from its two stored bytes.
			/// </summary>
			public void Add(byte b_low, byte b_hi)
			{
				CYearlySwitchPoint ysp = new CYearlySwitchPoint();
				ysp.Data[0] = b_low;
				ysp.Data[1] = b_hi;
				ysps.Add(ysp);
			}

			public CYearlySwitchPoint Get(byte index)
			{
				if (index > ysps.Count - 1)
					return null;
				byte count = 0;
				foreach(CYearlySwitchPoint ysp in ysps)
				{
					if (count == index)
						return ysp;
					count ++;
				}
				return null;
			}

			public bool Del(byte index)
			{
				if (index > ysps.Count - 1)
					return false;
				ysps.RemoveAt(index);
				return true;
			}

			public void Clear()
			{
				ysps.Clear();
			}

			public byte Count
			{
				get
				{
					return (byte)ysps.Count;
				}
			}

			#region IEnumerable Members
			public System.Collections.IEnumerator GetEnumerator()
			{
				return ysps.GetEnumerator();
			}
			#endregion
		}
		
		/// <summary>
		/// Same pattern as CDSPList, for non-repeating switch points, which take three bytes each.
		/// </summary>
		private class CNRSPList : System.Collections.IEnumerable
		{
			private System.Collections.ArrayList nrsps; 

			public CNRSPList()
			{
				nrsps = new System.Collections.ArrayList();
			}

			public void Add(CNonRepeatingSwitchPoint new_nrsp)
			{
				nrsps.Add(new_nrsp);
			}
			
			/// <summary>
			/// The parsers use this overload to rebuild a non-repeating entry from its three stored
			/// bytes, in order.
			/// </summary>
			public void Add(byte b_l, byte b_m, byte b_h)
			{
				CNonRepeatingSwitchPoint nrsp = new CNonRepeatingSwitchPoint();
				nrsp.Data[0] = b_l;
				nrsp.Data[1] = b_m;
				nrsp.Data[2] = b_h;
				nrsps.Add(nrsp);
			}

			public CNonRepeatingSwitchPoint Get(byte index)
			{
				if (index > nrsps.Count - 1)
					return null;
				byte count = 0;
				foreach(CNonRepeatingSwitchPoint nrsp in nrsps)
				{
					if (count == index)
						return nrsp;
					count ++;
				}
				return null;
			}

			public bool Del(byte index)
			{
				if (index > nrsps.Count - 1)
					return false;
				nrsps.RemoveAt(index);
				return true;
			}

			public void Clear()
			{
				nrsps.Clear();
			}

			public byte Count
			{
				get
				{
					return (byte)nrsps.Count;
				}
			}

			#region IEnumerable Members
			public System.Collections.IEnumerator GetEnumerator()
			{
                                return nrsps.GetEnumerator();
			}
			#endregion
		}
		#endregion


		//переменная в которой хранятся данные о счетчиках
		private CMeterData md;
		#endregion

		#region CHistoryList
		/// <summary>
		/// Collects readable log lines in call order. The tables built in the constructor turn
		/// coded fields into text.
		/// </summary>
		class CHistoryList
		{
			private ArrayList _HistoryList;
			
			private string[] minutes, daysOfWeek, months, dailyActions, yearlyActions, nonActions;

			public CHistoryList()
			{
				this._HistoryList = new ArrayList();

				// Indexed by the quarter value 0-3.
				minutes = new string[4];
				minutes[0] = "00";
				minutes[1] = "15";
				minutes[2] = "30";
				minutes[3] = "45";

				// Index 0 prints as "Any" and 1-7 as Monday to Sunday, matching the DayOfWeek
				// range 0-7 that addYearlySwitchpoint accepts.
				daysOfWeek = new string[8];
				daysOfWeek[0] = "Any";
				daysOfWeek[1] = "Monday";
				daysOfWeek[2] = "Tuesday";
				daysOfWeek[3] = "Wednesday";
				daysOfWeek[4] = "Thursday";
				daysOfWeek[5] = "Friday";
				daysOfWeek[6] = "Saturday";
				daysOfWeek[7] = "Sunday";

				// Index 0 prints as "Any". Yearly points accept Month 0-12; non-repeating points
				// accept only 1-12.
				months = new string[13];
				months[0] = "Any";
				months[1] = "January";
				months[2] = "February";
				months[3] = "March";
				months[4] = "April";
				months[5] = "May";
				months[6] = "June";
				months[7] = "July";
				months[8] = "August";
				months[9] = "September";
				months[10] = "October";
				months[11] = "November";
				months[12] = "December";

				// Looked up with Function - 1, so function codes 1-8 land here; for example,
				// Function 5 logs "Relay 1 = off".
				dailyActions = new string[8];
				dailyActions[0] = "Switch to tariff 1";
				dailyActions[1] = "Switch to tariff 2";
				dailyActions[2] = "Switch to tariff 3";
				dailyActions[3] = "Switch to tariff 4";
				dailyActions[4] = "Relay 1 = off";
				dailyActions[5] = "Relay 1 = on";
				dailyActions[6] = "Relay 2 = off";
				dailyActions[7] = "Relay 2 = on";
                
				// Shared by yearly and non-repeating logs through Function - 1 for codes 1-10; for
				// example, Function 9 logs "DST+".
				yearlyActions = new string[10];
				yearlyActions[0] = "Change to daytype 1";
				yearlyActions[1] = "Change to daytype 2";
				yearlyActions[2] = "Change to daytype 3";
				yearlyActions[3] = "Change to daytype 4";
				yearlyActions[4] = "Change to season 5";
				yearlyActions[5] = "Change to season 6";
				yearlyActions[6] = "Change to season 7";
				yearlyActions[7] = "Change to season 8";
				yearlyActions[8] = "DST+";
				yearlyActions[9] = "DST-";
			}

			private bool AddItem(string item)
			{
				if (_HistoryList.Add(item) > -1)
					return true;
				return false;
			}

			public string[]GetItems()
			{
				int i = 0;
				// Copies the entries into a new array, so callers can change the result without
				// touching the stored log.
				string[] items = new string[_HistoryList.Count];
				foreach (string s in _HistoryList)
					items[i ++] = s;
				return items;
			}

			public int GetItemsNumber()
			{
				return _HistoryList.Count;
			}

			public void Clear()
			{
				_HistoryList.Clear();
			}

			public void LogChangedDayType(byte DayNumber, byte season1, byte season2, byte season3, byte season4)
			{
				string item;
				// The day number and the four seasons' day types are written as raw numbers.
				item = String.Format("Defined new Daytype. Day: {0}, In Season1: {1}, In Season2: {2}, In Season3: {3}, In Season4: {4}, " 
					, DayNumber, season1, season2 , season3 , season4);
				_HistoryList.Add(item);
			}

			public void LogChangedDefaultState(byte DTariff, byte DR1, byte DR2)
			{
				string item;
				item = String.Format("Defined new Default state. Default tariff: {0}, Default relay 1: {1}, Default relay 2: {2}"
					, DTariff, DR1, DR2);
				_HistoryList.Add(item);
			}

			public void LogAddDailySP(byte Hour, byte Quarter, byte Daytype, byte Season, byte Function)
			{
				string item;
				// Daytype and Season print 1-based. For example, Hour 7, Quarter 2, Daytype 0,
				// Season 1, Function 1 logs "Minutes: 30, Daytype: 1, Season: 2, Action: Switch to
				// tariff 1". A Quarter above 3 or a Function outside 1-8 makes the array lookup
				// throw IndexOutOfRangeException.
				item = String.Format("Defined new Daily switchpoint. Hour: {0}, Minutes: {1}, Daytype: {2}, Season: {3}, Action: {4}"
					, Hour, minutes[Quarter], Daytype + 1, Season + 1, dailyActions[Function - 1]);
				_HistoryList.Add(item);
			}

			public void LogDelDailySP(byte Hour, byte Quarter, byte Daytype, byte Season, byte Function)
			{
				string item;
				// Uses the same formatting as the add log, so the line matches the line written
				// when the point was added.
				item = String.Format("Deleted Daily switchpoint. Hour: {0}, Minutes: {1}, Daytype: {2}, Season: {3}, Action: {4}"
					, Hour, minutes[Quarter], Daytype + 1, Season + 1, dailyActions[Function - 1]);
				_HistoryList.Add(item);
			}

			public void LogAddYearlySP(byte Day, byte DayOfWeek, byte Month, byte Function)
			{
				string item;
				// DayOfWeek and Month are table indices, with 0 printed as "Any".
				item = String.Format("Defined new Yearly switchpoint. Day: {0}, DayOfWeek: {1}, Month: {2}, Action: {3}"
					, Day, daysOfWeek[DayOfWeek], months[Month], yearlyActions[Function - 1]);
				_HistoryList.Add(item);
			}

			public void LogDelYearlySP(byte Day, byte DayOfWeek, byte Month, byte Function)
			{
				string item;
				item = String.Format("Deleted Yearly switchpoint. Day: {0}, DayOfWeek: {1}, Month: {2}, Action: {3}"
					, Day, daysOfWeek[DayOfWeek], months[Month], yearlyActions[Function - 1]);
				_HistoryList.Add(item);
			}

			public void LogAddNonRepSP(byte Day, byte Month, byte Year, byte Function)
			{
				string item;
				// Month is looked up by name, while Year prints as the raw byte, for example 24.
				item = String.Format("Defined new Nonrepeating switchpoint. Day: {0}, Month: {1}, Year: {2}, Action: {3}"
					, Day, months[Month], Year, yearlyActions[Function - 1]);
				_HistoryList.Add(item);
			}

			public void LogDelNonRepSP(byte Day, byte Month, byte Year, byte Function)
			{
				string item;
				item = String.Format("Deleted Nonrepeating switchpoint. Day: {0}, Month: {1}, Year: {2}, Action: {3}"
					, Day, months[Month], Year, yearlyActions[Function - 1]);
				_HistoryList.Add(item);
			}
		}

		private CHistoryList history;
		#endregion
		#region Interface function difinition

		#region get-set: increase compatibility
		public byte GetDayLingtSavingTimeEnterHour()
		{
			return md.mDayLingtSavingTimeEnterHour;
		}
		public bool SetDayLingtSavingTimeEnterHour(byte DayLingtSavingTimeEnterHour)
		{
			// Any value of 24 or more leaves the stored hour unchanged and returns false.
			if (DayLingtSavingTimeEnterHour < 24)
			{
				md.mDayLingtSavingTimeEnterHour = DayLingtSavingTimeEnterHour;
				return true;
			}
			return false;
		}

		public byte GetDayLingtSavingTimeExitHour()
		{
			return md.mDayLingtSavingTimeExitHour;
		}
		public bool SetDayLingtSavingTimeExitHour(byte DayLingtSavingTimeExitHour)
		{
			// Same 0-23 rule as the enter hour.
			if (DayLingtSavingTimeExitHour < 24)
			{
				md.mDayLingtSavingTimeExitHour = DayLingtSavingTimeExitHour;
				return true;
			}
			return false;
		} // bool
		#endregion

		#region Daytype defines
		//функция определяет тип дня для каждого сезона
		public bool setDayType(byte DayNumber, byte season1, byte season2, byte season3, byte season4)
		{
			if (DayNumber < 0 || DayNumber > 6)
				return false;
			if (season1 < 0 || season1 > 3)
				return false;
			if (season2 < 0 || season2 > 3)
				return false;
			if (season3 < 0 || season3 > 3)
				return false;
			if (season4 < 0 || season4 > 3)
				return false;

			// Packs the values with season 4 highest. Example: s1=1, s2=2, s3=0, s4=3 gives 3,
			// then 12, then 12, then 48, then 50, then 200, then 201 (0xC9). The order of shifts
			// and ORs fixes which bits each season takes.
			byte temp = 0x00;
			temp |= season4;
			temp = (byte)(temp << 2);
			temp |= season3;
			temp = (byte)(temp << 2);
			temp |= season2;
			temp = (byte)(temp << 2);
			temp |= season1;
			// Replaces the whole byte for that day, then logs.
			md.mDayType[DayNumber] = temp;
			//log
			history.LogChangedDayType(DayNumber, season1, season2, season3, season4);
			return true;
		}
		//функция определяет тип дня для заданного сезона 
		public byte getDayType(byte DayNumber, byte Season)
		{
			// 0xFF marks a bad day or season and cannot be confused with a valid result of 0-3.
			if (DayNumber > 6 || DayNumber < 0)
				return 0xFF;
			if (Season >3 || Season < 0)
				return 0xFF;
			byte temp = md.mDayType[DayNumber];
			// Shifts right two bits per season index, then masks. With 0xC9 and Season 1: 201 >> 2
			// = 50, and 50 & 3 = 2.
			for(int i = 0; i < Season; i++)
				temp = (byte)(temp >> 2);
			temp = (byte)(temp & 0x03);
			return temp;
		}
		#endregion

		#region Default State
		//функция определяет начальное состояние переключающих элементов счетчика
		//DTariff - тариф: 0 - первый, 1 - второй, ... 
		//DR1 - первое реле 
		//DR2 - второе реле
		public bool setDefaultState(byte DTariff, byte DR1, byte DR2)
		{
			if (DTariff > 3 || DTariff < 0)
				return false;
			if (DR1 > 1 || DTariff < 0)
				return false;
			if (DR2 > 1 || DTariff < 0)
				return false;

			// Relay 1 goes to bit 2 and relay 2 to bit 3, above the tariff in bits 0-1. Example:
			// tariff 2, DR1 1, DR2 1 gives 2 | 4 | 8 = 14 (0x0E). Bits 4-7 end up zero because the
			// whole byte is replaced.
			DR1 = (byte)(DR1 << 2);
			DR2 = (byte)(DR2 << 3);

			DTariff = (byte) (DTariff | DR1);
			DTariff = (byte) (DTariff | DR2);

			md.mDefaultState = DTariff;
			//log
			history.LogChangedDefaultState(getDefaultState((byte)FieldType.Tarif), getDefaultState((byte)FieldType.Relay1), getDefaultState((byte)FieldType.Relay2));
			return true;
		}
		//функция вовращает значение выбраного параметра по умоляанию
		//PropertyIndex - номер выбраного параметра
		//0 - возвращает тариф по умоланию
		//1 возвращает состояние реле 1
		//2 возвращает состояние реле 2
		//все остальные варинты возвращают 0xFF 
		public byte getDefaultState(byte PropertyIndex)
		{
			byte temp = md.mDefaultState;
			// The FieldType value picks the field. With 0x0E: tariff 14 & 3 = 2, relay 1 (14 >> 2)
			// & 1 = 1, relay 2 (14 >> 3) & 1 = 1.
			switch(PropertyIndex)
			{
				case (byte)FieldType.Tarif:
					temp &= 0x03;
					return temp;
				case (byte)FieldType.Relay1:
					temp = (byte)(temp >> 2);
					temp &= 0x01;
					return temp;
				case (byte)FieldType.Relay2:
					temp = (byte) (temp >> 3);
					temp &= 0x01; 
					return temp;
				default:
					return 0xFF;
			}
		}
		#endregion

		#region Daily switchpoints
		//функция добавляет ежедневный переключатель
		//возвращает значения: true - если переключатель добавлен 
		//false - если переключатель не добавлен
		public bool addDailySwitchpoint(byte Hour, byte Quarter, byte Daytype, byte Season, byte Function)
		{		
			// The size check comes first. A point fits while the new Size stays at or below
			// MaxSize: Size 300 grows to 302 and is accepted, while Size 301 is refused.
			if (md.Size + 2 > md.MaxSize)
				return false;
			if (Hour > 23 || Hour < 0)
				return false;
			if (Quarter > 3 || Quarter < 0)
				return false;
			if (Daytype > 3 || Daytype < 0)
				return false;
			if (Season > 3 || Season < 0)
				return false;
			// Codes 1-8 match the eight dailyActions entries used in the log.
			if (Function > 8 || Function < 1)
				return false;
			CDailySwitchPoint dsp = new CDailySwitchPoint();
			dsp.spHour = Hour;
			dsp.spQuarter = Quarter;
			dsp.spDayType = Daytype;
			dsp.spSeason = Season;
			dsp.spFunction = Function;

			md.mDSPList.Add(dsp);
			// Size grows together with the list, which keeps the image buffers correctly sized.
			md.Size += 2;

			//log
			history.LogAddDailySP(Hour, Quarter, Daytype, Season, Function);

			return true;
		}

		//функция добавляет ежедневный переключатель
		//возвращает значения: true - если переключатель добавлен 
		//false - если переключатель не добавлен
		public bool addDailySwitchpoint(CDailySwitchPoint dsp)
		{			
			// Only the size cap is checked here. The list stores the caller's object, so later
			// changes to its Data appear in the image.
			if (md.Size + 2 > md.MaxSize)
				return false;
			md.mDSPList.Add(dsp);
			md.Size += 2;

			//log
			history.LogAddDailySP(dsp.spHour, dsp.spQuarter, dsp.spDayType, dsp.spSeason, dsp.spFunction);
            
			return true;
		}

		//функция возвращает запись о переключателе с номером index
		//если такого переключателя не существует возвращает null
		public CDailySwitchPoint getDailySwitchpoint(byte index)
		{
			// Repeats Get's own range check; on an empty list, Count - 1 is -1, so the result is
			// null.
			if (index > md.mDSPList.Count - 1)
				return null;
			return md.mDSPList.Get(index);
		}
		//функция возвращает количество переключателей
		public byte getDailySPCount()
		{
			return md.mDSPList.Count;
		}
		//функция удаляет переключатель с номером index
		//возвращает true, если переключатель успешно удален
		//возвращает false, если переключатель не удален, т.к. такого элемента не существует
		public bool delDailySwitchpoint(byte index)
		{
			// Fetches the entry before removing it, so the log can still describe it.
			CDailySwitchPoint dsp = md.mDSPList.Get(index);
			if (dsp == null)
				return false;
			md.mDSPList.Del(index);
			md.Size -= 2;
			//log
			history.LogDelDailySP(dsp.spHour, dsp.spQuarter, dsp.spDayType, dsp.spSeason, dsp.spFunction);
			return true;
		}
		//функция удаляет все переключатели
		public void clearDailySwitchpoints()
		{
			// Subtracts before Clear because the old Count is needed. No history line is written.
			md.Size -= (ushort)(md.mDSPList.Count * 2);
			md.mDSPList.Clear();
		}
		//функция добавляет ежегодный переключатель
		//возвращает значения: true - если переключатель добавлен, false - если не добавлен
		public bool addYearlySwitchpoint(byte Day, byte DayOfWeek, byte Month, byte Function)
		{
			// Day and Month accept 0, and Month 0 logs as "Any". DayOfWeek accepts 0-7.
			if (md.Size + 2 > md.MaxSize)
				return false;
			if (Day > 31 || Day < 0)
				return false;
			if (DayOfWeek > 7 || DayOfWeek < 0)
				return false;
			if (Month > 12 || Month < 0)
				return false;
			if (Function > 10 || Function < 1)
				return false;
			CYearlySwitchPoint ysp = new CYearlySwitchPoint();
			ysp.spDay = Day;
			ysp.spDayOfWeek = DayOfWeek;
			ysp.spMonth = Month;
			ysp.spFunction = Function;

			md.mYSPList.Add(ysp);
			md.Size += 2;

			//log
			history.LogAddYearlySP(Day, DayOfWeek, Month, Function);

			return true;
		}

		//функция добавляет ежегодный переключатель
		//возвращает значения: true - если переключатель добавлен, false - если не добавлен
		public bool addYearlySwitchpoint(CYearlySwitchPoint ysp)
		{
			// Only the size cap is checked, and the caller's object is stored.
			if (md.Size + 2 > md.MaxSize)
				return false;
			md.mYSPList.Add(ysp);
			md.Size += 2;

			//log
			history.LogAddYearlySP(ysp.spDay, ysp.spDayOfWeek, ysp.spMonth, ysp.spFunction);

			return true;
		}

		//функция возвращает запись о ежегодном переключателе с номером index
		//если такого переключателя не существует возвращает null
		public CYearlySwitchPoint getYearlySwitchpoint(byte index)
		{
			if (index > md.mYSPList.Count - 1)
				return null;
			return md.mYSPList.Get(index);
		}

		//функция возвращает количество переключателей
		public byte getYearlySPCount()
		{
			return md.mYSPList.Count;
		}
		//функция удаляет переключатель с номером index
		//возвращает true, если переключатель успешно удален
		//возвращает false, если переключатель не удален, т.к. такого элемента не существует
		public bool delYearlySwitchpoint(byte index)
		{
			CYearlySwitchPoint ysp = md.mYSPList.Get(index);
			if (ysp == null)
				return false;
			// Unlike the daily delete, Size is reduced only if Del also succeeds.
			if (md.mYSPList.Del(index) == false)
				return false;
			md.Size -= 2;
			//log
			history.LogDelYearlySP(ysp.spDay, ysp.spDayOfWeek, ysp.spMonth, ysp.spFunction);

			return true;
		}
		//функция удаляет все переключатели
		public void clearYearlySwitchpoints()
		{
			md.Size -= (ushort)(md.mYSPList.Count * 2);
			md.mYSPList.Clear();
		}
		//функция добавляет непериодический переключатель
		//возвращает значения: true - если переключатель добавлен, false - если не добавлен
		public bool addNonRepeatingSwitchPoint(CNonRepeatingSwitchPoint nrsp)
		{
			// Non-repeating points take 3 bytes, so they need three bytes of room under MaxSize.
			if (md.Size + 3 > md.MaxSize)
				return false;
			md.mNRSPList.Add(nrsp);
			md.Size += 3;

			//log
			history.LogAddNonRepSP(nrsp.spDay, nrsp.spMonth, nrsp.spYear, nrsp.spFunction);

			return true;
		}
		//функция добавляет непериодический переключатель
		//возвращает значения: true - если переключатель добавлен, false - если не добавлен
		public bool addNonRepeatingSwitchPoint(byte Day, byte Month, byte Year, byte Function)
		{
			if (md.Size + 3 > md.MaxSize)
				return false;
			// Day and Month must be at least 1 here, unlike yearly points. Year accepts 0-99.
			if (Day > 31 || Day < 1)
				return false;
			if (Month > 12 || Month < 1)
				return false;
			if (Year > 99 || Year < 0)
				return false;
			if (Function > 10 || Function < 1)
				return false;
			CNonRepeatingSwitchPoint nrsp = new CNonRepeatingSwitchPoint();
			nrsp.spDay = Day;
			nrsp.spMonth = Month;
			nrsp.spYear = Year;
			nrsp.spFunction = Function;

			md.mNRSPList.Add(nrsp);
			md.Size += 3;

			//log
			history.LogAddNonRepSP(Day, Month, Year, Function);

			return true;
		}
		//функция возвращает запись о непериодическом переключателе с номером index
		//если такого переключателя не существует возвращает null
		public CNonRepeatingSwitchPoint getNonRepeatingSwitchPoint(byte index)
		{
			if (index > md.mNRSPList.Count - 1)
				return null;
			return md.mNRSPList.Get(index);
		}

		//функция возвращает количество переключателей
		public byte getNonRepeatingSPCount()
		{
			return md.mNRSPList.Count;
		}
		//функция удаляет переключатель с номером index
		//возвращает true, если переключатель успешно удален
		//возвращает false, если переключатель не удален, т.к. такого элемента не существует
		public bool delNonRepeatingSwitchpoint(byte index)
		{
			CNonRepeatingSwitchPoint  nrsp = md.mNRSPList.Get(index);
			if (nrsp == null)
				return false;
			if (md.mNRSPList.Del(index) == false)
				return false;
			// Matches the 3 bytes added per non-repeating point.
			md.Size -= 3;
			//log
			history.LogDelNonRepSP(nrsp.spDay, nrsp.spMonth, nrsp.spYear, nrsp.spFunction);

			return true;
		}
		//функция удаляет все переключатели
		public void clearNonRepeatingSwitchpoints()
		{
			// Three bytes per entry, subtracted before Clear reads Count as zero.
			md.Size -= (ushort)(md.mNRSPList.Count * 3);
			md.mNRSPList.Clear();
		}
		#endregion

		#region Intervals data init: send, write
		public ushort getDataSize()
		{
			// Equals the length of the array GetIntervalsArray returns and the number of bytes
			// SaveIntervalsDataToFile writes.
			return md.Size;
		}
		//инициализация интервалов массивом
		public bool LoadIntervalsDataFromFile()
		{
			byte [] data = new byte[md.MaxSize];
			ushort i = 0;
			// FileMode.Open throws if the file is missing. The relative name resolves against the
			// current directory.
			FileStream stream = new FileStream("meterio.dat", System.IO.FileMode.Open , System.IO.FileAccess.Read);
			BinaryReader reader = new BinaryReader(stream);
			long length = stream.Length;
			// A file longer than MaxSize is refused before any meter data changes.
			if (length > data.Length)
			{
				stream.Close();
				reader.Close();
				return false;
			}
			// Buffer bytes past the file length stay zero.
			for(ushort k = 0; k < length; k++)
				data[k] = reader.ReadByte();
			stream.Close();
			reader.Close();

			// Header bytes are copied in order: 0-6 day types, 7 default state, 8-43 reserved, 44
			// and 45 DST hours.
			for (int j = 0; j < 7; j++)
				md.mDayType[j] = data[i++];
			md.mDefaultState = data[i++];
			for (int j = 0; j < 36; j++)
				md.mReserved[j] = data[i++];
			md.mDayLingtSavingTimeEnterHour = data[i++];
			md.mDayLingtSavingTimeExitHour = data[i++];
            
			// Clears the list and lowers Size, then adds each pair until the 0x00 0x00 mark. If
			// the buffer ends before the mark, the method returns false with the header and lists
			// already changed.
			clearDailySwitchpoints();
			byte low = 0, hi = 0;
			while(true)
			{
				if (i + 2 > data.Length)
					return false;
				low = data[i++];
				hi = data[i++];
				if (low == 0x00 && hi == 0x00)
					break;
				md.mDSPList.Add(low, hi);                
				md.Size += 2;
			}

			// Same as the daily section, for yearly pairs and their end mark.
			clearYearlySwitchpoints();
			while(true)
			{
				if (i + 2 > data.Length)
					return false;
				low = data[i++];
				hi = data[i++];
				if (low == 0x00 && hi == 0x00)
					break;
				md.mYSPList.Add(low, hi);                
				md.Size += 2;
			}

			clearNonRepeatingSwitchpoints();
			byte med = 0;
			// Only 0x00 0x00 pairs end the pair sections here; the trailing entries are taken
			// in groups of 3 while they lie within the file length.
			while(i < length && i + 3 <= data.Length)
			{
				low = data[i++];
				med = data[i++];
				hi = data[i++];
				md.mNRSPList.Add(low, med, hi);				
			}
            
			// Replaces the running total with the bytes actually consumed. Example: 46 header + 6
			// for three daily pairs + 2 mark + 2 mark + 6 for two triples = 62, the same as 50 + 6
			// + 6.
			md.Size = i;
			return true;
		}

		//функция сохраняет интервальные даные в базу-файл
		public bool SaveIntervalsDataToFile()
		{
			// The layout here must match GetIntervalsArray and the parsers. Reserved bytes are
			// written as stored, not forced to 0xFF.
			byte [] data = new byte[md.Size];
			ushort i = 0;
			for (int j = 0; j < 7; j++)
				data[i++] = md.mDayType[j];
			data[i++] = md.mDefaultState;
			for (int j = 0; j < 36; j++)
			{
				data[i] = md.mReserved[j];
				i++;
			}
			data[i++] = md.mDayLingtSavingTimeEnterHour;
			data[i++] = md.mDayLingtSavingTimeExitHour;

			foreach(CDailySwitchPoint dsp in md.mDSPList)
			{
				data[i++] = dsp.Data[0];
				data[i++] = dsp.Data[1];                
			}

			// The end mark for daily pairs. The loader relies on it to stop.
			data[i++] = 0; data[i++] = 0;

			foreach(CYearlySwitchPoint ysp in md.mYSPList)
			{
				data[i++] = ysp.Data[0];
				data[i++] = ysp.Data[1];                
			}

			data[i++] = 0; data[i++] = 0;

			foreach(CNonRepeatingSwitchPoint nrsp in md.mNRSPList)
			{
				data[i++] = nrsp.Data[0];
				data[i++] = nrsp.Data[1];
				data[i++] = nrsp.Data[2];
			}
			// FileMode.Create replaces any existing file, and the loop writes exactly Size bytes.
			FileStream stream = new FileStream("meterio.dat", System.IO.FileMode.Create , System.IO.FileAccess.Write);
			BinaryWriter writer = new BinaryWriter(stream);
			writer.Seek(0, SeekOrigin.Begin);
			for(i = 0; i < md.Size; i++)
				writer.Write(data[i]);
			stream.Close();
			writer.Close();

			return true;
		}

		//функция преобразует интервальные данные в массив байтов для последующей отсылки
		public byte[] GetIntervalsArray2()
		{
			// The three extra bytes stay zero after the last triple. ParseIntervalsArray stops at
			// a triple that holds any 0x00 byte.
			byte[] _array = new byte[md.Size + 3];
			ushort i = 0;
			for (int j = 0; j < 7; j++)
				_array[i++] = md.mDayType[j];
			_array[i++] = md.mDefaultState;
			// Sets the stored reserved bytes to 0xFF before copying, so later saves also write
			// 0xFF there.
			for (int j = 0; j < 36; j++)
				md.mReserved[j] = 0xff;
			for (int j = 0; j < 36; j++)
			{
				_array[i] = md.mReserved[j];
				i++;
			}
			_array[i++] = md.mDayLingtSavingTimeEnterHour;
			_array[i++] = md.mDayLingtSavingTimeExitHour;

			foreach(CDailySwitchPoint dsp in md.mDSPList)
			{
				_array[i++] = dsp.Data[0];
				_array[i++] = dsp.Data[1];                
			}
            
			_array[i++] = 0; _array[i++] = 0;

			foreach(CYearlySwitchPoint ysp in md.mYSPList)
			{
				_array[i++] = ysp.Data[0];
				_array[i++] = ysp.Data[1];
			}

			_array[i++] = 0; _array[i++] = 0;

			foreach(CNonRepeatingSwitchPoint nrsp in md.mNRSPList)
			{
				_array[i++] = nrsp.Data[0];
				_array[i++] = nrsp.Data[1];
				_array[i++] = nrsp.Data[2];
			}

			return _array;
		}

		//функция преобразует интервальные данные в массив байтов для последующей отсылки
		public byte[] GetIntervalsArray()
		{
			// Same layout as GetIntervalsArray2, but exactly Size bytes with no trailing zeros.
			byte[] _array = new byte[md.Size];
			ushort i = 0;
			for (int j = 0; j < 7; j++)
				_array[i++] = md.mDayType[j];
			_array[i++] = md.mDefaultState;
			// Like GetIntervalsArray2, this changes the stored reserved bytes to 0xFF.
			for (int j = 0; j < 36; j++)
				md.mReserved[j] = 0xff;
			for (int j = 0; j < 36; j++)
			{
				_array[i] = md.mReserved[j];
				i++;
			}
			_array[i++] = md.mDayLingtSavingTimeEnterHour;
			_array[i++] = md.mDayLingtSavingTimeExitHour;

			foreach(CDailySwitchPoint dsp in md.mDSPList)
			{
				_array[i++] = dsp.Data[0];
				_array[i++] = dsp.Data[1];                
			}
            
			_array[i++] = 0; _array[i++] = 0;

			foreach(CYearlySwitchPoint ysp in md.mYSPList)
			{
				_array[i++] = ysp.Data[0];
				_array[i++] = ysp.Data[1];
			}

			_array[i++] = 0; _array[i++] = 0;

			foreach(CNonRepeatingSwitchPoint nrsp in md.mNRSPList)
			{
				_array[i++] = nrsp.Data[0];
				_array[i++] = nrsp.Data[1];
				_array[i++] = nrsp.Data[2];
			}

			return _array;
		}
        
		//функция разбирает массив-интервалов
		public bool ParseIntervalsArray(byte[] dataString, ushort length)
		{
			// The array must hold at least the 46 header bytes. The length argument limits only
			// the non-repeating section; the pair sections are limited by the array length.
			if (dataString.Length < 7 + 1 + 36 + 2)
				return false;
			ushort i = 0;
			for (int j = 0; j < 7; j++)
				md.mDayType[j] = dataString[i++];
			md.mDefaultState = dataString[i++];
			for (int j = 0; j < 36; j++)
				md.mReserved[j] = dataString[i++];
			md.mDayLingtSavingTimeEnterHour = dataString[i++];
			md.mDayLingtSavingTimeExitHour = dataString[i++];
            
			clearDailySwitchpoints();
			byte low = 0, hi = 0;
			while(true)
			{
				if (i + 2 > dataString.Length)
					return false;
				low = dataString[i++];
				hi = dataString[i++];
				if (low == 0x00 && hi == 0x00)
					break;
				// Either 0x00 0x00 or 0xFF 0xFF ends a pair section here, while the file loader
				// accepts only the zero mark.
				if (low == 0xFF && hi == 0xFF)
					break;
				md.mDSPList.Add(low, hi);                
				md.Size += 2;
			}

			clearYearlySwitchpoints();
			while(true)
			{
				if (i + 2 > dataString.Length)
					return false;
				low = dataString[i++];
				hi = dataString[i++];
				if (low == 0x00 && hi == 0x00)
					break;
				if (low == 0xFF && hi == 0xFF)
					break;
				md.mYSPList.Add(low, hi);                
				md.Size += 2;
			}

			clearNonRepeatingSwitchpoints();
			byte med = 0;
			while(i < length && i + 3 <= dataString.Length)
			{
				low = dataString[i++];
				med = dataString[i++];
				hi = dataString[i++];
				// A triple with any 0xFF or 0x00 byte ends the section and is not added. Because i
				// has already moved past it, it still counts in Size.
				if (low == 0xFF || hi == 0xFF || med == 0xFF)
					break;
				if (low == 0x00 || hi == 0x00 || med == 0x00)
					break;
				md.mNRSPList.Add(low, med, hi);				
			}
            
			// Size becomes the index after the last triple read, as in the file loader.
			md.Size = i;
			return true;
		}
		#endregion

		#region History Interface
		public int getHistoryItemsCount()
		{
			return history.GetItemsNumber();
		}
		/// <summary>
		/// Returns a copy of the log in the order the lines were written.
		/// </summary>
		public string[] getHistoryItems()
		{
			return history.GetItems();
		}
		/// <summary>
		/// Empties only the log; meter data and Size stay as they are.
		/// </summary>
		public void clearHistory()
		{
			history.Clear();
		}

		#endregion

		#endregion
	}
}
