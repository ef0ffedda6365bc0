/*
 * Shows the result of a collation as a read-only grid. On load it picks localized captions by
 * CollationFlg, then builds one grid row per Common.PosErrorData in DataArray and marks each
 * compared column as OK or ×. CollationFlg and DataArray must be set before the form loads,
 * because the Load handler reads both and a null DataArray throws when its Count is read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace XA_PT1
{
    public partial class FrmCollationRst : Form
    {
        public FrmCollationRst()
        {
            InitializeComponent();
        }

       #region Event

        //----------------
        //(2005.5.13)
        //構築されたときに呼び出されます
        //＜概　　要＞初期化
        //(2005.5.13)
        private void FrmCollationRst_Load(object sender, EventArgs e)
        {
            Common.InitFormDisp(this);

            // CollationFlg chooses between two pairs of window title and label resources.
            if (true == CollationFlg)
            {
                this.Text = Common.GetResourceStr(2301);
                this.lblSyogoKekka.Text = Common.GetResourceStr(2303);
            }
            else
            {
                this.Text = Common.GetResourceStr(2302);
                this.lblSyogoKekka.Text = Common.GetResourceStr(2304);
            }

            this.cmdCloseSyogokekka.Text = Common.GetResourceStr(2202);

            InitGridColumn();

            // On an English OS the form is made 30 pixels taller.
            if (Common.g_OsType == (int)Common.OS_Type.English)
            {
                this.Size = new Size(this.Size.Width, this.Size.Height + 30);
            }
        }

        private void InitGridColumn()
        {
            string sTmp = "";
            int iPos = 0;

            //グリッドの初期化
            string sKey = "ErrorCell";
            C1.Win.C1FlexGrid.CellStyle cell = this.flgData.Styles.Add(sKey);
            C1.Win.C1FlexGrid.CellStyle cellValue = this.flgData.Styles.Add("NormalCell");
            cell.BackColor = Color.Plum;
            cellValue.BackColor = Color.White;
            cell.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            cellValue.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            //グリッドの初期化
            this.flgData.Rows[0].Height = 20;
            this.flgData.Cols[0].Caption = Common.GetResourceStr(248);
            this.flgData.Cols[1].Caption = Common.GetResourceStr(699);
            this.flgData.Cols[2].Caption = Common.GetResourceStr(225);
            this.flgData.Cols[3].Caption = Common.GetResourceStr(226);
            this.flgData.Cols[4].Caption = Common.GetResourceStr(227);
            this.flgData.Cols[5].Caption = Common.GetResourceStr(228);
            this.flgData.Cols[6].Caption = Common.GetResourceStr(232);
            this.flgData.Cols[7].Caption = Common.GetResourceStr(231);
            this.flgData.Cols[8].Caption = Common.GetResourceStr(233);
            // Keeps only header row 0, so row i of DataArray lands at grid row i + 1.
            this.flgData.Rows.RemoveRange(1, this.flgData.Rows.Count - 1);

            for (int i = 0; i < this.DataArray.Count; i++)
            {
                // Each element must be a Common.PosErrorData, or the cast throws
                // InvalidCastException.
                Common.PosErrorData posError = (Common.PosErrorData)this.DataArray[i];

                this.flgData.Rows.Add();
                this.flgData.Rows[i + 1].Caption = Convert.ToString(posError.nIdx + 1);
                // The position column shows "quotient-(remainder+1)". For example, if D_GROUP_NUM
                // were 10, nIdx 23 gives "2-4". A quotient above D_GROUP_NUM shows "-" instead,
                // while a quotient equal to it is still formatted.
                if (posError.nIdx / Common.D_GROUP_NUM > Common.D_GROUP_NUM)
                {
                    this.flgData.SetData(i + 1, 1, "-");
                }
                else
                {
                    iPos = posError.nIdx / Common.D_GROUP_NUM;
                    sTmp = iPos.ToString() + "-";
                    iPos = posError.nIdx % Common.D_GROUP_NUM + 1;
                    sTmp += iPos.ToString();
                    this.flgData.SetData(i + 1, 1, sTmp);
                }
                
                // The PositionColumn values serve both as grid column indices and as ErrCol
                // indices. The range runs from Vel up to, but not including, Comment.
                for(int j=(int)Common.PositionColumn.Vel; j<(int)Common.PositionColumn.Comment; j++)
                {
                    if (true == posError.ErrCol[j])
                    {
                        this.flgData.SetCellStyle(i + 1, j, cell);
                        this.flgData.SetData(i + 1, j, "×");
                    }
                    else
                    {
                        this.flgData.SetCellStyle(i + 1, j, cellValue);
                        this.flgData.SetData(i + 1, j, "OK");
                    }
                }
            }
 
        }
        //----------------
        //(2005.5.13)
        //閉じるボタン押下時発生
        //＜概　　要＞閉じる
        //(2005.5.13)
        private void cmdCloseSyogokekka_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and returns OK.
            this.DialogResult = DialogResult.OK;
        }
        #endregion

    }
}
