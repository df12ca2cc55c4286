namespace VALRELIO.Contracts.Migrations
{
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

[GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
public sealed partial class _14Release : IMigrationMetadata
{
private readonly ResourceManager Resources = new ResourceManager(typeof(_14Release));

string IMigrationMetadata.Id
{
get { return "201906202148386_1.4-Release"; }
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
