/*
 * Offers a read-only ImportStatus that always reports ImportStatus.Working, with no state behind
 * it.
 */
using VALRELIO.Contracts.Model;
using VALRELIO.Model;
using VALRELIO.Services;

namespace VALRELIO.Design
{
    public class DesignImportViewModel
    {
        public ImportStatus ImportStatus
        {
            get { return ImportStatus.Working; }
        }


    }
}
