namespace TORMETO.Kon.Barcode
{
    using System;
    using TORMETO.Kon.Client.Format.Output;
    using TORMETO.OutputTools;

    /// <summary>
    /// デザイン画面の座標（バーコード項目の始点・終点、0.1mm）から作るレイアウト項目
    /// </summary>
    /// <remarks>
    /// BarcodeDesignTools が項目設定の形のまま作ります。出力エンジンの項目にない設定値は使いません。
    /// 位置は FWLayoutBarcode.CreateObjectItem と同じ換算です（余白の補正はありません）。
    /// </remarks>
    public class CSItem : OutputItem
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="caption">項目の説明</param>
        /// <param name="layoutIndex">行方向・列方向の桁（列タイプ名）</param>
        /// <param name="startX">始点X</param>
        /// <param name="startY">始点Y</param>
        /// <param name="endX">終点X</param>
        /// <param name="endY">終点Y</param>
        /// <param name="itemName">項目名</param>
        /// <param name="itemType">項目の種類</param>
        public CSItem(
            string caption, string layoutIndex,
            int startX, int startY, int endX, int endY,
            string value7, string value8, int value9, int value10, string itemName,
            int value12, int value13, int value14, int value15, int value16, int value17,
            int value18, int value19, bool value20, int applyCondition,
            string value22, string value23, int value24, int value25, int value26,
            OutputItemType itemType,
            string value28, int value29, int value30, int value31, int value32, bool colorMode)
        {
            this.Name = itemName;
            this.Type = itemType;
            this.ColumnType = layoutIndex;

            // 左上点をとる
            int left = Math.Min(startX, endX);
            int top = Math.Min(startY, endY);

            this.Left = DesignUtility.ToLeft(left, DesignUnit.Milli).ToString();
            this.Top = DesignUtility.ToTop(top, DesignUnit.Milli, null).ToString();
            this.Width = DesignUtility.ToWidth(Math.Abs(startX - endX), DesignUnit.Milli).ToString();
            this.Height = DesignUtility.ToHeight(Math.Abs(startY - endY), DesignUnit.Milli, null).ToString();
        }
    }
}
