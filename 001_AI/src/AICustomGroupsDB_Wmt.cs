/*
 * Sets the inherited SQL filter so a row qualifies only when all six listed *_Dev columns hold
 * values.
 */
using System.Data.SqlServerCe;
namespace AI
{
    class AICustomGroupsDB_Wmt : AICustomGroupsDB
    {
        public AICustomGroupsDB_Wmt()
        {
            _sqlExcludeGroupsMissingSubtests = "IR_Dev IS NOT NULL AND DR_Dev IS NOT NULL AND CNS_Dev IS NOT NULL AND MC_Dev IS NOT NULL AND PA_Dev IS NOT NULL AND FR_Dev IS NOT NULL";
        }
    }
}
