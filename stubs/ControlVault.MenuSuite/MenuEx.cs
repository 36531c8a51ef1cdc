// Stand-in for ControlVault.MenuSuite (MenuEx): a small working replacement on Windows Forms, written
// for this project from its caller (FormMain's context menus). SetImageIndex keeps an item's image
// index and draws the owner-drawn item through MenuPainter with that image of ImageList; opening and
// clicking the menus stay those of Windows Forms.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace ControlVault.MenuSuite
{
	public class MenuEx : Component
	{
		private Hashtable m_htImageIndex = new Hashtable();
		private ImageList m_imageList;
		private Office2003MenuPainter m_painter;

		public MenuEx(IContainer container)
		{
			if (container != null) container.Add(this);
		}

		public ImageList ImageList { get { return m_imageList; } set { m_imageList = value; } }
		public Office2003MenuPainter MenuPainter { get { return m_painter; } set { m_painter = value; } }

		public void SetImageIndex(MenuItem item, int iIndex)
		{
			if (!m_htImageIndex.ContainsKey(item)) {
				item.MeasureItem += new MeasureItemEventHandler(OnMeasureItem);
				item.DrawItem += new DrawItemEventHandler(OnDrawItem);
			}
			m_htImageIndex[item] = iIndex;
		}

		private int GetImageIndex(MenuItem item)
		{
			object o = m_htImageIndex[item];
			return o == null ? -1 : (int)o;
		}

		private void OnMeasureItem(object sender, MeasureItemEventArgs e)
		{
			m_painter.MeasureItem((MenuItem)sender, e);
		}

		private void OnDrawItem(object sender, DrawItemEventArgs e)
		{
			MenuItem item = (MenuItem)sender;
			int iIndex = GetImageIndex(item);
			System.Drawing.Image img = null;
			if (m_imageList != null && iIndex >= 0 && iIndex < m_imageList.Images.Count)
				img = m_imageList.Images[iIndex];
			m_painter.DrawItem(item, e, img);
		}
	}
}
