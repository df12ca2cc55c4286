/*
 * Implements IKeyHookManager for design time with every member throwing NotSupportedException, so
 * any attempt to trap or allow keys or the mouse fails at once instead of hooking input.
 */
using VALRELIO.Contracts.Services;
using System;

namespace VALRELIO.Contracts.Design
{
    public class DesignKeyHookManager : IKeyHookManager
    {
        public void AllowAll()
        {
            throw new NotSupportedException();
        }

        public void AllowKeys()
        {
            throw new NotSupportedException();
        }

        public void AllowMouse(bool isDelay = true)
        {
            throw new NotSupportedException();
        }

        public void TrapKeys()
        {
            throw new NotSupportedException();
        }

        public void TrapMouse(bool isHold = false)
        {
            throw new NotSupportedException();
        }
    }
}
