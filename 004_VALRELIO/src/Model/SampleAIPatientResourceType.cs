namespace VALRELIO.Model
{
    /// <summary>
    /// Kinds of sample patient resource file.
    /// </summary>
    public enum SampleAIPatientResourceType
    {
        /// <summary>
        /// Indicates a PDF
        /// </summary>
        PDF,

        /// <summary>
        /// Indicates a Microsoft Word Document
        /// </summary>
        Word
    }
}
