using System;

namespace DentalNationalInsuranceLibrary
{
	public static class DenilIDGenerator
	{
		/// <summary>
		/// A new patient ID of ten upper-case hexadecimal characters.
		/// </summary>
		public static string GenerateId()
		{
			return Guid.NewGuid().ToString("N").Substring(0, 10).ToUpperInvariant();
		}
	}
}
