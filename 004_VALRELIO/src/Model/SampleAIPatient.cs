/*
 * Represents a sample case shown as a patient whose last name is "Sample", with a description, a
 * selection flag and a link to a document named after the case.
 */
using System.ComponentModel.DataAnnotations.Schema;
using VALRELIO.Contracts.Services;
using VALRELIO.Contracts.Model;
using CommonServiceLocator;

namespace VALRELIO.Model 
{
    /// <summary>
    /// NotMapped keeps Entity Framework from mapping this type to a table.
    /// </summary>
    [NotMapped]
    public class SampleAIPatient : Patient
    {
        const string DEFAULT_LINK_TEXT = "Click Here";
        const string DEFAULT_LAST_NAME = "Sample";
        #region Public Properties
        public string Description { get; set; }
        public bool IsSelected { get; set; }
        public string Link { get; set; }
        public string LinkText { get; set; }
        #endregion

        #region Constructors

        /// <summary>
        /// Every public constructor chains here, so these defaults apply before their own
        /// assignments.
        /// </summary>
        private SampleAIPatient()
        {
            LinkText = DEFAULT_LINK_TEXT;
            LastName = DEFAULT_LAST_NAME;
            IsSelected = false;
        }

        public SampleAIPatient(string caseName, string description,
            SampleAIPatientResourceType resourceType)
            : this()
        {
            FirstName = caseName;
            Description = description;

            const string pdfExt = ".pdf";
            const string wordExt = ".docx";
            // Word is the fallback extension for a resource type not handled below; in that case
            // LinkText keeps "Click Here".
            string fileExt = wordExt;

            switch (resourceType)
            {
                case SampleAIPatientResourceType.PDF:
                    fileExt = pdfExt;
                    LinkText = "PDF Document";
                    break;
                case SampleAIPatientResourceType.Word:
                    fileExt = wordExt;
                    LinkText = "MS Word Document";
                    break;
            }

            // A case "Case1" with the PDF type links to "Case1.pdf".
            Link = caseName + fileExt;
        }

        /// <summary>
        /// This overload takes the link as given and builds no file name.
        /// </summary>
        public SampleAIPatient(string firstName, string description, string link, string linkText = DEFAULT_LINK_TEXT)
            : this()
        {
            FirstName = firstName;
            Description = description;
            Link = link;
            LinkText = linkText;
        }

        #endregion
    }
}
