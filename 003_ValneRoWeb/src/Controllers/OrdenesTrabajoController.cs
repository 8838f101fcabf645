/*
 * Handles the work order pages and a set of POST actions that answer with JSON. List, detail,
 * edit, create and delete call the administration service with the session user. After a
 * successful change they render Index with all work orders sorted by Fecha, and a false service
 * result becomes an exception. Creating an order requires a chosen service and inspector, where
 * Guid.Empty means none. The JSON actions follow ids from a service to its address and client, or
 * to its measure and company, or return inspectors with no FechaBaja and the services, each list
 * with an added blank entry whose id is Guid.Empty.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ValneRo.Web.ValneRoAdministracionService;

namespace ValneRo.Web.Controllers
{
    public class OrdenesTrabajoController : Controller
    {
        private ValneRoAdministracionClient m_AdministracionClient = new ValneRoAdministracionClient();
        private Administrativo m_Usuario = System.Web.HttpContext.Current.Session["User"] as ValneRo.Web.ValneRoAdministracionService.Administrativo;

        public ActionResult Index()
        {
            var ordenesTrabajo = m_AdministracionClient.ListWorkOrders(m_Usuario).OrderBy(entity => entity.Fecha);

            return View(ordenesTrabajo);
        }

        public ActionResult Detalles(Guid id)
        {
            var ordenTrabajo = m_AdministracionClient.GetWorkOrder(m_Usuario, id);

            return View(ordenTrabajo);
        }

        public ActionResult Editar(Guid id)
        {
            var ordenTrabajo = m_AdministracionClient.GetWorkOrder(m_Usuario, id);

            return View(ordenTrabajo);
        }

        [HttpPost]
        public ActionResult Guardar(OrdenTrabajo workOrder)
        {
            // No field checks are added here, so only model binding errors send the edit form
            // back.
            if (!ModelState.IsValid)
            {
                return View("Editar", workOrder);
            }

            bool updated = m_AdministracionClient.UpdateWorkOrder(m_Usuario, workOrder);

            if (updated)
            {
                var ordenesTrabajo = m_AdministracionClient.ListWorkOrders(m_Usuario).OrderBy(entity => entity.Fecha);

                return View("Index", ordenesTrabajo);
            }
            else
            {
                throw new Exception("No se han podido guardar los datos de la órden de trabajo.");
            }
        }

        public ActionResult Nueva()
        {
            // DateTime.Today carries a time of 00:00, so a new order starts dated today at
            // midnight.
            return View(new OrdenTrabajo
            {
                Fecha = DateTime.Today
            });
        }

        [HttpPost]
        public ActionResult GuardarNueva(OrdenTrabajo workOrder)
        {
            // An unbound or blank choice arrives as Guid.Empty, the same id given to the blank
            // entries of GetServices and GetInspectors.
            if (workOrder.ServicioId == Guid.Empty)
            {
                ModelState.AddModelError("ServicioId", "Selecciona un servicio");
            }
            
            if (workOrder.UsuarioId == Guid.Empty)
            {
                ModelState.AddModelError("UsuarioId", "Selecciona un inspector");
            }
            
            if (!ModelState.IsValid)
            {
                return View("Nueva", workOrder);
            }

            // The inspector and service ids are passed as separate arguments as well as inside the
            // order.
            bool added = m_AdministracionClient.AddWorkOrder(m_Usuario, workOrder.UsuarioId, workOrder.ServicioId, workOrder);

            if (added)
            {
                var ordenesTrabajo = m_AdministracionClient.ListWorkOrders(m_Usuario).OrderBy(entity => entity.Fecha);

                return View("Index", ordenesTrabajo);
            }
            else
            {
                throw new Exception("No se ha podido crear la órden de trabajo.");
            }
        }
        
        public ActionResult Eliminar(Guid id)
        {
            // Deletes by id without reading the order first; the list is rebuilt only on success.
            bool deleted = m_AdministracionClient.DeleteWorkOrder(m_Usuario, id);

            if (deleted)
            {
                var ordenesTrabajo = m_AdministracionClient.ListWorkOrders(m_Usuario).OrderBy(entity => entity.Fecha);

                return View("Index", ordenesTrabajo);
            }
            else
            {
                throw new Exception("No se ha podido eliminar la órden de trabajo.");
            }
        }

        [HttpPost]
        public ActionResult GetClientByServiceId(Guid id)
        {
            // Three chained calls, each using the id found by the one before: the service, then
            // the address from its DireccionId, then the client from that address's ClienteId.
            var service = m_AdministracionClient.GetService(m_Usuario, id);
            var address = m_AdministracionClient.GetAddress(m_Usuario, service.DireccionId);
            var client = m_AdministracionClient.GetClient(m_Usuario, address.ClienteId);

            // Json is called without JsonRequestBehavior.AllowGet, which MVC only needs for GET
            // requests; these actions accept POST.
            return Json(client);
        }

        [HttpPost]
        public ActionResult GetAddressByServiceId(Guid id)
        {
            var service = m_AdministracionClient.GetService(m_Usuario, id);
            var address = m_AdministracionClient.GetAddress(m_Usuario, service.DireccionId);

            return Json(address);
        }

        [HttpPost]
        public ActionResult GetCompanyByServiceId(Guid id)
        {
            var service = m_AdministracionClient.GetService(m_Usuario, id);
            // The company is reached through the service's MedidaId and then the measure's
            // CompañiaId.
            var measure = m_AdministracionClient.GetMeasure(m_Usuario, service.MedidaId);
            var company = m_AdministracionClient.GetCompany(m_Usuario, measure.CompañiaId);

            return Json(company);
        }

        [HttpPost]
        public ActionResult GetMeasureByServiceId(Guid id)
        {
            var service = m_AdministracionClient.GetService(m_Usuario, id);
            var measure = m_AdministracionClient.GetMeasure(m_Usuario, service.MedidaId);

            return Json(measure);
        }

        [HttpPost]
        public ActionResult GetInspectorById(Guid id)
        {
            var user = m_AdministracionClient.GetUser(m_Usuario, id);

            return Json(user);
        }

        [HttpPost]
        public ActionResult GetInspectors()
        {
            // Union appends one placeholder inspector as a blank choice, and OfType<Inspector>
            // then keeps only Inspector objects from the combined list.
            var users = m_AdministracionClient.ListUsers(m_Usuario)
                .Union(new Usuario[] {
                    new ValneRo.Web.ValneRoAdministracionService.Inspector {
                        // Guid.Empty marks the blank choice that GuardarNueva rejects for
                        // UsuarioId.
                        UsuarioId = Guid.Empty,
                        Tipo = "INS",
                        Nombre = string.Empty,
                        Apellidos = string.Empty,
                    }
                })
                .OfType<Inspector>();

            // Only entries whose FechaBaja is null are kept. An empty Apellidos sorts before any
            // non-empty one, so the placeholder comes first if it passes that filter.
            var inspectors = users.Where(entity => entity.FechaBaja == null).OrderBy(entity => entity.Apellidos);

            return Json(inspectors);
        }

        [HttpPost]
        public ActionResult GetServices()
        {
            // Union adds a blank service with Guid.Empty as its id, which GuardarNueva rejects for
            // ServicioId.
            var services = m_AdministracionClient.ListServices(m_Usuario)
                .Union(new Servicio[] {
                    new ValneRo.Web.ValneRoAdministracionService.Servicio {
                        ServicioId = Guid.Empty,
                        Codigo = string.Empty
                    }
                });

            // An empty Codigo sorts before any non-empty code, so the blank service leads the
            // list.
            var serv = services.OrderBy(entity => entity.Codigo);

            return Json(serv);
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
