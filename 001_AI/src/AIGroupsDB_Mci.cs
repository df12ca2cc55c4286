/*
 * Reads the MCI part of the comparison database: scale definitions from Mci_Scales and question
 * items from Mci_Items. Each query opens its own connection through the inherited OpenConnection,
 * reads all rows and closes the connection in finally. Errors are logged and shown to the user,
 * and the method returns an empty list or null. The item queries share ReadMciItems, which binds
 * one optional value as @Value. A scale's IsPlausible flag decides which MciScale subclass is
 * built.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Reflection;

namespace AI
{
    class AIGroupsDB_Mci : AIGroupsDB
    {
        #region Constructors (1) 

        public AIGroupsDB_Mci()
        {
            // Fills the inherited exclusion fragment so that a row passes only when all nine _Dev
            // columns are non-null; a group missing any one of them fails the condition.
            _sqlExcludeGroupsMissingSubtests = "GMP_Dev IS NOT NULL AND NIP_Dev IS NOT NULL AND VSMP_Dev IS NOT NULL AND VMP_Dev IS NOT NULL AND PIM_Dev IS NOT NULL AND MIW_Dev IS NOT NULL AND IRM_Dev IS NOT NULL AND ACB_Dev IS NOT NULL AND AAB_Dev IS NOT NULL";
        }

        #endregion Constructors 

        #region Methods (2) 

        // Public Methods (2) 
        private static readonly log4net.ILog log =
            log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Builds one MciScale per row of Mci_Scales with no score value attached. There is no
        /// ORDER BY, so rows come back in whatever order the database returns them.
        /// </summary>
        public List<MciScale> GetMciScales()
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            var conn = OpenConnection();
            var mciScales = new List<MciScale>();

            SqlCeCommand myCommand = new SqlCeCommand("SELECT DISTINCT * FROM Mci_Scales"
                                                + "", conn);

            try
            {
                SqlCeDataReader myDataReader = myCommand.ExecuteReader();
                while (myDataReader.Read())
                {

                    var id = AISharedDB.ParseInt(myDataReader["Id"]);
                    var acronym = myDataReader["Acronym"].ToString();
                    var name = myDataReader["Name"].ToString();
                    var description = myDataReader["Description"].ToString();
                    // IsPlausible is true only for an exact 'Y'; every other value, NULL included,
                    // produces an MciImplausibleScale.
                    var isPlausible = ((myDataReader["IsPlausible"].ToString().Equals("Y")) ? 1 : 0);
                    MciScale mciScale = null;
                    if (isPlausible != 0)
                    {
                        mciScale = new MciPlausibleScale(id, acronym, name, description, null);
                    }
                    else
                    {
                        mciScale = new MciImplausibleScale(id, acronym, name, description, null);
                    }


                    mciScales.Add(mciScale);
                }
            }
            catch (Exception ex)
            {
                log.Error("Error retrieving MciScales", ex);
                ErrorMsg.ShowError(ex, "Error retrieving MciScales", "Error");
            }
            finally
            {
                conn.Close();
            }
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + mciScales.Count.ToString());
            return mciScales;
        }

        /// <summary>
        /// Looks up one scale by acronym and attaches value to it. If several rows share the
        /// acronym, the last one read wins. If none matches or the query fails, null is returned.
        /// </summary>
        public MciScale GetMciScale(string scaleAcronym, double? value)
        {
            log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            var conn = OpenConnection();
            MciScale mciScale = null;

            SqlCeCommand myCommand = new SqlCeCommand("SELECT DISTINCT * FROM Mci_Scales WHERE Acronym = @Acronym", conn);
            SqlCeParameter param = new SqlCeParameter("@Acronym", scaleAcronym);
            myCommand.Parameters.Add(param);

            try
            {
                SqlCeDataReader myDataReader = myCommand.ExecuteReader();
                while (myDataReader.Read())
                {
                    var id = AISharedDB.ParseInt(myDataReader["Id"]);
                    var acronym = myDataReader["Acronym"].ToString();
                    var name = myDataReader["Name"].ToString();
                    var description = myDataReader["Description"].ToString();
                    var isPlausible = ((myDataReader["IsPlausible"].ToString().Equals("Y")) ? 1 : 0);

                    if (isPlausible != 0)
                    {
                        mciScale = new MciPlausibleScale(id, acronym, name, description, value);
                    }
                    else
                    {
                        mciScale = new MciImplausibleScale(id, acronym, name, description, value);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("Error retrieving MciScales", ex);
                ErrorMsg.ShowError(ex, "Error retrieving MciScales", "Error");
            }
            finally
            {
                conn.Close();
            }
            log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
            return mciScale;
        }

        /// <summary>
        /// Every MCI item (table Mci_Items), in question order. Returns an empty list on failure.
        /// </summary>
        public List<MciItem> GetMciItems()
        {
            // Passes null as the bound value; this SQL has no @Value placeholder.
            return ReadMciItems("SELECT * FROM Mci_Items ORDER BY ItemNumber", null);
        }

        /// <summary>
        /// Returns null when there is no such item.
        /// </summary>
        public MciItem GetMciItemByItemNumber(int itemNumber)
        {
            // A database error also leaves the list empty and so returns null; when several rows
            // share the number, the first one is returned.
            List<MciItem> items = ReadMciItems("SELECT * FROM Mci_Items WHERE ItemNumber = @Value", itemNumber);
            return items.Count > 0 ? items[0] : null;
        }

        /// <summary>
        /// The enum member's name is used as the Acronym to match, so the names must equal the
        /// Acronym column text exactly. An unmatched acronym gives an empty list.
        /// </summary>
        public List<MciItem> GetMciItemsByScale(MciItem.Scale scale)
        {
            return ReadMciItems("SELECT * FROM Mci_Items WHERE ScaleId = (SELECT Id FROM Mci_Scales WHERE Acronym = @Value) ORDER BY ItemNumber", scale.ToString());
        }

        /// <summary>
        /// Returns null when no scale has this id.
        /// </summary>
        public string GetMciScaleNameByID(int scaleId)
        {
            var conn = OpenConnection();
            string name = null;
            SqlCeCommand myCommand = new SqlCeCommand("SELECT Name FROM Mci_Scales WHERE Id = @Id", conn);
            myCommand.Parameters.Add(new SqlCeParameter("@Id", scaleId));
            try
            {
                // ExecuteScalar gives null when no row matches and DBNull when the Name column is
                // NULL; both leave name null.
                object value = myCommand.ExecuteScalar();
                if (value != null && value != DBNull.Value)
                    name = value.ToString();
            }
            catch (Exception ex)
            {
                log.Error("Error retrieving MciScale name", ex);
                ErrorMsg.ShowError(ex, "Error retrieving MciScale name", "Error");
            }
            finally
            {
                conn.Close();
            }
            return name;
        }

        private List<MciItem> ReadMciItems(string sql, object value)
        {
            var conn = OpenConnection();
            var mciItems = new List<MciItem>();
            SqlCeCommand myCommand = new SqlCeCommand(sql, conn);
            myCommand.Parameters.Add(new SqlCeParameter("@Value", value));
            try
            {
                SqlCeDataReader myDataReader = myCommand.ExecuteReader();
                while (myDataReader.Read())
                {
                    // The integer cast to MciItem.ItemQNumber is not checked against the enum, so
                    // an ItemNumber with no named member still yields an item carrying that raw
                    // number.
                    mciItems.Add(new MciItem((MciItem.ItemQNumber)AISharedDB.ParseInt(myDataReader["ItemNumber"]),
                                             AISharedDB.ParseInt(myDataReader["ScaleId"]), myDataReader["ItemText"].ToString()));
                }
            }
            catch (Exception ex)
            {
                log.Error("Error retrieving MciItems", ex);
                ErrorMsg.ShowError(ex, "Error retrieving MciItems", "Error");
            }
            finally
            {
                conn.Close();
            }
            return mciItems;
        }

        #endregion Methods 

    }
}
