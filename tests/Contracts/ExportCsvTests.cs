/*
 * Runs each test under the invariant culture. The constructor sets it and Dispose restores the
 * culture captured when the instance was made; xUnit makes and disposes a fresh instance for each
 * test. Write serialises records through a registered class map and returns the nonblank lines.
 * The tests then compare the header and cells: ratios appear as percentages, unset scores as empty
 * cells and dates in invariant format.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using CsvHelper;
using CsvHelper.Configuration;
using VALRELIO.Contracts.Model;
using Xunit;

namespace Tests.Contracts
{
    /// <summary>
    /// The export maps write a header and one row per result, as the backup page writes them
    /// (WriteRecords); the WMT import map reads an exported file back.
    /// </summary>
    public class ExportCsvTests : IDisposable
    {
        /// <summary>
        /// Field initialisers run before the constructor body, so this captures the culture before
        /// it is changed.
        /// </summary>
        private readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;
        private readonly Patient _patient = new Patient
        {
            FirstName = "Ann",
            LastName = "Lee",
            Gender = Gender.Female,
            Education = Education.HighSchool,
            DateOfBirth = new DateOfBirth(Month.Mar, 4, 1970)
        };

        public ExportCsvTests()
        {
            // The invariant culture fixes the date form, such as 03/04/1970, and the decimal
            // point, so the expected strings hold on any machine.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = _culture;
        }

        private WmtResult NewWmtResult()
        {
            return new WmtResult(_patient, new WmtLanguage("English"))
            {
                TestDate = new DateTime(2019, 6, 20, 14, 30, 0),
                IRScoreRatio = 0.95m,
                DRScoreRatio = 0.9m,
                CNSScoreRatio = 0.875m,
                MCScoreRatio = 0.8m,
                PAScoreRatio = 0.7m,
                FRScoreRatio = 0.4m,
                IRAvgRT = 1.234
            };
        }

        /// <summary>
        /// Constraining TMap to ClassMap&lt;T&gt; ties the registered map to the record type being
        /// written.
        /// </summary>
        private static string[] Write<TMap, T>(params T[] records) where TMap : ClassMap<T>
        {
            var writer = new StringWriter();
            // The writer is read only after the using block ends, once the CsvWriter has been
            // disposed and has flushed its output.
            using (var csv = new CsvWriter(writer))
            {
                csv.Configuration.RegisterClassMap<TMap>();
                csv.WriteRecords(records);
            }
            // Splitting on both \r and \n with RemoveEmptyEntries drops the empty piece inside
            // each \r\n and after the last newline, leaving one string per row.
            return writer.ToString().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void ExportWmt_WritesHeaderAndRow_AndImportMapReadsItBack()
        {
            var lines = Write<ExportWmtMap, ExportWmt>(new ExportWmt(NewWmtResult()));

            Assert.Equal(2, lines.Length);
            Assert.Equal("Last Name,First Name,Gender,Date Of Birth,Education,Test Date/Time,Diagnosis,Subcategory,Specify Other,"
                + "IR,DR,CNS,MC,PA,FR,LDFR,IR Avg. Response Time (s),DR Avg. Response Time (s),MC Avg. Response Time (s)", lines[0]);
            // 0.95 becomes 95 and 0.875 becomes 87.5; the unset LDFR is empty, the 1.234 response
            // time is written as 1.23 and the diagnosis as ?.
            Assert.Equal("Lee,Ann,Female,03/04/1970,High School,06/20/2019 14:30:00,?,,,95,90,87.5,80,70,40,,1.23,,", lines[1]);

            // The lines are rejoined with \n to feed the written file back through the import map.
            using (var csv = new CsvReader(new StringReader(string.Join("\n", lines))))
            {
                csv.Configuration.RegisterClassMap<ImportWmtMap>();
                var row = csv.GetRecords<ImportWmt>().Single();
                Assert.Equal("Lee", row.LastName);
                Assert.Equal(Gender.Female, row.Gender);
                Assert.Equal(Education.HighSchool, row.Education);
                // The ? written for the diagnosis reads back as null.
                Assert.Null(row.Diagnosis);
                // The import map keeps score cells as strings, so an empty cell reads as "".
                Assert.Equal("87.5", row.CNS);
                Assert.Equal("", row.LDFR);
                Assert.Equal("1.23", row.IRAvgRT);
            }
        }

        [Fact]
        public void ExportMsvt_WritesSubtestsBetweenTestTypeAndEffort()
        {
            // The five positional scores land under IR, DR, CNS, PA and FR in that order, and
            // "Yes" goes under Effort?.
            var msvt = new MsvtResult(_patient, new DateTime(2019, 6, 20), new MsvtLanguage("English Standard"), 100, 95, 95, 80, 60, "Yes")
            {
                TestType = "Standard"
            };

            var lines = Write<ExportMsvtMap, ExportMsvt>(new ExportMsvt(msvt));

            Assert.Equal(2, lines.Length);
            Assert.Equal("Last Name,First Name,Gender,Date Of Birth,Education,Diagnosis,Subcategory,Specify Other,"
                + "Test Date/Time,Test Type,IR,DR,CNS,PA,FR,Effort?", lines[0]);
            // Unlike the WMT row, Subcategory is written as ?, and a date with no time shows
            // 00:00:00.
            Assert.Equal("Lee,Ann,Female,03/04/1970,High School,?,?,,06/20/2019 00:00:00,Standard,100,95,95,80,60,Yes", lines[1]);
        }

        [Fact]
        public void ExportAI_WritesEachTestsScoresUnderItsColumns()
        {
            var row = new ExportAI(_patient);
            row.SetWmtResult(NewWmtResult());
            row.SetMsvtResult(new MsvtResult(_patient, new DateTime(2019, 6, 20), new MsvtLanguage("English Standard"), 100, 95, 95, 80, 60, "Yes"));

            var lines = Write<ExportAIMap, ExportAI>(row);

            Assert.Equal(2, lines.Length);
            // Splitting on commas works here only because no cell in this row holds a comma or
            // quotes.
            var header = lines[0].Split(',');
            var cells = lines[1].Split(',');
            Assert.Equal(header.Length, cells.Length);
            Assert.Equal("Ann Lee", cells[Array.IndexOf(header, "name")]);
            Assert.Equal(95m, decimal.Parse(cells[Array.IndexOf(header, "wmtir")]));
            Assert.Equal(87.5m, decimal.Parse(cells[Array.IndexOf(header, "consistc")]));
            // No value was set for this column, so its cell is empty.
            Assert.Equal("", cells[Array.IndexOf(header, "delfree")]);
            Assert.Equal("80", cells[Array.IndexOf(header, "msvtpa")]);
            // Only WMT and MSVT results were set, so the nvmsvt columns stay empty.
            Assert.Equal("", cells[Array.IndexOf(header, "nvmsvtir")]);
            // This export writes the response time unrounded, unlike the 1.23 in the WMT export.
            Assert.Equal("1.234", cells[Array.IndexOf(header, "wmtir_resptime")]);
        }
    }
}
