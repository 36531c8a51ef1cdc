// Stand-in for MyXPButton (MyXPButton with emunType.BtnShape / emunType.XPStyle): a small working
// replacement on Windows Forms, written for this project from its callers (FormMergeBookFile, FormPreference).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyXPButton
{
	public class emunType
	{
		public enum BtnShape { Rectangle, Easy }
		public enum XPStyle { Skin, Plain }
	}

	public class MyXPButton : System.Windows.Forms.Button
	{
		private emunType.BtnShape m_eShape = emunType.BtnShape.Rectangle;
		private emunType.XPStyle m_eStyle = emunType.XPStyle.Skin;
		private Point m_ptAdjustImage = Point.Empty;
		private Color m_clrA = Color.White;
		private Color m_clrB = Color.Silver;

		public emunType.BtnShape BtnShape { get { return m_eShape; } set { m_eShape = value; } }
		public emunType.XPStyle BtnStyle { get { return m_eStyle; } set { m_eStyle = value; } }
		public Point AdjustImageLocation { get { return m_ptAdjustImage; } set { m_ptAdjustImage = value; } }
		public Color ButtonColorA { get { return m_clrA; } set { m_clrA = value; } }
		public Color ButtonColorB { get { return m_clrB; } set { m_clrB = value; } }
	}
}
