using System.Collections.Generic;

namespace AI
{
    /// <summary>
    /// The MCI backup file: the patient, the nine raw scale scores, the two practice questions and
    /// the answers to questions Q1 to Q58.
    /// </summary>
    class MCI : CSVFile
    {
        public MCI(string fullPath, System.IO.FileInfo fileInfo, string directory, string fileNameWithExt)
        {
            FilePath = fullPath;
            FileInfo = fileInfo;
            FileDir = directory;
            FileName = fileNameWithExt;

            var colNames = new List<string> { "LastName", "FirstName", "Gender", "DateOfBirth", "Education", "TestVersion", "TestDate",
                "GMP", "NIP", "VSMP", "VMP", "PIM", "MIW", "IRM", "ACB", "AAB", "PQ1", "PQ2" };
            for (int i = 1; i <= MciScore.NUM_MCI_QUESTIONS; i++)
            {
                colNames.Add("Q" + i);
            }
            ColNames = colNames.ToArray();
        }
    }
}
