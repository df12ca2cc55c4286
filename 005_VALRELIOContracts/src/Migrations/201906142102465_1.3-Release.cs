/*
 * Migration with no schema operations; applying it only records its Id and model snapshot.
 */
namespace VALRELIO.Contracts.Migrations
{
using System.Data.Entity.Migrations;
    
public partial class _13Release : DbMigration
{
public override void Up()
{
}        
/// <summary>
/// Reverting likewise runs nothing.
/// </summary>
public override void Down()
{
}                
}
}
