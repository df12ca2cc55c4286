/*
 * Holds the shared names, folder paths, pack URIs and file-name pieces used across the suite, plus
 * one helper that finds the first base folder holding a file. Most paths are static fields built
 * once from Environment special folders when the class is first used. Some fields build on fields
 * above them, so their order in the file matters.
 */
using System;
using System.IO;
using log4net;

namespace VALRELIO.Contracts.Resources
{
    public class StringConstants
    {
        /// <summary>
        /// The logger is named after this class and is used only by GetPathFromPossibleBasePaths.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public const string Valrelio = "VALRELIO";
        public const string Valrelio_Full = "Northwind Assessment Suite";
        public const string Obscure = "SoftwarePtgFull";
        public const string RegKeyObscure = @"SOFTWARE\PtgFullSoftware";
        public const string RegValueObscureName = "Config";
        public const string ValrelioDbName = "VALRELIO_DB.sdf";
        public const string Wmt = "WMT";
        public const string AI = "AI";
        public const string Mci = "MCI";
        public const string Images = "Images";
        public const string DummyNames = "DummyNames";

        /// <summary>
        /// Resolves to the roaming ApplicationData folder plus VALRELIO\WMT, so it differs per
        /// user.
        /// </summary>
        public static string WmtAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "VALRELIO", "WMT");
        public static string ValrelioCommonPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Northwind Assessment Suite");
        /// <summary>
        /// Static initializers run in text order, so ValrelioCommonPath must already be set here;
        /// otherwise Path.Combine would get null and throw.
        /// </summary>
        public static string WmtCommonPath = Path.Combine(ValrelioCommonPath, "WMT");
        /// <summary>
        /// Built from the Obscure constant above, giving a folder named SoftwarePtgFull under
        /// roaming ApplicationData.
        /// </summary>
        public static string ValrelioObscureAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Obscure);
        public static string OldAIAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Northwind Interpreter");
        public static string AIAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "VALRELIO", "AI");
        public static string AICommonPath = Path.Combine(ValrelioCommonPath, "AI");
        /// <summary>
        /// Like ValrelioCommonPath, this must stay above every path built from it: images, temp,
        /// responses and screen logs.
        /// </summary>
        public static string ValrelioAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "VALRELIO");
        /// <summary>
        /// If ValrelioAppDataPath were declared below this line, it would still be null here and
        /// Path.Combine would throw while the class initializes.
        /// </summary>
        public static string ValrelioImagesAppDataPath = Path.Combine(ValrelioAppDataPath, Images);
        private static string BaseValrelioImagesFolderUri = @"pack://application:,,,/VALRELIO;component/Images/";
        public static string CheckImageUri = Path.Combine(BaseValrelioImagesFolderUri, "Check32.png");
        public static string RedXImageUri = Path.Combine(BaseValrelioImagesFolderUri, "RedX32.png");
        public static string TempPath = Path.Combine(ValrelioAppDataPath, "Temp");
        /// <summary>
        /// SpecialFolder.Personal is the user's Documents folder, so this is Documents\WMT; the
        /// next two lines follow the same pattern.
        /// </summary>
        public static string WmtDocumentsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Wmt);
        public static string ValrelioDocumentsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Valrelio);
        public static string MciDocumentsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Mci);
        public const string BaseWmtImagesFolderUri = @"pack://application:,,,/WMT;component/Images/";
        public static string BaseWmtAppDataImagesPath = Path.Combine(WmtAppDataPath, Images);
        public static string WmtCommonImagesPath = Path.Combine(WmtCommonPath, Images);
        public const string DummyNamesSubFolder = "DummyNames";
        public const string DummyNamesTransparentBase = "DummyNamesTransparentBase";
        public const string BlankListPresImage = "BlankListPresImage";
        /// <summary>
        /// These subfolder names end in a backslash, so they can be joined to a folder or file name
        /// by plain string concatenation.
        /// </summary>
        public const string InstructionsSubFolder = @"Instructions\";
        public const string ListPresentationSubFolder = @"ListPresentation\";
        public const string IRDRSubFolder = @"IRDR\";
        public const string MCSubFolder = @"MC\";
        public const string PASubFolder = @"PA\";
        public const string FRSubFolder = @"FR\";
        public const string ImageFileExtension = ".png";
        public const string MCTestInstructionsName = "MCTestInstructions";
        public const string IRDRInstructionsName = "IRDRInstructions";
        public const string PAInstructionsName = "PAInstructions";
        public const string PasswordInstructionsName = "PasswordInstructions";
        /// <summary>
        /// This suffix is a mutable static field, unlike the const names around it.
        /// </summary>
        public static string MCPromptImageSuffix = "_Yellow";
        public const string DefaultFontFamily = "Arial Bold";
        /// <summary>
        /// CsvRespFolder is the full path and CsvRespFolderName is only its last segment; the
        /// screen-log pair below works the same way.
        /// </summary>
        public static string CsvRespFolder = Path.Combine(ValrelioAppDataPath, "Responses");
        public const string CsvRespFolderName = "Responses";
        public const string ZIP_EXTENSION = ".valrelio";
        public static string CsvScreenLogFolder = Path.Combine(ValrelioAppDataPath, "ScreenLogs");
        public const string CsvScreenLogFolderName = "ScreenLogs";

        /// <summary>
        /// Tries each base path in the given order and returns the first base path joined with
        /// endPath where a file exists. If the same file is in both AppData and Common and those
        /// are passed in that order, the AppData copy wins. With no base paths, or no match, it
        /// logs a warning and returns null. A rooted endPath makes Path.Combine ignore the base.
        /// </summary>
        public static string GetPathFromPossibleBasePaths(string endPath, params string[] basePaths)
        {
            foreach (var basePath in basePaths)
            {
                var fullPath = Path.Combine(basePath, endPath);
                if (File.Exists(fullPath))
                {
                    return fullPath;
                }
            }

            Log.Warn("Could not find valid path");

            return null;
        }
    }
}
