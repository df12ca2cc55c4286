using CsvHelper.Configuration;

namespace VALRELIO.Contracts.Model.ScreenLogs
{
    /// <summary>
    /// The columns every screen log writes, in ScreenLogMap's order; the subtype maps add theirs
    /// after them.
    /// </summary>
    public abstract class ScreenLogMapBase<T> : ClassMap<T> where T : ScreenLog
    {
        protected ScreenLogMapBase()
        {
            Map(m => m.Id);
            Map(m => m.TestResultId);
            Map(m => m.ScreenName);
            Map(m => m.ScreenAction).TypeConverter<ScreenActionConverter>();
            Map(m => m.QNum);
            Map(m => m.LogDate).TypeConverter<ScreenLogDateConverter>();
            Map(m => m.Initials);
        }
    }
}
