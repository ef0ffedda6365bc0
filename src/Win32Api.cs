using System.Runtime.InteropServices;
using System.Text;

namespace XA_PT1
{
    /// <summary>
    /// Windows API (ini file functions). Declared as "kernel32", not "kernel32.dll": Windows
    /// loads its system library either way, and Mono then loads libkernel32.so beside the exe
    /// (stubs/kernel32) instead of mapping the name to entries of its own.
    /// </summary>
    public class Win32Api
    {
        [DllImport("kernel32")]
        public static extern int GetPrivateProfileInt(string lpAppName, string lpKeyName, int nDefault, string lpFileName);

        [DllImport("kernel32")]
        public static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, uint nSize, string lpFileName);

        [DllImport("kernel32")]
        public static extern bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);
    }
}
