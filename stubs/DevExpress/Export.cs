// Stand-in for the DevExpress grid export (commercial, not served): an export link walks the
// grid's visible columns in display order and its rows, reporting progress, and hands a caption
// row and the rows to a provider that writes .xls (NPOI), text or HTML.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraExport;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace DevExpress.XtraGrid.Export
{
	public enum ExportPhase { Cell }

	public class ProgressEventArgs : EventArgs
	{
		public ExportPhase Phase;
		/// <summary>0 to 100.</summary>
		public int Position;
	}

	public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);

	public class BaseExportLink
	{
		public event ProgressEventHandler Progress;
		protected DataGridView Grid;
		protected IExportProvider Provider;

		public BaseExportLink(DataGridView grid, IExportProvider provider)
		{
			Grid = grid;
			Provider = provider;
		}

		public void ExportTo(bool createDocument)
		{
			List<DataGridViewColumn> columns = DevExpress.XtraGrid.Views.Grid.GridView.DisplayOrder(Grid).FindAll(c => c.Visible);
			string[] captions = new string[columns.Count];
			for (int i = 0; i < columns.Count; i++)
				captions[i] = columns[i].HeaderText;
			List<object[]> rows = new List<object[]>();
			foreach (DataGridViewRow row in Grid.Rows)
			{
				object[] values = new object[columns.Count];
				for (int i = 0; i < columns.Count; i++)
					values[i] = row.Cells[columns[i].Index].Value;
				rows.Add(values);
				if (Progress != null)
				{
					ProgressEventArgs e = new ProgressEventArgs();
					e.Phase = ExportPhase.Cell;
					e.Position = rows.Count * 100 / Grid.Rows.Count;
					Progress(this, e);
				}
			}
			if (createDocument)
				Provider.Write(captions, rows);
		}
	}

	public class GridViewExportLink : BaseExportLink
	{
		/// <summary>
		/// ExpandAll is set but never read in this stub, where the rows have no groups. In XtraGrid
		/// it decides whether collapsed group rows are exported as expanded.
		/// </summary>
		public bool ExpandAll = true;

		public GridViewExportLink(DataGridView grid, IExportProvider provider) : base(grid, provider) { }
	}
}

namespace DevExpress.XtraExport
{
	public interface IExportProvider
	{
		void Write(string[] captions, List<object[]> rows);
	}

	public class ExportXlsProvider : IExportProvider
	{
		string fileName;

		public ExportXlsProvider(string fileName)
		{
			this.fileName = fileName;
		}

		public void Write(string[] captions, List<object[]> rows)
		{
			HSSFWorkbook book = new HSSFWorkbook();
			ISheet sheet = book.CreateSheet("Sheet1");
			IRow head = sheet.CreateRow(0);
			for (int i = 0; i < captions.Length; i++)
				head.CreateCell(i).SetCellValue(captions[i]);
			for (int r = 0; r < rows.Count; r++)
			{
				IRow row = sheet.CreateRow(r + 1);
				for (int i = 0; i < captions.Length; i++)
				{
					object v = rows[r][i];
					if (v is decimal || v is int || v is double)
						row.CreateCell(i).SetCellValue(Convert.ToDouble(v));
					else
						row.CreateCell(i).SetCellValue(Convert.ToString(v));
				}
			}
			using (FileStream fs = File.Create(fileName))
				book.Write(fs);
		}
	}

	public class ExportTxtProvider : IExportProvider
	{
		string fileName;

		public ExportTxtProvider(string fileName)
		{
			this.fileName = fileName;
		}

		public void Write(string[] captions, List<object[]> rows)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine(string.Join("\t", captions));
			foreach (object[] row in rows)
				sb.AppendLine(string.Join("\t", Array.ConvertAll(row, v => Convert.ToString(v))));
			File.WriteAllText(fileName, sb.ToString());
		}
	}

	/// <summary>Writes each cell on a line of its own that ends in &lt;/td&gt; (or &lt;/th&gt;).</summary>
	public class ExportHtmlProvider : IExportProvider
	{
		string fileName;

		public ExportHtmlProvider(string fileName)
		{
			this.fileName = fileName;
		}

		public void Write(string[] captions, List<object[]> rows)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("<html><body><table border=\"1\">");
			sb.AppendLine("<tr>");
			foreach (string c in captions)
				sb.AppendLine("<th>" + WebUtility.HtmlEncode(c) + "</th>");
			sb.AppendLine("</tr>");
			foreach (object[] row in rows)
			{
				sb.AppendLine("<tr>");
				foreach (object v in row)
					sb.AppendLine("<td>" + WebUtility.HtmlEncode(Convert.ToString(v)) + "</td>");
				sb.AppendLine("</tr>");
			}
			sb.AppendLine("</table></body></html>");
			File.WriteAllText(fileName, sb.ToString());
		}
	}
}
