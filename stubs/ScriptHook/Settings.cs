// A plain stand-in for the script hook's settings file: scripts/NAME.ini under the game's folder
// (the current directory), read as an ini file. A missing file or value leaves the default.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace GTA
{
	public class SettingsFile : IDisposable
	{
		private readonly string path;
		private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		private SettingsFile(string path)
		{
			this.path = path;
		}

		public static SettingsFile Open(string name)
		{
			return new SettingsFile(Path.Combine("scripts", name + ".ini"));
		}

		/// <summary>Reads [SECTION] lines and NAME=value lines; lines that start with ; are notes.</summary>
		public void Load()
		{
			values.Clear();
			if (!File.Exists(path))
				return;
			string section = "";
			foreach (string raw in File.ReadAllLines(path))
			{
				string line = raw.Trim();
				int equals = line.IndexOf('=');
				if (line.StartsWith("[") && line.EndsWith("]"))
					section = line.Substring(1, line.Length - 2).Trim();
				else if (equals > 0 && !line.StartsWith(";"))
					values[section + "/" + line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
			}
		}

		public string GetValueString(string name, string section, string defaultValue)
		{
			return values.TryGetValue(section + "/" + name, out var value) ? value : defaultValue;
		}

		public bool GetValueBool(string name, string section, bool defaultValue)
		{
			return bool.TryParse(GetValueString(name, section, null), out var value) ? value : defaultValue;
		}

		public Keys GetValueKey(string name, string section, Keys defaultValue)
		{
			return Enum.TryParse(GetValueString(name, section, null), true, out Keys value) ? value : defaultValue;
		}

		public void Dispose()
		{
			values.Clear();
		}
	}
}
