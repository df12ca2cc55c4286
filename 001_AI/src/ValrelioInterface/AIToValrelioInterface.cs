using System;
using System.Collections.Generic;
using System.Reflection;
using AI;
using log4net;
using System.IO;
using VALRELIO.Contracts.Resources;

namespace AI.ValrelioInterface
{
    public static class AIToValrelioInterface
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /**
         * Copies DB files from the old AI folder to the new ones. Magic Strings
         * are used because we are copying from before TypingTutor to the
         * current structure, and messing with AI's resources would be
         * potentially BAD (trust me).
         */
        public static void CopyFromOldAI()
        {
            string patientDb = "AI_Patients.sdf";
            string groupsDb = "AI_CustomGroups.sdf";

            // Doesn't need to be in the resource file
            List<AIDBInfo> dbInfos = new List<AIDBInfo>
            {
                new AIDBInfo(name: patientDb,
                             oldBasePath: StringConstants.OldAIAppDataPath,
                             newBasePath: StringConstants.AIAppDataPath),
                new AIDBInfo(name: groupsDb,
                             oldBasePath: StringConstants.OldAIAppDataPath,
                             newBasePath: StringConstants.AICommonPath)
            };

            // One try around the whole loop: if the first copy throws, the second database is not
            // attempted; the error is only logged.
            try
            {
                foreach (AIDBInfo info in dbInfos)
                {
                    // A copy happens only when the new file is missing, so an existing database in
                    // the new folder is never overwritten and the migration can run on every
                    // start.
                    if (!File.Exists(info.NewPath) && File.Exists(info.OldPath))
                    {
                        File.Copy(info.OldPath, info.NewPath);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("Error", e);
            }
        }

        /// <summary>
        /// Checks to see if the name is in the INTERPRETED table.
        /// </summary>
        public static bool IsAlreadyInterpreted(string firstName, string lastName)
        {
            // Makes sure the database exists before querying, so a first call on a fresh install
            // does not fail.
            AIPatientsDB.CreateDatabase();
            using (var conn = AIPatientsDB.OpenConnection())
            {
                bool retval = AIPatientsDB.IsNameInDB(firstName, lastName, "INTERPRETED", conn);
                return retval;
            }
        }

        public static void AddPatientInterpreted(string firstName, string lastName)
        {
            AIPatientsDB.AddPatientInterpreted(firstName, lastName, "INTERPRETED");
        }
 
        public static void CreateAIPatientsAndCustomGroupsDBs()
        {
            Log.Debug("START");
            try
            {
                AIPatientsDB.CreateDatabase();
               
                // Remove all the names of all previously interpreted patients.
                AIPatientsDB.ClearPatientsTable("PATIENTS");
  
                // Create DB
                AICustomGroupsDB db = new AICustomGroupsDB();
                db.CreateDatabase();
            }
            catch (Exception e)
            {
                Log.Error("Error creating AIPatientsDB or AICustomGroupsDB", e);
            }
            Log.Debug("END");
        }
    }

    public class AIDBInfo
    {
        public string Name { get; }
        public string OldPath { get; }
        public string NewPath { get; }

        public AIDBInfo(string name, string oldBasePath, string newBasePath)
        {
            Name = name;
            // For example, a base path of C:\Old and name AI_Patients.sdf give
            // C:\Old\AI_Patients.sdf.
            OldPath = Path.Combine(oldBasePath, name);
            NewPath = Path.Combine(newBasePath, name);
        }
    }
}
