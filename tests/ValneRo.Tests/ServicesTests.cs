/*
 * Exercises the inspection and administration service classes in-process, with each test object on
 * its own freshly built database file. The field initializer creates that file and points the
 * connection at it. The constructor then inserts an active inspector, "ana", and an administrator,
 * "admin", straight into Usuarios, and m_Inspector and m_Admin carry the same credentials into
 * calls. A new service object is made for each call, as the host does. Because the database starts
 * empty, names come back exactly as AddService wrote them and lists can be read with Single.
 */
using System;
using System.Linq;
using ValneRo.Services;
using Xunit;

namespace ValneRo.Tests
{
    /// <summary>
    /// Both services' classes against a fresh database, a new service object per call as the host
    /// makes them.
    /// </summary>
    public class ServicesTests
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the file exists and DataDirectory
        /// points at it before the users are inserted.
        /// </summary>
        private readonly string m_File = Database.CreateFresh();
        private readonly Guid m_InspectorId;
        /// <summary>
        /// These are credentials only: each administration call checks this user name and password,
        /// so after ChangeUserPassword this object still holds the old password.
        /// </summary>
        private readonly Administrativo m_Admin = new Administrativo { NombreUsuario = "admin", Contraseña = "admin" };
        private readonly UsuarioMovil m_Inspector = new UsuarioMovil { NombreUsuario = "ana", Contraseña = "secreto" };

        public ServicesTests()
        {
            m_InspectorId = Database.AddUser(m_File, "INS", "ana", "secreto");
            Database.AddUser(m_File, "ADM", "admin", "admin");
        }

        private static ValneRoAdministracion Admin()
        {
            return new ValneRoAdministracion();
        }

        private static ValneRoInspeccion Inspeccion()
        {
            return new ValneRoInspeccion();
        }

        /// <summary>
        /// The tag is empty because the fresh database has no earlier rows to tell apart.
        /// </summary>
        private Servicio AddService()
        {
            return Database.AddService(m_Admin, "");
        }

        /// <summary>
        /// Relies on AddWorkOrder filling in OrdenTrabajoId on the object passed to it; giving a
        /// Cantidad makes the order already read.
        /// </summary>
        private Guid AddOrder(Guid inspectorId, Guid serviceId, DateTime fecha, decimal? cantidad = null)
        {
            var order = new OrdenTrabajo { Fecha = fecha, Cantidad = cantidad };
            Assert.True(Admin().AddWorkOrder(m_Admin, inspectorId, serviceId, order));
            return order.OrdenTrabajoId;
        }

        [Fact]
        public void InspectionAuthenticateUserOnlyLetsInActiveInspectors()
        {
            // An inspector with a FechaBaja of today, who must not be let in.
            Database.AddUser(m_File, "INS", "baja", "secreto", DateTime.Today);

            UsuarioMovil user = Inspeccion().AuthenticateUser("ana", "secreto");

            Assert.Equal(m_InspectorId, user.UsuarioId);
            Assert.Equal("Apellidos ana", user.Apellidos);
            Assert.Null(Inspeccion().AuthenticateUser("ana", "otra"));
            Assert.Null(Inspeccion().AuthenticateUser("nadie", "secreto"));
            Assert.Null(Inspeccion().AuthenticateUser("baja", "secreto"));
            // These are correct credentials, but they belong to an administrator, so the
            // inspection service refuses them.
            Assert.Null(Inspeccion().AuthenticateUser("admin", "admin"));
        }

        [Fact]
        public void InspectionChangeUserPasswordReplacesThePassword()
        {
            // The current password carried in the user object is checked first; a wrong one
            // changes nothing and returns false.
            Assert.False(Inspeccion().ChangeUserPassword(new UsuarioMovil { NombreUsuario = "ana", Contraseña = "otra" }, "nueva"));
            Assert.True(Inspeccion().ChangeUserPassword(m_Inspector, "nueva"));

            Assert.NotNull(Inspeccion().AuthenticateUser("ana", "nueva"));
            Assert.Null(Inspeccion().AuthenticateUser("ana", "secreto"));
        }

        [Fact]
        public void DownloadWorkPlanGivesTodaysPendingOrdersOfTheInspector()
        {
            Guid serviceId = AddService().ServicioId;
            Guid otherInspectorId = Database.AddUser(m_File, "INS", "otro", "otro");
            // Of the four orders, only this one is for today, still without Cantidad and assigned
            // to ana. Tomorrow's order, the already read one and the other inspector's must all be
            // left out for Single to pass.
            Guid today = AddOrder(m_InspectorId, serviceId, DateTime.Today);
            AddOrder(m_InspectorId, serviceId, DateTime.Today.AddDays(1));
            AddOrder(m_InspectorId, serviceId, DateTime.Today, 12.5m);
            AddOrder(otherInspectorId, serviceId, DateTime.Today);

            OrdenTrabajoMovil order = Inspeccion().DownloadWorkPlan(m_Inspector).Single();

            Assert.Equal(today, order.OrdenTrabajoId);
            Assert.Equal("S1", order.Codigo);
            Assert.Equal("Aguas", order.Compañia);
            Assert.Equal("Agua", order.Medida);
            Assert.Equal("Eva Ruiz", order.Cliente);
            // The address is Nombre, a newline, then CodigoPostal, " - ", Poblacion and Provincia
            // in brackets.
            Assert.Equal("Calle Mayor 1\n28001 - Madrid (Madrid)", order.Direccion);
            // A wrong password yields an empty plan, not null.
            Assert.Empty(Inspeccion().DownloadWorkPlan(new UsuarioMovil { NombreUsuario = "ana", Contraseña = "otra" }));
        }

        [Fact]
        public void InspectionUpdateWorkOrderStoresTheReadingOnce()
        {
            Guid serviceId = AddService().ServicioId;
            Guid orderId = AddOrder(m_InspectorId, serviceId, DateTime.Today);
            Guid otherOrderId = AddOrder(Database.AddUser(m_File, "INS", "otro", "otro"), serviceId, DateTime.Today);

            // Refused because the update has no Cantidad.
            Assert.False(Inspeccion().UpdateWorkOrder(m_Inspector, new OrdenTrabajoMovil { OrdenTrabajoId = orderId }));
            // Refused because the order belongs to another inspector, even though it has a
            // Cantidad.
            Assert.False(Inspeccion().UpdateWorkOrder(m_Inspector, new OrdenTrabajoMovil { OrdenTrabajoId = otherOrderId, Cantidad = 3m }));
            Assert.True(Inspeccion().UpdateWorkOrder(m_Inspector, new OrdenTrabajoMovil { OrdenTrabajoId = orderId, Cantidad = 42.25m }));
            // Refused because the order already has a reading, so 42.25 stays stored.
            Assert.False(Inspeccion().UpdateWorkOrder(m_Inspector, new OrdenTrabajoMovil { OrdenTrabajoId = orderId, Cantidad = 1m }));

            OrdenTrabajo stored = Admin().GetWorkOrder(m_Admin, orderId);
            Assert.Equal(42.25m, stored.Cantidad);
            // Storing the reading also sets FechaLectura.
            Assert.NotNull(stored.FechaLectura);
            Assert.Null(Admin().GetWorkOrder(m_Admin, otherOrderId).Cantidad);
        }

        [Fact]
        public void AdministrationAuthenticatesAdministratorsAndChangesTheirPassword()
        {
            // Only ADM users are accepted here; ana is an active inspector with the right password
            // yet gets null.
            Assert.Equal("Apellidos admin", Admin().AuthenticateUser("admin", "admin").Apellidos);
            Assert.Null(Admin().AuthenticateUser("ana", "secreto"));
            Assert.Null(Admin().AuthenticateUser("admin", "otra"));

            Assert.True(Admin().ChangeUserPassword(m_Admin, "nueva"));
            Assert.NotNull(Admin().AuthenticateUser("admin", "nueva"));
            // m_Admin still holds "admin" while the stored password is now "nueva", so its
            // credentials fail and this change is refused.
            Assert.False(Admin().ChangeUserPassword(m_Admin, "otra"));
        }

        [Fact]
        public void ListUsersAndGetUserGiveInspectorsAndAdministrators()
        {
            var users = Admin().ListUsers(m_Admin).ToArray();

            // Users added with Tipo INS come back as Inspector, and those with ADM as
            // Administrativo.
            Assert.IsType<Inspector>(users.Single(user => user.NombreUsuario == "ana"));
            Assert.IsType<Administrativo>(users.Single(user => user.NombreUsuario == "admin"));
            Assert.Equal("ana", Assert.IsType<Inspector>(Admin().GetUser(m_Admin, m_InspectorId)).NombreUsuario);
        }

        [Fact]
        public void CompaniesAndTheirMeasuresAreKept()
        {
            var company = new Compañia { Codigo = "C1", Nombre = "Aguas" };
            Assert.True(Admin().AddCompany(m_Admin, company));
            company.Nombre = "Aguas del Norte";
            // Update works on the same object that Add filled in, so its CompañiaId identifies the
            // row.
            Assert.True(Admin().UpdateCompany(m_Admin, company));
            Assert.Equal("Aguas del Norte", Admin().ListCompanies(m_Admin).Single().Nombre);

            var measure = new Medida { Codigo = "M1", Nombre = "Agua", Unidades = "m3" };
            Assert.True(Admin().AddMeasure(m_Admin, company.CompañiaId, measure));
            measure.Unidades = "l";
            Assert.True(Admin().UpdateMeasure(m_Admin, measure));
            Assert.Equal("l", Admin().ListMeasures(m_Admin, company.CompañiaId).Single().Unidades);
            Assert.True(Admin().DeleteMeasure(m_Admin, measure.MedidaId));
            // Deleting keeps the row and sets its FechaBaja to today, so Get still finds it;
            // companies, clients, addresses and services below behave the same way.
            Assert.Equal(DateTime.Today, Admin().GetMeasure(m_Admin, measure.MedidaId).FechaBaja);

            Assert.True(Admin().DeleteCompany(m_Admin, company.CompañiaId));
            Assert.Equal(DateTime.Today, Admin().GetCompany(m_Admin, company.CompañiaId).FechaBaja);
            // An unknown id is refused.
            Assert.False(Admin().DeleteCompany(m_Admin, Guid.NewGuid()));
        }

        [Fact]
        public void ClientsAndTheirAddressesAreKept()
        {
            var client = new Cliente { Codigo = "K1", Nombre = "Eva", Apellidos = "Ruiz" };
            Assert.True(Admin().AddClient(m_Admin, client));
            client.Apellidos = "Ruiz Sanz";
            Assert.True(Admin().UpdateClient(m_Admin, client));
            Assert.Equal("Ruiz Sanz", Admin().ListClients(m_Admin).Single().Apellidos);

            var address = new Direccion { Codigo = "D1", Nombre = "Calle Mayor 1", CodigoPostal = "28001", Poblacion = "Madrid", Provincia = "Madrid" };
            Assert.True(Admin().AddAddress(m_Admin, client.ClienteId, address));
            address.Poblacion = "Getafe";
            Assert.True(Admin().UpdateAddress(m_Admin, address));
            Assert.Equal("Getafe", Admin().ListAddresses(m_Admin, client.ClienteId).Single().Poblacion);
            Assert.True(Admin().DeleteAddress(m_Admin, address.DireccionId));
            Assert.Equal(DateTime.Today, Admin().GetAddress(m_Admin, address.DireccionId).FechaBaja);

            Assert.True(Admin().DeleteClient(m_Admin, client.ClienteId));
            Assert.Equal(DateTime.Today, Admin().GetClient(m_Admin, client.ClienteId).FechaBaja);
        }

        [Fact]
        public void ServicesAreKept()
        {
            Servicio service = AddService();
            service.Codigo = "S2";
            Assert.True(Admin().UpdateService(m_Admin, service));
            // Single holds because the fresh database has only the one service AddService made.
            Assert.Equal("S2", Admin().ListServices(m_Admin).Single().Codigo);

            Assert.True(Admin().DeleteService(m_Admin, service.ServicioId));
            Assert.Equal(DateTime.Today, Admin().GetService(m_Admin, service.ServicioId).FechaBaja);
        }

        [Fact]
        public void WorkOrdersAreKeptAndDeleted()
        {
            Guid serviceId = AddService().ServicioId;
            Guid orderId = AddOrder(m_InspectorId, serviceId, DateTime.Today);

            OrdenTrabajo order = Admin().GetWorkOrder(m_Admin, orderId);
            Assert.Equal(serviceId, order.ServicioId);
            Assert.Equal(m_InspectorId, order.UsuarioId);
            // Once its Usuario or Servicio is loaded, an order's key cannot be changed under it.
            Assert.Equal("ana", order.Usuario.NombreUsuario);
            Assert.Throws<System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException>(() => order.UsuarioId = Guid.NewGuid());
            Assert.Equal(serviceId, order.Servicio.ServicioId);
            Assert.Throws<System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException>(() => order.ServicioId = Guid.NewGuid());
            // The update is accepted even though this order object has its Usuario and Servicio
            // loaded.
            order.Comentarios = "Portal 2";
            Assert.True(Admin().UpdateWorkOrder(m_Admin, order));
            Assert.Equal("Portal 2", Admin().ListWorkOrders(m_Admin).Single().Comentarios);

            // Unlike the other records, a deleted work order is removed outright: it leaves the
            // list and Get returns null.
            Assert.True(Admin().DeleteWorkOrder(m_Admin, orderId));
            Assert.Empty(Admin().ListWorkOrders(m_Admin));
            Assert.Null(Admin().GetWorkOrder(m_Admin, orderId));
        }

        [Fact]
        public void AdministrationRefusesWhoIsNotAnActiveAdministrator()
        {
            Database.AddUser(m_File, "ADM", "baja", "baja", DateTime.Today);
            // Valid inspector credentials presented as an Administrativo.
            var inspector = new Administrativo { NombreUsuario = "ana", Contraseña = "secreto" };
            // An administrator whose FechaBaja is set.
            var former = new Administrativo { NombreUsuario = "baja", Contraseña = "baja" };
            var client = new Cliente { Codigo = "K1", Nombre = "Eva", Apellidos = "Ruiz" };
            Assert.True(Admin().AddClient(m_Admin, client));

            Assert.Empty(Admin().ListClients(inspector));
            Assert.Null(Admin().GetClient(former, client.ClienteId));
            Assert.False(Admin().DeleteClient(inspector, client.ClienteId));
            // The refused DeleteClient left the client without a FechaBaja.
            Assert.Null(Admin().GetClient(m_Admin, client.ClienteId).FechaBaja);
        }
    }
}
