using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DentalNationalInsuranceLibrary
{
	/// <summary>
	/// Encryption of every value the program stores: AES-256 in CBC mode with a random IV per
	/// value, written as Base64 of the IV followed by the cipher text.
	/// </summary>
	public static class DenilENCGenerator
	{
		private static readonly byte[] key = new Rfc2898DeriveBytes("DentalNationalInsuranceDate", Encoding.UTF8.GetBytes("walk_of_life"), 10000).GetBytes(32);

		public static string Encrypt(string plainText)
		{
			using (Aes aes = Aes.Create())
			{
				aes.Key = key;
				aes.GenerateIV();

				using (MemoryStream ms = new MemoryStream())
				{
					ms.Write(aes.IV, 0, aes.IV.Length);

					using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
					{
						byte[] plain = Encoding.UTF8.GetBytes(plainText);
						cs.Write(plain, 0, plain.Length);
					}

					return Convert.ToBase64String(ms.ToArray());
				}
			}
		}

		public static string Decrypt(string cipherText)
		{
			byte[] data = Convert.FromBase64String(cipherText);

			using (Aes aes = Aes.Create())
			{
				aes.Key = key;

				byte[] iv = new byte[aes.BlockSize / 8];
				Array.Copy(data, iv, iv.Length);
				aes.IV = iv;

				using (ICryptoTransform decryptor = aes.CreateDecryptor())
				{
					byte[] plain = decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
					return Encoding.UTF8.GetString(plain);
				}
			}
		}

		/// <summary>
		/// Seconds since 1970-01-01 UTC, as local time.
		/// </summary>
		public static DateTime UnixTimestampToDateTime(double unixTimestamp)
		{
			return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(unixTimestamp).ToLocalTime();
		}
	}
}
