// Stand-in for the broadcasting program that loads the add-in: one channel kept in memory and
// the three places where the host calls the add-in. It is not the host's code.
// Usage: Host.exe [width,height]   (the host's "resolution" property, 1280,720 by default)
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BriviRa.Quamelix.AddIn;
using BriviRa.Quamelix.AddinFramework;

namespace Host
{
	public class frmHost : Form
	{
		private readonly IAddinHost _host;
		private readonly Channel _channel = new Channel { Name = "My Livestream channel" };

		private Button btnProperties;
		private Button btnStart;
		private Button btnSocial;
		private TextBox txtOutput;

		[STAThread]
		static void Main(string[] args)
		{
			string folder = AppDomain.CurrentDomain.BaseDirectory;
			var host = new AddinHost(args.Length > 0 ? args[0] : "1280,720", Path.Combine(folder, "data"), Path.Combine(folder, "Localization"));
			Application.Run(new frmHost(host));
		}

		public frmHost(IAddinHost host)
		{
			InitializeComponent();
			_host = host;
			btnProperties.Text = frmLivestreamProps.MenuName;
			btnProperties.Image = frmLivestreamProps.ServiceIcon;
			using (var props = new frmLivestreamProps(host))
			{
				btnSocial.Text = props.AnnounceText;
				btnSocial.Image = props.GetSocialButtonImage32x32();
			}
		}

		private frmLivestreamProps CreateProps()
		{
			return new frmLivestreamProps(_host) { Channel = _channel };
		}

		private void btnProperties_Click(object sender, EventArgs e)
		{
			using (frmLivestreamProps props = CreateProps())
			{
				props.ShowDialog(this);
			}
		}

		private void btnStart_Click(object sender, EventArgs e)
		{
			using (frmLivestreamProps props = CreateProps())
			{
				var args = new StartStreamArgs { Channel = _channel };
				txtOutput.Text = props.OAuth.GetRtmp(args)
					? "RTMP URL: " + args.RtmpUrl + Environment.NewLine + "Obfuscated: " + _channel.GetRtmpConfig("RtmpUrlObf")
					: "No publish URL: set username and password in " + frmLivestreamProps.MenuName + ".";
			}
		}

		private void btnSocial_Click(object sender, EventArgs e)
		{
			using (frmLivestreamProps props = CreateProps())
			using (var window = new Form { Text = props.AnnounceText, ClientSize = new Size(300, 170) })
			{
				Control gui = props.CreateSocialConfigurationGUI(_channel);
				gui.Dock = DockStyle.Fill;
				var btnPost = new Button { Text = "Post", Dock = DockStyle.Bottom };
				btnPost.Click += delegate { txtOutput.Text = "Posted: " + props.UpdateChannel(); };
				window.Controls.Add(gui);
				window.Controls.Add(btnPost);
				window.ShowDialog(this);
			}
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.btnProperties = new Button();
			this.btnStart = new Button();
			this.btnSocial = new Button();
			this.txtOutput = new TextBox();
			this.SuspendLayout();
			// 
			// btnProperties
			// 
			this.btnProperties.Location = new Point(12, 12);
			this.btnProperties.Name = "btnProperties";
			this.btnProperties.Size = new Size(150, 40);
			this.btnProperties.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnProperties.Click += new EventHandler(this.btnProperties_Click);
			// 
			// btnStart
			// 
			this.btnStart.Location = new Point(168, 12);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new Size(150, 40);
			this.btnStart.Text = "Start stream";
			this.btnStart.Click += new EventHandler(this.btnStart_Click);
			// 
			// btnSocial
			// 
			this.btnSocial.Location = new Point(324, 12);
			this.btnSocial.Name = "btnSocial";
			this.btnSocial.Size = new Size(150, 40);
			this.btnSocial.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnSocial.Click += new EventHandler(this.btnSocial_Click);
			// 
			// txtOutput
			// 
			this.txtOutput.Location = new Point(12, 60);
			this.txtOutput.Multiline = true;
			this.txtOutput.Name = "txtOutput";
			this.txtOutput.ReadOnly = true;
			this.txtOutput.ScrollBars = ScrollBars.Vertical;
			this.txtOutput.Size = new Size(462, 130);
			// 
			// frmHost
			// 
			this.ClientSize = new Size(486, 202);
			this.Controls.Add(this.btnProperties);
			this.Controls.Add(this.btnStart);
			this.Controls.Add(this.btnSocial);
			this.Controls.Add(this.txtOutput);
			this.Name = "frmHost";
			this.Text = "Host (stand-in)";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
