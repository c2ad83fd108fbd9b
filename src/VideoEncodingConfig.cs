/*
 * Adds a Flash Buffer spinner to the inherited encoding dialog, read and written as
 * invariant-culture text.
 */
using System.Globalization;

namespace LivestreamAddin
{
	/// <summary>
	/// The video encoding dialog with Livestream's Flash Buffer, in seconds.
	/// </summary>
	public class VideoEncodingConfig : QuameLix.ControlLibrary.VideoEncodingConfig
	{
		private System.Windows.Forms.Label lblFlashBuffer;
		private System.Windows.Forms.NumericUpDown numFlashBuffer;

		public VideoEncodingConfig()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The Flash Buffer in seconds; an empty value opens as 0.
		/// </summary>
		public string bufferTime
		{
			get
			{
				return numFlashBuffer.Value.ToString(CultureInfo.InvariantCulture);
			}
			set
			{
				// Null or empty gives 0. Text that is not a number throws from decimal.Parse, and
				// a number outside the spinner's default range of 0 to 100 throws when assigned.
				numFlashBuffer.Value = string.IsNullOrEmpty(value) ? 0 : decimal.Parse(value, CultureInfo.InvariantCulture);
			}
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lblFlashBuffer = new System.Windows.Forms.Label();
			this.numFlashBuffer = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.numFlashBuffer)).BeginInit();
			this.SuspendLayout();
			// 
			// lblFlashBuffer
			// 
			this.lblFlashBuffer.AutoSize = true;
			this.lblFlashBuffer.Location = new System.Drawing.Point(12, 44);
			this.lblFlashBuffer.Name = "lblFlashBuffer";
			this.lblFlashBuffer.Text = "Flash Buffer (secs)";
			// 
			// numFlashBuffer
			// 
			this.numFlashBuffer.Location = new System.Drawing.Point(130, 42);
			this.numFlashBuffer.Name = "numFlashBuffer";
			this.numFlashBuffer.Size = new System.Drawing.Size(80, 20);
			// 
			// VideoEncodingConfig
			// 
			this.Controls.Add(this.lblFlashBuffer);
			this.Controls.Add(this.numFlashBuffer);
			this.Name = "VideoEncodingConfig";
			((System.ComponentModel.ISupportInitialize)(this.numFlashBuffer)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
