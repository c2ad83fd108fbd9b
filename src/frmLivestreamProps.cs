/*
 * Provides the Livestream channel properties form on top of SocialChannel1, adding a Flash
 * buffer-time panel and an auto-VOD checkbox to the inherited layout. Setting Channel pushes its
 * buffer time and resolution into the OAuthLivestream object held in _oAuth. OnLoad copies the
 * channel's values into the controls, and btnOK_Click writes them back before the base OK handling
 * runs. The video-encoding dialog hooks carry the buffer time into and out of that dialog and keep
 * a reference to it for the max-bitrate reset callback. Per-user service profiles are loaded and
 * stored through the add-in host under the key ServiceId plus the OAuth username.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using BriviRa.Quamelix.AddinFramework;
using LivestreamAddin;
using QuameLix.ControlLibrary;

namespace BriviRa.Quamelix.AddIn
{
	public class frmLivestreamProps : SocialChannel1
	{
		#region Designer wrapper methods

		/// <summary>
		/// This adjusts the position of controls in accordance to the differences between old and new preset UI.
		/// </summary>
		protected override void OnAfterPositionVesTable()
		{
			base.OnAfterPositionVesTable();

			// new preset (and rate control) UI doesn't have pnlNPreset
			if (!this.pnlNPreset.Visible)
			{
				// calculate 8px gap (1px border, 6px padding, 1px border) in relation to pnlNPreset left and size
				if (isHw)
				{
					// When isHw is set, the buffer-time panel follows pnlNMaxKeyint rather than
					// pnlNBuffer. Each Left is the previous panel's Right minus x1f, so neighbours
					// share one border pixel; at DpiScaleX 1.25 a Right of 300 gives Left
					// Math.Round(298.75) = 299.
					pnlNBufferTime.Left = (int)Math.Round(pnlNMaxKeyint.Right - x1f);
				}
				else
				{
					pnlNBufferTime.Left = (int)Math.Round(pnlNBuffer.Right - x1f);
				}

				// The order matters because each line reads the Right of the panel placed just
				// before it.
				pnlNFPS.Left = (int)Math.Round(pnlNBufferTime.Right - x1f);
				pnlNResolution.Left = (int)Math.Round(pnlNFPS.Right - x1f);
				pnlNExtra.Left = (int)Math.Round(pnlNResolution.Right - x1f);
				// Returning here skips the pnlStrictCBR check below.
				return;
			}

			// same goes for pnlStrictCBR, but that's depending on the CLI coder selected
			if (!this.pnlStrictCBR.Visible)
			{
				// Reached only while pnlNPreset is visible; if pnlStrictCBR is visible too, no
				// panel is moved and the base positions stay.
				pnlNBufferTime.Left = (int)Math.Round(pnlNBuffer.Right - x1f);
				pnlNFPS.Left = (int)Math.Round(pnlNBufferTime.Right - x1f);
				pnlNResolution.Left = (int)Math.Round(pnlNFPS.Right - x1f);
				pnlNExtra.Left = (int)Math.Round(pnlNResolution.Right - x1f);
				return;
			}
		}

		/// <summary>
		/// This adjusts the position of controls in accordance to the differences between old and new preset UI.
		/// </summary>
		protected override void OnAfterResetVesTable()
		{
			base.OnAfterResetVesTable();

			// After a reset the chain always starts from pnlNBuffer, whatever the panel
			// visibility.
			pnlNBufferTime.Left = (int)Math.Round(pnlNBuffer.Right - x1f);
			pnlNFPS.Left = (int)Math.Round(pnlNBufferTime.Right - x1f);
			pnlNResolution.Left = (int)Math.Round(pnlNFPS.Right - x1f);
			pnlNExtra.Left = (int)Math.Round(pnlNResolution.Right - x1f);
		}

		/// <summary>
		/// This sets the Maximum Bitrate box automatically to double its value as the Buffer bitrate.
		/// </summary>
		private void OnAfterInitFields(bool reset)
		{
			if (reset)
			{
				// Runs only on reset and reads the dialog through custVec, which the before-show
				// hook sets. With a max bitrate of 2500 and a multiplier of 2, both buffer boxes
				// become 5000.
				this.custVec.numBuffer.Value = this.custVec.numBuffer2.Value = this.numMaxBitrate2.Value * this.MaxBitrateToBufferSizeMultiplier;
			}
		}

		#endregion Designer wrapper methods
		public static string ServiceName = "Livestream";
		public static string MenuName = "Livestream";
		public static System.Drawing.Bitmap ServiceIcon = LivestreamAddin.Properties.Resources._16x16_Livestream;

		private AnnounceConfigUI _announceConfigUI;
		/// <summary>
		/// Holds the result of the last UpdateChannel; while true, the configuration GUI opens on
		/// the status panel.
		/// </summary>
		private bool _showPosted = false;
		private bool _useNewPresetUI = false;

		// prevent the reposition from being made repeatedly on each Apply
		private bool _topAdjustedForNewPresetUI = false;
		/// <summary>
		/// The encoding dialog passed to the last before-show hook.
		/// </summary>
		QuameLix.ControlLibrary.VideoEncodingConfig custVec;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox chkAutoVod;
		private System.Windows.Forms.Panel pnlNBufferTime;
		private System.Windows.Forms.Label lblNBufferTime1;
		private System.Windows.Forms.Label lblNBufferTime2;
		private System.Windows.Forms.Label lblNVBufferTime;

		#region Overrides of SocialChannel1

		public override Guid _serviceId 
		{
			get
			{
				// A fixed identifier; every get builds a new Guid with the same value.
				return new Guid("2b7115f0-c065-46a2-977b-9e9b64d67b56");
			}
		}

		public override Channel Channel
		{
			set
			{
				// The base setter runs first so that the two calls below read the new channel
				// through the getter.
				base.Channel = value;
				// By default, set buffer time to value indicated in LiveStream Dashboard.
				SetBufferTime();
				SetResolution();
			}

			get
			{
				return base.Channel;
			}
		}

		void SetResolution()
		{
			// _oAuth is null in design mode, because the constructor returns before creating it.
			if (_oAuth == null)
			{
				return;
			}
			OAuthLivestream livestream = (OAuthLivestream)_oAuth;
			if (Channel == null)
			{
				// Without a channel the resolution is cleared to 0 x 0.
				livestream.VideoHeight = 0;
				livestream.VideoWidth = 0;
				return;
			}
			livestream.VideoWidth = Channel.VideoWidth;
			livestream.VideoHeight = Channel.VideoHeight;
		}



		void SetBufferTime()
		{
			// A null channel passes an empty buffer time.
			SetBufferTime(Channel == null ? "" : Channel.BufferTime);
		}

		void SetBufferTime(string bufferTime)
		{
			if (_oAuth != null)
			{
				((OAuthLivestream) _oAuth).BufferTime = bufferTime;
			}
		}

		#endregion


#region Constructors
		public frmLivestreamProps()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			_serviceName = ServiceName;

			if (DesignMode)
				return;

			// Created after InitializeComponent; until then, channel assignments do not reach
			// _oAuth.
			_oAuth = new OAuthLivestream(this);
		}

		/// <summary>
		/// Runs the default constructor first, then activates the form with the host.
		/// </summary>
		public frmLivestreamProps(IAddinHost addinHost) : this()
		{
			OnActivate(addinHost);
		}
#endregion
		/// <summary>
		/// One pixel scaled by the horizontal DPI factor, used as the overlap between adjacent
		/// panels.
		/// </summary>
		float x1f = 1 * QuameLix.ControlLibrary.Utils.DpiScaleX;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The logo image is disposed and detached before the base dispose runs.
			if (pictureBox1.Image != null)
			{
				pictureBox1.Image.Dispose();
				pictureBox1.Image = null;
			}

			_oAuth = null;
			PerformanceMonitor.Dispose();

		
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.chkAutoVod = new System.Windows.Forms.CheckBox();
			this.pnlNBufferTime = new System.Windows.Forms.Panel();
			this.lblNVBufferTime = new System.Windows.Forms.Label();
			this.lblNBufferTime2 = new System.Windows.Forms.Label();
			this.lblNBufferTime1 = new System.Windows.Forms.Label();
			this.grpChannel.SuspendLayout();
			this.grpVideoEncoding.SuspendLayout();
			this.grpAudioEncoding.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.pnlBwTest.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMaxBitrate)).BeginInit();
			this.pnlNConfigure.SuspendLayout();
			this.pnlNExtra.SuspendLayout();
			this.pnlNBuffer.SuspendLayout();
			this.pnlNResolution.SuspendLayout();
			this.pnlNPreset.SuspendLayout();
			this.pnlNMaxKeyint.SuspendLayout();
			this.pnlNQuality.SuspendLayout();
			this.pnlStrictCBR.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMaxBitrate2)).BeginInit();
			this.flpStreamDelay.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numStreamDelay)).BeginInit();
			this.pnlNFPS.SuspendLayout();
			this.grpNetworkConnection.SuspendLayout();
			this.flpMultitrack.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbMultitrack)).BeginInit();
			this.pnlNBufferTime.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpChannel
			// 
			this.grpChannel.Margin = new System.Windows.Forms.Padding(4);
			this.grpChannel.Padding = new System.Windows.Forms.Padding(4);
			this.grpChannel.Size = new System.Drawing.Size(581, 96);
			// 
			// chkRecordStream
			// 
			this.chkRecordStream.Location = new System.Drawing.Point(71, 298);
			this.chkRecordStream.Margin = new System.Windows.Forms.Padding(4);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(573, 410);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
			this.btnCancel.TabIndex = 11;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(492, 410);
			this.btnOK.Margin = new System.Windows.Forms.Padding(4);
			this.btnOK.TabIndex = 10;
			// 
			// txtUsername
			// 
			this.txtUsername.Margin = new System.Windows.Forms.Padding(5);
			this.txtUsername.Size = new System.Drawing.Size(506, 20);
			// 
			// txtPassword
			// 
			this.txtPassword.Margin = new System.Windows.Forms.Padding(5);
			this.txtPassword.Size = new System.Drawing.Size(506, 20);
			// 
			// cboStreamChannel
			// 
			this.cboStreamChannel.Margin = new System.Windows.Forms.Padding(4);
			this.cboStreamChannel.Size = new System.Drawing.Size(412, 21);
			// 
			// grpVideoEncoding
			// 
			this.grpVideoEncoding.Controls.Add(this.pnlNBufferTime);
			this.grpVideoEncoding.Margin = new System.Windows.Forms.Padding(4);
			this.grpVideoEncoding.Padding = new System.Windows.Forms.Padding(4);
			this.grpVideoEncoding.Size = new System.Drawing.Size(581, 76);
			this.grpVideoEncoding.Controls.SetChildIndex(this.pnlNFPS, 0);
			this.grpVideoEncoding.Controls.SetChildIndex(this.numMaxBitrate2, 0);
			this.grpVideoEncoding.Controls.SetChildIndex(this.cboCodec1, 0);
			this.grpVideoEncoding.Controls.SetChildIndex(this.lblNCodec, 0);
			this.grpVideoEncoding.Controls.SetChildIndex(this.lblNMaxBitrate, 0);
			this.grpVideoEncoding.Controls.SetChildIndex(this.numMaxBitrate, 0);
			this.grpVideoEncoding.Controls.SetChildIndex(this.lblQMode, 0);
			this.grpVideoEncoding.Controls.SetChildIndex(this.cboMode, 0);
			this.grpVideoEncoding.Controls.SetChildIndex(this.txtnumBitrate, 0);
			this.grpVideoEncoding.Controls.SetChildIndex(this.pnlStrictCBR, 0);
			this.grpVideoEncoding.Controls.SetChildIndex(this.pnlNQuality, 0);
			this.grpVideoEncoding.Controls.SetChildIndex(this.pnlNMaxKeyint, 0);
			this.grpVideoEncoding.Controls.SetChildIndex(this.pnlNPreset, 0);
			this.grpVideoEncoding.Controls.SetChildIndex(this.pnlNResolution, 0);
			this.grpVideoEncoding.Controls.SetChildIndex(this.pnlNBuffer, 0);
			this.grpVideoEncoding.Controls.SetChildIndex(this.pnlNExtra, 0);
			this.grpVideoEncoding.Controls.SetChildIndex(this.pnlNConfigure, 0);
			this.grpVideoEncoding.Controls.SetChildIndex(this.lblVideoEncoding, 0);
			this.grpVideoEncoding.Controls.SetChildIndex(this.pnlNBufferTime, 0);
			// 
			// grpAudioEncoding
			// 
			this.grpAudioEncoding.Margin = new System.Windows.Forms.Padding(4);
			this.grpAudioEncoding.Padding = new System.Windows.Forms.Padding(4);
			this.grpAudioEncoding.Size = new System.Drawing.Size(581, 45);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = LivestreamAddin.Properties.Resources.Vert_Livestream;
			this.pictureBox1.Location = new System.Drawing.Point(9, 12);
			this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
			this.pictureBox1.Size = new System.Drawing.Size(56, 237);
			// 
			// lnkSignUpHere
			// 
			this.lnkSignUpHere.LinkArea = new System.Windows.Forms.LinkArea(0, 36);
			this.lnkSignUpHere.Location = new System.Drawing.Point(68, 385);
			this.lnkSignUpHere.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lnkSignUpHere.Size = new System.Drawing.Size(189, 13);
			this.lnkSignUpHere.TabIndex = 8;
			this.lnkSignUpHere.Tag = "https://links.example/signup";
			this.lnkSignUpHere.Text = "No Livestream account? Sign up here.";
			// 
			// pnlBwTest
			// 
			this.pnlBwTest.Location = new System.Drawing.Point(486, 65);
			// 
			// txtnumBitrate
			// 
			this.txtnumBitrate.Location = new System.Drawing.Point(369, 22);
			this.txtnumBitrate.Margin = new System.Windows.Forms.Padding(4);
			// 
			// cboMode
			// 
			this.cboMode.Location = new System.Drawing.Point(489, 19);
			this.cboMode.Margin = new System.Windows.Forms.Padding(4);
			// 
			// lblQMode
			// 
			this.lblQMode.Location = new System.Drawing.Point(441, 19);
			this.lblQMode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			// 
			// lblNMaxBitrate
			// 
			this.lblNMaxBitrate.Location = new System.Drawing.Point(291, 19);
			this.lblNMaxBitrate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			// 
			// cboAudioCodec
			// 
			this.cboAudioCodec.Margin = new System.Windows.Forms.Padding(4);
			this.cboAudioCodec.Size = new System.Drawing.Size(164, 21);
			// 
			// cboAudioBitrate
			// 
			this.cboAudioBitrate.Location = new System.Drawing.Point(295, 19);
			this.cboAudioBitrate.Margin = new System.Windows.Forms.Padding(4);
			this.cboAudioBitrate.Size = new System.Drawing.Size(95, 21);
			// 
			// cboAudioFormat
			// 
			this.cboAudioFormat.Location = new System.Drawing.Point(441, 19);
			this.cboAudioFormat.Margin = new System.Windows.Forms.Padding(4);
			this.cboAudioFormat.Size = new System.Drawing.Size(136, 21);
			// 
			// lblNAudioBitrate
			// 
			this.lblNAudioBitrate.Location = new System.Drawing.Point(220, 19);
			this.lblNAudioBitrate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			// 
			// lblNAudioFormat
			// 
			this.lblNAudioFormat.Location = new System.Drawing.Point(393, 19);
			this.lblNAudioFormat.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			// 
			// pnlMainBorder
			// 
			this.pnlMainBorder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.pnlMainBorder.Location = new System.Drawing.Point(70, 10);
			this.pnlMainBorder.Margin = new System.Windows.Forms.Padding(4);
			this.pnlMainBorder.Size = new System.Drawing.Size(584, 283);
			// 
			// numMaxBitrate
			// 
			this.numMaxBitrate.Location = new System.Drawing.Point(366, 19);
			this.numMaxBitrate.Margin = new System.Windows.Forms.Padding(4);
			// 
			// pnlNConfigure
			// 
			this.pnlNConfigure.Location = new System.Drawing.Point(555, 42);
			this.pnlNConfigure.Margin = new System.Windows.Forms.Padding(4);
			// 
			// pnlNExtra
			// 
			this.pnlNExtra.Location = new System.Drawing.Point(492, 42);
			this.pnlNExtra.Margin = new System.Windows.Forms.Padding(4);
			// 
			// pnlNResolution
			// 
			this.pnlNResolution.Location = new System.Drawing.Point(425, 42);
			this.pnlNResolution.Margin = new System.Windows.Forms.Padding(4);
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(539, 298);
			this.lblVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			// 
			// numMaxBitrate2
			// 
			this.numMaxBitrate2.Location = new System.Drawing.Point(358, 19);
			this.numMaxBitrate2.Margin = new System.Windows.Forms.Padding(4);
			// 
			// cboCodec1
			// 
			this.cboCodec1.Margin = new System.Windows.Forms.Padding(4);
			this.cboCodec1.Size = new System.Drawing.Size(235, 21);
			// 
			// flpStreamDelay
			// 
			this.flpStreamDelay.Location = new System.Drawing.Point(68, 360);
			this.flpStreamDelay.Margin = new System.Windows.Forms.Padding(4);
			this.flpStreamDelay.TabIndex = 7;
			// 
			// pnlNFPS
			// 
			this.pnlNFPS.Location = new System.Drawing.Point(369, 42);
			this.pnlNFPS.Margin = new System.Windows.Forms.Padding(4);
			// 
			// grpNetworkConnection
			// 
			this.grpNetworkConnection.Location = new System.Drawing.Point(71, 245);
			this.grpNetworkConnection.Margin = new System.Windows.Forms.Padding(4);
			this.grpNetworkConnection.Padding = new System.Windows.Forms.Padding(4);
			this.grpNetworkConnection.Size = new System.Drawing.Size(581, 45);
			// 
			// cboAdapter
			// 
			this.cboAdapter.Margin = new System.Windows.Forms.Padding(4);
			this.cboAdapter.Size = new System.Drawing.Size(512, 21);
			// 
			// btnDeleteChannel
			// 
			this.btnDeleteChannel.Location = new System.Drawing.Point(70, 410);
			this.btnDeleteChannel.Margin = new System.Windows.Forms.Padding(2);
			this.btnDeleteChannel.TabIndex = 9;
			// 
			// flpMultitrack
			// 
			this.flpMultitrack.Location = new System.Drawing.Point(89, 319);
			// 
			// chkAutoVod
			// 
			this.chkAutoVod.AutoSize = true;
			this.chkAutoVod.Location = new System.Drawing.Point(71, 341);
			this.chkAutoVod.Name = "chkAutoVod";
			this.chkAutoVod.Size = new System.Drawing.Size(237, 17);
			this.chkAutoVod.TabIndex = 6;
			this.chkAutoVod.Text = "Add recording to top of Video on Demand list";
			this.chkAutoVod.UseVisualStyleBackColor = true;
			// 
			// pnlNBufferTime
			// 
			this.pnlNBufferTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlNBufferTime.Controls.Add(this.lblNVBufferTime);
			this.pnlNBufferTime.Controls.Add(this.lblNBufferTime2);
			this.pnlNBufferTime.Controls.Add(this.lblNBufferTime1);
			this.pnlNBufferTime.Location = new System.Drawing.Point(305, 42);
			this.pnlNBufferTime.Name = "pnlNBufferTime";
			this.pnlNBufferTime.Size = new System.Drawing.Size(65, 29);
			this.pnlNBufferTime.TabIndex = 48;
			// 
			// lblNVBufferTime
			// 
			this.lblNVBufferTime.AutoSize = true;
			this.lblNVBufferTime.ForeColor = System.Drawing.Color.White;
			this.lblNVBufferTime.Location = new System.Drawing.Point(31, 13);
			this.lblNVBufferTime.Name = "lblNVBufferTime";
			this.lblNVBufferTime.Size = new System.Drawing.Size(13, 13);
			this.lblNVBufferTime.TabIndex = 2;
			this.lblNVBufferTime.Text = "0";
			// 
			// lblNBufferTime2
			// 
			this.lblNBufferTime2.AutoSize = true;
			this.lblNBufferTime2.ForeColor = System.Drawing.Color.FromArgb(118, 118, 118);
			this.lblNBufferTime2.Location = new System.Drawing.Point(0, 13);
			this.lblNBufferTime2.Name = "lblNBufferTime2";
			this.lblNBufferTime2.Size = new System.Drawing.Size(35, 13);
			this.lblNBufferTime2.TabIndex = 1;
			this.lblNBufferTime2.Text = "(secs)";
			// 
			// lblNBufferTime1
			// 
			this.lblNBufferTime1.AutoSize = true;
			this.lblNBufferTime1.ForeColor = System.Drawing.Color.FromArgb(118, 118, 118);
			this.lblNBufferTime1.Location = new System.Drawing.Point(0, 1);
			this.lblNBufferTime1.Name = "lblNBufferTime1";
			this.lblNBufferTime1.Size = new System.Drawing.Size(63, 13);
			this.lblNBufferTime1.TabIndex = 0;
			this.lblNBufferTime1.Text = "Flash Buffer";
			// 
			// frmLivestreamProps
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(663, 447);
			this.Controls.Add(this.chkAutoVod);
			this.FetchChannelsOnUsernameInput = false;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "frmLivestreamProps";
			this.Text = "Livestream Properties";
			this.Controls.SetChildIndex(this.flpMultitrack, 0);
			this.Controls.SetChildIndex(this.btnDeleteChannel, 0);
			this.Controls.SetChildIndex(this.pnlMainBorder, 0);
			this.Controls.SetChildIndex(this.grpNetworkConnection, 0);
			this.Controls.SetChildIndex(this.lblVersion, 0);
			this.Controls.SetChildIndex(this.flpStreamDelay, 0);
			this.Controls.SetChildIndex(this.chkAutoVod, 0);
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.grpChannel, 0);
			this.Controls.SetChildIndex(this.pictureBox1, 0);
			this.Controls.SetChildIndex(this.grpAudioEncoding, 0);
			this.Controls.SetChildIndex(this.chkRecordStream, 0);
			this.Controls.SetChildIndex(this.lnkSignUpHere, 0);
			this.Controls.SetChildIndex(this.grpVideoEncoding, 0);
			this.grpChannel.ResumeLayout(false);
			this.grpChannel.PerformLayout();
			this.grpVideoEncoding.ResumeLayout(false);
			this.grpVideoEncoding.PerformLayout();
			this.grpAudioEncoding.ResumeLayout(false);
			this.grpAudioEncoding.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.pnlBwTest.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numMaxBitrate)).EndInit();
			this.pnlNConfigure.ResumeLayout(false);
			this.pnlNExtra.ResumeLayout(false);
			this.pnlNExtra.PerformLayout();
			this.pnlNBuffer.ResumeLayout(false);
			this.pnlNBuffer.PerformLayout();
			this.pnlNResolution.ResumeLayout(false);
			this.pnlNResolution.PerformLayout();
			this.pnlNPreset.ResumeLayout(false);
			this.pnlNPreset.PerformLayout();
			this.pnlNMaxKeyint.ResumeLayout(false);
			this.pnlNMaxKeyint.PerformLayout();
			this.pnlNQuality.ResumeLayout(false);
			this.pnlNQuality.PerformLayout();
			this.pnlStrictCBR.ResumeLayout(false);
			this.pnlStrictCBR.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMaxBitrate2)).EndInit();
			this.flpStreamDelay.ResumeLayout(false);
			this.flpStreamDelay.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numStreamDelay)).EndInit();
			this.pnlNFPS.ResumeLayout(false);
			this.pnlNFPS.PerformLayout();
			this.grpNetworkConnection.ResumeLayout(false);
			this.grpNetworkConnection.PerformLayout();
			this.flpMultitrack.ResumeLayout(false);
			this.flpMultitrack.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbMultitrack)).EndInit();
			this.pnlNBufferTime.ResumeLayout(false);
			this.pnlNBufferTime.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			this.LinkColors = new LinkColors
			{
				ActiveLinkColor = Color.SteelBlue,
				LinkColor = Color.SteelBlue,
				DisabledLinkColor = Color.CornflowerBlue,
				VisitedLinkColor = Color.LightSteelBlue
			};

			if (DesignMode)
				return;

			int autoVod = 0;
			// A null config value or unparsable text makes TryParse fail and leaves autoVod at 0,
			// so "1" checks the box and a missing entry unchecks it.
			int.TryParse(Channel == null ? null : Channel.GetRtmpConfig("autoVOD"), NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out autoVod);
			chkAutoVod.Checked = autoVod != 0;

			// A null or empty buffer time is shown as "0".
			lblNVBufferTime.Text = Channel == null || string.IsNullOrEmpty(Channel.BufferTime) ? "0" : Channel.BufferTime;
		}

		/// <summary>
		/// Used by the frontend to save the updated Data
		/// </summary>
		public void SaveHostDataStore()
		{
			// The clear step removes the first stored profile and saves, so when only one profile
			// existed the reload below finds none and creates a fresh account with rememberMe 1.
			this.ClearHostDataStore();

			// Any exception is ignored without a message.
			try
			{
				if (Host != null)
				{
					string id = ServiceId + OAuth.Username;
					_serviceProfiles = ServicePropertiesList.Deserialize(Host.LoadShareServiceData(id));

					// If this account is new, create its settings with remember me turned on
					if (ServiceProfiles.Count == 0)
					{
						ServiceProfiles.Add(CreateNewAccount());
						ServiceProfiles[0].SetIntegerProperty("rememberMe", 1);
					}

					_serviceProfiles.Id = id;
					Host.StoreShareServiceData(id, ServiceProfiles.Serialize());
				}
			}
			catch (Exception)
			{
			}
		}

		private ServiceProperties CreateNewAccount()
		{
			ServiceProperties props = new ServiceProperties();
			// New accounts start with rememberMe 0; SaveHostDataStore raises it to 1.
			props.IntegerProperties.Add("rememberMe", 0);

			return props;
		}

		/// <summary>
		/// Used by the frontend to remove the invalid Data
		/// </summary>
		private void ClearHostDataStore()
		{
			try
			{
				if (Host != null)
				{
					string id = ServiceId + OAuth.Username;
					_serviceProfiles = ServicePropertiesList.Deserialize(Host.LoadShareServiceData(id));
					_serviceProfiles.Id = id;

					if (_serviceProfiles.Count > 0)
					{
						_serviceProfiles.Remove(ServiceProfiles[0]);
						Host.StoreShareServiceData(id, ServiceProfiles.Serialize());
					}
				}
			}
			catch (Exception)
			{
			}
		}

		public override string AnnounceText
		{
			get
			{
				return GetLocalizedText("btnUpdateChannel", "Update Channel");
			}
		}

		/// <summary>
		/// Return the image icon for the Livestream Button
		/// </summary>
		public override Bitmap GetSocialButtonImage32x32()
		{
			return LivestreamAddin.Properties.Resources.livestream_icon;
		}

		public override Control CreateSocialConfigurationGUI(Channel channel)
		{
			bool showCachedIntro = false;
			//Load UI Setting
			if (ServiceProfiles.Count > 0)
			{
				//In theory, this is should be zero by default, since the property was loaded already  this is extra insurance
				showCachedIntro = ServiceProfiles[0].GetIntegerProperty("dontShowAgain") == 1;
			}

			return CreateSocialConfigurationGUI(channel, showCachedIntro, OAuth.Username);
		}

		public override Control CreateSocialConfigurationGUI(Channel channel, bool skipIntro, string userName)
		{
			// The profile key is built from OAuth.Username, as in the save and clear methods.
			string id = ServiceId + OAuth.Username;
			_serviceProfiles = ServicePropertiesList.Deserialize(Host.LoadShareServiceData(id));
			_serviceProfiles.Id = id;

			if (ServiceProfiles.Count == 0)
			{
				ServiceProfiles.Add(CreateNewAccount());
			}

			// The announce panel is built once and reused on later calls.
			if (_announceConfigUI == null)
				_announceConfigUI = new AnnounceConfigUI(this);

			if (ServiceProfiles.Count == 0)
			{
				ServiceProfiles.Add(CreateNewAccount());
			}
			// With rememberMe 1 the intro panel goes behind the others and the checkbox reflects
			// the stored setting.
			if (ServiceProfiles[0].GetIntegerProperty("rememberMe") == 1)
			{

				//used to reset the intro form on next login
				_announceConfigUI.pnlIntro.SendToBack();
				_announceConfigUI.chkRememberMe.Checked = true;
			}

			_announceConfigUI.lblChannelName.Text = Channel.Name;

			// If you clicked OK once, we'll just show the form you
			// last saw. This is to match Flash addins.
			if (_showPosted)
				_announceConfigUI.pnlStatus.BringToFront();

			return _announceConfigUI;
		}

		public override bool UpdateChannel()
		{
			// While the intro panel is the top child window, posting is refused and the user is
			// told to click Continue.
			if (IsShowingChannelIntro)
			{
				frmMessageBox.Show(GetLocalizedText("msgClickContinue", "Please click \"Continue\" button."),
					Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}

			// The channel's credentials and stream channel are copied into the OAuth object before
			// the description is posted.
			OAuthLivestream oAuth = OAuth as OAuthLivestream;
			oAuth.Username = Channel.Username;
			oAuth.Password = Channel.Password;
			oAuth.StreamChannel = Channel.StreamChannel;

			// The post result both chooses the panel or warning shown and is kept for later GUI
			// creation.
			_showPosted = oAuth.UpdateChannel(_announceConfigUI.txtDescription.Text);
			if (_showPosted)
				_announceConfigUI.pnlStatus.BringToFront();
			else
				frmMessageBox.Show(
					GetLocalizedText("msgUnableToUpdateChannel", "Unable to post update. Your update might have invalid characters."),
					Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);

			return _showPosted;
		}

		#endregion

		#region Overrides of ChannelProps

		internal protected override string FlashUserAgent
		{
			get { return "QuameLix/?"; }
		}

		#endregion

		#region Overrides of frmEncodingProps

		protected override QuameLix.ControlLibrary.VideoEncodingConfig GetVideoEncodingConfigDialog()
		{
			return new LivestreamAddin.VideoEncodingConfig();
		}

		/// <summary>
		/// Put Livestream-specific stuff into VEC dialog before it's shown.
		/// </summary>
		protected override void OnVideoEncodingConfigBeforeShowDialog(QuameLix.ControlLibrary.VideoEncodingConfig vec)
		{
		
			#region Base Processing
			base.OnVideoEncodingConfigBeforeShowDialog(vec);
			#endregion
			LivestreamAddin.VideoEncodingConfig liveVec = vec as LivestreamAddin.VideoEncodingConfig;
			if (liveVec != null)
			{
				
				//Used to restore buffertime between states
				liveVec.bufferTime = Channel == null ? lblNVBufferTime.Text : Channel.BufferTime;
			}	// end if


			#region Post-processing hack for new Max Bitrate behavior
			// This sets the Maximum Bitrate box automatically to double its value as the Buffer bitrate.
			vec.AfterInitFields = OnAfterInitFields;
			custVec = vec;
			#endregion // new Max Bitrate hack
			// end of post-processing hack for new Max Bitrate behavior
		}	// end of method

		/// <summary>
		/// Put Livestream-specific stuff into VEC dialog after it's shown.
		/// </summary>
		protected override void OnVideoEncodingConfigAfterShowDialog(QuameLix.ControlLibrary.VideoEncodingConfig vec)
		{
			#region Base processing
			base.OnVideoEncodingConfigAfterShowDialog(vec);
			#endregion
			#region Extra
			LivestreamAddin.VideoEncodingConfig liveVec = vec as LivestreamAddin.VideoEncodingConfig;
			if (liveVec != null)
			{
				
				// The dialog result updates the label and any channel, so a later OK saves
				// the same value.
				lblNVBufferTime.Text = liveVec.bufferTime;
				if (Channel != null)
					Channel.BufferTime = liveVec.bufferTime;
			}
			#endregion
		}	// end of method


		internal override void btnOK_Click(Object sender, EventArgs e)
		{
			if (Channel == null)
			{
				// Assigning through the Channel setter also pushes the new channel's empty values
				// into _oAuth; the lines below then overwrite them.
				Channel = new Channel();
			}

			// The label is the source of the saved buffer time, whether it came from the channel
			// or from the dialog.
			Channel.BufferTime = lblNVBufferTime.Text;
			SetBufferTime(Channel.BufferTime);
			SetResolution();

			// Stored as "1" or "0", which OnLoad parses back into the checkbox.
			Channel.SetRtmpConfig("autoVOD", chkAutoVod.Checked ? "1" : "0");
			// The base handler runs last, after the channel holds the Livestream-specific values.
			base.btnOK_Click(sender, e);
		}
		#endregion


		#region Overrides of ChannelProps

		protected override bool IsShowingChannelIntro
		{
			get
			{
				// Compares the announce UI's top child window with the intro panel; a zero handle
				// means no child, so the intro counts as not showing.
				IntPtr hwndTop = BriviRa.Quamelix.AddinFramework.Utils.GetTopWindow(_announceConfigUI.Handle);
				return hwndTop != IntPtr.Zero &&
					hwndTop == _announceConfigUI.pnlIntro.Handle;
			}
		}

		#endregion

		#region Overrides of AddinForm

		protected override void LoadResourceManagers()
		{
			base.LoadResourceManagers();

			string name = Assembly.GetExecutingAssembly().GetName().Name;
			// Adds a file-based resource manager named after this assembly, read from the host's
			// localization path.
			ResMgrs.Add(ResourceManager.CreateFileBasedResourceManager(name, Host.LocalizationPath, null));
		}

		#endregion

		#region Overrides of frmEncodingProps

		protected override bool UseKbitAudioRate
		{
			// Always true for this service.
			get { return true; }
		}

		#endregion




	}	// end of class
}	// end of namespace
