using System.Collections.Generic;

namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// A login of the program. The password is stored only as its hash.
    /// </summary>
    public class User : BaseEntity
    {
        /// <summary>
        /// The name used when the login screen is left empty.
        /// </summary>
        public const string DEFAULT_USERNAME = "Admin";

        public int Id { get; set; }
        public string Username { get; set; }
        public string PasswordHash { get; set; }
        public string Salt { get; set; }
        public virtual List<Role> Roles { get; set; }

        public override string ToString()
        {
            return Username;
        }

        private User()
        {
            Roles = new List<Role>();
        }

        public User(string username, List<Role> roles)
        {
            Username = username;
            Roles = roles;
        }
    }
}
