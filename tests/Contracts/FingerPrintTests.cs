/*
 * Checks that all three machine-key properties of FingerPrint throw InvalidOperationException when
 * the board and BIOS ids read as empty.
 */
using System;
using System.Runtime.CompilerServices;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using VALRELIO.Contracts.Model;
using Xunit;

namespace Tests.Contracts
{
    public class FingerPrintTests
    {
        /// <summary>
        /// Mono has no WMI, so the board and BIOS ids read as empty here.
        /// </summary>
        [Fact]
        public void NoMachineKeyIsMadeWithoutTheBoardAndBiosIds()
        {
            // This forces ScreenLogTests' static constructor to run first, whichever order xUnit
            // picks for the classes.
            RuntimeHelpers.RunClassConstructor(typeof(ScreenLogTests).TypeHandle);
            // From here on, ServiceLocator.Current resolves through SimpleIoc.Default.
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);

            Assert.Throws<InvalidOperationException>(() => FingerPrint.Instance.BaseAndBiosMachineCodeEncKey);
            Assert.Throws<InvalidOperationException>(() => FingerPrint.Instance.SaltedFastMachineCodeEncKey);
            Assert.Throws<InvalidOperationException>(() => FingerPrint.Instance.MachineCodeEncKey);
        }
    }
}
