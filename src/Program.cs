using System;
using System.Globalization;
using System.Windows.Forms;

namespace XA_PT1
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // ReadIni chooses the language from the OS type, so set it first.
            if (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ja")
            {
                Common.g_OsType = (int)Common.OS_Type.Japanese;
            }
            else
            {
                Common.g_OsType = (int)Common.OS_Type.English;
            }
            Common.ReadDeviceList();
            Common.g_DeviceData.ReadIni();
            Common.g_DeviceData.SelectSavedDevice();

            Application.Run(new frmMain());
        }
    }
}
