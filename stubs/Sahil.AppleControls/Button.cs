// Stand-in for Sahil.AppleControls (Button): a small working replacement on Windows Forms,
// written for this project from its callers (FormMergeBookFile, FormActiveSync): a flat button with a plain border showing its Icon.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sahil.AppleControls
{
	public class Button : System.Windows.Forms.Button
	{
		private Icon m_icon;

		public Button()
		{
			FlatStyle = FlatStyle.Flat;
		}

		public Icon Icon
		{
			get { return m_icon; }
			set
			{
				m_icon = value;
				if (value == null) Image = null;
				else using (Icon icon = new Icon(value, 48, 48)) Image = icon.ToBitmap();
			}
		}
	}
}
