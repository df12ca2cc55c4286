/*
 * Reads published-article comparison data from the AI_Groups.sdf SQL Server Compact file in the
 * common AI folder. Each query method opens its own connection through OpenConnection, runs one
 * command, turns the rows into Article or CompGroup objects and closes the connection in a finally
 * block, so no connection outlives a call. Database errors are logged and shown to the user, and
 * the method then returns what it collected so far, possibly an empty list. GetChildNodeGroups
 * relies on the concrete subclass for the SQL fragment in _sqlExcludeGroupsMissingSubtests and,
 * through a type check on this, for which CompGroup subclass it builds.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Reflection;

namespace AI
{
    /// <summary>
    /// Base class for retrieving article comparison group data from SQL Server Compact.
    /// </summary>
    abstract class AIArticleGroupsDB
    {
        #region Fields (6) 

        /// <summary>
        /// Both strings are built from the same folder constant, so they name one file;
        /// _databasePath is the bare file path without connection options.
        /// </summary>
        public string _connectionString = string.Format(@"Data Source = {0}\AI_Groups.sdf; Password = <db-password>;", VALRELIO.Contracts.Resources.StringConstants.AICommonPath);
        public string _databasePath = string.Format(@"{0}\AI_Groups.sdf", VALRELIO.Contracts.Resources.StringConstants.AICommonPath);
        private AISharedDB.AdultsOrChildren _filterAdultsChildren;
        private AISharedDB.CompGroupFilter _filterCompGroups;
        /// <summary>
        /// SQL condition a subclass assigns; GetChildNodeGroups appends it after AND when
        /// excludeMissingSubtests is true, so it must be a complete boolean expression over columns
        /// of the joined tables.
        /// </summary>
        protected string _sqlExcludeGroupsMissingSubtests;
        /// <summary>
        /// One logger per declaring type, shared by every instance.
        /// </summary>
        private static readonly log4net.ILog log =
            log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion Fields 

        #region Properties (3) 

        /// <summary>
        /// Held for callers; GetChildNodeGroups takes its adult/child filter as a parameter instead
        /// of reading this property.
        /// </summary>
        public AISharedDB.AdultsOrChildren FilterAdultsChildren
        {
            get { return _filterAdultsChildren; }
            set { _filterAdultsChildren = value; }
        }

        public AISharedDB.CompGroupFilter FilterCompGroups
        {
            get { return _filterCompGroups; }
            set { _filterCompGroups = value; }
        }

        /// <summary>
        /// No setter, so only subclasses can change the fragment, through the protected field.
        /// </summary>
        public string SqlExcludeGroupsMissingSubtests
        {
            get { return _sqlExcludeGroupsMissingSubtests; }
        }

        #endregion Properties 

        #region Methods (4) 

        // Public Methods (3) 

        public SqlCeConnection OpenConnection()
        {
            // Returns a new connection on every call; the caller owns it and must close it, as
            // each query method here does in its finally block.
            log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            var sqlConnection = new SqlCeConnection(_connectionString);
            // A freshly built connection is in the Closed state, so the open attempt always runs.
            if (sqlConnection.State == System.Data.ConnectionState.Closed)
            {
                try
                {
                    sqlConnection.Open();
                }
                catch (SqlCeInvalidDatabaseFormatException)
                {
                    // The file has an older SQL Server Compact format, so Upgrade rewrites it in
                    // place and the open is retried once. An exception from Upgrade or the second
                    // Open is not handled by the catch below, because sibling catch clauses do not
                    // catch each other's exceptions, and reaches the caller.
                    var engine = new SqlCeEngine(_connectionString);
                    engine.Upgrade(_connectionString);
                    sqlConnection.Open();
                }
                catch (Exception ex)
                {
                    // Any other failure is logged and shown, and the connection is returned
                    // unopened; a caller's command then throws inside its own try and is reported
                    // there as well.
                    log.Error("Error connecting to AI_Groups database.", ex);
                    ErrorMsg.ShowError("Error connecting to AI_Groups database.\n\n" + ex.Message, "Error connecting to AI_Groups Database");
                }
            }
            log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + sqlConnection.ConnectionString);
            return sqlConnection;
        }

        /// <summary>
        /// Lists every article flagged for one test. whichTest names a column of Articles and is
        /// bracket-quoted, and only rows where that column holds exactly 'Y' are kept. For example,
        /// whichTest "X" gives SELECT * FROM Articles WHERE [X] = 'Y'.
        /// </summary>
        public List<Article> GetArticles(string whichTest)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + whichTest);
            var conn = OpenConnection();
            var articles = new List<Article>();
            string tblName = "Articles";

            SqlCeCommand myCommand = new SqlCeCommand("SELECT * FROM " + tblName
                                                + " WHERE " + QuoteIdentifier(whichTest) + " = 'Y'", conn);

            try
            {
                SqlCeDataReader myDataReader = myCommand.ExecuteReader();
                while (myDataReader.Read())
                {
                    // Id goes through AISharedDB.ParseInt; the text columns use ToString, so a
                    // NULL Authors, Title or Publication becomes an empty string.
                    var article = new Article(AISharedDB.ParseInt(myDataReader["Id"]), myDataReader["Authors"].ToString(),
                                              myDataReader["Title"].ToString(), myDataReader["Publication"].ToString());
                    articles.Add(article);
                }
            }
            catch (Exception ex)
            {
                log.Error("Error retrieving Article info from " + tblName, ex);
                ErrorMsg.ShowError(ex, "Error retrieving Article info from " + tblName, "Error");
            }
            finally
            {
                // Runs on success and failure alike, so each call closes the one connection it
                // opened.
                conn.Close();
            }
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + articles.Count.ToString());
            return articles;
        }

        /// <summary>
        /// Returns the comparison groups attached to one article, ordered by NodeOrder. The groups
        /// table is tblName plus _Articles, bracket-quoted, so "T" gives [T_Articles]. It is joined
        /// to Articles on ParentId and limited to the article's Id. adultsOrChildren adds an
        /// IsAdult condition and excludeMissingSubtests appends the subclass fragment, so the six
        /// SQL texts differ only in those two clauses.
        /// </summary>
        public List<CompGroup> GetChildNodeGroups(string tblName, Article article,
                                                    AISharedDB.AdultsOrChildren adultsOrChildren,
                                                    bool excludeMissingSubtests)
        {
            log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + tblName);
            var conn = OpenConnection();
            var compGroups = new List<CompGroup>();

            string tblNameArticles = "Articles";
            string tblGroups = QuoteIdentifier(tblName + "_Articles");

            // Only the article's Id takes part in the query.
            SqlCeParameter paramParentId = new SqlCeParameter("@ParentId", article.Id);

            // Created on every call but added to the command only in the Adults and Children
            // cases, because the Both query has no @IsAdult placeholder.
            var paramIsAdult = new SqlCeParameter();
            paramIsAdult.ParameterName = "@IsAdult";

            SqlCeCommand myCommand = new SqlCeCommand();
            myCommand.Connection = conn;

            switch (adultsOrChildren)
            {
                // Both has no IsAdult condition, so adult and child groups come back together.
                case AISharedDB.AdultsOrChildren.Both:
                    if (excludeMissingSubtests)
                    {
                        myCommand.CommandText = "SELECT * FROM " + tblNameArticles + ", " + tblGroups
                                                + " WHERE " + tblNameArticles + ".Id = " + tblGroups + ".ParentId"
                                                + " AND " + tblNameArticles + ".Id = " + "@ParentId"
                                                + " AND " + _sqlExcludeGroupsMissingSubtests
                                                + " ORDER BY NodeOrder";
                    }
                    else
                    {
                        myCommand.CommandText = "SELECT * FROM " + tblNameArticles + ", " + tblGroups
                                                + " WHERE " + tblNameArticles + ".Id = " + tblGroups + ".ParentId"
                                                + " AND " + tblNameArticles + ".Id = " + "@ParentId"
                                                + " ORDER BY NodeOrder";
                    }
                    break;
                case AISharedDB.AdultsOrChildren.Adults:
                    if (excludeMissingSubtests)
                    {
                        myCommand.CommandText = "SELECT * FROM " + tblNameArticles + ", " + tblGroups
                                                + " WHERE " + tblNameArticles + ".Id = " + tblGroups + ".ParentId"
                                                + " AND " + tblNameArticles + ".Id = " + "@ParentId"
                                                + " AND " + tblGroups + ".IsAdult = " + "@IsAdult"
                                                + " AND " + _sqlExcludeGroupsMissingSubtests
                                                + " ORDER BY NodeOrder";
                    }
                    else
                    {
                        myCommand.CommandText = "SELECT * FROM " + tblNameArticles + ", " + tblGroups
                                                + " WHERE " + tblNameArticles + ".Id = " + tblGroups + ".ParentId"
                                                + " AND " + tblNameArticles + ".Id = " + "@ParentId"
                                                + " AND " + tblGroups + ".IsAdult = " + "@IsAdult"
                                                + " ORDER BY NodeOrder";
                    }
                    // Adults keeps rows whose IsAdult is 'Y' and Children keeps rows with 'N'. Any
                    // other value, NULL included, matches neither filter and appears only under
                    // Both.
                    paramIsAdult.Value = "Y";
                    myCommand.Parameters.Add(paramIsAdult);
                    break;
                case AISharedDB.AdultsOrChildren.Children:
                    if (excludeMissingSubtests)
                    {
                        myCommand.CommandText = "SELECT * FROM " + tblNameArticles + ", " + tblGroups
                                                + " WHERE " + tblNameArticles + ".Id = " + tblGroups + ".ParentId"
                                                + " AND " + tblNameArticles + ".Id = " + "@ParentId"
                                                + " AND " + tblGroups + ".IsAdult = " + "@IsAdult"
                                                + " AND " + _sqlExcludeGroupsMissingSubtests
                                                + " ORDER BY NodeOrder";
                    }
                    else
                    {
                        myCommand.CommandText = "SELECT * FROM " + tblNameArticles + ", " + tblGroups
                                                + " WHERE " + tblNameArticles + ".Id = " + tblGroups + ".ParentId"
                                                + " AND " + tblNameArticles + ".Id = " + "@ParentId"
                                                + " AND " + tblGroups + ".IsAdult = " + "@IsAdult"
                                                + " ORDER BY NodeOrder";
                    }
                    paramIsAdult.Value = "N";
                    myCommand.Parameters.Add(paramIsAdult);
                    break;
            }
            
            // Added after the switch so that every branch binds @ParentId.
            myCommand.Parameters.Add(paramParentId);


            try
            {
                SqlCeDataReader myDataReader = myCommand.ExecuteReader();
                while (myDataReader.Read())
                {
                    var id = AISharedDB.ParseInt(myDataReader["Id"]);
                    var authors = myDataReader["Authors"].ToString();
                    var nodeText = myDataReader["NodeText"].ToString();

                    // Means and standard deviations are read from the current row by the
                    // AISharedDB helpers, which also receive tblName.
                    var means = AISharedDB.GetMeans(tblName, myDataReader);
                    var stdDevs = AISharedDB.GetStdDevs(tblName, myDataReader);

                    // Only an exact 'Y' counts as adult; 'N', lower case or NULL all give false.
                    var isAdult = (myDataReader["IsAdult"].ToString().Equals("Y") ? true : false);

                    CompGroup group = null;
                    // The runtime subclass of this accessor decides which CompGroup type is built
                    // for each row. Every group gets false as its isStd argument and
                    // ArticlesCompGroups as its source.
                    if (this is AIArticleGroupsDB_Wmt)
                    {
                        group = new CompGroupWmt(id, authors, nodeText, means, stdDevs, false, CompGroup.DB_Name.ArticlesCompGroups, isAdult);
                    }
                    else if (this is AIArticleGroupsDB_Msvt)
                    {
                        group = new CompGroupMsvt(id, authors, nodeText, means, stdDevs, false, CompGroup.DB_Name.ArticlesCompGroups, isAdult);
                    }
                    else if (this is AIArticleGroupsDB_NvMsvt)
                    {
                        group = new CompGroupNvMsvt(id, authors, nodeText, means, stdDevs, false, CompGroup.DB_Name.ArticlesCompGroups, isAdult);
                    }
                    else if (this is AIArticleGroupsDB_Mci )
                    {
                        group = new CompGroupMci(id, authors, nodeText, means, stdDevs, false, CompGroup.DB_Name.ArticlesCompGroups, isAdult);
                    }
                    compGroups.Add(group);
                }
            }
            catch (Exception ex)
            {
                log.Error("Error retrieving published article child groups from " + tblName, ex);
                ErrorMsg.ShowError(ex, "Error retrieving published article child groups from " + tblName, "Error");
            }
            finally
            {
                conn.Close();
                
            }
            log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + compGroups.Count.ToString());
            return compGroups;
        }

        // Private Methods (1) 

        private static string QuoteIdentifier(string identifier)
        {
            // Wraps a name in brackets so it can be used as an identifier, doubling any ] inside
            // so it cannot close the bracket early: "a]b" becomes "[a]]b]" and null becomes "[]".
            return "[" + (identifier ?? string.Empty).Replace("]", "]]") + "]";
        }

        #endregion Methods 
    }
}
