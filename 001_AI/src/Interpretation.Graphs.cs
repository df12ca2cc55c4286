/*
 * Builds the ZedGraph charts on the Interpretation form that plot one patient's test scores
 * against comparison groups. Each CreateXGraph method takes a control and stores its GraphPane in
 * a form field. It fixes the Y axis at 0–100 with percent labels and adds the patient curve, then
 * up to five group curves from a groups database. For WMT, MSVT and NV-MSVT it also adds a shaded
 * band, then labels the X axis and recomputes the axes. The Add methods read the pane field that
 * CreateXGraph sets, so they only work after it has run. Every curve goes through a
 * CreateXPointPairList helper that puts the i-th value at x = i+1, so each value array must follow
 * the order of its column labels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZedGraph;
using System.Drawing;
using log4net;
using System.Reflection;
using RichTextBoxPrintCtrl;                         //From project: Rich Text Box Print Control.

namespace AI
{
    public partial class Interpretation : Form
    {
        /// <summary>
        /// Adds the patient's WMT scores as the main curve on _wmtGraphPane, which CreateWmtGraph
        /// assigns just before calling this.
        /// </summary>
        private void AddWmtPatientCurve()
        {
            // Start and end log lines tag entries with the running method's name; every method
            // here follows this pattern.
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            // Order must match the WMT column labels IR, DR, CNS, MC, PA, FR, LDFR, because the
            // point list helper maps position 0 to x = 1, position 1 to x = 2, and so on.
            double[] means = {WmtScore.IR,
                              WmtScore.DR,
                              WmtScore.CNS,
                              WmtScore.MC,
                              WmtScore.PA,
                              WmtScore.FR,
                              WmtScore.LDFR};

            PointPairList list1 = CreateWmtPointPairList(means);
            // This text becomes the legend entry; a null name part concatenates as empty text
            // rather than throwing.
            string name = "Patient: " + _currentPatient.LastName + ", " + _currentPatient.FirstName + ". Test administered: " + WmtScore.TestDate;

            // Added before the group curves, so it is listed first in the legend and, since
            // ZedGraph draws the first curve last, it is painted on top of them.
            LineItem myCurve = _wmtGraphPane.AddCurve(name, list1, Color.DarkBlue, SymbolType.Diamond);

            myCurve.Symbol.Fill = new Fill(Color.Blue, Color.DarkBlue);
            // The symbol colour is taken from the Blue–DarkBlue gradient by each point's colour
            // value instead of being one solid fill.
            myCurve.Symbol.Fill.Type = FillType.GradientByColorValue;
            myCurve.Line.Width = 1.5F;
            myCurve.Symbol.Size = 8.0F;

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Same pattern as the WMT curve, for the five MSVT scores on _msvtGraphPane.
        /// </summary>
        private void AddMsvtPatientCurve()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            // Five values in the order of the MSVT labels IR, DR, CNS, PA, FR.
            double[] means = {MsvtScore.IR,
                              MsvtScore.DR,
                              MsvtScore.CNS,
                              MsvtScore.PA,
                              MsvtScore.FR};

            PointPairList list1 = CreateMsvtPointPairList(means);
            string name = "Patient: " + _currentPatient.LastName + ", " + _currentPatient.FirstName + ". Test administered: " + MsvtScore.TestDate;

            LineItem myCurve = _msvtGraphPane.AddCurve(name, list1, Color.DarkBlue, SymbolType.Diamond);

            myCurve.Symbol.Fill = new Fill(Color.Blue, Color.DarkBlue);
            myCurve.Symbol.Fill.Type = FillType.GradientByColorValue;
            myCurve.Line.Width = 1.5F;
            myCurve.Symbol.Size = 8.0F;

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Same pattern for the seven NV-MSVT scores on _nvMsvtGraphPane.
        /// </summary>
        private void AddNvMsvtPatientCurve()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            // Order matches the NV-MSVT labels IR, DR, CNS, DRA, DRV, PA, FR.
            double[] means = {NvMsvtScore.IR,
                              NvMsvtScore.DR,
                              NvMsvtScore.CNS,
                              NvMsvtScore.DRA,
                              NvMsvtScore.DRV,
                              NvMsvtScore.PA,
                              NvMsvtScore.FR};

            PointPairList list1 = CreateNvMsvtPointPairList(means);
            string name = "Patient: " + _currentPatient.LastName + ", " + _currentPatient.FirstName + ". Test administered: " + NvMsvtScore.TestDate;

            LineItem myCurve = _nvMsvtGraphPane.AddCurve(name, list1, Color.DarkBlue, SymbolType.Diamond);

            myCurve.Symbol.Fill = new Fill(Color.Blue, Color.DarkBlue);
            myCurve.Symbol.Fill.Type = FillType.GradientByColorValue;
            myCurve.Line.Width = 1.5F;
            myCurve.Symbol.Size = 8.0F;

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Same pattern for MCI. Its nine values and test date come from the form's _mci fields
        /// rather than from a score object.
        /// </summary>
        private void AddMciPatientCurve()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            // Order matches the MCI labels GMP, NIP, VSMP, VMP, PIM, MIW, IRM, ACB, AAB.
            double[] means = {_mciGmp,
                              _mciNip,
                              _mciVsmp,
                              _mciVmp,
                              _mciPim,
                              _mciMiw,
                              _mciIrm,
                              _mciAcb,
                              _mciAab};

            PointPairList list1 = CreateMciPointPairList(means);
            string name = "Patient: " + _currentPatient.LastName + ", " + _currentPatient.FirstName + ". Test administered: " + _mciTestDate;

            LineItem myCurve = _mciGraphPane.AddCurve(name, list1, Color.DarkBlue, SymbolType.Diamond);

            myCurve.Symbol.Fill = new Fill(Color.Blue, Color.DarkBlue);
            myCurve.Symbol.Fill.Type = FillType.GradientByColorValue;
            myCurve.Line.Width = 1.5F;
            myCurve.Symbol.Size = 8.0F;

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Adds a filled grey band to the WMT chart under the legend label "Abnormal Performance
        /// Area". Its upper edge is a fixed value per column.
        /// </summary>
        private void AddWmtShadedArea()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            // One fixed value per WMT column, seven in total, so the band lines up with the seven
            // labels.
            double[] means = {82.5, 82.5, 82.5, 82.5, 72.5, 37.5, 37.5};

            PointPairList list1 = CreateWmtPointPairList(means);
            string name = "Abnormal Performance Area";

            // The tiny white-filled VDash symbols keep the band's own markers nearly invisible, so
            // only the line and its fill show.
            LineItem myCurve = _wmtGraphPane.AddCurve(name, list1, Color.LightGray, SymbolType.VDash);

            myCurve.Line.Width = 1.0F;
            // Fills the area beneath the band's line in light grey; the 90 is the gradient angle,
            // which has no visible effect with two identical colours.
            myCurve.Line.Fill = new Fill(Color.LightGray, Color.LightGray, 90.0F);
            myCurve.Symbol.Size = 1.0F;
            myCurve.Symbol.Fill = new Fill(Color.White);

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Same band for the MSVT chart.
        /// </summary>
        private void AddMsvtShadedArea()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            // Five values, one per MSVT column.
            double[] means = { 85, 85, 85, 80, 50 };

            PointPairList list1 = CreateMsvtPointPairList(means);
            string name = "Abnormal Performance Area";

            LineItem myCurve = _msvtGraphPane.AddCurve(name, list1, Color.LightGray, SymbolType.VDash);

            myCurve.Line.Width = 1.0F;
            myCurve.Line.Fill = new Fill(Color.LightGray, Color.LightGray, 90.0F);
            myCurve.Symbol.Size = 1.0F;
            myCurve.Symbol.Fill = new Fill(Color.White);

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Same band for the NV-MSVT chart.
        /// </summary>
        private void AddNvMsvtShadedArea()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            // Seven values, one per NV-MSVT column.
            double[] means = { 95, 80, 80, 75, 80, 90, 60 };

            PointPairList list1 = CreateNvMsvtPointPairList(means);
            string name = "Abnormal Performance Area";

            LineItem myCurve = _nvMsvtGraphPane.AddCurve(name, list1, Color.LightGray, SymbolType.VDash);

            myCurve.Line.Width = 1.0F;
            myCurve.Line.Fill = new Fill(Color.LightGray, Color.LightGray, 90.0F);
            myCurve.Symbol.Size = 1.0F;
            myCurve.Symbol.Fill = new Fill(Color.White);

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        #region Graphs

        /// <summary>
        /// Builds the WMT chart on zgc. Curves must be added in this order: patient first, then
        /// groups, then the band, so the band is drawn underneath everything else.
        /// </summary>
        private void CreateWmtGraph(ZedGraphControl zgc)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + zgc.Name);

            // Kept in a field because AddWmtPatientCurve and AddWmtShadedArea draw on
            // _wmtGraphPane rather than taking the pane as a parameter.
            _wmtGraphPane = zgc.GraphPane;

            _wmtGraphPane.Title.Text = "Harlow's WMT (AI)";
            _wmtGraphPane.XAxis.Title.Text = "";
            _wmtGraphPane.YAxis.Title.Text = "Percent of Max";

            // Turning off automatic steps puts a major tic every 10 and a minor tic every 5, e.g.
            // major tics at 0, 10, …, 100.
            _wmtGraphPane.YAxis.Scale.MajorStepAuto = false;
            _wmtGraphPane.YAxis.Scale.MajorStep = 10.0D;

            _wmtGraphPane.YAxis.Scale.MinorStepAuto = false;
            _wmtGraphPane.YAxis.Scale.MinorStep = 5.0D;

            // Setting Min and Max explicitly fixes the range at 0–100, so AxisChange below does
            // not rescale it to the data.
            _wmtGraphPane.YAxis.Scale.Min = 0;
            _wmtGraphPane.YAxis.Scale.Max = 100.0D;

            AddWmtPatientCurve();

            // _aiGroupsDB is a shared field reassigned by each CreateXGraph method, so after
            // several graphs it holds whichever groups database was created last.
            _aiGroupsDB = new AIGroupsDB_Wmt();
            List<CompGroup> cGroupList = _aiGroupsDB.GetStandardGroups("WMT");

            int curveCount = 0;
            foreach (CompGroup cg in cGroupList)
            {
                // Only the first five groups are drawn, using style slots 0–4 of the colour,
                // symbol and dash arrays; with seven groups, the sixth and seventh only advance
                // the counter.
                if (curveCount < 5)
                {
                    AddWmtCurve(cg, _curveColors[curveCount], _symbols[curveCount], _dashLengths[curveCount], _dashSpaces[curveCount]);
                }
                curveCount += 1;
            }

            // Added last so it sits at the end of the curve list and is painted beneath the
            // patient and group curves.
            AddWmtShadedArea();

            string[] colLabels = { "IR", "DR", "CNS", "MC", "PA", "FR", "LDFR" };

            // With IsBetweenLabels false, tics fall on the labels themselves, so each score sits
            // directly above its column name.
            _wmtGraphPane.XAxis.MajorTic.IsBetweenLabels = false;
            _wmtGraphPane.XAxis.Scale.TextLabels = colLabels;
            // A text axis places points by their position in the list and shows TextLabels[i] for
            // the i-th point.
            _wmtGraphPane.XAxis.Type = AxisType.Text;

            _wmtGraphPane.YAxis.MajorGrid.IsVisible = true;
            // A dash length far longer than any grid line makes the dashed major grid draw as
            // solid lines.
            _wmtGraphPane.YAxis.MajorGrid.DashOn = 10000000.0F;

            // The quoted '%' is a literal, so 50 shows as "50%"; an unquoted % in a .NET format
            // string would multiply by 100 and show "5000%".
            _wmtGraphPane.YAxis.Scale.Format = "0'%'";

            _wmtGraphPane.Legend.Position = LegendPos.BottomFlushLeft;

            // Background gradient from white to a pale yellow at a 90-degree angle.
            _wmtGraphPane.Chart.Fill = new Fill(Color.White, Color.FromArgb(255, 255, 166), 90F);

            // AxisChange recalculates scales and layout after all curves and labels are set; the
            // flag is set on both sides of the call.
            zedGraphWmt.IsSynchronizeYAxes = true;
            zedGraphWmt.AxisChange();
            zedGraphWmt.IsSynchronizeYAxes = true;

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Builds the MSVT chart in the same order as the WMT chart: patient curve, up to five
        /// groups, then the band.
        /// </summary>
        private void CreateMsvtGraph(ZedGraphControl zgc)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + zgc.Name);

            // Needed by AddMsvtPatientCurve and AddMsvtShadedArea, which use the field.
            _msvtGraphPane = zgc.GraphPane;

            _msvtGraphPane.Title.Text = "Harlow's MSVT (AI)";
            _msvtGraphPane.XAxis.Title.Text = "";
            _msvtGraphPane.YAxis.Title.Text = "Percent of Max";

            _msvtGraphPane.YAxis.Scale.MajorStepAuto = false;
            _msvtGraphPane.YAxis.Scale.MajorStep = 10.0D;

            _msvtGraphPane.YAxis.Scale.MinorStepAuto = false;
            _msvtGraphPane.YAxis.Scale.MinorStep = 5.0D;

            _msvtGraphPane.YAxis.Scale.Min = 0;
            _msvtGraphPane.YAxis.Scale.Max = 100.0D;

            AddMsvtPatientCurve();

            _aiGroupsDB = new AIGroupsDB_Msvt();
            // The groups for this chart are requested with the "MSVT" key from an MSVT-specific
            // groups database.
            List<CompGroup> cGroupList = _aiGroupsDB.GetStandardGroups("MSVT");

            int curveCount = 0;
            foreach (CompGroup cg in cGroupList)
            {
                // Same five-group limit and style slots as the WMT chart.
                if (curveCount < 5)
                {
                    AddMsvtCurve(cg, _curveColors[curveCount], _symbols[curveCount], _dashLengths[curveCount], _dashSpaces[curveCount]);
                }
                curveCount += 1;
            }

            AddMsvtShadedArea();

            // Five labels for the five MSVT points.
            string[] colLabels = { "IR", "DR", "CNS", "PA", "FR" };

            _msvtGraphPane.XAxis.MajorTic.IsBetweenLabels = false;
            _msvtGraphPane.XAxis.Scale.TextLabels = colLabels;
            _msvtGraphPane.XAxis.Type = AxisType.Text;

            _msvtGraphPane.YAxis.MajorGrid.IsVisible = true;
            _msvtGraphPane.YAxis.MajorGrid.DashOn = 10000000.0F;

            _msvtGraphPane.YAxis.Scale.Format = "0'%'";

            _msvtGraphPane.Legend.Position = LegendPos.BottomFlushLeft;

            _msvtGraphPane.Chart.Fill = new Fill(Color.White, Color.FromArgb(255, 255, 166), 90F);

            // Recomputes the layout after everything is added.
            zedGraphMsvt.IsSynchronizeYAxes = true;
            zedGraphMsvt.AxisChange();
            zedGraphMsvt.IsSynchronizeYAxes = true;

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Draws the patient's WMT and MSVT scores together on one chart with WMT's seven columns.
        /// It adds no group curves and no band.
        /// </summary>
        private void CreateComboGraph(ZedGraphControl zgc)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + zgc.Name);

            // _comboGraphPane is not used by any Add method; everything is drawn directly here.
            _comboGraphPane = zgc.GraphPane;

            _comboGraphPane.Title.Text = "WMT vs. MSVT (AI)";
            _comboGraphPane.XAxis.Title.Text = "";
            _comboGraphPane.YAxis.Title.Text = "Percent of Max";

            _comboGraphPane.YAxis.Scale.MajorStepAuto = false;
            _comboGraphPane.YAxis.Scale.MajorStep = 10.0D;

            _comboGraphPane.YAxis.Scale.MinorStepAuto = false;
            _comboGraphPane.YAxis.Scale.MinorStep = 5.0D;

            _comboGraphPane.YAxis.Scale.Min = 0;
            _comboGraphPane.YAxis.Scale.Max = 100.0D;

            // Same seven WMT values in label order as in AddWmtPatientCurve.
            double[] wmtMeans = {WmtScore.IR,
                                 WmtScore.DR,
                                 WmtScore.CNS,
                                 WmtScore.MC,
                                 WmtScore.PA,
                                 WmtScore.FR,
                                 WmtScore.LDFR};

            // Five MSVT values, which share the IR, DR, CNS, PA and FR columns with WMT but have
            // no MC or LDFR.
            double[] msvtMeans = {MsvtScore.IR,
                                  MsvtScore.DR,
                                  MsvtScore.CNS,
                                  MsvtScore.PA,
                                  MsvtScore.FR};

            PointPairList wmtList1 = CreateWmtPointPairList(wmtMeans);
            PointPairList msvtList1 = CreateMsvtPointPairList(msvtMeans);

            // Because a text axis places points by list position, inserting a NaN point at index 3
            // moves PA and FR from positions 4 and 5 to 5 and 6, under the WMT labels PA and FR.
            // MC gets no MSVT value and LDFR gets no point.
            msvtList1.Insert(3, double.NaN, double.NaN);

            string name = "WMT scores for: " + _currentPatient.LastName + ", " + _currentPatient.FirstName + ". Test administered: " + WmtScore.TestDate;

            // The WMT curve is blue, like the single-test charts.
            LineItem myCurve = _comboGraphPane.AddCurve(name, wmtList1, Color.DarkBlue, SymbolType.Diamond);

            myCurve.Symbol.Fill = new Fill(Color.Blue, Color.DarkBlue);
            myCurve.Symbol.Fill.Type = FillType.GradientByColorValue;
            myCurve.Line.Width = 1.5F;
            myCurve.Symbol.Size = 8.0F;

            string name2 = "MSVT scores for: " + _currentPatient.LastName + ", " + _currentPatient.FirstName + ". Test administered: " + MsvtScore.TestDate;

            // The MSVT curve is red, so the two tests can be told apart in the legend and on the
            // chart.
            LineItem myCurve2 = _comboGraphPane.AddCurve(name2, msvtList1, Color.DarkRed, SymbolType.Diamond);

            myCurve2.Symbol.Fill = new Fill(Color.Red, Color.DarkRed);
            myCurve2.Symbol.Fill.Type = FillType.GradientByColorValue;
            myCurve2.Line.Width = 1.5F;
            myCurve2.Symbol.Size = 8.0F;

            // The WMT labels serve both curves, which is why the MSVT list needed the spacer
            // point.
            string[] colLabels = {"IR", "DR", "CNS", "MC", "PA", "FR", "LDFR"};

            _comboGraphPane.XAxis.MajorTic.IsBetweenLabels = false;
            _comboGraphPane.XAxis.Scale.TextLabels = colLabels;
            _comboGraphPane.XAxis.Type = AxisType.Text;

            _comboGraphPane.YAxis.MajorGrid.IsVisible = true;
            _comboGraphPane.YAxis.MajorGrid.DashOn = 10000000.0F;

            _comboGraphPane.YAxis.Scale.Format = "0'%'";

            _comboGraphPane.Legend.Position = LegendPos.BottomFlushLeft;

            _comboGraphPane.Chart.Fill = new Fill(Color.White, Color.FromArgb(255, 255, 166), 90F);

            // Recomputes the layout once both curves are in place.
            zedGraphCombo.IsSynchronizeYAxes = true;
            zedGraphCombo.AxisChange();
            zedGraphCombo.IsSynchronizeYAxes = true;

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Builds the NV-MSVT chart in the same order as the WMT chart: patient curve, up to five
        /// groups, then the band.
        /// </summary>
        private void CreateNvMsvtGraph(ZedGraphControl zgc)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + zgc.Name);

            _nvMsvtGraphPane = zgc.GraphPane;

            _nvMsvtGraphPane.Title.Text = "Harlow's NV-MSVT (AI)";
            _nvMsvtGraphPane.XAxis.Title.Text = "";
            _nvMsvtGraphPane.YAxis.Title.Text = "Percent of Max";

            _nvMsvtGraphPane.YAxis.Scale.MajorStepAuto = false;
            _nvMsvtGraphPane.YAxis.Scale.MajorStep = 10.0D;

            _nvMsvtGraphPane.YAxis.Scale.MinorStepAuto = false;
            _nvMsvtGraphPane.YAxis.Scale.MinorStep = 5.0D;

            _nvMsvtGraphPane.YAxis.Scale.Min = 0;
            _nvMsvtGraphPane.YAxis.Scale.Max = 100.0D;

            AddNvMsvtPatientCurve();

            // Compare with Group
            _aiGroupsDB = new AIGroupsDB_NvMsvt();
            // The groups for this chart are requested with the "NVMSVT" key.
            List<CompGroup> cGroupList = _aiGroupsDB.GetStandardGroups("NVMSVT");

            int curveCount = 0;
            foreach (CompGroup cg in cGroupList)
            {
                if (curveCount < 5)
                {
                    // Same five-group limit and style slots as the other charts.
                    AddNvMsvtCurve(cg, _curveColors[curveCount], _symbols[curveCount], _dashLengths[curveCount], _dashSpaces[curveCount]);
                }
                curveCount += 1;
            }

            AddNvMsvtShadedArea();

            // Seven labels matching the seven NV-MSVT points.
            string[] colLabels = { "IR", "DR", "CNS", "DRA", "DRV", "PA", "FR" };

            _nvMsvtGraphPane.XAxis.MajorTic.IsBetweenLabels = false;
            _nvMsvtGraphPane.XAxis.Scale.TextLabels = colLabels;
            _nvMsvtGraphPane.XAxis.Type = AxisType.Text;

            _nvMsvtGraphPane.YAxis.MajorGrid.IsVisible = true;
            _nvMsvtGraphPane.YAxis.MajorGrid.DashOn = 10000000.0F;

            _nvMsvtGraphPane.YAxis.Scale.Format = "0'%'";

            _nvMsvtGraphPane.Legend.Position = LegendPos.BottomFlushLeft;

            _nvMsvtGraphPane.Chart.Fill = new Fill(Color.White, Color.FromArgb(255, 255, 166), 90F);

            // Recomputes the layout after everything is added.
            zedGraphNvMsvt.IsSynchronizeYAxes = true;
            zedGraphNvMsvt.AxisChange();
            zedGraphNvMsvt.IsSynchronizeYAxes = true;

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Builds the MCI chart like the others, but with nine columns and no shaded band.
        /// </summary>
        private void CreateMciGraph(ZedGraphControl zgc)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + zgc.Name);

            _mciGraphPane = zgc.GraphPane;

            _mciGraphPane.Title.Text = "Harlow's MCI (AI)";
            _mciGraphPane.XAxis.Title.Text = "";
            _mciGraphPane.YAxis.Title.Text = "Percent of Max";

            _mciGraphPane.YAxis.Scale.MajorStepAuto = false;
            _mciGraphPane.YAxis.Scale.MajorStep = 10.0D;

            _mciGraphPane.YAxis.Scale.MinorStepAuto = false;
            _mciGraphPane.YAxis.Scale.MinorStep = 5.0D;

            _mciGraphPane.YAxis.Scale.Min = 0;
            _mciGraphPane.YAxis.Scale.Max = 100.0D;

            // Needs _mciGraphPane, which was assigned just above.
            AddMciPatientCurve();

            _aiGroupsDB = new AIGroupsDB_Mci();
            // The groups for this chart are requested with the "MCI" key.
            List<CompGroup> cGroupList = _aiGroupsDB.GetStandardGroups("MCI");

            int curveCount = 0;
            foreach (CompGroup cg in cGroupList)
            {
                if (curveCount < 5)
                {
                    // Same five-group limit and style slots as the other charts.
                    AddMciCurve(cg, _curveColors[curveCount], _symbols[curveCount], _dashLengths[curveCount], _dashSpaces[curveCount]);
                }
                curveCount += 1;
            }

            // Nine labels, one per MCI point.
            string[] colLabels = { "GMP", "NIP", "VSMP", "VMP", "PIM", "MIW", "IRM", "ACB", "AAB" };

            _mciGraphPane.XAxis.MajorTic.IsBetweenLabels = false;
            _mciGraphPane.XAxis.Scale.TextLabels = colLabels;
            _mciGraphPane.XAxis.Type = AxisType.Text;

            _mciGraphPane.YAxis.MajorGrid.IsVisible = true;
            _mciGraphPane.YAxis.MajorGrid.DashOn = 10000000.0F;

            _mciGraphPane.YAxis.Scale.Format = "0'%'";

            _mciGraphPane.Legend.Position = LegendPos.BottomFlushLeft;

            _mciGraphPane.Chart.Fill = new Fill(Color.White, Color.FromArgb(255, 255, 166), 90F);

            // Recomputes the layout after the curves and labels are set.
            zedGraphMci.IsSynchronizeYAxes = true;
            zedGraphMci.AxisChange();
            zedGraphMci.IsSynchronizeYAxes = true;

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        #endregion

        #region Points

        /// <summary>
        /// Turns exactly nine MCI values into points at x = 1 through 9. Extra array entries are
        /// ignored.
        /// </summary>
        private PointPairList CreateMciPointPairList(double[] means)
        {
            // The log line reads means[0] through means[8] first, so an array shorter than nine
            // throws IndexOutOfRangeException before any point is built.
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + means[0].ToString() + ", " + means[1].ToString() + ", " + means[2].ToString() + ", " + means[3].ToString() + ", " + means[4].ToString() + ", " + means[5].ToString() + ", " + means[6].ToString() + ", " + means[7].ToString() + ", " + means[8].ToString());

            PointPairList list = new PointPairList();

            // X is the 1-based column number, e.g. means[0] becomes (1, means[0]); text axes place
            // points by position, so X mainly keeps the list ordered.
            list.Add(1, means[0]);
            list.Add(2, means[1]);
            list.Add(3, means[2]);
            list.Add(4, means[3]);
            list.Add(5, means[4]);
            list.Add(6, means[5]);
            list.Add(7, means[6]);
            list.Add(8, means[7]);
            list.Add(9, means[8]);

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");

            return list;
        }

        /// <summary>
        /// Turns exactly five MSVT values into points at x = 1 through 5. A shorter array fails in
        /// the log line and extra entries are ignored.
        /// </summary>
        private PointPairList CreateMsvtPointPairList(double[] means)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + means[0].ToString() + ", " + means[1].ToString() + ", " + means[2].ToString() + ", " + means[3].ToString() + ", " + means[4].ToString());

            PointPairList list = new PointPairList();

            list.Add(1, means[0]);
            list.Add(2, means[1]);
            list.Add(3, means[2]);
            list.Add(4, means[3]);
            list.Add(5, means[4]);

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");

            return list;
        }

        /// <summary>
        /// Turns exactly seven NV-MSVT values into points at x = 1 through 7, with the same length
        /// rules.
        /// </summary>
        private PointPairList CreateNvMsvtPointPairList(double[] means)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + means[0].ToString() + ", " + means[1].ToString() + ", " + means[2].ToString() + ", " + means[3].ToString() + ", " + means[4].ToString() + ", " + means[5].ToString() + ", " + means[6].ToString());

            PointPairList list = new PointPairList();

            list.Add(1, means[0]);
            list.Add(2, means[1]);
            list.Add(3, means[2]);
            list.Add(4, means[3]);
            list.Add(5, means[4]);
            list.Add(6, means[5]);
            list.Add(7, means[6]);

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");

            return list;
        }

        /// <summary>
        /// Turns exactly seven WMT values into points at x = 1 through 7. It is also used for the
        /// WMT band and the combined chart.
        /// </summary>
        private PointPairList CreateWmtPointPairList(double[] means)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + means[0].ToString() + ", " + means[1].ToString() + ", " + means[2].ToString() + ", " + means[3].ToString() + ", " + means[4].ToString() + ", " + means[5].ToString() + ", " + means[6].ToString());

            PointPairList list = new PointPairList();

            list.Add(1, means[0]);
            list.Add(2, means[1]);
            list.Add(3, means[2]);
            list.Add(4, means[3]);
            list.Add(5, means[4]);
            list.Add(6, means[5]);
            list.Add(7, means[6]);

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");

            return list;
        }

        #endregion

        /// <summary>
        /// The handler body is empty, so painting the WMT tab runs no code here.
        /// </summary>
        private void tabWMT_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
