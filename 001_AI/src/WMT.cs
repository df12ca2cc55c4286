namespace AI
{
    /// <summary>
    /// The WMT backup file, as the WMT program exports it. The text driver reads a '.' in a
    /// header as '#'.
    /// </summary>
    class WMT : CSVFile
    {
        private readonly string[] _wmtColNames = { "Last Name", "First Name", "Gender", "Date Of Birth", "Education", "Test Date/Time", "Diagnosis", "Subcategory", "Specify Other",
            "IR", "DR", "CNS", "MC", "PA", "FR", "LDFR", "IR Avg# Response Time (s)", "DR Avg# Response Time (s)", "MC Avg# Response Time (s)" };

        public WMT(string fullPath, System.IO.FileInfo fileInfo, string directory, string fileNameWithExt)
        {
            FilePath = fullPath;
            FileInfo = fileInfo;
            FileDir = directory;
            FileName = fileNameWithExt;
            ColNames = _wmtColNames;
        }
    }
}
