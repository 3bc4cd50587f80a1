// Stand-in for the Blowfish.NET library (not served): string <-> base64 Blowfish on
// Portable.BouncyCastle's engine (ECB, PKCS#7 padding, UTF-8 text).
using System;
using System.Text;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;

namespace Blowfish_NET
{
	public class BlowfishSimple
	{
		byte[] key;

		public BlowfishSimple(string sKey)
		{
			key = Encoding.UTF8.GetBytes(sKey);
		}

		public string Encrypt(string sPlainText)
		{
			return Convert.ToBase64String(Run(true, Encoding.UTF8.GetBytes(sPlainText)));
		}

		public string Decrypt(string sCipherText)
		{
			if (string.IsNullOrEmpty(sCipherText))
				return "";
			return Encoding.UTF8.GetString(Run(false, Convert.FromBase64String(sCipherText)));
		}

		/// <summary>Wipes the key.</summary>
		public void Burn()
		{
			Array.Clear(key, 0, key.Length);
		}

		byte[] Run(bool encrypt, byte[] data)
		{
			PaddedBufferedBlockCipher cipher = new PaddedBufferedBlockCipher(new BlowfishEngine(), new Pkcs7Padding());
			cipher.Init(encrypt, new KeyParameter(key));
			return cipher.DoFinal(data);
		}
	}
}
