/*
 * Signs users in and out: the posted LogOn checks the credentials through the membership service,
 * sets the forms cookie and redirects, while a failed check shows the form again with a model
 * error. LogOff removes the cookie and ends the session.
 */
using System.Web.Mvc;
using ValneRo.Web.Models;

namespace ValneRo.Web.Controllers
{
    public class AccountController : Controller
    {
        private IMembershipService m_MembershipService = new AccountMembershipService();
        private IFormsAuthenticationService m_FormsService = new FormsAuthenticationService();

        public ActionResult LogOn()
        {
            return View();
        }

        [HttpPost]
        public ActionResult LogOn(string userName, string password, string returnUrl)
        {
            if (m_MembershipService.ValidateUser(userName, password))
            {
                m_FormsService.SignIn(userName, false);

                // A returnUrl that is null, empty or points to another host is not local, so the
                // user lands on Clientes/Index instead of being sent off-site.
                if (Url.IsLocalUrl(returnUrl))
                {
                    return Redirect(returnUrl);
                }
                return RedirectToAction("Index", "Clientes");
            }

            ModelState.AddModelError("", "El nombre de usuario o la contraseña no son correctos.");
            return View();
        }

        public ActionResult LogOff()
        {
            m_FormsService.SignOut();
            // This also drops Session["User"], which ValidateUser filled at sign-in.
            Session.Abandon();

            return RedirectToAction("LogOn");
        }
    }
}
