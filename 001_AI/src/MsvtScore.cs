/******************************************************************************
Description    :            Class that contains scores info. for the Msvt
******************************************************************************/
namespace AI
{
    using System;
    using System.Reflection;

    /// <summary>
    /// Holds MSVT results. The constructor stores the five subtest scores and derives from them,
    /// once, the IR+DR totals, the poor-effort flag, CritA, CritB and EasyHardDif. All fields are
    /// readonly, so the object never changes after construction. CheckMSVT_OrderViolations combines
    /// the stored flags with the raw scores.
    /// </summary>
    public class MsvtScore : TestScore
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
        public double PA
        {
            get { return _PA; }
        }
        public double FR
        {
            get { return _FR; }
        }
        public double IRplusDR_pcent
        {
            get { return _IRplusDR_pcent; }
        }
        public double IRplusDR_val
        {
            get { return _IRplusDR_val; }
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
        /// <summary>
        /// These NaN initialisers are overwritten by the constructor, so a property is NaN only
        /// when NaN was passed in.
        /// </summary>
        private readonly double _IR = Double.NaN;
        private readonly double _DR = Double.NaN;
        private readonly double _CNS = Double.NaN;
        private readonly double _PA = Double.NaN;
        private readonly double _FR = Double.NaN;
        private readonly double _IRplusDR_pcent = Double.NaN;
        private readonly double _IRplusDR_val = Double.NaN;
        private readonly bool _critA;
        private readonly bool _critB;
        private readonly bool _poorEffort;

        private readonly double _easyHardDif;

        private static readonly log4net.ILog log =
     log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion //Private Attributes

        /// <summary>
        /// The first logging line calls testDate.ToString(), so a null testDate throws a
        /// NullReferenceException before any field is set.
        /// </summary>
        public MsvtScore(double ir, double dr, double cns, double pa, double fr, string testDate)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString()
                    + " STARTED - " + ir.ToString() + ", " + dr.ToString()
                    + ", " + cns.ToString() + ", " + pa.ToString()
                    + ", " + fr.ToString() + ", " + testDate.ToString()
                   );
            _testDate = testDate;
            _IR = ir;
            _DR = dr;
            _CNS = cns;
            _PA = pa;
            _FR = fr;

            // Compute requested indexes
            double ir20 = (this.IR * 20) / 100;
            // IR and DR are treated as percentages of 20 items. Example: IR 90 gives 18 and DR 80
            // gives 16.
            double dr20 = (this.DR * 20) / 100;

             // The percent form is out of 40 items: (18 + 16) / 40 * 100 = 85. The value form is
             // the raw count, 34. Both are rounded to two decimals.
             this._IRplusDR_pcent = Math.Round(((ir20 + dr20) / 40 * 100), 2);
             this._IRplusDR_val = Math.Round((ir20 + dr20), 2);

            // Poor effort is set when any one of IR, DR or CNS is 30 or below, or when the
            // combined percent is 35 or below. Any comparison with NaN is false, so a NaN score
            // never triggers this by itself.
            if (this.IR <= 30 || this.DR <= 30 || this.CNS <= 30 || this.IRplusDR_pcent <= 35)
            {
                this._poorEffort = true;
            }
            else
            {
                this._poorEffort = false;
            }
            // CritA is true when at least one of IR, DR or CNS is 85 or below. With IR 90, DR 80
            // and CNS 85, CritA is true.
            if (this.IR <= 85 || this.DR <= 85 || this.CNS <= 85)
            {
                this._critA = true;
            }
            else
            {
                this._critA = false;
            }

            // EasyHardDif is the mean of IR, DR and CNS minus the mean of PA and FR. Example: (90
            // + 80 + 85) / 3 = 85 and (70 + 60) / 2 = 65, so the difference is 20. Since 20 is not
            // below 20, CritB is false.
            this._easyHardDif = Math.Round(((this.IR + this.DR + this.CNS) / 3 - (this.PA + this.FR) / 2), 2);
            if (this.EasyHardDif< 20)
            {
                this._critB = true;
            }
            else
            {
                this._critB = false;
            }

            log.Info(MethodBase.GetCurrentMethod().Name.ToString()
                + " DONE - ");
        }
        /// <summary>
        /// Returns true only when CritA holds. In that case PA not above FR is enough on its own.
        /// Each of the other four comparisons also needs CritB. When CritA is false the result is
        /// always false.
        /// </summary>
        public bool CheckMSVT_OrderViolations()
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString()
         + " STARTED - ");

            bool pccOrderViolation= false;
            if (CritA)
            {
                // First Case: PA > FR
                if ((this.PA- this.FR) <= 0)
                {
                    pccOrderViolation = true;
                }
                // Second Case: PA > IR
                if ((this.PA - this.IR) >= 0 && CritB)
                {
                    pccOrderViolation = true;
                }
                // Third Case: PA > DR
                if ((this.PA - this.DR) >= 0 && CritB)
                {
                    pccOrderViolation = true;
                }
                // Fourth Case: FR > IR
                if ((this.FR - this.IR) >= 0 && CritB)
                {
                    pccOrderViolation = true;
                }
                // Fifth Case: FR > DR
                if ((this.FR - this.DR) >= 0 && CritB)
                {
                    pccOrderViolation = true;
                }
            }

            log.Info(MethodBase.GetCurrentMethod().Name.ToString()
         + " DONE - " + pccOrderViolation.ToString());

            if (pccOrderViolation)
                return true;
            return false;
        }
    }
}
