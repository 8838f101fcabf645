/*
 * Serves the client pages by forwarding each action to the administration service client, passing
 * the user object taken from session as the first argument of every call. Read actions go straight
 * to a view. The two save actions reject a blank Codigo, Nombre or Apellidos with field errors and
 * re-show their form; otherwise they call the service. After a successful add, update or
 * deactivation, the client list is fetched again and rendered through the Index view sorted by
 * Apellidos, and a false result from the service becomes an exception.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ValneRo.Web.ValneRoAdministracionService;
using ValneRo.Web;

namespace ValneRo.Web.Controllers
{
    public class ClientesController : Controller
    {
        /// <summary>
        /// One service client per controller instance, shared by all its actions and closed or
        /// aborted in Dispose.
        /// </summary>
        private ValneRoAdministracionClient m_AdministracionClient = new ValneRoAdministracionClient();
        /// <summary>
        /// Read once, when the controller is constructed and before any action runs. The as cast
        /// gives null when the session value is missing or of another type, and that null is then
        /// passed to the service unchanged.
        /// </summary>
        private Administrativo m_Usuario = System.Web.HttpContext.Current.Session["User"] as ValneRo.Web.ValneRoAdministracionService.Administrativo;

        public ActionResult Index()
        {
            // OrderBy is deferred, so the sort by Apellidos runs only when the view enumerates the
            // model.
            var clientes = m_AdministracionClient.ListClients(m_Usuario).OrderBy(entity => entity.Apellidos);

            return View(clientes);
        }

        public ActionResult Detalles(Guid id)
        {
            var cliente = m_AdministracionClient.GetClient(m_Usuario, id);

            return View(cliente);
        }

        public ActionResult Editar(Guid id)
        {
            var cliente = m_AdministracionClient.GetClient(m_Usuario, id);

            return View(cliente);
        }

        [HttpPost]
        public ActionResult Guardar(Cliente client)
        {
            // All three checks run before ModelState is tested, so every failing field is reported
            // at once; a value of only spaces counts as blank.
            if (string.IsNullOrWhiteSpace(client.Codigo))
            {
                ModelState.AddModelError("Codigo", "El código proporcionado no es válido");
            }
            if (string.IsNullOrWhiteSpace(client.Nombre))
            {
                ModelState.AddModelError("Nombre", "El nombre proporcionado no es válido");
            }
            if (string.IsNullOrWhiteSpace(client.Apellidos))
            {
                ModelState.AddModelError("Apellidos", "Los apellidos proporcionados no son válidos");
            }

            // ModelState also holds model binding errors, so the form can come back even when all
            // three text checks pass.
            if (!ModelState.IsValid)
            {
                return View("Editar", client);
            }

            bool updated = m_AdministracionClient.UpdateClient(m_Usuario, client);

            if (updated)
            {
                var clientes = m_AdministracionClient.ListClients(m_Usuario).OrderBy(entity => entity.Apellidos);
                return View("Index", clientes);
            }
            else
            {
                // A false result from the service is raised as an exception instead of being shown
                // as a form error.
                throw new Exception("No se han podido guardar los datos del cliente.");
            }
        }

        public ActionResult Nuevo()
        {
            return View(new Cliente());
        }

        [HttpPost]
        public ActionResult GuardarNuevo(Cliente client)
        {
            if (string.IsNullOrWhiteSpace(client.Codigo))
            {
                ModelState.AddModelError("Codigo", "El código proporcionado no es válido");
            }
            if (string.IsNullOrWhiteSpace(client.Nombre))
            {
                ModelState.AddModelError("Nombre", "El nombre proporcionado no es válido");
            }
            if (string.IsNullOrWhiteSpace(client.Apellidos))
            {
                ModelState.AddModelError("Apellidos", "Los apellidos proporcionados no son válidos");
            }

            if (!ModelState.IsValid)
            {
				return View("Nuevo", client);
            }

            bool added = m_AdministracionClient.AddClient(m_Usuario, client);

            if (added)
            {
                var clientes = m_AdministracionClient.ListClients(m_Usuario).OrderBy(entity => entity.Apellidos);
                return View("Index", clientes);
            }
            else
            {
                throw new Exception("No se ha podido crear el cliente.");
            }
        }

        /// <summary>
        /// Deactivates by id without loading the client first; the list is reloaded only when the
        /// service reports success.
        /// </summary>
        public ActionResult Baja(Guid id)
        {
            bool deleted = m_AdministracionClient.DeleteClient(m_Usuario, id);

            if (deleted)
            {
                var clientes = m_AdministracionClient.ListClients(m_Usuario).OrderBy(entity => entity.Apellidos);
                return View("Index", clientes);
            }
            else
            {
                throw new Exception("No se ha podido dar de baja el cliente.");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Every request makes a new controller, so its service channel is closed with it.
            if (m_AdministracionClient.State == System.ServiceModel.CommunicationState.Faulted)
            {
                // A faulted channel has to be aborted, because calling Close on it would throw.
                m_AdministracionClient.Abort();
            }
            else
            {
                m_AdministracionClient.Close();
            }

            base.Dispose(disposing);
        }
    }
}
