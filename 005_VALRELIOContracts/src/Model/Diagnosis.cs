/*
 * Diagnosis is the top-level DiagnosisBase and owns an observable list of SubDiagnosis entries,
 * which is created lazily so that callers never get null from the getter.
 */
using System.Collections.ObjectModel;

namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// Main category upon which your greater goals pertain; i.e. 'traumatic brain injury'
    /// </summary>
    public class Diagnosis : DiagnosisBase
    {
	    private ObservableCollection<SubDiagnosis> _subDiagnoses;

	    public virtual ObservableCollection<SubDiagnosis> SubDiagnoses
	    {
		    get
		    {
			    // If the list was never set, or was set to null, a new empty collection is created
			    // here and kept, so later reads return that same instance.
			    if (_subDiagnoses == null)
				    _subDiagnoses = new ObservableCollection<SubDiagnosis>();
			    return _subDiagnoses;
		    }
            set { _subDiagnoses = value; }
	    }

        private Diagnosis()
	    {
	    }

        public Diagnosis(int id, string name, string resourceKey, bool isSpecify)
            : base(id, name, resourceKey, isSpecify)
        {
        }
    }
}
