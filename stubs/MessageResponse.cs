// Sustituto pequeño de la librería commons de Lorvoro (no la sirve ningún registro):
// solo los miembros que usa este proyecto.
namespace co.com.lorvoro.commons
{

/// <summary>
/// Mensaje de una respuesta: su código y su texto.
/// </summary>
public class MessageResponse
{

	private string codigo;

	private string mensaje;

	public string getCodigo()
	{
		return codigo;
	}

	public void setCodigo(string codigo)
	{
		this.codigo = codigo;
	}

	public string getMensaje()
	{
		return mensaje;
	}

	public void setMensaje(string mensaje)
	{
		this.mensaje = mensaje;
	}

}

}
