using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;

namespace VALRELIO.Services
{
    /// <summary>
    /// Holds the session id of this run; the registration and password reset windows read it, and
    /// the registration window replaces it.
    /// </summary>
    public class SessionIdService : ISessionIdService
    {
        public SessionId SessionId { get; set; }

        public SessionIdService()
        {
            SessionId = new SessionId();
        }
    }
}
