/*
 * Declares mouse trapping with an optional hold, release with a default delay, and flushing of
 * mouse messages.
 */
namespace VALRELIO.Contracts.Services {
    public interface IMouseHookManager {

        void TrapMouse(bool isHold = false);
        void AllowMouse(bool isDelay = true);
        void AllowMouseRecognitionDelay();
        void FlushMouseMessages();
    }
}
