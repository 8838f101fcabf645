using System;
using System.Web;
using System.Web.Security;
using ValneRo.Web.ValneRoAdministracionService;

namespace ValneRo.Web.Models
{
    /// <summary>
    /// Membership over the administration service: only active administrators sign in, and the
    /// Administrativo that the service returns is kept in Session["User"] for the controllers.
    /// </summary>
    public class AccountMembershipService : IMembershipService
    {
        private ValneRoAdministracionClient m_AdministracionClient = new ValneRoAdministracionClient();

        public int MinPasswordLength
        {
            get { return 5; }
        }

        public bool ValidateUser(string userName, string password)
        {
            Administrativo user = m_AdministracionClient.AuthenticateUser(userName, password);

            HttpContext.Current.Session["User"] = user;
            return user != null;
        }

        public MembershipCreateStatus CreateUser(string userName, string password, string email)
        {
            // No operation of the administration service creates users.
            return MembershipCreateStatus.ProviderError;
        }

        public bool ChangePassword(string userName, string oldPassword, string newPassword)
        {
            return m_AdministracionClient.ChangeUserPassword(new Administrativo { NombreUsuario = userName, Contraseña = oldPassword }, newPassword);
        }
    }
}
