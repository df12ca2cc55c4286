/*
 * Entity Framework 6 code-first migration that renames the WmtResults table to TestResults and
 * turns it into a shared table for a class hierarchy with a Discriminator column. It also adds
 * four tables, two of which are log tables keyed to TestResults, and gives Patients a soft-delete
 * flag. Up applies these changes and Down undoes them in roughly reverse order. This partial class
 * pairs with the metadata half, which supplies the migration Id and reads the target model from
 * resources.
 */
namespace VALRELIO.Contracts.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class _12Release : DbMigration
    {
        public override void Up()
        {
            // The old Patient_Id key is dropped before the rename because it is tied to the old
            // table name. The Patient_Id column itself stays, and the new Patient_Id1 column gets
            // its own key further down.
            DropForeignKey("dbo.WmtResults", "Patient_Id", "dbo.Patients");
            // A rename keeps all existing rows, and the unqualified new name leaves the table in
            // the dbo schema.
            RenameTable(name: "dbo.WmtResults", newName: "TestResults");
            CreateTable(
                "dbo.DbLicenses",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Hosp = c.Int(nullable: false),
                        Vendor = c.String(maxLength: 4000),
                        FileName = c.Int(nullable: false),
                        Title = c.String(maxLength: 4000),
                        LicenseNo = c.String(maxLength: 4000),
                        InstallDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.FingerPrints",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Vendor = c.String(maxLength: 4000),
                        Version = c.String(maxLength: 4000),
                        Coder = c.String(maxLength: 4000),
                        Hosp = c.String(maxLength: 4000),
                        InstallDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // RespLogs and ScreenLogs each require a TestResultId string of up to 128 characters,
            // which must match the key type of TestResults. Their foreign keys reference
            // dbo.TestResults, so these tables can only be created after the rename.
            CreateTable(
                "dbo.RespLogs",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        RespEqName = c.String(maxLength: 4000),
                        RespEqVer = c.Int(nullable: false),
                        RespEqHwVer = c.Int(nullable: false),
                        TimeStamp = c.DateTime(nullable: false),
                        ReportFile = c.String(maxLength: 4000),
                        ReportText = c.String(maxLength: 4000),
                        RespData = c.String(maxLength: 4000),
                        RespRate = c.Int(),
                        BaseLine = c.String(maxLength: 4000),
                        Samples = c.Long(),
                        WmtResult = c.Int(),
                        TestResultId = c.String(nullable: false, maxLength: 128),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TestResults", t => t.TestResultId)
                .Index(t => t.TestResultId);
            
            CreateTable(
                "dbo.ScreenLogs",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        TestVer = c.Int(nullable: false),
                        ScreenEqName = c.String(maxLength: 4000),
                        ScreenEqVer = c.String(maxLength: 4000),
                        ScreenEqHwVer = c.Int(nullable: false),
                        TimeStamp = c.DateTime(nullable: false),
                        ReportFile = c.String(maxLength: 4000),
                        MouEvents = c.Int(),
                        KbdEvents = c.Int(),
                        AppVer = c.String(maxLength: 4000),
                        Issue = c.Boolean(),
                        AppCRC = c.Int(),
                        FingerprintId = c.Int(),
                        Samples = c.Int(),
                        WmtResult = c.Int(),
                        TestResultId = c.String(nullable: false, maxLength: 128),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TestResults", t => t.TestResultId)
                .Index(t => t.TestResultId);

            AddColumn("dbo.TestResults", "FastMode", c => c.Boolean(nullable: false));
            // Existing rows receive the default "WmtResult", so the hierarchy mapping reads them
            // back as that type.
            AddColumn("dbo.TestResults", "Discriminator", c => c.String(nullable: false, maxLength: 128, defaultValue: "WmtResult"));
            // Patient_Id1 is nullable, so existing rows start with null here and keep their old
            // Patient_Id values.
            AddColumn("dbo.TestResults", "Patient_Id1", c => c.Int());

            // These subtest columns become nullable so that rows of other types in the shared
            // table, which may lack these values, can be stored.
            AlterColumn("dbo.TestResults", "NextSubtest", c => c.Int());
            AlterColumn("dbo.TestResults", "IsIRCompleted", c => c.Boolean());
            AlterColumn("dbo.TestResults", "IsDRCompleted", c => c.Boolean());
            AlterColumn("dbo.TestResults", "IsMCCompleted", c => c.Boolean());
            AlterColumn("dbo.TestResults", "IsPACompleted", c => c.Boolean());
            AlterColumn("dbo.TestResults", "IsFRCompleted", c => c.Boolean());
            AlterColumn("dbo.TestResults", "IsLDFRCompleted", c => c.Boolean());
            AlterColumn("dbo.TestResults", "IsAbortTestAdmin", c => c.Boolean());

            // The index comes before the foreign key on the new column; Down removes them in the
            // opposite order.
            CreateIndex("dbo.TestResults", "Patient_Id1");
            AddForeignKey("dbo.TestResults", "Patient_Id1", "dbo.Patients", "Id");
            // The false default marks every existing patient as not deleted.
            AddColumn("dbo.Patients", "IsDeleted", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        /// <summary>
        /// Keys and indexes are dropped before the columns and tables they depend on, then
        /// nullability is restored and the table is renamed back.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.Patients", "IsDeleted");
            DropForeignKey("dbo.TestResults", "Patient_Id1", "dbo.Patients");
            DropForeignKey("dbo.ScreenLogs", "TestResultId", "dbo.TestResults");
            DropForeignKey("dbo.RespLogs", "TestResultId", "dbo.TestResults");
            DropIndex("dbo.ScreenLogs", new[] { "TestResultId" });
            DropIndex("dbo.RespLogs", new[] { "TestResultId" });
            DropIndex("dbo.TestResults", new[] { "Patient_Id1" });
            // Restoring NOT NULL fails if any row holds null in these columns, such as rows
            // written by other types after Up.
            AlterColumn("dbo.TestResults", "IsAbortTestAdmin", c => c.Boolean(nullable: false));
            AlterColumn("dbo.TestResults", "IsLDFRCompleted", c => c.Boolean(nullable: false));
            AlterColumn("dbo.TestResults", "IsFRCompleted", c => c.Boolean(nullable: false));
            AlterColumn("dbo.TestResults", "IsPACompleted", c => c.Boolean(nullable: false));
            AlterColumn("dbo.TestResults", "IsMCCompleted", c => c.Boolean(nullable: false));
            AlterColumn("dbo.TestResults", "IsDRCompleted", c => c.Boolean(nullable: false));
            AlterColumn("dbo.TestResults", "IsIRCompleted", c => c.Boolean(nullable: false));
            AlterColumn("dbo.TestResults", "NextSubtest", c => c.Int(nullable: false));
            DropColumn("dbo.TestResults", "Patient_Id1");
            DropColumn("dbo.TestResults", "Discriminator");
            DropColumn("dbo.TestResults", "FastMode");
            // Dropping these four tables discards their data, and the log tables can only go once
            // their foreign keys are removed.
            DropTable("dbo.ScreenLogs");
            DropTable("dbo.RespLogs");
            DropTable("dbo.FingerPrints");
            DropTable("dbo.DbLicenses");
            // The table is renamed back before the key is re-added so that the restored key
            // targets the original name, WmtResults.
            RenameTable(name: "dbo.TestResults", newName: "WmtResults");
            AddForeignKey("dbo.WmtResults", "Patient_Id", "dbo.Patients", "Id");
        }
    }
}
