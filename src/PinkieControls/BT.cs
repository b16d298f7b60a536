namespace PinkieControls {
    /// <summary>
    /// Provides the equivalent of Cascading Style Sheets for borders.
    /// </summary>
    public struct BT {
        /// <summary>
        /// Matches BR: 7 for the left margin and the text margin.
        /// </summary>
        public const int LeftMargin = 7;
        public const int TextMargin = 7;
    }
}
