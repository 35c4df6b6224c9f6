/*
 * Starts the program through its entry point and drives the main window's Port menu and toolbar.
 * In the start test, a timer on the UI thread waits for MainForm to become visible, copies its
 * menu, toolbar and status texts, then closes it. Closing ends the message loop, so Invoke returns
 * and the captured texts can be checked.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindowsApplication2;
using Xunit;

public class ProgramTests
{
	[Fact]
	public void Start_OpensMainWindowWithMenuToolbarAndPortFromSettings()
	{
		using (var dir = new ProgramDir())
		{
			// The port written here must appear in the first status panel once the window starts.
			dir.SetSetting(5, "COM3");
			string menu = null, toolbar = null, panel = null;
			var timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				MainForm main = Application.OpenForms.OfType<MainForm>().FirstOrDefault();
				if (main == null || !main.Visible) return;
				timer.Stop();
				menu = string.Join(",", main.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
				toolbar = string.Join(",", main.Controls.OfType<ToolBar>().Single().Buttons.Cast<ToolBarButton>().Select(b => b.Text));
				panel = main.Controls.OfType<StatusBar>().Single().Panels[0].Text;
				main.Close();
			};
			timer.Start();

			typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);

			Assert.Equal("File,Meter,Port", menu);
			Assert.StartsWith("Date/Time,Password,Log file", toolbar);
			Assert.Equal("COM3", panel);
		}
	}

	[Fact]
	public void PortMenu_WritesSettingsAndShowsPort()
	{
		using (new ProgramDir())
		{
			var main = new MainForm();
			main.Show();
			MenuItem port = main.Menu.MenuItems[2];

			// Port's second item selects COM2, which is written to settings.txt, shown in the
			// status bar and handed to the meter control.
			port.MenuItems[1].PerformClick();

			Assert.Equal("COM2", File.ReadAllLines("settings.txt")[5]);
			Assert.Equal("COM2", main.Controls.OfType<StatusBar>().Single().Panels[0].Text);
			Assert.Equal("COM2", Fields.Get<AxTariffComDevice.AxTariffCom>(main, "axTariffCom1").CommPort);
			Assert.Equal("ENGLISH", File.ReadAllLines("settings.txt")[1]);
		}
	}

	[Fact]
	public void ToolbarButtons_OpenTheirMenuItemsWindowsOnce()
	{
		using (new ProgramDir())
		{
			bool password = false;
			using (new Dialogs(f => { password = f is PSettingsForm; f.Close(); return true; }))
			{
				var main = new MainForm();
				main.Show();
				ToolBar bar = main.Controls.OfType<ToolBar>().Single();
				MethodInfo click = typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance);

				// Buttons 2 and 0 are clicked twice, yet each window must open only once; the
				// handler closes the modal password window that button 1 opens.
				foreach (int i in new[] { 0, 1, 2, 2, 0 })
					click.Invoke(bar, new object[] { new ToolBarButtonClickEventArgs(bar.Buttons[i]) });

				Assert.Single(Application.OpenForms.OfType<DateTimeForm>());
				Assert.True(password);
				Assert.Single(Application.OpenForms.OfType<LogFileForm>());
			}
		}
	}
}
