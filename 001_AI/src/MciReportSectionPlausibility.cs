/*
 * Fills the plausibility section of an MCI report. It writes the patient's plausible and
 * implausible means and the reference means and SDs for healthy adults and severe TBI, each to one
 * decimal. For each of the four pairings of patient mean with reference group, it computes
 * (patient mean − reference mean) / reference SD. It writes the absolute value of that result,
 * plus "above" or "below" according to its sign, into the matching placeholders.
 */
using System;
using System.Windows.Forms;
using Shared;

namespace AI
{
	class MciReportSectionPlausibility : MciReportSection
	{
		/// <summary>
		/// Bracketed placeholders that must appear verbatim in the section's RTF template; each one
		/// is replaced at every place it occurs.
		/// </summary>
		private const string CURRENT_MEAN_PLAUSIBLE = "[Current_MeanPlausible]";
		private const string CURRENT_MEAN_IMPLAUSIBLE = "[Current_MeanImplausible]";

		private const string CURRENT_SD_PLAUSIBLE_HEALTHY_ADULTS = "[CurrentSD_PlausibleHealthyAdults]";
		private const string CURRENT_SD_IMPLAUSIBLE_HEALTHY_ADULTS = "[CurrentSD_ImplausibleHealthyAdults]";

		private const string CURRENT_SD_PLAUSIBLE_SEVERE_TBI = "[CurrentSD_PlausibleSevereTBI]";
		private const string CURRENT_SD_IMPLAUSIBLE_SEVERE_TBI = "[CurrentSD_ImplausibleSevereTBI]";

		private const string CURRENT_PLAUSIBLE_HEALTHY_ADULTS_ABOVE_BELOW = "[Current_PlausibleHealthyAdults_AboveBelow]";
		private const string CURRENT_IMPLAUSIBLE_HEALTHY_ADULTS_ABOVE_BELOW = "[Current_ImplausibleHealthyAdults_AboveBelow]";

		private const string HEALTHY_ADULTS_MEAN_PLAUSIBLE = "[HealthyAdults_MeanPlausible]";
		private const string HEALTHY_ADULTS_SD_PLAUSIBLE = "[HealthyAdults_SDPlausible]";
		private const string HEALTHY_ADULTS_MEAN_IMPLAUSIBLE = "[HealthyAdults_MeanImplausible]";
		private const string HEALTHY_ADULTS_SD_IMPLAUSIBLE = "[HealthyAdults_SDImplausible]";

		private const string CURRENT_PLAUSIBLE_SEVERE_TBI_ABOVE_BELOW =
			"[Current_PlausibleSevereTBI_AboveBelow]";

		private const string CURRENT_IMPLAUSIBLE_SEVERE_TBI_ABOVE_BELOW =
			"[Current_ImplausibleSevereTBI_AboveBelow]";

		private const string SEVERE_TBI_MEAN_PLAUSIBLE = "[SevereTBI_MeanPlausible]";
		private const string SEVERE_TBI_SD_PLAUSIBLE = "[SevereTBI_SDPlausible]";
		private const string SEVERE_TBI_MEAN_IMPLAUSIBLE = "[SevereTBI_MeanImplausible]";
		private const string SEVERE_TBI_SD_IMPLAUSIBLE = "[SevereTBI_SDImplausible]";

		public MciReportSectionPlausibility(MciReport mciReport, MciScore mciScore,
			string title, string sectionIdentifier, int index, CheckBox checkBox) :
			base(mciReport, mciScore, title, sectionIdentifier, index, checkBox)
		{
			// The patient's own means, shown as they are.
			_mciRtfParser.ReplaceIdentifiersWithText(CURRENT_MEAN_PLAUSIBLE,
				_mciScore.MeanPlausible.To1DecimalPoint());
			_mciRtfParser.ReplaceIdentifiersWithText(CURRENT_MEAN_IMPLAUSIBLE,
				_mciScore.MeanImplausible.To1DecimalPoint());

			_mciRtfParser.ReplaceIdentifiersWithText(HEALTHY_ADULTS_MEAN_PLAUSIBLE,
				_mciReport.HealthyAdults_PlausibleMean.To1DecimalPoint());
			_mciRtfParser.ReplaceIdentifiersWithText(HEALTHY_ADULTS_SD_PLAUSIBLE,
				_mciReport.HealthyAdults_PlausibleSD.To1DecimalPoint());
			_mciRtfParser.ReplaceIdentifiersWithText(HEALTHY_ADULTS_MEAN_IMPLAUSIBLE,
				_mciReport.HealthyAdults_ImplausibleMean.To1DecimalPoint());
			_mciRtfParser.ReplaceIdentifiersWithText(HEALTHY_ADULTS_SD_IMPLAUSIBLE,
				_mciReport.HealthyAdults_ImplausibleSD.To1DecimalPoint());

			_mciRtfParser.ReplaceIdentifiersWithText(SEVERE_TBI_MEAN_PLAUSIBLE,
				_mciReport.SevereTBI_PlausibleMean.To1DecimalPoint());
			_mciRtfParser.ReplaceIdentifiersWithText(SEVERE_TBI_SD_PLAUSIBLE,
				_mciReport.SevereTBI_PlausibleSD.To1DecimalPoint());
			_mciRtfParser.ReplaceIdentifiersWithText(SEVERE_TBI_MEAN_IMPLAUSIBLE,
				_mciReport.SevereTBI_ImplausibleMean.To1DecimalPoint());
			_mciRtfParser.ReplaceIdentifiersWithText(SEVERE_TBI_SD_IMPLAUSIBLE,
				_mciReport.SevereTBI_ImplausibleSD.To1DecimalPoint());

			// Distance from the healthy-adult mean in SD units. Example: patient 12.0, reference
			// mean 10.0, SD 4.0 gives 0.5, which is written as "0.5" with "above".
			double PlausibleSD_forHealthyAdults = (_mciScore.MeanPlausible -
				_mciReport.HealthyAdults_PlausibleMean)/_mciReport.HealthyAdults_PlausibleSD;

			// Only the magnitude goes here, because the direction is written separately into the
			// above/below placeholder.
			_mciRtfParser.ReplaceIdentifiersWithText(CURRENT_SD_PLAUSIBLE_HEALTHY_ADULTS,
				Math.Abs(PlausibleSD_forHealthyAdults).To1DecimalPoint());

			// Zero counts as "above". If the result is NaN, as with a 0/0 division, neither branch
			// runs and the placeholder stays unreplaced.
			if (PlausibleSD_forHealthyAdults >= 0)
			{
				_mciRtfParser.ReplaceIdentifiersWithText(CURRENT_PLAUSIBLE_HEALTHY_ADULTS_ABOVE_BELOW, "above");
			}
			else if (PlausibleSD_forHealthyAdults < 0)
			{
				_mciRtfParser.ReplaceIdentifiersWithText(CURRENT_PLAUSIBLE_HEALTHY_ADULTS_ABOVE_BELOW, "below");
			}

			// Same calculation for the implausible mean against the healthy-adult reference.
			double ImplausibleSD_forHealthyAdults = (_mciScore.MeanImplausible -
				_mciReport.HealthyAdults_ImplausibleMean)/_mciReport.HealthyAdults_ImplausibleSD;

			_mciRtfParser.ReplaceIdentifiersWithText(CURRENT_SD_IMPLAUSIBLE_HEALTHY_ADULTS,
				Math.Abs(ImplausibleSD_forHealthyAdults).To1DecimalPoint());

			if (ImplausibleSD_forHealthyAdults >= 0)
			{
				_mciRtfParser.ReplaceIdentifiersWithText(
					CURRENT_IMPLAUSIBLE_HEALTHY_ADULTS_ABOVE_BELOW, "above");
			}
			else if (ImplausibleSD_forHealthyAdults < 0)
			{
				_mciRtfParser.ReplaceIdentifiersWithText(
					CURRENT_IMPLAUSIBLE_HEALTHY_ADULTS_ABOVE_BELOW, "below");
			}

			// Same calculation for the plausible mean against the severe-TBI reference.
			double PlausibleSD_forSevereTBI = (_mciScore.MeanPlausible -
				_mciReport.SevereTBI_PlausibleMean)/_mciReport.SevereTBI_PlausibleSD;

			_mciRtfParser.ReplaceIdentifiersWithText(CURRENT_SD_PLAUSIBLE_SEVERE_TBI,
				Math.Abs(PlausibleSD_forSevereTBI).To1DecimalPoint());

			if (PlausibleSD_forSevereTBI >= 0)
			{
				_mciRtfParser.ReplaceIdentifiersWithText(CURRENT_PLAUSIBLE_SEVERE_TBI_ABOVE_BELOW, "above");
			}
			else if (PlausibleSD_forSevereTBI < 0)
			{
				_mciRtfParser.ReplaceIdentifiersWithText(CURRENT_PLAUSIBLE_SEVERE_TBI_ABOVE_BELOW, "below");
			}

			// Same calculation for the implausible mean against the severe-TBI reference.
			double ImplausibleSD_forSevereTBI = (_mciScore.MeanImplausible -
				_mciReport.SevereTBI_ImplausibleMean)/_mciReport.SevereTBI_ImplausibleSD;

			_mciRtfParser.ReplaceIdentifiersWithText(CURRENT_SD_IMPLAUSIBLE_SEVERE_TBI,
				Math.Abs(ImplausibleSD_forSevereTBI).To1DecimalPoint());

			if (ImplausibleSD_forSevereTBI >= 0)
			{
				_mciRtfParser.ReplaceIdentifiersWithText(
					CURRENT_IMPLAUSIBLE_SEVERE_TBI_ABOVE_BELOW, "above");
			}
			else if (ImplausibleSD_forSevereTBI < 0)
			{
				_mciRtfParser.ReplaceIdentifiersWithText(
					CURRENT_IMPLAUSIBLE_SEVERE_TBI_ABOVE_BELOW, "below");
			}
		}
	}
}
