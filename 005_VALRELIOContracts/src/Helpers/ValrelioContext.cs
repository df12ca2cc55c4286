using System.Data.Entity;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Model.ScreenLogs;

namespace VALRELIO.Contracts.Helpers
{
    /// <summary>
    /// The program's database (VALRELIO_DB.sdf under |DataDirectory|), named by the connection
    /// string "ValrelioContext" in the program's config file. Tables and columns follow the
    /// migrations: results live in TestResults, subtests in Subtests, both with their subclasses in
    /// one table.
    /// </summary>
    public class ValrelioContext : DbContext
    {
        public DbSet<Patient> Patients { get; set; }
        public DbSet<WmtResult> WmtResults { get; set; }
        public DbSet<WmtResponse> WmtResponses { get; set; }
        public DbSet<WmtQ> WmtQs { get; set; }
        public DbSet<Language> Languages { get; set; }
        public DbSet<DummyName> DummyNames { get; set; }
        public DbSet<Diagnosis> Diagnoses { get; set; }
        public DbSet<Category> Categories { get; set; }
        public DbSet<CompGroup> CompGroups { get; set; }
        public DbSet<DBVersion> DBVersions { get; set; }
        public DbSet<FingerPrint> FingerPrints { get; set; }
        public DbSet<ScreenLog> ScreenLogs { get; set; }
        public DbSet<User> Users { get; set; }

        public ValrelioContext()
            : base("name=ValrelioContext")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);

            modelBuilder.Entity<Diagnosis>().ToTable("Diagnosis");
            modelBuilder.Entity<SubDiagnosis>().ToTable("SubDiagnosis");
            modelBuilder.Entity<WmtOralSubtestScore>().ToTable("OralSubtestScores");

            // The abstract bases are reached through navigation properties; their stored subclasses
            // are named here.
            modelBuilder.Entity<WmtLanguage>();
            modelBuilder.Entity<WmtDummyName>();
            modelBuilder.Entity<WmtRespTime>();
            modelBuilder.Entity<IRScreenLog>();
            modelBuilder.Entity<DRScreenLog>();
            modelBuilder.Entity<ListPresentationScreenLog>();
            modelBuilder.Entity<MCScreenLog>();
            modelBuilder.Entity<PAScreenLog>();
            modelBuilder.Entity<FRScreenLog>();
            modelBuilder.Entity<LDFRScreenLog>();

            var wmtResult = modelBuilder.Entity<WmtResult>();
            wmtResult.Property(r => r.IRScoreRatio).HasPrecision(18, 3);
            wmtResult.Property(r => r.DRScoreRatio).HasPrecision(18, 3);
            wmtResult.Property(r => r.CNSScoreRatio).HasPrecision(18, 3);
            wmtResult.Property(r => r.MCScoreRatio).HasPrecision(18, 3);
            wmtResult.Property(r => r.PAScoreRatio).HasPrecision(18, 3);
            wmtResult.Property(r => r.FRScoreRatio).HasPrecision(18, 3);
            wmtResult.Property(r => r.LDFRScoreRatio).HasPrecision(18, 3);
        }
    }
}
