/*
 * Describes one CSV file in the MSVT layout: the constructor stores the path details in the
 * CSVFile base properties and sets ColNames to the sixteen expected headings, which end with IR,
 * DR, CNS, PA, FR and Effort?.
 */
namespace AI
{
 class MSVT : CSVFile 
   {
       private readonly string[] _msvtColNames = { "Last Name", "First Name", "Gender", "Date Of Birth", "Education", "Diagnosis", "Subcategory", "Specify Other",
           "Test Date/Time", "Test Type", "IR", "DR", "CNS", "PA", "FR", "Effort?" };

       public MSVT(string fullPath, System.IO.FileInfo fileInfo, string directory, string fileNameWithExt)
       {
           FilePath = fullPath;
           FileInfo = fileInfo;
           FileDir = directory;
           FileName = fileNameWithExt;
           ColNames = _msvtColNames;
       }

   }
}
