using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Shell.NET.Core.Engines
{
	/// <summary>
	/// Compares two directory trees file by file, by the files' paths relative to each root, and
	/// reports the files that are the same or differ.
	/// </summary>
	public class SameFilesEngine
	{
		private readonly bool m_binary;
		private readonly bool m_reportSame;
		private readonly bool m_reportDiff;
		private bool m_stop;

		/// <summary>Each entry holds file name patterns separated by ';'.</summary>
		public readonly List<string> Excludes = new List<string>();

		/// <summary>Raised before each file is compared, with its relative path.</summary>
		public event Action<string> CurrentFile;

		/// <summary>Raised for each reported file, with its relative path and whether it is the same.</summary>
		public event Action<string, bool> FileReported;

		public int FilesCompared { get; private set; }
		public int SameFilesCount { get; private set; }
		public int DiffFilesCount { get; private set; }
		public TimeSpan Elapsed { get; private set; }

		public SameFilesEngine(bool binary, bool reportSame, bool reportDiff)
		{
			m_binary = binary;
			m_reportSame = reportSame;
			m_reportDiff = reportDiff;
		}

		public void Stop()
		{
			m_stop = true;
		}

		public void SameFiles(string dir1, string dir2, string includes)
		{
			foreach (var dir in new[] { dir1, dir2 })
				if (!Directory.Exists(dir))
					throw new DirectoryNotFoundException("Directory not found: '" + dir + "'");
			var include = ToRegex(includes.Trim().Length == 0 ? "*" : includes);
			var excludes = Excludes.Select(ToRegex).ToList();
			var files = new SortedSet<string>(RelativeFiles(dir1).Concat(RelativeFiles(dir2)), StringComparer.Ordinal);
			FilesCompared = SameFilesCount = DiffFilesCount = 0;
			m_stop = false;
			var watch = Stopwatch.StartNew();
			foreach (var file in files)
			{
				var name = Path.GetFileName(file);
				if (!include.IsMatch(name) || excludes.Any(e => e.IsMatch(name)))
					continue;
				CurrentFile?.Invoke(file);
				bool same = AreSame(Path.Combine(dir1, file), Path.Combine(dir2, file));
				FilesCompared++;
				if (same)
					SameFilesCount++;
				else
					DiffFilesCount++;
				if (same ? m_reportSame : m_reportDiff)
					FileReported?.Invoke(file, same);
				if (m_stop)
					break;
			}
			Elapsed = watch.Elapsed;
		}

		private bool AreSame(string file1, string file2)
		{
			if (!File.Exists(file1) || !File.Exists(file2))
				return false;
			if (m_binary)
				return Bytes(file1).SequenceEqual(Bytes(file2));
			return File.ReadLines(file1).SequenceEqual(File.ReadLines(file2));
		}

		private static IEnumerable<int> Bytes(string file)
		{
			using (var stream = File.OpenRead(file))
				for (int b; (b = stream.ReadByte()) >= 0;)
					yield return b;
		}

		private static IEnumerable<string> RelativeFiles(string dir)
		{
			return Directory.GetFiles(dir, "*", SearchOption.AllDirectories)
				.Select(f => f.Substring(dir.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
		}

		/// <summary>
		/// Turns patterns with '*' and '?', separated by ';', into one case-insensitive regex; empty
		/// patterns match nothing.
		/// </summary>
		private static Regex ToRegex(string patterns)
		{
			var parts = patterns.Split(';').Select(p => p.Trim()).Where(p => p.Length > 0)
				.Select(p => Regex.Escape(p).Replace(@"\*", ".*").Replace(@"\?", "."));
			return new Regex("^(" + string.Join("|", parts) + ")$", RegexOptions.IgnoreCase);
		}
	}
}
