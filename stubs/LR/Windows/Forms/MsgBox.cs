// Stand-in for the author's LR library, which no registry serves: only the members this program calls.
using System.Windows.Forms;

namespace LR.Windows.Forms
{
	/// <summary>
	/// Message boxes titled with the program's name.
	/// </summary>
	public static class MsgBox
	{
		public static string MSGBOX_TITLE = "";

		public static void Show(string text)
		{
			MessageBox.Show(text, MSGBOX_TITLE);
		}
	}
}
