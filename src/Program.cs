/*
 * The static Main builds the App, titles message boxes with APP_NAME and passes the arguments to
 * Enter. The overridden Main runs AppForm with the app's config and returns 0 once that window
 * closes.
 */
using LR.App;
using System;
using System.Windows.Forms;

namespace Shell.NET.SameDirsW
{
	public class App : CmdLineApp
	{
		protected App() : base(false)
		{
		}
		//-----------------------------------------------------------------

		[STAThread()]
		static void Main(string[] args)
		{
			var app = new App();
			LR.Windows.Forms.MsgBox.MSGBOX_TITLE = app.APP_NAME;
			app.Enter(args);
		}
		//-----------------------------------------------------------------

		protected override int Main()
		{
			Application.Run(new AppForm(m_config, this));
            return 0;
		}
		//-----------------------------------------------------------------

	}
}
