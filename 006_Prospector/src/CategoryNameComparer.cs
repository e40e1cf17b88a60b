/*
 * Compares two Category objects by Name, ignoring case, through the non-generic IComparer
 * interface.
 */
using System.Collections;
using ZalvoTra;

class CategoryNameComparer : IComparer
{
    public int Compare(object x, object y)
    {
        Category cX = x as Category;
        Category cY = y as Category;

        return string.Compare(cX.Name, cY.Name, true);
    }
}
