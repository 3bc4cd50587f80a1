/*
 * Covers the jobs outside searching: the update offer at start, opening a listing or the home
 * page, the About and Register dialogs, and exit with the saved grid layout. WithNewVersionOnline
 * serves a temp folder through a local Python HTTP server and makes it the default web proxy. It
 * then runs the test body and afterwards restores the proxy and the files an update rewrites. The
 * update tests hand their answers to the Driver constructor, because the offer comes while the
 * form starts. The other tests set OnDialog before clicking.
 */
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using Xunit;

namespace AuctionLowPriceGrabber.Tests
{
	public class OtherJobTests
	{
		/// <summary>Serves a vendor site whose set_r.xml offers version 9.0 (and setup.exe when given) while body runs.</summary>
		static void WithNewVersionOnline(bool withSetup, Action body)
		{
			Driver.Pump();
			string site = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(site);
			// The stubs folder is found four levels above the program folder.
			string stubs = Path.GetFullPath(Path.Combine(Driver.Folder, "..", "..", "..", "..", "stubs", "vendor-site"));
			// A spare frmMain is made only so that its Crypt method can encode the version values
			// written into set_r.xml. It is disposed before the server starts.
			frmMain program = new frmMain();
			string xml = File.ReadAllText(Path.Combine(stubs, "set_r.xml"));
			// Each regex replaces the whole ID attribute of its element, whatever its old value,
			// with the encoded one: 9.0 for VersionApplication and 2 for VersionSet.
			xml = System.Text.RegularExpressions.Regex.Replace(xml, "<VersionApplication ID=\"[^\"]*\"/>", "<VersionApplication ID=\"" + program.Crypt("r7Qm2xLp9Vd4", "9.0") + "\"/>");
			xml = System.Text.RegularExpressions.Regex.Replace(xml, "<VersionSet ID=\"[^\"]*\"/>", "<VersionSet ID=\"" + program.Crypt("r7Qm2xLp9Vd4", "2") + "\"/>");
			program.Dispose();
			File.WriteAllText(Path.Combine(site, "set_r.xml"), xml);
			if (withSetup)
			{
				CompilerParameters options = new CompilerParameters();
				options.GenerateExecutable = true;
				options.OutputAssembly = Path.Combine(site, "setup.exe");
				// The compiled setup.exe only writes setup-ran.txt into its working folder. The
				// update test polls for that file to see that setup ran.
				CompilerResults result = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(options, "class Setup { static void Main() { System.IO.File.WriteAllText(\"setup-ran.txt\", \"ran\"); } }");
				Assert.Empty(result.Errors);
			}
			// Binding to port 0 lets the system choose a free port. The listener is stopped at
			// once so that the Python server can take that port.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			ProcessStartInfo start = new ProcessStartInfo("python3", Path.Combine(stubs, "server.py") + " " + port + " " + site);
			start.UseShellExecute = false;
			Process server = Process.Start(start);
			IWebProxy proxy = WebRequest.DefaultWebProxy;
			// data.ini and set_ro.xml are read before the body runs, so the finally block can
			// write back what an update run changes.
			string ini = File.ReadAllText(Path.Combine(Driver.Folder, "data.ini"));
			string settings = File.ReadAllText(Path.Combine(Driver.Folder, "set_ro.xml"));
			try
			{
				// The one-second wait gives the Python server time to start listening before any
				// request goes out.
				System.Threading.Thread.Sleep(1000);
				// With the default proxy pointed at the local server, HTTP requests that use the
				// default proxy go there, whatever host they name.
				WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
				body();
			}
			finally
			{
				WebRequest.DefaultWebProxy = proxy;
				server.Kill();
				File.WriteAllText(Path.Combine(Driver.Folder, "data.ini"), ini);
				File.WriteAllText(Path.Combine(Driver.Folder, "set_ro.xml"), settings);
				// set_r.xml is reset to a copy of the restored set_ro.xml.
				File.Copy(Path.Combine(Driver.Folder, "set_ro.xml"), Path.Combine(Driver.Folder, "set_r.xml"), true);
				// File.Delete does not throw for a missing file, so these deletes work after
				// either update test.
				File.Delete(Path.Combine(Driver.Folder, "setup.exe"));
				File.Delete(Path.Combine(Driver.Folder, "setup-ran.txt"));
			}
		}

		[Fact]
		public void UpdateOfferDownloadsAndStartsSetup()
		{
			WithNewVersionOnline(true, () =>
			{
				using (Driver d = new Driver(DialogResult.Yes, DialogResult.Yes))
				{
					Assert.StartsWith("New version 9.0 of Auction Low Price Grabber available", d.Messages[0]);
					// Polls for up to 50 pumps, because setup.exe runs as its own process and its
					// file can appear later.
					for (int i = 0; i < 50 && !File.Exists(Path.Combine(Driver.Folder, "setup-ran.txt")); i++)
						Driver.Pump();
					Assert.True(File.Exists(Path.Combine(Driver.Folder, "setup-ran.txt")));
					// After Yes to both questions, data.ini records version 9.0 and the form is
					// hidden.
					Assert.Contains("VersionApplication=9.0", File.ReadAllText(Path.Combine(Driver.Folder, "data.ini")));
					Assert.False(d.Form.Visible);
				}
			});
		}

		[Fact]
		public void UpdateOfferWithoutSetupGoesOn()
		{
			WithNewVersionOnline(false, () =>
			{
				using (Driver d = new Driver(DialogResult.Yes))
				{
					// Without setup.exe the download gets a 404. The message carrying it must be
					// one of exactly two, and data.ini keeps version 1.0.
					Assert.Contains(d.Messages, m => m.Contains("(404)"));
					Assert.Equal(2, d.Messages.Count);
					Assert.Contains("VersionApplication=1.0", File.ReadAllText(Path.Combine(Driver.Folder, "data.ini")));
					Assert.Equal("Status : Online", d.Get<StatusBarPanel>("panelInet").Text);
				}
			});
		}

		[Fact]
		public void OpenListingHandsOnTheSelectedUrl()
		{
			using (Driver d = new Driver())
			{
				// With no search done yet, button2 must do nothing and show no message.
				d.Click("button2");
				Assert.Empty(d.Messages);
				SearchTests.Quick(d, "camera", "United_States");
				DataGridView grid = d.Get<DataGridView>("gridControl1", "Grid");
				// Setting the current cell to the third row moves the binding's current row, which
				// reads as ItemID 110003.
				grid.CurrentCell = grid.Rows[2].Cells[0];
				Assert.Equal("110003", ((DataRowView)d.Form.BindingContext[d.Get<DataTable>("_Table"), ""].Current)["ItemID"]);
				d.Click("button2");
				// Mono 6.8 cannot hand a URL to the desktop's browser; RunBrowser shows the failure.
				Assert.Equal(new[] { "Cannot find the specified file" }, d.Messages);
			}
		}

		[Fact]
		public void HomePageGoesToTheBrowser()
		{
			using (Driver d = new Driver())
			{
				d.Click("menuItem11");
				// As for an open listing, Mono 6.8 reports that it cannot hand the URL on.
				Assert.Equal(new[] { "Cannot find the specified file" }, d.Messages);
			}
		}

		[Fact]
		public void AboutShowsNameAndVersion()
		{
			using (Driver d = new Driver())
			{
				string text = null;
				d.OnDialog = f =>
				{
					// The first label found is taken as the About text.
					text = Driver.Find<Label>(f, l => true).Text;
					Driver.Find<Button>(f, b => b.Text == "OK").PerformClick();
				};
				d.Click("menuItem7");
				Assert.Equal("AuctionLowPriceGrabber 1.0.0", text);
			}
		}

		[Fact]
		public void RegisterRefusesTheKey()
		{
			using (Driver d = new Driver())
			{
				string id = null;
				d.OnDialog = f =>
				{
					// Only the first dialog is filled in; once id is set, later dialogs such as
					// the message box opened by Register are left alone.
					if (id != null)
						return;
					id = Driver.Find<TextBox>(f, t => t.ReadOnly).Text;
					Driver.Find<TextBox>(f, t => !t.ReadOnly).Text = "KEY-1234";
					// Clicked after this tick, so that the timer can answer the message box it opens.
					f.BeginInvoke(new Action(() =>
					{
						Driver.Find<Button>(f, b => b.Text == "Register").PerformClick();
						Driver.Find<Button>(f, b => b.Text == "Close").PerformClick();
					}));
				};
				d.Click("menuItem9");
				// The read-only box must show the same ID as a new Identificator.PersonalID.
				Assert.Equal(new Identificator.PersonalID().ID, id);
				Assert.Equal(new[] { "The key is not accepted !" }, d.Messages);
				// A Maximum of 100 after the refused key matches the value seen at start.
				Assert.Equal(100, d.Get<TrackBar>("tbPageNum").Maximum);
			}
		}

		[Fact]
		public void ExitAsksAndKeepsTheGridLayout()
		{
			string layout = Path.Combine(Driver.Folder, "PriceLay.xml");
			// The layout file is deleted first, so its later presence shows that the exit wrote
			// it.
			File.Delete(layout);
			try
			{
				using (Driver d = new Driver())
				{
					// The menu item and Close each ask once. With no answer queued, both are
					// refused, so the form stays open and no layout is written.
					d.Click("menuItem4");
					d.Form.Close();
					Assert.Equal(new[] { "Exit application?", "Exit application?" }, d.Messages);
					Assert.True(d.Form.Visible);
					Assert.False(File.Exists(layout));

					SearchTests.Quick(d, "camera", "United_States");
					ColumnView view = d.Get<ColumnView>("gridView1");
					// The width of 333 and URL at position 0 are checked again in the second
					// driver, which must read them from the saved layout.
					view.Columns.ColumnByName("Title").Width = 333;
					view.Columns.ColumnByName("URL").VisibleIndex = 0;
					d.Answers.Enqueue(DialogResult.Yes);
					d.Form.Close();
					Assert.True(File.Exists(layout));
					Assert.False(d.Form.Visible);
				}
				using (Driver d = new Driver())
				{
					SearchTests.Quick(d, "camera", "United_States");
					ColumnView view = d.Get<ColumnView>("gridView1");
					Assert.Equal(333, view.Columns.ColumnByName("Title").Width);
					Assert.Equal(0, view.Columns.ColumnByName("URL").VisibleIndex);
				}
			}
			finally
			{
				File.Delete(layout);
			}
		}
	}
}
