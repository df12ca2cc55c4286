/*
 * Recreates the design-time database when the Entity Framework model changes, switching an
 * existing database to single-user mode around the drop-and-create so other connections cannot
 * block it, then back to multi-user.
 */
using System;
using System.Data.Entity;
using VALRELIO.Contracts.Helpers;

namespace VALRELIO.Contracts.Design
{
    class DesignValrelioInitializer : DropCreateDatabaseIfModelChanges<ValrelioContext>
    {
        public override void InitializeDatabase(ValrelioContext context)
        {
            // The if guards only the next try statement, so the MULTI_USER step below runs whether
            // or not the database existed.
            if (context.Database.Exists())
            try
            {
                // ROLLBACK IMMEDIATE disconnects other sessions; closing brackets are doubled so
                // the name stays valid inside the bracketed identifier.
                context.Database.ExecuteSqlCommand(TransactionalBehavior.DoNotEnsureTransaction, "ALTER DATABASE [" + context.Database.Connection.Database.Replace("]", "]]") + "] SET SINGLE_USER WITH ROLLBACK IMMEDIATE");
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            base.InitializeDatabase(context);

            try
            {
                context.Database.ExecuteSqlCommand(TransactionalBehavior.DoNotEnsureTransaction, "ALTER DATABASE [" + context.Database.Connection.Database.Replace("]", "]]") + "] SET MULTI_USER WITH ROLLBACK IMMEDIATE");
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        protected override void Seed(ValrelioContext context)
        {
            base.Seed(context);
        }
    }
}
