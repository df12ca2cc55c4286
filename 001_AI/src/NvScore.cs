/******************************************************************************
Description    :            Class that contains scores info. for the Nv-Msvt
******************************************************************************/

namespace AI
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    /// <summary>
    /// Holds NV-MSVT results for seven subtests. The constructor derives the percent totals, the
    /// indices A1, A2, B1, B2 and B3, a flag for each index, and poor effort.
    /// CheckNVMSVT_OrderViolations reads only BoolA1 and BoolA2 together with the raw scores. Every
    /// field is readonly and set once.
    /// </summary>
    public class NvScore : TestScore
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
        public double DRA
        {
            get { return _DRA; }
        }
        public double DRV
        {
            get { return _DRV; }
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
            get { return _IRPlusDR_pcent; }
        }
        public double IRplusDR_val
        {
            get { return _IRPlusDR_val; }
        }
        public double DRAplusDRV_pcent
        {
            get { return _DRAPlusDRV_pcent; }
        }
        public double DRAplusDRV_val
        {
            get { return _DRAPlusDRV_val; }
        }
        public double Sum4_pcent
        {
            get { return _sum4_pcent; }
        }
        public double Sum4_val
        {
            get { return _sum4_val; }
        }
        public double A1
        {
            get { return _A1; }
        } //[IR+DR+CNS+DRA+DRV+PA]/6
        public double A2
        {
            get { return _A2; }
        } //[DR+CNS+DRA+DRV]/4
        public double B1
        {
            get { return _B1; }
        } //PA-[DR+CNS+DRA+DRV]/4
        public double B2
        {
            get { return _B2; }
        } //[IR+DR+CNS]/3 - [PA+FR]/2
        public double B3
        {
            get { return _B3; }
        } //StandardDeviation of (IR+DR+CNS+DRA+DRV)
        public bool BoolA1
        {
            get { return _boolA1; }
        } //True if A1 <= 90
        public bool BoolA2
        {
            get { return _boolA2; }
        } //True if A2 <= 88
        public bool BoolB1
        {
            get { return _boolB1; }
        } //True if B1 > -11
        public bool BoolB2
        {
            get { return _boolB2; }
        } //True if B2 < 20
        public bool BoolB3
        {
            get { return _boolB3; }
        } //True if B3 >= 12
        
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
        /// The NaN initialisers are replaced in the constructor, so NaN survives only when NaN is
        /// passed in.
        /// </summary>
        private readonly double _IR = Double.NaN;
        private readonly double _DR = Double.NaN;
        private readonly double _CNS = Double.NaN;
        private readonly double _DRA = Double.NaN;
        private readonly double _DRV = Double.NaN;
        private readonly double _PA = Double.NaN;
        private readonly double _FR = Double.NaN;
        private readonly double _IRPlusDR_pcent = Double.NaN;
        private readonly double _IRPlusDR_val = Double.NaN;
        private readonly double _DRAPlusDRV_pcent = Double.NaN;
        private readonly double _DRAPlusDRV_val = Double.NaN;
        private readonly double _sum4_pcent = Double.NaN;
        private readonly double _sum4_val = Double.NaN;
        private readonly double _A1 = Double.NaN;
        private readonly double _A2 = Double.NaN;
        private readonly double _B1 = Double.NaN;
        private readonly double _B2 = Double.NaN;
        private readonly double _B3 = Double.NaN;

        private readonly bool _boolA1;
        private readonly bool _boolA2;
        private readonly bool _boolB1;
        private readonly bool _boolB2;
        private readonly bool _boolB3;
        private readonly bool _poorEffort;

        private readonly double _easyHardDif;

        private static readonly log4net.ILog log =
 log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion //Private Attributes
        /// <summary>
        /// As in MsvtScore, logging calls testDate.ToString() first, so a null testDate throws
        /// before any field is set.
        /// </summary>
        public NvScore(double ir, double dr, double cns, double dra, double drv, double pa, double fr, string testDate)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString()
                    + " STARTED - " + ir.ToString() + ", " + dr.ToString()
                    + ", " + cns.ToString() + ", " + dra.ToString()
                    + ", " + drv.ToString() + ", " + pa.ToString()
                    + ", " + fr.ToString() + ", " + testDate.ToString()
                   );
            _testDate = testDate;
            _IR = ir;
            _DR = dr;
            _CNS = cns;
            _DRA = dra;
            _DRV = drv;
            _PA = pa;
            _FR = fr;

            // Compute requested indexes
            double ir20 = (this.IR * 20) / 100;
            double dr20 = (this.DR * 20) / 100;
            double dra20 = (this.DRA * 20) / 100;
            double drv10 = (this.DRV * 10) / 100;

            // The denominators are each pair's item totals: 40 for IR+DR, 30 for DRA+DRV and 70
            // for all four. With the numbers above, the results are 85, 22/30*100 = 73.33 and
            // 56/70*100 = 80.
            this._IRPlusDR_pcent = Math.Round(((ir20 + dr20) / 40 * 100), 2);
            this._DRAPlusDRV_pcent = Math.Round(((dra20 + drv10) / 30 * 100), 2);
            this._sum4_pcent = Math.Round(((ir20 + dr20 + dra20 + drv10) / 70 * 100), 2);
            
            // The value forms are raw item counts rounded to two decimals. With the same numbers
            // they are 34, 22 and 56.
            this._IRPlusDR_val = Math.Round((ir20 + dr20), 2);
            this._DRAPlusDRV_val = Math.Round((dra20 + drv10), 2);
            this._sum4_val = Math.Round((ir20 + dr20 + dra20 + drv10), 2);
            // Compute Order Violations
            this._A1 = Math.Round(((this.IR + this.DR + this.CNS + this.DRA + this.DRV + this.PA) / 6), 2);
            this._A2 = Math.Round(((this.DR + this.CNS + this.DRA + this.DRV) / 4), 2);
            this._B1 = Math.Round((this.PA - (this.DR + this.CNS + this.DRA + this.DRV) / 4), 2);
            this._B2 = Math.Round(((this.IR + this.DR + this.CNS) / 3 - (this.PA + this.FR) / 2), 2);

            // B3 measures the spread of IR, DR, CNS, DRA and DRV. PA and FR are not included.
            List<double> scores = new List<double>(5);
            scores.Add(this.IR);
            scores.Add(this.DR);
            scores.Add(this.CNS);
            scores.Add(this.DRA);
            scores.Add(this.DRV);

            this._B3 = Math.Round(StandardDeviation(scores), 2);

            // Poor effort is set when any single threshold is reached. DRV uses 20 rather than 30,
            // and the combined percents use 35, 30 and 39. NaN inputs fail every comparison, so
            // they never set the flag by themselves.
            if (this.IR <= 30 || this.DR <= 30 || this.CNS <= 30 || this.DRA <= 30 || this.DRV <= 20
                    || this.IRplusDR_pcent <= 35 || this.DRAplusDRV_pcent <= 30 || this.Sum4_pcent <= 39)
            {
                this._poorEffort = true;
            }
            else
            {
                this._poorEffort = false;
            }
            // Example: scores of 90, 80, 85, 70, 80 and 70 average 79.17, so BoolA1 is true.
            if (this.A1 <= 90)
            {
                this._boolA1 = true;
            }
            else
            {
                this._boolA1 = false;
            }
            if (this.A2 <= 88)
            {
                this._boolA2 = true;
            }
            else
            {
                this._boolA2 = false;
            }
            // B1 must be strictly greater than -11. PA 70 against a mean of 80 gives -10, which is
            // true, while PA 69 gives exactly -11, which is false.
            if (this.B1 > -11)
            {
                this._boolB1 = true;
            }
            else
            {
                this._boolB1 = false;
            }
            if (this.B2 < 20)
            {
                this._boolB2 = true;
            }
            else
            {
                this._boolB2 = false;
            }
            // This is a threshold on the sample standard deviation computed above. Exactly 12
            // counts as true.
            if (this.B3 >= 12)
            {
                this._boolB3 = true;
            }
            else
            {
                this._boolB3 = false;
            }

            log.Info(MethodBase.GetCurrentMethod().Name.ToString()
                + " DONE - ");
        }
        /// <summary>
        /// Checks order only when BoolA1 or BoolA2 is true. A violation is any of IR, DR, DRA, DRV
        /// or PA not above FR, or any of IR, DR, DRA or DRV not above PA. Ties count, and CNS is
        /// never compared.
        /// </summary>
        public bool CheckNVMSVT_OrderViolations()
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString()
         + " STARTED - ");

            bool pccOrderViolation= false;
            if (this.BoolA1 || this.BoolA2)
            {
                if (this.PA <= this.FR) {pccOrderViolation= true;}
                if (this.IR <= this.FR) { pccOrderViolation = true; }
                if (this.DR <= this.FR) { pccOrderViolation = true; }
                if (this.DRA <= this.FR) { pccOrderViolation = true; }
                if (this.DRV <= this.FR) { pccOrderViolation = true; }

                if (this.IR <= this.PA) { pccOrderViolation = true; }
                if (this.DR <= this.PA) { pccOrderViolation = true; }
                if (this.DRA <= this.PA) { pccOrderViolation = true; }
                if (this.DRV <= this.PA) { pccOrderViolation = true; }
            }

            log.Info(MethodBase.GetCurrentMethod().Name.ToString()
         + " DONE - " + pccOrderViolation.ToString());
           
            if(pccOrderViolation)
                return true;
            return false;
        }
      /// <summary>
      /// Computes the sample standard deviation from running sums: sqrt((Σx² − (Σx)²/n) / (n − 1)).
      /// Example: for 1, 2 and 3 the sums are 6 and 14, so sqrt((14 − 12) / 2) = 1. A single value
      /// gives 0/0 and an empty list divides by zero, so both return NaN. A null list throws.
      /// </summary>
      public static double StandardDeviation(List<double> Values)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString()
         + " STARTED - ");
            // Sum and Sum2 are doubles, so every division below is floating-point even though
            // Count is an int.
            double ret = 0, Sum = 0, Sum2 = 0;

            foreach (double Value in Values)
            {
                Sum += Value;
            }

            // The second pass accumulates squares. It must see the same values as the first pass
            // so that the two sums match.
            foreach (double Value in Values)
            {
                Sum2 += Math.Pow(Value, 2);
            }

            ret = Math.Sqrt((Sum2 - (Math.Pow(Sum, 2) / Values.Count)) / (Values.Count - 1));

            log.Info(MethodBase.GetCurrentMethod().Name.ToString()
        + " DONE - " + ret.ToString());
            return ret;
        }
    }
}
