/*
 * Opens Switchpointprofile from the main window in a fresh ProgramDir for each test, since xUnit
 * builds a new instance per test; Dispose deletes the folder and closes the forms. Helpers find
 * controls by name and read the form's CMeterIO and DataTables by reflection. The Add helpers fill
 * one tab's fields and press its add button. Press answers the dialogs a click opens and keeps
 * their texts in messages. Tests compare those texts with Msg items, the form's texts held in its
 * comboBox1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MeterIO;
using WindowsApplication2;
using Xunit;

// Switchpointprofile as the main window opens it (Meter -> Switchpoint profile) on the shipped
// default.pro, in a temporary working folder. Modal dialogs and message boxes are answered by a
// timer in the test.
public class SwitchpointprofileTests : IDisposable
{
	/// <summary>
	/// Matches public and non-public instance members, which reaches the protected OnClick and
	/// OnButtonClick.
	/// </summary>
	const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
	readonly ProgramDir dir = new ProgramDir();
	readonly MainForm main;
	readonly List<string> messages = new List<string>();
	/// <summary>
	/// Not readonly, because tests replace it with each newly opened window.
	/// </summary>
	Switchpointprofile f;

	public SwitchpointprofileTests()
	{
		main = new MainForm();
		main.Show();
		f = Open();
	}

	public void Dispose()
	{
		dir.Dispose();
	}

	MenuItem Item()
	{
		// Found by its text among all submenus, not by position.
		return main.Menu.MenuItems.Cast<MenuItem>().SelectMany(m => m.MenuItems.Cast<MenuItem>()).First(m => m.Text == "Switchpoint profile");
	}

	Switchpointprofile Open()
	{
		Item().PerformClick();
		return Application.OpenForms.OfType<Switchpointprofile>().Last();
	}

	/// <summary>
	/// Finds the first control with that name anywhere in the form's tree; the cast throws if its
	/// type differs.
	/// </summary>
	T C<T>(string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }
	CMeterIO Mio { get { return Fields.Get<CMeterIO>(f, "mio"); } }
	DataRowCollection Rows(string table) { return Fields.Get<DataTable>(f, table).Rows; }
	/// <summary>
	/// Selects a tab: 0 for daily, 1 for yearly, 2 for non-repeating points, as the Add helpers use
	/// them.
	/// </summary>
	void Page(int i) { C<TabControl>("tabControl1").SelectedIndex = i; }
	void Set(string combo, string text) { C<ComboBox>(combo).Text = text; }
	void Check(string radio) { C<RadioButton>(radio).Checked = true; }

	// The row made current and clicked, as the user picks it.
	void PickRow(string grid, int row)
	{
		// Setting CurrentRowIndex does not raise Click, so OnClick is invoked as a user's click
		// would raise it.
		C<DataGrid>(grid).CurrentRowIndex = row;
		typeof(Control).GetMethod("OnClick", Any).Invoke(C<Control>(grid), new object[] { EventArgs.Empty });
	}

	MeterControlLibrary.MeterDailySwitchpointControl Clock()
	{
		return (MeterControlLibrary.MeterDailySwitchpointControl)C<Control>("meterDailySwitchpointControl1");
	}

	// Meter -> Configuration, the change, OK: the main window's configuration array and
	// configuration CMeterIO then hold it.
	void Configure(Action<Form> change)
	{
		main.Menu.MenuItems.Cast<MenuItem>().SelectMany(m => m.MenuItems.Cast<MenuItem>()).First(m => m.Text == "Configuration").PerformClick();
		Form configuration = Application.OpenForms.OfType<ConfigurationForm>().Single();
		change(configuration);
		// Dialogs stays active only for the OK click and answers any dialogs that click opens.
		using (new Dialogs())
			Dialogs.Click(configuration, "buttonOK");
	}

	// The window closed, Configuration OK as it opens, and the window opened again.
	void ReopenAfterConfigurationOk()
	{
		f.Close();
		Configure(c => { });
		f = Open();
	}

	string ProValue(string label)
	{
		string[] lines = File.ReadAllLines("default.pro");
		// Returns the line after the label in default.pro, which is the file's value for that
		// label.
		return lines[Array.IndexOf(lines, label) + 1];
	}

	// Presses the button; the dialogs it opens are answered by Dialogs (handle first) and the
	// texts they showed are kept in messages.
	void Press(string button, Func<Form, bool> handle = null)
	{
		// PerformClick returns only after any modal dialog has closed, because the dialog's
		// message loop keeps the Dialogs timer firing; Seen is complete by then.
		using (var d = new Dialogs(handle))
		{
			C<Button>(button).PerformClick();
			messages.AddRange(d.Seen);
		}
	}

	// PForm gets the password; with thenCancel its refusal is kept and Cancel pressed.
	Func<Form, bool> Password(string pw, bool thenCancel = false)
	{
		return d =>
		{
			// Other forms fall through to Dialogs' default answer.
			if (!(d is PForm)) return false;
			Dialogs.Get(d, "textBox1").Text = pw;
			// Returning false lets Dialogs record PForm's label2, which is still empty before an
			// attempt, and press OK. That empty text is the first entry the write tests expect.
			if (!thenCancel) return false;
			Dialogs.Click(d, "button1");
			// After a refused password, label2 shows the refusal; Cancel then closes PForm.
			messages.Add(Dialogs.Get(d, "label2").Text);
			Dialogs.Click(d, "button2");
			return true;
		};
	}

	// The interval image that the stand-in meter holds.
	byte[] MeterImage()
	{
		// ReadIntervals fills data and sets len by reference. Only the first len bytes form the
		// meter's image, so an empty result means nothing was written.
		Array data = new byte[300];
		int len = 0;
		object address = 254;
		Fields.Get<AxTariffComDevice.AxTariffCom>(main, "axTariffCom1").ReadIntervals(ref data, ref len, ref address);
		return ((byte[])data).Take(len).ToArray();
	}

	/// <summary>
	/// comboBox1 holds the form's texts, which tests use as grid column names and expected
	/// messages.
	/// </summary>
	string Msg(int i) { return C<ComboBox>("comboBox1").Items[i].ToString(); }

	// Save... over an existing file: the file dialog asks whether to overwrite it, and OK is pressed.
	static Func<Form, bool> Replace(string path)
	{
		Func<Form, bool> save = Dialogs.FileDialog(path);
		return d =>
		{
			// The file dialog is answered first. The overwrite question that follows appears as a
			// MessageBoxForm, and setting its DialogResult to OK closes it.
			if (save(d)) return true;
			if (d.GetType().Name != "MessageBoxForm") return false;
			d.DialogResult = DialogResult.OK;
			return true;
		};
	}

	/// <summary>
	/// Minutes go in as text, with "30" becoming quarter 2; season and day type are indexes into
	/// the configured names.
	/// </summary>
	void AddDaily(string hour, string minute, int season, int dayType, string tariff)
	{
		Page(0);
		Set("comboBox6", hour);
		Set("comboBox7", minute);
		C<ComboBox>("comboBoxDSPSeasons").SelectedIndex = season;
		C<ComboBox>("comboBoxDSPDayTypes").SelectedIndex = dayType;
		Set("comboBoxDSPTariffs", tariff);
		Press("buttonAdd");
	}

	void AddYearly(string month, string day, string dow, string radio)
	{
		Page(1);
		Set("comboBoxYSPMonth", month);
		Set("comboBoxYSPDayNumber", day);
		Set("comboBoxYSPDoW", dow);
		Check(radio);
		// button4 is the yearly Add button.
		Press("button4");
	}

	void AddNonRepeating(string year, string month, string day, string radio)
	{
		Page(2);
		Set("comboBoxNRSPYear", year);
		Set("comboBoxNRSPMonth", month);
		Set("comboBoxNRSPDayNumber", day);
		Check(radio);
		Press("buttonAddNRSP");
	}

	[Fact]
	public void OpenShowsTheConfigurationOfDefaultPro()
	{
		// The menu item is disabled while the window is open and enabled again once it closes.
		Assert.False(Item().Enabled);
		string season1 = ProValue("Season1 name:"), dayType2 = ProValue("DayType2 name:");
		// default.pro configures two tariffs, so the list holds 1, 2 and the Msg(15) entry.
		Assert.Equal(new[] { "1", "2", Msg(15) }, C<ComboBox>("comboBoxDSPTariffs").Items.Cast<object>().Select(o => o.ToString()));
		Assert.Equal(ProValue("Default Tariff state:"), C<ComboBox>("comboBoxDSPTariffs").Text);
		Assert.Equal(new[] { season1, ProValue("Season2 name:") }, C<ComboBox>("comboBoxDSPSeasons").Items.Cast<string>());
		Assert.Equal(new[] { ProValue("DayType1 name:"), dayType2 }, C<ComboBox>("comboBoxDSPDayTypes").Items.Cast<string>());
		// With two seasons in default.pro, the season radio buttons past the second are hidden.
		Assert.True(C<RadioButton>("radioButtonSeason1").Visible && !C<RadioButton>("radioButtonSeason3").Visible);
		Assert.Equal(Msg(12) + " " + dayType2, C<RadioButton>("radioButtonD22").Text);
		Assert.True(C<ComboBox>("comboBox4").Visible);
		Assert.False(C<ComboBox>("comboBox5").Visible);
		f.Close();
		Assert.True(Item().Enabled);

		// The toolbar button opens it too.
		Configure(c => Dialogs.Get(c, "comboBox4").Text = "2");
		// After a Configuration OK with comboBox4 set to 2, the toolbar's fifth button reopens the
		// form, and its clock's DefaultTariff is expected as 1.
		ToolBar bar = main.Controls.OfType<ToolBar>().Single();
		typeof(ToolBar).GetMethod("OnButtonClick", Any).Invoke(bar, new object[] { new ToolBarButtonClickEventArgs(bar.Buttons[4]) });
		f = Application.OpenForms.OfType<Switchpointprofile>().Single();
		Assert.Equal(1, Clock().DefaultTariff);
	}

	[Fact]
	public void DailyPointIsAddedChangedAndRemoved()
	{
		var clock = Clock();
		AddDaily("7", "30", 0, 0, "2");
		Assert.Empty(messages);
		Assert.Equal(1, Mio.getDailySPCount());
		CDailySwitchPoint p = Mio.getDailySwitchpoint(0);
		// "7" and "30" become hour 7 and quarter 2; tariff "2" becomes function 2 and shows as T2
		// in the grid.
		Assert.Equal(new byte[] { 7, 2, 0, 0, 2 }, new[] { p.spHour, p.spQuarter, p.spSeason, p.spDayType, p.spFunction });
		Assert.Equal("T2", Rows("MyInfoTable")[0][Msg(7)]);
		Assert.Equal(1, clock.SPs.getCount(0));

		// Picking the row copies its hour into comboBox6 as two digits.
		PickRow("InfoGrid", 0);
		Assert.Equal("07", C<ComboBox>("comboBox6").Text);
		Set("comboBox6", "9");
		// Change replaces the picked point in place, so the count stays at 1.
		Press("buttonChange");
		Assert.Equal(1, Mio.getDailySPCount());
		Assert.Equal(9, Mio.getDailySwitchpoint(0).spHour);
		Assert.Equal((byte)9, Rows("MyInfoTable")[0][Msg(3)]);

		PickRow("InfoGrid", 0);
		Press("buttonRemoveRow");
		Assert.Empty(messages);
		Assert.Equal(0, Mio.getDailySPCount());
		Assert.Equal(0, Rows("MyInfoTable").Count);
		Assert.Equal(0, clock.SPs.getCount(0));
	}

	[Fact]
	public void DailyDuplicateAndEmptyFieldAreRefused()
	{
		AddDaily("7", "30", 0, 0, "2");
		// The same time, season and day type a second time gives Msg(63), and an empty hour gives
		// Msg(19); neither adds a point.
		AddDaily("7", "30", 0, 0, "2");
		Assert.Equal(new[] { Msg(63) }, messages);
		AddDaily("", "30", 0, 0, "2");
		Assert.Equal(new[] { Msg(63), Msg(19) }, messages);
		Assert.Equal(1, Mio.getDailySPCount());
	}

	[Fact]
	public void DailyFiltersNarrowTheGrid()
	{
		AddDaily("7", "00", 0, 0, "1");
		AddDaily("8", "00", 1, 0, "2");
		AddDaily("9", "00", 1, 1, "1");
		// With both show-all radios checked every point shows; season 2 alone leaves the points at
		// 8 and 9. The combos then narrow the grid to season 2 and day type 2.
		Check("radioButtonShowAllSeasons");
		Check("radioButtonShowAllDayTypes");
		Assert.Equal(3, Rows("MyInfoTable").Count);
		Check("radioButtonSeason2");
		Assert.Equal(new object[] { (byte)8, (byte)9 }, Rows("MyInfoTable").Cast<DataRow>().Select(r => r[Msg(3)]));
		C<ComboBox>("comboBoxInfoSeason").SelectedIndex = 1;
		C<ComboBox>("comboBoxInfoDayTypes").SelectedIndex = 1;
		Assert.Equal(new object[] { (byte)9 }, Rows("MyInfoTable").Cast<DataRow>().Select(r => r[Msg(3)]));
	}

	[Fact]
	public void YearlyPointIsAddedChangedAndRemoved()
	{
		// Day of week Any stores 0, and radioButtonD1 stores function 1.
		AddYearly("March", "5", "Any", "radioButtonD1");
		Assert.Empty(messages);
		CYearlySwitchPoint p = Mio.getYearlySwitchpoint(0);
		Assert.Equal(new byte[] { 3, 5, 0, 1 }, new[] { p.spMonth, p.spDay, p.spDayOfWeek, p.spFunction });
		Assert.Equal("March", Rows("MyInfoTable2")[0][Msg(9)]);

		PickRow("dataGrid2", 0);
		// textBox5 holds the picked row's index, which Change (button11) and Remove (button15) act
		// on.
		Assert.Equal("0", C<TextBox>("textBox5").Text);
		Set("comboBoxYSPMonth", "April");
		Press("button11");
		Assert.Equal(1, Mio.getYearlySPCount());
		Assert.Equal(4, Mio.getYearlySwitchpoint(0).spMonth);
		Assert.Equal("April", Rows("MyInfoTable2")[0][Msg(9)]);

		Press("button15");
		Assert.Empty(messages);
		Assert.Equal(0, Mio.getYearlySPCount());
		Assert.Equal(0, Rows("MyInfoTable2").Count);
	}

	// A daylight-saving row locks Add; picking the grid's blank row past the table frees it for
	// the second daylight-saving point.
	[Fact]
	public void YearlyBlankRowLetsTheSecondDaylightSavingPointBeAdded()
	{
		// Add (button4) is disabled after the first daylight-saving point.
		AddYearly("March", "Any", "Sunday", "radioButtonDST1");
		Assert.False(C<Button>("button4").Enabled);
		// The grid shows one row, so index 1 is the blank row past the table.
		PickRow("dataGrid2", 1);
		Assert.Equal("1", C<TextBox>("textBox5").Text);
		AddYearly("October", "Any", "Sunday", "radioButtonDST2");
		Assert.Empty(messages);
		Assert.Equal(new byte[] { 3, 10 }, new[] { Mio.getYearlySwitchpoint(0).spMonth, Mio.getYearlySwitchpoint(1).spMonth });
	}

	[Fact]
	public void YearlyFilterNarrowsTheGridAndTheCalendarFillsTheFields()
	{
		AddYearly("March", "5", "Any", "radioButtonD1");
		AddYearly("April", "6", "Any", "radioButtonS2");
		Set("comboBoxInfoMonth", "April");
		Assert.Equal(new object[] { "April" }, Rows("MyInfoTable2").Cast<DataRow>().Select(r => r[Msg(9)]));

		// 1 March 2026 is a Sunday; picking it fills the add fields with month, day and weekday.
		C<MonthCalendar>("monthCalendar1").SetDate(new DateTime(2026, 3, 1));
		Assert.Equal(new[] { "March", "1", "Sunday" }, new[] { "comboBoxYSPMonth", "comboBoxYSPDayNumber", "comboBoxYSPDoW" }.Select(n => C<ComboBox>(n).Text));
		// With checkBoxInfo1 checked, the calendar fills the filter fields instead of the add
		// fields.
		C<CheckBox>("checkBoxInfo1").Checked = true;
		C<MonthCalendar>("monthCalendar1").SetDate(new DateTime(2026, 3, 5));
		Assert.Equal(new[] { "March", "5", "Thursday" }, new[] { "comboBoxInfoMonth", "comboBoxInfoDayNumber_", "comboBoxInfoDoW" }.Select(n => C<ComboBox>(n).Text));
	}

	[Fact]
	public void NonRepeatingPointIsAddedChangedAndRemoved()
	{
		AddNonRepeating("2027", "May", "20", "radioButtonD22");
		Assert.Empty(messages);
		CNonRepeatingSwitchPoint p = Mio.getNonRepeatingSwitchPoint(0);
		// The year keeps only its last two digits, so 2027 stores 27; radioButtonD22 stores
		// function 2.
		Assert.Equal(new byte[] { 27, 5, 20, 2 }, new[] { p.spYear, p.spMonth, p.spDay, p.spFunction });
		Assert.Equal("2027", Rows("MyInfoTable3")[0][Msg(8)]);

		// Another radio is checked first, so radioButtonD22 being checked afterwards shows that
		// picking the row restored it.
		C<RadioButton>("radioButtonS11").Checked = true;
		PickRow("dataGrid3", 0);
		Assert.True(C<RadioButton>("radioButtonD22").Checked);
		Set("comboBoxNRSPDayNumber", "21");
		Press("buttonChangeNRSP");
		Assert.Equal(1, Mio.getNonRepeatingSPCount());
		Assert.Equal(21, Mio.getNonRepeatingSwitchPoint(0).spDay);

		PickRow("dataGrid3", 0);
		Press("buttonRemoveNRSP");
		Assert.Empty(messages);
		Assert.Equal(0, Mio.getNonRepeatingSPCount());
		Assert.Equal(0, Rows("MyInfoTable3").Count);
	}

	[Fact]
	public void NonRepeatingFilterNarrowsTheGridAndTheCalendarFillsTheFields()
	{
		AddNonRepeating("2027", "May", "20", "radioButtonD11");
		AddNonRepeating("2028", "June", "21", "radioButtonD11");
		Set("comboBoxInfoYear", "2027");
		Assert.Equal(new object[] { "2027" }, Rows("MyInfoTable3").Cast<DataRow>().Select(r => r[Msg(8)]));

		// 31 December fills the non-repeating fields; with checkBoxInfo2 checked, the filter
		// fields are filled instead and the grid shows only 2028.
		C<MonthCalendar>("monthCalendar2").SetDate(new DateTime(2030, 12, 31));
		Assert.Equal(new[] { "2030", "December", "31" }, new[] { "comboBoxNRSPYear", "comboBoxNRSPMonth", "comboBoxNRSPDayNumber" }.Select(n => C<ComboBox>(n).Text));
		C<CheckBox>("checkBoxInfo2").Checked = true;
		C<MonthCalendar>("monthCalendar2").SetDate(new DateTime(2028, 6, 21));
		Assert.Equal(new[] { "2028", "June", "21" }, new[] { "comboBoxInfoYear", "comboBoxInfoMonth_", "comboBoxInfoDayNumber" }.Select(n => C<ComboBox>(n).Text));
		Assert.Equal(new object[] { "2028" }, Rows("MyInfoTable3").Cast<DataRow>().Select(r => r[Msg(8)]));
	}

	[Fact]
	public void SavedProfileIsOpenedWithTheSamePoints()
	{
		AddDaily("7", "30", 0, 0, "2");
		AddYearly("March", "5", "Any", "radioButtonD1");
		AddNonRepeating("2027", "May", "20", "radioButtonD11");
		string file = Path.Combine(dir.Dir, "saved.pro");
		Press("Savebutton2", Dialogs.FileDialog(file));
		Assert.Contains("intervals data begin:", File.ReadAllLines(file));
		Assert.Equal(file, File.ReadAllLines("settings.txt")[3]);

		AddDaily("8", "00", 0, 0, "1");
		// button1 opens the file again, dropping the unsaved 8:00 point, so one point of each kind
		// remains.
		Press("button1", Dialogs.FileDialog(file));
		Assert.Empty(messages);
		Assert.Equal(new byte[] { 1, 1, 1 }, new[] { Mio.getDailySPCount(), Mio.getYearlySPCount(), Mio.getNonRepeatingSPCount() });
		Assert.Equal("March", Rows("MyInfoTable2")[0][Msg(9)]);
		Assert.Equal("2027", Rows("MyInfoTable3")[0][Msg(8)]);
	}

	[Fact]
	public void WriteToMeterWithPasswordThenReadBack()
	{
		AddDaily("7", "30", 0, 0, "2");
		AddYearly("March", "5", "Any", "radioButtonD1");
		AddNonRepeating("2027", "May", "20", "radioButtonD11");
		Press("buttonSaveToMeter", Password("00000000"));
		// The empty text is PForm's label2 before the password is taken; Msg(50) follows the
		// write.
		Assert.Equal(new[] { "", Msg(50) }, messages);

		f.Close();
		f = Open();
		messages.Clear();
		// Reading back from the meter gives Msg(51) and refills all three grids.
		Press("buttonLoadfromMeter");
		Assert.Equal(new[] { Msg(51) }, messages);
		Assert.Equal(new[] { 1, 1, 1 }, new[] { Rows("MyInfoTable").Count, Rows("MyInfoTable2").Count, Rows("MyInfoTable3").Count });
		Assert.Equal("T2", Rows("MyInfoTable")[0][Msg(7)]);
	}

	// Nothing is written without daily points: an empty profile, or yearly points alone.
	[Fact]
	public void WriteToMeterRefusesAProfileWithoutDailyPoints()
	{
		Press("buttonSaveToMeter", Password("00000000"));
		AddYearly("March", "5", "Any", "radioButtonD1");
		Press("buttonSaveToMeter", Password("00000000"));
		// Each press records PForm's empty label and then a refusal: Msg(66) with no points at
		// all, Msg(60) with yearly points only.
		Assert.Equal(new[] { "", Msg(66), "", Msg(60) }, messages);
		Assert.Empty(MeterImage());
	}

	[Fact]
	public void WrongPasswordWritesNothing()
	{
		AddDaily("7", "30", 0, 0, "2");
		Press("buttonSaveToMeter", Password("12345678", true));
		// PForm itself refuses the wrong password, and after Cancel nothing reaches the meter.
		Assert.Equal(new[] { Msg(144) }, messages);
		Assert.Empty(MeterImage());
	}

	// The main window's configuration array is filled by the Configuration form's OK; from then
	// on the form opens on the main window's profile rather than the file's, and a later
	// Configuration OK keeps its points.
	[Fact]
	public void OkHandsTheProfileToTheMainWindow()
	{
		ReopenAfterConfigurationOk();
		AddDaily("7", "30", 0, 0, "2");
		// OK hides the window and hands its points to the main window's CMeterIO.
		Press("buttonOK");
		Assert.False(f.Visible);
		Assert.Equal(1, Fields.Get<CMeterIO>(main, "mio").getDailySPCount());

		// A second Configuration OK still leaves the point in the profile the window opens on.
		Configure(c => Dialogs.Get(c, "comboBox4").Text = "2");
		f = Open();
		Assert.Equal(1, Mio.getDailySPCount());
		Assert.Equal("T2", Rows("MyInfoTable")[0][Msg(7)]);
	}

	// From a fresh start the profile's OK alone is kept: by the next profile window, and after a
	// Configuration OK.
	[Fact]
	public void OkFromAFreshStartIsKeptByTheNextWindows()
	{
		AddDaily("7", "30", 0, 0, "2");
		// With no Configuration OK beforehand, the next window shows the point, and so does the
		// one opened after Configuration OK.
		Press("buttonOK");
		f = Open();
		Assert.Equal("T2", Rows("MyInfoTable")[0][Msg(7)]);
		Assert.Equal(1, Clock().SPs.getCount(0));
		ReopenAfterConfigurationOk();
		Assert.Equal("T2", Rows("MyInfoTable")[0][Msg(7)]);
	}

	// What Configuration OK hands over reaches the meter with the profile: Saturday and Sunday
	// are day type 2 in both seasons, the default tariff is 1.
	[Fact]
	public void ConfigurationIsWrittenToTheMeterWithTheProfile()
	{
		ReopenAfterConfigurationOk();
		AddDaily("7", "30", 0, 0, "2");
		Press("buttonSaveToMeter", Password("00000000"));
		byte[] image = MeterImage();
		// Bytes 0 to 6 are the days' types and byte 7 is the default state. 5 = 1 + (1 << 2) puts
		// day type index 1 in seasons 1 and 2 for the last two days, and 0 is default tariff index
		// 0.
		Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 5, 5, 0 }, image.Take(8));
		CMeterIO meter = new CMeterIO();
		// The rest of the image parses back to the 7:30 point.
		meter.ParseIntervalsArray(image, (ushort)image.Length);
		Assert.Equal(7, meter.getDailySwitchpoint(0).spHour);
	}

	[Fact]
	public void OpenAfterConfigurationOkListsTheFilesPoints()
	{
		ReopenAfterConfigurationOk();
		AddDaily("8", "00", 0, 0, "1");
		string file = Path.Combine(dir.Dir, "other.pro");
		Press("Savebutton2", Dialogs.FileDialog(file));
		AddDaily("9", "00", 0, 0, "1");
		// Opening other.pro lists only the 8:00 point saved in it, not the 9:00 point added
		// afterwards.
		Press("button1", Dialogs.FileDialog(file));
		Assert.Equal(new object[] { (byte)8 }, Rows("MyInfoTable").Cast<DataRow>().Select(r => r[Msg(3)]));
	}

	// Every refresh empties the clock before it draws the points again, however many there are.
	[Fact]
	public void ClockHoldsEachPointOnceAfterEveryRefresh()
	{
		for (int h = 0; h < 9; h++)
			AddDaily(h.ToString(), "00", 0, 0, "1");
		Assert.Equal(9, Clock().SPs.getCount(0));
		// button8 and switching the season filter each refresh the clock, which must still hold
		// nine points.
		Press("button8");
		Assert.Equal(9, Clock().SPs.getCount(0));
		C<ComboBox>("comboBoxInfoSeason").SelectedIndex = 1;
		C<ComboBox>("comboBoxInfoSeason").SelectedIndex = 0;
		Assert.Equal(9, Clock().SPs.getCount(0));
	}

	// Remove takes the row's own point, not another point of the same date; a row number that is
	// no number is answered.
	[Fact]
	public void YearlyRemoveTakesTheRowsOwnPoint()
	{
		AddYearly("May", "1", "Any", "radioButtonS1");
		AddYearly("May", "1", "Any", "radioButtonD1");
		string dayType1 = Msg(12) + " " + ProValue("DayType1 name:");
		// Both points share the same date, so the row is found by its day type text; removing it
		// must leave the other point, function 5.
		PickRow("dataGrid2", Rows("MyInfoTable2").Cast<DataRow>().ToList().FindIndex(r => (string)r[Msg(7)] == dayType1));
		Press("button15");
		Assert.Equal(1, Mio.getYearlySPCount());
		Assert.Equal(5, Mio.getYearlySwitchpoint(0).spFunction);

		// A row number that is not a number gives Msg(17) and removes no point.
		C<TextBox>("textBox5").Text = "x";
		Press("button15");
		Assert.Equal(new[] { Msg(17) }, messages);
	}

	// Points of a day type that the configuration doesn't name (here day type 3) show in the
	// yearly and non-repeating grids by the general form, and Change replaces them.
	[Fact]
	public void PointsOfAnUnnamedDayTypeAreChanged()
	{
		var io = new CMeterIO();
		// Function 3 names day type 3, which default.pro does not configure.
		io.addYearlySwitchpoint(1, 0, 5, 3);
		io.addNonRepeatingSwitchPoint(1, 5, 27, 3);
		string file = Path.Combine(dir.Dir, "daytype3.pro");
		// Builds a profile from default.pro's lines up to the interval block, followed by the
		// image, one byte per line, between the begin and end markers.
		File.WriteAllLines(file, File.ReadAllLines("default.pro").TakeWhile(l => l != "intervals data begin:")
			.Concat(new[] { "intervals data begin:" }).Concat(io.GetIntervalsArray().Select(b => b.ToString())).Concat(new[] { "intervals data end:" }));
		Press("button1", Dialogs.FileDialog(file));
		// The day type column shows Msg(12) followed by a space and no name.
		Assert.Equal(Msg(12) + " ", Rows("MyInfoTable2")[0][Msg(7)]);

		Page(1);
		PickRow("dataGrid2", 0);
		Set("comboBoxYSPMonth", "June");
		Check("radioButtonD1");
		Press("button11");
		Assert.Equal(new byte[] { 1, 6, 1 }, new[] { Mio.getYearlySPCount(), Mio.getYearlySwitchpoint(0).spMonth, Mio.getYearlySwitchpoint(0).spFunction });

		Page(2);
		PickRow("dataGrid3", 0);
		Set("comboBoxNRSPDayNumber", "2");
		Check("radioButtonD11");
		Press("buttonChangeNRSP");
		Assert.Empty(messages);
		Assert.Equal(new byte[] { 1, 2, 1 }, new[] { Mio.getNonRepeatingSPCount(), Mio.getNonRepeatingSwitchPoint(0).spDay, Mio.getNonRepeatingSwitchPoint(0).spFunction });
	}

	// Files that lack a marker: Save... over a file without the interval block, Open... of a block
	// without its end line, and Save... to a new file while the current one lacks "???".
	[Fact]
	public void ProfileFilesWithoutTheirMarkersAreSavedAndOpened()
	{
		AddDaily("7", "30", 0, 0, "2");
		string[] header = File.ReadAllLines("default.pro").TakeWhile(l => l != "intervals data begin:").ToArray();
		string file = Path.Combine(dir.Dir, "header.pro");
		File.WriteAllLines(file, header);
		// Saving over the header-only file, with the overwrite question answered, appends the
		// interval block and its end marker.
		Press("Savebutton2", Replace(file));
		Assert.Equal("intervals data end:", File.ReadAllLines(file).Last());

		File.WriteAllLines(file, File.ReadAllLines(file).Where(l => l != "intervals data end:"));
		AddDaily("9", "00", 0, 0, "1");
		// Opening a block without its end line still loads its single 7:30 point, replacing the
		// unsaved 9:00 one.
		Press("button1", Dialogs.FileDialog(file));
		Assert.Equal(1, Mio.getDailySPCount());

		// The current file loses its "???" line; saving to another file still writes a complete
		// block and shows no message.
		File.WriteAllLines(file, header.Where(l => l != "???"));
		string other = Path.Combine(dir.Dir, "other.pro");
		Press("Savebutton2", Dialogs.FileDialog(other));
		Assert.Equal("intervals data end:", File.ReadAllLines(other).Last());
		Assert.Empty(messages);
	}
}
