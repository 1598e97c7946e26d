using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace DentalNationalInsuranceDate
{
	/// <summary>
	/// Settings read from the ini file named by SETTINGS, which lies in the exe's folder. Each line
	/// is Key=Value; lines starting with ';' or '[' are skipped. Values are kept as written, so
	/// quotes and escapes are left for MainForm.GetSettings.
	/// </summary>
	public static class MainSettings
	{
		public static string SETTINGS;

		public static string SQLitePath;
		public static string Delimiter;
		public static string TableSeparator;
		public static string StringSeparators;
		public static double Transparency;
		public static int BackDate;

		public static void Init()
		{
			string path = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), SETTINGS);

			foreach (string line in File.ReadAllLines(path))
			{
				int eq = line.IndexOf('=');

				if (eq < 0 || line.StartsWith(";") || line.StartsWith("["))
				{
					continue;
				}

				string value = line.Substring(eq + 1).Trim();

				switch (line.Substring(0, eq).Trim())
				{
					case "SQLitePath": SQLitePath = value; break;
					case "Delimiter": Delimiter = value; break;
					case "TableSeparator": TableSeparator = value; break;
					case "StringSeparators": StringSeparators = value; break;
					case "Transparency": Transparency = double.Parse(value, CultureInfo.InvariantCulture); break;
					case "BackDate": BackDate = int.Parse(value, CultureInfo.InvariantCulture); break;
				}
			}
		}
	}
}
