/*
 * Lists three backup choices, WmtSummaryScores, WmtResponses and AI, numbered 0 to 2 by default.
 */
using System.Data.SqlServerCe;
using System.Windows;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Model;
using VALRELIO.Helpers;
using VALRELIO.Properties;
using Ionic.Zip;
using log4net;

namespace VALRELIO.ViewModel
{
    public enum BackupChoice
    {
        WmtSummaryScores,
        WmtResponses,
        AI
    }
}
