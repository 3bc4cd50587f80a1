// Stand-in for the DevExpress XtraEditors (commercial, not served): ComboBoxEdit and LookUpEdit
// built on the WinForms ComboBox, with the members the program uses.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemComboBox
	{
		ComboBox owner;

		internal RepositoryItemComboBox(ComboBox owner)
		{
			this.owner = owner;
		}

		public ComboBox.ObjectCollection Items
		{
			get { return owner.Items; }
		}
	}

	public class RepositoryItemLookUpEdit
	{
		LookUpEdit owner;

		internal RepositoryItemLookUpEdit(LookUpEdit owner)
		{
			this.owner = owner;
		}

		public object DataSource
		{
			get { return owner.DataSource; }
			set { owner.DataSource = value; owner.SelectedIndex = -1; }
		}

		public string DisplayMember
		{
			get { return owner.DisplayMember; }
			set { owner.DisplayMember = value; }
		}

		public string ValueMember
		{
			get { return owner.ValueMember; }
			set { owner.ValueMember = value; }
		}

		/// <summary>The value of the first item shown as displayText, or null.</summary>
		public object GetKeyValueByDisplayValue(string displayText)
		{
			return owner.KeyOf(displayText);
		}
	}
}

namespace DevExpress.XtraEditors
{
	public class ComboBoxEdit : ComboBox
	{
		RepositoryItemComboBox properties;

		public ComboBoxEdit()
		{
			properties = new RepositoryItemComboBox(this);
		}

		public RepositoryItemComboBox Properties
		{
			get { return properties; }
		}

		public object EditValue
		{
			get { return Text; }
			set { Text = Convert.ToString(value); }
		}
	}

	/// <summary>Shows nothing until an item is chosen.</summary>
	public class LookUpEdit : ComboBox
	{
		RepositoryItemLookUpEdit properties;

		public LookUpEdit()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			properties = new RepositoryItemLookUpEdit(this);
		}

		public RepositoryItemLookUpEdit Properties
		{
			get { return properties; }
		}

		internal object KeyOf(string displayText)
		{
			foreach (object item in Items)
				if (GetItemText(item) == displayText)
					return FilterItemOnProperty(item, ValueMember);
			return null;
		}
	}
}
