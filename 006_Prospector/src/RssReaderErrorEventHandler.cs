/*
 * Delegate for RSS reader errors, carrying a globally scoped MessageEventArgs.
 */
namespace ZalvoTra
{
  public delegate void RssReaderErrorEventHandler (object sender, global::MessageEventArgs e);
}
