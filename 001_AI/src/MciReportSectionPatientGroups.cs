/*
 * Fills the best-fit groups placeholder of an MCI report section. It loads every MCI comparison
 * group and scores each against the patient's mean scale values, keeping only finite weighted
 * averages. It sorts these ascending and writes the first five as "[WA = x.xx] - title" lines.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Shared;

namespace AI
{
	class MciReportSectionPatientGroups : MciReportSection
	{
		/// <summary>
		/// At most this many groups are listed; fewer are listed when fewer have a finite weighted
		/// average.
		/// </summary>
		private const int NUM_WA_GROUPS = 5;

		private const string WEIGHTED_AVERAGES_BEST_FIT_GROUPS =
			"[WeightedAveragesBestFitGroups]";

		private readonly List<CompGroup> _allGroupsList = new List<CompGroup>();
		private readonly List<CompGroup> _sortedByWAGroupsList = new List<CompGroup>();

		private readonly StringBuilder _stringBuilder = new StringBuilder();

		public MciReportSectionPatientGroups(MciReport mciReport, MciScore mciScore, 
			string title, string sectionIdentifier, int index, CheckBox checkBox) :
			base(mciReport, mciScore, title, sectionIdentifier, index, checkBox)
		{
			_allGroupsList = _aiGroupsDB_Mci.GetAllGroups("MCI", AISharedDB.AdultsOrChildren.Both, false);

			foreach (CompGroup compGroup in _allGroupsList)
			{
				compGroup.CalculateWeightedAverage(_mciScore.MeanScaleValues, "MCI");
				// Groups whose weighted average is NaN or infinite are left out of the ranking
				// altogether.
				if (!double.IsNaN(compGroup.WeightedAverage) && !double.IsInfinity(compGroup.WeightedAverage))
				{
					_sortedByWAGroupsList.Add(compGroup);
				}
			}

			// Ascending order, so the smallest weighted averages come first and are the ones
			// listed.
			_sortedByWAGroupsList.Sort(
				(g1, g2) => g1.WeightedAverage.CompareTo(g2.WeightedAverage));

			// With no valid groups the placeholder is not replaced and stays in the report text.
			if (_sortedByWAGroupsList.Count > 0)
			{
				// Example: with three valid groups, the break at i = 3 stops the loop after three
				// lines.
				for (var i = 0; i < NUM_WA_GROUPS; i++)
				{
					if (i >= _sortedByWAGroupsList.Count)
					{
						break;
					}

					//Format: [WA = 0.65] - Nonfocal TBI With Severe Head Injury
					_stringBuilder.AppendLine("[WA = " + _sortedByWAGroupsList[i].WeightedAverage.To2FixedDecimalPoints() +
					                          "] - " + _sortedByWAGroupsList[i].Title);
				}

				_mciRtfParser.ReplaceIdentifiersWithText(WEIGHTED_AVERAGES_BEST_FIT_GROUPS, _stringBuilder.ToString());
			}
		}
	}
}
