// Stand-in for the host program's add-in framework: the plain types that the Livestream
// add-in calls, written from its calls. It is not the host's code.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace BriviRa.Quamelix.AddinFramework
{
	#region Host

	public interface IAddinHost
	{
		string GetProperty(string name);
		string LoadShareServiceData(string id);
		void StoreShareServiceData(string id, string data);
		string LocalizationPath { get; }
	}

	public class Channel
	{
		private Dictionary<string, string> _rtmpConfig = new Dictionary<string, string>();

		public string Name { get; set; }
		public string Username { get; set; }
		public string Password { get; set; }
		public string StreamChannel { get; set; }
		public string RtmpUrl { get; set; }
		public string BufferTime { get; set; }
		public int VideoWidth { get; set; }
		public int VideoHeight { get; set; }
		public bool RecordStream { get; set; }

		public string GetRtmpConfig(string key)
		{
			string value;
			return _rtmpConfig.TryGetValue(key, out value) ? value : null;
		}

		public void SetRtmpConfig(string key, string value)
		{
			_rtmpConfig[key] = value;
		}
	}

	public class StartStreamArgs
	{
		public Channel Channel { get; set; }
		public string RtmpUrl { get; set; }
		public bool xsplitbwtest = true;
	}

	public static class Resolution
	{
		public static void ComputeAspectRatio(int width, int height, out int aspectWidth, out int aspectHeight)
		{
			int a = width, b = height;
			while (b != 0)
			{
				int r = a % b;
				a = b;
				b = r;
			}
			aspectWidth = width / a;
			aspectHeight = height / a;
		}
	}

	#endregion

	#region Service profiles

	public class ServiceProperties
	{
		public Dictionary<string, int> IntegerProperties = new Dictionary<string, int>();

		public int GetIntegerProperty(string key)
		{
			int value;
			return IntegerProperties.TryGetValue(key, out value) ? value : 0;
		}

		public void SetIntegerProperty(string key, int value)
		{
			IntegerProperties[key] = value;
		}
	}

	/// <summary>
	/// Profiles are kept one a line, each as key=value pairs joined by ';'.
	/// </summary>
	public class ServicePropertiesList : List<ServiceProperties>
	{
		public string Id { get; set; }

		public string Serialize()
		{
			var text = new StringBuilder();
			foreach (ServiceProperties props in this)
			{
				foreach (KeyValuePair<string, int> pair in props.IntegerProperties)
				{
					text.Append(pair.Key).Append('=').Append(pair.Value).Append(';');
				}
				text.Append('\n');
			}
			return text.ToString();
		}

		public static ServicePropertiesList Deserialize(string text)
		{
			var list = new ServicePropertiesList();
			if (string.IsNullOrEmpty(text))
			{
				return list;
			}
			foreach (string line in text.TrimEnd('\n').Split('\n'))
			{
				var props = new ServiceProperties();
				foreach (string pair in line.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
				{
					string[] parts = pair.Split('=');
					props.IntegerProperties[parts[0]] = int.Parse(parts[1]);
				}
				list.Add(props);
			}
			return list;
		}
	}

	#endregion

	#region OAuth

	public class OAuthBase
	{
		public enum Method { GET, POST };

		public string WebRequest(Method method, string url, string parms)
		{
			var request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(method == Method.GET ? url + "?" + parms : url);
			request.Method = method.ToString();
			if (method == Method.POST)
			{
				byte[] body = Encoding.UTF8.GetBytes(parms);
				request.ContentType = "application/x-www-form-urlencoded";
				request.ContentLength = body.Length;
				using (Stream stream = request.GetRequestStream())
				{
					stream.Write(body, 0, body.Length);
				}
			}
			using (var response = request.GetResponse())
			using (var reader = new StreamReader(response.GetResponseStream()))
			{
				return reader.ReadToEnd();
			}
		}
	}

	public class OAuth : OAuthBase
	{
		protected string username;
		protected string password;

		public string Username
		{
			get { return username; }
			set { username = value; }
		}

		public string Password
		{
			get { return password; }
			set { password = value; }
		}

		public string StreamChannel { get; set; }

		public virtual Dictionary<string, string> GetChannels()
		{
			return null;
		}

		public virtual bool CheckRtmp()
		{
			return false;
		}

		public virtual bool GetRtmp(out string rtmpUrl, out string streamName)
		{
			rtmpUrl = streamName = null;
			return false;
		}

		public virtual bool GetRtmp(StartStreamArgs args)
		{
			string rtmpUrl, streamName;
			if (!GetRtmp(out rtmpUrl, out streamName))
			{
				return false;
			}
			args.RtmpUrl = args.Channel.RtmpUrl = rtmpUrl;
			return true;
		}
	}

	#endregion

	#region Helpers

	public static class Utils
	{
		/// <summary>
		/// The child at the top of the z-order of the control with that handle, or IntPtr.Zero.
		/// </summary>
		public static IntPtr GetTopWindow(IntPtr hwnd)
		{
			Control control = Control.FromHandle(hwnd);
			return control == null || control.Controls.Count == 0 ? IntPtr.Zero : control.Controls[0].Handle;
		}
	}

	public static class frmMessageBox
	{
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(text, caption, buttons, icon);
		}
	}

	public static class PerformanceMonitor
	{
		public static void Dispose()
		{
		}
	}

	public class LinkColors
	{
		public Color ActiveLinkColor { get; set; }
		public Color LinkColor { get; set; }
		public Color DisabledLinkColor { get; set; }
		public Color VisitedLinkColor { get; set; }
	}

	#endregion
}
