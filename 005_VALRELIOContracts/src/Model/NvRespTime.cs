namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// An NV subtest's correct (CRT) and incorrect (IRT) response times.
    /// </summary>
    public class NvRespTime : RespTime
    {
        public decimal? CRT { get; set; }
        public decimal? IRT { get; set; }

        public NvRespTime() { }
    }
}
