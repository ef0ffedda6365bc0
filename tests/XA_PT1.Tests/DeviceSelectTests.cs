/*
 * Tests of the model-selection dialog and its round trip through the ini file. The combo contents
 * come from the device list that Beside copies beside the program, and the saved indices pick the
 * entries shown. OK writes the chosen model, which ReadIni and SelectSavedDevice read back. Each
 * test replaces Common.g_DeviceData, directly or through StartMainWindow, and deletes the files it
 * makes.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace XA_PT1.Tests
{
    public class DeviceSelectTests
    {
        private static string Items(ComboBox combo)
        {
            // Gives the items comma-joined, a colon, then the shown text, such as "L,H,D,R:D".
            return string.Join(",", combo.Items.Cast<string>()) + ":" + combo.Text;
        }

        private static void PressEnter(Control control)
        {
            // OnKeyDown is protected, so it is called by reflection to hand a Return key to the
            // control's KeyDown handlers without a real keyboard event.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new KeyEventArgs(Keys.Return) });
        }

        [Fact]
        public void DialogListsTheShippedModelsFromTheSavedOne()
        {
            Beside.LoadShippedDeviceList();
            Common.g_DeviceData = new Common.DeviceData();
            // Saved indices 4, 2 and 1 pick 42, D and 200 from the shipped lists.
            Common.g_DeviceData.nDevSize = 4;
            Common.g_DeviceData.nDevSpeed = 2;
            Common.g_DeviceData.nDevStroke = 1;
            Common.g_DeviceData.nWithPG = 1;
            using (FrmDeviceSelect frm = new FrmDeviceSelect())
            {
                frm.Show();
                Assert.Equal("20,28,35,E35,42,50:42", Items(frm.cmbDeviceSize));
                Assert.Equal("L,H,D,R:D", Items(frm.cmbDeviceSpeed));
                Assert.Equal("100,200,300:200", Items(frm.cmbDeviceStroke));
                Assert.True(frm.chkDevPgUse.Visible && frm.chkDevPgUse.Checked && frm.Encoder);
                Assert.False(frm.chkWideSlider.Visible);

                // Index 3 is E35: the stroke list changes and shows its first entry, the PG box is
                // hidden, Encoder goes false, and the wide-slider box appears.
                frm.cmbDeviceSize.SelectedIndex = 3;
                Assert.Equal("50,100,200:50", Items(frm.cmbDeviceStroke));
                Assert.False(frm.chkDevPgUse.Visible || frm.Encoder);
                Assert.True(frm.chkWideSlider.Visible);

                // Index 3 of the speeds is R, which gives strokes 90, 180 and 360; Enter on the
                // stroke combo sets frmMain.TypeRR, and OK with speed L clears it again.
                frm.cmbDeviceSpeed.SelectedIndex = 3;
                Assert.Equal("90,180,360:90", Items(frm.cmbDeviceStroke));
                PressEnter(frm.cmbDeviceStroke);
                Assert.True(frmMain.TypeRR);
                frm.cmbDeviceSpeed.SelectedIndex = 0;
                frm.btnOK.PerformClick();
                Assert.False(frmMain.TypeRR);
            }
        }

        [Fact]
        public void ChosenModelIsSavedAndFoundAgainAfterARestart()
        {
            Beside.LoadShippedDeviceList();
            string ini = Beside.File(Common.D_INI_FILE);
            try
            {
                using (frmMain main = Beside.StartMainWindow())
                {
                    Beside.OnDialog(main.MainMenuStrip.Items[0].PerformClick, form =>
                    {
                        FrmDeviceSelect frm = (FrmDeviceSelect)form;
                        // Indices 4, 2 and 1 with PG mean 42, D, 200 and With PG; OK writes them
                        // under these keys in this order and re-initialises the rows with the 42/D
                        // acceleration.
                        frm.cmbDeviceSize.SelectedIndex = 4;
                        frm.cmbDeviceSpeed.SelectedIndex = 2;
                        frm.cmbDeviceStroke.SelectedIndex = 1;
                        frm.chkDevPgUse.Checked = true;
                        frm.btnOK.PerformClick();
                    });
                }
                Assert.Equal(Common.D_INIT_ACC_42D, Common.g_PosData[0].nAcc);
                string text = File.ReadAllText(ini);
                Assert.Contains("Size=42\r\nSpeed=D\r\nStroke=200\r\n", text);
                Assert.Contains("Lead=8\r\nPPR=800\r\n", text);
                Assert.Contains("WithPG=1", text);

                // A fresh DeviceData that reads the saved file finds the same indices again, as a
                // restart would.
                Common.DeviceData data = new Common.DeviceData();
                data.ReadIni();
                data.SelectSavedDevice();
                Assert.Equal(new[] { 4, 2, 1 }, new[] { data.nDevSize, data.nDevSpeed, data.nDevStroke });
            }
            finally
            {
                File.Delete(ini);
            }
        }

        [Fact]
        public void EmptyListLeavesTheCombosEmptyAndOkChangesNothing()
        {
            // Beside deleted its copy of the list after reading it, so this read finds no file and
            // leaves the lists empty.
            Common.ReadDeviceList();   // no list file beside the program
            int items = -1;
            using (frmMain main = Beside.StartMainWindow())
            {
                Beside.OnDialog(main.MainMenuStrip.Items[0].PerformClick, form =>
                {
                    FrmDeviceSelect frm = (FrmDeviceSelect)form;
                    items = frm.cmbDeviceSize.Items.Count + frm.cmbDeviceSpeed.Items.Count + frm.cmbDeviceStroke.Items.Count;
                    frm.btnOK.PerformClick();
                });
            }
            Assert.Equal(0, items);
            // OK with empty combos sets no model and writes no ini file.
            Assert.False(Common.g_DeviceData.bInitFlg);
            Assert.False(File.Exists(Beside.File(Common.D_INI_FILE)));
        }
    }
}
