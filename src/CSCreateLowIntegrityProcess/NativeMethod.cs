using System;
using System.Runtime.InteropServices;

namespace CSCreateLowIntegrityProcess
{
    /// <summary>
    /// Win32 API の宣言
    /// </summary>
    static class NativeMethod
    {
        /// <summary>
        /// ハンドルをクローズします。
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool CloseHandle(IntPtr handle);
    }
}
