using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace Licensing
{
	/// <summary>
	/// The License that EncryptedLicenseProvider gives for a key.
	/// </summary>
	internal class TrialLicense : License
	{
		private readonly EncryptedLicenseProvider provider;
		private readonly string key;

		public TrialLicense(EncryptedLicenseProvider provider, string key)
		{
			this.provider = provider;
			this.key = key;
		}

		public override string LicenseKey
		{
			get { return key; }
		}

		public override void Dispose()
		{
		}
	}

	/// <summary>
	/// The provider's RSA key; the files name it SignatureKey and RsaKey.
	/// </summary>
	internal class SignatureKey
	{
		private readonly RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();

		public void FromXmlString(string xml)
		{
			rsa.FromXmlString(xml);
		}

		public bool VerifySignedData(byte[] data, HashAlgorithm hashAlgorithm, byte[] signature)
		{
			return rsa.VerifyData(data, hashAlgorithm, signature);
		}

		public bool VerifySignedHash(string hashName, byte[] hash, byte[] signature)
		{
			return rsa.VerifyHash(hash, CryptoConfig.MapNameToOID(hashName), signature);
		}

		public byte[] SignBytes(byte[] data, byte[] extra)
		{
			byte[] signed = new byte[data.Length + extra.Length];
			data.CopyTo(signed, 0);
			extra.CopyTo(signed, data.Length);
			return rsa.SignData(signed, new SHA256CryptoServiceProvider());
		}
	}

	/// <summary>
	/// The start of the IP_ADAPTER_INFO structure that GetAdaptersInfo fills, as far as the
	/// adapter's address.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	internal struct AdapterAddress
	{
		public System.IntPtr Next;
		public int ComboIndex;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public string AdapterName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 132)]
		public string Description;
		public uint AddressLength;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public byte[] Address;
	}
}
