/*
 * Shows a small dialog whose Load handler starts an asynchronous download. The progress events
 * drive the bar, and the completion event sets DialogResult, which closes the form when it was
 * opened with ShowDialog.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;

namespace AuctionLowPriceGrabber
{
	/// <summary>
	/// Downloads setup.exe from the vendor's site: OK when it is saved, Cancel with the failure's
	/// message otherwise.
	/// </summary>
	public class FrmLoadFromHttp : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ProgressBar progressBar1;
		private WebClient client = new WebClient();

		public FrmLoadFromHttp()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(268, 16);
			this.label1.Text = "Downloading setup.exe ...";
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(12, 36);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(268, 20);
			// 
			// FrmLoadFromHttp
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 68);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.progressBar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FrmLoadFromHttp";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Download";
			this.Load += new System.EventHandler(this.FrmLoadFromHttp_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void FrmLoadFromHttp_Load(object sender, System.EventArgs e)
		{
			client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
			client.DownloadFileCompleted += new AsyncCompletedEventHandler(client_DownloadFileCompleted);
			// Both handlers are attached before the download starts so that no event is missed.
			// The relative file name puts the file in the current working directory.
			client.DownloadFileAsync(new Uri("http://www.vendor-site.example/setup.exe"), "setup.exe");
		}

		private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			// ProgressPercentage runs from 0 to 100, which matches the bar's default range.
			this.progressBar1.Value = e.ProgressPercentage;
		}

		private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				MessageBox.Show(e.Error.Message);
				this.DialogResult = DialogResult.Cancel;
			}
			else
			{
				this.DialogResult = DialogResult.OK;
			}
		}
	}
}
