/*
 * Exposes a principal whose identity defaults to an anonymous one when unset, and whose role check
 * matches only RoleName member names found among that identity's roles.
 */
using System;
using System.Security.Principal;

namespace VALRELIO.Contracts.Model
{
    public class CustomPrincipal : IPrincipal
    {
        private CustomIdentity _identity;
        public CustomIdentity Identity
        {
            // A new AnonymousIdentity is built on each read while unset; it is never stored.
            get { return _identity ?? new AnonymousIdentity(); }
            set { _identity = value; }
        }

        IIdentity IPrincipal.Identity
        {
            get { return Identity; }
        }

        public bool IsInRole(string role)
        {
            // Enum.IsDefined with a string matches member names exactly and case-sensitively, so
            // "admin" fails if the member is "Admin".
            if (Enum.IsDefined(typeof(RoleName), role) && Identity.Roles.Exists(r => r.Name.ToString() == role))
                return true;
            return false;
        }
    }
}
