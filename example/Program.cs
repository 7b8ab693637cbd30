/*
 * Verifies the time-stamp response in the first argument's file against the stamped file in the
 * second. It prints the stamp time when the stamp is valid, then every returned message; a
 * KronosException prints just its message.
 */
using co.com.lorvoro.commons;
using co.com.lorvoro.kronos.exception;
using co.com.lorvoro.kronos.response;
using co.com.lorvoro.kronos.verify;
using System;
using System.IO;

// Verifica la estampa de tiempo (args[0]) del archivo estampado (args[1]).
try
{
	// False means args[1] is the whole file, not its digest.
	ResponseTimeStamp respuesta = new TimeStampVerify(new TSAVerificationParameters(File.ReadAllBytes(args[0]), File.ReadAllBytes(args[1]), false)).verifyStamp();
	if (respuesta.isExito())
	{
		Console.WriteLine("Estampa válida, fecha: " + respuesta.getResponseTSR().TimeStamp.ToString("u"));
	}
	foreach (MessageResponse mensaje in respuesta.getMessageResponse())
	{
		Console.WriteLine(mensaje.getCodigo() + ": " + mensaje.getMensaje());
	}
}
catch (KronosException e)
{
	Console.WriteLine(e.Message);
}
