using System.IO;
using System.Resources;
using System.Windows.Forms;
using BriviRa.Quamelix.AddIn;
using BriviRa.Quamelix.AddinFramework;
using Xunit;
using static LivestreamAddin.Tests.TestEnvironment;

namespace LivestreamAddin.Tests
{
	public class SocialTests
	{
		static string Description(string channel)
		{
			return Api.Accounts.SelectSingleNode("//channel[@shortName='" + channel + "']/@description").Value;
		}

		static Control ShowSocial(frmLivestreamProps props, Channel channel)
		{
			Control gui = props.CreateSocialConfigurationGUI(channel);
			var window = new Form();
			window.Controls.Add(gui);
			// The panel is placed in a shown window so its controls are created and visible.
			window.Show();
			return gui;
		}

		[Fact]
		public void UpdateChannelPostsTheDescriptionAfterContinue()
		{
			Channel channel = DemoChannel();
			var props = new frmLivestreamProps(NewHost()) { Channel = channel };
			Control gui = ShowSocial(props, channel);
			Assert.Equal("Demo", Find<Label>(gui, "lblChannelName").Text);
			Find<TextBox>(gui, "txtDescription").Text = "Live tonight at 8";
			// Before Continue, UpdateChannel returns false, opens exactly one modal message and
			// posts nothing.
			Assert.Equal(1, ModalsDuring(() => Assert.False(props.UpdateChannel())));
			Assert.NotEqual("Live tonight at 8", Description("demochannel"));

			Find<Button>(gui, "btnContinue").PerformClick();
			// After Continue, the post succeeds with no modal and the status panel moves to the
			// front.
			Assert.Equal(0, ModalsDuring(() => Assert.True(props.UpdateChannel())));
			Assert.Equal("Live tonight at 8", Description("demochannel"));
			Assert.Equal("pnlStatus", gui.Controls[0].Name);

			// A description containing an ampersand is expected to fail the same way, leaving the
			// earlier text stored.
			Find<TextBox>(gui, "txtDescription").Text = "Q & A";
			Assert.Equal(1, ModalsDuring(() => Assert.False(props.UpdateChannel())));
			Assert.Equal("Live tonight at 8", Description("demochannel"));
		}

		[Fact]
		public void RememberMeSkipsTheIntroForThatUser()
		{
			IAddinHost host = NewHost();
			Channel channel = DemoChannel();
			Control gui = ShowSocial(new frmLivestreamProps(host) { Channel = channel }, channel);
			Find<CheckBox>(gui, "chkRememberMe").Checked = true;
			Find<Button>(gui, "btnContinue").PerformClick();

			// A new form built on the same host restores the choice. The intro panel is now last
			// in the control list, behind the others, and the box stays ticked.
			Control again = new frmLivestreamProps(host) { Channel = channel }.CreateSocialConfigurationGUI(channel);
			Assert.Equal("pnlIntro", again.Controls[again.Controls.Count - 1].Name);
			Assert.True(Find<CheckBox>(again, "chkRememberMe").Checked);

			// A different user on the same host still gets the intro at the front with the box
			// clear, so the choice is kept per user.
			var other = new Channel { Name = "Other", Username = "other", Password = "secret" };
			Control otherGui = new frmLivestreamProps(host) { Channel = other }.CreateSocialConfigurationGUI(other);
			Assert.Equal("pnlIntro", otherGui.Controls[0].Name);
			Assert.False(Find<CheckBox>(otherGui, "chkRememberMe").Checked);
		}

		[Fact]
		public void AnnounceTextIsTranslatedFromTheHostsLocalizationFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			// The folder does not exist yet, so the English text is used.
			Assert.Equal("Update Channel", new frmLivestreamProps(NewHost(folder)).AnnounceText);
			Directory.CreateDirectory(folder);
			// ResourceWriter writes a binary resources file named after the add-in into the host's
			// localization folder.
			using (var writer = new ResourceWriter(Path.Combine(folder, "LivestreamAddin.resources")))
			{
				writer.AddResource("btnUpdateChannel", "Kanal aktualisieren");
			}
			var props = new frmLivestreamProps(NewHost(folder));
			Assert.Equal("Kanal aktualisieren", props.AnnounceText);
			// A key missing from the file gives back the default passed in.
			Assert.Equal("Continue", props.GetLocalizedText("msgClickContinue", "Continue"));
		}
	}
}
