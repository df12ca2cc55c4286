/*
 * Authenticates, creates and re-passwords users stored in a ValrelioContext owned by each
 * instance. Each password is joined with the username as salt and hashed by an XCrypt engine set
 * to SHA512, and that string, not the password, is what these methods save and compare.
 * AuthenticateUser is the gate: ChangePassword calls it before SetPassword, while ResetPassword
 * only looks the user up by name. The constructor preloads the user list and logs, rather than
 * throws, a failing first query.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Model;
using log4net;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using XCrypt;
using System.Data.Entity;


namespace VALRELIO.Contracts.Services
{
    public class AuthenticationService : IAuthenticationService
    {
        private readonly ValrelioContext context;

        List<User> _users = new List<User>();

        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType); 

        public bool IsAppClosing { get; set; }

        /// <summary>
        /// Query errors are logged and swallowed here, so a failing first database access does not
        /// stop construction; the outer catch also covers a failure while evaluating context.Users.
        /// </summary>
        public AuthenticationService()
        {
            IsAppClosing = false;
            context = new ValrelioContext();

            try
            {
                if (context.Users != null)
                {
                    try
                    {
                        DbSet<User> users = context.Users;
                        _users = users.ToList();
                    }
                    catch (Exception ex)
                    {
                        Log.Error("Error on first access to DB", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error on first access to DB.", ex);
            }
        }

        /// <summary>
        /// Enumerates the Users set again on every call into a new collection; a null set gives an
        /// empty collection and an info log line.
        /// </summary>
        public ObservableCollection<User> GetAllUsers()
        {
            ObservableCollection<User> users = new ObservableCollection<User>();
            if (context.Users != null)
                foreach (var user in context.Users)
                {
                    users.Add(user);
                }
            else
                Log.Info("context.Users is null");
            return users;
        }

        public User AuthenticateUser(string username, string clearTextPassword)
        {
            // Backwards compatibility - originally the username wasn't tracked and we only needed the password.
            // So we set the username to "default" and we could accommodate either by passing the username as ""
            if (String.IsNullOrEmpty(username))
            {
                username = User.DEFAULT_USERNAME;
            }

            // Calculate password hash             
            string passwordHash = CalculateHash(clearTextPassword, username);

            // Authenticate user credentials
            User authenticatedUser = context.Users.FirstOrDefault(u => u.Username.Equals(username));
            // An unknown name and a wrong password raise the same exception, so the caller cannot
            // tell which one failed.
            if (authenticatedUser == null || authenticatedUser.PasswordHash != passwordHash)
            {
                throw new UnauthorizedAccessException("Incorrect Password.  Please try again.");
            }
            return authenticatedUser;
        }

        /// <summary>
        /// The password comes before the salt, e.g. password "abc" for user "u1" hashes "abcu1";
        /// every caller must use this order or stored hashes will not match.
        /// </summary>
        private string CalculateHash(string clearTextPassword, string salt)
        {
            XCrypt.XCryptEngine xCryptSHA512 = new XCrypt.XCryptEngine(XCryptEngine.AlgorithmType.SHA512);
            return xCryptSHA512.Encrypt(clearTextPassword + salt);
        }

        /// <summary>
        /// Every new user gets the Admin role and has its username recorded as Salt; after
        /// SaveChanges the user is looked up by name, so the stored entity is returned, or null if
        /// none matches.
        /// </summary>
        public User CreateUser(string username, string password)
        {
            // Create salted hash of password            
            string passwordHashed = CalculateHash(password, username);

            // Add the new user details in the DB + Save
            context.Users.Add(new User(username, new List<Role>() { new Role(RoleName.Admin) }) { PasswordHash = passwordHashed, Salt = username });
            context.SaveChanges();

            // Return the User details
            return context.Users.Where(u => u.Username == username).FirstOrDefault();
        }

        public User ChangePassword(string username, string currentPassword, string newPassword)
        {
            User user = AuthenticateUser(username, currentPassword);
            // Authenticating first means a wrong current password throws
            // UnauthorizedAccessException before anything is changed.
            return SetPassword(user, newPassword);
        }

        public User ResetPassword(string username, string newPassword)
        {
            User user = context.Users.FirstOrDefault(u => u.Username.Equals(username));
            if (user == null)
            {
                throw new InvalidOperationException("Error Resetting Password For: " + username);
            }

            return SetPassword(user, newPassword);
        }

        /// <summary>
        /// Hashes with the user's own name as salt, matching AuthenticateUser, and saves at once;
        /// the returned user is the same object that was passed in.
        /// </summary>
        private User SetPassword(User user, string newPassword)
        {
            // Calculate new salted hash
            user.PasswordHash = CalculateHash(newPassword, user.Username);

            // Save
            context.SaveChanges();

            return user;
        }

    }

}
