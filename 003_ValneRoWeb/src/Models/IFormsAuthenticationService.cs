/*
 * Declares sign-in for a user name, optionally with a persistent cookie, and sign-out.
 */
using System.Web.Security;

namespace ValneRo.Web.Models {
    public interface IFormsAuthenticationService {
        void SignIn(string userName, bool createPersistentCookie);
        void SignOut();
    }
}
