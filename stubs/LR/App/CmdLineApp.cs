// Stand-in for the author's LR library, which no registry serves: only the members this program calls.
using LR.Windows.Forms;
using System;
using System.IO;

namespace LR.App
{
	/// <summary>
	/// Base of a program: loads its saved settings, runs Main and reports what it throws.
	/// </summary>
	public abstract class CmdLineApp
	{
		private readonly bool m_console;
		protected AppConfig m_config;

		protected CmdLineApp(bool console)
		{
			m_console = console;
		}

		public string APP_NAME
		{
			get { return GetType().Assembly.GetName().Name; }
		}

		public void Enter(string[] args)
		{
			try
			{
				m_config = new AppConfig(Path.Combine(
					Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), APP_NAME + ".cfg"));
				Environment.ExitCode = Main();
			}
			catch (Exception e)
			{
				if (m_console)
					Console.Error.WriteLine(e.Message);
				else
					MsgBox.Show(e.Message);
				Environment.ExitCode = 1;
			}
		}

		protected abstract int Main();
	}
}
