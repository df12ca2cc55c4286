using VALRELIO.Model;

namespace VALRELIO.Helpers
{
    /// <summary>
    /// Message that carries the import location row that changed.
    /// </summary>
    public class AIImportLocationRowChangedMessage
    {
        public AIImportLocationRow AIImportLocationRow { get; private set; }

        public AIImportLocationRowChangedMessage(AIImportLocationRow row)
        {
            AIImportLocationRow = row;
        }
    }
}
