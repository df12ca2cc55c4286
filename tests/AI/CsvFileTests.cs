/*
 * Loads each shipped backup CSV (WMT, MSVT, NV-MSVT, MCI) through the CSVFile subclass for its
 * test and checks the table name, the column names the forms read, which rows are kept and single
 * cell values. It also checks that a file from another test is flagged as not valid. Load copies
 * the file from the test's Data folder into the fixture's temp folder first, so the loader only
 * ever works on a copy there.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using AI;
using Xunit;

namespace Tests.AI
{
    [Collection("AI")]
    public class CsvFileTests
    {
        private readonly AIFixture _fixture;

        public CsvFileTests(AIFixture fixture)
        {
            _fixture = fixture;
        }

        private DataTable Load(Func<string, FileInfo, string, string, CSVFile> create, string fileName, string whichTest, out bool isValid)
        {
            string path = Path.Combine(_fixture.Folder, fileName);
            // Overwrite is on because the same file can be loaded twice in one run: MSVT220314.csv
            // is read once as MSVT and once as WMT.
            File.Copy(Path.Combine(AIFixture.DataDir(), fileName), path, true);
            bool isValidCSV = false, isError = false;
            // The table is named after the file without its extension, so "WMT220314.csv" gives
            // "WMT220314", which the test checks.
            DataSet ds = create(path, new FileInfo(path), _fixture.Folder, fileName)
                .LoadCSV(-1, ref isValidCSV, ref isError, fileName.Replace(".csv", ""), whichTest);
            // No error may be reported even for the file from another test; validity comes back
            // separately through isValidCSV.
            Assert.False(isError);
            isValid = isValidCSV;
            // Gives null when the DataSet holds no table.
            return ds.Tables.Count > 0 ? ds.Tables[0] : null;
        }

        [Fact]
        public void BackupFiles_LoadWithTheColumnNamesTheFormsRead()
        {
            bool isValid;
            // global:: is needed because inside namespace Tests.AI a bare AI would resolve to
            // Tests.AI.
            DataTable wmt = Load((p, f, d, n) => new global::AI.WMT(p, f, d, n), "WMT220314.csv", "WMT", out isValid);
            Assert.True(isValid);
            Assert.Equal("WMT220314", wmt.TableName);
            // The repeated row and the row without a name are left out.
            Assert.Equal(new[] { "Doe", "Roe" }, wmt.Rows.Cast<DataRow>().Select(r => r["Last Name"]));
            Assert.Equal("Head injury, mild", wmt.Rows[0]["Diagnosis"]);
            Assert.Equal("1.5", wmt.Rows[0]["MC Avg# Response Time (s)"]);
            Assert.Equal(DBNull.Value, wmt.Rows[1]["LDFR"]);

            DataTable msvt = Load((p, f, d, n) => new MSVT(p, f, d, n), "MSVT220314.csv", "MSVT", out isValid);
            Assert.True(isValid);
            Assert.Equal("Standard", msvt.Select("[Last Name] = 'Doe' AND [First Name] = 'Jane'").Single()["Test Type"]);

            DataTable nvMsvt = Load((p, f, d, n) => new NVMSVT(p, f, d, n), "NV-MSVT220314.csv", "NV-MSVT", out isValid);
            Assert.True(isValid);
            Assert.Equal("1.8", nvMsvt.Rows[0]["DRVIRT"]);

            DataTable mci = Load((p, f, d, n) => new MCI(p, f, d, n), "MCI220314.csv", "MCI", out isValid);
            Assert.True(isValid);
            Assert.Equal("14", mci.Select("LastName = 'Doe' AND FirstName = 'Jane'").Single()["GMP"]);
            Assert.Equal("1", mci.Rows[0]["Q58"]);

            // Another test's file is not valid.
            Load((p, f, d, n) => new global::AI.WMT(p, f, d, n), "MSVT220314.csv", "WMT", out isValid);
            Assert.False(isValid);
        }
    }
}
