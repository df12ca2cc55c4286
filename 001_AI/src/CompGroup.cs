using System;
using System.Windows.Forms;

namespace AI
{
    /// <summary>
    /// A comparison group: the means and standard deviations of one test's subtests in a sample,
    /// read from one of the three group databases. The subclasses add the test.
    /// </summary>
    public abstract class CompGroup
    {
        #region Fields (11) 

        protected double[] _means;
        protected double[] _stdDevs;
        private readonly int _id = -1;
        private readonly int? _parentId;
        private readonly string _parentName;
        private readonly string _title;
        private readonly bool _isStd;
        private readonly bool? _isAdult;
        private readonly DB_Name _dbName;
        private readonly TreeNode _node;
        private double _weightedAverage = double.NaN;

        #endregion Fields 

        public enum DB_Name
        {
            StandardCompGroups,
            ArticlesCompGroups,
            CustomCompGroups
        }

        #region Properties (12) 

        public int Id { get { return _id; } }
        public int? ParentId { get { return _parentId; } }
        public string ParentName { get { return _parentName; } }
        public string Title { get { return _title; } }
        public double[] Means { get { return _means; } }
        public double[] StdDevs { get { return _stdDevs; } }
        public bool IsStd { get { return _isStd; } }
        public bool? IsAdult { get { return _isAdult; } }
        public DB_Name DBName { get { return _dbName; } }

        /// <summary>
        /// The database's name as the tree of groups shows it, e.g. "Custom Comparison Groups".
        /// </summary>
        public string WhichDB
        {
            get
            {
                switch (_dbName)
                {
                    case DB_Name.ArticlesCompGroups:
                        return "Published Article Comparison Groups";
                    case DB_Name.CustomCompGroups:
                        return "Custom Comparison Groups";
                    default:
                        return "Standard Comparison Groups";
                }
            }
        }

        /// <summary>
        /// NaN until CalculateWeightedAverage has run; the lower, the better the patient fits.
        /// </summary>
        public double WeightedAverage { get { return _weightedAverage; } }

        /// <summary>
        /// The group's node in a tree of groups; its Tag is the group.
        /// </summary>
        public TreeNode Node { get { return _node; } }

        #endregion Properties 

        #region Constructors (6) 

        protected CompGroup(DB_Name dbName)
            : this(-1, null, null, new double[0], new double[0], false, dbName, null)
        {
        }

        protected CompGroup(int id, int parentId, string nodeText, double[] means,
                            double[] stdDevs, bool isStd, DB_Name dbName, bool isAdult)
            : this(id, null, nodeText, means, stdDevs, isStd, dbName, isAdult)
        {
            _parentId = parentId;
        }

        protected CompGroup(int id, string parentName, string nodeText,
                            double[] means, double[] stdDevs, bool isStd,
                            DB_Name dbName, bool? isAdult)
        {
            _id = id;
            _parentName = parentName;
            _title = nodeText;
            _means = means;
            _stdDevs = stdDevs;
            _isStd = isStd;
            _dbName = dbName;
            _isAdult = isAdult;
            // Image 0 is the unchecked box of Resources.TreeViewImageList.
            _node = new TreeNode(nodeText, 0, 0) { Name = nodeText, Tag = this };
        }

        protected CompGroup(string nodeText, double[] means, double[] stdDevs,
                            DB_Name dbName, bool isStd, bool isAdult)
            : this(-1, null, nodeText, means, stdDevs, isStd, dbName, isAdult)
        {
        }

        protected CompGroup(int id, string title, double[] means, double[] stdDevs,
                            DB_Name dbName, bool? isAdult)
            : this(id, null, title, means, stdDevs, false, dbName, isAdult)
        {
        }

        protected CompGroup(string title, double[] means, double[] stdDevs, DB_Name dbName, bool isStd)
            : this(-1, null, title, means, stdDevs, isStd, dbName, null)
        {
        }

        #endregion Constructors 

        #region Methods (3) 

        /// <summary>
        /// The fourth root of the mean fourth power of the patient's z-scores against this group,
        /// so one large difference weighs more than several small ones. A subtest counts when the
        /// patient, the group's mean and its SD all have a value; with none, the result is NaN. A
        /// WMT without LDFR compares FR with the LDFR mean. scores follow the order of Means; a
        /// missing score is NaN or negative.
        /// </summary>
        public double CalculateWeightedAverage(double[] scores, string whichTest)
        {
            int count = 0;
            double sum = 0;

            for (int i = 0; i < Math.Min(scores.Length, _means.Length); i++)
            {
                double score = scores[i];
                // WMT's seventh subtest is LDFR, the sixth FR.
                if (i == 6 && whichTest.ToUpper().Equals("WMT") && !(score >= 0))
                    score = scores[5];

                double? z = GetZScore(score, _means[i], _stdDevs[i]);
                if (z != null)
                {
                    sum += Math.Pow((double)z, 4);
                    count++;
                }
            }

            _weightedAverage = Math.Sqrt(Math.Sqrt(sum / count));
            return _weightedAverage;
        }

        private static double? GetZScore(double patientVal, double groupVal, double groupSD)
        {
            if (patientVal >= 0 && groupVal >= 0 && groupSD > 0)
                return (patientVal - groupVal) / groupSD;
            return null;
        }

        public override string ToString()
        {
            return _title;
        }

        #endregion Methods 
    }
}
