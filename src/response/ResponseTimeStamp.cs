/*
 * Carries one verification result: a success flag, the code and text messages, and the parsed TSA
 * response. Callers add messages through the list that getMessageResponse returns, since that list
 * has no setter.
 */
using co.com.lorvoro.commons;
using co.com.lorvoro.kronos.utils;
using System.Collections.Generic;

namespace co.com.lorvoro.kronos.response
{

/// <summary>
/// Respuesta de la verificación de una estampa de tiempo.
/// </summary>
public class ResponseTimeStamp
{

	private bool exito;

	private LinkedList<MessageResponse> messageResponse = new LinkedList<MessageResponse>();

	/// <summary>
	/// Null until setResponseTSR is called.
	/// </summary>
	private TSR responseTSR;

	public bool isExito()
	{
		return exito;
	}

	public void setExito(bool exito)
	{
		this.exito = exito;
	}

	public LinkedList<MessageResponse> getMessageResponse()
	{
		return messageResponse;
	}

	public TSR getResponseTSR()
	{
		return responseTSR;
	}

	public void setResponseTSR(TSR responseTSR)
	{
		this.responseTSR = responseTSR;
	}

}

}
