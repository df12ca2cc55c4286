/*
 * Holds one MCI result: nine scale objects, their plausible and implausible means, per-question
 * scores and an optional test date. The base constructor asks the database for each scale by
 * acronym, passing in the given value, and groups the scales by their concrete subclass to work
 * out the two category means. The other two constructors chain onto it, adding the per-question
 * list and then the date. MeanAllScales is worked out again on every read from the scale list. The
 * per-question list is kept and returned by reference.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using Shared;

namespace AI
{
    public class MciScore
    {
        // ************************************************************************
        // PUBLIC ATTRIBUTES
        // ************************************************************************

        public const int NUM_MCI_QUESTIONS = 58;
        /// <summary>
        /// Matches the nine scale fields that the base constructor builds.
        /// </summary>
        public const int NUM_MCI_SCALES = 9;

        // ************************************************************************
        // PUBLIC PROPERTIES
        // ************************************************************************

        public double MeanAllScales
        {
            get
            {
                // Recomputed on every read. A scale built with no value adds NaN to the list.
                List<double> meanAllScalesList = new List<double>();
                foreach (MciScale scale in _mciScalesList)
                {
                    meanAllScalesList.Add(scale.Value);
                }
                return Util.GetAverage(meanAllScalesList);
            }
        }

        public MciScale GMP_Scale { get { return _gmpScale; } }
        public MciScale NIP_Scale { get { return _nipScale; } }
        public MciScale VSMP_Scale { get { return _vsmpScale; } }
        public MciScale VMP_Scale { get { return _vmpScale; } }
        public MciScale PIM_Scale { get { return _pimScale; } }
        public MciScale MIW_Scale { get { return _miwScale; } }
        public MciScale IRM_Scale { get { return _irmScale; } }
        public MciScale ACB_Scale { get { return _acbScale; } }
        public MciScale AAB_Scale { get { return _aabScale; } }

        /// <summary>
        /// Each getter reads the scale's Value, so it returns NaN for a scale built with no value.
        /// </summary>
        public double GMP { get { return _gmpScale.Value; } }
        public double NIP { get { return _nipScale.Value; } }
        public double VSMP { get { return _vsmpScale.Value; } }
        public double VMP { get { return _vmpScale.Value; } }
        public double PIM { get { return _pimScale.Value; } }
        public double MIW { get { return _miwScale.Value; } }
        public double IRM { get { return _irmScale.Value; } }
        public double ACB { get { return _acbScale.Value; } }
        public double AAB { get { return _aabScale.Value; } }

        public double MeanPlausible { get { return _meanPlausible; } }
        public double MeanImplausible { get { return _meanImplausible; } }
        public string TestDate { get { return _testDate; } }

        /// <summary>
        /// Builds a new array on every call, in the same GMP-to-AAB order that the constructor uses
        /// for the scale list.
        /// </summary>
        public double[] MeanScaleValues { get { return new [] { GMP, NIP, VSMP, VMP, PIM, MIW, IRM, ACB, AAB }; } }

        public SortedList<MciItem.ItemQNumber, int?> MciPerQuestionScoresList
        {
            get
            {
                // Returns the stored list itself, so a caller that changes it changes this score.
                return _mciPerQuestionScoresList;
            }
        }

        // ************************************************************************
        // PRIVATE ATTRIBUTES
        // ************************************************************************

        private AIGroupsDB_Mci _aiGroupsDBMci = new AIGroupsDB_Mci();

        private List<MciScale> _mciScalesList = new List<MciScale>();
        /// <summary>
        /// Starts empty, so a score made with the nine-value constructor has no per-question
        /// entries, and indexing it throws KeyNotFoundException.
        /// </summary>
        protected SortedList<MciItem.ItemQNumber, int?> _mciPerQuestionScoresList = new SortedList<MciItem.ItemQNumber, int?>();
        
        private MciScale _gmpScale;
        private MciScale _nipScale;
        private MciScale _vsmpScale;
        private MciScale _vmpScale;
        private MciScale _pimScale;
        private MciScale _miwScale;
        private MciScale _irmScale;
        private MciScale _acbScale;
        private MciScale _aabScale;

        private double _meanPlausible;
        private double _meanImplausible;

        private string _testDate;

        // ************************************************************************
        // PRIVATE CONSTANTS
        // ************************************************************************

        private const string GMP_NAME = "General Memory Problems";
        private const string NIP_NAME = "Numeric Information Problems";
        private const string VSMP_NAME = "Visuospatial Memory Problems";
        private const string VMP_NAME = "Verbal Memory Problems";
        private const string PIM_NAME = "Pain Interferes with Memory";
        private const string MIW_NAME = "Memory Interferes with Work";
        private const string IRM_NAME = "Impairment of Remote Memory";
        private const string ACB_NAME = "Amnesia for Complex Behavior";
        private const string AAB_NAME = "Amnesia for Antisocial Behavior";

        private const string GMP_ACRONYM = "GMP";
        private const string NIP_ACRONYM = "NIP";
        private const string VSMP_ACRONYM = "VSMP";
        private const string VMP_ACRONYM = "VMP";
        private const string PIM_ACRONYM = "PIM";
        private const string MIW_ACRONYM = "MIW";
        private const string IRM_ACRONYM = "IRM";
        private const string ACB_ACRONYM = "ACB";
        private const string AAB_ACRONYM = "AAB";

        // ************************************************************************
        // CONSTRUCTORS
        // ************************************************************************

        //Used in Advanced Interpretation, where testDate is not relevant.
        public MciScore(double gmp, double nip, double vsmp, double vmp, double pim, double miw, double irm, double acb, double aab)
        {
            // The concrete subclass that GetMciScale returns decides which category mean each
            // scale counts toward below.
            _gmpScale = _aiGroupsDBMci.GetMciScale(GMP_ACRONYM, gmp);
            _nipScale = _aiGroupsDBMci.GetMciScale(NIP_ACRONYM, nip);
            _vsmpScale = _aiGroupsDBMci.GetMciScale(VSMP_ACRONYM, vsmp);
            _vmpScale = _aiGroupsDBMci.GetMciScale(VMP_ACRONYM, vmp);
            _pimScale = _aiGroupsDBMci.GetMciScale(PIM_ACRONYM, pim);
            _miwScale = _aiGroupsDBMci.GetMciScale(MIW_ACRONYM, miw);
            _irmScale = _aiGroupsDBMci.GetMciScale(IRM_ACRONYM, irm);
            _acbScale = _aiGroupsDBMci.GetMciScale(ACB_ACRONYM, acb);
            _aabScale = _aiGroupsDBMci.GetMciScale(AAB_ACRONYM, aab);

            // The order of these adds sets the order in which MeanAllScales reads the values.
            _mciScalesList.Add(_gmpScale);
            _mciScalesList.Add(_nipScale);
            _mciScalesList.Add(_vsmpScale);
            _mciScalesList.Add(_vmpScale);
            _mciScalesList.Add(_pimScale);
            _mciScalesList.Add(_miwScale);
            _mciScalesList.Add(_irmScale);
            _mciScalesList.Add(_acbScale);
            _mciScalesList.Add(_aabScale);

            double sumPlausible = 0.0;
            int countPlausible = 0;

            double sumImplausible = 0.0;
            int countImplausible = 0;

            // A scale that is neither subclass counts toward neither category mean, but
            // MeanAllScales still includes it.
            foreach (MciScale scale in _mciScalesList)
            {
                if (scale is MciPlausibleScale)
                {
                    sumPlausible += scale.Value;
                    countPlausible += 1;
                }
                else if (scale is MciImplausibleScale)
                {
                    sumImplausible += scale.Value;
                    countImplausible += 1;
                }
            }

            // Floating-point division: plausible values 2, 4 and 6 give 4.0, and zero scales in a
            // category gives NaN rather than an exception.
            _meanPlausible = sumPlausible / countPlausible;
            _meanImplausible = sumImplausible / countImplausible;
        }

        //Used for Advanced Analysis w/ single question list (item subsets).
        public MciScore(double gmp, double nip, double vsmp, double vmp, double pim, double miw, double irm, double acb, double aab, SortedList<MciItem.ItemQNumber, int?> mciPerQuestionScoresList) : this(gmp, nip, vsmp, vmp, pim, miw, irm, acb, aab)
        {
            // Stores the caller's list by reference in place of the empty default, so later
            // changes to that list show up here.
            _mciPerQuestionScoresList = mciPerQuestionScoresList;
        }

        //Used for Multiple Patient Analysis, where the testDate is relevant for filtering.
        public MciScore(double gmp, double nip, double vsmp, double vmp, double pim, double miw, double irm, double acb, double aab, SortedList<MciItem.ItemQNumber, int?> mciPerQuestionScoresList, string testDate) : this(gmp, nip, vsmp, vmp, pim, miw, irm, acb, aab, mciPerQuestionScoresList)
        {
            // Kept as the given string, with no parsing or checking.
            _testDate = testDate;
        }
    }
}
