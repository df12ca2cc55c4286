/*
 * Declares a pair of calls that trap keyboard keys and allow them again.
 */
namespace VALRELIO.Contracts.Services {
    public interface IKeyHookManager {
        
        void TrapKeys();
        void AllowKeys();
    }
}
