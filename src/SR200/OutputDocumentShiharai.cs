/*
 * Lays out a payment statement as a record-driven report on top of OutputDocumentFFBase,
 * overriding its document, page, record and item hooks. OnBeginDocument resets the shared state.
 * OnBeginPage then numbers pages per payee (MainPage and m_SubPage) and decides whether the page
 * is an m_IsKagami page. NeedToNextPage breaks pages on a payee change, an IsHikaeData flip or a
 * row-count overflow, and SetRowType and OnBeforeRecordOutput pick the layout rows for each
 * record. OnBeginItemCommon fills each header and detail item from the current record, the payee
 * header at ShiharaisakiIndex and cond[0]; it holds back name and tax breakdown items, which
 * OnEndPage draws afterwards. When OutputMethod is Preview but the context is actually printing,
 * payee headers are queued and sent to the CPS5100 service in BlockCount-sized batches.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClientProxy;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Common;
using TORMETO.Kon.Tools;
using TORMETO.OutputTools;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.UITools;
namespace TORMETO.Kon.Client.Format.SR200
{
    /// <summary>
    /// 支払明細書帳票
    /// </summary>
    public class OutputDocumentShiharai : OutputDocumentFFBase
    {

        #region 内部変数

        /// <summary>
        /// Last BookMarkCode turned into a preview bookmark. Comparing against it means a bookmark
        /// is written only on the first page where a new code appears, not on every page of the
        /// same payee.
        /// </summary>
        private string m_BookMarkCode = "";
        /// <summary>
        /// Page number within the current payee block, shown by the PageInner item. OnBeginPage
        /// resets it to 0 on a payee change or an IsHikaeData flip and then increments it, so the
        /// first page of each block is 1.
        /// </summary>
        private int m_SubPage;
        /// <summary>
        /// Set once per page in OnBeginPage and read by the header items and by OnEndPage.
        /// Balances, payment and stocking totals, slip counts, FixItem with ray_intg5 of 1 and the
        /// Top tax breakdown lists print only while it is true.
        /// </summary>
        private bool m_IsKagami;
        /// <summary>
        /// Payee names and contact name last placed on this page. DrawAutoLayoutItem passes them to
        /// the auto-layout drawing in OnEndPage, which then empties them so the next page starts
        /// blank.
        /// </summary>
        private string m_ShiresakiMei1 = "";
        private string m_ShiresakiMei2 = "";
        private string m_SenpoTantosyaMei = "";
        /// <summary>
        /// Rows used on the current page as counted by NeedToNextPage, including the height of the
        /// next record it looks ahead to. OnBeginPage sets it to 0, and any value above FixRowCount
        /// requests a page break; OnBeforeRecordOutput also reads it to tell whether anything is on
        /// the page yet.
        /// </summary>
        private int RowCount;
        /// <summary>
        /// Payee headers waiting to be sent through CPS5100 UpdateShiharaiInfo. Entries are flushed
        /// once the count reaches the condition's BlockCount, or all together when the last payee
        /// is reached or an update is forced.
        /// </summary>
        private List<BES5100Header> m_UpdateShiharaisakiList = new List<BES5100Header>();
        /// <summary>
        /// Headers already sent by UpdateShiharaiInfo. It is checked before queuing and excluded
        /// when the remaining payees are added, so a header already in this list is not queued
        /// again.
        /// </summary>
        private List<BES5100Header> m_Updateds = new List<BES5100Header>();
        /// <summary>
        /// Guards UpdateNonOutputShiharaiInfo so it runs on the first qualifying page only;
        /// OnBeginDocument sets it back to false for each document.
        /// </summary>
        private bool m_IsNonOutputUpdate;
        /// <summary>
        /// Left-hand tax breakdown items gathered while header items are filled, split by the page
        /// condition read from ray_intg12. The Top list prints only on m_IsKagami pages, the All
        /// list on every page, and the Last list only where a payee, IsHikaeData or grouped
        /// NyukasakiCode block ends. Each page empties all three after drawing.
        /// </summary>
        private List<AutoLayoutItem> m_ZeiUchiwakeItemTopList = new List<AutoLayoutItem>();
        private List<AutoLayoutItem> m_ZeiUchiwakeItemAllList = new List<AutoLayoutItem>();
        private List<AutoLayoutItem> m_ZeiUchiwakeItemLastList = new List<AutoLayoutItem>();
        /// <summary>
        /// Right-hand counterparts built by CreateZeiUchiwakeGokeiString, kept and drawn by
        /// DrawZeiUchiwakeGokei under the same Top, All and Last rules as the left lists.
        /// </summary>
        private List<AutoLayoutItem> m_ZeiUchiwakeGokeiItemTopList = new List<AutoLayoutItem>();
        private List<AutoLayoutItem> m_ZeiUchiwakeGokeiItemAllList = new List<AutoLayoutItem>();
        private List<AutoLayoutItem> m_ZeiUchiwakeGokeiItemLastList = new List<AutoLayoutItem>();
        #endregion
        #region プロパティ
        /// <summary>
        /// 印刷時に最初につける
        /// </summary>
        public int MainPage { get; set; }
        /// <summary>
        /// チェック
        /// </summary>
        public bool IsSetPageNo { get; set; }
        /// <summary>
        /// PrintBeginで最初につける
        /// </summary>
        private bool IsInitialMainPage { get; set; }
        /// <summary>
        /// 仕明の位置
        /// </summary>
        public int ShireMeisaiRow { get; set; }
        /// <summary>
        /// 印刷明細の固定行数
        /// </summary>
        public int FixRowCount { get; set; }
        /// <summary>
        /// 支払明細書印刷条件
        /// </summary>
        public BES5100PrintProp BeS5100PrintProp { get; set; }
        /// <summary>
        /// 明細書表紙
        /// </summary>
        public string MeisaisyoYoshiMei { get; set; }
        /// <summary>
        /// 呼出元のID
        /// </summary>
        public string CallerId { get; set; }
        /// <summary>
        /// 出力Method
        /// </summary>
        public OutputMethodType OutputMethod { get; set; }
        /// <summary>
        /// 印刷条件設定
        /// </summary>
        public PrintCondition PrintSettings { get; set; }
        /// <summary>
        /// 支払い先リスト
        /// </summary>
        public List<BES5100Header> ShiharaisakiList { get; set; }
        /// <summary>
        /// 印字対象外データリスト
        /// </summary>
        public List<BES5100Header> NonOutputShiharaisakiList { get; set; }
        #endregion

        /// <summary>
        /// 内部コンストラクタ
        /// </summary>
        internal OutputDocumentShiharai(BESysInfo sysInfo, List<BERAY> beRayCollection)
            : base(sysInfo, beRayCollection)
        {

        }
        /// <summary>
        /// ページ開始
        /// </summary>
        /// <param name="context"></param>
        protected override void OnBeginPage(DocumentContext context)
        {
            /*
     * ①ページ数をインクリメントする条件
     *   [支払先] 変更時にインクリメントする
     *   同じ支払先で控えデータから本データに切り替わる時にインクリメントする
     * ②SubPageのクリアをして、インクリメントをする条件
     *   [支払先] 変更時にクリアする 
     *   同じ支払先で控えデータと本データが切り替わる時にクリアする
     * ⑯鏡データの判断をここで行う
     */
            S5100OutputEntityFF record = context.Record as S5100OutputEntityFF;
            // Previous record, or null when there is none. The null case is handled as the start
            // of the document in both the page-number logic and the m_IsKagami logic below.
            S5100OutputEntityFF prevRecord = context.PeekPreviousRecord() as S5100OutputEntityFF;
            // Only the first condition in the header list is ever read in this class; every
            // decision below uses cond[0].
            List<BES5100Condition> cond = context.Header as List<BES5100Condition>;


            #region 再計算

            // Runs on the first page printed for real from a preview session (OutputMethod Preview
            // while the context is not previewing), unless SeisanKeitai is KanikoshinKotei. It
            // queues or sends the headers in NonOutputShiharaisakiList before any printed payee,
            // and the flag keeps later pages from sending them again.
            if (OutputMethod == OutputMethodType.Preview && (!context.IsPreview)
                && (cond[0].SeisanKeitai != SeikyuSeisanKeitaiType.KanikoshinKotei) && (m_IsNonOutputUpdate == false))
            {
                UpdateNonOutputShiharaiInfo(cond[0]);
                m_IsNonOutputUpdate = true;
            }
            #endregion
            #region ①

            //①ページ数をインクリメントする条件

            if ((prevRecord != null) && (record.ShiharaisakiCode != prevRecord.ShiharaisakiCode))
            {
                // MainPage advances on a payee change. With IsDojiInsatsuHikae on, it advances
                // only when the previous record had IsHikaeData set; with it off, every payee
                // change counts. A change that does not advance here leaves the new block on the
                // same number as the one before.
                if (!cond[0].IsDojiInsatsuHikae || ((cond[0].IsDojiInsatsuHikae && prevRecord.IsHikaeData)))
                {
                    // Page numbers wrap: at 999999 the next value is 1, otherwise the number goes
                    // up by one, so 41 becomes 42 and 999999 becomes 1.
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
            else if ((prevRecord != null) && (record.ShiharaisakiCode == prevRecord.ShiharaisakiCode)
                && (prevRecord.IsHikaeData != record.IsHikaeData))
            {
                //同じ支払い先で、入り口が変わる
                //鏡データから本データの入れ替わり時
                {
                    //支払先の改ページ：ない印刷区分は"本データ"だけなので、入り口が変わったら改ページ
                    if ((prevRecord.IsHikaeData ) && !record.IsHikaeData)
                    {
                        // Within one payee, only a switch from an IsHikaeData record to one
                        // without it advances MainPage, using the same wrap at 999999. The
                        // opposite switch keeps the number, so the two halves of that pair share
                        // one page number.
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
            }
            #endregion
            #region ②


            // Starting a new payee block, or flipping IsHikaeData within a payee, sets m_SubPage
            // to 0; the increment below then makes the page number 1 of its block.
            if (((prevRecord != null) && (record.ShiharaisakiCode != prevRecord.ShiharaisakiCode))
                || ((prevRecord != null) && (record.ShiharaisakiCode == prevRecord.ShiharaisakiCode)
                && (prevRecord.IsHikaeData != record.IsHikaeData)))
            {
                m_SubPage = 0;
            }
            #endregion
            #region ②-2
            else
            {
                // 2ページ目の鏡データ出力時のみ、ページ数をリセットする
                if (prevRecord != null
                    && prevRecord.DataKubun == BES5100.DataKubunType.Total
                    && prevRecord.IsHikaeData == false
                    && cond[0].IsDojiInsatsuHikae)
                {
                    // With IsDojiInsatsuHikae on, a page that follows a Total record (the Kagami
                    // row) without IsHikaeData also restarts m_SubPage, even though the payee and
                    // flag are unchanged, so the pages after that row count from 1 again.
                    m_SubPage = 0;
                }
            }

            #endregion
            // Every page advances the sub page; for example, a payee spanning three pages shows 1,
            // 2, 3. The row counter starts from 0 because NeedToNextPage measures each page on its
            // own.
            m_SubPage++;
            RowCount = 0;
            #region ①（PrintBeginに移動し、タグごと書き換え）

            // IsInitialMainPage is set by OnBeginDocument, so the first page replaces whatever the
            // code above produced with cond[0].PageStartNo. The flag is then cleared, so later
            // pages keep counting from there.
            if (IsInitialMainPage)
            {
                MainPage = cond[0].PageStartNo;
                IsInitialMainPage = false;
            }

            #endregion
            #region ⑯

            // m_IsKagami is decided here, after the page numbers. When record is null neither
            // branch runs, and the value from the previous page stays.
            if ((record != null) && (prevRecord != null))
            {
                // Grouped mode applies when the record has IsNyukasaki, MeisaiBunrui is
                // Shiharaisaki, the style is not AgeSanjuMei and IsKaiPage is set. The same four
                // tests are repeated in NeedToNextPage, where they choose the break rules.
                if (record.IsNyukasaki && (cond[0].MeisaiBunrui == MeisaiBunruiType.Shiharaisaki)
                    && (cond[0].MeisaisyoYoshikiType != YoshikiType.AgeSanjuMei) && cond[0].IsKaiPage)
                {
                    //入荷先情報を集約して明細表を作るときの、鏡データ判定
                    if (((record.NyukasakiCode != prevRecord.NyukasakiCode)
                        && (record.ShiharaisakiCode == prevRecord.ShiharaisakiCode))
                        || (record.ShiharaisakiCode != prevRecord.ShiharaisakiCode))
                    {
                        // At the start of a new NyukasakiCode or payee group, the page is an
                        // m_IsKagami page only when NyukasakiCode equals ShiharaisakiCode. For
                        // example, payee 100 with NyukasakiCode 100 prints the totals, while
                        // NyukasakiCode 205 under the same payee does not.
                        if (record.NyukasakiCode == record.ShiharaisakiCode)
                        {
                            m_IsKagami = true;
                        }
                        else
                        {
                            m_IsKagami = false;
                        }
                    }
                    else
                    {
                        // Continuing in the same group, the page is an m_IsKagami page only when
                        // IsHikaeData differs from the previous record, which means the first page
                        // of the other half of the pair.
                        if (record.IsHikaeData == prevRecord.IsHikaeData)
                        {
                            m_IsKagami = false;
                        }
                        else
                        {
                            m_IsKagami = true;
                        }
                    }
                }
                else if (record.ShiharaisakiCode != prevRecord.ShiharaisakiCode)
                {
                    // Outside grouped mode, a payee change or an IsHikaeData flip starts an
                    // m_IsKagami page, and plain continuation pages do not.
                    m_IsKagami = true;
                }
                else if (record.IsHikaeData == prevRecord.IsHikaeData)
                {
                    m_IsKagami = false;
                }
                else
                {
                    m_IsKagami = true;
                }
            }
            else if ((record != null) && (prevRecord == null))
            {
                // For the very first record, the grouped rule reduces to comparing NyukasakiCode
                // with ShiharaisakiCode; outside grouped mode the first page is always an
                // m_IsKagami page.
                if (record.IsNyukasaki && (cond[0].MeisaiBunrui == MeisaiBunruiType.Shiharaisaki)
                && (cond[0].MeisaisyoYoshikiType != YoshikiType.AgeSanjuMei) && cond[0].IsKaiPage)
                {
                    if ((record.NyukasakiCode == record.ShiharaisakiCode))
                    {
                        m_IsKagami = true;
                    }
                    else
                    {
                        m_IsKagami = false;
                    }
                }
                else
                {
                    m_IsKagami = true;
                }
            }
            #endregion
            #region ③

            // Bookmarks are added only for OutputType.Preview. The code and its two names are
            // formatted through KomokuEdit.EditCode and trimmed, and m_BookMarkCode records the
            // code so that one bookmark is made per change of code.
            if ((context.OutputType == OutputType.Preview))
            {
                if (!String.IsNullOrEmpty(record.BookMarkCode) && m_BookMarkCode != record.BookMarkCode)
                {
                    String sCode =
                        KomokuEdit.EditCode(KomokuID.SiharaisakiCode, cond[0].SysInfo, record.BookMarkCode,
                                            record.BookMarkMei1,
                                            record.BookMarkMei2);
                    context.BookMark1 = sCode.Trim();
                    m_BookMarkCode = record.BookMarkCode;
                }
            }
            #endregion
            #region ⑱
            // プレビュー出力の場合と、印刷方法が印刷の場合は1回しか実行しない
            if (!IsSetPageNo)
            {
                // In this class IsSetPageNo is only switched to true here, on the first page that
                // is not a preview. During preview it stays false, so this check runs again on
                // every page.
                if (!context.IsPreview) //プレビューではない場合
                {
                    IsSetPageNo = true;
                }
                else
                {
                    IsSetPageNo = false;
                }
            }
            #endregion
        }

        /// <summary>
        /// Decides whether a page break follows the current record. It applies the break rules
        /// (IsHikaeData flip, NyukasakiCode change in grouped mode, payee change) and triggers
        /// database updates when printing for real from a preview. It then adds row heights to
        /// RowCount, so that exceeding FixRowCount also breaks.
        /// </summary>
        protected override bool NeedToNextPage(DocumentContext context)
        {
            S5100OutputEntityFF record = context.Record as S5100OutputEntityFF;
            // Null when the current record is the last; the break rules and the row lookahead both
            // skip the next record in that case.
            S5100OutputEntityFF nextRecord = context.PeekNextRecord() as S5100OutputEntityFF;
            List<BES5100Condition> cond = context.Header as List<BES5100Condition>;

            // Collects the break rules; the row-count section at the end can only add a break,
            // never remove one.
            bool isNeedToNextPage = false;

            // 改ページ制御
            if ((record != null) && (nextRecord != null))
            {
                // 本データから鏡データの切り替わり時
                if (record.IsHikaeData != nextRecord.IsHikaeData)
                {
                    // 取り上げのとき、支払先行を更新
                    if (!record.IsHikaeData && nextRecord.IsHikaeData && (OutputMethod == OutputMethodType.Preview)
                        && (!context.IsPreview) && (cond[0].SeisanKeitai != SeikyuSeisanKeitaiType.KanikoshinKotei))
                    {
                        // Leaving a record without IsHikaeData for one with it sends this payee's
                        // header during a real print from a preview. force is true when the
                        // current page is PrintSettings.ToPage, which makes UpdateShiharaiInfo
                        // flush the rest of the queue.
                        UpdateShiharaiInfo(cond[0], record, context.CurrentPage == PrintSettings.ToPage);
                    }
                    // An IsHikaeData flip always breaks the page, whether or not an update ran.
                    isNeedToNextPage = true;
                }



                //見出し単位で鏡出力モードの時
                if (record.IsNyukasaki && (cond[0].MeisaiBunrui == MeisaiBunruiType.Shiharaisaki)
                    && (cond[0].MeisaisyoYoshikiType != YoshikiType.AgeSanjuMei) && cond[0].IsKaiPage)
                {
                    //見出し変更時 鏡モード有の場合は改ページ
                    if ((record.NyukasakiCode != nextRecord.NyukasakiCode)
                        && (record.ShiharaisakiCode == nextRecord.ShiharaisakiCode))
                    {
                        // In grouped mode, a new NyukasakiCode under the same payee breaks the
                        // page without any update, and a new payee both breaks and updates. The
                        // two cases cannot both hold because of the ShiharaisakiCode test.
                        isNeedToNextPage = true;
                    }
                    //支払先変更時
                    else if (record.ShiharaisakiCode != nextRecord.ShiharaisakiCode)
                    {
                        // 取り上げのとき、支払先行を更新
                        if ((OutputMethod == OutputMethodType.Preview)
                            && (!context.IsPreview) && (cond[0].SeisanKeitai != SeikyuSeisanKeitaiType.KanikoshinKotei))
                        {
                            UpdateShiharaiInfo(cond[0], record, context.CurrentPage == PrintSettings.ToPage);
                        }
                        isNeedToNextPage = true;
                    }
                }
                //支払先変更時
                else if (record.ShiharaisakiCode != nextRecord.ShiharaisakiCode)
                {
                    // 取り上げのとき、支払先行を更新
                    if ((OutputMethod == OutputMethodType.Preview)
                        && (!context.IsPreview) && (cond[0].SeisanKeitai != SeikyuSeisanKeitaiType.KanikoshinKotei))
                    {
                        UpdateShiharaiInfo(cond[0], record, context.CurrentPage == PrintSettings.ToPage);
                    }
                    // Outside grouped mode only a payee change breaks the page here, with the same
                    // update rule as the grouped case.
                    isNeedToNextPage = true;
                }
            }



            // 更新判定
            if ((OutputMethod == OutputMethodType.Preview)
                && (!context.IsPreview))
            {
                // Predicts, without changing RowCount, whether the next record would overflow the
                // page. Example: RowCount 28, FixRowCount 30, ShireMeisaiRow 3 and a next record
                // that is a Shire detail give 31, so isOverFixRowCount becomes true. Total records
                // skip the check.
                bool isOverFixRowCount = false;
                // 印刷行数加算
                if ((record.DataKubun != BES5100.DataKubunType.Total))
                {
                    int row = 0;
                    // 印刷行数計算
                    if (RowCount == 0)
                    {
                        // 仕入の明細行である場合、仕入明細行数分を印刷行数に加算する
                        // （それ以外の項目は1行分を印刷行数に加算する）
                        if (record.DataKubun == BES5100.DataKubunType.MeisaiGyo
                            && record.DenpyoSyubetsu == BES5100.DenpyoSyubetsuType.Shire)
                        {
                            // With RowCount 0, the prediction starts from the current record's own
                            // height: ShireMeisaiRow for a MeisaiGyo row whose DenpyoSyubetsu is
                            // Shire, one otherwise. When a next record exists, its height replaces
                            // that value, so on a fresh page the two are not added together.
                            row = RowCount + ShireMeisaiRow;
                        }
                        else
                        {
                            row = RowCount + 1;
                        }
                    }

                    // When RowCount is already nonzero and no next record follows, row stays 0 and
                    // no overflow is predicted; otherwise row is RowCount plus the next record's
                    // height.
                    if (nextRecord != null)
                    {
                        if (nextRecord.DataKubun == BES5100.DataKubunType.MeisaiGyo
                            && nextRecord.DenpyoSyubetsu == BES5100.DenpyoSyubetsuType.Shire)
                        {
                            row = RowCount + ShireMeisaiRow;
                        }
                        else
                        {
                            row = RowCount + 1;
                        }
                    }

                    // 印刷行数が固定行数より多い場合は改ページを要求する
                    if (row > FixRowCount)
                    {
                        isOverFixRowCount = true;
                    }
                }


                // Updates happen on the last record of the document. They also happen on the
                // PrintSettings.ToPage page when this record ends the page, either by a break rule
                // or by the row prediction.
                if (record != null)
                {
                    // 次データNULL（最終行）か、最終ページで改ページ要求がある場合
                    if ((nextRecord == null)
                        || ((context.CurrentPage == PrintSettings.ToPage) && (isNeedToNextPage || isOverFixRowCount)))
                    {
                        // 同時印刷しない場合か、最終ページで改ページ要求がある場合に更新を行う
                        if (!cond[0].IsDojiInsatsuHikae || (context.CurrentPage == PrintSettings.ToPage)
                            && (isNeedToNextPage || isOverFixRowCount))
                        {
                            // 仮支払いの場合は更新しない
                            if (cond[0].SeisanKeitai != SeikyuSeisanKeitaiType.KanikoshinKotei)
                            {
                                // Because && binds tighter than ||, the payee update runs when
                                // IsDojiInsatsuHikae is off, or when it is on and the ToPage page
                                // is ending. KanikoshinKotei never updates, and force is true so
                                // the whole remaining queue is sent.
                                UpdateShiharaiInfo(cond[0], record, true);
                            }
                        }

                        // 支払条件のSMBR更新（但し仮のみの場合は更新しない）
                        if ((cond[0].SeisanKeitai != SeikyuSeisanKeitaiType.KanikoshinKotei)
                            && (cond[0].SeisanKeitai != SeikyuSeisanKeitaiType.Kanikoshin))
                        {
                            // UpdateSmbr runs on the same trigger but is skipped for both
                            // KanikoshinKotei and Kanikoshin, unlike the payee update, which only
                            // excludes KanikoshinKotei.
                            CPS5100Factory.Create().UpdateSmbr(CallerId, cond[0], BeS5100PrintProp, MeisaisyoYoshiMei);
                        }
                    }
                }
            }

            // RowCount itself is grown here for every output method; Total records add nothing.
            // The first record of a page adds its own height, then each record adds the height of
            // the next one, so after a record RowCount already covers the record that follows.
            // Example with ShireMeisaiRow 3: a page opening with two Shire details reaches 3, then
            // 6.
            if (record.DataKubun != BES5100.DataKubunType.Total)
            {
                bool adjustRowCount = false;  // 印刷行数調整フラグ
                // 印刷行数加算
                if (RowCount == 0)
                {
                    // 仕入の明細行である場合、仕入明細行数分を印刷行数に加算する
                    // （それ以外の項目は1行分を印刷行数に加算する）
                    if (record.DataKubun == BES5100.DataKubunType.MeisaiGyo
                        && record.DenpyoSyubetsu == BES5100.DenpyoSyubetsuType.Shire)
                    {
                        // The first counted record of a page adds its own height. adjustRowCount
                        // records this, so a ZeiUchiwake caption that opens the page is not
                        // charged again for its line below.
                        RowCount += ShireMeisaiRow;
                    }
                    else
                    {
                        RowCount++;
                    }

                    adjustRowCount = true;     // 印刷行数の調整を実行
                }


                // 線を引く行の場合は1行分を印刷行数に加算する
                if (record.HasLine 
                    && (!context.PageFirstRecord)
                    )
                {
                    // 印刷行が税内訳見出しで印刷行数の調整を実行した場合を除く
                    if (!((record.DataKubun == BES5100.DataKubunType.ZeiUchiwake1
                        || record.DataKubun == BES5100.DataKubunType.ZeiUchiwake2
                        || record.DataKubun == BES5100.DataKubunType.ZeiUchiwake3
                        || record.DataKubun == BES5100.DataKubunType.ZeiUchiwake4)
                        && record.SyohinMei == KomokuEdit.ZeiUchiwakeCaption
                        && adjustRowCount))
                    {
                        // A record with HasLine adds one row for its line unless it is the page's
                        // first record. A ZeiUchiwake caption row that was counted as the first
                        // row of the page also adds nothing.
                        RowCount++;
                    }
                }

                // The lookahead height follows the same rule: ShireMeisaiRow for a Shire MeisaiGyo
                // row, one for anything else.
                if (nextRecord != null)
                {
                    if ((nextRecord.DataKubun == BES5100.DataKubunType.MeisaiGyo)
                        && (nextRecord.DenpyoSyubetsu == BES5100.DenpyoSyubetsuType.Shire))
                    {
                        RowCount += ShireMeisaiRow;
                    }
                    else
                    {
                        RowCount++;
                    }

                    // 次データが税内訳行の場合
                    if (nextRecord.DataKubun == BES5100.DataKubunType.ZeiUchiwake1
                        || nextRecord.DataKubun == BES5100.DataKubunType.ZeiUchiwake2
                        || nextRecord.DataKubun == BES5100.DataKubunType.ZeiUchiwake3
                        || nextRecord.DataKubun == BES5100.DataKubunType.ZeiUchiwake4
                        )
                    {
                        // 次の印刷行が税内訳見出しの場合
                        if (nextRecord.SyohinMei == KomokuEdit.ZeiUchiwakeCaption)
                        {
                            // ページ末尾に見出しだけが残る場合は改ページさせる
                            if ((RowCount + (nextRecord.HasLine ? 1 : 0)) % FixRowCount == 0)
                            {
                                // When the next record is the ZeiUchiwake caption, and the count
                                // plus one (if that caption has a line) is an exact multiple of
                                // FixRowCount, RowCount is pushed to FixRowCount + 1 to force a
                                // break. Example: FixRowCount 30, RowCount 29 and a caption with
                                // HasLine give 30 % 30 == 0, so RowCount becomes 31. A FixRowCount
                                // of 0 would make the modulo throw DivideByZeroException.
                                RowCount = FixRowCount + 1;
                            }
                        }
                    }
                }

                // 印刷行数より固定行数が少ない場合は改ページを要求する
                if (RowCount > FixRowCount)
                {
                    // Any count above FixRowCount breaks, including the forced FixRowCount + 1;
                    // OnBeginPage then resets RowCount to 0.
                    isNeedToNextPage = true;
                }
            }
            // The result combines the break rules and the row count. isOverFixRowCount from the
            // prediction only steers the update and is not returned.
            return isNeedToNextPage;
        }

        /// <summary>
        /// 印刷開始イベント
        /// </summary>
        protected override void OnBeginDocument(DocumentContext context)
        {
            // Base setup runs first. IsInitialMainPage makes the first OnBeginPage load
            // PageStartNo, and the update queues are replaced with new lists, so nothing queued or
            // sent for a previous document carries over.
            base.OnBeginDocument(context);
            // 印刷開始時のみ、印刷開始ページを設定する
            IsInitialMainPage = true;
            m_SubPage = 0;
            // 取り上げ時の前回入力値
            m_UpdateShiharaisakiList = new List<BES5100Header>();
            m_Updateds = new List<BES5100Header>();
            // フィールド初期化
            m_IsNonOutputUpdate = false;
        }


        /// <summary>
        /// 行種別設定
        /// </summary>
        /// <param name="context"></param>
        protected override void SetRowType(DocumentContext context)
        {
            // Maps each record's DataKubun to the layout row name stored in RowType. Kinds without
            // a case, and listed kinds whose DenpyoSyubetsu matches no branch, keep whatever
            // RowType they already had. OnBeforeRecordOutput compares these names exactly and by
            // prefix, so renaming one changes which rows receive a Line companion.
            S5100OutputEntityFF entity = context.Record as S5100OutputEntityFF;
            List<BES5100Condition> cond = context.Header as List<BES5100Condition>;
            switch (entity.DataKubun)
            {
                // The four ShireNo kinds map, in order, to ArrivalName_1 through ArrivalName_4.
                case BES5100.DataKubunType.ShireNo2N:
                    //(種類1)2N
                    entity.RowType = "ArrivalName_1";

                    break;
                case BES5100.DataKubunType.ShireNo2N1:
                    //(種類2)2N-1
                    entity.RowType = "ArrivalName_2";
                    break;
                case BES5100.DataKubunType.ShireNo2N1Ki2N1ZenKai:
                    //(種類3)2N-1期
                    entity.RowType = "ArrivalName_3";
                    break;
                case BES5100.DataKubunType.ShireNo2N1Ki2N1ZenKaiLast:
                    //(種類4)2N-1期(最終行)
                    entity.RowType = "ArrivalName_4";
                    break;
                // MeisaiGyo splits by DenpyoSyubetsu: Seikyu rows use "Payment" and Shire rows
                // "Default". The Default name is also the case NeedToNextPage counts with
                // ShireMeisaiRow.
                case BES5100.DataKubunType.MeisaiGyo:
                    //(項目9)明細行　
                    if (entity.DenpyoSyubetsu == BES5100.DenpyoSyubetsuType.Seikyu)
                    {
                        //請求行
                        entity.RowType = "Payment";
                    }
                    else if (entity.DenpyoSyubetsu == BES5100.DenpyoSyubetsuType.Shire)
                    {
                        //仕入行あり
                        entity.RowType = "Default";
                    }
                    break;
                //項目10
                case BES5100.DataKubunType.Tax:
                    //（当月税行）
                    entity.RowType = "SlipTax";
                    break;
                //項目11
                case BES5100.DataKubunType.ShireGokei:
                    //（仕入合計行）
                    if (entity.DenpyoSyubetsu == BES5100.DenpyoSyubetsuType.Seikyu)
                    {
                        //請求行
                        entity.RowType = "PaymentSummary_1";
                    }
                    else if (entity.DenpyoSyubetsu == BES5100.DenpyoSyubetsuType.Shire)
                    {
                        //仕入行
                        entity.RowType = "StockingSummary";
                    }
                    break;
                //項目12
                case BES5100.DataKubunType.NaZeiGokei:
                    //(内消費税行)
                    if (entity.DenpyoSyubetsu == BES5100.DenpyoSyubetsuType.Seikyu)
                    {
                        // NaZeiGokei, Zandaka1 and Zandaka2 get a row name only for Seikyu
                        // records.
                        entity.RowType = "PaymentSummary_2";
                    }
                    break;
                //項目13
                case BES5100.DataKubunType.Zandaka1:
                    //(前月繰越残高行)
                    if (entity.DenpyoSyubetsu == BES5100.DenpyoSyubetsuType.Seikyu)
                    {
                        entity.RowType = "PaymentSummary_3";
                    }
                    break;
                case BES5100.DataKubunType.Zandaka2:
                    //(項目14)(当月支払残高行)
                    if (entity.DenpyoSyubetsu == BES5100.DenpyoSyubetsuType.Seikyu)
                    {
                        entity.RowType = "PaymentSummary_4";
                    }
                    break;
                // MeisaiGyo1 to MeisaiGyo4 map to ArrivalTotal_1 to ArrivalTotal_4, which
                // OnBeforeRecordOutput matches by the ArrivalTotal prefix.
                case BES5100.DataKubunType.MeisaiGyo1:
                    //項目15
                    entity.RowType = "ArrivalTotal_1";
                    break;
                case BES5100.DataKubunType.MeisaiGyo2:
                    //項目16
                    entity.RowType = "ArrivalTotal_2";
                    break;
                case BES5100.DataKubunType.MeisaiGyo3:
                    //項目17
                    entity.RowType = "ArrivalTotal_3";
                    break;
                case BES5100.DataKubunType.MeisaiGyo4:
                    //項目18
                    entity.RowType = "ArrivalTotal_4";
                    break;
                //仕入合計
                case BES5100.DataKubunType.ShireGokei1_1:
                    // Each ShireGokeiN_M maps to TotalN_M; for example, ShireGokei2_3 becomes
                    // "Total2_3", which OnBeforeRecordOutput may follow with "Total2_3Line".
                    entity.RowType = "Total1_1";
                    break;
                case BES5100.DataKubunType.ShireGokei1_2:
                    entity.RowType = "Total1_2";
                    break;
                case BES5100.DataKubunType.ShireGokei1_3:
                    entity.RowType = "Total1_3";
                    break;
                case BES5100.DataKubunType.ShireGokei1_4:
                    entity.RowType = "Total1_4";
                    break;
                case BES5100.DataKubunType.ShireGokei2_1:
                    entity.RowType = "Total2_1";
                    break;
                case BES5100.DataKubunType.ShireGokei2_2:
                    entity.RowType = "Total2_2";
                    break;
                case BES5100.DataKubunType.ShireGokei2_3:
                    entity.RowType = "Total2_3";
                    break;
                case BES5100.DataKubunType.ShireGokei2_4:
                    entity.RowType = "Total2_4";
                    break;
                case BES5100.DataKubunType.ShireGokei3_1:
                    entity.RowType = "Total3_1";
                    break;
                case BES5100.DataKubunType.ShireGokei3_2:
                    entity.RowType = "Total3_2";
                    break;
                case BES5100.DataKubunType.ShireGokei3_3:
                    entity.RowType = "Total3_3";
                    break;
                case BES5100.DataKubunType.ShireGokei3_4:
                    entity.RowType = "Total3_4";
                    break;
                case BES5100.DataKubunType.ShireGokei4_1:
                    entity.RowType = "Total4_1";
                    break;
                case BES5100.DataKubunType.ShireGokei4_2:
                    entity.RowType = "Total4_2";
                    break;
                case BES5100.DataKubunType.ShireGokei4_3:
                    entity.RowType = "Total4_3";
                    break;
                case BES5100.DataKubunType.ShireGokei4_4:
                    entity.RowType = "Total4_4";
                    break;
                // ZeiUchiwake1 to ZeiUchiwake4 map to ZeiUchiwake_1 to ZeiUchiwake_4. These are
                // the rows that NeedToNextPage and OnBeforeRecordOutput treat specially.
                case BES5100.DataKubunType.ZeiUchiwake1:
                    //税内訳1
                    entity.RowType = "ZeiUchiwake_1";
                    break;
                case BES5100.DataKubunType.ZeiUchiwake2:
                    //税内訳2
                    entity.RowType = "ZeiUchiwake_2";
                    break;
                case BES5100.DataKubunType.ZeiUchiwake3:
                    //税内訳3
                    entity.RowType = "ZeiUchiwake_3";
                    break;
                case BES5100.DataKubunType.ZeiUchiwake4:
                    //税内訳4
                    entity.RowType = "ZeiUchiwake_4";
                    break;
                // Total records become "Kagami"; NeedToNextPage leaves them out of the row count.
                case BES5100.DataKubunType.Total:
                    //(項目50)鏡データだけ
                    entity.RowType = "Kagami";
                    break;
            }
        }



        /// <summary>
        /// Before a record is output, adds a separate line row after summary-type rows that have
        /// HasLine set. The AgeSanjuMei style skips this entirely.
        /// </summary>
        protected override void OnBeforeRecordOutput(DocumentContext context)
        {
            base.OnBeforeRecordOutput(context);
            S5100OutputEntityFF entity = context.Record as S5100OutputEntityFF;
            List<BES5100Condition> cond = context.Header as List<BES5100Condition>;

            if (cond[0].MeisaisyoYoshikiType == YoshikiType.AgeSanjuMei)
            {
                return;
            }

            // && binds tighter than ||, so the RowCount != 0 test limits only the ZeiUchiwake
            // rows. StockingSummary, SlipTax, ArrivalTotal and Total rows get a line row whenever
            // HasLine is set.
            if (entity.RowType == "StockingSummary" ||
                entity.RowType == "SlipTax" ||
                entity.RowType.StartsWith("ArrivalTotal") ||
                entity.RowType.StartsWith("Total") ||
                entity.RowType.StartsWith("ZeiUchiwake") &&
                RowCount != 0) // 最初の行でないときのみ（２行目に次の帯HasLineがTrueの場合、エラーとなるため）
            {
                if (entity.HasLine)
                {
                    // The copy keeps the record's data, but its RowType gains the "Line" suffix,
                    // so "ArrivalTotal_2" becomes "ArrivalTotal_2Line"; InsertRow adds it as an
                    // extra row.
                    S5100OutputEntityFF next = new S5100OutputEntityFF(entity);
                    next.RowType = entity.RowType + "Line";
                    InsertRow(next);
                }
            }
        }

        /// <summary>
        /// 項目レベルで制御
        /// </summary>
        /// <param name="context">DocumentContext</param>
        protected override void OnBeginItemCommon(DocumentContext context)
        {
            // Fills one layout item, chosen by its Name, from the current record, the payee header
            // at ShiharaisakiIndex, cond[0] and the item's ray settings. No branch clears Cancel,
            // so an item cancelled because its section is not printed stays cancelled even when a
            // value is set.
            base.OnBeginItemCommon(context);

            String fit = context.Item.Name;
            // The item's ray settings, found by Condition, supply every ray_intgN and ray_eda
            // value read below.
            BERAY ray = GetRay(context.Item.Condition);
            List<BES5100Condition> cond = context.Header as List<BES5100Condition>;

            // The section test result is also copied into each AutoLayoutItem as IsPrintSection,
            // so the drawing at page end knows whether the section was printable.
            bool isPrintSection = IsPrintSection(context.Item.Section, ray);
            // 印刷アリの場合はキャンセルしない
            if (!isPrintSection)
            {
                context.Item.Cancel = true;
            }

            // Header items; peekValue here is the current record, not a peeked one.
            if (context.Item.OutputClass == OutputClass.Header)
            {
                S5100OutputEntityFF peekValue = context.Record as S5100OutputEntityFF;
                S5100OutputEntityFF peekNextValue2 = context.PeekNextRecord() as S5100OutputEntityFF;

                #region フォワード

                //仕入先ＣＤ
                if (fit == "PayeeCode")
                {
                    SetValue(context, peekValue.ShiresakiCode);
                }
                //仕入先住所１
                else if (fit == "PayeeAddress1")
                {
                    SetValue(context, peekValue.ShiresakiJyusyo1);

                }
                //仕入先住所２
                else if (fit == "PayeeAddress2")
                {
                    SetValue(context, peekValue.ShiresakiJyusyo2);
                }
                //仕入先名１
                else if (fit.StartsWith("PayeeName1_"))
                {
                    // The PayeeName1_, PayeeName2_ and ChargeName_ items print normally. Their
                    // text and the item are also kept for DrawAutoLayoutItem, which uses them with
                    // the honorific at page end. The second AutoLayoutItem argument is ray_intg26
                    // > 6.
                    SetValue(context, peekValue.ShiresakiMei1);
                    m_ShiresakiMei1 = peekValue.ShiresakiMei1;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > (short)6)
                    {
                        IsPrintSection = isPrintSection
                    });

                }
                //仕入先名２
                else if (fit.StartsWith("PayeeName2_"))
                {
                    SetValue(context, peekValue.ShiresakiMei2);
                    m_ShiresakiMei2 = peekValue.ShiresakiMei2;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > (short)6)
                    {
                        IsPrintSection = isPrintSection
                    });
                }
                //担当者名
                else if (fit.StartsWith("ChargeName_"))
                {
                    SetValue(context, peekValue.SenpoTantosyaMei);
                    m_SenpoTantosyaMei = peekValue.SenpoTantosyaMei;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > (short)6)
                    {
                        IsPrintSection = isPrintSection
                    });
                }
                //敬称
                else if (fit.StartsWith("HonorificTitle_"))
                {
                    // The honorific uses KeisyoSenpo only when a ray exists at Condition - 1 and
                    // SenpoTantosyaMei is not blank; otherwise it uses KeisyoShiresaki. The item
                    // is always cancelled here and drawn later by DrawAutoLayoutItem, with
                    // AutoLayout set when ray_intg5 is 1.
                    if (GetRay(context.Item.Condition - 1) != null)
                    {
                        if (peekValue.SenpoTantosyaMei.Trim() != "")
                        {
                            context.Item.Value = peekValue.KeisyoSenpo;
                        }
                        else
                        {
                            context.Item.Value = peekValue.KeisyoShiresaki;
                        }
                    }
                    else
                    {
                        context.Item.Value = peekValue.KeisyoShiresaki;
                    }
                    context.Item.Cancel = true;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > (short)6)
                    {
                        AutoLayout = (ray.ray_intg5 == 1),
                        IsPrintSection = isPrintSection
                    });

                }
                //P1
                else if (fit == "Page")
                {
                    // Page prints MainPage as OnBeginPage computed it, including the wrap from
                    // 999999 to 1.
                    context.Item.Value = MainPage;
                }
                else if (fit == "PageInner")
                {
                    // PageInner is dropped when ray_intg5 is 1 and the payee has a single page.
                    // Otherwise SetPageText gets m_SubPage and PageTotal, with format, edit and
                    // alignment read from ray_intg12, ray_intg13 and ray_intg33; for example, the
                    // second of three pages passes 2 and 3.
                    if (((ray.ray_intg5 == 1)) && (ShiharaisakiList[peekValue.ShiharaisakiIndex].PageTotal == 1))
                    {
                        context.Item.Cancel = true;
                    }
                    else
                    {
                        PageFormat pf = (PageFormat)ray.ray_intg12;
                        PageEdit pe = (PageEdit)ray.ray_intg13;
                        PageTextAlignment pta = (PageTextAlignment)ray.ray_intg33;
                        SetPageText(context.Item, pf, pe, pta, m_SubPage, ShiharaisakiList[peekValue.ShiharaisakiIndex].PageTotal);
                    }
                }
                //システム日付
                else if (fit == "Date1" || fit == "Date2" || fit == "Date3")
                {
                    // Date1 to Date3 in the header print today's date, not a date from the record.
                    context.Item.Value = IntDate.Today;

                }
                //精査期間FromMMdd
                else if (fit == "SettlementDate1From" || fit == "SettlementDate2From" || fit == "SettlementDate3From")
                {
                    // The settlement period limits come from cond[0], so they are the same for
                    // every payee.
                    SetValue(context, cond[0].SeisanKikanFrom);

                }
                //精査期間ToMMdd
                else if (fit == "SettlementDate1To" || fit == "SettlementDate2To" || fit == "SettlementDate3To")
                {
                    SetValue(context, cond[0].SeisanKikanTo);
                }
                //支払い締日
                else if (fit == "CutOffDateCode")
                {
                    S5100OutputEntityFF current = context.Record as S5100OutputEntityFF;
                    // The cut-off day is right-aligned to two characters with a space: 5 becomes "
                    // 5", and 25 stays "25".
                    short cutOffDate = ShiharaisakiList[current.ShiharaisakiIndex].S5100ShiharaisakiInfo.ShiharaiShimebi;
                    string cutOffDate5 = cutOffDate.ToString().PadLeft(2, ' ');
                    SetValue(context, cutOffDate5);

                }
                //仕入先企業コード1
                else if (fit == "ShiharaisakiKigyoCode1")
                {
                    SetValue(context, peekValue.ShiharaisakiKigyoCode1);
                }
                //仕入先企業コード2
                else if (fit == "ShiharaisakiKigyoCode2")
                {
                    SetValue(context, peekValue.ShiharaisakiKigyoCode2);
                }
                //仕入先法人番号
                else if (fit == "ShiharaisakiHojinBango")
                {
                    SetValue(context, peekValue.ShiharaisakiHojinBango);
                }

                //精算形態
                else if (fit == "SettlementForm")
                {
                    // Only Saiseikyu and KanikoshinKotei set a fixed label. For other values
                    // Item.Value is left as it was, and the item is cancelled when that value is
                    // not a non-empty string.
                    switch (cond[0].SeisanKeitai)
                    {
                        case SeikyuSeisanKeitaiType.Saiseikyu:
                            context.Item.Value = "【再通知】";
                            break;
                        case SeikyuSeisanKeitaiType.KanikoshinKotei:
                            context.Item.Value = "【仮】    ";
                            break;
                        default:
                            break;
                    }
                    if (KonStringTool.IsNullOrEmpty(context.Item.Value as string))
                    {
                        context.Item.Cancel = true;
                    }
                }
                //仕入先郵便番号
                else if (fit == "PayeeZipCode")
                {
                    SetValue(context, peekValue.ShiresakiYubinBango);
                }
                //仕入先TEL
                else if (fit == "PayeeTEL")
                {
                    context.Item.Value = peekValue.ShiresakiTelNo;
                    CancelIfEmpty(context);
                }
                //仕入先FAX
                else if (fit == "PayeeFAX")
                {
                    context.Item.Value = peekValue.ShiresakiFAXNo;
                    CancelIfEmpty(context);
                }
                //前月繰越残高
                else if (fit == "LastMonthBalance")
                {
                    // The totals below read the payee header at ShiharaisakiIndex and print only
                    // on m_IsKagami pages; other pages cancel them. Amounts are cast to long,
                    // dropping any fraction, before GetMoneyText.
                    if (m_IsKagami)
                    {
                        string txt = OutputUtilityEx.GetMoneyText((long)ShiharaisakiList[peekValue.ShiharaisakiIndex].ZengetsuZandaka, context);
                        SetValue(context, txt);
                    }
                    else
                    {
                        context.Item.Cancel = true;
                    }
                }
                //支払金額
                else if (
                    (fit == "AmountPayment1") || (fit == "AmountPayment2"))
                {
                    if (m_IsKagami)
                    {
                        // Adds each payment field whose ray flag equals 1: ray_intg19 to
                        // ray_intg25 select KikanShiharaiGenkin through KikanShiharaiSonota in the
                        // order written, and ray_intg30 selects KikanShiharaiDensai. Example:
                        // flags 19 and 20 with KikanShiharaiGenkin 10000 and KikanShiharaiFurikomi
                        // 50000 give 60000.
                        decimal pay = 0;
                        BES5100SKNInfo skn = ShiharaisakiList[peekValue.ShiharaisakiIndex].S5100SKNInfo;
                        if (ray.ray_intg19 == 1)
                        {
                            pay += skn.KikanShiharaiGenkin;
                        }
                        if (ray.ray_intg20 == 1)
                        {
                            pay += skn.KikanShiharaiFurikomi;
                        }
                        if (ray.ray_intg21 == 1)
                        {
                            pay += skn.KikanShiharaiKogite;
                        }
                        if (ray.ray_intg22 == 1)
                        {
                            pay += skn.KikanShiharaiTegata;
                        }
                        if (ray.ray_intg23 == 1)
                        {
                            pay += skn.KikanShiharaiSosai;
                        }
                        if (ray.ray_intg24 == 1)
                        {
                            pay += skn.KikanShiharaiNebiki;
                        }
                        if (ray.ray_intg25 == 1)
                        {
                            pay += skn.KikanShiharaiSonota;
                        }
                        if (ray.ray_intg30 == 1)
                        {
                            pay += skn.KikanShiharaiDensai;
                        }
                        string txt = OutputUtilityEx.GetMoneyText((long)pay, context);
                        SetValue(context, txt);
                    }
                    else
                    {
                        context.Item.Cancel = true;
                    }
                }
                //繰越金額
                else if (
                (fit == "BalanceCarriedForward"))
                {
                    if (m_IsKagami)
                    {
                        // The carried-forward value is ZengetsuZandaka minus KikanShiharaiAll; for
                        // example, 120000 minus 80000 prints 40000.
                        BES5100Header info = ShiharaisakiList[peekValue.ShiharaisakiIndex];
                        String txt = OutputUtilityEx.GetMoneyText(
                        (long)(info.ZengetsuZandaka - info.S5100SKNInfo.KikanShiharaiAll), context);
                        SetValue(context, txt);
                    }
                    else
                    {
                        context.Item.Cancel = true;
                    }
                }
                //入庫額
                else if ((fit == "AmountStocking1") || (fit == "AmountStocking2"))
                {
                    if (m_IsKagami)
                    {
                        // ray_intg19 adds KikanShireZeikomi less (KikanShireSotozei +
                        // KikanShireHasu) and less (KikanShireUchizei + KikanShireUchizeiHosei).
                        // ray_intg20 adds the first pair, and ray_intg21 the second. Example:
                        // Zeikomi 11000, Sotozei 1000 and the rest 0 give 10000 and 1000, so flags
                        // 19 and 20 together print 11000.
                        decimal txt = 0;
                        BES5100NYKInfo nyk = ShiharaisakiList[peekValue.ShiharaisakiIndex].S5100NYKInfo;
                        if (ray.ray_intg19 == 1)
                        {
                            txt += (nyk.KikanShireZeikomi - (nyk.KikanShireSotozei + nyk.KikanShireHasu)) - (nyk.KikanShireUchizei + nyk.KikanShireUchizeiHosei);
                        }
                        if (ray.ray_intg20 == 1)
                        {
                            txt += (nyk.KikanShireSotozei + nyk.KikanShireHasu);
                        }
                        if (ray.ray_intg21 == 1)
                        {
                            txt += (nyk.KikanShireUchizei + nyk.KikanShireUchizeiHosei);
                        }
                        string temp = OutputUtilityEx.GetMoneyText((long)txt, context);
                        SetValue(context, temp);
                    }
                    else
                    {
                        context.Item.Cancel = true;
                    }
                }
                //入庫額消費税
                else if (
               (fit == "Tax1") || (fit == "Tax2"))
                {
                    if (m_IsKagami)
                    {
                        // Here the same flags select different parts: ray_intg19 adds
                        // KikanShireSotozei + KikanShireHasu, and ray_intg20 adds
                        // KikanShireUchizei + KikanShireUchizeiHosei.
                        decimal txt = 0;
                        BES5100NYKInfo nyk = ShiharaisakiList[peekValue.ShiharaisakiIndex].S5100NYKInfo;
                        if (ray.ray_intg19 == 1)
                        {
                            txt += (nyk.KikanShireSotozei + nyk.KikanShireHasu);
                        }
                        if (ray.ray_intg20 == 1)
                        {
                            txt += (nyk.KikanShireUchizei + nyk.KikanShireUchizeiHosei);
                        }
                        String temp = OutputUtilityEx.GetMoneyText((long)txt, context);
                        SetValue(context, temp);
                    }
                    else
                    {
                        context.Item.Cancel = true;
                    }
                }
                //月計残高
                else if (fit == "MonthBalance")
                {
                    if (m_IsKagami)
                    {
                        // MonthBalance chains both: ray_intg19 adds the carried-forward value,
                        // ray_intg20 the amount net of both tax pairs, and ray_intg21 and
                        // ray_intg22 the two pairs. Example: 40000 carried, 10000 net and 1000
                        // Sotozei with flags 19 to 21 set prints 51000.
                        decimal txt = 0;
                        BES5100Header info = ShiharaisakiList[peekValue.ShiharaisakiIndex];
                        BES5100NYKInfo nyk = ShiharaisakiList[peekValue.ShiharaisakiIndex].S5100NYKInfo;
                        BES5100SKNInfo skn = ShiharaisakiList[peekValue.ShiharaisakiIndex].S5100SKNInfo;
                        if (ray.ray_intg19 == 1)
                        {
                            txt += info.ZengetsuZandaka - skn.KikanShiharaiAll;
                        }
                        if (ray.ray_intg20 == 1)
                        {
                            txt += (nyk.KikanShireZeikomi - (nyk.KikanShireSotozei + nyk.KikanShireHasu)) - (nyk.KikanShireUchizei + nyk.KikanShireUchizeiHosei);
                        }
                        if (ray.ray_intg21 == 1)
                        {
                            txt += (nyk.KikanShireSotozei + nyk.KikanShireHasu);
                        }
                        if (ray.ray_intg22 == 1)
                        {
                            txt += (nyk.KikanShireUchizei + nyk.KikanShireUchizeiHosei);
                        }
                        String temp = OutputUtilityEx.GetMoneyText((long)txt, context);
                        SetValue(context, temp);
                    }
                    else
                    {
                        context.Item.Cancel = true;
                    }
                }
                //伝票枚数
                else if (fit == "SlipSheets")
                {
                    if (m_IsKagami)
                    {
                        BES5100NYKInfo nyk = ShiharaisakiList[peekValue.ShiharaisakiIndex].S5100NYKInfo;
                        context.Item.Value = nyk.KikanShireDenpyosu;
                    }
                    else
                    {
                        context.Item.Cancel = true;
                    }
                }
                //税内訳:左
                else if (
                (fit.StartsWith("ZeiUchiwake_")))
                {
                    // The left tax breakdown text is built now but drawn at page end. The item is
                    // cancelled, ray_intg5 is kept as PrintCondition1 for DrawCommentCore, and
                    // ray_intg12 chooses the Top, All or Last list. Any other value files the item
                    // nowhere, and it is not drawn.
                    AutoLayoutItem param = new AutoLayoutItem(context, ray.ray_intg26 > (short)6);
                    BES5100NYKInfo nykTotal = ShiharaisakiList[peekValue.ShiharaisakiIndex].S5100NYKInfo;
                    List<BES5100NYKInfo> nykInfoList = ShiharaisakiList[peekValue.ShiharaisakiIndex].ZeiritsuBetsuNYKInfoCollection;
                    param.Text = CreateZeiUchiwakeString(
                        nykTotal,
                        nykInfoList, ShiharaisakiList[peekValue.ShiharaisakiIndex].S5100ShiharaisakiInfo.SyohizeiTsuchi);
                    param.PrintCondition1 = ray.ray_intg5;
                    switch ((PrintPageCondition)ray.ray_intg12)
                    {
                        case PrintPageCondition.Top:
                            m_ZeiUchiwakeItemTopList.Add(param);
                            break;
                        case PrintPageCondition.All:
                            m_ZeiUchiwakeItemAllList.Add(param);
                            break;
                        case PrintPageCondition.Last:
                            m_ZeiUchiwakeItemLastList.Add(param);
                            break;
                    }
                    context.Item.Cancel = true;
                }
                //税内訳:右
                else if (
                (fit.StartsWith("ZeiUchiwakeGokei_")))
                {
                    // Same scheme for the right column, using CreateZeiUchiwakeGokeiString and the
                    // Gokei lists.
                    AutoLayoutItem param = new AutoLayoutItem(context, ray.ray_intg26 > (short)6);
                    BES5100NYKInfo nykTotal = ShiharaisakiList[peekValue.ShiharaisakiIndex].S5100NYKInfo;
                    List<BES5100NYKInfo> nykInfoList = ShiharaisakiList[peekValue.ShiharaisakiIndex].ZeiritsuBetsuNYKInfoCollection;
                    param.Text = CreateZeiUchiwakeGokeiString(
                        nykTotal,
                        nykInfoList, ShiharaisakiList[peekValue.ShiharaisakiIndex].S5100ShiharaisakiInfo.SyohizeiTsuchi);
                    param.PrintCondition1 = ray.ray_intg5;
                    switch ((PrintPageCondition)ray.ray_intg12)
                    {
                        case PrintPageCondition.Top:
                            m_ZeiUchiwakeGokeiItemTopList.Add(param);
                            break;
                        case PrintPageCondition.All:
                            m_ZeiUchiwakeGokeiItemAllList.Add(param);
                            break;
                        case PrintPageCondition.Last:
                            m_ZeiUchiwakeGokeiItemLastList.Add(param);
                            break;
                    }
                    context.Item.Cancel = true;
                }

                else if (fit.StartsWith("FixItem") && ray.ray_intg5 != 0)
                {
                    // FixItem with ray_intg5 of 1 prints only on m_IsKagami pages, and with 2 only
                    // on IsHikaeData records. A value of 0 skips this branch, and the item prints
                    // as laid out.
                    if ((ray.ray_intg5 == 1))
                    {
                        if (!m_IsKagami)
                        {
                            context.Item.Cancel = true;
                        }
                    }
                    else if (ray.ray_intg5 == 2)
                    {
                        if (!peekValue.IsHikaeData)
                        {
                            context.Item.Cancel = true;
                        }
                    }
                }
                #endregion
            }
            else if (context.Item.OutputClass == OutputClass.Detail)
            {
                // Detail items read only the current record, SysInfo and the ray settings, never
                // the payee header list.
                S5100OutputEntityFF peekValue = context.Record as S5100OutputEntityFF;
                #region ワフィ
                //入荷先名
                if (fit == "ArrivalName")
                {
                    string val = string.Empty;
                    // ray_intg12 picks both NyukasakiMei parts joined by a space (0), the first
                    // part (1) or the second (2); other values print an empty string.
                    switch (ray.ray_intg12)
                    {
                        case 0:
                            val = peekValue.NyukasakiMei1 + " " + peekValue.NyukasakiMei2;
                            break;
                        case 1:
                            val = peekValue.NyukasakiMei1;
                            break;
                        case 2:
                            val = peekValue.NyukasakiMei2;
                            break;
                    }
                    SetValue(context, val, context.Item.Format);
                }
                else if (fit == "Date1")
                {
                    // ray_eda selects which IsHizukeInji1_n flag gates the date. 200, 600, 900 and
                    // 1200 print Hizuke for n 1 to 4; 220, 620, 920 and 1220 print Hizuke when
                    // ray_intg5 is 0 and Shirebi otherwise. Example: ray_eda 620, ray_intg5 1 and
                    // IsHizukeInji1_2 true print Shirebi. Any other ray_eda leaves the item
                    // untouched.
                    if (ray.ray_eda == 200)
                    {
                        if (!peekValue.IsHizukeInji1_1)
                        {
                            context.Item.Cancel = true;
                        }
                        else
                        {
                            SetValue(context, peekValue.Hizuke);
                        }
                    }
                    if (ray.ray_eda == 600)
                    {
                        if (!peekValue.IsHizukeInji1_2)
                        {
                            context.Item.Cancel = true;
                        }
                        else
                        {
                            SetValue(context, peekValue.Hizuke);
                        }
                    }
                    if (ray.ray_eda == 900)
                    {
                        if (!peekValue.IsHizukeInji1_3)
                        {
                            context.Item.Cancel = true;
                        }
                        else
                        {
                            SetValue(context, peekValue.Hizuke);
                        }
                    }
                    if (ray.ray_eda == 1200)
                    {
                        if (!peekValue.IsHizukeInji1_4)
                        {
                            context.Item.Cancel = true;
                        }
                        else
                        {
                            SetValue(context, peekValue.Hizuke);
                        }
                    }
                    //以下：締め日印刷区分をチェック
                    if (ray.ray_eda == 220)
                    {
                        IntDate val = ray.ray_intg5 == 0 ? peekValue.Hizuke : peekValue.Shirebi;
                        if (!peekValue.IsHizukeInji1_1)
                        {
                            context.Item.Cancel = true;
                        }
                        else
                        {
                            SetValue(context, val);
                        }
                    }
                    if (ray.ray_eda == 620)
                    {
                        IntDate val = ray.ray_intg5 == 0 ? peekValue.Hizuke : peekValue.Shirebi;
                        if (!peekValue.IsHizukeInji1_2)
                        {
                            context.Item.Cancel = true;
                        }
                        else
                        {
                            SetValue(context, val);
                        }
                    }
                    if (ray.ray_eda == 920)
                    {
                        IntDate val = ray.ray_intg5 == 0 ? peekValue.Hizuke : peekValue.Shirebi;
                        if (!peekValue.IsHizukeInji1_3)
                        {
                            context.Item.Cancel = true;
                        }
                        else
                        {
                            SetValue(context, val);
                        }
                    }
                    if (ray.ray_eda == 1220)
                    {
                        IntDate val = ray.ray_intg5 == 0 ? peekValue.Hizuke : peekValue.Shirebi;
                        if (!peekValue.IsHizukeInji1_4)
                        {
                            context.Item.Cancel = true;
                            return;
                        }
                        SetValue(context, val);
                    }
                }

                else if (fit == "Date2")
                {

                    // Date2 follows the same scheme with ray_eda one higher (201, 601, 901, 1201
                    // and 221, 621, 921, 1221) and the IsHizukeInji2_n flags.
                    if (ray.ray_eda == 201)
                    {
                        if (!peekValue.IsHizukeInji2_1)
                        {
                            context.Item.Cancel = true;
                        }
                        else
                        {
                            SetValue(context, peekValue.Hizuke);
                        }
                    }
                    if (ray.ray_eda == 601)
                    {
                        if (!peekValue.IsHizukeInji2_2)
                        {
                            context.Item.Cancel = true;
                        }
                        else
                        {
                            SetValue(context, peekValue.Hizuke);
                        }
                    }
                    if (ray.ray_eda == 901)
                    {
                        if (!peekValue.IsHizukeInji2_3)
                        {
                            context.Item.Cancel = true;
                        }
                        else
                        {
                            SetValue(context, peekValue.Hizuke);
                        }
                    }
                    if (ray.ray_eda == 1201)
                    {
                        if (!peekValue.IsHizukeInji2_4)
                        {
                            context.Item.Cancel = true;
                        }
                        else
                        {
                            SetValue(context, peekValue.Hizuke);
                        }
                    }
                    //以下：締め日印刷区分チェック
                    if (ray.ray_eda == 221)
                    {
                        IntDate val = ray.ray_intg5 == 0 ? peekValue.Hizuke : peekValue.Shirebi;
                        if (!peekValue.IsHizukeInji2_1)
                        {
                            context.Item.Cancel = true;
                        }
                        else
                        {
                            SetValue(context, val);
                        }
                    }
                    if (ray.ray_eda == 621)
                    {
                        IntDate val = ray.ray_intg5 == 0 ? peekValue.Hizuke : peekValue.Shirebi;
                        if (!peekValue.IsHizukeInji2_2)
                        {
                            context.Item.Cancel = true;
                        }
                        else
                        {
                            SetValue(context, val);
                        }
                    }

                    if (ray.ray_eda == 921)
                    {
                        IntDate val = ray.ray_intg5 == 0 ? peekValue.Hizuke : peekValue.Shirebi;
                        if (!peekValue.IsHizukeInji2_3)
                        {
                            context.Item.Cancel = true;
                        }
                        else
                        {
                            SetValue(context, val);
                        }
                    }
                    if (ray.ray_eda == 1221)
                    {
                        IntDate val = ray.ray_intg5 == 0 ? peekValue.Hizuke : peekValue.Shirebi;
                        if (!peekValue.IsHizukeInji2_4)
                        {
                            context.Item.Cancel = true;
                            return;
                        }
                        SetValue(context, val);
                    }
                }
                else if (fit == "Date3")
                {

                    // Date3 uses ray_eda values two higher than Date1 and the IsHizukeInji3_n
                    // flags.
                    if (ray.ray_eda == 202)
                    {
                        if (!peekValue.IsHizukeInji3_1)
                        {
                            context.Item.Cancel = true;
                        }
                        else
                        {
                            SetValue(context, peekValue.Hizuke);
                        }
                    }
                    if (ray.ray_eda == 602)
                    {
                        if (!peekValue.IsHizukeInji3_2)
                        {
                            context.Item.Cancel = true;
                        }
                        else
                        {
                            SetValue(context, peekValue.Hizuke);
                        }
                    }
                    if (ray.ray_eda == 902)
                    {
                        if (!peekValue.IsHizukeInji3_3)
                        {
                            context.Item.Cancel = true;
                        }
                        else
                        {
                            SetValue(context, peekValue.Hizuke);
                        }
                    }
                    if (ray.ray_eda == 1202)
                    {
                        if (!peekValue.IsHizukeInji3_4)
                        {
                            context.Item.Cancel = true;
                        }
                        else
                        {
                            SetValue(context, peekValue.Hizuke);
                        }
                    }
                    //以下：締め日印刷区分チェック
                    if (ray.ray_eda == 222)
                    {
                        IntDate val = ray.ray_intg5 == 0 ? peekValue.Hizuke : peekValue.Shirebi;
                        if (!peekValue.IsHizukeInji3_1)
                        {
                            context.Item.Cancel = true;
                        }
                        else
                        {
                            SetValue(context, val);
                        }
                    }
                    if (ray.ray_eda == 622)
                    {
                        IntDate val = ray.ray_intg5 == 0 ? peekValue.Hizuke : peekValue.Shirebi;
                        if (!peekValue.IsHizukeInji3_2)
                        {
                            context.Item.Cancel = true;
                        }
                        else
                        {
                            SetValue(context, val);
                        }
                    }

                    if (ray.ray_eda == 922)
                    {
                        IntDate val = ray.ray_intg5 == 0 ? peekValue.Hizuke : peekValue.Shirebi;
                        if (!peekValue.IsHizukeInji3_3)
                        {
                            context.Item.Cancel = true;
                        }
                        else
                        {
                            SetValue(context, val);
                        }
                    }
                    if (ray.ray_eda == 1222)
                    {
                        IntDate val = ray.ray_intg5 == 0 ? peekValue.Hizuke : peekValue.Shirebi;

                        if (!peekValue.IsHizukeInji3_4)
                        {
                            context.Item.Cancel = true;
                            return;
                        }
                        SetValue(context, val);
                    }
                }
                else if (fit == "SlipNumber")
                {
                    // SlipNumber here and SlipNumber2 below both print only when IsDenpyoNoInji is
                    // set.
                    if (peekValue.IsDenpyoNoInji)
                    {
                        context.Item.Value = peekValue.DenpyoNo;
                    }
                    else
                    {
                        context.Item.Cancel = true;
                    }
                }
                //支払件名
                else if (fit == "PaymentKind")
                {
                    string val = String.Empty;
                    // ray_eda 204, 604, 904 and 1204 pick ShiharaiSyubetsuMei_1 to
                    // ShiharaiSyubetsuMei_4; any other ray_eda prints an empty string.
                    if (ray.ray_eda == 204)
                    {
                        val = peekValue.ShiharaiSyubetsuMei_1;
                    }
                    else if (ray.ray_eda == 604)
                    {
                        val = peekValue.ShiharaiSyubetsuMei_2;
                    }
                    else if (ray.ray_eda == 904)
                    {
                        val = peekValue.ShiharaiSyubetsuMei_3;
                    }
                    else if (ray.ray_eda == 1204)
                    {
                        val = peekValue.ShiharaiSyubetsuMei_4;
                    }
                    SetValue(context, val);
                }
                //手形期日
                else if (fit == "BillFixedDate")
                {
                    // Tegata payments show TegataKijitsu and Densai payments ShiharaiKijitsu, each
                    // cast to IntDate. A zero date, or any other payment type, cancels the item.
                    if ((peekValue.ShiharaiSyubetu == PaymentType.Tegata) && (peekValue.TegataKijitsu != 0))
                    {
                        context.Item.Value = (IntDate)peekValue.TegataKijitsu;
                    }
                    else if ((peekValue.ShiharaiSyubetu == PaymentType.Densai) && (peekValue.ShiharaiKijitsu != 0))
                    {
                        context.Item.Value = (IntDate)peekValue.ShiharaiKijitsu;
                    }
                    else
                    {
                        context.Item.Cancel = true;
                    }
                }
                //手形番号
                else if (fit == "BillNumber")
                {
                    // Same split for the number: TegataNo for Tegata, KirokuNo for Densai, and
                    // cancelled when the value is empty or for other types.
                    if ((peekValue.ShiharaiSyubetu == PaymentType.Tegata) && (!KonStringTool.IsNullOrEmpty(peekValue.TegataNo)))
                    {
                        context.Item.Value = peekValue.TegataNo;
                    }
                    else if ((peekValue.ShiharaiSyubetu == PaymentType.Densai) && (!KonStringTool.IsNullOrEmpty(peekValue.KirokuNo)))
                    {
                        context.Item.Value = peekValue.KirokuNo;
                    }
                    else
                    {
                        context.Item.Cancel = true;
                    }
                }
                //支払金額
                else if (fit == "PaymentMoney")
                {
                    // The record's ShiharaigakuMeisai and ray_intg5 go to EditKakko; SlipTax,
                    // SlipTotal and the two total kinds below use the same call with their own
                    // values.
                    decimal val = peekValue.ShiharaigakuMeisai;
                    EditKakko(context, (int)ray.ray_intg5, val);
                }
                else if (fit.Equals("ProductCode"))
                {
                    context.Item.Value = peekValue.SyohinCode;
                    // Keeps SyohinCode as the value and passes MasterKubun and SenpoSyohinCode to
                    // DrawProductCode.
                    DrawProductCode(context, peekValue.MasterKubun, peekValue.SenpoSyohinCode);
                }
                //品名・部番　第1帯
                else if (fit == "ProductName")
                {
                    // ray_intg33 of 0 prints SyohinMei; any other value prints SyohinMei2.
                    SetValue(context, (ray.ray_intg33 == 0) ? peekValue.SyohinMei : peekValue.SyohinMei2);
                }
                //品名・部番 第2帯
                else if (fit == "ProductName2")
                {
                    SetValue(context, peekValue.SyohinMei2);
                }
                //数量 第1帯
                else if (fit.StartsWith("Amount_"))
                {
                    // Quantities are not printed for Service and Payment masters. Otherwise the
                    // digit setting comes from GetSuryoKeta, using TaniKubun and SuryoKeta.
                    if ((peekValue.MasterKubun == MasterType.Service) || (peekValue.MasterKubun == MasterType.Payment))
                    {
                        context.Item.Cancel = true;
                        return;
                    }
                    Digit keta = GetSuryoKeta(peekValue.TaniKubun, peekValue.SuryoKeta);
                    DrawAmount(context, peekValue.Suryo, keta, peekValue.MasterKubun);
                }
                //単位数量
                else if (fit.StartsWith("TaniKubun1Amount_"))
                {
                    if ((peekValue.MasterKubun == MasterType.Service) || (peekValue.MasterKubun == MasterType.Payment))
                    {
                        context.Item.Cancel = true;
                        return;
                    }
                    // TaniKubun1 quantities pass SuryoKeta straight to DrawAmountTaniKubun1,
                    // without going through GetSuryoKeta.
                    DrawAmountTaniKubun1(context, peekValue.TaniKubun1Suryo, peekValue.SuryoKeta, peekValue.MasterKubun);
                }
                //単価・品目コメント
                else if (fit == "UnitPrice" || fit == "ProductItem1"
                    || fit == "ProductItem2" || fit == "ProductItem3"
                    || fit == "StockingItem1" || fit == "StockingItem2"
                    || fit == "StockingItem3")
                {
                    decimal tanka = 0;
                    int syosuKeta = 0;

                    // UnitPrice and the six item fields share one formatter. Service, Payment,
                    // Comment and HIGH_LIGHT masters print nothing.
                    if ((peekValue.MasterKubun == MasterType.Service) || (peekValue.MasterKubun == MasterType.Payment)
                        || (peekValue.MasterKubun == MasterType.Comment) || (peekValue.MasterKubun == MasterType.HIGH_LIGHT))
                    {
                        context.Item.Cancel = true;
                        return;
                    }

                    // Picks the value and its decimal places: UnitPrice uses the record's own
                    // TankaKeta, and the others use the matching SysInfo setting.
                    switch (fit)
                    {
                        case "UnitPrice":
                            tanka = peekValue.Tanka;
                            syosuKeta = (int)peekValue.TankaKeta;
                            break;
                        case "ProductItem1":
                            tanka = peekValue.SyohinKomoku1;
                            syosuKeta = (int)this.SysInfo.SyohinKomoku1SyosuKeta;
                            break;
                        case "ProductItem2":
                            tanka = peekValue.SyohinKomoku2;
                            syosuKeta = (int)this.SysInfo.SyohinKomoku2SyosuKeta;
                            break;
                        case "ProductItem3":
                            tanka = peekValue.SyohinKomoku3;
                            syosuKeta = (int)this.SysInfo.SyohinKomoku3SyosuKeta;
                            break;
                        case "StockingItem1":
                            tanka = peekValue.ShireKomoku1;
                            syosuKeta = (int)this.SysInfo.ShireKomoku1SyosuKeta;
                            break;
                        case "StockingItem2":
                            tanka = peekValue.ShireKomoku2;
                            syosuKeta = (int)this.SysInfo.ShireKomoku2SyosuKeta;
                            break;
                        case "StockingItem3":
                            tanka = peekValue.ShireKomoku3;
                            syosuKeta = (int)this.SysInfo.ShireKomoku3SyosuKeta;
                            break;
                        default:
                            break;
                    }

                    int raySellingUnitPriceRoundUpDetailDiv = ray.ray_intg3;
                    bool raySellingUnitPricePrintDisp3Digits = ray.ray_intg4 == 0;
                    bool printMinusZero = ray.ray_intg12 == 1;

                    // Unless ray_intg3 equals EnumHasuKubun.EntryValue, the value is cut to
                    // ray_intg3 decimals: it is multiplied by 10 to that power, truncated toward
                    // zero by the Int64 cast, and divided back. Example: ray_intg3 2 turns 123.456
                    // into 12345.6, then 12345, then 123.45; -1.239 becomes -1.23.
                    if (raySellingUnitPriceRoundUpDetailDiv != (short)EnumHasuKubun.EntryValue)
                    {
                        decimal order = (decimal)Math.Pow(10.0, raySellingUnitPriceRoundUpDetailDiv);
                        tanka = (Int64)(tanka * order) / order;
                    }

                    // GetMoneyText receives ray_intg3 and syosuKeta as well as the value, with the
                    // two flags true when ray_intg4 is 0 and when ray_intg12 is 1.
                    String txt = OutputUtilityEx.GetMoneyText(tanka, raySellingUnitPriceRoundUpDetailDiv, syosuKeta, context,
                        raySellingUnitPricePrintDisp3Digits, printMinusZero);
                    SetValue(context, txt);
                }
                //入り数
                else if (fit == "Count")
                {
                    context.Item.Value = peekValue.Irisu;
                    // ray_intg5 is set to 0 on the object GetRay returned, before DrawIrisu reads
                    // it, whatever the layout held; Boxes does the same for DrawHakosu.
                    ray.ray_intg5 = 0;
                    OutputTool.DrawIrisu(context, peekValue.IrisuKeta, ray);
                }
                //箱数
                else if (fit == "Boxes")
                {
                    context.Item.Value = peekValue.Hakosu;
                    ray.ray_intg5 = 0;
                    OutputTool.DrawHakosu(context, peekValue.HakosuKeta, ray);
                }
                //支払額
                else if (fit == "StockingMoney")
                {
                    // HIGH_LIGHT masters cancel StockingMoney, and the tax and rate items below
                    // cancel for them too.
                    if (peekValue.MasterKubun == MasterType.HIGH_LIGHT)
                    {
                        context.Item.Cancel = true;
                        return;
                    }
                    String val = OutputUtilityEx.GetMoneyText(peekValue.Genkin, context);
                    SetValue(context, val);
                }
                //課税区分
                else if (fit == "TaxDivision")
                {
                    if (peekValue.MasterKubun == MasterType.HIGH_LIGHT)
                    {
                        context.Item.Cancel = true;
                        return;
                    }

                    // A zero ZeiRitsu prints 非課税; otherwise SOTOZEI records print 税抜 and every
                    // other ZeikomiKubun prints 税込.
                    if (peekValue.ZeiRitsu == Decimal.Zero)
                    {
                        context.Item.Value = "非課税";
                    }
                    else
                    {
                        if (peekValue.ZeikomiKubun == TaxType.SOTOZEI)
                        {
                            context.Item.Value = "税抜";
                        }
                        else
                        {
                            context.Item.Value = "税込";
                        }
                    }
                }
                //内税対象区分
                else if (fit == "TaxIncludedDivision")
                {
                    // TaxIncludedDivision prints "*" only for Komi records with a nonzero rate.
                    // TaxOutDetails and TaxInDetails are also cancelled at a zero rate.
                    if (peekValue.MasterKubun == MasterType.HIGH_LIGHT || peekValue.ZeiRitsu == Decimal.Zero)
                    {
                        context.Item.Cancel = true;
                        return;
                    }

                    if (peekValue.ZeikomiKubun == TaxType.Komi)
                    {
                        context.Item.Value = "*";
                    }
                    else
                    {
                        context.Item.Cancel = true;
                    }
                }
                //税抜
                else if (fit == "TaxOutDetails")
                {
                    if (peekValue.MasterKubun == MasterType.HIGH_LIGHT || peekValue.ZeiRitsu == Decimal.Zero)
                    {
                        context.Item.Cancel = true;
                        return;
                    }

                    String val = OutputUtilityEx.GetMoneyText(peekValue.SotoZeigaku, context);
                    SetValue(context, val);
                }
                //内税
                else if (fit == "TaxInDetails")
                {
                    if (peekValue.MasterKubun == MasterType.HIGH_LIGHT || peekValue.ZeiRitsu == Decimal.Zero)
                    {
                        context.Item.Cancel = true;
                        return;
                    }

                    String val = OutputUtilityEx.GetMoneyText(peekValue.UchiZeigaku, context);
                    SetValue(context, val);
                }
                //単位マスタ
                else if (fit.StartsWith("Unit_"))
                {
                    SetTextTani(context, peekValue.MasterKubun, peekValue.Tani);
                }
                //単位区分1マスタ
                else if (fit.StartsWith("TaniKubun1Unit_"))
                {
                    SetTextTaniTaniKubun1(context, peekValue.MasterKubun, peekValue.TaniKubun1Tani);
                }
                //備考
                else if (fit == "Remarks")
                {
                    SetValue(context, peekValue.Biko);
                }
                //型番
                else if (fit == "ModelNumber")
                {
                    SetValue(context, peekValue.KikakuKataban);
                }
                //色
                else if (fit == "Color")
                {
                    SetValue(context, peekValue.Color);
                }
                //サイズ
                else if (fit == "Size")
                {
                    SetValue(context, peekValue.Size);
                }
                //品番２
                else if (fit == "ProductCode2")
                {
                    SetValue(context, peekValue.SyohinCode2);
                }
                //品番３
                else if (fit == "ProductCode3")
                {
                    SetValue(context, peekValue.SyohinCode3);
                }
                //税率
                else if (fit == "Zeiritsu")
                {
                    if (peekValue.MasterKubun == MasterType.HIGH_LIGHT)
                    {
                        context.Item.Cancel = true;
                        return;
                    }

                    context.Item.Value = peekValue.ZeiRitsu;
                    // DrawZeiritsu receives whether ZeiSyubetsu is Keigen, along with
                    // SysInfo.KeigenZeiritsuMark.
                    OutputTool.DrawZeiritsu(context, ray, peekValue.ZeiSyubetsu == TaxKind.Keigen, SysInfo.KeigenZeiritsuMark);
                }
                //単位-商品登録からの区分
                else if (fit == "TaniKubun")
                {
                    // TaniKubun and TaniComment print only for Souko masters.
                    if (peekValue.MasterKubun != MasterType.Souko)
                    {
                        context.Item.Cancel = true;
                        return;
                    }

                    SetValue(context, KomokuEdit.GetTaniKubunMei(peekValue.TaniKubun, SysInfo));
                }
                //単位 - コメント
                else if (fit == "TaniComment")
                {
                    if (peekValue.MasterKubun != MasterType.Souko)
                    {
                        context.Item.Cancel = true;
                        return;
                    }

                    SetValue(context, peekValue.TaniComment);
                }
                //ロットNo
                else if (fit == "LotNo")
                {
                    DrawLotNo(context);
                }
                //有効期限
                else if (fit == "LotYukoKigen")
                {
                    DrawLotYukoKigen(context);
                }
                //伝票消費税
                else if (fit == "SlipTax")
                {
                    // TORMETO.OutputエンジンでのRay条件式評価はサポート外のため
                    decimal val = SR200Tool.CalcDenpyoSyohizei(peekValue, ray);
                    EditKakko(context, (int)ray.ray_intg5, val);
                }
                //消費税キャプション
                else if (fit == "SlipTaxCaption")
                {
                    // TORMETO.OutputエンジンでのRay条件式評価はサポート外のため
                    if (((int)ray.ray_intg11 != 0) && SR200Tool.CalcDenpyoSyohizei(peekValue, ray) == Decimal.Zero)
                    {
                        context.Item.Cancel = true;
                        return;
                    }

                    DrawZeiritsuCaption(context, peekValue.ZeiRitsu);
                }
                //下部左明細
                else if (fit.StartsWith("PaymentSummary"))
                {
                    SetValue(context, peekValue.Tekiyo);
                }
                //仕入摘要
                else if (fit.StartsWith("StockingSummary"))
                {
                    string val = string.Empty;
                    // StockingSummary prints SpotMei instead of Tekiyo when ray_intg5 is 1 and
                    // AitesakiId is nonzero.
                    if (ray.ray_intg5 == 1 && peekValue.AitesakiId != 0)
                    {
                        val = peekValue.SpotMei;
                    }
                    else
                    {
                        val = peekValue.Tekiyo;
                    }
                    SetValue(context, val);
                }
                //下部右明細
                else if (fit.StartsWith("SlipTotal"))
                {
                    // ray_intg19 adds Gokei and ray_intg20 adds SotoZeiGokei; with both set, 10000
                    // and 1000 print 11000.
                    decimal val = 0;
                    if (ray.ray_intg19 == 1)
                    {
                        val += peekValue.Gokei;
                    }
                    if (ray.ray_intg20 == 1)
                    {
                        val += peekValue.SotoZeiGokei;
                    }
                    EditKakko(context, (int)ray.ray_intg5, val);
                }
                //入荷先合計
                else if (fit.StartsWith("ArrivalTotal"))
                {
                    // Arrival and stocking totals are computed by SR200Tool, which is given both
                    // the record and the ray.
                    decimal val = SR200Tool.CalcNyukasakiTotal(peekValue, ray);
                    EditKakko(context, (int)ray.ray_intg5, val);
                }
                //仕入合計
                else if (fit.StartsWith("StockingTotal1") || fit.StartsWith("StockingTotal2")
                    || fit.StartsWith("StockingTotal3") || fit.StartsWith("StockingTotal4"))
                {
                    var val = SR200Tool.CalcShireTotal(peekValue, ray);
                    EditKakko(context, (int)ray.ray_intg5, val);
                }
                //キャプション
                else if (fit == "Total1_1Caption" || fit == "Total1_2Caption" ||
                    fit == "Total1_3Caption" || fit == "Total1_4Caption" ||
                    fit == "Total2_1Caption" || fit == "Total2_2Caption" ||
                    fit == "Total2_3Caption" || fit == "Total2_4Caption" ||
                    fit == "Total3_1Caption" || fit == "Total3_2Caption" ||
                    fit == "Total3_3Caption" || fit == "Total3_4Caption" ||
                    fit == "Total4_1Caption" || fit == "Total4_2Caption" ||
                    fit == "Total4_3Caption" || fit == "Total4_4Caption")
                {
                    DrawZeiritsuCaption(context, peekValue.ZeiRitsu);
                }
                //伝票番号2
                else if (fit == "SlipNumber2")
                {
                    if (!peekValue.IsDenpyoNoInji)
                    {
                        context.Item.Cancel = true;
                    }
                    else
                    {
                        SetValue(context, peekValue.DenpyoNo2);
                    }
                }
                else if (fit.StartsWith("ZeiUchiwake"))
                {
                    // Detail ZeiUchiwake rows print SyohinMei, the text NeedToNextPage compares
                    // with KomokuEdit.ZeiUchiwakeCaption to find the caption row.
                    SetValue(context, peekValue.SyohinMei);
                }
                #endregion
            }
        }
        /// <summary>
        /// 支払先ごとの更新処理
        /// </summary>
        /// <param name="condition">印刷条件</param>
        /// <param name="entity">更新範囲開始位置</param>
        /// <param name="force">強制更新</param>
        private void UpdateShiharaiInfo(BES5100Condition condition, S5100OutputEntityFF entity, bool force)
        {
            // Queues the header of the record's payee and sends queued headers through CPS5100
            // UpdateShiharaiInfo. A header is not queued when that same object is already in
            // m_Updateds, or when a queued header has the same ShiresakiCode. Sent headers move to
            // m_Updateds.
            int blockCount = condition.BlockCount;
            // 更新対象リストに最新の支払先情報を入れる
            if (!m_Updateds.Contains(ShiharaisakiList[entity.ShiharaisakiIndex]) && !m_UpdateShiharaisakiList.Exists(delegate(BES5100Header target)
                { return target.S5100ShiharaisakiInfo.ShiresakiCode == ShiharaisakiList[entity.ShiharaisakiIndex].S5100ShiharaisakiInfo.ShiresakiCode; }))
            {
                // Matching by ShiresakiCode means two headers with the same ShiresakiCode share a
                // single queue entry.
                m_UpdateShiharaisakiList.Add(ShiharaisakiList[entity.ShiharaisakiIndex]);
            }
            // ブロック件数ごとに更新、それ以外は最終支払先か強制更新の場合のみ更新する
            if (blockCount <= m_UpdateShiharaisakiList.Count)
            {
                // Reaching BlockCount sends the whole queue in one call, even when force is set;
                // the remaining payees are then left for a later call.
                CPS5100Factory.Create().UpdateShiharaiInfo(CallerId, condition, m_UpdateShiharaisakiList, BeS5100PrintProp, true);
                // After a send, the headers move to m_Updateds and the queue is emptied, so the
                // count toward BlockCount restarts from zero.
                m_Updateds.AddRange(m_UpdateShiharaisakiList);
                m_UpdateShiharaisakiList.Clear();
            }
            // 最終支払先か強制更新の場合は残りをまとめて更新する
            else if ((entity.ShiharaisakiIndex == ShiharaisakiList.Count - 1) | force)
            {
                // Except compares using default equality and also drops duplicates within the
                // added range; only m_Updateds is excluded, not the current queue.
                if (entity.ShiharaisakiIndex < ShiharaisakiList.Count - 1)
                {
                    int index = entity.ShiharaisakiIndex + 1;
                    // Skip(index).Take(Count - index) takes every remaining payee. Payees that were
                    // already sent are left out.
                    m_UpdateShiharaisakiList.AddRange(ShiharaisakiList.Skip(index).Take(ShiharaisakiList.Count - index).Except(m_Updateds));
                }

                // ブロック件数単位に分割して更新
                List<BES5100Header> list = new List<BES5100Header>();
                // Sends the queue in chunks of BlockCount. Example: 10 payees, BlockCount 4,
                // forced at index 5 with that payee queued; indices 6 to 9 are added, and the five
                // headers are sent as 4, then 1.
                for (int i = 0; i < m_UpdateShiharaisakiList.Count; i += blockCount)
                {
                    list.Clear();
                    list.AddRange(m_UpdateShiharaisakiList.Skip(i).Take(blockCount));
                    CPS5100Factory.Create().UpdateShiharaiInfo(CallerId, condition, list, BeS5100PrintProp, true);
                    m_Updateds.AddRange(list);
                }
                // The queue is emptied after the chunked sends, so a later call starts from an
                // empty queue, while m_Updateds still screens the headers already sent.
                m_UpdateShiharaisakiList.Clear();
            }
        }
        /// <summary>
        /// 印字対象外のレコードを更新処理
        /// </summary>
        /// <param name="condition">印刷条件</param>
        private void UpdateNonOutputShiharaiInfo(BES5100Condition condition)
        {
            // Queues the headers in NonOutputShiharaisakiList for the same update. With at least
            // BlockCount of them, each is added in turn, and the queue is sent whenever it reaches
            // BlockCount, leaving the remainder queued; with fewer, all are queued. Example: 10
            // headers and BlockCount 4 send 4 and 4, leaving 2 to go out with the printed payees.
            // These sends are not added to m_Updateds.
            int blockCount = condition.BlockCount;

            // ブロック件数以上の場合は分割して更新し、未満の場合は更新対象リストに追加する
            if (blockCount <= NonOutputShiharaisakiList.Count)
            {
                for (int i = 0; i < NonOutputShiharaisakiList.Count; i++)
                {
                    m_UpdateShiharaisakiList.Add(NonOutputShiharaisakiList[i]);
                    if (blockCount <= m_UpdateShiharaisakiList.Count)
                    {
                        CPS5100Factory.Create().UpdateShiharaiInfo(CallerId, condition, m_UpdateShiharaisakiList, BeS5100PrintProp, true);
                        m_UpdateShiharaisakiList.Clear();
                    }
                }
            }
            else
            {
                m_UpdateShiharaisakiList.AddRange(NonOutputShiharaisakiList);
            }
        }

        /// <summary>
        /// 自動延長の帯を描画
        /// </summary>
        /// <param name="drawContext"></param>
        private void DrawAutoLayoutItem(DrawContext drawContext)
        {
            // Draws the honorific items collected for the page. For each suffix 0 to 3 present
            // under HonorificTitle_, and each of four slots, it tries DrawAutoLayoutItemSection
            // against ChargeName_, then PayeeName2_, then PayeeName1_, each with the matching
            // cached text. The chain moves on only when a call returns false.
            for (int i = 0; i < 4; i++)
            {
                string fit1 = string.Format("{0}_{1}", "HonorificTitle", i);
                string fit2 = string.Format("{0}_{1}", "ChargeName", i);
                string fit4 = string.Format("{0}_{1}", "PayeeName2", i);
                string fit5 = string.Format("{0}_{1}", "PayeeName1", i);
                if (AutoLayoutItemManager.ContainsKey(fit1))
                {
                    for (int j = 0; j < 4; j++)
                    {
                        AutoLayoutItem item = AutoLayoutItemManager.Get(fit1, j);
                        if (item != null)
                        {
                            if (!OutputUtilityEx.DrawAutoLayoutItemSection(drawContext, item, m_SenpoTantosyaMei, item.Text, fit2, j, AutoLayoutItemManager))
                            {
                                if (!OutputUtilityEx.DrawAutoLayoutItemSection(drawContext, item, m_ShiresakiMei2, fit4, j, AutoLayoutItemManager))
                                {
                                    if (!OutputUtilityEx.DrawAutoLayoutItemSection(drawContext, item, m_ShiresakiMei1, fit5, j, AutoLayoutItemManager))
                                    {
                                        if (!item.AutoLayout)
                                        {
                                            // Only when all three section calls return false is
                                            // the item drawn with DrawItemCore, and only if
                                            // AutoLayout is false; with AutoLayout true nothing is
                                            // drawn for it.
                                            OutputUtilityEx.DrawItemCore(drawContext, item);   // 普通の印刷
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 行単位：終了
        /// </summary>
        protected override void OnEndRecordOutput(DocumentContext context)
        {
            base.OnEndRecordOutput(context);
        }
        /// <summary>
        /// ページ単位：終了
        /// </summary>
        protected override void OnEndPage(DocumentContext context)
        {
            // Order matters: auto-layout items are drawn while the cached names are still set and
            // before the manager is cleared. The tax breakdown lists are drawn last and emptied
            // inside their own methods.
            base.OnEndPage(context);
            DrawAutoLayoutItem(context.DrawContext);
            m_ShiresakiMei1 = "";
            m_ShiresakiMei2 = "";
            m_SenpoTantosyaMei = "";
            AutoLayoutItemManager.Clear();

            DrawZeiUchiwake(context);
            DrawZeiUchiwakeGokei(context);
        }
        /// <summary>
        /// 税内訳描画処理
        /// </summary>
        /// <param name="context">DocumentContext</param>
        private void DrawZeiUchiwake(DocumentContext context)
        {
            // Draws the left tax breakdown items kept during this page, then empties all three
            // lists. In IsKaiPage mode nothing is drawn when the previous record, or the current
            // one at document end, has IsNyukasaki with a NyukasakiCode different from its
            // ShiharaisakiCode.
            S5100OutputEntityFF record = context.Record as S5100OutputEntityFF;
            S5100OutputEntityFF prevRecord = context.PeekPreviousRecord() as S5100OutputEntityFF;
            List<BES5100Condition> cond = context.Header as List<BES5100Condition>;

            if (cond[0].IsKaiPage)
            {
                if ((prevRecord != null && prevRecord.IsNyukasaki && prevRecord.ShiharaisakiCode != prevRecord.NyukasakiCode) ||
                    (context.DocumentEndRecord && record != null && record.IsNyukasaki && record.ShiharaisakiCode != record.NyukasakiCode))
                {
                    m_ZeiUchiwakeItemTopList.Clear();
                    m_ZeiUchiwakeItemAllList.Clear();
                    m_ZeiUchiwakeItemLastList.Clear();
                    return;
                }
            }
            // Top items print only on m_IsKagami pages; All items print on every page.
            if (m_IsKagami)
            {
                m_ZeiUchiwakeItemTopList.ForEach(delegate(AutoLayoutItem item)
                {
                    OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1);
                });
            }
            m_ZeiUchiwakeItemAllList.ForEach(delegate(AutoLayoutItem item)
            {
                OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1);
            });
            // Last items print at the end of the document, or when context.Record differs from the
            // previous record by payee, by NyukasakiCode in IsKaiPage mode, or by IsHikaeData.
            if (context.DocumentEndRecord ||
                (record != null && prevRecord != null &&
                    ((record.ShiharaisakiCode != prevRecord.ShiharaisakiCode) ||
                    (cond[0].IsKaiPage && record.ShiharaisakiCode == prevRecord.ShiharaisakiCode && prevRecord.NyukasakiCode != record.NyukasakiCode) ||
                    (record.ShiharaisakiCode == prevRecord.ShiharaisakiCode && prevRecord.IsHikaeData != record.IsHikaeData))))
            {
                m_ZeiUchiwakeItemLastList.ForEach(delegate(AutoLayoutItem item)
                {
                    OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1);
                });
            }
            // Clearing here means items never carry over to the next page; each page rebuilds its
            // lists from its own header items.
            m_ZeiUchiwakeItemTopList.Clear();
            m_ZeiUchiwakeItemAllList.Clear();
            m_ZeiUchiwakeItemLastList.Clear();
        }
        /// <summary>
        /// 税内訳合計描画処理
        /// </summary>
        /// <param name="context">DocumentContext</param>
        private void DrawZeiUchiwakeGokei(DocumentContext context)
        {
            // Mirrors DrawZeiUchiwake for the right-hand Gokei lists, with the same skip, Top, All
            // and Last rules. A change made to the rules of only one method puts the two columns
            // out of step.
            S5100OutputEntityFF record = context.Record as S5100OutputEntityFF;
            S5100OutputEntityFF prevRecord = context.PeekPreviousRecord() as S5100OutputEntityFF;
            List<BES5100Condition> cond = context.Header as List<BES5100Condition>;

            if (cond[0].IsKaiPage)
            {
                if ((prevRecord != null && prevRecord.IsNyukasaki && prevRecord.ShiharaisakiCode != prevRecord.NyukasakiCode) ||
                    (context.DocumentEndRecord && record != null && record.IsNyukasaki && record.ShiharaisakiCode != record.NyukasakiCode))
                {
                    m_ZeiUchiwakeGokeiItemTopList.Clear();
                    m_ZeiUchiwakeGokeiItemAllList.Clear();
                    m_ZeiUchiwakeGokeiItemLastList.Clear();
                    return;
                }
            }
            if (m_IsKagami)
            {
                m_ZeiUchiwakeGokeiItemTopList.ForEach(delegate(AutoLayoutItem item)
                {
                    OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1);
                });
            }
            m_ZeiUchiwakeGokeiItemAllList.ForEach(delegate(AutoLayoutItem item)
            {
                OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1);
            });
            if (context.DocumentEndRecord ||
                (record != null && prevRecord != null  &&  
                    ((record.ShiharaisakiCode != prevRecord.ShiharaisakiCode) ||
                    (cond[0].IsKaiPage && record.ShiharaisakiCode == prevRecord.ShiharaisakiCode && prevRecord.NyukasakiCode != record.NyukasakiCode) ||
                    (record.ShiharaisakiCode == prevRecord.ShiharaisakiCode && prevRecord.IsHikaeData != record.IsHikaeData))))
            {
                m_ZeiUchiwakeGokeiItemLastList.ForEach(delegate(AutoLayoutItem item)
                {
                    OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1);
                });
            }
            m_ZeiUchiwakeGokeiItemTopList.Clear();
            m_ZeiUchiwakeGokeiItemAllList.Clear();
            m_ZeiUchiwakeGokeiItemLastList.Clear();
        }
        /// <summary>
        /// 税内訳文字列作成
        /// </summary>
        /// <param name="nykTotal">入荷情報(合計)</param>
        /// <param name="nykInfoList">入荷情報(税率別)</param>
        /// <param name="syohizeiTsuchi">消費税通知</param>
        /// <returns></returns>
        private string CreateZeiUchiwakeString(BES5100NYKInfo nykTotal, List<BES5100NYKInfo> nykInfoList, CalcTaxKan syohizeiTsuchi)
        {
            // Builds the left tax breakdown text: KomokuEdit.ZeiUchiwakeCaption followed by one
            // line per qualifying entry. An entry qualifies when its four tax parts sum to a
            // nonzero value, or when KikanShireZeikomi and ZeiRitsu are nonzero and syohizeiTsuchi
            // is not ExclusionJori. A null list, or one with no qualifying entry, returns an empty
            // string.
            if (nykInfoList == null || nykInfoList.Count(target => (
                target.KikanShireSotozei + target.KikanShireUchizei + target.KikanShireHasu + target.KikanShireUchizeiHosei) != Decimal.Zero
                || (target.KikanShireZeikomi != Decimal.Zero && target.ZeiRitsu != Decimal.Zero && syohizeiTsuchi != CalcTaxKan.ExclusionJori)) == 0) // 対象データなし
                return String.Empty;

            string zei = KomokuEdit.ZeiUchiwakeCaption;  // 税内訳対象
            // Sorts the caller's list in place by ZeiRitsu descending, then ZeiSyubetsu
            // descending, so the payee header's ZeiritsuBetsuNYKInfoCollection keeps this order
            // afterwards. The Gokei builder applies the same order, so both columns list the rates
            // line for line.
            nykInfoList.Sort(delegate(BES5100NYKInfo x, BES5100NYKInfo y)  // 降順ソート
            {
                int result = y.ZeiRitsu.CompareTo(x.ZeiRitsu);
                if (result == 0)
                {
                    result = y.ZeiSyubetsu.CompareTo(x.ZeiSyubetsu);
                }
                return result;
            });
            foreach (BES5100NYKInfo info in nykInfoList)
            {
                decimal shohizei = info.KikanShireSotozei + info.KikanShireUchizei + info.KikanShireHasu + info.KikanShireUchizeiHosei;
                if (shohizei != Decimal.Zero
                    || (info.KikanShireZeikomi != Decimal.Zero && info.ZeiRitsu != Decimal.Zero && syohizeiTsuchi != CalcTaxKan.ExclusionJori)) // 消費税≠０、（左の税込みかつ税率≠０可能性があって）合致する
                {
                    decimal zeiritsu = info.ZeiRitsu;
                    // soto is KikanShireZeikomi less the tax parts, with Hasu added back; uchikei
                    // is KikanShireSotozei + KikanShireHasu; uchikei2 is KikanShireUchizei +
                    // KikanShireUchizeiHosei. Example: Zeikomi 11000 with Sotozei 1000 gives soto
                    // 10000, uchikei 1000 and uchikei2 0. Zeikomi 10800 with Uchizei 800 gives
                    // soto 10000 and uchikei2 800, so soto + uchikei2 of 10800 is passed as the
                    // amount.
                    decimal soto = info.KikanShireZeikomi - shohizei + info.KikanShireHasu;
                    decimal uchikei = info.KikanShireSotozei + info.KikanShireHasu;
                    decimal uchikei2 = info.KikanShireUchizei + info.KikanShireUchizeiHosei;
                    // 標準フォーマットの倍角設定相当では36桁で切る（半角のため参考）
                    zei += Environment.NewLine + StringTool.GetSubString(KomokuEdit.EditZeiUchiwakeText(zeiritsu, soto + uchikei2, uchikei, uchikei2, 0, info.ZeiSyubetsu, this.SysInfo.KeigenZeiritsuMark), 0, 36);
                }
            }

            if (zei == KomokuEdit.ZeiUchiwakeCaption)
            {
                return String.Empty;
            }

            return zei;
        }
        /// <summary>
        /// 税内訳合計文字列作成
        /// </summary>
        /// <param name="nykTotal">入荷情報(合計)</param>
        /// <param name="nykInfoList">入荷情報(税率別)</param>
        /// <param name="syohizeiTsuchi">消費税通知</param>
        /// <returns></returns>
        private string CreateZeiUchiwakeGokeiString(BES5100NYKInfo nykTotal, List<BES5100NYKInfo> nykInfoList, CalcTaxKan syohizeiTsuchi)
        {
            // Builds the right-hand text with the same filter, sort and amounts as
            // CreateZeiUchiwakeString, but without a caption line and with shiregaku passed as 0.
            // A null list, or one with no qualifying entry, returns an empty string.
            if (nykInfoList == null || nykInfoList.Count(target => (
                target.KikanShireSotozei + target.KikanShireUchizei + target.KikanShireHasu + target.KikanShireUchizeiHosei) != Decimal.Zero
                || (target.KikanShireZeikomi != Decimal.Zero && target.ZeiRitsu != Decimal.Zero && syohizeiTsuchi != CalcTaxKan.ExclusionJori)) == 0) // 対象データなし
                return String.Empty;

            string zei = String.Empty;
            nykInfoList.Sort(delegate(BES5100NYKInfo x, BES5100NYKInfo y)  // 降順ソート
            {
                int result = y.ZeiRitsu.CompareTo(x.ZeiRitsu);
                if (result == 0)
                {
                    result = y.ZeiSyubetsu.CompareTo(x.ZeiSyubetsu);
                }
                return result;
            });
            foreach (BES5100NYKInfo info in nykInfoList)
            {
                decimal shohizei = info.KikanShireSotozei + info.KikanShireUchizei + info.KikanShireHasu + info.KikanShireUchizeiHosei;
                if (shohizei != Decimal.Zero
                    || (info.KikanShireZeikomi != Decimal.Zero && info.ZeiRitsu != Decimal.Zero && syohizeiTsuchi != CalcTaxKan.ExclusionJori)) // 消費税≠０、（左の税込みかつ税率≠０可能性があって）合致する
                {
                    decimal zeiritsu = info.ZeiRitsu;
                    decimal soto = info.KikanShireZeikomi - shohizei + info.KikanShireHasu;
                    decimal uchikei = info.KikanShireSotozei + info.KikanShireHasu;
                    decimal uchikei2 = info.KikanShireUchizei + info.KikanShireUchizeiHosei;
                    decimal shiregaku = 0;
                    // The first qualifying line is written without a leading newline, so the text
                    // does not start with an empty line; each later line is joined with
                    // Environment.NewLine.
                    if (String.IsNullOrEmpty(zei))
                    {
                        // 標準フォーマットの倍角設定相当では61桁で切る（半角のため参考）
                        zei = StringTool.GetSubString(KomokuEdit.EditZeiUchiwakeGokeiText(zeiritsu, soto + uchikei2, uchikei, uchikei2, 0, shiregaku, info.ZeiSyubetsu, this.SysInfo.KeigenZeiritsuMark), 0, 61);
                    }
                    else
                    {
                        zei += Environment.NewLine + StringTool.GetSubString(KomokuEdit.EditZeiUchiwakeGokeiText(zeiritsu, soto + uchikei2, uchikei, uchikei2, 0, shiregaku, info.ZeiSyubetsu, this.SysInfo.KeigenZeiritsuMark), 0, 61);
                    }
                }
            }

            return zei;
        }
    }
}
