using System;
using System.Text;

namespace VALRELIO.Contracts.Model
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Major = {ValrelioMajor}, Minor = {ValrelioMinor}, Build = {ValrelioBuild}, Revision = {ValrelioRevision}")]
    public class DBVersion : BaseEntity, IComparable<Version>
    {
        public virtual int Id { get; set; }

        public virtual int ValrelioMajor { get; set; }
        public virtual int ValrelioMinor { get; set; }
        public virtual int ValrelioBuild { get; set; }
        public virtual int ValrelioRevision { get; set; }

        public virtual DateTime AppliedDate { get; set; }
        public virtual string Comment { get; set; }

        public virtual int CompareTo(Version other)
        {
            // ignore date and comment fields

            int c = ValrelioMajor.CompareTo(other.Major);
            // Major and minor decide the order first; the applied date and comment never take part
            // in the comparison.
            if (c != 0)
                return c;

            c = ValrelioMinor.CompareTo(other.Minor);
            if (c != 0)
                return c;

            // if either of 3rd or 4th fields were not specified, use only major and minor for comparisons
            if (other.Build == -1 || other.Revision == -1)
                return c;

            c = ValrelioBuild.CompareTo(other.Build);
            if (c != 0)
                return c;

            return ValrelioRevision.CompareTo(other.Revision);
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append(ValrelioMajor);
            sb.Append(".");
            sb.Append(ValrelioMinor);

            // if either of 3rd or 4th fields were not specified, use only major and minor
            if (ValrelioBuild >= 0)
            {
                sb.Append(".");
                sb.Append(ValrelioBuild);
                if (ValrelioRevision > 0)
                {
                    sb.Append(".");
                    sb.Append(ValrelioRevision);
                }
            }
            return sb.ToString();
        }
    }
}
