using LorvoroCommonsDotNet.source.co.com.lorvoro.commons.messages;
using System;

namespace co.com.lorvoro.kronos.exception
{

/// <summary>
/// Excepción de las operaciones de estampa de tiempo.
/// </summary>
[Serializable]
public class KronosException : Exception
{

	public KronosException(string message) : base(message)
	{
	}

	/// <summary>
	/// Devuelve el texto del mensaje con el código dado.
	/// </summary>
	public static string getMessage(string codigo)
	{
		return GetMessageFromResource.consultarMensajeRespuesta(codigo);
	}

}

}
