namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// 項目選択画面（SelectItemForm）の項目ボタンです。押されたときに配置する項目の RevNo を持ちます。
    /// </summary>
    /// <remarks>
    /// レイアウトに配置済みの項目は Checked にして、押し込まれた外観で表示します。
    /// </remarks>
    public class CustomButton : ToolStripButtonCustom
    {
        /// <summary>
        /// 項目ボタンを初期化します。
        /// </summary>
        /// <param name="revNo">項目の RevNo</param>
        /// <param name="text">項目名</param>
        public CustomButton(int revNo, string text)
        {
            this.RevNo = revNo;
            this.Text = text;
            this.ToolTipText = text;
            this.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PushStateEnabled = false;
        }

        /// <summary>
        /// 配置する項目の RevNo を取得します。
        /// </summary>
        public int RevNo { get; private set; }
    }
}
