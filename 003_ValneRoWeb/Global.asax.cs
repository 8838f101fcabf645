using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;

namespace ValneRo.Web
{
    public class MvcApplication : System.Web.HttpApplication
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            routes.MapRoute(
                "Default",
                "{controller}/{action}/{id}",
                new { controller = "Clientes", action = "Index", id = UrlParameter.Optional });
        }

        protected void Application_Start()
        {
            RegisterRoutes(RouteTable.Routes);
        }

        /// <summary>
        /// A forms ticket whose session no longer holds the Administrativo (Session["User"]) is
        /// signed out and sent to LogOn, as an anonymous visitor is.
        /// </summary>
        protected void Application_PostAcquireRequestState()
        {
            if (Request.IsAuthenticated && Context.Session != null && Context.Session["User"] == null)
            {
                FormsAuthentication.SignOut();
                Response.Redirect(FormsAuthentication.LoginUrl + "?ReturnUrl=" + HttpUtility.UrlEncode(Request.RawUrl));
            }
        }
    }
}
