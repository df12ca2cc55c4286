/*
 * ExportMsvt wraps one MSVT result as a CSV row that shows the patient's details, the test details
 * and the MSVT subtest scores. ExportMsvtMap sets the patient and test columns at indexes 0 to 9
 * and 15. It pulls in MsvtSubtestsMap, which puts the five subtest scores at indexes 10 to 14, so
 * they sit between Test Type and Effort.
 */
using CsvHelper.Configuration;
using VALRELIO.Contracts.Helpers;
using System;
using System.Globalization;


namespace VALRELIO.Contracts.Model
{
    public class ExportMsvt : ExportTest<MsvtResult>
    {
        /// <summary>
        /// A fixed month-name pattern that does not depend on Culture. DateOfBirth in ExportTest
        /// uses NoTimeFormat instead.
        /// </summary>
        public String DOBFormat
        {
            get
            {
                return "MMM dd, yyyy";
            }
        }

        public String TestDate
        {
            get
            {
                // A test at exactly 00:00:00 prints only the short date. A test at 14:05:00 also
                // gets the culture's long time pattern.
                if (Result.TestDate.TimeOfDay.TotalSeconds == 0)
                    return Result.TestDate.ToString(NoTimeFormat);

                return Result.TestDate.ToString(DateAndTimeFormat);
            }
        }

        public String Diagnosis
        {
            get
            {
                // A patient without a diagnosis exports "?" rather than an empty cell.
                // SubDiagnosis follows the same rule.
                if (Result.Patient.Diagnosis != null)
                {
                    return Result.Patient.Diagnosis.Name;
                }
                return "?";
            }
        }

        public String SubDiagnosis
        {
            get
            {
                if (Result.Patient.SubDiagnosis != null)
                {
                    return Result.Patient.SubDiagnosis.Name;
                }
                return "?";
            }
        }

        public String Specify
        {
            get
            {
                return Result.Patient.Specify;
            }
        }

        /// <summary>
        /// Culture has to be set before Result is used, because every date property formats through
        /// Culture.
        /// </summary>
        public ExportMsvt(MsvtResult result)
        {
            Culture = CultureInfo.CurrentCulture;

            Result = result;

        }

        public override string ToString()
        {
            // Gives "Last, First", for example "Lee, Ann".
            return Result.Patient.LastName + ", " + Result.Patient.FirstName;
        }
    }

    public sealed class ExportMsvtMap : ClassMap<ExportMsvt>
    {
        public ExportMsvtMap()
        {
            // The Result members go into one reference map (MsvtSubtestsMap, made first so that
            // the nested maps below join it); the indexes keep the columns in this order.
            References<MsvtSubtestsMap>(m => m.Result);
            Map(m => m.LastName).Index(0).Name("Last Name");
            Map(m => m.FirstName).Index(1).Name("First Name");
            // Gender and Education are enums and are written through their converters. Diagnosis
            // has no Name call, so its header is the member name.
            Map(m => m.Gender).Index(2).TypeConverter<GenderConverter>();
            Map(m => m.DateOfBirth).Index(3).Name("Date Of Birth");
            Map(m => m.Education).Index(4).TypeConverter<EducationConverter>();
            Map(m => m.Diagnosis).Index(5).TypeConverter<NullToQuestionMarkConverter>();
            Map(m => m.SubDiagnosis).Index(6).Name("Subcategory");
            Map(m => m.Specify).Index(7).Name("Specify Other");
            Map(m => m.Result.TestDate).Index(8).Name("Test Date/Time");
            Map(m => m.Result.TestType).Index(9).Name("Test Type");
            // Index 15 comes after the five subtest columns that MsvtSubtestsMap places at 10 to
            // 14.
            Map(m => m.Result.Effort).Index(15).Name("Effort?");
        }
    }

    public sealed class MsvtSubtestsMap : ClassMap<MsvtResult>
    {
        public MsvtSubtestsMap()
        {
            // The result's IR to FR read its subtests 0 to 4, so every result needs at least five
            // subtests in IR, DR, CNS, PA, FR order.
            Map(m => m.IR).Index(10).Name("IR");
            Map(m => m.DR).Index(11).Name("DR");
            Map(m => m.CNS).Index(12).Name("CNS");
            Map(m => m.PA).Index(13).Name("PA");
            Map(m => m.FR).Index(14).Name("FR");
        }
    }
}
