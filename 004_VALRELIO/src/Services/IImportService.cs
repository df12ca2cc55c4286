/*
 * Requires implementers to expose one read-write string property, CsvFile.
 */
using System.Net.NetworkInformation;
using VALRELIO.Contracts.Services;

namespace VALRELIO.Services
{
    public interface IImportService
    {
        string CsvFile { get; set; }
    }
}
