using System;
using System.Collections.Generic;
using System.Linq;

namespace ValneRo.Services
{
	/// <summary>
	/// Implementación del servicio que da acceso a todas las funciones de la aplicación
	/// de administración. Para funcionar toma los datos de una instancia de la clase
	/// LINQ-to-SQL ValneRoDataContext.
	/// </summary>
	[System.ServiceModel.ServiceBehavior(InstanceContextMode = System.ServiceModel.InstanceContextMode.PerCall)]
	public class ValneRoAdministracion : IValneRoAdministracion
	{
		/// <summary>
		/// WCF creates a new instance for every call (PerCall), so each operation gets its own data
		/// context. Entities loaded here are tracked only for that one call, and nothing is cached
		/// between requests.
		/// </summary>
		private ValneRoDataContext m_DataContext = new ValneRoDataContext();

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
		public IEnumerable<Usuario> ListUsers(Administrativo user)
		{
			// Each operation authenticates again with the credentials carried in the request,
			// since the service keeps no session. The user argument must not be null because its
			// properties are read directly. A wrong name, a wrong password and an administrator
			// with FechaBaja all produce the same empty result.
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			// ToArray runs the query now, so the returned value is a plain array and not a
			// deferred query. Users with FechaBaja are included, because nothing filters on it.
			if (admin != null)
				return m_DataContext.Usuario.ToArray();
			else
				return new Usuario[0];
		}
		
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
		public Usuario GetUser(Administrativo user, Guid userId)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			// Usuario here covers every user type, not only administrators. The result is null
			// both when authentication fails and when the id does not exist.
			if (admin != null)
				return m_DataContext.Usuario.SingleOrDefault(entity => entity.UsuarioId == userId);
			else
				return null;
		}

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
		public Administrativo AuthenticateUser(string username, string password)
		{
			// OfType limits the lookup to Administrativo rows, so any other kind of Usuario with
			// the same name never authenticates here. SingleOrDefault throws
			// InvalidOperationException if two administrators share a NombreUsuario, so names are
			// assumed unique. The name is compared in SQL and follows the database collation. The
			// password is compared in memory with ==, which is ordinal and case-sensitive.
			Administrativo entity = m_DataContext.Usuario.OfType<Administrativo>()
				.SingleOrDefault(item => item.NombreUsuario == username);

			// Comprobar también que no ha sido dado de baja.
			if (entity != null && entity.Contraseña == password && !entity.FechaBaja.HasValue)
				return entity;
			else
				return null;
		}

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
		public bool ChangeUserPassword(Administrativo user, string newPassword)
		{
			Administrativo itself = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			if (itself != null)
			{
				// This query returns the same tracked instance that AuthenticateUser loaded,
				// because the context keeps one object per row. Single throws only if the row
				// disappeared between the two queries.
				var entity = m_DataContext.Usuario.Single(
					entity1 => entity1.UsuarioId == itself.UsuarioId);

				// The new password is stored exactly as given, with no checks on length, null or
				// empty values.
				entity.Contraseña = newPassword;
				// The change is written using the context's own tracking. The Administrativo
				// object sent by the caller is never attached.
				m_DataContext.SubmitChanges();
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Devuelve una lista de empresas del sistema.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <returns>
		/// Devuelve la lista de todas las empresas del sistema, o una lista vacía.
		/// </returns>
		public IEnumerable<Compañia> ListCompanies(Administrativo user)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			if (admin != null)
				return m_DataContext.Compañia.ToArray();
			else
				return new Compañia[0];
		}
		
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
		public Compañia GetCompany(Administrativo user, Guid companyId)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			if (admin != null)
				return m_DataContext.Compañia.SingleOrDefault(entity => entity.CompañiaId == companyId);
			else
				return null;
		}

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
		public bool UpdateCompany(Administrativo user, Compañia company)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			if (admin != null)
			{
				// The incoming object is only a carrier for values and is never attached to the
				// context. The row is found by the key it carries, and a missing key returns
				// false.
				Compañia entity = m_DataContext.Compañia.SingleOrDefault(entity1 =>
					entity1.CompañiaId == company.CompañiaId);

				if (entity != null)
				{
					// Only these fields are copied. CompañiaId and FechaAlta always keep their
					// stored values. Because FechaBaja is copied, an update can also set or clear
					// a baja.
					entity.Codigo = company.Codigo;
					entity.Nombre = company.Nombre;
					entity.FechaBaja = company.FechaBaja;
					entity.Comentarios = company.Comentarios;
					// Database errors raised by SubmitChanges are not caught in this class. They
					// reach the caller as exceptions rather than as a false result.
					m_DataContext.SubmitChanges();
					return true;
				}
			}

			return false;
		}
		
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
		public bool AddCompany(Administrativo user, Compañia company)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			if (admin != null)
			{
				// The server always assigns the key and the registration date, replacing whatever
				// the caller sent. DateTime.Today is the server's local date with the time at
				// 00:00.
				company.CompañiaId = Guid.NewGuid();
				company.FechaAlta = DateTime.Today;

				// InsertOnSubmit only queues the row. Nothing reaches the database until
				// SubmitChanges on the next line.
				m_DataContext.Compañia.InsertOnSubmit(company);
				m_DataContext.SubmitChanges();
				return true;
			}

			return false;
		}
		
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
		public bool DeleteCompany(Administrativo user, Guid companyId)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			if (admin != null)
			{
				Compañia entity = m_DataContext.Compañia.SingleOrDefault(entity1 =>
					entity1.CompañiaId == companyId);

				if (entity != null)
				{
					// Only the company's own FechaBaja is set here. Its Medida rows are not
					// touched by this code and keep their own FechaBaja. Deleting an already
					// deleted company again moves the date to today and still returns true.
					entity.FechaBaja = DateTime.Today;
					m_DataContext.SubmitChanges();
					return true;
				}
			}

			return false;
		}
		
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
		public IEnumerable<Medida> ListMeasures(Administrativo user, Guid companyId)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			if (admin != null)
			{
				Compañia entity = m_DataContext.Compañia.SingleOrDefault(entity1 =>
					entity1.CompañiaId == companyId);

				if (entity != null)
				{
					// The Medida association is read through the same context. The result includes
					// measures that have FechaBaja set. A company id that does not exist gives an
					// empty array, not null.
					return entity.Medida.ToArray();
				}
			}

			return new Medida[0];
		}
		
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
		public Medida GetMeasure(Administrativo user, Guid measureId)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			// The result is null both when authentication fails and when no Medida has that id.
			if (admin != null)
				return m_DataContext.Medida.SingleOrDefault(entity => entity.MedidaId == measureId);
			else
				return null;
		}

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
		public bool UpdateMeasure(Administrativo user, Medida measure)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			if (admin != null)
			{
				Medida entity = m_DataContext.Medida.SingleOrDefault(entity1 =>
					entity1.MedidaId == measure.MedidaId);

				if (entity != null)
				{
					// MedidaId, CompañiaId and FechaAlta are not copied, so a measure cannot be
					// moved to another company through this method.
					entity.Codigo = measure.Codigo;
					entity.Nombre = measure.Nombre;
					entity.Unidades = measure.Unidades;
					entity.FechaBaja = measure.FechaBaja;
					entity.Comentarios = measure.Comentarios;
					m_DataContext.SubmitChanges();
					return true;
				}
			}

			return false;
		}
		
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
		public bool AddMeasure(Administrativo user, Guid companyId, Medida measure)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			if (admin != null)
			{
				// The company comes from the companyId argument and always overrides any
				// CompañiaId already set on the measure. This method does not check that the
				// company exists.
				measure.MedidaId = Guid.NewGuid();
				measure.CompañiaId = companyId;
				measure.FechaAlta = DateTime.Today;

				m_DataContext.Medida.InsertOnSubmit(measure);
				m_DataContext.SubmitChanges();
				return true;
			}

			return false;
		}
		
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
		public bool DeleteMeasure(Administrativo user, Guid measureId)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			if (admin != null)
			{
				Medida entity = m_DataContext.Medida.SingleOrDefault(entity1 =>
					entity1.MedidaId == measureId);

				if (entity != null)
				{
					// This is a logical delete, so the row stays in place and can still be read
					// with GetMeasure and ListMeasures.
					entity.FechaBaja = DateTime.Today;
					m_DataContext.SubmitChanges();
					return true;
				}
			}

			return false;
		}
		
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
		public IEnumerable<Cliente> ListClients(Administrativo user)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			// The list covers all companies and includes clients with FechaBaja set.
			if (admin != null)
				return m_DataContext.Cliente.ToArray();
			else
				return new Cliente[0];
		}
		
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
		public Cliente GetClient(Administrativo user, Guid clientId)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			if (admin != null)
				return m_DataContext.Cliente.SingleOrDefault(entity => entity.ClienteId == clientId);
			else
				return null;
		}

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
		public bool UpdateClient(Administrativo user, Cliente client)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			if (admin != null)
			{
				Cliente entity = m_DataContext.Cliente.SingleOrDefault(entity1 =>
					entity1.ClienteId == client.ClienteId);

				if (entity != null)
				{
					// ClienteId and FechaAlta keep their stored values. The client's addresses are
					// not changed by this update.
					entity.Codigo = client.Codigo;
					entity.Nombre = client.Nombre;
					entity.Apellidos = client.Apellidos;
					entity.FechaBaja = client.FechaBaja;
					m_DataContext.SubmitChanges();
					return true;
				}
			}

			return false;
		}
		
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
		public bool AddClient(Administrativo user, Cliente client)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			if (admin != null)
			{
				// The key and FechaAlta are always assigned by the server, as in the other Add
				// methods.
				client.ClienteId = Guid.NewGuid();
				client.FechaAlta = DateTime.Today;

				m_DataContext.Cliente.InsertOnSubmit(client);
				m_DataContext.SubmitChanges();
				return true;
			}

			return false;
		}
		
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
		public bool DeleteClient(Administrativo user, Guid clientId)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			if (admin != null)
			{
				Cliente entity = m_DataContext.Cliente.SingleOrDefault(entity1 =>
					entity1.ClienteId == clientId);

				if (entity != null)
				{
					// Only the client is marked here. Its Direccion rows keep their own FechaBaja.
					entity.FechaBaja = DateTime.Today;
					m_DataContext.SubmitChanges();
					return true;
				}
			}

			return false;
		}
		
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
		public IEnumerable<Direccion> ListAddresses(Administrativo user, Guid clientId)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			if (admin != null)
			{
				Cliente entity = m_DataContext.Cliente.SingleOrDefault(entity1 =>
					entity1.ClienteId == clientId);

				// The client's addresses are returned even when the client has FechaBaja, and the
				// list includes addresses that are themselves marked as baja.
				if (entity != null)
					return entity.Direccion.ToArray();
			}

			return new Direccion[0];
		}
		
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
		public Direccion GetAddress(Administrativo user, Guid addressId)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			if (admin != null)
				return m_DataContext.Direccion.SingleOrDefault(entity => entity.DireccionId == addressId);
			else
				return null;
		}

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
		public bool UpdateAddress(Administrativo user, Direccion address)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			if (admin != null)
			{
				Direccion entity = m_DataContext.Direccion.SingleOrDefault(entity1 =>
					entity1.DireccionId == address.DireccionId);

				if (entity != null)
				{
					// DireccionId, ClienteId and FechaAlta are not copied, so an address always
					// stays with the client it was created for.
					entity.Codigo = address.Codigo;
					entity.Nombre = address.Nombre;
					entity.CodigoPostal = address.CodigoPostal;
					entity.Poblacion = address.Poblacion;
					entity.Provincia = address.Provincia;
					entity.FechaBaja = address.FechaBaja;
					entity.Comentarios = address.Comentarios;
					m_DataContext.SubmitChanges();
					return true;
				}
			}

			return false;
		}
		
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
		public bool AddAddress(Administrativo user, Guid clientId, Direccion address)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			if (admin != null)
			{
				// The clientId argument always overrides any ClienteId set on the address. This
				// method does not check that the client exists.
				address.DireccionId = Guid.NewGuid();
				address.ClienteId = clientId;
				address.FechaAlta = DateTime.Today;

				m_DataContext.Direccion.InsertOnSubmit(address);
				m_DataContext.SubmitChanges();
				return true;
			}

			return false;
		}
		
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
		public bool DeleteAddress(Administrativo user, Guid addressId)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			if (admin != null)
			{
				Direccion entity = m_DataContext.Direccion.SingleOrDefault(entity1 =>
					entity1.DireccionId == addressId);

				if (entity != null)
				{
					// This is a logical delete. The address stays in place, and the services
					// linked to it are not changed here.
					entity.FechaBaja = DateTime.Today;
					m_DataContext.SubmitChanges();
					return true;
				}
			}

			return false;
		}
		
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
		public IEnumerable<Servicio> ListServices(Administrativo user)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			// The list covers all companies and includes services with FechaBaja set.
			if (admin != null)
				return m_DataContext.Servicio.ToArray();
			else
				return new Servicio[0];
		}
		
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
		public Servicio GetService(Administrativo user, Guid serviceId)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			if (admin != null)
				return m_DataContext.Servicio.SingleOrDefault(entity => entity.ServicioId == serviceId);
			else
				return null;
		}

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
		public bool UpdateService(Administrativo user, Servicio service)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			if (admin != null)
			{
				Servicio entity = m_DataContext.Servicio.SingleOrDefault(entity1 =>
					entity1.ServicioId == service.ServicioId);

				if (entity != null)
				{
					// Only the code, the baja date and the comments can change. MedidaId,
					// DireccionId and FechaAlta keep their stored values.
					entity.Codigo = service.Codigo;
					entity.FechaBaja = service.FechaBaja;
					entity.Comentarios = service.Comentarios;
					m_DataContext.SubmitChanges();
					return true;
				}
			}

			return false;
		}
		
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
		public bool AddService(Administrativo user, Guid measureId, Guid addressId, Servicio service)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			if (admin != null)
			{
				// The measure and the address come only from the arguments and replace any ids on
				// the service. This method does not check that they exist.
				service.ServicioId = Guid.NewGuid();
				service.MedidaId = measureId;
				service.DireccionId = addressId;
				service.FechaAlta = DateTime.Today;

				m_DataContext.Servicio.InsertOnSubmit(service);
				m_DataContext.SubmitChanges();
				return true;
			}

			return false;
		}
		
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
		public bool DeleteService(Administrativo user, Guid serviceId)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			if (admin != null)
			{
				Servicio entity = m_DataContext.Servicio.SingleOrDefault(entity1 =>
					entity1.ServicioId == serviceId);

				if (entity != null)
				{
					// This is a logical delete. Work orders that refer to this service are not
					// changed here.
					entity.FechaBaja = DateTime.Today;
					m_DataContext.SubmitChanges();
					return true;
				}
			}

			return false;
		}
		
		/// <summary>
		/// Devuelve los datos de las órdenes de trabajo.
		/// </summary>
		/// <param name="user">
		/// El usuario que solicita la operación.
		/// </param>
		/// <returns>
		/// Una lista de instancias de la clase OrdenTrabajo (LINQ-to-SQL) con las órdenes de trabajo.
		/// </returns>
		public IEnumerable<OrdenTrabajo> ListWorkOrders(Administrativo user)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			// All work orders for every inspector are returned, with no filtering.
			if (admin != null)
				return m_DataContext.OrdenTrabajo.ToArray();
			else
				return new OrdenTrabajo[0];
		}
		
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
		public OrdenTrabajo GetWorkOrder(Administrativo user, Guid workOrderId)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			if (admin != null)
				return m_DataContext.OrdenTrabajo.SingleOrDefault(entity => entity.OrdenTrabajoId == workOrderId);
			else
				return null;
		}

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
		public bool UpdateWorkOrder(Administrativo user, OrdenTrabajo workOrder)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			if (admin != null)
			{
				OrdenTrabajo entity = m_DataContext.OrdenTrabajo.SingleOrDefault(entity1 =>
					entity1.OrdenTrabajoId == workOrder.OrdenTrabajoId);

				if (entity != null)
				{
					// UsuarioId and ServicioId are not copied, so the inspector and the service of
					// an existing order cannot be changed through this method.
					entity.Fecha = workOrder.Fecha;
					entity.FechaLectura = workOrder.FechaLectura;
					entity.Cantidad = workOrder.Cantidad;
					entity.Comentarios = workOrder.Comentarios;
					m_DataContext.SubmitChanges();
					return true;
				}
			}

			return false;
		}
		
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
		public bool AddWorkOrder(Administrativo user, Guid inspectorId, Guid serviceId, OrdenTrabajo workOrder)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			if (admin != null)
			{
				// Unlike the other Add methods, this one sets no FechaAlta. Fecha, FechaLectura
				// and Cantidad are stored as the caller sent them.
				workOrder.OrdenTrabajoId = Guid.NewGuid();
				// The inspector and the service come from the arguments and override any values on
				// the incoming order.
				workOrder.UsuarioId = inspectorId;
				workOrder.ServicioId = serviceId;

				m_DataContext.OrdenTrabajo.InsertOnSubmit(workOrder);
				m_DataContext.SubmitChanges();
				return true;
			}

			return false;
		}
		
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
		public bool DeleteWorkOrder(Administrativo user, Guid workOrderId)
		{
			Administrativo admin = AuthenticateUser(user.NombreUsuario, user.Contraseña);

			if (admin != null)
			{
				OrdenTrabajo entity = m_DataContext.OrdenTrabajo.SingleOrDefault(entity1 =>
					entity1.OrdenTrabajoId == workOrderId);

				if (entity != null)
				{
					// This is a physical delete, the only one in this class. DeleteOnSubmit
					// removes the row when SubmitChanges runs, and an unknown id returns false
					// without touching the database.
					m_DataContext.OrdenTrabajo.DeleteOnSubmit(entity);
					m_DataContext.SubmitChanges();
					return true;
				}
			}

			return false;
		}
	}
}
