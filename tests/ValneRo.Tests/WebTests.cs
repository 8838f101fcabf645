/*
 * Drives the running administration site over HTTP as a browser would. Each test object has one
 * HttpClient and cookie container, so the sign-in and session cookies go with every later request.
 * Each object also adds its own tagged administrator to the hosted database and points the
 * in-process administration service there, so tests can set up or check rows directly as well as
 * through pages. Send follows redirects, decodes the page, asserts a success status and records in
 * m_Uri where the request ended. IdOf and Row pull record ids and table rows out of list pages
 * with regular expressions.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using ValneRo.Services;
using Xunit;

namespace ValneRo.Tests
{
    /// <summary>
    /// The administration site as a browser uses it, against the started site and services.
    /// </summary>
    public class WebTests
    {
        private readonly string m_Tag = Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly Administrativo m_Admin;
        private static readonly Uri m_Site = new Uri("http://127.0.0.1:8080");
        private readonly CookieContainer m_Cookies = new CookieContainer();
        private readonly HttpClient m_Client;
        /// <summary>
        /// Path and query of the request behind the last response. Because the handler follows
        /// redirects, this is where a redirect chain ended, for example
        /// /Account/LogOn?ReturnUrl=%2fClientes%2fIndex.
        /// </summary>
        private string m_Uri;

        public WebTests()
        {
            m_Client = new HttpClient(new HttpClientHandler { CookieContainer = m_Cookies }) { BaseAddress = m_Site };
            m_Admin = new Administrativo { NombreUsuario = "adm" + m_Tag, Contraseña = "clave" };
            Database.AddUser(Database.Hosted, "ADM", m_Admin.NombreUsuario, m_Admin.Contraseña);
            Database.UseHosted();
        }

        private string Send(HttpRequestMessage request)
        {
            HttpResponseMessage response = m_Client.SendAsync(request).Result;
            // The page is decoded so assertions can compare accented text and quotes as plain
            // characters.
            string page = WebUtility.HtmlDecode(response.Content.ReadAsStringAsync().Result);
            // The page doubles as the failure message, so a server error shows its content.
            Assert.True(response.IsSuccessStatusCode, page);
            m_Uri = response.RequestMessage.RequestUri.PathAndQuery;
            return page;
        }

        private string Get(string path)
        {
            return Send(new HttpRequestMessage(HttpMethod.Get, path));
        }

        private string Post(string path, params string[] fields)
        {
            // Fields come as name, value pairs: ("userName", "a", "password", "b") gives
            // userName=a and password=b. An odd last element is dropped by the integer division,
            // and a repeated name makes ToDictionary throw.
            var form = Enumerable.Range(0, fields.Length / 2).ToDictionary(i => fields[2 * i], i => fields[2 * i + 1]);
            return Send(new HttpRequestMessage(HttpMethod.Post, path) { Content = new FormUrlEncodedContent(form) });
        }

        private string SignIn()
        {
            return Post("/Account/LogOn", "userName", m_Admin.NombreUsuario, "password", m_Admin.Contraseña);
        }

        /// <summary>
        /// The id in the Detalles link of the list row that shows text.
        /// </summary>
        private static string IdOf(string page, string text)
        {
            // Matches the text closing a cell, then lazily the first following /Detalles/ link
            // with a 36-character Guid. Singleline lets the dot cross line breaks, so the link may
            // sit in a later cell of the row.
            return Regex.Match(page, Regex.Escape(text) + "</td>.*?/Detalles/([0-9a-f-]{36})", RegexOptions.Singleline).Groups[1].Value;
        }

        private static string Row(string page, string id)
        {
            // The tempered group (?:(?!</tr>).)* stops the match from starting at an earlier row's
            // <tr>, so group 1 is the inside of the row that contains id.
            return Regex.Match(page, "<tr>((?:(?!</tr>).)*" + id + ".*?)</tr>", RegexOptions.Singleline).Groups[1].Value;
        }

        [Fact]
        public void SignInRefusesAWrongPasswordAndSignOutEndsIt()
        {
            Get("/Clientes/Index");
            // Without sign-in the site redirects to LogOn, carrying the requested path in
            // ReturnUrl.
            Assert.Equal("/Account/LogOn?ReturnUrl=%2fClientes%2fIndex", m_Uri);

            string page = Post("/Account/LogOn", "userName", m_Admin.NombreUsuario, "password", "otra");
            Assert.Contains("El nombre de usuario o la contraseña no son correctos.", page);
            Assert.StartsWith("/Account/LogOn", m_Uri);

            // A correct sign-in follows ReturnUrl back to the page first requested.
            page = Post("/Account/LogOn?ReturnUrl=%2fOrdenesTrabajo%2fIndex", "userName", m_Admin.NombreUsuario, "password", m_Admin.Contraseña);
            Assert.Equal("/OrdenesTrabajo/Index", m_Uri);
            Assert.Contains("<h2>Órdenes de trabajo</h2>", page);

            Get("/Account/LogOff");
            Get("/Clientes/Index");
            Assert.StartsWith("/Account/LogOn", m_Uri);
        }

        [Fact]
        public void ASignedInVisitorWhoseSessionIsGoneIsSentToLogOn()
        {
            SignIn();
            // Only the session cookie is expired; the site must still treat the visitor as signed
            // out.
            m_Cookies.GetCookies(m_Site)["ASP.NET_SessionId"].Expired = true;

            Get("/Clientes/Index");
            Assert.Equal("/Account/LogOn?ReturnUrl=%2fClientes%2fIndex", m_Uri);
            string page = Post("/Account/LogOn?ReturnUrl=%2fClientes%2fIndex", "userName", m_Admin.NombreUsuario, "password", m_Admin.Contraseña);
            Assert.Contains("<h2>Clientes</h2>", page);
        }

        [Fact]
        public void ClientsAreListedByApellidosEditedAndGivenBaja()
        {
            SignIn();
            // A code of one space is rejected just like the empty fields.
            string page = Post("/Clientes/GuardarNuevo", "Codigo", " ", "Nombre", "", "Apellidos", "");
            Assert.Contains("El código proporcionado no es válido", page);
            Assert.Contains("El nombre proporcionado no es válido", page);
            Assert.Contains("Los apellidos proporcionados no son válidos", page);

            Post("/Clientes/GuardarNuevo", "Codigo", "K2", "Nombre", "Eva", "Apellidos", "Zz" + m_Tag);
            page = Post("/Clientes/GuardarNuevo", "Codigo", "K1", "Nombre", "Eva", "Apellidos", "Aa" + m_Tag);
            // The list is ordered by Apellidos: the Aa client comes first even though it was added
            // second.
            Assert.True(page.IndexOf("Aa" + m_Tag) < page.IndexOf("Zz" + m_Tag));
            string id = IdOf(page, "Aa" + m_Tag);

            Assert.Contains("Apellidos: Aa" + m_Tag, Get("/Clientes/Detalles/" + id));
            Assert.Contains("value=\"Aa" + m_Tag + "\"", Get("/Clientes/Editar/" + id));
            Assert.Contains("Los apellidos proporcionados no son válidos", Post("/Clientes/Guardar", "ClienteId", id, "Codigo", "K1", "Nombre", "Eva", "Apellidos", ""));
            page = Post("/Clientes/Guardar", "ClienteId", id, "Codigo", "K1", "Nombre", "Ana", "Apellidos", "Aa" + m_Tag);
            Assert.Contains("<td>Ana</td>", Row(page, id));

            page = Get("/Clientes/Baja/" + id);
            // After Baja, the row shows today's short date in a cell followed by the next cell.
            // Carriage returns are dropped so the markup compares the same whatever the line
            // endings.
            Assert.Contains(DateTime.Today.ToShortDateString() + "</td>\n            <td>\n", Row(page, id).Replace("\r", ""));
        }

        [Fact]
        public void MeasuresOfACompanyAreListedEditedAndGivenBaja()
        {
            var company = new Compañia { Codigo = "C1", Nombre = "Aguas" + m_Tag };
            // Made through the service rather than the site; the constructor's UseHosted lets it
            // reach the database the started services use.
            Assert.True(new ValneRoAdministracion().AddCompany(m_Admin, company));
            string companyId = company.CompañiaId.ToString();
            SignIn();

            Assert.Contains("Medidas de Aguas" + m_Tag, Get("/Medidas/Index/" + companyId));
            Assert.Contains("/Medidas/Nueva/" + companyId, Get("/Medidas/Index/" + companyId));
            Assert.Contains("Nueva medida de Aguas" + m_Tag, Get("/Medidas/Nueva/" + companyId));
            // A name of one space is rejected like the empty code and units.
            string page = Post("/Medidas/GuardarNueva", "CompañiaId", companyId, "Codigo", "", "Nombre", " ", "Unidades", "");
            Assert.Contains("El código proporcionado no es válido", page);
            Assert.Contains("El nombre proporcionado no es válido", page);
            Assert.Contains("Las unidades proporcionadas no son válidas", page);

            page = Post("/Medidas/GuardarNueva", "CompañiaId", companyId, "Codigo", "M1", "Nombre", "Agua" + m_Tag, "Unidades", "m3");
            string id = IdOf(page, "Agua" + m_Tag);
            Assert.Contains("Unidades: m3", Get("/Medidas/Detalles/" + id));
            Assert.Contains("value=\"Agua" + m_Tag + "\"", Get("/Medidas/Editar/" + id));
            page = Post("/Medidas/Guardar", "MedidaId", id, "CompañiaId", companyId, "Codigo", "M1", "Nombre", "Agua" + m_Tag, "Unidades", "l");
            Assert.Contains("<td>l</td>", Row(page, id));

            page = Get("/Medidas/Baja/" + id);
            // Baja sends the browser back to the company's measure list.
            Assert.Contains("Medidas de Aguas" + m_Tag, page);
            Assert.Equal(DateTime.Today, new ValneRoAdministracion().GetMeasure(m_Admin, Guid.Parse(id)).FechaBaja);
        }

        [Fact]
        public void WorkOrdersAreListedByFechaEditedAndDeleted()
        {
            string serviceId = Database.AddService(m_Admin, m_Tag).ServicioId.ToString();
            string inspectorId = Database.AddUser(Database.Hosted, "INS", "ins" + m_Tag, "clave").ToString();
            SignIn();

            Assert.Contains("<h2>Nueva orden de trabajo</h2>", Get("/OrdenesTrabajo/Nueva"));
            // A Guid.Empty service or inspector is refused with a prompt to choose one.
            Assert.Contains("Selecciona un servicio", Post("/OrdenesTrabajo/GuardarNueva", "ServicioId", Guid.Empty.ToString(), "UsuarioId", inspectorId, "Fecha", "2001-01-01"));
            Assert.Contains("Selecciona un inspector", Post("/OrdenesTrabajo/GuardarNueva", "ServicioId", serviceId, "UsuarioId", Guid.Empty.ToString(), "Fecha", "2001-01-01"));
            Post("/OrdenesTrabajo/GuardarNueva", "ServicioId", serviceId, "UsuarioId", inspectorId, "Fecha", "2099-01-01", "Comentarios", "Tarde" + m_Tag);
            string page = Post("/OrdenesTrabajo/GuardarNueva", "ServicioId", serviceId, "UsuarioId", inspectorId, "Fecha", "2001-01-01", "Comentarios", "Pronto" + m_Tag);
            // Orders are listed by Fecha, so the 2001 order comes before the 2099 one even though
            // it was added later.
            Assert.True(page.IndexOf("Pronto" + m_Tag) < page.IndexOf("Tarde" + m_Tag));
            string id = IdOf(page, "Pronto" + m_Tag);

            Assert.Contains("Comentarios: Pronto" + m_Tag, Get("/OrdenesTrabajo/Detalles/" + id));
            Assert.Contains("value=\"" + serviceId + "\"", Get("/OrdenesTrabajo/Editar/" + id));
            page = Post("/OrdenesTrabajo/Guardar", "OrdenTrabajoId", id, "UsuarioId", inspectorId, "ServicioId", serviceId, "Fecha", "2001-01-02", "Cantidad", "7.5", "Comentarios", "Leida" + m_Tag);
            Assert.Contains("<td>Leida" + m_Tag + "</td>", Row(page, id));
            // The posted Cantidad text 7.5 is stored as 7.5.
            Assert.Equal(7.5m, new ValneRoAdministracion().GetWorkOrder(m_Admin, Guid.Parse(id)).Cantidad);

            // Eliminar removes the order outright, and the other order remains in the returned
            // list.
            page = Get("/OrdenesTrabajo/Eliminar/" + id);
            Assert.DoesNotContain(id, page);
            Assert.Contains("Tarde" + m_Tag, page);
        }

        [Fact]
        public void NewOrderFormLooksUpServicesAndInspectors()
        {
            Servicio service = Database.AddService(m_Admin, m_Tag);
            string inspectorId = Database.AddUser(Database.Hosted, "INS", "ins" + m_Tag, "clave").ToString();
            Database.AddUser(Database.Hosted, "INS", "baja" + m_Tag, "clave", DateTime.Today);
            SignIn();

            // These lookups are posted with an empty form and return JSON text.
            string services = Post("/OrdenesTrabajo/GetServices");
            Assert.Contains("\"Codigo\":\"S1" + m_Tag + "\"", services);
            // Each list also holds an entry whose id is Guid.Empty, the value the form refuses.
            Assert.Contains("\"ServicioId\":\"" + Guid.Empty + "\"", services);
            string inspectors = Post("/OrdenesTrabajo/GetInspectors");
            Assert.Contains("\"UsuarioId\":\"" + inspectorId + "\"", inspectors);
            Assert.Contains("\"UsuarioId\":\"" + Guid.Empty + "\"", inspectors);
            // An inspector with a FechaBaja is left out.
            Assert.DoesNotContain("baja" + m_Tag, inspectors);

            // The per-service lookups follow the service to its client, address, company and
            // measure, each found by the tagged name AddService gave it.
            Assert.Contains("\"Apellidos\":\"Ruiz" + m_Tag + "\"", Post("/OrdenesTrabajo/GetClientByServiceId/" + service.ServicioId));
            Assert.Contains("\"Nombre\":\"Calle Mayor 1" + m_Tag + "\"", Post("/OrdenesTrabajo/GetAddressByServiceId/" + service.ServicioId));
            Assert.Contains("\"Nombre\":\"Aguas" + m_Tag + "\"", Post("/OrdenesTrabajo/GetCompanyByServiceId/" + service.ServicioId));
            Assert.Contains("\"Nombre\":\"Agua" + m_Tag + "\"", Post("/OrdenesTrabajo/GetMeasureByServiceId/" + service.ServicioId));
            Assert.Contains("\"NombreUsuario\":\"ins" + m_Tag + "\"", Post("/OrdenesTrabajo/GetInspectorById/" + inspectorId));
        }
    }
}
