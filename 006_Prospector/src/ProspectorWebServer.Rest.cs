using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using ZalvoTra;

// The rest of ProspectorWebServer: serving one connection, and the page action links.
internal partial class ProspectorWebServer
{
	private enum ResponseStatus { Ok = 200, NoContent = 204, TemporaryRedirect = 307, BadRequest = 400 }

	// "Hide all on Page": hides the listings of the page at that address
	internal void SetQuery(string url) { ProcessRequest(url); }

	// one request: an item action link of a page (?fn=w&id=.. watch, h hide, n notes, b bid, others show the item)
	// is done and answered with 204; any other address is a page, a function or a file
	private void HandleConnection(object o)
	{
		Socket socket = (Socket)o;
		try
		{
			string request = ReceiveData(socket);
			if (request.Length == 0)
				return;
			string[] line = request.Substring(0, Math.Max(0, request.IndexOf('\r'))).Split(' ');
			string path = line.Length > 1 ? line[1] : "/";
			StringBuilder status = new StringBuilder();
			StringBuilder header = new StringBuilder();
			byte[] data = new byte[0];
			string action, ids;
			int cx, cy;
			if (path.Contains("fn=") && ParseRequest(path, out action, out ids, out cx, out cy))
			{
				foreach (string id in ids.Split(','))
					DoItemAction(action, id, cx, cy);
				status.Append("204 No Content");
			}
			else
			{
				ProcessReceivedData(path, ref status, ref header, ref data);
			}
			string head = "HTTP/1.0 " + status + header + "\r\nContent-Length: " + data.Length + "\r\nConnection: close\r\n\r\n";
			socket.Send(Encoding.ASCII.GetBytes(head));
			socket.Send(data);
		}
		catch (Exception e)
		{
			Logger.LogError("WS.HandleConnection: " + e.Message);
		}
		finally
		{
			socket.Close();
		}
	}

	private void DoItemAction(string action, string id, int cx, int cy)
	{
		eBayItem item = ItemCache.GetItem(id, 1);
		if (item == null)
			return;
		switch (action)
		{
			case "w":
			case "wm":
				if (watchList.ContainsItem(id)) watchList.RemoveItem(id); else watchList.UpdateItem(item);
				break;
			case "h":
			case "hm":
				if (hideList.IsHidden(id)) hideList.Unhide(id); else hideList.Hide(id, item.GetEndTime());
				break;
			case "n":
				prospector.Invoke(new Func<string, bool>(prospector.EditItemNote), id);
				break;
			case "b":
				prospector.Invoke(new Func<string, bool>(prospector.BidItem), id);
				break;
		}
		RefreshBrowser(item, cx, cy);
	}
}

// The content types of the files the local web server hands out.
internal static class MimeTypes
{
	static readonly Dictionary<string, string> types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
	{
		{ ".htm", "text/html" }, { ".html", "text/html" }, { ".css", "text/css" }, { ".js", "application/javascript" },
		{ ".gif", "image/gif" }, { ".png", "image/png" }, { ".jpg", "image/jpeg" }, { ".jpeg", "image/jpeg" },
		{ ".ico", "image/x-icon" }, { ".xml", "text/xml" }, { ".txt", "text/plain" }, { ".mht", "message/rfc822" }
	};

	internal static bool TryGetMimeType(string extension, out string mimeType) { return types.TryGetValue(extension, out mimeType); }
}

// The head of the local server's own pages.
internal static class PageRenderer
{
	internal static void AppendPageHeader(StringBuilder html, string title, int refreshSeconds)
	{
		html.Append("<head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">");
		if (refreshSeconds > 0)
			html.AppendFormat("<meta http-equiv=\"refresh\" content=\"{0}\">", refreshSeconds);
		html.AppendFormat("<title>{0}</title></head>", HtmlMinifier.EncodeText(title));
	}
}

// A page's "cg" parameter (seconds) as the day/hour/minute parameters of its ending filter.
internal static class DurationFormatter
{
	static readonly Dictionary<long, string> formatted = new Dictionary<long, string>();

	internal static string Format(long seconds)
	{
		lock (formatted)
		{
			string s;
			if (!formatted.TryGetValue(seconds, out s))
			{
				TimeSpan t = TimeSpan.FromSeconds(seconds);
				formatted[seconds] = s = string.Format("d={0}&h={1}&m={2}", t.Days, t.Hours, t.Minutes);
			}
			return s;
		}
	}

	internal static void Flush() { lock (formatted) formatted.Clear(); }
}
