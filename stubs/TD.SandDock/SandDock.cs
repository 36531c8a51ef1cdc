// Stand-in for TD.SandDock (docking windows): a DocumentContainer that shows its DockControls
// as tabs, on Windows Forms. Written for this project from its callers (FormMain, FormPreference).
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using TD.SandDock.Rendering;

namespace TD.SandDock
{
	/// <summary>Describes the arrangement of DockControls a container starts with.</summary>
	public abstract class LayoutSystemBase
	{
		/// <summary>Adds the controls in tab order; sets the one shown first.</summary>
		internal abstract void Collect(ArrayList aControls, ref DockControl dcSelected);
	}

	public class SplitLayoutSystem : LayoutSystemBase
	{
		private LayoutSystemBase[] aChildren;

		public SplitLayoutSystem(int iWidth, int iHeight, Orientation orientation, LayoutSystemBase[] aChildren)
		{
			this.aChildren = aChildren;
		}

		internal override void Collect(ArrayList aControls, ref DockControl dcSelected)
		{
			foreach (LayoutSystemBase child in aChildren)
				child.Collect(aControls, ref dcSelected);
		}
	}

	public class DocumentLayoutSystem : LayoutSystemBase
	{
		private DockControl[] aControls;
		private DockControl dcSelected;

		public DocumentLayoutSystem(int iWidth, int iHeight, DockControl[] aControls, DockControl dcSelected)
		{
			this.aControls = aControls;
			this.dcSelected = dcSelected;
		}

		internal override void Collect(ArrayList aList, ref DockControl dcFirst)
		{
			aList.AddRange(aControls);
			if (dcFirst == null)
				dcFirst = dcSelected;
		}
	}

	/// <summary>A window shown as a tab of a DocumentContainer.</summary>
	public class DockControl : Panel
	{
		internal bool bOpen = true;
		private bool bClosable = true;
		private string szTabText;
		private string szToolTipText;
		private Image imgTab;
		private Guid guid;

		private DocumentContainer DocContainer
		{
			get { return Parent as DocumentContainer; }
		}

		/// <summary>The tab's caption; Text when not set.</summary>
		public string TabText
		{
			get { return szTabText == null || szTabText.Length == 0 ? Text : szTabText; }
			set { szTabText = value; Redraw(); }
		}

		public Image TabImage
		{
			get { return imgTab; }
			set { imgTab = value; Redraw(); }
		}

		public string ToolTipText
		{
			get { return szToolTipText; }
			set { szToolTipText = value; }
		}

		/// <summary>Whether the tab shows a close button.</summary>
		public bool Closable
		{
			get { return bClosable; }
			set { bClosable = value; Redraw(); }
		}

		public Guid Guid
		{
			get { return guid; }
			set { guid = value; }
		}

		/// <summary>True while the window has a tab in its container.</summary>
		public bool IsOpen
		{
			get { return bOpen; }
		}

		/// <summary>Opens the window if closed and brings its tab forward.</summary>
		public void Activate()
		{
			if (DocContainer != null)
				DocContainer.ActivateTab(this);
		}

		/// <summary>Removes the window's tab; another open tab comes forward.</summary>
		public void Close()
		{
			if (DocContainer != null)
				DocContainer.CloseTab(this);
			else
				bOpen = false;
		}

		/// <summary>Opens the window again and brings its tab forward.</summary>
		public new void Show()
		{
			Activate();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			Redraw();
			base.OnTextChanged(e);
		}

		private void Redraw()
		{
			if (DocContainer != null)
				DocContainer.Invalidate();
		}
	}

	/// <summary>Shows its DockControls as tabs above the one that is active.</summary>
	public class DocumentContainer : Control
	{
		private const int iStripHeight = 24;
		private ArrayList aTabs = new ArrayList();
		private DockControl dcActive;
		private LayoutSystemBase layoutSystem;
		private Office2003Renderer renderer = new Office2003Renderer();
		private object objManager;
		private Guid guid;
		private ToolTip toolTip = new ToolTip();
		private DockControl dcTip;

		public DocumentContainer()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer, true);
			Dock = DockStyle.Fill;
		}

		/// <summary>The tabs in order and the one shown first.</summary>
		public LayoutSystemBase LayoutSystem
		{
			get { return layoutSystem; }
			set
			{
				layoutSystem = value;
				ArrayList aList = new ArrayList();
				DockControl dcSelected = null;
				if (value != null)
					value.Collect(aList, ref dcSelected);
				foreach (DockControl dc in aTabs)
					if (!aList.Contains(dc))
						aList.Add(dc);
				aTabs = aList;
				if (dcSelected != null)
					dcActive = dcSelected;
				Arrange();
			}
		}

		public Office2003Renderer Renderer
		{
			get { return renderer; }
			set { renderer = value == null ? new Office2003Renderer() : value; Invalidate(); }
		}

		public object Manager
		{
			get { return objManager; }
			set { objManager = value; }
		}

		public Guid Guid
		{
			get { return guid; }
			set { guid = value; }
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			DockControl dc = e.Control as DockControl;
			if (dc == null)
				return;
			if (!aTabs.Contains(dc))
				aTabs.Add(dc);
			if (dcActive == null && dc.bOpen)
				dcActive = dc;
			Arrange();
		}

		protected override void OnControlRemoved(ControlEventArgs e)
		{
			aTabs.Remove(e.Control);
			if (dcActive == e.Control)
				dcActive = FirstOpen();
			Arrange();
			base.OnControlRemoved(e);
		}

		internal void ActivateTab(DockControl dc)
		{
			dc.bOpen = true;
			dcActive = dc;
			Arrange();
		}

		internal void CloseTab(DockControl dc)
		{
			dc.bOpen = false;
			if (dcActive == dc)
				dcActive = FirstOpen();
			Arrange();
		}

		private DockControl FirstOpen()
		{
			foreach (DockControl dc in aTabs)
				if (dc.bOpen)
					return dc;
			return null;
		}

		/// <summary>Only the active tab's window is visible; it fills the area under the strip.</summary>
		private void Arrange()
		{
			foreach (DockControl dc in aTabs)
				if (dc != dcActive)
					dc.Visible = false;
			if (dcActive != null)
			{
				dcActive.Visible = true;
				dcActive.BringToFront();
			}
			PerformLayout();
			Invalidate();
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			if (dcActive != null)
				dcActive.Bounds = new Rectangle(1, iStripHeight, Math.Max(0, Width - 2), Math.Max(0, Height - iStripHeight - 1));
		}

		/// <summary>The tab rectangles of the open windows, in order (null for closed ones).</summary>
		private Rectangle[] TabBounds()
		{
			Rectangle[] aBounds = new Rectangle[aTabs.Count];
			int x = 2;
			for (int i = 0; i < aTabs.Count; i++)
			{
				DockControl dc = (DockControl)aTabs[i];
				if (!dc.bOpen)
					continue;
				int iWidth = TextRenderer.MeasureText(dc.TabText, Font).Width + 12 + (dc.TabImage != null ? 18 : 0);
				aBounds[i] = new Rectangle(x, 3, iWidth, iStripHeight - 3);
				x += iWidth;
			}
			return aBounds;
		}

		private Rectangle CloseButtonBounds()
		{
			return new Rectangle(Width - 18, 6, 13, 13);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			renderer.DrawBackground(e.Graphics, ClientRectangle, new Rectangle(0, 0, Width, iStripHeight));
			Rectangle[] aBounds = TabBounds();
			for (int i = 0; i < aTabs.Count; i++)
			{
				DockControl dc = (DockControl)aTabs[i];
				if (dc.bOpen)
					renderer.DrawTab(e.Graphics, aBounds[i], dc.TabText, dc.TabImage, Font, dc == dcActive);
			}
			if (dcActive != null && dcActive.Closable)
				renderer.DrawCloseButton(e.Graphics, CloseButtonBounds());
			base.OnPaint(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (dcActive != null && dcActive.Closable && CloseButtonBounds().Contains(e.X, e.Y))
			{
				dcActive.Close();
				return;
			}
			DockControl dc = TabAt(e.X, e.Y);
			if (dc != null)
				dc.Activate();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			DockControl dc = TabAt(e.X, e.Y);
			if (dc != dcTip)
			{
				dcTip = dc;
				toolTip.SetToolTip(this, dc == null ? null : dc.ToolTipText);
			}
		}

		private DockControl TabAt(int x, int y)
		{
			Rectangle[] aBounds = TabBounds();
			for (int i = 0; i < aTabs.Count; i++)
				if (((DockControl)aTabs[i]).bOpen && aBounds[i].Contains(x, y))
					return (DockControl)aTabs[i];
			return null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				toolTip.Dispose();
			base.Dispose(disposing);
		}
	}
}
