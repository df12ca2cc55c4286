/*
 * Describes one CSV file in the NVMSVT layout: the constructor stores the path details in the
 * CSVFile base properties and sets ColNames to twenty-six headings.
 */
using System;

namespace AI
{
    class NVMSVT : CSVFile
    {
        /// <summary>
        /// The first ten headings match MSVT; DRA and DRV sit between CNS and PA, and eight more
        /// headings follow Effort?.
        /// </summary>
        string[] _NVMSVTColNames = { "Last Name", "First Name", "Gender", "Date Of Birth", "Education", "Diagnosis", "Subcategory", "Specify Other",
                                         "Test Date/Time", "Test Type", "IR", "DR", "CNS", "DRA", "DRV", "PA", "FR", "Effort?", "IRCRT", "IRIRT", "DRCRT", "DRIRT", "DRACRT", "DRAIRT", "DRVCRT", "DRVIRT" };

        public NVMSVT(string fullPath, System.IO.FileInfo fileInfo, string directory, string fileNameWithExt)
        {
            FilePath = fullPath;
            FileInfo = fileInfo;
            FileDir = directory;
            FileName = fileNameWithExt;
            ColNames = _NVMSVTColNames;
        }
    }
}
