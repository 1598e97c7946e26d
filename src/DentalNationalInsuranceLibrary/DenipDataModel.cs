using System;

namespace DentalNationalInsuranceLibrary
{
	/// <summary>
	/// One saved plan as the reader's grid shows it; the property order is the column order.
	/// </summary>
	public class DenipDataModel
	{
		public int ID { get; set; }
		public string Type { get; set; }
		public string Patient { get; set; }
		public string Ait { get; set; }
		public string BevaUpt11 { get; set; }
		public string Upt12 { get; set; }
		public string Upt13 { get; set; }
		public string Upt21 { get; set; }
		public string Upt22 { get; set; }
		public string Upt23 { get; set; }
		public DateTime SavedDate { get; set; }
	}
}
