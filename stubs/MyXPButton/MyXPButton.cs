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
		public emunType.BtnShape BtnShape { get; set; }
		public emunType.XPStyle BtnStyle { get; set; }
		public Point AdjustImageLocation { get; set; }
		public Color ButtonColorA { get; set; }
		public Color ButtonColorB { get; set; }
	}
}
