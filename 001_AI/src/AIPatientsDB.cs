/*
 * Keeps a local SQL Server Compact database of patient names: an INTERPRETED table of name pairs
 * and a PATIENTS table with one Y flag column per test. CreateDatabase builds the file and both
 * tables on first run, or hands an existing file to AISharedDB for upgrading. Most methods open
 * their own connection through OpenConnection and close it when done, while IsNameInDB and
 * GetPatientNames run on a connection the caller opens and closes. Lookups match rows by exact
 * first and last name. Database errors are logged and shown to the user rather than thrown, so
 * callers get false, an empty result or no change instead of an exception.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlServerCe;
using System.Reflection;
using VALRELIO.Contracts.Resources;
using log4net;
using System.IO;

namespace AI
{
    public class AIPatientsDB
    {
        /// <summary>
        /// Both strings must point at the same file, since CreateDatabase uses databasePath to
        /// decide whether the file named in connectionString already exists.
        /// </summary>
        public static string connectionString = string.Format("Data Source = {0}\\AI_Patients.sdf; Password = DB_PASSWORD_PLACEHOLDER;", StringConstants.AIAppDataPath);
        public static string databasePath = string.Format("{0}\\AI_Patients.sdf", StringConstants.AIAppDataPath);

        public static string tableInterpretedName = "INTERPRETED";

        static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    
        /// <summary>
        /// Returns a new connection on each call, which the caller must close. If Open fails, the
        /// error is logged and shown, and the connection is still returned in its closed state, so
        /// a later command on it will throw inside the caller's own try block.
        /// </summary>
        public static SqlCeConnection OpenConnection()
        {
            SqlCeConnection conn = new SqlCeConnection(connectionString);
            if (conn.State == ConnectionState.Closed)
            {
                try
                {
                    conn.Open();
                }
                catch (Exception e1)
                {
                    log.Error("Error connecting to AI database: Interpretations may require the use of a test credit every time, even if that patient has been previously interpreted.  Please contact Dr Harlow's office if this occurs.", e1);
                    ErrorMsg.ShowError(
                        "Error connecting to AI database: Interpretations may require the use of a test credit every time, even if that patient has been previously interpreted.  Please contact Dr Harlow's office if this occurs.\n\n" + e1.Message, "Error connecting to AI Database");
                }
            }

            return conn;
        }

        /// <summary>
        /// Reports whether a table exists, with two probes. The table name is upper-cased before
        /// either probe, so "interpreted" and "INTERPRETED" give the same answer.
        /// </summary>
        public static bool CheckIfTableExists(SqlCeConnection conn, string tblName)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + conn.DataSource + ", " + tblName);
            bool isFound;
            // let's check the existence of the table
            try
            {
                // let's query the table
                SqlCeCommand query = new SqlCeCommand("SELECT CASE when EXISTS((SELECT * FROM information_schema.tables WHERE table_name = @tableName)) THEN 1 ELSE 0 END", conn);
                query.Parameters.AddWithValue("@tableName", tblName.ToUpper());
                // The CASE expression yields exactly 1 or 0, so a single scalar compare is enough.
                isFound = ((int)(query.ExecuteScalar()) == 1);
            }
            catch
            {
                // Runs only if the schema query itself failed.
                try
                {
                    // fall back to querying the table directly; an exception means it doesn't exist
                    isFound = true;
                    SqlCeCommand query2 = new SqlCeCommand("SELECT 1 FROM " + tblName.ToUpper() + " WHERE 1 = 0", conn);
                    query2.ExecuteNonQuery();
                }
                catch
                {
                    isFound = false;
                }
            }
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + isFound.ToString());
            return isFound;
        }

        /// <summary>
        /// Does its work only when the database file is missing: it creates the file, then adds any
        /// table that is not yet present. On a file that was just created both checks come back
        /// false, so both tables are built.
        /// </summary>
        public static void CreateDatabase()
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // if we don't find our database..
            if (!File.Exists(databasePath))
            {
                // let's create a new one
                SqlCeEngine engine = new SqlCeEngine(connectionString);
                engine.CreateDatabase();

                // create the tables below.
                SqlCeConnection conn = OpenConnection();
                bool isINTERPRETEDFound = CheckIfTableExists(conn, "INTERPRETED");
                bool isPATIENTSFound = CheckIfTableExists(conn, "PATIENTS");

                string sqlCreateINTERPRETED =
                    "create table INTERPRETED (LastName nvarchar (100) NOT NULL, FirstName nvarchar (100) NOT NULL, Id int Identity NOT NULL, CONSTRAINT INTERPRETED PRIMARY KEY (Id))";
                string sqlCreatePATIENTS =
                    "create table PATIENTS (LastName nvarchar (100) NOT NULL, FirstName nvarchar (100) NOT NULL, Id int Identity NOT NULL, Mci nvarchar(1), Msvt nvarchar(1), NvMsvt nvarchar(1), Wmt nvarchar(1), CONSTRAINT PATIENTS PRIMARY KEY (Id))";

                // the create table commands
                SqlCeCommand cmdCreateINTERPRETED = new SqlCeCommand(sqlCreateINTERPRETED, conn);
                SqlCeCommand cmdCreatePATIENTS = new SqlCeCommand(sqlCreatePATIENTS, conn);

                try
                {
                    // execute the command
                    if (!isINTERPRETEDFound)
                    {
                        cmdCreateINTERPRETED.ExecuteNonQuery();
                    }
                    // Written once the INTERPRETED step finishes, whether the table was created or
                    // already there.
                    log.Info("Created INTERPRETED Database Table");
                    if (!isPATIENTSFound)
                    {
                        cmdCreatePATIENTS.ExecuteNonQuery();
                    }
                    log.Info("Created PATIENTS Database Table");
                }
                catch (SqlCeException ex)
                {
                    // An error whose upper-cased text begins with this phrase is closed without a
                    // message. Any other SQL CE error is reported, and no further table is created
                    // in either case.
                    if (!ex.ToString().ToUpper().StartsWith("THE SPECIFIED TABLE ALREADY EXISTS"))
                    {
                        log.Error(
                            "Error creating AI Database: Interpretations may require the use of a test credit every time, even if that patient has been previously interpreted.  Please contact Dr Harlow's office if this occurs.", ex);
                        ErrorMsg.ShowError(
                            "Error creating AI Database: Interpretations may require the use of a test credit every time, even if that patient has been previously interpreted.  Please contact Dr Harlow's office if this occurs.\n\n" + ex.Message, "Error creating AI Database");
                    }
                    // Close is called here and again in finally; closing a connection that is
                    // already closed does nothing, so the repeat is harmless.
                    conn.Close();
                }
                catch (Exception e1)
                {
                    log.Error("Error creating AI Database: Interpretations may require the use of a test credit every time, even if that patient has been previously interpreted.  Please contact Dr Harlow's office if this occurs.", e1);
                    ErrorMsg.ShowError(
                        "Error creating AI Database: Interpretations may require the use of a test credit every time, even if that patient has been previously interpreted.  Please contact Dr Harlow's office if this occurs.\n\n" + e1.Message, "Error creating AI Database");
                    conn.Close();
                }
                finally
                {
                    conn.Close();
                }
            }
            else
            {
                // An existing file is not checked for its tables here; it is only passed to the
                // shared upgrade routine.
                AISharedDB.UpgradeFromOlderSqlCE(AIPatientsDB.connectionString);
            }
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        public static void FillWmtGroupsTable()
        {
        }

        /// <summary>
        /// Deletes every row of the named table without dropping the table itself. Failures are
        /// reported but not thrown.
        /// </summary>
        public static void ClearPatientsTable(string tblName)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + tblName);
            SqlCeConnection conn = OpenConnection();
            SqlCeCommand cmd = new SqlCeCommand();
            cmd.Connection = conn;
            // The table name is pasted into the SQL text and cannot be sent as a parameter.
            cmd.CommandText = "DELETE FROM " + tblName.ToUpper();

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e1)
            {
                log.Error("Error in attempting to clear out the " + tblName + " table from the database.", e1);
                ErrorMsg.ShowError("Error trying to initialize the " + tblName + " to have no records.\n\n" + e1.Message, "Error initializing table");
            }
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Uses the caller's connection and leaves it open. Returns true when at least one row
        /// matches both names exactly, and false when none match or when the query fails. Because
        /// of that, a false result does not show for certain that the name is absent.
        /// </summary>
        public static bool IsNameInDB(String firstName, String lastName, String tblName, SqlCeConnection conn)
        {
            ArrayList list = new ArrayList();
            Boolean isIn = false;
            try
            {
                SqlCeCommand cmd = new SqlCeCommand("SELECT COUNT(*) FROM " + tblName + " WHERE FirstName = @firstName AND LastName = @lastName", conn);
                cmd.Parameters.AddWithValue("@firstName", firstName);
                cmd.Parameters.AddWithValue("@lastName", lastName);
                int numRows = (int)cmd.ExecuteScalar();
                if (numRows >= 1)
                {
                    log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - true");
                    return true;
                }
                log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - false");
                return false;
            }
            catch (Exception e1)
            {
                log.Error("Error querying Database: Interpretations may require the use of a test credit every time, even if that patient has been previously interpreted.  Please contact Dr Harlow's office if this occurs.", e1);
                ErrorMsg.ShowError("Error querying Database: Interpretations may require the use of a test credit every time, even if that patient has been previously interpreted.  Please contact Dr Harlow's office if this occurs.\n\n" + e1.Message, "Error querying database");
                return false;
            }
        }

        /// <summary>
        /// Adds one name pair to the given table with no check for an existing row, so calling it
        /// twice for the same patient leaves two rows. The connection is closed in finally whether
        /// or not the insert succeeds.
        /// </summary>
        public static void AddPatientInterpreted(String firstName, String lastName, String tblName)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + firstName + ", " + lastName + ", " + tblName);
            SqlCeConnection conn = OpenConnection();
            try
            {
                SqlCeCommand cmdInserIsInterpreted = new SqlCeCommand("INSERT INTO " + tblName + " (FirstName, LastName) VALUES (@firstName ,@lastName)", conn);
                cmdInserIsInterpreted.Parameters.AddWithValue("@firstName", firstName);
                cmdInserIsInterpreted.Parameters.AddWithValue("@lastName", lastName);

                // Execute the command
                cmdInserIsInterpreted.ExecuteNonQuery();
            }
            catch (Exception e1)
            {
                log.Error("Error inserting patient into Database: Interpretations may require the use of a test credit next time with this patient, even if this patient has been previously interpreted.  Please contact Dr Harlow's office if this occurs.", e1);
                ErrorMsg.ShowError("Error querying Database: Interpretations may require the use of a test credit next time with this patient, even if this patient has been previously interpreted.  Please contact Dr Harlow's office if this occurs.\n\n" + e1.Message, "Error insterting patient into Database");
            }
            finally
            {
                conn.Close();
            }
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Inserts a new row with only the chosen test's column set to "Y" and the other test
        /// columns left NULL. The test name is upper-cased first, so "nv-msvt" becomes "NV-MSVT"
        /// and lands in the NvMsvt column, just as "NvMsvt" does.
        /// </summary>
        public static void AddPatient(String firstName, String lastName, String whichTest, String tblName)
        {
            SqlCeConnection conn = OpenConnection();
            SqlCeCommand cmdInsert = new SqlCeCommand();
            cmdInsert.Connection = conn;

            try
            {
                switch (whichTest.ToUpper())
                {
                    case "WMT":
                        cmdInsert.CommandText = "INSERT INTO " + tblName + " (FirstName, LastName, Wmt) VALUES (@firstName ,@lastName, @wmt)";
                        cmdInsert.Parameters.AddWithValue("@wmt", "Y");
                        break;
                    case "MSVT":
                        cmdInsert.CommandText = "INSERT INTO " + tblName + " (FirstName, LastName, Msvt) VALUES (@firstName ,@lastName, @msvt)";
                        cmdInsert.Parameters.AddWithValue("@msvt", "Y");
                        break;
                    case "NVMSVT":
                    case "NV-MSVT":
                        cmdInsert.CommandText = "INSERT INTO " + tblName + " (FirstName, LastName, NvMsvt) VALUES (@firstName ,@lastName, @nvMsvt)";
                        cmdInsert.Parameters.AddWithValue("@nvMsvt", "Y");
                        break;
                    case "MCI":
                        cmdInsert.CommandText = "INSERT INTO " + tblName + " (FirstName, LastName, Mci) VALUES (@firstName ,@lastName, @mci)";
                        cmdInsert.Parameters.AddWithValue("@mci", "Y");
                        break;
                    default:
                        // For an unknown test name this branch only logs. CommandText stays unset,
                        // so the ExecuteNonQuery below has no statement to run and ends in the
                        // catch block.
                        log.Error("Error Adding patient to Patients table in the database");
                        break;
                }
                // Added after the switch because every branch above uses both name parameters.
                cmdInsert.Parameters.AddWithValue("@firstName", firstName);
                cmdInsert.Parameters.AddWithValue("@lastName", lastName);

                // Execute the command
                cmdInsert.ExecuteNonQuery();
            }
            catch (Exception e1)
            {
                log.Error("Error inserting patient into Database: Interpretations may require the use of a test credit next time with this patient, even if this patient has been previously interpreted.  Please contact Dr Harlow's office if this occurs. Patient: " + lastName + ", " + firstName + ", " + whichTest, e1);
                ErrorMsg.ShowError("Error inserting patient into Database: Interpretations may require the use of a test credit next time with this patient, even if this patient has been previously interpreted.  Please contact Dr Harlow's office if this occurs. Patient: " + lastName + ", " + firstName + ", " + whichTest + "\n\n" + e1.Message, "Error insterting patient into Database");
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Sets the chosen test's column to "Y" on every row whose first and last name match, and
        /// leaves the other columns as they are. A call that matches no rows changes nothing and
        /// raises no error, so use AddPatient for a new patient.
        /// </summary>
        public static void UpdatePatient(String firstName, String lastName, String whichTest, String tblName)
        {
            SqlCeConnection conn = OpenConnection();
            SqlCeCommand cmdInsert = new SqlCeCommand();
            cmdInsert.Connection = conn;

            try
            {
                switch (whichTest.ToUpper())
                {
                    case "WMT":
                        cmdInsert.CommandText = "UPDATE " + tblName + " SET Wmt = @wmt WHERE FirstName = @firstName AND LastName = @lastName";
                        cmdInsert.Parameters.AddWithValue("@wmt", "Y");
                        break;
                    case "MSVT":
                        cmdInsert.CommandText = "UPDATE " + tblName + " SET Msvt = @msvt WHERE FirstName = @firstName AND LastName = @lastName";
                        cmdInsert.Parameters.AddWithValue("@msvt", "Y");
                        break;
                    case "NVMSVT":
                    case "NV-MSVT":
                        cmdInsert.CommandText = "UPDATE " + tblName + " SET NvMsvt = @nvMsvt WHERE FirstName = @firstName AND LastName = @lastName";
                        cmdInsert.Parameters.AddWithValue("@nvMsvt", "Y");
                        break;
                    case "MCI":
                        cmdInsert.CommandText = "UPDATE " + tblName + " SET Mci = @mci WHERE FirstName = @firstName AND LastName = @lastName";
                        cmdInsert.Parameters.AddWithValue("@mci", "Y");
                        break;
                    default:
                        log.Error("Error Adding patient to Patients table in the database");
                        break;
                }
                cmdInsert.Parameters.AddWithValue("@firstName", firstName);
                cmdInsert.Parameters.AddWithValue("@lastName", lastName);

                // Execute the command
                cmdInsert.ExecuteNonQuery();
            }
            catch (Exception e1)
            {
                log.Error("Error updating patient in Database: Interpretations may require the use of a test credit next time with this patient, even if this patient has been previously interpreted.  Please contact Dr Harlow's office if this occurs. Patient: " + lastName + ", " + firstName + ", " + whichTest, e1);
                ErrorMsg.ShowError("Error updating patient in Database: Interpretations may require the use of a test credit next time with this patient, even if this patient has been previously interpreted.  Please contact Dr Harlow's office if this occurs. Patient: " + lastName + ", " + firstName + ", " + whichTest + "\n\n" + e1.Message, "Error updating patient in Database");
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Reads every row of the table on the caller's connection into a two-column DataTable: the
        /// Patient object, and its string form for display.
        /// </summary>
        public static DataTable GetPatientNames(String tblName, SqlCeConnection conn)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + tblName + ", " + conn.DataSource);
            ArrayList list = new ArrayList();
            SqlCeDataReader myReader = null;

            myReader = new SqlCeCommand("SELECT LastName, FirstName, Wmt, Msvt, NvMsvt, Mci FROM " + tblName.ToUpper(), conn).ExecuteReader();
            
            Boolean isWMT = false;
            Boolean isMSVT = false;
            Boolean isNvMsvt = false;
            Boolean isMCI = false;

            DataTable dt = new DataTable();
            DataColumn columnTypePatient = new DataColumn("TypePatient", typeof(Patient));
            DataColumn columnStringPatient = new DataColumn("StringPatient", typeof(String));
            dt.Columns.Add(columnTypePatient);
            dt.Columns.Add(columnStringPatient);
            
            while (myReader.Read())
            {
                // A column counts as set only when it holds "Y" in either case. A NULL column
                // reads as an empty string and counts as unset.
                if (myReader["Wmt"].ToString().ToUpper().Equals("Y"))
                {
                    isWMT = true;
                }
                if (myReader["Msvt"].ToString().ToUpper().Equals("Y"))
                {
                    isMSVT = true;
                }
                if (myReader["NvMsvt"].ToString().ToUpper().Equals("Y"))
                {
                    isNvMsvt = true;
                }
                if (myReader["Mci"].ToString().ToUpper().Equals("Y"))
                {
                    isMCI = true;
                }
                
                Patient p = new Patient(myReader["LastName"].ToString(), myReader["FirstName"].ToString(), isWMT, isMSVT, isNvMsvt, isMCI);
                DataRow myDataRow;
                myDataRow = dt.NewRow();
                myDataRow["TypePatient"] = p;
                myDataRow["StringPatient"] = p.ToString();
                dt.Rows.Add(myDataRow);

                // The flags are cleared after each row so that one patient's tests never carry
                // over to the next.
                isWMT = false;
                isMSVT = false;
                isNvMsvt = false;
                isMCI = false;
            }
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + dt.TableName);
            return dt;
        }

        /// <summary>
        /// Returns the patients who share the given last name but have a different first name. For
        /// example, with lName "Smith" and fName "Ann", a row "Smith, Bob" is returned and "Smith,
        /// Ann" is not. The connection comes from OpenConnection rather than from the caller.
        /// </summary>
        public static ArrayList GetSameLastNames(String tblName, String lName, String fName)
        {
            ArrayList list = new ArrayList();
            SqlCeDataReader myReader = null;

            SqlCeConnection conn = OpenConnection();
            SqlCeCommand seekPatient = new SqlCeCommand("SELECT LastName, FirstName, Wmt, Msvt, NvMsvt, Mci FROM " + tblName.ToUpper() + " WHERE LastName = @lastName AND FirstName != @firstName", conn);
            seekPatient.Parameters.AddWithValue("@firstName", fName);
            seekPatient.Parameters.AddWithValue("@lastname", lName);
            myReader = seekPatient.ExecuteReader();
            Boolean isWMT = false;
            Boolean isMSVT = false;
            Boolean isNvMsvt = false;
            Boolean isMCI = false;
            while (myReader.Read())
            {
                if (myReader["Wmt"].ToString().ToUpper().Equals("Y"))
                {
                    isWMT = true;
                }
                if (myReader["Msvt"].ToString().ToUpper().Equals("Y"))
                {
                    isMSVT = true;
                }
                if (myReader["NvMsvt"].ToString().ToUpper().Equals("Y"))
                {
                    isNvMsvt = true;
                }
                if (myReader["Mci"].ToString().ToUpper().Equals("Y"))
                {
                    isMCI = true;
                }
                list.Add(new Patient(myReader["LastName"].ToString(), myReader["FirstName"].ToString(), isWMT, isMSVT, isNvMsvt, isMCI));
                // Cleared per row, just as in GetPatientNames.
                isWMT = false;
                isMSVT = false;
                isNvMsvt = false;
                isMCI = false;
            }
            return list;
        }
    }
}
