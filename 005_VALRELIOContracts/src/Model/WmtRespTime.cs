/*
 * Adds nothing to RespTime and only gives it its own type.
 */
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Resources;

namespace VALRELIO.Contracts.Model
{
    public class WmtRespTime : RespTime
    {
        public WmtRespTime()
        { }
    }
}
