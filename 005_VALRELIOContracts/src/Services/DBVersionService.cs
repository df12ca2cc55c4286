/*
 * Returns the newest database version row through its own ValrelioContext, or null when the set is
 * null or empty or when the query throws (the error is logged).
 */
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Model;
using log4net;
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace VALRELIO.Contracts.Services
{
    public class DBVersionService : IDBVersionService
    {
        private readonly ValrelioContext context;
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public DBVersion GetDBVersion()
        {
            try
            {
                if (context.DBVersions != null)
                {
                    return context.DBVersions.OrderByDescending(dbV => dbV.ValrelioMajor).ThenByDescending(dbV => dbV.ValrelioMinor)
                        .ThenByDescending(v => v.ValrelioBuild).ThenByDescending(v => v.ValrelioRevision).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
            }
            return null;
        }

        public DBVersionService()
        {
            context = new ValrelioContext();
        }
    }
}
