namespace CSCreateLowIntegrityProcess
{
    /// <summary>
    /// 作成するトークンの種類を表します
    /// </summary>
    enum TOKEN_TYPE
    {
        /// <summary> プライマリトークン </summary>
        TokenPrimary = 1,  
        /// <summary> 偽装トークン </summary>
        TokenImpersonation
    }
}
