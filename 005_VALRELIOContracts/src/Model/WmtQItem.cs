/*
 * Represents one word of a question with its type, an optional MCIndex and a resolved image path.
 * Items order by their Item text. SetCurrentImageUriString builds a file name from the question
 * number and the word, resolves it against two base image folders, and stores the result through
 * the notifying CurrentImageUriString property. When the result is empty or the file is missing,
 * the method only logs an error and returns.
 */
using System;
using System.IO;
using System.Reflection;
using VALRELIO.Contracts.Resources;
using log4net;

namespace VALRELIO.Contracts.Model
{
    public class WmtQItem : QItem, IComparable, IComparable<WmtQItem>
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public const string ListPresentationUriPropertyName = "ListPresentationUri";
        public const string CurrentImageUriStringPropertyName = "CurrentImageUriString";
        private string _currentImageUriString = string.Empty;
        public string CurrentImageUriString
        {
            get { return _currentImageUriString; }
            set
            {
                // Set stores the value and raises change notification; the debug line below is
                // skipped when the new value is null.
                Set(() => CurrentImageUriString, ref _currentImageUriString, value);
                if (_currentImageUriString != null)
                {
                    Log.Debug("set CurrentImageUriString to: " + _currentImageUriString);
                }
            }
        }

        public WmtQItemType ItemType { get; set; }

        public virtual WmtQ WmtQ { get; set; }

        public int? MCIndex { get; set; }


        public WmtQItem()
        { }

        public WmtQItem(string item, WmtQItemType itemType)
        {
            Item = item;
            ItemType = itemType;
        }

        /// <summary>
        /// The third argument is stored in MCIndex and may be null.
        /// </summary>
        public WmtQItem(string item, WmtQItemType itemType, int? mcIndex)
            : this(item, itemType)
        {
            MCIndex = mcIndex;
        }



        /// <summary>
        /// The path is built as language/subfolder/qNum_Item.png. For example, "en", "wmt", 3 and
        /// Item "cat" give en\wmt\3_cat.png on Windows. The resolved value is assigned even when it
        /// is empty or names a missing file, so callers must check CurrentImageUriString
        /// themselves.
        /// </summary>
        public void SetCurrentImageUriString(string language, string subFolderName, int qNum)
        {
            var path = Path.Combine(language, subFolderName, qNum + "_" + Item + ".png");
            CurrentImageUriString = StringConstants.GetPathFromPossibleBasePaths(path, new[] { StringConstants.WmtCommonImagesPath, StringConstants.BaseWmtAppDataImagesPath });
            if (string.IsNullOrEmpty(_currentImageUriString))
            {
                Log.Error("error setting _currentImageUriString, qNum: " + qNum);
                return;
            }
            if (!File.Exists(_currentImageUriString))
            {
                Log.Error("error setting _currentImageUriString, File doesn't exist: " + _currentImageUriString);
                return;
            }
        }

        #region IComparable Members

        /// <summary>
        /// A non-null object that is not a WmtQItem becomes null through the as cast, so it returns
        /// 1, the same as null.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null) return 1;
            return CompareTo(obj as WmtQItem);
        }
        public int CompareTo(WmtQItem other)
        {
            if (other == null) return 1;
            // Ordering uses string.CompareTo, which is culture-sensitive, on the two Item values.
            return Item.CompareTo(other.Item);
        }

        #endregion

        public override string ToString()
        {
            return Item;
        }
    }
}
