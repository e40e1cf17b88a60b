// Stand-in for the maker's update server, as 007's Update Assistant and 006's PromptForUpdate ask it: the description of the
// version on offer (the XML of its UpdateDesc) and the files the server holds (the installer, the
// release notes), all from the <update> section of data.xml. The description names the files on the
// host it was asked on. A file is its text in the data, or a file beside data.xml named by "source".
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace EbayServer
{
	public class UpdatePages : IHandler
	{
		public bool Handle(Request request, Store store)
		{
			XElement update = store.Section("update");
			// 007's description is the section's own; 006's (same shape) is a <description path=..> within it
			XElement offer = request.Path == (string)update.Attribute("description") ? update
				: update.Elements("description").FirstOrDefault(d => (string)d.Attribute("path") == request.Path);
			if (offer != null)
			{
				string site = "http://" + request.Header("Host");
				var description = new XElement("UpdateDesc",
					new XElement("Major", (int)offer.Attribute("major")),
					new XElement("Minor", (int)offer.Attribute("minor")),
					new XElement("Build", (int)offer.Attribute("build")),
					new XElement("Level", (string)offer.Attribute("level")),
					new XElement("Url", site + (string)offer.Attribute("installer")),
					new XElement("DocUrl", offer.Attribute("notes") == null ? "" : site + (string)offer.Attribute("notes")));
				request.Reply(description.ToString(), "text/xml; charset=utf-8");
				return true;
			}
			XElement file = update.Elements("file").FirstOrDefault(f => (string)f.Attribute("path") == request.Path);
			if (file == null)
				return false;
			string source = (string)file.Attribute("source");
			request.Reply(source == null ? Encoding.UTF8.GetBytes(file.Value)
				: File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, source)), "application/octet-stream");
			return true;
		}
	}
}
