// Stand-in for the maker's TORMETO.Kon.ClTools assembly: the form kind (帳票の種類) that the client passes
// between its forms, page settings, layout factories and the layout server. One member per value: the folder
// codes of the eight forms, None, and the kinds the code tests for that are none of this client's forms.
namespace TORMETO.Kon.ClTools
{
    /// <summary>帳票の種類</summary>
    public enum FormatType
    {
        /// <summary>帳票なし（既定値）</summary>
        None = 0,
        /// <summary>納品書</summary>
        HR100,
        /// <summary>請求書</summary>
        HR200,
        /// <summary>見積書</summary>
        HR300,
        /// <summary>送り状</summary>
        HR400,
        /// <summary>受注伝票</summary>
        HR500,
        /// <summary>注文書</summary>
        SR100,
        /// <summary>支払明細書</summary>
        SR200,
        /// <summary>バーコードラベル</summary>
        C1B00,
        /// <summary>電子帳票（全項目を全ページに印字し、ページ指定 0 を「印字する」とする）</summary>
        Einvoice,
        /// <summary>ペーパーレス請求書（明細行数＝明細数）</summary>
        PaperlessInvoice2,
        /// <summary>単票（面を持たない）</summary>
        Tanpyo,
        /// <summary>ロール紙（多面機：ページ指定を持たない）</summary>
        RolledPaper,
        /// <summary>元帳（セクション指定を見ずに印字設定を採る）</summary>
        Ledger,
        /// <summary>集計表（セクション指定を見ずに印字設定を採る）</summary>
        Total,
        /// <summary>受領明細（どのセクションにも属さない項目も出力する）</summary>
        ReceiptDetails,
        /// <summary>受領明細・納品書本体（どのセクションにも属さない項目も出力する）</summary>
        ReceiptDetailsNouhinsyoHontai,
        /// <summary>月締め単位・全頁・納期の印刷指定を持たない帳票</summary>
        ClSA99Z,
        /// <summary>月締め単位・全頁・納期の印刷指定を持たない帳票</summary>
        ClKPS,
    }
}
