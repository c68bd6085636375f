/*
 * Supplies the toolbar and menu images, all built in code rather than loaded from files. Each
 * getter calls CreateBlank for a fresh 16×16 transparent bitmap, so nothing is cached, no two
 * calls share a Bitmap and each caller owns what it receives. Color3 is the only image that is
 * drawn on after it is created.
 */
using System.Drawing;

namespace TORMETO.Kon.Client.Format.Properties
{
    /// <summary>
    /// ツールバーとメニューの画像です。
    /// </summary>
    /// <remarks>
    /// 画像ファイルは持たず、16×16 の空白の画像をコードで作ります。Color3 だけは、選択色に置き換えられる
    /// 赤の帯（FormatFormBase.TransrateIconColor が赤を選択色に置き換えます）を下端に持ちます。
    /// 画像は取得のたびに新しく作ります。
    /// </remarks>
    internal static class Resources
    {
        /// <summary>画像の一辺の大きさ（ピクセル）</summary>
        private const int IconSize = 16;

        /// <summary>自動仕訳（バーコードラベルの項目）</summary>
        internal static Bitmap Acc_自動仕訳 { get { return CreateBlank(); } }

        /// <summary>色（赤の部分が選択色に置き換えられます）</summary>
        internal static Bitmap Color3
        {
            // Color3 is built anew on every get, like the other images, so recolouring one copy
            // leaves every later copy red.
            get
            {
                // The bitmap starts fully transparent, so only the band drawn below is opaque.
                Bitmap bitmap = CreateBlank();
                // The Graphics is disposed before the bitmap is returned, so only the bitmap
                // outlives this getter.
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    // With IconSize 16 the band starts at y = 16 − 4 = 12 and covers rows 12 to 15
                    // across the full width; the top 12 rows stay transparent.
                    g.FillRectangle(Brushes.Red, 0, IconSize - 4, IconSize, 4);
                }
                return bitmap;
            }
        }

        /// <summary>ヘッダー</summary>
        internal static Bitmap Design_ヘッダー { get { return CreateBlank(); } }

        /// <summary>明細</summary>
        internal static Bitmap Design_明細 { get { return CreateBlank(); } }

        /// <summary>合計</summary>
        internal static Bitmap Design_合計 { get { return CreateBlank(); } }

        /// <summary>四角</summary>
        internal static Bitmap Design_四角 { get { return CreateBlank(); } }

        /// <summary>斜線</summary>
        internal static Bitmap Design_斜線 { get { return CreateBlank(); } }

        /// <summary>直線</summary>
        internal static Bitmap Design_直線 { get { return CreateBlank(); } }

        /// <summary>用紙</summary>
        internal static Bitmap Design_用紙 { get { return CreateBlank(); } }

        /// <summary>目盛り</summary>
        internal static Bitmap Design_目盛り { get { return CreateBlank(); } }

        /// <summary>文字列</summary>
        internal static Bitmap Edit_文字列 { get { return CreateBlank(); } }

        /// <summary>画像</summary>
        internal static Bitmap Edit_画像 { get { return CreateBlank(); } }

        /// <summary>複写</summary>
        internal static Bitmap Edit_複写 { get { return CreateBlank(); } }

        /// <summary>削除</summary>
        internal static Bitmap File_削除 { get { return CreateBlank(); } }

        /// <summary>閉じる</summary>
        internal static Bitmap File_閉じる { get { return CreateBlank(); } }

        /// <summary>ヘルプ</summary>
        internal static Bitmap Help_ヘルプ { get { return CreateBlank(); } }

        /// <summary>設定</summary>
        internal static Bitmap Setting_設定 { get { return CreateBlank(); } }

        /// <summary>スタンプ１</summary>
        internal static Bitmap Stamp_1 { get { return CreateBlank(); } }

        /// <summary>スタンプ２</summary>
        internal static Bitmap Stamp_2 { get { return CreateBlank(); } }

        /// <summary>スタンプ３</summary>
        internal static Bitmap Stamp_3 { get { return CreateBlank(); } }

        /// <summary>スタンプ４</summary>
        internal static Bitmap Stamp_4 { get { return CreateBlank(); } }

        /// <summary>
        /// 透明な空白の画像を作成します。
        /// </summary>
        private static Bitmap CreateBlank()
        {
            // 新しい 32bpp ARGB の画像は全画素が透明です。
            return new Bitmap(IconSize, IconSize);
        }
    }
}
