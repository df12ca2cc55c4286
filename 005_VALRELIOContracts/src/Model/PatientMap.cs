/*
 * CsvHelper map for reading and writing Patient records without fixed column positions, so columns
 * are matched by header.
 */
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Model;
using CsvHelper;
using CsvHelper.Configuration;
using GalaSoft.MvvmLight;
using log4net;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALRELIO.Contracts.Model
{
    public sealed class PatientMap : ClassMap<Patient>
    {
        #region Public Constructors

        public PatientMap()
        {
            // Listing two names lets CsvHelper accept either header, such as "Last Name" or
            // "LastName".
            Map(m => m.LastName).Name("Last Name", "LastName");
            Map(m => m.FirstName).Name("First Name", "FirstName");
            // With no Name given, these columns use the property name as header and go through
            // their type converters.
            Map(m => m.Gender).TypeConverter<GenderConverter>();
            Map(m => m.DateOfBirth).Name("Date Of Birth", "DateOfBirth");
            Map(m => m.Education).TypeConverter<EducationConverter>();
            Map(m => m.Diagnosis).TypeConverter<NullToQuestionMarkConverter>();
            Map(m => m.SubDiagnosis).Name("Subcategory");
            Map(m => m.Specify).Name("Specify Other");
        }

        #endregion Public Constructors
    }
}
