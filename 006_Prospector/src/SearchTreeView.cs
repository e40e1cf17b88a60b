/*
 * A WinForms TreeView that mirrors a three-level search model. Root nodes carry SearchPage objects
 * in their Tag. Second-level nodes carry a ResultPage, which is either a SearchGroup or a Search.
 * Third-level nodes carry the Search objects inside a group. LoadTree builds the nodes from a
 * SearchTree and subscribes to search state changes. The Add, Delete and Rename methods edit node
 * and model together and set dirty. BuildSearchTree rebuilds a SearchTree from the root tags.
 * Image indexes are derived from each object's type and state, and page renames are recorded in
 * pageAliases for lookups by an earlier name.
 */
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.DotNetBar;

// ReSharper disable once CheckNamespace
internal partial class SearchTreeView : TreeView {
    /// <summary>
    /// A single tooltip serves the whole control. OnMouseMove replaces its text for whichever node
    /// is under the cursor.
    /// </summary>
    private readonly ToolTip nodeToolTip = new ToolTip();
    /// <summary>
    /// RenameNode gives it the old and new page name. AddPageNode and DeleteNode remove entries,
    /// and FindRootNodeByKey resolves names through it.
    /// </summary>
    private readonly AliasMap pageAliases = new AliasMap();
    private Bar bar;
    /// <summary>
    /// While true, CanDeleteNode and IsNodeActionable both return false.
    /// </summary>
    private bool busy;
    private bool dirty;
    /// <summary>
    /// RememberRemovedNode sets these fields. removalPending is true after RemoveNodeWithUndo and
    /// false after ClearRemovalMark.
    /// </summary>
    private TreeNode removedNode;
    private TreeNode removedRootNode;
    private bool removalPending;

    public SearchTreeView() {
    }

    /// <summary>
    /// The state listener is registered before the null check, so it is in place even when there is
    /// no tree to load.
    /// </summary>
    public void LoadTree(Bar a, ZalvoTra.SearchTree b) {
        ZalvoTra.Search.AddStateListener(OnSearchStateChanged);
        bar = a;
        if (b == null) {
            return;
        }
        var pageEnumerator = b.GetEnumerator();
        // Nodes[num] is the page node just added only when the tree was empty on entry, because
        // num counts from zero.
        var num = 0;
        while (pageEnumerator.MoveNext()) {
            var searchPage = (ZalvoTra.SearchPage)pageEnumerator.Current;
            var pageTreeNode = Nodes.Add(searchPage.Name);
            pageTreeNode.ImageIndex = pageTreeNode.SelectedImageIndex = GetPageImageIndex(searchPage);
            pageTreeNode.Tag = searchPage;
            try {
                // The page lock is held for the whole child walk and released in finally even if a
                // cast throws. A group's lock is taken while its page's lock is still held, so the
                // order is always page, then group.
                searchPage.AcquireLock();
                var resultPageEnum = searchPage.GetChildEnumerator();
                while (resultPageEnum.MoveNext()) {
                    var rp = (ZalvoTra.ResultPage)resultPageEnum.Current;
                    var rpTreeNode = Nodes[num].Nodes.Add(rp.Name);
                    // Any child that is not a SearchGroup is cast to Search, and only groups get
                    // third-level nodes.
                    if (rp is ZalvoTra.SearchGroup) {
                        var searchGroup = (ZalvoTra.SearchGroup)rp;
                        rpTreeNode.ImageIndex = rpTreeNode.SelectedImageIndex = GetGroupImageIndex(searchGroup);
                        try {
                            searchGroup.AcquireLock();
                            var searchEnum = searchGroup.GetSearchEnumerator();
                            while (searchEnum.MoveNext()) {
                                var search = (ZalvoTra.Search)searchEnum.Current;
                                var searchTreeNode = rpTreeNode.Nodes.Add(search.Name);
                                var subInd = GetSearchImageOffset(search);
                                // The base index is 8 for a plain search, 16 for captured, 26 for
                                // Amazon, 29 for Half and 32 for RSS. The state offset is added to
                                // it. For example, an enabled, updated, non-subtractive plain
                                // search gets 8 + 2 = 10.
                                var imageIndex = 8;
                                if (search is ZalvoTra.AmazonSearch) {
                                    imageIndex = 26;
                                }
                                else if (search is ZalvoTra.HalfSearch) {
                                    imageIndex = 29;
                                }
                                else if (search is ZalvoTra.RssSearch) {
                                    imageIndex = 32;
                                }
                                else if (search is ZalvoTra.CapturedSearch) {
                                    imageIndex = 16;
                                }
                                searchTreeNode.ImageIndex = searchTreeNode.SelectedImageIndex = imageIndex +
                                                                                                subInd;
                                searchTreeNode.Tag = search;
                            }
                        }
                        finally {
                            searchGroup.ReleaseLock();
                        }
                    }
                    else {
                        var search = (ZalvoTra.Search)rp;
                        var subInd = GetSearchImageOffset(search);
                        var imageIndex = 8;
                        if (rp is ZalvoTra.AmazonSearch) {
                            imageIndex = 26;
                        }
                        else if (rp is ZalvoTra.HalfSearch) {
                            imageIndex = 29;
                        }
                        else if (rp is ZalvoTra.RssSearch) {
                            imageIndex = 32;
                        }
                        else if (rp is ZalvoTra.CapturedSearch) {
                            imageIndex = 16;
                        }
                        rpTreeNode.ImageIndex = rpTreeNode.SelectedImageIndex = imageIndex + subInd;
                    }

                    rpTreeNode.Tag = rp;
                }
            }
            finally {
                searchPage.ReleaseLock();
            }

            num++;
        }

        // Selects the first page so the view starts with a selection whenever any pages were
        // loaded.
        if (Nodes.Count > 0) {
            SelectedNode = Nodes[0];
        }
    }

    /// <summary>
    /// Bookmark pages always use 24, whatever their state. Other pages use 0 to 3: disabled adds 1
    /// and subtractive adds 2, so a disabled subtractive page gets 3.
    /// </summary>
    private int GetPageImageIndex(ZalvoTra.SearchPage a) {
        if (a is ZalvoTra.BookmarkPage) {
            return 24;
        }

        var num = 0;
        if (!a.Enabled) {
            ++num;
        }

        if (a.Subtractive) {
            num += 2;
        }

        return num;
    }

    /// <summary>
    /// Uses the same scheme as pages, shifted to 4 to 7. An enabled subtractive group gets 6.
    /// </summary>
    private int GetGroupImageIndex(ZalvoTra.SearchGroup a) {
        var num = 4;
        if (!a.Enabled) {
            ++num;
        }

        if (a.Subtractive) {
            num += 2;
        }

        return num;
    }

    /// <summary>
    /// Gives an offset from 0 to 7. A disabled search gets 1, and its EnableState is ignored. An
    /// enabled search gets 2 for Updated, 3 for UpdatedWithOverflow and 0 for any other state.
    /// Subtractive adds 4, so an enabled search that is updated with overflow and subtractive gets
    /// 7.
    /// </summary>
    private int GetSearchImageOffset(ZalvoTra.Search a) {
        var num = 0;
        if (!a.Enabled) {
            ++num;
        }
        else {
            switch (a.EnableState) {
                case ZalvoTra.Search.eEnableState.Updated:
                    num += 2;
                    break;
                case ZalvoTra.Search.eEnableState.UpdatedWithOverflow:
                    num += 3;
                    break;
            }
        }

        if (a.Subtractive) {
            num += 4;
        }

        return num;
    }

    /// <summary>
    /// Callbacks from other threads are re-posted to the UI thread with BeginInvoke, which does not
    /// block the caller. The node is then found by walking names from page to group to search. If
    /// any name does not match, the method returns silently. An owner that is not a group is cast
    /// to SearchPage.
    /// </summary>
    private void OnSearchStateChanged(ZalvoTra.Search a) {
        if (InvokeRequired) {
            BeginInvoke(new SearchUpdateHandler(OnSearchStateChanged), a);
        }
        else {
            var sb = ((ZalvoTra.SearchFilter)a).Owner;
            if (sb == null) {
                return;
            }

            TreeNode treeNode1;
            if (sb is ZalvoTra.SearchGroup) {
                var searchGroup = (ZalvoTra.SearchGroup)sb;
                var owner = (ZalvoTra.SearchPage)((ZalvoTra.SearchFilter)searchGroup).Owner;
                if (owner == null) {
                    return;
                }

                var treeNodeByName = FindRootNode(owner.Name);
                treeNode1 = treeNodeByName == null ? null : FindChildNode(treeNodeByName, searchGroup.Name);
            }
            else {
                var searchPage = (ZalvoTra.SearchPage)sb;
                treeNode1 = FindRootNode(searchPage.Name);
            }

            if (treeNode1 == null) {
                return;
            }

            var treeNode2 = FindChildNode(treeNode1, a.Name);
            if (treeNode2 == null) {
                return;
            }

            // The control is repainted only when the changed node is visible.
            UpdateNodeImage(treeNode2);
            if (treeNode2.IsVisible) {
                Invalidate();
            }
        }
    }

    /// <summary>
    /// Recomputes the image using the same mapping as LoadTree. Amazon, Half and RSS are tested
    /// before falling back to plain or captured. It returns true only if the index changed.
    /// </summary>
    public bool UpdateNodeImage(TreeNode a) {
        var imageIndex = a.ImageIndex;
        var sb = (ZalvoTra.SearchFilter)a.Tag;
        int num;
        if (sb is ZalvoTra.SearchPage) {
            num = GetPageImageIndex(sb as ZalvoTra.SearchPage);
        }
        else if (sb is ZalvoTra.SearchGroup) {
            num = GetGroupImageIndex(sb as ZalvoTra.SearchGroup);
        }
        else if (sb is ZalvoTra.AmazonSearch) {
            var subInd = GetSearchImageOffset(sb as ZalvoTra.AmazonSearch);
            num = 26 + subInd;
        }
        else if (sb is ZalvoTra.HalfSearch) {
            var subInd = GetSearchImageOffset(sb as ZalvoTra.HalfSearch);
            num = 29 + subInd;
        }
        else if (sb is ZalvoTra.RssSearch) {
            var subInd = GetSearchImageOffset(sb as ZalvoTra.RssSearch);
            num = 32 + subInd;
        }
        else {
            var search = sb as ZalvoTra.Search;
            var subInd = GetSearchImageOffset(search);
            var num2 = search is ZalvoTra.CapturedSearch ? 16 : 8;
            num = num2 + subInd;
        }

        a.ImageIndex = a.SelectedImageIndex = num;
        return imageIndex != num;
    }

    /// <summary>
    /// On another thread, Invoke blocks until the UI thread has built the tree. Only page tags are
    /// collected. Groups and searches come along inside the pages, because the node-editing methods
    /// keep those models in step.
    /// </summary>
    public ZalvoTra.SearchTree BuildSearchTree() {
        if (!InvokeRequired) {
            var searchTree = new ZalvoTra.SearchTree();
            var treeNodeEnumerator = Nodes.GetEnumerator();
            while (treeNodeEnumerator.MoveNext()) {
                var current = (TreeNode)treeNodeEnumerator.Current;
                var tag = (ZalvoTra.SearchPage)current.Tag;
                searchTree.Pages.Add(tag);
            }

            return searchTree;
        }

        return (ZalvoTra.SearchTree)Invoke(new SearchTreeProvider(BuildSearchTree));
    }

    /// <summary>
    /// Adds no page to any model collection here, because the root nodes themselves are what
    /// BuildSearchTree reads back. The name's alias is removed first so a stale mapping no longer
    /// redirects to the new page.
    /// </summary>
    public TreeNode AddPageNode(ZalvoTra.SearchPage a) {
        pageAliases.Remove(a.Name);
        var node = Nodes.Add(a.Name);
        node.ImageIndex = node.SelectedImageIndex = GetPageImageIndex(a);
        node.Tag = a;
        dirty = true;
        SelectedNode = node;
        return node;
    }

    /// <summary>
    /// a must be a page node, because its Tag is cast to SearchPage before the group is attached.
    /// </summary>
    public TreeNode AddGroupNode(TreeNode a, ZalvoTra.SearchGroup b) {
        var node = a.Nodes.Add(b.Name);
        node.ImageIndex = node.SelectedImageIndex = GetGroupImageIndex(b);
        node.Tag = b;
        var tag = (ZalvoTra.SearchPage)a.Tag;
        tag.AddChild(b);
        dirty = true;
        SelectedNode = node;
        return node;
    }

    /// <summary>
    /// Attaches the search with AddSearch when the parent tag is a group. Otherwise the parent tag
    /// is treated as a page and the search is added as a direct child.
    /// </summary>
    public TreeNode AddSearchNode(TreeNode a, ZalvoTra.Search b) {
        var tag = a.Tag;
        var node = a.Nodes.Add(b.Name);
        var subInd = GetSearchImageOffset(b);
        var num = 8;
        if (b is ZalvoTra.AmazonSearch) {
            num = 26;
        }
        else if (b is ZalvoTra.HalfSearch) {
            num = 29;
        }
        else if (b is ZalvoTra.RssSearch) {
            num = 32;
        }
        else if (b is ZalvoTra.CapturedSearch) {
            num = 16;
        }

        node.ImageIndex = node.SelectedImageIndex = num + subInd;
        node.Tag = b;
        if (tag is ZalvoTra.SearchGroup) {
            var searchGroup = tag as ZalvoTra.SearchGroup;
            searchGroup.AddSearch(b);
        }
        else {
            var searchPage = tag as ZalvoTra.SearchPage;
            searchPage.AddChild(b);
        }

        dirty = true;
        SelectedNode = node;
        return node;
    }

    /// <summary>
    /// The path is split with a decoded regex into one to three segments: page, then child, then
    /// grandchild. Each level is matched by exact, case-sensitive text. Any other segment count, or
    /// any missing level, throws ArgumentException.
    /// </summary>
    public TreeNode FindNodeByPath(string a) {
        var strArray = Regex.Split(a, StringDecoder.Decode("ᒣᓤᓜᓎᓙᓦᒣ"));
        var length = strArray.Length;
        if (length < 1 || length > 3) {
            throw new System.ArgumentException(StringDecoder.Decode("ᒲᓗᓟᓊᓕᓒᓍᒉᓙᓊᓝᓑ"));
        }

        var nodeAt = FindRootNode(strArray[0]);
        if (nodeAt == null) {
            throw new System.ArgumentException(StringDecoder.Decode("ᒹᓊᓐᓎᒉᓗᓘᓝᒉᓏᓘᓞᓗᓍᒉᓏᓘᓛᒉ") + a);
        }

        if (length > 1) {
            nodeAt = FindChildNode(nodeAt, strArray[1]);
            if (nodeAt == null) {
                throw new System.ArgumentException(StringDecoder.Decode("ᒵᒛᒉᓌᓑᓒᓕᓍᒉᓗᓘᓝᒉᓏᓘᓞᓗᓍᒉᓏᓘᓛᒉ") + a);
            }

            if (length > 2) {
                nodeAt = FindChildNode(nodeAt, strArray[2]);
                if (nodeAt == null) {
                    throw new System.ArgumentException(StringDecoder.Decode("ᒵᒜᒉᓌᓑᓒᓕᓍᒉᓗᓘᓝᒉᓏᓘᓞᓗᓍᒉᓏᓘᓛᒉ") + a);
                }
            }
        }

        return nodeAt;
    }

    public TreeNode FindRootNode(string a) {
        return FindTopLevelNode(a);
    }

    /// <summary>
    /// Unlike FindRootNode, this resolves a page alias first and then ignores case.
    /// </summary>
    public TreeNode FindRootNodeByKey(string a) {
        a = pageAliases.Resolve(a);
        return FindTopLevelNode(a, System.StringComparison.OrdinalIgnoreCase);
    }

    private TreeNode FindTopLevelNode(string a, System.StringComparison c = System.StringComparison.Ordinal) {
        foreach (TreeNode node in Nodes) {
            if (string.Equals(node.Text, a, c)) {
                return node;
            }
        }

        return null;
    }

    /// <summary>
    /// The comparison is ordinal and case-sensitive, and the first match wins.
    /// </summary>
    public TreeNode FindChildNode(TreeNode a, string b) {
        foreach (TreeNode node in a.Nodes) {
            if (string.Equals(node.Text, b)) {
                return node;
            }
        }

        return null;
    }

    /// <summary>
    /// a is the parent collection's owner. For a page node, the names to check are the root nodes.
    /// A name held by b itself counts as available, so keeping the current name passes.
    /// </summary>
    public bool IsNameAvailable(TreeNode a, TreeNode b, string c) {
        var sb = (ZalvoTra.SearchFilter)b.Tag;
        var nodeAt = !(sb is ZalvoTra.SearchPage) ? FindNodeInCollection(a.Nodes, c) : FindNodeInCollection(Nodes, c);
        return nodeAt == null || nodeAt == b;
    }

    /// <summary>
    /// The alias is recorded before Name changes so that the old name is captured. The node's Text
    /// is not changed here.
    /// </summary>
    public void RenameNode(TreeNode a, string b) {
        var tag = (ZalvoTra.SearchFilter)a.Tag;
        if (tag is ZalvoTra.SearchPage) {
            pageAliases.SetAlias(tag.Name, b);
        }

        tag.Name = b;
        dirty = true;
    }

    private TreeNode FindNodeInCollection(TreeNodeCollection a, string b) {
        foreach (TreeNode node in a) {
            if (node.Text.Equals(b)) {
                return node;
            }
        }

        return null;
    }

    /// <summary>
    /// Removing a root node drops its alias by the node's text. For a child, the model is updated
    /// through its parent: a SearchPage parent loses it from Children, and any other parent is cast
    /// to SearchGroup.
    /// </summary>
    public void DeleteNode(TreeNode a) {
        var parent = a.Parent;
        if (parent == null) {
            pageAliases.RemoveByValue(a.Text);
            Nodes.Remove(a);
        }
        else {
            parent.Nodes.Remove(a);
            var tag1 = parent.Tag;
            var tag2 = a.Tag;
            if (tag1 is ZalvoTra.SearchPage) {
                var tag3 = (ZalvoTra.SearchPage)tag1;
                tag3.Children.Remove(tag2);
            }
            else {
                var tag3 = (ZalvoTra.SearchGroup)tag1;
                tag3.RemoveSearch((ZalvoTra.Search)tag2);
            }
        }

        dirty = true;
    }

    public bool HasNextNode(TreeNode a) {
        if (a == null) {
            return false;
        }

        return a.NextNode != null;
    }

    public bool HasPreviousNode(TreeNode a) {
        if (a == null) {
            return false;
        }

        return a.PrevNode != null;
    }

    /// <summary>
    /// The node and its root are recorded before removal, because GetRootNode walks Parent, which a
    /// removed node no longer has. Unlike DeleteNode, page aliases are left untouched.
    /// </summary>
    public void RemoveNodeWithUndo(TreeNode a) {
        if (a == null) {
            return;
        }

        RememberRemovedNode(a);
        removalPending = true;
        var parent = a.Parent;
        if (parent == null) {
            Nodes.Remove(a);
        }
        else {
            parent.Nodes.Remove(a);
            var tag1 = parent.Tag;
            var tag2 = a.Tag;
            if (tag1 is ZalvoTra.SearchPage) {
                var tag3 = (ZalvoTra.SearchPage)tag1;
                tag3.Children.Remove(tag2);
            }
            else {
                var tag3 = (ZalvoTra.SearchGroup)tag1;
                tag3.RemoveSearch((ZalvoTra.Search)tag2);
            }
        }

        dirty = true;
    }

    /// <summary>
    /// The last remaining page cannot be deleted. With one root node a page returns false, and with
    /// two it returns true.
    /// </summary>
    public bool CanDeleteNode(TreeNode a) {
        if (busy || a == null) {
            return false;
        }

        var flag = a.Tag is ZalvoTra.SearchPage &&
                   Nodes.Count == 1;
        return !flag;
    }

    public bool IsNodeActionable(TreeNode a) {
        if (busy) {
            return false;
        }

        return a != null;
    }

    public void ClearRemovalMark(TreeNode a) {
        if (a == null) {
            return;
        }

        RememberRemovedNode(a);
        removalPending = false;
    }

    private void RememberRemovedNode(TreeNode a) {
        removedNode = a;
        removedRootNode = GetRootNode(a);
    }

    /// <summary>
    /// Does the same walk as GetRootNode, but returns null for a null node and gives back the page
    /// tag instead of the node.
    /// </summary>
    public ZalvoTra.SearchPage GetPageOfNode(TreeNode a) {
        if (a == null) {
            return null;
        }

        var node = a;
        while (node.Parent != null) {
            node = node.Parent;
        }

        var tag = (ZalvoTra.SearchPage)node.Tag;
        return tag;
    }

    public bool IsBusy() {
        return busy;
    }

    /// <summary>
    /// This overload also switches the cursor, so the wait cursor shows for exactly as long as busy
    /// is true.
    /// </summary>
    public void IsBusy(bool a) {
        busy = a;
        Cursor = busy ? Cursors.WaitCursor : Cursors.Arrow;
    }

    public bool IsDirty() {
        return dirty;
    }

    public void IsDirty(bool a) {
        dirty = a;
    }

    /// <summary>
    /// A Tag that is not a SearchFilter makes the cast throw. A null Tag gives false.
    /// </summary>
    public bool IsPageNode(TreeNode a) {
        var tag = (ZalvoTra.SearchFilter)a.Tag;
        return tag != null && tag is ZalvoTra.SearchPage;
    }

    public TreeNode GetRootNode(TreeNode a) {
        while (a.Parent != null) {
            a = a.Parent;
        }

        return a;
    }

    /// <summary>
    /// Each level is cloned and then its children are cleared and re-cloned recursively. The model
    /// object is cloned and ReassignTags points the new nodes at the cloned model, so the copy
    /// shares no tags with the source.
    /// </summary>
    private TreeNode CloneNode(TreeNode a) {
        var node = (TreeNode)a.Clone();
        node.Nodes.Clear();
        foreach (TreeNode node1 in a.Nodes) {
            var node2 = CloneNode(node1);
            node.Nodes.Add(node2);
        }

        var sb1 = (ZalvoTra.SearchFilter)a.Tag;
        var sb2 = (ZalvoTra.SearchFilter)sb1.Clone();
        ReassignTags(node, sb2);
        return node;
    }

    /// <summary>
    /// Children are matched to model objects by name through FindChild or FindSearch, so sibling
    /// names must be unique. The recursion sets tags bottom-up, and a leaf only gets its own Tag.
    /// </summary>
    private void ReassignTags(TreeNode a, ZalvoTra.SearchFilter b) {
        if (a.Nodes.Count > 0) {
            if (b is ZalvoTra.SearchPage) {
                var searchPage = b as ZalvoTra.SearchPage;
                foreach (TreeNode node in a.Nodes) {
                    var tag = (ZalvoTra.SearchFilter)node.Tag;
                    var b1 = searchPage.FindChild(tag.Name);
                    ReassignTags(node, b1);
                }
            }
            else {
                var searchGroup = b as ZalvoTra.SearchGroup;
                foreach (TreeNode node in a.Nodes) {
                    var tag = (ZalvoTra.SearchFilter)node.Tag;
                    var b1 = searchGroup.FindSearch(tag.Name);
                    ReassignTags(node, b1);
                }
            }
        }

        a.Tag = b;
    }

    /// <summary>
    /// Appends the decoded suffix until IsNameAvailable accepts the name: X, then X plus one
    /// suffix, then X plus two. The model Name and the node Text end up the same.
    /// </summary>
    private void MakeNameUnique(TreeNode a, TreeNode b) {
        var stringBuilder = new StringBuilder(b.Text);
        while (!IsNameAvailable(a, b, stringBuilder.ToString())) {
            stringBuilder.Append(StringDecoder.Decode("ᒓ"));
        }

        var tag = (ZalvoTra.SearchFilter)b.Tag;
        tag.Name = b.Text = stringBuilder.ToString();
    }

    /// <summary>
    /// Walks two trees in lockstep by child index. At every level b needs at least as many children
    /// as a, or indexing throws.
    /// </summary>
    private void WalkNodePairs(TreeNode a, TreeNode b) {
        var tag1 = (ZalvoTra.SearchFilter)a.Tag;
        var tag2 = (ZalvoTra.SearchFilter)b.Tag;
        for (var index = 0; index < a.Nodes.Count; ++index) {
            var node1 = a.Nodes[index];
            var node2 = b.Nodes[index];
            WalkNodePairs(node1, node2);
        }
    }

    /// <summary>
    /// A page shows its own name and status. A result page that has not been updated shows its root
    /// page's name and status instead, and an updated one shows its own. The tooltip is reset only
    /// when its text changes.
    /// </summary>
    protected override void OnMouseMove(MouseEventArgs e) {
        var nodeAt = GetNodeAt(e.X, e.Y);
        if (nodeAt != null) {
            nodeToolTip.Active = true;
            var tag = (ZalvoTra.SearchFilter)nodeAt.Tag;
            var stringBuilder = new StringBuilder(32);
            if (tag is ZalvoTra.SearchPage) {
                stringBuilder.Append(tag.Name);
                AppendPageStatus(stringBuilder, (ZalvoTra.SearchPage)tag);
            }
            else {
                var rp = (ZalvoTra.ResultPage)tag;
                if (!rp.UpdatedFlag) {
                    var node = GetRootNode(nodeAt);
                    var tag1 = (ZalvoTra.SearchPage)node.Tag;
                    stringBuilder.Append(tag1.Name);
                    AppendPageStatus(stringBuilder, tag1);
                }
                else if (tag is ZalvoTra.SearchGroup) {
                    stringBuilder.Append(tag.Name);
                    AppendResultStatus(stringBuilder, (ZalvoTra.ResultPage)tag);
                }
                else {
                    stringBuilder.Append(tag.Name);
                    AppendResultStatus(stringBuilder, (ZalvoTra.ResultPage)tag);
                }
            }

            var toolTip = stringBuilder.ToString();
            if (!string.Equals(toolTip, nodeToolTip.GetToolTip(this))) {
                nodeToolTip.SetToolTip(this, stringBuilder.ToString());
            }
        }
        else {
            nodeToolTip.Active = false;
        }

        base.OnMouseMove(e);
    }

    private bool AnyChildUpdated(ZalvoTra.SearchPage a) {
        foreach (ZalvoTra.ResultPage rp in a.Children) {
            if (rp.UpdatedFlag) {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// A disabled page and a page with no updated child each get a fixed phrase. Otherwise item and
    /// new-listing counts are summed over all children, and the plural suffix is added unless the
    /// item total is exactly 1. For example, 0 and 2 get the suffix and 1 does not.
    /// </summary>
    private void AppendPageStatus(StringBuilder a, ZalvoTra.SearchPage b) {
        if (!b.Enabled) {
            a.Append(StringDecoder.Decode("ᒉᓒᓜᒉᓗᓘᓝᒉᓎᓗᓊᓋᓕᓎᓍ"));
        }
        else if (!AnyChildUpdated(b)) {
            a.Append(StringDecoder.Decode("ᒉᓑᓊᓜᒉᓗᓘᓝᒉᓋᓎᓎᓗᒉᓞᓙᓍᓊᓝᓎᓍ"));
        }
        else {
            var num1 = 0;
            var num2 = 0;
            foreach (ZalvoTra.ResultPage rp in b.Children) {
                num1 += rp.ItemList.Count;
                num2 += rp.NewListings.Count;
            }

            a.Append(StringDecoder.Decode("ᒣᒉ"));
            a.Append(num1);
            a.Append(StringDecoder.Decode("ᒉᓒᓝᓎᓖ"));
            if (num1 != 1) {
                a.Append(StringDecoder.Decode("ᓜ"));
            }

            a.Append(StringDecoder.Decode("ᒕᒉ"));
            a.Append(num2);
            a.Append(StringDecoder.Decode("ᒉᓗᓎᓠ"));
        }
    }

    /// <summary>
    /// Uses the same three cases as AppendPageStatus, but counts only this result page's own items
    /// and new listings.
    /// </summary>
    private void AppendResultStatus(StringBuilder a, ZalvoTra.ResultPage b) {
        if (!b.Enabled) {
            a.Append(StringDecoder.Decode("ᒉᓒᓜᒉᓗᓘᓝᒉᓎᓗᓊᓋᓕᓎᓍ"));
        }
        else if (!b.UpdatedFlag) {
            a.Append(StringDecoder.Decode("ᒉᓑᓊᓜᒉᓗᓘᓝᒉᓋᓎᓎᓗᒉᓞᓙᓍᓊᓝᓎᓍ"));
        }
        else {
            var count = b.ItemList.Count;
            a.Append(StringDecoder.Decode("ᒣᒉ"));
            a.Append(count);
            a.Append(StringDecoder.Decode("ᒉᓒᓝᓎᓖ"));
            if (count != 1) {
                a.Append(StringDecoder.Decode("ᓜ"));
            }

            a.Append(StringDecoder.Decode("ᒕᒉ"));
            a.Append(b.NewListings.Count);
            a.Append(StringDecoder.Decode("ᒉᓗᓎᓠ"));
        }
    }

    /// <summary>
    /// These delegates match OnSearchStateChanged and BuildSearchTree, for use with BeginInvoke and
    /// Invoke.
    /// </summary>
    private delegate void SearchUpdateHandler(ZalvoTra.Search s);

    private delegate ZalvoTra.SearchTree SearchTreeProvider();
}
