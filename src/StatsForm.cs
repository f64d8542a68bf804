using System.Drawing;
using System.Windows.Forms;
using Shell.NET.Core.Engines;

namespace Shell.NET.SameFilesW
{
	/// <summary>
	/// Shows the statistics of a comparison run.
	/// </summary>
	public class StatsForm : Form
	{
		private Label m_lblStats;

		public StatsForm()
		{
			InitializeComponent();
		}

		public void ReportStats(SameFilesEngine engine)
		{
			// Numbers follow the current culture, which the Options tab may have set.
			m_lblStats.Text = string.Format("Files compared: {0:N0}\nSame files: {1:N0}\nDifferent files: {2:N0}\nTime taken: {3:N3} s",
				engine.FilesCompared, engine.SameFilesCount, engine.DiffFilesCount, engine.Elapsed.TotalSeconds);
			Show();
		}

		private void InitializeComponent()
		{
			m_lblStats = new Label();
			m_lblStats.Dock = DockStyle.Fill;
			m_lblStats.Padding = new Padding(8);
			ClientSize = new Size(240, 100);
			Controls.Add(m_lblStats);
			Text = "Statistics";
		}
	}
}
