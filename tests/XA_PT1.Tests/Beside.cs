using System;
using System.IO;
using System.Windows.Forms;

namespace XA_PT1.Tests
{
    /// <summary>
    /// The program keeps its files beside the running executable: under dotnet test, that is the
    /// test host's folder. The tests put the files there and take them away again.
    /// </summary>
    static class Beside
    {
        public static string File(string name)
        {
            return Path.Combine(Application.StartupPath, name);
        }

        /// <summary>Loads the device list that src/ ships, as the start does.</summary>
        public static void LoadShippedDeviceList()
        {
            string file = File(Common.D_DEVICE_LIST_FILE);
            System.IO.File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Common.D_DEVICE_LIST_FILE), file, true);
            try
            {
                Common.ReadDeviceList();
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }

        /// <summary>Runs open, and act on the modal dialog it shows, from inside its message loop.</summary>
        public static void OnDialog(Action open, Action<Form> act)
        {
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form.Modal)
                        {
                            timer.Stop();
                            act(form);
                            return;
                        }
                    }
                };
                timer.Start();
                open();
            }
        }

        /// <summary>Opens the main window as the start does, with fresh device data.</summary>
        public static frmMain StartMainWindow()
        {
            Common.g_DeviceData = new Common.DeviceData();
            frmMain.TypeRR = false;
            frmMain main = new frmMain();
            main.Show();
            return main;
        }
    }
}
