using System;
using System.Runtime.InteropServices;

namespace CSCreateLowIntegrityProcess
{
    /// <summary>
    /// PROCESS_INFORMATION 作成したプロセスの情報を格納します
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    struct PROCESS_INFORMATION
    {
        /// <summary> プロセスハンドル </summary>
        public IntPtr hProcess;

        /// <summary> プライマリスレッドのハンドル </summary>
        public IntPtr hThread;

        /// <summary> プロセス ID </summary>
        public int dwProcessId;

        /// <summary> スレッド ID </summary>
        public int dwThreadId;
    }
}
