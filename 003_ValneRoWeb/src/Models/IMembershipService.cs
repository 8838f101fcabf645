/*
 * Declares credential checks, user creation that reports a MembershipCreateStatus, password
 * changes that require the old password, and a minimum password length.
 */
using System.Web;
using System.Web.Security;

namespace ValneRo.Web.Models
{
    public interface IMembershipService
    {
        int MinPasswordLength { get; }
        bool ValidateUser(string userName, string password);
        MembershipCreateStatus CreateUser(string userName, string password, string email);
        bool ChangePassword(string userName, string oldPassword, string newPassword);
    }
}
