/*
 * Saves the texts of one form's named controls through CLanguage, loads them into a second form
 * with the same layout, and reads string resources, each inside a temporary ProgramDir. MakeForm
 * builds the same tree every time: menus, a context menu, nested and unnamed controls, combo items
 * and status panels, with a prefix on every text. Texts flattens that tree into one list, so
 * comparing the two lists shows which texts the load replaced and which stayed as built.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Language;
using Xunit;

public class LanguageTests
{
	// The constructor loads the resources file; with it absent a message box would block.
	static void WriteResources()
	{
		Directory.CreateDirectory("Language");
		File.WriteAllText("Language/english.resources.lng.xml",
			"<?xml version=\"1.0\"?><Language><StringRecources>" +
			"<NoMeter LanguageText=\"No meter found\" /><Saved LanguageText=\"Profile saved\" />" +
			"</StringRecources></Language>");
	}

	/// <summary>
	/// Every text carries the prefix t, so after a load each entry shows by its prefix whether it
	/// came from the saved file or stayed as MakeForm built it.
	/// </summary>
	static Form MakeForm(string t)
	{
		var form = new Form { Name = "TestForm", Text = t + "caption" };
		var file = new MenuItem(t + "file");
		file.MenuItems.Add(t + "open");
		file.MenuItems.Add(t + "exit");
		form.Menu = new MainMenu(new[] { file, new MenuItem(t + "help") });

		var text = new TextBox { Name = "textBox1", Text = t + "text", ContextMenu = new ContextMenu() };
		text.ContextMenu.MenuItems.Add(t + "copy");
		var group = new GroupBox { Name = "groupBox1", Text = t + "group" };
		group.Controls.Add(new Label { Name = "label1", Text = t + "label" });
		var combo = new ComboBox { Name = "comboBox1" };
		combo.Items.AddRange(new object[] { t + "message0", t + "message1" });
		var bar = new StatusBar { Name = "statusBar1", ShowPanels = true };
		bar.Panels.Add(t + "panel0");
		bar.Panels.Add(t + "panel1");
		var unnamed = new Panel();
		unnamed.Controls.Add(new Label { Name = "label2", Text = t + "hidden" });
		form.Controls.AddRange(new Control[] { text, group, combo, bar, unnamed });
		return form;
	}

	/// <summary>
	/// Walks the form in the order MakeForm adds controls; the unnamed panel comes last among them,
	/// so its label2 ends up as the list's final entry.
	/// </summary>
	static List<string> Texts(Form form)
	{
		var texts = new List<string> { form.Text };
		AddMenu(texts, form.Menu);
		foreach (Control c in form.Controls)
		{
			texts.Add(c.Name + "=" + c.Text);
			if (c.ContextMenu != null) AddMenu(texts, c.ContextMenu);
			foreach (Control inner in c.Controls) texts.Add(inner.Name + "=" + inner.Text);
			if (c is ComboBox) foreach (object item in ((ComboBox)c).Items) texts.Add(item.ToString());
			if (c is StatusBar) foreach (StatusBarPanel p in ((StatusBar)c).Panels) texts.Add(p.Text);
		}
		return texts;
	}

	static void AddMenu(List<string> texts, Menu menu)
	{
		foreach (MenuItem i in menu.MenuItems)
		{
			texts.Add(i.Text);
			AddMenu(texts, i);
		}
	}

	[Fact]
	public void SavedTextsLoadIntoAnotherForm()
	{
		using (new ProgramDir())
		{
			WriteResources();
			var saved = MakeForm("en ");
			// The saved file is named from the language and the form's Name, here
			// english.TestForm.lng.xml.
			Assert.True(new CLanguage(Languages.English).Save(Languages.English, saved));
			Assert.True(File.Exists("Language/english.TestForm.lng.xml"));

			var changed = MakeForm("xx ");
			// A second CLanguage loads the file saved for TestForm into a form whose texts all
			// start with "xx ".
			Assert.True(new CLanguage(Languages.English).Load(changed));
			var expected = Texts(saved);
			// A control without a Name is neither saved nor loaded, nor is anything inside it.
			expected[expected.Count - 1] = "label2=xx hidden";
			Assert.Equal(expected, Texts(changed));
		}
	}

	[Fact]
	public void StringResourcesComeFromTheResourcesFile()
	{
		using (new ProgramDir())
		{
			WriteResources();
			var lang = new CLanguage(Languages.English);
			Assert.Equal("Profile saved", lang.GetStringResource("Saved"));
			Assert.Equal("No meter found", lang.GetStringResource("NoMeter"));
			// A key that is absent from the resources file yields an empty string, not an
			// exception.
			Assert.Equal("", lang.GetStringResource("Missing"));
		}
	}
}
