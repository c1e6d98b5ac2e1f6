using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Ini
{
	//Reads and writes standard INI text ([Section], key=value), as the game's own DLL reads it
	public class IniFile
	{
		private string Path;

		public IniFile(string path)
		{
			Path = path;
		}

		private List<string> ReadLines()
		{
			if (!File.Exists(Path))
				return new List<string>();
			return new List<string>(File.ReadAllLines(Path, Encoding.Default));
		}

		private static bool IsSection(string line)
		{
			string t = line.Trim();
			return t.StartsWith("[") && t.EndsWith("]");
		}

		private static bool IsSection(string line, string section)
		{
			return IsSection(line) && string.Equals(line.Trim().Trim('[', ']').Trim(), section, StringComparison.OrdinalIgnoreCase);
		}

		//The key of a "key=value" line, or null where the line holds none
		private static string KeyOf(string line)
		{
			int eq = line.IndexOf('=');
			if (eq <= 0 || IsSection(line))
				return null;
			string key = line.Substring(0, eq).Trim();
			if (key.Length == 0 || key.StartsWith(";") || key.IndexOfAny(new char[] { ' ', '\t' }) != -1)
				return null;
			return key;
		}

		//Index of the key's line within the section, or -1
		private static int FindKey(List<string> lines, string key, string section)
		{
			bool inSection = false;
			for (int i = 0; i < lines.Count; i++)
			{
				if (IsSection(lines[i]))
				{ inSection = IsSection(lines[i], section); }
				else if (inSection && string.Equals(KeyOf(lines[i]), key, StringComparison.OrdinalIgnoreCase))
				{ return i; }
			}
			return -1;
		}

		public string Read(string key, string section)
		{
			List<string> lines = ReadLines();
			int i = FindKey(lines, key, section);
			if (i == -1)
				return "";
			return lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
		}

		//Reads a value that goes on over several lines, up to the next key or section
		public string ReadBlock(string key, string section)
		{
			List<string> lines = ReadLines();
			int i = FindKey(lines, key, section);
			if (i == -1)
				return "";
			StringBuilder block = new StringBuilder(lines[i].Substring(lines[i].IndexOf('=') + 1).Trim());
			for (i++; i < lines.Count && !IsSection(lines[i]) && KeyOf(lines[i]) == null; i++)
			{
				block.Append("\n").Append(lines[i].Trim());
			}
			return block.ToString().TrimEnd();
		}

		public void Write(string key, string value, string section)
		{
			List<string> lines = ReadLines();
			int i = FindKey(lines, key, section);
			if (i != -1)
			{
				lines[i] = key + "=" + value;
			}
			else
			{
				int start = lines.FindIndex(l => IsSection(l, section));
				if (start == -1)
				{
					if (lines.Count > 0 && lines[lines.Count - 1].Trim() != "")
						lines.Add("");
					lines.Add("[" + section + "]");
					lines.Add(key + "=" + value);
				}
				else
				{
					//after the section's last line that isn't blank
					int end = start;
					for (int j = start + 1; j < lines.Count && !IsSection(lines[j]); j++)
					{
						if (lines[j].Trim() != "")
							end = j;
					}
					lines.Insert(end + 1, key + "=" + value);
				}
			}
			File.WriteAllLines(Path, lines, Encoding.Default);
		}

		//Takes a combo box index as text ("0" or "1") and writes false or true
		public void WriteBoolean(string key, string value, string section)
		{
			Write(key, value == "1" ? "true" : "false", section);
		}
	}
}
