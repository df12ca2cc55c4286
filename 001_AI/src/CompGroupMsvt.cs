/*
 * Represents an MSVT comparison group and adds no members of its own. Each constructor hands its
 * arguments unchanged to the matching CompGroup constructor. GetChildNodeGroups builds one of
 * these when its accessor is an AIArticleGroupsDB_Msvt.
 */
namespace AI
{
    class CompGroupMsvt : CompGroup
    {
        #region Constructors (7) 

        public CompGroupMsvt(DB_Name dbName) : base(dbName)
        { 
        }

        public CompGroupMsvt(int id, int parentId, string nodeText, double[] means, double[] stdDevs, bool isStd, DB_Name dbName, bool isAdult)
            : base(id, parentId, nodeText, means, stdDevs, isStd, dbName, isAdult)
        {
        }

        public CompGroupMsvt(int id, string parentName, string nodeText,
                                  double[] means, double[] stdDevs, bool isStd,
                                  DB_Name dbName, bool isAdult)
            : base(id, parentName, nodeText, means, stdDevs, isStd, dbName, isAdult)
        {
        }

        public CompGroupMsvt(string nodeText, double[] means, double[] stdDevs,
                                  DB_Name dbName, bool isStd, bool isAdult)
            : base(nodeText, means, stdDevs, dbName, isStd, isAdult)
        {
        }

        public CompGroupMsvt(int id, string title, double[] means, double[] stdDevs,
                          DB_Name dbName, bool? isAdult)
            : base(id, title, means, stdDevs, dbName, isAdult)
        {
        }

        /// <summary>
        /// Passes false as the fifth base argument.
        /// </summary>
        public CompGroupMsvt(string title, double[] means, double[] stdDevs, DB_Name dbName)
            : base(title, means, stdDevs, dbName, false)
        { 
        }

        /// <summary>
        /// Supplies -1 for the id and null for the second base argument; the title goes in third
        /// position.
        /// </summary>
        public CompGroupMsvt(string title, double[] means, double[] stdDevs, DB_Name dbName,
                                                  bool isStd, bool? isAdult)
            : base(-1, null, title, means, stdDevs, isStd, dbName, isAdult)
        {
        }


        #endregion Constructors 
    }
}
