/*
 * Holds a language entity's id, name, layout flags and its DummyName collection. Constructors
 * either chain to the protected parameterless one, which starts with an empty collection, or take
 * the caller's collection as given. DeepCopy yields a clone whose collection changes independently
 * of the original. LanguageImages links a BaseEntity to one Language.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using VALRELIO.Contracts.Helpers;

namespace VALRELIO.Contracts.Model
{
    [Serializable]
    public abstract class Language : BaseEntity
    {
        [Key]
        public int Id { get; set; }

        public string Name { get; set; }

        public string FriendlyName
        {
            // Recomputed from Name on each read rather than stored; ToString returns this value.
            get { return Name.ToFriendlyString(); }
        }

        public bool IsDefault { get; set; }

        public bool IsRightToLeft { get; set; }

        public bool IsTranslatedSubInstructions { get; set; }

        public virtual ObservableCollection<DummyName> DummyNames { get; set; }

        protected Language()
        {
            DummyNames = new ObservableCollection<DummyName>();
            IsTranslatedSubInstructions = false;
            IsRightToLeft = false;
        }

        public Language(string name) : this()
        {
            Name = name;
        }

        /// <summary>
        /// Does not chain to the parameterless constructor, so DummyNames is whatever the caller
        /// passes, including null.
        /// </summary>
        public Language(string name, bool isDefault, ObservableCollection<DummyName> dummyNames,
            bool isRightToLeft = false)
        {
            Name = name;
            IsDefault = isDefault;
            IsRightToLeft = isRightToLeft;
            DummyNames = dummyNames;
        }

        public Language(int id, string name, bool isDefault, ObservableCollection<DummyName> dummyNames,
            bool isRightToLeft = false) : this(name, isDefault, dummyNames, isRightToLeft)
        {
            Id = id;
        }
        public override string ToString()
        {
            return FriendlyName;
        }
        public Language DeepCopy()
        {
            // MemberwiseClone copies fields shallowly; replacing the collection lets the copy gain
            // or lose items without touching this one, yet both still share the same DummyName
            // objects.
            var c = (Language)MemberwiseClone();
            c.DummyNames = new ObservableCollection<DummyName>();
            foreach (var f in DummyNames)
            {
                c.DummyNames.Add(f);
            }
            return c;
        }
    }

    public abstract class LanguageImages : BaseEntity
    {
        public Language Language { get; set; }

        protected LanguageImages() { }
    }
}
