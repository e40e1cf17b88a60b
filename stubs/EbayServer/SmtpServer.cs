// Stand-in for the mail servers the programs send to (the SMTP server of the new-listing alert settings and the
// maker's mail server): a TcpListener on 127.0.0.1 speaking the SMTP that System.Net.Mail uses (EHLO/HELO,
// MAIL FROM, RCPT TO, DATA, RSET, NOOP, QUIT). Each message received is stored as a file (NNNN.eml: the
// envelope as X-Mail-From/X-Rcpt-To lines, then the message as sent) in the folder it is given.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace EbayServer
{
	public class SmtpServer
	{
		readonly TcpListener listener;
		public readonly string Folder;
		public readonly int Port;
		int count;

		SmtpServer(int port, string folder)
		{
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			Folder = folder;
			Directory.CreateDirectory(folder);
		}

		/// <summary>Starts the mail stand-in on the port (0: a free one), storing messages in the folder.</summary>
		public static SmtpServer Start(int port, string folder)
		{
			var server = new SmtpServer(port, folder);
			new Thread(server.Serve) { IsBackground = true, Name = "SmtpServer" }.Start();
			return server;
		}

		public void Stop()
		{
			listener.Stop();
		}

		void Serve()
		{
			while (true)
			{
				TcpClient client;
				try { client = listener.AcceptTcpClient(); }
				catch (Exception) { return; }
				ThreadPool.QueueUserWorkItem(_ => Talk(client));
			}
		}

		void Talk(TcpClient client)
		{
			using (client)
			using (var stream = client.GetStream())
			using (var reader = new StreamReader(stream, Encoding.ASCII))
			using (var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
			{
				string from = null;
				var to = new List<string>();
				writer.WriteLine("220 localhost SMTP stand-in ready");
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					string verb = line.Split(' ')[0].ToUpperInvariant();
					if (verb == "EHLO")
					{
						writer.WriteLine("250-localhost");
						writer.WriteLine("250 8BITMIME");
					}
					else if (verb == "HELO" || verb == "NOOP")
						writer.WriteLine("250 OK");
					else if (verb == "RSET")
					{
						from = null;
						to.Clear();
						writer.WriteLine("250 OK");
					}
					else if (verb == "MAIL")
					{
						from = Address(line);
						writer.WriteLine("250 OK");
					}
					else if (verb == "RCPT")
					{
						if (from == null) { writer.WriteLine("503 MAIL first"); continue; }
						to.Add(Address(line));
						writer.WriteLine("250 OK");
					}
					else if (verb == "DATA")
					{
						if (to.Count == 0) { writer.WriteLine("503 RCPT first"); continue; }
						writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
						var message = new StringBuilder();
						message.Append("X-Mail-From: " + from + "\r\nX-Rcpt-To: " + string.Join(", ", to) + "\r\n");
						while ((line = reader.ReadLine()) != null && line != ".")
							message.Append((line.StartsWith("..") ? line.Substring(1) : line) + "\r\n");
						int n = Interlocked.Increment(ref count);
						File.WriteAllText(Path.Combine(Folder, n.ToString("D4") + ".eml"), message.ToString());
						writer.WriteLine("250 OK queued as " + n);
						from = null;
						to.Clear();
					}
					else if (verb == "QUIT")
					{
						writer.WriteLine("221 Bye");
						return;
					}
					else
						writer.WriteLine("502 Command not implemented");
				}
			}
		}

		static string Address(string line)
		{
			int start = line.IndexOf('<'), end = line.IndexOf('>');
			return start >= 0 && end > start ? line.Substring(start + 1, end - start - 1) : line.Substring(line.IndexOf(':') + 1).Trim();
		}
	}
}
