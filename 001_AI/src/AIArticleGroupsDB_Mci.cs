/*
 * Sets the inherited SQL filter so a row qualifies only when all nine listed *_Dev columns are
 * non-null.
 */
using System.Data.SqlServerCe;
namespace AI
{
    class AIArticleGroupsDB_Mci : AIArticleGroupsDB
    {
        public AIArticleGroupsDB_Mci()
        {
            _sqlExcludeGroupsMissingSubtests = "GMP_Dev IS NOT NULL AND NIP_Dev IS NOT NULL AND VSMP_Dev IS NOT NULL AND VMP_Dev IS NOT NULL AND PIM_Dev IS NOT NULL AND MIW_Dev IS NOT NULL AND IRM_Dev IS NOT NULL AND ACB_Dev IS NOT NULL AND AAB_Dev IS NOT NULL";
        }       
    }
}
