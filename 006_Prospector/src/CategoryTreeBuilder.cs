/*
 * Fills a tree control with the catalog's categories depth first, so each child row is added right
 * after its parent and its subtree.
 */
using System.ComponentModel;
using System.Windows.Forms;
using AxCytaRia;
using ZalvoTra;

class CategoryTreeBuilder
{

    internal static void PopulateTree(AxSyrevanBox tree, CategoryCatalog catalog)
    {
        foreach (Category item in catalog.Categories)
        {
            AddCategory(tree, item, 0);
        }
    }

    private static void AddCategory(AxSyrevanBox tree, Category category, int level)
    {
        int index = tree.Items.Add(category.Name);
        // Indent is twice the depth: top level 0, child 2, grandchild 4.
        tree[index].Level = (short)(level * 2);
        tree[index].Tag = category;
        if (category.GetTag())
        {
            foreach (Category item in category.SubCategories)
            {
                AddCategory(tree, item, level + 1);
            }
        }
    }
}
