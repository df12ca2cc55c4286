using System.Collections.ObjectModel;
using VALRELIO.Contracts.Model;

namespace VALRELIO.Contracts.Services
{
    public interface IAuthenticationService
    {
        /// <summary>
        /// Set while the program shuts down, so login windows let themselves close.
        /// </summary>
        bool IsAppClosing { get; set; }
        ObservableCollection<User> GetAllUsers();
        User AuthenticateUser(string username, string clearTextPassword);
        User CreateUser(string username, string password);
        User ChangePassword(string username, string currentPassword, string newPassword);
        User ResetPassword(string username, string newPassword);
    }
}
