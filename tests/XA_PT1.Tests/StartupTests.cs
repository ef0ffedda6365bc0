/*
 * Tests of what the start sets up: the main window's menu texts and position rows, the language of
 * resource texts, form texts taken from control tags, and ReadIni with and without an ini file
 * beside the program. The language lives in the static Common.LangResBase, so each test sets it
 * first.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace XA_PT1.Tests
{
    public class StartupTests
    {
        [Fact]
        public void MainWindowLoadShowsMenuTextsAndCreatesRows()
        {
            Common.LangResBase = Common.D_LANGUAGE_OFFSET;
            using (frmMain frm = new frmMain())
            {
                frm.Show();
                // With the English base, the menu texts come from each item's Tag number and not
                // from the Japanese Text set in the designer.
                Assert.Equal(new[] { "Select model", "Verify" },
                    frm.MainMenuStrip.Items.Cast<ToolStripItem>().Select(item => item.Text));
            }
            // Loading creates all D_POS_MAX rows with D_INIT_VEL, plus a separate copy of each in
            // g_TmpPosData with equal values.
            for (int i = 0; i < Common.D_POS_MAX; i++)
            {
                Assert.Equal(Common.D_INIT_VEL, Common.g_PosData[i].nVel);
                Assert.NotSame(Common.g_PosData[i], Common.g_TmpPosData[i]);
                Assert.Equal(Common.g_PosData[i].nAcc, Common.g_TmpPosData[i].nAcc);
            }
        }

        [Fact]
        public void ResourceTextsFollowTheLanguageAndTheRType()
        {
            Common.LangResBase = 0;
            // Text 228 at base 0 is Japanese; the same number with D_LANGUAGE_OFFSET added gives
            // English, and with TypeRR set it gives the degree form.
            Assert.Equal("位置(mm)", Common.GetResourceStr(228));
            Common.LangResBase = Common.D_LANGUAGE_OFFSET;
            Assert.Equal("Position(mm)", Common.GetResourceStr(228));
            frmMain.TypeRR = true;
            try
            {
                Assert.Equal("Position(deg)", Common.GetResourceStr(228));
            }
            finally
            {
                // TypeRR is static, so it is reset for the other tests.
                frmMain.TypeRR = false;
            }
        }

        [Fact]
        public void InitFormDispGivesTheTextsOfTheTags()
        {
            Common.LangResBase = Common.D_LANGUAGE_OFFSET;
            using (FrmDeviceSelect frm = new FrmDeviceSelect())
            {
                Common.InitFormDisp(frm);
                Assert.Equal("Select model", frm.Text);
                Assert.Equal("Cancel", frm.btnCancel.Text);
                Assert.Equal("With PG", frm.chkDevPgUse.Text);
            }
        }

        [Fact]
        public void ReadIniReadsTheFileBesideTheProgramOrGivesDefaults()
        {
            // Section and key names in another case still match, as on Windows.
            string file = Path.Combine(Application.StartupPath, Common.D_INI_FILE);
            // PPR has a space before its value and still reads as 800, Speed is read as the whole
            // string, Language=1 makes the texts English even on a Japanese OS, and withpg under
            // [other] still sets nWithPG.
            File.WriteAllText(file, "[Device]\r\nLead=6\r\nPPR= 800\r\nSize=42\r\nSpeed=D with brake and PG\r\nStroke=100\r\n"
                + "[Display]\r\nLanguage=1\r\n[other]\r\nwithpg=1\r\n");
            Common.DeviceData data = new Common.DeviceData();
            Common.g_OsType = (int)Common.OS_Type.Japanese;
            try
            {
                data.ReadIni();
            }
            finally
            {
                File.Delete(file);
            }
            Assert.Equal(new[] { 6, 800, 100, 1 }, new[] { data.nDevLead, data.nDevPPR, data.nDevStroke, data.nWithPG });
            Assert.Equal("42/D with brake and PG", data.strDevSize + "/" + data.strDevSpeed);
            Assert.Equal(Common.D_LANGUAGE_OFFSET, Common.LangResBase);

            data = new Common.DeviceData();
            data.ReadIni();
            // With no file, every number is 0 and both texts are empty, and the language base
            // follows the OS type: 0 for Japanese, D_LANGUAGE_OFFSET for English.
            Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { data.nDevLead, data.nDevPPR, data.nDevStroke, data.nLanguage });
            Assert.Equal("/", data.strDevSize + "/" + data.strDevSpeed);
            Assert.Equal(0, Common.LangResBase);
            Common.g_OsType = (int)Common.OS_Type.English;
            data.ReadIni();
            Assert.Equal(Common.D_LANGUAGE_OFFSET, Common.LangResBase);
        }
    }
}
