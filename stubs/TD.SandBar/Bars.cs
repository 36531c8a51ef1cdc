// Stand-in for TD.SandBar (toolbar and menu suite): the bars, their docking containers and the
// manager, built on Windows Forms ToolStrip, MenuStrip and Panel. Written for this project from
// its callers (FormMain).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TD.SandBar
{
	public enum ToolBarLayout
	{
		Horizontal
	}

	/// <summary>Ties the bar containers to their form.</summary>
	public class SandBarManager : Component
	{
		private Form frmOwner;

		public Form OwnerForm
		{
			get { return frmOwner; }
			set { frmOwner = value; }
		}
	}

	/// <summary>A toolbar; docks at the top of its parent unless told otherwise.</summary>
	public class ToolBar : ToolStrip
	{
		private ToolbarItemCollection items;
		private int iDockLine;
		private Guid guid;

		public ToolBar()
		{
			items = new ToolbarItemCollection(base.Items);
			GripStyle = ToolStripGripStyle.Hidden;
		}

		public new ToolbarItemCollection Items
		{
			get { return items; }
		}

		/// <summary>The row of the bar in its ToolBarContainer, 0 first: a later row docks below the others.</summary>
		public int DockLine
		{
			get { return iDockLine; }
			set
			{
				iDockLine = value;
				if (value > 0 && Parent != null) Parent.Controls.SetChildIndex(this, 0);
			}
		}

		public Guid Guid
		{
			get { return guid; }
			set { guid = value; }
		}
	}

	/// <summary>The form's menu bar of MenuBarItems.</summary>
	public class MenuBar : MenuStrip
	{
		private ToolbarItemCollection items;
		private Guid guid;
		private Form frmOwner;

		public MenuBar()
		{
			items = new ToolbarItemCollection(base.Items);
		}

		public new ToolbarItemCollection Items
		{
			get { return items; }
		}

		public Guid Guid
		{
			get { return guid; }
			set { guid = value; }
		}

		public Form OwnerForm
		{
			get { return frmOwner; }
			set { frmOwner = value; }
		}
	}

	/// <summary>A docking strip along one edge of the form holding bars.</summary>
	public class ToolBarContainer : Panel
	{
		private SandBarManager manager;
		private Guid guid;
		private Size sizeOpen = Size.Empty;

		public SandBarManager Manager
		{
			get { return manager; }
			set { manager = value; }
		}

		public Guid Guid
		{
			get { return guid; }
			set { guid = value; }
		}

		/// <summary>Shrinks the container to nothing while its ContainerBar is hidden.</summary>
		internal void FitToBar(bool bBarVisible)
		{
			if (!bBarVisible && sizeOpen.IsEmpty)
			{
				sizeOpen = Size;
				if (Dock == DockStyle.Left || Dock == DockStyle.Right)
					Width = 0;
				else
					Height = 0;
			}
			else if (bBarVisible && !sizeOpen.IsEmpty)
			{
				Size = sizeOpen;
				sizeOpen = Size.Empty;
			}
		}
	}

	/// <summary>A docked window: caption, a strip of items and a client panel.</summary>
	public class ContainerBar : Panel
	{
		private Label lblCaption;
		private ToolStrip tsItems;
		private ToolbarItemCollection items;
		private bool bClosable = true;
		private ToolBarLayout flow;
		private Guid guid;

		public ContainerBar()
		{
			tsItems = new ToolStrip();
			tsItems.Dock = DockStyle.Top;
			tsItems.GripStyle = ToolStripGripStyle.Hidden;
			items = new ToolbarItemCollection(tsItems.Items);
			lblCaption = new Label();
			lblCaption.Dock = DockStyle.Top;
			lblCaption.Height = 20;
			lblCaption.TextAlign = ContentAlignment.MiddleLeft;
			lblCaption.BackColor = SystemColors.ActiveCaption;
			lblCaption.ForeColor = SystemColors.ActiveCaptionText;
			lblCaption.Font = new Font(Control.DefaultFont, FontStyle.Bold);
			Controls.Add(tsItems);
			Controls.Add(lblCaption);
		}

		public ToolbarItemCollection Items
		{
			get { return items; }
		}

		public bool Closable
		{
			get { return bClosable; }
			set { bClosable = value; }
		}

		public ToolBarLayout Flow
		{
			get { return flow; }
			set { flow = value; }
		}

		public Guid Guid
		{
			get { return guid; }
			set { guid = value; }
		}

		protected override void OnTextChanged(EventArgs e)
		{
			lblCaption.Text = Text;
			base.OnTextChanged(e);
		}

		/// <summary>The client panel fills what the caption and the strip leave.</summary>
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (e.Control is ContainerBarClientPanel)
			{
				e.Control.Dock = DockStyle.Fill;
				e.Control.BringToFront();
			}
		}

		protected override void SetVisibleCore(bool value)
		{
			base.SetVisibleCore(value);
			ToolBarContainer container = Parent as ToolBarContainer;
			if (container != null)
				container.FitToBar(value);
		}
	}

	/// <summary>The client area of a ContainerBar.</summary>
	public class ContainerBarClientPanel : Panel
	{
	}
}
