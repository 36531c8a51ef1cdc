// Stand-in for TD.SandBar (toolbar and menu suite): the toolbar and menu items, built on the
// Windows Forms ToolStrip items. Written for this project from its callers (FormMain).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TD.SandBar
{
	/// <summary>Base of every item; wraps the ToolStripItem that shows it.</summary>
	public class ToolbarItemBase : Component
	{
		private ToolStripItem tsiItem;
		private string szText = "";
		private bool bBeginGroup;
		private bool bEnabled = true;
		internal ToolbarItemCollection collOwner;

		protected ToolbarItemBase(ToolStripItem tsiItem)
		{
			this.tsiItem = tsiItem;
		}

		internal ToolStripItem StripItem
		{
			get { return tsiItem; }
		}

		public string Text
		{
			get { return szText; }
			set { szText = value == null ? "" : value; ShowText(); }
		}

		public string ToolTipText
		{
			get { return tsiItem.ToolTipText; }
			set { tsiItem.ToolTipText = value; ShowText(); }
		}

		public Image Image
		{
			get { return tsiItem.Image; }
			set { tsiItem.Image = value; ShowText(); }
		}

		/// <summary>A button with neither image nor text shows its tool tip as its caption.</summary>
		private void ShowText()
		{
			bool bFallback = this is ButtonItem && szText.Length == 0 && tsiItem.Image == null;
			tsiItem.Text = bFallback ? tsiItem.ToolTipText : szText;
		}

		/// <summary>The item's own state; a disabled bar also disables the items on it.</summary>
		public bool Enabled
		{
			get { return bEnabled; }
			set { bEnabled = value; tsiItem.Enabled = value; }
		}

		/// <summary>A separator goes before the item.</summary>
		public bool BeginGroup
		{
			get { return bBeginGroup; }
			set
			{
				if (value != bBeginGroup && collOwner != null)
					collOwner.SetSeparator(this, value);
				bBeginGroup = value;
			}
		}

		/// <summary>True when the item and the bar or menu holding it are enabled.</summary>
		internal bool CanActivate()
		{
			return bEnabled && (tsiItem.Owner == null || tsiItem.Owner.Enabled);
		}
	}

	/// <summary>The items of a bar or menu, mirrored into its ToolStripItemCollection.</summary>
	public class ToolbarItemCollection : CollectionBase
	{
		private ToolStripItemCollection tsicTarget;

		internal ToolbarItemCollection(ToolStripItemCollection tsicTarget)
		{
			this.tsicTarget = tsicTarget;
		}

		public void AddRange(ToolbarItemBase[] aItems)
		{
			foreach (ToolbarItemBase item in aItems)
				List.Add(item);
		}

		/// <summary>Adds a menu item with this text whose Activate goes to the handler.</summary>
		public MenuButtonItem Add(string szText, EventHandler onActivate)
		{
			MenuButtonItem item = new MenuButtonItem();
			item.Text = szText;
			item.Activate += onActivate;
			List.Add(item);
			return item;
		}

		/// <summary>Puts the item into the strip once, after the item before it.</summary>
		protected override void OnInsertComplete(int index, object value)
		{
			ToolbarItemBase item = (ToolbarItemBase)value;
			item.collOwner = this;
			tsicTarget.Insert(index == 0 ? 0 : tsicTarget.IndexOf(((ToolbarItemBase)List[index - 1]).StripItem) + 1, item.StripItem);
			if (item.BeginGroup)
				SetSeparator(item, true);
		}

		protected override void OnClearComplete()
		{
			tsicTarget.Clear();
		}

		/// <summary>Puts a separator before the item (none before the first) or takes it away.</summary>
		internal void SetSeparator(ToolbarItemBase item, bool bGroup)
		{
			int iAt = tsicTarget.IndexOf(item.StripItem);
			if (bGroup && List.IndexOf(item) > 0)
				tsicTarget.Insert(iAt, new ToolStripSeparator());
			else if (!bGroup && iAt > 0 && tsicTarget[iAt - 1] is ToolStripSeparator)
				tsicTarget.RemoveAt(iAt - 1);
		}
	}

	/// <summary>A toolbar button.</summary>
	public class ButtonItem : ToolbarItemBase
	{
		public event EventHandler Activate;

		public ButtonItem() : base(new ToolStripButton())
		{
			StripItem.Click += new EventHandler(StripItem_Click);
		}

		/// <summary>The button's bounds on its toolbar.</summary>
		public Rectangle ButtonBounds
		{
			get { return StripItem.Bounds; }
		}

		private void StripItem_Click(object sender, EventArgs e)
		{
			if (CanActivate() && Activate != null)
				Activate(this, EventArgs.Empty);
		}
	}

	/// <summary>A text on a toolbar.</summary>
	public class LabelItem : ToolbarItemBase
	{
		public LabelItem() : base(new ToolStripLabel())
		{
		}

		public Color ForeColor
		{
			get { return StripItem.ForeColor; }
			set { StripItem.ForeColor = value; }
		}
	}

	/// <summary>The combo box FlatComboBox on a toolbar.</summary>
	public class ComboBoxItem : ToolbarItemBase
	{
		/// <summary>Space around the combo box (kept as set).</summary>
		public class ItemPadding
		{
			public int Left, Top, Right, Bottom;
		}

		private ItemPadding padding = new ItemPadding();
		private int iMinimumControlWidth;

		public ComboBoxItem() : base(new ToolStripControlHost(new FlatComboBox()))
		{
		}

		public FlatComboBox ComboBox
		{
			get { return (FlatComboBox)((ToolStripControlHost)StripItem).Control; }
		}

		public ComboBox.ObjectCollection Items
		{
			get { return ComboBox.Items; }
		}

		public ComboBoxStyle DropDownStyle
		{
			get { return ComboBox.DropDownStyle; }
			set { ComboBox.DropDownStyle = value; }
		}

		public int MinimumControlWidth
		{
			get { return iMinimumControlWidth; }
			set
			{
				iMinimumControlWidth = value;
				StripItem.Width = value;
				ComboBox.Width = value;
			}
		}

		public ItemPadding Padding
		{
			get { return padding; }
		}
	}

	/// <summary>The combo box of a ComboBoxItem.</summary>
	public class FlatComboBox : ComboBox
	{
		public FlatComboBox()
		{
			FlatStyle = FlatStyle.Flat;
		}
	}

	/// <summary>A toolbar button that opens a menu of its items.</summary>
	public class DropDownMenuItem : ToolbarItemBase
	{
		private ToolbarItemCollection items;

		public DropDownMenuItem() : base(new ToolStripDropDownButton())
		{
			items = new ToolbarItemCollection(((ToolStripDropDownButton)StripItem).DropDownItems);
		}

		public ToolbarItemCollection Items
		{
			get { return items; }
		}
	}

	/// <summary>Base of the menu items: sub-items and the event before they pop up.</summary>
	public class MenuItemBase : ToolbarItemBase
	{
		public delegate void BeforePopupEventHandler(object sender, MenuPopupEventArgs e);

		/// <summary>Raised before the item's menu opens, so the handler can fill it.</summary>
		public event BeforePopupEventHandler BeforePopup;

		private ToolbarItemCollection items;

		protected MenuItemBase() : base(new ToolStripMenuItem())
		{
			items = new ToolbarItemCollection(MenuItem.DropDownItems);
			MenuItem.DropDownOpening += new EventHandler(MenuItem_DropDownOpening);
		}

		internal ToolStripMenuItem MenuItem
		{
			get { return (ToolStripMenuItem)StripItem; }
		}

		public ToolbarItemCollection Items
		{
			get { return items; }
		}

		private void MenuItem_DropDownOpening(object sender, EventArgs e)
		{
			if (BeforePopup != null)
				BeforePopup(this, new MenuPopupEventArgs());
		}
	}

	public class MenuPopupEventArgs : EventArgs
	{
	}

	/// <summary>A top-level menu of a MenuBar.</summary>
	public class MenuBarItem : MenuItemBase
	{
	}

	/// <summary>A menu command (or a submenu when it has items).</summary>
	public class MenuButtonItem : MenuItemBase
	{
		public event EventHandler Activate;

		private Shortcut shortcut = Shortcut.None;

		public MenuButtonItem()
		{
			MenuItem.Click += new EventHandler(MenuItem_Click);
		}

		public bool Checked
		{
			get { return MenuItem.Checked; }
			set { MenuItem.Checked = value; }
		}

		/// <summary>The key that activates the item while its form is active.</summary>
		public Shortcut Shortcut
		{
			get { return shortcut; }
			set
			{
				shortcut = value;
				MenuItem.ShortcutKeys = (Keys)value;
			}
		}

		private void MenuItem_Click(object sender, EventArgs e)
		{
			if (CanActivate() && Activate != null)
				Activate(this, EventArgs.Empty);
		}
	}
}
