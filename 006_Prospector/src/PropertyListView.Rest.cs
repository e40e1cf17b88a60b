using ZalvoTra;

// The Search Details panel shows the selected search's properties (again after it was enabled or disabled).
internal partial class PropertyListView
{
  public void ShowSearch(SearchFilter search) { LoadProperties(search); }
  public void SetSearchEnabled(SearchFilter search) { LoadProperties(search); }
}
