// Stand-in for the host's add-in framework: the channel properties form that social add-ins
// derive from. One class stands for the whole base chain; it holds the controls that the
// add-in's designer code touches and calls the add-in's overrides where a host would.
// It is not the host's code.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using QuameLix.ControlLibrary;

namespace BriviRa.Quamelix.AddinFramework
{
	public class SocialChannel1 : Form
	{
		#region Fields

		protected string _serviceName;
		protected OAuth _oAuth;
		protected ServicePropertiesList _serviceProfiles = new ServicePropertiesList();
		protected bool isHw;
		private Channel _channel;
		private Dictionary<Control, int> _vesLefts;

		protected Panel pnlMainBorder;
		protected GroupBox grpChannel;
		protected Label lblUsername;
		protected TextBox txtUsername;
		protected Label lblPassword;
		protected TextBox txtPassword;
		protected Label lblStreamChannel;
		protected ComboBox cboStreamChannel;
		protected Panel pnlBwTest;
		protected GroupBox grpVideoEncoding;
		protected Label lblVideoEncoding;
		protected Label lblNCodec;
		protected ComboBox cboCodec1;
		protected Label lblNMaxBitrate;
		protected NumericUpDown numMaxBitrate;
		protected NumericUpDown numMaxBitrate2;
		protected TextBox txtnumBitrate;
		protected Label lblQMode;
		protected ComboBox cboMode;
		protected Panel pnlNQuality;
		protected Panel pnlNPreset;
		protected Panel pnlNBuffer;
		protected Panel pnlNMaxKeyint;
		protected Panel pnlStrictCBR;
		protected Panel pnlNFPS;
		protected Panel pnlNResolution;
		protected Panel pnlNExtra;
		protected Panel pnlNConfigure;
		protected Button btnNConfigure;
		protected GroupBox grpAudioEncoding;
		protected ComboBox cboAudioCodec;
		protected Label lblNAudioBitrate;
		protected ComboBox cboAudioBitrate;
		protected Label lblNAudioFormat;
		protected ComboBox cboAudioFormat;
		protected GroupBox grpNetworkConnection;
		protected ComboBox cboAdapter;
		protected PictureBox pictureBox1;
		protected CheckBox chkRecordStream;
		protected Label lblVersion;
		protected FlowLayoutPanel flpMultitrack;
		protected PictureBox pbMultitrack;
		protected FlowLayoutPanel flpStreamDelay;
		protected NumericUpDown numStreamDelay;
		protected PictureBox pictureBox2;
		protected LinkLabel lnkSignUpHere;
		protected Button btnDeleteChannel;
		protected Button btnOK;
		protected Button btnCancel;

		#endregion

		public SocialChannel1()
		{
			InitializeComponent();
			ResMgrs = new List<ResourceManager>();
		}

		#region Properties

		public virtual Guid _serviceId
		{
			get { return Guid.Empty; }
		}

		public string ServiceId
		{
			get { return _serviceId.ToString(); }
		}

		public OAuth OAuth
		{
			get { return _oAuth; }
		}

		public IAddinHost Host { get; private set; }

		public List<ResourceManager> ResMgrs { get; private set; }

		public ServicePropertiesList ServiceProfiles
		{
			get { return _serviceProfiles; }
		}

		/// <summary>
		/// When true, the stream channel box is filled as soon as the username is entered.
		/// </summary>
		public bool FetchChannelsOnUsernameInput { get; set; }

		protected decimal MaxBitrateToBufferSizeMultiplier
		{
			get { return 2; }
		}

		public LinkColors LinkColors
		{
			set
			{
				lnkSignUpHere.ActiveLinkColor = value.ActiveLinkColor;
				lnkSignUpHere.LinkColor = value.LinkColor;
				lnkSignUpHere.DisabledLinkColor = value.DisabledLinkColor;
				lnkSignUpHere.VisitedLinkColor = value.VisitedLinkColor;
			}
		}

		/// <summary>
		/// The channel being edited: its settings go into the controls, its credentials into the OAuth object.
		/// </summary>
		public virtual Channel Channel
		{
			get { return _channel; }
			set
			{
				_channel = value;
				if (value == null)
				{
					return;
				}
				txtUsername.Text = value.Username;
				txtPassword.Text = value.Password;
				cboStreamChannel.Text = value.StreamChannel;
				chkRecordStream.Checked = value.RecordStream;
				if (_oAuth != null)
				{
					_oAuth.Username = value.Username;
					_oAuth.Password = value.Password;
					_oAuth.StreamChannel = value.StreamChannel;
				}
			}
		}

		protected virtual bool UseKbitAudioRate
		{
			get { return false; }
		}

		protected internal virtual string FlashUserAgent
		{
			get { return null; }
		}

		#endregion

		#region Add-in hooks

		public void OnActivate(IAddinHost host)
		{
			Host = host;
			LoadResourceManagers();
		}

		protected virtual void LoadResourceManagers()
		{
		}

		public string GetLocalizedText(string key, string fallback)
		{
			foreach (ResourceManager resMgr in ResMgrs)
			{
				try
				{
					string text = resMgr.GetString(key);
					if (text != null)
					{
						return text;
					}
				}
				catch (MissingManifestResourceException)
				{
				}
			}
			return fallback;
		}

		public virtual string AnnounceText
		{
			get { return _serviceName; }
		}

		public virtual Bitmap GetSocialButtonImage32x32()
		{
			return null;
		}

		public virtual Control CreateSocialConfigurationGUI(Channel channel)
		{
			return null;
		}

		public virtual Control CreateSocialConfigurationGUI(Channel channel, bool skipIntro, string userName)
		{
			return null;
		}

		public virtual bool UpdateChannel()
		{
			return false;
		}

		protected virtual bool IsShowingChannelIntro
		{
			get { return false; }
		}

		protected virtual void OnAfterPositionVesTable()
		{
		}

		protected virtual void OnAfterResetVesTable()
		{
		}

		protected virtual VideoEncodingConfig GetVideoEncodingConfigDialog()
		{
			return new VideoEncodingConfig();
		}

		protected virtual void OnVideoEncodingConfigBeforeShowDialog(VideoEncodingConfig vec)
		{
		}

		protected virtual void OnVideoEncodingConfigAfterShowDialog(VideoEncodingConfig vec)
		{
		}

		internal virtual void btnOK_Click(object sender, EventArgs e)
		{
			Channel.Username = _oAuth.Username = txtUsername.Text;
			Channel.Password = _oAuth.Password = txtPassword.Text;
			Channel.StreamChannel = _oAuth.StreamChannel = cboStreamChannel.Text;
			Channel.RecordStream = chkRecordStream.Checked;
			DialogResult = DialogResult.OK;
			Close();
		}

		#endregion

		#region Behaviour

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			foreach (int rate in new[] { 64, 96, 128, 160, 192 })
			{
				cboAudioBitrate.Items.Add(UseKbitAudioRate ? rate + " kbit" : (rate * 1000).ToString());
			}
			cboAudioBitrate.SelectedIndex = 2;
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			cboCodec1.SelectedIndex = 0;
		}

		/// <summary>
		/// A hardware codec has no preset; max keyint shows for hardware and CLI codecs, strict CBR for CLI codecs only.
		/// </summary>
		private void cboCodec1_SelectedIndexChanged(object sender, EventArgs e)
		{
			string codec = cboCodec1.Text;
			bool cli = codec.Contains("CLI");
			isHw = codec.Contains("hardware");
			pnlNPreset.Visible = !isHw;
			pnlNMaxKeyint.Visible = isHw || cli;
			pnlStrictCBR.Visible = cli;
			PositionVesTable();
			OnAfterPositionVesTable();
		}

		/// <summary>
		/// Puts the video row back at its designed places, then moves each panel left by the
		/// widths of the hidden panels before it.
		/// </summary>
		private void PositionVesTable()
		{
			if (_vesLefts == null)
			{
				_vesLefts = new Dictionary<Control, int>();
				foreach (Control control in grpVideoEncoding.Controls)
				{
					_vesLefts[control] = control.Left;
				}
			}
			foreach (KeyValuePair<Control, int> left in _vesLefts)
			{
				left.Key.Left = left.Value;
			}
			int shift = 0;
			foreach (Control panel in new Control[] { pnlNQuality, pnlNPreset, pnlNBuffer, pnlNMaxKeyint, pnlStrictCBR, pnlNFPS, pnlNResolution, pnlNExtra })
			{
				panel.Left -= shift;
				if (!panel.Visible)
				{
					shift += panel.Width - 1;
				}
			}
		}

		private void VesPanel_Paint(object sender, PaintEventArgs e)
		{
			Control panel = (Control)sender;
			TextRenderer.DrawText(e.Graphics, panel.Text, panel.Font, panel.ClientRectangle, Color.Gray, TextFormatFlags.WordBreak);
		}

		private void btnNConfigure_Click(object sender, EventArgs e)
		{
			using (VideoEncodingConfig vec = GetVideoEncodingConfigDialog())
			{
				OnVideoEncodingConfigBeforeShowDialog(vec);
				if (vec.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				OnVideoEncodingConfigAfterShowDialog(vec);
				if (vec.IsReset)
				{
					PositionVesTable();
					OnAfterResetVesTable();
				}
			}
		}

		private void FillStreamChannels(object sender, EventArgs e)
		{
			_oAuth.Username = txtUsername.Text;
			_oAuth.Password = txtPassword.Text;
			Dictionary<string, string> channels = _oAuth.GetChannels();
			cboStreamChannel.Items.Clear();
			if (channels != null)
			{
				foreach (string name in channels.Keys)
				{
					cboStreamChannel.Items.Add(name);
				}
			}
		}

		private void txtUsername_Leave(object sender, EventArgs e)
		{
			if (FetchChannelsOnUsernameInput)
			{
				FillStreamChannels(sender, e);
			}
		}

		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.pnlMainBorder = new Panel();
			this.grpChannel = new GroupBox();
			this.lblUsername = new Label();
			this.txtUsername = new TextBox();
			this.lblPassword = new Label();
			this.txtPassword = new TextBox();
			this.lblStreamChannel = new Label();
			this.cboStreamChannel = new ComboBox();
			this.pnlBwTest = new Panel();
			this.grpVideoEncoding = new GroupBox();
			this.lblVideoEncoding = new Label();
			this.lblNCodec = new Label();
			this.cboCodec1 = new ComboBox();
			this.lblNMaxBitrate = new Label();
			this.numMaxBitrate = new NumericUpDown();
			this.numMaxBitrate2 = new NumericUpDown();
			this.txtnumBitrate = new TextBox();
			this.lblQMode = new Label();
			this.cboMode = new ComboBox();
			this.pnlNQuality = new Panel();
			this.pnlNPreset = new Panel();
			this.pnlNBuffer = new Panel();
			this.pnlNMaxKeyint = new Panel();
			this.pnlStrictCBR = new Panel();
			this.pnlNFPS = new Panel();
			this.pnlNResolution = new Panel();
			this.pnlNExtra = new Panel();
			this.pnlNConfigure = new Panel();
			this.btnNConfigure = new Button();
			this.grpAudioEncoding = new GroupBox();
			this.cboAudioCodec = new ComboBox();
			this.lblNAudioBitrate = new Label();
			this.cboAudioBitrate = new ComboBox();
			this.lblNAudioFormat = new Label();
			this.cboAudioFormat = new ComboBox();
			this.grpNetworkConnection = new GroupBox();
			this.cboAdapter = new ComboBox();
			this.pictureBox1 = new PictureBox();
			this.chkRecordStream = new CheckBox();
			this.lblVersion = new Label();
			this.flpMultitrack = new FlowLayoutPanel();
			this.pbMultitrack = new PictureBox();
			this.flpStreamDelay = new FlowLayoutPanel();
			this.numStreamDelay = new NumericUpDown();
			this.pictureBox2 = new PictureBox();
			this.lnkSignUpHere = new LinkLabel();
			this.btnDeleteChannel = new Button();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			// 
			// pnlMainBorder
			// 
			this.pnlMainBorder.BorderStyle = BorderStyle.FixedSingle;
			this.pnlMainBorder.Name = "pnlMainBorder";
			// 
			// grpChannel
			// 
			this.grpChannel.Controls.Add(this.lblUsername);
			this.grpChannel.Controls.Add(this.txtUsername);
			this.grpChannel.Controls.Add(this.lblPassword);
			this.grpChannel.Controls.Add(this.txtPassword);
			this.grpChannel.Controls.Add(this.lblStreamChannel);
			this.grpChannel.Controls.Add(this.cboStreamChannel);
			this.grpChannel.Controls.Add(this.pnlBwTest);
			this.grpChannel.Location = new Point(71, 11);
			this.grpChannel.Name = "grpChannel";
			this.grpChannel.Text = "Channel";
			// 
			// lblUsername
			// 
			this.lblUsername.AutoSize = true;
			this.lblUsername.Location = new Point(6, 19);
			this.lblUsername.Name = "lblUsername";
			this.lblUsername.Text = "Username";
			// 
			// txtUsername
			// 
			this.txtUsername.Location = new Point(69, 16);
			this.txtUsername.Name = "txtUsername";
			this.txtUsername.Leave += new EventHandler(this.txtUsername_Leave);
			// 
			// lblPassword
			// 
			this.lblPassword.AutoSize = true;
			this.lblPassword.Location = new Point(6, 43);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Text = "Password";
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new Point(69, 40);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.UseSystemPasswordChar = true;
			// 
			// lblStreamChannel
			// 
			this.lblStreamChannel.AutoSize = true;
			this.lblStreamChannel.Location = new Point(6, 67);
			this.lblStreamChannel.Name = "lblStreamChannel";
			this.lblStreamChannel.Text = "Channel";
			// 
			// cboStreamChannel
			// 
			this.cboStreamChannel.Location = new Point(69, 64);
			this.cboStreamChannel.Name = "cboStreamChannel";
			this.cboStreamChannel.DropDown += new EventHandler(this.FillStreamChannels);
			// 
			// pnlBwTest
			// 
			this.pnlBwTest.Name = "pnlBwTest";
			this.pnlBwTest.Size = new Size(90, 24);
			// 
			// grpVideoEncoding
			// 
			this.grpVideoEncoding.Controls.Add(this.lblVideoEncoding);
			this.grpVideoEncoding.Controls.Add(this.lblNCodec);
			this.grpVideoEncoding.Controls.Add(this.cboCodec1);
			this.grpVideoEncoding.Controls.Add(this.lblNMaxBitrate);
			this.grpVideoEncoding.Controls.Add(this.numMaxBitrate);
			this.grpVideoEncoding.Controls.Add(this.numMaxBitrate2);
			this.grpVideoEncoding.Controls.Add(this.txtnumBitrate);
			this.grpVideoEncoding.Controls.Add(this.lblQMode);
			this.grpVideoEncoding.Controls.Add(this.cboMode);
			this.grpVideoEncoding.Controls.Add(this.pnlNQuality);
			this.grpVideoEncoding.Controls.Add(this.pnlNPreset);
			this.grpVideoEncoding.Controls.Add(this.pnlNBuffer);
			this.grpVideoEncoding.Controls.Add(this.pnlNMaxKeyint);
			this.grpVideoEncoding.Controls.Add(this.pnlStrictCBR);
			this.grpVideoEncoding.Controls.Add(this.pnlNFPS);
			this.grpVideoEncoding.Controls.Add(this.pnlNResolution);
			this.grpVideoEncoding.Controls.Add(this.pnlNExtra);
			this.grpVideoEncoding.Controls.Add(this.pnlNConfigure);
			this.grpVideoEncoding.Location = new Point(71, 107);
			this.grpVideoEncoding.Name = "grpVideoEncoding";
			// 
			// lblVideoEncoding
			// 
			this.lblVideoEncoding.AutoSize = true;
			this.lblVideoEncoding.Location = new Point(6, 0);
			this.lblVideoEncoding.Name = "lblVideoEncoding";
			this.lblVideoEncoding.Text = "Video Encoding";
			// 
			// lblNCodec
			// 
			this.lblNCodec.AutoSize = true;
			this.lblNCodec.Location = new Point(6, 22);
			this.lblNCodec.Name = "lblNCodec";
			this.lblNCodec.Text = "Codec";
			// 
			// cboCodec1
			// 
			this.cboCodec1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboCodec1.Items.AddRange(new object[] { "x264", "x264 CLI", "H.264 (hardware)" });
			this.cboCodec1.Location = new Point(50, 19);
			this.cboCodec1.Name = "cboCodec1";
			this.cboCodec1.SelectedIndexChanged += new EventHandler(this.cboCodec1_SelectedIndexChanged);
			// 
			// lblNMaxBitrate
			// 
			this.lblNMaxBitrate.AutoSize = true;
			this.lblNMaxBitrate.Name = "lblNMaxBitrate";
			this.lblNMaxBitrate.Text = "Max kbit/s";
			// 
			// numMaxBitrate
			// 
			this.numMaxBitrate.Name = "numMaxBitrate";
			this.numMaxBitrate.Visible = false;
			// 
			// numMaxBitrate2
			// 
			this.numMaxBitrate2.Maximum = new decimal(100000);
			this.numMaxBitrate2.Name = "numMaxBitrate2";
			this.numMaxBitrate2.Size = new Size(75, 20);
			this.numMaxBitrate2.Value = new decimal(2500);
			// 
			// txtnumBitrate
			// 
			this.txtnumBitrate.Name = "txtnumBitrate";
			this.txtnumBitrate.Visible = false;
			// 
			// lblQMode
			// 
			this.lblQMode.AutoSize = true;
			this.lblQMode.Name = "lblQMode";
			this.lblQMode.Text = "Mode";
			// 
			// cboMode
			// 
			this.cboMode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboMode.Items.AddRange(new object[] { "CBR", "VBR" });
			this.cboMode.Name = "cboMode";
			this.cboMode.Size = new Size(85, 21);
			// 
			// pnlNQuality
			// 
			this.pnlNQuality.BorderStyle = BorderStyle.FixedSingle;
			this.pnlNQuality.Location = new Point(7, 42);
			this.pnlNQuality.Name = "pnlNQuality";
			this.pnlNQuality.Size = new Size(61, 29);
			this.pnlNQuality.Text = "Quality";
			this.pnlNQuality.Paint += new PaintEventHandler(this.VesPanel_Paint);
			// 
			// pnlNPreset
			// 
			this.pnlNPreset.BorderStyle = BorderStyle.FixedSingle;
			this.pnlNPreset.Location = new Point(67, 42);
			this.pnlNPreset.Name = "pnlNPreset";
			this.pnlNPreset.Size = new Size(65, 29);
			this.pnlNPreset.Text = "Preset";
			this.pnlNPreset.Paint += new PaintEventHandler(this.VesPanel_Paint);
			// 
			// pnlNBuffer
			// 
			this.pnlNBuffer.BorderStyle = BorderStyle.FixedSingle;
			this.pnlNBuffer.Location = new Point(131, 42);
			this.pnlNBuffer.Name = "pnlNBuffer";
			this.pnlNBuffer.Size = new Size(65, 29);
			this.pnlNBuffer.Text = "Buffer";
			this.pnlNBuffer.Paint += new PaintEventHandler(this.VesPanel_Paint);
			// 
			// pnlNMaxKeyint
			// 
			this.pnlNMaxKeyint.BorderStyle = BorderStyle.FixedSingle;
			this.pnlNMaxKeyint.Location = new Point(195, 42);
			this.pnlNMaxKeyint.Name = "pnlNMaxKeyint";
			this.pnlNMaxKeyint.Size = new Size(57, 29);
			this.pnlNMaxKeyint.Text = "Keyint";
			this.pnlNMaxKeyint.Paint += new PaintEventHandler(this.VesPanel_Paint);
			// 
			// pnlStrictCBR
			// 
			this.pnlStrictCBR.BorderStyle = BorderStyle.FixedSingle;
			this.pnlStrictCBR.Location = new Point(251, 42);
			this.pnlStrictCBR.Name = "pnlStrictCBR";
			this.pnlStrictCBR.Size = new Size(55, 29);
			this.pnlStrictCBR.Text = "Strict CBR";
			this.pnlStrictCBR.Paint += new PaintEventHandler(this.VesPanel_Paint);
			// 
			// pnlNFPS
			// 
			this.pnlNFPS.BorderStyle = BorderStyle.FixedSingle;
			this.pnlNFPS.Name = "pnlNFPS";
			this.pnlNFPS.Size = new Size(57, 29);
			this.pnlNFPS.Text = "FPS";
			this.pnlNFPS.Paint += new PaintEventHandler(this.VesPanel_Paint);
			// 
			// pnlNResolution
			// 
			this.pnlNResolution.BorderStyle = BorderStyle.FixedSingle;
			this.pnlNResolution.Name = "pnlNResolution";
			this.pnlNResolution.Size = new Size(68, 29);
			this.pnlNResolution.Text = "Resolution";
			this.pnlNResolution.Paint += new PaintEventHandler(this.VesPanel_Paint);
			// 
			// pnlNExtra
			// 
			this.pnlNExtra.BorderStyle = BorderStyle.FixedSingle;
			this.pnlNExtra.Name = "pnlNExtra";
			this.pnlNExtra.Size = new Size(64, 29);
			this.pnlNExtra.Text = "Extra";
			this.pnlNExtra.Paint += new PaintEventHandler(this.VesPanel_Paint);
			// 
			// pnlNConfigure
			// 
			this.pnlNConfigure.Controls.Add(this.btnNConfigure);
			this.pnlNConfigure.Name = "pnlNConfigure";
			this.pnlNConfigure.Size = new Size(22, 29);
			// 
			// btnNConfigure
			// 
			this.btnNConfigure.Dock = DockStyle.Fill;
			this.btnNConfigure.Name = "btnNConfigure";
			this.btnNConfigure.Text = "...";
			this.btnNConfigure.Click += new EventHandler(this.btnNConfigure_Click);
			// 
			// grpAudioEncoding
			// 
			this.grpAudioEncoding.Controls.Add(this.cboAudioCodec);
			this.grpAudioEncoding.Controls.Add(this.lblNAudioBitrate);
			this.grpAudioEncoding.Controls.Add(this.cboAudioBitrate);
			this.grpAudioEncoding.Controls.Add(this.lblNAudioFormat);
			this.grpAudioEncoding.Controls.Add(this.cboAudioFormat);
			this.grpAudioEncoding.Location = new Point(71, 195);
			this.grpAudioEncoding.Name = "grpAudioEncoding";
			this.grpAudioEncoding.Text = "Audio Encoding";
			// 
			// cboAudioCodec
			// 
			this.cboAudioCodec.Items.AddRange(new object[] { "AAC", "MP3" });
			this.cboAudioCodec.Location = new Point(7, 19);
			this.cboAudioCodec.Name = "cboAudioCodec";
			this.cboAudioCodec.Text = "AAC";
			// 
			// lblNAudioBitrate
			// 
			this.lblNAudioBitrate.AutoSize = true;
			this.lblNAudioBitrate.Name = "lblNAudioBitrate";
			this.lblNAudioBitrate.Text = "Bitrate";
			// 
			// cboAudioBitrate
			// 
			this.cboAudioBitrate.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboAudioBitrate.Name = "cboAudioBitrate";
			// 
			// lblNAudioFormat
			// 
			this.lblNAudioFormat.AutoSize = true;
			this.lblNAudioFormat.Name = "lblNAudioFormat";
			this.lblNAudioFormat.Text = "Format";
			// 
			// cboAudioFormat
			// 
			this.cboAudioFormat.Items.AddRange(new object[] { "44100 Hz stereo", "48000 Hz stereo" });
			this.cboAudioFormat.Name = "cboAudioFormat";
			this.cboAudioFormat.Text = "44100 Hz stereo";
			// 
			// grpNetworkConnection
			// 
			this.grpNetworkConnection.Controls.Add(this.cboAdapter);
			this.grpNetworkConnection.Name = "grpNetworkConnection";
			this.grpNetworkConnection.Text = "Network Connection";
			// 
			// cboAdapter
			// 
			this.cboAdapter.Items.AddRange(new object[] { "Default" });
			this.cboAdapter.Location = new Point(7, 17);
			this.cboAdapter.Name = "cboAdapter";
			this.cboAdapter.Text = "Default";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Name = "pictureBox1";
			// 
			// chkRecordStream
			// 
			this.chkRecordStream.AutoSize = true;
			this.chkRecordStream.Name = "chkRecordStream";
			this.chkRecordStream.Text = "Record stream";
			// 
			// lblVersion
			// 
			this.lblVersion.AutoSize = true;
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Text = "stand-in";
			// 
			// flpMultitrack
			// 
			this.flpMultitrack.AutoSize = true;
			this.flpMultitrack.Controls.Add(this.pbMultitrack);
			this.flpMultitrack.Name = "flpMultitrack";
			// 
			// pbMultitrack
			// 
			this.pbMultitrack.Name = "pbMultitrack";
			this.pbMultitrack.Size = new Size(16, 16);
			// 
			// flpStreamDelay
			// 
			this.flpStreamDelay.AutoSize = true;
			this.flpStreamDelay.Controls.Add(this.numStreamDelay);
			this.flpStreamDelay.Controls.Add(this.pictureBox2);
			this.flpStreamDelay.Name = "flpStreamDelay";
			// 
			// numStreamDelay
			// 
			this.numStreamDelay.Name = "numStreamDelay";
			this.numStreamDelay.Size = new Size(50, 20);
			// 
			// pictureBox2
			// 
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new Size(16, 16);
			// 
			// lnkSignUpHere
			// 
			this.lnkSignUpHere.AutoSize = true;
			this.lnkSignUpHere.Name = "lnkSignUpHere";
			// 
			// btnDeleteChannel
			// 
			this.btnDeleteChannel.Name = "btnDeleteChannel";
			this.btnDeleteChannel.Size = new Size(100, 23);
			this.btnDeleteChannel.Text = "Delete Channel";
			// 
			// btnOK
			// 
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			// 
			// SocialChannel1
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.pnlMainBorder);
			this.Controls.Add(this.grpChannel);
			this.Controls.Add(this.grpVideoEncoding);
			this.Controls.Add(this.grpAudioEncoding);
			this.Controls.Add(this.grpNetworkConnection);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.chkRecordStream);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.flpMultitrack);
			this.Controls.Add(this.flpStreamDelay);
			this.Controls.Add(this.lnkSignUpHere);
			this.Controls.Add(this.btnDeleteChannel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "SocialChannel1";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
