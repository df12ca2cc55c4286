/*
 * A WMT dummy name whose image file is found from its language and name.
 */
using System.IO;
using VALRELIO.Contracts.Resources;

namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// Its image is &lt;images&gt;\&lt;language&gt;\DummyNames\&lt;name&gt;.png, where WmtService.AddDummyName
    /// draws it.
    /// </summary>
    public class WmtDummyName : DummyName
    {
        private WmtDummyName() : base(null) { }

        public WmtDummyName(string name)
            : base(name)
        {
            _imageSubFolder = StringConstants.DummyNamesSubFolder;
        }

        public override string GetImageUriString()
        {
            // With no language, Path.Combine skips the empty first segment, so the path begins at
            // the dummy-names folder.
            var path = Path.Combine(Language?.Name ?? string.Empty, StringConstants.DummyNamesSubFolder, Name + ".png");
            // The relative path is resolved against two candidate base folders: the common WMT
            // images path and the app-data images path.
            return StringConstants.GetPathFromPossibleBasePaths(path, new[] { StringConstants.WmtCommonImagesPath, StringConstants.BaseWmtAppDataImagesPath });
        }
    }
}
