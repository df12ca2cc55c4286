/*
 * Loads comparison groups and their category tree from the groups database, which has one group
 * table per test. The public group queries each pass a condition and a value to GetGroups.
 * GetGroups joins that condition with the optional age filter and the missing-subtest filter into
 * one WHERE clause, reads each row's means and standard deviations through AISharedDB, and builds
 * each group through CreateGroup. Category queries go through GetCategories in the same way. Every
 * query opens its own connection through OpenConnection and closes it in a finally block, and the
 * subclass decides the concrete group type and the SQL that drops groups missing subtests.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Reflection;

namespace AI
{
    /// <summary>
    /// Reads the standard and categorized comparison groups shipped in AI_Groups.sdf (made from
    /// AI_Groups.sql). Each test has a table "&lt;TEST&gt;_Groups" (e.g. WMT_Groups, NVMSVT_Groups);
    /// the table Categories holds the tree of categories of every test.
    /// </summary>
    abstract class AIGroupsDB
    {
        #region Fields (5) 

        /// <summary>
        /// The connection string and the path name the same file in the shared AI folder;
        /// OpenConnection uses only the connection string.
        /// </summary>
        public string _connectionString = string.Format(@"Data Source = {0}\AI_Groups.sdf; Password = <db-password>;", VALRELIO.Contracts.Resources.StringConstants.AICommonPath);
        public string _databasePath = string.Format(@"{0}\AI_Groups.sdf", VALRELIO.Contracts.Resources.StringConstants.AICommonPath);
        /// <summary>
        /// Backs FilterAdultsChildren; the query methods here take their age filter as a parameter
        /// instead of reading this field.
        /// </summary>
        private AISharedDB.AdultsOrChildren _filterAdultsChildren;
        /// <summary>
        /// Each subclass sets this fixed SQL condition in its constructor.
        /// </summary>
        protected string _sqlExcludeGroupsMissingSubtests;
        private static readonly log4net.ILog log =
            log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion Fields 

        public AISharedDB.AdultsOrChildren FilterAdultsChildren
        {
            get { return _filterAdultsChildren; }
            set { _filterAdultsChildren = value; }
        }

        #region Methods 

        public SqlCeConnection OpenConnection()
        {
            log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            var sqlConnection = new SqlCeConnection(_connectionString);
            try
            {
                sqlConnection.Open();
            }
            catch (SqlCeInvalidDatabaseFormatException)
            {
                // A file in an older SQL CE format is upgraded in place with the same connection
                // string, then opened again; an error in this second open is not caught here.
                var engine = new SqlCeEngine(_connectionString);
                engine.Upgrade(_connectionString);
                sqlConnection.Open();
            }
            catch (Exception ex)
            {
                // Any other failure is logged and shown, and the unopened connection is still
                // returned, so the caller's query then fails inside the caller's own try block.
                log.Error("Error connecting to AI_Groups database.", ex);
                ErrorMsg.ShowError("Error connecting to AI_Groups database.\n\n" + ex.Message, "Error connecting to AI_Groups Database");
            }
            return sqlConnection;
        }

        /// <summary>
        /// The groups every graph of this test starts with (IsStandard = 'Y').
        /// </summary>
        public List<CompGroup> GetStandardGroups(string whichTest)
        {
            // Standard groups ignore both the age filter and the missing-subtest filter.
            return GetGroups(whichTest, "IsStandard = 'Y'", null, AISharedDB.AdultsOrChildren.Both, false);
        }

        public List<CompGroup> GetAllGroups(string whichTest, AISharedDB.AdultsOrChildren adultsOrChildren, bool excludeMissingSubtests)
        {
            return GetGroups(whichTest, null, null, adultsOrChildren, excludeMissingSubtests);
        }

        public List<CompGroup> GetGroupsByCategoryNonRecursive(string whichTest, int categoryId, AISharedDB.AdultsOrChildren adultsOrChildren, bool excludeMissingSubtests)
        {
            // Only groups filed directly under categoryId match; groups of its subcategories are
            // not included.
            return GetGroups(whichTest, "CategoryId = @Value", categoryId, adultsOrChildren, excludeMissingSubtests);
        }

        /// <summary>
        /// Returns null when no group has this name.
        /// </summary>
        public CompGroup GetGroupByName(string whichTest, string groupName)
        {
            List<CompGroup> groups = GetGroups(whichTest, "NodeText = @Value", groupName, AISharedDB.AdultsOrChildren.Both, false);
            // Rows come ordered by NodeOrder, so when several groups share the name, the one with
            // the highest NodeOrder is returned.
            return groups.Count > 0 ? groups[groups.Count - 1] : null;
        }

        /// <summary>
        /// The root categories, each filled with its subcategories and groups.
        /// </summary>
        public List<CompGroupCategory> GetCategorizedGroups(string whichTest, AISharedDB.AdultsOrChildren adultsOrChildren, bool excludeMissingSubtests)
        {
            List<CompGroupCategory> categories = GetRootCategories(whichTest);
            foreach (CompGroupCategory category in categories)
            {
                // The roots are read and their connection closed first; then each root fills
                // itself using the same age and subtest filters.
                category.PopulateSubCategoriesAndGroups(adultsOrChildren, excludeMissingSubtests);
            }
            return categories;
        }

        public List<CompGroupCategory> GetRootCategories(string whichTest)
        {
            return GetCategories(whichTest, null);
        }

        public List<CompGroupCategory> GetSubCategories(string whichTest, int parentId)
        {
            return GetCategories(whichTest, parentId);
        }

        private List<CompGroupCategory> GetCategories(string whichTest, int? parentId)
        {
            log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + whichTest + ", " + parentId);
            var conn = OpenConnection();
            var categories = new List<CompGroupCategory>();
            // A null parentId selects the roots with IS NULL, because a parameter compared with =
            // never matches a NULL column in SQL.
            var command = new SqlCeCommand("SELECT * FROM Categories WHERE Test = @Test AND "
                                           + (parentId.HasValue ? "ParentId = @ParentId" : "ParentId IS NULL")
                                           + " ORDER BY NodeOrder", conn);
            // The Test column is matched against the normalized test name, so "nv-msvt" finds the
            // rows stored for NVMSVT.
            command.Parameters.Add("@Test", TableName(whichTest, ""));
            command.Parameters.Add("@ParentId", parentId);

            try
            {
                SqlCeDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // DBNull is checked first because ParseInt would turn a NULL ParentId into -1
                    // rather than null.
                    int? categoryParentId = null;
                    if (reader["ParentId"] != DBNull.Value)
                        categoryParentId = AISharedDB.ParseInt(reader["ParentId"]);
                    categories.Add(new CompGroupCategory(reader["Title"].ToString(), AISharedDB.ParseInt(reader["Id"]),
                                                         categoryParentId, AISharedDB.ParseInt(reader["NodeOrder"]), whichTest));
                }
            }
            catch (Exception ex)
            {
                log.Error("Error retrieving the categories of " + whichTest, ex);
                ErrorMsg.ShowError(ex, "Error retrieving the categories of " + whichTest, "Error");
            }
            finally
            {
                conn.Close();
            }
            return categories;
        }

        /// <summary>
        /// condition (with @Value standing for value) narrows the test's groups; the adults or
        /// children filter matches IsAdult 'Y' or 'N'.
        /// </summary>
        private List<CompGroup> GetGroups(string whichTest, string condition, object value,
                                          AISharedDB.AdultsOrChildren adultsOrChildren, bool excludeMissingSubtests)
        {
            log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + whichTest + ", " + condition);
            var conn = OpenConnection();
            var compGroups = new List<CompGroup>();

            // The always-true 1 = 1 keeps the WHERE clause valid when nothing else is added; for
            // example, GetAllGroups with Both and no exclusion gives WHERE 1 = 1 ORDER BY
            // NodeOrder.
            var conditions = new List<string> { "1 = 1" };
            if (condition != null)
                conditions.Add(condition);
            // Both adds no condition, so groups with any IsAdult value, including NULL, are
            // returned.
            if (adultsOrChildren != AISharedDB.AdultsOrChildren.Both)
                conditions.Add("IsAdult = @IsAdult");
            // The subclass's fixed condition keeps only rows in which every standard deviation
            // column it names is non-null.
            if (excludeMissingSubtests)
                conditions.Add(_sqlExcludeGroupsMissingSubtests);

            // The table name is built into the text because a SQL parameter cannot name a table.
            // TableName accepts only the four known tests, so "wmt" gives WMT_Groups and an
            // unknown name throws ArgumentException.
            var command = new SqlCeCommand("SELECT * FROM " + TableName(whichTest, "_Groups") + " WHERE "
                                           + string.Join(" AND ", conditions) + " ORDER BY NodeOrder", conn);
            command.Parameters.Add("@Value", value);
            // Adults maps to 'Y' and Children to 'N'; with Both the value is still set, but the
            // query text does not use it.
            command.Parameters.Add("@IsAdult", adultsOrChildren == AISharedDB.AdultsOrChildren.Adults ? "Y" : "N");

            try
            {
                SqlCeDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // A NULL or unreadable CategoryId becomes -1 through ParseInt. Means and
                    // deviations come back in the test's subtest order, with NaN for a NULL
                    // column. IsStandard and IsAdult are true only for exactly "Y".
                    compGroups.Add(CreateGroup(AISharedDB.ParseInt(reader["Id"]), AISharedDB.ParseInt(reader["CategoryId"]),
                                               reader["NodeText"].ToString(),
                                               AISharedDB.GetMeans(whichTest, reader), AISharedDB.GetStdDevs(whichTest, reader),
                                               reader["IsStandard"].ToString().Equals("Y"), reader["IsAdult"].ToString().Equals("Y")));
                }
            }
            catch (Exception ex)
            {
                log.Error("Error retrieving comparison groups of " + whichTest, ex);
                ErrorMsg.ShowError(ex, "Error retrieving comparison groups of " + whichTest, "Error");
            }
            finally
            {
                conn.Close();
            }
            log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + compGroups.Count.ToString());
            return compGroups;
        }

        /// <summary>
        /// The concrete group type follows the runtime type of this reader.
        /// </summary>
        private CompGroup CreateGroup(int id, int categoryId, string nodeText, double[] means, double[] stdDevs, bool isStd, bool isAdult)
        {
            // Any instance that is none of the three named subclasses yields an MCI group, and
            // every group is tagged as coming from the standard groups database.
            if (this is AIGroupsDB_Wmt)
                return new CompGroupWmt(id, categoryId, nodeText, means, stdDevs, isStd, CompGroup.DB_Name.StandardCompGroups, isAdult);
            if (this is AIGroupsDB_Msvt)
                return new CompGroupMsvt(id, categoryId, nodeText, means, stdDevs, isStd, CompGroup.DB_Name.StandardCompGroups, isAdult);
            if (this is AIGroupsDB_NvMsvt)
                return new CompGroupNvMsvt(id, categoryId, nodeText, means, stdDevs, isStd, CompGroup.DB_Name.StandardCompGroups, isAdult);
            return new CompGroupMci(id, categoryId, nodeText, means, stdDevs, isStd, CompGroup.DB_Name.StandardCompGroups, isAdult);
        }

        /// <summary>
        /// "NV-MSVT" and "NvMsvt" name the same tables as "NVMSVT".
        /// </summary>
        private static string TableName(string whichTest, string suffix)
        {
            // Hyphens are removed and letters upper-cased before the check, so "Nv-Msvt" becomes
            // "NVMSVT".
            string test = whichTest.Replace("-", "").ToUpper();
            if (Array.IndexOf(new[] { "WMT", "MSVT", "NVMSVT", "MCI" }, test) < 0)
                throw new ArgumentException("Unknown test: " + whichTest);
            return test + suffix;
        }

        #endregion Methods 
    }

    /// <summary>
    /// Its groups are built as CompGroupWmt, and its exclusion condition lists six deviation
    /// columns.
    /// </summary>
    class AIGroupsDB_Wmt : AIGroupsDB
    {
        public AIGroupsDB_Wmt()
        {
            _sqlExcludeGroupsMissingSubtests = "IR_Dev IS NOT NULL AND DR_Dev IS NOT NULL AND CNS_Dev IS NOT NULL AND MC_Dev IS NOT NULL AND PA_Dev IS NOT NULL AND FR_Dev IS NOT NULL";
        }
    }

    /// <summary>
    /// Its groups are built as CompGroupMsvt, and its exclusion condition lists five deviation
    /// columns.
    /// </summary>
    class AIGroupsDB_Msvt : AIGroupsDB
    {
        public AIGroupsDB_Msvt()
        {
            _sqlExcludeGroupsMissingSubtests = "IR_Dev IS NOT NULL AND DR_Dev IS NOT NULL AND CNS_Dev IS NOT NULL AND PA_Dev IS NOT NULL AND FR_Dev IS NOT NULL";
        }
    }

    /// <summary>
    /// Its groups are built as CompGroupNvMsvt, and its exclusion condition lists six deviation
    /// columns.
    /// </summary>
    class AIGroupsDB_NvMsvt : AIGroupsDB
    {
        public AIGroupsDB_NvMsvt()
        {
            _sqlExcludeGroupsMissingSubtests = "IR_Dev IS NOT NULL AND DR_Dev IS NOT NULL AND CNS_Dev IS NOT NULL AND DRA_Dev IS NOT NULL AND DRV_Dev IS NOT NULL AND PA_Dev IS NOT NULL";
        }
    }
}
