/*
 * An identity whose base is given an empty name and an empty role list.
 */
using System.Collections.Generic;

namespace VALRELIO.Contracts.Model
{
    public class AnonymousIdentity : CustomIdentity
    {
        public AnonymousIdentity() : base(string.Empty, new List<Role>())
        {
        }
    }
}
