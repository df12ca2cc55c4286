/*
 * Receives one row of a WMT CSV file for import. ImportWmtMap maps the same 19 column positions,
 * headers and converters as ExportWmtMap, so the two classes agree column for column. Every value
 * except Gender and Education arrives as raw text. The Gender and Education columns go through
 * type converters, so parsing them is left to those converters.
 */
using System;
using System.Linq;
using VALRELIO.Contracts.Helpers;
using GalaSoft.MvvmLight;
using System.ComponentModel.DataAnnotations.Schema;
using CsvHelper;
using CsvHelper.Configuration;
using log4net;

namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// All fields except Gender and Education stay as strings, including dates and scores. Any
    /// parsing into numbers or dates has to happen after reading.
    /// </summary>
    public class ImportWmt
    {
        #region Public Properties

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public Gender Gender { get; set; }

        public string DateOfBirth { get; set; }

        public Education Education { get; set; }

        public string TestDate { get; set; }

        public string Diagnosis { get; set; }

        public string SubDiagnosis { get; set; }

        public string Specify { get; set; }

        public string IR { get; set; }

        public string DR { get; set; }

        public string CNS { get; set; }

        public string MC { get; set; }

        public string PA { get; set; }

        public string FR { get; set; }

        public string LDFR { get; set; }

        public string IRAvgRT { get; set; }

        public string DRAvgRT { get; set; }

        public string MCAvgRT { get; set; }

        #endregion Public Properties

        #region Public Methods

        public override string ToString()
        {
            return LastName + ", " + FirstName;
        }

        #endregion Public Methods

    }

    public sealed class ImportWmtMap : ClassMap<ImportWmt>
    {
        #region Public Constructors

        public ImportWmtMap()
        {
            // Keep these indices, headers and converters in step with ExportWmtMap; a change to
            // only one side makes the two column layouts differ.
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
