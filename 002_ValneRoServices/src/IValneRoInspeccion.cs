using System.Collections.Generic;
using System.ServiceModel;

namespace ValneRo.Services
{
	/// <summary>
	/// Servicio que da acceso a todas las funciones de la aplicación
	/// de inspección.
	/// </summary>
	[ServiceContract]
	public interface IValneRoInspeccion
	{
		/// <summary>
		/// Autentica a un usuario del sistema, que puede ser cualquier usuario de tipo inspector
		/// asociado con una orden de trabajo.
		/// </summary>
		/// <param name="username">
		/// El nombre de usuario.
		/// </param>
		/// <param name="password">
		/// La contraseña.
		/// </param>
		/// <returns>
		/// Devuelve una instancia de la entidad UsuarioMovil (que encapsula los datos del
		/// usuario, si la autenticación tuvo éxito; si no fue posible autenticar al usuario,
		/// devuelve un valor nulo.
		/// </returns>
		[OperationContract]
		UsuarioMovil AuthenticateUser(string username, string password);

		/// <summary>
		/// Cambia la contraseña actual.
		/// </summary>
		/// <param name="user">
		/// Un objeto UsuarioMovil con el nombre de usuario y la contraseña de acceso
		/// actuales.
		/// </param>
		/// <param name="newPassword">
		/// La nueva contraseña.
		/// </param>
		/// <returns>
		/// Devuelve verdadero si fue posible actualizar la contraseña y falso si no.
		/// </returns>
		[OperationContract]
		bool ChangeUserPassword(UsuarioMovil user, string newPassword);

		/// <summary>
		/// Descarga el plan de trabajo del usuario de tipo inspector. Este plan
		/// de trabajo son todas las órdenes de trabajo asociadas al usuario.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita el plan de trabajo. Cada inspector recibe un
		/// plan de trabajo diferente.
		/// </param>
		/// <returns>
		/// Devuelve la lista de todas las órdenes de trabajo del sistema asociadas a este usuario.
		/// </returns>
		[OperationContract]
		IEnumerable<OrdenTrabajoMovil> DownloadWorkPlan(UsuarioMovil user);

		/// <summary>
		/// Actualiza el resultado de una orden de trabajo.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <param name="workOrder">
		/// Una instancia de la entidad OrdenTrabajoMovil con los datos de la orden de trabajo.
		/// </param>
		/// <returns>
		/// Devuelve verdadero si fue posible actualizar la orden de trabajo y falso si no.
		/// </returns>
		[OperationContract]
		bool UpdateWorkOrder(UsuarioMovil user, OrdenTrabajoMovil workOrder);
	}
}
