/*
 * Combines keyboard and mouse trapping with calls that release the mouse, all input, or the mouse
 * plus some password keys.
 */
namespace VALRELIO.Contracts.Services
{
    public interface IKeyMouseHookManager
    {
        void TrapKeys();
        void TrapMouse(bool isHold = false);
        void AllowMouse(bool isDelay = true);

        void AllowMouseRecognitionDelay();
        void AllowAll();
        void AllowMouseAndSomePasswordKeys();
        void FlushMouse();
    }
}
