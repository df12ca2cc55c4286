/*
 * Models one node of a test's comparison-group category tree: its sub-categories, the CompGroup
 * objects collected under it and a matching WinForms TreeNode. The first constructor picks a
 * test-specific AIGroupsDB from the test name. PopulateSubCategoriesAndGroups then clears the
 * category and rebuilds everything below it through that accessor, hanging each child's TreeNode
 * under its parent's. Sorting uses NodeOrder alone, while equality and hashing use title, parent
 * id, node order and test but ignore Id. Serialization stores a few scalar values, not the tree.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace AI
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("CompGroupCategory ( {Title}, {WhichTest}, SubCategories:{SubCategories.Count} )")]
    public class CompGroupCategory : IComparable, ISerializable
    {
        #region Fields (10) 

        private List<CompGroupCategory> _subCategories = new List<CompGroupCategory>();
        private List<CompGroup> _compGroups = new List<CompGroup>();

        private string _title;
        private int _id;
        private int? _parentId;
        private int _nodeOrder;
        private TestName _whichTest;
        /// <summary>
        /// Created once in the constructor and never replaced; rebuilding only clears and refills
        /// its child nodes.
        /// </summary>
        private readonly System.Windows.Forms.TreeNode _node;
        private readonly AIGroupsDB _aiGroupsDB;
        private readonly int _countGroups;

        #endregion Fields 

        #region Properties (9) 

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int? ParentId
        {
            get { return _parentId; }
            set { _parentId = value; }
        }

        public int NodeOrder
        {
            get { return _nodeOrder; }
            set { _nodeOrder = value; }
        }

        public TestName WhichTest
        {
            get { return _whichTest; }
            set { _whichTest = value; }
        }

        public List<CompGroupCategory> SubCategories
        {
            get { return _subCategories; }
            set { _subCategories = value; }
        }

        public List<CompGroup> CompGroups
        {
            get { return _compGroups; }
            set { _compGroups = value; }
        }

        public System.Windows.Forms.TreeNode Node
        {
            get { return _node; }
        }

        public int CountGroups
        {
            get { return _countGroups; }
        }    

        #endregion Properties 

        #region Constructors (2) 

        public CompGroupCategory(string title, int id, int? parentId, int nodeOrder, string whichTest)
        {
            _title = title;
            _id = id;
            _parentId = parentId;
            _nodeOrder = nodeOrder;
            // Both image indexes are set to the current number of images in the shared tree image
            // list.
            _node = new System.Windows.Forms.TreeNode(title, Resources.TreeViewImageList.Images.Count, Resources.TreeViewImageList.Images.Count);
            _node.Name = _title;

            // Upper-casing makes the match case-insensitive, and NVMSVT accepts both spellings. A
            // name matching no case leaves _aiGroupsDB null and _whichTest at 0, which is no named
            // TestName value. A null name throws NullReferenceException.
            switch (whichTest.ToUpper())
            {
                case "MCI":
                    _aiGroupsDB = new AIGroupsDB_Mci();
                    _whichTest = TestName.MCI;
                    break;
                case "MSVT":
                    _aiGroupsDB = new AIGroupsDB_Msvt();
                    _whichTest = TestName.MSVT;
                    break;
                case "NVMSVT":
                case "NV-MSVT":
                    _aiGroupsDB = new AIGroupsDB_NvMsvt();
                    _whichTest = TestName.NVMSVT;
                    break;
                case "WMT":
                    _aiGroupsDB = new AIGroupsDB_Wmt();
                    _whichTest = TestName.WMT;
                    break;
            }
        }

        /// <summary>
        /// Restores only Title, WhichTest, Id and NodeOrder. Field initializers still run, so both
        /// lists start empty, while ParentId, the tree node and the database accessor keep their
        /// defaults. CountGroups, written by GetObjectData, is not read back.
        /// </summary>
        public CompGroupCategory(SerializationInfo info, StreamingContext ctxt)
        {
            Title = (string)info.GetValue("Title", typeof(string));
            WhichTest = (TestName)info.GetValue("WhichTest", typeof(TestName));
            Id = (int)info.GetValue("Id", typeof(int));
            NodeOrder = (int)info.GetValue("NodeOrder", typeof(int));
        }

        #endregion Constructors 

        #region Methods (8) 

        // Public Methods (6) 

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("Title", Title);
            info.AddValue("WhichTest", WhichTest);
            info.AddValue("Id", Id);
            info.AddValue("NodeOrder", NodeOrder);
            info.AddValue("CountGroups", CountGroups);
        }

        /// <summary>
        /// Clearing first means a repeated call with different filters leaves no earlier
        /// sub-categories, groups or child nodes behind. The sub-categories are built first, then
        /// this category's own groups are added to its CompGroups list and its node.
        /// </summary>
        public void PopulateSubCategoriesAndGroups(AISharedDB.AdultsOrChildren adultsOrChildren, bool excludeMissingSubtests)
        {
            _subCategories.Clear();
            _compGroups.Clear();
            _node.Nodes.Clear();

            AddSubCategoriesRecursively(adultsOrChildren, excludeMissingSubtests);

            AddGroups(this, adultsOrChildren, excludeMissingSubtests);

        }

        /// <summary>
        /// Works depth-first: each child returned for this Id gets its TreeNode attached here and
        /// builds its own subtree before it is stored. Only once all children are in place are
        /// their groups fetched. Those groups go into this category's CompGroups list, not the
        /// child's, while their TreeNodes hang under the child's node. So a category's list holds
        /// its direct children's groups, and the root's list also holds the root's own groups.
        /// </summary>
        private void AddSubCategoriesRecursively(AISharedDB.AdultsOrChildren adultsOrChildren, bool excludeMissingSubtests)
        {
            var subCategories = _aiGroupsDB.GetSubCategories(_whichTest.ToString(), Id);

            if (subCategories.Count > 0)
            {
                foreach (var childCat in subCategories)
                {
                    _node.Nodes.Add(childCat.Node);
                    childCat.AddSubCategoriesRecursively(adultsOrChildren, excludeMissingSubtests);

                    _subCategories.Add(childCat);
                }

                foreach (var cat in _subCategories)
                {
                    cat.AddGroups(this, adultsOrChildren, excludeMissingSubtests);
                }
            }

        }

        /// <summary>
        /// Fetches only this category's own groups, non-recursively, with the given filters;
        /// parentCategory decides whose CompGroups list receives them.
        /// </summary>
        private void AddGroups(CompGroupCategory parentCategory, AISharedDB.AdultsOrChildren adultsOrChildren, bool excludeMissingSubtests)
        {
            var groups = _aiGroupsDB.GetGroupsByCategoryNonRecursive(_whichTest.ToString(), _id, adultsOrChildren, excludeMissingSubtests);
            foreach (var group in groups)
            {
                _node.Nodes.Add(group.Node);
                parentCategory.CompGroups.Add(group);
            }
        }
        

        public override string ToString()
        {
            return _title;
        }

        public enum TestName
        {
            MCI = 1, MSVT, NVMSVT, WMT
        }
        #region IComparable Members

        /// <summary>
        /// Orders by NodeOrder alone, so 2 against 5 gives a negative result. Any argument that is
        /// not a CompGroupCategory, null included, throws ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is CompGroupCategory)
            {
                CompGroupCategory item = (CompGroupCategory)obj;
                return this._nodeOrder.CompareTo(item._nodeOrder);
            }
            else
            {
                throw new ArgumentException("Error comparing Node Orders for CompGroupCategories");
            }
        }

        #endregion

        /// <summary>
        /// Id and the child lists are not compared, so two categories with different Ids but the
        /// same title, parent, order and test are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            CompGroupCategory thatCat = obj as CompGroupCategory;
            if (thatCat == null)
            {
                return false;
            }

            if (obj == DBNull.Value)
            {
                return false;
            }

            if (this._title == thatCat._title
                && this._parentId == thatCat._parentId
                && this._nodeOrder == thatCat._nodeOrder
                && this._whichTest == thatCat._whichTest)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Applies the same four-field test as Equals(object), without the type check.
        /// </summary>
        public bool Equals(CompGroupCategory cat)
        {
            // If parameter is null return false:
            if (cat == null)
            {
                return false;
            }

            // Return true if the fields match:
            if (this._title == cat._title
                && this._parentId == cat._parentId
                && this._nodeOrder == cat._nodeOrder
                && this._whichTest == cat._whichTest)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Combines the same four fields Equals uses, so equal categories hash alike. A null
        /// ParentId contributes 0, and _title must not be null here.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 17;

            hash = hash * 23 + this._title.GetHashCode();
            hash = hash * 23 + this._parentId.GetHashCode();
            hash = hash * 23 + this._nodeOrder.GetHashCode();
            hash = hash * 23 + this._whichTest.GetHashCode();

            return hash;
        }
        #endregion Methods 
    }
}
