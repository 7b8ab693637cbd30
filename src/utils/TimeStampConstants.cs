using Org.BouncyCastle.Security;
using System.Security.Cryptography;

namespace co.com.lorvoro.kronos.utils
{

/// <summary>
/// Constantes y utilidades de la estampa de tiempo.
/// </summary>
public static class TimeStampConstants
{

	/// <summary>
	/// Devuelve el algoritmo de hash con el OID dado.
	/// @throws NoSuchAlgorithmException </summary>
	public static HashAlgorithm getHashAlgorithm(string oid)
	{
		switch (oid)
		{
			case "1.3.14.3.2.26":
				return SHA1.Create();
			case "2.16.840.1.101.3.4.2.1":
				return SHA256.Create();
			case "2.16.840.1.101.3.4.2.2":
				return SHA384.Create();
			case "2.16.840.1.101.3.4.2.3":
				return SHA512.Create();
			default:
				throw new NoSuchAlgorithmException(oid);
		}
	}

}

}
