/*
 * A RespTime subtype adding nothing beyond a public parameterless constructor.
 */
namespace VALRELIO.Contracts.Model
{
    public class MciRespTime : RespTime
    {
        public MciRespTime() {}
    }
}
