using System;
using System.Collections;
using System.Runtime.InteropServices;

internal class NativeMethods
{
    /// <summary>
    /// This external method will return a Combobox Structure based on
    /// the windows instance handle passed
    /// </summary>
    [DllImport("User32.dll")]
    internal static extern bool GetComboBoxInfo(IntPtr hwndCombo, ref LayoutData pcbi);

    /// <summary>
    /// This external method allows the auto completion feature to be inserted into 
    /// a textbox
    /// </summary>
    [DllImport("Shlwapi.dll")]
    internal static extern void SHAutoComplete(IntPtr hShell, IntPtr pwzName);
}    

public class MessageEventArgs : System.EventArgs
{
    private string m_strMessage;

    public string Message
    {
        get { return m_strMessage; }
        set { m_strMessage = value; }
    }
}


internal class ListingCollection : System.Collections.CollectionBase
{        
    /// <summary>
    /// indexer: allows the elements of the class to be accessed as if the 
    /// class was an Array
    /// </summary>
    public ItemListing this[int index]
    {
        get { return this.GetListing(index); }
    }

    /// <summary>
    /// Adds an ItemListing to the collection
    /// </summary>
    public void Add(ItemListing obNewListe)
    {
        List.Add(obNewListe);
    }

    public bool TryRemoveAt(int i)
    {
        // Returns false and leaves the list unchanged when i is negative or past the last element.
        // Otherwise the element is removed and later elements shift down by one. For example, with
        // Count 3, i = 3 returns false and i = 2 removes the last element.
        if (i > Count - 1 || i < 0)
            return false;
        else
            List.RemoveAt(i);

        return true;
    }

    /// <summary>
    /// This getter method will allow us to get the element at index i
    /// of our list
    /// </summary>
    private ItemListing GetListing(int index)
    {
        // Add accepts only ItemListing, so this cast holds for every entry that went in through
        // Add.
        return ((ItemListing)this.List[index]);
    }
}

/// <summary>
/// Used to manage an ID counter. Used mostly for identifying objects.
/// </summary>
internal class IdGenerator2
{
    static long counter;

    /// <summary>
    /// The private constructor means the class is used only through the static Next.
    /// </summary>
    private IdGenerator2()
    {
    }

    public static long Next()
    {
        // Interlocked.Increment gives each concurrent caller a distinct value. The counter starts
        // at 0, so the first call returns 1. Past long.MaxValue it wraps to long.MinValue without
        // throwing.
        return System.Threading.Interlocked.Increment(ref IdGenerator2.counter);
    }
}
