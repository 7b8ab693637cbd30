/*
 * Runs TimeStampVerify over fixture response files under data/. It checks success and the parsed
 * stamp, the single message on each rejection, and which inputs throw KronosException instead of
 * returning a result.
 */
using co.com.lorvoro.commons;
using co.com.lorvoro.kronos.exception;
using co.com.lorvoro.kronos.response;
using co.com.lorvoro.kronos.verify;
using System.IO;
using System.Security.Cryptography;
using Xunit;

public class TimeStampVerifyTests
{

	/// <summary>
	/// Read once for all tests; the path is relative to the test working directory.
	/// </summary>
	private static readonly byte[] documento = File.ReadAllBytes("data/documento.txt");

	private static ResponseTimeStamp verificar(string tsr, byte[] archivo, bool isHash)
	{
		return new TimeStampVerify(new TSAVerificationParameters(File.ReadAllBytes("data/" + tsr), archivo, isHash)).verifyStamp();
	}

	[Theory]
	[InlineData("valid.tsr")]
	[InlineData("sha512.tsr")]
	public void estampaValidaContraElArchivo(string tsr)
	{
		ResponseTimeStamp respuesta = verificar(tsr, documento, false);
		Assert.True(respuesta.isExito());
		Assert.Equal(2026, respuesta.getResponseTSR().TimeStamp.Year);
		Assert.Contains("TSA de prueba", respuesta.getResponseTSR().TsaCertificate.Subject);
	}

	[Fact]
	public void estampaValidaContraElHash()
	{
		// With isHash true the caller passes the SHA-256 digest itself, and the stamp's imprint
		// must equal that digest.
		ResponseTimeStamp respuesta = verificar("valid.tsr", SHA256.HashData(documento), true);
		Assert.True(respuesta.isExito());
		Assert.Equal(SHA256.HashData(documento), respuesta.getResponseTSR().HashedMsg);
	}

	[Theory]
	[InlineData("valid.tsr", "T001", "Los hash de la estampa y el documento a verificar no coinciden.")]
	[InlineData("rejected.tsr", "T002", "Solicitud rechazada: la TSA no soporta la política solicitada.")]
	[InlineData("waiting.tsr", "T003", "La estampa de tiempo no fue concedida por la TSA.")]
	[InlineData("expired.tsr", "T003", "El certificado de la TSA estaba vencido en la fecha de la estampa.")]
	public void estampaRechazada(string tsr, string codigo, string mensaje)
	{
		// Only the T001 case swaps in three arbitrary bytes so the imprint mismatches; the other
		// cases keep the real document, so their failure comes from the response itself.
		ResponseTimeStamp respuesta = verificar(tsr, codigo == "T001" ? new byte[] { 1, 2, 3 } : documento, false);
		Assert.False(respuesta.isExito());
		MessageResponse mensajeResponse = Assert.Single(respuesta.getMessageResponse());
		Assert.Equal(codigo, mensajeResponse.getCodigo());
		Assert.Equal(mensaje, mensajeResponse.getMensaje());
	}

	[Fact]
	public void errores()
	{
		// The expired certificate yields a failed response with T003, but this one throws instead.
		Assert.Equal("El certificado de la TSA aún no era válido en la fecha de la estampa.", Assert.Throws<KronosException>(() => verificar("notyet.tsr", documento, false)).Message);
		Assert.Throws<KronosException>(() => verificar("sha224.tsr", documento, false));
		// An empty file is refused as invalid parameters; StartsWith allows more text after that
		// prefix.
		Assert.StartsWith("Parámetros de verificación no válidos.", Assert.Throws<KronosException>(() => verificar("valid.tsr", new byte[0], false)).Message);
	}

}
