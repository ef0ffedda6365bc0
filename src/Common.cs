/*
 * Holds the program's shared state and helpers: the settings kept in the ini file, the model
 * catalogue read from the device list file, the position rows with their verification copy, and
 * the lookup of localized texts. ReadIni and ReadDeviceList fill g_DeviceData and g_arrDeviceList,
 * and SelectSavedDevice, which needs both, turns the saved model into indices of that catalogue
 * that WriteIni and PositionData.Init then read. GetResourceStr adds LangResBase, set in ReadIni,
 * to each resource number it looks up, and swaps mm for deg while frmMain.TypeRR is set.
 * InitFormDisp walks a form's controls and replaces the texts of tagged controls, tab pages, menu
 * items, tool buttons and list columns with the resources their Tags name.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing;

namespace XA_PT1
{
    public class Common
    {
        #region クラス定義
        /// <summary>
        /// Settings read from and written to the ini file, plus the chosen model; g_DeviceData is
        /// the shared instance. Once a model has been chosen, nDevSize, nDevSpeed and nDevStroke
        /// are indices into g_arrDeviceList, and WriteIni reads them as such only while bInitFlg is
        /// true.
        /// </summary>
        public class DeviceData
        {
            #region フィールド
            /// <summary>コントローラフラグ</summary>
            public bool bInitFlg;

            /// <summary>装置機種</summary>
            public int nKind;

            /// <summary>リード</summary>
            public int nDevLead;

            /// <summary>分解能</summary>
            public int nDevPPR;

            /// <summary>
            /// Maximum pulse count of the chosen model, copied from its DeviceDetail when a model
            /// is chosen in the main form.
            /// </summary>
            public long nDevMaxPulse;

            /// <summary>最大ストローク長</summary>
            public int nDevMaxStroke;

            /// <summary>サイズ</summary>
            public int nDevSize;

            /// <summary>速度</summary>
            public int nDevSpeed;

            /// <summary>
            /// Holds the stroke value after ReadIni and the index of that stroke in the speed's
            /// detail list after SelectSavedDevice finds the model; WriteIni turns the index back
            /// into the value.
            /// </summary>
            public int nDevStroke;

            /// <summary>設定単位(表示用)</summary>
            public int nDispMmUnit;

            /// <summary>言語</summary>
            public int nLanguage;

            /// <summary>ポート番号</summary>
            public int nPort;

            /// <summary>ポート予約</summary>
            public int nPortOccupy;

            /// <summary>垂直設定</summary>
            public int nVertical;

            /// <summary>Wスライダ</summary>
            public int nWideSlider;

            /// <summary>使用PG</summary>
            public int nWithPG;

            /// <summary>XAデバイスフラグ</summary>
            public bool bXaDeviceFlg;

            /// <summary>原点復帰オフセット</summary>
            public long nOfsPulse;

            /// <summary>
            /// StringBuilder so GetPrivateProfileString can fill it; ReadIni passes 256 as the
            /// buffer size, so each holds 256 characters.
            /// </summary>
            public StringBuilder strDevSize = new StringBuilder(256);

            /// <summary>
            /// Speed string of the saved model, read like strDevSize; SelectSavedDevice compares it
            /// with DeviceSpeed.strSpeed as it stands, without trimming.
            /// </summary>
            public StringBuilder strDevSpeed = new StringBuilder(256);

            /// <summary>装置型式</summary>
            public string strDeviceName = "";

            public string strVersion = "";

            /// <summary>コントローラNo</summary>
            public string strCtNo = "";
            #endregion

            /// <summary>
            /// iniファイル読込処理
            /// </summary>
            public void ReadIni()
            {
                // The ini file is looked up in the folder of the executable (StartupPath), not in
                // the current directory.
                string file =
                    System.Windows.Forms.Application.StartupPath + "\\" + D_INI_FILE;
                
                //Device
                this.nDevLead = Win32Api.GetPrivateProfileInt("Device", "Lead", 0, file);
                // A missing file or key gives 0 for each integer setting and an empty string for
                // Size and Speed. Size, Speed and Stroke are the saved model's strings and stroke
                // value; SelectSavedDevice turns them into list indices.
                this.nDevPPR = Win32Api.GetPrivateProfileInt("Device", "PPR", 0, file);
                // The 256 passed here is the capacity given to strDevSize and strDevSpeed, so the
                // API never writes more than those buffers hold.
                Win32Api.GetPrivateProfileString("Device", "Size", "", this.strDevSize, 256, file);
                Win32Api.GetPrivateProfileString("Device", "Speed", "", this.strDevSpeed, 256, file);
                this.nDevStroke = Win32Api.GetPrivateProfileInt("Device", "Stroke", 0, file);
                //Display
                this.nLanguage = Win32Api.GetPrivateProfileInt("Display", "Language", 0, file);
                this.nDispMmUnit = Win32Api.GetPrivateProfileInt("Display", "DispMmUnit", 0, file);
                //Com
                this.nPort = Win32Api.GetPrivateProfileInt("Com", "PortNo", 0, file);
                this.nPortOccupy = Win32Api.GetPrivateProfileInt("Com", "PortOccupy", 0, file);
                //other
                this.nVertical = Win32Api.GetPrivateProfileInt("Other", "Vertical", 0, file);
                this.nWideSlider = Win32Api.GetPrivateProfileInt("Other", "WideSlider", 0, file);
                this.nWithPG = Win32Api.GetPrivateProfileInt("Other", "WithPG", 0, file);

                //言語リソース計算
                if (Common.g_OsType == (int)Common.OS_Type.Japanese)
                {
                    // LangResBase becomes 0 only when the OS type is Japanese and the saved
                    // Language is also Japanese (0); every other case, including an English OS
                    // with Language 0, uses D_LANGUAGE_OFFSET, so resource 123 is looked up as
                    // RES0010123.
                    if (this.nLanguage == (int)Common.OS_Type.Japanese) 
                    { 
                        //日本語
                        Common.LangResBase = 0;
                    }
                    else 
                    {
                        //英語
                        Common.LangResBase = Common.D_LANGUAGE_OFFSET;
                    }
                    
                } 
                else
                {
                    //通常英語OS(英語ハードコーディング)
                    Common.LangResBase = Common.D_LANGUAGE_OFFSET;
                }
            }

            /// <summary>
            /// iniファイル書込処理
            /// </summary>
            public void WriteIni()
            {
                string file =
                    System.Windows.Forms.Application.StartupPath + "\\" + D_INI_FILE;

                //コントローラ読み込みができていない場合は更新しない(更新すると入力値で上書きされてしまう)
                if (this.bInitFlg)
                {
                    // These lookups index g_arrDeviceList with nDevSize, nDevSpeed and nDevStroke,
                    // so the three must already be list indices; an index past the end of an
                    // ArrayList throws ArgumentOutOfRangeException.
                    Common.DeviceSize DevSize = (Common.DeviceSize)g_arrDeviceList[nDevSize];
                    Common.DeviceSpeed DevSpeed = (Common.DeviceSpeed)DevSize.arrSpeedList[this.nDevSpeed];
                    Common.DeviceDetail DevDetail = (Common.DeviceDetail)DevSpeed.arrDetailList[this.nDevStroke];
                    //Device
                    Win32Api.WritePrivateProfileString("Device", "Lead", this.nDevLead.ToString(), file);
                    Win32Api.WritePrivateProfileString("Device", "PPR", this.nDevPPR.ToString(), file);
                    // Size is written trimmed and Stroke as the stroke value rather than its
                    // index, which is the form SelectSavedDevice matches on when the file is read
                    // back.
                    Win32Api.WritePrivateProfileString("Device", "Size", DevSize.strSize.Trim(), file);
                    Win32Api.WritePrivateProfileString("Device", "Speed", DevSpeed.strSpeed, file);
                    Win32Api.WritePrivateProfileString("Device", "Stroke", DevDetail.nStroke.ToString(), file);
                    //Display
                    Win32Api.WritePrivateProfileString("Display", "Language", this.nLanguage.ToString(), file);
                    Win32Api.WritePrivateProfileString("Display", "DispMmUnit", this.nDispMmUnit.ToString(), file);
                    //Com
                    Win32Api.WritePrivateProfileString("Com", "PortNo", this.nPort.ToString(), file);
                    Win32Api.WritePrivateProfileString("Com", "PortOccupy", this.nPortOccupy.ToString(), file);
                    //other
                    Win32Api.WritePrivateProfileString("Other", "Vertical", this.nVertical.ToString(), file);
                    Win32Api.WritePrivateProfileString("Other", "WideSlider", this.nWideSlider.ToString(), file);
                    Win32Api.WritePrivateProfileString("Other", "WithPG", this.nWithPG.ToString(), file);
                }

            }

            /// <summary>
            /// 保存機種のインデックス変換: turns the Size, Speed and Stroke that ReadIni read into
            /// the indices of g_arrDeviceList that nDevSize, nDevSpeed and nDevStroke hold. A model
            /// that the list lacks leaves them as they are.
            /// </summary>
            public void SelectSavedDevice()
            {
                // The first size, speed and stroke that match win. Size names from the list are
                // trimmed before comparing, the saved Size string is not.
                for (int i = 0; i < g_arrDeviceList.Count; i++)
                {
                    Common.DeviceSize DevSize = (Common.DeviceSize)g_arrDeviceList[i];
                    if (DevSize.strSize.Trim() != this.strDevSize.ToString())
                    {
                        continue;
                    }
                    for (int j = 0; j < DevSize.arrSpeedList.Count; j++)
                    {
                        Common.DeviceSpeed DevSpeed = (Common.DeviceSpeed)DevSize.arrSpeedList[j];
                        if (DevSpeed.strSpeed != this.strDevSpeed.ToString())
                        {
                            continue;
                        }
                        for (int k = 0; k < DevSpeed.arrDetailList.Count; k++)
                        {
                            if (((Common.DeviceDetail)DevSpeed.arrDetailList[k]).nStroke == this.nDevStroke)
                            {
                                // From here on the three fields hold positions in the lists, and k
                                // is where the stroke sits in the detail list, not the stroke
                                // itself.
                                this.nDevSize = i;
                                this.nDevSpeed = j;
                                this.nDevStroke = k;
                                // A match also sets TypeRR from the speed string, which
                                // GetResourceStr reads to swap mm for deg; with no match TypeRR is
                                // left untouched.
                                frmMain.TypeRR = (DevSpeed.strSpeed == "R");
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 機種リスト読込処理: one line a model, "size,speed," then DeviceDetail's fields in their
        /// order. A missing file leaves the list empty.
        /// </summary>
        public static void ReadDeviceList()
        {
            string file =
                System.Windows.Forms.Application.StartupPath + "\\" + D_DEVICE_LIST_FILE;

            // The list is cleared before the file check, so calling this again replaces the
            // catalogue instead of adding to it.
            g_arrDeviceList.Clear();
            if (!System.IO.File.Exists(file))
            {
                return;
            }
            // DevSize and DevSpeed carry over from line to line, so each line is filed under the
            // last size and speed opened.
            DeviceSize DevSize = null;
            DeviceSpeed DevSpeed = null;
            foreach (string line in System.IO.File.ReadAllLines(file))
            {
                string[] item = line.Split(',');
                // A line with fewer than ten comma-separated fields, such as a blank line, is
                // skipped; fields past the tenth are ignored.
                if (item.Length < 10)
                {
                    continue;
                }
                if (DevSize == null || DevSize.strSize != item[0])
                {
                    DevSize = new DeviceSize();
                    DevSize.strSize = item[0];
                    g_arrDeviceList.Add(DevSize);
                    DevSpeed = null;
                }
                if (DevSpeed == null || DevSpeed.strSpeed != item[1])
                {
                    DevSpeed = new DeviceSpeed();
                    DevSpeed.strSpeed = item[1];
                    DevSize.arrSpeedList.Add(DevSpeed);
                }
                DeviceDetail DevDetail = new DeviceDetail();
                // Numeric fields use int.Parse and long.Parse, so a non-numeric value throws
                // FormatException and ends the read, leaving the entries added so far in the list.
                DevDetail.nStroke = int.Parse(item[2]);
                DevDetail.nMaxPulse = long.Parse(item[3]);
                DevDetail.nLead = int.Parse(item[4]);
                DevDetail.nPPR = int.Parse(item[5]);
                // Only the exact text 1 counts as a PG type; anything else, including 1 with
                // spaces around it, gives false.
                DevDetail.bPgType = (item[6] == "1");
                DevDetail.nVtype = int.Parse(item[7]);
                DevDetail.nElectric = int.Parse(item[8]);
                DevDetail.nWideSlider = int.Parse(item[9]);
                DevSpeed.arrDetailList.Add(DevDetail);
            }
        }
        #endregion
        #region インナークラス定義
        /// <summary>ポジションデータ クラス</summary>
        public class PositionData
        {
            #region フィールド
            /// <summary>転送フラグ</summary>
            public string strTransData = "";
            /// <summary>
            /// Speed and acceleration of the row; they stay 0 after the plain constructor until
            /// Init sets D_INIT_VEL and D_INIT_ACC or D_INIT_ACC_42D.
            /// </summary>
            public int     nVel;
            public int     nAcc;
            public int     nWay      = 0;
            public double  dPosition = 0;
            /// <summary>
            /// The row's position in pulses; only Init computes it from dPosition, so changing
            /// dPosition alone does not update it.
            /// </summary>
            public long    nPulse    = 0;
            public int     nOut      = 0;
            
            public int nPushForce = 0;
            
            public int nPushPos = 0;
            
            public string strComment = "";
            #endregion
            public PositionData()
            {

            }
            /// <summary>
            /// Copies every field of p_Previous, which must not be null; frmMain takes the
            /// verification copy that CollatePosData compares against this way.
            /// </summary>
            public PositionData( Common.PositionData p_Previous )
            {
                this.strTransData = p_Previous.strTransData;
                this.nVel = p_Previous.nVel;
                this.nAcc = p_Previous.nAcc;
                this.nWay = p_Previous.nWay;
                this.dPosition = p_Previous.dPosition;
                this.nPulse = p_Previous.nPulse;
                this.nOut = p_Previous.nOut;
                this.nPushForce = p_Previous.nPushForce;
                this.nPushPos = p_Previous.nPushPos;
                this.strComment = p_Previous.strComment;

            }

            /// <summary>
            /// Resets the row to the D_INIT_ values for the device in p_DeviceData.
            /// </summary>
            public void Init( Common.DeviceData p_DeviceData )
            {
                this.strTransData = "";
                this.nVel = D_INIT_VEL;

                this.nWay = D_INIT_WAY;
                this.dPosition = D_INIT_POS;
                this.nOut = D_INIT_OUT;
                this.nPushForce = D_INIT_PUSH_FORCE;
                this.nPushPos = D_INIT_PUSH_POS;
                this.strComment ="";
                // nPulse is recomputed only while bInitFlg is true; otherwise it keeps its
                // previous value, 0 for a new row. Example: dPosition 10, lead 6 and PPR 800 give
                // 10 / 6 * 800 = 1333.33, rounded to 1333; Math.Round sends an exact .5 to the
                // even neighbour. With D_INIT_POS at 0 the result here is 0.
                if (p_DeviceData.bInitFlg)
                {
                    this.nPulse = (long)System.Math.Round(this.dPosition / p_DeviceData.nDevLead * p_DeviceData.nDevPPR); 
                }

                // nDevSize and nDevSpeed are compared as plain numbers with DeviceSizeNo.E_42 (4)
                // and Speed.D (2), so the lower D_INIT_ACC_42D applies when the size index is 4
                // and the speed index is 2, whatever the order of g_arrDeviceList.
                if ((p_DeviceData.nDevSize == (int)DeviceSizeNo.E_42) && (p_DeviceData.nDevSpeed == (int)Speed.D))
                {
                    this.nAcc = D_INIT_ACC_42D;
                }
                else
                {
                    this.nAcc = D_INIT_ACC;
                }

            }
        }
        /// <summary>ポジションエラーデータ クラス</summary>
        public class PosErrorData
        {
            #region フィールド
            /// <summary>行位置</summary>
            public int    nIdx = -1;
            /// <summary>エラーフラグ</summary>
            public bool[] ErrCol = new bool[10];
            #endregion
        }

        /// <summary>
        /// ポジションデータ照合: one PosErrorData for each row whose compared values differ, with
        /// ErrCol set in the column of each value that differs. Rows without a difference are
        /// left out.
        /// </summary>
        public static ArrayList CollatePosData(PositionData[] p_PosData, PositionData[] p_CmpData)
        {
            // Walks the length of p_PosData, so p_CmpData must have at least as many rows, and no
            // row in either array may be null.
            ArrayList arrError = new ArrayList();
            for (int i = 0; i < p_PosData.Length; i++)
            {
                PositionData pos = p_PosData[i];
                PositionData cmp = p_CmpData[i];
                PosErrorData err = new PosErrorData();
                // Only Vel, Acc, Way, Position, Out, PushForce and PushPos are compared; the No,
                // Group and Comment columns stay false, and nPulse, strTransData and strComment
                // are not checked. Example: row 3 with nVel 50 against 60 yields an entry with
                // nIdx 3 and ErrCol[2] true.
                err.ErrCol[(int)PositionColumn.Vel] = (pos.nVel != cmp.nVel);
                err.ErrCol[(int)PositionColumn.Acc] = (pos.nAcc != cmp.nAcc);
                err.ErrCol[(int)PositionColumn.Way] = (pos.nWay != cmp.nWay);
                // Positions are compared as exact doubles, so values that differ only in the last
                // digits still count as different.
                err.ErrCol[(int)PositionColumn.Position] = (pos.dPosition != cmp.dPosition);
                err.ErrCol[(int)PositionColumn.Out] = (pos.nOut != cmp.nOut);
                err.ErrCol[(int)PositionColumn.PushForce] = (pos.nPushForce != cmp.nPushForce);
                err.ErrCol[(int)PositionColumn.PushPos] = (pos.nPushPos != cmp.nPushPos);
                // nIdx keeps its initial -1 for rows without a difference, but those rows are
                // dropped here anyway.
                if (Array.IndexOf(err.ErrCol, true) >= 0)
                {
                    err.nIdx = i;
                    arrError.Add(err);
                }
            }
            return arrError;
        }
        /// <summary>エラーデータ クラス</summary>
        public class ErrorData
        {
            #region フィールド
            /// <summary>エラー番号</summary>
            public string strNo = "";
            /// <summary>エラー内容</summary>
            public string strContents = "";
            #endregion
        }
        /// <summary>装置サイズ情報 クラス</summary>
        public class DeviceSize
        {
            #region フィールド
            /// <summary>サイズ</summary>
            public string strSize = "";

            /// <summary>速度情報リスト</summary>
            public System.Collections.ArrayList arrSpeedList = new System.Collections.ArrayList();
            #endregion
        }
        /// <summary>装置速度情報 クラス </summary>
        public class DeviceSpeed
        {
            #region フィールド
            /// <summary>速度</summary>
            public string strSpeed = "";

            /// <summary>詳細情報リスト</summary>
            public System.Collections.ArrayList arrDetailList = new System.Collections.ArrayList();
            #endregion
        }
        /// <summary>装置詳細情報 クラス</summary>
        public class DeviceDetail
        {
            #region フィールド
            /// <summary>ストローク</summary>
            public int nStroke;

            /// <summary>最大パルス</summary>
            public long nMaxPulse;

            /// <summary>
            /// Lead of the model, copied into DeviceData.nDevLead when the model is chosen in the
            /// main form.
            /// </summary>
            public int nLead;
            
            /// <summary>分解能</summary>
            public int nPPR;

            /// <summary>使用PGタイプ</summary>
            public bool bPgType;

            public int nVtype;
            /// <summary>電磁ロックタイプ</summary>
            public int nElectric;

            /// <summary>ワイドスライダ</summary>
            public int nWideSlider;
            #endregion
        }
        /// <summary>試し打ち情報 クラス</summary>
        public class MoveTestInfo
        {
            #region フィールド
            /// <summary>繰返しフラグ</summary>
            public bool bThreadRepeatFlg;

            public bool bThreadTimerFlg;

            /// <summary>繰返し時タイマー値</summary>
            public int nThreadTime;

            public bool bThreadStep;
            #endregion
        }
        /// <summary>一時タブ情報 クラス</summary>
        public class TmpTagPage
        {
            /// <summary>現在位置</summary>
            public int nIndex;
            /// <summary>処理対象のﾀﾌﾞﾍﾟｰｼﾞ</summary>
            public TabPage Page;     
        }
        /// <summary> パラメータ格納領域</summary>
        public class Parameter
        {
            /// <summary>
            /// One field per parameter value, and nReserved holds six more; g_Paramater is the
            /// shared instance and PrintInfo carries one for printing.
            /// </summary>
            public long nHomeOffset;
            public long nHomePush;
            public long nHomeVel;
            public long nHomeOfsVel;
            public long nHomePushVel;
            public long nAxisStroke;
            public long nAxisLead;
            public long nAxisPulse;
            public long nAxisAutoDrv;
            public long nAxisJogHighVel;
            public long nAxisMaOrXa;
            public int nActuatorSize;
            public int nActuatorSpeed;
            public int nActuatorStroke;
            public string strAxisActuator = "";
            public long nPgFunc;
            public long nPgAlarm;
            public long nHomeOut;
            public long nZoneOutEnable;
            public long nZone1;
            public long nZone2;
            public long nInpLimit;
            public long nPushHoldTime;
            public long nOverRideUmu;
            public long nOverRideSu;
            public long nPgCheckTimer;
            public long nHomeAutoHome;
            public long nLsSerchTimer;
            public long nEMGLogic;
            public long nAlarmAutoClear;
            public long nSoftLimit;
            public long nHinsyu;
            public long nWideSlider;
            public long[] nReserved = new long[6];
        }
        #endregion
        #region 定数
        /// <summary> ヘルプファイル名 </summary>
        public static string D_HELP_FILE = "xapt1hlp.chm";
        /// <summary> ポジション最大数 </summary>
        public static int    D_POS_MAX   = 63;
        /// <summary> グループ最大数 </summary>
        public static int    D_GROUP_NUM = 7;

        /// <summary> 初期値：速度 </summary>
        public static int    D_INIT_VEL  = 50;
        /// <summary> 初期値：加速度 </summary>
        public static int    D_INIT_ACC  = 3;
        /// <summary> 初期値：加速度 </summary>
        public static int    D_INIT_ACC_42D = 2;
        /// <summary> 初期値：移動方向 </summary>
        public static int    D_INIT_WAY  = 0;
        /// <summary> 初期値：座標値 </summary>
        public static int    D_INIT_POS  = 0;

        /// <summary> 初期値：出力指示 </summary>
        public static int    D_INIT_OUT  = 0;
        /// <summary> 初期値：押当力 </summary>
        public static int    D_INIT_PUSH_FORCE = 0;
        /// <summary> 初期値：押当位置 </summary>
        public static int    D_INIT_PUSH_POS = 0;

        /// <summary> デフォルト：機種データファイル名 </summary>
        public static string D_DEVICE_LIST_FILE = "nxadevice.lst";

        /// <summary> デフォルト：パラメータファイル名 </summary>
        public static string D_DEFAULT_PARAM_FILE = "pt1nxastpr.lst";

        /// <summary> デフォルト：パラメータファイル名 </summary>
        public static string D_COMMON_PARAM_FILE = "pt1cmstpr.lst";

        /// <summary> アプリケーションの設定ファイル名 </summary>
        public static string D_INI_FILE = "XA-PT1.ini";

        /// <summary> 略称 </summary>
        public static string D_ACT_NAME = "XA";

        /// <summary> アクチュエータ種別名称 </summary>
        public static string D_KIND_NAME = "XA-T1";

        /// <summary> タイムアウト </summary>
        public static int D_COMM_TIME_OUT = 3000;
        /// <summary> 通信速度 </summary>
        public static int D_COMM_SPEED = 9600;
        /// <summary> 通信バッファサイズ </summary>
        public static int D_COMM_BUFF_SIZE = 32768;
        /// <summary> パリティ </summary>
        public static Parity D_COMM_PARITY = Parity.None;
        /// <summary> データ長 </summary> 
        public static int D_COMM_DATA_BITS = 8;
        /// <summary> ストップビット </summary>
        public static StopBits D_COMM_STOP_BITS = StopBits.One;

        /// <summary> リソース定義：日本語・英語差分 </summary>
        public static int D_LANGUAGE_OFFSET = 10000;

        public static Size D_SZ_PRINT_SPACE = new Size(30, 30);

        public static int D_PRINT_LINE_HEIGHT = 22;
        #endregion
        #region 列挙型
        /// <summary>
        /// The values match the Language setting: ReadIni compares both g_OsType and nLanguage with
        /// Japanese (0).
        /// </summary>
        public enum OS_Type
        {
            Japanese = 0,
            English = 1,
        }

        public enum CtrlMode
        {
            OutOK = 0,
            OutNG = 1,
        }

        /// <summary> 表示モード </summary>
        public enum DispMode
        {
            /// <summary>Edit</summary>
            Edit = 0,
            /// <summary>試し打ち</summary>
            MoveTest = 1,
        }

        /// <summary> エラーリスト列 </summary>
        public enum PositionColumn
        {
            /// <summary>No</summary>
            No = 0,
            /// <summary>Group</summary>
            Group = 1,
            /// <summary>Vel</summary>
            Vel = 2,
            /// <summary>Acc</summary>
            Acc = 3,
            /// <summary>Way</summary>
            Way = 4,
            /// <summary>Position</summary>
            Position = 5,
            /// <summary>Out</summary>
            Out = 6,
            /// <summary>
            /// PushForce and PushPos index the ErrCol entries that CollatePosData sets for the push
            /// values; ErrCol has ten entries, one for each member of this enum.
            /// </summary>
            PushForce = 7,
            PushPos = 8,
            /// <summary>Comment</summary>
            Comment = 9,
        }

        /// <summary> 機種指定値 定義 </summary>
        public enum DeviceSizeNo
        {
            /// <summary>
            /// Compared with DeviceData.nDevSize, which holds an index into g_arrDeviceList, so
            /// E_42 (4) stands for the fifth size entry in that list.
            /// </summary>
            E_20 = 0,
            E_28 = 1,
            E_35 = 2,
            E_E35 = 3,
            E_42 = 4,
            E_50 = 5,
        }

        /// <summary> 動作モード </summary>
        public enum DriveMode
        {
            /// <summary>ポジション</summary>
            Position = 0,
            /// <summary>グループ</summary>
            Group = 1,
        }

        /// <summary> Jog方向定義</summary>
        public enum JogDir
        {
            Fwd = 0,
            Back = 1,
        }

        /// <summary> スピードグループ </summary>
        public enum Speed
        {
            /// <summary>
            /// Speed.D is compared with nDevSpeed, an index into a size's speed list, in
            /// PositionData.Init; SelectSavedDevice recognizes the R group by the speed string R,
            /// not by this value.
            /// </summary>
            L = 0,
            H = 1,
            D = 2,
            R = 3,
        }

        /// <summary> ストロークグループ </summary>
        public enum Stroke
        {
            E_400,
            E_350,
            E_300,
            E_250,
            E_200,
            E_150,
            E_100,
            E_50,
        }

        /// <summary> 試し打ち繰り返し定義</summary>
        public enum MoveTestMode
        {
            Select = 0,
            Continue = 1,
        }

        /// <summary> 試し打ち移動ステップ定義</summary>
        public enum MoveTestStep
        {
            Move = 0,
            Wait = 1,
            Timer = 2,
        }

        /// <summary> テーチング画面カラム定義</summary>
        public enum TeachingColumn
        {
            /// <summary>No</summary>
            No = 0,
            /// <summary>Group</summary>
            Group = 1,
            /// <summary>Position</summary>
            Position = 2,
        }
        #endregion

        #region staticフィールド

        /// <summary>
        /// Compared with OS_Type.Japanese in ReadIni to choose LangResBase; it starts as Japanese.
        /// </summary>
        public static int g_OsType = (int)OS_Type.Japanese;

        /// <summary>
        /// Added to every resource number in GetResourceStr: 0 for the Japanese texts,
        /// D_LANGUAGE_OFFSET (10000) for the English ones; ReadIni sets it.
        /// </summary>
        public static int LangResBase = 0;

        /// <summary>ポジションデータ</summary>
        public static PositionData[] g_PosData    = new PositionData[D_POS_MAX];
        /// <summary>
        /// Static initializers run in textual order, so D_POS_MAX (63) is already set and both
        /// arrays get 63 slots, which start null until frmMain_Load fills them. g_TmpPosData is the
        /// copy that CollatePosData compares g_PosData against.
        /// </summary>
        public static PositionData[] g_TmpPosData = new PositionData[D_POS_MAX];

        /// <summary>DeviceData</summary>
        public static DeviceData g_DeviceData = new DeviceData();

        /// <summary>機種指定値 機種指定値リスト</summary>
        public static ArrayList g_arrDeviceList = new ArrayList();

        /// <summary>エラーデータリスト</summary>
        public static ArrayList g_arrErrorList = new ArrayList();

        /// <summary>CommProc</summary>
        public static CommProc g_Comm = new CommProc();

        /// <summary> 印刷データ情報 クラス </summary>
        public class PrintInfo
        {
            #region フィールド
            public PositionData[] PosData;
            public DeviceData DeviceData;
            public Parameter Parameter;
            public int      nCurrentPage = 0;
            public int      nCurrentPosNo = 0;
            public string   strFile = "";
            public int nStartPos = 0;
            public int nEndPos = 0;
            #endregion
        }


        public static Parameter g_Paramater = new Parameter();




        #endregion

        #region プロトタイプ宣言
        /// <summary>
        /// Looks up RES followed by the seven-digit sum of p_nResNo and LangResBase; for example,
        /// 2305 with base 10000 gives RES0012305. ResourceManager.GetString returns null for an
        /// unknown key, and that null is returned as is.
        /// </summary>
        public static string GetResourceStr(int p_nResNo)
        {

            int nPos = -1;
            string strResource = "";
            
            string strNo = "RES" + (p_nResNo + Common.LangResBase).ToString("0000000");
            //リソースファイルから対応する文字列を取得する
            strResource = Properties.Resources.ResourceManager.GetString(strNo);
            
            if (strResource != null)
            {
                // While TypeRR is set, the first mm is replaced by deg unless the text contains
                // omm anywhere, in which case it is left whole. Example: Stroke (mm) becomes
                // Stroke (deg).
                if (frmMain.TypeRR)
                {
                    int pos = strResource.IndexOf("omm");
                    if (pos == -1)
                    {
                        nPos = strResource.IndexOf("mm");
                        if (nPos >= 0)
                        {
                            strResource = strResource.Substring(0, nPos) + "deg" + strResource.Substring(nPos + 2);
                        }
                    }
                }
            }
            return strResource;
        }

        /// <summary>
        /// フォーム表示初期処理
        /// </summary>
        /// <param name="p_Form"></param>
        public static void InitFormDisp(Form p_Form)
        {
            // Sets the form's title first, then walks its controls.
            p_Form.Text = GetTextFromTag(p_Form.Tag, p_Form.Text);
            
            //子フォームもここで
            if (p_Form.Controls.Count > 0)
            {
                InitControlDisp(p_Form.Controls);
            }

        }

        /// <summary>
        /// フォーム内コントロール表示初期処理
        /// </summary>
        public static void InitControlDisp(Control.ControlCollection p_Controls)
        {
            // Children are handled before the control itself, at every depth of nesting.
            foreach (Control ctrl in p_Controls)
            {
                if (ctrl.Controls.Count > 0)
                {
                    InitControlDisp(ctrl.Controls);
                }
                
                //TabControlの場合、TabPageにも表示文字列を埋め込む
                if (ctrl is TabControl)
                {
                    //TabPageしかセットできない
                    TabControl tabctrl = (TabControl)ctrl;
                    for (int i = 0; i < tabctrl.TabPages.Count; i++)
                    {
                        tabctrl.TabPages[i].Text = GetTextFromTag(tabctrl.TabPages[i].Tag, tabctrl.TabPages[i].Text);
                    }
                }
                else if (ctrl is MenuStrip)
                {
                    //MenuStrip
                    MenuStrip menuctrl = (MenuStrip)ctrl;
                    // MenuStrip derives from ToolStrip, so it has to be tested before the
                    // ToolStrip branch or its menus would be treated as a tool strip. The foreach
                    // casts each top-level item to ToolStripMenuItem, and the drop-down items go
                    // through InitControlMenu.
                    foreach (ToolStripMenuItem menu1 in menuctrl.Items)
                    {
                        menu1.Text = GetTextFromTag(menu1.Tag, menu1.Text);
                        InitControlMenu(menu1.DropDownItems);
                    }

                }
                else if(ctrl is ToolStrip)
                {
                    //ツールストリップ
                    ToolStrip tsctrl = (ToolStrip)ctrl;
                    // Only ToolStripButton items change, and only their tooltip text, not their
                    // Text.
                    for (int i = 0; i < tsctrl.Items.Count; i++)
                    {
                        if (tsctrl.Items[i] is ToolStripButton)
                        {
                            tsctrl.Items[i].ToolTipText = GetTextFromTag(tsctrl.Items[i].Tag, tsctrl.Items[i].ToolTipText);
                        }
                    }
                }
                else if (ctrl is ListView)
                {
                    //特別処理
                    ListView lc = (ListView)ctrl;
                    // For a ListView only the column headers change; the ListView's own Text is
                    // left as it is.
                    foreach (ColumnHeader ch in lc.Columns)
                    {
                        ch.Text = GetTextFromTag(ch.Tag, ch.Text);
                    }
                }
                else
                {
                    // Any other control gets its Text from its Tag; a control without a Tag keeps
                    // its text.
                    ctrl.Text = GetTextFromTag(ctrl.Tag, ctrl.Text);
                }
            }
        }

        /// <summary>
        /// メニューストリップにも対応できるようにするしょり
        /// </summary>
        public static void InitControlMenu(ToolStripItemCollection p_Collection)
        {
            
            // Walks one menu level, handling submenus before the item's own text; separators and
            // other items that aren't menu items are skipped.
            for (int i = 0; i < p_Collection.Count; i++)
            {
                //特定のアイテムのみ対象(区切り線ははじく)
                if (p_Collection[i] is ToolStripMenuItem)
                {
                    ToolStripMenuItem tsmiCntCtrl = (ToolStripMenuItem)p_Collection[i];
                    if (tsmiCntCtrl.DropDownItems.Count > 0)
                    {
                        InitControlMenu(tsmiCntCtrl.DropDownItems);
                    }

                    tsmiCntCtrl.Text = GetTextFromTag(tsmiCntCtrl.Tag, tsmiCntCtrl.Text);
                }
            }
        }

        /// <summary>
        /// タグ情報から文字列ID取得処理
        /// </summary>
        /// <returns></returns>
        public static string GetTextFromTag(object p_Tag, string strDefault)
        {
            int res_id = 0;
            string strBuf = strDefault;

            // A null Tag keeps strDefault. Any other Tag is looked up even if it is not a number:
            // TryParse then leaves res_id at 0, so resource 0 plus LangResBase is used, and an
            // unknown resource gives null rather than strDefault.
            if (p_Tag != null)
            {
                //string型を数値文字列へ
                int.TryParse(p_Tag.ToString(), out res_id);
                strBuf = GetResourceStr(res_id);
            }

            return strBuf;
        }

        /// <summary>
        /// 番号指定メッセージ表示
        /// </summary>
        /// <param name="p_nMsgNo">メッセージ番号</param>
        /// <returns>戻り値</returns>
        public static DialogResult DispMessage(int p_nMsgNo)
        {
            // Shows an OK-only box and always returns DialogResult.None, not the button pressed.
            DialogResult iResult = DialogResult.None;   //戻り値

            //リソースメッセージ取得
            string strMessage = "";
            strMessage = GetResourceStr(p_nMsgNo);

            MessageBox.Show(strMessage, Application.ProductName);

            return iResult;
        }

        /// <summary>
        /// 番号指定メッセージ表示
        /// </summary>
        /// <param name="p_nMsgNo">メッセージ番号</param>
        /// <param name="p_Button">ボタン指示</param>
        /// <returns>戻り値</returns>
        public static DialogResult DispMessage(int p_nMsgNo, MessageBoxButtons p_Button)
        {
            DialogResult iResult = DialogResult.None;   //戻り値

            //リソースメッセージ取得
            string strMessage = "";
            strMessage = GetResourceStr(p_nMsgNo);

            // Returns the button the user pressed, so callers can branch on Yes, No or Cancel.
            iResult = MessageBox.Show(strMessage, Application.ProductName, p_Button);

            return iResult;
        }
        #endregion
    }
}
