/*
 * Fills a form layout with a billing document: for each page it fills header items with customer
 * data and period amounts, and detail items with slip, receipt, delivery and tax rows. The output
 * framework calls the overrides in a fixed cycle. OnBeginDocument resets per-run state.
 * OnBeginPage advances MainPage and m_SubPage and decides m_IsKagami, the flag that gates the
 * summary amounts. NeedToNextPage counts rows against FixRowCount and breaks pages on customer,
 * delivery or IsHikaeData changes; when a run started as a preview is actually printed, it also
 * queues customers and sends them in BlockCount-sized batches through UpdateSeikyuInfo. Honorific
 * and tax-breakdown items are collected while items are filled and drawn in OnEndPage, which then
 * clears them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORMETO.Kon.BusinessEntity;
using TORMETO.OutputTools;
using TORMETO.Kon.ClientProxy;
using TORMETO.Kon.Tools;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Common;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.BaseFramework;
using TORMETO.UITools;

namespace TORMETO.Kon.Client.Format.HR200 {
    /// <summary>
    /// HR200-トランザクション・請求書兼売上伝票の出力を行います。
    /// </summary>
    public class OutputDocumentSeikyu : OutputDocumentFFBase {

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sysInfo">業務SEDからの共通同一実体群を、出力業務用Dllに渡すため</param>
        /// <param name="beRayCollection">出力レイアウト情報</param>
        internal OutputDocumentSeikyu(BESysInfo sysInfo, List<BERAY> beRayCollection)
            : base(sysInfo, beRayCollection) {
        }

        #endregion コンストラクタ

        #region プロパティ

        /// <summary>主ページ番号。イベント内部では1スタート。</summary>
        public int MainPage { get; set; }

        /// <summary>主ページ番号を設定済みであるかどうか（顧客マスタで指定した主ページ番号を上書きしない）</summary>
        public bool IsSetPageNo { get; set; }

        /// <summary>主ページ番号を納入先毎に１スタートにするためのフラグ。</summary>
        private bool IsInitialMainPage { get; set; }

        /// <summary>売上伝票の売上明細行数</summary>
        public int UriageMeisaiRow { get; set; }

        /// <summary>【HR200請求書】行数固定数</summary>
        public int FixRowCount { get; set; }

        /// <summary>請求書印刷条件情報</summary>
        public BEH5100PrintProp BeH5100PrintProp { get; set; }

        /// <summary>請求書名称</summary>
        public string SeikyuYoshiMei { get; set; }

        /// <summary>呼出し元ID</summary>
        public string CallerId { get; set; }

        /// <summary>出力動作の前回情報（True:プレビュー）</summary>
        public OutputMethodType OutputMethod { get; set; }

        /// <summary>印刷条件情報</summary>
        public PrintCondition PrintSettings { get; set; }

        /// <summary>更新対象の請求先のリスト</summary>
        private List<BEH5100Header> m_UpdateSeikyusakiList = new List<BEH5100Header>();

        #endregion プロパティ

        #region メンバ

        /// <summary>
        /// Sub-page counter within the current group of pages. OnBeginPage sets it to 0 when the
        /// customer or IsHikaeData changes and then increments it, so the first page of a group is
        /// 1. The "PageInner" header item prints it against the customer's PageTotal.
        /// </summary>
        private int m_SubPage;
        /// <summary>
        /// True when the current page shows the group's summary amounts. When false, LastCharge,
        /// Receipt, Carrying, Purchase, Tax, Charge and SlipCount are cancelled, as are FixItem
        /// items with ray_intg5 equal to 1 and the Top tax-breakdown lists. OnBeginPage recomputes
        /// it from the current and previous records.
        /// </summary>
        private bool m_IsKagami;
        /// <summary>
        /// Lines used on the current page. OnBeginPage zeroes it, and NeedToNextPage adds the
        /// height of the current record, its ruled line and the next record. A page break follows
        /// once it exceeds FixRowCount. OnBeforeRecordOutput reads it to decide whether a
        /// ZeiUchiwake row gets a ruled-line row.
        /// </summary>
        private int RowCount;
        /// <summary>
        /// Bookmark code of the last PDF bookmark set. A new bookmark is emitted only when a
        /// record's BookMarkCode differs, so consecutive records with the same code share one
        /// bookmark.
        /// </summary>
        private string m_BookMarkCode = "";
        /// <summary>
        /// Customer name 1 captured from the RequestName1_ header item during the page.
        /// DrawAutoLayoutItem places the honorific relative to it, and OnEndPage resets it to
        /// empty.
        /// </summary>
        private string m_TokuisakiMei1 = "";
        /// <summary>
        /// Customer name 2 captured from the RequestName2_ header item. It is used and reset in the
        /// same way as m_TokuisakiMei1.
        /// </summary>
        private string m_TokuisakiMei2 = "";
        /// <summary>
        /// Contact name captured from the RequestChargeName_ header item. DrawAutoLayoutItem tries
        /// to place the honorific next to this name first, and OnEndPage resets it.
        /// </summary>
        private string m_SenpoTantosyaMei = "";
        /// <summary>
        /// Customers already passed to the service update by UpdateSeikyuInfo. A customer in this
        /// list is never queued again, and the remaining-customers step excludes them.
        /// OnBeginDocument replaces it with an empty list.
        /// </summary>
        private List<BEH5100Header> m_Updateds = new List<BEH5100Header>();

        /// <summary>請求書・税率ごとの微妙な異常対処用未印刷データのみ処理フラグ</summary>
        private bool m_IsNonOutputUpdate;

        /// <summary>請求先リスト</summary>
        public List<BEH5100Header> SeikyusakiList  { get; set; }
        /// <summary>微妙な異常を抱えた未印刷データの請求先リスト</summary>
        public List<BEH5100Header> NonOutputSeikyusakiList  { get; set; }

        /// <summary>
        /// Tax-breakdown items whose layout row says PrintPageCondition.Top. DrawZeiUchiwake draws
        /// them only when m_IsKagami is true and clears the list at every page end.
        /// </summary>
        private List<AutoLayoutItem> m_ZeiUchiwakeItemTopList = new List<AutoLayoutItem>();
        /// <summary>
        /// Tax-breakdown items marked PrintPageCondition.All. DrawZeiUchiwake draws them on every
        /// page unless the delivery page-break rule discards them, then clears the list.
        /// </summary>
        private List<AutoLayoutItem> m_ZeiUchiwakeItemAllList = new List<AutoLayoutItem>();
        /// <summary>
        /// Tax-breakdown items marked PrintPageCondition.Last. DrawZeiUchiwake draws them only when
        /// the document ends or the customer, delivery destination or IsHikaeData changes between
        /// the previous and current record.
        /// </summary>
        private List<AutoLayoutItem> m_ZeiUchiwakeItemLastList = new List<AutoLayoutItem>();
        /// <summary>
        /// Tax-breakdown total items for the Top position. DrawZeiUchiwakeGokei handles them with
        /// the same rules as m_ZeiUchiwakeItemTopList.
        /// </summary>
        private List<AutoLayoutItem> m_ZeiUchiwakeGokeiItemTopList = new List<AutoLayoutItem>();
        /// <summary>
        /// Tax-breakdown total items drawn on every page by DrawZeiUchiwakeGokei, unless the
        /// delivery page-break rule discards them.
        /// </summary>
        private List<AutoLayoutItem> m_ZeiUchiwakeGokeiItemAllList = new List<AutoLayoutItem>();
        /// <summary>
        /// Tax-breakdown total items drawn by DrawZeiUchiwakeGokei only at the end of a customer,
        /// delivery or IsHikaeData group, or at document end.
        /// </summary>
        private List<AutoLayoutItem> m_ZeiUchiwakeGokeiItemLastList = new List<AutoLayoutItem>();
        #endregion メンバ

        #region イベントリスナ
        /// <summary>
        /// レコード出力前
        /// データソースの各要素を出力する際に呼びだされます。
        /// </summary>
        /// <param name="context">コンテクスト</param>
        /// <remarks>
        /// 行の高さを調整する場合など、全ての要素に対して共通の処理を行う場合に使用します
        /// </remarks>
        /// <codecompletion >
        /// <typeparam name="OutputDocument" optimize="no"/>
        /// <typeparam name="DocumentContext" optimize="no"/>
        ///<typeparam name="IKonTransaction" optimize="no"/>
        ///<typeparam name="DataSource" optimize="no"/>
        /// <typeparam name="IList&lt;T&gt;" optimize="no" warning="LIst&lt;(DataSource));"/>
        /// <typeparam name="IKonOutputEntity" optimize="no"/>
        ///<typeparam name="BEH5100OutputEntityFF_TC" optimize="no"/>
        /// </codecompletion>
        protected override void OnBeginPage(DocumentContext context) {

            // csIncludeStart
            H5100OutputEntityFF current = context.Record as H5100OutputEntityFF;

            //改ページの制御用　Start
            H5100OutputEntityFF previous = context.PeekPreviousRecord() as H5100OutputEntityFF;
            // The header is a list of conditions of which only the first element is read, here and
            // in every other event, so it must hold at least one entry.
            List<BEH5100Condition> condition = context.Header as List<BEH5100Condition>;

            // Runs once per document, on the first page of a pass where the run was started as a
            // preview (OutputMethod) but this pass really prints (context.IsPreview false) and the
            // billing form is not KanikoshinKotei. Setting m_IsNonOutputUpdate afterwards keeps
            // later pages from repeating it, and OnBeginDocument clears the flag for the next run.
            if (OutputMethod == OutputMethodType.Preview && context.IsPreview == false && condition[0].SeikyuKeitai != SeikyuSeisanKeitaiType.KanikoshinKotei && m_IsNonOutputUpdate == false) {
                //微妙な不具合で印刷待ちになってしまったデータの請求情報を更新
                UpdateNonOutputSeikyuInfo(condition[0]);
                m_IsNonOutputUpdate = true;
            }

            // The first record has no previous record, so MainPage is not advanced here and
            // m_SubPage goes from the 0 set by OnBeginDocument to 1.
            if (previous != null)
            {
                //i前レコードの請求先コードと現在レコードの請求先コードが同じでない場合、主ページ番号カウントアップ
                if (current.SeikyusakiCode != previous.SeikyusakiCode)
                {
                    // With IsDojiInsatsuHikae off, every change of customer advances MainPage.
                    // With it on, MainPage advances only when the record before the change was
                    // insert data (IsHikaeData), so the normal and insert parts of one customer
                    // are not counted as separate main pages.
                    if (condition[0].IsDojiInsatsuHikae == false || (condition[0].IsDojiInsatsuHikae && previous.IsHikaeData))
                    {
                        // MainPage wraps instead of growing past six digits. For example, 999999
                        // becomes 1, while 41 becomes 42.
                        if (MainPage == 999999)
                        {
                            MainPage = 1;
                        }
                        else
                        {
                            MainPage++;
                        }
                    }
                }
                else if (current.SeikyusakiCode == previous.SeikyusakiCode)
                {
                    //Ver2.8差込フラグが変わった時も主ページはカウントアップ
                    if (previous.IsHikaeData != current.IsHikaeData && previous.IsHikaeData && !current.IsHikaeData)
                    {
                        // Within the same customer, MainPage also advances when output moves from
                        // insert data back to normal data (previous IsHikaeData true, current
                        // false). It uses the same 999999 wrap as above.
                        if (MainPage == 999999)
                        {
                            MainPage = 1;
                        }
                        else
                        {
                            MainPage++;
                        }
                    }
                }

                //i前レコードの請求先コードと現在レコードの請求先コードが同じでない場合、またはVer2.8　差込フラグが変わった時、従ページ番号リセット※同時印刷時を除く（TMSS-16073 対応）
                if (current.SeikyusakiCode != previous.SeikyusakiCode || (current.SeikyusakiCode == previous.SeikyusakiCode && previous.IsHikaeData != current.IsHikaeData))
                {
                    // The sub-page count restarts on a change of customer or of IsHikaeData. Under
                    // simultaneous printing it also restarts after a BikoKaiPage record that was
                    // not insert data. The increment below then makes the new group start at 1.
                    m_SubPage = 0;
                }
                else if(previous.DataKubun == BEH5100.DataKubunType.BikoKaiPage && !previous.IsHikaeData && condition[0].IsDojiInsatsuHikae == true)
                {
                    m_SubPage = 0;
                }
            }

            // Increment after the possible reset, so the first page of every group is sub-page 1
            // and each later page of it adds one.
            m_SubPage++;
            //行数リセット
            RowCount = 0;

            //納入先毎　主ページ番号１スタート対応　顧客マスタの主ページ番号取得
            if (IsInitialMainPage)
            {
                // IsInitialMainPage is set only by OnBeginDocument. The first page of each
                // document therefore takes its start number from condition PageStartNo instead of
                // the counting above, and later pages count on from it.
                MainPage = condition[0].PageStartNo;
                IsInitialMainPage = false;
            }

            // m_IsKagami is decided only when the current record exists. When current is null, the
            // value from the previous page stays in force.
            if (current != null && previous != null) {
                //改納入ページにチェック ON かつ 定型書式２でない、定型書式５でない、納入先改ページ ON かつ 改ページの場合
                if (current.IsNonyusaki &&  condition[0].MeisaiBunrui == MeisaiBunruiType.Shiharaisaki && condition[0].SeikyuYoshikiType != YoshikiType.Juchuu && condition[0].SeikyuYoshikiType != YoshikiType.JuchuuInatsuCop && condition[0].IsKaiPage) {

                    // このレコードは新規納入先のレコードの場合、あるいは、請求先は同じが納入先変わる場合
                    if (current.NonyusakiCode != previous.NonyusakiCode && current.SeikyusakiCode == previous.SeikyusakiCode || current.SeikyusakiCode != previous.SeikyusakiCode) {
                        // このレコードの納入先情報は請求先情報の場合
                        if (current.NonyusakiCode == current.SeikyusakiCode) {
                            m_IsKagami = true;
                        } else {
                            m_IsKagami = false;
                        }
                    }else{
                        //請求先、納品先が同一場合、差込明細行判定
                        if (current.IsHikaeData == previous.IsHikaeData){
                            m_IsKagami = false;
                        } else {
                            m_IsKagami = true;
                        }
                    }
                }else{
                    // m_IsKagami　判定は請求先が変わる場合、請求先が同じ場合、差込明細行判定
                    if (current.SeikyusakiCode != previous.SeikyusakiCode) {
                        m_IsKagami = true;
                    } else {
                        if (current.IsHikaeData == previous.IsHikaeData){
                            m_IsKagami = false;
                        } else {
                            m_IsKagami = true;
                        }
                    }

                }
            } else if (current != null && previous == null) {
                //最初のデータの場合、初期化
                //改納入ページにチェック ON かつ 定型書式２でない、定型書式５でない、納入先改ページ ON かつ 改ページの場合
                if (current.IsNonyusaki && condition[0].MeisaiBunrui == MeisaiBunruiType.Shiharaisaki && condition[0].SeikyuYoshikiType != YoshikiType.Juchuu && condition[0].SeikyuYoshikiType != YoshikiType.JuchuuInatsuCop && condition[0].IsKaiPage == true) {
                    // For the first record in per-delivery mode, the page shows summaries only
                    // when the record's delivery destination is the customer itself. In every
                    // other mode the first page always shows them.
                    if (current.NonyusakiCode == current.SeikyusakiCode) {
                        m_IsKagami = true;
                    } else {
                        m_IsKagami = false;
                    }
                } else {
                    //請求先、納品先処理
                    m_IsKagami = true;
                }

            }


            //BookMark
            if (context.OutputType == OutputType.Pdf && string.IsNullOrEmpty(current.BookMarkCode) == false && m_BookMarkCode != current.BookMarkCode) {
                // Bookmarks are set only for PDF output and only for records that carry a
                // BookMarkCode. The key is the code and names formatted by KomokuEdit.EditCode for
                // the Tokuisaki item, then trimmed.
                string bookMarkKey = KomokuEdit.EditCode(KomokuID.Tokuisaki, condition[0].SysInfo, current.BookMarkCode, current.BookMarkMei1, current.BookMarkMei2);
                context.BookMark1 = bookMarkKey.Trim();
                m_BookMarkCode = current.BookMarkCode;
            }

            // The flag becomes true on the first page of a pass that is not a preview, and stays
            // false during previews. This keeps the start number read from the customer master
            // from being shifted when printing without a preview.
            if (!IsSetPageNo) {
                if (!context.IsPreview) {
                    //読み込んだデータ(顧客マスタの主ページ番号)を設定すると、プレビューを行わずに印刷を押した時に主ページ番号がずらされないので、条件を追加する。
                    IsSetPageNo = true;
                    return;
                }
                else 
                {
                    IsSetPageNo = false;
                }
            }
            // csIncludeEnd
        }

        /// <summary>
        /// 改ページ判定
        /// 次のレコードを出力する前にページ送りが必要なら true を返します。
        /// 注意　改ページ判定処理はOnBeginPageイベントの後に行”われる”ので、
        /// OnBeginPageイベントで設定されたMainPage,SubPageは印刷に反映されない。
        /// </summary>
        /// <param name="context">コンテクスト</param>
        /// <remarks>
        /// 一行おにぎりなど、要素値しだいで改ページが必要になる場合に使用します
        /// </remarks>
        ///<codecompletion >
        /// <typeparam name="OutputDocument" optimize="no"/>
        /// <typeparam name="DocumentContext" optimize="no"/>
        ///<typeparam name="IKonTransaction" optimize="no"/>
        ///<typeparam name="DataSource" optimize="no"/>
        /// <typeparam name="IList&lt;T&gt;" optimize="no" warning="LIst&lt;(DataSource));"/>
        /// <typeparam name="IKonOutputEntity" optimize="no"/>
        ///<typeparam name="BEH5100OutputEntityFF_TC" optimize="no"/>
        /// </codecompletion>
        protected override bool NeedToNextPage(DocumentContext context) {

            // csIncludeStart
            H5100OutputEntityFF current = context.Record as H5100OutputEntityFF;
            // PeekNextRecord gives null on the last record. The break checks in the next block
            // then do not run, so only the row count below can still request a break.
            H5100OutputEntityFF next = context.PeekNextRecord() as H5100OutputEntityFF;

            List<BEH5100Condition> condition = context.Header as List<BEH5100Condition>;
            // Starts as no break. Each rule below can only turn it on, so any rule that matches
            // forces a new page.
            bool isPageBreak = false;

            // Break rules compare the current record with the next one, so they need both records.
            if (current != null && next != null) {

                //伝票明細印刷モードが違う場合、改ページ可
                if (current.IsHikaeData != next.IsHikaeData) {

                    // A switch between normal and insert data always breaks the page. When it goes
                    // from normal to insert data in a printed run that began as a preview, the
                    // customer is queued as printed first. force is true on the page equal to
                    // PrintSettings.ToPage, so the queue is flushed on the last requested page.
                    if (current.IsHikaeData == false && next.IsHikaeData == true && OutputMethod == OutputMethodType.Preview && context.IsPreview == false && condition[0].SeikyuKeitai != SeikyuSeisanKeitaiType.KanikoshinKotei) {
                        UpdateSeikyuInfo(condition[0], current, context.CurrentPage == PrintSettings.ToPage ? true : false);
                    }
                    isPageBreak = true;
                }

                //納入先毎に明細を印刷するにチェックがされている、伝票形式が定型２および５以外、納入先改ページチェックがされている場合
                if (current.IsNonyusaki == true && condition[0].MeisaiBunrui == MeisaiBunruiType.Shiharaisaki && condition[0].SeikyuYoshikiType != YoshikiType.Juchuu && condition[0].SeikyuYoshikiType != YoshikiType.JuchuuInatsuCop && condition[0].IsKaiPage == true) {

                    // 次のレコードの納入先情報と異なる場合、請求先のコードは同じ場合、改ページ、
                    if (current.NonyusakiCode != next.NonyusakiCode && current.SeikyusakiCode == next.SeikyusakiCode) {
                        // In per-delivery mode, a new delivery destination within the same
                        // customer breaks the page without queueing an update, because the
                        // customer is not finished yet.
                        isPageBreak = true;
                    } else if(current.SeikyusakiCode != next.SeikyusakiCode) {
                        // A change of customer ends that customer's pages, so in a printed run
                        // that began as a preview it is queued for the printed-status update
                        // before the break.
                        if (OutputMethod == OutputMethodType.Preview && context.IsPreview == false && condition[0].SeikyuKeitai != SeikyuSeisanKeitaiType.KanikoshinKotei) {
                            UpdateSeikyuInfo(condition[0], current, context.CurrentPage == PrintSettings.ToPage ? true : false);
                        }
                        isPageBreak = true;
                    }
                } else {

                    // 次のレコードの請求先情報と異なる場合、改ページます
                    if (current.SeikyusakiCode != next.SeikyusakiCode) {

                        // Outside per-delivery mode only a change of customer breaks the page,
                        // with the same update queueing as in the per-delivery branch.
                        if (OutputMethod == OutputMethodType.Preview && context.IsPreview == false && condition[0].SeikyuKeitai != SeikyuSeisanKeitaiType.KanikoshinKotei) {
                            UpdateSeikyuInfo(condition[0], current, context.CurrentPage == PrintSettings.ToPage ? true : false);
                        }
                        isPageBreak = true;
                    }
                }
            }
            // Runs only in a printed run that began as a preview. It predicts whether the next
            // record overflows the page (isRowNumOver), so the final update can run on the last
            // requested page. It does not itself set isPageBreak.
            if (OutputMethod == OutputMethodType.Preview && context.IsPreview == false)
            {
                bool isRowNumOver = false;

                // 次のレコードが改細明細行以外、RowCountをカウントする
                if (current.DataKubun != BEH5100.DataKubunType.BikoKaiPage)
                {
                    // The height of a record is UriageMeisaiRow lines for a sales-detail row of a
                    // sales slip and 1 for anything else. On an empty page num starts from the
                    // current record; if a next record exists, num is recomputed from the next
                    // record's height and replaces that value.
                    int num = 0;
                    if (RowCount == 0)
                    {
                        if (current.DataKubun == BEH5100.DataKubunType.UriageMeisai && current.DenpyoSyubetsu == BEH5100.DenpyoSyubetsuType.URIAGEDENPYO) {
                            num = RowCount + UriageMeisaiRow;
                        }
                        else
                        {
                            num = RowCount + 1;
                        }
                    }
                    if (next != null)
                    {
                        if (next.DataKubun == BEH5100.DataKubunType.UriageMeisai && next.DenpyoSyubetsu == BEH5100.DenpyoSyubetsuType.URIAGEDENPYO) {
                            num = RowCount + UriageMeisaiRow;
                        }
                        else
                        {
                            num = RowCount + 1;
                        }
                    }
                    // Example: RowCount 10, FixRowCount 12, UriageMeisaiRow 3 and a next record
                    // that is a sales-detail row give num 13. 13 exceeds 12, so an overflow is
                    // predicted.
                    if (num > FixRowCount)
                    {
                        isRowNumOver = true;
                    }
                }

                if (current != null)
                {
                    // The final update runs on the last record, or on the page equal to
                    // PrintSettings.ToPage when that page is about to end. Printing stops there,
                    // so customers still queued would otherwise never be sent.
                    if (next == null || (context.CurrentPage == PrintSettings.ToPage && (isPageBreak || isRowNumOver)))
                    {
                        // The double negation means: without IsDojiInsatsuHikae the update always
                        // runs here. With it, the update runs only in the ToPage case and not
                        // merely because the next record is null.
                        if (!(condition[0].IsDojiInsatsuHikae == true && !(context.CurrentPage == PrintSettings.ToPage && (isPageBreak || isRowNumOver))))
                        {
                            if (condition[0].SeikyuKeitai != SeikyuSeisanKeitaiType.KanikoshinKotei) {
                                UpdateSeikyuInfo(condition[0], current, true);
                            }
                        }

                        // Records the invoice name SeikyuYoshiMei through the service call
                        // UpdateSmbr. This is skipped for the Kanikoshin and KanikoshinKotei
                        // forms, and happens whether or not the update above ran.
                        if (condition[0].SeikyuKeitai != SeikyuSeisanKeitaiType.KanikoshinKotei && condition[0].SeikyuKeitai != SeikyuSeisanKeitaiType.Kanikoshin)
                        {
                            //請求書テーブルに請求書名称を登録する
                            CPH5100Factory.Create().UpdateSmbr(CallerId, condition[0], BeH5100PrintProp, SeikyuYoshiMei);
                        }
                    }
                }
            }

            //RowCountをカウントする
            if (current.DataKubun != BEH5100.DataKubunType.BikoKaiPage)
            {
                // Marks that the current record was counted as the first line of the page. The
                // ruled-line rule below uses it to skip the line under a tax-breakdown caption at
                // the top of a page.
                bool isFirstCount = false;

                //現在レコードRowCountカウント
                if (RowCount == 0)
                {
                    // An empty page starts with the current record's own height: UriageMeisaiRow
                    // for a sales-detail row of a sales slip, otherwise 1.
                    if (current.DataKubun == BEH5100.DataKubunType.UriageMeisai && current.DenpyoSyubetsu == BEH5100.DenpyoSyubetsuType.URIAGEDENPYO) {
                        RowCount += UriageMeisaiRow;
                    }
                    else
                    {
                        RowCount++;
                    }
                    isFirstCount = true;
                }

                //罫線行追加ON、開始最終ではない場合、RowCount＋１
                if ((current.HasLine && !context.PageFirstRecord))
                {
                    //ページ先頭の消費税内訳見出し行は罫線行をカウントしない
                    if (!((current.DataKubun == BEH5100.DataKubunType.ZeiUchiwakeItiran
                        || current.DataKubun == BEH5100.DataKubunType.ZeiUchiwakeItiranHikae
                        || current.DataKubun == BEH5100.DataKubunType.ZeiUchiwakeGokeiItiran
                        || current.DataKubun == BEH5100.DataKubunType.ZeiUchiwakeGokeiItiranHikae)
                        && current.SyohinMei == KomokuEdit.ZeiUchiwakeCaption && isFirstCount))
                    {
                        // A record with HasLine adds one line for its ruled line, except on the
                        // first record of a page. A tax-breakdown caption that was just counted as
                        // the page's first line adds none, matching OnBeforeRecordOutput, which
                        // adds ZeiUchiwake line rows only when RowCount is non-zero.
                        RowCount++;
                    }
                }

                //次のレコードRowCountカウント
                if (next != null)
                {
                    // The next record's height is added now, so RowCount looks one record ahead.
                    // The comparison with FixRowCount below decides whether that next record still
                    // fits on this page.
                    if (next.DataKubun == BEH5100.DataKubunType.UriageMeisai && next.DenpyoSyubetsu == BEH5100.DenpyoSyubetsuType.URIAGEDENPYO) {
                        RowCount += UriageMeisaiRow;
                    }
                    else
                    {
                        RowCount++;
                    }
                    if (next.DataKubun == BEH5100.DataKubunType.ZeiUchiwakeItiran
                        || next.DataKubun == BEH5100.DataKubunType.ZeiUchiwakeItiranHikae
                        || next.DataKubun == BEH5100.DataKubunType.ZeiUchiwakeGokeiItiran
                        || next.DataKubun == BEH5100.DataKubunType.ZeiUchiwakeGokeiItiranHikae)
                    {
                        // If a tax-breakdown caption (plus its line) would land exactly on a
                        // multiple of FixRowCount, RowCount is pushed to FixRowCount + 1 to force
                        // a break, so the caption starts the next page instead of sitting alone at
                        // the bottom. Example: FixRowCount 20, RowCount 19, and a caption with a
                        // line gives 20, so RowCount becomes 21.
                        if (next.SyohinMei == KomokuEdit.ZeiUchiwakeCaption)
                        {
                            if ((RowCount+ (next.HasLine ? 1 : 0)) % FixRowCount == 0)
                            {
                                RowCount = FixRowCount + 1;
                            }
                        }
                    }
                }

                // The record that pushes RowCount past FixRowCount is moved to a new page, where
                // OnBeginPage sets RowCount back to 0.
                if (RowCount > FixRowCount)
                {
                    isPageBreak = true;
                }
           }

            // The result combines the data-change rules with the row-count rule. Neither
            // isRowNumOver nor the updates above affect it.
            return isPageBreak;
            // csIncludeEnd
        }

        /// <summary>
        /// フォーマット開始前
        /// 印刷処理の直前に呼びだされます。
        /// </summary>
        /// <param name="context">コンテクスト</param>
        /// <remarks>
        /// 印刷開始時に出力ドライバに何らかのパラメータを設定したい場合に使用します
        /// </remarks>
        /// <codecompletion >
        /// <typeparam name="OutputDocument" optimize="no"/>
        /// <typeparam name="DocumentContext" optimize="no"/>
        ///<typeparam name="IKonTransaction" optimize="no"/>
        ///<typeparam name="DataSource" optimize="no"/>
        /// <typeparam name="IList&lt;T&gt;" optimize="no" warning="LIst&lt;(DataSource));"/>
        /// <typeparam name="IKonOutputEntity" optimize="no"/>
        ///<typeparam name="BEH5100OutputEntityFF_TC" optimize="no"/>
        ///<typeparam name="CPH5100" optimize="no"/>
        ///<typeparam name="PropBaseEntity" optimize="no"/>
        /// </codecompletion>
        protected override void OnBeginDocument(DocumentContext context) {
            // csIncludeStart
            base.OnBeginDocument(context);
            // Tells the first OnBeginPage of this run to load MainPage from condition PageStartNo.
            IsInitialMainPage = true;
            // m_SubPage starts at 0 so the first OnBeginPage increments it to 1.
            m_SubPage = 0;

            // Both update lists are replaced, so a new run starts with nothing queued and nothing
            // recorded as sent. Otherwise customers sent in an earlier run would be skipped by
            // UpdateSeikyuInfo.
            m_UpdateSeikyusakiList = new List<BEH5100Header>();
            m_Updateds = new List<BEH5100Header>();

            // Allows UpdateNonOutputSeikyuInfo to run once again in this run.
            m_IsNonOutputUpdate = false;

            // csIncludeEnd
        }

        /// <summary>
        /// 行タイプの設定
        /// 罫線などで行ごとにデータ出力が異なる場合、行タイプを設定します。
        /// </summary>
        /// <param name="context">コンテクスト</param>
        /// <codecompletion >
        /// <typeparam name="OutputDocument" optimize="no"/>
        /// <typeparam name="DocumentContext" optimize="no"/>
        ///<typeparam name="IKonTransaction" optimize="no"/>
        ///<typeparam name="DataSource" optimize="no"/>
        /// <typeparam name="IList&lt;T&gt;" optimize="no" warning="LIst&lt;(DataSource));"/>
        /// <typeparam name="IKonOutputEntity" optimize="no"/>
        ///<typeparam name="BEH5100OutputEntityFF_TC" optimize="no"/>
        /// <boot option="48">0</boot>
        /// </codecompletion>
        protected override void SetRowType(DocumentContext context) {
            // csIncludeStart
            H5100OutputEntityFF record = context.Record as H5100OutputEntityFF;
            // The condition list is read here but nothing in this method uses it; the row type
            // depends only on the record.
            List<BEH5100Condition> condition = context.Header as List<BEH5100Condition>;

            // Maps each record kind to the row template name of the layout. OnBeforeRecordOutput
            // later adds "Line" to these names for ruled-line rows. Kinds not listed, and listed
            // kinds whose DenpyoSyubetsu matches no branch, keep their existing RowType.
            switch (record.DataKubun) {
                // A BikoKaiPage record uses the "Kagami" row template. NeedToNextPage skips such
                // records in its row count, and OnBeginPage may restart the sub-page after one.
                case BEH5100.DataKubunType.BikoKaiPage: //改ページ行
                    record.RowType = "Kagami";
                    break;
                case BEH5100.DataKubunType.DeliveryName1: //納入先名(明細表示無)
                    record.RowType = "DeliveryName_1";
                    break;
                case BEH5100.DataKubunType.DeliveryName2: //納入先名(明細概要)
                    record.RowType = "DeliveryName_2";
                    break;
                case BEH5100.DataKubunType.DeliveryName3: //納入先名(明細標準)
                    record.RowType = "DeliveryName_3";
                    break;
                case BEH5100.DataKubunType.DeliveryName4: //納入先名(明細詳細)
                    record.RowType = "DeliveryName_4";
                    break;
                // A detail row becomes "Receipt" on a receipt slip (NYUKINDENPYO) and "Default" on
                // a sales slip (URIAGEDENPYO). Only the latter is counted as UriageMeisaiRow lines
                // by NeedToNextPage.
                case BEH5100.DataKubunType.UriageMeisai: //各伝票明細行  
                    if (record.DenpyoSyubetsu == BEH5100.DenpyoSyubetsuType.NYUKINDENPYO) {
                        record.RowType = "Receipt";
                    } else if (record.DenpyoSyubetsu == BEH5100.DenpyoSyubetsuType.URIAGEDENPYO) {
                        record.RowType = "Default";
                    }
                    break;
                case BEH5100.DataKubunType.UriageMeigiRow: //売上明義の行(標準、詳細のみ）
                    record.RowType = "SlipTax";
                    break;
                // The first summary row has a template for both receipt and sales slips. The
                // Kei2Row to Kei4Row kinds below set a template only for receipt slips.
                case BEH5100.DataKubunType.Kei1Row: //1-①
                    if (record.DenpyoSyubetsu == BEH5100.DenpyoSyubetsuType.NYUKINDENPYO) {
                        record.RowType = "ReceiptSummary_1";
                    } else if (record.DenpyoSyubetsu == BEH5100.DenpyoSyubetsuType.URIAGEDENPYO) {
                        record.RowType = "SalesSummary";
                    }
                    break;
                case BEH5100.DataKubunType.Kei2Row: //1-②
                    if (record.DenpyoSyubetsu == BEH5100.DenpyoSyubetsuType.NYUKINDENPYO) {
                        record.RowType = "ReceiptSummary_2";
                    }
                    break;
                case BEH5100.DataKubunType.Kei3Row: //1-③
                    if (record.DenpyoSyubetsu == BEH5100.DenpyoSyubetsuType.NYUKINDENPYO) {
                        record.RowType = "ReceiptSummary_3";
                    }
                    break;
                case BEH5100.DataKubunType.Kei4Row: //1-④
                    if (record.DenpyoSyubetsu == BEH5100.DenpyoSyubetsuType.NYUKINDENPYO) {
                        record.RowType = "ReceiptSummary_4";
                    }
                    break;
                case BEH5100.DataKubunType.DirectName: //直送先名
                    record.RowType = "DirectName";
                    break;
                // The delivery subtotal rows map to names beginning with "DeliveryTotal", which
                // OnBeforeRecordOutput recognises when adding ruled lines.
                case BEH5100.DataKubunType.SubTotalNonyusaki1:  // 納入先小計1
                    record.RowType = "DeliveryTotal_1";
                    break;
                case BEH5100.DataKubunType.SubTotalNonyusaki2:  // 納入先小計2
                    record.RowType = "DeliveryTotal_2";
                    break;
                case BEH5100.DataKubunType.SubTotalNonyusaki3:  // 納入先小計3
                    record.RowType = "DeliveryTotal_3";
                    break;
                case BEH5100.DataKubunType.SubTotalNonyusaki4:  // 納入先小計4
                    record.RowType = "DeliveryTotal_4";
                    break;
                case BEH5100.DataKubunType.Total1_1:  // 伝票合計1-①
                    record.RowType = "Total1_1";
                    break;
                // This row name is "Total_21", and OnBeginItemCommon lists a matching
                // "Total_21Caption" item. The two strings must change together, since the
                // ruled-line row is also looked up as "Total_21Line".
                case BEH5100.DataKubunType.Total1_2:  // 伝票合計1-②
                    record.RowType = "Total_21";
                    break;
                case BEH5100.DataKubunType.Total1_3:  // 伝票合計1-③
                    record.RowType = "Total1_3";
                    break;
                case BEH5100.DataKubunType.Total1_4:  // 伝票合計1-④
                    record.RowType = "Total1_4";
                    break;
                case BEH5100.DataKubunType.Total2_1:  // 伝票合計2-①
                    record.RowType = "Total2_1";
                    break;
                case BEH5100.DataKubunType.Total2_2:  // 伝票合計2-②
                    record.RowType = "Total2_2";
                    break;
                case BEH5100.DataKubunType.Total2_3:  // 伝票合計2-③
                    record.RowType = "Total2_3";
                    break;
                case BEH5100.DataKubunType.Total2_4:  // 伝票合計2-④
                    record.RowType = "Total2_4";
                    break;
                case BEH5100.DataKubunType.Total3_1:  // 伝票合計3-①
                    record.RowType = "Total3_1";
                    break;
                case BEH5100.DataKubunType.Total3_2:  // 伝票合計3-②
                    record.RowType = "Total3_2";
                    break;
                case BEH5100.DataKubunType.Total3_3:  // 伝票合計3-③
                    record.RowType = "Total3_3";
                    break;
                case BEH5100.DataKubunType.Total3_4:  // 伝票合計3-④
                    record.RowType = "Total3_4";
                    break;
                case BEH5100.DataKubunType.Total4_1:  // 伝票合計4-①
                    record.RowType = "Total4_1";
                    break;
                case BEH5100.DataKubunType.Total4_2:  // 伝票合計4-②
                    record.RowType = "Total4_2";
                    break;
                case BEH5100.DataKubunType.Total4_3:  // 伝票合計4-③
                    record.RowType = "Total4_3";
                    break;
                case BEH5100.DataKubunType.Total4_4:  // 伝票合計4-④
                    record.RowType = "Total4_4";
                    break;
                // The four tax-breakdown kinds map to ZeiUchiwake_1 to ZeiUchiwake_4. These names
                // decide the ruled-line handling in OnBeforeRecordOutput, and the detail item
                // "ZeiUchiwake" prints the record's SyohinMei.
                case BEH5100.DataKubunType.ZeiUchiwakeItiran:  //消費税内訳一覧
                    record.RowType = "ZeiUchiwake_1";
                    break;
                case BEH5100.DataKubunType.ZeiUchiwakeItiranHikae:  //消費税内訳一覧(差込)
                    record.RowType = "ZeiUchiwake_2";
                    break;
                case BEH5100.DataKubunType.ZeiUchiwakeGokeiItiran:  //消費税内訳合計一覧
                    record.RowType = "ZeiUchiwake_3";
                    break;
                case BEH5100.DataKubunType.ZeiUchiwakeGokeiItiranHikae:  //消費税内訳合計一覧(差込)
                    record.RowType = "ZeiUchiwake_4";
                    break;
            }
            // csIncludeEnd
        }

        /// <summary>出力行処理前</summary>
        /// <remarks>出力行処理前</remarks>
        /// <param name="context">出力文脈情報</param>
        /// <codecompletion >
        /// <typeparam name="OutputDocument" optimize="no"/>
        /// <typeparam name="DocumentContext" optimize="no"/>
        ///<typeparam name="IKonTransaction" optimize="no"/>
        ///<typeparam name="DataSource" optimize="no"/>
        /// <typeparam name="IList&lt;T&gt;" optimize="no" warning="LIst&lt;(DataSource));"/>
        /// <typeparam name="IKonOutputEntity" optimize="no"/>
        ///<typeparam name="BEH5100OutputEntityFF_TC" optimize="no"/>
        /// </codecompletion>
        protected override void OnBeforeRecordOutput(DocumentContext context) {
            // The base class runs first; the extra ruled-line row is inserted after it.
            base.OnBeforeRecordOutput(context);
            // csIncludeStart
            H5100OutputEntityFF record = context.Record as H5100OutputEntityFF;
            var condition = context.Header as List<BEH5100Condition>;
            // The Juchuu and JuchuuInatsuCop layouts get no extra ruled-line rows at all.
            if (condition[0].SeikyuYoshikiType == YoshikiType.Juchuu || condition[0].SeikyuYoshikiType == YoshikiType.JuchuuInatsuCop) {
                //定型書式２、定型書式５は罫線印刷不可
                return;
            }
            // 売上明細、最終行、消費税合計、納入先小計一行制御
            if (record.RowType == "SalesSummary"
                || record.RowType == "SlipTax"
                || record.RowType.StartsWith("DeliveryTotal")
                || record.RowType.StartsWith("Total")
                || (record.RowType.StartsWith("ZeiUchiwake") && RowCount != 0))
            {
                // For summary, slip tax, delivery subtotal, total and (when RowCount is non-zero)
                // tax-breakdown rows with HasLine, a copy of the record is inserted with the row
                // type plus "Line". This relies on SetRowType having set RowType, because
                // StartsWith is called on it. Example: "SalesSummary" gains a "SalesSummaryLine"
                // row.
                if (record.HasLine)
                {
                    H5100OutputEntityFF lineRecord = new H5100OutputEntityFF(record);
                    lineRecord.RowType = record.RowType + "Line";
                    InsertRow(lineRecord);
                }
            }

            // csIncludeEnd
        }

        /// <summary>項目出力前(全ての出力)</summary>
        /// <remarks>項目出力前</remarks>
        /// <param name="context">出力文脈情報</param>
        /// <codecompletion >
        /// <typeparam name="OutputDocument" optimize="no"/>
        /// <typeparam name="DocumentContext" optimize="no"/>
        ///<typeparam name="IKonTransaction" optimize="no"/>
        ///<typeparam name="DataSource" optimize="no"/>
        /// <typeparam name="IList&lt;T&gt;" optimize="no" warning="LIst&lt;(DataSource));"/>
        /// <typeparam name="IKonOutputEntity" optimize="no"/>
        ///<typeparam name="BEH5100OutputEntityFF_TC" optimize="no"/>
        /// </codecompletion>
        protected override void OnBeginItemCommon(DocumentContext context) {

            // The base class handles the item first; this method then supplies or cancels the
            // value.
            base.OnBeginItemCommon(context);
            // csIncludeStart
            string itemName = context.Item.Name;
            // The layout row for the item supplies the ray_intg settings read below. An item in a
            // section that is not printed is cancelled, but the code goes on. Name and honorific
            // items are still registered for auto layout with IsPrintSection false.
            BERAY beRay = this.GetRay(context.Item.Condition);
            bool isPrintSection = IsPrintSection(context.Item.Section, beRay);
            if (!isPrintSection)
            {
                context.Item.Cancel = true;
            }

            List<BEH5100Condition> condition = context.Header as List<BEH5100Condition>;

            // Header items read the current record and its customer entry
            // SeikyusakiList[header.SeikyusakiIndex], so SeikyusakiIndex must be a valid index
            // into SeikyusakiList.
            if (context.Item.OutputClass == OutputClass.Header) {
                //ヘッダ、フッダは帳票要素になる
                H5100OutputEntityFF header = context.Record as H5100OutputEntityFF;
                H5100OutputEntityFF next = context.PeekNextRecord() as H5100OutputEntityFF;
                if (itemName == "RequestCode") {
                    SetValue(context, header.TokuisakiCode);
                    return;
                }
                if (itemName == "RequestAddress1") {
                    SetValue(context, header.TokuisakiJyusyo1);
                    return;
                }
                if (itemName == "RequestAddress2") {
                    SetValue(context, header.TokuisakiJyusyo2);
                    return;
                }
                // The name is set, kept in m_TokuisakiMei1 for the page, and registered with
                // AutoLayoutItemManager. DrawAutoLayoutItem then uses it at page end. The second
                // constructor argument is whether the layout's ray_intg26 exceeds 6.
                if (itemName.StartsWith("RequestName1_")) {
                    SetValue(context, header.TokuisakiMei1);
                    this.m_TokuisakiMei1 = header.TokuisakiMei1;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, (beRay.ray_intg26 > 6)) { IsPrintSection = isPrintSection });
                    return;
                }
                if (itemName.StartsWith("RequestName2_")) {
                    SetValue(context, header.TokuisakiMei2);
                    this.m_TokuisakiMei2 = header.TokuisakiMei2;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, (beRay.ray_intg26 > 6)) { IsPrintSection = isPrintSection });
                    return;
                }
                if (itemName.StartsWith("RequestChargeName_")) {
                    SetValue(context, header.SenpoTantosyaMei);
                    this.m_SenpoTantosyaMei = header.SenpoTantosyaMei;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, (beRay.ray_intg26 > 6)) { IsPrintSection = isPrintSection });
                    return;
                }
                // With a layout row at Condition - 1, the honorific is KeisyoSenpo when a contact
                // name is present and KeisyoTokuisaki otherwise. Without that row it is always
                // KeisyoTokuisaki. The item is cancelled here and drawn only through
                // DrawAutoLayoutItem, with AutoLayout when ray_intg5 is 1.
                if (itemName.StartsWith("HonorificTitle_")) {
                    //敬称を制御できるようにIDを変更　TMSS-5317対応
                    if(this.GetRay(context.Item.Condition - 1) != null){
                        if(header.SenpoTantosyaMei.Trim() != ""){
                            context.Item.Value = header.KeisyoSenpo;
                        }else{
                            context.Item.Value = header.KeisyoTokuisaki;
                        }
                    }else{
                        context.Item.Value = header.KeisyoTokuisaki;
                    }
                    context.Item.Cancel = true;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, (beRay.ray_intg26 > 6)) { AutoLayout = beRay.ray_intg5 == 1, IsPrintSection = isPrintSection });
                    return;

                    // 引落口座
                } else if (itemName == "CollationAccount") {
                    // The account number comes from the customer entry, not from the record.
                    SetValue(context, SeikyusakiList[header.SeikyusakiIndex].SyogoKozaNo);
                    return;
                }

                // 会社／店舗コード
                if (itemName == "CompanyShopCode") {
                    SetValue(context, header.TokuisakiSyatenCode);
                    return;
                }

                // 得意先コード
                if (itemName == "ClientCode") {
                    SetValue(context, header.TokuisakiTorihikisakiCode);
                    return;
                }

                // ページ番号
                if (itemName == "Page") {
                    // MainPage is printed as maintained by OnBeginPage, so it counts per customer
                    // and wraps after 999999.
                    context.Item.Value = this.MainPage;
                    return;
                }
                // ページ印字
                if (itemName == "PageInner") {
                    //１頁表示有り、且つ請求書内部印刷頁数１の場合、内部印刷は印刷不可
                    if (beRay.ray_intg5 == 1 && this.SeikyusakiList[header.SeikyusakiIndex].PageTotal == 1) {
                        context.Item.Cancel = true;
                        return;
                    }
                    // ページ書式
                    var pageFormat = (PageFormat)beRay.ray_intg12;

                    // ページ印字
                    var pageEdit = (PageEdit)beRay.ray_intg13;

                    // ページ文字配置
                    var pageTextAlignment = (PageTextAlignment)beRay.ray_intg33;
                    SetPageText(context.Item,
                                pageFormat,
                                pageEdit,
                                pageTextAlignment,
                                this.m_SubPage,
                                this.SeikyusakiList[header.SeikyusakiIndex].PageTotal);
                    return;
                }

                // 日付①-③
                if (itemName == "Date1" || itemName == "Date2" || itemName == "Date3") {
                    // The three header date items print today's date, not a date from the data.
                    context.Item.Value = IntDate.Today;
                    return;
                }

                // 請求期間 From①-③
                if (itemName == "RequestDateFrom1" || itemName == "RequestDateFrom2" || itemName == "RequestDateFrom3") {
                    // The billing period comes from the first condition entry, so all customers in
                    // the run share it.
                    SetValue(context, condition[0].SeikyuKikanFrom);
                    return;
                }

                // 請求期間 To①-③
                if (itemName == "RequestDateTo1" || itemName == "RequestDateTo2" || itemName == "RequestDateTo3") {
                    SetValue(context, condition[0].SeikyuKikanTo);
                    return;
                }

                // 回収予定日
                if (itemName == "KaisyuYoteibi1" || itemName == "KaisyuYoteibi2" || itemName == "KaisyuYoteibi3") {
                    // The expected collection date is taken per customer from its
                    // H5100SeikyusakiInfo.
                    var kaisyuYoteibi = this.SeikyusakiList[header.SeikyusakiIndex].H5100SeikyusakiInfo.KaisyuYoteibi;
                    SetValue(context, kaisyuYoteibi);
                    return;
                }

                // 請求締日コード
                if (itemName == "CutOffDateCode") {
                    Int16 seikyuShimebi = this.SeikyusakiList[header.SeikyusakiIndex].H5100SeikyusakiInfo.SeikyuShimebi;
                    // The closing day is padded on the left to two characters. For example, 5
                    // prints as " 5" and 31 as "31".
                    string txt = seikyuShimebi.ToString().PadLeft(2, ' ');
                    SetValue(context, txt);
                    return;
                }

                // 請求形態
                if (itemName == "RequestForm") {

                    // Only re-billing (Saiseikyu) and KanikoshinKotei get a marker. For any other
                    // form the value is left unset, and the item is cancelled below if it is not a
                    // non-empty string.
                    switch (condition[0].SeikyuKeitai) {
                        case SeikyuSeisanKeitaiType.Saiseikyu:
                            context.Item.Value = "【再請求】";
                            break;

                        case SeikyuSeisanKeitaiType.KanikoshinKotei:
                            context.Item.Value = "【仮】    ";
                            break;
                    }

                    if (string.IsNullOrEmpty(context.Item.Value as string)) {
                        context.Item.Cancel = true;
                        return;
                    }

                    // 郵便番号
                } else if (itemName == "RequestZipCode") {
                    SetValue(context, header.TokuisakiYubinBango);
                    return;
                } else if (itemName == "RequestTEL") {
                    // Phone and fax are assigned directly and the item is cancelled when empty, so
                    // a blank number prints nothing.
                    context.Item.Value = header.TokuisakiTelNo;
                    CancelIfEmpty(context);
                    return;
                } else if (itemName == "RequestFAX") {
                    context.Item.Value = header.TokuisakiFAXNo;
                    CancelIfEmpty(context);
                    return;

                    // 前回請求額
                } else if (itemName == "LastCharge") {
                    // The previous billed amount is shown only on summary pages. The cast to long
                    // drops any fraction before GetMoneyText formats it.
                    if (m_IsKagami) {
                        var text = OutputUtilityEx.GetMoneyText((long)SeikyusakiList[header.SeikyusakiIndex].ZenkaiSeikyugaku, context);
                        SetValue(context, text);
                    } else {
                        context.Item.Cancel = true;
                    }

                    // 入金①-②
                } else if (itemName == "Receipt1" || itemName == "Receipt2") {

                    // Adds up the period receipts of the payment kinds whose flag is 1: ray_intg19
                    // to ray_intg25 and ray_intg30. Example: cash 10000 and transfer 5000 with
                    // ray_intg19 and ray_intg20 set gives 15000. With no flag set the item prints
                    // 0.
                    if (m_IsKagami) {
                        decimal nyukingaku = 0;

                        BEH5100NKNInfo nkn = this.SeikyusakiList[header.SeikyusakiIndex].H5100NKNInfo;
                        
                        //現金
                        if (beRay.ray_intg19 == 1) {
                            nyukingaku += nkn.KikanNyukinGenkin;
                        }

                        //振込
                        if (beRay.ray_intg20 == 1) {
                            nyukingaku += nkn.KikanNyukinFurikomi;
                        }

                        //小切手
                        if (beRay.ray_intg21 == 1) {
                            nyukingaku += nkn.KikanNyukinKogite;
                        }

                        //手形
                        if (beRay.ray_intg22 == 1) {
                            nyukingaku += nkn.KikanNyukinTegata;
                        }

                        //相殺
                        if (beRay.ray_intg23 == 1) {
                            nyukingaku += nkn.KikanNyukinSosai;
                        }
                        //値引
                        if (beRay.ray_intg24 == 1) {
                            nyukingaku += nkn.KikanNyukinNebiki;
                        }

                        //その他
                        if (beRay.ray_intg25 == 1) {
                            nyukingaku += nkn.KikanNyukinSonota;
                        }
                        //電子記録債権
                        if (beRay.ray_intg30 == 1) {
                            nyukingaku += nkn.KikanNyukinDensai;
                        }

                        var text = OutputUtilityEx.GetMoneyText((long)nyukingaku, context);
                        SetValue(context, text);
                    } else {
                        context.Item.Cancel = true;
                    }


                    // 繰越
                } else if (itemName == "Carrying") {

                    if (m_IsKagami) {
                        BEH5100Header header2 = this.SeikyusakiList[header.SeikyusakiIndex];

                        // Carried amount = previous billed amount minus all receipts in the
                        // period. For example, 100000 - 60000 prints 40000.
                        var text = OutputUtilityEx.GetMoneyText((long)(header2.ZenkaiSeikyugaku - header2.H5100NKNInfo.KikanNyukinAll), context);
                        SetValue(context, text);
                    } else {
                        context.Item.Cancel = true;
                    }


                    // 売上金額①②
                } else if (itemName == "Purchase1" || itemName == "Purchase2") {

                    // ray_intg19 adds net sales (tax-included sales minus outside tax with
                    // rounding, minus inside tax with its adjustment), ray_intg20 adds outside
                    // tax, and ray_intg21 adds inside tax. With all three set the total equals
                    // KikanUriageZeikomi. Example: 110000 with 10000 outside tax gives net 100000,
                    // or 110000 with ray_intg19 and ray_intg20.
                    if (m_IsKagami) {
                        decimal kingaku = 0;

                        //売上のみ
                        if (beRay.ray_intg19 == 1) {
                            BEH5100SYKInfo syk = this.SeikyusakiList[header.SeikyusakiIndex].H5100SYKInfo;
                            kingaku += (syk.KikanUriageZeikomi - (syk.KikanUriageSotozei + syk.KikanUriageHasu) - (syk.KikanUriageUchizei + syk.KikanUriageUchizeiHosei));
                        }

                        //外税額
                        if (beRay.ray_intg20 == 1) {
                            BEH5100SYKInfo syk = this.SeikyusakiList[header.SeikyusakiIndex].H5100SYKInfo;
                            kingaku += syk.KikanUriageSotozei + syk.KikanUriageHasu;
                        }
                        //内税額
                        if (beRay.ray_intg21 == 1) {
                            BEH5100SYKInfo syk = this.SeikyusakiList[header.SeikyusakiIndex].H5100SYKInfo;
                            kingaku += (syk.KikanUriageUchizei + syk.KikanUriageUchizeiHosei);
                        }

                        var text = OutputUtilityEx.GetMoneyText((long)kingaku, context);
                        SetValue(context, text);
                    } else {
                        context.Item.Cancel = true;
                    }


                    // 消費税①②
                } else if (itemName == "Tax1" || itemName == "Tax2") {

                    // Tax on this item: ray_intg19 adds outside tax plus rounding, and ray_intg20
                    // adds inside tax plus its adjustment. With neither flag the item prints 0.
                    if (m_IsKagami) {
                        decimal kingaku = 0;

                        //外税
                        if (beRay.ray_intg19 == 1) {
                            BEH5100SYKInfo syk = this.SeikyusakiList[header.SeikyusakiIndex].H5100SYKInfo;
                            kingaku += syk.KikanUriageSotozei + syk.KikanUriageHasu;
                        }

                        //内税
                        if (beRay.ray_intg20 == 1) {
                            BEH5100SYKInfo syk = this.SeikyusakiList[header.SeikyusakiIndex].H5100SYKInfo;
                            kingaku += (syk.KikanUriageUchizei + syk.KikanUriageUchizeiHosei);
                        }
                        var text = OutputUtilityEx.GetMoneyText((long)kingaku, context);
                        SetValue(context, text);
                    } else {
                        context.Item.Cancel = true;
                    }


                    // 合計請求額
                } else if (itemName == "Charge") {

                    // The billed total adds the parts chosen by flags: ray_intg19 the carried
                    // amount, ray_intg20 net sales, ray_intg21 outside tax, ray_intg22 inside tax.
                    // Example: carried 40000, net 100000 and outside tax 10000 with the first
                    // three flags give 150000.
                    if (m_IsKagami) {
                        decimal kingaku = 0;

                        BEH5100Header header2 = this.SeikyusakiList[header.SeikyusakiIndex];
                        BEH5100NKNInfo nkn = this.SeikyusakiList[header.SeikyusakiIndex].H5100NKNInfo;
                        BEH5100SYKInfo syk = this.SeikyusakiList[header.SeikyusakiIndex].H5100SYKInfo;

                        //前回請求額
                        if (beRay.ray_intg19 == 1) {
                            kingaku += (header2.ZenkaiSeikyugaku - nkn.KikanNyukinAll);
                        }
                        //売上のみ
                        if (beRay.ray_intg20 == 1) {
                            kingaku += (syk.KikanUriageZeikomi - (syk.KikanUriageSotozei + syk.KikanUriageHasu) - (syk.KikanUriageUchizei + syk.KikanUriageUchizeiHosei));
                        }

                        //外税額
                        if (beRay.ray_intg21 == 1) {
                            kingaku += syk.KikanUriageSotozei + syk.KikanUriageHasu;
                        }

                        //内税額
                        if (beRay.ray_intg22 == 1) {
                            kingaku += (syk.KikanUriageUchizei + syk.KikanUriageUchizeiHosei);
                        }

                        var text = OutputUtilityEx.GetMoneyText((long)kingaku, context);
                        SetValue(context, text);
                    } else {
                        context.Item.Cancel = true;
                    }


                    // 伝票数
                } else if (itemName == "SlipCount") {
                    if (m_IsKagami) {
                        // The number of sales slips in the period is printed only on summary
                        // pages.
                        context.Item.Value = SeikyusakiList[header.SeikyusakiIndex].H5100SYKInfo.KikanUriageDenpyosu;
                    } else {
                        context.Item.Cancel = true;
                    }

                    // 請求先企業コード１
                } else if (itemName == "SeikyusakiKigyoCode1") {
                    SetValue(context, header.SeikyusakiKigyoCode1);
                    return;
                    // 請求先企業コード２
                } else if (itemName == "SeikyusakiKigyoCode2") {
                    SetValue(context, header.SeikyusakiKigyoCode2);
                    return;
                    // 顧客：法人番号
                } else if (itemName == "SeikyusakiHojinBango") {
                    SetValue(context, header.SeikyusakiHojinBango);
                    return;
                    //消費税内訳
                } else if (itemName.StartsWith("ZeiUchiwake_")) {
                    // The breakdown text is built from the customer's per-rate sales, and the item
                    // is stored in a list chosen by ray_intg12 as a PrintPageCondition. A value
                    // matching no case drops the item. The normal output is cancelled because
                    // DrawZeiUchiwake draws the stored items at page end. "ZeiUchiwakeGokei_"
                    // names do not start with "ZeiUchiwake_", so they reach the next branch.
                    var item = new AutoLayoutItem(context, (beRay.ray_intg26 > 6));
                    item.Text = this.CreateZeiUchiwakeString(
                        this.SeikyusakiList[header.SeikyusakiIndex].H5100SYKInfo,
                        this.SeikyusakiList[header.SeikyusakiIndex].ZeiritsuBetsuSYKInfoCollection,
                        this.SeikyusakiList[header.SeikyusakiIndex].H5100SeikyusakiInfo.SyohizeiTsuchi
                        );
                    item.PrintCondition1 = beRay.ray_intg5;
                    switch ((PrintPageCondition)beRay.ray_intg12) {
                        case PrintPageCondition.Top:
                            this.m_ZeiUchiwakeItemTopList.Add(item);
                            break;
                        case PrintPageCondition.All:
                            this.m_ZeiUchiwakeItemAllList.Add(item);
                            break;
                        case PrintPageCondition.Last:
                            this.m_ZeiUchiwakeItemLastList.Add(item);
                            break;
                        default:
                            break;
                    }
                    context.Item.Cancel = true;
                    /*
                     * ZeiUchiwakeGokei_1
                     * ZeiUchiwakeGokei_2
                     * ZeiUchiwakeGokei_3
                     * ZeiUchiwakeGokei_4
                     * 消費税内訳合計 
                     */
                } else if (itemName.StartsWith("ZeiUchiwakeGokei_")) {
                    // Same as the breakdown branch, but the text comes from
                    // CreateZeiUchiwakeGokeiString and the item goes into the Gokei lists drawn by
                    // DrawZeiUchiwakeGokei.
                    var item = new AutoLayoutItem(context, (beRay.ray_intg26 > 6));
                    item.Text = this.CreateZeiUchiwakeGokeiString(
                        this.SeikyusakiList[header.SeikyusakiIndex].H5100SYKInfo,
                        this.SeikyusakiList[header.SeikyusakiIndex].ZeiritsuBetsuSYKInfoCollection,
                        this.SeikyusakiList[header.SeikyusakiIndex].H5100SeikyusakiInfo.SyohizeiTsuchi);
                    item.PrintCondition1 = beRay.ray_intg5;
                    switch ((PrintPageCondition)beRay.ray_intg12) {
                        case PrintPageCondition.Top:
                            this.m_ZeiUchiwakeGokeiItemTopList.Add(item);
                            break;
                        case PrintPageCondition.All:
                            this.m_ZeiUchiwakeGokeiItemAllList.Add(item);
                            break;
                        case PrintPageCondition.Last:
                            this.m_ZeiUchiwakeGokeiItemLastList.Add(item);
                            break;
                        default:
                            break;
                    }
                    context.Item.Cancel = true;

                    
                //登録番号TMSS-13690
                }else if (itemName == "JigyosyaBango") {
                    // The registration number comes from the system settings, so it is the same on
                    // every page. The item is cancelled when it is empty.
                    context.Item.Value = this.SysInfo.JigyosyaBango;
                    CancelIfEmpty(context);
                    return;
                
                } else if (itemName.StartsWith("FixItem")) {

                    // ray_intg5 limits fixed items: 1 prints only on summary pages, 2 only on
                    // insert-data records. 0 or any other value leaves the item as the layout
                    // defines it.
                    if (beRay.ray_intg5 != 0) {

                        if (beRay.ray_intg5 == 1) {
                            //ヘッダ印刷
                            if (!m_IsKagami) {
                                context.Item.Cancel = true;
                                return;
                            }

                        } else if (beRay.ray_intg5 == 2) {
                            //差込明細印刷
                            if (!header.IsHikaeData) {
                                context.Item.Cancel = true;
                                return;
                            }
                        }

                    }

                }


                //明細部
            } else if (context.Item.OutputClass == OutputClass.Detail) {
                // 納品行
                H5100OutputEntityFF entity = context.Record as H5100OutputEntityFF;

                // Detail items read the current record. Cancelling an item hides only that field
                // on the row.
                switch (itemName) {
                    // 納品先名１
                    case "DeliveryName": {
                            string text = string.Empty;

                            // ray_intg12 chooses the delivery name: 0 prints both names joined by
                            // a space, 1 the first, 2 the second. Any other value prints an empty
                            // string.
                            if (beRay.ray_intg12 == 0) {
                                text = entity.NonyusakiMei1 + " " + entity.NonyusakiMei2;
                            } else if (beRay.ray_intg12 == 1) {
                                text = entity.NonyusakiMei1;
                            } else if (beRay.ray_intg12 == 2) {
                                text = entity.NonyusakiMei2;
                            }

                            SetValue(context, text, context.Item.Format);
                        }
                        break;

                    // 日付①
                    case "Date1": {
                            //	請求書用納入先情報①売上日印字,該当ブロックの売上日印字②～④
                            BEH5100SeikyusakiInfo kigyo = this.SeikyusakiList[entity.SeikyusakiIndex].H5100SeikyusakiInfo;
                            // Each ray_eda value selects its own print flag: 200, 600, 900 and
                            // 1200 pair with IsHizukeInji1_1 to _4. The date is cancelled when the
                            // customer's UriagebiInji is ON or the record's flag is off. A ray_eda
                            // matching no case leaves the item unchanged.
                            if (beRay.ray_eda == 200) {
                                if (kigyo.UriagebiInji == RevOnOffType.ON || !entity.IsHizukeInji1_1) {
                                    context.Item.Cancel = true;
                                } else {
                                    SetValue(context, entity.Hizuke);
                                }
                            }
                            if (beRay.ray_eda == 600) {
                                if (kigyo.UriagebiInji == RevOnOffType.ON || !entity.IsHizukeInji1_2) {
                                    context.Item.Cancel = true;
                                } else {
                                    SetValue(context, entity.Hizuke);
                                }
                            }
                            if (beRay.ray_eda == 900) {
                                if (kigyo.UriagebiInji == RevOnOffType.ON || !entity.IsHizukeInji1_3) {
                                    context.Item.Cancel = true;
                                } else {
                                    SetValue(context, entity.Hizuke);
                                }
                            }
                            if (beRay.ray_eda == 1200) {
                                if (kigyo.UriagebiInji == RevOnOffType.ON || !entity.IsHizukeInji1_4) {
                                    context.Item.Cancel = true;
                                } else {
                                    SetValue(context, entity.Hizuke);
                                }
                            }
                            /*1-①～④納品書ラベル用見出し１
                             1-①～④納品書ラベル用見出し２
                             1-①～④納品書ラベル用見出し３*/
                            if (beRay.ray_eda == 220) {
                                // ray_eda 220, 620, 920 and 1220 use the same flags as the first
                                // four cases. Here ray_intg5 picks the value: 0 prints Hizuke,
                                // anything else Uriagebi.
                                var date = beRay.ray_intg5 == 0 ? entity.Hizuke : entity.Uriagebi;
                                if (kigyo.UriagebiInji == RevOnOffType.ON || !entity.IsHizukeInji1_1) {
                                    context.Item.Cancel = true;
                                } else {
                                    SetValue(context, date);
                                }
                            }
                            if (beRay.ray_eda == 620) {
                                var date = beRay.ray_intg5 == 0 ? entity.Hizuke : entity.Uriagebi;
                                if (kigyo.UriagebiInji == RevOnOffType.ON || !entity.IsHizukeInji1_2) {
                                    context.Item.Cancel = true;
                                } else {
                                    SetValue(context, date);
                                }
                            }
                            if (beRay.ray_eda == 920) {
                                var date = beRay.ray_intg5 == 0 ? entity.Hizuke : entity.Uriagebi;
                                if (kigyo.UriagebiInji == RevOnOffType.ON || !entity.IsHizukeInji1_3) {
                                    context.Item.Cancel = true;
                                } else {
                                    SetValue(context, date);
                                }
                            }
                            if (beRay.ray_eda == 1220) {
                                var date = beRay.ray_intg5 == 0 ? entity.Hizuke : entity.Uriagebi;
                                if (kigyo.UriagebiInji == RevOnOffType.ON || !entity.IsHizukeInji1_4) {
                                    context.Item.Cancel = true;
                                } else {
                                    SetValue(context, date);
                                }
                            }
                        }
                        break;

                    // 日付②
                    case "Date2": {
                            BEH5100SeikyusakiInfo kigyo = this.SeikyusakiList[entity.SeikyusakiIndex].H5100SeikyusakiInfo;
                            // Same scheme as Date1, with ray_eda values ending in 1 and 21 paired
                            // with the IsHizukeInji2_ flags.
                            if (beRay.ray_eda == 201) {
                                if (kigyo.UriagebiInji == RevOnOffType.ON || !entity.IsHizukeInji2_1) {
                                    context.Item.Cancel = true;
                                } else {
                                    SetValue(context, entity.Hizuke);
                                }
                            }
                            if (beRay.ray_eda == 601) {
                                if (kigyo.UriagebiInji == RevOnOffType.ON || !entity.IsHizukeInji2_2) {
                                    context.Item.Cancel = true;
                                } else {
                                    SetValue(context, entity.Hizuke);
                                }
                            }
                            if (beRay.ray_eda == 901) {
                                if (kigyo.UriagebiInji == RevOnOffType.ON || !entity.IsHizukeInji2_3) {
                                    context.Item.Cancel = true;
                                } else {
                                    SetValue(context, entity.Hizuke);
                                }
                            }
                            if (beRay.ray_eda == 1201) {
                                if (kigyo.UriagebiInji == RevOnOffType.ON || !entity.IsHizukeInji2_4) {
                                    context.Item.Cancel = true;
                                } else {
                                    SetValue(context, entity.Hizuke);
                                }
                            }
                            /*1-①～④納品書ラベル用見出し１
                            1-①～④納品書ラベル用見出し２
                            1-①～④納品書ラベル用見出し３*/
                            if (beRay.ray_eda == 221) {
                                var date = beRay.ray_intg5 == 0 ? entity.Hizuke : entity.Uriagebi;
                                if (kigyo.UriagebiInji == RevOnOffType.ON || !entity.IsHizukeInji2_1) {
                                    context.Item.Cancel = true;
                                } else {
                                    SetValue(context, date);
                                }
                            }
                            if (beRay.ray_eda == 621) {
                                var date = beRay.ray_intg5 == 0 ? entity.Hizuke : entity.Uriagebi;
                                if (kigyo.UriagebiInji == RevOnOffType.ON || !entity.IsHizukeInji2_2) {
                                    context.Item.Cancel = true;
                                } else {
                                    SetValue(context, date);
                                }
                            }
                            if (beRay.ray_eda == 921) {
                                var date = beRay.ray_intg5 == 0 ? entity.Hizuke : entity.Uriagebi;
                                if (kigyo.UriagebiInji == RevOnOffType.ON || !entity.IsHizukeInji2_3) {
                                    context.Item.Cancel = true;
                                } else {
                                    SetValue(context, date);
                                }
                            }
                            if (beRay.ray_eda == 1221) {
                                var date = beRay.ray_intg5 == 0 ? entity.Hizuke : entity.Uriagebi;
                                if (kigyo.UriagebiInji == RevOnOffType.ON || !entity.IsHizukeInji2_4) {
                                    context.Item.Cancel = true;
                                } else {
                                    SetValue(context, date);
                                }
                            }
                        }
                        break;

                    // 日付③
                    case "Date3": {
                            //    	請求書用納入先情報①売上日印字,該当ブロックの売上日印字②～④
                            BEH5100SeikyusakiInfo kigyo = this.SeikyusakiList[entity.SeikyusakiIndex].H5100SeikyusakiInfo;
                            // Same scheme as Date1, with ray_eda values ending in 2 and 22 paired
                            // with the IsHizukeInji3_ flags.
                            if (beRay.ray_eda == 202) {
                                if (kigyo.UriagebiInji == RevOnOffType.ON || !entity.IsHizukeInji3_1) {
                                    context.Item.Cancel = true;
                                } else {
                                    SetValue(context, entity.Hizuke);
                                }
                            }
                            if (beRay.ray_eda == 602) {
                                if (kigyo.UriagebiInji == RevOnOffType.ON || !entity.IsHizukeInji3_2) {
                                    context.Item.Cancel = true;
                                } else {
                                    SetValue(context, entity.Hizuke);
                                }
                            }
                            if (beRay.ray_eda == 902) {
                                if (kigyo.UriagebiInji == RevOnOffType.ON || !entity.IsHizukeInji3_3) {
                                    context.Item.Cancel = true;
                                } else {
                                    SetValue(context, entity.Hizuke);
                                }
                            }
                            if (beRay.ray_eda == 1202) {
                                if (kigyo.UriagebiInji == RevOnOffType.ON || !entity.IsHizukeInji3_4) {
                                    context.Item.Cancel = true;
                                } else {
                                    SetValue(context, entity.Hizuke);
                                }
                            }
                            /*1-①～④納品書ラベル用見出し１
                           1-①～④納品書ラベル用見出し２
                           1-①～④納品書ラベル用見出し３*/
                            if (beRay.ray_eda == 222) {
                                var date = beRay.ray_intg5 == 0 ? entity.Hizuke : entity.Uriagebi;
                                if (kigyo.UriagebiInji == RevOnOffType.ON || !entity.IsHizukeInji3_1) {
                                    context.Item.Cancel = true;
                                } else {
                                    SetValue(context, date);
                                }
                            }
                            if (beRay.ray_eda == 622) {
                                var date = beRay.ray_intg5 == 0 ? entity.Hizuke : entity.Uriagebi;
                                if (kigyo.UriagebiInji == RevOnOffType.ON || !entity.IsHizukeInji3_2) {
                                    context.Item.Cancel = true;
                                } else {
                                    SetValue(context, date);
                                }
                            }
                            if (beRay.ray_eda == 922) {
                                var date = beRay.ray_intg5 == 0 ? entity.Hizuke : entity.Uriagebi;
                                if (kigyo.UriagebiInji == RevOnOffType.ON || !entity.IsHizukeInji3_3) {
                                    context.Item.Cancel = true;
                                } else {
                                    SetValue(context, date);
                                }
                            }
                            if (beRay.ray_eda == 1222) {
                                var date = beRay.ray_intg5 == 0 ? entity.Hizuke : entity.Uriagebi;
                                if (kigyo.UriagebiInji == RevOnOffType.ON || !entity.IsHizukeInji3_4) {
                                    context.Item.Cancel = true;
                                } else {
                                    SetValue(context, date);
                                }
                            }
                        }
                        break;

                    // 伝票番号
                    case "SlipNumber":
                        // The slip number prints only when the record's IsDenpyoNoInji is set;
                        // SalesSlipNumber2 below follows the same rule.
                        if (entity.IsDenpyoNoInji) {
                            context.Item.Value = entity.DenpyoNo;
                        } else {
                            context.Item.Cancel = true;
                        }
                        break;

                    // 種別
                    case "ReceiptKindCaption": {
                            string text = string.Empty;
                            // ray_eda 204, 604, 904 and 1204 choose NyukinSyubetsuMei_1 to _4. Any
                            // other value prints an empty string.
                            if (beRay.ray_eda == 204) {
                                text = entity.NyukinSyubetsuMei_1;
                            } else if (beRay.ray_eda == 604) {
                                text = entity.NyukinSyubetsuMei_2;
                            } else if (beRay.ray_eda == 904) {
                                text = entity.NyukinSyubetsuMei_3;
                            } else if (beRay.ray_eda == 1204) {
                                text = entity.NyukinSyubetsuMei_4;
                            }
                            SetValue(context, text);
                        }
                        break;

                    // 期日
                    case "BillFixedDate":
                        // A due date is shown only for Tegata or Densai receipts with a non-zero
                        // date: TegataKijitsu for the first, ShiharaiKijitsu for the second. Any
                        // other case cancels the item.
                        if (entity.NyukinSyubetu == PaymentType.Tegata && entity.TegataKijitsu != 0) {
                            context.Item.Value = (IntDate)entity.TegataKijitsu;
                        } else if (entity.NyukinSyubetu == PaymentType.Densai && entity.ShiharaiKijitsu != 0) {
                            context.Item.Value = (IntDate)entity.ShiharaiKijitsu;
                        } else {
                            context.Item.Cancel = true;
                        }
                        break;

                    // 手形番号
                    case "BillNumber":
                        // Tegata prints TegataNo and Densai prints KirokuNo. Other receipt kinds
                        // cancel the item.
                        if (entity.NyukinSyubetu == PaymentType.Tegata) {
                            SetValue(context, entity.TegataNo);
                        } else if (entity.NyukinSyubetu == PaymentType.Densai) {
                            SetValue(context, entity.KirokuNo);
                        } else {
                            context.Item.Cancel = true;
                        }
                        break;

                    // 入金額
                    case "ReceiptMoney":
                        {
                            decimal value = entity.NyukingakuMeisai;
                            // The detail receipt amount is passed to EditKakko together with the
                            // layout's ray_intg5.
                            EditKakko(context, beRay.ray_intg5, value);
                        }
                        break;

                    // 商品コード
                    case "ProductCode":
                        context.Item.Value = entity.SyohinCode;
                        // The value is set first; DrawProductCode then draws it according to the
                        // master kind and SenpoSyohinCode.
                        DrawProductCode(context, entity.MasterKubun, entity.SenpoSyohinCode);
                        break;

                    // 商品名
                    case "ProductName":
                        // ray_intg33 set to 0 prints SyohinMei; any other value prints SyohinMei2.
                        SetValue(context, beRay.ray_intg33 == 0 ? entity.SyohinMei : entity.SyohinMei2);
                        break;
                    // 商品名２
                    case "ProductName2":
                        SetValue(context, entity.SyohinMei2);
                        break;

                    // 単価
                    case "UnitPrice":
                    // 売上単価
                    case "SalesUnitPrice":
                    // 品目１
                    case "ArticleItem1":
                    // 品目２
                    case "ArticleItem2":
                    // 品目３
                    case "ArticleItem3":
                    // 売上項目１
                    case "SalesItem1":
                    // 売上項目２
                    case "SalesItem2":
                    // 売上項目３
                    case "SalesItem3":
                        {
                            var value = 0m;
                            var syosuKeta = 0;
                            // For MEISAI, CZ, Comment and HIGH_LIGHT master kinds all these
                            // numeric fields are cancelled. return leaves the whole method, which
                            // ends after the switch anyway.
                            if (entity.MasterKubun == MasterType.MEISAI || entity.MasterKubun == MasterType.CZ ||
                                entity.MasterKubun == MasterType.Comment || entity.MasterKubun == MasterType.HIGH_LIGHT) {
                                context.Item.Cancel = true;
                                return;
                            }
                            // Prices take their decimal places from the record's TankaKeta; the
                            // item and sales fields take them from the matching SysInfo setting.
                            switch (itemName) {
                                case "UnitPrice":
                                    value = entity.Tanka;
                                    syosuKeta = (int)entity.TankaKeta;
                                    break;
                                case "SalesUnitPrice":
                                    value = entity.BaiTanka;
                                    syosuKeta = (int)entity.TankaKeta;
                                    break;
                                case "ArticleItem1":
                                    value = entity.SyohinKomoku1;
                                    syosuKeta = (int)this.SysInfo.SyohinKomoku1SyosuKeta;
                                    break;
                                case "ArticleItem2":
                                    value = entity.SyohinKomoku2;
                                    syosuKeta = (int)this.SysInfo.SyohinKomoku2SyosuKeta;
                                    break;
                                case "ArticleItem3":
                                    value = entity.SyohinKomoku3;
                                    syosuKeta = (int)this.SysInfo.SyohinKomoku3SyosuKeta;
                                    break;
                                case "SalesItem1":
                                    value = entity.UriageKomoku1;
                                    syosuKeta = (int)this.SysInfo.UriageKomoku1SyosuKeta;
                                    break;
                                case "SalesItem2":
                                    value = entity.UriageKomoku2;
                                    syosuKeta = (int)this.SysInfo.UriageKomoku2SyosuKeta;
                                    break;
                                case "SalesItem3":
                                    value = entity.UriageKomoku3;
                                    syosuKeta = (int)this.SysInfo.UriageKomoku3SyosuKeta;
                                    break;
                                default:
                                    break;
                            }
                            var keta = beRay.ray_intg3;
                            var zeroSup = (beRay.ray_intg4 == 0);
                            var zenHan = (beRay.ray_intg12 == 1);
                            //単価の表示桁調整
                            if (keta != 5) {
                                var shift = (decimal)Math.Pow(10, (double)keta);
                                value = (decimal)(long)((value * shift)) / shift;
                            }
                            // Zero suppression is on when ray_intg4 is 0, and the zenHan flag is
                            // on when ray_intg12 is 1. Both are passed through to GetMoneyText.
                            var text = OutputUtilityEx.GetMoneyText(value, keta, syosuKeta, context, zeroSup, zenHan);
                            SetValue(context, text);
                        }
                        break;

                    // 入数
                    case "Count":
                        context.Item.Value = entity.Irisu;
                        // Writes 0 into ray_intg5 of the layout row object before drawing. The
                        // change stays on that BERAY object, so later reads of the same row see 0.
                        beRay.ray_intg5 = 0;
                        OutputTool.DrawIrisu(context, entity.IrisuKeta, beRay);
                        break;

                    // 箱数
                    case "Boxes":
                        // Same as Count: the box count is drawn by OutputTool.DrawHakosu after
                        // ray_intg5 on the layout row is set to 0.
                        context.Item.Value = entity.Hakosu;
                        beRay.ray_intg5 = 0;
                        OutputTool.DrawHakosu(context, entity.HakosuKeta, beRay);
                        break;

                    // 売上金額
                    case "SalesMoney": {
                            // 原価
                            if (entity.MasterKubun == MasterType.HIGH_LIGHT) {
                                context.Item.Cancel = true;
                                return;
                            }
                            var text = OutputUtilityEx.GetMoneyText(entity.Genkin, context);
                            SetValue(context, text);
                        }
                        break;

                    // 課税区分
                    case "TaxDivision":
                        if (entity.MasterKubun == MasterType.HIGH_LIGHT) {
                            context.Item.Cancel = true;
                        } else {
                            // A zero tax rate always gives the tax-exempt label, even for a
                            // SOTOZEI record. Otherwise SOTOZEI gives the tax-excluded label and
                            // everything else the tax-included label.
                            if (entity.ZeiRitsu == 0m) {
                                context.Item.Value = "非課税";
                            } else if (entity.ZeikomiKubun == TaxType.SOTOZEI) {
                                context.Item.Value = "税抜";
                            } else {
                                context.Item.Value = "税込";
                            }
                        }
                        break;

                    // 課税区分
                    case "TaxIncludedDivision":
                        // The "*" mark appears only for Komi records with a non-zero rate; every
                        // other case cancels the item.
                        if (entity.MasterKubun == MasterType.HIGH_LIGHT || entity.ZeiRitsu == 0m) {
                            context.Item.Cancel = true;
                        } else {
                            if (entity.ZeikomiKubun == TaxType.Komi) {
                                context.Item.Value = "*";
                            } else {
                                context.Item.Cancel = true;
                            }
                        }
                        break;

                    // 売上時点金額
                    case "SalePriceAmountOfMoney":
                        if (entity.MasterKubun == MasterType.HIGH_LIGHT) {
                            context.Item.Cancel = true;
                        } else {
                            var text = OutputUtilityEx.GetMoneyText(entity.BaikaKingaku, context);
                            SetValue(context, text);
                        }
                        break;

                    // 税外訳
                    case "TaxOutDetails":
                        // Outside and inside tax amounts are hidden for HIGH_LIGHT rows and for a
                        // zero tax rate.
                        if (entity.MasterKubun == MasterType.HIGH_LIGHT || entity.ZeiRitsu == 0m) {
                            context.Item.Cancel = true;
                        } else {
                            var text = OutputUtilityEx.GetMoneyText(entity.SotoZeigaku, context);
                            SetValue(context, text);
                        }
                        break;

                    // 税内訳
                    case "TaxInDetails":
                        if (entity.MasterKubun == MasterType.HIGH_LIGHT || entity.ZeiRitsu == 0m) {
                            context.Item.Cancel = true;
                        } else {
                            var text = OutputUtilityEx.GetMoneyText(entity.UchiZeigaku, context);
                            SetValue(context, text);
                        }
                        break;

                    // 摘要
                    case "Remarks":
                        SetValue(context, entity.Biko);
                        break;

                    // 規格型番
                    case "ModelNumber":
                        SetValue(context, entity.KikakuKataban);
                        break;

                    // 色
                    case "Color":
                        SetValue(context, entity.Color);
                        break;

                    // サイズ
                    case "Size":
                        SetValue(context, entity.Size);
                        break;

                    // 商品コード2
                    case "ProductCode2":
                        SetValue(context, entity.SyohinCode2);
                        break;

                    // 商品コード3
                    case "ProductCode3":
                        SetValue(context, entity.SyohinCode3);
                        break;

                    // 単位区分
                    case "TaniKubun":
                        // Unit kind and unit comment are printed only for Souko master records.
                        if (entity.MasterKubun == MasterType.Souko) {
                            SetValue(context, KomokuEdit.GetTaniKubunMei(entity.TaniKubun, this.SysInfo));
                        } else {
                            context.Item.Cancel = true;
                        }
                        break;

                    // 単位コメント
                    case "TaniComment":
                        if (entity.MasterKubun == MasterType.Souko) {
                            SetValue(context, entity.TaniComment);
                        } else {
                            context.Item.Cancel = true;
                        }

                        break;

                    // ロット番号
                    case "LotNo":
                        DrawLotNo(context);
                        break;

                    // ロット有効期限
                    case "LotYukoKigen":
                        DrawLotYukoKigen(context);
                        break;

                    // 伝票単位消費税
                    case "SlipTax":
                        //伝票単位消費税取得
                        decimal sSyohizei = HR200Tool.CalcDenpyoSyohizei(entity, beRay);
                        EditKakko(context, beRay.ray_intg5, sSyohizei);
                        return;

                    // 伝票消費税見出し
                    case "SlipTaxCaption":
                        //伝票単位消費税見出し表示区分
                        if (beRay.ray_intg11 != 0)
                        {
                            var sSyohiTotal = HR200Tool.CalcDenpyoSyohizei(entity, beRay);
                            //伝票単位消費税取得
                            if (sSyohiTotal == decimal.Zero)
                            {
                                context.Item.Cancel = true;
                                break;
                            }
                        }
                        DrawZeiritsuCaption(context, entity.ZeiRitsu);
                        break;

                    // 直送先名１
                    case "DirectName": {
                            // 直送先ラベル
                            string label = !string.IsNullOrEmpty(context.Item.Format) ? "直送先：" : "";

                            string mei1 = entity.ChokusosakiMei1;
                            string mei2 = entity.ChokusosakiMei2;
                            // The honorific is added only when ray_intg33 is 1.
                            string keisyo = beRay.ray_intg33 == 1 ? entity.ChokusosakiKeisyo : "";
                            var style = (MeiDisplayStyle)beRay.ray_intg12;
                            var text = OutputUtilityEx.GetMei1Mei2Text(label, mei1, mei2, keisyo, style, context.Item.DisplayDigits);
                            context.Item.Format = "";
                            SetValue(context, text);
                        }
                        break;

                    // Every slip-total caption shows the record's tax rate through
                    // DrawZeiritsuCaption. "Total_21Caption" matches the row name set in
                    // SetRowType.
                    case "Total1_1Caption":
                    case "Total_21Caption":
                    case "Total1_3Caption":
                    case "Total1_4Caption":
                    case "Total2_1Caption":
                    case "Total2_2Caption":
                    case "Total2_3Caption":
                    case "Total2_4Caption":
                    case "Total3_1Caption":
                    case "Total3_2Caption":
                    case "Total3_3Caption":
                    case "Total3_4Caption":
                    case "Total4_1Caption":
                    case "Total4_2Caption":
                    case "Total4_3Caption":
                    case "Total4_4Caption":
                        // 伝票合計見出し
                        DrawZeiritsuCaption(context, entity.ZeiRitsu);
                        break;
                    // 分類コード
                    case "ClassificationCode":
                        SetValue(context, entity.BunruiCode);
                        break;

                    // 伝票区分
                    case "SlipDivision":
                        SetValue(context, entity.DenpyoKubun);
                        break;

                    // 伝票番号２
                    case "SalesSlipNumber2": {
                            if (!entity.IsDenpyoNoInji) {
                                context.Item.Cancel = true;
                            } else {
                                SetValue(context, entity.DenpyoNo2);
                            }
                        }
                        break;

                    // 税率
                    case "Zeiritsu":
                        if (entity.MasterKubun == MasterType.HIGH_LIGHT) {
                            context.Item.Cancel = true;
                        } else {
                            // The rate is set first; DrawZeiritsu then draws it, with the Keigen
                            // flag and SysInfo.KeigenZeiritsuMark.
                            context.Item.Value = entity.ZeiRitsu;
                            OutputTool.DrawZeiritsu(context, beRay, entity.ZeiSyubetsu == TaxKind.Keigen, this.SysInfo.KeigenZeiritsuMark);
                        }
                        break;

                    // Items with numbered names are matched by prefix in this order. "ZeiUchiwake"
                    // is tested last, after the more specific prefixes.
                    default:
                        // 数量
                        if (itemName.StartsWith("Amount_")) {
                            // Quantities are hidden for MEISAI and CZ master kinds. Otherwise
                            // GetSuryoKeta derives the digits from TaniKubun and SuryoKeta before
                            // DrawAmount.
                            if (entity.MasterKubun == MasterType.MEISAI || entity.MasterKubun == MasterType.CZ) {
                                context.Item.Cancel = true;
                                return;
                            }
                            // 単位区分・数量桁数によって、数量を調整する。
                            Digit digit = this.GetSuryoKeta(entity.TaniKubun, entity.SuryoKeta);
                            DrawAmount(context, entity.Suryo, digit, entity.MasterKubun);

                        } else if (itemName.StartsWith("TaniKubun1Amount_")) {
                            if (entity.MasterKubun == MasterType.MEISAI || entity.MasterKubun == MasterType.CZ) {
                                context.Item.Cancel = true;
                                return;
                            }
                            DrawAmountTaniKubun1(context, entity.TaniKubun1Suryo, entity.SuryoKeta, entity.MasterKubun);

                        // 単位
                        } else if (itemName.StartsWith("Unit_")) {
                            SetTextTani(context, entity.MasterKubun, entity.Tani);

                        // 単位2
                        } else if (itemName.StartsWith("TaniKubun1Unit_")) {
                            SetTextTaniTaniKubun1(context, entity.MasterKubun, entity.TaniKubun1Tani);

                        // 摘要欄(売上伝票入金金額、標準、詳細外訳とも共通)
                        } else if (itemName.StartsWith("ReceiptSummary")) {
                            SetValue(context, entity.Tekiyo);

                        // 摘要欄(売上伝票入金金額、標準、詳細外訳とも共通)
                        } else if (itemName.StartsWith("SalesSummary")) {
                            var salesMei = string.Empty;

                            // With ray_intg5 set to 1 and a non-zero AitesakiId, the summary
                            // prints SpotMei; in all other cases it prints Tekiyo.
                            if (beRay.ray_intg5 == 1 && entity.AitesakiId != 0)
                            {//得意先出力 かつ 他請求
                                salesMei = entity.SpotMei;
                            }else{
                                salesMei = entity.Tekiyo;
                            }
                            SetValue(context, salesMei);

                        // 伝票計
                        } else if (itemName.StartsWith("SlipTotal")) {
                            //伝票入力欄の計
                            decimal gokei = 0;

                            //値引も印刷する場合
                            if (beRay.ray_intg19 == 1)  {
                                // ray_intg19 adds the slip total Gokei and ray_intg20 adds
                                // SotoZeiGokei. For example, 10000 plus 1000 passes 11000 to
                                // EditKakko.
                                gokei += entity.Gokei;
                            }
                            //消費税も印刷する場合
                            if (beRay.ray_intg20 == 1) {
                                gokei += entity.SotoZeiGokei;
                            }

                            EditKakko(context, beRay.ray_intg5, gokei);

                        // 納入先小計
                        } else if (itemName.StartsWith("DeliveryTotal")) {
                            //	納品書小計
                            decimal value = HR200Tool.CalcNonyusakiTotal(entity, beRay);

                            EditKakko(context, beRay.ray_intg5, value);

                        // 売上伝票合計１～４
                        } else if (itemName.StartsWith("SalesTotal1") || itemName.StartsWith("SalesTotal2") || itemName.StartsWith("SalesTotal3") || itemName.StartsWith("SalesTotal4")) {
                            // 売上伝票合計取得
                            decimal value = HR200Tool.CalcUriageTotal(entity, beRay);
                            // 合計数値
                            EditKakko(context, beRay.ray_intg5, value);

                        } else if (itemName.StartsWith("ZeiUchiwake")) {
                            // Tax-breakdown detail rows print the text carried in SyohinMei, which
                            // may be the caption checked in NeedToNextPage.
                            SetValue(context, entity.SyohinMei);
                        }
                        break;
                }
            }
            // csIncludeEnd
        }

        /// <summary>
        /// Records customers as printed in blocks of condition.BlockCount. A customer not yet sent is added
        /// once, matched by customer code, and a full block is sent at once. The rest is sent only
        /// on the last customer or when force is true.
        /// </summary>
        private void UpdateSeikyuInfo(BEH5100Condition condition, H5100OutputEntityFF entity, bool force)
        {
            // csIncludeStart
            var count = condition.BlockCount; //ブロック数

            // 更新対象の請求先は未設定
            if (!m_Updateds.Contains(this.SeikyusakiList[entity.SeikyusakiIndex]) && !m_UpdateSeikyusakiList.Exists(target => target.H5100SeikyusakiInfo.TokuisakiCode
                == this.SeikyusakiList[entity.SeikyusakiIndex].H5100SeikyusakiInfo.TokuisakiCode)) {
                    // A customer is queued only if it is not already in m_Updateds and no queued
                    // entry has the same TokuisakiCode. Repeated calls for one customer therefore
                    // queue it once.
                    m_UpdateSeikyusakiList.Add(this.SeikyusakiList[entity.SeikyusakiIndex]);
            }

            // Once the queue holds BlockCount or more entries, the whole queue is sent in one
            // call, recorded in m_Updateds and emptied. Example: with BlockCount 3, the third
            // queued customer triggers a send of 3. With BlockCount 0 or less, every call sends.
            if (count <= m_UpdateSeikyusakiList.Count) {
                // ブロック数と更新リストの数"以上"の場合、ブロック単位に更新
                CPH5100Factory.Create().UpdateSeikyuInfo(this.CallerId, condition, this.m_UpdateSeikyusakiList, this.BeH5100PrintProp, true);
                m_Updateds.AddRange(this.m_UpdateSeikyusakiList);
                m_UpdateSeikyusakiList.Clear();
            } else {
                // Below a full block, the rest is sent only for the last customer of
                // SeikyusakiList or when forced, for example on the ToPage page.
                if (this.SeikyusakiList.Count - 1 == entity.SeikyusakiIndex || force) {
                    // ブロック数と更新リストの数"未満"の場合、残りをブロック単位に更新
                    List<BEH5100Header> updateSeikyusaki;

                    if (this.SeikyusakiList.Count - 1 > entity.SeikyusakiIndex)
                    {
                        int index = entity.SeikyusakiIndex + 1;
                        // All customers after the current one that are not in m_Updateds are
                        // appended. The run will not print them, but they are marked like the
                        // printed ones. Except also drops duplicates within that sequence.
                        m_UpdateSeikyusakiList.AddRange(this.SeikyusakiList.Skip(index).Take(this.SeikyusakiList.Count - index).Except(m_Updateds));
                    }

                    updateSeikyusaki = new List<BEH5100Header>();
                    
                    // The queue is sent in chunks of BlockCount. This branch is reached only when
                    // BlockCount exceeds the queue size, so count is at least 1 and the loop ends.
                    // Example: 7 queued with BlockCount 3 gives chunks of 3, 3 and 1. Each chunk
                    // is recorded in m_Updateds after its call.
                    for (var i = 0; i < m_UpdateSeikyusakiList.Count; i += count) {
                        updateSeikyusaki.Clear();
                        // The entries are removed from m_UpdateSeikyusakiList after this loop.
                        updateSeikyusaki.AddRange(this.m_UpdateSeikyusakiList.Skip(i).Take(count));
                        CPH5100Factory.Create().UpdateSeikyuInfo(this.CallerId, condition, updateSeikyusaki, this.BeH5100PrintProp, true);
                        m_Updateds.AddRange(updateSeikyusaki);
                    }
                    m_UpdateSeikyusakiList.Clear();
                }
            }
            // csIncludeEnd
        }
        /// <summary>
        /// 印刷条件による、微妙に発生した未印刷状態の請求先を更新処理
        /// </summary>
        /// <param name="condition"></param>
        private void UpdateNonOutputSeikyuInfo(BEH5100Condition condition)
        {
            // csIncludeStart
            var count = condition.BlockCount; //ブロック数

            // With at least BlockCount entries, entries are added to the shared queue one by one,
            // and the queue is sent whenever it reaches BlockCount. A remainder smaller than a
            // block stays queued for a later UpdateSeikyuInfo flush. These entries are not added
            // to m_Updateds and are not checked for duplicates. NonOutputSeikyusakiList must be
            // set.
            if (count <= NonOutputSeikyusakiList.Count) {

                for (int i = 0; i < NonOutputSeikyusakiList.Count; i++) {
                    m_UpdateSeikyusakiList.Add(NonOutputSeikyusakiList[i]);
                    if (count <= m_UpdateSeikyusakiList.Count) {
                        // ブロック数と更新リストの数"以上"の場合、ブロック単位に更新
                        CPH5100Factory.Create().UpdateSeikyuInfo(this.CallerId, condition, this.m_UpdateSeikyusakiList, this.BeH5100PrintProp, true);
                        m_UpdateSeikyusakiList.Clear();
                    }
                }

            } else {
                //すべてをいれていく
                m_UpdateSeikyusakiList.AddRange(NonOutputSeikyusakiList);
            }

            // csIncludeEnd
        }
        #endregion イベントリスナ

        #region プライベートメソッド
        /// <summary>
        /// 部品出力
        /// 敬称と、それに並ぶ担当者名・得意先名の自動レイアウト項目を出力する。
        /// </summary>
        /// <param name="drawContext">描画文脈情報</param>
        private void DrawAutoLayoutItem(DrawContext drawContext)
        {
            // Block numbers 0 to 3 are tried, and for each up to 4 honorific items are registered
            // under "HonorificTitle_n". Each honorific is placed by the first
            // DrawAutoLayoutItemSection call that returns true: next to the contact name, then
            // customer name 2, then customer name 1. If none succeeds it is drawn on its own, but
            // only when its AutoLayout flag is off.
            for (var i = 0; i < 4; i++) {
                //先方ブロック番号
                var itemNameHonor = string.Format("{0}_{1}", "HonorificTitle", i);//敬称
                var itemNameCharge = string.Format("{0}_{1}", "RequestChargeName", i);//先方ブロック担当者名		
                var itemNameTokui2 = string.Format("{0}_{1}", "RequestName2", i);//得意先明細２									
                var itemNameTokui1 = string.Format("{0}_{1}", "RequestName1", i);//得意先明細１	
                if (AutoLayoutItemManager.ContainsKey(itemNameHonor)) {
                    for (var j = 0; j < 4; j++) {
                        var honorItem = AutoLayoutItemManager.Get(itemNameHonor, j);
                        if (honorItem != null) {
                            //部品だけ出力される脅威が発生するので無駄な部品が出力されないようにする
                            if (OutputUtilityEx.DrawAutoLayoutItemSection(drawContext, honorItem, m_SenpoTantosyaMei, honorItem.Text, itemNameCharge, j, AutoLayoutItemManager)) continue;
                            if (OutputUtilityEx.DrawAutoLayoutItemSection(drawContext, honorItem, m_TokuisakiMei2, itemNameTokui2, j, AutoLayoutItemManager)) continue;
                            if (OutputUtilityEx.DrawAutoLayoutItemSection(drawContext, honorItem, m_TokuisakiMei1, itemNameTokui1, j, AutoLayoutItemManager)) continue;
                            if (honorItem.AutoLayout) continue;
                            OutputUtilityEx.DrawItemCore(drawContext, honorItem);
                        }
                    }
                }
            }
        }
        /// <summary>出力行部後</summary>
        /// <remarks>出力行部後</remarks>
        /// <param name="context">出力文脈情報</param>
        protected override void OnEndRecordOutput(DocumentContext context) {
            // Nothing beyond the base class happens after a record.
            base.OnEndRecordOutput(context);
        }

        /// <summary>
        /// フォーマットページ終了 終了
        /// ページ終端の処理
        /// </summary>
        /// <param name="context">コンテクスト</param>
        /// <remarks>
        /// 件数の集計、次ページ印字行など
        /// </remarks>
        /// <codecompletion >
        /// <typeparam name="OutputDocument" optimize="no"/>
        /// <typeparam name="DocumentContext" optimize="no"/>
        ///<typeparam name="IKonTransaction" optimize="no"/>
        ///<typeparam name="DataSource" optimize="no"/>
        /// <typeparam name="IList&lt;T&gt;" optimize="no" warning="LIst&lt;(DataSource));"/>
        /// <typeparam name="IKonOutputEntity" optimize="no"/>
        ///<typeparam name="BEH5100OutputEntityFF_TC" optimize="no"/>
        /// </codecompletion>
        protected override void OnEndPage(DocumentContext context) {
            base.OnEndPage(context);
            // The auto-layout names must be drawn before the fields and AutoLayoutItemManager are
            // cleared, since DrawAutoLayoutItem reads both. Clearing keeps one page's names from
            // leaking into the next.
            DrawAutoLayoutItem(context.DrawContext);
            this.m_TokuisakiMei1 = "";
            this.m_TokuisakiMei2 = "";
            this.m_SenpoTantosyaMei = "";
            AutoLayoutItemManager.Clear();
            // The tax breakdowns are drawn last, after the page's items have filled their lists.
            // Both methods clear their lists, so each page draws only what it collected.
            DrawZeiUchiwake(context);
            DrawZeiUchiwakeGokei(context);
        }
        /// <summary>消費税内訳を描画する</summary>
        /// <param name="context">コンテクスト</param>
        private void DrawZeiUchiwake(DocumentContext context) {
            var record = context.Record as H5100OutputEntityFF;
            var previous = context.PeekPreviousRecord() as H5100OutputEntityFF;
            var condition = context.Header as List<BEH5100Condition>;
            //納入先改ページは鏡頁を印字する場合のみ有効とする
            if (condition[0].IsKaiPage) {
                // In IsKaiPage mode, nothing is drawn for a page of a delivery destination other
                // than the customer itself. That is the case when the previous record, or the
                // final record at document end, belongs to such a delivery. The collected items
                // are discarded.
                if ((previous != null && previous.IsNonyusaki && previous.SeikyusakiCode != previous.NonyusakiCode)
                    || (context.DocumentEndRecord && record != null && record.IsNonyusaki && record.SeikyusakiCode != record.NonyusakiCode)) {
                    this.m_ZeiUchiwakeItemTopList.Clear();
                    this.m_ZeiUchiwakeItemAllList.Clear();
                    this.m_ZeiUchiwakeItemLastList.Clear();
                    return;
                }
            }
            // Top items need a summary page; All items are drawn on every page that reaches this
            // point.
            if (m_IsKagami) {
                m_ZeiUchiwakeItemTopList.ForEach(item => OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1));
            }
            m_ZeiUchiwakeItemAllList.ForEach(item => OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1));
            // Last items are drawn at document end, or when the customer, the delivery destination
            // (in IsKaiPage mode) or IsHikaeData differs between the current and previous record.
            // Without a previous record only document end qualifies.
            if (context.DocumentEndRecord 
                || (record != null && previous != null && record.SeikyusakiCode != previous.SeikyusakiCode) 
                || (record != null && previous != null && condition[0].IsKaiPage && record.SeikyusakiCode == previous.SeikyusakiCode && previous.NonyusakiCode != record.NonyusakiCode)
                || (record != null && previous != null && record.SeikyusakiCode == previous.SeikyusakiCode && previous.IsHikaeData != record.IsHikaeData)) {
                m_ZeiUchiwakeItemLastList.ForEach(item => OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1));
            }
            // The lists are cleared whether or not they were drawn, so items never carry over to
            // the next page.
            m_ZeiUchiwakeItemTopList.Clear();
            m_ZeiUchiwakeItemAllList.Clear();
            m_ZeiUchiwakeItemLastList.Clear();
        }
        /// <summary>消費税内訳合計を描画する</summary>
        /// <param name="context">コンテクスト</param>
        private void DrawZeiUchiwakeGokei(DocumentContext context) {
            var record = context.Record as H5100OutputEntityFF;
            var previous = context.PeekPreviousRecord() as H5100OutputEntityFF;
            var condition = context.Header as List<BEH5100Condition>;
            //納入先改ページは鏡頁を印字する場合のみ有効とする
            if (condition[0].IsKaiPage) {
                // Mirrors DrawZeiUchiwake: in IsKaiPage mode, totals for a delivery destination
                // other than the customer are discarded without drawing.
                if ((previous != null && previous.IsNonyusaki && previous.SeikyusakiCode != previous.NonyusakiCode)
                    || (context.DocumentEndRecord && record != null && record.IsNonyusaki && record.SeikyusakiCode != record.NonyusakiCode)) {
                    this.m_ZeiUchiwakeGokeiItemTopList.Clear();
                    this.m_ZeiUchiwakeGokeiItemAllList.Clear();
                    this.m_ZeiUchiwakeGokeiItemLastList.Clear();
                    return;
                }
            }
            // Top totals are drawn only on summary pages and All totals on every page, as for the
            // breakdown.
            if (m_IsKagami) {
                m_ZeiUchiwakeGokeiItemTopList.ForEach(item => OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1));
            }
            m_ZeiUchiwakeGokeiItemAllList.ForEach(item => OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1));
            // Same end-of-group test as DrawZeiUchiwake; the two must stay in step so breakdown
            // and totals appear on the same pages.
            if (context.DocumentEndRecord
                || (record != null && previous != null && record.SeikyusakiCode != previous.SeikyusakiCode)
                || (record != null && previous != null && condition[0].IsKaiPage && record.SeikyusakiCode == previous.SeikyusakiCode && previous.NonyusakiCode != record.NonyusakiCode)
                || (record != null && previous != null && record.SeikyusakiCode == previous.SeikyusakiCode && previous.IsHikaeData != record.IsHikaeData)) {
                m_ZeiUchiwakeGokeiItemLastList.ForEach(item => OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1));
            }
            // The total lists are emptied after every page, drawn or not.
            m_ZeiUchiwakeGokeiItemTopList.Clear();
            m_ZeiUchiwakeGokeiItemAllList.Clear();
            m_ZeiUchiwakeGokeiItemLastList.Clear();
        }
        /// <summary>消費税内訳文字列を生成する</summary>
        /// <param name="sykInfoList">消費税率区分別情報リスト</param>
        private string CreateZeiUchiwakeString(BEH5100SYKInfo sykTotal, List<BEH5100SYKInfo> sykInfoList, CalcTaxKon syohizeiTsuchi) {
            // A rate entry counts if its outside tax, inside tax, rounding and adjustment sum to
            // non-zero. It also counts if it has tax-included sales at a non-zero rate while
            // syohizeiTsuchi is not None. With a null list or no such entry the text is empty.
            if (sykInfoList == null || sykInfoList.Count(target => target.KikanUriageSotozei + target.KikanUriageUchizei + target.KikanUriageHasu + target.KikanUriageUchizeiHosei != decimal.Zero || (target.KikanUriageZeikomi != decimal.Zero && target.ZeiRitsu != decimal.Zero && syohizeiTsuchi != CalcTaxKon.None)) == 0) {
                return string.Empty;
            }
            string value = KomokuEdit.ZeiUchiwakeCaption;
            // Sorts the customer's own list in place, highest rate first, and on equal rates by
            // ZeiSyubetsu descending. The lines follow this order, and the list stays sorted for
            // later callers.
            sykInfoList.Sort((x, y) => {
                var compVal = y.ZeiRitsu.CompareTo(x.ZeiRitsu);
                if (compVal == 0) { compVal = y.ZeiSyubetsu.CompareTo(x.ZeiSyubetsu); }
                return compVal;
            });
            foreach (var sykInfo in sykInfoList) {
                decimal sotozei = sykInfo.KikanUriageSotozei + sykInfo.KikanUriageUchizei + sykInfo.KikanUriageHasu + sykInfo.KikanUriageUchizeiHosei;
                if (sotozei != decimal.Zero || sykInfo.KikanUriageZeikomi != decimal.Zero && sykInfo.ZeiRitsu != decimal.Zero && syohizeiTsuchi != CalcTaxKon.None) {
                    decimal zeiritsu = sykInfo.ZeiRitsu;
                    // Sales before tax = tax-included sales minus all four tax parts, plus
                    // rounding back. EditZeiUchiwakeText then receives this plus inside tax.
                    // Example: 110000 with 10000 outside tax gives 100000 and outside tax 10000.
                    // Example: 108000 with 8000 inside tax gives 100000, passed as 108000 with
                    // inside tax 8000.
                    decimal uriageGaku = sykInfo.KikanUriageZeikomi - sotozei + sykInfo.KikanUriageHasu;
                    decimal gaizei = sykInfo.KikanUriageSotozei + sykInfo.KikanUriageHasu;
                    decimal uchizei = sykInfo.KikanUriageUchizei + sykInfo.KikanUriageUchizeiHosei;
                    // Each counted rate adds a line under the caption, cut by GetSubString to 36
                    // characters. The caption is always the first line.
                    var item = value + Environment.NewLine + StringTool.GetSubString(KomokuEdit.EditZeiUchiwakeText(zeiritsu, uriageGaku + uchizei, gaizei, uchizei, decimal.Zero, sykInfo.ZeiSyubetsu, this.SysInfo.KeigenZeiritsuMark), 0, 36);
                    value = item;
                }
            }
            // If only the caption remains, the result is empty, so a caption is never printed
            // without lines.
            return value == KomokuEdit.ZeiUchiwakeCaption ? string.Empty : value;
        }
        /// <summary>消費税内訳合計文字列を生成する</summary>
        /// <param name="sykInfoList">消費税率区分別情報リスト</param>
        private string CreateZeiUchiwakeGokeiString(BEH5100SYKInfo sykTotal, List<BEH5100SYKInfo> sykInfoList, CalcTaxKon syohizeiTsuchi) {
            // Uses the same entry filter and empty result as CreateZeiUchiwakeString.
            if (sykInfoList == null || sykInfoList.Count(target => target.KikanUriageSotozei + target.KikanUriageUchizei + target.KikanUriageHasu + target.KikanUriageUchizeiHosei != decimal.Zero || (target.KikanUriageZeikomi != decimal.Zero && target.ZeiRitsu != decimal.Zero && syohizeiTsuchi != CalcTaxKon.None)) == 0) {
                return string.Empty;
            }
            // Unlike the breakdown, the totals text has no caption; the first counted rate becomes
            // the first line.
            string value = string.Empty;
            sykInfoList.Sort((x, y) => {
                var compVal = y.ZeiRitsu.CompareTo(x.ZeiRitsu);
                if (compVal == 0) { compVal = y.ZeiSyubetsu.CompareTo(x.ZeiSyubetsu); }
                return compVal;
            });
            foreach (var sykInfo in sykInfoList) {
                decimal sotozei = sykInfo.KikanUriageSotozei + sykInfo.KikanUriageUchizei + sykInfo.KikanUriageHasu + sykInfo.KikanUriageUchizeiHosei;
                if (sotozei != decimal.Zero || sykInfo.KikanUriageZeikomi != decimal.Zero && sykInfo.ZeiRitsu != decimal.Zero && syohizeiTsuchi != CalcTaxKon.None) {
                    decimal zeiritsu = sykInfo.ZeiRitsu;
                    decimal uriageGaku = sykInfo.KikanUriageZeikomi - sotozei + sykInfo.KikanUriageHasu;
                    decimal gaizei = sykInfo.KikanUriageSotozei + sykInfo.KikanUriageHasu;
                    decimal uchizei = sykInfo.KikanUriageUchizei + sykInfo.KikanUriageUchizeiHosei;
                    if (string.IsNullOrEmpty(value)) {
                        // Each line is cut to 61 characters, and later lines are joined with
                        // Environment.NewLine. EditZeiUchiwakeGokeiText receives the same amounts
                        // as the breakdown, with two extra zero arguments.
                        value = StringTool.GetSubString(KomokuEdit.EditZeiUchiwakeGokeiText(zeiritsu, uriageGaku + uchizei, gaizei, uchizei, 0, 0, sykInfo.ZeiSyubetsu, this.SysInfo.KeigenZeiritsuMark), 0, 61);
                    } else {
                        value = value + Environment.NewLine + StringTool.GetSubString(KomokuEdit.EditZeiUchiwakeGokeiText(zeiritsu, uriageGaku + uchizei, gaizei, uchizei, 0, 0, sykInfo.ZeiSyubetsu, this.SysInfo.KeigenZeiritsuMark), 0, 61);
                    }
                }
            }
            // Returns an empty string when no entry passes the inner test, so a totals item then
            // prints nothing.
            return value;
        }
        #endregion プライベートメソッド

    }
}
