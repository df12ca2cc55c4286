/*
 * Implements IIdentity with a name and role list fixed at construction. The identity counts as
 * authenticated only when the name is neither null nor empty.
 */
using System.Collections.Generic;
using System.Security.Principal;

namespace VALRELIO.Contracts.Model
{
    public class CustomIdentity : IIdentity
    {
        public CustomIdentity(string name, List<Role> roles)
        {
            Name = name;
            Roles = roles;
        }
        public string Name { get; private set; }
        public List<Role> Roles { get; private set; }
        public string AuthenticationType { get { return "Custom authentication"; } }
        public bool IsAuthenticated { get { return !string.IsNullOrEmpty(Name); } }
    }
}
