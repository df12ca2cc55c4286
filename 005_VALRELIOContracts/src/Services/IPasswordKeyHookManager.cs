/*
 * Declares calls that allow only some password keys, or allow keys.
 */
namespace VALRELIO.Contracts.Services {
    public interface IPasswordKeyHookManager {

        void AllowSomePasswordKeys();
        void AllowKeys();
    }
}
