/*
 * A serializable base for entities that takes MvvmLight's ObservableObject as its parent.
 */
using System;
using GalaSoft.MvvmLight;

namespace VALRELIO.Contracts.Model
{
    [Serializable]
    public class BaseEntity : ObservableObject
    {
        public BaseEntity()
        {
        }
    }
}
