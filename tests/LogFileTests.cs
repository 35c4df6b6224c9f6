/*
 * Drives the main window's log window. A date/time read from the meter adds an entry, and clearing
 * the log leaves a single "Activated Logging" entry stamped at the moment of clearing. Toggling
 * logging off and on decides which later reads are logged. Rows are read from LogFileForm's
 * MyInfoTable, where column 2 holds the time and column 3 the message.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WindowsApplication2;
using Xunit;

public class LogFileTests
{
	// Opens Meter -> Log file as the main window does.
	static LogFileForm OpenLog(MainForm main)
	{
		main.Menu.MenuItems[1].MenuItems[2].PerformClick();
		return Application.OpenForms.OfType<LogFileForm>().Single();
	}

	static string[] Messages(LogFileForm log)
	{
		return log.MyInfoTable.Rows.Cast<DataRow>().Select(r => (string)r[3]).ToArray();
	}

	// A user's click on "Activate Logging": the box toggles, then Click is raised.
	static void ClickActivateLogging(LogFileForm log)
	{
		typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(Dialogs.Get(log, "checkBox1"), new object[] { EventArgs.Empty });
	}

	[Fact]
	public void LogWindow_ListsEntriesClearsAndStopsAndResumesLogging()
	{
		using (new ProgramDir())
		using (new Dialogs())
		{
			var main = new MainForm();
			main.Show();
			// Meter's first item opens DateTimeForm; its button1 reads the meter's date and time,
			// which logs the first entry.
			main.Menu.MenuItems[1].MenuItems[0].PerformClick();
			DateTimeForm clock = Application.OpenForms.OfType<DateTimeForm>().Single();
			clock.button1.PerformClick();

			LogFileForm log = OpenLog(main);
			Assert.Equal(new[] { "Reading date/time from meter" }, Messages(log));
			// While the log window is open, its menu item stays disabled.
			Assert.False(main.Menu.MenuItems[1].MenuItems[2].Enabled);

			// The entry is stamped when the log is cleared, not when the window opened.
			Thread.Sleep(1500);
			// The window opened at least 1.5 seconds earlier, so an entry stamped when it opened
			// would fall before this lower bound.
			DateTime cleared = DateTime.Now.AddSeconds(-1);
			Dialogs.Click(log, "button1");
			Assert.Equal(new[] { "Activated Logging" }, Messages(log));
			Assert.InRange(DateTime.Parse((string)log.MyInfoTable.Rows[0][2]), cleared, DateTime.Now);

			ClickActivateLogging(log);
			clock.button1.PerformClick();
			// The read between the two clicks happens with logging off, so it is absent from the
			// final list.
			ClickActivateLogging(log);
			clock.button1.PerformClick();
			log.Close();
			log = OpenLog(main);

			Assert.Equal(new[] { "Activated Logging", "Deactivated Logging", "Activated Logging", "Reading date/time from meter" }, Messages(log));
		}
	}
}
