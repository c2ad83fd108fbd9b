// Stand-in for the host's control library: the video encoding dialog that add-ins extend,
// and the DPI helper. It is not the host's code.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuameLix.ControlLibrary
{
	public static class Utils
	{
		public static float DpiScaleX
		{
			get
			{
				using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
				{
					return graphics.DpiX / 96f;
				}
			}
		}
	}

	public class VideoEncodingConfig : Form
	{
		private const int DefaultBuffer = 1000;

		public NumericUpDown numBuffer;
		public NumericUpDown numBuffer2;
		protected Label lblBuffer;
		protected Button btnOK;
		protected Button btnCancel;
		protected Button btnReset;

		/// <summary>
		/// Called with false when the fields are filled on load, with true after a reset.
		/// </summary>
		public Action<bool> AfterInitFields;

		public bool IsReset { get; private set; }

		public VideoEncodingConfig()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lblBuffer = new Label();
			this.numBuffer = new NumericUpDown();
			this.numBuffer2 = new NumericUpDown();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.btnReset = new Button();
			this.SuspendLayout();
			// 
			// lblBuffer
			// 
			this.lblBuffer.AutoSize = true;
			this.lblBuffer.Location = new Point(12, 14);
			this.lblBuffer.Name = "lblBuffer";
			this.lblBuffer.Text = "Buffer (kbit)";
			// 
			// numBuffer
			// 
			this.numBuffer.Location = new Point(130, 12);
			this.numBuffer.Maximum = new decimal(1000000);
			this.numBuffer.Name = "numBuffer";
			this.numBuffer.Size = new Size(80, 20);
			this.numBuffer.Value = new decimal(DefaultBuffer);
			// 
			// numBuffer2
			// 
			this.numBuffer2.Location = new Point(216, 12);
			this.numBuffer2.Maximum = new decimal(1000000);
			this.numBuffer2.Name = "numBuffer2";
			this.numBuffer2.Size = new Size(80, 20);
			this.numBuffer2.Value = new decimal(DefaultBuffer);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(140, 80);
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(221, 80);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			// 
			// btnReset
			// 
			this.btnReset.Location = new Point(12, 80);
			this.btnReset.Name = "btnReset";
			this.btnReset.Text = "Reset";
			this.btnReset.Click += new EventHandler(this.btnReset_Click);
			// 
			// VideoEncodingConfig
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(308, 115);
			this.Controls.Add(this.lblBuffer);
			this.Controls.Add(this.numBuffer);
			this.Controls.Add(this.numBuffer2);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnReset);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "VideoEncodingConfig";
			this.Text = "Video Encoding";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (AfterInitFields != null)
			{
				AfterInitFields(false);
			}
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			numBuffer.Value = numBuffer2.Value = DefaultBuffer;
			IsReset = true;
			if (AfterInitFields != null)
			{
				AfterInitFields(true);
			}
		}
	}
}
