// Stand-in for the SeldaVia viewer ActiveX control (the e-book page renderer that the wrapper
// AxSeldaVia.AxThsEBook hosts): written for this project from its callers in AxSeldaVia,
// SeldaVia and FormMain. A plain stand-in: it shows the tag text of Source without its tags,
// in the font and size of ChangeFontAndSize on the background of BackColor,
// and a click on the text of a <j"..">, <p"..">, <m".."> tag raises Jump, Popup or Sound with the
// tag's value to the sinks connected at its connection point. Its other properties keep their
// values; its other methods do nothing.
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;

namespace SeldaVia
{
	[Guid("A2E8AE8E-94D4-4CEA-9F72-370C3887C9BA")]
	public class ThsEBookViewer : Control, _DThsEBook, IConnectionPointContainer, IConnectionPoint
	{
		private const int c_iMargin = 2;
		private string szSource = "";
		private bool bIsPlaying, bIsCollectFile;
		private uint uCollectFileCount;
		private Hashtable htCollectFilePath = new Hashtable();
		private stdole.StdFont fontText, fontStock;
		private Hashtable htSinks = new Hashtable();
		private int iNextCookie = 1;

		/// <summary>
		/// One piece of shown text: a word with its place, and the link tag around it (or none).
		/// </summary>
		private class TextPiece
		{
			public string szText;
			public char chLink;
			public string szLink;
			public Rectangle rcPlace;
		}

		public ThsEBookViewer()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
			BackColor = Color.White;
			ForeColor = Color.Black;
			Font = new Font(Control.DefaultFont.Name, Control.DefaultFont.SizeInPoints);
			fontStock = (stdole.StdFont)AxHost.GetIFontFromFont(Font);
		}

		public string Source
		{
			get { return szSource; }
			set { szSource = value == null ? "" : value; Invalidate(); }
		}

		public void ChangeFontAndSize(string bstrFont, int nSize)
		{
			// The size comes in half points (the editor sends twice the book font size).
			Font = new Font(bstrFont, nSize / 2f);
			Invalidate();
		}

		uint _DThsEBook.BackColor
		{
			get { return (uint)ColorTranslator.ToOle(BackColor); }
			set { BackColor = ColorTranslator.FromOle((int)value); }
		}

		stdole.StdFont _DThsEBook.Font
		{
			get { return fontStock; }
			set { fontStock = value; }
		}

		public stdole.StdFont TextFont
		{
			get { return fontText; }
			set { fontText = value; }
		}

		public bool IsPlaying { get { return bIsPlaying; } set { bIsPlaying = value; } }
		public bool IsCollectFile { get { return bIsCollectFile; } set { bIsCollectFile = value; } }
		public uint CollectFileCount { get { return uCollectFileCount; } set { uCollectFileCount = value; } }
		public string get_CollectFilePath(int nAt) { return (string)htCollectFilePath[nAt]; }
		public void set_CollectFilePath(int nAt, string param0) { htCollectFilePath[nAt] = param0; }
		public void ClearCollectFile() { htCollectFilePath.Clear(); uCollectFileCount = 0; }

		// Nothing calls these; the interface requires them.
		public void ChangeFont(string bstrFont, uint oleColor) { }
		public void DoSetBackGroundColor(uint TheColor) { }
		public void AboutBox() { }
		public void Sample() { }
		public void SelectBlack() { }
		public void SelectColor(uint color) { }
		public void ToggleBold() { }
		public void ToggleEmphasize() { }
		public void ToggleItalic() { }
		public void ToggleUnderline() { }
		public void ToggleStrikeOut() { }
		public void SelectJump(string bstrJump) { }
		public void SelectPicture(string bstrPicture) { }
		public void SelectPopup(string bstrPopup) { }
		public void SelectSound(string bstrSound) { }
		public void DoBuild() { }
		public void DoBuildBack() { }

		/// <summary>
		/// Splits Source into words placed line by line within the width; tags are taken out and
		/// the words inside a j, p or m tag keep that tag's letter and value.
		/// </summary>
		private ArrayList LayoutText()
		{
			ArrayList aryPieces = new ArrayList();
			TextFormatFlags flags = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix;
			int iLineHeight = Font.Height;
			Point ptPlace = new Point(c_iMargin, c_iMargin);
			char chLink = '\0';
			string szLink = null;
			int i = 0;
			while (i < szSource.Length)
			{
				char ch = szSource[i];
				if (ch == '<')
				{
					int iEnd = szSource.IndexOf('>', i);
					if (iEnd > i + 1)
					{
						bool bValue = i + 2 < szSource.Length && szSource[i + 2] == '"';
						if (bValue) iEnd = szSource.IndexOf("\">", i + 3) + 1;
						if (iEnd > 0)
						{
							char chTag = char.ToLower(szSource[i + 1]);
							if (chTag == '/' && "jpm".IndexOf(char.ToLower(szSource[i + 2])) >= 0)
								chLink = '\0';
							else if (bValue && "jpm".IndexOf(chTag) >= 0)
							{
								chLink = chTag;
								szLink = szSource.Substring(i + 3, iEnd - i - 4);
							}
							i = iEnd + 1;
							continue;
						}
					}
				}
				if (ch == '\r') { i++; continue; }
				if (ch == '\n')
				{
					ptPlace = new Point(c_iMargin, ptPlace.Y + iLineHeight);
					i++;
					continue;
				}
				// A word runs up to the next space (kept with it), line end or tag.
				int iWordEnd = i;
				while (iWordEnd < szSource.Length && "<\r\n ".IndexOf(szSource[iWordEnd]) < 0) iWordEnd++;
				if (iWordEnd < szSource.Length && szSource[iWordEnd] == ' ') iWordEnd++;
				if (iWordEnd == i) iWordEnd++;
				TextPiece piece = new TextPiece();
				piece.szText = szSource.Substring(i, iWordEnd - i);
				piece.chLink = chLink;
				piece.szLink = szLink;
				Size sizeWord = TextRenderer.MeasureText(piece.szText, Font, new Size(int.MaxValue, int.MaxValue), flags);
				// Mono's MeasureText leaves out a trailing space; its width is added so that words stay apart.
				if (piece.szText.EndsWith(" ")) sizeWord.Width += TextRenderer.MeasureText(" ", Font, new Size(int.MaxValue, int.MaxValue), flags).Width;
				if (ptPlace.X > c_iMargin && ptPlace.X + sizeWord.Width > ClientSize.Width - c_iMargin)
					ptPlace = new Point(c_iMargin, ptPlace.Y + iLineHeight);
				piece.rcPlace = new Rectangle(ptPlace, new Size(sizeWord.Width, iLineHeight));
				ptPlace.X += sizeWord.Width;
				aryPieces.Add(piece);
				i = iWordEnd;
			}
			return aryPieces;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			foreach (TextPiece piece in LayoutText())
				TextRenderer.DrawText(e.Graphics, piece.szText, Font, piece.rcPlace, ForeColor, TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			foreach (TextPiece piece in LayoutText())
			{
				if (piece.chLink == '\0' || !piece.rcPlace.Contains(e.Location)) continue;
				foreach (_DThsEBookEvents sink in new ArrayList(htSinks.Values))
				{
					if (piece.chLink == 'j') sink.Jump(piece.szLink);
					if (piece.chLink == 'p') sink.Popup(piece.szLink);
					if (piece.chLink == 'm') sink.Sound(piece.szLink);
				}
				break;
			}
		}

		// The connection point of the event interface, where the host connects its sink.
		void IConnectionPointContainer.EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
		{
			ppEnum = null;
		}

		void IConnectionPointContainer.FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			if (riid != typeof(_DThsEBookEvents).GUID)
				throw new COMException("No connection point for this interface.", unchecked((int)0x80040200));
			ppCP = this;
		}

		void IConnectionPoint.GetConnectionInterface(out Guid pIID)
		{
			pIID = typeof(_DThsEBookEvents).GUID;
		}

		void IConnectionPoint.GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
		{
			ppCPC = this;
		}

		void IConnectionPoint.Advise(object pUnkSink, out int pdwCookie)
		{
			_DThsEBookEvents sink = (_DThsEBookEvents)pUnkSink;
			pdwCookie = iNextCookie++;
			htSinks[pdwCookie] = sink;
		}

		void IConnectionPoint.Unadvise(int dwCookie)
		{
			htSinks.Remove(dwCookie);
		}

		void IConnectionPoint.EnumConnections(out IEnumConnections ppEnum)
		{
			ppEnum = null;
		}
	}
}
