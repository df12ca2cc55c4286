/******************************************************************************
Description    :            Class that contains scores info. for the Wmt
******************************************************************************/
namespace AI
{
    using System;
    using System.Reflection;

    /// <summary>
    /// Holds one WMT administration and derives the indexes and criteria in the constructor, with
    /// the cut-offs the flowchart and reports state: criterion A is IR, DR or CNS at or below
    /// 82.5%, criterion B an easy-hard difference below 30, and IR, DR or CNS at or below 35% or
    /// IR+DR at or below 40% is chance level.
    /// </summary>
    public class WmtScore : TestScore
    {
        public double IR
        {
            get { return _IR; }
        }
        public double DR
        {
            get { return _DR; }
        }
        public double CNS
        {
            get { return _CNS; }
        }
        public double MC
        {
            get { return _MC; }
        }
        public double PA
        {
            get { return _PA; }
        }
        public double FR
        {
            get { return _FR; }
        }
        public double LDFR
        {
            get { return _LDFR; }
        }
        public double IRplusDR_pcent
        {
            get { return _IRplusDR_pcent; }
        }
        public bool CritA
        {
            get { return _critA; }
        }
        public bool CritB
        {
            get { return _critB; }
        }
        public bool PoorEffort
        {
            get { return _poorEffort; }
        }
        public double EasyHardDif
        {
            get { return _easyHardDif; }
        }

        #region Private Attributes
        private readonly double _IR = Double.NaN;
        private readonly double _DR = Double.NaN;
        private readonly double _CNS = Double.NaN;
        private readonly double _MC = Double.NaN;
        private readonly double _PA = Double.NaN;
        private readonly double _FR = Double.NaN;
        private readonly double _LDFR = Double.NaN;
        private readonly double _IRplusDR_pcent = Double.NaN;
        private readonly bool _critA;
        private readonly bool _critB;
        private readonly bool _poorEffort;
        private readonly double _easyHardDif;

        private static readonly log4net.ILog log =
     log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion //Private Attributes

        public WmtScore(double ir, double dr, double cns, double mc, double pa, double fr, double ldfr, string testDate)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString()
                    + " STARTED - " + ir.ToString() + ", " + dr.ToString()
                    + ", " + cns.ToString() + ", " + mc.ToString() + ", " + pa.ToString()
                    + ", " + fr.ToString() + ", " + ldfr.ToString() + ", " + testDate
                   );
            _testDate = testDate;
            _IR = ir;
            _DR = dr;
            _CNS = cns;
            _MC = mc;
            _PA = pa;
            _FR = fr;
            _LDFR = ldfr;

            this._IRplusDR_pcent = Math.Round((this.IR + this.DR) / 2, 2);

            // Chance level, as in the flowchart's first box and the chance report.
            this._poorEffort = this.IR <= 35 || this.DR <= 35 || this.CNS <= 35 || this.IRplusDR_pcent <= 40;

            this._critA = this.IR <= 82.5 || this.DR <= 82.5 || this.CNS <= 82.5;

            // The easy mean minus the hard mean: [(IR + DR + CNS) / 3] - [(MC + PA + FR) / 3].
            this._easyHardDif = Math.Round((this.IR + this.DR + this.CNS) / 3 - (this.MC + this.PA + this.FR) / 3, 2);
            this._critB = this.EasyHardDif < 30;

            log.Info(MethodBase.GetCurrentMethod().Name.ToString()
                + " DONE - ");
        }

        /// <summary>
        /// The checks run only under CritA, as the order violations report reads them. PA at or
        /// below FR violates on its own; the others also need CritB: PA, MC or FR at or above IR
        /// or DR, FR at or above MC, or PA 20 or more points above MC.
        /// </summary>
        public bool CheckWMT_OrderViolations()
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString()
         + " STARTED - ");

            bool pccOrderViolation = false;
            if (CritA)
            {
                if ((this.PA - this.FR) <= 0)
                {
                    pccOrderViolation = true;
                }
                if (CritB && ((this.PA - this.IR) >= 0 || (this.PA - this.DR) >= 0 || (this.PA - this.MC) >= 20.0
                              || (this.MC - this.IR) >= 0 || (this.MC - this.DR) >= 0
                              || (this.FR - this.MC) >= 0 || (this.FR - this.IR) >= 0 || (this.FR - this.DR) >= 0))
                {
                    pccOrderViolation = true;
                }
            }

            log.Info(MethodBase.GetCurrentMethod().Name.ToString()
         + " DONE - " + pccOrderViolation.ToString());

            return pccOrderViolation;
        }
    }
}
