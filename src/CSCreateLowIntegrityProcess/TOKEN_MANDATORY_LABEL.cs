using System.Runtime.InteropServices;

namespace CSCreateLowIntegrityProcess
{
    /// <summary>
    /// TOKEN_MANDATORY_LABEL 強制ラベルを格納します
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    struct TOKEN_MANDATORY_LABEL
    {
        /// <summary> 強制ラベル </summary>
        public SID_AND_ATTRIBUTES Label;
    }
}
