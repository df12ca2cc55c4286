/*
 * Fills the severe-TBI section of an MCI report. It compares the patient's mean over all scales
 * with the severe-TBI reference as n = (mean − reference mean) / reference SD. It writes |n|,
 * above/below, and the reference values, then keeps exactly one of the template's three option
 * blocks according to n, and finally strips the option markers.
 */
using System.Windows.Forms;
using System;
using Shared;

namespace AI
{
	class MciReportSectionSevereTbi : MciReportSection
	{
		private const string SD_SEVERE_TBI = "[SD_SevereTBI]";

		private const string CURRENT_SEVERETBI_ABOVE_BELOW =
			"[Current_SevereTBI_AboveBelow]";
		private const string SEVERE_TBI_MEAN = "[SevereTBI_Mean]";
		private const string SEVERE_TBI_SD = "[SevereTBI_SD]";

		private const string OPTION_1 = "[OPTION_4.1]";
		private const string OPTION_2 = "[OPTION_4.2]";
		private const string OPTION_3 = "[OPTION_4.3]";

		private const string END_OPTION_1 = "[END_OPTION_4.1]";
		private const string END_OPTION_2 = "[END_OPTION_4.2]";
		private const string END_OPTION_3 = "[END_OPTION_4.3]";

		public MciReportSectionSevereTbi(MciReport mciReport, MciScore mciScore,
			string title, string sectionIdentifier, int index, CheckBox checkBox) :
			base(mciReport, mciScore, title, sectionIdentifier, index, checkBox)
		{
			var n =
				(_mciScore.MeanAllScales - _mciReport.SevereTBI_Mean)/
				_mciReport.SevereTBI_SD;

			_mciRtfParser.ReplaceIdentifiersWithText(SD_SEVERE_TBI, Math.Abs(n).To1DecimalPoint());

			// Zero counts as "above"; a NaN n matches neither branch.
			if (n >= 0)
			{
				_mciRtfParser.ReplaceIdentifiersWithText(
					CURRENT_SEVERETBI_ABOVE_BELOW, "above");
			}
			else if (n < 0)
			{
				_mciRtfParser.ReplaceIdentifiersWithText(
					CURRENT_SEVERETBI_ABOVE_BELOW, "below");
			}

			_mciRtfParser.ReplaceIdentifiersWithText(SEVERE_TBI_MEAN, 
				_mciReport.SevereTBI_Mean.To1DecimalPoint());
			_mciRtfParser.ReplaceIdentifiersWithText(SEVERE_TBI_SD, _mciReport.SevereTBI_SD.To1DecimalPoint());

			//THIS IS 4.1, 4.2, 4.3 STUFF

			if (n < -1)
			{
				_mciRtfParser.RemoveTextBetweenIdentifiersOnce(OPTION_2, END_OPTION_3);
			}
			else if (n >= -1 && n <= 1)
			{
				_mciRtfParser.RemoveTextBetweenIdentifiersOnce(OPTION_1, END_OPTION_1);
				_mciRtfParser.RemoveTextBetweenIdentifiersOnce(OPTION_3, END_OPTION_3);
			}
			else if (n > 1)
			{
				_mciRtfParser.RemoveTextBetweenIdentifiersOnce(OPTION_1, END_OPTION_2);
			}

			// The inherited list is cleared so that only these six markers are stripped. This
			// removes the markers around the block that was kept.
			_identifiersList.Clear();
			_identifiersList.Add(OPTION_1);
			_identifiersList.Add(OPTION_2);
			_identifiersList.Add(OPTION_3);
			_identifiersList.Add(END_OPTION_1);
			_identifiersList.Add(END_OPTION_2);
			_identifiersList.Add(END_OPTION_3);

			_mciRtfParser.RemoveIdentifiers(_identifiersList);
		}
	}
}
