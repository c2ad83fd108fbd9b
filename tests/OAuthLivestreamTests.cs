using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriviRa.Quamelix.AddIn;
using BriviRa.Quamelix.AddinFramework;
using Xunit;
using static LivestreamAddin.Tests.TestEnvironment;

namespace LivestreamAddin.Tests
{
	public class OAuthLivestreamTests
	{
		const string DemoUrl = "rtmp://publish.livestream.com/mogulus/demochannel/username=demo/password=demo123/isAutoLive=true";

		/// <summary>
		/// Only the form's OAuth object is kept, and the form is never shown. The resolution
		/// becomes the host's resolution property, which the aspect segment of the URL falls back
		/// on.
		/// </summary>
		static OAuth OAuthFor(Channel channel, string resolution = "1280,720")
		{
			return new frmLivestreamProps(NewHost(null, resolution)) { Channel = channel }.OAuth;
		}

		[Fact]
		public void StreamChannelBoxListsTheUsersChannels()
		{
			using (var props = ShowProps(new Channel()))
			{
				Find<TextBox>(props, "txtUsername").Text = "demo";
				Find<TextBox>(props, "txtPassword").Text = "demo123";
				var box = Find<ComboBox>(props, "cboStreamChannel");
				// OnDropDown is protected, so reflection calls it as if the user had opened the
				// list; opening the list is what fills it from the server.
				typeof(ComboBox).GetMethod("OnDropDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
				Assert.Equal(new[] { "demochannel", "demolive" }, box.Items.Cast<string>());
				Assert.DoesNotContain("demo123", Api.LastUrl);
				// GetChannels maps each short name to its page address.
				Assert.Equal("http://www.livestream.com/demolive", props.OAuth.GetChannels()["demolive"]);
			}
		}

		[Fact]
		public void ChannelListNeedsAKnownUser()
		{
			Assert.Null(OAuthFor(new Channel()).GetChannels());
			Assert.Empty(OAuthFor(new Channel { Username = "demo", Password = "wrong" }).GetChannels());
		}

		/// <summary>
		/// 640 by 480 reduces to 4:3. A 0 by 0 channel has no size of its own, so the aspect comes
		/// from the host's 1280,720, which reduces to 16:9.
		/// </summary>
		[Theory]
		[InlineData(640, 480, "/aspectWidth=4/aspectHeight=3")]
		[InlineData(0, 0, "/aspectWidth=16/aspectHeight=9")]
		public void PublishUrlTakesTheAspectFromChannelElseHost(int width, int height, string aspect)
		{
			Channel channel = DemoChannel();
			channel.BufferTime = "2";
			channel.VideoWidth = width;
			channel.VideoHeight = height;
			OAuth oAuth = OAuthFor(channel);
			string url, name;
			Assert.True(oAuth.GetRtmp(out url, out name));
			Assert.Equal(DemoUrl + "/bufferTime=2" + aspect, url);
			Assert.Equal("demochannel", name);
			Assert.True(oAuth.CheckRtmp());
		}

		[Fact]
		public void PublishUrlNeedsUsernameAndPassword()
		{
			// A username without a password is not enough to build the publish URL.
			Assert.False(OAuthFor(new Channel { Username = "demo", StreamChannel = "demochannel" }).CheckRtmp());
		}

		/// <summary>
		/// autorecord is appended only when recording, and autoVOD only when recording and autoVOD
		/// is "1".
		/// </summary>
		[Theory]
		[InlineData(false, "1", "")]
		[InlineData(true, "0", "/autorecord=true")]
		[InlineData(true, "1", "/autorecord=true/autoVOD=true")]
		public void StartStreamAddsRecordingAndHidesThePassword(bool record, string autoVod, string suffix)
		{
			Channel channel = DemoChannel();
			channel.RecordStream = record;
			channel.SetRtmpConfig("autoVOD", autoVod);
			var args = new StartStreamArgs { Channel = channel };
			// 1920,1080 also reduces to 16:9. No buffer time is set here, so there is no
			// bufferTime segment before the aspect.
			Assert.True(OAuthFor(channel, "1920,1080").GetRtmp(args));
			string url = DemoUrl + "/aspectWidth=16/aspectHeight=9" + suffix;
			Assert.Equal(url, args.RtmpUrl);
			Assert.Equal(url, channel.RtmpUrl);
			Assert.Equal(url.Replace("demo123", "***"), channel.GetRtmpConfig("RtmpUrlObf"));
			Assert.False(args.xsplitbwtest);
		}
	}
}
