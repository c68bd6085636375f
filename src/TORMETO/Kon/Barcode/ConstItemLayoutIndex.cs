namespace TORMETO.Kon.Barcode
{
    /// <summary>
    /// ラベルのレイアウトの行方向・列方向の桁（列タイプ名のもと）
    /// </summary>
    public static class ConstItemLayoutIndex
    {
        /// <summary>
        /// バーコード項目の桁（「ヘッダ」で固定）。ラベルのレイアウトの列は FWLayoutBarcode の 0 の1列だけ
        /// </summary>
        public const int BarCodeHead = 0;

        /// <summary>
        /// 桁の指定がない項目の列タイプ名（BarCodeHead の列）
        /// </summary>
        public const string Default = "0";
    }
}
