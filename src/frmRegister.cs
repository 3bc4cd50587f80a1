/*
 * A dialog that shows this machine's PersonalID ID, read-only, and checks a registration key typed
 * by the user. Close returns OK and also acts as the cancel button, so Escape triggers it.
 */
using System;
using System.Windows.Forms;

namespace AuctionLowPriceGrabber
{
	/// <summary>
	/// Shows this machine's ID and checks a registration key.
	/// </summary>
	public class frmRegister : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private Identificator.PersonalID PID = new Identificator.PersonalID();

		public frmRegister()
		{
			InitializeComponent();
			this.textBox1.Text = PID.ID;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.Text = "Your ID:";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(112, 12);
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(220, 20);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 16);
			this.label2.Text = "Registration key:";
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(112, 42);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(220, 20);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(152, 76);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(85, 26);
			this.button1.Text = "Register";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button2.Location = new System.Drawing.Point(247, 76);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(85, 26);
			this.button2.Text = "Close";
			// 
			// frmRegister
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.button2;
			this.ClientSize = new System.Drawing.Size(344, 112);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmRegister";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Register";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The trimmed text is assigned to the same PID created with the form, and CompareIdAndKey
		/// decides which message is shown.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			PID.Key = this.textBox2.Text.Trim();
			if (PID.CompareIdAndKey())
			{
				MessageBox.Show("Thank you for registering !");
			}
			else
			{
				MessageBox.Show("The key is not accepted !");
			}
		}
	}
}
