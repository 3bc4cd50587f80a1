using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AuctionLowPriceGrabber.Tests
{
	/// <summary>
	/// Starts the real frmMain in the exe folder and answers its modal dialogs: a message box gets
	/// the next queued answer (No when none is queued) and its text is recorded; any other dialog
	/// goes to OnDialog.
	/// </summary>
	public class Driver : IDisposable
	{
		public static readonly string Folder = Path.GetDirectoryName(typeof(frmMain).Assembly.Location);
		public frmMain Form;
		public List<string> Messages = new List<string>();
		public Queue<DialogResult> Answers = new Queue<DialogResult>();
		public Action<Form> OnDialog = f => { };
		Timer timer = new Timer();

		[System.Runtime.InteropServices.DllImport("__Internal")]
		static extern int mono_runtime_set_main_args(int argc, string[] argv);

		static Driver()
		{
			// The code's fixed vendor-site address goes to the vendor-site stand-in on this machine.
			// Application.ExecutablePath is argv[0] under Mono: make it the program's exe, as when it is started.
			mono_runtime_set_main_args(1, new string[] { Path.Combine(Folder, "AuctionLowPriceGrabber.exe") });
			System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:" + (Environment.GetEnvironmentVariable("VENDOR_PORT") ?? "8745"));
		}

		public Driver(params DialogResult[] answers) : this(Folder, answers)
		{
		}

		/// <summary>Starts the program with currentFolder as the current folder.</summary>
		public Driver(string currentFolder, params DialogResult[] answers)
		{
			Environment.CurrentDirectory = currentFolder;
			foreach (DialogResult a in answers)
				Answers.Enqueue(a);
			timer.Interval = 100;
			timer.Tick += Answer;
			timer.Start();
			Form = new frmMain();
			try
			{
				Form.Show();
			}
			catch (NullReferenceException)
			{
				// Mono's Show fails on a form that its Load has already closed (Application.Exit).
				Assert.True(Form.IsDisposed);
			}
			Pump();
		}

		void Answer(object sender, EventArgs e)
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
			{
				if (f.GetType().Name == "MessageBoxForm" && f.Visible)
				{
					Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
					f.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.No;
				}
				else if (f != Form && f.Modal && f.Visible)
				{
					OnDialog(f);
				}
			}
		}

		public static void Pump()
		{
			for (int i = 0; i < 5; i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
		}

		public T Get<T>(string name)
		{
			return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		/// <summary>A member of one of the form's controls, such as the grid inside gridControl1.</summary>
		public T Get<T>(string name, string member)
		{
			object control = Get<object>(name);
			return (T)control.GetType().GetField(member, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
		}

		public void Set(string name, object value)
		{
			typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, value);
		}

		public void Click(string name)
		{
			object control = Get<object>(name);
			if (control is MenuItem)
				((MenuItem)control).PerformClick();
			else
				((Button)control).PerformClick();
			Pump();
		}

		/// <summary>Answers a save dialog with path; returns the file name it proposed.</summary>
		public static string Save(Form dialog, string path)
		{
			ComboBox name = Find<ComboBox>(dialog, c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
			string proposed = name.Text;
			name.Text = path;
			Find<Button>(dialog, b => b.Text == "Save").PerformClick();
			return proposed;
		}

		public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
		{
			foreach (Control c in parent.Controls)
			{
				if (c is T && match((T)c))
					return (T)c;
				T found = Find<T>(c, match);
				if (found != null)
					return found;
			}
			return null;
		}

		public void Dispose()
		{
			timer.Stop();
			Answers.Enqueue(DialogResult.No);
			Form.Dispose();
			Pump();
		}
	}
}
