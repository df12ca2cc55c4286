/*
 * Builds an export of every patient's test results and finds, copies and prunes dated data files
 * on disk. PrepareAllDataSpreadsheet sorts the shared patient list, looks up each patient's rows
 * in the four loaded result DataSets, lays them side by side in one table and writes it to a CSV
 * file the user picks. GetMostRecentBAKorCSVFile scans a folder for files named as the program
 * prefix plus six digits (year, month, day) and returns the newest one.
 * CopyDataFileToDefaultDirectory copies a chosen file into the default directory under a .csv name
 * and then calls RemoveOldCSVFiles, which deletes other dated .csv files of the same program
 * there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using log4net;
using Shared;
using AI;

namespace AI
{
    public partial class MainForm : GradientForms.BaseFormGradient
    {
        /// <summary>
        ///  This method selects data that was queried from the database, puts this data into a
        ///         DataSet that will be exported to a csv file that the operator can read into Excel, saves it using a
        ///         SaveFileDialog in a new or existing folder.
        /// 
        ///         The datatable columns' strings must match the actual header in the database tables so that the correct
        ///         data will be copied in.
        /// 
        ///         Since different people can have different numbers of repitions for each test (MCI=1, MSVT=3 or more,
        ///         NVMSVT=3 or more, WMT=2 or more) then we need to put tables of different widths next to each other,
        ///         based upon which tests were run for each patient.
        /// </summary>
        private void PrepareAllDataSpreadsheet()
        {
            // Every column holds strings. The loops below write into these columns by name, so a
            // column that is renamed here but not there throws inside the per-patient try, and
            // that catch ends the whole export.
            DataTable dataTable = new DataTable("AllData");
            dataTable.Columns.Add("name", typeof (string));

            dataTable.Columns.Add("wmtir", typeof (string));
            dataTable.Columns.Add("wmtdr", typeof (string));

            dataTable.Columns.Add("consistc", typeof (string));
            dataTable.Columns.Add("multchoi", typeof (string));
            dataTable.Columns.Add("passoc", typeof (string));
            dataTable.Columns.Add("freerec", typeof (string));
            dataTable.Columns.Add("delfree", typeof (string));
            dataTable.Columns.Add("msvtir", typeof (string));
            dataTable.Columns.Add("msvtdr", typeof (string));
            dataTable.Columns.Add("msvtcons", typeof (string));
            dataTable.Columns.Add("msvtpa", typeof (string));
            dataTable.Columns.Add("msvtfr", typeof (string));
            dataTable.Columns.Add("nvmsvtir", typeof (string));
            dataTable.Columns.Add("nvmsvtdr", typeof (string));
            dataTable.Columns.Add("nvmsvtcn", typeof (string));
            dataTable.Columns.Add("nvmsdra", typeof (string));
            dataTable.Columns.Add("nvmsdrv", typeof (string));
            dataTable.Columns.Add("nvmsvtpa", typeof (string));
            dataTable.Columns.Add("nvmsvtfr", typeof (string));
            dataTable.Columns.Add("Mci_gmp1", typeof (string));
            dataTable.Columns.Add("nip", typeof (string));
            dataTable.Columns.Add("vsmp", typeof (string));
            dataTable.Columns.Add("vmp", typeof (string));
            dataTable.Columns.Add("pim", typeof (string));
            dataTable.Columns.Add("miw", typeof (string));
            dataTable.Columns.Add("irm", typeof (string));
            dataTable.Columns.Add("acb", typeof (string));
            dataTable.Columns.Add("aab", typeof (string));
           
            dataTable.Columns.Add("wmtir_resptime", typeof (string));
            dataTable.Columns.Add("wmtdr_resptime", typeof (string));
            dataTable.Columns.Add("wmtmc_resptime", typeof (string));

            dataTable.Columns.Add("nvmsvtir_crt", typeof (string));
            dataTable.Columns.Add("nvmsvtir_irt", typeof (string));
            dataTable.Columns.Add("nvmsvtdr_crt", typeof (string));
            dataTable.Columns.Add("nvmsvtdr_irt", typeof (string));
            dataTable.Columns.Add("nvmsvtdra_crt", typeof (string));
            dataTable.Columns.Add("nvmsvtdra_irt", typeof (string));
            dataTable.Columns.Add("nvmsvtdrv_crt", typeof (string));
            dataTable.Columns.Add("nvmsvtdrv_irt", typeof (string));

            // Sort it. because we count up the widths of all osf the tests and
            // we need them to appear in name order and also use them in two loops!
            List<Patient> patientList = _patientsList;
            // patientList is the same List object as _patientsList, so this sort reorders the
            // field itself and the new order persists after this method returns.
            try
            {
                patientList.Sort();
            }
            catch (Exception ex)
            {
                // A failed sort does not stop the export; the loop below then runs over the list
                // in whatever order it was left.
                Log.Error("Error sorting all data by patient Name.  Results may be out of order", ex);
                ErrorMsg.ShowError(ex, "Error sorting all data by patient Name.  Results may be out of order",
                                   "Error Sorting");
            }

            // Each patient contributes one or more rows, added only after all four tests for that
            // patient have been merged.
            for (int j = 0; j < patientList.Count; j++)
            {
                //find MCI, MSVT, NVMSVT, and WMT tables based on Last Name and First Name
                Patient p = patientList[j];

                // A null array means that test was not run for this patient, which is distinct
                // from a test that was run but has no matching rows.
                DataRow[] dataRowsWMT = null;
                DataRow[] dataRowsMSVT = null;
                DataRow[] dataRowsNVMSVT = null;
                DataRow[] dataRowsMCI = null;
                try
                {
                    // TestsCompleted is read by position: 0 is MCI, 1 is MSVT, 2 is NVMSVT and 3
                    // is WMT.
                    if (p.TestsCompleted[0]) //MCI
                    {
                        // Single quotes are doubled so that a name such as O'Brien becomes
                        // O''Brien inside the Select filter string. The MCI table's name columns
                        // have no spaces, so they need no brackets.
                        dataRowsMCI =
                            _dsMCI.Tables[0].Select("LastName = '" + p.LastName.Replace("'", "''") +
                                                    "' AND FirstName = '" + p.FirstName.Replace("'", "''") + "'");
                    }
                    if (p.TestsCompleted[1]) //MSVT
                    {
                        // The MSVT, NVMSVT and WMT tables name their columns "Last Name" and
                        // "First Name". A name containing a space must be wrapped in brackets in a
                        // DataTable.Select expression.
                        dataRowsMSVT =
                            _dsMSVT.Tables[0].Select("[Last Name] = '" + p.LastName.Replace("'", "''") +
                                                     "' AND [First Name] = '" + p.FirstName.Replace("'", "''") + "'");
                    }
                    if (p.TestsCompleted[2]) //NVMSVT
                    {
                        dataRowsNVMSVT =
                            _dsNVMSVT.Tables[0].Select("[Last Name] = '" + p.LastName.Replace("'", "''") +
                                                       "' AND [First Name] = '" + p.FirstName.Replace("'", "''") + "'");
                    }
                    if (p.TestsCompleted[3]) //WMT
                    {
                        dataRowsWMT =
                            _dsWMT.Tables[0].Select("[Last Name] = '" + p.LastName.Replace("'", "''") + "' AND [First Name] = '" +
                                                    p.FirstName.Replace("'", "''") + "'");
                    }

                    // Find out how many rows we need
                    int dataRowTotal = 0;
                    int dataRowCountMci = 0;
                    int dataRowCountMsvt = 0;
                    int dataRowCountNvmsvt = 0;
                    int dataRowCountWmt = 0;

                    
                    // Null arrays count as zero rows, so a test that was not run adds no width.
                    if (dataRowsMCI != null)
                        dataRowCountMci = dataRowsMCI.Length;
                    if (dataRowsMSVT != null)
                        dataRowCountMsvt = dataRowsMSVT.Length;
                    if (dataRowsNVMSVT != null)
                        dataRowCountNvmsvt = dataRowsNVMSVT.Length;
                    if (dataRowsWMT != null)
                        dataRowCountWmt = dataRowsWMT.Length;

                    // The patient gets as many output rows as the test with the most repetitions.
                    // For example, MCI with 1, MSVT with 3 and WMT with 2 gives 3 rows.
                    dataRowTotal = dataRowCountMci;
                    if (dataRowCountMsvt > dataRowTotal)
                        dataRowTotal = dataRowCountMsvt;
                    if (dataRowCountNvmsvt > dataRowTotal)
                        dataRowTotal = dataRowCountNvmsvt;
                    if (dataRowCountWmt > dataRowTotal)
                        dataRowTotal = dataRowCountWmt;

                    // NewRow creates rows that follow the table's schema but are not yet part of
                    // it. Each slot i receives repetition i of every test that has at least i+1
                    // rows.
                    DataRow[] dataRows = new DataRow[dataRowTotal];
                    for (int i = 0; i < dataRows.Length; i++)
                        dataRows[i] = dataTable.NewRow();

                    if (dataRowsMCI != null)
                    {
                        for (int i = 0; i < dataRowCountMci; i++)
                        {
                            // The name is set in every test's loop because a slot may be filled by
                            // only one test. In the 1/3/2 example, row 2 gets its name only from
                            // the MSVT loop.
                            dataRows[i]["name"] = p.FirstName + " " + p.LastName;
                            //MCI
                            dataRows[i]["Mci_gmp1"] = Util.ConvertObjectToString(dataRowsMCI[i]["GMP"]);
                            dataRows[i]["nip"] = Util.ConvertObjectToString(dataRowsMCI[i]["NIP"]);
                            dataRows[i]["vsmp"] = Util.ConvertObjectToString(dataRowsMCI[i]["VSMP"]);
                            dataRows[i]["vmp"] = Util.ConvertObjectToString(dataRowsMCI[i]["VMP"]);
                            dataRows[i]["pim"] = Util.ConvertObjectToString(dataRowsMCI[i]["PIM"]);
                            dataRows[i]["miw"] = Util.ConvertObjectToString(dataRowsMCI[i]["MIW"]);
                            dataRows[i]["irm"] = Util.ConvertObjectToString(dataRowsMCI[i]["IRM"]);
                            dataRows[i]["acb"] = Util.ConvertObjectToString(dataRowsMCI[i]["ACB"]);
                            dataRows[i]["aab"] = Util.ConvertObjectToString(dataRowsMCI[i]["AAB"]);

                        }
                    }
                    // Each test writes only its own columns, so in rows past a test's count that
                    // test's columns stay unset.
                    if (dataRowsMSVT != null)
                    {
                        //MSVT
                        for (int i = 0; i < dataRowCountMsvt; i++)
                        {
                            dataRows[i]["name"] = p.FirstName + " " + p.LastName;
                            dataRows[i]["msvtir"] = Util.ConvertObjectToString(dataRowsMSVT[i]["IR"]);
                            dataRows[i]["msvtdr"] = Util.ConvertObjectToString(dataRowsMSVT[i]["DR"]);
                            dataRows[i]["msvtcons"] = Util.ConvertObjectToString(dataRowsMSVT[i]["CNS"]);
                            dataRows[i]["msvtpa"] = Util.ConvertObjectToString(dataRowsMSVT[i]["PA"]);
                            dataRows[i]["msvtfr"] = Util.ConvertObjectToString(dataRowsMSVT[i]["FR"]);
                        }
                    }

                    if (dataRowsNVMSVT != null)
                    {
                        //NVMSVT
                        for (int i = 0; i < dataRowCountNvmsvt; i++)
                        {
                            dataRows[i]["name"] = p.FirstName + " " + p.LastName;
                            dataRows[i]["nvmsvtir"] = Util.ConvertObjectToString(dataRowsNVMSVT[i]["IR"]);
                            dataRows[i]["nvmsvtdr"] =  Util.ConvertObjectToString(dataRowsNVMSVT[i]["DR"]);
                            dataRows[i]["nvmsvtcn"] =  Util.ConvertObjectToString(dataRowsNVMSVT[i]["CNS"]);
                            dataRows[i]["nvmsdra"] =  Util.ConvertObjectToString(dataRowsNVMSVT[i]["DRA"]);
                            dataRows[i]["nvmsdrv"] =  Util.ConvertObjectToString(dataRowsNVMSVT[i]["DRV"]);
                            dataRows[i]["nvmsvtpa"] =  Util.ConvertObjectToString(dataRowsNVMSVT[i]["PA"]);
                            dataRows[i]["nvmsvtfr"] =  Util.ConvertObjectToString(dataRowsNVMSVT[i]["FR"]);

                            // Only NVMSVT supplies these paired per-subtest timing values. IRCRT,
                            // IRIRT and the others map one to one onto the _crt and _irt output
                            // columns.
                            dataRows[i]["nvmsvtir_crt"] = Util.ConvertObjectToString(dataRowsNVMSVT[i]["IRCRT"]);
                            dataRows[i]["nvmsvtir_irt"] = Util.ConvertObjectToString(dataRowsNVMSVT[i]["IRIRT"]);
                            dataRows[i]["nvmsvtdr_crt"] = Util.ConvertObjectToString(dataRowsNVMSVT[i]["DRCRT"]);
                            dataRows[i]["nvmsvtdr_irt"] = Util.ConvertObjectToString(dataRowsNVMSVT[i]["DRIRT"]);
                            dataRows[i]["nvmsvtdra_crt"] = Util.ConvertObjectToString(dataRowsNVMSVT[i]["DRACRT"]);
                            dataRows[i]["nvmsvtdra_irt"] = Util.ConvertObjectToString(dataRowsNVMSVT[i]["DRAIRT"]);
                            dataRows[i]["nvmsvtdrv_crt"] = Util.ConvertObjectToString(dataRowsNVMSVT[i]["DRVCRT"]);
                            dataRows[i]["nvmsvtdrv_irt"] = Util.ConvertObjectToString(dataRowsNVMSVT[i]["DRVIRT"]);
                        }
                    }

                    if (dataRowsWMT != null)
                    {
                        //WMT
                        for (int i = 0; i < dataRowCountWmt; i++)
                        {
                            dataRows[i]["name"] = p.FirstName + " " + p.LastName;
                            dataRows[i]["wmtir"] = Util.ConvertObjectToString(dataRowsWMT[i]["IR"]);
                            dataRows[i]["wmtdr"] = Util.ConvertObjectToString(dataRowsWMT[i]["DR"]);
                            dataRows[i]["consistc"] = Util.ConvertObjectToString(dataRowsWMT[i]["CNS"]);
                            dataRows[i]["multchoi"] = Util.ConvertObjectToString(dataRowsWMT[i]["MC"]);
                            dataRows[i]["passoc"] = Util.ConvertObjectToString(dataRowsWMT[i]["PA"]);
                            dataRows[i]["freerec"] = Util.ConvertObjectToString(dataRowsWMT[i]["FR"]);
                            dataRows[i]["delfree"] = Util.ConvertObjectToString(dataRowsWMT[i]["LDFR"]);
                            // These source header names contain '#' and spaces, and they must
                            // match the WMT table's column names exactly.
                            dataRows[i]["wmtir_resptime"] = Util.ConvertObjectToString(dataRowsWMT[i]["IR Avg# Response Time (s)"]);
                            dataRows[i]["wmtdr_resptime"] = Util.ConvertObjectToString(dataRowsWMT[i]["DR Avg# Response Time (s)"]);
                            dataRows[i]["wmtmc_resptime"] = Util.ConvertObjectToString(dataRowsWMT[i]["MC Avg# Response Time (s)"]);                            
                        }
                    }
               
                    // Rows join the table only here. If an exception occurs earlier for this
                    // patient, none of the patient's rows are added.
                    foreach (DataRow dataRow1 in dataRows)
                    {
                        dataTable.Rows.Add(dataRow1);
                    }
                }
                catch (Exception eGetdata)
                {
                    // Returning here ends the whole export: no save dialog appears, no file is
                    // written, and rows already built for earlier patients are dropped with the
                    // local table.
                    Cursor.Current = Cursors.Default;
                    ErrorMsg.ShowError(eGetdata, "Error retrieving data for [" + p.LastName + ", " + p.FirstName +
                                                 "].\n\nThis person's data might not appear in the Export All Data Spreadsheet.", "Error");
                    Log.Error("Error retrieving data for [" + p.LastName + ", " + p.FirstName +
                              "].\n\nThis person's data might not appear in the Export All Data Spreadsheet.", eGetdata);
                    return;
                }
            }
            Cursor.Current = Cursors.Default;
            // A null path means no file was chosen, and nothing is written.
            string filePath = CSVFile.SelectCSVFile();
            if (filePath != null)
            {
                // Write file
                try
                {
                    // A write failure is logged and shown to the user, and the method then ends
                    // normally.
                    CSVFile.CreateCSVFile(dataTable, filePath);
                }
                catch (Exception eExportData)
                {
                    Log.Error(
                        "Error exporting data.  Please ensure you do not already have a file open with the same file Name and try again.",
                        eExportData);
                    ErrorMsg.ShowError(eExportData,
                                       "Error exporting data.  Please ensure you do not already have a file open with the same file Name and try again.",
                                       "Error");
                }
            }
        }

        /// <summary>
        /// Looks at the MyDocuments/<program> folder for .bak or .csv (depending on the <code>isBakFile</code> parameter),
        /// parses out the date the file was saved and returns the most recent one.
        /// 
        /// D07/D09/D11/D12 database backup is .bak format
        /// WMT is .csv format
        /// </summary>
        /// <param name="folder">the full path to the folder where we'll look for this file</param>
        /// <param name="whichProgram">Which file are we looking for? (D07, D09, D11, D12, WMT, etc.</param>
        /// <param name="isBakFile">is this the SQL Server database backup file (.bak)?  if not, it must be a csv file, which would be the WMT program</param>
        /// <returns></returns>
        public string GetMostRecentBAKorCSVFile(string folder, string whichProgram, bool isBakFile)
        {
            // Logs the arguments at start and the chosen path (or null) at the end.
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + folder + ", " + whichProgram + ", " +
                     isBakFile);
            string retVal = null;
            // The regex matches six consecutive digits. It is applied only to the six characters
            // right after the program prefix.
            Regex regex = new Regex(@"\d{6}");
            // A missing folder skips the scan, and the method returns null.
            if (Directory.Exists(folder))
            {

                // Get  list of all activity reports (.bak files for D07/D09/D11/D12 or .csv files for WMT)
                string[] dirList = Directory.GetFiles(folder);

                // The scan starts at DateTime.MinValue, so the first valid dated file always
                // becomes the current newest.
                DateTime mostRecent = DateTime.MinValue;
                foreach (string fileName in dirList)
                {
                    string shortFileName = Path.GetFileName(fileName);
                    // The expected name is the prefix, six date digits and a four-character
                    // extension. For example, with prefix "D07" the length is 3 + 6 + 4 = 13, as
                    // in "D07120315.bak".
                    int expectedNameLength = whichProgram.Length + (2+2+2) + /*4 for .csv or .bak*/ 4;
                    // All three checks must pass. The StartsWith test on the prefix is
                    // case-sensitive, so a file whose prefix differs only in case is ignored.
                    if (shortFileName.StartsWith(whichProgram) && shortFileName.Length == expectedNameLength && regex.Match(shortFileName.Substring(whichProgram.Length, 6)).Success)
                    {
                        // The extension test lowercases the name first, so ".BAK" and ".bak" both
                        // match.
                        if (isBakFile)
                        {
                            //we need to find a database backup file (.bak)
                            if (!shortFileName.ToLower().EndsWith(".bak"))
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (!shortFileName.ToLower().EndsWith(".csv"))
                            {
                                continue;
                            }
                        }

                        // Get the year, month and day

                        var year = 1;
                        int month = 1;
                        int day = 1;

                        // If parsing throws, the error is shown and the defaults of 1 stay in
                        // place for any part not yet parsed.
                        try
                        {
                            year = int.Parse(shortFileName.Substring(whichProgram.Length, 2));
                            month = int.Parse(shortFileName.Substring(whichProgram.Length + 2, 2));
                            day = int.Parse(shortFileName.Substring(whichProgram.Length + 4, 2));
                        }
                        catch (Exception eParseFilenameYmd)
                        {
                            Log.Error("Unable to parse filename from the MyDocuments/" + whichProgram + " folder", eParseFilenameYmd);
                            ErrorMsg.ShowError(eParseFilenameYmd, "Unable to parse filename from the MyDocuments/" + whichProgram + " folder", "Error getting most recent .bak file");
                        }
                        // Two-digit years 80 to 99 map to the 1900s, and all others map to the
                        // 2000s. For example, "98" becomes 1998 and "12" becomes 2012.
                        if (year >= 80 && year <= 99)
                        {
                            year += 1900;
                        }
                        else
                        {
                            year += 2000;
                        }
                        DateTime modDate = new DateTime(year, month, day);
                        // The comparison is strict, so when two files carry the same date, the one
                        // met first in the directory listing is kept.
                        if (DateTime.Compare(modDate, mostRecent) > 0)
                        {
                            // We found a newer file
                            mostRecent = modDate;
                            retVal = fileName;
                        }
                    }
                }
            }
            if (retVal != null)
            {
                Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + retVal);
                return retVal;
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - null");
            return null;
        }
        /// <summary>
        /// Copies the given data file into the default directory as a .csv file and removes older .csv files of the same program.
        /// </summary>
        /// <param name="whichProgram"></param>
        /// <param name="resultPath"></param>
        /// <returns>the path of the copied .csv file, or null if no file was given</returns>
        private string CopyDataFileToDefaultDirectory(string whichProgram, string resultPath)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + whichProgram + ", " + resultPath);

            // A null path skips both the copy and the cleanup, and the method returns null.
            if (resultPath != null)
            {
                // Only the file name changes to a .csv extension; File.Copy copies the bytes
                // unchanged. The target sits directly in Util.AIDefaultDirectory.
                string csvResultPath = Util.AIDefaultDirectory + "\\" +
                                          Path.GetFileNameWithoutExtension(resultPath) + ".csv";
                try
                {
                    // The overwrite flag is true, so an existing file with the same name in the
                    // default directory is replaced.
                    File.Copy(resultPath, csvResultPath, true);
                }
                catch (Exception eBakCsvCopy)
                {
                    Log.Error("Error copying data from the .bak file to .csv format", eBakCsvCopy);
                    ErrorMsg.ShowError(eBakCsvCopy.Message + "\n\nError copying data from the .bak file to .csv format",
                                       "Error");
                }
                // Cleanup runs even when the copy failed. The target path is returned in either
                // case, so callers cannot tell from the result whether the copy succeeded.
                RemoveOldCSVFiles(whichProgram, csvResultPath);
                Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + csvResultPath);
                return csvResultPath;
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - null");
            return null;
        }
        /// <summary>
        /// Removes any .csv files of the given program from the default directory, except the one just copied there.
        /// </summary>
        private void RemoveOldCSVFiles(string whichProgram, string dontDeleteThisFile)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + whichProgram + ", " + dontDeleteThisFile);

            // Uses the same naming rule as GetMostRecentBAKorCSVFile: program prefix, six digits,
            // four-character extension.
            var regex = new Regex(@"\d{6}");
            // A missing default directory means nothing is deleted.
            if (Directory.Exists(Util.AIDefaultDirectory))
            {

                // Get list of all files in the default directory
                string[] dirList = Directory.GetFiles(Util.AIDefaultDirectory);

                foreach (string fileName in dirList)
                {
                    string shortFileName = Path.GetFileName(fileName);
                    int expectedNameLength = whichProgram.Length + (2 + 2 + 2) + /*4 for .csv or .bak*/ 4;
                    if (shortFileName.StartsWith(whichProgram) && shortFileName.Length == expectedNameLength && regex.Match(shortFileName.Substring(whichProgram.Length, 6)).Success)
                    {
                        // Only .csv files are removed, so dated .bak files with the same prefix
                        // stay. The kept file is matched by short name only, with a case-sensitive
                        // comparison.
                        if (shortFileName.ToLower().EndsWith(".csv") && !shortFileName.Equals(Path.GetFileName(dontDeleteThisFile)))
                        {
                            //we need to delete this file
                            try
                            {
                                File.Delete(fileName);
                            }
                            catch (Exception eDelete)
                            {
                                // A failed delete is logged as a warning and the loop moves on to
                                // the next file, so one locked file does not stop the cleanup.
                                Log.Warn("Unable to delete old csv file: " + fileName, eDelete);
                            }
                        }
                    }
                }
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

    }
}
