/*
 * Main form: on load it localizes its texts and creates the position rows with their verification
 * copy; the model menu stores the chosen model in g_DeviceData and the ini file and resets the
 * rows; the collation menu compares the rows with the copy. It works only through Common's shared
 * fields, so g_arrDeviceList must already hold the catalogue that the model dialog's indices point
 * into.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Resources;
using System.IO.Ports;

namespace XA_PT1
{
    public partial class frmMain : Form
    {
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
                // Each row gets its defaults before the copy is taken, so rows and copy start
                // equal and collation finds no difference.
                Common.g_PosData[i] = new Common.PositionData();
                Common.g_PosData[i].Init(Common.g_DeviceData);
                Common.g_TmpPosData[i] = new Common.PositionData(Common.g_PosData[i]);
            }
        }

        /// <summary>
        /// 機種選択: saves the chosen model and resets the rows for it. Cancel changes nothing.
        /// </summary>
        private void mnuDeviceSelect_Click(object sender, EventArgs e)
        {
            using (FrmDeviceSelect frm = new FrmDeviceSelect())
            {
                // A negative ActSize means no model was picked and is treated like Cancel.
                if (frm.ShowDialog(this) != DialogResult.OK || frm.ActSize < 0)
                {
                    return;
                }
                Common.DeviceData data = Common.g_DeviceData;
                Common.DeviceSize DevSize = (Common.DeviceSize)Common.g_arrDeviceList[frm.ActSize];
                Common.DeviceSpeed DevSpeed = (Common.DeviceSpeed)DevSize.arrSpeedList[frm.Speed];
                Common.DeviceDetail DevDetail = (Common.DeviceDetail)DevSpeed.arrDetailList[frm.Stroke];
                data.nDevSize = frm.ActSize;
                data.nDevSpeed = frm.Speed;
                data.nDevStroke = frm.Stroke;
                data.nDevLead = DevDetail.nLead;
                data.nDevPPR = DevDetail.nPPR;
                data.nDevMaxPulse = DevDetail.nMaxPulse;
                data.nWithPG = frm.Encoder ? 1 : 0;
                data.nWideSlider = frm.WideSlider ? 1 : 0;
                // bInitFlg is set before WriteIni because WriteIni writes nothing while it is
                // false; it also makes Init compute nPulse.
                data.bInitFlg = true;
                data.WriteIni();
                // Only g_PosData is reset; g_TmpPosData keeps its earlier copy for collation.
                for (int i = 0; i < Common.D_POS_MAX; i++)
                {
                    Common.g_PosData[i].Init(data);
                }
            }
        }

        /// <summary>
        /// 照合: verifies the rows against their copy and shows where they differ, or that they
        /// match.
        /// </summary>
        private void mnuCollation_Click(object sender, EventArgs e)
        {
            System.Collections.ArrayList arrError = Common.CollatePosData(Common.g_PosData, Common.g_TmpPosData);
            if (arrError.Count == 0)
            {
                // Message 2305 is shown when no row differs from its copy.
                Common.DispMessage(2305);
                return;
            }
            using (FrmCollationRst frm = new FrmCollationRst())
            {
                frm.CollationFlg = true;
                frm.DataArray = arrError;
                frm.ShowDialog(this);
            }
        }

    }
}
