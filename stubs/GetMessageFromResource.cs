// Sustituto pequeño de la librería commons de Lorvoro (no la sirve ningún registro):
// solo los miembros que usa este proyecto.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace LorvoroCommonsDotNet.source.co.com.lorvoro.commons.messages
{

/// <summary>
/// Consulta los textos de los mensajes en el recurso mensajes.properties (código=texto).
/// </summary>
public static class GetMessageFromResource
{

	private static readonly Dictionary<string, string> mensajes = new StreamReader(typeof(GetMessageFromResource).Assembly.GetManifestResourceStream("mensajes.properties")).ReadToEnd()
		.Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(linea => linea.Split('=', 2)).ToDictionary(partes => partes[0], partes => partes[1]);

	/// <summary>
	/// Devuelve el texto del mensaje con el código dado.
	/// </summary>
	public static string consultarMensajeRespuesta(string codigo)
	{
		return mensajes[codigo];
	}

}

}
