/*
 * Adds a read-only Parameter object to MVVM Light's navigation contract.
 */
using GalaSoft.MvvmLight.Views;
using System;

namespace VALRELIO.Contracts.Services
{
    public interface IFrameNavigationService : INavigationService
    {
        Object Parameter { get; }
    }

}
