/*
 * Sets the inherited SQL filter so a row qualifies only when all six listed *_Dev columns hold
 * values.
 */
using System.Data.SqlServerCe;
namespace AI
{
    class AIArticleGroupsDB_NvMsvt : AIArticleGroupsDB
    {
        public AIArticleGroupsDB_NvMsvt()
        {
            _sqlExcludeGroupsMissingSubtests = "IR_Dev IS NOT NULL AND DR_Dev IS NOT NULL AND CNS_Dev IS NOT NULL AND DRA_Dev IS NOT NULL AND DRV_Dev IS NOT NULL AND PA_Dev IS NOT NULL";
        }
    }
}
