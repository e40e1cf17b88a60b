using System.Collections.Generic;
using System.Windows.Forms;

// The rest of SearchTreeView: pasting the cut or copied node (into, before or after a node) and drops.
internal partial class SearchTreeView
{
    // where a pasted or dropped node goes, relative to the target node: Page = at the top level,
    // Group = into the target, Search = before it, Bookmark = after it
    internal enum SearchContext { Page, Group, Search, Bookmark }

    public bool IsUniqueName(TreeNode parent, TreeNode node, string name) { return IsNameAvailable(parent, node, name); }
    public ZalvoTra.SearchPage GetSearchPage(TreeNode node) { return GetPageOfNode(node); }

    static TreeNode ParentFor(SearchContext context, TreeNode target)
    {
        return context == SearchContext.Page ? null : context == SearchContext.Group ? target : target.Parent;
    }

    // a page goes to the top level, a group into a page, a search into a page or a group
    static bool Fits(TreeNode node, TreeNode parent)
    {
        object tag = node.Tag;
        if (tag is ZalvoTra.SearchPage) return parent == null;
        if (tag is ZalvoTra.SearchGroup) return parent != null && parent.Tag is ZalvoTra.SearchPage;
        return parent != null && (parent.Tag is ZalvoTra.SearchPage || parent.Tag is ZalvoTra.SearchGroup);
    }

    // can the cut or copied node be pasted there
    public bool PromotableNode(SearchContext context, TreeNode target)
    {
        if (busy || removedNode == null || (target == null && context != SearchContext.Page))
            return false;
        return Fits(removedNode, ParentFor(context, target));
    }

    // can the dragged node be dropped there (the rule of the paste)
    public bool DropFits(SearchContext context, TreeNode target, TreeNode node) { return Fits(node, ParentFor(context, target)); }

    // pastes the cut node (moved) or a copy of the copied one; node: the pasted node
    public void CreateSearchGroup(SearchContext context, TreeNode target, out TreeNode parent, out TreeNode after, out TreeNode node, out bool copy)
    {
        TreeNode root;
        ResolveDrop(context, target, out root, out parent, out after, out copy);
        node = InsertRemembered(parent, after, copy);
    }

    // where a drop on target goes (the dragged node was cut or copied just before)
    public void ResolveDrop(SearchContext context, TreeNode target, out TreeNode root, out TreeNode parent, out TreeNode after, out bool copy)
    {
        parent = ParentFor(context, target);
        root = parent == null ? null : GetRootNode(parent);
        after = context == SearchContext.Bookmark ? target : context == SearchContext.Search ? target.PrevNode : LastNode(parent);
        copy = !removalPending;
    }

    TreeNode LastNode(TreeNode parent)
    {
        TreeNodeCollection nodes = parent == null ? Nodes : parent.Nodes;
        return nodes.Count == 0 ? null : nodes[nodes.Count - 1];
    }

    // puts the remembered node (or its copy), renamed when its name is taken there, under parent after 'after' (first when null), in the tree and in the searches
    internal TreeNode InsertRemembered(TreeNode parent, TreeNode after, bool copy)
    {
        TreeNode node = copy ? CloneNode(removedNode) : removedNode;
        MakeNameUnique(parent, node); // before it joins the tree, where the check would find the node itself
        TreeNodeCollection nodes = parent == null ? Nodes : parent.Nodes;
        int index = after == null ? 0 : nodes.IndexOf(after) + 1;
        nodes.Insert(index, node);
        if (parent != null && parent.Tag is ZalvoTra.SearchPage)
            ((ZalvoTra.SearchPage)parent.Tag).InsertChild(index, (ZalvoTra.ResultPage)node.Tag);
        else if (parent != null)
            ((ZalvoTra.SearchGroup)parent.Tag).InsertSearch(index, (ZalvoTra.Search)node.Tag);
        removalPending = false;
        if (!copy)
            removedNode = null;
        dirty = true;
        SelectedNode = node;
        return node;
    }
}

// Former names of the tab pages (renamed pages keep answering to the name their pages' links carry).
internal class AliasMap
{
    readonly Dictionary<string, string> aliases = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);

    internal void SetAlias(string oldName, string newName)
    {
        foreach (string key in new List<string>(aliases.Keys))
            if (aliases[key] == oldName) aliases[key] = newName;
        aliases[oldName] = newName;
        aliases.Remove(newName);
    }
    internal string Resolve(string name) { string s; return aliases.TryGetValue(name, out s) ? s : name; }
    internal void Remove(string name) { aliases.Remove(name); }
    internal void RemoveByValue(string name)
    {
        foreach (string key in new List<string>(aliases.Keys))
            if (aliases[key] == name) aliases.Remove(key);
    }
}
