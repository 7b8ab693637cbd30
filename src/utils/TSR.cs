using Org.BouncyCastle.Security;
using Org.BouncyCastle.Tsp;
using System;
using System.Security.Cryptography.X509Certificates;

namespace co.com.lorvoro.kronos.utils
{

/// <summary>
/// Respuesta de la TSA (RFC 3161) leída de sus bytes DER.
/// </summary>
public class TSR
{

	private TimeStampResponse tsrResponseBC;

	public TSR(byte[] bytesTSR)
	{
		tsrResponseBC = new TimeStampResponse(bytesTSR);
	}

	public TimeStampResponse TSRResponseBC
	{
		get
		{
			return tsrResponseBC;
		}
	}

	/// <summary>
	/// OID del algoritmo de hash de la huella del mensaje.
	/// </summary>
	public string HashAlgorithm
	{
		get
		{
			return tsrResponseBC.TimeStampToken.TimeStampInfo.MessageImprintAlgOid;
		}
	}

	public byte[] HashedMsg
	{
		get
		{
			return tsrResponseBC.TimeStampToken.TimeStampInfo.GetMessageImprintDigest();
		}
	}

	public DateTime TimeStamp
	{
		get
		{
			return tsrResponseBC.TimeStampToken.TimeStampInfo.GenTime;
		}
	}

	public X509Certificate TsaCertificate
	{
		get
		{
			TimeStampToken token = tsrResponseBC.TimeStampToken;
			foreach (Org.BouncyCastle.X509.X509Certificate certificado in token.GetCertificates("Collection").GetMatches(token.SignerID))
			{
				return DotNetUtilities.ToX509Certificate(certificado);
			}
			return null;
		}
	}

}

}
