using System.Drawing;
using System.Drawing.Imaging;

namespace DentalNationalInsuranceDate
{
	public static class ImageTransparency
	{
		/// <summary>
		/// Returns a copy of the image drawn at the given opacity (0 transparent, 1 opaque).
		/// </summary>
		public static Image ChangeImageOpacity(Image image, float opacity)
		{
			Bitmap bmp = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);

			using (Graphics g = Graphics.FromImage(bmp))
			using (ImageAttributes attributes = new ImageAttributes())
			{
				attributes.SetColorMatrix(new ColorMatrix { Matrix33 = opacity }, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
				g.DrawImage(image, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
			}

			return bmp;
		}
	}
}
