/*
 * DiagnosisBase holds the id, display name, resource key and specify flag shared by diagnosis
 * types, shows its Name as its text, and offers a name-based equality check.
 */
namespace VALRELIO.Contracts.Model
{
    public abstract class DiagnosisBase
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsSpecify { get; set; }
        public string ResourceKey { get; set; }

        public override string ToString()
        {
            return this.Name;
        }

        public DiagnosisBase()
        {
        }

        public DiagnosisBase(int id, string name, string resourceKey, bool isSpecify)
        {
            Id = id;
            Name = name;
            IsSpecify = isSpecify;
            ResourceKey = resourceKey;
        }

        public bool CustomEquals(DiagnosisBase other)
        {
            if (null == this) return null == other;
            if (null == other) return false;

            if (ReferenceEquals(this, other)) return true;

            if (GetType() != other.GetType()) return false;

            // Id and ResourceKey are not compared, so two objects of the same type with different
            // ids count as equal when Name and IsSpecify match.
            return Name == other.Name && IsSpecify == other.IsSpecify;
        }
    }
}
