/*
 * Shows a modal FormActiveSync dialog for the stored file name over a given owner window.
 */
using System.Windows.Forms;

namespace ActiveSyncModule
{
    public class ActiveSyncModule
    {
        public string szFileName;

        public ActiveSyncModule(string szFileName)
        {
            this.szFileName = szFileName;
        }

        public void RunDlgActiveSyncModule(IWin32Window owner, ref FormActiveSync frmActiveSync)
        {
            // The caller's variable gets the form before it is shown, so it stays readable after
            // the dialog closes.
            frmActiveSync = new FormActiveSync(szFileName);
            frmActiveSync.ShowDialog(owner);
        }
    }
}
