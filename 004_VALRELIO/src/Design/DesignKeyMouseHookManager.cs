/*
 * Implements IKeyMouseHookManager with members that all throw NotImplementedException. Any call
 * fails at once, so the class matches the interface's signatures but never traps or allows input.
 */
using System;
using VALRELIO.Contracts.Services;

namespace VALRELIO.Design
{
    public class DesignKeyMouseHookManager : IKeyMouseHookManager
    {
        public void AllowMouseRecognitionDelay()
        {
            throw new NotImplementedException();
        }

        public void AllowAll()
        {
            throw new NotImplementedException();
        }

        public void AllowKeys()
        {
            throw new NotImplementedException();
        }

        public void AllowMouse()
        {
            throw new NotImplementedException();
        }


        /// <summary>
        /// Because both AllowMouse() and AllowMouse(bool isDelay = true) exist, a call with no
        /// argument binds to the parameterless overload, since C# prefers the candidate that needs
        /// no defaulted parameters. The same holds for TrapKeys and TrapMouse, so their default
        /// values are never used by a no-argument call.
        /// </summary>
        public void AllowMouse(bool isDelay = true)
        {
            throw new NotImplementedException();
        }

        public void AllowMouseAndSomePasswordKeys()
        {
            throw new NotImplementedException();
        }

        public void FlushMouse()
        {
            throw new NotImplementedException();
        }

        public void TrapKeys()
        {
            throw new NotImplementedException();
        }

        public void TrapKeys(bool allowPasswordKeys = false)
        {
            throw new NotImplementedException();
        }

        public void TrapMouse()
        {
            throw new NotImplementedException();
        }

        public void TrapMouse(bool isHold = false)
        {
            throw new NotImplementedException();
        }
    }
}
