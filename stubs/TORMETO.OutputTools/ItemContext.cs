// Stand-in for the maker's TORMETO.OutputTools assembly: the item being output, as the document hooks see it.
using System;
using System.Drawing;
using System.Reflection;

namespace TORMETO.OutputTools
{
    /// <summary>
    /// 出力中の項目です。レイアウト項目の写しに、値と出力位置を加えたものです。
    /// </summary>
    public class ItemContext : OutputItem
    {
        /// <summary>
        /// レイアウト項目を写して作成します。
        /// </summary>
        internal ItemContext(OutputItem source, OutputClass outputClass, int section, RectangleF rect)
        {
            foreach (PropertyInfo property in typeof(OutputItem).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.CanWrite)
                {
                    property.SetValue(this, property.GetValue(source, null), null);
                }
            }
            this.Source = source;
            this.OutputClass = outputClass;
            this.Section = section;
            this.Rect = rect;
            this.Visibled = true;
        }

        /// <summary>出力する値</summary>
        public object Value { get; set; }
        /// <summary>true にするとこの項目を出力しません</summary>
        public bool Cancel { get; set; }
        /// <summary>false にするとこの項目を出力しません</summary>
        public bool Visibled { get; set; }
        /// <summary>ページ上の出力位置（1/300 インチ）</summary>
        public RectangleF Rect { get; internal set; }
        /// <summary>項目の区分（ヘッダ・明細）</summary>
        public OutputClass OutputClass { get; private set; }
        /// <summary>出力中のセクション（1～4）</summary>
        public int Section { get; private set; }
        /// <summary>列名（列タイプ名）</summary>
        public string ColumnName
        {
            get { return this.ColumnType; }
        }
        /// <summary>イメージの大きさ</summary>
        public ImageSizeMode ImageSizeMode { get; set; }

        /// <summary>元のレイアウト項目</summary>
        internal OutputItem Source { get; private set; }
    }
}
