/*
 * A view model whose constructor fills in fixed sample values: a year, a month and a day, plus
 * seven oral subtest scores. Each score is built from a subtest name and a decimal argument, and
 * its Score is set afterwards. The properties are plain auto-properties that raise no change
 * notifications, so bindings see only what the constructor set.
 */
using System.Collections.ObjectModel;
using VALRELIO.Contracts.Model;
using GalaSoft.MvvmLight;

namespace VALRELIO.Design
{
    public class DesignOralWmtViewModel : ViewModelBase
    {
        public ObservableCollection<WmtOralSubtestScore> OralSubtestScores
        {
            get;
            set;
        }

        public int? SelectedYear
        {
            get;
            set;
        }

        public Month SelectedMonth
        {
            get;
            set;
        }

        public int? SelectedDay
        {
            get;
            set;
        }
        
        public DesignOralWmtViewModel()
        {
            SelectedYear = 1990;
            SelectedMonth = Month.May;
            SelectedDay = 30;

            // One entry has a null Score, so views bound to this list must accept a missing score.
            // The casts turn the 2.5 literals from double into decimal, while the 5 and 90
            // literals convert implicitly from int.
            OralSubtestScores = new ObservableCollection<WmtOralSubtestScore>
                {
                    new WmtOralSubtestScore(new WmtSubtest(WmtSubtestNames.Picture_Naming_Correct), (decimal)2.5) { Score = (decimal)87.5 },
                    new WmtOralSubtestScore(new WmtSubtest(WmtSubtestNames.Repetition_Correct), (decimal)2.5) { Score = (decimal)82.5 },
                    new WmtOralSubtestScore(new WmtSubtest(WmtSubtestNames.Oral_Reading_Correct), (decimal)2.5) { Score = (decimal)100 },
                    new WmtOralSubtestScore(new WmtSubtest(WmtSubtestNames.Picture_Naming_Misarticulations), 5) { Score = null },
                    new WmtOralSubtestScore(new WmtSubtest(WmtSubtestNames.Repetition_Misarticulations), 5) { Score = 90 },
                    new WmtOralSubtestScore(new WmtSubtest(WmtSubtestNames.Oral_Reading_Misarticulations), (decimal)2.5) { Score = 90 },
                    new WmtOralSubtestScore(new WmtSubtest(WmtSubtestNames.Total_Subtest_Misarticulations), (decimal)2.5){Score=90}
                };
        }
    }
}
