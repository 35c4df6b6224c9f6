using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

// Test helpers: the program's working directory, and answering its modal dialogs.

// A temporary working directory holding copies of the program's data files (settings.txt,
// Language/, etc/ and the rest that the build copies beside the tests), with the culture the
// README starts the program in (en-GB). Dispose restores both and deletes the directory.
public sealed class ProgramDir : IDisposable
{
	public readonly string Dir = Path.Combine(Path.GetTempPath(), "tariffmeter-" + Guid.NewGuid().ToString("N"));
	readonly string oldDir = Environment.CurrentDirectory;
	readonly CultureInfo oldCulture = Thread.CurrentThread.CurrentCulture;

	public ProgramDir()
	{
		string src = AppDomain.CurrentDomain.BaseDirectory;
		string[] binaries = { ".dll", ".exe", ".pdb", ".config", ".json" };
		Directory.CreateDirectory(Dir);
		foreach (string f in Directory.GetFiles(src))
			if (!binaries.Contains(Path.GetExtension(f)))
				File.Copy(f, Path.Combine(Dir, Path.GetFileName(f)));
		foreach (string d in new[] { "Language", "etc" })
		{
			Directory.CreateDirectory(Path.Combine(Dir, d));
			foreach (string f in Directory.GetFiles(Path.Combine(src, d)))
				File.Copy(f, Path.Combine(Dir, d, Path.GetFileName(f)));
		}
		Environment.CurrentDirectory = Dir;
		Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
	}

	// Replaces line n of settings.txt (5 is the COM port).
	public void SetSetting(int n, string value)
	{
		string[] lines = File.ReadAllLines("settings.txt");
		lines[n] = value;
		File.WriteAllLines("settings.txt", lines);
	}

	public void Dispose()
	{
		foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
			f.Close();
		Environment.CurrentDirectory = oldDir;
		Thread.CurrentThread.CurrentCulture = oldCulture;
		try { Directory.Delete(Dir, true); } catch (IOException) { }
	}
}

// A field of the program's, public or not.
public static class Fields
{
	public static T Get<T>(object o, string name)
	{
		return (T)o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
	}
}

// Answers each modal dialog as it opens, from a timer on the test's thread: the handler given
// may deal with a form itself (returning true); otherwise a message box is closed and another
// dialog (InformationForm, PForm) has its label2 recorded and its button1 (OK) pressed.
// Seen holds the texts in the order the dialogs showed them.
public sealed class Dialogs : IDisposable
{
	public readonly List<string> Seen = new List<string>();
	readonly Func<Form, bool> handle;
	readonly List<Form> answered = new List<Form>();
	readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

	static readonly List<Exception> errors = new List<Exception>();

	static Dialogs()
	{
		// A fault in an event handler is kept for Dispose to throw, instead of opening an
		// error dialog that blocks the test.
		Application.ThreadException += (s, e) => errors.Add(e.Exception);
	}

	public Dialogs(Func<Form, bool> handle = null)
	{
		this.handle = handle;
		timer.Interval = 50;
		timer.Tick += delegate
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
			{
				if (!f.Visible || !f.Modal || answered.Contains(f)) continue;
				answered.Add(f);
				f.BeginInvoke((MethodInvoker)delegate { Answer(f); });
			}
		};
		timer.Start();
	}

	void Answer(Form f)
	{
		try
		{
			AnswerOrHandle(f);
		}
		catch (Exception e)
		{
			errors.Add(e);
			f.Close();
		}
	}

	void AnswerOrHandle(Form f)
	{
		if (handle != null && handle(f)) return;
		FieldInfo message = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
		if (message != null)
		{
			Seen.Add((string)message.GetValue(f));
			f.Close();
			return;
		}
		Seen.Add(Get(f, "label2").Text);
		Click(f, "button1");
	}

	public static Control Get(Control f, string name)
	{
		return f.Controls.Find(name, true).Single();
	}

	public static void Click(Control f, string name)
	{
		((Button)Get(f, name)).PerformClick();
	}

	// Answers a file dialog: the path typed into its "File name:" box, then Save or Open.
	public static Func<Form, bool> FileDialog(string path)
	{
		// The file dialog opens on the Desktop folder and complains when there is none.
		Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
		return d =>
		{
			if (d.GetType().Name != "DialogForm") return false;
			Func<Func<Control, bool>, Control> find = which => d.Controls.Cast<Control>().First(which);
			Control label = find(c => c.Text == "File name:");
			find(c => c.GetType() == typeof(ComboBox) && Math.Abs(c.Top - label.Top) < 10).Text = path;
			((Button)find(c => c.Text == "Save" || c.Text == "Open")).PerformClick();
			return true;
		};
	}

	public void Dispose()
	{
		timer.Stop();
		timer.Dispose();
		if (errors.Count > 0)
		{
			Exception e = errors[0];
			errors.Clear();
			throw new InvalidOperationException("fault while a dialog was open", e);
		}
	}
}
