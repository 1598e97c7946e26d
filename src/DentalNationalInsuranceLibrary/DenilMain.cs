using System.Text.RegularExpressions;

namespace DentalNationalInsuranceLibrary
{
	public class DenilMain
	{
		/// <summary>
		/// The attendance types in the order the forms index them. The names must equal the rows
		/// of the attendance table, which is looked up by this text when a plan is saved.
		/// </summary>
		public string[] GetAttendanceTypeTemplate()
		{
			return new string[]
			{
				"Vereinbarung",
				"Heilplanerstellung",
				"regelmäßige Kontrolluntersuchung (RKU)"
			};
		}

		/// <summary>
		/// The step names of a treatment. The first six are the steps that can be entered; the
		/// seventh is the next visit after the last step.
		/// </summary>
		public string[] GetAttendanceDateTemplate()
		{
			return new string[]
			{
				"Konsultation (KON)",
				"Heilplanerstellung (HPL)",
				"Beginn der Behandlung (HF)",
				"1. Folgebehandlung (FBE1)",
				"Zwischenuntersuchung (KBU)",
				"2. Folgebehandlung (FBE2)",
				"Kontrolluntersuchung (RKU)"
			};
		}

		/// <summary>
		/// Turns the grid's filter string into a Dynamic LINQ predicate on DenipDataModel, e.g.
		/// "([Patient] IN ('A1', 'B2')) AND ([ID] IN (3))" into
		/// "(Patient in ("A1", "B2")) and (ID in (3))". A doubled ' in a value stands for one quote.
		/// Anything else is left as it is, so Dynamic LINQ rejects what it cannot parse.
		/// </summary>
		public string FilterStringConverter(string filter)
		{
			return Regex.Replace(filter, @"\[([^\]]*)\]|'((?:[^']|'')*)'|\bIN\b|\bAND\b", m =>
			{
				if (m.Groups[1].Success)
				{
					return m.Groups[1].Value;
				}

				if (m.Groups[2].Success)
				{
					return "\"" + m.Groups[2].Value.Replace("''", "'").Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
				}

				return m.Value.ToLowerInvariant();
			});
		}
	}
}
