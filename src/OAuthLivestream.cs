/*
 * Adapts the add-in OAuth base to a live-streaming channel guide API. It lists the user's
 * channels, builds an RTMP publish URL that carries the account credentials and stream options,
 * and updates channel information. Username, password and StreamChannel come from the base class.
 * BufferTime, VideoWidth and VideoHeight must be set before GetRtmp runs to affect the URL. The
 * StartStreamArgs overload takes the URL the base produced, appends recording flags to it, and
 * stores a copy with the password masked.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;
using System.Web;
using System.Text;
using System.Globalization;

namespace BriviRa.Quamelix.AddIn
{
	public class OAuthLivestream : AddinFramework.OAuth
	{
		frmLivestreamProps Parent;
		const string apiUrl = "http://channelguide.api.livestream.com/programguide";

		public string BufferTime { get; set; }

		public int VideoWidth { get; set; }

		public int VideoHeight { get; set; }

		public OAuthLivestream(frmLivestreamProps parent)
		{
			Parent = parent;
		}

		/// <summary>
		/// Any exception while building the URL, such as a malformed host resolution, is reported
		/// as false instead of being thrown.
		/// </summary>
		public override bool CheckRtmp()
		{
			try
			{
				string rtmpUrl, streamName;
				return GetRtmp(out rtmpUrl, out streamName);
			}
			catch {
				return false;
			}
		}

		public override Dictionary<string, string> GetChannels()
		{
			// Without a username no query is made, so the result is null rather than an empty
			// dictionary.
			if (string.IsNullOrEmpty(username)) {
				return null;
			}
			XmlDocument doc = new XmlDocument();
			try {
				doc.LoadXml(WebRequest(AddinFramework.OAuthBase.Method.POST, apiUrl, string.Format(
					"method={0}&user={1}&password={2}",
					"getChannels",
					HttpUtility.UrlEncode(username),
					HttpUtility.UrlEncode(password))));
				XmlNodeList channels = doc.SelectNodes("response/channels/channel");
				Dictionary<string, string> dict = new Dictionary<string, string>();
				foreach (XmlNode channel in channels) {
					// A channel that lacks shortName, or repeats an earlier name so that Add
					// throws, is skipped silently.
					try {
						string channelName = channel.Attributes["shortName"].Value;
						dict.Add(channelName, "http://www.livestream.com/" + channelName);
					}
					catch {}
				}
				return dict;
			}
			catch {
				// Network or XML parse failures fall back to the base implementation.
				return base.GetChannels();
			}
		}

		public override bool GetRtmp(out string rtmpUrl, out string streamName)
		{
			if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password)) {
				return base.GetRtmp(out rtmpUrl, out streamName);
			}

			var url = new StringBuilder();

			url.AppendFormat("rtmp://publish.livestream.com/mogulus/{0}", HttpUtility.UrlEncode(StreamChannel));
			url.AppendFormat("/username={0}", HttpUtility.UrlEncode(username));
			url.AppendFormat("/password={0}", HttpUtility.UrlEncode(password));
			url.Append("/isAutoLive=true");

			if (!String.IsNullOrEmpty(BufferTime)) {
				url.AppendFormat("/bufferTime={0}", BufferTime);
			}

			// The explicit sizes are used only when both are positive. Otherwise the parent host's
			// resolution supplies the aspect ratio.
			if (VideoHeight > 0 && VideoWidth > 0) {
				int wd, ht;
				AddinFramework.Resolution.ComputeAspectRatio(VideoWidth, VideoHeight, out wd, out ht);
				url.AppendFormat("/aspectWidth={0}/aspectHeight={1}", wd, ht);
			}
			else {
				// The property is expected as "width,height". A missing comma or a non-numeric
				// part throws here.
				string[] resolution = Parent.Host.GetProperty("resolution").Split(',');
				int width = Convert.ToInt32(resolution[0]);
				int height = Convert.ToInt32(resolution[1]);
				int wd, ht;
				AddinFramework.Resolution.ComputeAspectRatio(width, height, out wd, out ht);
				url.AppendFormat("/aspectWidth={0}/aspectHeight={1}", wd, ht);
			}

			rtmpUrl = url.ToString();
			streamName = StreamChannel;
			return true;
		}

		public override bool GetRtmp(AddinFramework.StartStreamArgs streamArgs)
		{
			bool result = base.GetRtmp(streamArgs);
			var channel = streamArgs.Channel;
			if (result && channel.RecordStream) {
				var url = new StringBuilder(streamArgs.RtmpUrl);
				url.Append("/autorecord=true");
				int autoVOD;
				// A missing or non-numeric autoVOD value leaves autoVOD at 0, so the flag is left
				// out.
				int.TryParse(channel.GetRtmpConfig("autoVOD"), NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out autoVOD);
				if (autoVOD != 0) {
					url.Append("/autoVOD=true");
				}
				streamArgs.RtmpUrl = channel.RtmpUrl = url.ToString();
			}
			// keep obfuscated Url
			channel.SetRtmpConfig("RtmpUrlObf", string.IsNullOrEmpty(password) ? channel.RtmpUrl : channel.RtmpUrl.Replace(password, "***"));
			streamArgs.xsplitbwtest = false;
			return result;
		}

		public bool UpdateChannel(string description)
		{
			// The channel name fills both the channel parameter and the full_name element.
			string parms = string.Format(
				"method={0}&user={1}&password={2}&channel={3}&configXml=<channel><full_name>{3}</full_name><description>{4}</description></channel>",
				"updateChannelInfo",
				HttpUtility.UrlEncode(username),
				HttpUtility.UrlEncode(password),
				HttpUtility.UrlEncode(StreamChannel),
				HttpUtility.UrlEncode(description));
			try {
				string response = WebRequest(AddinFramework.OAuthBase.Method.POST, apiUrl, parms);
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(response);
				XmlNode node = doc.FirstChild;
				// Success needs a status of "200" on the first node and no "not" anywhere in its
				// text. Any exception yields false.
				return node.Attributes["status"].Value == "200" && !node.InnerText.Contains("not");
			}
			catch {
			}
			return false;
		}
	}
}
