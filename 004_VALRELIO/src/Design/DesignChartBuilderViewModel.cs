/*
 * Exposes one CompGroup, created in the constructor with a fixed descriptive name and N set to 25;
 * nothing else in the class changes it.
 */
using VALRELIO.Contracts.Model;

namespace VALRELIO.Design
{
    public class DesignChartBuilderViewModel
    {
        public CompGroup BaseGroup { get; set; }

        public DesignChartBuilderViewModel()
        {
            BaseGroup = new CompGroup
            {
                Name = "Psychogenic nonepileptic seizure pass or fail WMT (Drane, Williamson et al.)",
                N = 25
            };
        }
    }
}
