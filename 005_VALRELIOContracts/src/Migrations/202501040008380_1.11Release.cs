namespace VALRELIO.Contracts.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class _11Release : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_11Release));
        
        string IMigrationMetadata.Id
        {
            get { return "202501040008380_1.11Release"; }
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
            CreateTable(
                "dbo.AssignedResourceEntity",
                c => new
                    {
                        EntryID = c.Int(nullable: false, identity: true),
                        UserName = c.String(maxLength: 4000),
                        IsCheckedOut = c.Boolean(nullable: false),
                        EcoManagerID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.EntryID);
            
            CreateTable(
                "dbo.AssignedResourcesEntity",
                c => new
                    {
                        EntryID = c.Int(nullable: false, identity: true),
                        UserName = c.String(maxLength: 4000),
                        IsCheckedOut = c.Boolean(nullable: false),
                        EcoManagerID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.EntryID);
            
            CreateTable(
                "dbo.AssignedWorkEntity",
                c => new
                    {
                        EntryID = c.Int(nullable: false, identity: true),
                        UserName = c.String(maxLength: 4000),
                        IsCheckedOut = c.Boolean(nullable: false),
                        IsPolling = c.Boolean(nullable: false),
                        IsLockdown = c.Boolean(nullable: false),
                        EcoManagerID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.EntryID);
            
            CreateTable(
                "dbo.CategoryDao",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Title = c.String(maxLength: 4000),
                        IsActive = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.CostSubTotalEntity",
                c => new
                    {
                        RowID = c.Int(nullable: false, identity: true),
                        ReviewID = c.Int(nullable: false),
                        UnitsRecordedInPast = c.Decimal(nullable: false, precision: 18, scale: 2),
                        UnitsWorksOut = c.Decimal(nullable: false, precision: 18, scale: 2),
                        HistoricalUnitTotal = c.Decimal(nullable: false, precision: 18, scale: 2),
                        UnitsForFinished = c.Decimal(nullable: false, precision: 18, scale: 2),
                        UnitsForReduction = c.Decimal(nullable: false, precision: 18, scale: 2),
                        UnitTotalChange = c.Decimal(nullable: false, precision: 18, scale: 2),
                        CurrentTotalUnits = c.Decimal(nullable: false, precision: 18, scale: 2),
                        AveragePrice = c.Decimal(nullable: false, precision: 18, scale: 2),
                        FinalTotal = c.Decimal(nullable: false, precision: 18, scale: 2),
                        MonthlyIncreaseByPercentage = c.Double(nullable: false),
                        MonthlyIncreaseByAmount = c.Double(nullable: false),
                        ModifiedOn = c.DateTime(nullable: false),
                        ModifiedBy = c.Int(nullable: false),
                        CreatedOn = c.Int(nullable: false),
                        CreatedBy = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.RowID);
            
            CreateTable(
                "dbo.EcoApprovalsCc",
                c => new
                    {
                        EntryID = c.Int(nullable: false, identity: true),
                        UserName = c.String(maxLength: 4000),
                        IsChecked = c.Boolean(nullable: false),
                        EcoManagerID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.EntryID);
            
            CreateTable(
                "dbo.EcoCategory",
                c => new
                    {
                        EntryID = c.Int(nullable: false, identity: true),
                        Title = c.String(maxLength: 4000),
                        IsActive = c.Boolean(nullable: false),
                        EcoManagerID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.EntryID);
            
            CreateTable(
                "dbo.EcoCustomers",
                c => new
                    {
                        EntryID = c.Int(nullable: false, identity: true),
                        UserName = c.String(maxLength: 4000),
                        IsChecked = c.Boolean(nullable: false),
                        EcoManagerID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.EntryID);
            
            CreateTable(
                "dbo.EcoLegacyDrawings",
                c => new
                    {
                        EntryID = c.Int(nullable: false, identity: true),
                        ItemNumber = c.String(maxLength: 4000),
                        Customer = c.String(maxLength: 4000),
                        ItemName = c.String(maxLength: 4000),
                        ItemQty = c.Decimal(precision: 18, scale: 2),
                        QtyPerYear = c.Double(),
                        EcoManagerID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.EntryID);
            
            CreateTable(
                "dbo.EcoProgramManagers",
                c => new
                    {
                        EntryID = c.Int(nullable: false, identity: true),
                        UserName = c.String(maxLength: 4000),
                        IsChecked = c.Boolean(nullable: false),
                        EcoManagerID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.EntryID);
            
            CreateTable(
                "dbo.EcoReviewTypes",
                c => new
                    {
                        EntryID = c.Int(nullable: false, identity: true),
                        TypeName = c.String(maxLength: 4000),
                        IsChecked = c.Boolean(nullable: false),
                        EcoManagerID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.EntryID);
            
            CreateTable(
                "dbo.EcoSequenceEntity",
                c => new
                    {
                        EcoManagerID = c.Int(nullable: false, identity: true),
                        EcoNumber = c.Int(nullable: false),
                        TypeID = c.Int(),
                        Year = c.Int(),
                        YearID = c.Int(),
                    })
                .PrimaryKey(t => t.EcoManagerID);
            
            CreateTable(
                "dbo.EcoTypeEntity",
                c => new
                    {
                        EcoTypeID = c.Int(nullable: false, identity: true),
                        EcoCode = c.String(maxLength: 4000),
                    })
                .PrimaryKey(t => t.EcoTypeID);
            
            CreateTable(
                "dbo.EcoYearEntity",
                c => new
                    {
                        EcoYearID = c.Int(nullable: false, identity: true),
                        Year = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.EcoYearID);
            
            CreateTable(
                "dbo.ManagersReferred",
                c => new
                    {
                        EntryID = c.Int(nullable: false, identity: true),
                        UserName = c.String(maxLength: 4000),
                        IsChecked = c.Boolean(nullable: false),
                        EcoManagerID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.EntryID);
            
            CreateTable(
                "dbo.ManufacturingEnggs",
                c => new
                    {
                        EntryID = c.Int(nullable: false, identity: true),
                        UserName = c.String(maxLength: 4000),
                        IsChecked = c.Boolean(nullable: false),
                        EcoManagerID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.EntryID);
            
            CreateTable(
                "dbo.PartManufacturerInformation",
                c => new
                    {
                        PartManfacturerID = c.Int(nullable: false, identity: true),
                        ManfacturerName = c.String(maxLength: 4000),
                        ManfacturerNumber = c.String(maxLength: 4000),
                        PartID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PartManfacturerID);
            
            CreateTable(
                "dbo.PartStock",
                c => new
                    {
                        StockId = c.Int(nullable: false, identity: true),
                        PartId = c.Int(nullable: false),
                        OnHandQty = c.Decimal(nullable: false, precision: 18, scale: 2),
                        SafetyStock = c.Decimal(precision: 18, scale: 2),
                        OnOrderQty = c.Decimal(precision: 18, scale: 2),
                    })
                .PrimaryKey(t => t.StockId);
            
            CreateTable(
                "dbo.ProjectEngineers",
                c => new
                    {
                        EntryID = c.Int(nullable: false, identity: true),
                        UserName = c.String(maxLength: 4000),
                        IsChecked = c.Boolean(nullable: false),
                        EcoManagerID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.EntryID);
            
            CreateTable(
                "dbo.PurchasingDocuments",
                c => new
                    {
                        DocumentID = c.Int(nullable: false, identity: true),
                        Title = c.String(maxLength: 4000),
                        FileUri = c.String(maxLength: 4000),
                        PurchasingOrderID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.DocumentID);
            
            CreateTable(
                "dbo.PurchasingOrders",
                c => new
                    {
                        OrderID = c.Int(nullable: false, identity: true),
                        OrderNumber = c.String(maxLength: 4000),
                        OrderDate = c.DateTime(),
                        VendorName = c.String(maxLength: 4000),
                        VenodrNumber = c.String(maxLength: 4000),
                        CreatedBy = c.Int(nullable: false),
                        CreatedOn = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.OrderID);
            
            CreateTable(
                "dbo.ReviewCostEntity",
                c => new
                    {
                        RowID = c.Int(nullable: false, identity: true),
                        ReviewID = c.Int(nullable: false),
                        ModifiedOn = c.DateTime(nullable: false),
                        ModifiedBy = c.Int(nullable: false),
                        CreatedOn = c.Int(nullable: false),
                        CreatedBy = c.Int(nullable: false),
                        SortOrder = c.Int(nullable: false),
                        CustomerName = c.String(maxLength: 4000),
                        CustomerProgram = c.String(maxLength: 4000),
                        AssemblyNumber = c.String(maxLength: 4000),
                        AssemblyName = c.String(maxLength: 4000),
                        AssemblyCost = c.Int(nullable: false),
                        AssemblyUnitValue = c.Decimal(nullable: false, precision: 18, scale: 2),
                        AnalysedDate = c.DateTime(nullable: false),
                        ForecastedQuarter = c.Int(nullable: false),
                        ProposedQuarter1 = c.Int(nullable: false),
                        ProposedQuarter2 = c.Int(nullable: false),
                        ProposedQuarter3 = c.Int(nullable: false),
                        ProposedQuarter4 = c.Int(nullable: false),
                        PricingType = c.Int(nullable: false),
                        EndOfLife = c.Double(nullable: false),
                        LatestTotal = c.Decimal(nullable: false, precision: 18, scale: 2),
                        CustomerCreditApproval = c.String(maxLength: 4000),
                        ReviewDetailsID = c.Int(nullable: false),
                        EcoNumber = c.Int(),
                        RevisionLetter = c.String(maxLength: 4000),
                    })
                .PrimaryKey(t => t.RowID);
            
            CreateTable(
                "dbo.ReviewMasterAwsEntity",
                c => new
                    {
                        RowID = c.Int(nullable: false, identity: true),
                        ReviewID = c.Int(nullable: false),
                        ModifiedOn = c.DateTime(nullable: false),
                        ModifiedBy = c.Int(nullable: false),
                        CreatedOn = c.Int(nullable: false),
                        CreatedBy = c.Int(nullable: false),
                        AwsType = c.String(maxLength: 4000),
                        SortOrder = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.RowID);
            
            CreateTable(
                "dbo.ReviewPartMasterEntity",
                c => new
                    {
                        RowID = c.Int(nullable: false, identity: true),
                        ReviewID = c.Int(nullable: false),
                        ModifiedOn = c.DateTime(nullable: false),
                        ModifiedBy = c.Int(nullable: false),
                        CreatedOn = c.Int(nullable: false),
                        CreatedBy = c.Int(nullable: false),
                        SortOrder = c.Int(nullable: false),
                        CustomerName = c.String(maxLength: 4000),
                        CustomerProgram = c.String(maxLength: 4000),
                        ReviewProductAssembly = c.Boolean(nullable: false),
                        RepeatOrderAsADescrepency = c.Boolean(nullable: false),
                        RduceSemiPolishedStock = c.Boolean(nullable: false),
                        ProductAssembly = c.Int(nullable: false),
                        ItemMaterialCost = c.Decimal(nullable: false, precision: 18, scale: 2),
                        AssemblyItems = c.Int(nullable: false),
                        AssemblyCost = c.Decimal(nullable: false, precision: 18, scale: 2),
                        EcoNumber = c.Int(),
                        RevisionLetter = c.String(maxLength: 4000),
                    })
                .PrimaryKey(t => t.RowID);
            
            CreateTable(
                "dbo.RowNumberForReviewCostEntity",
                c => new
                    {
                        EntryID = c.Int(nullable: false, identity: true),
                        RowID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.EntryID);
            
            CreateTable(
                "dbo.RowNumberToDeleteForReviewCostEntity",
                c => new
                    {
                        EntryID = c.Int(nullable: false, identity: true),
                        RowID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.EntryID);
            
            CreateTable(
                "dbo.RowNumberToDeleteForReviewMasterAwsEntity",
                c => new
                    {
                        EntryID = c.Int(nullable: false, identity: true),
                        RowID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.EntryID);
            
            CreateTable(
                "dbo.RowNumberToDeleteForReviewPartMasterEntity",
                c => new
                    {
                        EntryID = c.Int(nullable: false, identity: true),
                        RowID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.EntryID);
            
            CreateTable(
                "dbo.RowNumberToDeleteForUploadFileEntity",
                c => new
                    {
                        EntryID = c.Int(nullable: false, identity: true),
                        RowID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.EntryID);
            
            CreateTable(
                "dbo.ToolLifeEntity",
                c => new
                    {
                        ToolLifeID = c.Int(nullable: false, identity: true),
                        ReviewID = c.Int(nullable: false),
                        OldPartNumber = c.String(maxLength: 4000),
                        PartID = c.Int(nullable: false),
                        InsertCost = c.Double(),
                        CuttingEdge = c.Double(),
                        ProposedStructuralCost = c.Double(),
                        TotalStructuralCost = c.Double(),
                        SortOrder = c.Int(nullable: false),
                        ModifiedOn = c.DateTime(nullable: false),
                        ModifiedBy = c.Int(nullable: false),
                        CreatedOn = c.Int(nullable: false),
                        CreatedBy = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ToolLifeID);
            
            CreateTable(
                "dbo.ToolPriceEntity",
                c => new
                    {
                        ToolPriceID = c.Int(nullable: false, identity: true),
                        ReviewID = c.Int(nullable: false),
                        ToolingOrFixtureNumber = c.String(maxLength: 4000),
                        ToolingOrFixtureID = c.Int(nullable: false),
                        ItemPrice = c.Decimal(nullable: false, precision: 18, scale: 2),
                        SortOrder = c.Int(nullable: false),
                        ModifiedOn = c.DateTime(nullable: false),
                        ModifiedBy = c.Int(nullable: false),
                        CreatedOn = c.Int(nullable: false),
                        CreatedBy = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ToolPriceID);
            
            CreateTable(
                "dbo.UploadFileEntity",
                c => new
                    {
                        RowID = c.Int(nullable: false, identity: true),
                        ReviewID = c.Int(nullable: false),
                        ModifiedOn = c.DateTime(nullable: false),
                        ModifiedBy = c.Int(nullable: false),
                        CreatedOn = c.Int(nullable: false),
                        CreatedBy = c.Int(nullable: false),
                        FileName = c.String(maxLength: 4000),
                        EcoNumber = c.Int(),
                        RevisionLetter = c.String(maxLength: 4000),
                    })
                .PrimaryKey(t => t.RowID);
            
            CreateTable(
                "dbo.VisibleReviewCostEntries",
                c => new
                    {
                        EntryID = c.Int(nullable: false, identity: true),
                        RowID = c.Int(nullable: false),
                        IsVisible = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.EntryID);
            
            CreateTable(
                "dbo.VisibleReviewCostEntriesForReviewMasterAwsEntity",
                c => new
                    {
                        EntryID = c.Int(nullable: false, identity: true),
                        RowID = c.Int(nullable: false),
                        IsVisible = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.EntryID);
            
            CreateTable(
                "dbo.VisibleReviewCostEntriesForReviewPartMasterEntity",
                c => new
                    {
                        EntryID = c.Int(nullable: false, identity: true),
                        RowID = c.Int(nullable: false),
                        IsVisible = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.EntryID);
            
            CreateTable(
                "dbo.VisibleReviewCostEntriesForUploadFileEntity",
                c => new
                    {
                        EntryID = c.Int(nullable: false, identity: true),
                        RowID = c.Int(nullable: false),
                        IsVisible = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.EntryID);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.VisibleReviewCostEntriesForUploadFileEntity");
            DropTable("dbo.VisibleReviewCostEntriesForReviewPartMasterEntity");
            DropTable("dbo.VisibleReviewCostEntriesForReviewMasterAwsEntity");
            DropTable("dbo.VisibleReviewCostEntries");
            DropTable("dbo.UploadFileEntity");
            DropTable("dbo.ToolPriceEntity");
            DropTable("dbo.ToolLifeEntity");
            DropTable("dbo.RowNumberToDeleteForUploadFileEntity");
            DropTable("dbo.RowNumberToDeleteForReviewPartMasterEntity");
            DropTable("dbo.RowNumberToDeleteForReviewMasterAwsEntity");
            DropTable("dbo.RowNumberToDeleteForReviewCostEntity");
            DropTable("dbo.RowNumberForReviewCostEntity");
            DropTable("dbo.ReviewPartMasterEntity");
            DropTable("dbo.ReviewMasterAwsEntity");
            DropTable("dbo.ReviewCostEntity");
            DropTable("dbo.PurchasingOrders");
            DropTable("dbo.PurchasingDocuments");
            DropTable("dbo.ProjectEngineers");
            DropTable("dbo.PartStock");
            DropTable("dbo.PartManufacturerInformation");
            DropTable("dbo.ManufacturingEnggs");
            DropTable("dbo.ManagersReferred");
            DropTable("dbo.EcoYearEntity");
            DropTable("dbo.EcoTypeEntity");
            DropTable("dbo.EcoSequenceEntity");
            DropTable("dbo.EcoReviewTypes");
            DropTable("dbo.EcoProgramManagers");
            DropTable("dbo.EcoLegacyDrawings");
            DropTable("dbo.EcoCustomers");
            DropTable("dbo.EcoCategory");
            DropTable("dbo.EcoApprovalsCc");
            DropTable("dbo.CostSubTotalEntity");
            DropTable("dbo.CategoryDao");
            DropTable("dbo.AssignedWorkEntity");
            DropTable("dbo.AssignedResourcesEntity");
            DropTable("dbo.AssignedResourceEntity");
        }
    }
}
