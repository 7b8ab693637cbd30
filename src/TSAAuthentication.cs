namespace co.com.lorvoro.kronos
{
/// <summary>
/// Especifica los métodos que debe implementar cualquier clase que
/// requiera autenticarse frente a la Autoridad de Estampa de Tiempo de
/// Lorvoro. Por ende, se utiliza principalmente en situaciones donde se
/// requiere el nombre de usuario y la contraseña para autenticarse.
/// </summary>

public interface TSAAuthentication
{
	/// <summary>
	/// Verifica que los parámetros de autenticación sean lógicamente validos.
	/// 
	/// @throws KronosException </summary>

	void validate();

}

}
