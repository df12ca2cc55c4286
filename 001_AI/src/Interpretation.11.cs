#region

using System.Data.SqlServerCe;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using ZedGraph;
using VALRELIO.Contracts.Resources;
using Shared;
using Point = System.Drawing.Point;
using Settings = VALRELIO.Contracts.Resources.Settings;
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
