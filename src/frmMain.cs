using System;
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

        /// <summary>R(回転)タイプ選択中: the texts show deg in place of mm</summary>
        public static bool TypeRR = false;

        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            Common.InitFormDisp(this);

            // The PC's rows, and the copy of them that they are verified against.
            for (int i = 0; i < Common.D_POS_MAX; i++)
            {
                Common.g_PosData[i] = new Common.PositionData();
                Common.g_PosData[i].Init(Common.g_DeviceData);
                Common.g_TmpPosData[i] = new Common.PositionData(Common.g_PosData[i]);
            }
        }

    }
}
