/*
 * Holds the values printed on one barcode label as plain auto-properties with no checks, so any
 * property stays null or zero until a caller fills it. Its only behaviour is Clone, a shallow copy
 * through MemberwiseClone; because strings are immutable, reassigning a copy's string properties
 * never touches the original.
 */
namespace TORMETO.Kon.Barcode
{
    using TORMETO.Kon.BusinessEntity;
    using TORMETO.Kon.Common;

    /// <summary>
    /// バーコードラベル1枚分の出力データ（呼び出し側の業務画面から渡されます。テスト印刷では BarcodeTool が作ります）
    /// </summary>
    /// <remarks>
    /// バーコードの種類がこのクライアントの <see cref="Barcode.BarcodeType"/> なので、この名前空間に置きます。
    /// </remarks>
    public class BEC2B00Output : IKonOutputEntity
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEC2B00Output()
        {
        }

        /// <summary>
        /// The exact characters encoded as bars. BarcodeTool's test data sizes it for the barcode
        /// kind and wraps NW-7 codes in their start and stop characters, unlike SyohinCode.
        /// </summary>
        public string TargetCode { get; set; }

        public BarcodeType BarcodeType { get; set; }

        public string RowType { get; set; }

        public string KeyCode { get; set; }

        public string KeyMei { get; set; }

        public string Key1 { get; set; }

        public SystemType SystemKubun { get; set; }

        /// <summary>
        /// BarcodeTool's test data sets this to MasterType.Common.
        /// </summary>
        public MasterType MasterKubun { get; set; }

        /// <summary>
        /// In the test data this is a run of nines as long as the system's product code digit
        /// count.
        /// </summary>
        public string SyohinCode { get; set; }

        public string SyohinCode2 { get; set; }

        public string SyohinCode3 { get; set; }

        public string SyohinMei { get; set; }

        public string SyohinMei2 { get; set; }

        public string SyohinMei_Top { get; set; }

        public string SyohinMei_Bottom { get; set; }

        public string SyohinMei2_Top { get; set; }

        public string SyohinMei2_Bottom { get; set; }

        public string KikakuKataban { get; set; }

        public string KikakuKataban_Top { get; set; }

        public string KikakuKataban_Bottom { get; set; }

        public string Color { get; set; }

        public string Size { get; set; }

        public string Tani { get; set; }

        /// <summary>
        /// The test data sets this and the other decimal amounts to 9999999999.99999.
        /// </summary>
        public decimal Irisu { get; set; }

        public Digit IrisuKeta { get; set; }

        public Digit TankaKeta { get; set; }

        public decimal Baika1Komi { get; set; }

        public decimal Baika1Nuki { get; set; }

        public decimal Baika2Komi { get; set; }

        public decimal Baika2Nuki { get; set; }

        public decimal Baika3Komi { get; set; }

        public decimal Baika3Nuki { get; set; }

        public decimal Baika4Komi { get; set; }

        public decimal Baika4Nuki { get; set; }

        public decimal Baika5Komi { get; set; }

        public decimal Baika5Nuki { get; set; }

        public decimal GenkaKomi { get; set; }

        public decimal GenkaNuki { get; set; }

        public decimal HyojunKakakuKomi { get; set; }

        public decimal HyojunKakakuNuki { get; set; }

        public decimal ShireTankaKomi { get; set; }

        public decimal ShireTankaNuki { get; set; }

        public TaxType ZeikomiKubun { get; set; }

        public decimal Zeiritsu { get; set; }

        public TaxKind UriageZeiSyubetsu { get; set; }

        public decimal ShireZeiritsu { get; set; }

        public TaxKind ShireZeiSyubetsu { get; set; }

        public string SyohinKubun1 { get; set; }

        public string SyohinKubun2 { get; set; }

        public string SyohinKubun3 { get; set; }

        public string SyohinKubun4 { get; set; }

        public string SyohinKubun5 { get; set; }

        public decimal SyohinKomoku1 { get; set; }

        public decimal SyohinKomoku2 { get; set; }

        public decimal SyohinKomoku3 { get; set; }

        /// <summary>
        /// 全ての値を写した新しいインスタンスを返します（見出し行の挿入に使います）
        /// </summary>
        /// <returns>写し</returns>
        public BEC2B00Output Clone()
        {
            // Copies every field as it stands without running a constructor; reference-typed
            // values are shared between the original and the copy, not duplicated.
            return (BEC2B00Output)this.MemberwiseClone();
        }
    }
}
