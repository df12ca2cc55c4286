namespace VALRELIO.Contracts.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class _11Release : DbMigration, IMigrationMetadata
    {   
        public override void Down()
        {
            DropForeignKey("dbo.Roles", "User_Id", "dbo.Users");
            DropForeignKey("dbo.WmtSubtests", "WmtResult_Id", "dbo.WmtResults");
            DropForeignKey("dbo.WmtResponses", "WmtResult_Id", "dbo.WmtResults");
            DropForeignKey("dbo.WmtResponses", "WmtQ_Id", "dbo.WmtQs");
            DropForeignKey("dbo.WmtResponses", "MC_Id", "dbo.WmtQItems");
            DropForeignKey("dbo.WmtResponses", "IRTarget_Id", "dbo.WmtQItems");
            DropForeignKey("dbo.WmtResponses", "IRPrompt_Id", "dbo.WmtQItems");
            DropForeignKey("dbo.WmtResponses", "DRTarget_Id", "dbo.WmtQItems");
            DropForeignKey("dbo.WmtResponses", "DRPrompt_Id", "dbo.WmtQItems");
            DropForeignKey("dbo.WmtQItems", "WmtQ_Id", "dbo.WmtQs");
            DropForeignKey("dbo.WmtQs", "TFoilId", "dbo.WmtQItems");
            DropForeignKey("dbo.WmtQs", "TargetId", "dbo.WmtQItems");
            DropForeignKey("dbo.WmtQs", "PromptId", "dbo.WmtQItems");
            DropForeignKey("dbo.WmtQs", "FoilId", "dbo.WmtQItems");
            DropForeignKey("dbo.WmtQs", "Extra2_Id", "dbo.WmtQItems");
            DropForeignKey("dbo.WmtQs", "Extra1_Id", "dbo.WmtQItems");
            DropForeignKey("dbo.WmtQs", "DTFoil_Id", "dbo.WmtQItems");
            DropForeignKey("dbo.WmtQs", "DFoil_Id", "dbo.WmtQItems");
            DropForeignKey("dbo.WmtQs", "Bizarre_Id", "dbo.WmtQItems");
            DropForeignKey("dbo.WmtResults", "Patient_Id", "dbo.Patients");
            DropForeignKey("dbo.OralSubtestScores", "WmtResult_Id", "dbo.WmtResults");
            DropForeignKey("dbo.OralSubtestScores", "Subtest_Id", "dbo.WmtSubtests");
            DropForeignKey("dbo.WmtLDFRIntrusions", "WmtResult_Id", "dbo.WmtResults");
            DropForeignKey("dbo.WmtResults", "Language_Id", "dbo.Languages");
            DropForeignKey("dbo.WmtFRIntrusions", "WmtResult_Id", "dbo.WmtResults");
            DropForeignKey("dbo.Patients", "SubDiagnosis_Id", "dbo.SubDiagnosis");
            DropForeignKey("dbo.Patients", "Diagnosis_Id", "dbo.Diagnosis");
            DropForeignKey("dbo.Patients", "DateOfBirth_Id", "dbo.DateOfBirths");
            DropForeignKey("dbo.DummyNames", "Language_Id", "dbo.Languages");
            DropForeignKey("dbo.SubDiagnosis", "Diagnosis_Id", "dbo.Diagnosis");
            DropForeignKey("dbo.CompGroupSubtests", "CompGroup_Id", "dbo.CompGroups");
            DropForeignKey("dbo.CompGroups", "Category_Id", "dbo.Categories");
            DropIndex("dbo.Roles", new[] { "User_Id" });
            DropIndex("dbo.WmtQs", new[] { "Extra2_Id" });
            DropIndex("dbo.WmtQs", new[] { "Extra1_Id" });
            DropIndex("dbo.WmtQs", new[] { "DTFoil_Id" });
            DropIndex("dbo.WmtQs", new[] { "DFoil_Id" });
            DropIndex("dbo.WmtQs", new[] { "Bizarre_Id" });
            DropIndex("dbo.WmtQs", new[] { "TFoilId" });
            DropIndex("dbo.WmtQs", new[] { "TargetId" });
            DropIndex("dbo.WmtQs", new[] { "FoilId" });
            DropIndex("dbo.WmtQs", new[] { "PromptId" });
            DropIndex("dbo.WmtQItems", new[] { "WmtQ_Id" });
            DropIndex("dbo.WmtResponses", new[] { "WmtResult_Id" });
            DropIndex("dbo.WmtResponses", new[] { "WmtQ_Id" });
            DropIndex("dbo.WmtResponses", new[] { "MC_Id" });
            DropIndex("dbo.WmtResponses", new[] { "IRTarget_Id" });
            DropIndex("dbo.WmtResponses", new[] { "IRPrompt_Id" });
            DropIndex("dbo.WmtResponses", new[] { "DRTarget_Id" });
            DropIndex("dbo.WmtResponses", new[] { "DRPrompt_Id" });
            DropIndex("dbo.WmtSubtests", new[] { "WmtResult_Id" });
            DropIndex("dbo.OralSubtestScores", new[] { "WmtResult_Id" });
            DropIndex("dbo.OralSubtestScores", new[] { "Subtest_Id" });
            DropIndex("dbo.WmtLDFRIntrusions", new[] { "WmtResult_Id" });
            DropIndex("dbo.WmtFRIntrusions", new[] { "WmtResult_Id" });
            DropIndex("dbo.WmtResults", new[] { "Patient_Id" });
            DropIndex("dbo.WmtResults", new[] { "Language_Id" });
            DropIndex("dbo.Patients", new[] { "SubDiagnosis_Id" });
            DropIndex("dbo.Patients", new[] { "Diagnosis_Id" });
            DropIndex("dbo.Patients", new[] { "DateOfBirth_Id" });
            DropIndex("dbo.DummyNames", new[] { "Language_Id" });
            DropIndex("dbo.SubDiagnosis", new[] { "Diagnosis_Id" });
            DropIndex("dbo.CompGroupSubtests", new[] { "CompGroup_Id" });
            DropIndex("dbo.CompGroups", new[] { "Category_Id" });
            DropTable("dbo.Roles");
            DropTable("dbo.Users");
            DropTable("dbo.WmtQs");
            DropTable("dbo.WmtQItems");
            DropTable("dbo.WmtResponses");
            DropTable("dbo.WmtSubtests");
            DropTable("dbo.OralSubtestScores");
            DropTable("dbo.WmtLDFRIntrusions");
            DropTable("dbo.WmtFRIntrusions");
            DropTable("dbo.WmtResults");
            DropTable("dbo.DateOfBirths");
            DropTable("dbo.Patients");
            DropTable("dbo.Languages");
            DropTable("dbo.DummyNames");
            DropTable("dbo.SubDiagnosis");
            DropTable("dbo.Diagnosis");
            DropTable("dbo.DBVersions");
            DropTable("dbo.CompGroupSubtests");
            DropTable("dbo.CompGroups");
            DropTable("dbo.Categories");
        }

        string IMigrationMetadata.Id
        {
            get { return "201811231638135_1.1-Release"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(_11Release));
    }
}
