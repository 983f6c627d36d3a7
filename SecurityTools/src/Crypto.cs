using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SecurityTools
{
	/// <summary>
	/// Symmetric encryption with a key made from a string (the machine key): AES-256 in CBC mode,
	/// the key derived from the string with PBKDF2, a fresh IV written in front of the cipher text.
	/// MISInit stores the database password with it, and FrmLicenseInput reads a stored licence.
	/// </summary>
	public class Crypto
	{
		private static readonly byte[] bSalt = Encoding.UTF8.GetBytes("SecurityTools.Crypto");
		private const int iIterations = 10000;

		public Crypto()
		{
		}

		public byte[] Encrypt(string sKey, byte[] bData)
		{
			using (Aes aes = CreateAes(sKey))
			{
				aes.GenerateIV();
				using (MemoryStream ms = new MemoryStream())
				{
					ms.Write(aes.IV, 0, aes.IV.Length);
					using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
						cs.Write(bData, 0, bData.Length);
					return ms.ToArray();
				}
			}
		}

		/// <summary>
		/// Reads back what Encrypt wrote with the same key; throws CryptographicException when the
		/// bytes were not encrypted with that key.
		/// </summary>
		public byte[] Decrypt(string sKey, byte[] bData)
		{
			using (Aes aes = CreateAes(sKey))
			{
				int iIVLength = aes.BlockSize / 8;
				if (bData.Length < iIVLength)
					throw new CryptographicException("The data is too short to hold encrypted text.");

				byte[] bIV = new byte[iIVLength];
				Array.Copy(bData, bIV, iIVLength);
				aes.IV = bIV;

				using (MemoryStream ms = new MemoryStream())
				{
					using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write))
						cs.Write(bData, iIVLength, bData.Length - iIVLength);
					return ms.ToArray();
				}
			}
		}

		private static Aes CreateAes(string sKey)
		{
			Aes aes = Aes.Create();
			aes.Mode = CipherMode.CBC;
			aes.Padding = PaddingMode.PKCS7;
			using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(sKey, bSalt, iIterations))
				aes.Key = derive.GetBytes(32);
			return aes;
		}
	}
}
