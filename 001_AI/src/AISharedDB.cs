using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Reflection;

namespace AI
{
    /// <summary>
    /// What the three group databases share: the adults/children filter and reading a row's means
    /// and standard deviations, column by column, in the test's subtest order.
    /// </summary>
    public class AISharedDB
    {
        public enum AdultsOrChildren
        {
            Both,
            Adults,
            Children
        }

        public enum CompGroupFilter
        {
            AllGroups,
            StandardGroups,
            ArticlesGroups,
            CustomGroups
        }

        private static readonly log4net.ILog log =
            log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The subtest columns of each test's group tables; a standard deviation column adds
        /// "_Dev".
        /// </summary>
        public static string[] GetSubtests(string whichTest)
        {
            switch (whichTest.ToUpper())
            {
                case "WMT":
                    return new[] { "IR", "DR", "CNS", "MC", "PA", "FR", "LDFR" };
                case "MSVT":
                    return new[] { "IR", "DR", "CNS", "PA", "FR" };
                case "NVMSVT":
                case "NV-MSVT":
                    return new[] { "IR", "DR", "CNS", "DRA", "DRV", "PA", "FR" };
                case "MCI":
                    return new[] { "GMP", "NIP", "VSMP", "VMP", "PIM", "MIW", "IRM", "ACB", "AAB" };
                default:
                    throw new ArgumentException("Unknown test: " + whichTest);
            }
        }

        /// <summary>
        /// A NULL or unreadable value gives -1.
        /// </summary>
        public static int ParseInt(object value)
        {
            int result;
            return int.TryParse(Convert.ToString(value), out result) ? result : -1;
        }

        public static double[] GetMeans(string whichTest, SqlCeDataReader reader)
        {
            return GetColumns(whichTest, reader, "");
        }

        public static double[] GetStdDevs(string whichTest, SqlCeDataReader reader)
        {
            return GetColumns(whichTest, reader, "_Dev");
        }

        /// <summary>
        /// A NULL column gives NaN, the value a missing subtest has everywhere else.
        /// </summary>
        private static double[] GetColumns(string whichTest, SqlCeDataReader reader, string suffix)
        {
            string[] subtests = GetSubtests(whichTest);
            double[] values = new double[subtests.Length];
            for (int i = 0; i < subtests.Length; i++)
            {
                object value = reader[subtests[i] + suffix];
                values[i] = (value == null || value == DBNull.Value) ? double.NaN : Convert.ToDouble(value);
            }
            return values;
        }

        /// <summary>
        /// Opens the database once; a file made by an older SQL CE version is upgraded in place.
        /// </summary>
        public static void UpgradeFromOlderSqlCE(string connectionString)
        {
            SqlCeConnection conn = new SqlCeConnection(connectionString);
            try
            {
                conn.Open();
            }
            catch (SqlCeInvalidDatabaseFormatException)
            {
                log.Info("Upgrading an older SQL CE database: " + conn.DataSource);
                new SqlCeEngine(connectionString).Upgrade(connectionString);
            }
            catch (Exception ex)
            {
                log.Error("Error opening the database: " + conn.DataSource, ex);
                ErrorMsg.ShowError(ex, "Error opening the database: " + conn.DataSource, "Error");
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Removes the groups that are not for the chosen age group; Both keeps all. A group with no
        /// IsAdult value is neither adults nor children.
        /// </summary>
        public static void FilterByAdultsOrChildren(List<CompGroup> groups, AdultsOrChildren adultsOrChildren)
        {
            if (adultsOrChildren == AdultsOrChildren.Adults)
                groups.RemoveAll(g => g.IsAdult != true);
            else if (adultsOrChildren == AdultsOrChildren.Children)
                groups.RemoveAll(g => g.IsAdult != false);
        }
    }
}
