/*
 * Holds the current SessionId as a readable and settable property.
 */
using VALRELIO.Contracts.Model;

namespace VALRELIO.Contracts.Services
{
    public interface ISessionIdService
    {
        SessionId SessionId { get; set; }
    }
}
