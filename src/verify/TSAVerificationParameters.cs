using co.com.lorvoro.kronos.exception;
using System;

namespace co.com.lorvoro.kronos.verify
{

[Serializable]
public class TSAVerificationParameters
{

	private byte[] bytesTSR; //Bytes de la respuesta de la TSA

	private byte[] bytesStampedFile; //Bytes del archivo a estampar

	/// <summary>
	/// When true, BytesStampedFile already holds the digest and is compared as is; when false,
	/// verifyStamp hashes it and overwrites it.
	/// </summary>
	private bool isHash;

	public byte[] BytesTSR
	{
		get
		{
			return bytesTSR;
		}
		set
		{
			this.bytesTSR = value;
		}
	}


	public byte[] BytesStampedFile
	{
		get
		{
			return bytesStampedFile;
		}
		set
		{
			this.bytesStampedFile = value;
		}
	}


	public bool IsHash
	{
		get
		{
			return isHash;
		}
		set
		{
			this.isHash = value;
		}
	}


	/// <summary>
	/// The constructor does not validate; TimeStampVerify calls validate before storing the
	/// parameters.
	/// </summary>
	public TSAVerificationParameters(byte[] bytesTSR, byte[] bytesStampedFile, bool isHash)
	{
		this.bytesTSR = bytesTSR;
		this.bytesStampedFile = bytesStampedFile;
		this.isHash = isHash;
	}

	/// <summary>
	/// Valida que los parámetros para verificar una estampa de tiempo sean  correctos.
	/// @throws KronosException </summary>
	public void validate()
	{
		// Null and zero-length arrays are both rejected with the T104 message.
		if (bytesTSR == null || bytesTSR.Length == 0)
		{
			throw new KronosException(KronosException.getMessage("T104") + " Los bytes de la estampa no pueden estar vacíos.");
		}

		if (bytesStampedFile == null || bytesStampedFile.Length == 0)
		{
			throw new KronosException(KronosException.getMessage("T104") + " Los bytes del archivo estampado no pueden estar vacíos.");
		}
	}

}
}
