/*
 * Builds two small trees in a new temporary folder for each test instance and deletes it on
 * Dispose. The engine tests call SameFiles directly and check the report order and the counts. The
 * window tests drive AppForm through its named controls, clicking Search and closing forms on the
 * same thread, and then restore the thread culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LR.App;
using Shell.NET.Core.Engines;
using Shell.NET.SameDirsW;
using Shell.NET.SameFilesW;
using Xunit;

/// <summary>
/// Makes two small trees in a temp folder: same, CRLF/LF, different, only-in-one-tree on either
/// side, a subfolder, and files that the patterns leave out.
/// </summary>
public abstract class TreeTests : IDisposable
{
	protected readonly string m_root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
	protected readonly string m_dir1;
	protected readonly string m_dir2;

	protected TreeTests()
	{
		// These are name and text pairs. With include *.txt;*.dat and excludes old* and ?.txt, the
		// sorted union of both trees leaves six files: crlf, diff, only1, same, sub/Deep.DAT and
		// sub/only2.
		m_dir1 = Write("1", "same.txt", "abc\n", "crlf.txt", "a\r\nb\r\n", "diff.txt", "1", "only1.txt", "x",
			"sub/Deep.DAT", "s", "skip.log", "q", "old1.txt", "o", "x.txt", "x");
		m_dir2 = Write("2", "same.txt", "abc\n", "crlf.txt", "a\nb\n", "diff.txt", "2", "sub/only2.txt", "y",
			"sub/Deep.DAT", "s", "skip.log", "r", "old1.txt", "p", "x.txt", "y");
	}

	private string Write(string dir, params string[] nameAndText)
	{
		dir = Path.Combine(m_root, dir);
		for (int i = 0; i < nameAndText.Length; i += 2)
		{
			var file = Path.Combine(dir, nameAndText[i]);
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllText(file, nameAndText[i + 1]);
		}
		return dir;
	}

	public virtual void Dispose()
	{
		Directory.Delete(m_root, true);
	}
}

public class EngineTests : TreeTests
{
	[Fact]
	public void ComparesTreesInTextAndBinaryModes()
	{
		foreach (var binary in new[] { false, true })
		{
			var engine = new SameFilesEngine(binary, true, true);
			// The engine trims the space, and ?.txt matches x.txt but not the longer names.
			engine.Excludes.Add("old*; ?.txt");
			var reported = new List<string>();
			engine.FileReported += (file, same) => reported.Add(file.Replace('\\', '/') + (same ? " same" : " diff"));
			engine.SameFiles(m_dir1, m_dir2, "*.txt;*.dat");
			Assert.Equal(new[] { "crlf.txt " + (binary ? "diff" : "same"), "diff.txt diff", "only1.txt diff",
				"same.txt same", "sub/Deep.DAT same", "sub/only2.txt diff" }, reported);
			// In text mode crlf.txt reads as equal lines, but its bytes differ, so the
			// same/different split is 3/3 in text mode and 2/4 in binary mode.
			Assert.Equal(new[] { 6, binary ? 2 : 3, binary ? 4 : 3 },
				new[] { engine.FilesCompared, engine.SameFilesCount, engine.DiffFilesCount });
		}
	}

	[Fact]
	public void StopEndsTheRunAfterTheFileInHand()
	{
		var engine = new SameFilesEngine(false, true, true);
		// Stop is raised before the first comparison, yet that file is still compared and counted
		// before the loop breaks.
		engine.CurrentFile += file => engine.Stop();
		engine.SameFiles(m_dir1, m_dir2, "");
		Assert.Equal(1, engine.FilesCompared);
	}

	[Fact]
	public void MissingDirectoryThrowsNamingIt()
	{
		var missing = Path.Combine(m_root, "missing");
		var e = Assert.ThrowsAny<IOException>(() => new SameFilesEngine(false, true, true).SameFiles(m_dir1, missing, ""));
		Assert.Contains(missing, e.Message);
	}
}

public class AppFormTests : TreeTests
{
	private readonly CultureInfo m_culture = Thread.CurrentThread.CurrentCulture;

	private static Control Find(Control form, string name)
	{
		return form.Controls.Find(name, true).Single();
	}

	[Fact]
	public void StartOpensTheMainWindow()
	{
		// Where ApplicationData follows XDG_CONFIG_HOME, the settings file lands in the temporary
		// tree.
		Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_root);
		string title = null, tabs = null;
		EventHandler idle = (sender, e) =>
		{
			// ToList copies OpenForms because closing forms changes that collection while it is
			// enumerated; the title and tabs are read before AppForm closes.
			foreach (var form in Application.OpenForms.Cast<Form>().ToList())
			{
				if (form is AppForm)
				{
					title = form.Text;
					tabs = string.Join(",", ((TabControl)Find(form, "m_tabHeader")).TabPages.Cast<TabPage>().Select(p => p.Text));
				}
				form.Close();
			}
		};
		Application.Idle += idle;
		typeof(App).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
		Application.Idle -= idle;
		Assert.Equal(0, Environment.ExitCode);
		Assert.Equal("Shell.NET - SameDirs", title);
		Assert.Equal("Main,Options", tabs);
	}

	[Fact]
	public void SearchListsReportedFilesAndShowsStats()
	{
		var form = new AppForm(new AppConfig(Path.Combine(m_root, "cfg")), null);
		form.Show();
		Find(form, "m_txtInclude").Text = "*.txt;*.dat";
		Find(form, "m_txtExclude").Text = "old*;?.txt";
		Find(form, "m_dir1").Text = m_dir1;
		Find(form, "m_dir2").Text = m_dir2;
		((CheckBox)Find(form, "m_optBinary")).Checked = true;
		var cultures = (ComboBox)Find(form, "m_selnCulture").Controls[0];
		// A de-DE culture makes the stats format the time with a comma decimal separator, as the
		// regex below expects.
		cultures.SelectedItem = cultures.Items.Cast<CultureInfo>().Single(c => c.Name == "de-DE");
		((Button)Find(form, "m_btnSearch")).PerformClick();
		Assert.Equal(new[] { "crlf.txt", "diff.txt", "only1.txt", Path.Combine("sub", "only2.txt") }.Select(f => f + " - different"),
			((ListView)Find(form, "m_listResults")).Items.Cast<ListViewItem>().Select(i => i.Text));
		var stats = Application.OpenForms.OfType<StatsForm>().Single();
		Assert.Matches(@"^Files compared: 6\nSame files: 2\nDifferent files: 4\nTime taken: \d+,\d{3} s$", stats.Controls[0].Text);
		stats.Close();
		form.Close();
	}

	[Fact]
	public void FieldsAndOptionsAreRememberedOnTheNextStart()
	{
		var file = Path.Combine(m_root, "cfg");
		var fields = new[] { "m_dir1", "m_dir2", "m_txtInclude", "m_txtExclude" };
		var options = new[] { "m_optBinary", "m_optReportDiff", "m_optReportSame" };
		var form = new AppForm(new AppConfig(file), null);
		form.Show();
		foreach (var name in fields)
			Find(form, name).Text = name;
		foreach (var name in options)
			((CheckBox)Find(form, name)).Checked ^= true;
		form.Close();
		// The second form reads the file written when the first form closed.
		form = new AppForm(new AppConfig(file), null);
		form.Show();
		Assert.Equal(fields, fields.Select(name => Find(form, name).Text));
		Assert.Equal(new[] { true, false, true }, options.Select(name => ((CheckBox)Find(form, name)).Checked));
		form.Close();
	}

	public override void Dispose()
	{
		// Restores the culture that the search test may have switched to de-DE.
		Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = m_culture;
		base.Dispose();
	}
}
