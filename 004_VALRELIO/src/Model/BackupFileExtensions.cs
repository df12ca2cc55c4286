/*
 * Names two backup file kinds: Bak and Csv.
 */
using VALRELIO.Contracts.Helpers;

namespace VALRELIO.Model
{
    public enum BackupFileExtensions
    {
        Bak,

        Csv
    };
}
