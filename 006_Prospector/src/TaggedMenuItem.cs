using System.Windows.Forms;

internal class TaggedMenuItem : System.Windows.Forms.MenuItem
{
    private object tag;

    public TaggedMenuItem(string sName) : base(sName)
    {
    }

    [System.Runtime.CompilerServices.SpecialName]
    public object GetTag()
    {
        return tag;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SetTag(object a)
    {
        tag = a;
    }
}
