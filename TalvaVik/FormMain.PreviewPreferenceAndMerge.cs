/*
 * Handles several FormMain menu and toolbar actions. Preview size choices rescale the e-book
 * editor's font and keep exactly one size menu item checked. The page scroll bar shows and selects
 * 1-based pages in the page tree. The preference, dictionary and merge commands each open a modal
 * dialog, act on its result, and then dispose of it. Preference changes are read back from
 * ClassLib, and the stored recent-file list is trimmed to the new maximum.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using ThsKernelDbDictLib;
using AxSeldaVia;

using AMS.TextBox;
using RTBWrapper;

using TalvaVik;

using TD.SandDock;
using TD.SandBar;

using Microsoft.Win32;

using ExtendedDotNET.Controls.Progress;

namespace TalvaVik
{
    /// <summary>
    /// Summary description for FormMain.
    /// </summary>

    public partial class FormMain : System.Windows.Forms.Form
    {
        // Preview font sizes
        private enum eFontSize
        {
            eBiggest = 16,
            eBigger = 14,
            eBig = 12,
            eNormal = 10,
            eSmaller = 9,
            eSmallest = 8
        } ;

        private void ChangePreviewFontSize(int iSize, int iMenu)
        {
            // The editor is given twice the requested size, so 10 becomes 20, while ClassLib keeps
            // the unscaled value.
            ThsEBookEditor.ChangeFontAndSize(ClassLib.szBookFontName, iSize*2);

            // Update followed by Refresh repaints the preview at once with the new font.
            ThsEBookEditor.Update();
            ThsEBookEditor.Refresh();
            
            ClassLib.iBookFontSize = iSize;

            // iMenu picks the item to check, from 0 for biggest to 5 for smallest. Any other value
            // leaves every size item unchecked.
            if (iMenu == 0)
            {
                mnuTextSizeBiggest.Checked = true;
                mnuTextSizeBigger.Checked =
                    mnuTextSizeBig.Checked =
                    mnuTextSizeNormal.Checked =
                    mnuTextSizeSmall.Checked =
                    mnuTextSizeSmallest.Checked = false;
            }
            else if (iMenu == 1)
            {
                mnuTextSizeBigger.Checked = true;
                mnuTextSizeBiggest.Checked =
                    mnuTextSizeBig.Checked =
                    mnuTextSizeNormal.Checked =
                    mnuTextSizeSmall.Checked =
                    mnuTextSizeSmallest.Checked = false;
            }
            else if (iMenu == 2)
            {
                mnuTextSizeBig.Checked = true;
                mnuTextSizeBiggest.Checked =
                    mnuTextSizeBigger.Checked =
                    mnuTextSizeNormal.Checked =
                    mnuTextSizeSmall.Checked =
                    mnuTextSizeSmallest.Checked = false;
            }
            else if (iMenu == 3)
            {
                mnuTextSizeNormal.Checked = true;
                mnuTextSizeBiggest.Checked =
                    mnuTextSizeBigger.Checked =
                    mnuTextSizeBig.Checked =
                    mnuTextSizeSmall.Checked =
                    mnuTextSizeSmallest.Checked = false;
            }
            else if (iMenu == 4)
            {
                mnuTextSizeSmall.Checked = true;
                mnuTextSizeBiggest.Checked =
                    mnuTextSizeBigger.Checked =
                    mnuTextSizeBig.Checked =
                    mnuTextSizeNormal.Checked =
                    mnuTextSizeSmallest.Checked = false;
            }
            else if (iMenu == 5)
            {
                mnuTextSizeSmallest.Checked = true;
                mnuTextSizeBiggest.Checked =
                    mnuTextSizeBigger.Checked =
                    mnuTextSizeBig.Checked =
                    mnuTextSizeNormal.Checked =
                    mnuTextSizeSmall.Checked = false;
            }
            else
                mnuTextSizeBiggest.Checked =
                    mnuTextSizeBigger.Checked =
                    mnuTextSizeBig.Checked =
                    mnuTextSizeNormal.Checked =
                    mnuTextSizeSmall.Checked =
                    mnuTextSizeSmallest.Checked = false;
        }

        #region Page Scroll bar Event

        //*****************************************************//
        //*** Page Scroll Bar control ***
        //*****************************************************//
        private void pbPage_MouseMove(object sender, MouseEventArgs e)
        {
            // Page numbers are 1-based, so a bar value of 0 is raised to 1 before it is shown or
            // used as an index.
            if (pbPage.Value == 0) pbPage.Value = 1;
            pbPage.Caption = String.Format(@"Page #{0} ({1})", pbPage.Value, GetPageTitle(pbPage.Value));
        }

        private void pbPage_MouseUp(object sender, MouseEventArgs e)
        {
            if (pbPage.Value == 0) pbPage.Value = 1;
            pbPage.Caption = @"Page #" + pbPage.Value;
            // Bar value N selects child N-1 under the first root node of tvPage. The bar's maximum
            // must not exceed the number of those children, or the index is out of range.
            tvPage.Nodes[0].TreeView.SelectedNode = tvPage.Nodes[0].Nodes[pbPage.Value - 1];
        }
        #endregion


        #region Preference
        private void btnPreference_Activate(object sender, System.EventArgs e)
        {
            SettingPreference();
        }

        private void mnuPreference_Activate(object sender, EventArgs e)
        {
            SettingPreference();
        }

        // Make the Setting Preference options
        private void SettingPreference()
        {
            FormPreference frmPreference = new FormPreference();

            // The settings are applied only when the dialog returns OK. They are read from
            // ClassLib, not from the dialog.
            if (frmPreference.ShowDialog(this) == DialogResult.OK)
            {
                tvPage.BackColor = ClassLib.clBkPageProperty;
                lvBook.BackColor = ClassLib.clBkBookProperty;
                rtbWord.BackColor = ClassLib.clBkWordEditor;

                iMaxRecentFile = ClassLib.iTotalRecentFiles;
                // Registry : Check whether the saved recent files exceed the maximum
                // If so, delete the rest of the values in the registry key
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\PlakateBook\TalvaVik\RecentFiles", true);
                if (rk != null)
                {
                    int iTotalRegCnt;
                    // ValueCount counts every value in the key, so this assumes the key holds only
                    // RecentFileN entries.
                    iTotalRegCnt = rk.ValueCount;
                    if (iTotalRegCnt > iMaxRecentFile)
                    {
                        Int64 n;
                        // Deletes the names above the new maximum. For example, with 8 values and
                        // a maximum of 5, RecentFile6 through RecentFile8 are removed. DeleteValue
                        // throws if a name in that range is missing, so the numbering must be
                        // contiguous from 1.
                        for (n = iMaxRecentFile + 1; n <= iTotalRegCnt; n++)
                            rk.DeleteValue(@"RecentFile"+n);
                    }
                    rk.Close();
                }
            }
            // Disposed whether or not the dialog was confirmed.
            frmPreference.Dispose();
        }
        #endregion

        #region Dictionary
        private void mnuDictionary_Activate(object sender, System.EventArgs e)
        {
            Action_Dictionary();
        }

        private void mnuWordDictionary_Click(object sender, EventArgs e)
        {
            Action_Dictionary();
        }

        private void btnDictionary_Activate(object sender, System.EventArgs e)
        {
            Action_Dictionary();
        }

        private void Action_Dictionary()
        {
            // The editor's current selection seeds the lookup, which is an empty string when
            // nothing is selected.
            FormDictionary frmDictionary = new FormDictionary(rtbWord.SelectedText);
            // The dialog uses the form's own dictionary objects, so it opens no dictionaries of
            // its own.
            frmDictionary.dbEngDict = dbEngDict;
            frmDictionary.dbThaiDict = dbThaiDict;

            frmDictionary.ShowDialog(this);
            frmDictionary.Dispose();
        }

        #endregion

        #region Merge Book
        private void mnuMergeFile_Activate(object sender, System.EventArgs e)
        {
            Action_MergeBookFile();
        }

        private void btnMergeBook_Activate(object sender, EventArgs e)
        {
            Action_MergeBookFile();
        }

        private void Action_MergeBookFile()
        {
            FormMergeBookFile frmMergeBook = new FormMergeBookFile();
            if (frmMergeBook.ShowDialog(this) == DialogResult.OK)
            {
                // On OK, the file chosen in the merge dialog is loaded through the normal e-book
                // open path.
                FileOpenEBook_Action(frmMergeBook.szMergeFile);
            }
            frmMergeBook.Dispose();
        }
        #endregion
    }
}
