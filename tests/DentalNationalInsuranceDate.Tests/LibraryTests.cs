/*
 * Checks the library helpers without any window. The filter rewrite is checked both as text and by
 * running its result through Dynamic LINQ on a list, alongside the encryption of empty text and
 * the Unix-time conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic;
using DentalNationalInsuranceLibrary;
using Xunit;

namespace DentalNationalInsuranceDate.Tests
{
	public class LibraryTests
	{
		[Theory]
		[InlineData("([Patient] IN ('A1', 'B2'))", "(Patient in (\"A1\", \"B2\"))")]
		[InlineData("([ID] IN (3))", "(ID in (3))")]
		[InlineData("([Patient] IN ('O''Brien AND co'))", "(Patient in (\"O'Brien AND co\"))")]
		[InlineData("([Patient] IN ('A1')) AND ([ID] IN (3, 4))", "(Patient in (\"A1\")) and (ID in (3, 4))")]
		public void FilterStringConverter_WritesDynamicLinq(string filter, string expected)
		{
			Assert.Equal(expected, new DenilMain().FilterStringConverter(filter));
		}

		[Fact]
		public void FilterStringConverter_KeepsQuotesAndBackslashesOfAValue()
		{
			var plans = new List<DenipDataModel>
			{
				new DenipDataModel { ID = 1, Patient = "O'Brien \"Jr\" \\2" },
				new DenipDataModel { ID = 2, Patient = "O'Brien" },
			};

			string predicate = new DenilMain().FilterStringConverter("([Patient] IN ('O''Brien \"Jr\" \\2'))");

			// Only plan 1 matches: the doubled quote turns into one, and the double quote and
			// backslash are escaped, so Dynamic LINQ reads the value back literally.
			Assert.Equal(new[] { 1 }, plans.Where(predicate).Select(p => p.ID));
		}

		[Fact]
		public void Encrypt_OfTheEmptyText_RoundTrips()
		{
			string cipher = DenilENCGenerator.Encrypt("");

			// Even empty text gives a non-empty cipher, since the IV is always written and padding
			// adds a full block.
			Assert.NotEqual("", cipher);
			Assert.Equal("", DenilENCGenerator.Decrypt(cipher));
		}

		[Fact]
		public void UnixTimestamp_IsLocalTime()
		{
			DateTime time = DenilENCGenerator.UnixTimestampToDateTime(1767225600);

			Assert.Equal(DateTimeKind.Local, time.Kind);
			Assert.Equal(new DateTime(2026, 1, 1, 0, 0, 0, DateTimeKind.Utc).ToLocalTime(), time);
		}
	}
}
