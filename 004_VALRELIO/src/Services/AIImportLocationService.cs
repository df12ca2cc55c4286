/*
 * Declares the state behind IAIImportLocationService: a class logger, two key-name strings, a list
 * of AIImportLocation objects that starts null, and one importer for each of the three import
 * kinds, created with its map type when the service is constructed.
 */
using System.Reflection;
using VALRELIO.Contracts.Model;
using VALRELIO.Model;
using VALRELIO.Properties;
using VALRELIO.Contracts.Services;
using System.Collections.Generic;
using System.Windows;
using log4net;
using VALRELIO.Contracts.Helpers;

namespace VALRELIO.Services
{
    public class AIImportLocationService : IAIImportLocationService
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private const string IMPORT_LOCATION_STR = "ImportLocation";
        private const string IMPORT_TYPE_STR = "ImportType";
        private List<AIImportLocation> _aiImportLocations;
        private ImportMsvt<ImportMsvtMap> _importMsvt = new ImportMsvt<ImportMsvtMap>();
        private ImportNv<ImportNvMap> _importNv = new ImportNv<ImportNvMap>();
        private ImportMci<ImportMciMap> _importMci = new ImportMci<ImportMciMap>();
    }
}
