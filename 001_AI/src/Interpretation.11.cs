#region

using System.Data.SqlServerCe;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using AI.Contracts.Enums;
using VALRELIO.Contracts.Enums;
using ZedGraph;
using VALRELIO.Contracts.Events;
using VALRELIO.Contracts.Resources;
using Shared;
using Shared.PredictionModels.DataTransferObjects;
using Point = System.Drawing.Point;
using Settings = VALRELIO.Contracts.Resources.Settings;
using AI.Contracts.ReportGenerator;
using log4net;

#endregion

namespace AI
{
    public partial class Interpretation : Form
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private delegate void PrintingEventHandler(object sender, PrintPageEventArgs e);
    }
}
