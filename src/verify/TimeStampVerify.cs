/*
 * Checks a time-stamp response against a file or its hash and reports the outcome in a
 * ResponseTimeStamp. The constructor validates the parameters before keeping them. verifyStamp
 * parses the response bytes and rejects any failure info or a status other than granted. It then
 * hashes the file with the response's algorithm unless the input is already a hash, compares that
 * hash to the stamped one, and checks the TSA certificate at the stamp time. Reported failures
 * return early with exito false and one message, while an unknown algorithm or a not-yet-valid
 * certificate throws KronosException.
 */
using co.com.lorvoro.commons;
using LorvoroCommonsDotNet.source.co.com.lorvoro.commons.messages;
using Org.BouncyCastle.Security;
using co.com.lorvoro.kronos.exception;
using co.com.lorvoro.kronos.response;
using co.com.lorvoro.kronos.utils;
using Org.BouncyCastle.Asn1.Cmp;
using Org.BouncyCastle.Security.Certificates;
using System;

namespace co.com.lorvoro.kronos.verify
{

/// <summary>
/// Verifica que estampa de tiempo dada.
/// </summary>
[Serializable]
public class TimeStampVerify
{

	private TSAVerificationParameters parameters;

	/// <summary>
	/// Constructor de la clase.
	/// <param name="parameters"> parametros de validación de estampa de tiempo
	///
	/// </param>
	/// </summary>
	/// <exception cref="KronosException"> </exception>
	public TimeStampVerify(TSAVerificationParameters parameters)
	{
		// Validation runs first, so an instance is never built around null or empty byte arrays.
		parameters.validate();
		this.parameters = parameters;
	}

	/// <summary>
	/// Verifica que estampa de tiempo dada.
	/// @return
	/// @throws KronosException
	/// </summary>
	public ResponseTimeStamp verifyStamp()
	{
		ResponseTimeStamp response = new ResponseTimeStamp();

		TSR timeStamp = new TSR(parameters.BytesTSR);

		PkiFailureInfo failInfo = timeStamp.TSRResponseBC.GetFailInfo();

		// Missing failure info counts as zero, meaning no error; a nonzero value is appended to
		// "T110" to form the message key, so 4 gives "T1104".
		int error = failInfo == null ? 0 : failInfo.IntValue;

		if (error != 0)
		{
			response.setExito(false);
			MessageResponse messageResponse = new MessageResponse();
			messageResponse.setCodigo("T002");
			messageResponse.setMensaje(GetMessageFromResource.consultarMensajeRespuesta("T110" + error));
			response.getMessageResponse().AddLast(messageResponse);
			return response;
		}

		int statusTsr = timeStamp.TSRResponseBC.Status;

		// Any other status ends with code T003.
		if (statusTsr != (int)PkiStatus.Granted && statusTsr != (int)PkiStatus.GrantedWithMods)
		{
			response.setExito(false);
			MessageResponse messageResponse = new MessageResponse();
			messageResponse.setCodigo("T003");
			messageResponse.setMensaje(GetMessageFromResource.consultarMensajeRespuesta("T120"));
			response.getMessageResponse().AddLast(messageResponse);
			return response;
		}

		if (!parameters.IsHash)
		{
			//calcula el hash de los bytes del archivo
			try
			{
				// This overwrites the caller's parameters object and sets IsHash, so a second call
				// on the same instance skips hashing and reuses the stored hash.
				parameters.BytesStampedFile = TimeStampConstants.getHashAlgorithm(timeStamp.HashAlgorithm).ComputeHash(parameters.BytesStampedFile);
				parameters.IsHash = true;

			}
			catch (NoSuchAlgorithmException)
			{
				throw new KronosException(KronosException.getMessage("T112"));
			}
		}


		// The arrays are compared through their Base64 text, so equal contents match even when
		// they are different array objects.
		if (Convert.ToBase64String(parameters.BytesStampedFile) == Convert.ToBase64String(timeStamp.HashedMsg))
		{
			try
			{
			  // Validity is checked at the stamp's own time rather than the current time.
			  DotNetUtilities.FromX509Certificate(timeStamp.TsaCertificate).CheckValidity(timeStamp.TimeStamp);
			}
			catch (CertificateExpiredException)
			{
				response.setExito(false);
				MessageResponse messageResponse = new MessageResponse();
				messageResponse.setCodigo("T003");
				messageResponse.setMensaje(GetMessageFromResource.consultarMensajeRespuesta("T122"));
				response.getMessageResponse().AddLast(messageResponse);
				return response;
			}
			catch (CertificateNotYetValidException)
			{
				throw new KronosException(KronosException.getMessage("T123"));
			}
			// The parsed response is attached only when verification succeeds.
			response.setResponseTSR(timeStamp);
			response.setExito(true);
		}
		else
		{
			response.setExito(false);
			MessageResponse messageResponse = new MessageResponse();
			messageResponse.setCodigo("T001");
			messageResponse.setMensaje("Los hash de la estampa y el documento a verificar no coinciden.");
			response.getMessageResponse().AddLast(messageResponse);
			return response;
		}

		return response;
	}
}

}
