// Stand-in for eBay's Trading API SDK core (eBay.Service.Core.Sdk, eBay.Service.Util): the context (server URL
// and token), the base of the calls, which posts the request XML to the server and reads the answer back, and
// the exception an error answer is thrown as.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;
using eBay.Service.Core.Soap;

namespace eBay.Service.Core.Sdk
{
	public class ApiCredential
	{
		public string eBayToken { get; set; }
	}

	/// <summary>Where the calls go (the Trading API server URL) and the token they send.</summary>
	public class ApiContext
	{
		public string SoapApiServerUrl { get; set; }
		public ApiCredential ApiCredential { get; set; } = new ApiCredential();
		public int Timeout { get; set; } = 100000;
	}

	/// <summary>An error answer (Errors) or a failed request (InnerException).</summary>
	public class ApiException : Exception
	{
		public ErrorTypeCollection Errors { get; private set; }

		public ApiException(ErrorTypeCollection errors)
			: base(errors.Count > 0 ? errors[0].LongMessage ?? errors[0].ShortMessage : "API call failed")
		{
			Errors = errors;
		}

		public ApiException(string message, Exception inner) : base(message, inner)
		{
			Errors = new ErrorTypeCollection();
		}
	}

	public abstract class ApiCall
	{
		public const string Ns = "urn:ebay:apis:eBLBaseComponents";
		static readonly XNamespace ns = Ns;
		static readonly Dictionary<Type, XmlSerializer> serializers = new Dictionary<Type, XmlSerializer>();

		static XmlSerializer Serializer(Type type)
		{
			lock (serializers)
			{
				XmlSerializer serializer;
				if (!serializers.TryGetValue(type, out serializer))
					serializers[type] = serializer = new XmlSerializer(type, Ns);
				return serializer;
			}
		}

		protected ApiCall() { }
		protected ApiCall(ApiContext context) { ApiContext = context; }

		public ApiContext ApiContext { get; set; }
		public SiteCodeType Site { get; set; }
		public DetailLevelCodeTypeCollection DetailLevelList { get; set; } = new DetailLevelCodeTypeCollection();
		public AbstractResponseType ApiResponse { get; protected set; }

		/// <summary>Posts VerbRequest (token, detail levels, the content) and returns the VerbResponse element.</summary>
		protected XElement Execute(string verb, params object[] content)
		{
			var request = new XElement(ns + (verb + "Request"),
				new XElement(ns + "RequesterCredentials", El("eBayAuthToken", ApiContext.ApiCredential.eBayToken)));
			foreach (DetailLevelCodeType level in DetailLevelList)
				request.Add(El("DetailLevel", level));
			request.Add(content);
			XElement answer;
			try
			{
				var http = (HttpWebRequest)WebRequest.Create(ApiContext.SoapApiServerUrl);
				http.Method = "POST";
				http.ContentType = "text/xml; charset=utf-8";
				http.Timeout = ApiContext.Timeout;
				http.KeepAlive = false;	// a connection per call: a kept-alive one may have been closed by the server while idle
				http.Headers["X-EBAY-API-CALL-NAME"] = verb;
				http.Headers["X-EBAY-API-SITEID"] = Site.ToString();
				byte[] body = Encoding.UTF8.GetBytes(request.ToString());
				using (Stream stream = http.GetRequestStream())
					stream.Write(body, 0, body.Length);
				using (var response = http.GetResponse())
				using (Stream stream = response.GetResponseStream())
					answer = XDocument.Load(stream).Root;
			}
			catch (WebException e)
			{
				throw new ApiException(verb + ": " + e.Message, e);
			}
			ApiResponse = Read<AbstractResponseType>(answer);
			if (ApiResponse.Ack == AckCodeType.Failure)
				throw new ApiException(ApiResponse.Errors ?? new ErrorTypeCollection());
			return answer;
		}

		/// <summary>A request element with a plain value; none when the value is null.</summary>
		protected static XElement El(string name, object value)
		{
			return value == null ? null : new XElement(ns + name, value);
		}

		/// <summary>A request element holding an SDK object in its XML form; none when it is null.</summary>
		protected static XElement Write(string name, object value)
		{
			if (value == null)
				return null;
			var doc = new XDocument();
			using (var writer = doc.CreateWriter())
				Serializer(value.GetType()).Serialize(writer, value);
			return new XElement(ns + name, doc.Root.Attributes().Where(a => !a.IsNamespaceDeclaration), doc.Root.Nodes());
		}

		/// <summary>An SDK object read from an answer element (null when there is none).</summary>
		protected static T Read<T>(XElement element)
		{
			if (element == null)
				return default(T);
			var copy = new XElement(ns + typeof(T).Name, element.Attributes(), element.Nodes());
			using (var reader = copy.CreateReader())
				return (T)Serializer(typeof(T)).Deserialize(reader);
		}

		/// <summary>The answer's list: each child named item of the element named list, e.g. ItemArray/Item.</summary>
		protected static C ReadList<C, T>(XElement answer, string list, string item) where C : CollectionBase<T>, new()
		{
			var result = new C();
			XElement parent = list == null ? answer : answer.Element(ns + list);
			if (parent != null)
				foreach (XElement child in parent.Elements(ns + item))
					result.Add(Read<T>(child));
			return result;
		}

		protected static XElement Child(XElement answer, string name)
		{
			return answer.Element(ns + name);
		}
	}
}

namespace eBay.Service.Util
{
	public class TimeFilter
	{
		public TimeFilter() { }
		public TimeFilter(DateTime timeFrom, DateTime timeTo) { TimeFrom = timeFrom; TimeTo = timeTo; }

		public DateTime TimeFrom { get; set; }
		public DateTime TimeTo { get; set; }
	}
}
