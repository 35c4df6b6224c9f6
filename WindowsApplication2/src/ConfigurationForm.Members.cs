using System;
using System.IO;
using System.Windows.Forms;

namespace WindowsApplication2
{
	public partial class ConfigurationForm : System.Windows.Forms.Form
	{
		//----------------------------------------------------------------------
		private MeterIO.CMeterIO mio = new MeterIO.CMeterIO();//конфигурация этого окна
		private MeterIO.CMeterIO RezervMio = new MeterIO.CMeterIO();//конфигурация главного окна
		private string[] StrArray = new string[600];
		private string[] RezervStrArray = new string[600];//массив конфигурации главного окна
		private byte[] NewButtonClick = new byte[2];
		private MenuItem mi = new MenuItem();//пункт меню главного окна
		private bool notfoundconffile = false;
		// The texts a saved file may carry for a relay that is not used: English, Russian and
		// Swedish, the languages the program loads.
		private string[] LastRelayNoUsedstate = new string[3] { "Not Used", "Не используется", "Används ej" };
		//----------------------------------------------------------------------

		public void SetMainMio(ref MeterIO.CMeterIO m)
		{
			this.RezervMio = m;
		}

		public void SetConfigurationArray(ref string[] ca)
		{
			RezervStrArray = ca;
		}

		public void SetNewButtonClick(ref byte[] val)
		{
			NewButtonClick = val;
		}

		public void SetMainMenuItem(ref MenuItem m)
		{
			this.mi = m;
		}

		/// <summary>
		/// Copies the interval image of mio into the main window's configuration CMeterIO.
		/// </summary>
		private void CopyMainMio()
		{
			Byte[] dummy = this.mio.GetIntervalsArray();
			this.RezervMio.ParseIntervalsArray(dummy, this.mio.getDataSize());
		}

		private void CopyMainStrArray()
		{
			for (int i = 0; i < StrArray.Length && i < RezervStrArray.Length; i++)
			{
				RezervStrArray[i] = StrArray[i];
			}
		}

		public void CopyNewButtonClick()
		{
			NewButtonClick[0] = 0;
		}

		private void DisableMainMenuItem()
		{
			mi.Enabled = false;
		}

		private void EnableMainMenuItem()
		{
			mi.Enabled = true;
		}

		private void ConfigurationForm_Closed(object sender, System.EventArgs e)
		{
			EnableMainMenuItem();
		}

		/// <summary>
		/// Returns line 3 of settings.txt (under "DEFAULT CONFIGURATION:"), or "" when the file is
		/// missing.
		/// </summary>
		public string GetCurrentConfigurationFile()
		{
			int i = 0;
			string[] lines = new string[256];
			try
			{
				StreamReader sr = File.OpenText("settings.txt");
				string input = null;
				while (input != "???" && i < lines.Length)
				{
					input = sr.ReadLine();
					if (input == null) break;
					lines[i] = input;
					i++;
				}
				sr.Close();
				return lines[3] == null ? "" : lines[3];
			}
			catch (FileNotFoundException)
			{
				MessageBox.Show(comboBox6.Items[31].ToString());
				return "";
			}
		}

		/// <summary>
		/// Writes str as line 3 of settings.txt, keeping the other lines.
		/// </summary>
		public void SetCurrentConfigurationFile(string str)
		{
			int IC = 0;
			string[] Co = new string[256];
			try
			{
				StreamReader re = File.OpenText("settings.txt");
				string input = null;
				while (input != "???" && IC < Co.Length)
				{
					input = re.ReadLine();
					if (input == null) break;
					Co[IC] = input;
					IC++;
				}
				re.Close();
				Co[3] = str;
				StreamWriter sw = new FileInfo("settings.txt").CreateText();
				for (int I = 0; I < IC; I++)
				{
					sw.WriteLine(Co[I]);
				}
				sw.Close();
			}
			catch (FileNotFoundException)
			{
				MessageBox.Show(comboBox6.Items[31].ToString());
			}
		}

		/// <summary>
		/// Reads the "intervals data begin:" … "intervals data end:" block of a configuration file
		/// into mio. A file without the block leaves mio unchanged.
		/// </summary>
		private void _LoadProfile_(string filename)
		{
			int i = 0;
			Byte[] arr = new byte[300];
			StreamReader sr = File.OpenText(filename);
			string str = null;
			while (str != "intervals data begin:")
			{
				str = sr.ReadLine();
				if (str == null)
				{
					sr.Close();
					return;
				}
			}
			while (true)
			{
				str = sr.ReadLine();
				if (str == null || str == "intervals data end:") break;
				arr[i] = Convert.ToByte(str);
				i++;
			}
			sr.Close();
			Byte[] arr_spec = new byte[i];
			Array.Copy(arr, arr_spec, i);
			this.mio.ParseIntervalsArray(arr_spec, Convert.ToUInt16(i));
		}

		/// <summary>
		/// The 28 weekday boxes, one row a day (Monday to Sunday), one column a season.
		/// </summary>
		private ComboBox[,] WeekBoxes()
		{
			return new ComboBox[,] {
				{ comboBoxMon1, comboBoxMon2, comboBoxMon3, comboBoxMon4 },
				{ comboBoxTue1, comboBoxTue2, comboBoxTue3, comboBoxTue4 },
				{ comboBoxWed1, comboBoxWed2, comboBoxWed3, comboBoxWed4 },
				{ comboBoxThu1, comboBoxThu2, comboBoxThu3, comboBoxThu4 },
				{ comboBoxFri1, comboBoxFri2, comboBoxFri3, comboBoxFri4 },
				{ comboBoxSat1, comboBoxSat2, comboBoxSat3, comboBoxSat4 },
				{ comboBoxSan1, comboBoxSan2, comboBoxSan3, comboBoxSan4 } };
		}

		/// <summary>
		/// Puts the form's settings into mio: the day type of each weekday in each season, the
		/// default tariff and relay states, and with daylight saving on its enter and exit hours.
		/// </summary>
		public void CopyConfigurationToMio()
		{
			ComboBox[,] week = WeekBoxes();
			// Day type names in their order: day type 1 is textBox8, day type 4 is textBox5.
			string[] names = { textBox8.Text, textBox7.Text, textBox6.Text, textBox5.Text };
			for (byte day = 0; day < 7; day++)
			{
				byte[] s = new byte[4];
				for (int season = 0; season < 4; season++)
				{
					ComboBox cb = week[day, season];
					if (cb.Visible && cb.Text != "")
					{
						int pos = Array.IndexOf(names, cb.Text);
						if (pos > 0) { s[season] = (byte)pos; }
					}
				}
				mio.setDayType(day, s[0], s[1], s[2], s[3]);
			}
			byte tariff = 0;
			if (comboBox4.Text != "") { tariff = (byte)(Convert.ToByte(comboBox4.Text) - 1); }
			mio.setDefaultState(tariff, (byte)(comboBox3.Text == "ON" ? 1 : 0), (byte)(comboBox5.Text == "ON" ? 1 : 0));
			if (radioButton1.Checked)
			{
				mio.SetDayLingtSavingTimeEnterHour(Convert.ToByte(comboBoxSumHour.Text));
				mio.SetDayLingtSavingTimeExitHour(Convert.ToByte(comboBoxWinHour.Text));
			}
		}
	}
}
