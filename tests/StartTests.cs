using System;
using System.Windows.Forms;
using Xunit;

namespace AuctionLowPriceGrabber.Tests
{
	public class StartTests
	{
		[Fact]
		public void StartFillsListsAndStatus()
		{
			using (Driver d = new Driver())
			{
				Assert.Equal("Status : Online", d.Get<StatusBarPanel>("panelInet").Text);
				Assert.Equal(23, d.Get<CheckedListBox>("checkedListBox1").Items.Count);
				Assert.Equal(23, d.Get<CheckedListBox>("checkedListBox2").Items.Count);
				Assert.Equal("Any currency", d.Get<ComboBox>("comboBoxEdit3").Items[0]);
				Assert.Equal(2, d.Get<ComboBox>("comboBoxEdit4").Items.Count);
				Assert.True(d.Get<ComboBox>("lookUpEdit2").Items.Count > 200);
				ComboBox categories = d.Get<ComboBox>("lookUpEdit1");
				Assert.Equal("Any", categories.GetItemText(categories.Items[0]));
				Assert.Equal(6, categories.Items.Count);
				Assert.Equal(10, d.Get<TrackBar>("tbPageNum").Minimum);
				Assert.Equal(100, d.Get<TrackBar>("tbPageNum").Maximum);
				Assert.Empty(d.Messages);
			}
		}
	}
}
