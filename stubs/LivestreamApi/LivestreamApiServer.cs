// Stand-in for Livestream's channel guide web API (programguide): getChannels and
// updateChannelInfo over the accounts in accounts.xml. It is reached through the http_proxy
// setting, so it answers requests for any host. It is not Livestream's code.
// Usage: LivestreamApi.exe PORT [accounts.xml]
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml;

namespace LivestreamApi
{
	public class LivestreamApiServer
	{
		private readonly HttpListener _listener = new HttpListener();

		/// <summary>
		/// The accounts, with the descriptions posted so far.
		/// </summary>
		public XmlDocument Accounts { get; private set; }

		/// <summary>
		/// The address of the last request served, query included.
		/// </summary>
		public string LastUrl { get; private set; }

		public LivestreamApiServer(string accountsFile, int port)
		{
			Accounts = new XmlDocument();
			Accounts.Load(accountsFile);
			_listener.Prefixes.Add("http://*:" + port + "/");
		}

		static void Main(string[] args)
		{
			string accountsFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.xml");
			new LivestreamApiServer(accountsFile, int.Parse(args[0])).Start();
			Console.WriteLine("Livestream API stand-in listening on port " + args[0]);
			Thread.Sleep(Timeout.Infinite);
		}

		public void Start()
		{
			_listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			_listener.Close();
		}

		private void Serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = _listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				LastUrl = context.Request.RawUrl;
				NameValueCollection parms = context.Request.QueryString;
				if (context.Request.HttpMethod == "POST")
				{
					using (var reader = new StreamReader(context.Request.InputStream))
					{
						parms = HttpUtility.ParseQueryString(reader.ReadToEnd());
					}
				}
				string answer;
				lock (Accounts)
				{
					answer = Answer(parms);
				}
				Console.WriteLine("{0} {1} user={2}: {3}", context.Request.HttpMethod, parms["method"], parms["user"], answer);
				byte[] body = Encoding.UTF8.GetBytes(answer);
				context.Response.ContentType = "text/xml";
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
		}

		private string Answer(NameValueCollection parms)
		{
			XmlElement account = null;
			foreach (XmlElement candidate in Accounts.DocumentElement.SelectNodes("account"))
			{
				if (candidate.GetAttribute("user") == parms["user"] && candidate.GetAttribute("password") == parms["password"])
				{
					account = candidate;
				}
			}
			switch (parms["method"])
			{
				case "getChannels":
					var channels = new StringBuilder();
					if (account != null)
					{
						foreach (XmlElement channel in account.SelectNodes("channel"))
						{
							channels.AppendFormat("<channel shortName=\"{0}\"/>", SecurityElement.Escape(channel.GetAttribute("shortName")));
						}
					}
					return "<response><channels>" + channels + "</channels></response>";
				case "updateChannelInfo":
					if (account == null)
					{
						return "<response status=\"401\">user not authorized</response>";
					}
					XmlElement target = null;
					foreach (XmlElement channel in account.SelectNodes("channel"))
					{
						if (channel.GetAttribute("shortName") == parms["channel"])
						{
							target = channel;
						}
					}
					if (target == null)
					{
						return "<response status=\"404\">channel not found</response>";
					}
					var config = new XmlDocument();
					try
					{
						config.LoadXml(parms["configXml"]);
					}
					catch (Exception)
					{
						return "<response status=\"400\">configXml not valid</response>";
					}
					XmlNode description = config.SelectSingleNode("channel/description");
					if (description == null)
					{
						return "<response status=\"400\">description not given</response>";
					}
					target.SetAttribute("description", description.InnerText);
					return "<response status=\"200\">channel updated</response>";
				default:
					return "<response status=\"400\">method not known</response>";
			}
		}
	}
}
