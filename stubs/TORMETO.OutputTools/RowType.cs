// Stand-in for the maker's TORMETO.OutputTools assembly: body row types of a design layout.
using System;
using System.Collections.Generic;

namespace TORMETO.OutputTools
{
    /// <summary>
    /// 明細行の種類です。どのレイアウトの行も、高さの決まった明細行1行分を占めます。
    /// </summary>
    public enum RowKind
    {
        /// <summary>固定の高さの明細行</summary>
        Normal = 0,
    }

    /// <summary>
    /// 明細行タイプ（同じ行タイプ名の明細項目を1行に並べます）。
    /// </summary>
    public class RowType
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="name">行タイプ名</param>
        /// <param name="height">行の高さ（1/300 インチ）</param>
        /// <param name="kind">行の種類</param>
        public RowType(string name, float height, RowKind kind)
        {
            this.TypeName = name;
            this.Height = height;
            this.Kind = kind;
        }

        /// <summary>行タイプ名</summary>
        public string TypeName { get; private set; }
        /// <summary>行の高さ（1/300 インチ）</summary>
        public float Height { get; private set; }
        /// <summary>行の種類</summary>
        public RowKind Kind { get; private set; }
        /// <summary>レコードが行タイプを指定しないときに使う行タイプか</summary>
        public bool Default { get; set; }
    }

    /// <summary>
    /// 明細行タイプのコレクションです。
    /// </summary>
    public class RowTypeCollection : List<RowType>
    {
        /// <summary>
        /// 行タイプ名で探します。見つからなければ既定の行タイプを返します。
        /// </summary>
        internal RowType Get(string typeName)
        {
            RowType found = string.IsNullOrEmpty(typeName) ? null : this.Find(r => r.TypeName == typeName);
            return found ?? this.Find(r => r.Default) ?? (this.Count > 0 ? this[0] : null);
        }
    }

    /// <summary>
    /// 列タイプです。
    /// </summary>
    public class ColumnType
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="name">列タイプ名</param>
        public ColumnType(string name)
        {
            this.TypeName = name;
        }

        /// <summary>列タイプ名</summary>
        public string TypeName { get; private set; }
        /// <summary>列の幅（1/300 インチ）</summary>
        public float Width { get; set; }
    }
}
