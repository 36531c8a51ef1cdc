/*
 * Shows a borderless grid of colour buttons at a given screen point and reports the one clicked.
 * The constructor builds the form, then adds one flat button per palette entry in rows of eight,
 * each carrying its colour in Tag. A click copies that Tag into clColor and sets DialogResult to
 * OK. Escape always sets Cancel, while losing activation sets it only when no result is set yet.
 * The caller reads Color after the dialog closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalvaVik
{
	/// <summary>
	/// A small palette of colours shown at a screen point. Picking a colour sets Color and closes
	/// it with DialogResult.OK; Escape or clicking elsewhere closes it with Cancel.
	/// </summary>
	public class ColorPaletteDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Forty colours in row-major order, eight to a row, so entry i is drawn at column i % 8
		/// and row i / 8. The form's height follows the number of entries.
		/// </summary>
		private static readonly Color[] clPalette = new Color[] {
			Color.Black, Color.FromArgb(153, 51, 0), Color.FromArgb(51, 51, 0), Color.FromArgb(0, 51, 0), Color.FromArgb(0, 51, 102), Color.Navy, Color.FromArgb(51, 51, 153), Color.FromArgb(51, 51, 51),
			Color.Maroon, Color.FromArgb(255, 102, 0), Color.Olive, Color.Green, Color.Teal, Color.Blue, Color.FromArgb(102, 102, 153), Color.Gray,
			Color.Red, Color.FromArgb(255, 153, 0), Color.FromArgb(153, 204, 0), Color.FromArgb(51, 153, 102), Color.FromArgb(51, 204, 204), Color.FromArgb(51, 102, 255), Color.Purple, Color.FromArgb(153, 153, 153),
			Color.Magenta, Color.FromArgb(255, 204, 0), Color.Yellow, Color.Lime, Color.Cyan, Color.FromArgb(0, 204, 255), Color.FromArgb(153, 51, 102), Color.Silver,
			Color.FromArgb(255, 153, 204), Color.FromArgb(255, 204, 153), Color.LightYellow, Color.FromArgb(204, 255, 204), Color.LightCyan, Color.FromArgb(153, 204, 255), Color.FromArgb(204, 153, 255), Color.White };

		/// <summary>
		/// Each cell is 18 pixels square and the layout steps by 20, which leaves a 2-pixel gap
		/// between cells.
		/// </summary>
		private const int iCellSize = 18;
		private const int iColumns = 8;

		private System.Windows.Forms.Panel panelPalette;
		private System.Windows.Forms.Button[] btnColor;

		private Color clColor = Color.Empty;

		private System.ComponentModel.Container components = null;

		public ColorPaletteDialog(int x, int y)
		{
			InitializeComponent();

			this.btnColor = new System.Windows.Forms.Button[clPalette.Length];
			for (int i = 0; i < clPalette.Length; i++)
			{
				this.btnColor[i] = new System.Windows.Forms.Button();
				this.btnColor[i].BackColor = clPalette[i];
				this.btnColor[i].FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.btnColor[i].FlatAppearance.BorderColor = System.Drawing.Color.Gray;
				// Cells start 4 pixels in from the panel edge; for i = 9 this gives column 1 and
				// row 1, so the button sits at (24, 24).
				this.btnColor[i].Location = new System.Drawing.Point(4 + (i % iColumns) * (iCellSize + 2), 4 + (i / iColumns) * (iCellSize + 2));
				this.btnColor[i].Name = "btnColor" + i;
				this.btnColor[i].Size = new System.Drawing.Size(iCellSize, iCellSize);
				this.btnColor[i].TabIndex = i;
				this.btnColor[i].Tag = clPalette[i];
				this.btnColor[i].Click += new System.EventHandler(this.btnColor_Click);
				this.panelPalette.Controls.Add(this.btnColor[i]);
			}
			// StartPosition is Manual from InitializeComponent, so this location is kept when the
			// form is shown.
			this.Location = new Point(x, y);
		}

		/// <summary>
		/// The colour picked; Color.Empty until one is.
		/// </summary>
		public Color Color
		{
			get { return clColor; }
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// ClientSize is worked out from the palette. Width is 8 + 8 * 20 = 168. Height is 8 + 5 *
		/// 20 = 108, where the row count (40 + 7) / 8 = 5 rounds up any partial row.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelPalette = new System.Windows.Forms.Panel();
			this.panelPalette.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelPalette
			// 
			this.panelPalette.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelPalette.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPalette.Name = "panelPalette";
			this.panelPalette.TabIndex = 0;
			// 
			// ColorPaletteDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(8 + iColumns * (iCellSize + 2), 8 + ((clPalette.Length + iColumns - 1) / iColumns) * (iCellSize + 2));
			this.Controls.Add(this.panelPalette);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ColorPaletteDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Colour";
			this.Deactivate += new System.EventHandler(this.ColorPaletteDialog_Deactivate);
			this.panelPalette.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnColor_Click(object sender, System.EventArgs e)
		{
			clColor = (Color)((Control)sender).Tag;
			this.DialogResult = DialogResult.OK;
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape closes the palette without a colour whichever cell has the focus.
			if (keyData == Keys.Escape)
			{
				this.DialogResult = DialogResult.Cancel;
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void ColorPaletteDialog_Deactivate(object sender, System.EventArgs e)
		{
			// Clicking outside the palette closes it without a colour; a colour already picked
			// has set the result before this runs.
			if (this.DialogResult == DialogResult.None)
				this.DialogResult = DialogResult.Cancel;
		}
	}
}
