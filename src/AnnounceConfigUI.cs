/*
 * Stacks three full-size panels and shows one by z-order: the intro, added first, starts on top.
 * Continue sends it to the back so the update panel shows. Only if Remember me is checked, it then
 * has the properties form given at construction save its store.
 */
using System;
using System.Windows.Forms;

namespace BriviRa.Quamelix.AddIn
{
	/// <summary>
	/// The "Update Channel" control: an intro with "Remember me", the channel's description, and
	/// the status shown after a post. The panels fill the control; the top one is showing.
	/// </summary>
	public class AnnounceConfigUI : UserControl
	{
		private frmLivestreamProps _props;

		internal System.Windows.Forms.Panel pnlIntro;
		private System.Windows.Forms.Label lblIntro;
		internal System.Windows.Forms.CheckBox chkRememberMe;
		private System.Windows.Forms.Button btnContinue;
		private System.Windows.Forms.Panel pnlUpdate;
		internal System.Windows.Forms.Label lblChannelName;
		internal System.Windows.Forms.TextBox txtDescription;
		internal System.Windows.Forms.Panel pnlStatus;
		private System.Windows.Forms.Label lblStatus;

		public AnnounceConfigUI(frmLivestreamProps props)
		{
			InitializeComponent();
			_props = props;
		}

		private void btnContinue_Click(object sender, EventArgs e)
		{
			// After this the z-order is update, status, intro; nothing in this class brings the
			// status panel forward.
			pnlIntro.SendToBack();
			if (chkRememberMe.Checked)
			{
				_props.SaveHostDataStore();
			}
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.pnlIntro = new System.Windows.Forms.Panel();
			this.lblIntro = new System.Windows.Forms.Label();
			this.chkRememberMe = new System.Windows.Forms.CheckBox();
			this.btnContinue = new System.Windows.Forms.Button();
			this.pnlUpdate = new System.Windows.Forms.Panel();
			this.lblChannelName = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.pnlStatus = new System.Windows.Forms.Panel();
			this.lblStatus = new System.Windows.Forms.Label();
			this.pnlIntro.SuspendLayout();
			this.pnlUpdate.SuspendLayout();
			this.pnlStatus.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlIntro
			// 
			this.pnlIntro.Controls.Add(this.lblIntro);
			this.pnlIntro.Controls.Add(this.chkRememberMe);
			this.pnlIntro.Controls.Add(this.btnContinue);
			this.pnlIntro.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlIntro.Name = "pnlIntro";
			// 
			// lblIntro
			// 
			this.lblIntro.Location = new System.Drawing.Point(8, 8);
			this.lblIntro.Name = "lblIntro";
			this.lblIntro.Size = new System.Drawing.Size(284, 60);
			this.lblIntro.Text = "Update Channel posts a new description to your Livestream channel.";
			// 
			// chkRememberMe
			// 
			this.chkRememberMe.AutoSize = true;
			this.chkRememberMe.Location = new System.Drawing.Point(8, 80);
			this.chkRememberMe.Name = "chkRememberMe";
			this.chkRememberMe.Text = "Remember me";
			// 
			// btnContinue
			// 
			this.btnContinue.Location = new System.Drawing.Point(8, 110);
			this.btnContinue.Name = "btnContinue";
			this.btnContinue.Text = "Continue";
			this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
			// 
			// pnlUpdate
			// 
			this.pnlUpdate.Controls.Add(this.lblChannelName);
			this.pnlUpdate.Controls.Add(this.txtDescription);
			this.pnlUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlUpdate.Name = "pnlUpdate";
			// 
			// lblChannelName
			// 
			this.lblChannelName.AutoSize = true;
			this.lblChannelName.Location = new System.Drawing.Point(8, 8);
			this.lblChannelName.Name = "lblChannelName";
			// 
			// txtDescription
			// 
			this.txtDescription.Location = new System.Drawing.Point(8, 30);
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(284, 100);
			// 
			// pnlStatus
			// 
			this.pnlStatus.Controls.Add(this.lblStatus);
			this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlStatus.Name = "pnlStatus";
			// 
			// lblStatus
			// 
			this.lblStatus.AutoSize = true;
			this.lblStatus.Location = new System.Drawing.Point(8, 8);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Text = "Your channel was updated.";
			// 
			// AnnounceConfigUI
			// 
			this.Controls.Add(this.pnlIntro);
			this.Controls.Add(this.pnlUpdate);
			this.Controls.Add(this.pnlStatus);
			this.Name = "AnnounceConfigUI";
			this.Size = new System.Drawing.Size(300, 140);
			this.pnlIntro.ResumeLayout(false);
			this.pnlIntro.PerformLayout();
			this.pnlUpdate.ResumeLayout(false);
			this.pnlUpdate.PerformLayout();
			this.pnlStatus.ResumeLayout(false);
			this.pnlStatus.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
