// Stand-in for the author's LR library, which no registry serves: only the members this program calls.
using System.Windows.Forms;

namespace LR.Windows.Forms
{
	/// <summary>
	/// Text box for a path or a file pattern, with a tool tip.
	/// </summary>
	public class PathTextBox : TextBox
	{
		private readonly ToolTip m_toolTip = new ToolTip();

		public bool SaveFileMode { get; set; }

		public string Tooltip
		{
			get { return m_toolTip.GetToolTip(this); }
			set { m_toolTip.SetToolTip(this, value); }
		}
	}

	/// <summary>
	/// Text box for file patterns separated by ';'.
	/// </summary>
	public class FilePatternTextBox : PathTextBox
	{
	}

	/// <summary>
	/// Text box for a directory.
	/// </summary>
	public class DirectoryTextBox : PathTextBox
	{
	}
}
