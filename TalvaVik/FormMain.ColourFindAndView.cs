/*
 * Event handlers on the main editor form for splitting a page at the caret, keeping each page's
 * image list in step with the page's tag text, colouring and re-fonting selected text, find and
 * find-next, reordering pages by drag and drop, docking and preview toggles, preview font sizes
 * and a recent-files list kept in the registry. Most edits set bChange, call rtbWord_TextChanged
 * directly so the same follow-up as for typed text runs, and then update and refresh
 * ThsEBookEditor. Page state lives in eBook.arPageProp, indexed by ClassLib.iCurrentPage - 1,
 * together with the shared ClassLib lists. PageUpdatePageProperty is called after those lists
 * change.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using TD.SandBar;


using ClassLib = TalvaVik.ClassLib;
using Win32 = TalvaVik.Win32;

namespace TalvaVik
{
	public partial class FormMain : Form
    {
        /// <summary>
        /// Moves everything from the caret to the end of the text onto a new page after the current
        /// one. It asks for confirmation first, then cuts the tail, adds the page and pastes the
        /// tail there.
        /// </summary>
        void WordInsertNewPageAfterText()
        {
            if (MessageBox.Show("คุณต้องการให้ข้อความหลังจุดนี้ เป็นหน้าใหม่ แน่ใจหรือไม่ ?\t\r\n",
                "แทรกหน้าใหม่", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                bChange = true;

                // EM_LINEINDEX with -1 returns the character index of the first character on the
                // line that holds the caret.
                int iStartLine = Win32.SendMessage(rtbWord.Handle, Win32.EM_LINEINDEX, -1, 0);
                // The caret's column is counted from 1: a line starting at 100 with the caret at
                // 112 gives iStart 13.
                int iStart = rtbWord.SelectionStart - iStartLine + 1;
                // This adds the line start back and removes the 1, so it equals SelectionStart: 13
                // + 100 - 1 = 112.
                int iTotalLength = iStart + iStartLine - 1;
                // Selects from the caret through the last character, so the text before the caret
                // stays on the current page.
                rtbWord.Select(iTotalLength, rtbWord.Text.Length - iTotalLength);

                // With the caret already at the end there is nothing to carry over, so only the
                // empty page is added.
                if (rtbWord.SelectedText != "")
                {
                    // Cut goes through the clipboard and replaces what it held. The paste after
                    // PageAddNewAfterPage puts the tail into rtbWord once the new page is in
                    // place.
                    rtbWord.Cut();
                    PageAddNewAfterPage();
                    rtbWord.Paste();
                }
                else
                {
                    PageAddNewAfterPage();
                }
            }
        }
        /// <summary>
        /// After confirmation, strips every picture from the current page's RTF and empties the
        /// page's image list and the shared one.
        /// </summary>
        private void mnuPageDelAllImagePage_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("คำเตือน!...คุณต้องการลบภาพทุกภาพในหน้านี้ทั้งหมด แน่ใจหรือไม่ ?", "< Warning delete all images >",
                MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                bChange = true;
                // The picture data itself is removed from the RTF, and rtbWord_TextChanged then
                // runs the normal change handling on the result.
                rtbWord.Rtf = RtfLib.DeleteAllImageFromRTF(rtbWord.Rtf);
                rtbWord_TextChanged(rtbWord, EventArgs.Empty);

                ThsEBookEditor.Source = rtbCode.Text;
                ThsEBookEditor.Update();
                ThsEBookEditor.Refresh();
                // iCurrentPage is 1-based, so page 1 is arPageProp[0].
                ClassPageProperty objPage = (ClassPageProperty)eBook.arPageProp[ClassLib.iCurrentPage - 1];
                objPage.szAryImageFile.Clear();
                // The two lists can be the same ArrayList object after UpdateImageDataInfo or a
                // page move assigns one to the other; in that case this second Clear has nothing
                // left to remove.
                ClassLib.szAryImageFile.Clear();
                PageUpdatePageProperty();
                // A start at TextLength places the caret after the last character with nothing
                // selected.
                rtbWord.Select(rtbWord.TextLength, rtbWord.TextLength);
            }
        }
        private void mnuPageExpandImagePage_Click(object sender, System.EventArgs e)
        {
            tvPage.SelectedNode.ExpandAll();
        }
        private void mnuPageCollapseImagePage_Click(object sender, System.EventArgs e)
        {
            tvPage.SelectedNode.Collapse();
        }

        /// <summary>
        /// Only the switch to checked does any work: it rebuilds the raw RTF view, the tag-format
        /// code and the preview from the current RTF at once. Unchecking leaves every view as it
        /// is.
        /// </summary>
        private void chkAutoUpdatePreview_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkAutoUpdatePreview.Checked)
            {
                edtRtfCode.Text = rtbWord.Rtf;
                // The RTF is kept in RtfLib.szRtfCode as well as shown in edtRtfCode.
                RtfLib.szRtfCode = rtbWord.Rtf;
                rtbCode.Text = RtfLib.RtfFormatToTagEBookFormatString(rtbWord.Rtf);

                ThsEBookEditor.Source = rtbCode.Text;
                ThsEBookEditor.Update();
                ThsEBookEditor.Refresh();
            }
        }

        /// <summary>
        /// Rebuilds the image list from the &lt;x"name"&gt; tags in rtbCode's text. The list is
        /// replaced only when the number of tags differs from the number of listed images, so the
        /// same count with different names leaves it untouched.
        /// </summary>
        private void UpdateImageDataInfo()
        {
            rtbWord.Update();
            string szStartTag = "<x\"";
            string szEndTag = "\">";
            ArrayList szAryTmpImage = new ArrayList();

            string szTextData = "";
            string szTextCode = rtbCode.Text;
            // The scan works on a shrinking copy of the code text, so each IndexOf starts from the
            // front of what is left.
            int iStart = szTextCode.IndexOf(szStartTag);

            // With no tags the list is emptied, and page properties are refreshed only if there
            // had been images to drop.
            if (iStart == -1)
            {
                int iImageCount = ClassLib.szAryImageFile.Count;
                ClassLib.szAryImageFile.Clear();
                if (iImageCount != 0)
                    PageUpdatePageProperty();
            }
            else
            {
                do
                {
                    int iEnd = szTextCode.IndexOf(szEndTag, iStart);
                    // The piece runs from the start tag up to the closing quote-bracket and still
                    // holds the start tag, which the Replace then strips. For <x"p.png"> that
                    // leaves p.png.
                    szTextData = szTextCode.Substring(iStart, iEnd - iStart);
                    szTextData = szTextData.Replace(szStartTag, "");
                    szAryTmpImage.Add(szTextData);

                    // Drops everything up to and including the closing tag. For
                    // a"<x"p.png">b<x"q.png">" the second pass sees only b<x"q.png"> and yields
                    // q.png.
                    szTextCode = szTextCode.Substring(iEnd + szEndTag.Length, szTextCode.Length - (iEnd + szEndTag.Length));
                    iStart = szTextCode.IndexOf(szStartTag);
                } while (iStart != -1);

                // A rebuild creates a new ClassImage for every name found, in the order the tags
                // appear.
                if (ClassLib.szAryImageFile.Count != szAryTmpImage.Count)
                {
                    ClassLib.szAryImageFile.Clear();

                    foreach (string s in szAryTmpImage)
                    {
                        ClassLib.szAryImageFile.Add(new ClassImage(s));
                    }

                    ClassPageProperty objPage = (ClassPageProperty)eBook.arPageProp[ClassLib.iCurrentPage - 1];
                    // The page now holds the same ArrayList object as ClassLib.szAryImageFile, so
                    // later changes through either are seen by both.
                    objPage.szAryImageFile = ClassLib.szAryImageFile;

                    PageUpdatePageProperty();
                }
            }
        }

        /// <summary>
        /// Deletes one image chosen in the page tree. The selected node's index is used both as the
        /// position in the page's image list and as the image number given to DeleteImageFromRTF,
        /// so child order in the tree must match image order in the text.
        /// </summary>
        private void mnuPageDelImage_Click(object sender, System.EventArgs e)
        {
            ClassPageProperty objPage = (ClassPageProperty)eBook.arPageProp[ClassLib.iCurrentPage - 1];
            int iIndex = tvPage.SelectedNode.Index;
            ClassImage objImage = (ClassImage)objPage.szAryImageFile[iIndex];

            // The confirmation names the image file before anything is removed.
            if (MessageBox.Show("คำเตือน!...คุณเลือกลบภาพของ \t\r\n\r\nImage : " + objImage.szImageFileName + "\r\n\r\nคุณต้องการลบรายการนี้ แน่ใจหรือไม่ ?", "< Warning delete image >",
                MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                bChange = true;
                // The list entry goes first, so PageUpdatePageProperty sees the shortened list
                // before the RTF is rewritten.
                objPage.szAryImageFile.RemoveAt(iIndex);
                PageUpdatePageProperty();

                rtbWord.Rtf = RtfLib.DeleteImageFromRTF(rtbWord.Rtf, iIndex);
                rtbWord_TextChanged(rtbWord, EventArgs.Empty);

                ThsEBookEditor.Source = rtbCode.Text;
                ThsEBookEditor.Update();
                ThsEBookEditor.Refresh();
            }
        }

        /// <summary>
        /// Each fixed-colour handler colours the current selection, or the insertion point when
        /// nothing is selected, and stores the colour in clNormal. rtbWord_KeyDown restores
        /// clNormal at the caret whenever Enter is pressed.
        /// </summary>
        private void mnuWordColor_Black_Click(object sender, System.EventArgs e)
        {
            bChange = true;

            rtbWord.SelectionColor = Color.Black;
            rtbWord_TextChanged(rtbWord, EventArgs.Empty);
            clNormal = Color.Black;

            ThsEBookEditor.Update();
            ThsEBookEditor.Refresh();
        }

        /// <summary>
        /// Same steps as the black handler, with Color.Blue.
        /// </summary>
        private void mnuWordColor_Blue_Click(object sender, System.EventArgs e)
        {
            bChange = true;
            rtbWord.SelectionColor = Color.Blue;
            rtbWord_TextChanged(rtbWord, EventArgs.Empty);
            clNormal = Color.Blue;

            ThsEBookEditor.Update();
            ThsEBookEditor.Refresh();
        }

        private void mnuWordColor_Red_Click(object sender, System.EventArgs e)
        {
            bChange = true;
            rtbWord.SelectionColor = Color.Red;
            rtbWord_TextChanged(rtbWord, EventArgs.Empty);
            clNormal = Color.Red;

            ThsEBookEditor.Update();
            ThsEBookEditor.Refresh();
        }

        private void mnuWordColor_Green_Click(object sender, System.EventArgs e)
        {
            bChange = true;
            rtbWord.SelectionColor = Color.Green;
            rtbWord_TextChanged(rtbWord, EventArgs.Empty);
            clNormal = Color.Green;

            ThsEBookEditor.Update();
            ThsEBookEditor.Refresh();
        }

        private void mnuWordColor_Yellow_Click(object sender, System.EventArgs e)
        {
            bChange = true;
            rtbWord.SelectionColor = Color.Yellow;
            rtbWord_TextChanged(rtbWord, EventArgs.Empty);
            clNormal = Color.Yellow;

            ThsEBookEditor.Update();
            ThsEBookEditor.Refresh();
        }

        private void mnuWordColor_Gray_Click(object sender, System.EventArgs e)
        {
            bChange = true;
            rtbWord.SelectionColor = Color.Gray;
            rtbWord_TextChanged(rtbWord, EventArgs.Empty);
            clNormal = Color.Gray;

            ThsEBookEditor.Update();
            ThsEBookEditor.Refresh();
        }

        private void mnuWordColor_Orange_Click(object sender, System.EventArgs e)
        {
            bChange = true;
            rtbWord.SelectionColor = Color.Orange;
            rtbWord_TextChanged(rtbWord, EventArgs.Empty);
            clNormal = Color.Orange;

            ThsEBookEditor.Update();
            ThsEBookEditor.Refresh();
        }

        private void mnuWordColor_Violet_Click(object sender, System.EventArgs e)
        {
            bChange = true;
            rtbWord.SelectionColor = Color.Violet;
            rtbWord_TextChanged(rtbWord, EventArgs.Empty);
            clNormal = Color.Violet;

            ThsEBookEditor.Update();
            ThsEBookEditor.Refresh();
        }


        private void mnuWordColor_Pink_Click(object sender, System.EventArgs e)
        {
            bChange = true;
            rtbWord.SelectionColor = Color.Pink;
            rtbWord_TextChanged(rtbWord, EventArgs.Empty);
            clNormal = Color.Pink;

            ThsEBookEditor.Update();
            ThsEBookEditor.Refresh();
        }

        private void mnuWordColor_SkyBlue_Click(object sender, System.EventArgs e)
        {
            bChange = true;
            rtbWord.SelectionColor = Color.SkyBlue;
            rtbWord_TextChanged(rtbWord, EventArgs.Empty);
            clNormal = Color.SkyBlue;

            ThsEBookEditor.Update();
            ThsEBookEditor.Refresh();
        }

        private void mnuWordColor_GreenYellow_Click(object sender, System.EventArgs e)
        {
            bChange = true;
            rtbWord.SelectionColor = Color.GreenYellow;
            rtbWord_TextChanged(rtbWord, EventArgs.Empty);
            clNormal = Color.GreenYellow;

            ThsEBookEditor.Update();
            ThsEBookEditor.Refresh();
        }

        private void mnuWordColor_Lime_Click(object sender, System.EventArgs e)
        {
            bChange = true;
            rtbWord.SelectionColor = Color.Lime;
            rtbWord_TextChanged(rtbWord, EventArgs.Empty);
            clNormal = Color.Lime;

            ThsEBookEditor.Update();
            ThsEBookEditor.Refresh();
        }
        private void mnuWordColor_Magenta_Click(object sender, System.EventArgs e)
        {
            bChange = true;
            rtbWord.SelectionColor = Color.Magenta;
            rtbWord_TextChanged(rtbWord, EventArgs.Empty);
            clNormal = Color.Magenta;

            ThsEBookEditor.Update();
            ThsEBookEditor.Refresh();
        }

        private void mnuWordColor_YellowGreen_Click(object sender, System.EventArgs e)
        {
            bChange = true;
            rtbWord.SelectionColor = Color.YellowGreen;
            rtbWord_TextChanged(rtbWord, EventArgs.Empty);
            clNormal = Color.YellowGreen;

            ThsEBookEditor.Update();
            ThsEBookEditor.Refresh();
        }

        /// <summary>
        /// Opens the colour palette just past the end of the selection and applies the chosen
        /// colour as the fixed-colour handlers do. Cancelling changes nothing.
        /// </summary>
        private void mnuWord_CustomColor_Click(object sender, System.EventArgs e)
        {
            int iCharIndex = rtbWord.SelectionStart + rtbWord.SelectionLength;
            // GetPositionFromCharIndex gives a point in rtbWord's client coordinates, not the
            // form's.
            Point p = rtbWord.GetPositionFromCharIndex(iCharIndex);

            // The editor panel and dock offsets plus a fixed 105 vertical shift move the point
            // into form coordinates. A character at (30,40) with panelEditor at (10,20) and the
            // dock at X 200 gives (240,165) before PointToScreen.
            p.X += panelEditor.Location.X + dockCtrlWordEditor.Location.X;
            p.Y += panelEditor.Location.Y + 105;

            p = PointToScreen(p);

            ColorPaletteDialog colorPalette = new ColorPaletteDialog(p.X, p.Y);
            colorPalette.ShowDialog();
            if (colorPalette.DialogResult == DialogResult.OK)
            {
                bChange = true;
                Color c = colorPalette.Color;
                rtbWord.SelectionColor = c;
                rtbWord_TextChanged(rtbWord, EventArgs.Empty);
                clNormal = c;

                ThsEBookEditor.Update();
                ThsEBookEditor.Refresh();
                this.Invalidate();
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // on both the OK and cancel paths.
            colorPalette.Dispose();
        }

        /// <summary>
        /// Toolbar version of the custom colour picker. It anchors the palette at the button's
        /// right edge instead of at the text.
        /// </summary>
        private void btnFontColor_Activate(object sender, System.EventArgs e)
        {
            ButtonItem button = (ButtonItem)sender;
            // Bounds with Left 40, Width 20, Top 5 and Bottom 25 give (60,135): the X is the right
            // edge, and the Y adds Top, Bottom and 105.
            Point p = new Point(button.ButtonBounds.Left + button.ButtonBounds.Width, button.ButtonBounds.Top + button.ButtonBounds.Bottom + 105);

            // The dock and panel offsets are applied as in mnuWord_CustomColor_Click, with extra
            // shifts of -5 horizontally and -15 vertically.
            p.X += panelEditor.Location.X + dockCtrlWordEditor.Location.X - 5;
            p.Y += panelEditor.Location.Y - 15;

            p = PointToScreen(p);

            ColorPaletteDialog colorPalette = new ColorPaletteDialog(p.X, p.Y);
            colorPalette.ShowDialog();
            if (colorPalette.DialogResult == DialogResult.OK)
            {
                bChange = true;
                Color c = colorPalette.Color;
                rtbWord.SelectionColor = c;
                rtbWord_TextChanged(rtbWord, EventArgs.Empty);
                clNormal = c;

                ThsEBookEditor.Update();
                ThsEBookEditor.Refresh();
                this.Invalidate();
            }
            colorPalette.Dispose();
        }

        /// <summary>
        /// Shows a font dialog with effects, colour, apply, simulations and vertical fonts turned
        /// off, seeded with the current combo font name at 8 points. On OK only the chosen font's
        /// name is copied back into cbxFontName; the size and style picked in the dialog are not
        /// used here.
        /// </summary>
        private void mnuWordChangeFont_Click(object sender, System.EventArgs e)
        {
            fontWordDlg.ShowEffects = false;
            fontWordDlg.ShowApply = false;
            fontWordDlg.AllowSimulations = false;
            fontWordDlg.FixedPitchOnly = false;
            fontWordDlg.ShowColor = false;
            fontWordDlg.AllowVerticalFonts = false;

            fontWordDlg.Font = new Font(cbxFontName.ComboBox.Text, 8);

            if (fontWordDlg.ShowDialog(this) == DialogResult.OK)
            {
                bChange = true;
                cbxFontName.ComboBox.Text = fontWordDlg.Font.Name;
            }
        }

        /// <summary>
        /// The About box is modal and disposed as soon as it closes.
        /// </summary>
        private void mnuAboutTalvaVik_Activate(object sender, System.EventArgs e)
        {
            FormAbout objAbout = new FormAbout();
            objAbout.ShowDialog(this);
            objAbout.Dispose();
        }

        /// <summary>
        /// Only a left-button drag starts a move, and the dragged TreeNode itself is the drag data
        /// that tvPage_DragDrop reads back.
        /// </summary>
        private void tvPage_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DoDragDrop(e.Item, DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Drop coordinates arrive in screen space. Selecting the node under the pointer highlights
        /// the current drop target while the drag moves.
        /// </summary>
        private void tvPage_DragOver(object sender, DragEventArgs e)
        {
            Point p = tvPage.PointToClient(new Point(e.X, e.Y));
            tvPage.SelectedNode = tvPage.GetNodeAt(p);
        }

        private void tvPage_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts whatever effect the source allows; tvPage_ItemDrag offers only Move.
            e.Effect = e.AllowedEffect;
            tvPage.Focus();
        }

        /// <summary>
        /// The tree has one root whose children are pages, with images one level below. Both the
        /// target and the dragged node must be pages: they need a parent, and that parent must be
        /// the root.
        /// </summary>
        private void tvPage_DragDrop(object sender, DragEventArgs e)
        {
            Point p = tvPage.PointToClient(new Point(e.X, e.Y));
            TreeNode dropTargetNode = tvPage.GetNodeAt(p);
            if (dropTargetNode == null || dropTargetNode.Parent == null)
                return;
            if (dropTargetNode.Parent.Parent != null)
            {
                MessageBox.Show("Warning!...คุณย้ายหน้าไปยังตำแหน่งหน้าไม่ถูกต้อง. โปรดย้ายไปยังตำแหน่งหน้าที่ต้องการย้ายใหม่อีกครั้ง.", "Error move page", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            TreeNode treeNodeMoving = (TreeNode)e.Data.GetData(typeof(TreeNode));
            if (treeNodeMoving == null || treeNodeMoving.Parent == null)
                return;
            if (treeNodeMoving.Parent.Parent != null)
            {
                MessageBox.Show("Warning!...คุณไม่ได้เลือกหน้าเอกสาร. โปรดเลือกหน้าเอกสารที่ต้องการย้ายตำแหน่ง.", "Error move page", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            try
            {
                bChange = true;
                tvPage.BeginUpdate();
                int iPageYouMove = treeNodeMoving.Index;
                int iPageDrop = dropTargetNode.Index;
                // The page is moved in arPageProp by inserting a copy of the reference at the drop
                // index and then removing the old one.
                ClassPageProperty pageMoving = (ClassPageProperty)eBook.arPageProp[iPageYouMove];
                eBook.arPageProp.Insert(iPageDrop, pageMoving);

                // Moving down, for example index 1 to 3 in A,B,C,D,E: the insert gives A,B,C,B,D,E
                // and removing index 1 gives A,C,B,D,E. B lands just before the target, at target
                // index - 1, which is the node selected here.
                if (iPageYouMove < iPageDrop)
                {
                    eBook.arPageProp.RemoveAt(iPageYouMove);
                    tvPage.SelectedNode = tvPage.Nodes[0].Nodes[dropTargetNode.Index - 1];
                }
                else
                {
                    // Moving up, for example 3 to 1: the insert gives A,D,B,C,D,E and shifts the
                    // old entry to index 4, hence the +1. The result is A,D,B,C,E.
                    eBook.arPageProp.RemoveAt(iPageYouMove + 1);
                    // After a move up, the page now at the drop index is loaded into the editors
                    // and its lists become the shared ClassLib lists by reference.
                    pageMoving = (ClassPageProperty)eBook.arPageProp[dropTargetNode.Index];
                    
                    ClassLib.szAryJumpPage = pageMoving.szAryJumpPage;
                    ClassLib.szAryPopupText = pageMoving.szAryPopupText;
                    ClassLib.szArySoundFile = pageMoving.szArySoundFile;
                    ClassLib.szAryImageFile = pageMoving.szAryImageFile;

                    rtbCode.Text = pageMoving.szPageData;
                    // Stored page RTF is converted before it is given to the RichTextBox, and
                    // rtbWord_TextChanged then runs the normal change handling.
                    rtbWord.Rtf = RtfLib.ConvertMonoRtfToRichEditRtf(pageMoving.szPageRtf);
                    rtbWord_TextChanged(rtbWord, EventArgs.Empty);

                    tvPage.SelectedNode = tvPage.Nodes[0].Nodes[dropTargetNode.Index];
                }
                // EndUpdate pairs with the BeginUpdate above on the success path. An exception is
                // caught and its full text is shown.
                tvPage.EndUpdate();
                PageUpdatePageProperty();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString());
            }
        }

        private void btnWordFind_Activate(object sender, System.EventArgs e)
        {
            Action_WordFindText();
        }

        private void mnuWordFindText_Click(object sender, System.EventArgs e)
        {
            Action_WordFindText();
        }

        /// <summary>
        /// Shows the find dialog and, on OK, copies the search text to the clipboard and keeps the
        /// text and search options in szFindText and option for Find Next. The first search runs at
        /// once from these flags.
        /// </summary>
        void Action_WordFindText()
        {
            FormFindText objFind = new FormFindText();
            if (objFind.ShowDialog(this) == DialogResult.OK)
            {
                Clipboard.SetDataObject(objFind.szFindText);
                szFindText = objFind.szFindText;

                option = RichTextBoxFinds.None;
                if (objFind.bMatchCase)
                    option |= RichTextBoxFinds.MatchCase;
                if (objFind.bMatchWholeWord)
                    option |= RichTextBoxFinds.WholeWord;
                // The hidden-text choice is passed to Find as NoHighlight.
                if (objFind.bSearchHiddenText)
                    option |= RichTextBoxFinds.NoHighlight;
                if (objFind.bSearchUp)
                    option |= RichTextBoxFinds.Reverse;

                // Find returns the match's position; it is selected below.
                int index = rtbWord.Find(objFind.szFindText, option);
                if (index == -1)
                    MessageBox.Show("'" + szFindText + "' Text not found.", "Find text", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    // Mono's Find does not select the match
                    rtbWord.Select(index, szFindText.Length);
            }
            // The dialog is disposed whether or not OK was chosen.
            objFind.Dispose();
        }

        /// <summary>
        /// Repeats the last search kept by Action_WordFindText. An empty szFindText means there is
        /// nothing to repeat.
        /// </summary>
        private void mnuWordFindNext_Click(object sender, System.EventArgs e)
        {
            if (szFindText == "")
                return;

            int index = -1;
            // Reverse searches from 0 up to the selection start. Forward starts just past the
            // current match: a match at 40 of length 5 resumes at 45, and never past the text's end.
            if ((option & RichTextBoxFinds.Reverse) == RichTextBoxFinds.Reverse)
                index = rtbWord.Find(szFindText, 0, rtbWord.SelectionStart, option);
            else
                index = rtbWord.Find(szFindText, Math.Min(rtbWord.SelectionStart + szFindText.Length, rtbWord.TextLength), option);

            // A miss shows a message and leaves the current selection unchanged.
            if (index == -1)
                MessageBox.Show("'" + szFindText + "' Text not found.", "Find text", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                rtbWord.Select(index, szFindText.Length);
        }
        /// <summary>
        /// Every key press marks the book as changed, even keys that do not alter the text.
        /// </summary>
        private void rtbWord_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            bChange = true;
            // Marking Ctrl+E handled stops the control's own handling of that shortcut from
            // running.
            if (e.Control && e.KeyCode == Keys.E)
                e.Handled = true;

            // On Enter the insertion point takes clNormal and drops underline, so underline does
            // not carry onto the new line. A selection of mixed styles has no font (null) to change.
            if (e.KeyCode == Keys.Enter)
            {
                rtbWord.SelectionColor = clNormal;
                if (rtbWord.SelectionFont != null)
                    rtbWord.SelectionFont = new Font(rtbWord.SelectionFont, rtbWord.SelectionFont.Style & ~FontStyle.Underline);
            }
        }

        /// <summary>
        /// Shows the registration form modally.
        /// </summary>
        private void mnuRegisterTalvaVik_Activate(object sender, System.EventArgs e)
        {
            FormRegister frReg = new FormRegister();
            frReg.ShowDialog(this);
        }

        /// <summary>
        /// The named size handlers pass an enum size together with their position 0 to 5. The
        /// point-size handlers below pass -1 in that place instead.
        /// </summary>
        private void mnuTextSizeBiggest_Activate(object sender, System.EventArgs e)
        {
            ChangePreviewFontSize((int)eFontSize.eBiggest, 0);
        }

        private void mnuTextSizeBigger_Activate(object sender, System.EventArgs e)
        {
            ChangePreviewFontSize((int)eFontSize.eBigger, 1);
        }

        private void mnuTextSizeBig_Activate(object sender, System.EventArgs e)
        {
            ChangePreviewFontSize((int)eFontSize.eBig, 2);
        }

        private void mnuTextSizeNormal_Activate(object sender, System.EventArgs e)
        {
            ChangePreviewFontSize((int)eFontSize.eNormal, 3);
        }

        private void mnuTextSizeSmall_Activate(object sender, System.EventArgs e)
        {
            ChangePreviewFontSize((int)eFontSize.eSmaller, 4);
        }

        private void mnuTextSizeSmallest_Activate(object sender, System.EventArgs e)
        {
            ChangePreviewFontSize((int)eFontSize.eSmallest, 5);
        }

        private void mnuViewPageProperty_Activate(object sender, System.EventArgs e)
        {
            dockCtrlPageProperty.Activate();
            dockCtrlPageProperty.Focus();
        }

        private void mnuViewBookProperty_Activate(object sender, System.EventArgs e)
        {
            dockCtrlBookProperty.Activate();
            dockCtrlBookProperty.Focus();
        }

        private void mnuViewWordEditor_Activate(object sender, System.EventArgs e)
        {
            dockCtrlWordEditor.Activate();
            dockCtrlWordEditor.Focus();
        }

        /// <summary>
        /// Toggles the code editor dock. Reopening sets Visible before Show so a hidden dock
        /// appears again.
        /// </summary>
        private void mnuViewCodeEditor_Activate(object sender, System.EventArgs e)
        {
            if (dockCtrlCodeEditor.IsOpen)
                dockCtrlCodeEditor.Close();
            else
            {
                dockCtrlCodeEditor.Visible = true;
                dockCtrlCodeEditor.Show();
            }
        }

        /// <summary>
        /// Same toggle for the RTF editor dock.
        /// </summary>
        private void mnuViewRtfEditor_Activate(object sender, System.EventArgs e)
        {
            if (dockCtrlRtfEditor.IsOpen)
                dockCtrlRtfEditor.Close();
            else
            {
                dockCtrlRtfEditor.Visible = true;
                dockCtrlRtfEditor.Show();
            }
        }

        /// <summary>
        /// Flips the preview window's visibility.
        /// </summary>
        private void mnuViewPreview_Activate(object sender, System.EventArgs e)
        {
            if (PreviewPPCWnd.Visible)
                PreviewPPCWnd.Visible = false;
            else
                PreviewPPCWnd.Visible = true;
        }

        private void mnuFileExit_Activate(object sender, System.EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Keeps a most-recent-first file list under HKLM as values RecentFile1 to RecentFileN,
        /// with the newest path always written to RecentFile1.
        /// </summary>
        private void SaveBookFileNameToRegistry(string szFileName)
        {
            Microsoft.Win32.RegistryKey rkMainFrom = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\PlakateBook\\TalvaVik\\RecentFiles", true);

            // On the first save the key path is created and gets a single entry.
            if (rkMainFrom == null)
            {
                rkMainFrom = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                Microsoft.Win32.RegistryKey rkSubFrom = rkMainFrom.CreateSubKey("PlakateBook\\TalvaVik\\RecentFiles");
                rkSubFrom.SetValue("RecentFile1", szFileName);
                rkSubFrom.Close();
                rkMainFrom.Close();
            }
            else
            {
                int iRecent = 0;
                // ValueCount is used as the highest N, so the key is expected to hold only
                // RecentFileN values.
                int iValueCount = rkMainFrom.ValueCount;
                for (int i = 1; i <= iValueCount; i++)
                {
                    // If the name appears more than once, the loop keeps the last matching
                    // position.
                    if ((string)rkMainFrom.GetValue("RecentFile" + i.ToString()) == szFileName)
                        iRecent = i;
                }

                if (iRecent == 0)
                {
                    // A new name shifts the entries down one place. With 3 entries and a maximum
                    // of 4, File4 takes File3, then File3 takes File2 and File2 takes File1. When
                    // the list is already at the maximum, the last entry is overwritten and so
                    // dropped.
                    int iCount = Math.Min(iValueCount + 1, iMaxRecentFile);
                    for (int i = iCount; i > 1; i--)
                        rkMainFrom.SetValue("RecentFile" + i.ToString(), (string)rkMainFrom.GetValue("RecentFile" + Convert.ToString(i - 1)));
                    rkMainFrom.SetValue("RecentFile1", szFileName);
                }
                else
                {
                    // A name already at position 3 moves to the top: File3 takes File2, File2
                    // takes File1, then File1 gets the name, and the others keep their order.
                    for (int i = iRecent; i > 1; i--)
                        if (i - 1 != iRecent)
                            rkMainFrom.SetValue("RecentFile" + i.ToString(), (string)rkMainFrom.GetValue("RecentFile" + Convert.ToString(i - 1)));
                        else
                            rkMainFrom.SetValue("RecentFile" + i.ToString(), (string)rkMainFrom.GetValue("RecentFile" + Convert.ToString(i - 2)));
                    rkMainFrom.SetValue("RecentFile1", szFileName);
                }

                rkMainFrom.Close();
            }
        }

        /// <summary>
        /// Rebuilds the recent-files submenu from the registry each time the File menu opens, in
        /// order RecentFile1 first. It opens the key read-only and shows an empty submenu if the
        /// key does not exist.
        /// </summary>
        private void mnuFile_BeforePopup(object sender, TD.SandBar.MenuPopupEventArgs e)
        {
            mnuRecentFile.Items.Clear();

            Microsoft.Win32.RegistryKey rkMainFrom = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\PlakateBook\\TalvaVik\\RecentFiles");
            if (rkMainFrom == null)
                return;

            int iValueCount = rkMainFrom.ValueCount;
            string szFileName = "";
            for (int i = 1; i <= iValueCount; i++)
            {
                szFileName = (string)rkMainFrom.GetValue("RecentFile" + i.ToString());
                // Each item's text is the full path, which RecentFile_clicked reads back to open
                // the file.
                mnuRecentFile.Items.Add(szFileName, new EventHandler(RecentFile_clicked));
            }
            rkMainFrom.Close();
        }

        /// <summary>
        /// Opens the file named by the clicked menu item, or warns if the file no longer exists on
        /// disk.
        /// </summary>
        private void RecentFile_clicked(object sender, System.EventArgs e)
        {
            MenuButtonItem button = sender as MenuButtonItem;
            string szFileName = button.Text;

            if (System.IO.File.Exists(szFileName))
                FileOpenEBook_Action(szFileName);
            else
                MessageBox.Show("Warning!...ไม่พบไฟล์หนังสือ '" + szFileName + "'\r\nโปรดตรวจสอบไฟล์ใหม่อีกครั้ง.", "Error open file", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        /// <summary>
        /// Showing the bookmark strip moves the preview from left 50 to 62 and narrows it from 240
        /// to 228, so its right edge stays at 290 in both layouts.
        /// </summary>
        private void mnuShowBookmark_Activate(object sender, System.EventArgs e)
        {
            mnuShowBookmark.Checked = true;
            mnuHideBookmark.Checked = false;

            picMarkBookArea.Visible = true;
            ThsEBookEditor.Left = 62;
            ThsEBookEditor.Top = 71;
            ThsEBookEditor.Width = 228;
        }

        private void mnuHideBookmark_Activate(object sender, System.EventArgs e)
        {
            mnuShowBookmark.Checked = false;
            mnuHideBookmark.Checked = true;

            picMarkBookArea.Visible = false;
            ThsEBookEditor.Left = 50;
            ThsEBookEditor.Top = 71;
            ThsEBookEditor.Width = 240;
        }

        /// <summary>
        /// The fixed point-size handlers pass the size directly, with -1 in place of a preset
        /// position.
        /// </summary>
        private void mnuPreviewFS_8_Activate(object sender, System.EventArgs e)
        {
            ChangePreviewFontSize(8, -1);
        }

        private void mnuPreviewFS_9_Activate(object sender, System.EventArgs e)
        {
            ChangePreviewFontSize(9, -1);
        }

        private void mnuPreviewFS_10_Activate(object sender, System.EventArgs e)
        {
            ChangePreviewFontSize(10, -1);
        }

        private void mnuPreviewFS_12_Activate(object sender, System.EventArgs e)
        {
            ChangePreviewFontSize(12, -1);
        }

        private void mnuPreviewFS_14_Activate(object sender, System.EventArgs e)
        {
            ChangePreviewFontSize(14, -1);
        }

        private void mnuPreviewFS_16_Activate(object sender, System.EventArgs e)
        {
            ChangePreviewFontSize(16, -1);
        }

        private void mnuPreviewFS_18_Activate(object sender, System.EventArgs e)
        {
            ChangePreviewFontSize(18, -1);
        }

        private void mnuPreviewFS_20_Activate(object sender, System.EventArgs e)
        {
            ChangePreviewFontSize(20, -1);
        }

        private void mnuPreviewFS_22_Activate(object sender, System.EventArgs e)
        {
            ChangePreviewFontSize(22, -1);
        }

        private void mnuPreviewFS_24_Activate(object sender, System.EventArgs e)
        {
            ChangePreviewFontSize(24, -1);
        }

        private void mnuPreviewFS_28_Activate(object sender, System.EventArgs e)
        {
            ChangePreviewFontSize(28, -1);
        }

        private void mnuPreviewFS_30_Activate(object sender, System.EventArgs e)
        {
            ChangePreviewFontSize(30, -1);
        }

        private void mnuPreviewFS_32_Activate(object sender, System.EventArgs e)
        {
            ChangePreviewFontSize(32, -1);
        }

        private void mnuPreviewFS_36_Activate(object sender, System.EventArgs e)
        {
            ChangePreviewFontSize(36, -1);
        }

        private void mnuPreviewFS_48_Activate(object sender, System.EventArgs e)
        {
            ChangePreviewFontSize(48, -1);
        }

        private void mnuPreviewFS_56_Activate(object sender, System.EventArgs e)
        {
            ChangePreviewFontSize(56, -1);
        }

        private void mnuPreviewFS_72_Activate(object sender, System.EventArgs e)
        {
            ChangePreviewFontSize(72, -1);
        }
    }
}
