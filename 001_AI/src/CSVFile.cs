/*
 * Wraps one CSV file on disk, holding its folder, its file name and the header columns it is
 * expected to have. LoadCSV first writes a schema.ini next to the file, then parses the file with
 * CsvHelper into a DataTable. It can keep only the first N rows, or keep all rows with named
 * patients and no duplicates, and it reports through its ref flags whether the header matched
 * ColNames. The static CreateCSVFile writes any DataTable back out as CSV, and SelectCSVFile asks
 * the user for the path to save it to.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CsvHelper;
using Shared;
using log4net;
using System.Diagnostics;
using System.Reflection;
using System.IO;

namespace AI
{
    class CSVFile
    {
        private string _filePath,
                       _fileDir,
                       _fileName,
                       _title;

        private FileInfo _fileInfo;

        /// <summary>
        /// The expected header in file order. It must be set before LoadCSV or IsCorrectCSVFile
        /// runs, and it must use the names as LoadCSV rewrites them, with '#' for '.' and F-numbers
        /// for blank headers.
        /// </summary>
        private string[] _colNames;

        static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        
        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        public string FileDir
        {
            get { return _fileDir; }
            set { _fileDir = value; }
        }

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public FileInfo FileInfo
        {
            get { return _fileInfo; }
            set { _fileInfo = value; }
        }

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }

        public string[] ColNames
        {
            get
            {
                return _colNames;
            }
            set
            {
                _colNames = value;
            }
        }

        /// <summary>
        /// Compares headers exactly: same count, same order, and case-sensitive text. For example,
        /// expected {"Last Name","First Name"} against a file giving {"First Name","Last Name"}
        /// fails at index 0.
        /// </summary>
        public bool IsCorrectCSVFile(string[] fileColNames)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + String.Join(",", fileColNames));
            // Ensure same number of columns
            // Ensure each names goes by the right order and have the same name
            if (_colNames.Length != fileColNames.Length)
            {
                log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - false");
                return false;
            }

            for (int i = 0; i < _colNames.Length; i++)
            {
                if (!_colNames[i].Equals(fileColNames[i]))
                {
                    log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - false");
                    return false;
                } 
            }
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - true");
            return true;
        }

        /// <summary>
        /// Loads the data from the CSV file based on the path to the CSV file and 
        /// the CSV file's name, with the text driver's results: the first line gives the column
        /// names, a '.' in a name reads as '#', an empty field is NULL, and the table is named
        /// dsName.
        /// </summary>
        /// <param name="numberOfRows">Number of rows from top to read.  Set to -1 to get all rows.</param>
        /// <returns>Table of data</returns>
        public DataSet LoadCSV(int numberOfRows, ref bool isValidCSV, ref bool isError, String dsName, String whichTest)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + numberOfRows + ", " + isValidCSV.ToString() + ", " + isError.ToString() + ", " + dsName + ", " + whichTest);
            
            DataSet dataSet = new DataSet();

            // The schema.ini is written before parsing starts; if writing it fails, the error is
            // reported and loading goes on.
            writeSchema(_fileDir, _fileName);

            try
            {
                DataTable table = new DataTable(dsName);
                List<String> colNames = new List<String>();

                using (CsvParser parser = new CsvParser(new StreamReader(Path.Combine(_fileDir, _fileName.Trim()))))
                {
                    string[] record = parser.Read();
                    for (int i = 0; record != null && i < record.Length; i++)
                    {
                        // Blank header cells get a name from their 1-based position, so an empty
                        // third header becomes "F3". Dots are turned into '#', so "D.O.B" becomes
                        // "D#O#B".
                        colNames.Add(record[i].Length == 0 ? "F" + (i + 1) : record[i].Replace('.', '#'));
                        table.Columns.Add(colNames[i]);
                    }

                    // A count of -1 reads to the end of the file. A count such as 5 stops once the
                    // table holds 5 rows.
                    while ((record = parser.Read()) != null && (numberOfRows == -1 || table.Rows.Count < numberOfRows))
                    {
                        DataRow row = table.NewRow();
                        // Fields past the header width are dropped. A short row leaves its
                        // remaining columns null.
                        for (int i = 0; i < Math.Min(record.Length, colNames.Count); i++)
                        {
                            row[i] = record[i].Length == 0 ? (object)DBNull.Value : record[i];
                        }
                        table.Rows.Add(row);
                    }
                }

                try
                {
                    // Filtering applies only to full loads. ToTable with distinct set to true also
                    // removes duplicate rows, even when no filter is chosen.
                    if (numberOfRows == -1) // Select all rows
                    {
                        string filter = null;
                        // These conditions are checked in order, so a name that contains both MSVT
                        // and MCI uses the bracketed "Last Name"/"First Name" filter. A filter
                        // naming a column the file lacks throws; the table is then left out of the
                        // DataSet, though the header check below still runs.
                        if (dsName.ToUpper().Contains("WMT") ||
                            dsName.ToUpper().Contains("MSVT"))
                        {
                            filter = "[Last Name] Is Not Null And [First Name] Is Not Null";
                        }
                        else if (dsName.ToUpper().Contains("MCI"))
                        {
                            filter = "LastName Is Not Null And FirstName Is Not Null";
                        }
                        table = new DataView(table, filter, null, DataViewRowState.CurrentRows).ToTable(dsName, true, colNames.ToArray());
                    }
                    dataSet.Tables.Add(table);
                }
                catch (Exception err)
                {
                    log.Error("Error filling the dataset with data from the csv file:" + _fileName, err);
                    ErrorMsg.ShowError("Error filling the dataset with data from the csv file:" + _fileName + "\n\n" + err.Message, "Error - LoadCSV");
                }

                // Runs even when the table could not be added. When the file cannot be read at
                // all, the outer catch sets isError and isValidCSV keeps whatever value the caller
                // passed in.
                isValidCSV = IsCorrectCSVFile(colNames.ToArray());
            }
            catch (Exception err)
            {
                log.Error("Error loading the data file.  Please ensure the file is not already open by another application and try again.", err);
                ErrorMsg.ShowError("Error loading the data file.  Please ensure the file is not already open by another application and try again.\n\n" + err.Message, "Error - LoadCSV");
                isError = true;
            }

            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
            return dataSet;
        }

        /// <summary>
        /// Writes a text-driver schema.ini that describes the CSV in one section named after the
        /// file. FileMode.Create replaces any existing schema.ini in that folder, so entries for
        /// other files are lost.
        /// </summary>
        private void writeSchema(String folderPath, String csvFileName)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + folderPath + ", " + csvFileName);
            try
            {
                using (System.IO.FileStream fs = new System.IO.FileStream(folderPath + "\\schema.ini",
                         System.IO.FileMode.Create, System.IO.FileAccess.Write))
                {
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(fs))
                    {
                        sw.WriteLine("[" + csvFileName + "]");
                        sw.WriteLine("ColNameHeader=True");
                        sw.WriteLine("MaxScanRows=0");
                        sw.WriteLine("Format=CSVDelimited");
                        sw.WriteLine("CharacterSet=ANSI");
                        sw.WriteLine("CurrencyThousandSymbol=,");
                        sw.WriteLine("DecimalSymbol=.");
                        sw.Close();
                        sw.Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                log.Error("Error creating schema.ini file in folder: " + folderPath + ", for csv file: " + csvFileName, e);
                ErrorMsg.ShowError(e, "Error creating schema.ini file in folder: " + folderPath + ", for csv file: " + csvFileName, "Error creating schema.ini");
            }
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Writes the header names unquoted and joined by commas, then quotes every data field and
        /// doubles any quotes inside it, so He said "hi" becomes "He said ""hi""". A null field
        /// becomes "". An existing file is overwritten, and every character is also echoed to the
        /// console.
        /// </summary>
        public static void CreateCSVFile(DataTable dt, string strFilePath)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + dt.TableName + ", " + strFilePath);
            #region Export Grid to CSV
            // Create the CSV file to which grid data will be exported.
            StreamWriter sw = new StreamWriter(strFilePath, false);
            // First we will write the headers.
            int iColCount = dt.Columns.Count;
            for (int i = 0; i < iColCount; i++)
            {
                sw.Write(dt.Columns[i]);
                Console.Write(dt.Columns[i]);
                if (i < iColCount - 1)
                {
                    sw.Write(",");
                    Console.Write(",");
                }
            }
            sw.Write(sw.NewLine);
            Console.Write(sw.NewLine);

            // Now write all the rows.
            foreach (DataRow dr in dt.Rows)
            {
                for (int i = 0; i < iColCount; i++)
                {
                    sw.Write("\"");
                    Console.Write("\"");
                    if (!Convert.IsDBNull(dr[i]))
                    {
                        sw.Write(dr[i].ToString().Replace("\"", "\"\""));
                        Console.Write(dr[i].ToString().Replace("\"", "\"\""));
                    }
                    // The closing quote and the comma are written together between fields; the
                    // last field gets only its closing quote before the newline.
                    if (i < iColCount - 1)
                    {
                        sw.Write("\",");
                        Console.Write("\",");
                    }
                    else
                    {
                        sw.Write("\"");
                        Console.Write("\"");
                    }
                }
                sw.Write(sw.NewLine);
                Console.Write(sw.NewLine);
            }
            sw.Close();
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
            #endregion
        }

        /// <summary>
        /// Opens a file dialog box for the user to select a csv file.
        /// </summary>
        /// <returns></returns>
        public static string SelectCSVFile()
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            System.Windows.Forms.SaveFileDialog sfdCsvFile = new System.Windows.Forms.SaveFileDialog();
            sfdCsvFile.DefaultExt = "csv";
            sfdCsvFile.AddExtension = true;
            sfdCsvFile.RestoreDirectory = true;
            sfdCsvFile.Filter = "CSV Files (*.csv)|*.csv";
            sfdCsvFile.Title = "Save Patient Data";
            sfdCsvFile.FileName = "Harlow's AI Data";
            System.Windows.Forms.DialogResult result = sfdCsvFile.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.OK && sfdCsvFile.FileName != "")
            {
                try
                {
                    log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + sfdCsvFile.FileName);
                    return sfdCsvFile.FileName;
                }
                catch (Exception e)
                {
                    log.Error("Error saving patient data.", e);
                    ErrorMsg.ShowError(e, "Error saving patient data.  Please ensure the .csv file is not open before saving to it.", "Error");
                }
            }
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - null");
            return null;
        }
    }
}
