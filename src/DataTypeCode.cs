namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// データ区分のコード（<see cref="FormatItemTextBase.DataTypeValue"/>、BERAY.ray_intg1 に保存される値）。
    /// <see cref="FormatItemTextBase.SetDataType"/> maps each code to its <see cref="DataTypeFlag"/>s.
    /// A class of int constants, because the code is compared and switched on as an int; it is
    /// not named DataType so that it does not hide TORMETO.OutputTools.DataType.
    /// </summary>
    internal static class DataTypeCode
    {
        /// <summary>数値（前ゼロ印字）</summary>
        public const int Number = 0;
        /// <summary>数値（３桁編集）</summary>
        public const int Amount = 1;
        /// <summary>単価（小数部・３桁編集・ゼロ印字）</summary>
        public const int Price = 2;
        /// <summary>数量（小数部・３桁編集）</summary>
        public const int Kazu = 3;
        /// <summary>率（３桁編集・ゼロ印字）</summary>
        public const int Ritsu = 4;
        /// <summary>金額（￥印字・３桁編集・ゼロ印字）</summary>
        public const int Price3 = 5;
        /// <summary>日付</summary>
        public const int Date = 7;
        /// <summary>固定文字</summary>
        public const int OtherFixText = 8;
        /// <summary>小数部１桁固定の数値</summary>
        public const int DecimalAmount = 9;
        /// <summary>金額（小数部・３桁編集・ゼロ印字）</summary>
        public const int Kingaku = 10;
        /// <summary>コード類（前ゼロの文字列）</summary>
        public const int DenpyoNoOtaBangou = 11;
        /// <summary>伝票番号</summary>
        public const int DenpyoNo = 12;
        /// <summary>税率</summary>
        public const int OtherZeiritsu = 13;
    }
}
