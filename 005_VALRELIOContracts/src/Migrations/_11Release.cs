namespace VALRELIO.Contracts.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    public sealed partial class _11Release : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.Categories",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Description = c.String(maxLength: 4000),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.CompGroups",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Description = c.String(maxLength: 4000),
                        IS_DISCRIMINATIVE = c.Boolean(nullable: false),
                        HAS_PROOF_TEST = c.Boolean(nullable: false),
                        IS_BI_CONDITIONAL = c.Boolean(nullable: false),
                        IS_COMBINED = c.Boolean(nullable: false),
                        IS_COMP_BY_EXCLUSION = c.Boolean(nullable: false),
                        NUM_EXPECTED_SAMPLES = c.Int(nullable: false),
                        HAS_PROMPT_FIRST = c.Boolean(nullable: false),
                        NUM_SAMPLE_STIMULI = c.Int(nullable: false),
                        Category_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Categories", t => t.Category_Id)
                .Index(t => t.Category_Id);
            
            CreateTable(
                "dbo.CompGroupSubtests",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        LEVEL = c.Int(nullable: false),
                        Weight = c.Decimal(precision: 18, scale: 2),
                        TestRatio = c.Decimal(precision: 18, scale: 2),
                        CompGroup_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.CompGroups", t => t.CompGroup_Id)
                .Index(t => t.CompGroup_Id);
            
            CreateTable(
                "dbo.DBVersions",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Major = c.Int(nullable: false),
                        Minor = c.Int(nullable: false),
                        Release = c.Int(nullable: false),
                        PatchLevel = c.Int(nullable: false),
                        Timestamp = c.DateTime(nullable: false),
                        Notes = c.String(maxLength: 4000),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.Diagnosis",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Description = c.String(maxLength: 4000),
                        IsSiteSpecific = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.SubDiagnosis",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Description = c.String(maxLength: 4000),
                        IsSiteSpecific = c.Boolean(nullable: false),
                        Diagnosis_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Diagnosis", t => t.Diagnosis_Id)
                .Index(t => t.Diagnosis_Id);
            
            CreateTable(
                "dbo.DummyNames",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Name = c.String(maxLength: 4000),
                        Gender = c.Boolean(nullable: false),
                        Language_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Languages", t => t.Language_Id)
                .Index(t => t.Language_Id);
            
            CreateTable(
                "dbo.Languages",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Name = c.String(maxLength: 4000),
                        USES_DEFAULT_QPROMPT = c.Boolean(nullable: false),
                        USES_DEFAULT_SELECT = c.Boolean(nullable: false),
                        USES_DEFAULT_RESULT = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.Patients",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        FirstName = c.String(maxLength: 4000),
                        LastName = c.String(maxLength: 4000),
                        Age = c.Int(nullable: false),
                        Education = c.Int(nullable: false),
                        Comments = c.String(maxLength: 4000),
                        DateOfBirth_Id = c.Int(),
                        Diagnosis_Id = c.Int(),
                        SubDiagnosis_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.DateOfBirths", t => t.DateOfBirth_Id)
                .ForeignKey("dbo.Diagnosis", t => t.Diagnosis_Id)
                .ForeignKey("dbo.SubDiagnosis", t => t.SubDiagnosis_Id)
                .Index(t => t.DateOfBirth_Id)
                .Index(t => t.Diagnosis_Id)
                .Index(t => t.SubDiagnosis_Id);
            
            CreateTable(
                "dbo.DateOfBirths",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Month = c.Int(nullable: false),
                        Day = c.Int(nullable: false),
                        Year = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.WmtResults",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        WMT_RESULT_ID = c.Int(nullable: false),
                        TEST_COMPLETE = c.Boolean(nullable: false),
                        BIZARRE_ERROR_SCORE = c.Boolean(nullable: false),
                        SUBTEST_CONTINUITY_ERROR_SCORE = c.Boolean(nullable: false),
                        CATEGORY_MODE_ERROR_SCORE = c.Boolean(nullable: false),
                        CANCEL_FLAG = c.Boolean(nullable: false),
                        PERSEV_ERROR_SCORE = c.Boolean(nullable: false),
                        IS_PRACTICE = c.Boolean(nullable: false),
                        ERROR_SCORE = c.Decimal(precision: 18, scale: 2),
                        RTA_SCORE = c.Decimal(precision: 18, scale: 2),
                        ATTN_SCORE = c.Decimal(precision: 18, scale: 2),
                        INHIB_Q_SRT_P = c.Decimal(precision: 18, scale: 2),
                        INHIB_Q_SRT_D = c.Decimal(precision: 18, scale: 2),
                        INHIB_Q_SRT_T = c.Decimal(precision: 18, scale: 2),
                        INHIB_Q_SRT_B = c.Decimal(precision: 18, scale: 2),
                        INHIB_Q_SRT_D_ERRORSCORE = c.Decimal(precision: 18, scale: 2),
                        INHIB_Q_SRT_B_ERRORSCORE = c.Decimal(precision: 18, scale: 2),
                        ACCURACY_SCORE = c.Decimal(precision: 18, scale: 2),
                        SPEED_SCORE = c.Decimal(precision: 18, scale: 2),
                        CONSISTENCY_SCORE = c.Decimal(precision: 18, scale: 2),
                        INHIB_SCORE = c.Decimal(precision: 18, scale: 2),
                        TOTAL_SCORE = c.Decimal(precision: 18, scale: 2),
                        PERSEV_SCORE = c.Double(),
                        RESP_STD_DEV = c.Double(),
                        BIZARRE_TIME = c.Double(),
                        RAW_SCORE = c.DateTime(nullable: false),
                        Language_Id = c.Int(),
                        Patient_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Languages", t => t.Language_Id)
                .ForeignKey("dbo.Patients", t => t.Patient_Id)
                .Index(t => t.Language_Id)
                .Index(t => t.Patient_Id);
            
            CreateTable(
                "dbo.WmtFRIntrusions",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        OldCategory = c.String(maxLength: 4000),
                        Code = c.Int(nullable: false),
                        WmtResult_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.WmtResults", t => t.WmtResult_Id)
                .Index(t => t.WmtResult_Id);
            
            CreateTable(
                "dbo.WmtLDFRIntrusions",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        OldCategory = c.String(maxLength: 4000),
                        Code = c.Int(nullable: false),
                        WmtResult_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.WmtResults", t => t.WmtResult_Id)
                .Index(t => t.WmtResult_Id);
            
            CreateTable(
                "dbo.OralSubtestScores",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Score = c.Decimal(precision: 18, scale: 2),
                        Subtest_Id = c.Int(),
                        WmtResult_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.WmtSubtests", t => t.Subtest_Id)
                .ForeignKey("dbo.WmtResults", t => t.WmtResult_Id)
                .Index(t => t.Subtest_Id)
                .Index(t => t.WmtResult_Id);
            
            CreateTable(
                "dbo.WmtSubtests",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        CrOral = c.Int(nullable: false),
                        Canceled = c.Boolean(),
                        WmtResult_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.WmtResults", t => t.WmtResult_Id)
                .Index(t => t.WmtResult_Id);
            
            CreateTable(
                "dbo.WmtResponses",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        RawTime = c.Long(),
                        Top_Time = c.Long(),
                        Left_Time = c.Long(),
                        Right_Time = c.Long(),
                        Bottom_Time = c.Long(),
                        ResponseLocation = c.String(maxLength: 4000),
                        Time = c.Int(),
                        Resp_Win_Date_Time = c.Int(),
                        SQT = c.Int(),
                        S10T = c.Int(),
                        DRPrompt_Id = c.Int(),
                        DRTarget_Id = c.Int(),
                        IRPrompt_Id = c.Int(),
                        IRTarget_Id = c.Int(),
                        MC_Id = c.Int(),
                        WmtQ_Id = c.Int(),
                        WmtResult_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.WmtQItems", t => t.DRPrompt_Id)
                .ForeignKey("dbo.WmtQItems", t => t.DRTarget_Id)
                .ForeignKey("dbo.WmtQItems", t => t.IRPrompt_Id)
                .ForeignKey("dbo.WmtQItems", t => t.IRTarget_Id)
                .ForeignKey("dbo.WmtQItems", t => t.MC_Id)
                .ForeignKey("dbo.WmtQs", t => t.WmtQ_Id)
                .ForeignKey("dbo.WmtResults", t => t.WmtResult_Id)
                .Index(t => t.DRPrompt_Id)
                .Index(t => t.DRTarget_Id)
                .Index(t => t.IRPrompt_Id)
                .Index(t => t.IRTarget_Id)
                .Index(t => t.MC_Id)
                .Index(t => t.WmtQ_Id)
                .Index(t => t.WmtResult_Id);
            
            CreateTable(
                "dbo.WmtQItems",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Image = c.String(maxLength: 4000),
                        Phrase_Id = c.Int(nullable: false),
                        GraphType = c.Int(),
                        Action = c.String(maxLength: 4000),
                        WmtQ_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.WmtQs", t => t.WmtQ_Id)
                .Index(t => t.WmtQ_Id);
            
            CreateTable(
                "dbo.WmtQs",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        PromptId = c.Int(nullable: false),
                        FoilId = c.Int(nullable: false),
                        TargetId = c.Int(nullable: false),
                        TFoilId = c.Int(nullable: false),
                        IsRule = c.Boolean(nullable: false),
                        IsDimCard = c.Boolean(nullable: false),
                        MCTimeOut = c.Int(nullable: false),
                        Bizarre_Id = c.Int(),
                        DFoil_Id = c.Int(),
                        DTFoil_Id = c.Int(),
                        Extra1_Id = c.Int(),
                        Extra2_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.WmtQItems", t => t.Bizarre_Id)
                .ForeignKey("dbo.WmtQItems", t => t.DFoil_Id)
                .ForeignKey("dbo.WmtQItems", t => t.DTFoil_Id)
                .ForeignKey("dbo.WmtQItems", t => t.Extra1_Id)
                .ForeignKey("dbo.WmtQItems", t => t.Extra2_Id)
                .ForeignKey("dbo.WmtQItems", t => t.FoilId)
                .ForeignKey("dbo.WmtQItems", t => t.PromptId)
                .ForeignKey("dbo.WmtQItems", t => t.TargetId)
                .ForeignKey("dbo.WmtQItems", t => t.TFoilId)
                .Index(t => t.PromptId)
                .Index(t => t.FoilId)
                .Index(t => t.TargetId)
                .Index(t => t.TFoilId)
                .Index(t => t.Bizarre_Id)
                .Index(t => t.DFoil_Id)
                .Index(t => t.DTFoil_Id)
                .Index(t => t.Extra1_Id)
                .Index(t => t.Extra2_Id);
            
            CreateTable(
                "dbo.Users",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Username = c.String(maxLength: 4000),
                        PasswordHash = c.String(maxLength: 4000),
                        PasswordSalt = c.String(maxLength: 4000),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.Roles",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        fileRead = c.Int(nullable: false),
                        User_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Users", t => t.User_Id)
                .Index(t => t.User_Id);
        }
    }
}
