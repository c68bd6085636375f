/*
 * Holds one layout item's settings, copied from context.Item when the item is constructed.
 * DisplayText cuts Text down to DisplayDigits as measured by StringTool. Section is stored as 1 or
 * higher, which matches how AutoLayoutItemManager.Get looks items up.
 */
using System.Drawing;
using TORMETO.BaseFramework;
using TORMETO.OutputTools;

namespace TORMETO.Kon.Client.Format.Output
{
    /// <summary>
    /// 自動調整を行うOutputItem用インナークラス
    /// </summary>
    public class AutoLayoutItem
    {
        /// <summary>
        /// 表示文字列。
        /// </summary>
        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }
        /// <summary>
        /// 表示桁数を考慮した表示用文字列を取得する。
        /// </summary>
        public string DisplayText
        {
            get
            {
                // A null Text, which the setter allows, gives a null DisplayText instead of an
                // empty string.
                if (m_Text == null) { return null; }
                // Length is measured by StringTool rather than string.Length. A text within
                // DisplayDigits is returned whole; a longer one keeps only its leading
                // DisplayDigits units, so a 10-unit text with DisplayDigits 6 keeps its first 6.
                if (StringTool.GetStringLength(m_Text) <= DisplayDigits)
                {
                    return m_Text;
                }
                return StringTool.GetStartSubString(m_Text, DisplayDigits);
            }
        }
        /// <summary>
        /// 座標。
        /// </summary>
        public RectangleF Rect { get; set; }
        /// <summary>
        /// 表示桁数
        /// </summary>
        public int DisplayDigits { get; set; }
        /// <summary>
        /// 表示条件
        /// </summary>
        public int Condition { get; set; }
        /// <summary>
        /// セクション
        /// </summary>
        public int Section { get; set; }
        /// <summary>
        /// フォーマット
        /// </summary>
        public string Format { get; set; }
        /// <summary>印刷条件１</summary>
        public int PrintCondition1 { get; set; }
        /// <summary>自動調整フラグ</summary>
        public bool AutoLayout { get; set; }
        /// <summary>印刷フラグ</summary>
        private bool m_IsPrintSection = true;
        /// <summary>
        /// 印刷対象のセクションかどうか
        /// </summary>
        public bool IsPrintSection
        {
            // The backing field starts as true, so an item counts as a print section until set
            // otherwise.
            get { return m_IsPrintSection; }
            set { m_IsPrintSection = value; }
        }
        /// <summary>出力色区分</summary>
        public OutputClass OutputClass { get; set; }
        /// <summary>
        /// RowType
        /// </summary>
        public string RowType { get; set; }
        /// <summary>
        /// ColumnType
        /// </summary>
        public string ColumnType { get; set; }
		/// <summary>
		/// Name
		/// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 枠を描画するかどうか
        /// </summary>
        public bool DrawFrame { get; set; }

        /// <summary>
        /// Text starts empty, so DisplayText is non-null until a caller assigns null.
        /// </summary>
        private string m_Text = string.Empty;

        public AutoLayoutItem(DocumentContext context, bool frame)
        {
            // RowType and ColumnType start empty instead of being copied from context.Item.
            RowType = "";
            ColumnType = "";
            Name = context.Item.Name;
            OutputClass = context.Item.OutputClass;
            DisplayDigits = context.Item.DisplayDigits;
            // A null Value is stored as "", so Text is never null straight after construction.
            Text = context.Item.Value == null ? "" : context.Item.Value.ToString();
            Rect = context.Item.Rect;
            Condition = context.Item.Condition;
            // A Section of 0 is stored as 1. This lines up with Get, which matches section + 1, so
            // Get(name, 0) finds such an item.
            Section = context.Item.Section == 0 ? 1 : context.Item.Section;
            Format = context.Item.Format;
            DrawFrame = frame;
        }
    }
}
