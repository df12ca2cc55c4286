/*
 * Represents an MCI comparison group. The constructors only forward their arguments to CompGroup.
 * SetMciZScores turns an MciScore into nine z-scores against this group's means and standard
 * deviations and keeps the result in ZScores.
 */
namespace AI
{
    class CompGroupMci : CompGroup
    {
        #region Fields (1) 

        /// <summary>
        /// Null until SetMciZScores runs; after that, it holds the array from the most recent call.
        /// </summary>
        private double[] _zScores;

        #endregion Fields 

        #region Properties (1) 

        public double[] ZScores
        {
            get { return _zScores; }
        }

        #endregion Properties 

        #region Constructors (7) 

        public CompGroupMci(CompGroup.DB_Name dbName)
            : base(dbName)
        {
        }

        public CompGroupMci(int id, int parentId, string nodeText, double[] means,
                                  double[] stdDevs, bool isStd, DB_Name dbName, bool isAdult)
            : base(id, parentId, nodeText, means, stdDevs, isStd, dbName, isAdult)
        {
        }

        public CompGroupMci(int id, string parentName, string nodeText,
                                  double[] means, double[] stdDevs, bool isStd,
                                  DB_Name dbName, bool isAdult)
            : base(id, parentName, nodeText, means, stdDevs, isStd, dbName, isAdult)
        {
        }

        public CompGroupMci(string nodeText, double[] means, double[] stdDevs,
                                  DB_Name dbName, bool isStd, bool isAdult)
            : base(nodeText, means, stdDevs, dbName, isStd, isAdult)
        {
        }

        public CompGroupMci(int id, string title, double[] means, double[] stdDevs,
                          DB_Name dbName, bool? isAdult)
            : base(id, title, means, stdDevs, dbName, isAdult)
        { 
        }

        /// <summary>
        /// Passes false as the fifth base argument.
        /// </summary>
        public CompGroupMci(string title, double[] means, double[] stdDevs, DB_Name dbName)
            : base(title, means, stdDevs, dbName, false)
        { 
        }

        /// <summary>
        /// Passes -1 as the id and null as the second base argument.
        /// </summary>
        public CompGroupMci(string title, double[] means, double[] stdDevs, DB_Name dbName,
                                                  bool isStd, bool? isAdult)
            : base(-1, null, title, means, stdDevs, isStd, dbName, isAdult)
        { 
        }


        #endregion Constructors 

        #region Methods (1) 

        // Public Methods (1) 

        public double[] SetMciZScores(MciScore mciScore)
        {
            // Each scale is compared with the mean and deviation at the same index, in the order
            // GMP, NIP, VSMP, VMP, PIM, MIW, IRM, ACB, AAB. _means, _stdDevs and the new array all
            // need at least nine entries, or IndexOutOfRangeException is thrown.
            double[] zScores = new double[MciScore.NUM_MCI_SCALES];
            // The z-score is (score - mean) / deviation, so a GMP of 14 against mean 10 and
            // deviation 2 gives 2.0. A deviation of 0 does not throw with doubles: it yields
            // infinity, or NaN when the score equals the mean.
            zScores[0] = (mciScore.GMP - this._means[0]) / this._stdDevs[0];
            zScores[1] = (mciScore.NIP - this._means[1]) / this._stdDevs[1];
            zScores[2] = (mciScore.VSMP - this._means[2]) / this._stdDevs[2];
            zScores[3] = (mciScore.VMP - this._means[3]) / this._stdDevs[3];
            zScores[4] = (mciScore.PIM - this._means[4]) / this._stdDevs[4];
            zScores[5] = (mciScore.MIW - this._means[5]) / this._stdDevs[5];
            zScores[6] = (mciScore.IRM - this._means[6]) / this._stdDevs[6];
            zScores[7] = (mciScore.ACB - this._means[7]) / this._stdDevs[7];
            zScores[8] = (mciScore.AAB - this._means[8]) / this._stdDevs[8];

            // Stored as well as returned, so ZScores matches the latest call.
            this._zScores = zScores;
            return zScores;
        }

        #endregion Methods 
    }
}
