/*
 * Runs quick and advanced searches through the form and checks the result. It looks at the rows in
 * the table behind the grid, the messages shown, the URLs built and the price cells marked while
 * drawing. Quick and Advanced tick the given sites in their tab's list, type the query and click
 * that tab's search button. Quick is internal so that the other test classes can reuse it. Items
 * sorts the ItemIDs so that results compare regardless of row order. Recorded counts matching rows
 * in the searches table, using connection values read from the form.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

namespace AuctionLowPriceGrabber.Tests
{
	public class SearchTests
	{
		static DataTable Rows(Driver d)
		{
			return d.Get<DataTable>("_Table");
		}

		internal static void Quick(Driver d, string query, params string[] sites)
		{
			// IndexOf returns -1 for a name not in the list, and SetItemChecked then throws, so
			// site names must match the items exactly.
			CheckedListBox list = d.Get<CheckedListBox>("checkedListBox1");
			// Sites are only ever ticked here and never cleared, so a later call adds to what
			// earlier calls ticked.
			foreach (string site in sites)
				list.SetItemChecked(list.Items.IndexOf(site), true);
			d.Get<TextBox>("tbFindString").Text = query;
			d.Click("button1");
		}

		static void Advanced(Driver d, string query, params string[] sites)
		{
			// Index 1 selects the advanced tab, which has its own site list, query box and button.
			d.Get<TabControl>("tabControl1").SelectedIndex = 1;
			CheckedListBox list = d.Get<CheckedListBox>("checkedListBox2");
			foreach (string site in sites)
				list.SetItemChecked(list.Items.IndexOf(site), true);
			d.Get<TextBox>("TxtQuery").Text = query;
			d.Click("button3");
		}

		static string[] Items(Driver d)
		{
			// Sorted so that the comparison ignores the order in which the search returns rows.
			return Rows(d).Rows.Cast<DataRow>().Select(r => (string)r["ItemID"]).OrderBy(s => s).ToArray();
		}

		static long Recorded(Driver d, string query)
		{
			// The connection string is built from the form's own fields, so it reaches the same
			// database the program uses.
			using (MySqlConnection c = new MySqlConnection("server=" + d.Get<string>("sip") + ";port=" + d.Get<string>("sp") + ";database=" + d.Get<string>("dbn") + ";uid=" + d.Get<string>("uid") + ";pwd=" + d.Get<string>("pu")))
			{
				c.Open();
				MySqlCommand cmd = new MySqlCommand("SELECT COUNT(*) FROM searches WHERE query = @q", c);
				cmd.Parameters.AddWithValue("@q", query);
				// COUNT(*) comes back from MySQL as a long, hence the cast.
				return (long)cmd.ExecuteScalar();
			}
		}

		[Fact]
		public void QuickSearchFillsTheGridAndRecordsTheSearch()
		{
			using (Driver d = new Driver())
			{
				long before = Recorded(d, "camera");
				Quick(d, "camera", "United_States");
				Assert.Empty(d.Messages);
				Assert.Equal(new[] { "110001", "110002", "110003", "110004", "110006", "110008", "110009" }, Items(d));
				Assert.All(Rows(d).Rows.Cast<DataRow>(), r => Assert.Contains("camera", ((string)r["Title"]).ToLower()));
				Assert.Equal(7, d.Get<DataGridView>("gridControl1", "Grid").Rows.Count);
				Assert.Empty(d.Messages);
				// One quick search adds exactly one row for its query to searches.
				Assert.Equal(before + 1, Recorded(d, "camera"));
				// No site is passed, so United_States stays ticked from the previous call.
				Quick(d, "hood");
				Assert.Equal(new[] { "110010", "110011", "110012" }, Items(d));
				Assert.Empty(d.Messages);
			}
		}

		[Fact]
		public void QuickSearchMessagesChangeNothing()
		{
			using (Driver d = new Driver())
			{
				Quick(d, "camera");
				// Each bad call must be refused with its own message and leave the table empty:
				// first no site, then a blank keyword, then offline.
				Quick(d, "   ", "United_States");
				d.Set("online", false);
				Quick(d, "camera");
				Assert.Equal(new[] { "Please select Site Type (country) to start search !", "Please specify keyword or item number !", "Status : Offline !" }, d.Messages);
				Assert.Equal(0, Rows(d).Rows.Count);
			}
		}

		[Fact]
		public void SeveralSitesUnregisteredSearchOnlyTheFirstAfterLater()
		{
			using (Driver d = new Driver())
			{
				int asked = 0;
				DialogResult answer = DialogResult.OK;
				d.OnDialog = f =>
				{
					// Every dialog seen must be frmByNowOrLater, and its result is set to the
					// current answer.
					Assert.IsType<frmByNowOrLater>(f);
					asked++;
					f.DialogResult = answer;
				};
				// Two sites while unregistered: OK searches only the first ticked site, so only
				// the Germany items 330001 and 330002 come back.
				Quick(d, "camera", "Germany", "United_States");
				Assert.Equal(new[] { "330001", "330002" }, Items(d));
				answer = DialogResult.Cancel;
				// Both sites stay ticked; a Cancel answer ends the search with no rows.
				Quick(d, "camera");
				Assert.Empty(Items(d));
				Assert.Equal(2, asked);
			}
		}

		[Fact]
		public void AdvancedSearchAppliesEachFilter()
		{
			using (Driver d = new Driver())
			{
				Advanced(d, "camera", "United_States");
				Assert.Equal(7, Items(d).Length);
				d.Get<TextBox>("TxtQuery").Text = "hood";
				d.Click("button3");
				Assert.Equal(new[] { "110010", "110011", "110012" }, Items(d));
				d.Get<TextBox>("TxtQuery").Text = "rangefinder";
				d.Get<CheckBox>("ChkSearchDescription").Checked = true;
				d.Click("button3");
				Assert.Equal(new[] { "110002" }, Items(d));
				d.Get<CheckBox>("ChkSearchDescription").Checked = false;
				d.Get<TextBox>("TxtQuery").Text = "camera";

				// filter sets one condition, searches for camera, checks the sorted items and then
				// runs reset. An empty reset leaves the condition in place for the filters that
				// follow.
				Action<Action, string[], Action> filter = (set, expected, reset) =>
				{
					set();
					d.Click("button3");
					Assert.Equal(expected, Items(d));
					reset();
				};
				filter(() => d.Get<CheckBox>("ChkPayPal").Checked = true, new[] { "110001", "110003", "110004", "110006", "110009" }, () => d.Get<CheckBox>("ChkPayPal").Checked = false);
				// checkBox1 turns the price range on, and a range of 20 to 60 keeps three items.
				filter(() => { d.Get<CheckBox>("checkBox1").Checked = true; d.Get<TextBox>("TxtPriceFrom").Text = "20"; d.Get<TextBox>("TxtPriceTo").Text = "60"; },
					new[] { "110001", "110003", "110006" }, () => d.Get<CheckBox>("checkBox1").Checked = false);
				ComboBox category = d.Get<ComboBox>("lookUpEdit1");
				filter(() => category.SelectedIndex = category.FindStringExact("Books"), new[] { "110009" }, () => category.SelectedIndex = 0);
				filter(() => d.Get<ComboBox>("comboBoxEdit3").Text = "Pound Sterling", new[] { "110006" }, () => d.Get<ComboBox>("comboBoxEdit3").Text = "Any currency");
				// The seller text stays set for the next two filters. Its include set and its
				// exclude set together cover all seven camera items.
				d.Get<TextBox>("textBox1").Text = "camstore";
				filter(() => d.Get<RadioButton>("radioButton2").Checked = true, new[] { "110001", "110004", "110006" }, () => { });
				filter(() => d.Get<ComboBox>("comboBoxEdit4").Text = "Exclude", new[] { "110002", "110003", "110008", "110009" }, () => d.Get<RadioButton>("radioButton1").Checked = true);
				filter(() => d.Get<TextBox>("textBox3").Text = "10001", new[] { "110001", "110003", "110004" }, () => d.Get<TextBox>("textBox3").Text = "");
				ComboBox country = d.Get<ComboBox>("lookUpEdit2");
				// From here the resets are empty, so the country, location and currency settings
				// stack on each other.
				filter(() => { country.SelectedIndex = country.FindStringExact("Canada"); d.Get<RadioButton>("radioButton3").Checked = true; }, new[] { "110003" }, () => { });
				filter(() => d.Get<RadioButton>("radioButton4").Checked = true, new[] { "110001", "110003", "110004" }, () => { });
				filter(() => d.Get<ComboBox>("comboBoxEdit3").Text = "Canadian dollar", new[] { "110003" }, () => { });
				Assert.Empty(d.Messages);
			}
		}

		[Fact]
		public void AdvancedSearchBadPriceShowsMessageAndClosesProgress()
		{
			using (Driver d = new Driver())
			{
				// An unparsable price must give exactly one message that mentions the format, and
				// must leave no progress form visible.
				d.Get<CheckBox>("checkBox1").Checked = true;
				d.Get<TextBox>("TxtPriceFrom").Text = "abc";
				d.Get<TextBox>("TxtPriceTo").Text = "60";
				Advanced(d, "camera", "United_States");
				Assert.Single(d.Messages);
				Assert.Contains("format", d.Messages[0]);
				Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmProgress && f.Visible);
				string proposed;
				// An export after the error still writes a file, so the form stays usable.
				Assert.True(System.IO.File.Exists(ExportTests.Export(d, "menuItem12", ".txt", out proposed)));
			}
		}

		[Fact]
		public void UrlsAreRoverLinksWhereTheSiteHasAPlacement()
		{
			using (Driver d = new Driver())
			{
				Quick(d, "Digital camera 12MP", "United_States");
				string url = (string)Rows(d).Rows[0]["URL"];
				Assert.Equal("http://rover.ebay.com/rover/1/711-53200-19255-0/1?type=2&campid=5336912345&toolid=5338012345&customid=&ext=110001&item=110001", url);
				d.Get<CheckedListBox>("checkedListBox1").SetItemChecked(d.Get<CheckedListBox>("checkedListBox1").Items.IndexOf("United_States"), false);
				// United_States was unticked just above, so this search covers Germany alone, and
				// its items get plain ViewItem links.
				Quick(d, "camera", "Germany");
				Assert.Equal("http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&item=330001", Rows(d).Rows[0]["URL"]);
				Assert.Equal("http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&item=330002", d.Get<TextBox>("textBox2").Text);
			}
		}

		[Fact]
		public void LowestAndHighestPricesAreCircled()
		{
			using (Driver d = new Driver())
			{
				var circled = new System.Collections.Generic.List<string>();
				// A cell counts as marked when Handled is already true as this handler runs.
				// Handlers added later run after those added earlier.
				d.Get<DevExpress.XtraGrid.Views.Grid.GridView>("gridView1").CustomDrawCell += (s, e) =>
				{
					if (e.Handled)
						circled.Add(e.Column.FieldName + "=" + e.CellValue);
				};
				d.Form.Width = 2600;
				Quick(d, "camera", "United_States");
				d.Get<DataGridView>("gridControl1", "Grid").Refresh();
				// Distinct drops repeats from repainting. Ordinal order puts 1099 before 14.99
				// because it compares character by character, and '0' comes before '4'.
				Assert.Equal(new[] { "BuyItNowValue=1099", "BuyItNowValue=14.99", "ConvertedBuyItNowValue=1099", "ConvertedBuyItNowValue=11.88", "ConvertedCurrentPriceValue=27.94", "ConvertedCurrentPriceValue=7.92" },
					circled.Distinct().OrderBy(c => c, StringComparer.Ordinal).ToArray());
			}
		}

		[Fact]
		public void UnreachableDatabaseShowsItsMessageAndKeepsTheGrid()
		{
			using (Driver d = new Driver())
			{
				// The value that Recorded puts after port= is set to 1, so recording the search
				// fails with one message while the seven rows still show.
				d.Set("sp", "1");
				Quick(d, "camera", "United_States");
				Assert.Equal(7, Items(d).Length);
				Assert.Single(d.Messages);
			}
		}
	}
}
