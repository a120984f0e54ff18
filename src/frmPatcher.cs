using System.Windows.Forms;

namespace ClientUpdater
{
    /// <summary>
    /// The patcher window frmMain creates and hands itself to; it is never shown.
    /// </summary>
    public class frmPatcher : Form
    {
        public frmMain _frmMain;
    }
}
