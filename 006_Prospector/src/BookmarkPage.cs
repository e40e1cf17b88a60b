/*
 * Search page variant holding a name and a start URL. Equality holds only against another
 * BookmarkPage with the same Name and StartPage, and ToString(bool) writes both fields on separate
 * lines regardless of bFull.
 */
using System;
using System.Text;
using System.Configuration.Internal;
using System.Windows.Forms;

namespace ZalvoTra
{
  public class BookmarkPage : SearchPage
  {
    public BookmarkPage()
      : base()
    {
    }

    internal BookmarkPage(string name, string url)
      : base(name, url, true)
    {
    }

    internal BookmarkPage(BookmarkPage other)
      : base(other)
    {
    }

    /// <summary>
    /// Returns false for null or for any filter that is not a BookmarkPage.
    /// </summary>
    protected internal override bool ValueEquals(SearchFilter other)
    {
      BookmarkPage value = other as BookmarkPage;

      if (value == null)
        return false;

      return 
        (   string.Equals(Name, value.Name)
        &&  string.Equals(StartPage, value.StartPage)
        );
    }

    protected internal override string ToString(bool bFull)
    {
      StringBuilder sb = new StringBuilder();

      sb.AppendFormat(StringDecoder.Decode("ᒫᓘᓘᓔᓖᓊᓛᓔᒉᓙᓊᓐᓎᒉᓤᒙᓦᑳ"), Name);
      sb.AppendFormat(StringDecoder.Decode("ᒾᒻᒵᒣᒉᓤᒙᓦᑳ"), StartPage);
      
      return sb.ToString();
    }
  }
}
