using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Resources;
using System.IO.Ports;

namespace XA_PT1
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Delegate signatures for display updates; only the error display carries data, the error
        /// text.
        /// </summary>
        private delegate void UpdateControlDispDelegate();
        private delegate void UpdateCurrentPosDispDelegate();
        private delegate void ClearErrContentsDelegate();
        private delegate void DispErrContentsDelegate(string p_strErrData);

    }
}
