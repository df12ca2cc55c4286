/*
 * A diagnosis subtype linked to its parent Diagnosis. Its id, name, resource key and specify flag
 * are passed to DiagnosisBase.
 */
namespace VALRELIO.Contracts.Model
{
    public class SubDiagnosis : DiagnosisBase
    {
        public virtual Diagnosis Diagnosis { get; set; }

        private SubDiagnosis()
        {
        }

        public SubDiagnosis(int id, string name, string resourceKey, bool isSpecify)
            : base(id, name, resourceKey, isSpecify)
        {
        }
    }
}
