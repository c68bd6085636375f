namespace TORMETO.Kon.Barcode
{
    using TORMETO.Kon.Client.Format.C1B00;

    /// <summary>
    /// バーコード項目の設定（レイアウトの ray_eda 0 の行、またはデザイン画面のバーコード項目から作ります）
    /// </summary>
    public class BarCodeSetting
    {
        /// <summary>バーコードにするコード</summary>
        public BarCodeTargetCode TargetBarCodeType { get; set; }

        /// <summary>チェックデジットを付加する</summary>
        public bool AddCheckDigit { get; set; }

        /// <summary>スタート・ストップコードを付加する</summary>
        public bool AddStartStopCode { get; set; }

        /// <summary>NW-7 のスタート・ストップコード</summary>
        public StartStopCode StartStopCode { get; set; }

        /// <summary>バーの下にコードを印字する</summary>
        public bool TextWrite { get; set; }

        /// <summary>バーコードの種類</summary>
        public KonBarCodeType BarcodeType { get; set; }
    }
}
