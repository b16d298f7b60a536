/*
 * Wraps a token handle so the runtime releases it through NativeMethod.CloseHandle when disposed
 * or finalized; zero and minus one count as invalid and are never released.
 */
using System;
using Microsoft.Win32.SafeHandles;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;

namespace CSCreateLowIntegrityProcess
{
    /// <summary>
    /// トークン用のセーフハンドル。
    /// </summary>
    class SafeTokenHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        private SafeTokenHandle()
            : base(true)
        { }
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="handle">トークンを指すハンドル</param>
        internal SafeTokenHandle(IntPtr handle)
            : base(true)
        {
            // The base was told it owns the handle, so the stored value is closed on release.
            base.SetHandle(handle);
        }

        /// <summary>
        /// ハンドルをクローズします。
        /// </summary>
        /// <returns></returns>
        protected override bool ReleaseHandle()
        {
            // Its result becomes the release outcome.
            return NativeMethod.CloseHandle(handle);
        }
    }
}
