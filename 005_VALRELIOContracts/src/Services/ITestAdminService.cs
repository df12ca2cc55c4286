/*
 * Declares get-by-id, add and update for WmtResult records, with no delete.
 */
using VALRELIO.Contracts.Model;

namespace VALRELIO.Contracts.Services
{
    public interface ITestAdminService
    {
        WmtResult GetById(int id);
        void Add(WmtResult obj);
        void Update(WmtResult obj);
    }
}
