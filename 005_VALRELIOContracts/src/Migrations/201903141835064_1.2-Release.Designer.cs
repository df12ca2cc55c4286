namespace VALRELIO.Contracts.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class _12Release : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_12Release));
        
        string IMigrationMetadata.Id
        {
            get { return "201903141835064_1.2-Release"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
