using Shared;
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace AI {
	public partial class Interpretation : Form {
		/// <summary>
		/// Precondition: mciRows must hold at least one row, since element 0 is read unguarded and
		/// an empty array throws IndexOutOfRangeException here. Any rows after the first are
		/// ignored. The row must carry cells named TestDate, GMP to AAB and Q1 to Q58, because each
		/// is looked up by name.
		/// </summary>
		private void InitializeMci(DataGridViewRow[] mciRows) {
			// The method name is taken by reflection, so the STARTED and DONE log lines follow the
			// method if it is renamed.
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

			// The grid panel and report box are hidden first, and neither is made visible again
			// anywhere in this method.
			pnlDgvMci.Visible = false;
			rchTxtMciReport.Visible = false;

			// Only this first row supplies data. Every later read goes through this reference or
			// the table built from it.
			var row = mciRows[0];


			// Columns are added by name only, so each one gets DataColumn's default type, string.
			// The doubles returned by To1DecimalPoint and the item texts are therefore all held as
			// strings, and later reads call ToString or convert back.
			var values = new DataTable();
			values.Columns.Add("TestDate");
			values.Columns.Add("GMP");
			values.Columns.Add("NIP");
			values.Columns.Add("VSMP");
			values.Columns.Add("VMP");
			values.Columns.Add("PIM");
			values.Columns.Add("MIW");
			values.Columns.Add("IRM");
			values.Columns.Add("ACB");
			values.Columns.Add("AAB");
			values.Columns.Add("Q1");
			values.Columns.Add("Q2");
			values.Columns.Add("Q3");
			values.Columns.Add("Q4");
			values.Columns.Add("Q5");
			values.Columns.Add("Q6");
			values.Columns.Add("Q7");
			values.Columns.Add("Q8");
			values.Columns.Add("Q9");
			values.Columns.Add("Q10");
			values.Columns.Add("Q11");
			values.Columns.Add("Q12");
			values.Columns.Add("Q13");
			values.Columns.Add("Q14");
			values.Columns.Add("Q15");
			values.Columns.Add("Q16");
			values.Columns.Add("Q17");
			values.Columns.Add("Q18");
			values.Columns.Add("Q19");
			values.Columns.Add("Q20");
			values.Columns.Add("Q21");
			values.Columns.Add("Q22");
			values.Columns.Add("Q23");
			values.Columns.Add("Q24");
			values.Columns.Add("Q25");
			values.Columns.Add("Q26");
			values.Columns.Add("Q27");
			values.Columns.Add("Q28");
			values.Columns.Add("Q29");
			values.Columns.Add("Q30");
			values.Columns.Add("Q31");
			values.Columns.Add("Q32");
			values.Columns.Add("Q33");
			values.Columns.Add("Q34");
			values.Columns.Add("Q35");
			values.Columns.Add("Q36");
			values.Columns.Add("Q37");
			values.Columns.Add("Q38");
			values.Columns.Add("Q39");
			values.Columns.Add("Q40");
			values.Columns.Add("Q41");
			values.Columns.Add("Q42");
			values.Columns.Add("Q43");
			values.Columns.Add("Q44");
			values.Columns.Add("Q45");
			values.Columns.Add("Q46");
			values.Columns.Add("Q47");
			values.Columns.Add("Q48");
			values.Columns.Add("Q49");
			values.Columns.Add("Q50");
			values.Columns.Add("Q51");
			values.Columns.Add("Q52");
			values.Columns.Add("Q53");
			values.Columns.Add("Q54");
			values.Columns.Add("Q55");
			values.Columns.Add("Q56");
			values.Columns.Add("Q57");
			values.Columns.Add("Q58");


			// NewRow starts every column as DBNull. Any column the try block does not reach keeps
			// DBNull, and the read-back section below relies on that to leave the field at NaN or
			// to skip the item.
			var dr = values.NewRow();

			try {
				dr["TestDate"] = row.Cells["TestDate"].Value.ToString();
				dr["GMP"] = Util.To1DecimalPoint(Convert.ToDouble(row.Cells["GMP"].Value));
				dr["NIP"] = Util.To1DecimalPoint(Convert.ToDouble(row.Cells["NIP"].Value));
				dr["VSMP"] = Util.To1DecimalPoint(Convert.ToDouble(row.Cells["VSMP"].Value));
				dr["VMP"] = Util.To1DecimalPoint(Convert.ToDouble(row.Cells["VMP"].Value));
				dr["PIM"] = Util.To1DecimalPoint(Convert.ToDouble(row.Cells["PIM"].Value));
				dr["MIW"] = Util.To1DecimalPoint(Convert.ToDouble(row.Cells["MIW"].Value));
				dr["IRM"] = Util.To1DecimalPoint(Convert.ToDouble(row.Cells["IRM"].Value));
				dr["ACB"] = Util.To1DecimalPoint(Convert.ToDouble(row.Cells["ACB"].Value));
				dr["AAB"] = Util.To1DecimalPoint(Convert.ToDouble(row.Cells["AAB"].Value));

				// Item cells are copied as text with no numeric check. They are converted to int
				// only later, by Util.ConvertObjectToInt, during the read-back.
				dr["Q1"] = row.Cells["Q1"].Value.ToString();
				dr["Q2"] = row.Cells["Q2"].Value.ToString();
				dr["Q3"] = row.Cells["Q3"].Value.ToString();
				dr["Q4"] = row.Cells["Q4"].Value.ToString();
				dr["Q5"] = row.Cells["Q5"].Value.ToString();
				dr["Q6"] = row.Cells["Q6"].Value.ToString();
				dr["Q7"] = row.Cells["Q7"].Value.ToString();
				dr["Q8"] = row.Cells["Q8"].Value.ToString();
				dr["Q9"] = row.Cells["Q9"].Value.ToString();
				dr["Q10"] = row.Cells["Q10"].Value.ToString();
				dr["Q11"] = row.Cells["Q11"].Value.ToString();
				dr["Q12"] = row.Cells["Q12"].Value.ToString();
				dr["Q13"] = row.Cells["Q13"].Value.ToString();
				dr["Q14"] = row.Cells["Q14"].Value.ToString();
				dr["Q15"] = row.Cells["Q15"].Value.ToString();
				dr["Q16"] = row.Cells["Q16"].Value.ToString();
				dr["Q17"] = row.Cells["Q17"].Value.ToString();
				dr["Q18"] = row.Cells["Q18"].Value.ToString();
				dr["Q19"] = row.Cells["Q19"].Value.ToString();
				dr["Q20"] = row.Cells["Q20"].Value.ToString();
				dr["Q21"] = row.Cells["Q21"].Value.ToString();
				dr["Q22"] = row.Cells["Q22"].Value.ToString();
				dr["Q23"] = row.Cells["Q23"].Value.ToString();
				dr["Q24"] = row.Cells["Q24"].Value.ToString();
				dr["Q25"] = row.Cells["Q25"].Value.ToString();
				dr["Q26"] = row.Cells["Q26"].Value.ToString();
				dr["Q27"] = row.Cells["Q27"].Value.ToString();
				dr["Q28"] = row.Cells["Q28"].Value.ToString();
				dr["Q29"] = row.Cells["Q29"].Value.ToString();
				dr["Q30"] = row.Cells["Q30"].Value.ToString();
				dr["Q31"] = row.Cells["Q31"].Value.ToString();
				dr["Q32"] = row.Cells["Q32"].Value.ToString();
				dr["Q33"] = row.Cells["Q33"].Value.ToString();
				dr["Q34"] = row.Cells["Q34"].Value.ToString();
				dr["Q35"] = row.Cells["Q35"].Value.ToString();
				dr["Q36"] = row.Cells["Q36"].Value.ToString();
				dr["Q37"] = row.Cells["Q37"].Value.ToString();
				dr["Q38"] = row.Cells["Q38"].Value.ToString();
				dr["Q39"] = row.Cells["Q39"].Value.ToString();
				dr["Q40"] = row.Cells["Q40"].Value.ToString();
				dr["Q41"] = row.Cells["Q41"].Value.ToString();
				dr["Q42"] = row.Cells["Q42"].Value.ToString();
				dr["Q43"] = row.Cells["Q43"].Value.ToString();
				dr["Q44"] = row.Cells["Q44"].Value.ToString();
				dr["Q45"] = row.Cells["Q45"].Value.ToString();
				dr["Q46"] = row.Cells["Q46"].Value.ToString();
				dr["Q47"] = row.Cells["Q47"].Value.ToString();
				dr["Q48"] = row.Cells["Q48"].Value.ToString();
				dr["Q49"] = row.Cells["Q49"].Value.ToString();
				dr["Q50"] = row.Cells["Q50"].Value.ToString();
				dr["Q51"] = row.Cells["Q51"].Value.ToString();
				dr["Q52"] = row.Cells["Q52"].Value.ToString();
				dr["Q53"] = row.Cells["Q53"].Value.ToString();
				dr["Q54"] = row.Cells["Q54"].Value.ToString();
				dr["Q55"] = row.Cells["Q55"].Value.ToString();
				dr["Q56"] = row.Cells["Q56"].Value.ToString();
				dr["Q57"] = row.Cells["Q57"].Value.ToString();
				dr["Q58"] = row.Cells["Q58"].Value.ToString();


			} catch (FormatException fex) {
				// Only FormatException and InvalidCastException are handled, and they are only
				// logged. Execution continues with a partially filled row, and other exception
				// types leave the method.
				Log.Error("Format Exception in InitializeMci", fex);
			} catch (InvalidCastException icex) {
				// Handled the same way as a format error. The partly filled row is still added
				// below.
				Log.Error("InvalidCastException in InitializeMci", icex);
			}



			// The row is added whether or not the try block completed, so the table always holds
			// exactly one row, possibly with trailing DBNull columns.
			values.Rows.Add(dr);

			// Clearing DataSource before assigning the new table makes the binding source drop the
			// previous table and rebind, even if this method runs again.
			bindMci.DataSource = null;
			bindMci.DataSource = values;

			// Binding dgvMci to bindMci instead of the table directly lets the grid pick up the
			// table swap that bindMci performs on later calls.
			dgvMci.DataSource = bindMci;

			// The TestDate column is looked up and null-checked because it exists only if the grid
			// generated or defined it. Its width follows the displayed date text and ignores the
			// header.
			var mciDatesColumn = dgvMci.Columns["TestDate"];
			if (mciDatesColumn != null) {
				mciDatesColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
			}


			// Hide the subtest item columns - they will not be displayed
			try {
				// Columns["Qn"] returns null when the grid has no such column, and setting Visible
				// on it then throws. The catch below reports that, and every Q column after the
				// failing one stays visible.
				dgvMci.Columns["Q1"].Visible = false;
				dgvMci.Columns["Q2"].Visible = false;
				dgvMci.Columns["Q3"].Visible = false;
				dgvMci.Columns["Q4"].Visible = false;
				dgvMci.Columns["Q5"].Visible = false;
				dgvMci.Columns["Q6"].Visible = false;
				dgvMci.Columns["Q7"].Visible = false;
				dgvMci.Columns["Q8"].Visible = false;
				dgvMci.Columns["Q9"].Visible = false;
				dgvMci.Columns["Q10"].Visible = false;
				dgvMci.Columns["Q11"].Visible = false;
				dgvMci.Columns["Q12"].Visible = false;
				dgvMci.Columns["Q13"].Visible = false;
				dgvMci.Columns["Q14"].Visible = false;
				dgvMci.Columns["Q15"].Visible = false;
				dgvMci.Columns["Q16"].Visible = false;
				dgvMci.Columns["Q17"].Visible = false;
				dgvMci.Columns["Q18"].Visible = false;
				dgvMci.Columns["Q19"].Visible = false;
				dgvMci.Columns["Q20"].Visible = false;
				dgvMci.Columns["Q21"].Visible = false;
				dgvMci.Columns["Q22"].Visible = false;
				dgvMci.Columns["Q23"].Visible = false;
				dgvMci.Columns["Q24"].Visible = false;
				dgvMci.Columns["Q25"].Visible = false;
				dgvMci.Columns["Q26"].Visible = false;
				dgvMci.Columns["Q27"].Visible = false;
				dgvMci.Columns["Q28"].Visible = false;
				dgvMci.Columns["Q29"].Visible = false;
				dgvMci.Columns["Q30"].Visible = false;
				dgvMci.Columns["Q31"].Visible = false;
				dgvMci.Columns["Q32"].Visible = false;
				dgvMci.Columns["Q33"].Visible = false;
				dgvMci.Columns["Q34"].Visible = false;
				dgvMci.Columns["Q35"].Visible = false;
				dgvMci.Columns["Q36"].Visible = false;
				dgvMci.Columns["Q37"].Visible = false;
				dgvMci.Columns["Q38"].Visible = false;
				dgvMci.Columns["Q39"].Visible = false;
				dgvMci.Columns["Q40"].Visible = false;
				dgvMci.Columns["Q41"].Visible = false;
				dgvMci.Columns["Q42"].Visible = false;
				dgvMci.Columns["Q43"].Visible = false;
				dgvMci.Columns["Q44"].Visible = false;
				dgvMci.Columns["Q45"].Visible = false;
				dgvMci.Columns["Q46"].Visible = false;
				dgvMci.Columns["Q47"].Visible = false;
				dgvMci.Columns["Q48"].Visible = false;
				dgvMci.Columns["Q49"].Visible = false;
				dgvMci.Columns["Q50"].Visible = false;
				dgvMci.Columns["Q51"].Visible = false;
				dgvMci.Columns["Q52"].Visible = false;
				dgvMci.Columns["Q53"].Visible = false;
				dgvMci.Columns["Q54"].Visible = false;
				dgvMci.Columns["Q55"].Visible = false;
				dgvMci.Columns["Q56"].Visible = false;
				dgvMci.Columns["Q57"].Visible = false;
				dgvMci.Columns["Q58"].Visible = false;
			} catch (Exception ex) {
				// Unlike the conversion errors above, a failure here is shown to the user as well
				// as logged. The method then continues to the score read-back.
				ErrorMsg.ShowError(ex, "Error hiding columns in MCI datagridview", "Error");
				Log.Error("Error hiding columns in MCI datagridview", ex);
			}


			// Chained assignment resets all nine subtest fields to NaN on each call, so a value
			// skipped for DBNull below reads as NaN instead of a result left over from an earlier
			// call.
			_mciGmp =
				_mciNip =
				_mciVsmp =
				_mciVmp =
				_mciPim =
				_mciMiw =
				_mciIrm =
				_mciAcb =
				_mciAab = double.NaN;

			// Rows[0] is the single row added above. The checks below read the string-typed cells
			// back, so a subtest value is parsed from the text that To1DecimalPoint produced.
			if (values.Rows.Count > 0) {
				// Each subtest is scored on its own. A DBNull cell leaves only that field at NaN
				// and does not stop the others from being read.
				if (!values.Rows[0]["GMP"].Equals(DBNull.Value))
					_mciGmp = Util.GetSubtestScore(values.Rows[0]["GMP"].ToString(), "MCI", "GMP");
				if (!values.Rows[0]["NIP"].Equals(DBNull.Value))
					_mciNip = Util.GetSubtestScore(values.Rows[0]["NIP"].ToString(), "MCI", "NIP");
				if (!values.Rows[0]["VSMP"].Equals(DBNull.Value))
					_mciVsmp = Util.GetSubtestScore(values.Rows[0]["VSMP"].ToString(), "MCI", "VSMP");
				if (!values.Rows[0]["VMP"].Equals(DBNull.Value))
					_mciVmp = Util.GetSubtestScore(values.Rows[0]["VMP"].ToString(), "MCI", "VMP");
				if (!values.Rows[0]["PIM"].Equals(DBNull.Value))
					_mciPim = Util.GetSubtestScore(values.Rows[0]["PIM"].ToString(), "MCI", "PIM");
				if (!values.Rows[0]["MIW"].Equals(DBNull.Value))
					_mciMiw = Util.GetSubtestScore(values.Rows[0]["MIW"].ToString(), "MCI", "MIW");
				if (!values.Rows[0]["IRM"].Equals(DBNull.Value))
					_mciIrm = Util.GetSubtestScore(values.Rows[0]["IRM"].ToString(), "MCI", "IRM");
				if (!values.Rows[0]["ACB"].Equals(DBNull.Value))
					_mciAcb = Util.GetSubtestScore(values.Rows[0]["ACB"].ToString(), "MCI", "ACB");
				if (!values.Rows[0]["AAB"].Equals(DBNull.Value))
					_mciAab = Util.GetSubtestScore(values.Rows[0]["AAB"].ToString(), "MCI", "AAB");
				// _mciTestDate is not reset in this method. When the TestDate cell is DBNull, it
				// keeps whatever value it held before this call. Trim removes surrounding
				// whitespace from the stored text.
				if (!values.Rows[0]["TestDate"].Equals(DBNull.Value))
					_mciTestDate = values.Rows[0]["TestDate"].ToString().Trim();

				// Items are added in Q1 to Q58 order, and only for cells that are not DBNull.
				// After a FormatException at a subtest, none are added at all. This method never
				// clears _mciPerQuestionScoresList, so any entries it held beforehand stay in
				// place.
				if (!values.Rows[0]["Q1"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q1, Util.ConvertObjectToInt(values.Rows[0]["Q1"]));
				if (!values.Rows[0]["Q2"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q2, Util.ConvertObjectToInt(values.Rows[0]["Q2"]));
				if (!values.Rows[0]["Q3"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q3, Util.ConvertObjectToInt(values.Rows[0]["Q3"]));
				if (!values.Rows[0]["Q4"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q4, Util.ConvertObjectToInt(values.Rows[0]["Q4"]));
				if (!values.Rows[0]["Q5"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q5, Util.ConvertObjectToInt(values.Rows[0]["Q5"]));
				if (!values.Rows[0]["Q6"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q6, Util.ConvertObjectToInt(values.Rows[0]["Q6"]));
				if (!values.Rows[0]["Q7"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q7, Util.ConvertObjectToInt(values.Rows[0]["Q7"]));
				if (!values.Rows[0]["Q8"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q8, Util.ConvertObjectToInt(values.Rows[0]["Q8"]));
				if (!values.Rows[0]["Q9"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q9, Util.ConvertObjectToInt(values.Rows[0]["Q9"]));
				if (!values.Rows[0]["Q10"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q10, Util.ConvertObjectToInt(values.Rows[0]["Q10"]));
				if (!values.Rows[0]["Q11"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q11, Util.ConvertObjectToInt(values.Rows[0]["Q11"]));
				if (!values.Rows[0]["Q12"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q12, Util.ConvertObjectToInt(values.Rows[0]["Q12"]));
				if (!values.Rows[0]["Q13"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q13, Util.ConvertObjectToInt(values.Rows[0]["Q13"]));
				if (!values.Rows[0]["Q14"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q14, Util.ConvertObjectToInt(values.Rows[0]["Q14"]));
				if (!values.Rows[0]["Q15"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q15, Util.ConvertObjectToInt(values.Rows[0]["Q15"]));
				if (!values.Rows[0]["Q16"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q16, Util.ConvertObjectToInt(values.Rows[0]["Q16"]));
				if (!values.Rows[0]["Q17"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q17, Util.ConvertObjectToInt(values.Rows[0]["Q17"]));
				if (!values.Rows[0]["Q18"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q18, Util.ConvertObjectToInt(values.Rows[0]["Q18"]));
				if (!values.Rows[0]["Q19"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q19, Util.ConvertObjectToInt(values.Rows[0]["Q19"]));
				if (!values.Rows[0]["Q20"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q20, Util.ConvertObjectToInt(values.Rows[0]["Q20"]));
				if (!values.Rows[0]["Q21"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q21, Util.ConvertObjectToInt(values.Rows[0]["Q21"]));
				if (!values.Rows[0]["Q22"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q22, Util.ConvertObjectToInt(values.Rows[0]["Q22"]));
				if (!values.Rows[0]["Q23"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q23, Util.ConvertObjectToInt(values.Rows[0]["Q23"]));
				if (!values.Rows[0]["Q24"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q24, Util.ConvertObjectToInt(values.Rows[0]["Q24"]));
				if (!values.Rows[0]["Q25"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q25, Util.ConvertObjectToInt(values.Rows[0]["Q25"]));
				if (!values.Rows[0]["Q26"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q26, Util.ConvertObjectToInt(values.Rows[0]["Q26"]));
				if (!values.Rows[0]["Q27"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q27, Util.ConvertObjectToInt(values.Rows[0]["Q27"]));
				if (!values.Rows[0]["Q28"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q28, Util.ConvertObjectToInt(values.Rows[0]["Q28"]));
				if (!values.Rows[0]["Q29"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q29, Util.ConvertObjectToInt(values.Rows[0]["Q29"]));
				if (!values.Rows[0]["Q30"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q30, Util.ConvertObjectToInt(values.Rows[0]["Q30"]));
				if (!values.Rows[0]["Q31"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q31, Util.ConvertObjectToInt(values.Rows[0]["Q31"]));
				if (!values.Rows[0]["Q32"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q32, Util.ConvertObjectToInt(values.Rows[0]["Q32"]));
				if (!values.Rows[0]["Q33"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q33, Util.ConvertObjectToInt(values.Rows[0]["Q33"]));
				if (!values.Rows[0]["Q34"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q34, Util.ConvertObjectToInt(values.Rows[0]["Q34"]));
				if (!values.Rows[0]["Q35"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q35, Util.ConvertObjectToInt(values.Rows[0]["Q35"]));
				if (!values.Rows[0]["Q36"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q36, Util.ConvertObjectToInt(values.Rows[0]["Q36"]));
				if (!values.Rows[0]["Q37"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q37, Util.ConvertObjectToInt(values.Rows[0]["Q37"]));
				if (!values.Rows[0]["Q38"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q38, Util.ConvertObjectToInt(values.Rows[0]["Q38"]));
				if (!values.Rows[0]["Q39"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q39, Util.ConvertObjectToInt(values.Rows[0]["Q39"]));
				if (!values.Rows[0]["Q40"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q40, Util.ConvertObjectToInt(values.Rows[0]["Q40"]));
				if (!values.Rows[0]["Q41"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q41, Util.ConvertObjectToInt(values.Rows[0]["Q41"]));
				if (!values.Rows[0]["Q42"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q42, Util.ConvertObjectToInt(values.Rows[0]["Q42"]));
				if (!values.Rows[0]["Q43"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q43, Util.ConvertObjectToInt(values.Rows[0]["Q43"]));
				if (!values.Rows[0]["Q44"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q44, Util.ConvertObjectToInt(values.Rows[0]["Q44"]));
				if (!values.Rows[0]["Q45"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q45, Util.ConvertObjectToInt(values.Rows[0]["Q45"]));
				if (!values.Rows[0]["Q46"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q46, Util.ConvertObjectToInt(values.Rows[0]["Q46"]));
				if (!values.Rows[0]["Q47"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q47, Util.ConvertObjectToInt(values.Rows[0]["Q47"]));
				if (!values.Rows[0]["Q48"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q48, Util.ConvertObjectToInt(values.Rows[0]["Q48"]));
				if (!values.Rows[0]["Q49"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q49, Util.ConvertObjectToInt(values.Rows[0]["Q49"]));
				if (!values.Rows[0]["Q50"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q50, Util.ConvertObjectToInt(values.Rows[0]["Q50"]));
				if (!values.Rows[0]["Q51"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q51, Util.ConvertObjectToInt(values.Rows[0]["Q51"]));
				if (!values.Rows[0]["Q52"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q52, Util.ConvertObjectToInt(values.Rows[0]["Q52"]));
				if (!values.Rows[0]["Q53"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q53, Util.ConvertObjectToInt(values.Rows[0]["Q53"]));
				if (!values.Rows[0]["Q54"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q54, Util.ConvertObjectToInt(values.Rows[0]["Q54"]));
				if (!values.Rows[0]["Q55"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q55, Util.ConvertObjectToInt(values.Rows[0]["Q55"]));
				if (!values.Rows[0]["Q56"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q56, Util.ConvertObjectToInt(values.Rows[0]["Q56"]));
				if (!values.Rows[0]["Q57"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q57, Util.ConvertObjectToInt(values.Rows[0]["Q57"]));
				if (!values.Rows[0]["Q58"].Equals(DBNull.Value))
					_mciPerQuestionScoresList.Add(MciItem.ItemQNumber.Q58, Util.ConvertObjectToInt(values.Rows[0]["Q58"]));
			}

			// The nine subtest arguments are passed in the same GMP to AAB order used in the table
			// and in _mciScores. NaN values go through unchanged, together with the item
			// collection and the test date.
			MciScore = new MciScore(
				_mciGmp,
				_mciNip,
				_mciVsmp,
				_mciVmp,
				_mciPim,
				_mciMiw,
				_mciIrm,
				_mciAcb,
				_mciAab,
				_mciPerQuestionScoresList,
				_mciTestDate);


			// _mciScores is not allocated here and must already exist with room for indices 0 to
			// 8. The slot order matches the MciScore arguments above.
			_mciScores[0] = _mciGmp;
			_mciScores[1] = _mciNip;
			_mciScores[2] = _mciVsmp;
			_mciScores[3] = _mciVmp;
			_mciScores[4] = _mciPim;
			_mciScores[5] = _mciMiw;
			_mciScores[6] = _mciIrm;
			_mciScores[7] = _mciAcb;
			_mciScores[8] = _mciAab;

			// This DONE line is written only when the method completes. An exception that leaves
			// the method, such as the empty-array case, skips it.
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
		}
	}
}
