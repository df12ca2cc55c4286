using VALRELIO.Contracts.Model;

namespace VALRELIO.Contracts.Services
{
    public interface IDBVersionService
    {
        DBVersion GetDBVersion();
    }
}
