// Stand-in for the author's LR library, which no registry serves: only the members this program calls.
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace LR.Windows.Forms
{
	/// <summary>
	/// Lists the cultures; with AutoSet the chosen one becomes the UI thread's culture.
	/// </summary>
	public class CultureSelector : UserControl
	{
		private readonly ComboBox m_list = new ComboBox();

		public bool AutoSet { get; set; }

		public CultureSelector()
		{
			m_list.Dock = DockStyle.Top;
			m_list.DropDownStyle = ComboBoxStyle.DropDownList;
			m_list.Items.AddRange(CultureInfo.GetCultures(CultureTypes.SpecificCultures).OrderBy(c => c.Name).ToArray());
			m_list.SelectedItem = CultureInfo.CurrentCulture;
			m_list.SelectedIndexChanged += delegate
			{
				if (AutoSet)
					Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = (CultureInfo)m_list.SelectedItem;
			};
			Controls.Add(m_list);
		}
	}
}
