namespace CSCreateLowIntegrityProcess
{
    /// <summary>
    /// SECURITY_IMPERSONATION_LEVEL セキュリティ偽装レベルを示します
    /// </summary>
    enum SECURITY_IMPERSONATION_LEVEL
    {
        /// <summary> 匿名 </summary>
        SecurityAnonymous,
        /// <summary> 識別 </summary>
        SecurityIdentification,
        /// <summary> 偽装 </summary>
        SecurityImpersonation,
        /// <summary> 委任 </summary>
        SecurityDelegation
    }
}
