using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace ValneRo.Services
{
	/// <summary>
	/// Servicio WCF que da acceso a todas las funciones de la aplicación
	/// de administración.
	/// </summary>
	[ServiceContract]
	public interface IValneRoAdministracion
	{
		/// <summary>
		/// Devuelve una lista de usuarios del sistema.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación. No tiene por qué ser necesariamente un
		/// administrador.
		/// </param>
		/// <returns>
		/// Devuelve una lista de usuarios (instancias de la clase LINQ-to-SQL Usuario,
		/// por ejemplo) si fue posible realizar la operación, o una lista vacía si no
		/// se pudo realizar la operación o no existen usuarios.
		/// </returns>
		[OperationContract]
		IEnumerable<Usuario> ListUsers(Administrativo user);
		
		/// <summary>
		/// Devuelve los datos de un usuario del sistema.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación. No tiene por qué ser necesariamente un
		/// administrador.
		/// </param>
		/// <param name="userId">
		/// El identificador del usuario que se quiere consultar.
		/// </param>
		/// <returns>
		/// Devuelve los datos del usuario si fue posible obtenerlos, o nulo si no se
		/// pudo realizar la operación o no existe ningún usuario con ese identificador.
		/// </returns>
		[OperationContract]
		Usuario GetUser(Administrativo user, Guid userId);

		/// <summary>
		/// Autentica a un usuario del sistema, que debe ser administrador.
		/// </summary>
		/// <param name="username">
		/// El nombre de usuario.
		/// </param>
		/// <param name="password">
		/// La contraseña.
		/// </param>
		/// <returns>
		/// Devuelve una instancia de la clase Administrativo (que encapsula los datos del
		/// usuario, si la autenticación tuvo éxito; si no fue posible autenticar al usuario,
		/// devuelve un valor nulo.
		/// </returns>
		[OperationContract]
		Administrativo AuthenticateUser(string username, string password);

		/// <summary>
		/// Cambia la contraseña actual.
		/// </summary>
		/// <param name="user">
		/// Un objeto Administrativo con el nombre de usuario y la contraseña de acceso
		/// actuales.
		/// </param>
		/// <param name="newPassword">
		/// La nueva contraseña.
		/// </param>
		/// <returns>
		/// Devuelve verdadero si fue posible actualizar la contraseña y falso si no.
		/// </returns>
		[OperationContract]
		bool ChangeUserPassword(Administrativo user, string newPassword);

		/// <summary>
		/// Devuelve una lista de empresas del sistema.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <returns>
		/// Devuelve la lista de todas las empresas del sistema, o una lista vacía.
		/// </returns>
		[OperationContract]
		IEnumerable<Compañia> ListCompanies(Administrativo user);

		/// <summary>
		/// Devuelve los datos de una empresa del sistema.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <param name="companyId">
		/// El identificador de la empresa que se quiere consultar.
		/// </param>
		/// <returns>
		/// Devuelve los datos de la empresa si fue posible obtenerlos, o nulo si no se
		/// pudo realizar la operación o no existe ninguna empresa con ese identificador.
		/// </returns>
		[OperationContract]
		Compañia GetCompany(Administrativo user, Guid companyId);

		/// <summary>
		/// Actualiza los datos de una empresa del sistema.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <param name="company">
		/// Una instancia de la clase Compañia (LINQ-to-SQL) con los datos de la empresa.
		/// </param>
		/// <returns>
		/// Devuelve verdadero si fue posible actualizar la empresa y falso si no.
		/// </returns>
		[OperationContract]
		bool UpdateCompany(Administrativo user, Compañia company);

		/// <summary>
		/// Añade una empresa al sistema.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <param name="company">
		/// Una instancia de la clase Compañia (LINQ-to-SQL) con los datos de la empresa.
		/// </param>
		/// <returns>
		/// Devuelve verdadero si fue posible añadir la empresa y falso si no.
		/// </returns>
		[OperationContract]
		bool AddCompany(Administrativo user, Compañia company);

		/// <summary>
		/// Elimina una empresa del sistema.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <param name="companyId">
		/// El identificador de la empresa que se quiere eliminar.
		/// </param>
		/// <returns>
		/// Devuelve verdadero si fue posible eliminar la empresa y falso si no.
		/// </returns>
		/// <remarks>
		/// Las eliminaciones se realizan marcando los servicios y medidas de una empresa
		/// con una fecha de baja. No se llegan a hacer eliminaciones físicas.
		/// </remarks>
		[OperationContract]
		bool DeleteCompany(Administrativo user, Guid companyId);

		/// <summary>
		/// Devuelve una lista de las medidas disponibles en un proyecto concreto.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <param name="companyId">
		/// El identificador de la empresa (proyecto) en el que se quieren consultar las medidas
		/// disponibles.
		/// </param>
		/// <returns>
		/// Una lista de instancias Medida (LINQ-to-SQL) con todas las medidas disponibles en la
		/// empresa (proyecto) indicado.
		/// </returns>
		[OperationContract]
		IEnumerable<Medida> ListMeasures(Administrativo user, Guid companyId);

		/// <summary>
		/// Devuelve los datos de una medida.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <param name="measureId">
		/// El identificador de la medida.
		/// </param>
		/// <returns>
		/// Una instancia de la clase Medida (LINQ-to-SQL) con los datos de la medida solicitada.
		/// </returns>
		[OperationContract]
		Medida GetMeasure(Administrativo user, Guid measureId);

		/// <summary>
		/// Actualiza los datos de una medida.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <param name="measure">
		/// Una instancia de la clase Medida (LINQ-to-SQL) con los datos de la medida.
		/// </param>
		/// <returns>
		/// Devuelve verdadero si fue posible actualizar la medida y falso si no.
		/// </returns>
		[OperationContract]
		bool UpdateMeasure(Administrativo user, Medida measure);

		/// <summary>
		/// Añade una medida al sistema.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <param name="companyId">
		/// El identificador de la empresa en la que añadir la medida.
		/// </param>
		/// <param name="measure">
		/// Una instancia de la clase Medida (LINQ-to-SQL) con los datos de la medida.
		/// </param>
		/// <returns>
		/// Devuelve verdadero si fue posible añadir la medida y falso si no.
		/// </returns>
		[OperationContract]
		bool AddMeasure(Administrativo user, Guid companyId, Medida measure);

		/// <summary>
		/// Elimina una medida del sistema.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <param name="measureId">
		/// El identificador de la medida que se quiere eliminar.
		/// </param>
		/// <returns>
		/// Devuelve verdadero si fue posible eliminar la medida y falso si no.
		/// </returns>
		/// <remarks>
		/// Las eliminaciones se realizan marcando los servicios y medidas de una empresa
		/// con una fecha de baja. No se llegan a hacer eliminaciones físicas.
		/// </remarks>
		[OperationContract]
		bool DeleteMeasure(Administrativo user, Guid measureId);

		/// <summary>
		/// Devuelve una lista de todos los clientes del sistema, independientemente de la empresa
		/// (proyecto) en la que se trabaje.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <returns>
		/// Devuelve una lista con todas las instancias de la clase Cliente (LINQ-to-SQL) del
		/// sistema.
		/// </returns>
		[OperationContract]
		IEnumerable<Cliente> ListClients(Administrativo user);

		/// <summary>
		/// Devuelve los datos de un cliente.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <param name="clientId">
		/// El identificador del cliente.
		/// </param>
		/// <returns>
		/// Una instancia de la clase Cliente (LINQ-to-SQL) con los datos del cliente solicitado.
		/// </returns>
		[OperationContract]
		Cliente GetClient(Administrativo user, Guid clientId);

		/// <summary>
		/// Actualiza los datos de un cliente.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <param name="client">
		/// Una instancia de la clase Cliente (LINQ-to-SQL) con los datos del cliente.
		/// </param>
		/// <returns>
		/// Devuelve verdadero si fue posible actualizar el cliente y falso si no.
		/// </returns>
		[OperationContract]
		bool UpdateClient(Administrativo user, Cliente client);

		/// <summary>
		/// Añade un cliente al sistema.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <param name="client">
		/// Una instancia de la clase Cliente (LINQ-to-SQL) con los datos del cliente.
		/// </param>
		/// <returns>
		/// Devuelve verdadero si fue posible añadir el cliente y falso si no.
		/// </returns>
		[OperationContract]
		bool AddClient(Administrativo user, Cliente client);

		/// <summary>
		/// Elimina un cliente del sistema.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <param name="clientId">
		/// El identificador del cliente que se quiere eliminar.
		/// </param>
		/// <returns>
		/// Devuelve verdadero si fue posible eliminar el cliente y falso si no.
		/// </returns>
		/// <remarks>
		/// Las eliminaciones se realizan marcando los clientes con una fecha de baja. No se
		/// llegan a hacer eliminaciones físicas.
		/// </remarks>
		[OperationContract]
		bool DeleteClient(Administrativo user, Guid clientId);

		/// <summary>
		/// Devuelve una lista de todas las direcciones de un cliente.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <param name="clientId">
		/// El identificador del cliente.
		/// </param>
		/// <returns>
		/// Devuelve una lista de instancias de la entidad Direccion (LINQ-to-SQL) con las
		/// direcciones del cliente; devuelve una lista vacía si ocurrió un error al procesar
		/// la solicitud, o si no existe el cliente indicado.
		/// </returns>
		[OperationContract]
		IEnumerable<Direccion> ListAddresses(Administrativo user, Guid clientId);

		/// <summary>
		/// Devuelve los datos de una dirección.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <param name="addressId">
		/// El identificador de la dirección.
		/// </param>
		/// <returns>
		/// Una instancia de la clase Direccion (LINQ-to-SQL) con los datos de la dirección
		/// solicitada.
		/// </returns>
		[OperationContract]
		Direccion GetAddress(Administrativo user, Guid addressId);

		/// <summary>
		/// Actualiza los datos de una dirección.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <param name="address">
		/// Una instancia de la clase Direccion (LINQ-to-SQL) con los datos de la dirección.
		/// </param>
		/// <returns>
		/// Devuelve verdadero si fue posible actualizar la dirección y falso si no.
		/// </returns>
		[OperationContract]
		bool UpdateAddress(Administrativo user, Direccion address);

		/// <summary>
		/// Añade una dirección al sistema.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <param name="clientId">
		/// El identificador del cliente en el que añadir la dirección.
		/// </param>
		/// <param name="address">
		/// Una instancia de la clase Direccion (LINQ-to-SQL) con los datos de la dirección.
		/// </param>
		/// <returns>
		/// Devuelve verdadero si fue posible añadir la dirección y falso si no.
		/// </returns>
		[OperationContract]
		bool AddAddress(Administrativo user, Guid clientId, Direccion address);

		/// <summary>
		/// Elimina una dirección del sistema.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <param name="addressId">
		/// El identificador de la dirección que se quiere eliminar.
		/// </param>
		/// <returns>
		/// Devuelve verdadero si fue posible eliminar la dirección y falso si no.
		/// </returns>
		/// <remarks>
		/// Las eliminaciones se realizan marcando los clientes y direcciones con una fecha de baja. No se
		/// llegan a hacer eliminaciones físicas.
		/// </remarks>
		[OperationContract]
		bool DeleteAddress(Administrativo user, Guid addressId);

		/// <summary>
		/// Devuelve una lista de todos los servicios del sistema, independientemente de la empresa
		/// (proyecto) en la que se trabaje.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <returns>
		/// Devuelve una lista con todas las instancias de la clase Servicio (LINQ-to-SQL) del
		/// sistema.
		/// </returns>
		[OperationContract]
		IEnumerable<Servicio> ListServices(Administrativo user);

		/// <summary>
		/// Devuelve los datos de un servicio.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <param name="serviceId">
		/// El identificador del servicio.
		/// </param>
		/// <returns>
		/// Una instancia de la clase Servicio (LINQ-to-SQL) con los datos del servicio solicitado.
		/// </returns>
		[OperationContract]
		Servicio GetService(Administrativo user, Guid serviceId);

		/// <summary>
		/// Actualiza los datos de un servicio.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <param name="service">
		/// Una instancia de la clase Servicio (LINQ-to-SQL) con los datos del servicio.
		/// </param>
		/// <returns>
		/// Devuelve verdadero si fue posible actualizar el servicio y falso si no.
		/// </returns>
		[OperationContract]
		bool UpdateService(Administrativo user, Servicio service);

		/// <summary>
		/// Añade un servicio al sistema.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <param name="measureId">
		/// El identificador de la medida del servicio.
		/// </param>
		/// <param name="addressId">
		/// El identificador de la dirección en la que añadir el servicio.
		/// </param>
		/// <param name="service">
		/// Una instancia de la clase Servicio (LINQ-to-SQL) con los datos del servicio.
		/// </param>
		/// <returns>
		/// Devuelve verdadero si fue posible añadir el servicio y falso si no.
		/// </returns>
		[OperationContract]
		bool AddService(Administrativo user, Guid measureId, Guid addressId, Servicio service);

		/// <summary>
		/// Elimina un servicio del sistema.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <param name="serviceId">
		/// El identificador del servicio que se quiere eliminar.
		/// </param>
		/// <returns>
		/// Devuelve verdadero si fue posible eliminar el servicio y falso si no.
		/// </returns>
		/// <remarks>
		/// Las eliminaciones se realizan marcando los servicios con una fecha de baja. No se
		/// llegan a hacer eliminaciones físicas.
		/// </remarks>
		[OperationContract]
		bool DeleteService(Administrativo user, Guid serviceId);

		/// <summary>
		/// Devuelve los datos de las órdenes de trabajo.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <returns>
		/// Una lista de instancias de la clase OrdenTrabajo (LINQ-to-SQL) con las órdenes de trabajo.
		/// </returns>
		[OperationContract]
		IEnumerable<OrdenTrabajo> ListWorkOrders(Administrativo user);

		/// <summary>
		/// Devuelve los datos de una orden de trabajo.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <param name="workOrderId">
		/// El identificador de la orden de trabajo.
		/// </param>
		/// <returns>
		/// Una instancia de la clase OrdenTrabajo (LINQ-to-SQL) con los datos de la orden
		/// de trabajo solicitada.
		/// </returns>
		[OperationContract]
		OrdenTrabajo GetWorkOrder(Administrativo user, Guid workOrderId);

		/// <summary>
		/// Actualiza los datos de una orden de trabajo.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <param name="workOrder">
		/// Una instancia de la clase OrdenTrabajo (LINQ-to-SQL) con los datos de la orden
		/// de trabajo.
		/// </param>
		/// <returns>
		/// Devuelve verdadero si fue posible actualizar la orden de trabajo y falso si no.
		/// </returns>
		[OperationContract]
		bool UpdateWorkOrder(Administrativo user, OrdenTrabajo workOrder);

		/// <summary>
		/// Añade una orden de trabajo al sistema.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <param name="inspectorId">
		/// El identificador del inspector al que se le asigna la tarea.
		/// </param>
		/// <param name="serviceId">
		/// El identificador del servicio para el que se pide la lectura.
		/// </param>
		/// <param name="workOrder">
		/// Una instancia de la clase OrdenTrabajo (LINQ-to-SQL) con los datos de la orden de trabajo.
		/// </param>
		/// <returns>
		/// Devuelve verdadero si fue posible añadir la orden de trabajo y falso si no.
		/// </returns>
		[OperationContract]
		bool AddWorkOrder(Administrativo user, Guid inspectorId, Guid serviceId, OrdenTrabajo workOrder);

		/// <summary>
		/// Elimina una orden de trabajo del sistema.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <param name="workOrderId">
		/// El identificador de la orden de trabajo que se quiere eliminar.
		/// </param>
		/// <returns>
		/// Devuelve verdadero si fue posible eliminar la orden de trabajo y falso si no.
		/// </returns>
		/// <remarks>
		/// Las eliminaciones son físicas, por lo que, si una de estas órdenes ya fue
		/// sincronizada, el inspector correspondiente no verá reflejados estos cambios
		/// en su plan de trabajo.
		/// </remarks>
		[OperationContract]
		bool DeleteWorkOrder(Administrativo user, Guid workOrderId);
	}
}
