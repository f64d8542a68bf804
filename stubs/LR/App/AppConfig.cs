// Stand-in for the author's LR library, which no registry serves: only the members this program calls.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace LR.App
{
	/// <summary>
	/// Named settings kept as name=value lines in one plain text file.
	/// </summary>
	public class AppConfig
	{
		private readonly string m_file;
		private readonly Dictionary<string, string> m_values = new Dictionary<string, string>();

		public AppConfig(string file)
		{
			m_file = file;
			if (!File.Exists(file))
				return;
			foreach (var line in File.ReadAllLines(file))
			{
				int i = line.IndexOf('=');
				if (i > 0)
					m_values[line.Substring(0, i)] = line.Substring(i + 1);
			}
		}

		public string Get(string name)
		{
			string value;
			return m_values.TryGetValue(name, out value) ? value : "";
		}

		public void Set(string name, string value)
		{
			m_values[name] = value;
		}

		public void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(m_file));
			File.WriteAllLines(m_file, m_values.Select(p => p.Key + "=" + p.Value));
		}
	}
}
