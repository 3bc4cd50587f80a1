/*
 * Drives the main form through a quick camera search on the United_States site and then through
 * each export menu item, reading back the CSV, Excel, text and HTML files it writes. Every test
 * first calls Searched, so the grid holds the matching rows before any export. Export is shared
 * with SearchTests: it sets the driver's dialog handler to save into a fresh temp path, clicks the
 * item and returns both that path and the name the dialog proposed. The tests differ in menu item,
 * extension and what they read back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using NPOI.HSSF.UserModel;
using Xunit;

namespace AuctionLowPriceGrabber.Tests
{
	public class ExportTests
	{
		/// <summary>Searches, then exports through the menu item into a new file; returns its path.</summary>
		internal static string Export(Driver d, string menuItem, string extension, out string proposed)
		{
			// A GUID file name in the temp folder keeps each export from meeting an existing file,
			// unless a test exports twice to the same path.
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
			string name = null;
			d.OnDialog = f =>
			{
				name = Driver.Save(f, path);
			};
			d.Click(menuItem);
			// name is read right after the click, so the dialog handler must have run before Click
			// returns; otherwise proposed stays null.
			proposed = name;
			return path;
		}

		static Driver Searched()
		{
			Driver d = new Driver();
			SearchTests.Quick(d, "camera", "United_States");
			return d;
		}

		[Fact]
		public void CsvHoldsOneLinePerRow()
		{
			using (Driver d = Searched())
			{
				string proposed;
				string path = Export(d, "menuItem3", ".csv", out proposed);
				string[] lines = File.ReadAllLines(path);
				Assert.Equal("camera", proposed);
				// Seven lines and no caption line: the CSV holds data rows only, while the text
				// export has eight lines because it adds captions.
				Assert.Equal(7, lines.Length);
				Assert.StartsWith("23;1;110001;Digital camera 12MP silver;", lines[0]);
				// Splitting on ';' gives one piece more than there are separators, so 15
				// separators means 16 fields per row.
				Assert.Equal(15, lines[0].Split(';').Length - 1);
				Assert.EndsWith(";USD;79.99", lines[0]);
				// Export again over the same file: its overwrite prompt is answered OK, outside the timer's tick.
				d.Answers.Enqueue(DialogResult.OK);
				int saves = 0;
				d.OnDialog = f =>
				{
					// Only the first dialog, the save dialog, gets a save; saves++ still counts
					// any later dialog without acting on it.
					if (saves++ == 0)
						f.BeginInvoke((Action)(() => Driver.Save(f, path)));
				};
				d.Click("menuItem3");
				// The rewritten file equals the first one, so the second export replaces the
				// content rather than adding to it.
				Assert.Equal(lines, File.ReadAllLines(path));
			}
		}

		[Fact]
		public void ExcelHoldsCaptionsAndRows()
		{
			using (Driver d = Searched())
			{
				string proposed;
				string path = Export(d, "menuItem6", ".xls", out proposed);
				using (FileStream fs = File.OpenRead(path))
				{
					HSSFWorkbook book = new HSSFWorkbook(fs);
					NPOI.SS.UserModel.ISheet sheet = book.GetSheetAt(0);
					Assert.Equal("ItemID", sheet.GetRow(0).GetCell(2).StringCellValue);
					// LastRowNum is zero-based, so 7 means a caption row at 0 plus seven data rows
					// at 1 to 7.
					Assert.Equal(7, sheet.LastRowNum);
					Assert.Equal("110001", sheet.GetRow(1).GetCell(2).StringCellValue);
					// Column 8 is read as a number, while the ItemID in column 2 is read as text.
					Assert.Equal(54.99, sheet.GetRow(1).GetCell(8).NumericCellValue);
				}
				Assert.Equal(100, d.Get<frmProgress>("dlg").progressBar1.Value);
				Assert.Equal(new[] { "Do you want to open this file?" }, d.Messages);
			}
		}

		[Fact]
		public void TextHoldsCaptionsAndRows()
		{
			using (Driver d = Searched())
			{
				string proposed;
				string[] lines = File.ReadAllLines(Export(d, "menuItem12", ".txt", out proposed));
				// Eight lines: one caption line plus the seven rows.
				Assert.Equal(8, lines.Length);
				Assert.StartsWith("SyteType\tID\tItemID\tTitle", lines[0]);
				Assert.Contains("\t110004\tMirrorless camera body\t", lines[4]);
			}
		}

		[Fact]
		public void HtmlShowsHiddenUrlsAsLinks()
		{
			using (Driver d = Searched())
			{
				ColumnView view = d.Get<ColumnView>("gridView1");
				// A VisibleIndex of -1 hides the URL column before the export, so this test checks
				// that the HTML still carries the URLs as links.
				view.Columns.ColumnByName("URL").VisibleIndex = -1;
				string proposed;
				string html = File.ReadAllText(Export(d, "menuItem13", ".html", out proposed));
				// Each & appears as &amp; because the URL is HTML-encoded inside the href.
				Assert.Contains("<td><a href=\"http://rover.ebay.com/rover/1/711-53200-19255-0/1?type=2&amp;campid=5336912345&amp;toolid=5338012345&amp;customid=&amp;ext=110001&amp;item=110001\" target=\"_blank\">Link</a></td>", html);
				// Splitting on the link text gives one more piece than there are matches, so 7
				// means one link per row.
				Assert.Equal(7, html.Split(new[] { ">Link</a>" }, StringSplitOptions.None).Length - 1);
				Assert.Equal(-1, view.Columns.ColumnByName("URL").VisibleIndex);
			}
		}

		[Fact]
		public void YesHandsTheFileOnAndCancelWritesNothing()
		{
			using (Driver d = Searched())
			{
				// Yes answers the question about opening the file, which the export asks after
				// writing it.
				d.Answers.Enqueue(DialogResult.Yes);
				string proposed;
				string path = Export(d, "menuItem12", ".txt", out proposed);
				// Mono 6.8 cannot hand a file to the desktop's default program; the code's own message says so.
				Assert.Equal(new[] { "Do you want to open this file?", "Cannot find an application on your system suitable for openning the file with exported data." }, d.Messages);
				d.OnDialog = f =>
				{
					// Cancel on the save dialog must stop the export before any file is written or
					// any message is shown.
					Driver.Find<Button>(f, b => b.Text == "Cancel").PerformClick();
				};
				d.Messages.Clear();
				d.Click("menuItem3");
				Assert.Empty(d.Messages);
				Assert.False(File.Exists(Path.Combine(Driver.Folder, "camera.csv")));
			}
		}
	}
}
