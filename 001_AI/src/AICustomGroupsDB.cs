/*
 * Stores user-defined comparison groups for four tests in a local SQL Server Compact file, one
 * table per test, with each row holding a group name, paired mean and deviation columns, and a Y/N
 * adult flag. CreateDatabase must run first: it builds the file and tables, or upgrades an
 * existing file and adds the IsAdult column to it. Insert, update, read and delete calls each open
 * a fresh connection through OpenConnection and close it in a finally block. Insert and update
 * first look the group up by name through GetGroupByName. The filter properties and the protected
 * exclusion clause are state kept for the reading methods and for code outside this file.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Reflection;
using System.Collections.Generic;
using VALRELIO.Contracts.Resources;
using log4net;
using System.IO;

namespace AI
{
    /// <summary>
    /// Every method reports its failures to the log and in an ErrorMsg dialog rather than throwing,
    /// so callers learn of a failure only from a false, null or shortened result.
    /// </summary>
    public class AICustomGroupsDB
    {
        /// <summary>
        /// Holds whatever the FilterAdultsChildren setter last received; the methods here do not
        /// read it, and GetGroups takes its own adults/children argument instead.
        /// </summary>
        private AISharedDB.AdultsOrChildren _filterAdultsChildren;
        private AISharedDB.CompGroupFilter _filterCompGroups;
        /// <summary>
        /// A raw SQL condition that GetGroups pastes after WHERE or AND, so it must be a complete
        /// boolean expression valid for whichever table is queried.
        /// </summary>
        protected string _sqlExcludeGroupsMissingSubtests;

        /// <summary>
        /// Named after the declaring type, so entries from every method here share one logger.
        /// </summary>
        private static readonly ILog log =
            LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The only table names GetGroups, GetGroupByName and DeleteCustomGroup accept, because
        /// those methods concatenate the name straight into their SQL.
        /// </summary>
        private static readonly string[] _knownTables = { "Wmt", "Msvt", "NvMsvt", "Mci" };

        /// <summary>
        /// Public and mutable, so a caller can point every later OpenConnection call at another
        /// file; the same string is used to create, upgrade and open the database.
        /// </summary>
        public string _connectionString = String.Format("Data Source = {0}\\AI_CustomGroups.sdf; Password = {1};", StringConstants.AICommonPath, "YOUR_DB_PASSWORD");
        /// <summary>
        /// Used only for the File.Exists test that decides whether CreateDatabase builds a new file
        /// or upgrades an existing one.
        /// </summary>
        public string _databasePath = string.Format("{0}\\AI_CustomGroups.sdf", StringConstants.AICommonPath);

        /// <summary>
        /// This property defines the filter to use when loading and displaying comparison groups in the UI.
        /// </summary>
        public AISharedDB.AdultsOrChildren FilterAdultsChildren
        {
            get { return _filterAdultsChildren; }
            set { _filterAdultsChildren = value; }
        }

        /// <summary>
        /// This property defines the filter to use when loading and displaying comparison groups in the UI.
        /// </summary>        
        public AISharedDB.CompGroupFilter FilterCompGroups
        {
            get { return _filterCompGroups; }
            set { _filterCompGroups = value; }

        }

        /// <summary>
        /// Read-only here; only this class or a subclass can set the backing field.
        /// </summary>
        public string SqlExcludeGroupsMissingSubtests
        {
            get { return _sqlExcludeGroupsMissingSubtests; }
        }

        /// <summary>
        /// Creates the AI_CustomGroups.sdf file and the Groups tables
        /// </summary>
        public void CreateDatabase()
        {
            log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            // The existence check, not a version check, picks the path: a missing file gets the
            // full schema, and an existing file is upgraded and patched with AddNewColumns.
            if (!File.Exists(_databasePath))
            {
                SqlCeEngine engine = new SqlCeEngine(_connectionString);
                engine.CreateDatabase();
                SqlCeConnection conn = this.OpenConnection();
                // The numeric(4,1) columns hold one decimal place and at most 999.9 in magnitude,
                // while MC_dev as numeric(3,1) tops out at 99.9; the Id identity column is the
                // key, so NodeText is not unique at the schema level.
                SqlCeCommand command1 = new SqlCeCommand("CREATE TABLE Wmt (NodeText nvarchar(200) NOT NULL, IR numeric(4,1), IR_dev numeric(4,1), DR numeric(4,1), DR_dev numeric(4,1), CNS numeric(4,1), CNS_dev numeric(4,1), MC numeric(4,1), MC_dev numeric (3,1), PA numeric(4,1), PA_dev numeric(4,1), FR numeric(4,1), FR_dev numeric(4,1), LDFR numeric(4,1), LDFR_dev numeric(4,1), Id int IDENTITY PRIMARY KEY, IsAdult nvarchar(1))", conn);
                SqlCeCommand command2 = new SqlCeCommand("CREATE TABLE Msvt (NodeText nvarchar(200) NOT NULL, IR numeric(4,1), IR_dev numeric(4,1), DR numeric(4,1), DR_dev numeric(4,1), CNS numeric(4,1), CNS_dev numeric(4,1), PA numeric(4,1), PA_dev numeric(4,1), FR numeric(4,1), FR_dev numeric(4,1), Id int IDENTITY PRIMARY KEY, IsAdult nvarchar(1))", conn);
                SqlCeCommand command3 = new SqlCeCommand("CREATE TABLE NvMsvt (NodeText nvarchar(200) NOT NULL, IR numeric(4,1), IR_dev numeric(4,1), DR numeric(4,1), DR_dev numeric(4,1), CNS numeric(4,1), CNS_dev numeric(4,1), DRA numeric(4,1), DRA_dev numeric(4,1), DRV numeric(4,1), DRV_dev numeric(4,1), PA numeric(4,1), PA_dev numeric(4,1), FR numeric(4,1), FR_dev numeric(4,1), Id int IDENTITY PRIMARY KEY, IsAdult nvarchar(1))", conn);
                SqlCeCommand command4 = new SqlCeCommand("CREATE TABLE Mci (NodeText nvarchar(200) NOT NULL, GMP numeric(4,1), GMP_dev numeric(4,1), NIP numeric(4,1), NIP_dev numeric(4,1), VSMP numeric(4,1), VSMP_dev numeric(4,1), VMP numeric(4,1), VMP_dev numeric(4,1), PIM numeric(4,1), PIM_dev numeric(4,1), MIW numeric(4,1), MIW_dev numeric(4,1), IRM numeric(4,1), IRM_dev numeric(4,1), ACB numeric(4,1), ACB_dev numeric(4,1), AAB numeric(4,1), AAB_dev numeric(4,1), Id int IDENTITY PRIMARY KEY, IsAdult nvarchar(1))", conn);

                // The four tables are created in order inside one try, so if one fails the later
                // ones are not attempted and the method returns before its DONE log entry.
                try
                {
                    command1.ExecuteNonQuery();
                    log.Info("Created Wmt Table in the CustomGroups database");
                    command2.ExecuteNonQuery();
                    log.Info("Created Msvt Table in the CustomGroups database");
                    command3.ExecuteNonQuery();
                    log.Info("Created NvMsvt Table in the CustomGroups database");
                    command4.ExecuteNonQuery();
                    log.Info("Created Mci Table in the CustomGroups database");
                }
                catch (SqlCeException sqlceEx)
                {
                    // The exception's string form is upper-cased and its start compared, so an
                    // "already exists" failure passes silently while any other SQL CE error is
                    // logged and shown.
                    if (!sqlceEx.ToString().ToUpper().StartsWith("THE SPECIFIED TABLE ALREADY EXISTS"))
                    {
                        log.Error("Error creating a table within the CustomGroups Database", sqlceEx);
                        ErrorMsg.ShowError(sqlceEx, "Error creating a table within the CustomGroups Database", "Error");
                    }
                    // Close is called here, and the finally block calls it again on the same path.
                    conn.Close();
                    return;
                }
                catch (Exception ex)
                {
                    log.Error("Error creating a table within the CustomGroups Database", ex);
                    ErrorMsg.ShowError("Error creating a table within the CustomGroups Database\n\n" + ex.Message, "Error");
                    conn.Close();
                    return;
                }
                finally
                {
                    conn.Close();
                }
            }
            else
            {
                //db already exists.  Upgrade it if it was created by an older SQL CE version
                AISharedDB.UpgradeFromOlderSqlCE(_connectionString);
                //in case an older version was used, and not all of the columns existed, call AddNewColumns in case the older database needs the extra columns
                AddNewColumns();
            }
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// in case an older database doesn't have all of the newer columns, 
        /// add them here.
        /// </summary>
        private void AddNewColumns()
        {
            // Each ALTER runs in its own try block so that one table already having IsAdult does
            // not stop the column from being added to the others.
            SqlCeConnection conn = this.OpenConnection();
            SqlCeCommand command0 = new SqlCeCommand("ALTER TABLE Mci ADD IsAdult nvarchar(1)", conn);
            SqlCeCommand command1 = new SqlCeCommand("ALTER TABLE Msvt ADD IsAdult nvarchar(1)", conn);
            SqlCeCommand command2 = new SqlCeCommand("ALTER TABLE NvMsvt ADD IsAdult nvarchar(1)", conn);
            SqlCeCommand command3 = new SqlCeCommand("ALTER TABLE Wmt ADD IsAdult nvarchar(1)", conn);

            try
            {
                command0.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // An error is ignored only when it is a SqlCeException and its message is exactly
                // this duplicate-column text, which is what a table that already has IsAdult
                // produces; any other type or wording is reported.
                if (!ex.Message.Equals("A column ID occurred more than once in the specification.") ||
                     !(ex is SqlCeException))
                {
                    log.Error("Error updating columns for Mci Custom Groups DB");
                    ErrorMsg.ShowError(ex, "Error updating columns for Mci Custom Groups DB", "Error");
                }
            }

            try
            {
                command1.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                if (!ex.Message.Equals("A column ID occurred more than once in the specification.") ||
                     !(ex is SqlCeException))
                {
                    log.Error("Error updating columns for Msvt Custom Groups DB");
                    ErrorMsg.ShowError(ex, "Error updating columns for Msvt Custom Groups DB", "Error");
                }
            }

            try
            {
                command2.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                if (!ex.Message.Equals("A column ID occurred more than once in the specification.") ||
                     !(ex is SqlCeException))
                {
                    log.Error("Error updating columns for NvMsvt Custom Groups DB");
                    ErrorMsg.ShowError(ex, "Error updating columns for NvMsvt Custom Groups DB", "Error");
                }
            }

            try
            {
                // No finally block closes this method's connection after the last ALTER.
                command3.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                if (!ex.Message.Equals("A column ID occurred more than once in the specification.") ||
                     !(ex is SqlCeException))
                {
                    log.Error("Error updating columns for Wmt Custom Groups DB");
                    ErrorMsg.ShowError(ex, "Error updating columns for Wmt Custom Groups DB", "Error");
                }
            }

        }

        /// <summary>
        /// Table names can't be passed as parameters, so only the known tables are accepted
        /// </summary>
        private static bool IsKnownTable(string tblName)
        {
            // A null name is rejected here instead of throwing in the loop below.
            if (tblName == null)
                return false;
            foreach (string name in _knownTables)
            {
                // Matching ignores case, so "wmt" is accepted, and callers then concatenate it
                // into SQL exactly as they received it.
                if (name.Equals(tblName, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The means and stdDevs arrays are read by position, in the order of the test's columns:
        /// Wmt takes seven (IR, DR, CNS, MC, PA, FR, LDFR), Msvt five, NvMsvt seven and Mci nine;
        /// each stdDevs entry pairs with the mean at the same index. Returns true only when exactly
        /// one row was inserted.
        /// </summary>
        public bool InsertCustomGroup(string whichTest, string groupName, double[] means, double[] stdDevs, bool isAdultsGroup)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + whichTest + ", " + groupName);

            // The name lookup goes through IsKnownTable, so whichTest must be one of the four
            // table names for the duplicate check to find anything.
            CompGroup compGroup = this.GetGroupByName(whichTest, groupName);

            // The title comparison ignores case, so an existing "Controls" blocks inserting
            // "CONTROLS"; a null lookup result means no match, and the insert goes ahead.
            if (compGroup != null && compGroup.Title != null && compGroup.Title.ToUpper().Equals(groupName.ToUpper()))
            {
                log.Warn("Comparison Group with Name: '" + groupName + "' already exists in the Custom Groups database.  Please select a different Name and try again");
                ErrorMsg.ShowError("Comparison Group with Name: '" + groupName + "' already exists in the Custom Groups database.  Please select a different Name and try again", "Error creating custom group");
                return false;
            }

            SqlCeConnection conn = this.OpenConnection();
            SqlCeCommand comm = new SqlCeCommand();
            comm.Connection = conn;

            // The loop that follows runs to means.Length and indexes stdDevs with the same
            // counter, so the two arrays are expected to be the same length.
            object[] values = new object[means.Length];
            object[] values_dev = new object[stdDevs.Length];

            //convert double.NaN values to DBNull.value since there isn't a NaN value in SQL
            for (int i = 0; i < means.Length; i++)
            {
                // NaN marks a missing score; for example, Wmt means {10.5, NaN, ...} store IR as
                // 10.5 and DR as NULL, which reads back as a missing value rather than a number.
                values[i] = (double.IsNaN(means[i])) ? System.DBNull.Value : (object)means[i];
                values_dev[i] = (double.IsNaN(stdDevs[i])) ? System.DBNull.Value : (object)stdDevs[i];
            }

            // Upper-casing makes the match ignore case, and both "NV-MSVT" and "NVMSVT" select the
            // NvMsvt table; if no case matches, the command is left without SQL text.
            switch (whichTest.ToUpper())
            {
                case "WMT":
                    comm.CommandText = @"INSERT INTO Wmt 
                         (NodeText, IR, IR_dev, DR, DR_dev, CNS, CNS_dev, MC, MC_dev, PA, PA_dev, FR, FR_dev, LDFR, LDFR_dev, IsAdult) 
                          VALUES (@NodeText, @IR, @IR_dev, @DR, @DR_dev, @CNS, @CNS_dev, @MC, @MC_dev, @PA, @PA_dev, @FR, @FR_dev, @LDFR, @LDFR_dev, @IsAdult)";

                    // Parameters are matched by name, so the order of these Add calls does not
                    // have to follow the column order in the statement.
                    comm.Parameters.Add("@NodeText", groupName);
                    comm.Parameters.Add("@IR", values[0]);
                    comm.Parameters.Add("@DR", values[1]);
                    comm.Parameters.Add("@CNS", values[2]);
                    comm.Parameters.Add("@MC", values[3]);
                    comm.Parameters.Add("@PA", values[4]);
                    comm.Parameters.Add("@FR", values[5]);
                    comm.Parameters.Add("@LDFR", values[6]);
                    comm.Parameters.Add("@IR_dev", values_dev[0]);
                    comm.Parameters.Add("@DR_dev", values_dev[1]);
                    comm.Parameters.Add("@CNS_dev", values_dev[2]);
                    comm.Parameters.Add("@MC_dev", values_dev[3]);
                    comm.Parameters.Add("@PA_dev", values_dev[4]);
                    comm.Parameters.Add("@FR_dev", values_dev[5]);
                    comm.Parameters.Add("@LDFR_dev", values_dev[6]);
                    // The flag is stored as a single character, "Y" for adults and "N" otherwise;
                    // GetGroups filters on these exact letters.
                    comm.Parameters.Add("@IsAdult", isAdultsGroup ? "Y" : "N");
                    break;

                case "MSVT":
                    comm.CommandText = @"INSERT INTO Msvt 
                          (NodeText, IR, IR_dev, DR, DR_dev, CNS, CNS_dev, PA, PA_dev, FR, FR_dev, IsAdult) 
                          VALUES (@NodeText, @IR, @IR_dev, @DR, @DR_dev, @CNS, @CNS_dev, @PA, @PA_dev, @FR, @FR_dev, @IsAdult)";

                    comm.Parameters.Add("@NodeText", groupName);
                    comm.Parameters.Add("@IR", values[0]);
                    comm.Parameters.Add("@DR", values[1]);
                    comm.Parameters.Add("@CNS", values[2]);
                    comm.Parameters.Add("@PA", values[3]);
                    comm.Parameters.Add("@FR", values[4]);
                    comm.Parameters.Add("@IR_dev", values_dev[0]);
                    comm.Parameters.Add("@DR_dev", values_dev[1]);
                    comm.Parameters.Add("@CNS_dev", values_dev[2]);
                    comm.Parameters.Add("@PA_dev", values_dev[3]);
                    comm.Parameters.Add("@FR_dev", values_dev[4]);
                    comm.Parameters.Add("@IsAdult", isAdultsGroup ? "Y" : "N");
                    break;

                case "NV-MSVT":
                case "NVMSVT":
                    comm.CommandText = @"INSERT INTO NvMsvt 
                          (NodeText, IR, IR_dev, DR, DR_dev, CNS, CNS_dev, DRA, DRA_dev, DRV, DRV_dev, PA, PA_dev, FR, FR_dev, IsAdult) 
                          VALUES (@NodeText, @IR, @IR_dev, @DR, @DR_dev, @CNS, @CNS_dev, @DRA, @DRA_dev, @DRV, @DRV_dev, @PA, @PA_dev, @FR, @FR_dev, @IsAdult)";

                    comm.Parameters.Add("@NodeText", groupName);
                    comm.Parameters.Add("@IR", values[0]);
                    comm.Parameters.Add("@DR", values[1]);
                    comm.Parameters.Add("@CNS", values[2]);
                    comm.Parameters.Add("@DRA", values[3]);
                    comm.Parameters.Add("@DRV", values[4]);
                    comm.Parameters.Add("@PA", values[5]);
                    comm.Parameters.Add("@FR", values[6]);
                    comm.Parameters.Add("@IR_dev", values_dev[0]);
                    comm.Parameters.Add("@DR_dev", values_dev[1]);
                    comm.Parameters.Add("@CNS_dev", values_dev[2]);
                    comm.Parameters.Add("@DRA_dev", values_dev[3]);
                    comm.Parameters.Add("@DRV_dev", values_dev[4]);
                    comm.Parameters.Add("@PA_dev", values_dev[5]);
                    comm.Parameters.Add("@FR_dev", values_dev[6]);
                    comm.Parameters.Add("@IsAdult", isAdultsGroup ? "Y" : "N");
                    break;

                case "MCI":
                    comm.CommandText = @"INSERT INTO Mci 
                         (NodeText, GMP, GMP_dev, NIP, NIP_dev, VSMP, VSMP_dev, VMP, VMP_dev, PIM, PIM_dev, MIW, MIW_dev, IRM, IRM_dev, ACB, ACB_dev, AAB, AAB_dev, IsAdult) 
                         values (@NodeText, @GMP, @GMP_dev, @NIP, @NIP_dev, @VSMP, @VSMP_dev, @VMP, @VMP_dev, @PIM, @PIM_dev, @MIW, @MIW_dev, @IRM, @IRM_dev, @ACB, @ACB_dev, @AAB, @AAB_dev, @IsAdult)";

                    comm.Parameters.Add("@NodeText", groupName);
                    // For Mci, positions 0 to 8 map to GMP, NIP, VSMP, VMP, PIM, MIW, IRM, ACB,
                    // AAB, so a caller must supply at least nine means and nine deviations.
                    comm.Parameters.Add("@GMP", values[0]);
                    comm.Parameters.Add("@NIP", values[1]);
                    comm.Parameters.Add("@VSMP", values[2]);
                    comm.Parameters.Add("@VMP", values[3]);
                    comm.Parameters.Add("@PIM", values[4]);
                    comm.Parameters.Add("@MIW", values[5]);
                    comm.Parameters.Add("@IRM", values[6]);
                    comm.Parameters.Add("@ACB", values[7]);
                    comm.Parameters.Add("@AAB", values[8]);
                    comm.Parameters.Add("@GMP_dev", values_dev[0]);
                    comm.Parameters.Add("@NIP_dev", values_dev[1]);
                    comm.Parameters.Add("@VSMP_dev", values_dev[2]);
                    comm.Parameters.Add("@VMP_dev", values_dev[3]);
                    comm.Parameters.Add("@PIM_dev", values_dev[4]);
                    comm.Parameters.Add("@MIW_dev", values_dev[5]);
                    comm.Parameters.Add("@IRM_dev", values_dev[6]);
                    comm.Parameters.Add("@ACB_dev", values_dev[7]);
                    comm.Parameters.Add("@AAB_dev", values_dev[8]);
                    comm.Parameters.Add("@IsAdult", isAdultsGroup ? "Y" : "N");

                    break;

            }

            // Starts at -1 so that a failed execution can never be mistaken for the one-row
            // success count.
            int ret = -1;
            try
            {
                // The connection is closed in the finally block on every path.
                ret = comm.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                log.Error("Error inserting custom group into database", ex);
                ErrorMsg.ShowError(ex, "Error inserting custom group into database", "Error");
                return false;
            }
            finally
            {
                // Runs on the success path and after the catch's return alike, so the connection
                // opened above is closed either way.
                conn.Close();
            }
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + ret.ToString());

            // Any count other than one, including zero rows, gives false.
            if (ret == 1) //only 1 row should have been inserted
                return true;
            else
                return false;
        }


        /// <summary>
        /// Overwrites every score column and the IsAdult flag of the row or rows whose NodeText
        /// equals groupName. It uses the same index-to-column order as InsertCustomGroup and
        /// returns true only when exactly one row changed.
        /// </summary>
        public bool UpdateCustomGroup(string whichTest, string groupName, double[] means, double[] stdDevs, bool? isAdult)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + whichTest + ", " + groupName);

            // The group must already exist; the lookup needs one of the four table names in
            // whichTest, or it returns null and the update is refused.
            CompGroup cGr = GetGroupByName(whichTest, groupName);

            if (cGr == null || cGr.Title == null)
            {
                log.Error("Error updating group: '" + groupName + "'.  Can't find this group in the database");
                ErrorMsg.ShowError("Error updating group: '" + groupName + "'.  Can't find this group in the database", "Error");
                return false;
            }

            SqlCeConnection conn = this.OpenConnection();
            SqlCeCommand comm = new SqlCeCommand();

            comm.Connection = conn;

            //IsAdult might be null, in which case the param will have null values
            SqlCeParameter paramIsAdult = new SqlCeParameter();
            // The type is set explicitly because a DBNull value alone gives the parameter no type
            // to infer.
            paramIsAdult.DbType = DbType.String;
            paramIsAdult.ParameterName = "@IsAdult";
            // The two tests are equivalent for a nullable bool; true maps to "Y", false to "N",
            // and null stores NULL, so the row then appears only when GetGroups is asked for both
            // groups.
            if (isAdult != null && isAdult.HasValue)    //if isAdults value is Y or N, set it, otherwise, set its value to DBNull.Value
            {
                if (isAdult.Value)
                {
                    paramIsAdult.Value = "Y";
                }
                else if (!isAdult.Value)
                {
                    paramIsAdult.Value = "N";
                }
            }
            else
            {
                paramIsAdult.Value = System.DBNull.Value;   
            }


            object[] values = new object[means.Length];
            object[] values_dev = new object[stdDevs.Length];

            //convert double.NaN values to DBNull.value since there isn't a NaN value in SQL
            for (int i = 0; i < means.Length; i++)
            {
                // A NaN score writes NULL and so clears any value the column held before.
                values[i] = (double.IsNaN(means[i])) ? System.DBNull.Value : (object)means[i];
                values_dev[i] = (double.IsNaN(stdDevs[i])) ? System.DBNull.Value : (object)stdDevs[i];
            }

            switch (whichTest.ToUpper())
            {
                case "WMT":
                    comm.CommandText = @"UPDATE Wmt SET IR = @IR, IR_dev = @IR_dev, DR = @DR, DR_dev = @DR_dev, CNS = @CNS, 
                        CNS_dev = @CNS_dev, MC = @MC, MC_dev = @MC_dev, PA = @PA, PA_dev = @PA_dev, FR = @FR, FR_dev = @FR_dev, 
                        LDFR = @LDFR, LDFR_dev = @LDFR_dev, IsAdult = @IsAdult WHERE NodeText = @NodeText";
                    comm.Parameters.Add("@NodeText", groupName);
                    comm.Parameters.Add("@IR", values[0]);
                    comm.Parameters.Add("@DR", values[1]);
                    comm.Parameters.Add("@CNS", values[2]);
                    comm.Parameters.Add("@MC", values[3]);
                    comm.Parameters.Add("@PA", values[4]);
                    comm.Parameters.Add("@FR", values[5]);
                    comm.Parameters.Add("@LDFR", values[6]);
                    comm.Parameters.Add("@IR_dev", values_dev[0]);
                    comm.Parameters.Add("@DR_dev", values_dev[1]);
                    comm.Parameters.Add("@CNS_dev", values_dev[2]);
                    comm.Parameters.Add("@MC_dev", values_dev[3]);
                    comm.Parameters.Add("@PA_dev", values_dev[4]);
                    comm.Parameters.Add("@FR_dev", values_dev[5]);
                    comm.Parameters.Add("@LDFR_dev", values_dev[6]);
                    // The same parameter object holds the tri-state flag built above, so every
                    // case stores it identically.
                    comm.Parameters.Add(paramIsAdult);
                    break;

                case "MSVT":
                    comm.CommandText = @"UPDATE Msvt SET IR = @IR, IR_dev = @IR_dev, DR = @DR, DR_dev = @DR_dev, CNS = @CNS, CNS_dev = @CNS_dev, 
                        PA = @PA, PA_dev = @PA_dev, FR = @FR, FR_dev = @FR_dev, IsAdult = @IsAdult WHERE NodeText = @NodeText";
                    comm.Parameters.Add("@NodeText", groupName);
                    comm.Parameters.Add("@IR", values[0]);
                    comm.Parameters.Add("@DR", values[1]);
                    comm.Parameters.Add("@CNS", values[2]);
                    comm.Parameters.Add("@PA", values[3]);
                    comm.Parameters.Add("@FR", values[4]);
                    comm.Parameters.Add("@IR_dev", values_dev[0]);
                    comm.Parameters.Add("@DR_dev", values_dev[1]);
                    comm.Parameters.Add("@CNS_dev", values_dev[2]);
                    comm.Parameters.Add("@PA_dev", values_dev[3]);
                    comm.Parameters.Add("@FR_dev", values_dev[4]);
                    comm.Parameters.Add(paramIsAdult);
                    break;

                case "NV-MSVT":
                case "NVMSVT":
                    comm.CommandText = @"UPDATE NvMsvt SET IR = @IR, IR_dev = @IR_dev, DR = @DR, DR_dev = @DR_dev, CNS = @CNS, CNS_dev = @CNS_dev, 
                        DRA = @DRA, DRA_dev = @DRA_dev, DRV = @DRV, DRV_dev = @DRV_dev, PA = @PA, PA_dev = @PA_dev, FR = @FR, FR_dev = @FR_dev, 
                        IsAdult = @IsAdult WHERE NodeText = @NodeText";
                    comm.Parameters.Add("@NodeText", groupName);
                    comm.Parameters.Add("@IR", values[0]);
                    comm.Parameters.Add("@DR", values[1]);
                    comm.Parameters.Add("@CNS", values[2]);
                    comm.Parameters.Add("@DRA", values[3]);
                    comm.Parameters.Add("@DRV", values[4]);
                    comm.Parameters.Add("@PA", values[5]);
                    comm.Parameters.Add("@FR", values[6]);
                    comm.Parameters.Add("@IR_dev", values_dev[0]);
                    comm.Parameters.Add("@DR_dev", values_dev[1]);
                    comm.Parameters.Add("@CNS_dev", values_dev[2]);
                    comm.Parameters.Add("@DRA_dev", values_dev[3]);
                    comm.Parameters.Add("@DRV_dev", values_dev[4]);
                    comm.Parameters.Add("@PA_dev", values_dev[5]);
                    comm.Parameters.Add("@FR_dev", values_dev[6]);
                    comm.Parameters.Add(paramIsAdult);
                    break;

                case "MCI":
                    comm.CommandText = @"UPDATE Mci SET GMP = @GMP, GMP_dev = @GMP_dev, 
                        NIP = @NIP, NIP_dev = @NIP_dev, VSMP = @VSMP, VSMP_dev = @VSMP_dev, 
                        VMP = @VMP, VMP_dev = @VMP_dev, PIM = @PIM, PIM_dev = @PIM_dev, 
                        MIW = @MIW, MIW_dev = @MIW_dev, IRM = @IRM, IRM_dev = @IRM_dev, 
                        ACB = @ACB, ACB_dev = @ACB_dev, AAB = @AAB, AAB_dev = @AAB_dev, IsAdult = @IsAdult WHERE NodeText = @NodeText";
                    comm.Parameters.Add("@NodeText", groupName);
                    comm.Parameters.Add("@GMP", values[0]);
                    comm.Parameters.Add("@NIP", values[1]);
                    comm.Parameters.Add("@VSMP", values[2]);
                    comm.Parameters.Add("@VMP", values[3]);
                    comm.Parameters.Add("@PIM", values[4]);
                    comm.Parameters.Add("@MIW", values[5]);
                    comm.Parameters.Add("@IRM", values[6]);
                    comm.Parameters.Add("@ACB", values[7]);
                    comm.Parameters.Add("@AAB", values[8]);
                    comm.Parameters.Add("@GMP_dev", values_dev[0]);
                    comm.Parameters.Add("@NIP_dev", values_dev[1]);
                    comm.Parameters.Add("@VSMP_dev", values_dev[2]);
                    comm.Parameters.Add("@VMP_dev", values_dev[3]);
                    comm.Parameters.Add("@PIM_dev", values_dev[4]);
                    comm.Parameters.Add("@MIW_dev", values_dev[5]);
                    comm.Parameters.Add("@IRM_dev", values_dev[6]);
                    comm.Parameters.Add("@ACB_dev", values_dev[7]);
                    comm.Parameters.Add("@AAB_dev", values_dev[8]);
                    comm.Parameters.Add(paramIsAdult);
                    break;

            }

            int ret = -1;
            try
            {
                ret = comm.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The log and dialog text say "inserting" although this path runs the UPDATE.
                log.Error("Error inserting custom group into database", ex);
                ErrorMsg.ShowError(ex, "Error inserting custom group into database", "Error");
                return false;
            }
            finally
            {
                conn.Close();
            }
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + ret.ToString());

            // Zero rows, for example when the name was deleted between the lookup and the update,
            // also gives false.
            if (ret == 1) //only 1 row should have been inserted
                return true;
            else
                return false;
        }


        /// <summary>
        /// Returns every group in one table as typed CompGroup objects, optionally filtered by the
        /// adult flag and by the exclusion clause; an unknown table name gives an empty list rather
        /// than an error.
        /// </summary>
        public List<CompGroup> GetGroups(string tblName, AISharedDB.AdultsOrChildren adultsOrChildren,
                                        bool excludeMissingSubtests)
        {
            log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - " + tblName);
            // This check comes first because tblName is concatenated into the SELECT below and
            // cannot be passed as a parameter.
            if (!IsKnownTable(tblName))
            {
                log.Error("Unknown table name: " + tblName);
                return new List<CompGroup>();
            }
            SqlCeConnection conn = OpenConnection();
            List<CompGroup> compGroups = new List<CompGroup>();
            SqlCeParameter paramIsAdult = new SqlCeParameter();
            paramIsAdult.ParameterName = "@isAdult";
            SqlCeCommand sqlCommand = new SqlCeCommand();
            sqlCommand.Connection = conn;

            switch (adultsOrChildren)
            {
                case AISharedDB.AdultsOrChildren.Both:
                    {
                        // With Both there is no IsAdult condition, so rows whose flag is NULL are
                        // included; the exclusion clause becomes the whole WHERE.
                        if(excludeMissingSubtests)
                        {
                            sqlCommand.CommandText = "SELECT * FROM " + tblName + " WHERE " + _sqlExcludeGroupsMissingSubtests;
                        }
                        else
                        {
                            sqlCommand.CommandText = "SELECT * FROM " + tblName ;
                        }
                        break;
                    }
                case AISharedDB.AdultsOrChildren.Adults:
                    {
                        if (excludeMissingSubtests)
                        {
                            // Equality with a NULL flag is never true in SQL, so groups saved with
                            // no adult flag are left out of both the adults and the children
                            // results.
                            sqlCommand.CommandText = "SELECT * FROM " + tblName + " WHERE IsAdult = @isAdult AND " + _sqlExcludeGroupsMissingSubtests;
                        }
                        else
                        {
                            sqlCommand.CommandText = "SELECT * FROM " + tblName + " WHERE IsAdult = @isAdult" ;
                        }
                        // "Y" selects adult groups; the Children case below uses "N".
                        paramIsAdult.Value = "Y";
                        sqlCommand.Parameters.Add(paramIsAdult);
                        break;
                    }
                case AISharedDB.AdultsOrChildren.Children:
                    {
                        if (excludeMissingSubtests)
                        {
                            sqlCommand.CommandText = "SELECT * FROM " + tblName + " WHERE IsAdult = @isAdult AND " + _sqlExcludeGroupsMissingSubtests;
                        }
                        else
                        {
                            sqlCommand.CommandText = "SELECT * FROM " + tblName + " WHERE IsAdult = @isAdult" ;
                        }
                        paramIsAdult.Value = "N";
                        sqlCommand.Parameters.Add(paramIsAdult);
                        break;
                    }

            }

            try
            {
                // If reading fails partway, the catch reports it and the groups read so far are
                // still returned.
                SqlCeDataReader reader = sqlCommand.ExecuteReader();

                while (reader.Read())
                {
                    // Id and IsAdult are read here but not in GetGroupByName, so only groups from
                    // this method carry their database key and adult flag.
                    int id = AISharedDB.ParseInt(reader["Id"]);
                    string nodeText = reader["NodeText"].ToString();
                    double[] dMeans = AISharedDB.GetMeans(tblName, reader);
                    double[] dStdDevs = AISharedDB.GetStdDevs(tblName, reader);
                    bool? isAdult = null;
                    // A NULL flag stays null; "Y" becomes true and any other non-null text becomes
                    // false.
                    if (!reader["IsAdult"].Equals(DBNull.Value))
                        isAdult = (reader["IsAdult"].ToString().Equals("Y")) ? true : false;

                    CompGroup cg = null;
                    // The CompGroup subtype is chosen by the runtime type of this instance, not by
                    // tblName, so the subclass and the table it queries are expected to match.
                    if (this is AICustomGroupsDB_Wmt)
                    {
                        cg = new CompGroupWmt(id, nodeText, dMeans, dStdDevs, CompGroup.DB_Name.CustomCompGroups, isAdult);
                    }
                    else if (this is AICustomGroupsDB_Msvt)
                    {
                        cg = new CompGroupMsvt(id, nodeText, dMeans, dStdDevs, CompGroup.DB_Name.CustomCompGroups, isAdult);
                    }
                    else if (this is AICustomGroupsDB_NvMsvt)
                    {
                        cg = new CompGroupNvMsvt(id, nodeText, dMeans, dStdDevs, CompGroup.DB_Name.CustomCompGroups, isAdult);
                    }
                    else if (this is AICustomGroupsDB_Mci)
                    {
                        cg = new CompGroupMci(id, nodeText, dMeans, dStdDevs, CompGroup.DB_Name.CustomCompGroups, isAdult);
                    }


                    // The list keeps the reader's row order, and no ORDER BY is given.
                    compGroups.Add(cg);
                }
            }
            catch (Exception ex)
            {
                log.Error("Error retrieving Parent Node names from " + tblName, ex);
                ErrorMsg.ShowError(ex, "Error retrieving Parent Node names from " + tblName, "Error");
            }
            finally
            {
                conn.Close();
            }
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + compGroups.Count.ToString());
            return compGroups;

        }


        /// <summary>
        /// Finds a group by exact NodeText in the table named by whichTest and returns it without
        /// its Id or adult flag, or null when the table name is unknown, no row matches or the read
        /// fails.
        /// </summary>
        public CompGroup GetGroupByName(string whichTest, string groupName)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + whichTest + ", " + groupName);

            CompGroup compGroup = null;
            // Because this check accepts only the four table names, whichTest "NV-MSVT" returns
            // null here before the switch below is reached.
            if (!IsKnownTable(whichTest))
            {
                log.Error("Unknown table name: " + whichTest);
                return compGroup;
            }

            SqlCeConnection conn = this.OpenConnection();
            // DISTINCT removes only fully identical rows, and each row has its own Id, so
            // duplicate names still yield several rows.
            SqlCeCommand sqlCommand = new SqlCeCommand("SELECT DISTINCT * FROM " + whichTest + " WHERE NodeText = @GroupName", conn);
            
            sqlCommand.Parameters.Add("@GroupName", groupName);

            try
            {
                SqlCeDataReader reader = sqlCommand.ExecuteReader();
                // Each row read replaces compGroup, so when several rows match, the last one read
                // is returned.
                while (reader.Read())
                {
                    string nodeText = reader["NodeText"].ToString();
                    double[] dMeans = AISharedDB.GetMeans(whichTest, reader);
                    double[] dStdDevs = AISharedDB.GetStdDevs(whichTest, reader);

                    switch (whichTest.ToUpper())
                    {
                        case "WMT":
                            compGroup = new CompGroupWmt(nodeText, dMeans, dStdDevs, CompGroup.DB_Name.CustomCompGroups);
                            break;
                        case "MSVT":
                            compGroup = new CompGroupMsvt(nodeText, dMeans, dStdDevs, CompGroup.DB_Name.CustomCompGroups);
                            break;

                        case "NVMSVT":
                        case "NV-MSVT":
                            compGroup = new CompGroupNvMsvt(nodeText, dMeans, dStdDevs, CompGroup.DB_Name.CustomCompGroups);
                            break;

                        case "MCI":
                            compGroup = new CompGroupMci(nodeText, dMeans, dStdDevs, CompGroup.DB_Name.CustomCompGroups);
                            break;

                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("Error retrieving Group: '" + groupName + "' from " + whichTest, ex);
                ErrorMsg.ShowError(ex, "Error retrieving Group: '" + groupName + "' from " + whichTest, "Error");
            }
            finally
            {
                conn.Close();
            }
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
            return compGroup;
        }

        /// <summary>
        /// Builds a new connection on every call, so callers own it and must close it; a new
        /// connection starts Closed, so the open attempt always runs.
        /// </summary>
        public SqlCeConnection OpenConnection()
        {
            log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            SqlCeConnection conn = new SqlCeConnection(_connectionString);
            if (conn.State == ConnectionState.Closed)
            {
                try
                {
                    conn.Open();
                }
                catch (SqlCeInvalidDatabaseFormatException)
                {
                    //could be because the database is an older version.
                    //Upgrade it and open it again.
                    SqlCeEngine engine = new SqlCeEngine(_connectionString);
                    engine.Upgrade(_connectionString);
                    conn.Open();
                }
                catch (Exception ex)
                {
                    // After any other failure the connection is returned unopened, so the failure
                    // shows up again when the caller executes its command, and that caller's catch
                    // reports it.
                    log.Error("Error connecting to AI_Groups database.", ex);
                    ErrorMsg.ShowError("Error connecting to AI_Groups database.\n\n" + ex.Message, "Error connecting to AI_Groups Database");
                }
            }
            // The DONE entry records the connection string, including its password field, at debug
            // level.
            log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + conn.ConnectionString);

            return conn;
        }

        /// <summary>
        /// Removes every row in the table whose NodeText equals groupName, and reports success only
        /// when exactly one row went.
        /// </summary>
        public bool DeleteCustomGroup(string tblName, string groupName)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + tblName + ", " + groupName);

            if (!IsKnownTable(tblName))
            {
                log.Error("Unknown table name: " + tblName);
                return false;
            }

            SqlCeConnection conn = this.OpenConnection();
            // tblName has passed IsKnownTable, but it keeps the caller's letter case when
            // concatenated here.
            SqlCeCommand comm = new SqlCeCommand("DELETE FROM " + tblName + " WHERE NodeText = @GroupName", conn);
            comm.Parameters.Add("@GroupName", groupName);
            // Stays -1 if the delete throws, so the method then returns false.
            int ret = -1;
            try
            {
                ret = comm.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                log.Error("Error deleting custom Group: '" + groupName + "' from " + tblName, ex);
                ErrorMsg.ShowError(ex, "Error deleting custom Group: '" + groupName + "' from " + tblName, "Error");
            }
            finally
            {
                conn.Close();
            }

            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + ret.ToString());

            // Deleting two rows that share a name gives ret 2, so the method returns false even
            // though both rows are gone.
            if (ret == 1) //only 1 row should have been deleted
                return true;
            else
                return false;
        }

    }
}
