using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Resources;
using VALRELIO.Contracts.Services;
using VALRELIO.Properties;

using log4net;

using CommonServiceLocator;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace VALRELIO.Helpers
{
    /// <summary>
    /// Checks that every picture needed to run the test in one language exists and is not empty, in
    /// either of two image folders.
    /// </summary>
    public class CheckWmtImages
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static string ErrorMessage = "Some image files are missing for the selected language.  Please try adding the image files again using Options --> Add Languages.";

        public Language DefaultLanguage { get; private set; }
        public List<WmtQ> WmtQs { get; private set; }

        public IWmtService WmtService => ServiceLocator.Current.GetInstance<IWmtService>();

        public CheckWmtImages()
        {
            Log.Debug("START");
            DefaultLanguage = WmtService.GetDefaultLanguage();

            WmtQs = WmtService.GetQsSortedByQNum().ToList();

            Log.Debug("END");
        }

        /// <summary>
        /// The base constructor still loads the default language and the questions; the default is
        /// then replaced by the given language.
        /// </summary>
        public CheckWmtImages(Language language)
            : this()
        {
            DefaultLanguage = language;
        }

        /// <summary>
        /// Runs the file checks on a thread pool thread so the caller does not block on disk
        /// access.
        /// </summary>
        public async Task<bool> AllImagesPresentAsync()
        {
            return await Task.Factory.StartNew(AllImagesPresent);
        }

        public bool AllImagesPresent()
        {
            Log.Debug("START");

            // The common images folder is tried first; the language passes if either folder holds
            // a full set, and sets are never combined across folders.
            if (DefaultLanguage != null)
            {
                var possibleImageFolders = new[]
                {
                    Path.Combine(StringConstants.WmtCommonImagesPath, DefaultLanguage.Name),
                    Path.Combine(StringConstants.BaseWmtAppDataImagesPath, DefaultLanguage.Name)
                };
                foreach (var possibleImageFolder in possibleImageFolders)
                {
                    if (AllImagesPresentByFolder(possibleImageFolder))
                    {
                        return true;
                    }
                }
            }
            else
            {
                Log.Error("DefaultLanguage is null");
            }

            return false;
        }

        /// <summary>
        /// Checks stop at the first missing or empty file, so only that one is logged.
        /// </summary>
        private bool AllImagesPresentByFolder(string baseFolder)
        {
            Log.Debug("START");

            // first check the Instructions folder
            if (!HasAllInstructionsImages(baseFolder))
            {
                return false;
            }

            var folderSubtests = new[]
            {
                new FolderSubtest(Path.Combine(baseFolder, @"ListPresentation\"), WmtSubtestNames.ListPresentation),
                new FolderSubtest(Path.Combine(baseFolder, @"IRDR\"), WmtSubtestNames.IRDR),
                new FolderSubtest(Path.Combine(baseFolder, @"MC\"), WmtSubtestNames.MC),
                new FolderSubtest(Path.Combine(baseFolder, @"PA\"), WmtSubtestNames.PA),
                new FolderSubtest(Path.Combine(baseFolder, @"FR\"), WmtSubtestNames.FR),
            };

            foreach (var folderSubtest in folderSubtests)
            {
                var dir = new DirectoryInfo(folderSubtest.Folder);
                if (!dir.Exists)
                {
                    Log.Error("Images folder: " + folderSubtest.Folder + " does not exist");
                    return false;
                }

                FileInfo[] pngFiles = GetPngFiles(folderSubtest.Folder);

                // A count check first avoids the per-file search when the folder plainly has too
                // few files.
                if (!HasMinImageCount(folderSubtest, pngFiles))
                {
                    return false;
                }

                foreach (WmtQ q in WmtQs)
                {
                    var itemNames = GetItemNames(folderSubtest, q);

                    foreach (var item in itemNames)
                    {
                        // Expected names follow the pattern question number, underscore, item,
                        // ".png", so question 3 with item "cat" needs "3_cat.png". Name matching
                        // uses ordinal comparison and so depends on case.
                        FileInfo fileInfo = pngFiles.FirstOrDefault(f => f.Name == q.QNum + "_" + item + ".png");

                        if (fileInfo == null)
                        {
                            Log.Error(q.QNum + "_" + item + ".png is missing from: " + folderSubtest.Folder);
                            return false;
                        }
                        // A zero-byte file counts as missing.
                        if (fileInfo.Length < 1)
                        {
                            Log.Error(fileInfo.FullName + " is less than 1 byte");
                            return false;
                        }
                    }
                }
            }

            Log.Debug("END");

            return true;
        }

        private bool HasAllInstructionsImages(string baseFolder)
        {
            Log.Debug("END");
            var folder = Path.Combine(baseFolder, @"Instructions\");

            // first check the Instructions folder
            if (!Directory.Exists(folder))
            {
                Log.Error("Images folder: " + folder + " does not exist");
                return false;
            }

            FileInfo[] pngFiles = GetPngFiles(folder);

            // Only a lower bound, so extra files in the folder do not fail the check.
            if (pngFiles.Length < Settings.Default.WmtInstructionsImageCount)
            {
                Log.Error(folder + " is missing images");
                return false;
            }

            var instructionsImages = new List<string>
            {
                "DRInstructions",
                "FRInstructions",
                "IRDRInstructions",
                "IRInstructions",
                "LDFRInstructions",
                "ListPresentationInstructions",
                "ListPresentationInstructions2",
                "MCInstructions",
                "MCTestInstructions",
                "PAInstructions",
                "Password"
            };

            foreach (var instructionFile in instructionsImages)
            {
                var fileName = instructionFile + ".png";
                FileInfo fileInfo = pngFiles.FirstOrDefault(f => f.Name == fileName);

                if (fileInfo == null)
                {
                    Log.Error(fileName + " is missing from: " + folder);
                    return false;
                }
                if (fileInfo.Length < 1)
                {
                    Log.Error(fileInfo.FullName + " is less than 1 byte");
                    return false;
                }
            }

            Log.Debug("END");

            return true;
        }

        /// <summary>
        /// Lists the items each question needs pictures for in the given subtest; any other subtest
        /// gets an empty list, so no files are required for it.
        /// </summary>
        private static List<string> GetItemNames(FolderSubtest folderSubtest, WmtQ q)
        {
            Log.Debug("START");

            var itemNames = new List<string>();

            switch (folderSubtest.Subtest)
            {
                case WmtSubtestNames.ListPresentation:
                case WmtSubtestNames.PA:
                case WmtSubtestNames.FR:
                    itemNames.AddRange(new[] { q.Prompt.Item, q.Target.Item });
                    break;

                case WmtSubtestNames.IRDR:
                    itemNames.AddRange(new[] { q.Prompt.Item, q.Target.Item, q.Foil.Item, q.TFoil.Item, q.DFoil.Item, q.DTFoil.Item });
                    break;

                case WmtSubtestNames.MC:
                    itemNames.AddRange(new[] { q.Prompt.Item, q.Target.Item, q.Foil.Item, q.TFoil.Item, q.DFoil.Item, q.DTFoil.Item, q.Bizarre.Item, q.Extra1.Item, q.Extra2.Item });
                    break;
            }
            Log.Debug("END");
            return itemNames;
        }

        private bool HasMinImageCount(FolderSubtest folderSubtest, FileInfo[] pngFiles)
        {
            Log.Debug("START");

            // int.MinValue marks a subtest with no configured count; the check below then fails
            // it.
            int requiredImageCount = int.MinValue;
            int foundImageCount = pngFiles.Length;

            switch (folderSubtest.Subtest)
            {
                case WmtSubtestNames.ListPresentation:
                    requiredImageCount = Settings.Default.WmtListPresentationImageCount;
                    break;

                case WmtSubtestNames.IRDR:
                    requiredImageCount = Settings.Default.WmtIRDRImageCount;
                    break;

                case WmtSubtestNames.MC:
                    requiredImageCount = Settings.Default.WmtMCImageCount;
                    break;

                case WmtSubtestNames.PA:
                    requiredImageCount = Settings.Default.WmtPAImageCount;
                    break;

                case WmtSubtestNames.FR:
                    requiredImageCount = Settings.Default.WmtFRImageCount;
                    break;

                default:
                    Log.Debug("END");
                    return false;
            }
            if (foundImageCount < requiredImageCount || requiredImageCount == int.MinValue)
            {
                Log.Error(folderSubtest.Folder + " is missing images");
                return false;
            }

            Log.Debug("END");

            return true;
        }

        private FileInfo[] GetPngFiles(string folder)
        {
            Log.Debug("START");
            DirectoryInfo dir = new DirectoryInfo(folder);
            Log.Debug("END");
            // Only the top folder is searched; images in subfolders are not counted.
            return dir.GetFiles("*.png", SearchOption.TopDirectoryOnly);
        }
    }

    /// <summary>
    /// Pairs a subtest with the folder its images are read from.
    /// </summary>
    internal class FolderSubtest
    {
        public string Folder { get; set; }
        public WmtSubtestNames Subtest { get; set; }

        public FolderSubtest(string folder, WmtSubtestNames subtest)
        {
            Folder = folder;
            Subtest = subtest;
        }
    }
}
