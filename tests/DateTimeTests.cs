/*
 * Checks the Date/Time form opened from the main window's Meter menu: setting a date and time and
 * reading it back, and the message that reading and setting give when communication cannot start.
 * Each test works in its own ProgramDir and records message boxes through Dialogs, and controls
 * are reached by name through Dialogs.Get.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using WindowsApplication2;
using Xunit;

public class DateTimeTests
{
	// Opens Meter -> Date/Time as the main window does.
	static DateTimeForm Open(MainForm main)
	{
		// The first entry of the second top-level menu opens the form, and Single expects exactly
		// one to be open.
		main.Menu.MenuItems[1].MenuItems[0].PerformClick();
		return Application.OpenForms.OfType<DateTimeForm>().Single();
	}

	[Fact]
	public void SetDateAndTime_ReadBackShowsIt()
	{
		using (new ProgramDir())
		using (var dialogs = new Dialogs())
		{
			// The meter's reading is day first in any culture.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			var main = new MainForm();
			main.Show();
			DateTimeForm form = Open(main);
			Assert.False(main.Menu.MenuItems[1].MenuItems[0].Enabled);

			((RadioButton)Dialogs.Get(form, "radioButton5")).Checked = true;
			((MonthCalendar)Dialogs.Get(form, "monthCalendar1")).SetDate(new DateTime(2024, 3, 5));
			((DateTimePicker)Dialogs.Get(form, "dateTimePicker1")).Value = new DateTime(2024, 3, 5, 9, 5, 7);
			// With radioButton5 checked, one click sets the meter clock from the calendar date and
			// the picker time and then reads it back, which gives the two messages.
			form.button1.PerformClick();

			Assert.Equal(new[] { "Set date operation successeful!!!", "Reading date/time from meter successefull !!!" }, dialogs.Seen);
			Assert.StartsWith("05/03/24 09:05:", Dialogs.Get(form, "textBox1").Text);
			DateTime shown = ((DateTimePicker)Dialogs.Get(form, "dateTimePicker1")).Value;
			// The read-back time may run a few seconds past the moment that was set, so the picker
			// is checked within a ten-second window.
			Assert.InRange(shown, new DateTime(2024, 3, 5, 9, 5, 7), new DateTime(2024, 3, 5, 9, 5, 17));

			form.Close();
			Assert.True(main.Menu.MenuItems[1].MenuItems[0].Enabled);
		}
	}

	[Fact]
	public void NoPort_GetAndSetReportPortNotOpened()
	{
		using (var dir = new ProgramDir())
		using (var dialogs = new Dialogs())
		{
			// The fifth setting is emptied before MainForm is built, so the form starts with it
			// already blank.
			dir.SetSetting(5, "");
			var main = new MainForm();
			main.Show();
			DateTimeForm form = Open(main);

			// Neither a read, with radioButton5 unchecked, nor a set gets past the port message,
			// and textBox1 stays empty.
			form.button1.PerformClick();
			((RadioButton)Dialogs.Get(form, "radioButton5")).Checked = true;
			((MonthCalendar)Dialogs.Get(form, "monthCalendar1")).SetDate(new DateTime(2024, 3, 5));
			form.button1.PerformClick();

			Assert.Equal(new[] { "Init communication failed.(Port could not be opened ?)", "Init communication failed.(Port could not be opened ?)" }, dialogs.Seen);
			Assert.Equal("", Dialogs.Get(form, "textBox1").Text);
		}
	}
}
