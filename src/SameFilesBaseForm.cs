/*
 * Hosts a two-tab comparison window whose settings load on Load and save on FormClosed, both only
 * when a config was given. A Search click hides Search, shows Stop and calls the derived Scan, and
 * while Stop is visible a run is in progress. The run pumps messages on the UI thread, so Stop
 * clicks and close requests can arrive during it. Both call the engine's Stop, and a close is held
 * back until Scan returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LR.App;
using LR.Windows.Forms;
using Shell.NET.Core.Engines;

namespace Shell.NET.SameFilesW
{
	/// <summary>
	/// Shared SameFiles window: the Main and Options tabs, the Search and Stop buttons, the result
	/// list and the current file; a derived form adds its fields and runs the search in Scan.
	/// </summary>
	public abstract class SameFilesBaseForm : Form
	{
		protected AppConfig m_config;
		protected SameFilesEngine m_engine;
		protected TabControl m_tabHeader;
		protected TabPage m_tabMain;
		protected TabPage m_tabOptions;
		protected Panel m_pnlMainFooter;
		protected Panel m_pnlStartStop;
		protected HoverButton m_btnSearch;
		protected HoverButton m_btnStop;
		protected CheckBox m_optBinary;
		protected CheckBox m_optReportDiff;
		protected CheckBox m_optReportSame;
		protected Panel m_pnlOptionsFooter;
		protected CultureSelector m_selnCulture;
		protected ListView m_listResults;
		protected Label m_lblCurrentFile;
		/// <summary>
		/// Set when a close is cancelled during a run; the Search click handler closes the form
		/// once Scan has returned.
		/// </summary>
		private bool m_closeAfterSearch;

		protected SameFilesBaseForm(AppConfig config, CmdLineApp app)
		{
			m_config = config;
			InitializeComponent();
		}

		protected virtual void LoadConfig()
		{
			m_optBinary.Checked = m_config.Get("Binary") == "True";
			// A missing key reads as empty, so ReportDiff starts checked and only a saved "False"
			// clears it, while Binary and ReportSame start unchecked.
			m_optReportDiff.Checked = m_config.Get("ReportDiff") != "False";
			m_optReportSame.Checked = m_config.Get("ReportSame") == "True";
		}

		protected virtual void SaveConfig()
		{
			m_config.Set("Binary", m_optBinary.Checked.ToString());
			m_config.Set("ReportDiff", m_optReportDiff.Checked.ToString());
			m_config.Set("ReportSame", m_optReportSame.Checked.ToString());
			m_config.Save();
		}

		protected abstract void Scan();

		protected void SetupEngine()
		{
			// The engine takes the checkbox states at this moment; toggling an option later does
			// not reach this engine.
			m_engine = new SameFilesEngine(m_optBinary.Checked, m_optReportSame.Checked, m_optReportDiff.Checked);
			m_engine.CurrentFile += file =>
			{
				m_lblCurrentFile.Text = file;
				// Lets a click on Stop through while the search runs on this thread.
				Application.DoEvents();
			};
			m_engine.FileReported += (file, same) => m_listResults.Items.Add(file + (same ? " - same" : " - different"));
		}

		private void SameFilesBaseForm_Load(object sender, EventArgs e)
		{
			if (m_config != null)
				LoadConfig();
		}

		private void SameFilesBaseForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A close during the search's DoEvents would be lost: stop, and close once the search ends.
			if (m_btnStop.Visible)
			{
				e.Cancel = m_closeAfterSearch = true;
				m_engine.Stop();
			}
		}

		private void SameFilesBaseForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (m_config != null)
				SaveConfig();
		}

		private void m_btnSearch_Click(object sender, EventArgs e)
		{
			m_btnStop.Visible = true;
			m_btnSearch.Visible = false;
			try
			{
				Scan();
			}
			catch (Exception ex)
			{
				MsgBox.Show(ex.Message);
			}
			// Reached after a thrown exception too, since the catch only shows the message and
			// carries on.
			m_btnSearch.Visible = true;
			m_btnStop.Visible = false;
			if (m_closeAfterSearch)
				Close();
		}

		private void m_btnStop_Click(object sender, EventArgs e)
		{
			m_engine.Stop();
		}

		private void InitializeComponent()
		{
			m_tabHeader = new TabControl();
			m_tabMain = new TabPage();
			m_tabOptions = new TabPage();
			m_pnlMainFooter = new Panel();
			m_pnlStartStop = new Panel();
			m_btnSearch = new HoverButton();
			m_btnStop = new HoverButton();
			m_optBinary = new CheckBox();
			m_optReportDiff = new CheckBox();
			m_optReportSame = new CheckBox();
			m_pnlOptionsFooter = new Panel();
			m_selnCulture = new CultureSelector();
			m_listResults = new ListView();
			m_lblCurrentFile = new Label();
			// 
			// m_tabHeader
			// 
			m_tabHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			m_tabHeader.Controls.Add(m_tabMain);
			m_tabHeader.Controls.Add(m_tabOptions);
			m_tabMain.Controls.Add(m_pnlMainFooter);
			m_tabMain.Text = "Main";
			m_pnlMainFooter.Controls.Add(m_pnlStartStop);
			m_pnlStartStop.Controls.Add(m_btnSearch);
			m_pnlStartStop.Controls.Add(m_btnStop);
			m_pnlStartStop.Size = new Size(200, 56);
			m_btnSearch.Click += new EventHandler(m_btnSearch_Click);
			m_btnStop.Text = "Stop";
			m_btnStop.Visible = false;
			m_btnStop.Click += new EventHandler(m_btnStop_Click);
			// 
			// m_tabOptions
			// 
			m_tabOptions.Controls.Add(m_optBinary);
			m_tabOptions.Controls.Add(m_optReportDiff);
			m_tabOptions.Controls.Add(m_optReportSame);
			m_tabOptions.Controls.Add(m_pnlOptionsFooter);
			m_tabOptions.Text = "Options";
			m_optBinary.Location = new Point(8, 8);
			m_optBinary.Size = new Size(400, 24);
			m_optBinary.Text = "Binary comparison";
			m_optReportDiff.Location = new Point(8, 40);
			m_optReportDiff.Size = new Size(400, 24);
			m_optReportDiff.Text = "Report different files";
			m_optReportSame.Location = new Point(8, 72);
			m_optReportSame.Size = new Size(400, 24);
			m_optReportSame.Text = "Report same files";
			m_pnlOptionsFooter.Controls.Add(m_selnCulture);
			// 
			// m_listResults, m_lblCurrentFile
			// 
			m_listResults.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_listResults.View = View.List;
			m_lblCurrentFile.Dock = DockStyle.Bottom;
			m_lblCurrentFile.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// SameFilesBaseForm
			// 
			Controls.Add(m_tabHeader);
			Controls.Add(m_listResults);
			Controls.Add(m_lblCurrentFile);
			Load += new EventHandler(SameFilesBaseForm_Load);
			FormClosing += new FormClosingEventHandler(SameFilesBaseForm_FormClosing);
			FormClosed += new FormClosedEventHandler(SameFilesBaseForm_FormClosed);
		}
	}
}
