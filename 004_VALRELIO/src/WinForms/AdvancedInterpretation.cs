using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AI.ValrelioInterface;
using Licensing.Model;
using Licensing.Services;
using log4net;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Resources;
using Shared;

namespace VALRELIO.WinForms
{
    /// <summary>
    /// Reporting -> Advanced Interpretation: hands the patient's chosen results to AI's
    /// interpretation window in this process. AI's own start checks its registration, which this
    /// path does not pass through, so the same rule is kept here on VALRELIO's licence: a valid
    /// licence, and one AI credit for each patient not interpreted before, as AI's MainForm does.
    /// </summary>
    public static class AdvancedInterpretation
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private const string Title = "Advanced Interpretation";

        /// <summary>
        /// Returns the opened window, or null when there is nothing valid to interpret, the licence
        /// refuses, or the user declines to use a credit.
        /// </summary>
        public static Form Open(Patient patient, WmtResult wmt, MsvtResult msvt, NvResult nv, MciResult mci, ICheckRegistration checkReg)
        {
            Log.Info("START " + patient);
            if (patient == null)
            {
                return null;
            }
            if (!checkReg.HasValidCode())
            {
                MessageBox.Show("A valid registration code is needed for interpretation.", Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }

            var prep = new PrepForInterpretForm(wmt, msvt, nv, mci);
            prep.SetDgvRows();
            if (!prep.HasAValidTestResult)
            {
                MessageBox.Show("The patient has no complete test result to interpret.", Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }

            PrepareAIFiles();
            if (!AIToValrelioInterface.IsAlreadyInterpreted(patient.FirstName, patient.LastName))
            {
                if (!RemoveOneCredit(checkReg))
                {
                    return null;
                }
                AIToValrelioInterface.AddPatientInterpreted(patient.FirstName, patient.LastName);
            }

            var aiPatient = new AI.Patient(patient.LastName, patient.FirstName,
                                           patient.DateOfBirth == null ? string.Empty : patient.DateOfBirth.ToString(),
                                           patient.Gender.ToString());
            var form = new AI.MDI_Interpret(aiPatient, prep.dgv_mci, prep.dgv_msvt, prep.dgv_nv, prep.dgv_wmt);
            form.Show();
            Log.Info("END");
            return form;
        }

        private static bool _aiFilesReady;

        /// <summary>
        /// What AI's start (Program.InitializeFiles) readies before its windows open, done once a
        /// run through AI's interface for VALRELIO: the old AI's databases moved over, the groups
        /// database and report files that ship beside the program copied to AI's folder, and the
        /// patients and custom groups databases made.
        /// </summary>
        private static void PrepareAIFiles()
        {
            if (_aiFilesReady)
            {
                return;
            }
            AIToValrelioInterface.CopyFromOldAI();
            string programFolder = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string folder in new[] { "RTF_Files", "PDF_Files" })
            {
                if (Directory.Exists(Path.Combine(programFolder, folder)))
                {
                    Util.CopyFolder(Path.Combine(programFolder, folder), Path.Combine(StringConstants.AICommonPath, folder));
                }
            }
            Util.CopyFileOverwrite(Path.Combine(programFolder, "AI_Groups.sdf"), Path.Combine(StringConstants.AICommonPath, "AI_Groups.sdf"));
            AIToValrelioInterface.CreateAIPatientsAndCustomGroupsDBs();
            _aiFilesReady = true;
        }

        /// <summary>
        /// AI's rule (MainForm.RemoveOneTestCredit) on the licence's AI credits: none left
        /// refuses; otherwise the user confirms and one credit is written back, which must read
        /// back as written.
        /// </summary>
        private static bool RemoveOneCredit(ICheckRegistration checkReg)
        {
            int credits = checkReg.AiCredits;
            if (credits <= 0)
            {
                MessageBox.Show("We're sorry but you are out of test credits.", Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (MessageBox.Show("Warning!  This action will use up 1 test credit.  You have " + credits + " test credit(s) remaining.\n\n" +
                                "Are you sure you want to proceed?", Title, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
            {
                return false;
            }
            checkReg.AiCredits = credits - 1;
            if (checkReg.AiCredits != credits - 1)
            {
                Log.Error("The AI credits could not be written");
                return false;
            }
            return true;
        }
    }
}
