/*
 * A fixed-size centred dialog with a caption label, a second label and a progress bar. All three
 * are public so the caller can update them directly.
 */
using System;
using System.Windows.Forms;

namespace AuctionLowPriceGrabber
{
	/// <summary>
	/// Shows the progress of a search or an export.
	/// </summary>
	public class frmProgress : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label label2;
		public System.Windows.Forms.ProgressBar progressBar1;

		public frmProgress()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 16);
			this.label1.Text = "Please wait ...";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(220, 12);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 16);
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(12, 36);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(268, 20);
			// 
			// frmProgress
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 68);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.progressBar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmProgress";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Progress";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
