/*
 * Prints an estimate slip whose detail area has a fixed number of lines per page. For each detail
 * record, OnAfterRecordOutput inserts extra rows after it: subtotal rows, blank and
 * following-blank padding, and at the end of each slip the tax summary, per-rate and tax-breakdown
 * rows, sized so that the rows line up with page boundaries. For each item, OnBeginItemCommon
 * formats the value, cancels items that do not apply, or cancels them and queues an AutoLayoutItem
 * in a page-total, top-page or last-page list. OnEndPage then draws those lists and clears them.
 * The shared state consists of m_CurrentRowCount (the line position within the current page), the
 * page, slip and subtotal TotalManagers filled in OnEndRecordOutput, and m_PrintedSlipNo, which is
 * appended at the very end of OnEndPage and decides whether a page is the slip's top page.
 * OnBeginDocument clears this state before the first page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORMETO.BaseFramework;
using TORMETO.OutputTools;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Common;
using TORMETO.Kon.Tools;

namespace TORMETO.Kon.Client.Format.HR300
{
    /// <summary>
    /// 見積伝票(フォーム横 スタンダード)
    /// </summary>
    internal class OutputDocumentMitsumori : OutputDocumentFFBase
    {
        #region Privateメンバ変数

        // 見積用
        #region 自動レイアウト用

        /// <summary>各ページの最初に表示する合計項目</summary>
        private List<AutoLayoutItem> m_TopPageTotalItemList = new List<AutoLayoutItem>();

        /// <summary>各ページに表示する合計項目</summary>
        private List<AutoLayoutItem> m_PageTotalItemList = new List<AutoLayoutItem>();

        /// <summary>最終ページに表示する合計項目</summary>
        private List<AutoLayoutItem> m_LastPageTotalItemList = new List<AutoLayoutItem>();

        /// <summary>鏡頭のみに表示するコメント項目 増減してはならない</summary>
        private List<AutoLayoutItem> m_CommentItemTopList = new List<AutoLayoutItem>();

        /// <summary>各ページに表示するコメント項目</summary>
        private List<AutoLayoutItem> m_CommentItemAllList = new List<AutoLayoutItem>();

        /// <summary>最終ページのみに表示するコメント項目</summary>
        private List<AutoLayoutItem> m_CommentItemLastList = new List<AutoLayoutItem>();

        /// <summary>鏡頭のみに表示する税内訳項目 増減してはならない</summary>
        private List<AutoLayoutItem> m_ZeiUchiwakeItemTopList = new List<AutoLayoutItem>();

        /// <summary>各ページに表示する税内訳項目</summary>
        private List<AutoLayoutItem> m_ZeiUchiwakeItemAllList = new List<AutoLayoutItem>();

        /// <summary>最終ページのみに表示する税内訳項目</summary>
        private List<AutoLayoutItem> m_ZeiUchiwakeItemLastList = new List<AutoLayoutItem>();

        #endregion

        #region 合計のキャッシュ

        /// <summary>伝票の枝番を格納 鏡頭ページかどうかの判定に利用する</summary>
        private List<int> m_PrintedSlipNo = new List<int>();

        #endregion

        /// <summary>明細番号 明細行の番号をカウントする</summary>
        private int m_DetailNumber = 1;

        /// <summary>現在ページの合計値を格納するTotalManager</summary>
        private TotalManager m_CurrentSubTotal = new TotalManager();

        /// <summary>明細部の行数</summary>
        private int m_DetailCount;

        /// <summary>現在の明細行位置</summary>
        private int m_CurrentRowCount;

        /// <summary>集計部の出力方法</summary>
        private OutputMethodTotal m_DesignType;

        #endregion

        #region Publicコンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal OutputDocumentMitsumori(BESysInfo sysInfo, List<BERAY> beRayCollection)
            : base(sysInfo, beRayCollection)
        {
            // The format row is the BERAY entry with ray_flid 0. FirstOrDefault returns null when
            // there is none, and then m_DetailCount stays 0 and m_DesignType keeps its default.
            // With m_DetailCount at 0, OnAfterRecordOutput returns before inserting any padding or
            // total rows.
            BERAY formatRay = beRayCollection.FirstOrDefault(delegate(BERAY ray) { return ray.ray_flid == 0; });
            if (formatRay != null)
            {
                // m_DetailCount is the number of detail lines on one page. Every padding
                // calculation in OnAfterRecordOutput and AddTotalRows wraps m_CurrentRowCount
                // against it, and AddTotalRows also uses it as a modulo divisor.
                m_DetailCount = formatRay.ray_intg6;
                // Any nonzero ray_intg26 selects Synchronize, and zero keeps the enum's default
                // value. Later code only ever compares m_DesignType with Synchronize, so it
                // branches on exactly this choice.
                m_DesignType = formatRay.ray_intg26 == 0 ? default(OutputMethodTotal) : OutputMethodTotal.Synchronize;
            }
        }

        #endregion

        #region 現在の伝票ヘッダ

        /// <summary>
        /// 現在処理中の伝票ヘッダ
        /// </summary>
        private new PrintEntityHeader CurrentHeader
        {
            // The base header is cast with as, so this yields null when the base header is not a
            // PrintEntityHeader. Many members also cast the result with (BEInputMIT). The header
            // object must therefore support both casts, or those explicit casts throw.
            get { return base.CurrentHeader as PrintEntityHeader; }
        }

        #endregion

        // キャッシュ
        #region 数量系キャッシュ

        /// <summary>数量系の小計用最大桁数を格納するフィールド</summary>
        private Digit m_SuryoKetaSubTotalCache = 0;

        /// <summary>数量系の小計用最大桁数を格納するフィールド</summary>
        private Digit m_TaniKubun1SuryoKetaSubTotalCache = 0;

        #endregion

        #region ケース数キャッシュ

        /// <summary>ケース数の小計用最大桁数を格納するフィールド</summary>
        private Digit m_HakosuKetaSubTotalCache = 0;

        #endregion

        #region Protectedオーバーライドメソッド

        /// <summary>
        /// 数量をキャッシュする
        /// </summary>
        /// <param name="digit">データの最大桁数</param>
        protected override void SetDigitCacheSuryo(Digit digit)
        {
            // The base handling runs first. This override then keeps a running maximum of quantity
            // digits for the current subtotal block. For example, digits 2, 4 and 3 arriving in
            // one block leave 4. The value is reset to 0 in OnBeginDocument, after a SubTotal row
            // in OnEndRecordOutput, and in NeedToNextPage when a page break is needed. The
            // SubTotal row uses it as the digit width for its Amount_ items.
            base.SetDigitCacheSuryo(digit);
            if (m_SuryoKetaSubTotalCache < digit)
            {
                m_SuryoKetaSubTotalCache = digit;
            }
        }

        /// <summary>
        /// 数量をキャッシュする
        /// </summary>
        /// <param name="digit">データの最大桁数</param>
        protected override void SetDigitCacheTaniKubun1Suryo(Digit digit)
        {
            // This is the same running maximum as the quantity cache, but for the TaniKubun1
            // quantity. The SubTotal row's TaniKubun1Amount_ items use it as their digit width.
            // This class only ever raises the value: the reset points for m_SuryoKetaSubTotalCache
            // do not touch it.
            base.SetDigitCacheTaniKubun1Suryo(digit);
            if (m_TaniKubun1SuryoKetaSubTotalCache < digit)
            {
                m_TaniKubun1SuryoKetaSubTotalCache = digit;
            }
        }

        /// <summary>
        /// ケース数をキャッシュする
        /// </summary>
        /// <param name="digit">データの最大桁数</param>
        protected override void SetDigitCacheHakosu(Digit digit)
        {
            // This is the running maximum of case-count digits. The SubTotal row's Boxes item
            // passes it to OutputTool.DrawHakosu. Like the TaniKubun1 cache, this class only
            // raises it.
            base.SetDigitCacheHakosu(digit);
            if (m_HakosuKetaSubTotalCache < digit)
            {
                m_HakosuKetaSubTotalCache = digit;
            }
        }

        /// <summary>
        /// 各項目に対応する桁数を取得する
        /// </summary>
        private Digit GetDataDigit(string key)
        {
            // Names that match no case fall through the switch, so the method returns 0 digits.
            Digit digitData = 0;

            // Callers pass raw item names such as those starting with "BoxesTotal_". The cases
            // therefore match the value GetTotalItemName returns, not the raw name.
            switch (GetTotalItemName(key))
            {
                #region 数量系
                case "AmountTotal":
                    {
                        // Quantity totals take their width from the total-level digit caches, not
                        // from the subtotal caches above. OnBeginItemCommon replaces this value
                        // with the page cache when the total is page-scoped.
                        digitData = this.m_SuryoKetaTotalCache;
                        break;
                    }
                case "TaniKubun1AmountTotal":
                    {
                        digitData = this.m_TaniKubun1SuryoKetaTotalCache;
                        break;
                    }
                #endregion

                #region 仕入商品項目系

                // A total item and its per-line item share one digit source: the configured digit
                // setting for that product item in SysInfo.
                case "ProductItem1Total":
                case "ProductItem1":
                    {
                        digitData = this.SysInfo.SyohinKomoku1SyosuKeta;
                        break;
                    }

                case "ProductItem2Total":
                case "ProductItem2":
                    {

                        digitData = this.SysInfo.SyohinKomoku2SyosuKeta;
                        break;
                    }

                case "ProductItem3Total":
                case "ProductItem3":
                    {

                        digitData = this.SysInfo.SyohinKomoku3SyosuKeta;
                        break;
                    }
                #endregion

                #region 自由設定項目系
                // The sales items follow the same rule as the product items. The total and the
                // per-line name both read the SysInfo digit setting for that item.
                case "SalesItem1Total":
                case "SalesItem1":
                    {

                        digitData = this.SysInfo.UriageKomoku1SyosuKeta;
                        break;
                    }

                case "SalesItem2Total":
                case "SalesItem2":
                    {

                        digitData = this.SysInfo.UriageKomoku2SyosuKeta;
                        break;
                    }

                case "SalesItem3Total":
                case "SalesItem3":
                    {

                        digitData = this.SysInfo.UriageKomoku3SyosuKeta;
                        break;
                    }

                #endregion

                #region ケース数系
                // BoxesTotal starts from the total-level case-count cache. The BoxesTotal_ branch
                // in OnBeginItemCommon switches to m_HakosuKetaPageCache when its condition is
                // PageTotalForAll.
                case "BoxesTotal":
                    {
                        digitData = this.m_HakosuKetaTotalCache;
                        break;
                    }

                    #endregion
            }

            return digitData;
        }
        #endregion

        #region Privateメソッド

        /// <summary>
        /// 合計用キー
        /// </summary>
        private class TotalKeyDef
        {
            /// <summary>
            /// These strings are the keys of the PageTotal and SlipTotal TotalManagers.
            /// AddPageTotal and AddSlipTotal write them, and GetTotal, the profit-rate code and
            /// DrawZeinukiTotalRowItems read them back. Syozappi has no item name mapped to it in
            /// GetTotalKey, so it is only read directly, to subtract adjustment-line net amounts in
            /// the profit-rate calculations.
            /// </summary>
            internal const string Hakosu = "Hakosu";
            internal const string Suryo = "Suryo";
            internal const string TaniKubun1Suryo = "TaniKubun1Suryo";
            internal const string Kingaku = "Kingaku";
            internal const string Sotozei = "Sotozei";
            internal const string Zeikomi = "Zeikomi";
            internal const string Uchizei = "Uchizei";
            internal const string Genka = "Genka";
            internal const string Baika = "Baika";
            internal const string HyojunKingaku = "HyojunKingaku";
            internal const string Ararieki = "Ararieki";
            internal const string SyohinKomoku1 = "SyohinKomoku1";
            internal const string SyohinKomoku2 = "SyohinKomoku2";
            internal const string SyohinKomoku3 = "SyohinKomoku3";
            internal const string UriageKomoku1 = "UriageKomoku1";
            internal const string UriageKomoku2 = "UriageKomoku2";
            internal const string UriageKomoku3 = "UriageKomoku3";
            internal const string Syozappi = "Syozappi";
        }

        /// <summary>
        /// 各項目を集計する合計キーを取得する
        /// </summary>
        /// <param name="itemName">項目名</param>
        /// <returns>合計キー</returns>
        private string GetTotalKey(string itemName)
        {
            // Detail item names and total item names map to the same key, so a detail-style row
            // and a header total read the same accumulated bucket. For example, both "Money" and
            // "MoneyTotal" give Kingaku. Names with no case give string.Empty.
            // "TaniKubun1AmountTotal" and "TaxIncludedTotal" have only a total-name form here.
            switch (GetTotalItemName(itemName))
            {
                case "Boxes":
                case "BoxesTotal":
                    return TotalKeyDef.Hakosu;
                case "Amount":
                case "AmountTotal":
                    return TotalKeyDef.Suryo;
                case "TaniKubun1AmountTotal":
                    return TotalKeyDef.TaniKubun1Suryo;
                case "Money":
                case "MoneyTotal":
                    return TotalKeyDef.Kingaku;
                case "CostPriceMoney":
                case "CostPriceTotal":
                    return TotalKeyDef.Genka;
                case "SalesPriceMoney":
                case "SalesPriceMoneyTotal":
                    return TotalKeyDef.Baika;
                case "StandardMoney":
                case "StandardMoneyTotal":
                    return TotalKeyDef.HyojunKingaku;
                case "GrossMargin":
                case "GrossMarginTotal":
                    return TotalKeyDef.Ararieki;
                case "TaxOutDetails":
                case "TaxOutTotal":
                    return TotalKeyDef.Sotozei;
                case "TaxInDetails":
                case "TaxInTotal":
                    return TotalKeyDef.Uchizei;
                case "ProductItem1":
                case "ProductItem1Total":
                    return TotalKeyDef.SyohinKomoku1;
                case "ProductItem2":
                case "ProductItem2Total":
                    return TotalKeyDef.SyohinKomoku2;
                case "ProductItem3":
                case "ProductItem3Total":
                    return TotalKeyDef.SyohinKomoku3;
                case "SalesItem1":
                case "SalesItem1Total":
                    return TotalKeyDef.UriageKomoku1;
                case "SalesItem2":
                case "SalesItem2Total":
                    return TotalKeyDef.UriageKomoku2;
                case "SalesItem3":
                case "SalesItem3Total":
                    return TotalKeyDef.UriageKomoku3;
                // The Zeikomi bucket is filled per line by AddPageTotal and AddSlipTotal as
                // Kingaku plus SotoZeigaku. For example, 1000 plus 100 of outer tax adds 1100.
                case "TaxIncludedTotal":
                    return TotalKeyDef.Zeikomi;
                default:
                    return string.Empty;
            }
        }

        #region 鏡頭判定用

        /// <summary>Currentスリップが鏡頭ページかどうかを取得する </summary>
        protected bool IsTopSlip
        {
            // A slip counts as being on its top page until OnEndPage adds its SlipIndex to
            // m_PrintedSlipNo as its last step. So IsTopSlip is true throughout the first page of
            // each slip, including while OnEndPage draws it. For example, slip index 3 printed
            // over two pages gives true on page 1 and false on page 2.
            get { return !m_PrintedSlipNo.Contains(SlipIndex); }
        }

        #endregion
        #endregion

        #region OnBeginDocument

        /// <summary>
        /// 帳票作成開始時の処理
        /// </summary>
        /// <param name="context">帳票作成のコンテキスト情報</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands", Justification = "移行対応の為無視します。印刷処理は外部からは使用させません。")]
        protected override void OnBeginDocument(DocumentContext context)
        {
            // The base runs first. Then the per-document state is cleared, so an instance that
            // prints again starts numbering, row positions, subtotals and top-page tracking from
            // scratch.
            base.OnBeginDocument(context);

            #region フィールドを全て初期化

            m_DetailNumber = 1;
            m_CurrentRowCount = 0;
            m_CurrentSubTotal.Clear();
            m_SuryoKetaSubTotalCache = 0;
            // Emptying this list makes every slip index count as a top page again for IsTopSlip
            // and DrawComment.
            m_PrintedSlipNo.Clear();

            #endregion

        }
        #endregion

        #region OnBeginPage

        /// <summary>
        /// ページ開始時の処理
        /// </summary>
        /// <param name="context">帳票作成のコンテキスト情報</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands", Justification = "移行対応の為無視します。印刷処理は外部からは使用させません。")]
        protected override void OnBeginPage(DocumentContext context)
        {
            // HeaderList is built lazily on the first page from Global. Global must hold a
            // List<PrintEntityHeader> at this point: the as cast otherwise gives null and the
            // ConvertAll call on it fails.
            if (HeaderList == null)
            {
                // ConvertAll builds a new list typed to the IKonSlipPrintEntityHeader interface
                // that holds the same header objects.
                HeaderList = (Global as List<PrintEntityHeader>).ConvertAll<IKonSlipPrintEntityHeader>(delegate(PrintEntityHeader entityHeader)
                {
                    return entityHeader;
                });
            }
            #region 新しい伝票に切り替わる場合、明細行数のカウンタをリセット

            // When the page begins a new slip, detail numbering restarts at 1 and the line
            // position at 0. This happens before base.OnBeginPage runs. OnEndPage performs the
            // same reset when a slip ends.
            if (IsChangeNextSlip)
            {
                m_DetailNumber = 1;
                m_CurrentRowCount = 0;
            }

            #endregion


            base.OnBeginPage(context);
        }
        #endregion

        #region OnBeginRecordOutput

        /// <summary>
        /// レコード処理前の処理
        /// </summary>
        /// <param name="context">帳票作成のコンテキスト情報</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands", Justification = "移行対応の為無視します。印刷処理は外部からは使用させません。")]
        protected override void OnBeforeRecordOutput(DocumentContext context)
        {
            // This override only passes through to the base class.
            base.OnBeforeRecordOutput(context);
        }
        #endregion

        #region OnAfterRecordOutput

        /// <summary>
        /// レコード処理後の処理
        /// </summary>
        /// <param name="context">帳票作成のコンテキスト情報</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands", Justification = "移行対応の為無視します。印刷処理は外部からは使用させません。")]
        protected override void OnAfterRecordOutput(DocumentContext context)
        {
            // The base runs first. All row insertion below happens after the current record has
            // been handled by the base class.
            base.OnAfterRecordOutput(context);

            // A detail area of 0 lines means no row insertion at all. The guard also keeps the
            // modulo operations in AddTotalRows from dividing by zero.
            if (m_DetailCount == 0)
            {
                return;
            }

            // The record just output takes one detail line. The wrap at the end of the method
            // brings the counter back to 0 once it reaches m_DetailCount, so it normally stays
            // between 0 and m_DetailCount.
            m_CurrentRowCount++;

            // Looking at the next record lets the method detect the last line of a slip: the next
            // record is missing or has a different HeaderId.
            IKonSlipPrintEntityBody currentBody = context.Record as IKonSlipPrintEntityBody;
            IKonSlipPrintEntityBody nextBody = context.PeekNextRecord() as IKonSlipPrintEntityBody;

            // A record that is not an IKonSlipPrintEntityBody has already advanced
            // m_CurrentRowCount above but gets no inserted rows.
            if (currentBody == null)
            {
                return;
            }

            // currentRec supplies SyokeiMark and HeaderId and is dereferenced without a check. A
            // body record reaching this point must therefore also be a PrintEntityBody.
            PrintEntityBody currentRec = currentBody as PrintEntityBody;
            List<IKonOutputEntity> insertEntities = new List<IKonOutputEntity>();

            // The rows with ray_flid 3 hold the switches for the total area. Each flag below comes
            // from Find on a particular ray_eda and reads ray_intg1 directly, so those entries
            // must exist; a missing one gives null and the property access throws.
            List<BERAY> rayList = BERAYCollection.FindAll(delegate(BERAY ray) { return ray.ray_flid == 3; });

            // A flag is on when its ray_intg1 is 0. Eda 0 is the following-blank row, 1 the
            // subtotal row, 2 the without-tax total, 3 the tax total and 4 the tax-included total.
            // Eda 5, the per-rate totals, is read only in the non-Synchronize branch; the
            // Synchronize branch turns per-rate rows on in its own way.
            bool followingBlankEnabled = rayList.Find(delegate(BERAY ray) { return ray.ray_eda == 0; }).ray_intg1 == 0;
            bool subTotalEnabled = rayList.Find(delegate(BERAY ray) { return ray.ray_eda == 1; }).ray_intg1 == 0;
            bool zeiNukiEnabled = rayList.Find(delegate(BERAY ray) { return ray.ray_eda == 2; }).ray_intg1 == 0;
            bool syouhizeiEnabled = rayList.Find(delegate(BERAY ray) { return ray.ray_eda == 3; }).ray_intg1 == 0;
            bool zeikomiItemEnabled = rayList.Find(delegate(BERAY ray) { return ray.ray_eda == 4; }).ray_intg1 == 0;
            bool zeiritsuBetsuGokeiEnabled = false;

            // Tax-breakdown rows are suppressed whenever the header's SyohizeiTsuchi is
            // CalcTaxKon.Denpyou, whatever the format setting says. The ZeiUchiwake_ header item
            // in OnBeginItemCommon applies the same test.
            bool isOutputZeiUchiwake = FormatItemTextMitsumori.IsOutputZeiUchiwake(this.BERAYCollection);
            if (((BEInputMIT)this.CurrentHeader).InputMITH.SyohizeiTsuchi == CalcTaxKon.Denpyou)
            {
                isOutputZeiUchiwake = false;
            }

            // When the subtotal switch is on and the record carries a mark other than
            // SubMark.Nashi, a PrintEntitySubTotal row follows it and takes one line.
            if (subTotalEnabled)
            {
                if (currentRec.SyokeiMark != SubMark.Nashi)
                {
                    insertEntities.Add(new PrintEntitySubTotal { HeaderId = currentRec.HeaderId });
                    if (m_CurrentRowCount == m_DetailCount)
                    {
                        m_CurrentRowCount = 0;
                    }
                    m_CurrentRowCount++;
                }
            }

            // The last record of a slip is the point where the total rows are built. Other records
            // can only trigger the Guti padding further down.
            if (nextBody == null || currentBody.HeaderId != nextBody.HeaderId)
            {
                // Only tax rates with a nonzero Money survive the filter. Each survivor later
                // becomes one Zeiritsu row, so the size of this list feeds directly into the total
                // row count.
                List<ZeiritsuBetsuSyohizei> currentSyouhizeiGokeiList = CurrentHeader.ZeiritsuBetsuSyohizeiList.Where(delegate(ZeiritsuBetsuSyohizei zeiritsu)
                {
                    return zeiritsu.Money != 0;
                }).ToList();
                // A breakdown entry is kept when its outer plus inner tax is nonzero, or when both
                // its amount and its rate are nonzero. For example, rate 0 with amount 500 and no
                // tax is dropped. CreateZeiUchiwakeString applies the same test.
                List<BEInputMITZ> zeiUchiwakeList = this.CurrentHeader.ZeiUchiwakeMITZList.FindAll(
                    delegate(BEInputMITZ mitz) { return ((mitz.SotoZeiGokei + mitz.UchiZeiGokei) != 0) || ((mitz.KingakuGokei != 0) && mitz.ZeiRitsu != 0); });
                
                // FindAll returns an empty list rather than null. Either way, no qualifying
                // entries turns the breakdown off, so no caption row is produced for an empty
                // breakdown.
                if(zeiUchiwakeList == null || zeiUchiwakeList.Count == 0)
                {
                    isOutputZeiUchiwake = false;
                }

                // In the non-Synchronize layout only per-rate rows (eda 5) and the breakdown are
                // counted. The without-tax, tax and tax-included rows are forced off here, so
                // CreateTotalEntities produces none of them.
                if (m_DesignType != OutputMethodTotal.Synchronize)
                {
                    #region 集計行数をカウント

                    // The eda 5 entry must also exist, because Find's result is dereferenced the
                    // same way as the other switches.
                    zeiritsuBetsuGokeiEnabled = rayList.Find(delegate(BERAY ray) { return ray.ray_eda == 5; }).ray_intg1 == 0;
                    zeiNukiEnabled = false;
                    syouhizeiEnabled = false;
                    zeikomiItemEnabled = false;

                    // 集計行数初期化
                    int totalRowcount = 0;

                    // 税率別内訳
                    if (zeiritsuBetsuGokeiEnabled)
                    {
                        // One row is counted per surviving tax rate.
                        totalRowcount += currentSyouhizeiGokeiList.Count;
                    }

                    // 税内訳
                    if (isOutputZeiUchiwake && zeiUchiwakeList.Count > 0)
                    {
                        // The extra 1 is the caption row that CreateZeiUchiwakeEntities puts
                        // before the entries. For example, 2 entries count 3 rows.
                        totalRowcount += zeiUchiwakeList.Count + 1;
                    }

                    // With nothing to print, at most one following-blank row is added, and only
                    // when the page still has free lines. The rest of the page is not filled with
                    // blanks in this case.
                    if (totalRowcount > 0)
                    {
                        AddTotalRows(currentBody, insertEntities, followingBlankEnabled, zeiNukiEnabled, syouhizeiEnabled, zeikomiItemEnabled, zeiritsuBetsuGokeiEnabled,
                                    currentSyouhizeiGokeiList, isOutputZeiUchiwake, zeiUchiwakeList, totalRowcount);
                    }
                    else if (followingBlankEnabled && m_CurrentRowCount < m_DetailCount)
                    {
                        insertEntities.Add(new PrintEntityFollowingBlank { HeaderId = currentBody.HeaderId });
                    }

                    #endregion
                }
                else
                {
                    #region 明細部と集計部の連動

                    // 外税がない場合は消費税合計の代わりに税率別合計を表示する
                    if (zeiNukiEnabled && syouhizeiEnabled && zeikomiItemEnabled && this.CurrentHeader.TaxOutTotal == 0)
                    {
                        // When all three summary rows are on but the slip has no outer tax, they
                        // collapse to the tax-included row alone, so three rows become one.
                        // IsCopyZeinukiTotalItems later lets that single row carry the without-tax
                        // row's columns.
                        zeiNukiEnabled = false;
                        syouhizeiEnabled = false;
                        zeikomiItemEnabled = true;
                    }
                    // The display method is read from ray_intg4 of the eda 3 entry. Kahu replaces
                    // the single tax-total row with one row per rate.
                    SyohizeiHyojiHoho syohizeiHyoujiHouhou = (SyohizeiHyojiHoho)rayList.Find(delegate(BERAY ray) { return ray.ray_eda == 3; }).ray_intg4;
                    // This reads syouhizeiEnabled after the collapse above, so it has no effect
                    // when the collapse already switched the tax total off.
                    if (syouhizeiEnabled && syohizeiHyoujiHouhou == SyohizeiHyojiHoho.Kahu)
                    {
                        zeiritsuBetsuGokeiEnabled = true;
                        syouhizeiEnabled = false;
                    }

                    // 集計行数カウント
                    int totalRowcount = 0;
                    // 税抜合計
                    if (zeiNukiEnabled)
                    {
                        // Each enabled summary row takes exactly one line, so these counts match
                        // the rows CreateTotalEntities will create.
                        totalRowcount++;
                    }
                    // 消費税合計
                    if (syouhizeiEnabled)
                    {
                        totalRowcount++;
                    }
                    // 税込合計
                    if (zeikomiItemEnabled)
                    {
                        totalRowcount++;
                    }
                    // 税率別内訳
                    if (zeiritsuBetsuGokeiEnabled)
                    {
                        totalRowcount += currentSyouhizeiGokeiList.Count;
                    }
                    // 税内訳
                    if (isOutputZeiUchiwake)
                    {
                        // The caption row is counted only when entries exist. Combined with the
                        // empty-list check above, isOutputZeiUchiwake being true here already
                        // implies at least one entry.
                        totalRowcount += zeiUchiwakeList.Count;
                        if (zeiUchiwakeList.Count > 0)
                        {
                            totalRowcount++;
                        }

                    }

                    // If the page is exactly full, the totals are placed as if on a fresh page, so
                    // AddTotalRows pads a whole page instead of none.
                    if (m_CurrentRowCount == m_DetailCount)
                    {
                        m_CurrentRowCount = 0;
                    }
                    // In Synchronize mode this runs even when totalRowcount is 0. AddTotalRows
                    // then only pads the remaining lines with blank rows, because
                    // CreateTotalEntities gets no enabled parts.
                    AddTotalRows(currentBody, insertEntities, followingBlankEnabled, zeiNukiEnabled, syouhizeiEnabled, zeikomiItemEnabled, zeiritsuBetsuGokeiEnabled,
                                currentSyouhizeiGokeiList, isOutputZeiUchiwake, zeiUchiwakeList, totalRowcount);

                    #endregion
                }
            }
            else if (currentRec.SyokeiMark == SubMark.Guti)
            {
                // A mid-slip Guti mark ends the page early. The remaining lines are filled with
                // blanks, the first being a following-blank row if enabled. For example, with
                // m_DetailCount 10 and counter 6, rows for indices 6 to 9 give 4 rows. The count
                // includes a subtotal row inserted just above.
                if (m_CurrentRowCount != m_DetailCount)
                {
                    insertEntities.AddRange(CreateBlankEntities(m_CurrentRowCount, m_DetailCount, currentBody.HeaderId, followingBlankEnabled));
                }
                // After the padding the next detail starts on a new page, so the position restarts
                // at 0.
                m_CurrentRowCount = 0;
            }

            // Rows go to InsertRow in the order they were built: the subtotal row first, then the
            // padding and total rows.
            insertEntities.ForEach(delegate(IKonOutputEntity row)
            {
                InsertRow(row);
            });

            // A counter that reached or passed the page size after this record and its inserted
            // rows wraps to 0 for the next record.
            if (m_CurrentRowCount >= m_DetailCount)
            {
                m_CurrentRowCount = 0;
            }
        }

        #region 集計部行追加メソッド

        /// <summary>
        /// 集計部の行を追加する
        /// </summary>
        /// <param name="current">現在の明細</param>
        /// <param name="insertEntities">追加行リスト</param>
        /// <param name="followingBlankEnabled">前行無視表示をするか</param>
        /// <param name="zeinukiEnabled">税抜合計を表示するか</param>
        /// <param name="syouhizeiKeiEnabled">消費税合計を表示するか</param>
        /// <param name="zeikomiEnabled">税込合計を表示するか</param>
        /// <param name="zeiritsuTotalEnabled">税率別合計を表示するか</param>
        /// <param name="zeiritsuList">税率別内訳リスト</param>
        /// <param name="zeiUchiwakeEnabled">税内訳を表示するか</param>
        /// <param name="zeiUchiwakeMitzList">税内訳リスト</param>
        /// <param name="totalRowCount">集計行数</param>
        private void AddTotalRows(IKonSlipPrintEntityBody current, List<IKonOutputEntity> insertEntities, bool followingBlankEnabled, bool zeinukiEnabled, bool syouhizeiKeiEnabled,
                bool zeikomiEnabled, bool zeiritsuTotalEnabled, List<ZeiritsuBetsuSyohizei> zeiritsuList, bool zeiUchiwakeEnabled, List<BEInputMITZ> zeiUchiwakeMitzList,
                int totalRowCount)
        {
            // This first branch handles totals that need more lines than one page's detail area.
            // The else branch handles totals that fit within one page.
            if (m_DetailCount < totalRowCount)
            {
                // In the non-Synchronize overflow case the summary rows come first without the
                // breakdown, then optional alignment padding, then the breakdown entries, then the
                // final padding. m_CurrentRowCount is not updated in this branch.
                if (m_DesignType != OutputMethodTotal.Synchronize)
                {

                    // Passing false and null here keeps the breakdown out of this call, so it can
                    // be emitted separately after the alignment check.
                    insertEntities.AddRange(CreateTotalEntities(zeinukiEnabled, syouhizeiKeiEnabled, zeikomiEnabled,
                        zeiritsuTotalEnabled, zeiritsuList, false, null, current.HeaderId));

                    // zunoko records whether one extra blank line was inserted before the
                    // breakdown. It is added into the final padding calculation.
                    int zunoko = 0;  //余白行数
                    if (zeiUchiwakeEnabled)
                    {
                        // This checks whether the lines used before the breakdown entries land
                        // exactly on a page boundary. For example, with m_DetailCount 5, counter
                        // 3, totalRowCount 7 and 5 entries, (3+7-5)%5 is 0, so one extra line is
                        // inserted.
                        if ((m_CurrentRowCount + totalRowCount - zeiUchiwakeMitzList.Count()) % m_DetailCount == 0)
                        {
                            // A range from m_DetailCount-1 to m_DetailCount yields exactly one
                            // row, a following-blank row when that switch is on.
                            insertEntities.AddRange(CreateBlankEntities(m_DetailCount - 1, m_DetailCount, current.HeaderId, followingBlankEnabled));
                            zunoko = 1;
                        }
                        insertEntities.AddRange(CreateZeiUchiwakeEntities(zeiUchiwakeMitzList, current.HeaderId));
                    }

                    // Adding m_DetailCount keeps the value above the page size, so the loop
                    // reduces it into the range 1 to m_DetailCount: a modulo that gives
                    // m_DetailCount instead of 0. For example, 3+7+1+5 = 16 → 11 → 6 → 1.
                    int maxCount = m_CurrentRowCount + totalRowCount + zunoko + m_DetailCount;

                    while (maxCount > m_DetailCount)
                    {
                        maxCount -= m_DetailCount;
                    }
                    // Blank rows run from maxCount up to the page size. Continuing the example,
                    // indices 1 to 4 give 4 blanks and complete the page. When maxCount equals
                    // m_DetailCount, nothing is added.
                    insertEntities.AddRange(CreateBlankEntities(maxCount, m_DetailCount, current.HeaderId, followingBlankEnabled));

                }
                else
                {
                    // In Synchronize mode, totals longer than a page are emitted as one block with
                    // the breakdown included and no padding.
                    insertEntities.AddRange(CreateTotalEntities(zeinukiEnabled, syouhizeiKeiEnabled, zeikomiEnabled,
                       zeiritsuTotalEnabled, zeiritsuList,zeiUchiwakeEnabled, zeiUchiwakeMitzList, current.HeaderId));
                }
            }
            else
            {
                // When the totals fit in one page, Synchronize mode places them at the bottom of
                // the detail area.
                if (m_DesignType == OutputMethodTotal.Synchronize)
                {
                    // 合計行がカーソルを超えている場合は明細部を補填して改頁
                    if (m_CurrentRowCount + totalRowCount > m_DetailCount)
                    {
                        // If the totals do not fit in the remaining lines, the current page is
                        // filled and the totals start on the next page. For example, with
                        // m_DetailCount 10, counter 8 and 3 rows, 2 blanks are added and the
                        // counter is set to 0.
                        insertEntities.AddRange(CreateBlankEntities(m_CurrentRowCount, m_DetailCount, current.HeaderId, followingBlankEnabled));
                        m_CurrentRowCount = 0;
                    }

                    // Blanks fill the page from the counter up to the line where the totals must
                    // begin. For example, counter 4, 3 total rows and 10 lines give blanks for
                    // indices 4 to 6, and the totals take the last three lines. Each padding batch
                    // starts with its own following-blank row when that switch is on.
                    insertEntities.AddRange(CreateBlankEntities(m_CurrentRowCount, m_DetailCount - totalRowCount, current.HeaderId, followingBlankEnabled));
                    insertEntities.AddRange(CreateTotalEntities(zeinukiEnabled, syouhizeiKeiEnabled, zeikomiEnabled,
                    zeiritsuTotalEnabled, zeiritsuList, zeiUchiwakeEnabled, zeiUchiwakeMitzList, current.HeaderId));

                }
                else
                {
                    // In the non-Synchronize fit case the totals follow the details directly. The
                    // breakdown comes after the same alignment check used above.
                    insertEntities.AddRange(CreateTotalEntities(zeinukiEnabled, syouhizeiKeiEnabled, zeikomiEnabled,
                        zeiritsuTotalEnabled, zeiritsuList, false, null, current.HeaderId));

                    int zunoko = 0;  //余白行数
                    if (zeiUchiwakeEnabled)
                    {
                        if ((m_CurrentRowCount + totalRowCount - zeiUchiwakeMitzList.Count()) % m_DetailCount == 0)
                        {
                            insertEntities.AddRange(CreateBlankEntities(m_DetailCount - 1, m_DetailCount, current.HeaderId, followingBlankEnabled));
                            zunoko = 1;
                        }
                        insertEntities.AddRange(CreateZeiUchiwakeEntities(zeiUchiwakeMitzList, current.HeaderId));
                    }

                    // The totals fit in one page, so the position can exceed the page size at most
                    // once. For example, with 10 lines, counter 8 and 4 rows, the new position is
                    // 8+4-10 = 2.
                    if ((m_CurrentRowCount + totalRowCount) > m_DetailCount)
                    {
                        // zunoko is added only after the comparison, so the extra line shifts the
                        // new position without affecting whether the wrap happens.
                        m_CurrentRowCount = m_CurrentRowCount + totalRowCount - m_DetailCount + zunoko;
                    }
                    else
                    {
                        m_CurrentRowCount = m_CurrentRowCount + totalRowCount + zunoko;
                    }
                    // The rest of the page is filled from the new position. Continuing the
                    // example, blanks for indices 2 to 9 give 8 rows. If the position equals the
                    // page size, no rows are added and the wrap in OnAfterRecordOutput resets it.
                    insertEntities.AddRange(CreateBlankEntities(m_CurrentRowCount, m_DetailCount, current.HeaderId, followingBlankEnabled));
                }
            }
        }

        /// <summary>
        /// 余白行と前行無視行を作成する
        /// </summary>
        /// <param name="currentRow">現在のカウンタ</param>
        /// <param name="maxCount">最大値</param>
        /// <param name="headerId">伝票ヘッダID</param>
        /// <param name="followingBlankEnabled">前行無視を表示するか</param>
        /// <returns>余白行情報</returns>
        private List<IKonOutputEntity> CreateBlankEntities(int currentRow, int maxCount, int headerId, bool followingBlankEnabled)
        {
            // The method produces maxCount minus currentRow rows, and none when currentRow is not
            // below maxCount. For example, (6, 10, true) gives one following-blank row and three
            // blank rows.
            List<IKonOutputEntity> insertEntities = new List<IKonOutputEntity>();

            for (int rowIndex = currentRow; rowIndex < maxCount; rowIndex++)
            {
                // Only the first row of a batch can be the following-blank row, so each call
                // contributes at most one.
                if (rowIndex == currentRow && followingBlankEnabled)
                {
                    insertEntities.Add(new PrintEntityFollowingBlank()
                    {
                        HeaderId = headerId
                    });
                }
                else
                {
                    insertEntities.Add(new PrintEntityBlank()
                    {
                        HeaderId = headerId
                    });
                }
            }
            return insertEntities;
        }

        /// <summary>
        /// 合計部の前行を作成する
        /// </summary>
        /// <param name="zeinukiEnabled">税抜合計を表示するか</param>
        /// <param name="zeikeiEnabled">消費税合計を表示するか</param>
        /// <param name="zeikomiEnabled">税込合計を表示するか</param>
        /// <param name="zeiritsuEnabled">税率別合計を表示するか</param>
        /// <param name="zeiritsuList">税率別内訳リスト</param>
        /// <param name="zeiUchiwakeEnabled">税内訳を表示するか</param>
        /// <param name="zeiUchiwakeMitzList">税内訳リスト</param>
        /// <param name="headerId">ヘッダID</param>
        /// <returns>合計行情報</returns>
        private List<IKonOutputEntity> CreateTotalEntities(bool zeinukiEnabled, bool zeikeiEnabled, bool zeikomiEnabled, bool zeiritsuEnabled, List<ZeiritsuBetsuSyohizei> zeiritsuList,
                                                                 bool zeiUchiwakeEnabled, List<BEInputMITZ> zeiUchiwakeMitzList, int headerId)
        {
            // Rows come out in a fixed order: without-tax total, then per-rate rows or a single
            // tax-total row, then one tax-included row, then the breakdown.
            List<IKonOutputEntity> insertEntities = new List<IKonOutputEntity>();

            if (zeinukiEnabled)
            {
                insertEntities.Add(new PrintEntityTotalWithoutTax { HeaderId = headerId });
            }

            // When per-rate rows are on, they replace the single tax-total row even if that switch
            // is also on.
            if (zeiritsuEnabled)
            {
                insertEntities.AddRange(CreateZeiritsuEntities(zeiritsuList, headerId));
            }
            else if (zeikeiEnabled)
            {
                insertEntities.Add(new PrintEntityTaxTotal() { HeaderId = headerId });
            }

            if (zeikomiEnabled)
            {
                // One of three tax-included variants is chosen. Variant 1 is used when the header
                // has outer tax, variant 2 when it has only inner tax, and variant 3 otherwise.
                // IsCopyZeinukiTotalItems recognises only variants 2 and 3.
                if (CurrentHeader.TaxOutTotal != decimal.Zero)
                {
                    insertEntities.Add(new PrintEntityTaxInTotal1 { HeaderId = headerId });
                }
                else if (CurrentHeader.TaxInTotal != decimal.Zero)
                {
                    insertEntities.Add(new PrintEntityTaxInTotal2 { HeaderId = headerId });
                }
                else
                {
                    insertEntities.Add(new PrintEntityTaxInTotal3 { HeaderId = headerId });
                }
            }

            // The breakdown is appended here only when the caller passes true. The non-Synchronize
            // paths pass false and emit it themselves.
            if (zeiUchiwakeEnabled)
            {
                insertEntities.AddRange(CreateZeiUchiwakeEntities(zeiUchiwakeMitzList, headerId));
            }
            return insertEntities;
        }

        /// <summary>
        /// 税率別内訳
        /// </summary>
        /// <param name="zeiritsuList">税率別内訳リスト</param>
        /// <param name="headerId">伝票ヘッダID</param>
        /// <returns>合計行情報</returns>
        private List<IKonOutputEntity> CreateZeiritsuEntities(List<ZeiritsuBetsuSyohizei> zeiritsuList, int headerId)
        {
            // One row is created per entry, in list order. Each carries its ZeiritsuBetsuSyohizei
            // for the Zeiritsu branch of OnBeginItemCommon.
            List<IKonOutputEntity> result = new List<IKonOutputEntity>();
            zeiritsuList.ForEach(delegate(ZeiritsuBetsuSyohizei zeiritsu)
            {
                // The constructor receives "Zeiritsu", the same string that OnBeginItemCommon
                // compares with context.RowType.
                PrintEntityZeiritsuTotal zeiritsuTotal = new PrintEntityZeiritsuTotal("Zeiritsu") { HeaderId = headerId, ZeiritsuSyohizei = zeiritsu };
                result.Add(zeiritsuTotal);
            });
            return result;
        }

        /// <summary>
        /// 税内訳行を作成する
        /// </summary>
        /// <param name="zeiUchiwakeMitzList">税内訳リスト</param>
        /// <param name="headerId">伝票ヘッダID</param>
        /// <returns>税内訳行情報</returns>
        private List<IKonOutputEntity> CreateZeiUchiwakeEntities(List<BEInputMITZ> zeiUchiwakeMitzList, int headerId)
        {
            // A null list gives no rows. A non-empty list gives the caption row and then one row
            // per entry. The entries are not filtered again here, so callers pass the already
            // filtered list.
            List<IKonOutputEntity> result = new List<IKonOutputEntity>();
            if (zeiUchiwakeMitzList == null)
            {
                return result;
            }
            if (zeiUchiwakeMitzList.Count > 0)
            {
                result.Add(new PrintEntityZeiUchiwake("ZeiUchiwake") { HeaderId = headerId, Uchiwake = KomokuEdit.ZeiUchiwakeCaption } );
            }
            // Each row keeps the rate and tax kind, and its Uchiwake text is built by KomokuEdit
            // with the system's reduced-rate mark.
            zeiUchiwakeMitzList.ForEach(delegate(BEInputMITZ zeiritsu)
            {
                string uchiwake = KomokuEdit.EditZeiUchiwakeText(zeiritsu.ZeiRitsu, zeiritsu.KingakuGokei, zeiritsu.SotoZeiGokei, zeiritsu.UchiZeiGokei
                    , 0, zeiritsu.UriageZeiSyubetsu, this.SysInfo.KeigenZeiritsuMark);
                PrintEntityZeiUchiwake zeiUchiwakeRecord = new PrintEntityZeiUchiwake("ZeiUchiwake") 
                    { HeaderId = headerId, Zeiritsu = zeiritsu.ZeiRitsu,ZeiSyubetsu = zeiritsu.UriageZeiSyubetsu , Uchiwake = uchiwake };
                result.Add(zeiUchiwakeRecord);
            });
            return result;
        }

        #endregion
        #endregion

        #region OnEndRecordOutput

        /// <summary>
        /// レコード処理後の処理
        /// </summary>
        /// <param name="context">帳票作成のコンテキスト情報</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands", Justification = "移行対応の為無視します。印刷処理は外部からは使用させません。")]
        protected override void OnEndRecordOutput(DocumentContext context)
        {
            // The base runs first. Then the two-step detail items collected while this record's
            // items were handled are drawn, before the totals are updated.
            base.OnEndRecordOutput(context);

            DrawTwoStepItemDetail(context.DrawContext);

            // Records that are not PrintEntityBody add nothing to the subtotal.
            AddSubTotal(context.Record);

            // After a SubTotal row is printed, the running subtotal and its quantity digit cache
            // restart for the next block. A Default row must be a PrintEntityBody, since it is
            // dereferenced here. The number is incremented after the row's items were drawn, so
            // the first numbered line shows 1. Rei lines do not advance it.
            if (context.RowType == "SubTotal")
            {
                m_CurrentSubTotal.Clear();
                m_SuryoKetaSubTotalCache = 0;
            }
            else if (context.RowType == "Default" && (context.Record as PrintEntityBody).MasterKubun != MasterType.Rei)
            {
                // 明細番号カウンタを＋１
                m_DetailNumber++;
            }

            if (context.RowType == "Default")
            {
                PrintEntityBody record = context.Record as PrintEntityBody;

                // Only Souko lines feed the subtotal digit caches, which matches the sums, where
                // quantities are also added only for Souko lines.
                if (record != null && record.MasterKubun == MasterType.Souko)
                {
                    SetDigitCacheSuryo(GetSuryoKeta(record.TaniKubun, record.SuryoKeta));
                    SetDigitCacheTaniKubun1Suryo(record.SuryoKeta);
                    SetDigitCacheHakosu(record.HakosuKeta);
                }
            }
        }

        /// <summary>
        /// ページ合計を加算する
        /// </summary>
        /// <param name="record">DBから取得したレコード</param>
        protected override void AddPageTotal(object record)
        {
            // Each line adds to the page buckets. Quantities are added only for Souko lines.
            // Tyosei lines also add their net amount to Syozappi; for example, Kingaku 1100 with
            // UchiZeigaku 100 adds 1000. The profit-rate code subtracts Syozappi from Kingaku.
            PrintEntityBody body = record as PrintEntityBody;
            if (body == null)
            {
                return;
            }
            this.PageTotal.Add(TotalKeyDef.Hakosu, body.Hakosu);
            // The quantity buckets only ever receive Souko lines, so their totals cover stock
            // lines only.
            if (body.MasterKubun == MasterType.Souko)
            {
                this.PageTotal.Add(TotalKeyDef.Suryo, body.Suryo);
                this.PageTotal.Add(TotalKeyDef.TaniKubun1Suryo, body.BaraSuryo);
            }
            this.PageTotal.Add(TotalKeyDef.Kingaku, body.Kingaku);
            this.PageTotal.Add(TotalKeyDef.Sotozei, body.SotoZeigaku);
            this.PageTotal.Add(TotalKeyDef.Zeikomi, body.Kingaku + body.SotoZeigaku);
            this.PageTotal.Add(TotalKeyDef.Uchizei, body.UchiZeigaku);
            this.PageTotal.Add(TotalKeyDef.Baika, body.BaikaKingaku);
            this.PageTotal.Add(TotalKeyDef.Genka, body.Genka);
            this.PageTotal.Add(TotalKeyDef.HyojunKingaku, body.StandardMoney);
            this.PageTotal.Add(TotalKeyDef.Ararieki, body.Ararieki);
            this.PageTotal.Add(TotalKeyDef.SyohinKomoku1, body.SyohinKomoku1);
            this.PageTotal.Add(TotalKeyDef.SyohinKomoku2, body.SyohinKomoku2);
            this.PageTotal.Add(TotalKeyDef.SyohinKomoku3, body.SyohinKomoku3);
            this.PageTotal.Add(TotalKeyDef.UriageKomoku1, body.UriageKomoku1);
            this.PageTotal.Add(TotalKeyDef.UriageKomoku2, body.UriageKomoku2);
            this.PageTotal.Add(TotalKeyDef.UriageKomoku3, body.UriageKomoku3);
            if (body.MasterKubun == MasterType.Tyosei)
            {
                this.PageTotal.Add(TotalKeyDef.Syozappi, body.Kingaku - body.UchiZeigaku);
            }
        }

        /// <summary>
        /// 伝票合計を加算する
        /// </summary>
        /// <param name="record">DBから取得したレコード</param>
        protected override void AddSlipTotal(object record)
        {
            // This is the same accumulation as AddPageTotal, but into SlipTotal. GetTotal reads it
            // for TotalForAll, and the TotalWithoutTax row reads it directly.
            PrintEntityBody body = record as PrintEntityBody;
            if (body == null)
            {
                return;
            }
            this.SlipTotal.Add(TotalKeyDef.Hakosu, body.Hakosu);
            if (body.MasterKubun == MasterType.Souko)
            {
                this.SlipTotal.Add(TotalKeyDef.Suryo, body.Suryo);
                this.SlipTotal.Add(TotalKeyDef.TaniKubun1Suryo, body.BaraSuryo);
            }
            this.SlipTotal.Add(TotalKeyDef.Kingaku, body.Kingaku);
            this.SlipTotal.Add(TotalKeyDef.Sotozei, body.SotoZeigaku);
            this.SlipTotal.Add(TotalKeyDef.Zeikomi, body.Kingaku + body.SotoZeigaku);
            this.SlipTotal.Add(TotalKeyDef.Uchizei, body.UchiZeigaku);
            this.SlipTotal.Add(TotalKeyDef.Baika, body.BaikaKingaku);
            this.SlipTotal.Add(TotalKeyDef.Genka, body.Genka);
            this.SlipTotal.Add(TotalKeyDef.HyojunKingaku, body.StandardMoney);
            this.SlipTotal.Add(TotalKeyDef.Ararieki, body.Ararieki);
            this.SlipTotal.Add(TotalKeyDef.SyohinKomoku1, body.SyohinKomoku1);
            this.SlipTotal.Add(TotalKeyDef.SyohinKomoku2, body.SyohinKomoku2);
            this.SlipTotal.Add(TotalKeyDef.SyohinKomoku3, body.SyohinKomoku3);
            this.SlipTotal.Add(TotalKeyDef.UriageKomoku1, body.UriageKomoku1);
            this.SlipTotal.Add(TotalKeyDef.UriageKomoku2, body.UriageKomoku2);
            this.SlipTotal.Add(TotalKeyDef.UriageKomoku3, body.UriageKomoku3);
            if (body.MasterKubun == MasterType.Tyosei)
            {
                this.SlipTotal.Add(TotalKeyDef.Syozappi, body.Kingaku - body.UchiZeigaku);
            }
        }

        /// <summary>
        /// 小計を加算する
        /// </summary>
        /// <param name="record">レコード</param>
        private void AddSubTotal(object record)
        {
            // Subtotal keys are the detail item names themselves rather than TotalKeyDef values,
            // so the SubTotal branch of OnBeginItemCommon reads them with itemName directly. There
            // is no tax-included bucket here.
            PrintEntityBody body = record as PrintEntityBody;
            if (body == null)
            {
                return;
            }
            this.m_CurrentSubTotal.Add("Boxes", body.Hakosu);
            if (body.MasterKubun == MasterType.Souko)
            {
                this.m_CurrentSubTotal.Add("Amount", body.Suryo);
                this.m_CurrentSubTotal.Add("TaniKubun1Amount", body.BaraSuryo);
            }
            this.m_CurrentSubTotal.Add("Money", body.Kingaku);
            this.m_CurrentSubTotal.Add("TaxOutDetails", body.SotoZeigaku);
            this.m_CurrentSubTotal.Add("TaxInDetails", body.UchiZeigaku);
            this.m_CurrentSubTotal.Add("SalesPriceMoney", body.BaikaKingaku);
            this.m_CurrentSubTotal.Add("StandardMoney", body.StandardMoney);
            this.m_CurrentSubTotal.Add("GrossMargin", body.Ararieki);
            this.m_CurrentSubTotal.Add("CostPriceMoney", body.Genka);

            this.m_CurrentSubTotal.Add("ProductItem1", body.SyohinKomoku1);
            this.m_CurrentSubTotal.Add("ProductItem2", body.SyohinKomoku2);
            this.m_CurrentSubTotal.Add("ProductItem3", body.SyohinKomoku3);
            this.m_CurrentSubTotal.Add("SalesItem1", body.UriageKomoku1);
            this.m_CurrentSubTotal.Add("SalesItem2", body.UriageKomoku2);
            this.m_CurrentSubTotal.Add("SalesItem3", body.UriageKomoku3);

            // Syozappi is subtracted from Money in the SubTotal row's profit rate, so adjustment
            // lines drop out of the base amount.
            if (body.MasterKubun == MasterType.Tyosei)
            {
                this.m_CurrentSubTotal.Add("Syozappi", body.Kingaku - body.UchiZeigaku);
            }
        }

        #endregion

        #region NeedToNextPage

        /// <summary>
        /// 改ページが必要かどうかを判定する
        /// </summary>
        /// <param name="context">帳票作成のコンテキスト情報</param>
        /// <returns>改ページする場合はtrue</returns>
        protected override bool NeedToNextPage(DocumentContext context)
        {
            // The base decides whether to break. On a break the running subtotal and its quantity
            // digit cache are cleared, so a subtotal covers only lines on the current page since
            // the last SubTotal row.
            bool needToNextPage = base.NeedToNextPage(context);
            if (needToNextPage)
            {
                m_CurrentSubTotal.Clear();
                m_SuryoKetaSubTotalCache = 0;
            }
            return needToNextPage;
        }

        #endregion

        #region OnBeginItemCommon

        /// <summary>
        /// 項目出力開始時の処理
        /// </summary>
        /// <param name="context">帳票作成のコンテキスト情報</param>
        protected override void OnBeginItemCommon(DocumentContext context)
        {
            // The base runs first. The checks below can cancel the item; some return at once,
            // others fall through to the later branches.
            base.OnBeginItemCommon(context);
            string itemName = context.Item.Name;

            // 粗利益を扱わない場合は原価系の項目を出力しない
            if (!SysInfo.IsArariekiUser)
            {
                // Without gross-margin use, cost, margin and profit-rate items are cancelled with
                // an immediate return, so no later branch handles them.
                if (itemName.StartsWith("CostPriceTotal_") || itemName.StartsWith("GrossMarginTotal_") || itemName.StartsWith("ProfitRateTotal_")
                    || itemName == "OriginalUnitPrice" || itemName == "CostPriceMoney" || itemName == "GrossMargin" || itemName == "ProfitRate"
                    || itemName == "CostTaxIncludedDivision" || itemName == "CostZeiritsu")
                {
                    context.Item.Cancel = true;
                    return;
                }
            }

            #region 空の項目は出力しない

            if (itemName == "EstimateDate1" || itemName == "EstimateDate2" || itemName == "EstimateDate3"
                || itemName == "InquiryDate1" || itemName == "InquiryDate2" || itemName == "InquiryDate3"
                || itemName == "PromiseDate1" || itemName == "PromiseDate2" || itemName == "PromiseDate3")
            {
                // Date items are hidden when empty. A Value that is neither null nor an IntDate
                // makes the cast throw.
                if (context.Item.Value == null || (IntDate)context.Item.Value == IntDate.Empty)
                {
                    context.Item.Cancel = true;
                }
            }
            else if (itemName == "PromiseDivision" || itemName == "InquiryNumber" || itemName == "CustomerCode" || itemName == "CustomerZipCode"
                || itemName == "CustomerAddress1" || itemName == "CustomerAddress2" || itemName == "SectionName" || itemName == "ChargeName"
                || itemName == "SummaryReferrer" || itemName == "SummaryDeliveryFixedDate" || itemName == "SummaryDeliveryPlace"
                || itemName == "SummaryPaymentMethod" || itemName == "SummaryExpirationDate" || itemName == "SummaryRequirements"
                || itemName == "BusinessPartnerCode" || itemName == "EstimateNumber2" || itemName == "ProjectCode" || itemName == "ProjectName"
                || itemName == "TokuisakiKigyoCode1" || itemName == "TokuisakiKigyoCode2" || itemName == "TokuisakiHojinBango"
                || itemName == "Color" || itemName == "Size" || itemName == "Remarks" || itemName == "TaxDivision" || itemName == "TaxIncludedDivision"
                || itemName == "WarehouseName" || itemName == "ProductCode2" || itemName == "ProductCode3")
            {
                // Any Value that is not a string becomes null through as, so it counts as empty
                // and the item is cancelled.
                if (KonStringTool.IsNullOrEmpty(context.Item.Value as string))
                {
                    context.Item.Cancel = true;
                }
            }
            else if (itemName == "CustomerTEL" || itemName == "CustomerFAX")
            {
                CancelIfEmpty(context);
            }

            #endregion

            // Many branches below dereference ray without a null check, so items reaching them
            // must have a matching BERAY for their Condition.
            BERAY ray = GetRay(context.Item.Condition);

            if (context.Item.OutputClass == OutputClass.Header)
            {
                #region ヘッダ・集計項目

                // Both halves of the customer name are taken out of normal output and queued.
                // OnEndPage draws them through DrawTwoStepHeader and DrawAutoLayoutItemKeisyo and
                // then clears these managers.
                if (itemName.StartsWith("CustomerName1_"))
                {
                    context.Item.Cancel = true;
                    context.Item.Value = CurrentHeader.CustomerName1;
                    TwoStepsItemManagerHeader.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6));
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6));
                }
                else if (itemName.StartsWith("CustomerName1Bottom_"))
                {
                    context.Item.Cancel = true;
                    TwoStepsItemManagerHeader.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6));
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6));
                }
                else if (itemName.StartsWith("CustomerChargeName_"))
                {
                    // The item is queued for the honorific layout even when the name is empty, and
                    // only its normal output is cancelled in that case.
                    context.Item.Value = CurrentHeader.CustomerChargeName;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6));
                    if (KonStringTool.IsNullOrEmpty(CurrentHeader.CustomerChargeName))
                    {
                        context.Item.Cancel = true;
                    }
                }
                else if (itemName.StartsWith("CustomerName2_"))
                {
                    context.Item.Value = CurrentHeader.CustomerName2;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6));
                    if (KonStringTool.IsNullOrEmpty(CurrentHeader.CustomerName2))
                    {
                        context.Item.Cancel = true;
                    }
                }
                else if (itemName.StartsWith("HonorificTitle_"))
                {
                    // The honorific is never drawn directly. It is queued with AutoLayout set when
                    // ray_intg5 is 1, and KeisyoManager handles it at page end.
                    context.Item.Value = CurrentHeader.HonorificTitle;
                    context.Item.Cancel = true;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { AutoLayout = ray.ray_intg5 == 1 });
                }
                else if (itemName == "EstimateNumberInner")
                {
                    // With ray_intg5 at 1, the page number is hidden on single-page slips.
                    // Otherwise SetPageText formats PageInSlip against the slip's page total,
                    // using the format, edit and alignment settings taken from the ray.
                    if (ray.ray_intg5 == 1 && CurrentHeader.PageTotal == 1)
                    {
                        context.Item.Cancel = true;
                    }
                    else
                    {
                        PageFormat pageFormat = (PageFormat)ray.ray_intg12;
                        PageEdit pageEdit = (PageEdit)ray.ray_intg13;
                        PageTextAlignment pageTextAlignment = (PageTextAlignment)ray.ray_intg33;
                        SetPageText(context.Item, pageFormat, pageEdit, pageTextAlignment, PageInSlip, CurrentHeader.PageTotal);
                    }
                }
                else if (itemName == "SectionCode")
                {
                    // DrawCode receives the configured section digit count and a flag derived from
                    // ray_intg12.
                    DrawCode(context, SysInfo.BumonKeta, ray.ray_intg12 == 0);
                }
                else if (itemName == "ChargeCode")
                {
                    DrawCode(context, SysInfo.TantosyaKeta, ray.ray_intg12 == 0);
                }
                else if (itemName == "EstimateMoneyTotal")
                {
                    // The estimate amount appears only on the slip's first page.
                    if (PageInSlip != 1)
                    {
                        context.Item.Cancel = true;
                    }
                    else
                    {
                        decimal estimateMoney = decimal.Zero;
                        // ray_intg5 at 1 selects the money total; any other value selects the
                        // tax-included total.
                        if (ray.ray_intg5 == 1)
                        {
                            estimateMoney = CurrentHeader.MoneyTotal;
                        }
                        else
                        {
                            estimateMoney = CurrentHeader.TaxIncludedTotal;
                        }
                        string moneyText = OutputUtilityEx.GetMoneyText(estimateMoney, context);
                        SetValue(context, moneyText);
                    }
                }
                else if (itemName.StartsWith("BoxesTotal_"))
                {
                    // BoxesTotal_ takes its display condition from ray_intg12, while the other
                    // totals below use ray_intg5.
                    PrintTotalCondition totalCondition = (PrintTotalCondition)ray.ray_intg12;
                    context.Item.Value = GetTotal(totalCondition, itemName);
                    Digit digit = GetDataDigit(itemName);
                    // A page-scoped box total uses the page digit cache instead of the total cache
                    // that GetDataDigit returns.
                    if (totalCondition == PrintTotalCondition.PageTotalForAll)
                    {
                        digit = m_HakosuKetaPageCache;
                    }
                    OutputTool.DrawHakosu(context, digit, ray);
                    DrawTotalItem(context, ray, totalCondition);
                }
                else if (itemName.StartsWith("MoneyTotal_") || itemName.StartsWith("SalesPriceMoneyTotal_") || itemName.StartsWith("StandardMoneyTotal_")
                    || itemName.StartsWith("GrossMarginTotal_") || itemName.StartsWith("TaxOutTotal_") || itemName.StartsWith("TaxInTotal_")
                    || itemName.StartsWith("CostPriceTotal_") || itemName.StartsWith("TaxIncludedTotal_") || itemName.StartsWith("AmountTotal_")
                    || itemName.StartsWith("TaniKubun1AmountTotal_") || itemName.StartsWith("ProductItem1Total_") || itemName.StartsWith("ProductItem2Total_")
                    || itemName.StartsWith("ProductItem3Total_") || itemName.StartsWith("SalesItem1Total_") || itemName.StartsWith("SalesItem2Total_")
                    || itemName.StartsWith("SalesItem3Total_"))
                {
                    // The condition chooses the data source in GetTotal and the deferred list the
                    // item lands in.
                    PrintTotalCondition totalCondition = (PrintTotalCondition)ray.ray_intg5;

                    // 税系の合計は全ページ指定でも鏡頭のみに表示する
                    if (itemName.StartsWith("TaxIncludedTotal_") || itemName.StartsWith("TaxInTotal_") || itemName.StartsWith("TaxOutTotal_"))
                    {
                        // Tax totals set to TotalForAll are shown from the header figures on the
                        // top page only, instead of as running totals on every page.
                        if (totalCondition == PrintTotalCondition.TotalForAll)
                        {
                            totalCondition = PrintTotalCondition.TotalForTop;
                        }
                    }

                    // The value is read after the condition may have been rewritten, so the tax
                    // totals above come from GetSlipTotal.
                    decimal total = GetTotal(totalCondition, itemName);
                    int syosuKeta = ray.ray_intg3;
                    Digit digit = GetDataDigit(itemName);

                    if (itemName.StartsWith("AmountTotal_"))
                    {
                        // A zero quantity total is hidden, and the return skips the deferral below
                        // as well.
                        if (total == decimal.Zero)
                        {
                            context.Item.Cancel = true;
                            return;
                        }
                        if (totalCondition == PrintTotalCondition.PageTotalForAll)
                        {
                            digit = m_SuryoKetaPageCache;
                        }
                    }
                    else if (itemName.StartsWith("TaniKubun1AmountTotal_"))
                    {
                        if (total == decimal.Zero)
                        {
                            context.Item.Cancel = true;
                            return;
                        }
                        if (totalCondition == PrintTotalCondition.PageTotalForAll)
                        {
                            digit = m_TaniKubun1SuryoKetaPageCache;
                        }
                    }

                    // ray_intg1 values 2, 3 and 10 select decimal formatting. Other values format
                    // as an integer after a cast to long, which drops the fraction toward zero;
                    // for example, 12.7 prints as 12.
                    bool isDecimalFormat = ray.ray_intg1 == 2 || ray.ray_intg1 == 3 || ray.ray_intg1 == 10;
                    bool printOption1 = isDecimalFormat && ray.ray_intg4 == 0;
                    bool printOption2 = isDecimalFormat && ray.ray_intg12 == 1;
                    string totalText = string.Empty;
                    if (isDecimalFormat)
                    {
                        // The total is cut, not rounded, to syosuKeta places. For example, 12.345
                        // with 2 places gives 1234.5, then 1234, then 12.34, and -12.345 gives
                        // -12.34. The scaled value must fit in a long, since converting a decimal
                        // out of that range throws OverflowException.
                        decimal scale = (decimal)Math.Pow(10d, syosuKeta);
                        total = (long)(total * scale) / scale;
                        totalText = OutputUtilityEx.GetMoneyText(total, syosuKeta, (int)digit, context, printOption1, printOption2);
                    }
                    else
                    {
                        // The cast to long must also fit here, otherwise the conversion throws.
                        totalText = OutputUtilityEx.GetMoneyText((long)total, context, string.Empty, string.Empty);
                    }
                    context.Item.Value = totalText;

                    // The top-page and last-page lists hold one entry per name. A repeat only
                    // updates the text, so the latest value wins. Cancel stops the normal drawing,
                    // and OnEndPage draws the queued item instead.
                    if (totalCondition == PrintTotalCondition.TotalForLast)
                    {
                        AutoLayoutItem layoutItem = new AutoLayoutItem(context, ray.ray_intg26 > 6);
                        AutoLayoutItem existItem = m_LastPageTotalItemList.Find(delegate(AutoLayoutItem item) { return item.Name == layoutItem.Name; });
                        if (existItem == null)
                        {
                            m_LastPageTotalItemList.Add(layoutItem);
                        }
                        else
                        {
                            existItem.Text = layoutItem.Text;
                        }
                        context.Item.Cancel = true;
                    }
                    else if (totalCondition == PrintTotalCondition.PageTotalForAll)
                    {
                        // The page list takes every occurrence. OnEndPage empties it after
                        // drawing, so each page starts with an empty list.
                        m_PageTotalItemList.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6));
                        context.Item.Cancel = true;
                    }
                    else if (totalCondition == PrintTotalCondition.TotalForTop)
                    {
                        AutoLayoutItem layoutItem = new AutoLayoutItem(context, ray.ray_intg26 > 6);
                        AutoLayoutItem existItem = m_TopPageTotalItemList.Find(delegate(AutoLayoutItem item) { return item.Name == layoutItem.Name; });
                        if (existItem == null)
                        {
                            m_TopPageTotalItemList.Add(layoutItem);
                        }
                        else
                        {
                            existItem.Text = layoutItem.Text;
                        }
                        context.Item.Cancel = true;
                    }
                    else if (KonStringTool.IsNullOrEmpty(totalText))
                    {
                        // Totals without a deferred condition print in place unless their text is
                        // empty.
                        context.Item.Cancel = true;
                    }
                }
                else if (itemName.StartsWith("ProfitRateTotal_"))
                {
                    // The profit-rate total is computed from three figures taken from the same
                    // scope as the condition: gross margin, amount minus adjustment-line net
                    // amounts, and inner tax.
                    PrintTotalCondition totalCondition = (PrintTotalCondition)ray.ray_intg5;
                    decimal ararieki = decimal.Zero;
                    decimal kingaku = decimal.Zero;
                    decimal uchizei = decimal.Zero;

                    switch (totalCondition)
                    {
                        case PrintTotalCondition.TotalForLast:
                        case PrintTotalCondition.TotalForTop:
                            ararieki = CurrentHeader.GrossMarginTotal;
                            // For header scope, the Tyosei lines' Kingaku minus UchiZeigaku is
                            // summed from the detail list, which mirrors the Syozappi bucket used
                            // by the other two scopes.
                            kingaku = CurrentHeader.MoneyTotal - ((BEInputMIT)CurrentHeader).InputMITDList.Sum(delegate(BEInputMITD mitd)
                            {
                                return mitd.MasterKubun != MasterType.Tyosei ? decimal.Zero : mitd.Kingaku - mitd.UchiZeigaku;
                            });
                            uchizei = CurrentHeader.TaxInTotal;
                            break;
                        case PrintTotalCondition.TotalForAll:
                            ararieki = SlipTotal.Get(TotalKeyDef.Ararieki);
                            kingaku = SlipTotal.Get(TotalKeyDef.Kingaku) - SlipTotal.Get(TotalKeyDef.Syozappi);
                            uchizei = SlipTotal.Get(TotalKeyDef.Uchizei);
                            break;
                        case PrintTotalCondition.PageTotalForAll:
                            ararieki = PageTotal.Get(TotalKeyDef.Ararieki);
                            kingaku = PageTotal.Get(TotalKeyDef.Kingaku) - PageTotal.Get(TotalKeyDef.Syozappi);
                            uchizei = PageTotal.Get(TotalKeyDef.Uchizei);
                            break;
                    }

                    string rateText = OutputUtilityEx.GetMoneyText(CalcInput.CalcRitsu(ararieki, kingaku, uchizei), 1, 1, context, ray.ray_intg4 == 0, false);
                    context.Item.Value = rateText;

                    // These items are appended to the deferred lists directly, without the
                    // per-name update used for the other totals.
                    if (totalCondition == PrintTotalCondition.TotalForLast)
                    {
                        m_LastPageTotalItemList.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6));
                        context.Item.Cancel = true;
                    }
                    else if (totalCondition == PrintTotalCondition.PageTotalForAll)
                    {
                        m_PageTotalItemList.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6));
                        context.Item.Cancel = true;
                    }
                    else if (totalCondition == PrintTotalCondition.TotalForTop)
                    {
                        m_TopPageTotalItemList.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6));
                        context.Item.Cancel = true;
                    }
                    else if (KonStringTool.IsNullOrEmpty(rateText))
                    {
                        context.Item.Cancel = true;
                    }
                }
                else if (itemName.StartsWith("Comment_"))
                {
                    // The comment text comes from the header, and ray_intg5 travels with it as
                    // PrintCondition1 for DrawCommentCore. A ray_intg12 value outside Top, All and
                    // Last leaves the item unqueued, but it is still cancelled.
                    AutoLayoutItem commentItem = new AutoLayoutItem(context, ray.ray_intg26 > 6);
                    commentItem.Text = ((BEInputMIT)CurrentHeader).InputMITC.CommentString;
                    commentItem.PrintCondition1 = ray.ray_intg5;
                    switch ((PrintPageCondition)ray.ray_intg12)
                    {
                        case PrintPageCondition.Top:
                            m_CommentItemTopList.Add(commentItem);
                            break;
                        case PrintPageCondition.All:
                            m_CommentItemAllList.Add(commentItem);
                            break;
                        case PrintPageCondition.Last:
                            m_CommentItemLastList.Add(commentItem);
                            break;
                    }
                    context.Item.Cancel = true;
                }
                else if (itemName.StartsWith("ZeiUchiwake_"))
                {
                    // With the per-slip tax calculation (Denpyou) no breakdown is queued, but the
                    // item is still cancelled, so nothing prints.
                    if (((BEInputMIT)CurrentHeader).InputMITH.SyohizeiTsuchi != CalcTaxKon.Denpyou)
                    {
                        AutoLayoutItem zeiUchiwakeItem = new AutoLayoutItem(context, ray.ray_intg26 > 6);
                        // CreateZeiUchiwakeString sorts the header's list in place, which also
                        // changes the order later readers of ZeiUchiwakeMITZList see.
                        zeiUchiwakeItem.Text = CreateZeiUchiwakeString(CurrentHeader.ZeiUchiwakeMITZList);
                        zeiUchiwakeItem.PrintCondition1 = ray.ray_intg5;
                        switch ((PrintPageCondition)ray.ray_intg12)
                        {
                            case PrintPageCondition.Top:
                                m_ZeiUchiwakeItemTopList.Add(zeiUchiwakeItem);
                                break;
                            case PrintPageCondition.All:
                                m_ZeiUchiwakeItemAllList.Add(zeiUchiwakeItem);
                                break;
                            case PrintPageCondition.Last:
                                m_ZeiUchiwakeItemLastList.Add(zeiUchiwakeItem);
                                break;
                        }
                    }
                    context.Item.Cancel = true;
                }
                else if (itemName.StartsWith("FixItem") && !IsOutputFixItem(context, (PrintPageCondition)ray.ray_intg5))
                {
                    context.Item.Cancel = true;
                }

                #endregion
            }
            else if (context.Item.OutputClass == OutputClass.Detail)
            {
                #region 明細項目

                // body can be null here. CheckMasterKubun is skipped in that case, but several
                // later Default-row branches dereference body without a check.
                PrintEntityBody body = context.Record as PrintEntityBody;

                if (context.RowType == "Default")
                {
                    // Columns that do not apply to the line's master type are cancelled before any
                    // formatting.
                    if (body != null && !CheckMasterKubun(body.MasterKubun, itemName))
                    {
                        context.Item.Cancel = true;
                        return;
                    }

                    // Two-step detail items are cancelled and collected. OnEndRecordOutput draws
                    // them through DrawTwoStepItemDetail, which then clears the managers.
                    if (itemName.StartsWith("ModelNumber_"))
                    {
                        context.Item.Cancel = true;
                        context.Item.Value = context.GetValue("ModelNumber");
                        TwoStepsItemManagerDetail.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { IsPrintSection = true });
                    }
                    else if (itemName.StartsWith("ModelNumberBottom_"))
                    {
                        context.Item.Cancel = true;
                        context.Item.Value = context.GetValue("ModelNumberBottom");
                        TwoStepsItemManagerDetail.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { IsPrintSection = true });
                    }
                    else if (itemName.StartsWith("ProductName_"))
                    {
                        context.Item.Cancel = true;
                        // ray_intg33 at 0 shows ProductName; any other value shows ProductName2 in
                        // this slot.
                        context.Item.Value = ray.ray_intg33 == 0 ? context.GetValue("ProductName") : context.GetValue("ProductName2");
                        TwoStepsItemManagerDetail.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { IsPrintSection = true });
                    }
                    else if (itemName.StartsWith("ProductName2_"))
                    {
                        context.Item.Cancel = true;
                        context.Item.Value = context.GetValue("ProductName2");
                        TwoStepsItemManagerDetail.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { IsPrintSection = true });
                    }
                    else if (itemName.StartsWith("ProductNameBottom_"))
                    {
                        context.Item.Cancel = true;
                        context.Item.Value = context.GetValue("ProductNameBottom");
                        TwoStepsItemManagerDetail.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { IsPrintSection = true });
                    }
                    else if (itemName.StartsWith("ProductName2Bottom_"))
                    {
                        context.Item.Cancel = true;
                        context.Item.Value = context.GetValue("ProductName2Bottom");
                        TwoStepsItemManagerDetail.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { IsPrintSection = true });
                    }
                    else if (itemName == "ProductCode")
                    {
                        // ProductCode rendering depends on the line's master type and
                        // SenpoSyohinCode.
                        DrawProductCode(context, body.MasterKubun, body.SenpoSyohinCode);
                    }
                    else if (itemName == "WarehouseCode")
                    {
                        // The flag passed to DrawCode is true when the format string ray_str0
                        // contains no "Z".
                        DrawCode(context, SysInfo.SokoKeta, !ray.ray_str0.Contains("Z"));
                    }
                    else if (itemName.StartsWith("Amount_"))
                    {
                        // The quantity width depends on the line's TaniKubun as well as its own
                        // SuryoKeta.
                        Digit suryoKeta = GetSuryoKeta(body.TaniKubun, body.SuryoKeta);
                        DrawAmount(context, body.Suryo, suryoKeta, body.MasterKubun);
                    }
                    else if (itemName.StartsWith("TaniKubun1Amount_"))
                    {
                        DrawAmountTaniKubun1(context, body.BaraSuryo, body.SuryoKeta, body.MasterKubun);
                    }
                    else if (itemName == "UnitPrice" || itemName == "OriginalUnitPrice" || itemName == "SalesUnitPrice" || itemName == "StandardPrice"
                        || itemName == "ProductItem1" || itemName == "ProductItem2" || itemName == "ProductItem3"
                        || itemName == "SalesItem1" || itemName == "SalesItem2" || itemName == "SalesItem3")
                    {
                        if (!SysInfo.IsArariekiUser && itemName == "OriginalUnitPrice")
                        {
                            context.Item.Cancel = true;
                            return;
                        }
                        // GetValue must return a boxed decimal for these names, otherwise the cast
                        // throws.
                        decimal value = (decimal)context.GetValue(itemName);
                        Digit digit = 0;
                        // Unit prices use the line's own price digits, while the added items use
                        // the digit setting from GetAddItemDigit.
                        if (itemName == "UnitPrice" || itemName == "OriginalUnitPrice" || itemName == "SalesUnitPrice" || itemName == "StandardPrice")
                        {
                            digit = body.TankaKeta;
                        }
                        else
                        {
                            digit = GetAddItemDigit(itemName);
                        }
                        DrawDecimalItem(context, value, digit);
                    }
                    else if (itemName == "Money" || itemName == "CostPriceMoney" || itemName == "SalesPriceMoney" || itemName == "StandardMoney"
                        || itemName == "GrossMargin" || itemName == "TaxOutDetails" || itemName == "TaxInDetails")
                    {
                        // For Zatsu and Tyosei lines the standard-money column shows StandardPrice
                        // instead of the stored value.
                        if (itemName.Equals("StandardMoney"))
                        {
                            if (body.MasterKubun == MasterType.Zatsu || body.MasterKubun == MasterType.Tyosei)
                            {
                                context.Item.Value = body.StandardPrice;
                            }
                        }
                        // Item.Value must be a decimal here, since it is unboxed directly.
                        string moneyText = OutputUtilityEx.GetMoneyText((decimal)context.Item.Value, context, string.Empty, string.Empty);
                        SetValue(context, moneyText);
                    }
                    else if (itemName == "Count")
                    {
                        // The column for name "Count" passes the row's IrisuKeta as the digit
                        // count to OutputTool.DrawIrisu, along with the ray.
                        OutputTool.DrawIrisu(context, body.IrisuKeta, ray);
                    }
                    else if (itemName == "Boxes")
                    {
                        OutputTool.DrawHakosu(context, body.HakosuKeta, ray);
                    }
                    else if (itemName.StartsWith("Unit_"))
                    {
                        SetTextTani(context, body.MasterKubun, body.Tani);
                    }
                    else if (itemName.StartsWith("TaniKubun1Unit_"))
                    {
                        SetTextTaniTaniKubun1(context, body.MasterKubun, body.TaniKubun1Tani);
                    }
                    else if (itemName == "DetailNumber")
                    {
                        // Rei lines get no number and do not advance the counter, so numbering
                        // skips them. For example, Souko, Rei, Souko are numbered 1, none, 2.
                        if (body.MasterKubun != MasterType.Rei)
                        {
                            context.Item.Value = m_DetailNumber;
                        }
                        else
                        {
                            context.Item.Cancel = true;
                        }
                    }
                    else if (itemName == "ProfitRate")
                    {
                        string rateText = OutputUtilityEx.GetMoneyText((decimal)context.Item.Value, 1, 1, context, ray.ray_intg4 == 0, false);
                        SetValue(context, rateText);
                    }
                    else if (itemName == "Zeiritsu")
                    {
                        // Rei lines show no rate. Other lines pass a Keigen flag so DrawZeiritsu
                        // can add the reduced-rate mark.
                        if (body.MasterKubun == MasterType.Rei)
                        {
                            context.Item.Cancel = true;
                            return;
                        }
                        OutputTool.DrawZeiritsu(context, ray, body.UriageZeiSyubetsu == TaxKind.Keigen, SysInfo.KeigenZeiritsuMark);
                    }
                    else if (itemName == "CostZeiritsu")
                    {
                        if (body.MasterKubun == MasterType.Rei)
                        {
                            context.Item.Cancel = true;
                            return;
                        }
                        OutputTool.DrawZeiritsu(context, ray, body.GenkaZeiSyubetsu == TaxKind.Keigen, SysInfo.KeigenZeiritsuMark);
                    }
                    else if (itemName == "TaniKubun")
                    {
                        // The unit type name is looked up from the line's TaniKubun through
                        // KomokuEdit using SysInfo.
                        context.Item.Value = KomokuEdit.GetTaniKubunMei(body.TaniKubun, SysInfo);
                    }
                    else if (itemName == "TaniComment")
                    {
                        SetValue(context, body.TaniComment);
                    }
                }
                else if (context.RowType == "SubTotal")
                {
                    // Money-type subtotal columns read m_CurrentSubTotal under the item name
                    // itself, which is how AddSubTotal stored them.
                    if (itemName == "Money" || itemName == "CostPriceMoney" || itemName == "SalesPriceMoney" || itemName == "StandardMoney"
                        || itemName == "GrossMargin" || itemName == "TaxOutDetails" || itemName == "TaxInDetails")
                    {
                        string moneyText = OutputUtilityEx.GetMoneyText(m_CurrentSubTotal.Get(itemName), context, string.Empty, string.Empty);
                        SetValue(context, moneyText);
                    }
                    else if (itemName == "Boxes")
                    {
                        // The box subtotal uses the subtotal digit cache, which only rises during
                        // the document.
                        context.Item.Value = m_CurrentSubTotal.Get("Boxes");
                        OutputTool.DrawHakosu(context, m_HakosuKetaSubTotalCache, ray);
                    }
                    else if (itemName.StartsWith("Amount_"))
                    {
                        // A zero quantity subtotal is hidden. Only Souko lines contribute to it.
                        decimal suryo = m_CurrentSubTotal.Get("Amount");
                        if (suryo == decimal.Zero)
                        {
                            context.Item.Cancel = true;
                            return;
                        }
                        DrawAmount(context, suryo, m_SuryoKetaSubTotalCache, MasterType.Souko);
                    }
                    else if (itemName.StartsWith("TaniKubun1Amount_"))
                    {
                        decimal baraSuryo = m_CurrentSubTotal.Get("TaniKubun1Amount");
                        if (baraSuryo == decimal.Zero)
                        {
                            context.Item.Cancel = true;
                            return;
                        }
                        DrawAmount(context, baraSuryo, m_TaniKubun1SuryoKetaSubTotalCache, MasterType.Souko);
                    }
                    else if (itemName == "ProfitRate")
                    {
                        // The subtotal profit rate uses gross margin, money minus Syozappi, and
                        // inner tax from the same subtotal block.
                        string rateText = OutputUtilityEx.GetMoneyText(CalcInput.CalcRitsu(m_CurrentSubTotal.Get("GrossMargin"),
                            m_CurrentSubTotal.Get("Money") - m_CurrentSubTotal.Get("Syozappi"), m_CurrentSubTotal.Get("TaxInDetails")),
                            1, 1, context, ray.ray_intg4 == 0, false);
                        SetValue(context, rateText);
                    }
                    else if (itemName == "ProductItem1" || itemName == "ProductItem2" || itemName == "ProductItem3"
                        || itemName == "SalesItem1" || itemName == "SalesItem2" || itemName == "SalesItem3")
                    {
                        decimal value = m_CurrentSubTotal.Get(itemName);
                        Digit digit = GetAddItemDigit(itemName);
                        DrawDecimalItem(context, value, digit);
                    }
                }
                else if (context.RowType == "TotalWithoutTax")
                {
                    // The without-tax row shows the slip's accumulated Kingaku, and
                    // DrawZeinukiTotalRowItems fills its other columns.
                    if (itemName == "Money")
                    {
                        string moneyText = OutputUtilityEx.GetMoneyText(SlipTotal.Get(GetTotalKey(itemName)), context, string.Empty, string.Empty);
                        SetValue(context, moneyText);
                    }
                    DrawZeinukiTotalRowItems(itemName, context, ray);
                }
                else if (context.RowType == "TaxTotal")
                {
                    if (itemName == "Money")
                    {
                        // The tax-total row shows the header's outer-tax total rather than an
                        // accumulated figure.
                        string moneyText = OutputUtilityEx.GetMoneyText(GetSlipTotal("TaxOutTotal"), context);
                        SetValue(context, moneyText);
                    }
                }
                else if (context.RowType == "TaxInTotal1" || context.RowType == "TaxInTotal2" || context.RowType == "TaxInTotal3")
                {
                    // Every tax-included variant shows the header's tax-included total in the
                    // Money column.
                    if (itemName == "Money")
                    {
                        string moneyText = OutputUtilityEx.GetMoneyText(GetSlipTotal("TaxIncludedTotal"), context);
                        SetValue(context, moneyText);
                    }
                    // Variants 2 and 3 also copy the without-tax columns when all three summary
                    // switches are on, which is the setup that the Synchronize collapse turns into
                    // a single row.
                    if (IsCopyZeinukiTotalItems(context))
                    {
                        DrawZeinukiTotalRowItems(itemName, context, ray);
                    }
                }
                else if (context.RowType == "Zeiritsu")
                {
                    // The record must be a PrintEntityZeiritsuTotal, because its fields are read
                    // without a null check.
                    PrintEntityZeiritsuTotal zeiritsuTotal = context.Record as PrintEntityZeiritsuTotal;
                    if (itemName == "ZeiritsuCaption")
                    {
                        DrawZeiritsuCaption(context, zeiritsuTotal.Zeiritsu);
                    }
                    else if (itemName == "Money")
                    {
                        DrawZeiritsuTotal(context, zeiritsuTotal);
                    }
                }

                // This test stands outside the else-if chain, but no earlier branch matches a
                // ZeiUchiwake row. Every item on such a row is cancelled, and only the
                // product-name slots are queued.
                if (context.RowType == "ZeiUchiwake")
                {
                    // The pair links the top and bottom product-name items through their ray_eda
                    // numbers, and is null when no pair exists.
                    BERAY pairItem = GetZeiUchiwakePairItem(ray);
                    bool isTopItem = itemName.StartsWith("ProductName_") || itemName.StartsWith("ProductName2_");
                    bool isBottomItem = itemName.StartsWith("ProductNameBottom_") || itemName.StartsWith("ProductName2Bottom_");

                    context.Item.Cancel = true;
                    // A top item qualifies through its own ray_intg34, a bottom item through its
                    // pair's.
                    if ((isTopItem && ray.ray_intg34 == 1) || (isBottomItem && pairItem != null && pairItem.ray_intg34 == 1))
                    {
                        PrintEntityZeiUchiwake zeiUchiwakeRecord = context.Record as PrintEntityZeiUchiwake;
                        if ((isTopItem && OutputTool.CanOutputZeiUchiwake(ray, pairItem))
                            || (isBottomItem && OutputTool.CanOutputZeiUchiwake(pairItem, ray)))
                        {
                            context.Item.Value = zeiUchiwakeRecord.Uchiwake;
                        }
                        else
                        {
                            // An empty string keeps the slot in the layout without printing
                            // breakdown text.
                            context.Item.Value = string.Empty;
                        }
                        // DrawTwoStepItemDetail draws these one-side items and then clears the
                        // manager.
                        TwoStepsItemManagerDetailOnlyOneSide.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { IsPrintSection = true });
                    }
                }

                #endregion
            }
        }

        /// <summary>
        /// 税抜合計行の項目を描画する
        /// </summary>
        /// <param name="itemName">項目名</param>
        /// <param name="context">帳票作成のコンテキスト情報</param>
        /// <param name="ray">項目の設定</param>
        private void DrawZeinukiTotalRowItems(string itemName, DocumentContext context, BERAY ray)
        {
            // Money-type columns of the without-tax row read SlipTotal through the same key
            // mapping used for the header totals.
            if (itemName == "CostPriceMoney" || itemName == "SalesPriceMoney" || itemName == "StandardMoney" || itemName == "GrossMargin"
                || itemName == "TaxOutDetails" || itemName == "TaxInDetails")
            {
                string moneyText = OutputUtilityEx.GetMoneyText(SlipTotal.Get(GetTotalKey(itemName)), context, string.Empty, string.Empty);
                SetValue(context, moneyText);
            }
            else if (itemName == "Boxes")
            {
                // Box and quantity columns use the total-level digit caches, matching the digit
                // widths of the header totals.
                context.Item.Value = SlipTotal.Get(TotalKeyDef.Hakosu);
                OutputTool.DrawHakosu(context, m_HakosuKetaTotalCache, ray);
            }
            else if (itemName.StartsWith("Amount_"))
            {
                decimal suryo = SlipTotal.Get(TotalKeyDef.Suryo);
                if (suryo == decimal.Zero)
                {
                    context.Item.Cancel = true;
                    return;
                }
                DrawAmount(context, suryo, m_SuryoKetaTotalCache, MasterType.Souko);
            }
            else if (itemName.StartsWith("TaniKubun1Amount_"))
            {
                decimal baraSuryo = SlipTotal.Get(TotalKeyDef.TaniKubun1Suryo);
                if (baraSuryo == decimal.Zero)
                {
                    context.Item.Cancel = true;
                    return;
                }
                DrawAmount(context, baraSuryo, m_TaniKubun1SuryoKetaTotalCache, MasterType.Souko);
            }
            else if (itemName == "ProfitRate")
            {
                // The profit rate uses the header's figures and removes Tyosei lines' net amounts
                // from the money total, as ProfitRateTotal_ does for header scope.
                decimal ararieki = CurrentHeader.GrossMarginTotal;
                decimal kingaku = CurrentHeader.MoneyTotal - ((BEInputMIT)CurrentHeader).InputMITDList.Sum(delegate(BEInputMITD mitd)
                {
                    return mitd.MasterKubun != MasterType.Tyosei ? decimal.Zero : mitd.Kingaku - mitd.UchiZeigaku;
                });
                decimal uchizei = CurrentHeader.TaxInTotal;
                string rateText = OutputUtilityEx.GetMoneyText(CalcInput.CalcRitsu(ararieki, kingaku, uchizei), 1, 1, context, ray.ray_intg4 == 0, false);
                SetValue(context, rateText);
            }
            else if (itemName == "ProductItem1" || itemName == "ProductItem2" || itemName == "ProductItem3"
                || itemName == "SalesItem1" || itemName == "SalesItem2" || itemName == "SalesItem3")
            {
                // Added items read their slip bucket through GetTotalKey and format with the
                // item's configured digits.
                decimal value = SlipTotal.Get(GetTotalKey(itemName));
                Digit digit = GetAddItemDigit(itemName);
                DrawDecimalItem(context, value, digit);
            }
        }

        /// <summary>
        /// 税込合計行に税抜合計行の項目を表示するかどうかを取得する
        /// </summary>
        /// <param name="context">帳票作成のコンテキスト情報</param>
        /// <returns>表示する場合はtrue</returns>
        private bool IsCopyZeinukiTotalItems(DocumentContext context)
        {
            // Only tax-included variants 2 and 3, the ones used when the slip has no outer tax,
            // can carry the without-tax columns.
            if (!(context.Record is PrintEntityTaxInTotal2) && !(context.Record is PrintEntityTaxInTotal3))
            {
                return false;
            }

            IEnumerable<BERAY> totalRays = BERAYCollection.Where(delegate(BERAY ray) { return ray.ray_flid == 3; });
            // First throws InvalidOperationException when no entry has that ray_eda, so the eda 2,
            // 3 and 4 switches must exist.
            bool zeinukiEnabled = totalRays.First(delegate(BERAY target) { return target.ray_eda == 2; }).ray_intg1 == 0;
            bool syouhizeiEnabled = totalRays.First(delegate(BERAY target) { return target.ray_eda == 3; }).ray_intg1 == 0;
            bool zeikomiEnabled = totalRays.First(delegate(BERAY target) { return target.ray_eda == 4; }).ray_intg1 == 0;

            return zeinukiEnabled && syouhizeiEnabled && zeikomiEnabled;
        }

        /// <summary>
        /// 合計項目を表示条件ごとに振り分ける
        /// </summary>
        /// <param name="context">帳票作成のコンテキスト情報</param>
        /// <param name="ray">項目の設定</param>
        /// <param name="totalCondition">合計の表示条件</param>
        private void DrawTotalItem(DocumentContext context, BERAY ray, PrintTotalCondition totalCondition)
        {
            // This is the same deferral rule as in the money-total branch. The top-page and
            // last-page lists keep one entry per name, and the page list appends.
            bool layoutFlag = ray.ray_intg26 > 6;

            if (totalCondition == PrintTotalCondition.TotalForLast)
            {
                AutoLayoutItem layoutItem = new AutoLayoutItem(context, layoutFlag);
                AutoLayoutItem existItem = m_LastPageTotalItemList.Find(delegate(AutoLayoutItem item) { return item.Name == layoutItem.Name; });
                if (existItem == null)
                {
                    m_LastPageTotalItemList.Add(layoutItem);
                }
                else
                {
                    existItem.Text = layoutItem.Text;
                }
                context.Item.Cancel = true;
            }
            else if (totalCondition == PrintTotalCondition.PageTotalForAll)
            {
                m_PageTotalItemList.Add(new AutoLayoutItem(context, layoutFlag));
                context.Item.Cancel = true;
            }
            else if (totalCondition == PrintTotalCondition.TotalForTop)
            {
                AutoLayoutItem layoutItem = new AutoLayoutItem(context, layoutFlag);
                AutoLayoutItem existItem = m_TopPageTotalItemList.Find(delegate(AutoLayoutItem item) { return item.Name == layoutItem.Name; });
                if (existItem == null)
                {
                    m_TopPageTotalItemList.Add(layoutItem);
                }
                else
                {
                    existItem.Text = layoutItem.Text;
                }
                context.Item.Cancel = true;
            }
        }

        /// <summary>
        /// マスター区分ごとに項目を出力するかどうかを判定する
        /// </summary>
        /// <param name="masterType">マスター区分</param>
        /// <param name="itemName">項目名</param>
        /// <returns>出力する場合はtrue</returns>
        private bool CheckMasterKubun(MasterType masterType, string itemName)
        {
            // Each master type hides its own set of columns. Types without a case, such as Souko,
            // show every column.
            switch (masterType)
            {
                case MasterType.Zatsu:
                    if (itemName.StartsWith("ModelNumber_") || itemName.StartsWith("ModelNumberBottom_") || itemName == "Color" || itemName == "Size"
                        || itemName == "WarehouseCode" || itemName == "WarehouseName" || itemName == "StandardPrice" || itemName == "Count"
                        || itemName == "Boxes" || itemName == "OriginalUnitPrice" || itemName.StartsWith("Amount") || itemName.StartsWith("TaniKubun1Amount")
                        || itemName.StartsWith("Unit") || itemName.StartsWith("TaniKubun1Unit") || itemName == "UnitPrice" || itemName == "SalesUnitPrice"
                        || itemName == "SalesItem1" || itemName == "SalesItem2" || itemName == "SalesItem3"
                        || itemName == "ProductItem1" || itemName == "ProductItem2" || itemName == "ProductItem3"
                        || itemName == "TaniKubun" || itemName == "TaniComment")
                    {
                        return false;
                    }
                    break;
                case MasterType.Tyosei:
                    if (itemName.StartsWith("ModelNumber_") || itemName.StartsWith("ModelNumberBottom_") || itemName == "Color" || itemName == "Size"
                        || itemName == "WarehouseCode" || itemName == "WarehouseName" || itemName == "StandardPrice" || itemName == "Count"
                        || itemName == "Boxes" || itemName.StartsWith("Amount") || itemName.StartsWith("TaniKubun1Amount") || itemName.StartsWith("Unit")
                        || itemName.StartsWith("TaniKubun1Unit") || itemName == "OriginalUnitPrice" || itemName == "CostPriceMoney" || itemName == "UnitPrice"
                        || itemName == "GrossMargin" || itemName == "ProfitRate" || itemName == "SalesUnitPrice"
                        || itemName == "SalesItem1" || itemName == "SalesItem2" || itemName == "SalesItem3"
                        || itemName == "ProductItem1" || itemName == "ProductItem2" || itemName == "ProductItem3"
                        || itemName == "TaniKubun" || itemName == "TaniComment" || itemName == "CostTaxIncludedDivision" || itemName == "CostZeiritsu")
                    {
                        return false;
                    }
                    break;
                case MasterType.Nebiki:
                    if (itemName.StartsWith("ModelNumber_") || itemName.StartsWith("ModelNumberBottom_") || itemName == "Color" || itemName == "Size"
                        || itemName == "WarehouseCode" || itemName == "WarehouseName" || itemName == "Count" || itemName == "Boxes"
                        || itemName == "UnitPrice" || itemName == "CostPriceMoney" || itemName == "OriginalUnitPrice" || itemName == "ProfitRate"
                        || itemName == "SalesUnitPrice" || itemName == "SalesPriceMoney" || itemName == "StandardPrice" || itemName == "StandardMoney"
                        || itemName == "SalesItem1" || itemName == "SalesItem2" || itemName == "SalesItem3"
                        || itemName == "ProductItem1" || itemName == "ProductItem2" || itemName == "ProductItem3"
                        || itemName == "TaniKubun" || itemName == "TaniComment" || itemName == "CostTaxIncludedDivision" || itemName == "CostZeiritsu")
                    {
                        return false;
                    }
                    break;
                // Rei lines hide prices, amounts, taxes and remarks, leaving mainly the
                // descriptive columns.
                case MasterType.Rei:
                    if (itemName == "WarehouseCode" || itemName == "WarehouseName" || itemName == "UnitPrice" || itemName == "OriginalUnitPrice"
                        || itemName == "CostPriceMoney" || itemName == "ProfitRate" || itemName == "SalesUnitPrice" || itemName == "SalesPriceMoney"
                        || itemName == "Money" || itemName == "GrossMargin" || itemName == "TaxInDetails" || itemName == "TaxOutDetails"
                        || itemName == "TaxIncludedDivision" || itemName == "TaxDivision" || itemName == "StandardPrice" || itemName == "StandardMoney"
                        || itemName == "Remarks" || itemName == "SalesItem1" || itemName == "SalesItem2" || itemName == "SalesItem3"
                        || itemName == "ProductItem1" || itemName == "ProductItem2" || itemName == "ProductItem3"
                        || itemName == "TaniKubun" || itemName == "TaniComment" || itemName == "CostTaxIncludedDivision" || itemName == "CostZeiritsu")
                    {
                        return false;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// 伝票ヘッダの合計値を取得する
        /// </summary>
        /// <param name="itemName">項目名</param>
        /// <returns>合計値</returns>
        private decimal GetSlipTotal(string itemName)
        {
            // These are the header's precomputed slip totals, used by GetTotal for the top-page
            // and last-page conditions and by the tax rows. Unknown names give 0.
            switch (GetTotalItemName(itemName))
            {
                case "BoxesTotal":
                    return CurrentHeader.BoxesTotal;
                case "MoneyTotal":
                    return CurrentHeader.MoneyTotal;
                case "SalesPriceMoneyTotal":
                    return CurrentHeader.SalesPriceMoneyTotal;
                case "StandardMoneyTotal":
                    return CurrentHeader.StandardMoneyTotal;
                case "GrossMarginTotal":
                    return CurrentHeader.GrossMarginTotal;
                case "TaxOutTotal":
                    return CurrentHeader.TaxOutTotal;
                case "TaxInTotal":
                    return CurrentHeader.TaxInTotal;
                case "CostPriceTotal":
                    return CurrentHeader.CostPriceTotal;
                case "TaxIncludedTotal":
                    return CurrentHeader.TaxIncludedTotal;
                case "AmountTotal":
                    return CurrentHeader.AmountTotal;
                case "TaniKubun1AmountTotal":
                    return CurrentHeader.TaniKubun1AmountTotal;
                case "ProductItem1Total":
                    return CurrentHeader.ProductItem1Total;
                case "ProductItem2Total":
                    return CurrentHeader.ProductItem2Total;
                case "ProductItem3Total":
                    return CurrentHeader.ProductItem3Total;
                case "SalesItem1Total":
                    return CurrentHeader.SalesItem1Total;
                case "SalesItem2Total":
                    return CurrentHeader.SalesItem2Total;
                case "SalesItem3Total":
                    return CurrentHeader.SalesItem3Total;
                default:
                    return decimal.Zero;
            }
        }

        /// <summary>
        /// 表示条件に応じた合計値を取得する
        /// </summary>
        /// <param name="totalCondition">合計の表示条件</param>
        /// <param name="itemName">項目名</param>
        /// <returns>合計値</returns>
        private decimal GetTotal(PrintTotalCondition totalCondition, string itemName)
        {
            // The condition picks the source. TotalForLast and TotalForTop use the header's
            // full-slip figures, TotalForAll uses the running SlipTotal, and PageTotalForAll uses
            // PageTotal. Any other condition gives 0.
            decimal total = decimal.Zero;
            switch (totalCondition)
            {
                case PrintTotalCondition.TotalForLast:
                case PrintTotalCondition.TotalForTop:
                    total = GetSlipTotal(itemName);
                    break;
                case PrintTotalCondition.TotalForAll:
                    total = SlipTotal.Get(GetTotalKey(itemName));
                    break;
                case PrintTotalCondition.PageTotalForAll:
                    total = PageTotal.Get(GetTotalKey(itemName));
                    break;
            }
            return total;
        }

        #endregion

        #region OnEndPage
        /// <summary>
        /// 改ページ時の処理
        /// </summary>
        /// <param name="context">帳票作成のコンテキスト情報</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands", Justification = "移行対応の為無視します。印刷処理は外部からは使用させません。")]
        protected override void OnEndPage(DocumentContext context)
        {
            // The order matters. Deferred totals are drawn first, then comments and breakdown. The
            // slip index is recorded last, so the top-page tests in this method still see the
            // current page as the top page.
            base.OnEndPage(context);

            // ページ合計
            m_PageTotalItemList.ForEach(delegate(AutoLayoutItem item)
            {
                // Page totals are drawn on every page and the list is emptied right after, so the
                // next page collects its own.
                OutputUtilityEx.DrawItemCore(context.DrawContext, item);
            });
            m_PageTotalItemList.Clear();
            // 鏡頭
            if (IsTopSlip)
            {
                // Top-page totals are drawn only on the slip's first page.
                this.m_TopPageTotalItemList.ForEach(delegate(AutoLayoutItem item)
                {
                    OutputUtilityEx.DrawItemCore(context.DrawContext, item);
                });
            }
            // Last-page totals are drawn when the next page begins another slip or the document
            // ends. The detail numbering and line position then restart.
            if (IsChangeNextSlip || context.DocumentEndRecord)
            {
                // 最終ページ
                m_LastPageTotalItemList.ForEach(delegate(AutoLayoutItem item)
                {
                    OutputUtilityEx.DrawItemCore(context.DrawContext, item);
                });
                this.m_DetailNumber = 1;
                this.m_CurrentRowCount = 0;
            }

            // Both lists are cleared even when they were not drawn, so entries queued on a page
            // that was neither top nor last are discarded.
            m_LastPageTotalItemList.Clear();
            m_TopPageTotalItemList.Clear();

            // The customer name and honorific layouts are drawn before their managers are cleared,
            // because both draw from the collected AutoLayoutItems.
            DrawTwoStepHeader(context.DrawContext);
            DrawAutoLayoutItemKeisyo(context.DrawContext);
            AutoLayoutItemManager.Clear();
            TwoStepsBottomText.Clear();

            DrawComment(context);
            DrawZeiUchiwake(context);

            // Recording the slip here makes IsTopSlip and DrawComment treat its later pages as
            // non-top. Adding the same index again leaves Contains unchanged.
            m_PrintedSlipNo.Add(SlipIndex);
        }
        #endregion

        #region コメント・税内訳表示部分

        /// <summary>
        /// コメント部分の描画
        /// </summary>
        private void DrawComment(DocumentContext context)
        {
            // This is the same test as IsTopSlip: top-only comments print only on the slip's first
            // page.
            if (!m_PrintedSlipNo.Contains(SlipIndex))
            {
                m_CommentItemTopList.ForEach(delegate(AutoLayoutItem item)
                {
                    OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1);
                });
            }

            // Comments for all pages print on every page. The lists are refilled by
            // OnBeginItemCommon and emptied below.
            m_CommentItemAllList.ForEach(delegate(AutoLayoutItem item)
            {
                OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1);
            });
            // Last-page comments appear on the page that ends the slip or the document.
            if (IsChangeNextSlip || context.DocumentEndRecord)
            {
                m_CommentItemLastList.ForEach(delegate(AutoLayoutItem item)
                {

                    OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1);
                });
            }

            // Every comment list is emptied after each page, drawn or not.
            m_CommentItemTopList.Clear();
            m_CommentItemAllList.Clear();
            m_CommentItemLastList.Clear();
        }

        /// <summary>
        /// 税内訳部分の描画
        /// </summary>
        private void DrawZeiUchiwake(DocumentContext context)
        {
            // Unlike the comments, the top-only breakdown uses PageInSlip == 1 to detect the first
            // page.
            if (this.PageInSlip == 1)
            {
                this.m_ZeiUchiwakeItemTopList.ForEach(delegate(AutoLayoutItem item)
                {

                    OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1);
                });
            }
            this.m_ZeiUchiwakeItemAllList.ForEach(delegate(AutoLayoutItem item)
            {

                OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1);
            });
            // The last-page breakdown follows the same slip-end or document-end rule as the
            // last-page totals.
            if (IsChangeNextSlip || context.DocumentEndRecord)
            {
                this.m_ZeiUchiwakeItemLastList.ForEach(delegate(AutoLayoutItem item)
                {

                    OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1);
                });
            }

            // The breakdown lists are emptied after each page, drawn or not.
            this.m_ZeiUchiwakeItemTopList.Clear();
            this.m_ZeiUchiwakeItemAllList.Clear();
            this.m_ZeiUchiwakeItemLastList.Clear();
        }

        /// <summary>
        /// 税内訳文字列の作成
        /// </summary>
        /// <param name="beZeiUchiwakeList">税内訳リスト</param>
        /// <returns>税内訳文字列</returns>
        private string CreateZeiUchiwakeString(List<BEInputMITZ> beZeiUchiwakeList)
        {
            // The method returns an empty string when the list is null or no entry passes the same
            // filter used in OnAfterRecordOutput. Otherwise the result is the caption followed by
            // one line per qualifying entry.
            if (beZeiUchiwakeList == null || beZeiUchiwakeList.Count(
                delegate(BEInputMITZ target)
                {
                    return ((target.SotoZeiGokei + target.UchiZeiGokei) != 0) || ((target.KingakuGokei != 0) && target.ZeiRitsu != 0);
                })
                 == 0)
            {
                return string.Empty;
            }

            string uchiwake = KomokuEdit.ZeiUchiwakeCaption;

            // List.Sort reorders the header's own list in place. Later readers, including the
            // FindAll in OnAfterRecordOutput for later records, therefore see the sorted order.
            beZeiUchiwakeList.Sort(
                    delegate(BEInputMITZ x, BEInputMITZ y)
                    {
                        // Higher rates come first. For example, 10 sorts before 8.
                        int result = y.ZeiRitsu.CompareTo(x.ZeiRitsu);

                        if (result == 0)
                        {
                            // Entries with equal rates are ordered by UriageZeiSyubetsu, also in
                            // descending order.
                            result = y.UriageZeiSyubetsu.CompareTo(x.UriageZeiSyubetsu);
                        }
                        return result;
                    }
                );

            beZeiUchiwakeList.ForEach(delegate(BEInputMITZ mitz)
            {
                // The filter is applied again, because the sorted list still holds entries the
                // count above ignored.
                if (((mitz.SotoZeiGokei + mitz.UchiZeiGokei) != 0) || ((mitz.KingakuGokei != 0) && mitz.ZeiRitsu != 0))
                {
                    // Each line is placed on its own line with Environment.NewLine after the
                    // caption.
                    uchiwake += Environment.NewLine + KomokuEdit.EditZeiUchiwakeText(mitz.ZeiRitsu, mitz.KingakuGokei, mitz.SotoZeiGokei, mitz.UchiZeiGokei
                        , 0, mitz.UriageZeiSyubetsu, this.SysInfo.KeigenZeiritsuMark);
                }
            });

            return uchiwake;
        }

        /// <summary>
        /// 税内訳を表示する2段組み項目の対になる項目を取得する
        /// </summary>
        /// <param name="mainItem">基準となる項目の設定</param>
        /// <returns>対になる項目の設定 存在しない場合はnull</returns>
        private BERAY GetZeiUchiwakePairItem(BERAY mainItem)
        {
            // The method returns the detail setting paired with a product-name item for the
            // two-step breakdown, or null when there is none.
            if (mainItem == null)
            {
                return null;
            }

            // Only detail rows (ray_flid 2) are searched.
            List<BERAY> detailRays = BERAYCollection.FindAll(delegate(BERAY ray) { return ray.ray_flid == 2; });

            // These eda values pair with the next number. For example, 102 pairs with 103.
            if (mainItem.ray_eda == 102 || mainItem.ray_eda == 138 || mainItem.ray_eda == 502 || mainItem.ray_eda == 538
                || mainItem.ray_eda == 802 || mainItem.ray_eda == 838 || mainItem.ray_eda == 1102 || mainItem.ray_eda == 1138)
            {
                return detailRays.Find(delegate(BERAY ray) { return ray.ray_eda == mainItem.ray_eda + 1; });
            }

            // These eda values pair with the previous number. For example, 103 pairs with 102.
            if (mainItem.ray_eda == 103 || mainItem.ray_eda == 139 || mainItem.ray_eda == 503 || mainItem.ray_eda == 539
                || mainItem.ray_eda == 803 || mainItem.ray_eda == 839 || mainItem.ray_eda == 1103 || mainItem.ray_eda == 1139)
            {
                return detailRays.Find(delegate(BERAY ray) { return ray.ray_eda == mainItem.ray_eda - 1; });
            }

            // Any other eda value has no pair.
            return null;
        }
        #endregion

        #region 稟議カスタマイズ用変数・メソッド

        /// <summary>
        /// The method draws the collected top and bottom detail items, first as full pairs and then
        /// the one-side breakdown items. It then clears both managers so the next record starts
        /// empty.
        /// </summary>
        private void DrawTwoStepItemDetail(DrawContext drawContext)
        {
            DrawTwoStepDetail(drawContext, "ProductName", "ProductNameBottom");

            DrawTwoStepDetail(drawContext, "ProductName2", "ProductName2Bottom");

            DrawTwoStepDetail(drawContext, "ModelNumber", "ModelNumberBottom");

            DrawTwoStepDetailOnlyOneSide(drawContext, "ProductName", "ProductNameBottom");

            DrawTwoStepDetailOnlyOneSide(drawContext, "ProductName2", "ProductName2Bottom");

            TwoStepsItemManagerDetail.Clear();
            TwoStepsItemManagerDetailOnlyOneSide.Clear();
        }

        /// <summary>
        /// The method draws the header customer name as a top and bottom pair, then clears the
        /// header manager for the next page.
        /// </summary>
        private void DrawTwoStepHeader(DrawContext drawContext)
        {
            DrawTwoStepHeader(drawContext, "CustomerName1", "CustomerName1Bottom");
            TwoStepsItemManagerHeader.Clear();
        }

        protected override int SectionCount
        {
            // Returns 1 as this document's SectionCount.
            get { return 1; }
        }

        private void DrawAutoLayoutItemKeisyo(DrawContext drawContext)
        {
            // The names must match the item names that OnBeginItemCommon queues, and the values
            // come from the current header.
            KeisyoManager keisyo = new KeisyoManager();
            keisyo.Names.Keisyo = "HonorificTitle";
            keisyo.Names.Name1 = "CustomerName1";
            keisyo.Names.Name1Bottom = "CustomerName1Bottom";
            keisyo.Names.Name2 = "CustomerName2";
            keisyo.Names.Senpo = "CustomerChargeName";
            keisyo.Values.Name1 = this.CurrentHeader.CustomerName1;
            keisyo.Values.Name2 = this.CurrentHeader.CustomerName2;
            keisyo.Values.Senpo = this.CurrentHeader.CustomerChargeName;
            // The second honorific setting comes from the header's InputMITH, so the header must
            // support the BEInputMIT cast.
            keisyo.SenpoKeiyo = ((BEInputMIT)this.CurrentHeader).InputMITH.Keisyo2;
            DrawKeisyo(drawContext, keisyo);
        }
        #endregion
    }
}
