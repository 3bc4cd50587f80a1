/*
 * Starts the form with different files and network conditions and checks what it loads. This
 * covers the site and filter lists, the status bar, the settings file written beside the exe, and
 * the categories. Ini and CategoriesFile point into Driver.Folder. Tests that rewrite or move
 * data.ini or categories.xml by hand put the old content back in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AuctionLowPriceGrabber.Tests
{
	public class StartTests
	{
		static string Ini = Path.Combine(Driver.Folder, "data.ini");
		static string CategoriesFile = Path.Combine(Driver.Folder, "categories.xml");

		[Fact]
		public void StartFillsListsAndStatus()
		{
			string settings = Path.Combine(Driver.Folder, "set_ro.xml");
			// Deleting set_ro.xml first lets the byte comparison below show that the start wrote
			// it as an exact copy of set_r.xml.
			File.Delete(settings);
			using (Driver d = new Driver())
			{
				Assert.Equal("Status : Online", d.Get<StatusBarPanel>("panelInet").Text);
				Assert.Equal(23, d.Get<CheckedListBox>("checkedListBox1").Items.Count);
				Assert.Equal(23, d.Get<CheckedListBox>("checkedListBox2").Items.Count);
				Assert.Equal("Any currency", d.Get<ComboBox>("comboBoxEdit3").Items[0]);
				Assert.Equal(new object[] { "Include", "Exclude" }, d.Get<ComboBox>("comboBoxEdit4").Items.Cast<object>());
				// Only a lower bound is checked on the number of countries.
				Assert.True(d.Get<ComboBox>("lookUpEdit2").Items.Count > 200);
				Assert.Equal(10, d.Get<TrackBar>("tbPageNum").Minimum);
				Assert.Equal(100, d.Get<TrackBar>("tbPageNum").Maximum);
				Assert.Equal(File.ReadAllBytes(Path.Combine(Driver.Folder, "set_r.xml")), File.ReadAllBytes(settings));
				Assert.Empty(d.Messages);
			}
			// Started from another folder, the settings still come to the exe folder.
			File.Delete(settings);
			using (Driver d = new Driver(Path.GetTempPath()))
			{
				Assert.Equal(File.ReadAllBytes(Path.Combine(Driver.Folder, "set_r.xml")), File.ReadAllBytes(settings));
				Assert.Empty(d.Messages);
			}
			// With the vendor site out of reach, the stored settings serve.
			System.Net.IWebProxy proxy = System.Net.WebRequest.DefaultWebProxy;
			// Port 1 on loopback refuses connections, so any request through this proxy fails.
			System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:1");
			try
			{
				using (Driver d = new Driver())
				{
					Assert.Equal("Status : Online", d.Get<StatusBarPanel>("panelInet").Text);
					// Categories then come from the stored file, six items as when fetched, and a
					// search still returns its seven rows.
					Assert.Equal(6, d.Get<ComboBox>("lookUpEdit1").Items.Count);
					Assert.Equal(100, d.Get<TrackBar>("tbPageNum").Maximum);
					Assert.Equal("alpg", d.Get<string>("dbn"));
					SearchTests.Quick(d, "camera", "United_States");
					Assert.Equal(7, d.Get<System.Data.DataTable>("_Table").Rows.Count);
					Assert.Empty(d.Messages);
				}
			}
			finally
			{
				System.Net.WebRequest.DefaultWebProxy = proxy;
			}
		}

		[Fact]
		public void CategoriesAreFetchedAndStoredWhenUpdateIsOn()
		{
			// With categories.xml gone, the file holding Books afterwards shows that the start
			// fetched the categories and wrote them.
			File.Delete(CategoriesFile);
			using (Driver d = new Driver())
			{
				ComboBox categories = d.Get<ComboBox>("lookUpEdit1");
				Assert.Equal("Any", categories.GetItemText(categories.Items[0]));
				Assert.Equal(6, categories.Items.Count);
				Assert.Contains("Books", File.ReadAllText(CategoriesFile));
				Assert.True(d.Get<MenuItem>("menuItem17").Checked);
			}
		}

		[Fact]
		public void CategoriesComeFromTheFileWhenUpdateIsOff()
		{
			string ini = File.ReadAllText(Ini);
			string categoriesXml = File.ReadAllText(CategoriesFile);
			try
			{
				// Update_Categories=2 turns fetching off. Replace changes nothing if data.ini
				// lacks that exact text.
				File.WriteAllText(Ini, ini.Replace("Update_Categories=1", "Update_Categories=2"));
				// A one-category file makes the list Any plus Stored only, two items in all.
				File.WriteAllText(CategoriesFile, "<Categories><Category ID=\"7\" Name=\"Stored only\"/></Categories>");
				using (Driver d = new Driver())
				{
					ComboBox categories = d.Get<ComboBox>("lookUpEdit1");
					Assert.Equal(2, categories.Items.Count);
					Assert.Equal("Stored only", categories.GetItemText(categories.Items[1]));
					Assert.False(d.Get<MenuItem>("menuItem17").Checked);
				}
			}
			finally
			{
				File.WriteAllText(Ini, ini);
				File.WriteAllText(CategoriesFile, categoriesXml);
			}
		}

		[Fact]
		public void MissingDataIniIsReported()
		{
			// Moving data.ini aside instead of deleting it lets the finally block put it back
			// unchanged.
			File.Move(Ini, Ini + ".away");
			try
			{
				using (Driver d = new Driver())
				{
					Assert.Contains("Error in data.ini !", d.Messages);
				}
			}
			finally
			{
				File.Move(Ini + ".away", Ini);
			}
		}
	}
}
