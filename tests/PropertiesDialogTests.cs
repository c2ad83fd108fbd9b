/*
 * Drives the add-in's properties form through its controls. It checks what OK writes back to the
 * channel, how the flash buffer moves between the channel, the encoding dialog and the publish
 * URL, and where the video row's panels sit for each codec. The encoding dialog is modal, so it is
 * opened inside ModalsDuring, whose timer hands over the dialog while its loop runs. The asserts
 * after that call run only once the dialog has closed.
 */
using System.Windows.Forms;
using BriviRa.Quamelix.AddinFramework;
using Xunit;
using static LivestreamAddin.Tests.TestEnvironment;

namespace LivestreamAddin.Tests
{
	public class PropertiesDialogTests
	{
		/// <summary>
		/// With no autoVOD and no buffer time the box starts unchecked and the label shows 0. OK
		/// then stores "0" for both, so a missing value becomes an explicit zero.
		/// </summary>
		[Theory]
		[InlineData("1", "5", true, "5")]
		[InlineData(null, null, false, "0")]
		public void OkSavesAutoVodBufferTimeAndCredentials(string autoVod, string bufferTime, bool isChecked, string label)
		{
			var channel = new Channel { BufferTime = bufferTime };
			channel.SetRtmpConfig("autoVOD", autoVod);
			OAuth oAuth;
			using (var props = ShowProps(channel))
			{
				oAuth = props.OAuth;
				Assert.Equal(isChecked, Find<CheckBox>(props, "chkAutoVod").Checked);
				Assert.Equal(label, Find<Label>(props, "lblNVBufferTime").Text);
				Find<TextBox>(props, "txtUsername").Text = "demo";
				Find<TextBox>(props, "txtPassword").Text = "demo123";
				Find<ComboBox>(props, "cboStreamChannel").Text = "demochannel";
				Find<Button>(props, "btnOK").PerformClick();
				Assert.Equal(DialogResult.OK, props.DialogResult);
			}
			// The check box is stored as "1" or "0".
			Assert.Equal(isChecked ? "1" : "0", channel.GetRtmpConfig("autoVOD"));
			Assert.Equal(label, channel.BufferTime);
			Assert.Equal("demo", channel.Username);
			// Password and stream channel are read from the OAuth object taken while the form was
			// open.
			Assert.Equal("demo123", oAuth.Password);
			Assert.Equal("demochannel", oAuth.StreamChannel);
		}

		[Fact]
		public void NewChannelTakesItsFlashBufferAndIsCreatedOnOk()
		{
			// The form is opened with no channel; the assert after OK shows that it then has one,
			// holding the buffer chosen in the dialog.
			using (var props = ShowProps(null))
			{
				Assert.Equal("0", Find<Label>(props, "lblNVBufferTime").Text);
				// The configure button opens the encoding dialog modally; the callback sets the
				// flash buffer and confirms.
				ModalsDuring(Find<Button>(props, "btnNConfigure").PerformClick, dialog =>
				{
					Find<NumericUpDown>(dialog, "numFlashBuffer").Value = 7;
					Find<Button>(dialog, "btnOK").PerformClick();
				});
				Find<Button>(props, "btnOK").PerformClick();
				Assert.Equal("7", props.Channel.BufferTime);
			}
		}

		[Fact]
		public void BufferTimePanelIsChainedIntoTheVideoRow()
		{
			using (var props = ShowProps(new Channel()))
			{
				var codec = Find<ComboBox>(props, "cboCodec1");
				Panel bufferTime = Find<Panel>(props, "pnlNBufferTime"), fps = Find<Panel>(props, "pnlNFPS");
				// software codec: no strict CBR, the chain starts after pnlNBuffer and moves pnlNExtra
				Assert.Equal(Find<Panel>(props, "pnlNBuffer").Right - 1, bufferTime.Left);
				Assert.Equal(fps.Right - 1, Find<Panel>(props, "pnlNResolution").Left);
				Assert.Equal(Find<Panel>(props, "pnlNResolution").Right - 1, Find<Panel>(props, "pnlNExtra").Left);
				// hardware codec: no preset, the chain starts after pnlNMaxKeyint
				codec.SelectedIndex = 2;
				Assert.Equal(Find<Panel>(props, "pnlNMaxKeyint").Right - 1, bufferTime.Left);
				Assert.Equal(bufferTime.Right - 1, fps.Left);
				// CLI codec: every panel shows, the panel keeps its place between strict CBR and FPS
				codec.SelectedIndex = 1;
				// Here only a range is required: the overlap may be zero to two pixels rather than
				// exactly one.
				Assert.InRange(bufferTime.Left - Find<Panel>(props, "pnlStrictCBR").Right, -2, 0);
				Assert.InRange(fps.Left - bufferTime.Right, -2, 0);
			}
		}

		[Fact]
		public void FlashBufferGoesFromChannelIntoDialogAndBack()
		{
			Channel channel = DemoChannel();
			channel.BufferTime = "3";
			using (var props = ShowProps(channel))
			{
				OAuth oAuth = props.OAuth;
				string opened = null;
				ModalsDuring(Find<Button>(props, "btnNConfigure").PerformClick, dialog =>
				{
					// The dialog is cast to the add-in's own VideoEncodingConfig to read the
					// buffer time it was opened with, which is a string.
					opened = ((LivestreamAddin.VideoEncodingConfig)dialog).bufferTime;
					Find<NumericUpDown>(dialog, "numFlashBuffer").Value = 7;
					Find<Button>(dialog, "btnOK").PerformClick();
				});
				Assert.Equal("3", opened);
				// The channel takes 7 as soon as the dialog is confirmed, before the form's own
				// OK.
				Assert.Equal("7", channel.BufferTime);
				Assert.Equal("7", Find<Label>(props, "lblNVBufferTime").Text);
				Find<Button>(props, "btnOK").PerformClick();
				string url, name;
				// After OK, the OAuth object taken earlier builds the URL with the new value, and
				// more segments follow it.
				Assert.True(oAuth.GetRtmp(out url, out name));
				Assert.Contains("/bufferTime=7/", url);
			}
		}

		[Fact]
		public void ResetSetsBothBuffersFromMaxBitrateAndRechainsTheRow()
		{
			using (var props = ShowProps(new Channel()))
			{
				Find<ComboBox>(props, "cboCodec1").SelectedIndex = 1;
				// Codec index 1 shows strict CBR, and the reset reads the 3000 set here.
				Find<NumericUpDown>(props, "numMaxBitrate2").Value = 3000;
				decimal opened = 0, buffer = 0, buffer2 = 0;
				ModalsDuring(Find<Button>(props, "btnNConfigure").PerformClick, dialog =>
				{
					var vec = (QuameLix.ControlLibrary.VideoEncodingConfig)dialog;
					opened = vec.numBuffer.Value;
					Find<Button>(dialog, "btnReset").PerformClick();
					buffer = vec.numBuffer.Value;
					buffer2 = vec.numBuffer2.Value;
					Find<Button>(dialog, "btnOK").PerformClick();
				});
				// The dialog opens with 1000, the stub's default. The stub's own reset also writes
				// 1000, so the 6000 in both boxes, twice the 3000 maximum bitrate, comes from the
				// add-in reacting to the reset.
				Assert.Equal(1000, opened);
				Assert.Equal(6000, buffer);
				Assert.Equal(6000, buffer2);
				// after a reset the chain starts from pnlNBuffer even with strict CBR showing
				Assert.Equal(Find<Panel>(props, "pnlNBuffer").Right - 1, Find<Panel>(props, "pnlNBufferTime").Left);
			}
		}
	}
}
