using System.Drawing;
using System.Resources;

namespace DentalNationalInsuranceDate.Properties
{
	/// <summary>
	/// The images of Resources.resx.
	/// </summary>
	internal static class Resources
	{
		private static readonly ResourceManager resourceManager = new ResourceManager("DentalNationalInsuranceDate.Properties.Resources", typeof(Resources).Assembly);

		internal static Bitmap dentalNatInsPlanLogo => (Bitmap)resourceManager.GetObject("dentalNatInsPlanLogo");

		internal static Bitmap german => (Bitmap)resourceManager.GetObject("german");

		internal static Bitmap usa => (Bitmap)resourceManager.GetObject("usa");
	}
}
