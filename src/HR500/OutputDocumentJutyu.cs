/*
 * Produces the printed order sheet for one document layout on top of OutputDocumentFFBase, driven
 * by hook calls from the base class. For each detail record it adds amounts to page and slip
 * accumulators. After the last record of a slip it inserts extra rows for tax rates and the tax
 * breakdown. For each layout item it either sets the value and format, cancels the item, or stores
 * an AutoLayoutItem copy to draw later. Settings come from BERAY rows picked by ray_flid, ray_eda
 * and the item's Condition. The stored copies sit in shared lists and managers that
 * OnEndRecordOutput and OnEndPage draw and clear, so every item must be stored during the item
 * callbacks of the page it belongs to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Common;
using TORMETO.Kon.Tools;
using TORMETO.OutputTools;
using TORMETO.Kon.Client.Format.Output;

namespace TORMETO.Kon.Client.Format.HR500
{
    /// <summary>
    /// 受注書（元帳形式）の帳票出力データクラスです。
    /// </summary>
    internal class OutputDocumentJutyu : OutputDocumentFFBase
    {
        /// <summary>
        /// Set once in the constructor. When true, OnBeginItemCommon redraws a fixed set of
        /// section-3 header items one item-height lower and suppresses the normal draw.
        /// </summary>
        bool m_IsPA1308;

        /// <summary>
        /// Narrows the base header to this form's entity type. The as-cast yields null when the
        /// base holds some other header type.
        /// </summary>
        private PrintEntityHeader CurrentHeader
        {
            get
            {
                return base.CurrentHeader as PrintEntityHeader;
            }
        }

        /// <summary>
        /// Returns the decimal-place setting used to format a total or an added item. It switches
        /// on the key that GetTotalItemName returns. Quantity and box totals read the cached digit
        /// fields, and the product and sales item names read the SysInfo settings. Any other key
        /// returns default(Digit).
        /// </summary>
        private Digit GetDataDigit(string key)
        {
            Digit digit = default(Digit);

            switch (GetTotalItemName(key))
            {
                case "AmountTotal":
                    digit = m_SuryoKetaTotalCache;
                    break;
                case "TaniKubun1AmountTotal":
                    digit = m_TaniKubun1SuryoKetaTotalCache;
                    break;
                case "ProductItem1Total":
                case "ProductItem1":
                    digit = SysInfo.SyohinKomoku1SyosuKeta;
                    break;
                case "ProductItem2Total":
                case "ProductItem2":
                    digit = SysInfo.SyohinKomoku2SyosuKeta;
                    break;
                case "ProductItem3Total":
                case "ProductItem3":
                    digit = SysInfo.SyohinKomoku3SyosuKeta;
                    break;
                case "SalesItem1Total":
                case "SalesItem1":
                    digit = SysInfo.UriageKomoku1SyosuKeta;
                    break;
                case "SalesItem2Total":
                case "SalesItem2":
                    digit = SysInfo.UriageKomoku2SyosuKeta;
                    break;
                case "SalesItem3Total":
                case "SalesItem3":
                    digit = SysInfo.UriageKomoku3SyosuKeta;
                    break;
                case "BoxesTotal":
                    digit = m_HakosuKetaTotalCache;
                    break;
            }
            return digit;
        }

        /// <summary>ページデータを一時的に保存しておくリスト（ページ出力時はここから読み込む）。</summary>
        private List<AutoLayoutItem> m_TopPageTotalItemList = new List<AutoLayoutItem>();
        /// <summary>
        /// Page-total items are appended during item callbacks, drawn at every OnEndPage and
        /// cleared right after, so they never carry over to the next page.
        /// </summary>
        private List<AutoLayoutItem> m_PageTotalItemList = new List<AutoLayoutItem>();
        /// <summary>
        /// Slip-end items are drawn only when the page ends at a slip change or at the document
        /// end, but the list is cleared on every page, so only the final page's entries are ever
        /// drawn.
        /// </summary>
        private List<AutoLayoutItem> m_LastPageTotalItemList = new List<AutoLayoutItem>();
        
        /// <summary>
        /// Tax breakdown text items, split by the PrintPageCondition in ray_intg12. DrawZeiUchiwake
        /// draws them under the same first-page, every-page and slip-end rules as the total lists.
        /// </summary>
        private List<AutoLayoutItem> m_ZeiUchiwakeItemTopList = new List<AutoLayoutItem>();
        private List<AutoLayoutItem> m_ZeiUchiwakeItemAllList = new List<AutoLayoutItem>();
        private List<AutoLayoutItem> m_ZeiUchiwakeItemLastList = new List<AutoLayoutItem>();

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="sysInfo">システム情報</param>
        /// <param name="beRayCollection">RAYコレクション</param>
        public OutputDocumentJutyu(BESysInfo sysInfo, List<BERAY> beRayCollection)
            : base(sysInfo, beRayCollection)
        {
            //// PA1308対応のための画面種類判定(パンフレット）
            BERAY pamphletRay = beRayCollection.Find(delegate(BERAY beRay) {
                // Picks the first layout row with ray_flid 0. The constructor requires such a row
                // with a non-null ray_str0, because the Contains call below dereferences both.
                return beRay.ray_flid == 0;
            });
            m_IsPA1308 = pamphletRay.ray_str0.Contains("PA1308");
        }

        /// <summary>
        /// [抽象メソッド実装] ページ総合計に加算を実行します。
        /// 子クラスでオーバーライドすることによって、別の項目を集計に追加できます。
        /// </summary>
        /// <param name="record">出力エンティティオブジェクト</param>
        protected override void AddPageTotal(object record)
        {
            // Records that are not PrintEntityBody add nothing, so inserted rows of other types do
            // not change the totals.
            PrintEntityBody entity = record as PrintEntityBody;
            if (entity == null) return;

            // The keys written here are the strings that GetTotalKey returns from TotalKeyDef, so
            // renaming one side breaks the PageTotalForAll lookups in GetTotal.
            PageTotal.Add("Hakosu", entity.Hakosu);
            // Quantities are summed only for warehouse master rows. Service, comment and other
            // rows add boxes and money but no quantity.
            if (entity.MasterKubun == MasterType.Souko)
            {
                PageTotal.Add("Suryo", entity.Suryo);
                PageTotal.Add("TaniKubun1Suryo", entity.BaraSuryo);
            }
            PageTotal.Add("Kingaku", entity.Kingaku);
            PageTotal.Add("Sotozei", entity.SotoZeigaku);
            // Derived values: Zeikomi is amount plus outside tax, and Zeinuki is amount minus
            // inside tax. For example, Kingaku 1100 with UchiZeigaku 100 and SotoZeigaku 0 gives
            // Zeikomi 1100, Zeinuki 1000 and ZeiGokei 100.
            PageTotal.Add("Zeikomi", entity.SotoZeigaku + entity.Kingaku);
            PageTotal.Add("Uchizei", entity.UchiZeigaku);
            PageTotal.Add("Zeinuki", entity.Kingaku - entity.UchiZeigaku);
            PageTotal.Add("ZeiGokei", entity.UchiZeigaku + entity.SotoZeigaku);
            PageTotal.Add("Baika", entity.BaikaKingaku);
            PageTotal.Add("HyojunKingaku", entity.StandardMoney);
            PageTotal.Add("Ararieki", entity.Ararieki);
            PageTotal.Add("SyohinKomoku1", entity.SyohinKomoku1);
            PageTotal.Add("SyohinKomoku2", entity.SyohinKomoku2);
            PageTotal.Add("SyohinKomoku3", entity.SyohinKomoku3);
            PageTotal.Add("UriageKomoku1", entity.UriageKomoku1);
            PageTotal.Add("UriageKomoku2", entity.UriageKomoku2);
            PageTotal.Add("UriageKomoku3", entity.UriageKomoku3);
            PageTotal.Add("Genka", entity.Genka);
            // Syozapi collects the tax-exclusive amount of gross-margin type rows only.
            // ProfitRateTotal subtracts it from Kingaku before computing the rate.
            if (entity.MasterKubun == MasterType.ArariType) 
            {
               PageTotal.Add("Syozapi", entity.Kingaku - entity.UchiZeigaku);
            }
        }

        /// <summary>
        /// [抽象メソッド実装] 伝票総合計に加算を実行します。
        /// 子クラスでオーバーライドすることによって、別の項目を集計に追加できます。
        /// </summary>
        /// <param name="record">出力エンティティオブジェクト</param>
        protected override void AddSlipTotal(object record)
        {
            // Mirrors AddPageTotal key for key but writes SlipTotal, which the TotalForAll
            // condition reads. The two methods must be kept identical for page and slip figures to
            // agree.
            PrintEntityBody entity = record as PrintEntityBody;
            if (entity == null) return;

            SlipTotal.Add("Hakosu", entity.Hakosu);
            if (entity.MasterKubun == MasterType.Souko)
            {
                SlipTotal.Add("Suryo", entity.Suryo);
                SlipTotal.Add("TaniKubun1Suryo", entity.BaraSuryo);
            }
            SlipTotal.Add("Kingaku", entity.Kingaku);
            SlipTotal.Add("Sotozei", entity.SotoZeigaku);
            SlipTotal.Add("Zeikomi", entity.SotoZeigaku + entity.Kingaku);
            SlipTotal.Add("Uchizei", entity.UchiZeigaku);
            SlipTotal.Add("Zeinuki", entity.Kingaku - entity.UchiZeigaku);
            SlipTotal.Add("ZeiGokei", entity.UchiZeigaku + entity.SotoZeigaku);
            SlipTotal.Add("Baika", entity.BaikaKingaku);
            SlipTotal.Add("HyojunKingaku", entity.StandardMoney);
            SlipTotal.Add("Ararieki", entity.Ararieki);
            SlipTotal.Add("SyohinKomoku1", entity.SyohinKomoku1);
            SlipTotal.Add("SyohinKomoku2", entity.SyohinKomoku2);
            SlipTotal.Add("SyohinKomoku3", entity.SyohinKomoku3);
            SlipTotal.Add("UriageKomoku1", entity.UriageKomoku1);
            SlipTotal.Add("UriageKomoku2", entity.UriageKomoku2);
            SlipTotal.Add("UriageKomoku3", entity.UriageKomoku3);
            SlipTotal.Add("Genka", entity.Genka);
            if (entity.MasterKubun == MasterType.ArariType)
            {
                SlipTotal.Add("Syozapi", entity.Kingaku - entity.UchiZeigaku);
            }
        }

        /// <summary>
        /// [フックメソッド実装] 明細出力後に行追加を実行します。
        /// </summary>
        /// <param name="context">コンテキスト情報</param>
        protected override void OnAfterRecordOutput(DocumentContext context)
        {
            // The base handling runs first, and then the rows built here are inserted after the
            // current record.
            base.OnAfterRecordOutput(context);

            IKonSlipPrintEntityBody currentSlipEntity = context.Record as IKonSlipPrintEntityBody;
            // The following record is peeked so that the end of a slip can be detected without
            // consuming it.
            IKonSlipPrintEntityBody nextSlipEntity = context.PeekNextRecord() as IKonSlipPrintEntityBody;
            if (currentSlipEntity == null) return;

            // 追加行を格納するリスト
            List<IKonOutputEntity> insertEntities = new List<IKonOutputEntity>();

            // The tax-rate total rows are enabled when, among the ray_flid 3 rows, the one with
            // ray_eda 4 has ray_intg1 equal to 0. That row must exist, because the result of Find
            // is dereferenced directly.
            bool zeiTotalLineEnabled = BERAYCollection.FindAll(
             delegate(BERAY ray)
             {
                 return ray.ray_flid == 3;
             }
            ).Find(delegate(BERAY ray)
            {
                return ray.ray_eda == 4;
            }).ray_intg1 == 0;

            //内訳出力区分
            bool IsOutputZeiUchiwake = FormatItemTextJutyu.IsOutputZeiUchiwake(BERAYCollection);

            //消費税計算が伝票単位で行う場合は、強制的に内訳出力区分をFalseにする。
            if (CurrentHeader.InputJUCH.SyohizeiTsuchi == CalcTaxKon.Denpyou)
            {
                IsOutputZeiUchiwake = false;
            }

            // Rows are added only after the last record of a slip, that is, when there is no next
            // record or the next one has a different HeaderId.
            if ((nextSlipEntity == null || currentSlipEntity.HeaderId != nextSlipEntity.HeaderId))
            {
                // Only rates with a nonzero Money get a row, so a slip with no 8% lines gets no 8%
                // row.
                List<ZeiritsuBetsuSyohizei> zeiritsuList =
                    CurrentHeader.ZeiritsuBetsuSyohizeiList.Where(delegate(ZeiritsuBetsuSyohizei zeiritsu)
                    {
                        return zeiritsu.Money != decimal.Zero;
                    }).ToList();

                // An entry is kept when its outside plus inside tax is nonzero, or when both its
                // amount and its rate are nonzero (&& binds before ||). For example, rate 0 with
                // amount 500 and tax 0 is dropped.
                List<BEInputJUCZ> zeiUchiwakeItemTopList = CurrentHeader.ZeiUchiwakeJUCZList.FindAll(delegate(BEInputJUCZ jucz)
                {
                    return jucz.SotoZeiGokei + jucz.UchiZeiGokei != decimal.Zero || jucz.KingakuGokei != decimal.Zero && jucz.ZeiRitsu != decimal.Zero;
                });

                // Counts the tax-rate rows only when they are enabled. The count is used again
                // below in the page-fill check.
                int zeirituLineCount = 0;
                if (zeiTotalLineEnabled)
                {
                    zeirituLineCount += zeiritsuList.Count;
                }
                if (zeirituLineCount > 0)
                {
                    AddTotalRows(currentSlipEntity, insertEntities, zeiTotalLineEnabled, zeiritsuList);
                }

                //内訳を含めると、フッタ部行数が不足するかを判定する。
                //内訳を含めて、フッタ部行数が不足する場合は、次伝票にフッタ部を出力する。
                //※改ページをコントロールする
                int zeiUchiwakeLineCount = 0;
                if (IsOutputZeiUchiwake)
                {
                    zeiUchiwakeLineCount += zeiUchiwakeItemTopList.Count();
                }
                if (zeiUchiwakeLineCount > 0)
                {
                    // Checks whether exactly one detail line is left on the current page. Used
                    // lines are the slip's JUCD count plus the rate rows, taken modulo
                    // FixRowCount. For example, FixRowCount 10 with 7 lines and 2 rate rows gives
                    // 9, and 10 - 9 = 1. A blank breakdown row then fills that line, so the
                    // caption and breakdown lines start on the next page.
                    if (context.FixRowCount > 1 && context.FixRowCount - (
                        CurrentHeader.InputJUCDList.Count + zeirituLineCount) % context.FixRowCount == 1)
                    {
                        insertEntities.Add(new PrintEntityZeiUchiwake("ZeiUchiwake")
                        {
                            HeaderId = currentSlipEntity.HeaderId,
                            Uchiwake = string.Empty
                        });
                    }

                    // The list passed here is already filtered, so every entry in it produces a
                    // breakdown line.
                    AddTotalRows(currentSlipEntity, insertEntities, zeiUchiwakeItemTopList);
                }
            }

            // Rows are inserted in build order: tax-rate rows, the optional blank row, the
            // caption, then one row per breakdown entry.
            insertEntities.ForEach(delegate(IKonOutputEntity row)
            {
                InsertRow(row);
            });
        }

        /// <summary>
        /// 消費税合計行のエンティティを追加します。
        /// </summary>
        /// <param name="current">現在出力対象にしているデータオブジェクト</param>
        /// <param name="insertEntities">追加行のエンティティを格納するコレクション</param>
        /// <param name="zeiritsuTotalEnabled">消費税明細の出力による空白行挿入可否。</param>
        /// <param name="zeiritsuList">消費税明細</param>
        private void AddTotalRows(IKonSlipPrintEntityBody current, List<IKonOutputEntity> insertEntities,
            bool zeiritsuTotalEnabled, List<ZeiritsuBetsuSyohizei> zeiritsuList)
        {
            // Appends to the caller's list instead of returning one; current supplies only the
            // HeaderId.
            insertEntities.AddRange(CreateTotalEntities(
                zeiritsuTotalEnabled, zeiritsuList, current.HeaderId));
        }

        /// <summary>
        /// 消費税合計行のエンティティを作成します。
        /// </summary>
        /// <param name="zeiritsuEnabled">消費税明細の出力による空白行挿入可否</param>
        /// <param name="zeiritsuList">消費税明細</param>
        /// <param name="headerId">出力エンティティのヘッダID</param>
        /// <returns>出力エンティティコレクション</returns>
        private List<IKonOutputEntity> CreateTotalEntities(
            bool zeiritsuEnabled, List<ZeiritsuBetsuSyohizei> zeiritsuList, int headerId)
        {
            // Returns an empty list when the rate rows are disabled, so the caller may append the
            // result without checking.
            List<IKonOutputEntity> insertEntities = new List<IKonOutputEntity>();
            // 消費税明細行はコード出力設定の両方がな出力する場合のみ
            //出力する
            if (zeiritsuEnabled)
            {
                insertEntities.AddRange(CreateZeiritsuEntities(zeiritsuList, headerId));
            }
            return insertEntities;
        }

        /// <summary>
        /// 消費税明細行のエンティティを作成します。
        /// </summary>
        /// <param name="zeiritsuList">消費税明細</param>
        private List<IKonOutputEntity> CreateZeiritsuEntities(List<ZeiritsuBetsuSyohizei> zeiritsuList, int headerId)
        {
            List<IKonOutputEntity> result = new List<IKonOutputEntity>();

            // Builds one entity per rate, in list order. The "Zeiritsu" name is the same string
            // that OnBeginItemCommon compares RowType with to draw the caption and amount.
            zeiritsuList.ForEach(delegate(ZeiritsuBetsuSyohizei zeiritsu)
            {
                PrintEntityZeiritsuTotal entity = new PrintEntityZeiritsuTotal("Zeiritsu")
                {
                    HeaderId = headerId,
                    ZeiritsuSyohizei = zeiritsu
                };
                result.Add(entity);
            });
            
            return result;
        }


        /// <summary>
        /// 内訳行のエンティティを追加します。
        /// </summary>
        /// <param name="current">現在出力対象にしているデータオブジェクト</param>
        /// <param name="insertEntities">追加行のエンティティを格納するコレクション</param>
        /// <param name="zeiritsuList">内訳</param>
        private void AddTotalRows(IKonSlipPrintEntityBody current, List<IKonOutputEntity> insertEntities,
            List<BEInputJUCZ> zeiritsuList)
        {
            // Overload for the breakdown rows. It appends the caption and the entry rows to the
            // caller's list.
            insertEntities.AddRange(CreateZeiUchiwakeEntities(zeiritsuList, current.HeaderId));
        }

        /// <summary>
        /// 内訳合計行のエンティティを作成します。
        /// </summary>
        /// <param name="zeiritsuList">内訳</param>
        /// <param name="headerId">出力エンティティのヘッダID</param>
        /// <returns>出力エンティティコレクション</returns>
        private List<IKonOutputEntity> CreateZeiUchiwakeEntities(
            List<BEInputJUCZ> zeiritsuList, int headerId)
        {
            List<IKonOutputEntity> result = new List<IKonOutputEntity>();

            // Returns an empty list, without even the caption, when the list is null or no entry
            // passes the same nonzero test the caller uses.
            if (zeiritsuList == null || zeiritsuList.Count(delegate(BEInputJUCZ target)
            {
                return target.SotoZeiGokei + target.UchiZeiGokei != decimal.Zero ||
                    (target.KingakuGokei != decimal.Zero && target.ZeiRitsu != decimal.Zero);
            }) == 0)
            {
                return result;
            }

            // 消費税内訳行の追加
            PrintEntityZeiUchiwake captionEntity = new PrintEntityZeiUchiwake("ZeiUchiwake")
            {
                HeaderId = headerId,
                Uchiwake = KomokuEdit.ZeiUchiwakeCaption
            };
            result.Add(captionEntity);

            zeiritsuList.ForEach(delegate(BEInputJUCZ zeiritsu)
            {
                // Each entry's line text comes from KomokuEdit. The rate and tax kind are also
                // stored on the entity.
                string text = KomokuEdit.EditZeiUchiwakeText(
                    zeiritsu.ZeiRitsu, zeiritsu.KingakuGokei, zeiritsu.SotoZeiGokei,
                    zeiritsu.UchiZeiGokei, decimal.Zero, zeiritsu.UriageZeiSyubetsu, SysInfo.KeigenZeiritsuMark);
                PrintEntityZeiUchiwake entity = new PrintEntityZeiUchiwake("ZeiUchiwake")
                {
                    HeaderId = headerId,
                    Zeiritsu = zeiritsu.ZeiRitsu,
                    ZeiSyubetsu = zeiritsu.UriageZeiSyubetsu,
                    Uchiwake = text
                };
                result.Add(entity);
            });
            
            return result;
        }

        /// <summary>ページ開始処理。</summary>
        /// <param name="context">コンテキスト情報</param>
        protected override void OnBeginPage(DocumentContext context)
        {

            // HeaderList is built only on the first page, from Global, which must hold a
            // List<PrintEntityHeader>. It is set before base.OnBeginPage runs.
            if (HeaderList == null)
            {
                HeaderList = (Global as List<PrintEntityHeader>).ConvertAll<IKonSlipPrintEntityHeader>(delegate(
                    PrintEntityHeader entityHeader)
                {
                    return entityHeader;
                });
            }
            base.OnBeginPage(context);
        }

        /// <summary>
        /// Runs once for each layout item of each record. It decides the item's Value, Format and
        /// Cancel. Setting Cancel stops the normal draw, and several branches first store an
        /// AutoLayoutItem copy that is drawn later by the end-of-record or end-of-page hooks. The
        /// returns inside the branches skip every later check, including the PA1308 redraw.
        /// </summary>
        protected override void OnBeginItemCommon(DocumentContext context)
        {
            base.OnBeginItemCommon(context);

            string name = context.Item.Name;

            // Users without the gross-margin feature never see margin, cost or profit-rate items,
            // and the method returns before any other handling.
            if (!SysInfo.IsArariekiUser)
            {
                if (name.StartsWith("GrossMarginTotal_") || name.StartsWith("CostPriceTotal_") ||
                    name.StartsWith("ProfitRateTotal") || name == "GrossMargin" || name == "OriginalUnitPrice" || name == "CostPriceMoney" ||
                    name == "ProfitRate" || name == "CostTaxIncludedDivision" || name == "CostZeiritsu")
                {
                    context.Item.Cancel = true;
                    return;
                }
            }

            //型印字条件
            BERAY ray = GetRay(context.Item.Condition);
            bool isPrintSection = IsPrintSection(context.Item.Section, ray);
            if (!isPrintSection)
            {
                context.Item.Cancel = true;
            }

            #region 除去判定

            if (name == "TodayDate1" || name == "TodayDate2" || name == "TodayDate3" ||
                name == "OrderDate1" || name == "OrderDate2" || name == "OrderDate3" ||
                name == "AppointedDate1" || name == "AppointedDate2" || name == "AppointedDate3")
            {
                // Date items are hidden when the value is null or IntDate.Empty. Any other value
                // must be an IntDate, or the cast throws.
                if (context.Item.Value == null || (IntDate)context.Item.Value == IntDate.Empty)
                {
                    context.Item.Cancel = true;
                }
            }
            else if (name == "CustomerCode" || name == "CustomerZipCode" || name == "CustomerAddress1" ||
                name == "CustomerAddress2" || name == "SectionName" || name == "ChargeName" ||
                name == "Summary" || name == "DirectCode" || name == "DirectZipCode" ||
                name == "DirectAddress1" || name == "DirectAddress2" || name == "BusinessPartnerCode" ||
                name == "OrderNumberSub" || name == "ProjectCode" || name == "ProjectName" ||
                name == "TokuisakiKigyoCode1" || name == "TokuisakiKigyoCode2" || name == "TokuisakiHojinBango" ||
                name == "ChokusosakiKigyoCode1" || name == "ChokusosakiKigyoCode2" || name == "ChokusosakiHojinBango" ||
                name == "Color" || name == "Size" || name == "Remarks" || name == "TaxDivision" ||
                name == "TaxIncludedDivision" || name == "WarehouseName" || name == "ProductCode2" ||
                name == "ProductCode3")
            {
                // Plain text items are hidden when null or empty. A non-string value turns into
                // null under the as-cast and is also hidden.
                if (KonStringTool.IsNullOrEmpty(context.Item.Value as string))
                {
                    context.Item.Cancel = true;
                }
            }
            else if (name == "CustomerTEL" || name == "CustomerFAX")
            {
                CancelIfEmpty(context);
            }


            #endregion

            #region 文字列出力

            if (context.Item.OutputClass == OutputClass.Header)
            {
                #region  名称

                // The customer name is stored twice: once for the two-step header drawing and once
                // for the width-adjusting layout. Both are drawn in OnEndPage, so the normal draw
                // is cancelled here.
                if (name.StartsWith("CustomerName1_"))
                {
                    context.Item.Cancel = true;
                    context.Item.Value = CurrentHeader.CustomerName1;
                    TwoStepsItemManagerHeader.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
                    {
                        IsPrintSection = isPrintSection
                    });
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
                    {
                        IsPrintSection = isPrintSection
                    });
                }

                else if (name.StartsWith("CustomerName1Bottom_"))
                {
                    context.Item.Cancel = true;
                    TwoStepsItemManagerHeader.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
                    {
                        IsPrintSection = isPrintSection
                    });
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
                    {
                        IsPrintSection = isPrintSection
                    });
                }

                else if (name.StartsWith("CustomerChargeName_"))
                {
                    // The copy is stored before the emptiness check, so it exists for the
                    // end-of-page honorific layout even when the item itself is hidden.
                    context.Item.Value = CurrentHeader.CustomerChargeName;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
                    {
                        IsPrintSection = isPrintSection
                    });
                    if (KonStringTool.IsNullOrEmpty(CurrentHeader.CustomerChargeName))
                    {
                        context.Item.Cancel = true;
                    }
                }

                else if (name.StartsWith("CustomerName2_"))
                {
                    context.Item.Value = CurrentHeader.CustomerName2;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
                    {
                        IsPrintSection = isPrintSection
                    });
                    if (KonStringTool.IsNullOrEmpty(CurrentHeader.CustomerName2))
                    {
                        context.Item.Cancel = true;
                    }

                }

                else if (name.StartsWith("HonorificTitle_"))
                {
                    context.Item.Cancel = true;
                    context.Item.Value = CurrentHeader.HonorificTitle;
                    // ray_intg5 equal to 1 turns on AutoLayout for the honorific title's stored
                    // copy.
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
                    {
                        AutoLayout = ray.ray_intg5 == 1,
                        IsPrintSection = isPrintSection
                    });
                }

                // A new if chain begins here and runs through the page number, code and total
                // branches below. It is therefore tested even after one of the customer branches
                // above has matched.
                if (name.StartsWith("DirectName1_"))
                {
                    context.Item.Cancel = true;
                    // Without a direct-delivery code the direct name is neither drawn nor stored.
                    if (KonStringTool.IsNullOrEmpty(CurrentHeader.DirectCode)) return;
                    // When ray_intg13 is 1, the value gets the fixed prefix and the Format is set
                    // to the same pattern.
                    if (ray.ray_intg13 == 1)
                    {
                        context.Item.Value = "直送先：" + CurrentHeader.DirectName1;
                        context.Item.Format = "直送先：{0}";
                    }
                    else
                    {
                        context.Item.Value = CurrentHeader.DirectName1;
                    }
                    TwoStepsItemManagerHeader.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
                    {
                        IsPrintSection = isPrintSection
                    });
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
                    {
                        IsPrintSection = isPrintSection
                    });
                }

                else if (name.StartsWith("DirectName1Bottom_"))
                {
                    context.Item.Cancel = true;
                    TwoStepsItemManagerHeader.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
                    {
                        IsPrintSection = isPrintSection
                    });
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
                    {
                        IsPrintSection = isPrintSection
                    });
                }

                else if (name.StartsWith("DirectChargeName_"))
                {
                    context.Item.Value = CurrentHeader.DirectChargeName;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
                    {
                        IsPrintSection = isPrintSection
                    });
                    if (KonStringTool.IsNullOrEmpty(CurrentHeader.DirectChargeName))
                    {
                        context.Item.Cancel = true;
                    }
                }

                else if (name.StartsWith("DirectName2_"))
                {
                    context.Item.Value = CurrentHeader.DirectName2;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
                    {
                        IsPrintSection = isPrintSection
                    });
                    if (KonStringTool.IsNullOrEmpty(CurrentHeader.DirectName2))
                    {
                        context.Item.Cancel = true;
                    }
                }

                else if (name.StartsWith("DirectHonorificTitle_"))
                {
                    context.Item.Cancel = true;
                    context.Item.Value = CurrentHeader.DirectHonorificTitle;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
                    {
                        AutoLayout = ray.ray_intg5 == 1,
                        IsPrintSection = isPrintSection
                    });
                }

                #endregion

                #region ページ番号

                else if (name == "OrderNumberInner")
                {
                    // When ray_intg5 is 1, the page number is hidden on single-page slips.
                    // Otherwise the format, edit and alignment enums are read from ray_intg12,
                    // ray_intg13 and ray_intg33.
                    if (ray.ray_intg5 == 1 && CurrentHeader.PageTotal == 1)
                    {
                        context.Item.Cancel = true;
                        return;
                    }
                    PageFormat pageFormat = (PageFormat)ray.ray_intg12;
                    PageEdit pageEdit = (PageEdit)ray.ray_intg13;
                    PageTextAlignment pageTextAlignment = (PageTextAlignment)ray.ray_intg33;

                    SetPageText(context.Item, pageFormat, pageEdit, pageTextAlignment,
                        PageInSlip, CurrentHeader.PageTotal);
                }

                #endregion

                #region 見積番号

                else if (name == "EstimateNumber")
                {
                    // An estimate number of 0 means there is none, and the item is hidden.
                    if (CurrentHeader.EstimateNumber == 0)
                    {
                        context.Item.Cancel = true;
                    }
                }

                #endregion

                // コード
                #region 部門/担当者

                else if (name == "SectionCode")
                {
                    // The digit count comes from the system settings. The flag passed is true when
                    // ray_intg12 is 0.
                    DrawCode(context, SysInfo.BumonKeta, ray.ray_intg12 == 0);
                }

                else if (name == "ChargeCode")
                {
                    DrawCode(context, SysInfo.TantosyaKeta, ray.ray_intg12 == 0);
                }

                #endregion

                #region 送付先TEL/FAX

                else if (name == "DirectTEL" || name == "DirectFAX")
                {
                    // When the slip is sent to a direct-delivery address with a code, these direct
                    // phone and fax items are always hidden. Otherwise they are hidden only when
                    // empty.
                    if (CurrentHeader.IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(CurrentHeader.InputJUCH.ChokusosakiCode))
                    {
                        context.Item.Cancel = true;
                        return;
                    }
                    CancelIfEmpty(context);
                }

                #endregion

                #region 集計

                else if (name.StartsWith("BoxesTotal_"))
                {
                    // Box totals take their condition from ray_intg12, while the other totals use
                    // ray_intg5.
                    PrintTotalCondition totalCondition = (PrintTotalCondition)ray.ray_intg12;

                    context.Item.Value = GetTotal(totalCondition, name);

                    Digit digit = GetDataDigit(name);

                    // Page-wide box totals use the page digit cache instead of the digit
                    // GetDataDigit returns.
                    if (totalCondition == PrintTotalCondition.PageTotalForAll)
                    {
                        digit = m_HakosuKetaPageCache;
                    }

                    OutputTool.DrawHakosu(context, digit, ray);

                    // Stores or cancels the item according to the condition, the same way as the
                    // inline code in the next branch.
                    DrawTotalItem(context, ray, totalCondition);
                }
                else if (name.StartsWith("OrderTotal_") || name.StartsWith("SalesPriceMoneyTotal_") ||
                    name.StartsWith("StandardMoneyTotal_") || name.StartsWith("GrossMarginTotal_") ||
                    name.StartsWith("TaxOutTotal_") || name.StartsWith("TaxInTotal_") || name.StartsWith("TaxIncludedOrderTotal_") ||
                    name.StartsWith("AmountTotal_") || name.StartsWith("TaniKubun1AmountTotal_") || name.StartsWith("ProductItem1Total_")
                    || name.StartsWith("ProductItem2Total_") || name.StartsWith("ProductItem3Total_") || name.StartsWith("SalesItem1Total_")
                    || name.StartsWith("SalesItem2Total_") || name.StartsWith("SalesItem3Total_") || name.StartsWith("CostPriceTotal_")
                    || name.StartsWith("TaxExcludedOrderTotal_") || name.StartsWith("TaxTotal_"))
                {
                    // 直送先が存在する場合
                    if (CurrentHeader.IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(CurrentHeader.InputJUCH.ChokusosakiCode))
                    {
                        // 【非表示の場合】
                        if (name.StartsWith("OrderTotal_") || name.StartsWith("TaxOutTotal_") || name.StartsWith("TaxInTotal_") || name.StartsWith("TaxIncludedOrderTotal_")
                        || name.StartsWith("SalesPriceMoneyTotal_") || name.StartsWith("StandardMoneyTotal_") || name.StartsWith("GrossMarginTotal_")
                        || name.StartsWith("ProfitRateTotal_") || name.StartsWith("CostPriceTotal_") || name.StartsWith("TaxExcludedOrderTotal_")
                        || name.StartsWith("TaxTotal_"))
                        {
                            context.Item.Cancel = true;
                            return;
                        }
                    }

                    PrintTotalCondition totalCondition = (PrintTotalCondition)ray.ray_intg5;

                    // Tax totals never use the running slip total. TotalForAll is turned into
                    // TotalForTop, so they read the header's final figures and print on the first
                    // page of the slip only.
                    if (name.StartsWith("TaxIncludedOrderTotal_") || name.StartsWith("TaxInTotal_") || name.StartsWith("TaxOutTotal_") ||
                        name.StartsWith("TaxExcludedOrderTotal_") || name.StartsWith("TaxTotal_"))
                    {
                        if (totalCondition == PrintTotalCondition.TotalForAll)
                        {
                            totalCondition = PrintTotalCondition.TotalForTop;
                        }
                    }

                    decimal total = GetTotal(totalCondition, name);
                    // ray_intg3 is the number of decimal places kept in the formatted total.
                    int keta = ray.ray_intg3;

                    Digit digit = GetDataDigit(name);

                    // Zero quantity totals are hidden. Page-wide quantity totals use the page
                    // digit cache.
                    if (name.StartsWith("AmountTotal_"))
                    {
                        if (total == 0)
                        {
                            context.Item.Cancel = true;
                            return;
                        }
                        if (totalCondition == PrintTotalCondition.PageTotalForAll)
                        {
                            digit = m_SuryoKetaPageCache;
                        }
                    }
                    else if (name.StartsWith("TaniKubun1AmountTotal_"))
                    {
                        if (total == 0)
                        {
                            context.Item.Cancel = true;
                            return;
                        }
                        if (totalCondition == PrintTotalCondition.PageTotalForAll)
                        {
                            digit = m_TaniKubun1SuryoKetaPageCache;
                        }
                    }

                    // The detailed format is used only for the ray_intg1 values listed. Zero
                    // suppression and comma removal apply only in that format.
                    bool whole = ray.ray_intg1 == 2
                        || ray.ray_intg1 == 3
                        || ray.ray_intg1 == 10;

                    bool zeroSuppress = whole && ray.ray_intg4 == 0;
                    bool noComma = whole && ray.ray_intg12 == 1;

                    string text = string.Empty;
                    if (whole)
                    {
                        // Truncates toward zero to keta decimals. For example, keta 2 turns
                        // 12.3456 into 1234.56, then 1234, then 12.34, and -12.345 becomes -12.34.
                        // The long cast throws OverflowException when the scaled value is outside
                        // the long range.
                        decimal decimalPow = (decimal)Math.Pow(10, keta);
                        total = (long)(total * decimalPow) / decimalPow;
                        text = OutputUtilityEx.GetMoneyText(total, keta, (int)digit, context, zeroSuppress, noComma);
                    }
                    else
                    {
                        // Without the detailed format, only the integer part is printed; 12.9
                        // prints as 12.
                        text = OutputUtilityEx.GetMoneyText((long)(total), context, string.Empty, string.Empty);
                    }

                    context.Item.Value = text;

                    // 「伝票末のみ」の場合
                    if (totalCondition == PrintTotalCondition.TotalForLast)
                    {
                        AutoLayoutItem autoLayout = new AutoLayoutItem(context, ray.ray_intg26 > 6);
                        AutoLayoutItem item = m_LastPageTotalItemList.Find(delegate(
                            AutoLayoutItem target)
                        {
                            return target.Name == autoLayout.Name && target.Section == autoLayout.Section;
                        });
                        if (item == null)
                        {
                            m_LastPageTotalItemList.Add(autoLayout);
                        }
                        else
                        {
                            item.Text = autoLayout.Text;
                        }

                        context.Item.Cancel = true;
                    }
                    // 「ページ総合計合計」の場合
                    else if (totalCondition == PrintTotalCondition.PageTotalForAll)
                    {
                        m_PageTotalItemList.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6));
                        context.Item.Cancel = true;
                    }
                    // 「伝票上部」の場合
                    else if (totalCondition == PrintTotalCondition.TotalForTop)
                    {
                        AutoLayoutItem autoLayout = new AutoLayoutItem(context, ray.ray_intg26 > 6);
                        AutoLayoutItem item = m_TopPageTotalItemList.Find(delegate(
                            AutoLayoutItem target)
                        {
                            return target.Name == autoLayout.Name && target.Section == autoLayout.Section;
                        });
                        if (item == null)
                        {
                            m_TopPageTotalItemList.Add(autoLayout);
                        }
                        else
                        {
                            item.Text = autoLayout.Text;
                        }

                        context.Item.Cancel = true;
                    }
                    else
                    {
                        // Any other condition lets the item draw normally, unless the formatted
                        // text is empty.
                        if (KonStringTool.IsNullOrEmpty(text))
                        {
                            context.Item.Cancel = true;
                        }
                    }
                }

                else if (name.StartsWith("ProfitRateTotal_"))
                {
                    // 直送先が存在する場合
                    if (CurrentHeader.IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(CurrentHeader.InputJUCH.ChokusosakiCode))
                    {
                        context.Item.Cancel = true;
                        return;
                    }

                    PrintTotalCondition totalCondition = (PrintTotalCondition)ray.ray_intg5;

                    decimal grossMaginTotal;
                    decimal slipOrderTotalMinusArariSyozapiTotal;
                    decimal uchiZeiGokeiTotal;

                    // Chooses the three inputs of the rate by condition. First-page and slip-end
                    // use the header figures, with the gross-margin type amounts recomputed from
                    // InputJUCDList. TotalForAll and PageTotalForAll use the running SlipTotal or
                    // PageTotal. Any other condition uses zeros.
                    switch (totalCondition)
                    {
                        case PrintTotalCondition.TotalForLast:
                        case PrintTotalCondition.TotalForTop:
                            grossMaginTotal = CurrentHeader.GrossMarginTotal;

                            //総合計（粗利益合計以外）を算出する
                            slipOrderTotalMinusArariSyozapiTotal = CurrentHeader.OrderTotal - CurrentHeader.InputJUCDList.Sum(delegate(BEInputJUCD jucd)
                            {
                                if (jucd.MasterKubun == MasterType.ArariType)
                                {
                                    return (jucd.Kingaku - jucd.UchiZeigaku);
                                }
                                return decimal.Zero;
                            });

                            uchiZeiGokeiTotal = CurrentHeader.TaxInTotal;
                            break;
                        case PrintTotalCondition.TotalForAll:
                            grossMaginTotal = SlipTotal.Get("Ararieki");

                            //総合計（粗利益合計以外）を算出する
                            slipOrderTotalMinusArariSyozapiTotal = SlipTotal.Get("Kingaku") - SlipTotal.Get("Syozapi");

                            uchiZeiGokeiTotal = SlipTotal.Get("Uchizei");
                            break;
                        case PrintTotalCondition.PageTotalForAll:
                            grossMaginTotal = PageTotal.Get("Ararieki");

                            //総合計（粗利益合計以外）を算出する
                            slipOrderTotalMinusArariSyozapiTotal = PageTotal.Get("Kingaku") - PageTotal.Get("Syozapi");

                            uchiZeiGokeiTotal = PageTotal.Get("Uchizei");
                            break;
                        default:
                            grossMaginTotal = 0;
                            slipOrderTotalMinusArariSyozapiTotal = 0;
                            uchiZeiGokeiTotal = 0;
                            break;
                    }

                    Decimal profitRate = TORMETO.Kon.BusinessEntity.CalcInput.CalcRitsu(grossMaginTotal,
                                                    slipOrderTotalMinusArariSyozapiTotal,
                                                    uchiZeiGokeiTotal);

                    // Formatted with keta 1 and digit 1. Zero suppression follows ray_intg4 equal
                    // to 0, and commas are kept.
                    string text = OutputUtilityEx.GetMoneyText(profitRate, 1, 1, context,
                            (ray.ray_intg4 == 0), false);

                    context.Item.Value = text;

                    // 「伝票末のみ」の場合
                    if (totalCondition == PrintTotalCondition.TotalForLast)
                    {
                        AutoLayoutItem autoLayout = new AutoLayoutItem(context, ray.ray_intg26 > 6);
                        m_LastPageTotalItemList.Add(autoLayout);

                        context.Item.Cancel = true;
                    }
                    // 「ページ総合計合計」の場合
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
                    else
                    {
                        if (KonStringTool.IsNullOrEmpty(text))
                        {
                            context.Item.Cancel = true;
                        }
                    }
                }

                #endregion

                #region　PA1308対応

                // Applies only with the PA1308 flag, in section 3, and to items that are still
                // printable. The six named items are drawn as a copy moved down by the item's own
                // height; for example, a Rect at top 50 with height 10 is drawn at top 60. The
                // original is cancelled.
                if (m_IsPA1308 && !context.Item.Cancel && context.Item.Section == 3)
                {
                    if (name == "TodayDate1" || name == "TodayDate2" || name == "TodayDate3"
                        || name == "CustomerCode" || name == "OrderNumber1" || name == "OrderNumberInner")
                    {
                        AutoLayoutItem autoLayout = new AutoLayoutItem(context, ray.ray_intg26 > 6);
                        autoLayout.Rect = new System.Drawing.RectangleF(
                            new System.Drawing.PointF(autoLayout.Rect.Left, autoLayout.Rect.Top + autoLayout.Rect.Height),
                            autoLayout.Rect.Size);

                        if (name == "TodayDate1" || name == "TodayDate2" || name == "TodayDate3")
                        {
                            // Date text is rebuilt from the item's format and the context's
                            // calendar mode, because the copy is drawn directly and not through
                            // the normal item path.
                            autoLayout.Text = StringConverter.ToDateString(autoLayout.Format, context.KoyomiMode, (IntDate)context.Item.Value);
                        }
                        else if (name == "OrderNumber1" || name == "OrderNumberInner")
                        {
                            MoneyFormat mFormat = MoneyFormat.ToMoneyFormat(autoLayout.Format);
                            decimal num;
                            // Numeric values are formatted with the copy's money format. When the
                            // result is longer than DisplayDigits, only the rightmost
                            // DisplayDigits characters are kept; for example, "1234567" with 5
                            // becomes "34567". Values that are not numeric print as empty.
                            if (Decimal.TryParse(context.Item.Value.ToString(), out num))
                            {
                                string val = StringConverter.ToMoneyString(mFormat, num);
                                if (autoLayout.DisplayDigits < StringTool.GetStringLength(val))
                                {
                                    val = StringTool.GetSubString(val,
                                        (int)(StringTool.GetStringLength(val) - autoLayout.DisplayDigits), (int)autoLayout.DisplayDigits);
                                }
                                autoLayout.Text = val;
                            }
                            else
                            {
                                autoLayout.Text = string.Empty;
                            }
                        }

                        OutputUtilityEx.DrawItemCore(context.DrawContext, autoLayout);
                        context.Item.Cancel = true;
                        return;
                    }
                }
                #endregion

                else
                {
                    if (name.StartsWith("ZeiUchiwake_"))
                    {
                        // 税計算の設定が伝票単位の場合
                        if (CurrentHeader.InputJUCH.SyohizeiTsuchi == CalcTaxKon.Denpyou)
                        {
                            // 伝票単位の場合は内訳行を出力しない。
                        }
                        else
                        {
                            AutoLayoutItem autoLayout = new AutoLayoutItem(context, ray.ray_intg26 > 6);
                            // The full breakdown text is built here. PrintCondition1 carries
                            // ray_intg5 through to DrawCommentCore, and ray_intg12 selects the
                            // first-page, every-page or slip-end list.
                            autoLayout.Text = CreateZeiUchiwakeString(CurrentHeader.ZeiUchiwakeJUCZList);
                            autoLayout.PrintCondition1 = ray.ray_intg5;
                            switch ((PrintPageCondition)ray.ray_intg12)
                            {
                                case PrintPageCondition.Top:
                                    m_ZeiUchiwakeItemTopList.Add(autoLayout);
                                    break;
                                case PrintPageCondition.All:
                                    m_ZeiUchiwakeItemAllList.Add(autoLayout);
                                    break;
                                case PrintPageCondition.Last:
                                    m_ZeiUchiwakeItemLastList.Add(autoLayout);
                                    break;
                            }
                        }

                        context.Item.Cancel = true;
                        return;
                    }
                    else if (name.StartsWith("FixItem"))
                    {
                        // Fixed items are drawn only when IsOutputFixItem accepts the page
                        // condition taken from ray_intg5.
                        if (!IsOutputFixItem(context, (PrintPageCondition)ray.ray_intg5))
                        {
                            context.Item.Cancel = true;
                            return;
                        }
                    }
                }

            }

            #endregion

            #region 明細出力

            else if (context.Item.OutputClass == OutputClass.Detail)
            {
                // 直送先が存在する場合
                if (CurrentHeader.IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(CurrentHeader.InputJUCH.ChokusosakiCode))
                {
                    if (name == "Zeiritsu" ||
                        name == "UnitPrice" || name == "OrderMoney" || name == "SalesUnitPrice" ||
                        name == "SalesPriceMoney" ||
                        name == "StandardPrice" || name == "StandardMoney" || name == "GrossMargin" ||
                        name == "TaxDivision" || name == "TaxIncludedDivision" ||
                        name == "TaxOutDetails" || name == "TaxInDetails" ||
                        name == "OriginalUnitPrice" || name == "CostPriceMoney" || name == "ProfitRate" || name == "CostTaxIncludedDivision" || name == "CostZeiritsu")
                    {
                        context.Item.Cancel = true;
                        return;
                    }
                    if (name == "Remarks")
                    {
                        if (ray.ray_intg5 == 0)
                        {
                            context.Item.Cancel = true;
                            return;
                        }
                    }
                }

                #region 消費税明細行itemName

                // Inserted tax-rate rows draw only the caption and the amount, through their
                // helpers. Every other item on such a row leaves through the return without
                // further handling.
                if (context.RowType == "Zeiritsu")
                {
                    PrintEntityZeiritsuTotal entity = context.Record as PrintEntityZeiritsuTotal;

                    if (name == "ZeiritsuCaption")
                    {
                        DrawZeiritsuCaption(context, entity.Zeiritsu);
                    }

                    if (name == "OrderMoney")
                    {
                        DrawZeiritsuTotal(context, entity);
                    }
                    return;
                }

                #endregion

                // Inserted rows are not PrintEntityBody, so bodyInfo is null for them and the
                // master-type filter is skipped.
                PrintEntityBody bodyInfo = context.Record as PrintEntityBody;

                #region マスター区分判定

                if (bodyInfo != null)
                {
                    // Items that do not apply to the line's master type are hidden before any
                    // formatting.
                    if (!CheckMasterKubun(bodyInfo.MasterKubun, name))
                    {
                        context.Item.Cancel = true;
                        return;
                    }
                }

                #endregion

                #region 消費税内訳行

                // On breakdown rows only product-name items are used. A top item is used when its
                // own ray_intg34 is 1, and a bottom item when its paired item's ray_intg34 is 1.
                // The text goes to the top or the bottom item according to CanOutputZeiUchiwake,
                // which is called with the item and its pair in an order that depends on which
                // side is being drawn. The other side gets empty text. Every other item on the row
                // is cancelled.
                if (context.RowType == "ZeiUchiwake")
                {
                    if ((name.StartsWith("ProductName_") ||
                        name.StartsWith("ProductName2_")) && ray.ray_intg34 == 1)
                    {
                        context.Item.Cancel = true;
                        PrintEntityZeiUchiwake data = context.Record as PrintEntityZeiUchiwake;

                        if (((name.StartsWith("ProductName_") ||
                            name.StartsWith("ProductName2_")) && OutputTool.CanOutputZeiUchiwake(ray, GetZeiUchiwakePairItem(ray)))
                            || ((name.StartsWith("ProductNameBottom_") ||
                            name.StartsWith("ProductName2Bottom_")) && OutputTool.CanOutputZeiUchiwake(GetZeiUchiwakePairItem(ray), ray)))
                        {
                            context.Item.Value = data.Uchiwake;
                        }
                        else
                        {
                            context.Item.Value = string.Empty;
                        }

                        // These copies go to the one-sided two-step manager, which
                        // OnEndRecordOutput draws and clears after this record.
                        TwoStepsItemManagerDetailOnlyOneSide.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
                        {
                            IsPrintSection = isPrintSection
                        });
                    }
                    else if ((name.StartsWith("ProductNameBottom_") ||
                        name.StartsWith("ProductName2Bottom_")) && GetZeiUchiwakePairItem(ray)?.ray_intg34 == 1)
                    {
                        context.Item.Cancel = true;
                        PrintEntityZeiUchiwake data = context.Record as PrintEntityZeiUchiwake;

                        if (((name.StartsWith("ProductName_") ||
                            name.StartsWith("ProductName2_")) && OutputTool.CanOutputZeiUchiwake(ray, GetZeiUchiwakePairItem(ray)))
                            || ((name.StartsWith("ProductNameBottom_") ||
                            name.StartsWith("ProductName2Bottom_")) && OutputTool.CanOutputZeiUchiwake(GetZeiUchiwakePairItem(ray), ray)))
                        {
                            context.Item.Value = data.Uchiwake;
                        }
                        else
                        {
                            context.Item.Value = string.Empty;
                        }

                        TwoStepsItemManagerDetailOnlyOneSide.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
                        {
                            IsPrintSection = isPrintSection
                        });
                    }
                    else
                    {
                        context.Item.Cancel = true;
                    }
                    return;
                }


                #endregion

                #region 品名規格

                else if (name.StartsWith("ModelNumber_"))
                {
                    // The two-step detail items read the value of the base field name, not the
                    // suffixed item name, and are drawn by DrawTwoStepItemDetail once the record
                    // ends.
                    context.Item.Cancel = true;
                    context.Item.Value = context.GetValue("ModelNumber");
                    TwoStepsItemManagerDetail.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
                    {
                        IsPrintSection = isPrintSection
                    });
                }

                else if (name.StartsWith("ModelNumberBottom_"))
                {
                    context.Item.Cancel = true;
                    context.Item.Value = context.GetValue("ModelNumberBottom");
                    TwoStepsItemManagerDetail.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
                    {
                        IsPrintSection = isPrintSection
                    });
                }

                else if (name.StartsWith("ProductName_"))
                {
                    context.Item.Cancel = true;
                    // ray_intg33 chooses the second product name in place of the first.
                    context.Item.Value = ray.ray_intg33 == 0 ? context.GetValue("ProductName") : context.GetValue("ProductName2");
                    TwoStepsItemManagerDetail.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
                    {
                        IsPrintSection = isPrintSection
                    });
                }

                else if (name.StartsWith("ProductNameBottom_"))
                {
                    context.Item.Cancel = true;
                    context.Item.Value = context.GetValue("ProductNameBottom");
                    TwoStepsItemManagerDetail.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
                    {
                        IsPrintSection = isPrintSection
                    });
                }

                else if (name.StartsWith("ProductName2_"))
                {
                    context.Item.Cancel = true;
                    context.Item.Value = context.GetValue("ProductName2");
                    TwoStepsItemManagerDetail.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
                    {
                        IsPrintSection = isPrintSection
                    });
                }

                else if (name.StartsWith("ProductName2Bottom_"))
                {
                    context.Item.Cancel = true;
                    context.Item.Value = context.GetValue("ProductName2Bottom");
                    TwoStepsItemManagerDetail.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
                    {
                        IsPrintSection = isPrintSection
                    });
                }
                else if (name == "ProductCode")
                {
                    DrawProductCode(context, bodyInfo.MasterKubun, bodyInfo.SenpoSyohinCode);
                }

                #endregion

                #region 倉庫格納場所コード

                else if (name == "WarehouseCode")
                {
                    // The flag passed is true unless the row's ray_str0 contains "Z".
                    DrawCode(context, SysInfo.SokoKeta, !ray.ray_str0.Contains("Z"));
                }

                #endregion

                #region 数量コントロール

                else if (name.StartsWith("Amount_"))
                {
                    // Uses the same quantity digits that OnEndRecordOutput caches for the page and
                    // slip quantity totals.
                    Digit tempKeta = GetSuryoKeta(bodyInfo.TaniKubun, bodyInfo.SuryoKeta);

                    DrawAmount(context, bodyInfo.Suryo, tempKeta, bodyInfo.MasterKubun);
                }

                else if (name.StartsWith("TaniKubun1Amount_"))
                {
                    DrawAmountTaniKubun1(context, bodyInfo.BaraSuryo, bodyInfo.SuryoKeta, bodyInfo.MasterKubun);
                }

                else if (name.StartsWith("Unit_"))
                {
                    SetTextTani(context, bodyInfo.MasterKubun, bodyInfo.Tani);
                }

                else if (name.StartsWith("TaniKubun1Unit_"))
                {
                    SetTextTaniTaniKubun1(context, bodyInfo.MasterKubun, bodyInfo.TaniKubun1Tani);
                }

                #endregion

                #region 金額

                else if (name == "UnitPrice" || name == "SalesUnitPrice" || name == "StandardPrice"
                    || name == "ProductItem1" || name == "ProductItem2" || name == "ProductItem3"
                    || name == "SalesItem1" || name == "SalesItem2" || name == "SalesItem3" || name == "OriginalUnitPrice")
                {
                    // The value must be a boxed decimal, or the unboxing cast throws. Unit prices
                    // use the line's TankaKeta, and the added items use GetAddItemDigit.
                    decimal value = (decimal)context.GetValue(name);
                    Digit digit = default(Digit);
                    if (name == "UnitPrice" || name == "SalesUnitPrice" || name == "StandardPrice" || name == "OriginalUnitPrice")
                    {
                        digit = bodyInfo.TankaKeta;
                    }
                    else
                    {
                        digit = GetAddItemDigit(name);
                    }
                    DrawDecimalItem(context, value, digit);
                }

                else if (name == "OrderMoney" || name == "SalesPriceMoney" || name == "StandardMoney" || name == "GrossMargin" ||
                         name == "TaxOutDetails" || name == "TaxInDetails" || name == "CostPriceMoney")
                {
                    if (name == "StandardMoney")
                    {
                        // For service and gross-margin type lines, the standard amount shows the
                        // standard price instead.
                        if (bodyInfo.MasterKubun == MasterType.Service || bodyInfo.MasterKubun == MasterType.ArariType)
                        {
                            context.Item.Value = bodyInfo.StandardPrice;
                        }
                    }

                    String text = OutputUtilityEx.GetMoneyText((decimal)context.Item.Value, context,
                                              string.Empty, string.Empty);

                    SetValue(context, text);
                }

                #endregion

                #region 入数・箱数

                else if (name == "Count")
                {
                    OutputTool.DrawIrisu(context, bodyInfo.IrisuKeta, ray);
                }
                else if (name == "Boxes")
                {
                    OutputTool.DrawHakosu(context, bodyInfo.HakosuKeta, ray);
                }

                #endregion

                #region 粗利益率

                else if (name == "ProfitRate")
                {
                    // The line profit rate uses the same one-decimal format as ProfitRateTotal.
                    String text = OutputUtilityEx.GetMoneyText((decimal)context.Item.Value, 1, 1, context,
                                              (ray.ray_intg4 == 0), false);

                    SetValue(context, text);
                }

                #endregion

                #region 消費税率

                else if (name == "Zeiritsu")
                {
                    // Comment lines carry no rate. The reduced-rate mark is drawn when the sales
                    // tax kind is Keigen.
                    if (bodyInfo.MasterKubun == MasterType.Comment)
                    {
                        context.Item.Cancel = true;
                        return;
                    }
                    OutputTool.DrawZeiritsu(context, ray, bodyInfo.UriageZeiSyubetsu == TaxKind.Keigen, SysInfo.KeigenZeiritsuMark);
                }

                // A new if starts here, so the else-if branches that follow (unit kind, unit
                // comment, lot number and lot expiry) belong to this statement and not to the
                // chain above.
                if (name == "CostZeiritsu")
                {
                    if (bodyInfo.MasterKubun == MasterType.Comment)
                    {
                        context.Item.Cancel = true;
                        return;
                    }
                    // Cost rates mark the reduced rate from the cost tax kind instead of the sales
                    // tax kind.
                    OutputTool.DrawZeiritsu(context, ray, bodyInfo.GenkaZeiSyubetsu == TaxKind.Keigen, SysInfo.KeigenZeiritsuMark);
                }

                #endregion

                #region 単位区分

                else if (name == "TaniKubun")
                {
                    // The unit kind is shown by its name, looked up from the system settings.
                    context.Item.Value = KomokuEdit.GetTaniKubunMei(bodyInfo.TaniKubun, SysInfo);
                }

                #endregion

                #region 単位コメント

                else if (name == "TaniComment")
                {
                    SetValue(context, bodyInfo.TaniComment);
                }

                #endregion

                #region ロットNo

                else if (name == "LotNo")
                {
                    //ロットNo
                    DrawLotNo(context);
                }

                #endregion

                #region ロット有効期限

                else if (name == "LotYukoKigen")
                {
                    //ロット有効期限
                    DrawLotYukoKigen(context);
                }

                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Returns the total a condition asks for. First-page and slip-end read the header's
        /// precomputed slip figures. TotalForAll reads the running SlipTotal, and PageTotalForAll
        /// the running PageTotal, both through the key from GetTotalKey. Any other condition
        /// returns 0.
        /// </summary>
        private decimal GetTotal(PrintTotalCondition totalCondition, string itemName)
        {
            decimal total = 0;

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

        /// <summary>
        /// Shared queuing for box totals. It applies the same rules as the inline code of the
        /// money-total branch: matching by Name and Section for slip-end and first-page, plain
        /// append for page-wide.
        /// </summary>
        private void DrawTotalItem(DocumentContext context, BERAY ray, PrintTotalCondition totalCondition)
        {
            // Passed as the second constructor argument of every copy, exactly like the inline
            // calls in OnBeginItemCommon.
            bool autoLayout = ray.ray_intg26 > 6;

            // 「伝票末のみ」の場合
            if (totalCondition == PrintTotalCondition.TotalForLast)
            {
                AutoLayoutItem autoLayoutItem = new AutoLayoutItem(context, autoLayout);
                AutoLayoutItem item = m_LastPageTotalItemList.Find(delegate(
                    AutoLayoutItem target)
                {
                    return target.Name == autoLayoutItem.Name && target.Section == autoLayoutItem.Section;
                });
                if (item == null)
                {
                    m_LastPageTotalItemList.Add(autoLayoutItem);
                }
                else
                {
                    item.Text = autoLayoutItem.Text;
                }
                context.Item.Cancel = true;
            }
            // 「ページ総合計合計」の場合
            else if (totalCondition == PrintTotalCondition.PageTotalForAll)
            {
                m_PageTotalItemList.Add(new AutoLayoutItem(context, autoLayout));
                context.Item.Cancel = true;
            }
            // 「伝票上部合計」の場合
            else if (totalCondition == PrintTotalCondition.TotalForTop)
            {
                AutoLayoutItem autoLayoutItem = new AutoLayoutItem(context, autoLayout);
                AutoLayoutItem item = m_TopPageTotalItemList.Find(delegate(
                    AutoLayoutItem target)
                {
                    return target.Name == autoLayoutItem.Name && target.Section == autoLayoutItem.Section;
                });
                if (item == null)
                {
                    m_TopPageTotalItemList.Add(autoLayoutItem);
                }
                else
                {
                    item.Text = autoLayoutItem.Text;
                }
                context.Item.Cancel = true;
            }
        }

        /// <summary>
        /// マスタ区分の影響を受けるアイテムについて、出力対象かどうかを判定する。
        /// </summary>
        /// <param name="masterType">マスタ区分</param>
        /// <param name="itemName">アイテム名</param>
        /// <returns>true:出力対象</returns>
        private bool CheckMasterKubun(MasterType masterType, string itemName)
        {
            // 品名規格,色,サイズ,入数,箱数
            if (itemName.StartsWith("ModelNumber_") ||
                itemName.StartsWith("ModelNumberBottom_") ||
                itemName == "Color" || itemName == "Size" || itemName == "Count" || itemName == "Boxes")
            {
                return masterType == MasterType.Souko || masterType == MasterType.Comment;
            }

            //数量,単位
            else if (itemName.StartsWith("Amount_") || itemName.StartsWith("TaniKubun1Amount_") || itemName.StartsWith("Unit_") || itemName.StartsWith("TaniKubun1Unit_"))
            {
                // Warehouse and trade-name lines are allowed, and the default branch allows only
                // comment lines, so every other master type is refused.
                switch (masterType)
                {
                    case MasterType.Souko:
                    case MasterType.TradeName:
                        return true;
                    default:
                        return masterType == MasterType.Comment;
                }
            }

            //粗利益
            else if (itemName == "GrossMargin")
            {
                return masterType == MasterType.Souko ||
                    masterType == MasterType.Service ||
                    masterType == MasterType.TradeName;
            }

            //外消費税・内消費税・摘要・金額
            else if (itemName == "TaxOutDetails" || itemName == "TaxInDetails" || itemName == "Remarks" || itemName == "OrderMoney")
            {
                // Amounts, taxes and remarks are refused only for comment and system-error lines.
                return masterType != MasterType.Comment && masterType != MasterType.SystemError;
            }

            //標準単価
            else if (itemName == "StandardPrice")
            {
                return masterType == MasterType.Souko;
            }

            //標準金額
            //売価金額
            else if (itemName == "StandardMoney" || itemName == "SalesPriceMoney")
            {
                return masterType == MasterType.Souko ||
                    masterType == MasterType.Service ||
                    masterType == MasterType.ArariType;
            }

            //倉庫コード,倉庫名,単価,売上単価,売上項目名称１～３,商品項目名称１～３
            else if (itemName == "WarehouseCode" || itemName == "WarehouseName" ||
                itemName == "UnitPrice" || itemName == "SalesUnitPrice" ||
                itemName == "SalesItem1" || itemName == "SalesItem2" ||
                itemName == "SalesItem3" || itemName == "ProductItem1" ||
                itemName == "ProductItem2" || itemName == "ProductItem3" )
            {
                return masterType == MasterType.Souko;
            }

            //消費税区分,税込区分
            else if (itemName == "TaxDivision" || itemName == "TaxIncludedDivision")
            {
                return masterType != MasterType.Comment;
            }

            //原単価
            else if (itemName == "OriginalUnitPrice")
            {
                return masterType == MasterType.Souko;
            }

            //原価金額,粗利益率,原価税込区分,原価消費税率
            else if (itemName == "CostPriceMoney" || itemName == "ProfitRate" || itemName == "CostTaxIncludedDivision" || itemName == "CostZeiritsu")
            {
                return masterType == MasterType.Souko || masterType == MasterType.Service;
            }

            //単位コメント,単位区分
            else if (itemName == "TaniComment" || itemName == "TaniKubun")
            {
                return masterType == MasterType.Souko;
            }

            //ロットNo
            //ロット有効期限
            else if (itemName == "LotNo" || itemName == "LotYukoKigen")
            {
                return masterType == MasterType.Souko;
            }

            return true;
        }

        /// <summary>
        /// 伝票総合計を取得する。
        /// </summary>
        /// <param name="itemName">アイテム名</param>
        /// <returns>伝票総合計</returns>
        private decimal GetSlipTotal(string itemName)
        {
            // Maps a total item to the header's precomputed slip figure. Unknown names return
            // zero.
            switch (GetTotalItemName(itemName))
            {
                case "BoxesTotal":
                    return CurrentHeader.BoxesTotal;
                case "OrderTotal":
                    return CurrentHeader.OrderTotal;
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
                case "TaxIncludedOrderTotal":
                    return CurrentHeader.TaxIncludedOrderTotal;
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
                case "CostPriceTotal":
                    return CurrentHeader.CostPriceTotal;
                case "TaxExcludedOrderTotal":
                    return CurrentHeader.TaxExcludedOrderTotal;
                case "TaxTotal":
                    return CurrentHeader.TaxTotal;
                default:
                    return decimal.Zero;
            }
        }

        #region 2Step定型印

        /// <summary>
        /// AutoLayoutItemListの明細2ステップおよび明細片側2ステップの内容を描画する。
        /// </summary>
        /// <param name="drawContext">描画コンテキスト</param>
        private void DrawTwoStepItemDetail(DrawContext drawContext)
        {
            // Each pair joins a top item with its Bottom counterpart. Both managers are cleared
            // afterwards, so each record's copies are drawn exactly once.
            DrawTwoStepDetail(drawContext, "ProductName", "ProductNameBottom");
            DrawTwoStepDetail(drawContext, "ProductName2", "ProductName2Bottom");
            DrawTwoStepDetail(drawContext, "ModelNumber", "ModelNumberBottom");

            DrawTwoStepDetailOnlyOneSide(drawContext, "ProductName", "ProductNameBottom");
            DrawTwoStepDetailOnlyOneSide(drawContext, "ProductName2", "ProductName2Bottom");

            TwoStepsItemManagerDetail.Clear();
            TwoStepsItemManagerDetailOnlyOneSide.Clear();
        }

        /// <summary>
        /// AutoLayoutItemListのヘッダ2ステップの内容を描画する。
        /// </summary>
        /// <param name="drawContext">描画コンテキスト</param>
        private void DrawTwoStepHeader(DrawContext drawContext)
        {
            // Customer and direct names are drawn as pairs, then the header manager is cleared for
            // the next page.
            DrawTwoStepHeader(drawContext, "CustomerName1", "CustomerName1Bottom");
            DrawTwoStepHeader(drawContext, "DirectName1", "DirectName1Bottom");
            TwoStepsItemManagerHeader.Clear();
        }

        #endregion

        /// <summary>
        /// ページごとに出力アイテムを描画する
        /// </summary>
        /// <param name="drawContext">DrawContext</param>
        private void DrawAutoLayoutItem(DrawContext drawContext)
        {
            // 敬称管理クラスを使用して敬称、1ステップ、2ステップ、BOTTOM位置を出力する
            KeisyoManager  info = new KeisyoManager();
            info.Names.Keisyo = "HonorificTitle";
            info.Names.Name1 = "CustomerName1";
            info.Names.Name1Bottom = "CustomerName1Bottom";
            info.Names.Name2 = "CustomerName2";
            info.Names.Senpo = "CustomerChargeName";
            info.Values.Name1 = CurrentHeader.CustomerName1;
            info.Values.Name2 = CurrentHeader.CustomerName2;
            info.Values.Senpo = CurrentHeader.CustomerChargeName;

            bool whChokusosaki = CurrentHeader.IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(CurrentHeader.InputJUCH.ChokusosakiCode);    // 直送先有り有り無し

            // The customer's honorific comes from the slip's Keisyo2, unless the slip is sent to a
            // direct-delivery address with a code, in which case the direct master's honorific is
            // used.
            info.SenpoKeiyo = !whChokusosaki ? CurrentHeader.InputJUCH.Keisyo2 : CurrentHeader.ChokusosakiFMS.fms_keisyo;
            DrawKeisyo(drawContext, info);

            info = new KeisyoManager();
            info.Names.Keisyo = "DirectHonorificTitle";
            info.Names.Name1 = "DirectName1";
            info.Names.Name1Bottom = "DirectName1Bottom";
            info.Names.Name2 = "DirectName2";
            info.Names.Senpo = "DirectChargeName";
            info.Values.Name1 = CurrentHeader.DirectName1;
            info.Values.Name2 = CurrentHeader.DirectName2;
            info.Values.Senpo = CurrentHeader.DirectChargeName;
            info.SenpoKeiyo = CurrentHeader.ChokusosakiFMS.fms_keisyo;
            DrawKeisyo(drawContext, info);
        }


        /// <summary>レコード出力後の処理。</summary>
        /// <param name="context">コンテキスト情報</param>
        protected override void OnEndRecordOutput(DocumentContext context)
        {
            // Two-step detail copies are drawn after every record of any row type, before the
            // early exits below.
            base.OnEndRecordOutput(context);

            //明細2ステップ
            DrawTwoStepItemDetail(context.DrawContext);

            //明細データ行以外の印字以外の処理は不要のため抜ける。
            if (context.RowType != "Default")
            {
                return;
            }

            // Digit caches are updated only from default warehouse-master body rows. Other rows
            // leave the previous values, which GetDataDigit and the page-wide branches then use.
            PrintEntityBody entity = context.Record as PrintEntityBody;
            if (entity == null)
            {
                return;
            }

            //マスタ原価金額以外では数量単価の四捨五入位置をキャッシュしない。
            if (entity.MasterKubun != MasterType.Souko)
            {
                return;
            }

            SetDigitCacheSuryo(GetSuryoKeta(entity.TaniKubun, entity.SuryoKeta));
            SetDigitCacheTaniKubun1Suryo(entity.SuryoKeta);
            SetDigitCacheHakosu(entity.HakosuKeta);
        }


        /// <summary>ページ終了処理。</summary>
        /// <param name="context">コンテキスト情報</param>
        protected override void OnEndPage(DocumentContext context)
        {
            // Order matters here. The page totals are drawn and cleared first. First-page totals
            // are drawn only on page 1 of the slip, and slip-end totals only at a slip change or
            // the document end. Both lists are cleared every page. Then come the two-step header,
            // the honorific layout, the clearing of the shared managers, and last the tax
            // breakdown.
            base.OnEndPage(context);

            //「ページ合計」
            m_PageTotalItemList.ForEach(delegate (AutoLayoutItem item)
            {
                OutputUtilityEx.DrawItemCore(context.DrawContext, item);
            });
            m_PageTotalItemList.Clear();

            //「伝票上部合計」（1ページ目のみ描画）
            if (PageInSlip == 1)
            {
                m_TopPageTotalItemList.ForEach(delegate (AutoLayoutItem item)
                {
                    OutputUtilityEx.DrawItemCore(context.DrawContext, item);
                });
            }


            // 伝票末合計行を出力する。
            // 「ページの伝票末のみ可否」が「可」の場合、変更前、変更後に関係なく
            // 伝票の末の場合表示を行う。
            if (IsChangeNextSlip || context.DocumentEndRecord)
            {
                m_LastPageTotalItemList.ForEach(delegate (AutoLayoutItem item)
                {
                    OutputUtilityEx.DrawItemCore(context.DrawContext, item);
                });
            }
            m_LastPageTotalItemList.Clear();
            m_TopPageTotalItemList.Clear();

            //2ステップ対応
            DrawTwoStepHeader(context.DrawContext);

            //桁数可変に対応するための印刷
            DrawAutoLayoutItem(context.DrawContext);
            AutoLayoutItemManager.Clear();

            //TwoStepBottomTextのクリア
            TwoStepsBottomText.Clear();

            DrawZeiUchiwake(context);
        }

        private string GetTotalKey(string itemName)
        {
            // Maps a total item to the accumulator key written by AddPageTotal and AddSlipTotal.
            // Unknown names return an empty string. Syozapi has no item and is read directly by
            // ProfitRateTotal.
            switch (GetTotalItemName(itemName))
            {
                case "BoxesTotal":
                    return TotalKeyDef.Hakosu;
                case "AmountTotal":
                    return TotalKeyDef.Suryo;
                case "TaniKubun1AmountTotal":
                    return TotalKeyDef.TaniKubun1Suryo;
                case "OrderTotal":
                    return TotalKeyDef.Kingaku;
                case "SalesPriceMoneyTotal":
                    return TotalKeyDef.Baika;
                case "StandardMoneyTotal":
                    return TotalKeyDef.HyojunKingaku;
                case "GrossMarginTotal":
                    return TotalKeyDef.Ararieki;
                case "ProductItem1Total":
                    return TotalKeyDef.SyohinKomoku1;
                case "ProductItem2Total":
                    return TotalKeyDef.SyohinKomoku2;
                case "ProductItem3Total":
                    return TotalKeyDef.SyohinKomoku3;
                case "SalesItem1Total":
                    return TotalKeyDef.UriageKomoku1;
                case "SalesItem2Total":
                    return TotalKeyDef.UriageKomoku2;
                case "SalesItem3Total":
                    return TotalKeyDef.UriageKomoku3;
                case "CostPriceTotal":
                    return TotalKeyDef.Genka;
                case "TaxIncludedOrderTotal":
                    return TotalKeyDef.Zeikomi;
                case "TaxOutTotal":
                    return TotalKeyDef.Sotozei;
                case "TaxInTotal":
                    return TotalKeyDef.Uchizei;
                case "TaxExcludedOrderTotal":
                    return TotalKeyDef.Zeinuki;
                case "TaxTotal":
                    return TotalKeyDef.ZeiGokei;
            }

            return string.Empty;
        }

        /// <summary>
        /// 消費税内訳をItemを描画する
        /// </summary>
        /// <param name="context">コンテキスト情報</param>
        private void DrawZeiUchiwake(DocumentContext context)
        {
            // The first-page list is drawn only on page 1 of the slip, the every-page list always,
            // and the slip-end list at a slip change or the document end. All three are cleared
            // afterwards.
            if (PageInSlip == 1)
            {
                m_ZeiUchiwakeItemTopList.ForEach(delegate (AutoLayoutItem item)
                {
                    OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1);
                });
            }

            m_ZeiUchiwakeItemAllList.ForEach(delegate (AutoLayoutItem item)
            {
                OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1);
            });

            if (IsChangeNextSlip || context.DocumentEndRecord)
            {
                m_ZeiUchiwakeItemLastList.ForEach(delegate (AutoLayoutItem item)
                {
                    OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1);
                });
            }
            m_ZeiUchiwakeItemTopList.Clear();
            m_ZeiUchiwakeItemAllList.Clear();
            m_ZeiUchiwakeItemLastList.Clear();
        }

        /// <summary>
        /// 消費税内訳文字列作成
        /// </summary>
        /// <param name="beZeiUchiwakeList">消費税内訳データリスト()</param>
        /// <returns>消費税内訳文字列</returns>
        private string CreateZeiUchiwakeString(List<BEInputJUCZ> beZeiUchiwakeList)
        {
            // Returns an empty string when nothing passes the nonzero test. Otherwise it returns
            // the caption followed by one line per entry that passes, separated by
            // Environment.NewLine.
            if (beZeiUchiwakeList == null || beZeiUchiwakeList.Count(delegate (BEInputJUCZ target)
            {
                return target.SotoZeiGokei + target.UchiZeiGokei != decimal.Zero ||
                    (target.KingakuGokei != decimal.Zero && target.ZeiRitsu != decimal.Zero);
            }) == 0)
            {
                return string.Empty;
            }

            string uchiwake = KomokuEdit.ZeiUchiwakeCaption;

            // Sorts the passed list in place, by rate descending and then by sales tax kind
            // descending. With entries at 8% and 10%, the 10% line comes first, and the caller's
            // list keeps the new order.
            beZeiUchiwakeList.Sort(delegate (BEInputJUCZ x, BEInputJUCZ y)
            {
                int result = y.ZeiRitsu.CompareTo(x.ZeiRitsu);
                if (result == 0)
                {
                    result = y.UriageZeiSyubetsu.CompareTo(x.UriageZeiSyubetsu);
                }
                return result;
            });
            beZeiUchiwakeList.ForEach(delegate (BEInputJUCZ jucz)
            {
                if (jucz.SotoZeiGokei + jucz.UchiZeiGokei != decimal.Zero ||
                    (jucz.KingakuGokei != decimal.Zero && jucz.ZeiRitsu != decimal.Zero))
                {
                    uchiwake += System.Environment.NewLine + KomokuEdit.EditZeiUchiwakeText(
                        jucz.ZeiRitsu, jucz.KingakuGokei, jucz.SotoZeiGokei, jucz.UchiZeiGokei,
                        decimal.Zero, jucz.UriageZeiSyubetsu, SysInfo.KeigenZeiritsuMark);
                }
            });
            return uchiwake;
        }

        /// <summary>
        /// CSVのRay_Eda番号から、Range内の一致する方の内訳明細を取得する。
        /// 存在しない場合はnullを返却する。
        /// </summary>
        /// <param name="mainItem">CSVのRay_Eda番号</param>
        /// <returns>内訳行</returns>
        private BERAY GetZeiUchiwakePairItem(BERAY mainItem)
        {
            // Finds the partner of an item among the ray_flid 2 rows. The listed first members
            // pair with ray_eda + 1 and the listed second members with ray_eda - 1; for example,
            // 538 pairs with 539 and 539 with 538. Any other ray_eda, or a missing partner, gives
            // null.
            if (mainItem == null)
            {
                return null;
            }

            List<BERAY> beRayList = BERAYCollection.FindAll(delegate (BERAY ray)
            {
                return ray.ray_flid == 2;
            });

            //Left1-Left2-Right1-Right2の順に設定してある
            if (mainItem.ray_eda == 101 || mainItem.ray_eda == 138 ||
                mainItem.ray_eda == 501 || mainItem.ray_eda == 538 ||
                mainItem.ray_eda == 801 || mainItem.ray_eda == 838 ||
                mainItem.ray_eda == 1101 || mainItem.ray_eda == 1138)
            {
                //内側を設定して返却する
                return beRayList.Find(delegate (BERAY ray)
                {
                    return ray.ray_eda == mainItem.ray_eda + 1;
                });
            }
            else if (mainItem.ray_eda == 102 || mainItem.ray_eda == 139 ||
                mainItem.ray_eda == 502 || mainItem.ray_eda == 539 ||
                mainItem.ray_eda == 802 || mainItem.ray_eda == 839 ||
                mainItem.ray_eda == 1102 || mainItem.ray_eda == 1139)
            {
                //外側を設定して返却する
                return beRayList.Find(delegate (BERAY ray)
                {
                    return ray.ray_eda == mainItem.ray_eda - 1;
                });
            }

            return null;
        }

        /// <summary>
        /// 合計の固定文字列
        /// </summary>
        private class TotalKeyDef
        {
            /// <summary>
            /// These values equal the literal keys written in AddPageTotal and AddSlipTotal, which
            /// use the strings directly, so both places must change together.
            /// </summary>
            internal const string Hakosu = "Hakosu";
            internal const string Suryo = "Suryo";
            internal const string TaniKubun1Suryo = "TaniKubun1Suryo";
            internal const string Kingaku = "Kingaku";
            internal const string Sotozei = "Sotozei";
            internal const string Zeikomi = "Zeikomi";
            internal const string Uchizei = "Uchizei";
            internal const string Zeinuki = "Zeinuki";
            internal const string ZeiGokei = "ZeiGokei";
            internal const string Baika = "Baika";
            internal const string HyojunKingaku = "HyojunKingaku";
            internal const string Ararieki = "Ararieki";
            internal const string SyohinKomoku1 = "SyohinKomoku1";
            internal const string SyohinKomoku2 = "SyohinKomoku2";
            internal const string SyohinKomoku3 = "SyohinKomoku3";
            internal const string UriageKomoku1 = "UriageKomoku1";
            internal const string UriageKomoku2 = "UriageKomoku2";
            internal const string UriageKomoku3 = "UriageKomoku3";
            internal const string Genka = "Genka";
            internal const string Syozapi = "Syozapi";
        }
    }
}
