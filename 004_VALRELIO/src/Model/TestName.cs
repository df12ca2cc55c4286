namespace VALRELIO.Model
{
    /// <summary>
    /// A test whose results are imported: Name prefixes its import settings (e.g.
    /// "MsvtImportLocation"), Acronym names its registry key and starts its backup files' names.
    /// </summary>
    public abstract class TestName
    {
        public string Name { get; }
        public string Acronym { get; }

        protected TestName(string name, string acronym)
        {
            Name = name;
            Acronym = acronym;
        }
    }

    public class MsvtTestName : TestName
    {
        public MsvtTestName() : base("Msvt", "MSVT") { }
    }

    public class NvTestName : TestName
    {
        public NvTestName() : base("Nv", "NV-MSVT") { }
    }

    public class MciTestName : TestName
    {
        public MciTestName() : base("Mci", "MCI") { }
    }
}
