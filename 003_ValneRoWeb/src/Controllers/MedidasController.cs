/*
 * Handles the measure pages, where each measure belongs to a company and every view gets that
 * company through ViewData["Company"]. Index and Nueva take a company id. Detalles, Editar and
 * Baja take a measure id, load the measure, and then reach its company through CompañiaId. The
 * save actions load the company before validating and reject a blank Codigo, Nombre or Unidades.
 * On success they render Index with that company's measures sorted by Nombre, and a false service
 * result becomes an exception.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ValneRo.Web.ValneRoAdministracionService;
using ValneRo.Web;

namespace ValneRo.Web.Controllers
{
    public class MedidasController : Controller
    {
        private ValneRoAdministracionClient m_AdministracionClient = new ValneRoAdministracionClient();
        private Administrativo m_Usuario = System.Web.HttpContext.Current.Session["User"] as ValneRo.Web.ValneRoAdministracionService.Administrativo;

        /// <summary>
        /// Here id is a company id: it picks both the company placed in ViewData and the measures
        /// listed.
        /// </summary>
        public ActionResult Index(Guid id)
        {
            ViewData["Company"] = m_AdministracionClient.GetCompany(m_Usuario, id);

            var medidas = m_AdministracionClient.ListMeasures(m_Usuario, id).OrderBy(entity => entity.Nombre);

            return View(medidas);
        }

        public ActionResult Detalles(Guid id)
        {
            var medida = m_AdministracionClient.GetMeasure(m_Usuario, id);
            // Two calls in a fixed order, since the company id is only known once the measure has
            // been loaded.
            var company = m_AdministracionClient.GetCompany(m_Usuario, medida.CompañiaId);

            ViewData["Company"] = company;
            return View(medida);
        }

        public ActionResult Editar(Guid id)
        {
            var medida = m_AdministracionClient.GetMeasure(m_Usuario, id);
            var company = m_AdministracionClient.GetCompany(m_Usuario, medida.CompañiaId);

            ViewData["Company"] = company;
            return View(medida);
        }

        [HttpPost]
        public ActionResult Guardar(Medida measure)
        {
            // Loaded before validation because both the re-shown form and the Index view read
            // ViewData["Company"]; the id comes from the posted CompañiaId.
            var company = m_AdministracionClient.GetCompany(m_Usuario, measure.CompañiaId);
            ViewData["Company"] = company;

            if (string.IsNullOrWhiteSpace(measure.Codigo))
            {
                ModelState.AddModelError("Codigo", "El código proporcionado no es válido");
            }
            if (string.IsNullOrWhiteSpace(measure.Nombre))
            {
                ModelState.AddModelError("Nombre", "El nombre proporcionado no es válido");
            }
            if (string.IsNullOrWhiteSpace(measure.Unidades))
            {
                ModelState.AddModelError("Unidades", "Las unidades proporcionadas no son válidas");
            }

            if (!ModelState.IsValid)
            {
                return View("Editar", measure);
            }

            bool updated = m_AdministracionClient.UpdateMeasure(m_Usuario, measure);

            if (updated)
            {
                // The list is limited to the posted measure's company, so after saving the same
                // company's measures are shown.
                var medidas = m_AdministracionClient.ListMeasures(m_Usuario, measure.CompañiaId).OrderBy(entity => entity.Nombre);
                return View("Index", medidas);
            }
            else
            {
                throw new Exception("No se han podido guardar los datos de la medida.");
            }
        }

        public ActionResult Nueva(Guid id)
        {
            var company = m_AdministracionClient.GetCompany(m_Usuario, id);

            ViewData["Company"] = company;
            // CompañiaId is preset here; GuardarNueva reads it back from the posted model to load
            // the company and attach the new measure.
            return View(new Medida
                {
                    CompañiaId = id
                });
        }

        [HttpPost]
        public ActionResult GuardarNueva(Medida measure)
        {
            var company = m_AdministracionClient.GetCompany(m_Usuario, measure.CompañiaId);
            ViewData["Company"] = company;

            if (string.IsNullOrWhiteSpace(measure.Codigo))
            {
                ModelState.AddModelError("Codigo", "El código proporcionado no es válido");
            }
            if (string.IsNullOrWhiteSpace(measure.Nombre))
            {
                ModelState.AddModelError("Nombre", "El nombre proporcionado no es válido");
            }
            if (string.IsNullOrWhiteSpace(measure.Unidades))
            {
                ModelState.AddModelError("Unidades", "Las unidades proporcionadas no son válidas");
            }

            if (!ModelState.IsValid)
            {
				// Re-shows the create form with the posted values, and ViewData already holds the
				// company loaded above.
				return View("Nueva", measure);
            }

            // The company id is passed both as its own argument and inside the measure itself.
            bool added = m_AdministracionClient.AddMeasure(m_Usuario, measure.CompañiaId, measure);

            if (added)
            {
                var medidas = m_AdministracionClient.ListMeasures(m_Usuario, measure.CompañiaId).OrderBy(entity => entity.Nombre);
                return View("Index", medidas);
            }
            else
            {
                throw new Exception("No se ha podido crear la medida.");
            }
        }

        public ActionResult Baja(Guid id)
        {
            // The measure is read before deletion because its CompañiaId is still needed
            // afterwards to choose which company's list to show.
            var medida = m_AdministracionClient.GetMeasure(m_Usuario, id);
            var company = m_AdministracionClient.GetCompany(m_Usuario, medida.CompañiaId);

            ViewData["Company"] = company;

            bool deleted = m_AdministracionClient.DeleteMeasure(m_Usuario, id);

            if (deleted)
            {
                var medidas = m_AdministracionClient.ListMeasures(m_Usuario, medida.CompañiaId).OrderBy(entity => entity.Nombre);
                return View("Index", medidas);
            }
            else
            {
                throw new Exception("No se ha podido dar de baja la medida.");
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
