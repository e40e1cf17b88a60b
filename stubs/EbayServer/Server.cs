// Stand-in for every server the programs talk to (see ../../README.md): eBay's APIs and web pages,
// the maker's update, help and licence servers, Amazon, RSS feeds. An HttpListener on 127.0.0.1;
// the programs reach it through http_proxy (plain http URLs, answered by the Host header) or through
// the URL setting that their code already has. Every answer is computed from data.xml and from what
// was posted before (Store keeps the data in memory and adds to it).
//   mono EbayServer.exe PORT [data.xml|"" [MAILPORT [MAILFOLDER]]]   (MAILPORT: the SMTP stand-in, SmtpServer.cs)
// Tests start it in-process: var server = Server.Start(0); ... server.Stop();
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace EbayServer
{
	/// <summary>One part of the stand-in: answers the requests it knows and returns true, else false.</summary>
	public interface IHandler
	{
		bool Handle(Request request, Store store);
	}

	/// <summary>A request as the handlers see it: host (from the Host header), path, query, body.</summary>
	public class Request
	{
		public HttpListenerContext Context;
		public string Host, Path, Method, Body;
		public byte[] Data;
		public System.Collections.Specialized.NameValueCollection Query;

		public string Header(string name) { return Context.Request.Headers[name]; }

		public void Reply(string text, string contentType = "text/html; charset=utf-8", int status = 200)
		{
			Reply(Encoding.UTF8.GetBytes(text), contentType, status);
		}

		public void Reply(byte[] data, string contentType, int status = 200)
		{
			var response = Context.Response;
			response.StatusCode = status;
			response.ContentType = contentType;
			response.ContentLength64 = data.Length;
			response.OutputStream.Write(data, 0, data.Length);
			response.Close();
		}
	}

	public class Server
	{
		// Each part of the stand-in, asked in turn.
		static readonly IHandler[] Handlers =
		{
			new UpdatePages(),
			new MakerSite(),
			new WebPages(),
			new XmlApi(),
			new TradingApi(),
		};

		readonly HttpListener listener = new HttpListener();
		public readonly Store Store;
		public readonly int Port;

		Server(int port, Store store)
		{
			Port = port;
			Store = store;
			// Mono's listener takes a proxied request (Host: www.ebay.com) only on a wildcard prefix;
			// Answer drops every caller that is not on this machine.
			listener.Prefixes.Add("http://*:" + port + "/");
		}

		/// <summary>Starts the stand-in on the port (0: a free one) with the data file (default: data.xml beside the program).</summary>
		public static Server Start(int port, string dataFile = null)
		{
			if (port == 0)
			{
				var probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
			}
			var server = new Server(port, new Store(dataFile ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml")));
			server.listener.Start();
			new Thread(server.Serve) { IsBackground = true, Name = "EbayServer" }.Start();
			return server;
		}

		/// <summary>The proxy setting that sends a program's plain http requests here.</summary>
		public string ProxyUrl { get { return "http://127.0.0.1:" + Port; } }

		public void Stop()
		{
			listener.Close();
		}

		void Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try { context = listener.GetContext(); }
				catch (Exception) { return; }
				ThreadPool.QueueUserWorkItem(_ => Answer(context));
			}
		}

		void Answer(HttpListenerContext context)
		{
			var http = context.Request;
			var data = new MemoryStream();
			http.InputStream.CopyTo(data);
			if (!IPAddress.IsLoopback(http.RemoteEndPoint.Address))
			{
				context.Response.Abort();
				return;
			}
			var request = new Request
			{
				Context = context,
				Host = (http.Headers["Host"] ?? "").Split(':')[0].ToLowerInvariant(),
				Path = http.Url.AbsolutePath,
				Method = http.HttpMethod,
				Query = http.QueryString,
				Data = data.ToArray(),
				Body = (http.ContentEncoding ?? Encoding.UTF8).GetString(data.ToArray())
			};
			try
			{
				foreach (IHandler handler in Handlers)
					if (handler.Handle(request, Store))
						return;
				request.Reply("<html><head><title>Not found</title></head><body>No page " + WebUtility.HtmlEncode(request.Host + request.Path) + "</body></html>", status: 404);
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				try { request.Reply(e.Message, "text/plain", 500); } catch (Exception) { }
			}
		}

		static void Main(string[] args)
		{
			var server = Start(args.Length > 0 ? int.Parse(args[0]) : 8085, args.Length > 1 && args[1].Length > 0 ? args[1] : null);
			Console.WriteLine("EbayServer listening on " + server.ProxyUrl);
			if (args.Length > 2)	// the mail stand-in: mono EbayServer.exe PORT DATA|"" MAILPORT [MAILFOLDER]
				Console.WriteLine("SMTP stand-in on port " + SmtpServer.Start(int.Parse(args[2]), args.Length > 3 ? args[3] : "mail").Port);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
