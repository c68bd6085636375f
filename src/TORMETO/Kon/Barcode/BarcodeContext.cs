/*
 * Captures what one barcode item needs for drawing: its raw text, barcode type, area, row type,
 * output attributes, column name and item name. Each constructor copies these from a
 * DocumentContext's current item. The two constructors differ only in how the area is chosen,
 * since the second lets the caller replace the width.
 */
namespace TORMETO.Kon.Barcode
{
    using System.Drawing;
    using TORMETO.OutputTools;

    /// <summary>
    ///   描画コンテキスト。描画する値などが入ります
    /// </summary>
    public class BarcodeContext
    {
        /// <summary>
        ///   バーコードの生文字
        /// </summary>
        public string CodeText { get; set; }

        /// <summary>
        ///   バーコードの種類
        /// </summary>
        public BarcodeType BarcodeType { get; set; }

        /// <summary>
        ///   描画領域
        /// </summary>
        public RectangleF Rect { get; set; }

        /// <summary>
        ///   行タイプ
        /// </summary>
        public string RowType { get; set; }

        /// <summary>
        ///   出力属性
        /// </summary>
        public OutputClass OutputClass { get; set; }

        /// <summary>
        ///   列名
        /// </summary>
        public string ColumnType { get; set; }

        /// <summary>
        ///   アイテム名
        /// </summary>
        public string ItemName { get; set; }

        public BarcodeContext (DocumentContext context, BarcodeType barcodeType)
        {
            this.Rect = context.Item.Rect;
            this.OutputClass = context.Item.OutputClass;
            this.RowType = context.RowType;
            this.ColumnType = context.Item.ColumnName;
            this.ItemName = context.Item.Name;
            // Value is turned into text with ToString, so whatever type the item holds becomes the
            // barcode's raw string.
            this.CodeText = context.Item.Value.ToString ();
            this.BarcodeType = barcodeType;
        }

        public BarcodeContext (DocumentContext context, BarcodeType barcodeType, float width)
        {
            // A width of zero means no override and keeps the item's rectangle; otherwise only the
            // width changes, e.g. item rect (10, 20, 100, 30) with width 50 gives (10, 20, 50,
            // 30).
            if (width != 0)
            {
                this.Rect = new RectangleF (context.Item.Rect.X, context.Item.Rect.Y, width, context.Item.Rect.Height);
            }
            else
            {
                this.Rect = context.Item.Rect;
            }
            this.OutputClass = context.Item.OutputClass;
            this.RowType = context.RowType;
            this.ColumnType = context.Item.ColumnName;
            this.ItemName = context.Item.Name;
            this.CodeText = context.Item.Value.ToString ();
            this.BarcodeType = barcodeType;
        }

        /// <summary>
        /// Identifies the context by item and column name only.
        /// </summary>
        public override string ToString ()
        {
            return "ItemName:" + this.ItemName + " ColumnType:" + this.ColumnType;
        }
    }
}
