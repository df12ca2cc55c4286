/*
 * Flattens a WMT test result into text columns for CSV export and fixes those columns' order and
 * headers. ExportWmt takes a WmtResult in its constructor and exposes string properties that
 * format the test date, the diagnosis names and each score and response time. ExportWmtMap then
 * tells CsvHelper which property goes in which of the 19 columns and which headers and type
 * converters to use. LastName, FirstName, Gender, DateOfBirth and Education are not defined here;
 * they come from the ExportTest base.
 */
using System;
using CsvHelper.Configuration;
using System.Globalization;
using VALRELIO.Contracts.Helpers;

namespace VALRELIO.Contracts.Model
{
    public class ExportWmt : ExportTest<WmtResult>
    {
        #region Public Constructors

        /// <summary>
        /// Captures the current culture and the result to format. Every getter below reads Result,
        /// so a null result fails on first read, not here.
        /// </summary>
        public ExportWmt(WmtResult result)
        {
            this.Culture = CultureInfo.CurrentCulture;
            this.Result  = result;
        }

        #endregion Public Constructors

        #region Public Properties

        public string TestDate
        {
            get
            {
                // Any nonzero time of day, fractions of a second included, selects the
                // date-and-time format. For example 14:30 gives date plus time, while exactly
                // 00:00:00 is taken to mean no time was recorded and gives the date alone.
                if (Result.TestDate.TimeOfDay.TotalSeconds != 0)
                {
                    return Result.TestDate.ToString(DateAndTimeFormat);
                }

                return Result.TestDate.ToString(NoTimeFormat);
            }
        }

        public string Diagnosis
        {
            get
            {
                // A patient with no diagnosis gets "?" rather than an empty cell. SubDiagnosis
                // below uses an empty string instead.
                if (Result.Patient.Diagnosis != null)
                {
                    return Result.Patient.Diagnosis.Name;
                }

                return "?";
            }
        }

        public string SubDiagnosis
        {
            get
            {
                if (Result.Patient.SubDiagnosis != null)
                {
                    return Result.Patient.SubDiagnosis.Name;
                }

                return String.Empty;
            }
        }

        public string Specify
        {
            get { return Result.Patient.Specify; }
        }

        public string IR
        {
            // Ratios are scaled to percentages before formatting, so a ratio of 0.75 becomes 75
            // and is then formatted with SCORE_FORMAT. A missing score gives an empty cell. The
            // same pattern repeats for DR through LDFR.
            get { return Result.IRScoreRatio == null ? String.Empty : ((decimal) (100 * Result.IRScoreRatio)).ToString(SCORE_FORMAT); }
        }

        public string DR
        {
            get { return Result.DRScoreRatio == null ? String.Empty : ((decimal)(100 * Result.DRScoreRatio)).ToString(SCORE_FORMAT); }
        }

        public string CNS
        {
            get { return Result.CNSScoreRatio == null ? String.Empty : ((decimal)(100 * Result.CNSScoreRatio)).ToString(SCORE_FORMAT); }
        }

        public string MC
        {
            get { return Result.MCScoreRatio == null ? String.Empty : ((decimal)(100 * Result.MCScoreRatio)).ToString(SCORE_FORMAT); }
        }

        public string PA
        {
            get { return Result.PAScoreRatio == null ? String.Empty : ((decimal)(100 * Result.PAScoreRatio)).ToString(SCORE_FORMAT); }
        }

        public string FR
        {
            get { return Result.FRScoreRatio == null ? String.Empty : ((decimal)(100 * Result.FRScoreRatio)).ToString(SCORE_FORMAT); }
        }

        public string LDFR
        {
            get { return Result.LDFRScoreRatio == null ? String.Empty : ((decimal)(100 * Result.LDFRScoreRatio)).ToString(SCORE_FORMAT); }
        }

        public string IRAvgRT
        {
            // Average response times are written unscaled, formatted with RT_FORMAT, and missing
            // ones give an empty cell.
            get { return Result.IRAvgRT == null ? String.Empty : Result.IRAvgRT.Value.ToString(RT_FORMAT); }
        }

        public string DRAvgRT
        {
            get { return Result.DRAvgRT == null ? String.Empty : Result.DRAvgRT.Value.ToString(RT_FORMAT); }
        }

        public string MCAvgRT
        {
            get { return Result.MCAvgRT == null ? String.Empty : Result.MCAvgRT.Value.ToString(RT_FORMAT); }
        }

        #endregion Public Properties

        #region Public Methods

        public override string ToString()
        {
            return LastName + ", " + FirstName;
        }

        #endregion Public Methods

    }

    public sealed class ExportWmtMap : ClassMap<ExportWmt>
    {
        #region Public Constructors

        public ExportWmtMap()
        {
            // Index fixes the column position from 0 to 18. Name sets the header. Columns with no
            // Name, such as IR through LDFR, fall back to the property name as their header.
            Map(m => m.LastName).Index(0).Name("Last Name");
            Map(m => m.FirstName).Index(1).Name("First Name");
            Map(m => m.Gender).Index(2).TypeConverter<GenderConverter>();
            Map(m => m.DateOfBirth).Index(3).Name("Date Of Birth");
            Map(m => m.Education).Index(4).TypeConverter<EducationConverter>();
            Map(m => m.TestDate).Index(5).Name("Test Date/Time");
            Map(m => m.Diagnosis).Index(6).TypeConverter<NullToQuestionMarkConverter>();
            Map(m => m.SubDiagnosis).Index(7).Name("Subcategory");
            Map(m => m.Specify).Index(8).Name("Specify Other");
            Map(m => m.IR).Index(9);
            Map(m => m.DR).Index(10);
            Map(m => m.CNS).Index(11);
            Map(m => m.MC).Index(12);
            Map(m => m.PA).Index(13);
            Map(m => m.FR).Index(14);
            Map(m => m.LDFR).Index(15);
            Map(m => m.IRAvgRT).Index(16).Name("IR Avg. Response Time (s)");
            Map(m => m.DRAvgRT).Index(17).Name("DR Avg. Response Time (s)");
            Map(m => m.MCAvgRT).Index(18).Name("MC Avg. Response Time (s)");
        }  

        #endregion Public Constructors

    }
}
