/*
 * Drives ConfigurationForm through the main window's menu and toolbar and checks what it shows,
 * what OK hands to MainForm's ConfigurationArray and CMeterIO, what Save and Open write and read,
 * and which message each refusal shows. xUnit builds a new instance per test, so each test gets
 * its own ProgramDir and MainForm from the fields, and Dispose releases both. Controls, menu items
 * and fields are reached by name through Fields.Get, so renaming one breaks the tests only at run
 * time. Message boxes are caught by Dialogs, and expected texts are read from comboBox6's items by
 * index, so a test checks which entry is shown rather than its wording.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MeterIO;
using WindowsApplication2;
using Xunit;

// ConfigurationForm opened as the main window opens it (Meter -> Configuration), in the program's
// working directory with the shipped settings.txt, tagnames.xxx and default.pro.
public class ConfigurationFormTests : IDisposable
{
	readonly ProgramDir env = new ProgramDir();
	readonly MainForm main = new MainForm();
	ConfigurationForm form;

	public void Dispose()
	{
		env.Dispose();
		main.Dispose();
	}

	static T Get<T>(object o, string name) => Fields.Get<T>(o, name);
	ComboBox Cb(string name) => Get<ComboBox>(form, name);
	Control C(string name) => Get<Control>(form, name);
	void Click(string button) => Get<Button>(form, button).PerformClick();
	/// <summary>
	/// The form keeps its message texts as the items of comboBox6; Msg(i) reads entry i, so the
	/// tests follow the wording the form itself uses.
	/// </summary>
	string Msg(int i) => Cb("comboBox6").Items[i].ToString();

	void Open()
	{
		Get<MenuItem>(main, "menuItem13").PerformClick();
		// Last() takes the most recently opened ConfigurationForm when a test opens the form more
		// than once.
		form = Application.OpenForms.OfType<ConfigurationForm>().Last();
	}

	// Runs act, answering the dialogs it opens; gives the texts of the message boxes shown.
	static List<string> Answered(Action act, Func<Form, bool> handle = null)
	{
		using (Dialogs d = new Dialogs(handle))
		{
			act();
			// Seen is read before the Dialogs is disposed, so it holds every message box that act
			// raised.
			return d.Seen;
		}
	}

	[Fact]
	public void Open_ShowsDefaultPro_WithOnlyTheUsedRows()
	{
		MenuItem item = Get<MenuItem>(main, "menuItem13");
		Open();
		// Opening disables the menu item, and closing the form re-enables it, as the assertion
		// after Close checks.
		Assert.False(item.Enabled);
		// These are the values in the shipped default.pro: two tariffs, two seasons and two day
		// types, and only the rows up to those counts are visible.
		Assert.Equal(new[] { "2", "1", "1", "OFF", "Not Used", "2", "2" },
			new[] { "comboBox1", "comboBox4", "comboBox2", "comboBox3", "comboBox5", "comboBoxSeasonNumber", "comboBoxDayNumber" }.Select(n => Cb(n).Text));
		Assert.Equal(new[] { "Summer", "Winter", "Workday", "Weekend" },
			new[] { "textBox1", "textBox2", "textBox8", "textBox7" }.Select(n => C(n).Text));
		string[] week = { "Workday", "Workday", "Workday", "Workday", "Workday", "Weekend", "Weekend" };
		foreach (string season in new[] { "1", "2" })
			Assert.Equal(week, new[] { "Mon", "Tue", "Wed", "Thu", "Fri", "Sat", "San" }.Select(d => Cb("comboBox" + d + season).Text));
		Assert.True(Cb("comboBoxMon2").Visible && C("textBox2").Visible && Cb("comboBox3").Visible);
		Assert.False(Cb("comboBoxMon3").Visible || C("textBox3").Visible || Cb("comboBox5").Visible);
		form.Close();
		Assert.True(item.Enabled);

		// The toolbar button opens it too.
		ToolBar bar = main.Controls.OfType<ToolBar>().Single();
		// ToolBar raises ButtonClick from its protected OnButtonClick, so it is called by
		// reflection with the fourth button (index 3) to click it as a user would.
		typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(bar, new object[] { new ToolBarButtonClickEventArgs(bar.Buttons[3]) });
		// Single shows that the first form really closed and only the one opened from the toolbar
		// is open.
		Assert.Single(Application.OpenForms.OfType<ConfigurationForm>());
		Assert.False(item.Enabled);
	}

	[Fact]
	public void Ok_HandsTheNewSettingsToTheMainWindow()
	{
		Open();
		Cb("comboBoxMon1").Text = "Weekend";
		Cb("comboBox4").Text = "2";
		Cb("comboBox3").Text = "ON";
		// Going by the assertions below, clicking radioButton1 is what turns the Winter/Summer
		// state ON.
		Get<RadioButton>(form, "radioButton1").PerformClick();
		Cb("comboBoxSumHour").Text = "05";
		Cb("comboBoxWinHour").Text = "04";
		Cb("comboBoxSummerTime").Text = Cb("comboBoxNormalTime").Text = "Last";
		Cb("comboBoxSummerMonth").Text = "March";
		Cb("comboBoxWinterMonth").Text = "October";

		// The rows of seasons 3 and 4 are hidden and empty: they do not stop OK.
		Assert.Empty(Answered(() => Click("buttonOK")));
		Assert.False(form.Visible);

		// ConfigurationArray alternates labels and values, so a setting is the element just after
		// its label.
		string[] ca = Get<string[]>(main, "ConfigurationArray");
		Func<string, string> value = label => ca[Array.IndexOf(ca, label) + 1];
		Assert.Equal(new[] { "Weekend", "Workday", "2", "ON", "ON", "05", "04" },
			new[] { "Default Monday1 state:", "Default Monday2 state:", "Default Tariff state:", "Default Relay1 state:", "Default Winter/Summer state:", "dstEnterHour:", "dstExitHour:" }.Select(value));
		CMeterIO mio = Get<CMeterIO>(main, "mio");
		// getDayType takes weekday then season, both zero-based, and returns the day type's index:
		// Monday of season 1 is now 1 (Weekend), Monday of season 2 is still 0 (Workday), and
		// Sunday of season 2 is 1.
		Assert.Equal(new byte[] { 1, 0, 0, 1 }, new[] { mio.getDayType(0, 0), mio.getDayType(0, 1), mio.getDayType(2, 0), mio.getDayType(6, 1) });
		Assert.Equal(new byte[] { 1, 1, 0 }, new byte[] { 0, 1, 2 }.Select(p => mio.getDefaultState(p)));
		Assert.Equal(5, mio.GetDayLingtSavingTimeEnterHour());
		Assert.Equal(4, mio.GetDayLingtSavingTimeExitHour());

		// Opened again, the form shows what it handed over.
		Open();
		Assert.Equal("Weekend", Cb("comboBoxMon1").Text);
		Assert.Equal("05", Cb("comboBoxSumHour").Text);
	}

	[Fact]
	public void Ok_RefusesAnIncompleteForm_WithItsMessage_AndStaysOpen()
	{
		// Each case spoils one field of a freshly opened default form; the number is the comboBox6
		// entry that OK must show for it.
		var cases = new (Action spoil, int message)[]
		{
			(() => Cb("comboBox1").SelectedIndex = -1, 23),   // no number of tariffs
			(() => Cb("comboBox4").Text = "3", 137),          // default tariff 3 of 2
			(() => Cb("comboBox2").Text = "2", 65),           // two relays, relay 2 not used
			(() => C("textBox2").Text = "", 40),              // season 2 without a name
			(() => Cb("comboBoxTue2").SelectedIndex = -1, 53) // an empty weekday box
		};
		foreach (var c in cases)
		{
			Open();
			c.spoil();
			Assert.Equal(new[] { Msg(c.message) }, Answered(() => Click("buttonOK")));
			// A refused OK leaves the form visible, whereas a successful one hides it.
			Assert.True(form.Visible);
			form.Close();
		}
		// No case got through to the main window, so ConfigurationArray's first element is still
		// null.
		Assert.Null(Get<string[]>(main, "ConfigurationArray")[0]);
	}

	[Fact]
	public void Save_WritesAProFileAndMakesItCurrent_Open_ReadsItBack()
	{
		Open();
		C("textBox1").Text = "High";
		Cb("comboBoxWed2").Text = "Weekend";
		string path = Path.Combine(env.Dir, "saved.pro");
		// Dialogs.FileDialog answers the save dialog with path.
		Answered(() => Click("button1"), Dialogs.FileDialog(path));

		string[] lines = File.ReadAllLines(path);
		int begin = Array.IndexOf(lines, "intervals data begin:");
		// Before the intervals block the file alternates label and value lines, and its
		// even-indexed labels must match tagnames.xxx, minus the dst entries, in the same order.
		Assert.Equal(File.ReadAllLines("tagnames.xxx").Where(l => !l.StartsWith("dst")), lines.Take(begin).Where((l, i) => i % 2 == 0));
		Assert.Equal("High", lines[Array.IndexOf(lines, "Season1 name:") + 1]);
		Assert.Equal("Weekend", lines[Array.IndexOf(lines, "Default Wednesday2 state:") + 1]);
		// One line follows the begin marker for each weekday, Monday first, so begin + 1 + 2 is
		// Wednesday.
		Assert.Equal("4", lines[begin + 1 + 2]);   // Wednesday: season 1 day type 0, season 2 day type 1
		Assert.Equal("intervals data end:", lines.Last());
		// Saving makes the file current, because its path replaces the fourth line of
		// settings.txt.
		Assert.Equal(path, File.ReadAllLines("settings.txt")[3]);

		C("textBox1").Text = "Other";
		Cb("comboBoxWed2").Text = "Workday";
		// Opening the saved file overwrites the edits made after saving.
		Answered(() => Click("button2"), Dialogs.FileDialog(path));
		Assert.Equal("High", C("textBox1").Text);
		Assert.Equal("Weekend", Cb("comboBoxWed2").Text);
	}

	[Fact]
	public void SeasonCountShowsTheRows_DayTypeNamesRenameTheWeekdayEntries()
	{
		Open();
		Cb("comboBoxSeasonNumber").Text = "3";
		Assert.True(Cb("comboBoxSat3").Visible && C("textBox3").Visible);
		// A season that has just been shown gets a default name, made of comboBox6 entry 6
		// followed by its number.
		Assert.Equal(Msg(6) + "3", C("textBox3").Text);
		Assert.False(Cb("comboBoxSat4").Visible);
		// Setting the count to the text of comboBox6 entry 36 hides every row after season 1.
		Cb("comboBoxSeasonNumber").Text = Msg(36);
		Assert.True(Cb("comboBoxSat1").Visible);
		Assert.False(Cb("comboBoxSat2").Visible || C("textBox2").Visible);

		C("textBox7").Text = "Holiday";
		// Renaming a day type renames its entry in every weekday box, including the season 4 rows,
		// which are now hidden.
		Assert.Equal(new object[] { "Workday", "Holiday" }, Cb("comboBoxMon1").Items.Cast<object>());
		Assert.Equal(new object[] { "Workday", "Holiday" }, Cb("comboBoxSan4").Items.Cast<object>());
	}

	// Types the text into a name box one key at a time.
	void Type(string box, string text)
	{
		// Setting the text one prefix at a time fires TextChanged once per length, as typing
		// would.
		for (int n = 1; n <= text.Length; n++)
			C(box).Text = text.Substring(0, n);
	}

	string[] Listed(string box) => Cb(box).Items.Cast<object>().Select(o => o.ToString()).ToArray();

	[Fact]
	public void New_DayTypeNamesTypedInOrder_AreListedInEveryWeekdayBox()
	{
		Get<MenuItem>(main, "menuItem2").PerformClick();
		Open();
		Cb("comboBoxDayNumber").Text = "2";
		Type("textBox8", "Workday");
		Type("textBox7", "Weekend");
		// Exactly two entries shows that the partial names from earlier keystrokes are not left in
		// the lists.
		Assert.Equal(new[] { "Workday", "Weekend" }, Listed("comboBoxMon1"));
		Assert.Equal(new[] { "Workday", "Weekend" }, Listed("comboBoxSan4"));
	}

	[Fact]
	public void New_ThenOpen_ShowsTheFile_AndA4DayTypeFileListsItsFourNames()
	{
		// New runs first, so what the form shows afterwards comes from the file opened with
		// button2.
		Get<MenuItem>(main, "menuItem2").PerformClick();
		Open();
		Answered(() => Click("button2"), Dialogs.FileDialog(Path.Combine(env.Dir, "default.pro")));
		Assert.Equal(new[] { "Workday", "Weekend" }, Listed("comboBoxMon1"));
		Assert.Equal(new[] { "Workday", "Weekend" }, new[] { "comboBoxMon1", "comboBoxSat2" }.Select(n => Cb(n).Text));

		string[] lines = File.ReadAllLines("default.pro");
		// Replaces the value line that follows a label and keeps the file's label/value layout.
		Action<string, string> set = (label, value) => lines[Array.IndexOf(lines, label) + 1] = value;
		set("DayType number:", "4");
		set("DayType3 name:", "Holiday");
		set("DayType4 name:", "Short");
		string four = Path.Combine(env.Dir, "four.pro");
		File.WriteAllLines(four, lines);
		Answered(() => Click("button2"), Dialogs.FileDialog(four));
		// A file that declares four day types fills each weekday box with all four names, in
		// order.
		Assert.Equal(new[] { "Workday", "Weekend", "Holiday", "Short" }, Listed("comboBoxTue3"));
	}

	[Fact]
	public void Open_WithoutTheConfigurationFile_SaysSo_AndLoadsNothing()
	{
		// With default.pro gone, the form still opens, but it shows comboBox6 entry 32 while
		// opening and leaves its boxes empty.
		File.Delete("default.pro");
		List<string> shown = Answered(Open);
		Assert.Equal(new[] { Msg(32) }, shown);
		Assert.Equal("", Cb("comboBox1").Text);
	}
}
