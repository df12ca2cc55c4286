using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// A person tested. Only the WMT results are stored with the patient; the imported MSVT, NV and
    /// MCI results are kept in memory.
    /// </summary>
    public class Patient : BaseEntity
    {
        public int Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public Gender Gender { get; set; }
        public Education Education { get; set; }
        public virtual DateOfBirth DateOfBirth { get; set; }
        public virtual Diagnosis Diagnosis { get; set; }
        public virtual SubDiagnosis SubDiagnosis { get; set; }
        public string Specify { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsReadOnly { get; set; }

        public virtual List<WmtResult> WmtResults { get; set; }

        [NotMapped]
        public List<MsvtResult> MsvtResults { get; set; }

        [NotMapped]
        public List<NvResult> NvResults { get; set; }

        [NotMapped]
        public List<MciResult> MciResults { get; set; }

        [NotMapped]
        public string FullName
        {
            get { return FirstName + " " + LastName; }
        }

        /// <summary>
        /// First letters of the first and last name, e.g. "Jane Doe" gives "JD".
        /// </summary>
        [NotMapped]
        public string Initials
        {
            get { return FirstLetter(FirstName) + FirstLetter(LastName); }
        }

        /// <summary>
        /// Whole years from the date of birth to today; null when the date of birth is unknown.
        /// </summary>
        [NotMapped]
        public int? Age
        {
            get
            {
                if (DateOfBirth == null || DateOfBirth.Month == Month.NotSelected) return null;
                var dob = DateOfBirth.ToDateTime();
                var today = DateTime.Today;
                int age = today.Year - dob.Year;
                if (dob > today.AddYears(-age)) age--;
                return age;
            }
        }

        private static string FirstLetter(string name)
        {
            return string.IsNullOrEmpty(name) ? string.Empty : name.Substring(0, 1);
        }

        /// <summary>
        /// The same person: same first and last name and the same date of birth.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as Patient;
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            return FirstName == other.FirstName && LastName == other.LastName
                && Equals(DateOfBirth?.ToString(), other.DateOfBirth?.ToString());
        }

        public override int GetHashCode()
        {
            return (FirstName + "|" + LastName).GetHashCode();
        }

        public override string ToString()
        {
            return FullName;
        }

        public Patient()
        {
            WmtResults = new List<WmtResult>();
            MsvtResults = new List<MsvtResult>();
            NvResults = new List<NvResult>();
            MciResults = new List<MciResult>();
        }
    }
}
