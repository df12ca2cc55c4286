/*
 * Entity Framework migration settings for ValrelioContext, with automatic migrations turned off.
 */
using System.Data.Entity;
using System.Data.Entity.Migrations;
using VALRELIO.Contracts.Helpers;

namespace VALRELIO.Contracts.Migrations
{
    public class Configuration : DbMigrationsConfiguration<ValrelioContext>
    {
        public Configuration()
        {
            // Model changes then require an explicitly scaffolded migration before updating the
            // database.
            AutomaticMigrationsEnabled = false;
        }
    }
}
