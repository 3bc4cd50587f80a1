// Stand-in for the DevExpress XtraGrid (commercial, not served): a GridControl showing its data
// source in a WinForms DataGridView, and a GridView with the columns, custom cell drawing and
// layout saving that the program uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Win32;

namespace DevExpress.Utils
{
	public class AppearanceObject
	{
		Font font;
		Color foreColor;

		public AppearanceObject(Font font, Color foreColor)
		{
			this.font = font;
			this.foreColor = foreColor;
		}

		/// <summary>
		/// This stub always draws the text right-aligned and vertically centred in the cell,
		/// whatever the column holds. XtraGrid's appearance instead draws with its own text
		/// options, which the caller can change.
		/// </summary>
		public void DrawString(Graphics g, string text, Rectangle bounds)
		{
			TextRenderer.DrawText(g, text, font, bounds, foreColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
		}
	}
}

namespace DevExpress.XtraGrid
{
	public class GridControl : UserControl
	{
		internal DataGridView Grid = new DataGridView();
		BaseView mainView;
		IBindingList list;

		public GridControl()
		{
			Grid.Dock = DockStyle.Fill;
			// In this stub the grid is fixed as read-only and rows cannot be added or deleted.
			// XtraGrid's view lets cells be edited by default unless its behaviour options turn
			// that off.
			Grid.ReadOnly = true;
			Grid.AllowUserToAddRows = false;
			Grid.AllowUserToDeleteRows = false;
			Grid.AllowUserToOrderColumns = true;
			Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			Controls.Add(Grid);
		}

		public object DataSource
		{
			get { return Grid.DataSource; }
			set
			{
				if (list != null)
					list.ListChanged -= new ListChangedEventHandler(List_ListChanged);
				Grid.DataSource = value;
				list = ListBindingHelper.GetList(value) as IBindingList;
				if (list != null)
					list.ListChanged += new ListChangedEventHandler(List_ListChanged);
			}
		}

		/// <summary>Shows the columns that the data source gains after it was bound.</summary>
		void List_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted)
			{
				object source = Grid.DataSource;
				Grid.DataSource = null;
				Grid.DataSource = source;
			}
		}

		public string DataMember
		{
			get { return Grid.DataMember; }
			set { Grid.DataMember = value; }
		}

		public BaseView MainView
		{
			get { return mainView; }
			set
			{
				mainView = value;
				mainView.Attach(this);
			}
		}
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public class GridColumn
	{
		internal DataGridViewColumn Column;

		internal GridColumn(DataGridViewColumn column)
		{
			Column = column;
		}

		public string FieldName
		{
			get { return Column.DataPropertyName; }
		}

		/// <summary>Position among the visible columns; -1 hides the column.</summary>
		public int VisibleIndex
		{
			get
			{
				if (!Column.Visible)
					return -1;
				int index = 0;
				foreach (DataGridViewColumn c in Column.DataGridView.Columns)
					if (c.Visible && c.DisplayIndex < Column.DisplayIndex)
						index++;
				return index;
			}
			set
			{
				Column.Visible = value >= 0;
				if (value < 0)
					return;
				List<DataGridViewColumn> order = GridView.DisplayOrder(Column.DataGridView);
				order.Remove(Column);
				int position = order.Count;
				for (int i = 0, visible = 0; i < order.Count; i++)
					if (order[i].Visible && visible++ == value)
					{
						position = i;
						break;
					}
				order.Insert(position, Column);
				GridView.SetDisplayOrder(order);
			}
		}

		public int Width
		{
			get { return Column.Width; }
			set { Column.Width = value; }
		}
	}

	public class GridColumnCollection
	{
		DataGridView grid;

		internal GridColumnCollection(DataGridView grid)
		{
			this.grid = grid;
		}

		/// <summary>
		/// This stub wraps the DataGridView column in a new GridColumn on each call, so two lookups
		/// of one name give different objects. XtraGrid returns the column object its collection
		/// holds.
		/// </summary>
		public GridColumn ColumnByName(string name)
		{
			DataGridViewColumn c = grid.Columns[name];
			return c == null ? null : new GridColumn(c);
		}
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public class BaseView : System.ComponentModel.Component
	{
		protected internal GridControl GridControl;

		protected internal virtual void Attach(GridControl control)
		{
			GridControl = control;
		}
	}

	public class ColumnView : BaseView
	{
		public GridColumnCollection Columns
		{
			get { return new GridColumnCollection(GridControl.Grid); }
		}
	}

	public class RowCellCustomDrawEventArgs : EventArgs
	{
		public Rectangle Bounds;
		public GridColumn Column;
		public object CellValue;
		public string DisplayText;
		public Graphics Graphics;
		public DevExpress.Utils.AppearanceObject Style;
		public bool Handled;
	}

	public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public class GridView : ColumnView
	{
		public event RowCellCustomDrawEventHandler CustomDrawCell;
		/// <summary>A layout read before the grid had columns; applied when they appear.</summary>
		string pendingLayout;

		protected internal override void Attach(GridControl control)
		{
			base.Attach(control);
			control.Grid.CellPainting += new DataGridViewCellPaintingEventHandler(Grid_CellPainting);
			control.Grid.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(Grid_DataBindingComplete);
		}

		void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (CustomDrawCell == null || e.RowIndex < 0 || e.ColumnIndex < 0)
				return;
			e.PaintBackground(e.ClipBounds, (e.State & DataGridViewElementStates.Selected) != 0);
			RowCellCustomDrawEventArgs args = new RowCellCustomDrawEventArgs();
			args.Bounds = e.CellBounds;
			args.Column = new GridColumn(GridControl.Grid.Columns[e.ColumnIndex]);
			args.CellValue = e.Value ?? DBNull.Value;
			args.DisplayText = Convert.ToString(e.FormattedValue);
			args.Graphics = e.Graphics;
			args.Style = new DevExpress.Utils.AppearanceObject(e.CellStyle.Font, e.CellStyle.ForeColor);
			CustomDrawCell(this, args);
			e.Handled = args.Handled;
		}

		void Grid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			if (pendingLayout != null && GridControl.Grid.Columns.Count > 0 && ApplyLayout(pendingLayout))
				pendingLayout = null;
		}

		public DevExpress.XtraGrid.Export.GridViewExportLink CreateExportLink(DevExpress.XtraExport.IExportProvider provider)
		{
			return new DevExpress.XtraGrid.Export.GridViewExportLink(GridControl.Grid, provider);
		}

		public void SaveLayoutToXml(string path)
		{
			// The stub's layout keeps only each column's name, display index, visibility and
			// width. XtraGrid's saved layout also keeps sorting, grouping and filtering, which are
			// lost here between runs.
			File.WriteAllText(path, GetLayout());
		}

		public void RestoreLayoutFromXml(string path)
		{
			if (File.Exists(path))
				SetLayout(File.ReadAllText(path));
		}

		public void SaveLayoutToRegistry(string key)
		{
			Registry.CurrentUser.CreateSubKey(key).SetValue("Layout", GetLayout());
		}

		public void RestoreLayoutFromRegistry(string key)
		{
			RegistryKey k = Registry.CurrentUser.OpenSubKey(key);
			if (k != null && k.GetValue("Layout") != null)
				SetLayout((string)k.GetValue("Layout"));
		}

		/// <summary>The columns' order, visibility and width as XML.</summary>
		string GetLayout()
		{
			if (GridControl.Grid.Columns.Count == 0 && pendingLayout != null)
				return pendingLayout;
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("Layout");
			doc.AppendChild(root);
			foreach (DataGridViewColumn c in GridControl.Grid.Columns)
			{
				XmlElement col = doc.CreateElement("Column");
				col.SetAttribute("Name", c.Name);
				col.SetAttribute("DisplayIndex", c.DisplayIndex.ToString());
				col.SetAttribute("Visible", c.Visible.ToString());
				col.SetAttribute("Width", c.Width.ToString());
				root.AppendChild(col);
			}
			return doc.OuterXml;
		}

		void SetLayout(string xml)
		{
			if (GridControl.Grid.Columns.Count == 0 || !ApplyLayout(xml))
				pendingLayout = xml;
		}

		/// <summary>Applies the layout to the columns there are; true when it named no other.</summary>
		bool ApplyLayout(string xml)
		{
			bool all = true;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			List<KeyValuePair<int, DataGridViewColumn>> order = new List<KeyValuePair<int, DataGridViewColumn>>();
			foreach (XmlElement col in doc.DocumentElement.ChildNodes)
			{
				DataGridViewColumn c = GridControl.Grid.Columns[col.GetAttribute("Name")];
				if (c == null)
				{
					all = false;
					continue;
				}
				c.Visible = bool.Parse(col.GetAttribute("Visible"));
				c.Width = int.Parse(col.GetAttribute("Width"));
				order.Add(new KeyValuePair<int, DataGridViewColumn>(int.Parse(col.GetAttribute("DisplayIndex")), c));
			}
			List<DataGridViewColumn> columns = DisplayOrder(GridControl.Grid);
			order.Sort((a, b) => a.Key.CompareTo(b.Key));
			foreach (KeyValuePair<int, DataGridViewColumn> p in order)
			{
				columns.Remove(p.Value);
				columns.Insert(Math.Min(p.Key, columns.Count), p.Value);
			}
			SetDisplayOrder(columns);
			return all;
		}

		internal static List<DataGridViewColumn> DisplayOrder(DataGridView grid)
		{
			List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
			foreach (DataGridViewColumn c in grid.Columns)
				columns.Add(c);
			columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
			return columns;
		}

		/// <summary>Puts the columns in the given order, in the collection and on screen.</summary>
		internal static void SetDisplayOrder(List<DataGridViewColumn> columns)
		{
			DataGridView grid = columns[0].DataGridView;
			// Mono's grid sorts columns of equal DisplayIndex by their index, so both orders are set.
			for (int i = 0; i < columns.Count; i++)
				if (grid.Columns[i] != columns[i])
				{
					grid.Columns.Remove(columns[i]);
					grid.Columns.Insert(i, columns[i]);
				}
			for (int i = 0; i < columns.Count; i++)
				columns[i].DisplayIndex = i;
		}
	}
}
