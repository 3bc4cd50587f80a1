using System;
using System.Collections.Generic;
using System.IO;

namespace MyIni
{
	/// <summary>
	/// Reads and writes values of an INI file ([section] and key=value lines).
	/// </summary>
	public class IniFile
	{
		public string path;

		public IniFile(string INIPath)
		{
			path = INIPath;
		}

		/// <summary>The value of key in section, or "" when there is none.</summary>
		public string IniReadValue(string Section, string Key)
		{
			List<string> lines = new List<string>(File.ReadAllLines(path));
			int i = Find(lines, Section, Key);
			return i < 0 ? "" : lines[i].Substring(lines[i].IndexOf('=') + 1);
		}

		public void IniWriteValue(string Section, string Key, string Value)
		{
			List<string> lines = new List<string>(File.Exists(path) ? File.ReadAllLines(path) : new string[0]);
			int i = Find(lines, Section, Key);
			if (i >= 0)
			{
				lines[i] = Key + "=" + Value;
			}
			else
			{
				int s = lines.FindIndex(l => l.Trim().Equals("[" + Section + "]", StringComparison.OrdinalIgnoreCase));
				if (s < 0)
				{
					lines.Add("[" + Section + "]");
					s = lines.Count - 1;
				}
				lines.Insert(s + 1, Key + "=" + Value);
			}
			File.WriteAllLines(path, lines.ToArray());
		}

		/// <summary>The index of the key's line within its section, or -1.</summary>
		private static int Find(List<string> lines, string Section, string Key)
		{
			bool inSection = false;
			for (int i = 0; i < lines.Count; i++)
			{
				string line = lines[i].Trim();
				if (line.StartsWith("["))
					inSection = line.Equals("[" + Section + "]", StringComparison.OrdinalIgnoreCase);
				else if (inSection && line.Contains("=") && line.Substring(0, line.IndexOf('=')).Trim().Equals(Key, StringComparison.OrdinalIgnoreCase))
					return i;
			}
			return -1;
		}
	}
}
