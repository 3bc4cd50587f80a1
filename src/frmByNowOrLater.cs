/*
 * A fixed dialog in which Enter means Later (OK) and Escape means Buy now (Cancel), so closing it
 * without choosing counts as Buy now.
 */
using System;
using System.Windows.Forms;

namespace AuctionLowPriceGrabber
{
	/// <summary>
	/// Tells the unregistered user that one site is searched at a time: Later (OK) searches the
	/// first checked site, Buy now (Cancel) searches none.
	/// </summary>
	public class frmByNowOrLater : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;

		public frmByNowOrLater()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(320, 60);
			this.label1.Text = "The unregistered version searches one site at a time. Register to search several sites at once, or click Later to search the first checked site only.";
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button1.Location = new System.Drawing.Point(152, 80);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(85, 26);
			this.button1.Text = "Buy now";
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button2.Location = new System.Drawing.Point(247, 80);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(85, 26);
			this.button2.Text = "Later";
			// 
			// frmByNowOrLater
			// 
			this.AcceptButton = this.button2;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.button1;
			this.ClientSize = new System.Drawing.Size(344, 116);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmByNowOrLater";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Unregistered version";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
