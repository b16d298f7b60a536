using System;
using System.Runtime.InteropServices;

namespace CSCreateLowIntegrityProcess
{
    /// <summary>
    /// SID_AND_ATTRIBUTES セキュリティ識別子の属性を格納します
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    struct SID_AND_ATTRIBUTES
    {
        /// <summary> セキュリティ識別子(SID)へのポインタ </summary>
        public IntPtr Sid;

        /// <summary> SIDの属性 </summary>
        public uint Attributes;
    }
}
