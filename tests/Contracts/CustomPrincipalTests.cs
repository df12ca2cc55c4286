using System.Collections.Generic;
using VALRELIO.Contracts.Model;
using Xunit;

namespace Tests.Contracts
{
    /// <summary>
    /// The principal that VALRELIO's start sets on its threads: a role is held only once the
    /// password step has given the identity that role.
    /// </summary>
    public class CustomPrincipalTests
    {
        [Fact]
        public void ARoleIsHeldOnlyByAnIdentityGivenIt()
        {
            var principal = new CustomPrincipal();
            Assert.False(principal.IsInRole("Admin"));

            principal.Identity = new CustomIdentity("default", new List<Role>() { new Role(RoleName.Admin) });
            Assert.True(principal.IsInRole("Admin"));
            Assert.False(principal.IsInRole("Guest"));
        }
    }
}
