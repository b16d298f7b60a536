using System;
using System.IO;

namespace CSCreateLowIntegrityProcess
{
    /// <summary>
    /// 既知のフォルダ
    /// </summary>
    static class KnownFolder
    {
        /// <summary>
        /// LocalLow フォルダ。低い整合性レベルでも書き込める、LocalApplicationData と同じ階層のフォルダ
        /// </summary>
        public static string LocalAppDataLow
        {
            get
            {
                string rLocal = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                return Path.Combine(Path.GetDirectoryName(rLocal), "LocalLow");
            }
        }
    }
}
