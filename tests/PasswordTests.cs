/*
 * Changes the meter password through PSettingsForm, which Meter's second item opens, then checks
 * the result by asking the main window's ActiveX meter control to accept a password at address
 * 254. The Dialogs handler fills in and submits the form itself, and the message boxes that follow
 * are recorded in Seen.
 */
using System;
using System.Windows.Forms;
using WindowsApplication2;
using Xunit;

public class PasswordTests
{
	// Fills PSettingsForm's old, new and confirmation fields and presses OK.
	static void Try(Form f, string old, string pw, string confirm)
	{
		Dialogs.Get(f, "textBox1").Text = old;
		Dialogs.Get(f, "textBox2").Text = pw;
		Dialogs.Get(f, "textBox3").Text = confirm;
		Dialogs.Click(f, "button1");
	}

	static short Give(MainForm main, string pw)
	{
		// givePassword takes both arguments by reference, so both need variables; a return of 0
		// means the password was accepted.
		object address = 254;
		return Fields.Get<AxTariffComDevice.AxTariffCom>(main, "axTariffCom1").givePassword(ref pw, ref address);
	}

	[Fact]
	public void ChangePassword_OldRefusedNewAccepted()
	{
		using (new ProgramDir())
		using (var dialogs = new Dialogs(f =>
		{
			if (!(f is PSettingsForm)) return false;
			Try(f, "00000000", "secret", "secret");
			// Returning true stops Dialogs from pressing button1 a second time.
			return true;
		}))
		{
			var main = new MainForm();
			main.Show();

			main.Menu.MenuItems[1].MenuItems[1].PerformClick();

			Assert.Equal(new[] { "Password of then meter is changed" }, dialogs.Seen);
			Assert.NotEqual(0, Give(main, "00000000"));
			// The new password is accepted as eight characters, padded with spaces.
			Assert.Equal(0, Give(main, "secret  "));
		}
	}

	[Fact]
	public void ChangePassword_WrongOldDifferentConfirmationAndEmptyFieldAreRefused()
	{
		using (new ProgramDir())
		using (var dialogs = new Dialogs(f =>
		{
			if (!(f is PSettingsForm)) return false;
			Try(f, "11111111", "secret", "secret");
			Try(f, "00000000", "secret", "secreT");
			Try(f, "00000000", "", "secret");
			// After each refusal the form stays open, so all three attempts run in the same dialog
			// before Cancel.
			Assert.True(f.Visible);
			Dialogs.Click(f, "button2");
			return true;
		}))
		{
			var main = new MainForm();
			main.Show();

			main.Menu.MenuItems[1].MenuItems[1].PerformClick();

			Assert.Equal(new[] { "Wrong password", "Confirmation of new password is failed", "You must fill out all fields !" }, dialogs.Seen);
			Assert.Equal(0, Give(main, "00000000"));
		}
	}
}
