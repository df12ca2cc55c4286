/*
 * Runs a dialog where the user picks up to five comparison groups for one test and reads the
 * result back from CurrentlySelectedGroups. The constructor chooses one set of group, article and
 * custom-group databases by test name, fills treeGroups through LoadNodes, and then marks the
 * starting selection. Three things record each selection and must stay in step: the node's
 * ImageIndex in treeGroups (1 means selected, 0 means not), a cloned node in treeSelectedGroups,
 * and the group object in CurrentlySelectedGroups. Clicks, Clear, Standard and the custom-group
 * editor each update all three. Only the OK button sets CancelAllSelectedGroups to false; any
 * other way of closing puts the initial list back and returns DialogResult.Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data.SqlServerCe;
using log4net;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace AI
{
    public partial class ChartBuilder : GradientForms.BaseFormGradient
    {
        /// <summary>
        /// One logger is shared by all instances and named after the ChartBuilder type, because
        /// GetCurrentMethod here is the static initializer.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        //fields
        private string _whichTest;

        /// <summary>
        /// Root nodes of treeGroups; the custom and article roots are rebuilt by LoadNodes and are
        /// exposed through the public properties below.
        /// </summary>
        private TreeNode _oldGroups;
        private TreeNode _newGroups;
        private TreeNode _customGroups;
        private TreeNode _articleGroups;

        /// <summary>
        /// Category list from the last LoadNodes call; each category's Node is added as a root of
        /// treeGroups.
        /// </summary>
        private List<CompGroupCategory> _listCategories;

        /// <summary>
        /// Set once in the constructor to the implementation that matches the test name, then used
        /// for every query this form makes.
        /// </summary>
        private readonly AIGroupsDB _aiGroupsDB;
        private readonly AIArticleGroupsDB _aiArticleGroupsDB;
        private readonly AICustomGroupsDB _aiCustomGroupsDB;

        //public properties
        public List<CompGroup> CurrentlySelectedGroups { get => _currentlySelectedNodeNames; set => _currentlySelectedNodeNames = value; }
        /// <summary>
        /// Filled in the constructor from the groups database. It becomes the starting selection
        /// when the caller passes an empty list.
        /// </summary>
        public List<CompGroup> StandardNodeNames { get => _standardNodeNames; set => _standardNodeNames = value; }
        /// <summary>
        /// Holds the same group objects as the starting selection, in its own list, so that a
        /// cancelled close can put CurrentlySelectedGroups back.
        /// </summary>
        public List<CompGroup> InitiallySelectedNodeNames { get => _initiallySelectedNodeNames; set => _initiallySelectedNodeNames = value; }
        /// <summary>
        /// Starts true and is set true again on Load. Only btnOk_Click sets it false, and
        /// FormClosing turns it into the DialogResult.
        /// </summary>
        public bool CancelAllSelectedGroups { get => _cancelAllSelectedGroups; set => _cancelAllSelectedGroups = value; }
        public string WhichTest { get => _whichTest; set => _whichTest = value; }
        public TreeNode OldGroups { get => _oldGroups; set => _oldGroups = value; }
        public TreeNode NewGroups { get => _newGroups; set => _newGroups = value; }
        public TreeNode CustomGroups { get => _customGroups; set => _customGroups = value; }
        public TreeNode ArticleGroups { get => _articleGroups; set => _articleGroups = value; }
        /// <summary>
        /// Read-only. It reflects the categories from the most recent LoadNodes.
        /// </summary>
        public List<CompGroupCategory> ListRootCategories { get => _listCategories; }
        public AICustomGroupsDB CustomGroupsDB { get => _aiCustomGroupsDB; }

        //private
        private List<TreeNode> GroupListToTreeNodeList(List<CompGroup> listGroups)
        {
            // Counts are logged so a mismatch between groups in and nodes out would show in the
            // log.
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + listGroups.Count.ToString());

            List<TreeNode> listNodes = new List<TreeNode>();

            foreach (CompGroup cGroup in listGroups)
            {
                // Each node is built unselected (ImageIndex 0). Building one also removes any
                // treeSelectedGroups entry whose name equals the group title.
                TreeNode t = GroupToTreeNode(cGroup, false);
                listNodes.Add(t);
            }

            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + listNodes.Count.ToString());
            return listNodes;

        }

        //private
        private List<CompGroup> _currentlySelectedNodeNames = new List<CompGroup>();

        private List<CompGroup> _standardNodeNames = new List<CompGroup>();
        private List<CompGroup> _initiallySelectedNodeNames = new List<CompGroup>();
        private bool _cancelAllSelectedGroups = true;

        //constructors
        public ChartBuilder(string whichTest, List<CompGroup> initialSelectedTreeNodeNames)
        {
            // Logs the starting list's Count, so the caller must pass a list and not null.
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + whichTest + ", " + initialSelectedTreeNodeNames.Count.ToString());


            // The designer controls must exist before the trees are configured or filled below.
            InitializeComponent();
            // The argument is upper-cased before it is stored, so the branches below compare the
            // upper-case name.
            _whichTest = whichTest = whichTest.ToUpper();

            // Only one of these branches can match, since the name is compared in upper case. For
            // example, "nv-msvt" arrives here as "NV-MSVT" and takes the third branch.
            if (whichTest == "WMT")
            {
                _aiGroupsDB = new AIGroupsDB_Wmt();
                _aiArticleGroupsDB = new AIArticleGroupsDB_Wmt();
                _aiCustomGroupsDB = new AICustomGroupsDB_Wmt();
            }
            if (whichTest == "MSVT")
            {
                _aiGroupsDB = new AIGroupsDB_Msvt();
                _aiArticleGroupsDB = new AIArticleGroupsDB_Msvt();
                _aiCustomGroupsDB = new AICustomGroupsDB_Msvt();
            }
            if (whichTest == "NVMSVT" || whichTest == "NV-MSVT")
            {
                _aiGroupsDB = new AIGroupsDB_NvMsvt();
                _aiArticleGroupsDB = new AIArticleGroupsDB_NvMsvt();
                _aiCustomGroupsDB = new AICustomGroupsDB_NvMsvt();
            }
            if (whichTest == "MCI")
            {
                _aiGroupsDB = new AIGroupsDB_Mci();
                _aiArticleGroupsDB = new AIArticleGroupsDB_Mci();
                _aiCustomGroupsDB = new AICustomGroupsDB_Mci();
            }

            treeGroups.LineColor = System.Drawing.SystemColors.GrayText;
            // Both trees share one image list. Index 0 shows an unselected group and index 1 a
            // selected one; header nodes use Images.Count, one past the last image.
            treeGroups.ImageList = Resources.TreeViewImageList;

            treeSelectedGroups.LineColor = System.Drawing.SystemColors.GrayText;
            treeSelectedGroups.ImageList = Resources.TreeViewImageList;

            // Must run after the database objects are set and before SelectInitialNodes, because
            // selection finds nodes by searching treeGroups.
            LoadNodes();

            // The standard list is loaded even when the caller gave a starting list, so
            // StandardNodeNames is always filled after construction.
            StandardNodeNames = _aiGroupsDB.GetStandardGroups(whichTest);

            // With an empty starting list, the standard groups become both the initial and the
            // current selection. Otherwise the caller's groups are copied into both lists.
            if (initialSelectedTreeNodeNames.Count == 0)
            {
                foreach (CompGroup cGroup in StandardNodeNames)
                {
                    InitiallySelectedNodeNames.Add(cGroup);
                    CurrentlySelectedGroups.Add(cGroup);
                }
            }
            else
            {
                // The caller's list is copied, not kept, so edits made in the dialog do not change
                // it.
                foreach (CompGroup cGroup in initialSelectedTreeNodeNames)
                {
                    InitiallySelectedNodeNames.Add(cGroup);
                    CurrentlySelectedGroups.Add(cGroup);
                }
            }

            // Marks each starting group in treeGroups and adds its clone to treeSelectedGroups.
            // This gives the node images, the right-hand tree and the list the same content.
            SelectInitialNodes();

            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");


        }

        /// <summary>
        /// Marks every group in the current selection in both trees. A group whose title is not in
        /// treeGroups, such as one deleted since it was chosen, is skipped.
        /// </summary>
        private void SelectInitialNodes()
        {
            // Groups are matched by title through FindTreeNodeByName.
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            foreach (CompGroup cGroup in CurrentlySelectedGroups)
            {
                SetNodeSelected(cGroup);
            }

            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");

        }

        //public
        public void LoadNodes()
        {
            // BeginUpdate holds off repainting until EndUpdate, while the tree is cleared and
            // filled with three sections in order: categories, article groups, custom groups.
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            treeGroups.BeginUpdate();
            treeGroups.Nodes.Clear();


            //CATEGORIZED GROUPS
            _listCategories = _aiGroupsDB.GetCategorizedGroups(_whichTest, AISharedDB.AdultsOrChildren.Both, false);
            foreach (CompGroupCategory oneCategory in _listCategories)
            {
                // The category nodes come ready-built from the database layer. Their children and
                // images are set there, not in this form.
                treeGroups.Nodes.Add(oneCategory.Node);
            }

            //ARTICLE GROUPS
            _articleGroups = new TreeNode("GROUPS FROM PUBLISHED ARTICLES", Resources.TreeViewImageList.Images.Count, Resources.TreeViewImageList.Images.Count);
           
            // Header and article nodes get an image index one past the last image, so they show no
            // selection image. A click on them is not treated as a selection toggle, and
            // treeView1_DrawNode draws their connector lines by hand.
            treeGroups.Nodes.Add(_articleGroups);

            List<Article> listArticles = _aiArticleGroupsDB.GetArticles(WhichTest);
            TreeNode t = new TreeNode();
            foreach (Article aArticle in listArticles)
            {
                
                t = new TreeNode(aArticle.Authors);
                t.ImageIndex = Resources.TreeViewImageList.Images.Count;
                t.SelectedImageIndex = Resources.TreeViewImageList.Images.Count;
                // The Article in Tag is how CheckIfPublishedArticleNode and btnArticleInfo_Click
                // recognise article nodes and their group children.
                t.Tag = aArticle;

                _articleGroups.Nodes.Add(t);

                // Each article's groups become unselected child nodes of that article. A title can
                // therefore appear several times in treeGroups, and FindTreeNodeByName has to tell
                // such copies apart.
                List<CompGroup> listGroups = _aiArticleGroupsDB.GetChildNodeGroups(WhichTest, aArticle, AISharedDB.AdultsOrChildren.Both, true);
                
                foreach (CompGroup aGroup in listGroups)
                {
                    
                    TreeNode tn = GroupToTreeNode(aGroup, false);
                    t.Nodes.Add(tn);
                }

            }

            //CUSTOM GROUPS
            CustomGroups = new TreeNode("CUSTOM COMPARISON GROUPS", Resources.TreeViewImageList.Images.Count, Resources.TreeViewImageList.Images.Count);
            // The custom root node is kept in CustomGroups, so btnManageCustomGroups_Click can
            // refill just this section later.
            treeGroups.Nodes.Add(CustomGroups);
            List<CompGroup> customGroups = _aiCustomGroupsDB.GetGroups(WhichTest, AISharedDB.AdultsOrChildren.Both, false);

            foreach (CompGroup cGroup in customGroups)
            {
                TreeNode node = GroupToTreeNode(cGroup, false);
                CustomGroups.Nodes.Add(node);
            }

            // Closes the BeginUpdate above so the finished tree is painted in one pass.
            treeGroups.EndUpdate();

            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");

        }


        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            // Root nodes are not made the tree's SelectedNode. Clicking one leaves the previous
            // SelectedNode, which btnArticleInfo_Click reads.
            if(e.Node.Parent != null)
            {
                treeGroups.SelectedNode = e.Node;
            }

            //IF ITS ALREADY SELECTED, UNSELECT IT
            if (e.Node.ImageIndex == 1)
            {
                // The clicked node is looked up again by its full path among its parent's
                // descendants, and that node is toggled. A root node has no parent, so this lookup
                // is only reached for child nodes.
                TreeNode currentlyselectedNode = this.GetNodeFromPath(e.Node.Parent, e.Node.FullPath);

                SetNodeUnselected(currentlyselectedNode);
                // Clearing the image and the right-hand clone comes first; then the group in Tag
                // is removed from the list.
                RemoveFromCurrentlySelected((CompGroup)e.Node.Tag);
            }
            else if (e.Node.ImageIndex == 0)
            {
                // The cap is five groups. With five already chosen, a sixth click only shows the
                // warning and changes nothing.
                if(CurrentlySelectedGroups.Count < 5)
                {
                    TreeNode currentlyselectedNode = this.GetNodeFromPath(e.Node.Parent, e.Node.FullPath);

                    SetNodeSelected(currentlyselectedNode);
                    try
                    {
                        // The image and clone are set before the add, so an exception here is
                        // reported but leaves the node marked as selected.
                        CurrentlySelectedGroups.Add((CompGroup)e.Node.Tag);
                    }
                    catch (Exception ex)
                    {
                        log.Error("Error adding node: '" + e.Node.Name + "' to CurrentlySelectedNodeNames", ex);
                        ErrorMsg.ShowError(ex, "Error adding node: '" + e.Node.Name + "' to CurrentlySelectedNodeNames", "Error adding node");
                    }
                }
                else
                {
                    MessageBox.Show("You can only compare against a maximum of 5 groups", "AI - Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // The node under the mouse decides whether Show Article Info is enabled. It is enabled
            // for an article node or any group directly under one.
            TreeNode nodeFromClick = this.treeGroups.GetNodeAt(e.X, e.Y);
            if (CheckIfPublishedArticleNode(nodeFromClick) == true)
            {
                btnArticleInfo.Enabled = true;
            }
            else
            {
                btnArticleInfo.Enabled = false;
            }

            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        private bool RemoveFromCurrentlySelected(CompGroup groupToRemove)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            bool wasRemoved = false;
            try
            {
                // List.Remove deletes only the first matching entry and returns false when there
                // is none, which triggers the message below.
                wasRemoved = CurrentlySelectedGroups.Remove(groupToRemove);

                if (wasRemoved == false)
                {
                    log.Error("Error removing '" + groupToRemove.Title + "' from currently selected comparison groups for test: " + WhichTest + "\n\nPlease click the Clear Selections button and try again");

                    ErrorMsg.ShowError("Error removing '" + groupToRemove.Title + "' from currently selected comparison groups for test: " + WhichTest + "\n\nPlease click the Clear Selections button and try again", "Error");
                }
            }
            catch (Exception ex)
            {
                log.Error("Error removing node: '" + groupToRemove.Title + "' from CurrentlySelectedNodeNames", ex);

                ErrorMsg.ShowError(ex, "Error removing node: '" + groupToRemove.Title + "' from CurrentlySelectedNodeNames", "Error removing node");
            }

            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + wasRemoved.ToString());

            return wasRemoved;

        }

        private void AddNodeToTreeSelectedGroups(TreeNode node)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + node.Text);

            treeSelectedGroups.BeginUpdate();
            // A clone is added so the same TreeNode is not placed in two trees. The clone keeps
            // the Name, which RemoveNodeFromTreeSelectedGroups later searches by.
            treeSelectedGroups.Nodes.Add((TreeNode)node.Clone());
            treeSelectedGroups.EndUpdate();

            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + node.Text);
        }

        private void RemoveNodeFromTreeSelectedGroups(TreeNode node)
        {
            log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + node.Text);

            treeSelectedGroups.BeginUpdate();

            // Nodes.Find matches the Name key, and GroupToTreeNode sets Name to the title, so
            // searching by Text works here. Only the first match is removed, so a second entry
            // with the same title stays.
            TreeNode[] foundNode = treeSelectedGroups.Nodes.Find(node.Text, true);

            if (foundNode.Length > 0)
            {
                treeSelectedGroups.Nodes.Remove(foundNode[0]);
            }

            treeSelectedGroups.EndUpdate();

            log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");

        }

        private void treeView1_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // The default drawing still does all the work. The code below only adds dotted
            // connector lines for nodes that have no image.
            e.DrawDefault = true;

            //need to draw the child node connector lines since the child nodes
            //aren't using image types
            if (treeGroups.ShowLines && Resources.TreeViewImageList != null && e.Node.ImageIndex >= Resources.TreeViewImageList.Images.Count)
            {
                int size = Resources.TreeViewImageList.ImageSize.Width;
                int height = Resources.TreeViewImageList.ImageSize.Height;

                // With 16-pixel images and a node whose bounds run from Left 100, Top 20 to Bottom
                // 36, x = 100 - 3 - 8 = 89 and y = 28. The line then runs from 81 to 97, across
                // where an image would sit.
                int x = e.Node.Bounds.Left - 3 - size / 2;
                int y = (e.Node.Bounds.Top + e.Node.Bounds.Bottom) / 2;

                using (Pen pen = new Pen(treeGroups.LineColor, 1))
                {
                    pen.DashStyle = DashStyle.Dot;

                    e.Graphics.DrawLine(pen, x - size / 2, y,
                             x + size / 2, y);

                    //if the node is expanded, draw the center connecting line
                    if (!treeGroups.CheckBoxes && e.Node.IsExpanded)
                    {
                        // An expanded node also gets a short vertical line from its middle down
                        // half an image height, toward its children.
                        e.Graphics.DrawLine(pen, x, y, x, y + size / 2);
                    }
                }
            }
        }

        private void treeView1_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            //when collapsing a node, force a redraw since changing
            //the image of a child node does not work while the parent
            //is collapsed
            if (!treeGroups.CheckBoxes && Resources.TreeViewImageList != null && e.Node.ImageIndex >= Resources.TreeViewImageList.Images.Count)
            {
                // Only the collapsed node's rectangle is invalidated, not the whole tree.
                treeGroups.Invalidate(e.Node.Bounds);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            // This must be set before Close, because ChartBuilder_FormClosing reads it to choose
            // OK or Cancel.
            CancelAllSelectedGroups = false;
            this.Close();

            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");

        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            // The repaint is held off while the whole tree is walked and node images are reset.
            treeGroups.BeginUpdate();
            ClearGroups();
            treeGroups.EndUpdate();

            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");

        }

        private void ClearGroups()
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            // Only root nodes are listed here. ClearNodeSelection recurses, so every level is
            // reset.
            foreach (TreeNode node in this.treeGroups.Nodes)
            {

                ClearNodeSelection(node);
            }

            // The right-hand tree and the list are emptied too, so all three records of the
            // selection stay in step.
            treeSelectedGroups.Nodes.Clear();

            CurrentlySelectedGroups.Clear();


            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");

        }

        private void ClearNodeSelection(TreeNode node)
        {

            // Only selected nodes (index 1) are reset. Header nodes with the no-image index keep
            // it.
            if (node.ImageIndex == 1)
            {
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;

            }

            foreach (TreeNode subNode in node.Nodes)
            {
                ClearNodeSelection(subNode);
            }

        }

        private void btnStandard_Click(object sender, EventArgs e)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            // The standard list is fetched again on each click instead of reusing
            // StandardNodeNames. The five-group cap from clicks does not apply to this list.
            List<CompGroup> standardGroups = _aiGroupsDB.GetStandardGroups(_whichTest);

            treeGroups.BeginUpdate();
            // The current selection is cleared first, so the standard groups replace it rather
            // than add to it.
            ClearGroups();


            foreach (CompGroup aGroup in standardGroups)
            {
                CurrentlySelectedGroups.Add(aGroup);

                // A standard group whose title is not in treeGroups stays in
                // CurrentlySelectedGroups but gets no mark and no clone.
                SetNodeSelected(aGroup);
            }

            treeGroups.EndUpdate();


            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");

        }

        //convert a group to a treenode
        public TreeNode GroupToTreeNode(CompGroup group, bool isSelected)
        {
            log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + group.Title + ", " + isSelected.ToString());

            TreeNode t = new TreeNode(group.Title);

            // Name copies the title so treeGroups.Nodes.Find and treeSelectedGroups.Nodes.Find can
            // locate the node by title. Tag holds the group so click handlers can cast it back.
            t.Name = t.Text;
            t.Tag = group;

            if (isSelected == true)
            {
                // Selecting or unselecting here also adds the node to, or removes it from,
                // treeSelectedGroups. Creating a node can therefore change the right-hand tree.
                SetNodeSelected(t);
            }
            else
            {
                SetNodeUnselected(t);
            }

            log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + t.Text);

            return t;

        }

        private void SetNodeSelected(TreeNode node)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + node.Text);

            SetImage(node, true);
            // The image is set before cloning, so the clone in treeSelectedGroups also shows the
            // selected image.
            AddNodeToTreeSelectedGroups(node);

            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        private void SetNodeSelected(CompGroup group)
        {
            log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + group.Title);
            // This overload finds the node by the group's title. It does nothing when no node in
            // treeGroups has that title.
            TreeNode node = FindTreeNodeByName(group);

            if (node != null)
                SetNodeSelected(node);

            log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");

        }

        private void SetImage(TreeNode node, bool isSelected)
        {
            log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + node.Text + ", " + isSelected.ToString());

            // These two indexes are the only selection states the click handler toggles between.
            if (isSelected == true)
            {
                node.ImageIndex = 1;
                node.SelectedImageIndex = 1;
            }
            else
            {
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
            }


            log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");

        }

        private void SetNodeUnselected(TreeNode node)
        {
            log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + node.Text);
            SetImage(node, false);
            RemoveNodeFromTreeSelectedGroups(node);

            log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        private TreeNode GetNodeFromPath(TreeNode node, String path)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + node.Text + ", " + path);

            TreeNode foundNode = null;

            // A depth-first search under node that returns the first descendant whose FullPath
            // equals path, or null if none matches.
            foreach (TreeNode aNode in node.Nodes)
            {

                if (aNode.FullPath == path)
                {
                    log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + aNode.Text);
                    return (aNode);
                }
                else
                {
                    if (aNode.Nodes.Count > 0)
                    {
                        // A match found deeper down is returned at once, so siblings after it are
                        // not searched.
                        foundNode = this.GetNodeFromPath(aNode, path);
                    }

                    if (foundNode != null)
                    {
                        log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + foundNode.Text);

                        return (foundNode);
                    }
                }

            }

            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - null");
            return (null);
        }

        private void SetNodeUnselected(CompGroup group)
        {
            log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + group.Title);

            // Unlike the selecting overload, this one passes the lookup result on without checking
            // it for null.
            TreeNode node = FindTreeNodeByName(group);


            SetNodeUnselected(node);

            log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        private TreeNode FindTreeNodeByName(CompGroup group)
        {
            log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + group.Title);

            // Searches every level of treeGroups by Name, which equals the title, so groups with
            // the same title under different parents all come back.
            TreeNode[] nodes = treeGroups.Nodes.Find(group.Title, true);

            if (nodes.Length == 0)
            {
                log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - null");

                return null;
            }

            // With one match it is returned without comparing its Tag to the group.
            if (nodes.Length == 1)
            {
                log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + nodes[0].Text);
                return nodes[0];
            }

            foreach(TreeNode node in nodes)
            {
                // With several matches, the first node counts if its Tag equals the group or its
                // parent's text equals the group's ParentName. For example, a title under two
                // articles resolves to the one whose article heading matches ParentName.
                if (((CompGroup)node.Tag).Equals(group) == true)
                {
                    return node;
                }
                else if(node.Parent.Text == group.ParentName)
                {
                    return node;
                }
            }

            return null;
        }


        private void ChartBuilder_FormClosing(object sender, FormClosingEventArgs e)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            // A close by any route other than OK, such as the window's close box, restores the
            // starting selection.
            if (CancelAllSelectedGroups == true)
            {
                //reset currently selected nodes to the initial list
                CurrentlySelectedGroups = InitiallySelectedNodeNames;
                // The FormClosing code assigns the DialogResult, so callers get OK only after
                // btnOk_Click.
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }

            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        private void ChartBuilder_Load(object sender, EventArgs e)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            this.Color1 = Shared.Util.GradientColor1;
            this.Color2 = Shared.Util.GradientColor2;
            this.ColorAngle = (float)Shared.Util.GradientAngle;
            // This is reset to true on each Load, so a form shown again must have OK pressed again
            // to keep its choices.
            this.CancelAllSelectedGroups = true;

            // The title uses the upper-cased test name that the constructor already stored.
            this.Text = WhichTest.ToUpper() + " Chart Builder";


            //SET TOOLTIPS

            ToolTip t = new ToolTip();
            t.SetToolTip(this.btnArticleInfo, "Display information for the currently selected article");
            t.SetToolTip(this.btnManageCustomGroups, "Create/Edit custom comparison groups");
            t.SetToolTip(this.btnOk, "Close this form and graph the selected groups");
            

            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");

        }

        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");

        }

        private void btnDelCustom_Click(object sender, EventArgs e)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");

        }

        private void btnManageCustomGroups_Click(object sender, EventArgs e)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            // The editor is given this form and runs modally. The custom section is rebuilt only
            // after the editor closes.
            ManageCustomGroups f = new ManageCustomGroups(WhichTest, this);
            f.ShowDialog();

            treeGroups.BeginUpdate();
            // The old custom nodes are dropped and new ones are built from the database, so custom
            // groups get new node and group objects.
            CustomGroups.Nodes.Clear();
            

            //CUSTOM GROUPS
            List<CompGroup> customGroups = _aiCustomGroupsDB.GetGroups(WhichTest, AISharedDB.AdultsOrChildren.Both, false);

            foreach (CompGroup cGroup in customGroups)
            {
                TreeNode node = GroupToTreeNode(cGroup, false);
                CustomGroups.Nodes.Add(node);
            }

            treeGroups.EndUpdate();

            treeSelectedGroups.BeginUpdate();
            // The right-hand tree is emptied here and rebuilt from the saved selection below.
            treeSelectedGroups.Nodes.Clear();

            //DEAL WITH ANY SELECTED CUSTOM GROUPS AND RESTORE THEIR SELECTION
            List<CompGroup> currentlySelected = new List<CompGroup>(5);

            foreach (CompGroup cGroup in CurrentlySelectedGroups)
            {
                currentlySelected.Add(cGroup);
            }

            CurrentlySelectedGroups.Clear();

            for (int index = 0; index < currentlySelected.Count; index++)
            {
                CompGroup group = currentlySelected[index];

                // A selected custom group is matched by title against the rebuilt custom nodes,
                // and the new group object from that node's Tag takes its place in the list. A
                // custom group deleted in the editor is found nowhere, so it is dropped and
                // logged.
                if (group.WhichDB.Equals("Custom Comparison Groups"))
                {
                    TreeNode[] node = CustomGroups.Nodes.Find(group.Title, true);
                    if (node.Length >= 1)
                    {
                        this.SetNodeSelected((CompGroup)node[0].Tag);
                        CurrentlySelectedGroups.Add((CompGroup)node[0].Tag);
                    }
                    else
                    {
                        log.Error("Error setting a custom group node as selected. The node could not be found within the custom group nodes. Custom group Name: " + group.Title);

                    }
                }
                else
                {
                    // Any other group is marked again in place, and the same group object is kept.
                    SetNodeSelected(group);
                    CurrentlySelectedGroups.Add(group);
                }

                
            }



            treeSelectedGroups.EndUpdate();


            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");

        }

        private void treeGroups_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        private bool CheckIfPublishedArticleNode(TreeNode theNode)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + theNode.Text);

            // A null node, such as a click on empty space, counts as no article.
            if(theNode == null)
            {
                log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - false");
                return false;
            }

            // An article node itself carries an Article in Tag.
            if (theNode.Tag is Article)
            {
                log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - true");
                return true;
            }

            TreeNode parentNode = theNode.Parent;

            // A group directly under an article counts, because its parent's Tag is the Article. A
            // custom group's parent is the custom header, whose Tag is null, so it gives false.
            if (theNode != null && parentNode != null)
            {
                if (parentNode.Tag != null)
                {
                    if (parentNode.Tag is Article)
                    {
                        log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - true");
                        return true;
                    }
                    else
                    {
                        log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - false");
                        return false;
                    }
                }
                else
                {
                    log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - false");
                    return false;
                }
            }

            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - false");

            return false;
        }

        private void SetPublishedArticleToolTip(TreeNode parentNode)
        {
        }

        private void btnArticleInfo_Click(object sender, EventArgs e)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            // The action uses the tree's SelectedNode, which the click handler sets for child
            // nodes only.
            if (this.treeGroups.SelectedNode == null)
            {
                return;
            }

            Article article = null;
            TreeNode node = this.treeGroups.SelectedNode;
            // An Article in the node's own Tag is used first. If the parent's Tag is also an
            // Article, that one replaces it.
            if (node.Tag != null && node.Tag is Article)
            {
                article = (Article)node.Tag;
            }

            // A root node has no parent, and the method returns without showing anything.
            if (node.Parent != null)
            {
                if (node.Parent.Tag != null && node.Parent.Tag is Article)
                {
                    article = (Article)node.Parent.Tag;
                }
            }
            else
            {
                return;
            }


            // Nothing is shown unless the node or its parent carries an Article.
            if (article != null)
            {
                ArticleInfo info = new ArticleInfo(article);
                info.ShowDialog();
            }

            log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");

        }
    }
}
