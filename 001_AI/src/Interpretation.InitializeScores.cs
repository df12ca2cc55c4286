/*
 * Prepares the interpretation form's per-test score views and the startup that decides which of
 * them to show. For MSVT, NV-MSVT and WMT, each Initialize method copies the first grid row it is
 * given into a one-row string table and binds that table to the test's grid. It then parses each
 * subtest back into a double, with NaN when absent, builds the test's score object and score
 * array, and writes a colored Met/Not Met legend through AppendColoredText. Interpretation_Load
 * then reads those row arrays and score objects: a test with no rows loses its tabs, and a test
 * with at least one parsed value gets a decision path and a graph. The Add...Curve helpers and
 * SetLineStyle put a styled curve on a test's graph pane, and SetSize stretches a graph control to
 * fill the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Shared;
using ZedGraph;
using VALRELIO.Contracts.Resources;
using RichTextBoxPrintCtrl;

namespace AI
{
    public partial class Interpretation : Form
    {
        /// <summary>
        /// Fills the MSVT tab from msvtRows[0]; only that first row is used, and an empty array
        /// throws at the index. Cells are turned into display strings before binding and the
        /// numbers are then parsed back from those strings, so the grid and MsvtScore are built
        /// from the same formatted text.
        /// </summary>
        private void InitializeMsvt(DataGridViewRow[] msvtRows)
        {

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");



            DataGridViewRow dgvMsvtRow = msvtRows[0];

            // Columns added without a type hold strings, which is why each subtest is parsed later
            // with Util.GetSubtestScore rather than cast.
            DataTable tableMsvtPreferred = new DataTable();
            tableMsvtPreferred.Columns.Add("TestDate");
            tableMsvtPreferred.Columns.Add("IR");
            tableMsvtPreferred.Columns.Add("DR");
            tableMsvtPreferred.Columns.Add("CNS");
            tableMsvtPreferred.Columns.Add("PA");
            tableMsvtPreferred.Columns.Add("FR");
            tableMsvtPreferred.Columns.Add("Effort?");




            // One row is built from the grid row's cells; ToShortDateStr and ToDecimalStr turn the
            // raw cell values into the text that is shown and later parsed.
            DataRow dataRow = tableMsvtPreferred.NewRow();
            dataRow["TestDate"] = Util.ToShortDateStr(dgvMsvtRow.Cells["TestDate"].Value);
            dataRow["IR"] = Util.ToDecimalStr(dgvMsvtRow.Cells["IR"].Value);
            dataRow["DR"] = Util.ToDecimalStr(dgvMsvtRow.Cells["DR"].Value);
            dataRow["CNS"] = Util.ToDecimalStr(dgvMsvtRow.Cells["CNS"].Value);
            dataRow["PA"] = Util.ToDecimalStr(dgvMsvtRow.Cells["PA"].Value);
            dataRow["FR"] = Util.ToDecimalStr(dgvMsvtRow.Cells["FR"].Value);
            // The effort flag is copied as plain text with no numeric conversion and is not read
            // back into any of the scores below.
            dataRow["Effort?"] = dgvMsvtRow.Cells["Effort?"].Value.ToString();
            tableMsvtPreferred.Rows.Add(dataRow);


            // The binding source is cleared and then pointed at the new table, and the grid reads
            // through the binding source rather than from the table directly.
            bindMsvt.DataSource = null;
            bindMsvt.DataSource = tableMsvtPreferred;
            dgvMsvt.DataSource = bindMsvt;

            // The indexer returns null when the grid has no column of that name, hence the check;
            // the date column sizes to its cell contents and ignores the header width.
            DataGridViewColumn colMsvt = dgvMsvt.Columns["TestDate"];
            if (colMsvt != null)
            {
                colMsvt.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            }

            // NaN marks a subtest with no value and carries into MsvtScore and the score array;
            // Interpretation_Load builds no graph for a test whose subtests are all NaN. "?" is
            // the date kept when none is present.
            double msvtIR = double.NaN;
            double msvtDR = double.NaN;
            double msvtCNS = double.NaN;
            double msvtPA = double.NaN;
            double msvtFR = double.NaN;
            string msvtTestDate = "?";




            // The table holds the single row added above, so row 0 is that row.
            if (tableMsvtPreferred.Rows.Count > 0)
            {

                // A DBNull cell is skipped and keeps its NaN default; otherwise the stored string
                // is parsed by Util.GetSubtestScore, which is given both the test name and the
                // subtest key.
                if (!tableMsvtPreferred.Rows[0]["IR"].Equals(DBNull.Value))
                {
                    msvtIR = Util.GetSubtestScore(tableMsvtPreferred.Rows[0]["IR"].ToString(), "MSVT", "IR");
                }

                if (!tableMsvtPreferred.Rows[0]["DR"].Equals(DBNull.Value))
                {
                    msvtDR = Util.GetSubtestScore(tableMsvtPreferred.Rows[0]["DR"].ToString(), "MSVT", "DR");
                }

                if (!tableMsvtPreferred.Rows[0]["CNS"].Equals(DBNull.Value))
                {
                    msvtCNS = Util.GetSubtestScore(tableMsvtPreferred.Rows[0]["CNS"].ToString(), "MSVT", "CNS");
                }

                if (!tableMsvtPreferred.Rows[0]["PA"].Equals(DBNull.Value))
                {
                    msvtPA = Util.GetSubtestScore(tableMsvtPreferred.Rows[0]["PA"].ToString(), "MSVT", "PA");
                }

                if (!tableMsvtPreferred.Rows[0]["FR"].Equals(DBNull.Value))
                {
                    msvtFR = Util.GetSubtestScore(tableMsvtPreferred.Rows[0]["FR"].ToString(), "MSVT", "FR");
                }

                if (!tableMsvtPreferred.Rows[0]["TestDate"].Equals(DBNull.Value))
                {
                    // The date is already formatted by Util.ToShortDateStr; only surrounding
                    // spaces are removed here.
                    msvtTestDate = tableMsvtPreferred.Rows[0]["TestDate"].ToString().Trim();
                }
            }

            // MsvtScore decides criteria A and B itself; this method only reads CritA and CritB
            // below to pick the words and colors.
            MsvtScore = new MsvtScore(msvtIR, msvtDR, msvtCNS, msvtPA, msvtFR, msvtTestDate);

            // The array takes the parsed locals rather than properties of MsvtScore, in the fixed
            // slot order IR, DR, CNS, PA, FR; anything reading _msvtScores by index depends on
            // that order.
            _msvtScores[0] = msvtIR;
            _msvtScores[1] = msvtDR;
            _msvtScores[2] = msvtCNS;
            _msvtScores[3] = msvtPA;
            _msvtScores[4] = msvtFR;


            string strCritA, strCritB;

            Color aColor = Color.Black;
            Color bColor = Color.Black;

            // Each criterion maps to a word and a color: true gives "Met" in colorMet, false gives
            // "Not Met" in colorNotMet. Both branches assign, so the Color.Black starting values
            // never reach the legend.
            if (MsvtScore.CritA)
            {
                strCritA = "Met";
                aColor = colorMet;
            }
            else
            {
                strCritA = "Not Met";
                aColor = colorNotMet;
            }



            if (MsvtScore.CritB)
            {
                strCritB = "Met";
                bColor = colorMet;
            }
            else
            {
                strCritB = "Not Met";
                bColor = colorNotMet;
            }



            // The labels are fixed text; only the Met/Not Met words vary with the scores. Nothing
            // here clears rchTxt_Msvt_Legend, so the legend is appended after whatever text the
            // box already holds.
            AppendColoredText(rchTxt_Msvt_Legend, "A: (IR <= 85%) OR (DR <= 85%) OR (CNS <= 85%) ?  ", Color.Black, FontStyle.Bold);
            AppendColoredText(rchTxt_Msvt_Legend, strCritA, aColor, FontStyle.Bold);
            AppendColoredText(rchTxt_Msvt_Legend, "\n\nB : (Easy - Hard Difference) < 20 ?", Color.Black, FontStyle.Bold);
            AppendColoredText(rchTxt_Msvt_Legend, "\n[(IR + DR + CNS) / 3] - [(PA + FR) / 2] = ", Color.Black, FontStyle.Bold);
            AppendColoredText(rchTxt_Msvt_Legend, strCritB, bColor, FontStyle.Bold);

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Follows the same flow as InitializeMsvt for the NV-MSVT tab, with two more subtests, DRA
        /// and DRV, and five criteria instead of two. Only nvMsvtRows[0] is used, and an empty
        /// array throws at the index.
        /// </summary>
        private void InitializeNvMsvt(DataGridViewRow[] nvMsvtRows)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");



            DataGridViewRow dgvNvMsvtRow = nvMsvtRows[0];

            // Nine untyped, and so string, columns; the effort column is shown in the grid but is
            // not parsed.
            DataTable tableNvMsvtPreferred = new DataTable();
            tableNvMsvtPreferred.Columns.Add("TestDate");
            tableNvMsvtPreferred.Columns.Add("IR");
            tableNvMsvtPreferred.Columns.Add("DR");
            tableNvMsvtPreferred.Columns.Add("CNS");
            tableNvMsvtPreferred.Columns.Add("DRA");
            tableNvMsvtPreferred.Columns.Add("DRV");
            tableNvMsvtPreferred.Columns.Add("PA");
            tableNvMsvtPreferred.Columns.Add("FR");
            tableNvMsvtPreferred.Columns.Add("Effort?");





            DataRow nvMsvtPreferred = tableNvMsvtPreferred.NewRow();
            // Unlike the MSVT and WMT dates, this one is not passed through Util.ToShortDateStr,
            // so the grid shows the cell value's own ToString text.
            nvMsvtPreferred["TestDate"] = dgvNvMsvtRow.Cells["TestDate"].Value.ToString();
            nvMsvtPreferred["IR"] = Util.ToDecimalStr(dgvNvMsvtRow.Cells["IR"].Value);
            nvMsvtPreferred["DR"] = Util.ToDecimalStr(dgvNvMsvtRow.Cells["DR"].Value);
            nvMsvtPreferred["CNS"] = Util.ToDecimalStr(dgvNvMsvtRow.Cells["CNS"].Value);
            nvMsvtPreferred["DRA"] = Util.ToDecimalStr(dgvNvMsvtRow.Cells["DRA"].Value);
            nvMsvtPreferred["DRV"] = Util.ToDecimalStr(dgvNvMsvtRow.Cells["DRV"].Value);
            nvMsvtPreferred["PA"] = Util.ToDecimalStr(dgvNvMsvtRow.Cells["PA"].Value);
            nvMsvtPreferred["FR"] = Util.ToDecimalStr(dgvNvMsvtRow.Cells["FR"].Value);
            nvMsvtPreferred["Effort?"] = dgvNvMsvtRow.Cells["Effort?"].Value.ToString();

            tableNvMsvtPreferred.Rows.Add(nvMsvtPreferred);


            bindNvMsvt.DataSource = null;
            bindNvMsvt.DataSource = tableNvMsvtPreferred;
            dgvNvMsvt.DataSource = bindNvMsvt;

            DataGridViewColumn colMsvt = dgvNvMsvt.Columns["TestDate"];
            if (colMsvt != null)
            {
                colMsvt.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            }

            // NaN and "?" are the defaults kept for any column that holds no value.
            double IR = double.NaN;
            double DR = double.NaN;
            double CNS = double.NaN;
            double DRA = double.NaN;
            double DRV = double.NaN;
            double PA = double.NaN;
            double FR = double.NaN;
            string TestDate = "?";


            if (tableNvMsvtPreferred.Rows.Count > 0)
            {

                // Each non-DBNull column is parsed with the "NV-MSVT" test name and its own
                // subtest key; a DBNull column keeps its NaN.
                if (!tableNvMsvtPreferred.Rows[0]["IR"].Equals(DBNull.Value))
                {
                    IR = Util.GetSubtestScore(tableNvMsvtPreferred.Rows[0]["IR"].ToString(), "NV-MSVT", "IR");
                }

                if (!tableNvMsvtPreferred.Rows[0]["DR"].Equals(DBNull.Value))
                {
                    DR = Util.GetSubtestScore(tableNvMsvtPreferred.Rows[0]["DR"].ToString(), "NV-MSVT", "DR");
                }

                if (!tableNvMsvtPreferred.Rows[0]["CNS"].Equals(DBNull.Value))
                {
                    CNS = Util.GetSubtestScore(tableNvMsvtPreferred.Rows[0]["CNS"].ToString(), "NV-MSVT", "CNS");
                }

                if (!tableNvMsvtPreferred.Rows[0]["DRA"].Equals(DBNull.Value))
                {
                    DRA = Util.GetSubtestScore(tableNvMsvtPreferred.Rows[0]["DRA"].ToString(), "NV-MSVT", "DRA");
                }

                if (!tableNvMsvtPreferred.Rows[0]["DRV"].Equals(DBNull.Value))
                {
                    DRV = Util.GetSubtestScore(tableNvMsvtPreferred.Rows[0]["DRV"].ToString(), "NV-MSVT", "DRV");
                }

                if (!tableNvMsvtPreferred.Rows[0]["PA"].Equals(DBNull.Value))
                {
                    PA = Util.GetSubtestScore(tableNvMsvtPreferred.Rows[0]["PA"].ToString(), "NV-MSVT", "PA");
                }

                if (!tableNvMsvtPreferred.Rows[0]["FR"].Equals(DBNull.Value))
                {
                    FR = Util.GetSubtestScore(tableNvMsvtPreferred.Rows[0]["FR"].ToString(), "NV-MSVT", "FR");
                }

                if (!tableNvMsvtPreferred.Rows[0]["TestDate"].Equals(DBNull.Value))
                {
                    TestDate = tableNvMsvtPreferred.Rows[0]["TestDate"].ToString().Trim();
                }
            }

            // NvScore works out the five criteria; unlike the MSVT path, the array below is filled
            // from its properties rather than from the locals.
            NvMsvtScore = new NvScore(IR, DR, CNS, DRA, DRV, PA, FR, TestDate);



            // Seven slots in the order IR, DR, CNS, DRA, DRV, PA, FR. PA is at index 5 here but at
            // 3 in _msvtScores, so slot indices are not shared between tests.
            _nvMsvtScores[0] = NvMsvtScore.IR;
            _nvMsvtScores[1] = NvMsvtScore.DR;
            _nvMsvtScores[2] = NvMsvtScore.CNS;
            _nvMsvtScores[3] = NvMsvtScore.DRA;
            _nvMsvtScores[4] = NvMsvtScore.DRV;
            _nvMsvtScores[5] = NvMsvtScore.PA;
            _nvMsvtScores[6] = NvMsvtScore.FR;




            string strA1, strA2, strB1, strB2, strB3;

            Color a1Color = Color.Black;
            Color a2Color = Color.Black;
            Color b1Color = Color.Black;
            Color b2Color = Color.Black;
            Color b3Color = Color.Black;

            // Each of the five criteria is mapped the same way: true gives "Met" in colorMet,
            // false gives "Not Met" in colorNotMet.
            if (NvMsvtScore.BoolA1)
            {
                strA1 = "Met";
                a1Color = colorMet;
            }
            else
            {
                strA1 = "Not Met";
                a1Color = colorNotMet;
            }
            if (NvMsvtScore.BoolA2)
            {
                strA2 = "Met";
                a2Color = colorMet;
            }
            else
            {
                strA2 = "Not Met";
                a2Color = colorNotMet;
            }
            if (NvMsvtScore.BoolB1)
            {
                strB1 = "Met";
                b1Color = colorMet;
            }
            else
            {
                strB1 = "Not Met";
                b1Color = colorNotMet;
            }
            if (NvMsvtScore.BoolB2)
            {
                strB2 = "Met";
                b2Color = colorMet;
            }
            else
            {
                strB2 = "Not Met";
                b2Color = colorNotMet;
            }
            if (NvMsvtScore.BoolB3)
            {
                strB3 = "Met";
                b3Color = colorMet;
            }
            else
            {
                strB3 = "Not Met";
                b3Color = colorNotMet;
            }



            // Each line pairs a fixed label with its result word; the labels are display text
            // only, and the results come from NvScore's properties.
            AppendColoredText(rchTxt_NvMsvt_Legend, "A1: (IR + DR + CNS + DRA + DRV + PA)/6 <= 90 ?  ", Color.Black, FontStyle.Bold);
            AppendColoredText(rchTxt_NvMsvt_Legend, strA1, a1Color, FontStyle.Bold);
            AppendColoredText(rchTxt_NvMsvt_Legend, "\nA2 : (DR + CNS + DRA + DRV)/4 <= 88 ?  ", Color.Black, FontStyle.Bold);
            AppendColoredText(rchTxt_NvMsvt_Legend, strA2, a2Color, FontStyle.Bold);
            AppendColoredText(rchTxt_NvMsvt_Legend, "\nB1 : PA - (DR + CNS + DRA + DRV)/4 > -11 ?  ", Color.Black, FontStyle.Bold);
            AppendColoredText(rchTxt_NvMsvt_Legend, strB1, b1Color, FontStyle.Bold);
            AppendColoredText(rchTxt_NvMsvt_Legend, "\nB2 : (IR + DR + CNS)/3 - (PA + FR)/2 < 20 ?  ", Color.Black, FontStyle.Bold);
            AppendColoredText(rchTxt_NvMsvt_Legend, strB2, b2Color, FontStyle.Bold);
            AppendColoredText(rchTxt_NvMsvt_Legend, "\nB3 : SD(IR, DR, CNS, DRA, DRV) >= 12 ?  ", Color.Black, FontStyle.Bold);
            AppendColoredText(rchTxt_NvMsvt_Legend, strB3, b3Color, FontStyle.Bold);


            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");

        }

        /// <summary>
        /// Fills the WMT tab from wmtRows[0] in the same way as InitializeMsvt, but with MC and
        /// LDFR subtests, no effort column, and its own thresholds in the legend text.
        /// </summary>
        private void InitializeWmt(DataGridViewRow[] wmtRows)
        {
           
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");



            DataGridViewRow dgvWmtRow = wmtRows[0];

            DataTable tableWmtPreferred = new DataTable();
            tableWmtPreferred.Columns.Add("TestDate");
            tableWmtPreferred.Columns.Add("IR");
            tableWmtPreferred.Columns.Add("DR");
            tableWmtPreferred.Columns.Add("CNS");
            tableWmtPreferred.Columns.Add("MC");
            tableWmtPreferred.Columns.Add("PA");
            tableWmtPreferred.Columns.Add("FR");
            tableWmtPreferred.Columns.Add("LDFR");



            // The date goes through Util.ToShortDateStr, as in the MSVT path, and every subtest
            // goes through Util.ToDecimalStr.
            DataRow dataRow = tableWmtPreferred.NewRow();
            dataRow["TestDate"] = Util.ToShortDateStr(dgvWmtRow.Cells["TestDate"].Value);
            dataRow["IR"] = Util.ToDecimalStr(dgvWmtRow.Cells["IR"].Value);
            dataRow["DR"] = Util.ToDecimalStr(dgvWmtRow.Cells["DR"].Value);
            dataRow["CNS"] = Util.ToDecimalStr(dgvWmtRow.Cells["CNS"].Value);
            dataRow["MC"] = Util.ToDecimalStr(dgvWmtRow.Cells["MC"].Value);
            dataRow["PA"] = Util.ToDecimalStr(dgvWmtRow.Cells["PA"].Value);
            dataRow["FR"] = Util.ToDecimalStr(dgvWmtRow.Cells["FR"].Value);
            dataRow["LDFR"] = Util.ToDecimalStr(dgvWmtRow.Cells["LDFR"].Value);
            tableWmtPreferred.Rows.Add(dataRow);


            bindWmt.DataSource = null;
            bindWmt.DataSource = tableWmtPreferred;
            dgvWmt.DataSource = bindWmt;

            DataGridViewColumn colWmt = dgvWmt.Columns["TestDate"];
            if (colWmt != null)
            {
                colWmt.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            }

            double IR = double.NaN;
            double DR = double.NaN;
            double CNS = double.NaN;
            double MC = double.NaN;
            double PA = double.NaN;
            double FR = double.NaN;
            double LDFR = double.NaN;
            string TestDate = "?";




            // The subtests are parsed in alphabetical order; the order has no effect because each
            // parse writes only its own variable.
            if (tableWmtPreferred.Rows.Count > 0)
            {
                if (!tableWmtPreferred.Rows[0]["CNS"].Equals(DBNull.Value))
                {
                    CNS = Util.GetSubtestScore(tableWmtPreferred.Rows[0]["CNS"].ToString(), "WMT", "CNS");
                }

                if (!tableWmtPreferred.Rows[0]["DR"].Equals(DBNull.Value))
                {
                    DR = Util.GetSubtestScore(tableWmtPreferred.Rows[0]["DR"].ToString(), "WMT", "DR");
                }

                if (!tableWmtPreferred.Rows[0]["FR"].Equals(DBNull.Value))
                {
                    FR = Util.GetSubtestScore(tableWmtPreferred.Rows[0]["FR"].ToString(), "WMT", "FR");
                }

                if (!tableWmtPreferred.Rows[0]["IR"].Equals(DBNull.Value))
                {
                    IR = Util.GetSubtestScore(tableWmtPreferred.Rows[0]["IR"].ToString(), "WMT", "IR");
                }

                if (!tableWmtPreferred.Rows[0]["LDFR"].Equals(DBNull.Value))
                {
                    LDFR = Util.GetSubtestScore(tableWmtPreferred.Rows[0]["LDFR"].ToString(), "WMT", "LDFR");
                }

                if (!tableWmtPreferred.Rows[0]["MC"].Equals(DBNull.Value))
                {
                    MC = Util.GetSubtestScore(tableWmtPreferred.Rows[0]["MC"].ToString(), "WMT", "MC");
                }

                if (!tableWmtPreferred.Rows[0]["PA"].Equals(DBNull.Value))
                {
                    PA = Util.GetSubtestScore(tableWmtPreferred.Rows[0]["PA"].ToString(), "WMT", "PA");
                }

                if (!tableWmtPreferred.Rows[0]["TestDate"].Equals(DBNull.Value))
                {
                    TestDate = tableWmtPreferred.Rows[0]["TestDate"].ToString().Trim();
                }
            }

            // WmtScore works out CritA and CritB from all seven values and the date.
            WmtScore = new WmtScore(IR, DR, CNS, MC, PA, FR, LDFR, TestDate);


            // Slot order is IR, DR, CNS, MC, PA, FR, LDFR, so LDFR is the last entry at index 6.
            _wmtScores[0] = WmtScore.IR;
            _wmtScores[1] = WmtScore.DR;
            _wmtScores[2] = WmtScore.CNS;
            _wmtScores[3] = WmtScore.MC;
            _wmtScores[4] = WmtScore.PA;
            _wmtScores[5] = WmtScore.FR;
            _wmtScores[6] = WmtScore.LDFR;



            string strCritA, strCritB;


            Color aColor = Color.Black;
            Color bColor = Color.Black;

            // Both branches assign the word and the color, as in the other two tests.
            if (WmtScore.CritA)
            {
                strCritA = "Met";
                aColor = colorMet;
            }
            else
            {
                strCritA = "Not Met";
                aColor = colorNotMet;
            }



            if (WmtScore.CritB)
            {
                strCritB = "Met";
                bColor = colorMet;
            }
            else
            {
                strCritB = "Not Met";
                bColor = colorNotMet;
            }



            // Criterion A's label shows 82.5%, and B's shows 30 with MC included in the
            // hard-subtest mean, unlike the MSVT legend's 85%, 20 and two-subtest mean.
            AppendColoredText(rchText_Wmt_Legend, "A: (IR <= 82.5%) OR (DR <= 82.5%) OR (CNS <= 82.5%) ?  ", Color.Black, FontStyle.Bold);
            AppendColoredText(rchText_Wmt_Legend, strCritA, aColor, FontStyle.Bold);




            AppendColoredText(rchText_Wmt_Legend, "\n\nB : (Easy - Hard Difference) < 30 ?", Color.Black, FontStyle.Bold);
            AppendColoredText(rchText_Wmt_Legend, "\n[(IR + DR + CNS) / 3] - [(MC + PA + FR) / 3] = ", Color.Black, FontStyle.Bold);
            AppendColoredText(rchText_Wmt_Legend, strCritB, bColor, FontStyle.Bold);


            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");


           
        }

        //Method used to append color within rchTxt_Msvt_Legend and rchText_Wmt_Legend
        private void AppendColoredText(RichTextBox whichTextBox, string Text, Color Color, FontStyle fontStyle)
        {

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + whichTextBox.Name.ToString() + ", " + Text + ", " + Color.ToString() + ", " + fontStyle.ToString());

            // TextLength is read before and after the append so that the selection covers exactly
            // what the box added; for example, with 40 characters already present and "Met"
            // appended, start is 40, end is 43, and 3 characters are styled.
            int start = whichTextBox.TextLength;
            whichTextBox.AppendText(Text);
            int end = whichTextBox.TextLength;

            // Textbox may transform chars, so (end-start) != text.Length
            whichTextBox.Select(start, end - start);
            {
                // Color and font apply only to the selected range, so earlier text keeps its own
                // styling, and the selection stays on the appended text afterwards. A new Tahoma
                // 8.25 font is built on every call, whatever font the box itself uses.
                whichTextBox.SelectionColor = Color;
                whichTextBox.SelectionFont = new Font("Tahoma", 8.25f, fontStyle);
            }

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// When a test's row array is not null, its branch reads WmtScore, MsvtScore or NvMsvtScore
        /// directly, so the matching Initialize method must already have run before the form loads.
        /// </summary>
        private void Interpretation_Load(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            this.BackColor = Util.GradientColor2;
            lblWmt_CritA.BringToFront();
            LoadGMIPRtfFile();

            // All test menus start hidden and in the system control color; later in this method,
            // at most one tab's menu is allowed to merge.
            menuWmt.Visible = false;
            menuWmtGraph.Visible = false;
            menuMsvt.Visible = false;
            menuMsvtGraph.Visible = false;
            menuComboGraph.Visible = false;
            menuNvMsvt.Visible = false;
            menuNvMsvtGraph.Visible = false;
            menuMci.Visible = false;
            menuMciGraph.Visible = false;
            menuGmip.Visible = false;

            menuWmt.BackColor = SystemColors.Control;
            menuWmtGraph.BackColor = SystemColors.Control;
            menuMsvt.BackColor = SystemColors.Control;
            menuMsvtGraph.BackColor = SystemColors.Control;
            menuComboGraph.BackColor = SystemColors.Control;
            menuNvMsvt.BackColor = SystemColors.Control;
            menuNvMsvtGraph.BackColor = SystemColors.Control;
            menuMci.BackColor = SystemColors.Control;
            menuMciGraph.BackColor = SystemColors.Control;
            menuGmip.BackColor = SystemColors.Control;

            printPreviewDialog1.WindowState = FormWindowState.Maximized;

            // A null row array removes both of that test's tabs. With rows present, the graph is
            // drawn only if at least one MCI value parsed; when all of them are NaN the tabs stay
            // but no graph is built.
            if (_mciDgvRows == null)
            {
                tabControl1.TabPages.Remove(tabControl1.TabPages["tabMCI"]);
                tabControl1.TabPages.Remove(tabControl1.TabPages["tabMCIGraph"]);
            }
            else if (!double.IsNaN(_mciGmp) || !double.IsNaN(_mciNip) || !double.IsNaN(_mciVsmp) ||
                     !double.IsNaN(_mciVmp) || !double.IsNaN(_mciPim) || !double.IsNaN(_mciMiw) ||
                     !double.IsNaN(_mciIrm) || !double.IsNaN(_mciAcb) || !double.IsNaN(_mciAab))
            {
                CreateMciGraph(zedGraphMci);
                SetSize(zedGraphMci);
            }

            if (_wmtDgvRows == null)
            {
                tabControl1.TabPages.Remove(tabControl1.TabPages["tabWMT"]);
                tabControl1.TabPages.Remove(tabControl1.TabPages["tabWMTGraph"]);
            }
            else if (!double.IsNaN(WmtScore.IR) || !double.IsNaN(WmtScore.DR) || !double.IsNaN(WmtScore.CNS) ||
                     !double.IsNaN(WmtScore.MC) || !double.IsNaN(WmtScore.PA) || !double.IsNaN(WmtScore.FR))
            {
                // LDFR is not among the values tested above, so a WMT result with only LDFR gets
                // no decision path or graph. The path is found before it is applied, and both
                // steps run before the graph is created and sized.
                WmtFindDecisionPath();
                WmtApplyDecisionPath();
                CreateWmtGraph(zedGraphWmt);
                SetSize(zedGraphWmt);
            }

            if (_msvtDgvRows == null)
            {
                tabControl1.TabPages.Remove(tabControl1.TabPages["tabMSVT"]);
                tabControl1.TabPages.Remove(tabControl1.TabPages["tabMSVTGraph"]);
            }
            else if (!double.IsNaN(MsvtScore.IR) || !double.IsNaN(MsvtScore.DR) || !double.IsNaN(MsvtScore.CNS) ||
                     !double.IsNaN(MsvtScore.PA) || !double.IsNaN(MsvtScore.FR))
            {
                // Same order as for WMT: find the decision path, apply it, then create and size
                // the graph.
                MsvtFindDecisionPath();
                MsvtApplyDecisionPath();
                CreateMsvtGraph(zedGraphMsvt);
                SetSize(zedGraphMsvt);
            }

            if (_nvMsvtDgvRows == null)
            {
                tabControl1.TabPages.Remove(tabControl1.TabPages["tabNVMSVT"]);
                tabControl1.TabPages.Remove(tabControl1.TabPages["tabNVMSVTGraph"]);
            }
            else if (!double.IsNaN(NvMsvtScore.IR) || !double.IsNaN(NvMsvtScore.DR) || !double.IsNaN(NvMsvtScore.CNS) ||
                     !double.IsNaN(NvMsvtScore.DRA) || !double.IsNaN(NvMsvtScore.DRV) || !double.IsNaN(NvMsvtScore.PA) ||
                     !double.IsNaN(NvMsvtScore.FR))
            {
                // All seven NV-MSVT values are checked, so any single parsed value is enough to
                // draw the graph.
                NvMsvtFindDecisionPath();
                NvMsvtApplyDecisionPath();
                CreateNvMsvtGraph(zedGraphNvMsvt);
                SetSize(zedGraphNvMsvt);
            }

            // The combined tab needs both WMT and MSVT rows; it is removed when either array is
            // missing and drawn when any WMT or MSVT value other than LDFR parsed.
            if (_wmtDgvRows == null || _msvtDgvRows == null)
            {
                tabControl1.TabPages.Remove(tabControl1.TabPages["tabCombo"]);
            }
            else if (!double.IsNaN(WmtScore.IR) || !double.IsNaN(WmtScore.DR) || !double.IsNaN(WmtScore.CNS) ||
                     !double.IsNaN(WmtScore.MC) || !double.IsNaN(WmtScore.PA) || !double.IsNaN(WmtScore.FR) ||
                     !double.IsNaN(MsvtScore.IR) || !double.IsNaN(MsvtScore.DR) || !double.IsNaN(MsvtScore.CNS) ||
                     !double.IsNaN(MsvtScore.PA) || !double.IsNaN(MsvtScore.FR))
            {
                CreateComboGraph(zedGraphCombo);
                SetSize(zedGraphCombo);
            }

            // Picks the first remaining tab in the order WMT, MSVT, NV-MSVT, MCI, and lets only
            // that tab's menu merge into the form's menu strip.
            // (Mono shows no page where the selected one was removed: the selection is cleared first.)
            tabControl1.SelectedIndex = -1;
            if (tabControl1.TabPages.Contains(tabWMT))
            {
                // Only one menu gets AllowMerge; if none of the four tabs remains, no menu is
                // allowed to merge here.
                menuWmt.AllowMerge = true;
                tabControl1.SelectTab(tabWMT);
            }
            else if (tabControl1.TabPages.Contains(tabMSVT))
            {
                menuMsvt.AllowMerge = true;
                tabControl1.SelectTab(tabMSVT);
            }
            else if (tabControl1.TabPages.Contains(tabNVMSVT))
            {
                menuNvMsvt.AllowMerge = true;
                tabControl1.SelectTab(tabNVMSVT);
            }
            else if (tabControl1.TabPages.Contains(tabMCI))
            {
                menuMci.AllowMerge = true;
                tabControl1.SelectTab(tabMCI);
            }
            // Mono undoes menu merges when it activates the child, after this Load, and merges no
            // MainMenuStrip that lies on a tab: the selected tab's menu is merged once it is shown.
            BeginInvoke((MethodInvoker)(() => tabControl1_Selected(tabControl1, new TabControlEventArgs(tabControl1.SelectedTab, tabControl1.SelectedIndex, TabControlAction.Selected))));

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Loads the GMIP document into rchTextGmip from the common AI path and falls back to
        /// RTF_Files under the application's startup folder. A failed first attempt is only logged;
        /// the user sees an error dialog only when both attempts fail.
        /// </summary>
        private void LoadGMIPRtfFile()
        {

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            
            // The path is built by string concatenation with backslash separators.
            string sPath = StringConstants.AICommonPath + "\\RTF_Files\\GMIP.rtf";


            try
            {
                rchTextGmip.LoadFile(sPath, RichTextBoxStreamType.RichText);
            }
            catch (Exception ex)
            {
                Log.Error("Error loading GMIP .rtf file from: " + sPath, ex);

                try
                {
                    // sPath is reassigned so that the second log message names the path that
                    // failed last.
                    sPath = Application.StartupPath + "\\RTF_Files\\GMIP.rtf";
                    rchTextGmip.LoadFile(sPath, RichTextBoxStreamType.RichText);
                }
                catch (Exception ex2)
                {
                    Log.Error("Error #2 loading GMIP .rtf file from: " + sPath, ex2);
                    ErrorMsg.ShowError(ex2, "Error loading GMIP document", "Error");
                }
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");

        }

        private void SetSize(ZedGraphControl zgc)
        {
            Log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + zgc.Name);
          
            // The control is placed at (10, 10) and shrunk by 20 in each direction; for example,
            // an 800 x 600 client area gives a 780 x 580 graph. The size is read from the form
            // once per call, so later resizes are not followed here.
            zgc.Location = new Point(10, 10);
            // Leave a small margin around the outside of the control
            zgc.Size = new Size(this.ClientRectangle.Width - 20,
                                this.ClientRectangle.Height - 20);

            Log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }


        //Adds the Wmt Curve
        private void AddWmtCurve(CompGroup group, Color curveColor, SymbolType symbol, int dashLength, int dashSpace)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + group.Title +", " + curveColor.ToString());
          
            // The group's means become the curve's points through CreateWmtPointPairList, and the
            // curve goes onto _wmtGraphPane, so that pane must already be set when this runs. The
            // group's title becomes the curve's legend label.
            PointPairList list = CreateWmtPointPairList(group.Means);

            LineItem myCurve = _wmtGraphPane.AddCurve(group.Title,
                     list, curveColor, symbol);

            SetLineStyle(curveColor, dashLength, dashSpace, myCurve);

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        //Adds the Msvt Curve
        private void AddMsvtCurve(CompGroup group, Color curveColor, SymbolType symbol, int dashLength, int dashSpace)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + group.Title + ", " + curveColor.ToString());
         
            // Same steps as AddWmtCurve but with MSVT points on _msvtGraphPane, which must already
            // be set.
            PointPairList list = CreateMsvtPointPairList(group.Means);

            LineItem myCurve = _msvtGraphPane.AddCurve(group.Title,
                     list, curveColor, symbol);

            SetLineStyle(curveColor, dashLength, dashSpace, myCurve);

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        //Adds the NvMsvt Curve
        private void AddNvMsvtCurve(CompGroup group, Color curveColor, SymbolType symbol, int dashLength, int dashSpace)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + group.Title + ", " + curveColor.ToString());
          
            // Same steps with NV-MSVT points on _nvMsvtGraphPane, which must already be set.
            PointPairList list = CreateNvMsvtPointPairList(group.Means);

            LineItem myCurve = _nvMsvtGraphPane.AddCurve(group.Title,
                     list, curveColor, symbol);

            SetLineStyle(curveColor, dashLength, dashSpace, myCurve);

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");

        }

        //Adds the Mci Curve
        private void AddMciCurve(CompGroup group, Color curveColor, SymbolType symbol, int dashLength, int dashSpace)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + group.Title + ", " + curveColor.ToString());
           
            // Same steps with MCI points on _mciGraphPane, which must already be set.
            PointPairList list = CreateMciPointPairList(group.Means);

            LineItem myCurve = _mciGraphPane.AddCurve(group.Title,
                     list, curveColor, symbol);

            SetLineStyle(curveColor, dashLength, dashSpace, myCurve);

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

       

        private void WmtBindComboBoxFilters()
        {
            

        }



        //Method used to set line style for the graphs
        private static void SetLineStyle(Color curveColor, int dashLength, int dashSpace, LineItem line)
        {
            // The Custom style makes the line use DashOn and DashOff; for example, dashLength 5
            // and dashSpace 3 draw 5-unit dashes with 3-unit gaps. Each point's symbol is then
            // filled with the curve color at size 4.
            line.Line.Style = DashStyle.Custom;
            line.Line.DashOn = dashLength;
            line.Line.DashOff = dashSpace;
            line.Symbol.Fill = new Fill(curveColor);
            line.Symbol.Size = 4f;
        }
    }
}
