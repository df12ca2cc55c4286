namespace VALRELIO.Contracts.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class Merge12ToMaster : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Merge12ToMaster));
        
        string IMigrationMetadata.Id
        {
            get { return "201904242037512_Merge-1.2-ToMaster"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            RenameTable(name: "dbo.WmtSubtests", newName: "Subtests");
            AddColumn("dbo.Subtests", "TestResult_Id", c => c.Int());
            Sql("UPDATE [Subtests] SET [TestResult_Id] = [WmtResult_Id]");
            DropIndex("dbo.Subtests", "IX_WmtResult_Id");
            CreateIndex("dbo.Subtests", "TestResult_Id");
            CreateTable(
                "dbo.RespTimes",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        ChronoMS = c.Decimal(precision: 18, scale: 2),
                        StopwatchMS = c.Decimal(precision: 18, scale: 2),
                        ManipulationCheckTimingSource = c.String(nullable: false, maxLength: 128),
                        TestResult_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TestResults", t => t.TestResult_Id)
                .Index(t => t.TestResult_Id);
            
            CreateTable(
                "dbo.SessionIds",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Visit_id = c.Int(nullable: false),
                        SessionId = c.Int(nullable: false),
                        LastUsedTime = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            AddColumn("dbo.Patients", "IsReadOnly", c => c.Boolean(nullable: false));
            AddColumn("dbo.Diagnosis", "ResourceKey", c => c.String(maxLength: 4000));
            AddColumn("dbo.SubDiagnosis", "ResourceKey", c => c.String(maxLength: 4000));
            AddColumn("dbo.TestResults", "TestType", c => c.String(maxLength: 4000));
            AddColumn("dbo.TestResults", "Effort", c => c.String(maxLength: 4000));
            AddColumn("dbo.Languages", "Discriminator", c => c.String(nullable: false, maxLength: 128, defaultValue: "WmtLanguage"));
            AddColumn("dbo.Subtests", "Score", c => c.Decimal(precision: 18, scale: 2));
            AddColumn("dbo.Subtests", "Discriminator", c => c.String(nullable: false, maxLength: 128, defaultValue: "WmtSubtest"));
            AlterColumn("dbo.TestResults", "IRScoreRatio", c => c.Decimal(precision: 18, scale: 3));
            AlterColumn("dbo.TestResults", "DRScoreRatio", c => c.Decimal(precision: 18, scale: 3));
            AlterColumn("dbo.TestResults", "CNSScoreRatio", c => c.Decimal(precision: 18, scale: 3));
            AlterColumn("dbo.TestResults", "MCScoreRatio", c => c.Decimal(precision: 18, scale: 3));
            AlterColumn("dbo.TestResults", "PAScoreRatio", c => c.Decimal(precision: 18, scale: 3));
            AlterColumn("dbo.TestResults", "FRScoreRatio", c => c.Decimal(precision: 18, scale: 3));
            AlterColumn("dbo.TestResults", "LDFRScoreRatio", c => c.Decimal(precision: 18, scale: 3));
            AlterColumn("dbo.Subtests", "SubtestName", c => c.Int());
            DropColumn("dbo.TestResults", "Discriminator");
        }
        
        public override void Down()
        {
            AddColumn("dbo.TestResults", "Discriminator", c => c.String(nullable: false, maxLength: 128));
            DropForeignKey("dbo.RespTimes", "TestResult_Id", "dbo.TestResults");
            DropIndex("dbo.RespTimes", new[] { "TestResult_Id" });
            AlterColumn("dbo.Subtests", "SubtestName", c => c.Int(nullable: false));
            AlterColumn("dbo.TestResults", "LDFRScoreRatio", c => c.Decimal(precision: 18, scale: 2));
            AlterColumn("dbo.TestResults", "FRScoreRatio", c => c.Decimal(precision: 18, scale: 2));
            AlterColumn("dbo.TestResults", "PAScoreRatio", c => c.Decimal(precision: 18, scale: 2));
            AlterColumn("dbo.TestResults", "MCScoreRatio", c => c.Decimal(precision: 18, scale: 2));
            AlterColumn("dbo.TestResults", "CNSScoreRatio", c => c.Decimal(precision: 18, scale: 2));
            AlterColumn("dbo.TestResults", "DRScoreRatio", c => c.Decimal(precision: 18, scale: 2));
            AlterColumn("dbo.TestResults", "IRScoreRatio", c => c.Decimal(precision: 18, scale: 2));
            DropColumn("dbo.Subtests", "Discriminator");
            DropColumn("dbo.Subtests", "Score");
            DropColumn("dbo.Languages", "Discriminator");
            DropColumn("dbo.TestResults", "Effort");
            DropColumn("dbo.TestResults", "TestType");
            DropColumn("dbo.SubDiagnosis", "ResourceKey");
            DropColumn("dbo.Diagnosis", "ResourceKey");
            DropColumn("dbo.Patients", "IsReadOnly");
            DropTable("dbo.SessionIds");
            DropTable("dbo.RespTimes");
            Sql("UPDATE [Subtests] SET [WmtResult_Id] = [TestResult_Id]");
            DropIndex("dbo.Subtests", new[] { "TestResult_Id" });
            DropColumn("dbo.Subtests", "TestResult_Id");
            CreateIndex("dbo.Subtests", "WmtResult_Id");
            RenameTable(name: "dbo.Subtests", newName: "WmtSubtests");
        }
    }
}
