/*
 * Entity linking a question item and a language to the path of its PNG image. The four-argument
 * constructor builds the path from a base folder, folder name, language name and item, and
 * UriString raises change notification through the base entity's Set.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace VALRELIO.Contracts.Model
{
    public class ImageUri : BaseEntity
    {
        public int Id { get; set; }

        public virtual Language Language { get; set; }

        public virtual QItem QItem { get; set; }

        public string FolderName { get; set; }

        public const string UriStringPropertyName = "UriString";
        private string _uriString = string.Empty;
        public string UriString
        {
            get
            {
                return _uriString;
            }

            set
            {
                Set(() => UriString, ref _uriString, value);
            }
        }

        public ImageUri(string folderName)
        {
            FolderName = folderName;
        }

        public ImageUri(string baseFolder, Language language, string folderName, QItem qItem) : this(folderName)
        {
            QItem = qItem;
            Language = language;

            // No separator is added after baseFolder, so it must end with one. For example "img/"
            // with folder "cards", language "English" and item 7 gives "img/cards/English/7.png".
            // A null language or qItem throws here.
            UriString = baseFolder + folderName + "/" + language.Name + "/" + qItem.Item + ".png";
        }
    }
}
