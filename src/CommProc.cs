namespace XA_PT1
{
    /// <summary>
    /// コントローラとの通信処理 (Common.g_Comm). No line of the program calls a member of it yet.
    /// </summary>
    public class CommProc
    {
        public CommProc()
        {
        }
    }
}
