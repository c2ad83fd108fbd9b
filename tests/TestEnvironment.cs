using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using BriviRa.Quamelix.AddIn;
using BriviRa.Quamelix.AddinFramework;
using Host;
using LivestreamApi;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LivestreamAddin.Tests
{
	/// <summary>
	/// The API stand-in on a free port, reached through the default web proxy, and the host's side.
	/// </summary>
	static class TestEnvironment
	{
		public static readonly LivestreamApiServer Api;

		static TestEnvironment()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			string folder = AppDomain.CurrentDomain.BaseDirectory;
			Api = new LivestreamApiServer(Path.Combine(folder, "accounts.xml"), port);
			Api.Start();
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
		}

		public static AddinHost NewHost(string localizationPath = null, string resolution = "1280,720")
		{
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			return new AddinHost(resolution, folder, localizationPath ?? folder);
		}

		public static Channel DemoChannel()
		{
			return new Channel { Name = "Demo", Username = "demo", Password = "demo123", StreamChannel = "demochannel" };
		}

		public static frmLivestreamProps ShowProps(Channel channel)
		{
			var props = new frmLivestreamProps(NewHost()) { Channel = channel };
			props.Show();
			Application.DoEvents();
			return props;
		}

		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).Single();
		}

		/// <summary>
		/// Runs the action; a timer inside any modal loop it opens hands each modal window to
		/// onModal, then closes it if it is still open. Gives the number of modal windows.
		/// </summary>
		public static int ModalsDuring(Action action, Action<Form> onModal = null)
		{
			int count = 0;
			using (var timer = new Timer { Interval = 100 })
			{
				timer.Tick += delegate
				{
					Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal && form.DialogResult == DialogResult.None);
					if (modal != null)
					{
						count++;
						onModal?.Invoke(modal);
						if (modal.DialogResult == DialogResult.None)
						{
							modal.Close();
						}
					}
				};
				timer.Start();
				action();
			}
			return count;
		}
	}
}
