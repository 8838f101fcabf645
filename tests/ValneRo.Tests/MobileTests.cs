/*
 * Drives the phone app's service client against the running inspection service and converts
 * between its UsuarioMovil and OrdenTrabajoMovil types and the app's Usuario and OrdenTrabajo with
 * explicit casts. Each test object adds its own inspector, named with a random tag, because the
 * hosted database keeps every earlier run's rows. Wait turns each event-based call into a blocking
 * one. AddTodaysOrder writes through the in-process administration service, so it first points the
 * connection at the hosted database.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using ValneRo.Mobile.Data;
using ValneRo.Mobile.ValneRoInspeccionService;
using Xunit;
using Services = ValneRo.Services;

namespace ValneRo.Tests
{
    /// <summary>
    /// The phone app's service client and Data conversions against the started inspection
    /// service, called as its pages call them.
    /// </summary>
    public class MobileTests
    {
        /// <summary>
        /// Eight hex characters of a new Guid, appended to user and record names so that Single and
        /// Empty see only rows this test object made.
        /// </summary>
        private readonly string m_Tag = Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// xUnit builds a new object per test, so the handlers Wait adds to this client pile up
        /// within one test only. An earlier handler also runs on a later completion, but it only
        /// writes its own locals, which have already been returned.
        /// </summary>
        private readonly ValneRoInspeccionClient m_InspeccionClient = new ValneRoInspeccionClient();
        private readonly Guid m_InspectorId;

        public MobileTests()
        {
            m_InspectorId = Database.AddUser(Database.Hosted, "INS", "ins" + m_Tag, "clave");
        }

        private static T Wait<T>(Action<EventHandler<T>> subscribe, Action call) where T : AsyncCompletedEventArgs
        {
            T completed = null;
            var done = new ManualResetEvent(false);
            subscribe((sender, e) => { completed = e; done.Set(); });
            // The handler is attached before the call starts, so a completion that arrives at once
            // is not missed.
            call();
            Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)));
            // A failed call stops the test here, before any caller reads Result.
            Assert.Null(completed.Error);
            return completed;
        }

        private UsuarioMovil SignIn(string password)
        {
            return Wait<AuthenticateUserCompletedEventArgs>(h => m_InspeccionClient.AuthenticateUserCompleted += h,
                () => m_InspeccionClient.AuthenticateUserAsync("ins" + m_Tag, password)).Result;
        }

        /// <summary>
        /// Today's order for the inspector, and another one for someone else, added by an
        /// administrator.
        /// </summary>
        private Guid AddTodaysOrder()
        {
            var admin = new Services.Administrativo { NombreUsuario = "adm" + m_Tag, Contraseña = "clave" };
            Database.AddUser(Database.Hosted, "ADM", admin.NombreUsuario, admin.Contraseña);
            // This must come before AddService, so the in-process administration calls write to
            // the same database the started service reads.
            Database.UseHosted();
            Guid serviceId = Database.AddService(admin, m_Tag).ServicioId;
            // This order goes to a second inspector on the same service and day, so Single in the
            // download test proves the plan is filtered by inspector.
            var other = new Services.OrdenTrabajo { Fecha = DateTime.Today };
            Assert.True(new Services.ValneRoAdministracion().AddWorkOrder(admin, Database.AddUser(Database.Hosted, "INS", "otro" + m_Tag, "clave"), serviceId, other));
            var order = new Services.OrdenTrabajo { Fecha = DateTime.Today };
            Assert.True(new Services.ValneRoAdministracion().AddWorkOrder(admin, m_InspectorId, serviceId, order));
            return order.OrdenTrabajoId;
        }

        /// <summary>
        /// Casts the Usuario to UsuarioMovil for the call, and each returned OrdenTrabajoMovil back
        /// to the app's OrdenTrabajo.
        /// </summary>
        private OrdenTrabajo[] DownloadWorkPlan(Usuario usuario)
        {
            return Wait<DownloadWorkPlanCompletedEventArgs>(h => m_InspeccionClient.DownloadWorkPlanCompleted += h,
                () => m_InspeccionClient.DownloadWorkPlanAsync((UsuarioMovil)usuario)).Result.Select(ordenTrabajo => (OrdenTrabajo)ordenTrabajo).ToArray();
        }

        [Fact]
        public void SignInGivesTheUserOnlyForGoodCredentials()
        {
            Usuario usuario = (Usuario)SignIn("clave");

            Assert.Equal(m_InspectorId, usuario.UsuarioId);
            Assert.Equal("Apellidos ins" + m_Tag, usuario.Apellidos);
            Assert.Equal("clave", usuario.Contraseña);
            Assert.Null(SignIn("otra"));
        }

        [Fact]
        public void DownloadWorkPlanGivesTodaysOrdersOfTheInspector()
        {
            Guid orderId = AddTodaysOrder();

            OrdenTrabajo ordenTrabajo = DownloadWorkPlan((Usuario)SignIn("clave")).Single();

            Assert.Equal(orderId, ordenTrabajo.OrdenTrabajoId);
            Assert.Equal(m_InspectorId, ordenTrabajo.UsuarioId);
            Assert.Equal("S1" + m_Tag, ordenTrabajo.Codigo);
            // Cliente arrives as Nombre and Apellidos joined by a space, so the text is "Eva Ruiz"
            // plus the tag and its second word is "Ruiz" plus the tag.
            Assert.Equal("Ruiz" + m_Tag, ordenTrabajo.Cliente.Split(' ')[1]);
            Assert.Null(ordenTrabajo.Cantidad);
        }

        [Fact]
        public void SynchronizeUploadsAnEnteredConsumptionOnce()
        {
            AddTodaysOrder();
            Usuario usuario = (Usuario)SignIn("clave");
            OrdenTrabajo ordenTrabajo = DownloadWorkPlan(usuario).Single();
            ordenTrabajo.Cantidad = 15.75m;

            // The order is passed as user state and must come back as the same object in the
            // completion, so a caller can tell which order each result belongs to.
            var first = Wait<UpdateWorkOrderCompletedEventArgs>(h => m_InspeccionClient.UpdateWorkOrderCompleted += h,
                () => m_InspeccionClient.UpdateWorkOrderAsync((UsuarioMovil)usuario, (OrdenTrabajoMovil)ordenTrabajo, ordenTrabajo));
            Assert.Same(ordenTrabajo, first.UserState);
            Assert.True(first.Result);
            // Once a reading is stored, the order leaves the plan, which holds only orders without
            // Cantidad.
            Assert.Empty(DownloadWorkPlan(usuario));

            var second = Wait<UpdateWorkOrderCompletedEventArgs>(h => m_InspeccionClient.UpdateWorkOrderCompleted += h,
                () => m_InspeccionClient.UpdateWorkOrderAsync((UsuarioMovil)usuario, (OrdenTrabajoMovil)ordenTrabajo, ordenTrabajo));
            // Sending the same order again is refused, since only the first reading is kept.
            Assert.False(second.Result);
        }

        [Fact]
        public void ChangePasswordLetsTheNewOneSignIn()
        {
            Usuario usuario = (Usuario)SignIn("clave");

            Assert.True(Wait<ChangeUserPasswordCompletedEventArgs>(h => m_InspeccionClient.ChangeUserPasswordCompleted += h,
                () => m_InspeccionClient.ChangeUserPasswordAsync(usuario, "nueva")).Result);

            Assert.NotNull(SignIn("nueva"));
            Assert.Null(SignIn("clave"));
        }
    }
}
