// Stand-in for TD.SandDock (docking windows): a DocumentContainer that shows its DockControls
// as tabs, built on the Windows Forms TabControl. Written for this project from its callers (FormMain, FormPreference).
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using TD.SandDock.Rendering;

namespace TD.SandDock
{
	/// <summary>Describes the arrangement a container starts with; here only which tab comes first.</summary>
	public abstract class LayoutSystemBase
	{
		internal abstract DockControl Selected { get; }
	}

	public class SplitLayoutSystem : LayoutSystemBase
	{
		private LayoutSystemBase[] aChildren;

		public SplitLayoutSystem(int iWidth, int iHeight, Orientation orientation, LayoutSystemBase[] aChildren)
		{
			this.aChildren = aChildren;
		}

		internal override DockControl Selected
		{
			get { return aChildren.Length > 0 ? aChildren[0].Selected : null; }
		}
	}

	public class DocumentLayoutSystem : LayoutSystemBase
	{
		private DockControl dcSelected;

		public DocumentLayoutSystem(int iWidth, int iHeight, DockControl[] aControls, DockControl dcSelected)
		{
			this.dcSelected = dcSelected;
		}

		internal override DockControl Selected
		{
			get { return dcSelected; }
		}
	}

	/// <summary>A window shown as a tab of a DocumentContainer.</summary>
	public class DockControl : TabPage
	{
		internal DocumentContainer dcHome;

		public string TabText
		{
			get { return Text; }
			set { Text = value; }
		}

		public Image TabImage { get; set; }
		public bool Closable { get; set; } = true;
		public Guid Guid { get; set; }

		/// <summary>True while the window has a tab in its container.</summary>
		public bool IsOpen
		{
			get { return Parent != null; }
		}

		/// <summary>Puts the tab back in its place if closed and brings it forward.</summary>
		public void Activate()
		{
			if (dcHome != null)
				dcHome.Open(this);
		}

		/// <summary>Removes the window's tab; another tab comes forward.</summary>
		public void Close()
		{
			if (Parent != null)
				Parent.Controls.Remove(this);
		}

		public new void Show()
		{
			Activate();
		}
	}

	/// <summary>Shows its DockControls as tabs; remembers their order to put closed ones back.</summary>
	public class DocumentContainer : TabControl
	{
		private ArrayList aPages = new ArrayList();
		private LayoutSystemBase layoutSystem;

		public DocumentContainer()
		{
			Dock = DockStyle.Fill;
			ShowToolTips = true;
		}

		public LayoutSystemBase LayoutSystem
		{
			get { return layoutSystem; }
			set
			{
				layoutSystem = value;
				if (value != null && value.Selected != null)
					SelectedTab = value.Selected;
			}
		}

		public Office2003Renderer Renderer { get; set; }
		public object Manager { get; set; }
		public Guid Guid { get; set; }

		protected override void OnControlAdded(ControlEventArgs e)
		{
			DockControl dc = e.Control as DockControl;
			if (dc != null && !aPages.Contains(dc))
			{
				aPages.Add(dc);
				dc.dcHome = this;
			}
			base.OnControlAdded(e);
		}

		internal void Open(DockControl dc)
		{
			if (dc.Parent != this)
			{
				int iPlace = 0;
				for (int i = 0; aPages[i] != dc; i++)
					if (((DockControl)aPages[i]).Parent == this)
						iPlace++;
				TabPages.Insert(iPlace, dc);
			}
			SelectedTab = dc;
		}
	}
}
