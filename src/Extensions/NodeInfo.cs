/*
 * Holds the extra data attached to a tree node: its name, kind, expanded state, a database ID and
 * a machine name. Icon indices and node kinds are parallel enums with the same values: Root 0,
 * Category 1, Item 2 and Non -1. The int constants expose the icon values for code that takes
 * plain indices. A new instance starts as a collapsed category named 新規カテゴリ with ID 0 and an empty
 * machine name. The properties read and write the fields with no checks.
 */
using System;

namespace Extensions
{
    /// <summary>
    /// TreeNode に追加するための拡張情報。
    /// </summary>
    public class NodeInfo
    {
        #region NODE_ICON
        /// <summary>
        /// ノードで参照するアイコン番号定義
        /// </summary>
        public enum NODE_ICON : int
        {
            /// <summary>
            /// ルート
            /// </summary>
            Root = 0,
            /// <summary>
            /// カテゴリ
            /// </summary>
            Category = 1,
            /// <summary>
            /// 項目
            /// </summary>
            Item = 2,
            /// <summary>
            /// なし
            /// </summary>
            Non = -1,
        }
        #endregion

        /// <summary>ルートアイコンのインデックス</summary>
        public const int IconRoot = (int)NODE_ICON.Root;
        /// <summary>カテゴリアイコンのインデックス</summary>
        public const int IconCategory = (int)NODE_ICON.Category;
        /// <summary>アイテムアイコンのインデックス</summary>
        public const int IconItem = (int)NODE_ICON.Item;
        /// <summary>アイコンなし</summary>
        public const int IconNon = (int)NODE_ICON.Non;

        #region NODE_TYPE
        /// <summary>
        /// ノードの種類を示す定義
        /// </summary>
        public enum NODE_TYPE : int
        {
            /// <summary>
            /// ルート
            /// </summary>
            Root = 0,
            /// <summary>
            /// カテゴリ
            /// </summary>
            Category = 1,
            /// <summary>
            /// アイテム
            /// </summary>
            Item = 2,
            /// <summary>
            /// 無し
            /// </summary>
            Non = -1,
        }
        #endregion

        /// <summary>
        /// These fields get their defaults in the constructor and are otherwise changed only
        /// through the properties.
        /// </summary>
        private string _Name;
        private NODE_TYPE _Type;
        private bool _Expand;
        private int _ID;
        private string _ComputerName;

        /// <summary>コンストラクタ</summary>
        public NodeInfo()
            : base()
        {
            // A new node defaults to a category, so callers creating a root or an item must set
            // Type afterwards.
            this._Name = "新規カテゴリ";
            this._Type = NODE_TYPE.Category;
            this._Expand = false;
            // ID 0 is the value until one is assigned, and nothing here checks that IDs are
            // unique.
            this._ID = 0;
            // This is empty rather than null, so a fresh node's ComputerName is never null unless
            // a caller assigns null.
            this._ComputerName = "";
        }

        #region プロパティ
        /// <summary>
        /// ノード名
        /// </summary>
        public string Name
        {
            set
            {
                // Any string, including null or empty, is stored as given.
                this._Name = value;
            }
            get
            {
                return this._Name;
            }
        }

        /// <summary>
        /// ノードの種類
        /// </summary>
        public NODE_TYPE Type
        {
            set
            {
                this._Type = value;
            }
            get
            {
                return this._Type;
            }
        }

        /// <summary>
        /// 展開状態。
        /// </summary>
        public bool Expand
        {
            set
            {
                this._Expand = value;
            }
            get
            {
                return this._Expand;
            }
        }

        /// <summary>
        /// データベースとリンクするための ID
        /// </summary>
        public int ID
        {
            set
            {
                this._ID = value;
            }
            get
            {
                return this._ID;
            }
        }
        
        /// <summary>
        /// アイテム時のマシン名。
        /// </summary>
        public string ComputerName
        {
            set
            {
                // This is stored even when Type is not Item, because nothing ties the value to the
                // node kind.
                this._ComputerName = value;
            }
            get
            {
                return this._ComputerName;
            }
        }
        #endregion
    }
}
