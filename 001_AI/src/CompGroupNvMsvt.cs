/*
 * Represents an NV-MSVT comparison group with no members beyond its constructors. Each constructor
 * passes its arguments straight to the matching CompGroup constructor. GetChildNodeGroups creates
 * this type when its accessor is an AIArticleGroupsDB_NvMsvt.
 */
namespace AI
{
    class CompGroupNvMsvt : CompGroup
    {
        #region Constructors (7) 

        public CompGroupNvMsvt(CompGroup.DB_Name dbName) : base(dbName)
        { 
        }

        public CompGroupNvMsvt(int id, int parentId, string nodeText, double[] means, double[] stdDevs, bool isStd, DB_Name dbName, bool isAdult)
            : base(id, parentId, nodeText, means, stdDevs, isStd, dbName, isAdult)
        {
        }

        public CompGroupNvMsvt(int id, string parentName, string nodeText,
                                  double[] means, double[] stdDevs, bool isStd,
                                  DB_Name dbName, bool isAdult)
            : base(id, parentName, nodeText, means, stdDevs, isStd, dbName, isAdult)
        {
        }

        public CompGroupNvMsvt(string nodeText, double[] means, double[] stdDevs,
                                  DB_Name dbName, bool isStd, bool isAdult)
            : base(nodeText, means, stdDevs, dbName, isStd, isAdult)
        {
        }

        public CompGroupNvMsvt(int id, string title, double[] means, double[] stdDevs,
                          DB_Name dbName, bool? isAdult)
            : base(id,title, means, stdDevs, dbName, isAdult)
        { 
        }

        /// <summary>
        /// The fifth base argument is fixed at false.
        /// </summary>
        public CompGroupNvMsvt(string title, double[] means, double[] stdDevs, DB_Name dbName)
            : base(title, means, stdDevs, dbName, false)
        { 

        }

        /// <summary>
        /// Uses -1 as the id and null as the second base argument, with the title placed third.
        /// </summary>
        public CompGroupNvMsvt(string title, double[] means, double[] stdDevs, DB_Name dbName,
                                                  bool isStd, bool? isAdult)
            : base(-1, null, title, means, stdDevs, isStd, dbName, isAdult)
        { 
        }


        #endregion Constructors 
    }
}
