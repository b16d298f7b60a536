namespace PinkieControls {
    /// <summary>
    /// Provides the equivalent of Cascading Style Sheets for borders.
    /// </summary>
    public struct BR {
        /// <summary>
        /// Both right-side margins are 7, the same as BT's left side.
        /// </summary>
        public const int RightMargin = 7;
        public const int TextMargin  = 7;
    }
}
