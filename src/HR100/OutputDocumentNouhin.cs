/*
 * Customizes how one slip layout is printed, on top of OutputDocumentFFBase. As each body record
 * is output, its amounts are added to page and slip accumulators, and after the last record of a
 * header, extra tax-rate and tax-breakdown rows are inserted. For each template item,
 * OnBeginItemCommon either leaves it alone, rewrites its value, cancels it, or cancels it and
 * queues an AutoLayoutItem for later. OnEndPage then draws and clears the queued total, two-step,
 * honorific and tax-breakdown items, choosing them by whether this is the slip's first page, any
 * page, or its last. Digit caches updated in OnEndRecordOutput set how the quantity and box totals
 * are formatted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.Common;
using TORMETO.Kon.Tools;
using TORMETO.OutputTools;
using TORMETO.OutputTools.Utility;
using TORMETO.UITools;

namespace TORMETO.Kon.Client.Format.HR100
{
    /// <summary>
    /// Overrides the base class's record, page and item hooks. The private lists declared further
    /// down are instance state that carries deferred items from the item hook to OnEndPage, so
    /// their contents live across many hook calls and are emptied only where OnEndPage,
    /// DrawZeiUchiwake and the two-step drawers clear them.
    /// </summary>
    internal class OutputDocumentNouhin : OutputDocumentFFBase
    {
        /// <summary>
        /// Set once in the constructor. When true, OnBeginItemCommon redraws a fixed set of
        /// section-3 header items one item-height lower and cancels them at their template
        /// position.
        /// </summary>
        private bool m_IsPA1308;

        /// <summary>
        /// Narrows the base class's current header to PrintEntityHeader with an as-cast, so this is
        /// null whenever the base holds some other header type. Almost every header and detail rule
        /// below reads its fields through this property.
        /// </summary>
        private PrintEntityHeader CurrentHeader
        {
            get { return base.CurrentHeader as PrintEntityHeader; }
        }

        /// <summary>
        /// Passes both arguments to the base, then inspects the ray whose ray_flid is 0 to set
        /// m_IsPA1308. The flag is a plain substring test on ray_str0, so any value containing
        /// "PA1308" anywhere sets it, including a longer code.
        /// </summary>
        internal OutputDocumentNouhin(BESysInfo sysInfo, List<BERAY> beRayCollection)
            : base(sysInfo, beRayCollection)
        {
            // List.Find returns the first matching element, so only the first ray with ray_flid 0
            // is consulted even if the collection holds several.
            BERAY beRay = beRayCollection.Find(delegate(BERAY ray) { return ray.ray_flid == 0; });
            m_IsPA1308 = beRay.ray_str0.Contains("PA1308");
        }

        /// <summary>
        /// Adds one record's values into PageTotal under the string keys that GetTotalKey later
        /// maps template items to. Records that are not PrintEntityBody, such as the inserted tax
        /// rows, fail the as-cast and add nothing, so they never change a page total.
        /// </summary>
        protected override void AddPageTotal(object record)
        {
            PrintEntityBody head = record as PrintEntityBody;

            if (head == null)
            {
                return;
            }

            // The box count is accumulated for every body record, whatever its master type.
            PageTotal.Add("Hakosu", head.Hakosu);

            // Quantities are accumulated only for MasterType.Souko rows whose Ku is not
            // Ku.Discount, so a page made only of other row types adds nothing under Suryo or
            // TaniKubun1Suryo. OnEndRecordOutput uses the same test before updating the digit
            // caches.
            if (head.MasterKubun == MasterType.Souko && head.Ku != Ku.Discount)
            {
                PageTotal.Add("Suryo", head.Suryo);
                PageTotal.Add("TaniKubun1Suryo", head.BaraSuryo);
            }

            PageTotal.Add("Kingaku", head.Kingaku);
            PageTotal.Add("Sotozei", head.SotoZeigaku);
            // Derived keys: Zeikomi is Kingaku plus SotoZeigaku, Zeinuki is Kingaku minus
            // UchiZeigaku, and ZeiGokei is UchiZeigaku plus SotoZeigaku. For a row with Kingaku
            // 1100, UchiZeigaku 100 and SotoZeigaku 0, this adds 1100, 1000 and 100 to those keys.
            PageTotal.Add("Zeikomi", head.Kingaku + head.SotoZeigaku);
            PageTotal.Add("Uchizei", head.UchiZeigaku);
            PageTotal.Add("Zeinuki", head.Kingaku - head.UchiZeigaku);
            PageTotal.Add("ZeiGokei", head.UchiZeigaku + head.SotoZeigaku);
            PageTotal.Add("Baika", head.BaikaKingaku);
            PageTotal.Add("HyojunKingaku", head.StandardMoney);
            PageTotal.Add("Ararieki", head.Ararieki);
            PageTotal.Add("SyohinKomoku1", head.SyohinKomoku1);
            PageTotal.Add("SyohinKomoku2", head.SyohinKomoku2);
            PageTotal.Add("SyohinKomoku3", head.SyohinKomoku3);
            PageTotal.Add("UriageKomoku1", head.UriageKomoku1);
            PageTotal.Add("UriageKomoku2", head.UriageKomoku2);
            PageTotal.Add("UriageKomoku3", head.UriageKomoku3);
            PageTotal.Add("Genka", head.Genka);

            // Syozapi collects the amount less UchiZeigaku of Discount rows only. The
            // ProfitRateTotal_ branch subtracts it from Kingaku before calling CalcRitsu. A
            // discount row with Kingaku -220 and UchiZeigaku -20 adds -200 here.
            if (head.MasterKubun == MasterType.Discount)
            {
                PageTotal.Add("Syozapi", head.Kingaku - head.UchiZeigaku);
            }
        }

        /// <summary>
        /// Same accumulation as AddPageTotal, but into SlipTotal. The two must keep the same keys
        /// and rules, because GetTotal reads one or the other with the same key depending on the
        /// item's print condition.
        /// </summary>
        protected override void AddSlipTotal(object record)
        {
            PrintEntityBody head = record as PrintEntityBody;

            if (head == null)
            {
                return;
            }

            SlipTotal.Add("Hakosu", head.Hakosu);

            if (head.MasterKubun == MasterType.Souko && head.Ku != Ku.Discount)
            {
                SlipTotal.Add("Suryo", head.Suryo);
                SlipTotal.Add("TaniKubun1Suryo", head.BaraSuryo);
            }

            SlipTotal.Add("Kingaku", head.Kingaku);
            SlipTotal.Add("Sotozei", head.SotoZeigaku);
            SlipTotal.Add("Zeikomi", head.Kingaku + head.SotoZeigaku);
            SlipTotal.Add("Uchizei", head.UchiZeigaku);
            SlipTotal.Add("Zeinuki", head.Kingaku - head.UchiZeigaku);
            SlipTotal.Add("ZeiGokei", head.UchiZeigaku + head.SotoZeigaku);
            SlipTotal.Add("Baika", head.BaikaKingaku);
            SlipTotal.Add("HyojunKingaku", head.StandardMoney);
            SlipTotal.Add("Ararieki", head.Ararieki);
            SlipTotal.Add("SyohinKomoku1", head.SyohinKomoku1);
            SlipTotal.Add("SyohinKomoku2", head.SyohinKomoku2);
            SlipTotal.Add("SyohinKomoku3", head.SyohinKomoku3);
            SlipTotal.Add("UriageKomoku1", head.UriageKomoku1);
            SlipTotal.Add("UriageKomoku2", head.UriageKomoku2);
            SlipTotal.Add("UriageKomoku3", head.UriageKomoku3);
            SlipTotal.Add("Genka", head.Genka);

            if (head.MasterKubun == MasterType.Discount)
            {
                SlipTotal.Add("Syozapi", head.Kingaku - head.UchiZeigaku);
            }
        }

        /// <summary>
        /// After the base hook, detects the last record of a header and, only there, builds the
        /// extra rows: one per non-zero tax rate, then an optional blank row and the tax breakdown
        /// block. These rows are handed to InsertRow. Records that are not IKonSlipPrintEntityBody
        /// produce no rows.
        /// </summary>
        protected override void OnAfterRecordOutput(DocumentContext context)
        {
            base.OnAfterRecordOutput(context);
            IKonSlipPrintEntityBody head = context.Record as IKonSlipPrintEntityBody;
            IKonSlipPrintEntityBody peekNextHead = context.PeekNextRecord() as IKonSlipPrintEntityBody;

            if (head == null)
            {
                return;
            }

            List<IKonOutputEntity> list = new List<IKonOutputEntity>();

            // The tax-rate total rows are enabled when the first ray with ray_flid 3 and ray_eda 4
            // has ray_intg1 equal to 0. Any other value turns them off.
            bool addRowsZeiritsuTotal = BERAYCollection
                                            .FindAll(ray => ray.ray_flid == 3).Find(ray => ray.ray_eda == 4)
                                            .ray_intg1 == 0;

            // The breakdown rows have their own on/off setting, which
            // FormatItemTextNouhin.IsOutputZeiUchiwake reads from the same ray collection.
            bool addRowsZeiUchiwake = FormatItemTextNouhin.IsOutputZeiUchiwake(BERAYCollection);

            // For MoneyType None or UnitAmount, both flags are forced off whatever the settings
            // say. This matches the item hook, which cancels tax totals and the ZeiUchiwake_
            // header item for these money types.
            if (CurrentHeader.MoneyType == PrintEntityHeader.OutputMoneyType.None ||
                CurrentHeader.MoneyType == PrintEntityHeader.OutputMoneyType.UnitAmount)
            {
                addRowsZeiritsuTotal = false;
                addRowsZeiUchiwake = false;
            }

            // A header's last record is the one followed either by no record or by a record with a
            // different HeaderId. Checking only here means each header gets its extra rows once,
            // placed right after its own details.
            if (peekNextHead == null || head.HeaderId != peekNextHead.HeaderId)
            {
                // Rates whose Money is 0 are dropped, so a slip that uses a single rate yields a
                // single Zeiritsu row.
                List<ZeiritsuBetsuSyohizei> zeiritsuList = CurrentHeader.ZeiritsuBetsuSyohizeiList
                    .Where(zeiritsu => zeiritsu.Money != 0)
                    .ToList();

                // 消費税計算内訳比較
                List<BEInputSYKZ> zeiUchiwakeList = CurrentHeader.ZeiUchiwakeSYKZList.FindAll(sykz =>
                    sykz.SotoZeiGokei + sykz.UchiZeiGokei + sykz.Hosei + sykz.UchiZeiHosei != 0 ||
                    (sykz.UriageGokei != 0 && sykz.ZeiRitsu != 0));

                //　出力明細行は出力アイテムでは行数加算されないため足して判定する
                int addobodyrows = 0;

                // addobodyrows counts the Zeiritsu rows about to be inserted. The page-fill check
                // below adds it to the header's detail count.
                if (addRowsZeiritsuTotal)
                {
                    addobodyrows += zeiritsuList.Count;
                }

                // addobodyrows is positive only when the flag is on and at least one non-zero rate
                // remains, so an empty rate list inserts nothing.
                if (addobodyrows > 0)
                {
                    AddTotalRows(head, list, addRowsZeiritsuTotal, zeiritsuList);
                }

                //消費税比較欄に出力する内容がある場合
                int addrows = 0;

                // A breakdown block is produced only if some BEInputSYKZ entry has a non-zero sum
                // of tax totals and adjustments, or has both a non-zero sales total and a non-zero
                // rate.
                if (addRowsZeiUchiwake)
                {
                    addrows += zeiUchiwakeList.Count();
                }

                if (addrows > 0)
                {
                    // Adds one blank breakdown row when the rows used so far leave exactly one
                    // free row on a page of FixRowCount rows. The blank row fills that row, so the
                    // caption row falls on the next page. With FixRowCount 10, 6 details and 3
                    // Zeiritsu rows: 10 - (9 % 10) = 1, so the row is added. With 5 details: 10 -
                    // 8 = 2, so nothing is added. A FixRowCount of 1 or less skips the check.
                    if (context.FixRowCount > 1 && context.FixRowCount - ((CurrentHeader.InputSYKDList.Count + addobodyrows) % context.FixRowCount) == 1)
                    {
                        list.Add(new PrintEntityZeiUchiwake("ZeiUchiwake")
                        {
                            HeaderId = head.HeaderId,
                            Uchiwake = string.Empty
                        });
                    }

                    // Appends the caption row and one row per entry after any blank row, so the
                    // block keeps its order.
                    AddTotalRows(head, list, zeiUchiwakeList);
                }
            }

            // Rows are inserted in list order: Zeiritsu rows first, then the optional blank row,
            // the caption and the breakdown lines. An empty list inserts nothing.
            list.ForEach(delegate(IKonOutputEntity row)
                {
                    InsertRow(row);
                });
        }

        /// <summary>
        /// Appends the Zeiritsu total rows for the current record's header. It differs from the
        /// BEInputSYKZ overload further down only by its parameter list.
        /// </summary>
        private void AddTotalRows(IKonSlipPrintEntityBody current, List<IKonOutputEntity> insertEntities, bool zeiritsuTotalEnabled, List<ZeiritsuBetsuSyohizei> zeiritsuList)
        {
            insertEntities.AddRange(CreateTotalEntities(zeiritsuTotalEnabled, zeiritsuList, current.HeaderId));
        }

        /// <summary>
        /// Returns an empty list when zeiritsuEnabled is false. Otherwise it returns one
        /// PrintEntityZeiritsuTotal per entry of zeiritsuList.
        /// </summary>
        private List<IKonOutputEntity> CreateTotalEntities(bool zeiritsuEnabled, List<ZeiritsuBetsuSyohizei> zeiritsuList, int headerId)
        {
            List<IKonOutputEntity> ret = new List<IKonOutputEntity>();

            if (zeiritsuEnabled)
            {
                ret.AddRange(CreateZeiritsuEntities(zeiritsuList, headerId));
            }

            return ret;
        }

        /// <summary>
        /// Builds one row per entry, keeping the list's order, and tags each row with headerId so
        /// the rows belong to the same header as the details before them. The "Zeiritsu" passed to
        /// the constructor is the same string that OnBeginItemCommon compares with context.RowType
        /// to draw the caption and amount.
        /// </summary>
        private List<IKonOutputEntity> CreateZeiritsuEntities(List<ZeiritsuBetsuSyohizei> zeiritsuList, int headerId)
        {
            List<IKonOutputEntity> result = new List<IKonOutputEntity>();

            zeiritsuList.ForEach(delegate(ZeiritsuBetsuSyohizei zeiritsu)
            {
                var row = new PrintEntityZeiritsuTotal("Zeiritsu")
                {
                    HeaderId = headerId,
                    ZeiritsuSyohizei = zeiritsu
                };

                result.Add(row);
            });

            return result;
        }

        /// <summary>
        /// Appends the breakdown rows built from BEInputSYKZ entries, tagged with the current
        /// record's HeaderId.
        /// </summary>
        private void AddTotalRows(IKonSlipPrintEntityBody current, List<IKonOutputEntity> insertEntities, List<BEInputSYKZ> zeiritsuList)
        {
            insertEntities.AddRange(CreateZeiUchiwakeEntities(zeiritsuList, current.HeaderId));
        }

        /// <summary>
        /// Returns an empty list when the input is null or no entry passes the same non-zero test
        /// the caller uses. Otherwise it returns a caption row followed by one text row per entry,
        /// in the list's current order.
        /// </summary>
        private List<IKonOutputEntity> CreateZeiUchiwakeEntities(List<BEInputSYKZ> zeiritsuList, int headerId)
        {
            List<IKonOutputEntity> result = new List<IKonOutputEntity>();

            if (zeiritsuList == null ||
                (zeiritsuList.Count(target =>
                target.SotoZeiGokei + target.UchiZeiGokei + target.Hosei + target.UchiZeiHosei != 0 ||
                (target.UriageGokei != 0 && target.ZeiRitsu != 0)) == 0))
            {
                return result;
            }

            // The caption row carries only the KomokuEdit.ZeiUchiwakeCaption text. Its Zeiritsu
            // and ZeiSyubetsu are left at their defaults.
            result.Add(new PrintEntityZeiUchiwake("ZeiUchiwake")
            {
                HeaderId = headerId,
                Uchiwake = KomokuEdit.ZeiUchiwakeCaption
            });

            // Each entry becomes one row whose text KomokuEdit.EditZeiUchiwakeText builds from the
            // rate, sales total, both tax totals, both adjustments, the tax kind and
            // SysInfo.KeigenZeiritsuMark. The rate and kind are also copied onto the row.
            zeiritsuList.ForEach(delegate(BEInputSYKZ zeiritsu)
            {
                // 内容作成
                string uchiwake = KomokuEdit.EditZeiUchiwakeText(zeiritsu.ZeiRitsu, zeiritsu.UriageGokei, zeiritsu.SotoZeiGokei, zeiritsu.UchiZeiGokei, zeiritsu.Hosei, zeiritsu.UchiZeiHosei, zeiritsu.UriageZeiSyubetsu, SysInfo.KeigenZeiritsuMark);

                //印刷データを生成
                PrintEntityZeiUchiwake row = new PrintEntityZeiUchiwake("ZeiUchiwake")
                {
                    HeaderId = headerId,
                    Zeiritsu = zeiritsu.ZeiRitsu,
                    ZeiSyubetsu = zeiritsu.UriageZeiSyubetsu,
                    Uchiwake = uchiwake
                };

                result.Add(row);
            });

            return result;
        }

        /// <summary>
        /// Builds HeaderList lazily from Global the first time a page begins, converting each
        /// PrintEntityHeader to the interface type. This happens before the base hook runs, so the
        /// base already sees a filled list. Global must hold a List&lt;PrintEntityHeader&gt;, since
        /// the as-cast yields null for anything else.
        /// </summary>
        protected override void OnBeginPage(DocumentContext context)
        {
            if (HeaderList == null)
            {
                HeaderList = (Global as List<PrintEntityHeader>).ConvertAll<IKonSlipPrintEntityHeader>(delegate(PrintEntityHeader entityHeader)
                    {
                        return entityHeader;
                    });
            }

            base.OnBeginPage(context);
        }

        /// <summary>
        /// String keys for the page and slip accumulators. AddPageTotal and AddSlipTotal spell the
        /// same names as literals, so renaming a constant here without renaming the literals makes
        /// GetTotal look up a key that nothing was added under.
        /// </summary>
        private class TotalKeyDef
        {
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

        /// <summary>
        /// Deferred total items. The top list is drawn only on the slip's first page and the page
        /// list on every page. The last list is drawn only when the next record changes slip or the
        /// document ends. All three are filled by OnBeginItemCommon and DrawTotalItem, then cleared
        /// in OnEndPage.
        /// </summary>
        private List<AutoLayoutItem> m_TopPageTotalItemList = new List<AutoLayoutItem>();
        private List<AutoLayoutItem> m_PageTotalItemList = new List<AutoLayoutItem>();
        private List<AutoLayoutItem> m_LastPageTotalItemList = new List<AutoLayoutItem>();
        /// <summary>
        /// Deferred tax-breakdown comment items, split by PrintPageCondition in the same way and
        /// drained by DrawZeiUchiwake at the end of each page.
        /// </summary>
        private List<AutoLayoutItem> m_ZeiUchiwakeItemTopList = new List<AutoLayoutItem>();
        private List<AutoLayoutItem> m_ZeiUchiwakeItemAllList = new List<AutoLayoutItem>();
        private List<AutoLayoutItem> m_ZeiUchiwakeItemLastList = new List<AutoLayoutItem>();

        /// <summary>
        /// テンプレートアイテムの書式からデータを取得してオブジェクトに変換する
        /// </summary>
        /// <param name="key">テンプレートアイテムの書式から取得した文字列</param>
        /// <returns>テンプレートアイテムから取得した文字列からオブジェクトに変換</returns>
        private Digit GetDataDigit(string key)
        {
            // Maps an item name, after GetTotalItemName normalizes it, to a digit count. Quantity
            // and box totals use the caches filled in OnEndRecordOutput, product and sales item
            // fields and their totals use SysInfo settings, and every other name keeps 0.
            Digit digit = 0;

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

        /// <summary>
        /// Maps a normalized total item name to its accumulator key. Unknown names map to
        /// string.Empty. ProfitRateTotal has no key because OnBeginItemCommon computes it from
        /// three separate keys.
        /// </summary>
        private string GetTotalKey(string itemName)
        {
            switch (GetTotalItemName(itemName))
            {
                case "BoxesTotal":
                    {
                        return TotalKeyDef.Hakosu;
                    }
                case "AmountTotal":
                    {
                        return TotalKeyDef.Suryo;
                    }
                case "TaniKubun1AmountTotal":
                    {
                        return TotalKeyDef.TaniKubun1Suryo;
                    }
                case "SalesTotal":
                    {
                        return TotalKeyDef.Kingaku;
                    }
                case "TaxOutTotal":
                    {
                        return TotalKeyDef.Sotozei;
                    }
                case "TaxIncludedSalesTotal":
                    {
                        return TotalKeyDef.Zeikomi;
                    }
                case "TaxInTotal":
                    {
                        return TotalKeyDef.Uchizei;
                    }
                case "SalesPriceMoneyTotal":
                    {
                        return TotalKeyDef.Baika;
                    }
                case "StandardMoneyTotal":
                    {
                        return TotalKeyDef.HyojunKingaku;
                    }
                case "GrossMarginTotal":
                    {
                        return TotalKeyDef.Ararieki;
                    }
                case "ProductItem1Total":
                    {
                        return TotalKeyDef.SyohinKomoku1;
                    }
                case "ProductItem2Total":
                    {
                        return TotalKeyDef.SyohinKomoku2;
                    }
                case "ProductItem3Total":
                    {
                        return TotalKeyDef.SyohinKomoku3;
                    }
                case "SalesItem1Total":
                    {
                        return TotalKeyDef.UriageKomoku1;
                    }
                case "SalesItem2Total":
                    {
                        return TotalKeyDef.UriageKomoku2;
                    }
                case "SalesItem3Total":
                    {
                        return TotalKeyDef.UriageKomoku3;
                    }
                case "CostPriceTotal":
                    {
                        return TotalKeyDef.Genka;
                    }
                case "TaxExcludedSalesTotal":
                    {
                        return TotalKeyDef.Zeinuki;
                    }
                case "TaxTotal":
                    {
                        return TotalKeyDef.ZeiGokei;
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }

        /// <summary>
        /// Runs for every template item after the base hook and decides its fate: leave it for
        /// normal drawing, rewrite Value or Format, set Cancel so nothing is drawn now, or cancel
        /// it and queue an AutoLayoutItem for OnEndPage. Checks run in sequence, so a later one can
        /// still set Cancel after an earlier one left it clear. An early return skips all later
        /// handling for that item.
        /// </summary>
        protected override void OnBeginItemCommon(DocumentContext context)
        {
            base.OnBeginItemCommon(context);

            string itemName = context.Item.Name;

            // ユーザー認識が「売上原価利益粗利管理」以外の場合、粗利関連の項目を削除
            if (!SysInfo.IsArariekiUser)
            {
                // When IsArariekiUser is false, margin, cost and rate items are cancelled before
                // anything else. Header totals are matched by prefix and detail fields by exact
                // name.
                if (itemName.StartsWith("GrossMarginTotal_") ||
                    itemName.StartsWith("CostPriceTotal_") ||
                    itemName.StartsWith("ProfitRateTotal_") ||
                    itemName == "GrossMargin" ||
                    itemName == "OriginalUnitPrice" ||
                    itemName == "CostPriceMoney" ||
                    itemName == "ProfitRate" ||
                    itemName == "CostTaxIncludedDivision" ||
                    itemName == "CostZeiritsu")
                {
                    context.Item.Cancel = true;
                    return;
                }
            }

            // The item's settings are looked up by its Condition. The same integer field can mean
            // different things for different items: ray_intg5, for example, is a total condition
            // for totals, a page condition for FixItem and an AutoLayout switch for honorifics.
            BERAY itemSettings = GetRay(context.Item.Condition);

            // セクションが出力対象でない場合
            bool isSection = IsPrintSection(context.Item.Section, itemSettings);

            // Cancel is set, but processing continues, so an item in a non-printing section can
            // still be queued below, carrying IsPrintSection false into the deferred drawers.
            if (!isSection)
            {
                context.Item.Cancel = true;
            }

            // 項目欄の印刷
            if (itemName == "TodayDate1" ||
                itemName == "TodayDate2" ||
                itemName == "TodayDate3" ||
                itemName == "SalesDate1" ||
                itemName == "SalesDate2" ||
                itemName == "SalesDate3" ||
                itemName == "RequestDate1" ||
                itemName == "RequestDate2" ||
                itemName == "RequestDate3" ||
                itemName == "Kessaibi1" ||
                itemName == "Kessaibi2" ||
                itemName == "Kessaibi3")
            {
                // Date items are hidden when unset, meaning either null or IntDate.Empty. A
                // non-null value is cast to IntDate for this test.
                if (context.Item.Value == null || (IntDate)context.Item.Value == IntDate.Empty)
                {
                    context.Item.Cancel = true;
                }
            }
            else if (
                      itemName == "BiographyWard" ||
                      itemName == "CustomerCode" ||
                      itemName == "CustomerZipCode" ||
                      itemName == "CustomerAddress1" ||
                      itemName == "CustomerAddress2" ||
                      itemName == "RequestCode" ||
                      itemName == "RequestZipCode" ||
                      itemName == "RequestAddress1" ||
                      itemName == "RequestAddress2" ||
                      itemName == "SectionName" ||
                      itemName == "ChargeName" ||
                      itemName == "Summary" ||
                      itemName == "DirectCode" ||
                      itemName == "DirectZipCode" ||
                      itemName == "DirectAddress1" ||
                      itemName == "DirectAddress2" ||
                      itemName == "CompanyShopCode" ||
                      itemName == "ClassificationCode" ||
                      itemName == "SlipDivision" ||
                      itemName == "ClientCode" ||
                      itemName == "CollationAccount" ||
                      itemName == "SlipNumberSecond" ||
                      itemName == "ProjectCode" ||
                      itemName == "ProjectName" ||
                      itemName == "TokuisakiKigyoCode1" ||
                      itemName == "TokuisakiKigyoCode2" ||
                      itemName == "SeikyusakiKigyoCode1" ||
                      itemName == "SeikyusakiKigyoCode2" ||
                      itemName == "ChokusosakiKigyoCode1" ||
                      itemName == "ChokusosakiKigyoCode2" ||
                      itemName == "TokuisakiHojinBango" ||
                      itemName == "SeikyusakiHojinBango" ||
                      itemName == "ChokusosakiHojinBango" ||
                      itemName == "KessaiTekiyo" ||
                      itemName == "KessaikaisyaCode" ||
                      itemName == "KessaikaisyaYubinBango" ||
                      itemName == "KessaikaisyaJyusyo1" ||
                      itemName == "KessaikaisyaJyusyo2" ||
                      itemName == "KessaikaisyaKigyoCode1" ||
                      itemName == "KessaikaisyaKigyoCode2" ||
                      itemName == "KessaikaisyaHojinBango" ||
                      itemName == "Color" ||
                      itemName == "Size" ||
                      itemName == "Ward" ||
                      itemName == "Remarks" ||
                      itemName == "TaxDivision" ||
                      itemName == "TaxIncludedDivision" ||
                      itemName == "WarehouseName" ||
                      itemName == "ProductCode2" ||
                      itemName == "ProductCode3")
            {
                // Plain text fields are hidden when their value is empty.
                if (KonStringTool.IsNullOrEmpty(context.Item.Value as string))
                {
                    context.Item.Cancel = true;
                }
            }
            else if (itemName == "SlipNumber1" || itemName == "SlipNumber2")
            {
                // Slip numbers are tested after string.Format applies the item's Format, so
                // whether they are hidden depends on the formatted text, not on the raw value.
                if (KonStringTool.IsNullOrEmpty(string.Format(context.Item.Format, context.Item.Value)))
                {
                    context.Item.Cancel = true;
                }
            }
            else if (itemName == "CustomerTEL" ||
                    itemName == "CustomerFAX" ||
                    itemName == "DirectTEL" ||
                    itemName == "DirectFAX" ||
                    itemName == "KessaikaisyaTEL" ||
                    itemName == "KessaikaisyaFAX")
            {
                CancelIfEmpty(context);
            }

            // Header items with a trailing underscore suffix are matched by prefix, so every
            // placement of the same field follows one rule.
            if (context.Item.OutputClass == OutputClass.Header)
            {
                // Name1 items are cancelled here and registered with both the two-step header
                // manager and the auto-layout manager, which DrawTwoStepHeader and
                // DrawAutoLayoutItem use at page end. The Bottom variants register a placement
                // without setting Value.
                if (itemName.StartsWith("CustomerName1_"))
                {
                    context.Item.Cancel = true;
                    context.Item.Value = CurrentHeader.CustomerName1;

                    TwoStepsItemManagerHeader.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { IsPrintSection = isSection });
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { IsPrintSection = isSection });
                }
                else if (itemName.StartsWith("CustomerName1Bottom_"))
                {
                    context.Item.Cancel = true;

                    TwoStepsItemManagerHeader.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { IsPrintSection = isSection });
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { IsPrintSection = isSection });
                }
                else if (itemName.StartsWith("CustomerChargeName_"))
                {
                    // Charge-name and Name2 items are registered for auto layout before the
                    // emptiness check, so the registration happens even when the item itself ends
                    // up cancelled.
                    context.Item.Value = CurrentHeader.CustomerChargeName;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { IsPrintSection = isSection });

                    if (KonStringTool.IsNullOrEmpty(CurrentHeader.CustomerChargeName))
                    {
                        context.Item.Cancel = true;
                    }
                }
                else if (itemName.StartsWith("CustomerName2_"))
                {
                    context.Item.Value = CurrentHeader.CustomerName2;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { IsPrintSection = isSection });

                    if (KonStringTool.IsNullOrEmpty(CurrentHeader.CustomerName2))
                    {
                        context.Item.Cancel = true;
                    }
                }
                else if (itemName.StartsWith("CustomerHonorificTitle_"))
                {
                    // Honorific items are cancelled in every case and drawn later. A ray_intg5 of
                    // 1 sets the queued item's AutoLayout property.
                    context.Item.Cancel = true;
                    context.Item.Value = CurrentHeader.CustomerHonorificTitle;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { AutoLayout = (itemSettings.ray_intg5 == 1), IsPrintSection = isSection });
                }

                if (itemName.StartsWith("RequestName1_"))
                {
                    context.Item.Cancel = true;
                    context.Item.Value = CurrentHeader.RequestName1;

                    TwoStepsItemManagerHeader.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { IsPrintSection = isSection });
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { IsPrintSection = isSection });
                }
                else if (itemName.StartsWith("RequestName1Bottom_"))
                {
                    context.Item.Cancel = true;

                    TwoStepsItemManagerHeader.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6));
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6));
                }
                else if (itemName.StartsWith("RequestChargeName_"))
                {
                    context.Item.Value = CurrentHeader.RequestChargeName;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { IsPrintSection = isSection });

                    if (KonStringTool.IsNullOrEmpty(CurrentHeader.RequestChargeName))
                    {
                        context.Item.Cancel = true;
                    }
                }
                else if (itemName.StartsWith("RequestName2_"))
                {
                    context.Item.Value = CurrentHeader.RequestName2;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { IsPrintSection = isSection });

                    if (KonStringTool.IsNullOrEmpty(CurrentHeader.RequestName2))
                    {
                        context.Item.Cancel = true;
                    }
                }
                else if (itemName.StartsWith("RequestHonorificTitle_"))
                {
                    context.Item.Cancel = true;
                    context.Item.Value = CurrentHeader.RequestHonorificTitle;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { AutoLayout = (itemSettings.ray_intg5 == 1), IsPrintSection = isSection });
                }

                // The direct-destination Name1 is neither set nor registered when DirectCode is
                // blank after TrimEnd(null), which trims trailing white space. With ray_intg13 set
                // to 1, the name is prefixed with a fixed label and Format is set to the same
                // label. Otherwise the bare name is used.
                if (itemName.StartsWith("DirectName1_"))
                {
                    context.Item.Cancel = true;

                    if (string.IsNullOrEmpty(CurrentHeader.DirectCode.TrimEnd(null)))
                    {
                        return;
                    }

                    if (itemSettings.ray_intg13 == 1)
                    { // 全角8文字設定
                        context.Item.Value = string.Concat("直送先：", CurrentHeader.DirectName1);
                        context.Item.Format = "直送先：{0}";
                    }
                    else
                    {
                        context.Item.Value = CurrentHeader.DirectName1;
                    }

                    TwoStepsItemManagerHeader.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { IsPrintSection = isSection });
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { IsPrintSection = isSection });
                }
                else if (itemName.StartsWith("DirectName1Bottom_"))
                {
                    context.Item.Cancel = true;

                    TwoStepsItemManagerHeader.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6));
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6));
                }
                else if (itemName.StartsWith("DirectChargeName_"))
                {
                    context.Item.Value = CurrentHeader.DirectChargeName;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { IsPrintSection = isSection });

                    if (KonStringTool.IsNullOrEmpty(CurrentHeader.DirectChargeName))
                    {
                        context.Item.Cancel = true;
                    }
                }
                else if (itemName.StartsWith("DirectName2_"))
                {
                    context.Item.Value = CurrentHeader.DirectName2;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { IsPrintSection = isSection });

                    if (KonStringTool.IsNullOrEmpty(CurrentHeader.DirectName2))
                    {
                        context.Item.Cancel = true;
                    }
                }
                else if (itemName.StartsWith("DirectHonorificTitle_"))
                {
                    context.Item.Cancel = true;
                    context.Item.Value = CurrentHeader.DirectHonorificTitle;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { AutoLayout = (itemSettings.ray_intg5 == 1), IsPrintSection = isSection });
                }

                // The payment-company Mei1 line is set and registered only when KessaikaisyaCode
                // has non-whitespace content. DrawTwoStepHeader and DrawAutoLayoutItem further
                // gate its drawing on Denku and on whether the slip is a direct send.
                if (itemName.StartsWith("KessaikaisyaMei1_"))
                {
                    context.Item.Cancel = true;
                    if (string.IsNullOrWhiteSpace(CurrentHeader.KessaikaisyaCode))
                    {
                        return;
                    }

                    context.Item.Value = CurrentHeader.KessaikaisyaMei1;

                    TwoStepsItemManagerHeader.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { IsPrintSection = isSection });
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { IsPrintSection = isSection });
                }
                else if (itemName.StartsWith("KessaikaisyaMei1Bottom_"))
                {
                    context.Item.Cancel = true;

                    TwoStepsItemManagerHeader.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { IsPrintSection = isSection });
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { IsPrintSection = isSection });
                }
                else if (itemName.StartsWith("KessaikaisyaMei2_"))
                {
                    context.Item.Value = CurrentHeader.KessaikaisyaMei2;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { IsPrintSection = isSection });

                    if (KonStringTool.IsNullOrEmpty(CurrentHeader.KessaikaisyaMei2))
                    {
                        context.Item.Cancel = true;
                    }
                }
                else if (itemName.StartsWith("KessaikaisyaSenpoTantosya_"))
                {
                    context.Item.Value = CurrentHeader.KessaikaisyaSenpoTantosya;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { IsPrintSection = isSection });

                    if (KonStringTool.IsNullOrEmpty(CurrentHeader.KessaikaisyaSenpoTantosya))
                    {
                        context.Item.Cancel = true;
                    }
                }
                else if (itemName.StartsWith("KessaikaisyaKeisyo_"))
                {
                    context.Item.Cancel = true;
                    context.Item.Value = CurrentHeader.KessaikaisyaKeisyo;
                    AutoLayoutItemManager.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { AutoLayout = (itemSettings.ray_intg5 == 1), IsPrintSection = isSection });
                }
                
                // With ray_intg5 set to 1, the page-within-slip number is hidden on single-page
                // slips. Otherwise SetPageText renders PageInSlip against PageTotal, using the
                // format, edit and alignment options read from ray_intg12, ray_intg13 and
                // ray_intg33.
                if (itemName == "SlipNumberInner")
                {
                    if ((itemSettings.ray_intg5 == 1) && (CurrentHeader.PageTotal == 1))
                    {
                        context.Item.Cancel = true;
                        return;
                    }

                    PageFormat pageFormat = (PageFormat)itemSettings.ray_intg12;
                    PageEdit pageEdit = (PageEdit)itemSettings.ray_intg13;
                    PageTextAlignment pageAlignment = (PageTextAlignment)itemSettings.ray_intg33;

                    SetPageText(context.Item, pageFormat, pageEdit, pageAlignment, PageInSlip, CurrentHeader.PageTotal);
                }
                else if (itemName == "EstimateNumber")
                {
                    // An estimate or order number of 0 counts as absent and is hidden.
                    if (CurrentHeader.EstimateNumber == 0)
                    {
                        context.Item.Cancel = true;
                    }
                }
                else if (itemName == "OrderNumber")
                {
                    if (CurrentHeader.OrderNumber == 0)
                    {
                        context.Item.Cancel = true;
                    }
                }
                else if (itemName == "RequestTEL" || itemName == "RequestFAX")
                {
                    // Request TEL and FAX are hidden whenever the request party's code equals the
                    // customer's code. Otherwise they are hidden only if empty.
                    if (CurrentHeader.InputSYKH.SeikyusakiCode == CurrentHeader.InputSYKH.TokuisakiCode)
                    {
                        context.Item.Cancel = true;
                    }
                    else
                    {
                        CancelIfEmpty(context);
                    }
                }
                else if (itemName == "SectionCode")
                {
                    // 部門コードに空行を出力しない → 非表示
                    DrawCode(context, SysInfo.BumonKeta, itemSettings.ray_intg12 == 0);
                }
                else if (itemName == "ChargeCode")
                {
                    // 担当者コードに空行を出力しない → 非表示
                    DrawCode(context, SysInfo.TantosyaKeta, itemSettings.ray_intg12 == 0);
                }
                else if (itemName == "JigyosyaBango")
                {
                    // The value comes from SysInfo rather than from the record, and is then hidden
                    // when empty.
                    context.Item.Value = SysInfo.JigyosyaBango;
                    CancelIfEmpty(context);
                }
                else if (itemName.StartsWith("BoxesTotal_"))
                {
                    // 合計欄
                    PrintTotalCondition totalCondition = (PrintTotalCondition)itemSettings.ray_intg12;
                    // Box totals read their condition from ray_intg12, unlike the other totals,
                    // which use ray_intg5. They use the slip-level digit cache unless the
                    // condition is per page, in which case the page cache replaces it.
                    context.Item.Value = GetTotal(totalCondition, itemName);
                    Digit keta = GetDataDigit(itemName);

                    if (totalCondition == PrintTotalCondition.PageTotalForAll)
                    {
                        keta = m_HakosuKetaPageCache;
                    }

                    // After formatting, DrawTotalItem routes the box total to the top, page or
                    // last list. TotalForLast leaves it to print in place.
                    OutputTool.DrawHakosu(context, keta, itemSettings);
                    // 下寄せの場合印刷されない問題の対応
                    DrawTotalItem(context, itemSettings, totalCondition);
                }
                else if (itemName.StartsWith("SalesTotal_") ||
                        itemName.StartsWith("SalesPriceMoneyTotal_") ||
                        itemName.StartsWith("StandardMoneyTotal_") ||
                        itemName.StartsWith("GrossMarginTotal_") ||
                        itemName.StartsWith("TaxOutTotal_") ||
                        itemName.StartsWith("TaxInTotal_") ||
                        itemName.StartsWith("TaxIncludedSalesTotal_") ||
                        itemName.StartsWith("AmountTotal_") ||
                        itemName.StartsWith("TaniKubun1AmountTotal_") ||
                        itemName.StartsWith("ProductItem1Total_") ||
                        itemName.StartsWith("ProductItem2Total_") ||
                        itemName.StartsWith("ProductItem3Total_") ||
                        itemName.StartsWith("SalesItem1Total_") ||
                        itemName.StartsWith("SalesItem2Total_") ||
                        itemName.StartsWith("SalesItem3Total_") ||
                        itemName.StartsWith("CostPriceTotal_") ||
                        itemName.StartsWith("TaxExcludedSalesTotal_") ||
                        itemName.StartsWith("TaxTotal_"))
                {
                    // 合計欄
                    if (CurrentHeader.IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(CurrentHeader.InputSYKH.ChokusosakiCode))
                    {
                        // On a direct send with a code, every money-type total is cancelled, while
                        // quantity, box, product item and sales item totals still print.
                        if (itemName.StartsWith("SalesTotal_") ||
                            itemName.StartsWith("TaxOutTotal_") ||
                            itemName.StartsWith("TaxInTotal_") ||
                            itemName.StartsWith("TaxIncludedSalesTotal_") ||
                            itemName.StartsWith("SalesPriceMoneyTotal_") ||
                            itemName.StartsWith("StandardMoneyTotal_") ||
                            itemName.StartsWith("GrossMarginTotal_") ||
                            itemName.StartsWith("ProfitRateTotal_") ||
                            itemName.StartsWith("CostPriceTotal_") ||
                            itemName.StartsWith("TaxExcludedSalesTotal_") ||
                            itemName.StartsWith("TaxTotal_"))
                        {
                            context.Item.Cancel = true;
                            return;
                        }
                    }
                    else
                    {
                        // 金額を出力しない
                        if (CurrentHeader.MoneyType == PrintEntityHeader.OutputMoneyType.None)
                        {
                            // For MoneyType None, the listed money totals are cancelled. Quantity
                            // and item totals continue to the formatting below.
                            if (itemName.StartsWith("SalesTotal_") ||
                                itemName.StartsWith("TaxOutTotal_") ||
                                itemName.StartsWith("TaxInTotal_") ||
                                itemName.StartsWith("TaxIncludedSalesTotal_") ||
                                itemName.StartsWith("SalesPriceMoneyTotal_") ||
                                itemName.StartsWith("GrossMarginTotal_") ||
                                itemName.StartsWith("CostPriceTotal_") ||
                                itemName.StartsWith("TaxExcludedSalesTotal_") ||
                                itemName.StartsWith("TaxTotal_"))
                            {
                                context.Item.Cancel = true;
                                return;
                            }
                        }
                        else if (CurrentHeader.MoneyType == PrintEntityHeader.OutputMoneyType.UnitAmount)
                        {
                            // 単価数量・金額（税抜き）
                            if (itemName.StartsWith("TaxOutTotal_") ||
                                itemName.StartsWith("TaxInTotal_") ||
                                itemName.StartsWith("TaxTotal_"))
                            {
                                context.Item.Cancel = true;
                                return;
                            }
                        }
                    }

                    // All totals in this branch take their condition from ray_intg5.
                    PrintTotalCondition totalCondition = (PrintTotalCondition)itemSettings.ray_intg5;

                    // 合計条件は「伝票合計」のみ
                    if (itemName.StartsWith("TaxIncludedSalesTotal_") ||
                        itemName.StartsWith("TaxInTotal_") ||
                        itemName.StartsWith("TaxOutTotal_") ||
                        itemName.StartsWith("TaxExcludedSalesTotal_") ||
                        itemName.StartsWith("TaxTotal_"))
                    {
                        // Tax-related totals cannot use TotalForAll. It is changed to TotalForTop,
                        // so they show the current header's own total on its first page instead.
                        if (totalCondition == PrintTotalCondition.TotalForAll)
                        {
                            totalCondition = PrintTotalCondition.TotalForTop;
                        }
                    }

                    // GetTotal reads from the header's stored totals, SlipTotal or PageTotal
                    // depending on the condition. The decimals from ray_intg3 and the digit count
                    // from GetDataDigit drive the formatting below.
                    decimal total = GetTotal(totalCondition, itemName);
                    int decimals = itemSettings.ray_intg3;   // totalForm;
                    Digit keta = GetDataDigit(itemName);

                    if (itemName.StartsWith("AmountTotal_"))
                    {
                        // A zero quantity total is hidden rather than printed as 0. Per-page
                        // quantity totals use the page digit cache.
                        if (total == 0)
                        {
                            context.Item.Cancel = true;
                            return;
                        }

                        if (totalCondition == PrintTotalCondition.PageTotalForAll)
                        {
                            keta = m_SuryoKetaPageCache;
                        }
                    }
                    else if (itemName.StartsWith("TaniKubun1AmountTotal_"))
                    {
                        if (total == 0)
                        {
                            context.Item.Cancel = true;
                            return;
                        }

                        if (totalCondition == PrintTotalCondition.PageTotalForAll)
                        {
                            keta = m_TaniKubun1SuryoKetaPageCache;
                        }
                    }

                    // A ray_intg1 value of 2, 3 or 10 selects decimal formatting, with a separator
                    // when ray_intg4 is 0 and the part flag when ray_intg12 is 1. Any other value
                    // prints the total cast to a whole number.
                    bool special = (itemSettings.ray_intg1 == 2 || itemSettings.ray_intg1 == 3 || itemSettings.ray_intg1 == 10);
                    bool separator = ((special) && (itemSettings.ray_intg4 == 0));
                    bool part = ((special) && (itemSettings.ray_intg12 == 1));
                    string money = string.Empty;

                    if (special)
                    {
                        // Truncates rather than rounds to ray_intg3 decimals. With decimals 2,
                        // 12.345 becomes (long)1234.5 / 100 = 12.34, and -12.345 becomes -12.34,
                        // because the long cast drops the fraction toward zero.
                        decimal baseNum = (decimal)System.Math.Pow(10, decimals);
                        total = ((long)(total * baseNum)) / baseNum;
                        money = OutputUtilityEx.GetMoneyText(total, decimals, (int)keta, context, separator, part);
                    }
                    else
                    {
                        // The long cast drops any fraction, so 1234.9 prints as 1234.
                        money = OutputUtilityEx.GetMoneyText((long)total, context, string.Empty, string.Empty);
                    }

                    context.Item.Value = money;

                    // Deferred top and last totals replace the Text of an already queued item with
                    // the same Name and Section instead of adding a second one, so only the latest
                    // value is drawn. Per-page items are appended each time, and their list is
                    // emptied every page.
                    if (totalCondition == PrintTotalCondition.TotalForAll)
                    {
                        // 最後に出力する
                        AutoLayoutItem addItem = new AutoLayoutItem(context, itemSettings.ray_intg26 > 6);
                        AutoLayoutItem dupItem = m_LastPageTotalItemList.Find(delegate(AutoLayoutItem item)
                        {
                            return (item.Name == addItem.Name && item.Section == addItem.Section);
                        });

                        if (dupItem == null)
                        {
                            m_LastPageTotalItemList.Add(addItem);
                        }
                        else
                        {
                            dupItem.Text = addItem.Text;
                        }

                        context.Item.Cancel = true;
                    }
                    else if (totalCondition == PrintTotalCondition.PageTotalForAll)
                    {
                        // ページ毎に出力する
                        m_PageTotalItemList.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6));
                        context.Item.Cancel = true;
                    }
                    else if (totalCondition == PrintTotalCondition.TotalForTop)
                    {
                        // 伝票の先頭ページに出力する
                        AutoLayoutItem addItem = new AutoLayoutItem(context, itemSettings.ray_intg26 > 6);
                        AutoLayoutItem dupItem = m_TopPageTotalItemList.Find(delegate(AutoLayoutItem item)
                        {
                            return (item.Name == addItem.Name && item.Section == addItem.Section);
                        });

                        if (dupItem == null)
                        {
                            m_TopPageTotalItemList.Add(addItem);
                        }
                        else
                        {
                            dupItem.Text = addItem.Text;
                        }

                        context.Item.Cancel = true;
                    }
                    else
                    {
                        // Totals under any other condition, such as TotalForLast, stay in place
                        // and are cancelled only when the formatted text is empty.
                        if (KonStringTool.IsNullOrEmpty(money))
                        {
                            context.Item.Cancel = true;
                        }
                    }
                }
                else if (itemName.StartsWith("ProfitRateTotal_"))
                {
                    // The profit rate is computed, not accumulated, and is hidden on a direct send
                    // with a code. Top and Last use the header's GrossMarginTotal against
                    // SalesTotal minus the discount rows' amount net of UchiZeigaku. All and
                    // PageTotalForAll use the Ararieki, Kingaku minus Syozapi, and Uchizei
                    // accumulators. Any other condition leaves all three at 0.
                    if (CurrentHeader.IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(CurrentHeader.InputSYKH.ChokusosakiCode))
                    {
                        context.Item.Cancel = true;
                        return;
                    }
                    PrintTotalCondition totalCondition = (PrintTotalCondition)itemSettings.ray_intg5;
                    decimal ararieki = 0;
                    decimal kingaku = 0;
                    decimal zeigaku = 0;

                    switch (totalCondition)
                    {
                        case PrintTotalCondition.TotalForLast:
                        case PrintTotalCondition.TotalForTop:
                            ararieki = CurrentHeader.GrossMarginTotal;
                            // Example: SalesTotal 10000 with one discount row of Kingaku -1100 and
                            // UchiZeigaku -100 sums to -1000, so kingaku becomes 10000 - (-1000) =
                            // 11000.
                            kingaku = CurrentHeader.SalesTotal - CurrentHeader.InputSYKDList.Sum(sykd => sykd.MasterKubun != MasterType.Discount ? 0 : sykd.Kingaku - sykd.UchiZeigaku);
                            zeigaku = CurrentHeader.TaxInTotal;
                            break;

                        case PrintTotalCondition.TotalForAll:
                            ararieki = SlipTotal.Get("Ararieki");
                            kingaku = SlipTotal.Get("Kingaku") - SlipTotal.Get("Syozapi");
                            zeigaku = SlipTotal.Get("Uchizei");
                            break;

                        case PrintTotalCondition.PageTotalForAll:
                            ararieki = PageTotal.Get("Ararieki");
                            kingaku = PageTotal.Get("Kingaku") - PageTotal.Get("Syozapi");
                            zeigaku = PageTotal.Get("Uchizei");
                            break;
                    }

                    decimal rate = CalcInput.CalcRitsu(ararieki, kingaku, zeigaku);
                    // The rate is formatted with decimals 1 and digit count 1. A separator is used
                    // when ray_intg4 is 0.
                    string money = OutputUtilityEx.GetMoneyText(rate, 1, 1, context, (itemSettings.ray_intg4 == 0), false);
                    context.Item.Value = money;

                    if (totalCondition == PrintTotalCondition.TotalForAll)
                    {
                        // 最後に出力する
                        AutoLayoutItem addItem = new AutoLayoutItem(context, itemSettings.ray_intg26 > 6);
                        m_LastPageTotalItemList.Add(addItem);
                        context.Item.Cancel = true;
                    }
                    else if (totalCondition == PrintTotalCondition.PageTotalForAll)
                    {
                        // ページ毎に出力する
                        m_PageTotalItemList.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6));
                        context.Item.Cancel = true;
                    }
                    else if (totalCondition == PrintTotalCondition.TotalForTop)
                    {
                        // 伝票の先頭ページに出力する
                        m_TopPageTotalItemList.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6));
                        context.Item.Cancel = true;
                    }
                    else
                    {
                        if (KonStringTool.IsNullOrEmpty(money))
                        {
                            context.Item.Cancel = true;
                        }
                    }
                }
                else if (itemName.StartsWith("ZeiUchiwake_"))
                {
                    // The item is cancelled in every case. When MoneyType is neither None nor
                    // UnitAmount, the full breakdown text is built for this item, and the item is
                    // queued by ray_intg12 as Top, All or Last. ray_intg5 is stored in
                    // PrintCondition1 for DrawCommentCore.
                    if (CurrentHeader.MoneyType != PrintEntityHeader.OutputMoneyType.None && CurrentHeader.MoneyType != PrintEntityHeader.OutputMoneyType.UnitAmount)
                    {
                        AutoLayoutItem zeiUchiwakeItem = new AutoLayoutItem(context, itemSettings.ray_intg26 > 6);
                        zeiUchiwakeItem.Text = CreateZeiUchiwakeString(CurrentHeader.ZeiUchiwakeSYKZList);
                        zeiUchiwakeItem.PrintCondition1 = itemSettings.ray_intg5;

                        switch ((PrintPageCondition)itemSettings.ray_intg12)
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
                else if (itemName.StartsWith("FixItem"))
                {
                    // FixItem items are kept or cancelled by IsOutputFixItem, with ray_intg5 read
                    // as their page condition.
                    if (!IsOutputFixItem(context, (PrintPageCondition)itemSettings.ray_intg5))
                    {
                        context.Item.Cancel = true;
                    }
                }
                else if (itemName.StartsWith("Kessai"))
                {
                    //代運区分 = 4:代引を出力しない
                    if ((CurrentHeader.InputSYKH.Denku != TORMETO.Kon.BusinessEntity.Denku.YJCODF)
                        && (CurrentHeader.InputSYKH.Denku != TORMETO.Kon.BusinessEntity.Denku.YJCYJCODC)
                        || (this.CurrentHeader.IsSendChokusosaki && !KonStringTool.IsNullOrEmpty((string)this.CurrentHeader.InputSYKH.ChokusosakiCode)))
                    {
                        // Any item whose name starts with Kessai reaching this test is blanked and
                        // cancelled unless Denku is YJCODF or YJCYJCODC and the slip is not a
                        // direct send with a code. Names like KessaikaisyaMei1_ also reach it,
                        // because the earlier name blocks are separate if statements.
                        context.Item.Value = string.Empty;
                        context.Item.Cancel = true;
                    }
                }
                // In the m_IsPA1308 layout, listed section-3 items that survived every check are
                // drawn right away one item-height lower, then cancelled so nothing prints at the
                // template position.
                if (m_IsPA1308 && (context.Item.Section == 3) && !context.Item.Cancel)
                {
                    if ((((itemName == "SalesDate1") || (itemName == "SalesDate2")) || (((itemName == "SalesDate3") || (itemName == "RequestDate1")) || (((itemName == "RequestDate2") || (itemName == "RequestDate3")) || (itemName == "CustomerCode")))) || (((itemName == "RequestCode") || (itemName == "SlipNumber1")) || ((itemName == "SlipNumberInner") || (itemName == "BiographyWard"))))
                    {
                        AutoLayoutItem layoutItem = new AutoLayoutItem(context, (itemSettings.ray_intg26 > 6));
                        // The rectangle moves down by its own height, keeping its left edge and
                        // size: an item 20 high at top 100 is drawn at top 120.
                        layoutItem.Rect = new RectangleF(new PointF(layoutItem.Rect.Left, layoutItem.Rect.Top + layoutItem.Rect.Height), layoutItem.Rect.Size);
                        if ((((itemName == "SalesDate1") || (itemName == "SalesDate2")) || (((itemName == "SalesDate3") || (itemName == "RequestDate1")) || ((itemName == "RequestDate2") || (itemName == "RequestDate3")))))
                        {
                            // Dates are rendered again through StringConverter with the item's
                            // Format and the context's KoyomiMode. The other listed items keep the
                            // text the AutoLayoutItem took from the context.
                            layoutItem.Text = StringConverter.ToDateString(layoutItem.Format, context.KoyomiMode, (IntDate)context.Item.Value);
                        }
                        else if ((itemName == "SlipNumber1") || (itemName == "SlipNumberInner"))
                        {
                            MoneyFormat format = MoneyFormat.ToMoneyFormat(layoutItem.Format);
                            decimal val;
                            // Slip numbers are formatted with a MoneyFormat built from the item's
                            // Format. If the result is longer than DisplayDigits, as measured by
                            // StringTool.GetStringLength, only its last DisplayDigits units are
                            // kept: length 8 with DisplayDigits 6 takes 6 units starting at 2. A
                            // value that does not parse as decimal prints as empty.
                            if (decimal.TryParse(context.Item.Value.ToString(), out val))
                            {
                                string input = StringConverter.ToMoneyString(format, val);
                                if (layoutItem.DisplayDigits < StringTool.GetStringLength(input))
                                {
                                    input = StringTool.GetSubString(input, StringTool.GetStringLength(input) - layoutItem.DisplayDigits, layoutItem.DisplayDigits);
                                }
                                layoutItem.Text = input;
                            }
                            else
                            {
                                layoutItem.Text = string.Empty;
                            }
                        }
                        OutputUtilityEx.DrawItemCore(context.DrawContext, layoutItem);
                        context.Item.Cancel = true;
                    }
                }
            }
            else if (context.Item.OutputClass == OutputClass.Detail)
            {
                // Body records must pass CheckMasterKubun first. Inserted tax rows are not
                // PrintEntityBody, so body is null for them and this check is skipped.
                PrintEntityBody body = context.Record as PrintEntityBody;

                if (body != null)
                {
                    if (!CheckMasterKubun(body.MasterKubun, itemName))
                    {
                        context.Item.Cancel = true;
                        return;
                    }
                }
                // On a direct send with a code, every price, tax and cost field is hidden. Remarks
                // is also hidden when its ray_intg5 is 0.
                if (CurrentHeader.IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(CurrentHeader.InputSYKH.ChokusosakiCode))
                {
                    // 金額：常に出力しない
                    if (itemName == "Zeiritsu" ||
                        itemName == "UnitPrice" ||
                        itemName == "SalesMoney" ||
                        itemName == "SalesUnitPrice" ||
                        itemName == "SalePriceAmountOfMoney" ||
                        itemName == "StandardPrice" ||
                        itemName == "StandardMoney" ||
                        itemName == "GrossMargin" ||
                        itemName == "TaxDivision" ||
                        itemName == "TaxIncludedDivision" ||
                        itemName == "TaxOutDetails" ||
                        itemName == "TaxInDetails" ||
                        itemName == "TaxIncluded" ||
                        itemName == "OriginalUnitPrice" ||
                        itemName == "CostPriceMoney" ||
                        itemName == "ProfitRate" ||
                        itemName == "CostTaxIncludedDivision" ||
                        itemName == "CostZeiritsu")
                    {
                        context.Item.Cancel = true;
                        return;
                    }
                    // ただし、備考欄種別が非表示以外の場合は備考を文字情報とみなして印刷
                    if (itemName == "Remarks" && itemSettings.ray_intg5 == 0)
                    {
                        context.Item.Cancel = true;
                        return;
                    }
                }
                else
                {
                    // 金額を出力しない
                    if (CurrentHeader.MoneyType == PrintEntityHeader.OutputMoneyType.None)
                    {
                        // For MoneyType None, a similar list is hidden, including Ward.
                        // StandardPrice and StandardMoney are not in this list.
                        if (itemName == "Ward" ||
                            itemName == "Zeiritsu" ||
                            itemName == "UnitPrice" ||
                            itemName == "SalesMoney" ||
                            itemName == "SalesUnitPrice" ||
                            itemName == "SalePriceAmountOfMoney" ||
                            itemName == "GrossMargin" ||
                            itemName == "TaxDivision" ||
                            itemName == "TaxIncludedDivision" ||
                            itemName == "TaxOutDetails" ||
                            itemName == "TaxInDetails" ||
                            itemName == "TaxIncluded" ||
                            itemName == "OriginalUnitPrice" ||
                            itemName == "CostPriceMoney" ||
                            itemName == "ProfitRate" ||
                            itemName == "CostTaxIncludedDivision" ||
                            itemName == "CostZeiritsu")
                        {
                            context.Item.Cancel = true;
                            return;
                        }
                    }
                }

                // Inserted tax-rate rows draw only the ZeiritsuCaption and SalesMoney items,
                // through the base helpers, and return before any detail-field handling below.
                if (context.RowType == "Zeiritsu")
                {
                    PrintEntityZeiritsuTotal entity = context.Record as PrintEntityZeiritsuTotal;
                    if (itemName ==  "ZeiritsuCaption")
                    {
                        DrawZeiritsuCaption(context, entity.Zeiritsu);
                    }
                    else if (itemName == "SalesMoney")
                    {
                        DrawZeiritsuTotal(context, entity);
                    }
                    return;
                }
                else if (context.RowType == "ZeiUchiwake")
                {
                    // In a breakdown row, only product-name items whose own ray has ray_intg34
                    // equal to 1 are used, or, for Bottom items, whose paired ray does. Every
                    // other item in the row is cancelled. The used items are queued to the
                    // one-side two-step manager with the breakdown text, or with empty text when
                    // OutputTool.CanOutputZeiUchiwake rejects the pair.
                    if ((itemName.StartsWith("ProductName_") || itemName.StartsWith("ProductName2_")) && itemSettings.ray_intg34 == 1 ||
                        (itemName.StartsWith("ProductNameBottom_") || itemName.StartsWith("ProductName2Bottom_")) && GetZeiUchiwakePairItem(itemSettings)?.ray_intg34 == 1)
                    {
                        context.Item.Cancel = true;

                        // 表示モード待ちで処理しないと正しく出力されない
                        PrintEntityZeiUchiwake entity = context.Record as PrintEntityZeiUchiwake;

                        if ((itemName.StartsWith("ProductName_") || itemName.StartsWith("ProductName2_")) && (OutputTool.CanOutputZeiUchiwake(itemSettings, GetZeiUchiwakePairItem(itemSettings))) ||
                            (itemName.StartsWith("ProductNameBottom_") || itemName.StartsWith("ProductName2Bottom_")) && OutputTool.CanOutputZeiUchiwake(GetZeiUchiwakePairItem(itemSettings), itemSettings))
                        {
                            context.Item.Value = entity.Uchiwake;
                        }
                        else
                        {
                            context.Item.Value = string.Empty;
                        }
                        TwoStepsItemManagerDetailOnlyOneSide.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { IsPrintSection = isSection });
                        return;
                    }
                    context.Item.Cancel = true;
                    return;
                }
                else if (itemName.StartsWith("ModelNumber_"))
                {
                    // Two-step detail items are cancelled in place and queued with a value fetched
                    // by field name. DrawTwoStepItemDetail lays out each name and bottom pair once
                    // the record ends.
                    context.Item.Cancel = true;
                    context.Item.Value = context.GetValue("ModelNumber");
                    TwoStepsItemManagerDetail.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { IsPrintSection = isSection });
                }
                else if (itemName.StartsWith("ModelNumberBottom_"))
                {
                    context.Item.Cancel = true;
                    context.Item.Value = context.GetValue("ModelNumberBottom");
                    TwoStepsItemManagerDetail.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { IsPrintSection = isSection });
                }
                else if (itemName.StartsWith("ProductName_"))
                {
                    context.Item.Cancel = true;
                    // A ray_intg33 of 0 selects ProductName. Any other value shows ProductName2 in
                    // this slot.
                    context.Item.Value = (itemSettings.ray_intg33 == 0 ? context.GetValue("ProductName") : context.GetValue("ProductName2"));
                    TwoStepsItemManagerDetail.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { IsPrintSection = isSection });
                }
                else if (itemName.StartsWith("ProductName2_"))
                {
                    context.Item.Cancel = true;
                    context.Item.Value = context.GetValue("ProductName2");
                    TwoStepsItemManagerDetail.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { IsPrintSection = isSection });
                }
                else if (itemName.StartsWith("ProductNameBottom_"))
                {
                    context.Item.Cancel = true;
                    context.Item.Value = context.GetValue("ProductNameBottom");
                    TwoStepsItemManagerDetail.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { IsPrintSection = isSection });
                }
                else if (itemName.StartsWith("ProductName2Bottom_"))
                {
                    context.Item.Cancel = true;
                    context.Item.Value = context.GetValue("ProductName2Bottom");
                    TwoStepsItemManagerDetail.Add(new AutoLayoutItem(context, itemSettings.ray_intg26 > 6) { IsPrintSection = isSection });
                }
                else if (itemName == "ProductCode")
                {
                    // Product code drawing is handed the row's master type and
                    // body.SenpoSyohinCode.
                    DrawProductCode(context, body.MasterKubun, body.SenpoSyohinCode);
                }
                else if (itemName == "WarehouseCode")
                {
                    // 倉庫コードに空行を出力する
                    DrawCode(context, SysInfo.SokoKeta, !(itemSettings.ray_str0.Contains("Z")));
                }
                else if (itemName.StartsWith("Amount_"))
                {
                    // The main quantity's digit count comes from GetSuryoKeta on the row's
                    // TaniKubun and SuryoKeta. The TaniKubun1 quantity below uses SuryoKeta
                    // directly.
                    Digit keta = GetSuryoKeta(body.TaniKubun, body.SuryoKeta);
                    DrawAmount(context, body.Suryo, keta, body.MasterKubun);
                }
                else if (itemName.StartsWith("TaniKubun1Amount_"))
                {
                    DrawAmount(context, body.BaraSuryo, body.SuryoKeta, body.MasterKubun);
                }
                else if (itemName == "UnitPrice" ||
                        itemName == "SalesUnitPrice" ||
                        itemName == "StandardPrice" ||
                        itemName == "ProductItem1" ||
                        itemName == "ProductItem2" ||
                        itemName == "ProductItem3" ||
                        itemName == "SalesItem1" ||
                        itemName == "SalesItem2" ||
                        itemName == "SalesItem3" ||
                        itemName == "OriginalUnitPrice")
                {
                    // Unit prices use the row's TankaKeta, and product and sales item fields use
                    // GetAddItemDigit. The value is unboxed to decimal, so the field must hold a
                    // decimal.
                    decimal num = (decimal)context.GetValue(itemName);
                    Digit keta = 0;

                    if (itemName == "UnitPrice" || itemName == "SalesUnitPrice" || itemName == "StandardPrice" || itemName == "OriginalUnitPrice")
                    {
                        keta = body.TankaKeta;
                    }
                    else
                    {
                        keta = GetAddItemDigit(itemName);
                    }

                    DrawDecimalItem(context, num, keta);
                }
                else if (itemName == "SalesMoney" ||
                        itemName == "SalePriceAmountOfMoney" ||
                        itemName == "StandardMoney" ||
                        itemName == "GrossMargin" ||
                        itemName == "TaxOutDetails" ||
                        itemName == "TaxInDetails" ||
                        itemName == "CostPriceMoney")
                {
                    if (itemName == "GrossMargin")
                    {
                        // GrossMargin is hidden for Comment and Discount rows. StandardMoney on
                        // Service and Discount rows prints the row's StandardPrice instead of the
                        // stored money.
                        if (body.MasterKubun == MasterType.Comment || body.MasterKubun == MasterType.Discount)
                        {
                            context.Item.Cancel = true;
                            return;
                        }
                    }
                    else if (itemName == "StandardMoney")
                    {
                        if (body.MasterKubun == MasterType.Service || body.MasterKubun == MasterType.Discount)
                        {
                            context.Item.Value = body.StandardPrice;
                        }
                    }

                    // Every amount in this group is formatted with the plain GetMoneyText overload
                    // and written back through SetValue.
                    string money = OutputUtilityEx.GetMoneyText((decimal)context.Item.Value, context, string.Empty, string.Empty);
                    SetValue(context, money);
                }
                else if (itemName == "Count")
                {
                    OutputTool.DrawIrisu(context, body.IrisuKeta, itemSettings);
                }
                else if (itemName == "Boxes")
                {
                    OutputTool.DrawHakosu(context, body.HakosuKeta, itemSettings);
                }
                else if (itemName.StartsWith("Unit_"))
                {
                    SetTextTani(context, body.MasterKubun, body.Tani);
                }
                else if (itemName.StartsWith("TaniKubun1Unit_"))
                {
                    SetTextTaniTaniKubun1(context, body.MasterKubun, body.TaniKubun1Tani);
                }
                else if (itemName == "ProfitRate")
                {
                    if (body.Ku == Ku.Discount)
                    {
                        context.Item.Cancel = true;
                    }

                    // Formatted with decimals 1 and digit count 1, like the ProfitRateTotal_
                    // header item. A separator is used when ray_intg4 is 0.
                    string rate = OutputUtilityEx.GetMoneyText((decimal)context.Item.Value, 1, 1, context, (itemSettings.ray_intg4 == 0), false);
                    SetValue(context, rate);
                }
                else if (itemName == "Zeiritsu")
                {
                    if (body.MasterKubun == MasterType.Comment)
                    {
                        context.Item.Cancel = true;
                        return;
                    }

                    // Passes whether UriageZeiSyubetsu is TaxKind.Keigen, together with
                    // SysInfo.KeigenZeiritsuMark. CostZeiritsu below does the same with
                    // GenkaZeiSyubetsu.
                    OutputTool.DrawZeiritsu(context, itemSettings, body.UriageZeiSyubetsu == TaxKind.Keigen, SysInfo.KeigenZeiritsuMark);
                }

                // This chain is separate from the one above, so any name reaches these tests too.
                // Each matching branch returns once it has handled its item.
                if (itemName == "CostZeiritsu")
                {
                    if (body.MasterKubun == MasterType.Comment)
                    {
                        context.Item.Cancel = true;
                        return;
                    }

                    OutputTool.DrawZeiritsu(context, itemSettings, body.GenkaZeiSyubetsu == TaxKind.Keigen, SysInfo.KeigenZeiritsuMark);
                    return;
                }
                else if (itemName == "TaniKubun")
                {
                    context.Item.Value = KomokuEdit.GetTaniKubunMei(body.TaniKubun, SysInfo);
                    return;
                }
                else if (itemName == "TaniComment")
                {
                    SetValue(context, body.TaniComment);
                    return;
                }
                else if (itemName == "LotNo")
                {
                    DrawLotNo(context);
                    return;
                }
                else if (itemName == "LotYukoKigen")
                {
                    DrawLotYukoKigen(context);
                    return;
                }
            }
        }

        /// <summary>
        /// 項目欄(下寄せ)の印刷
        /// </summary>
        /// <param name="context">DocumentContext</param>
        /// <param name="ray">BERAY</param>
        /// <param name="totalCondition">PrintTotalCondition</param>
        private void DrawTotalItem(DocumentContext context,BERAY ray,PrintTotalCondition totalCondition)
        {
            // Routes an already formatted total item to the deferred list for its condition and
            // cancels it in place. TotalForLast and any other condition leave it for normal
            // drawing. The top and last lists keep one entry per Name and Section, updating that
            // entry's Text.
            bool boldItem = ray.ray_intg26 > 6;

            if (totalCondition == PrintTotalCondition.TotalForAll)
            {
                // 最後に出力する
                AutoLayoutItem addItem = new AutoLayoutItem(context, boldItem);
                var dupItem = m_LastPageTotalItemList.Find(item => item.Name == addItem.Name && item.Section == addItem.Section);

                if (dupItem == null)
                {
                    m_LastPageTotalItemList.Add(addItem);
                }
                else
                {
                    dupItem.Text = addItem.Text;
                }

                context.Item.Cancel = true;
            }
            else if (totalCondition == PrintTotalCondition.PageTotalForAll)
            {
                // ページ毎に出力する
                m_PageTotalItemList.Add(new AutoLayoutItem(context, boldItem));
                context.Item.Cancel = true;
            }
            else if (totalCondition == PrintTotalCondition.TotalForTop)
            {
                // 伝票の先頭ページに出力する
                AutoLayoutItem addItem = new AutoLayoutItem(context, boldItem);
                var dupItem = m_TopPageTotalItemList.Find(item => item.Name == addItem.Name && item.Section == addItem.Section);

                if (dupItem == null)
                {
                    m_TopPageTotalItemList.Add(addItem);
                }
                else
                {
                    dupItem.Text = addItem.Text;
                }

                context.Item.Cancel = true;
            }
        }

        /// <summary>
        /// Returns false for detail items listed under the row's MasterType. Service, Discount,
        /// Work and Comment each hide their own list, and any other master type shows everything.
        /// It only answers the question: the caller sets Cancel.
        /// </summary>
        private bool CheckMasterKubun(MasterType masterType, string itemName)
        {
            switch (masterType)
            {
                case MasterType.Service:
                    if (itemName.StartsWith("ModelNumber_") || itemName.StartsWith("ModelNumberBottom_") ||
                        itemName == "Color" ||
                        itemName == "Size" ||
                        itemName == "WarehouseCode" ||
                        itemName == "WarehouseName" ||
                        itemName == "StandardPrice" ||
                        itemName == "Count" ||
                        itemName == "Boxes" ||
                        itemName.StartsWith("Amount_") || itemName.StartsWith("TaniKubun1Amount_") ||
                        itemName.StartsWith("Unit_") || itemName.StartsWith("TaniKubun1Unit_") ||
                        itemName == "UnitPrice" ||
                        itemName == "SalesUnitPrice" ||
                        itemName == "SalesItem1" ||
                        itemName == "SalesItem2" ||
                        itemName == "SalesItem3" ||
                        itemName == "ProductItem1" ||
                        itemName == "ProductItem2" ||
                        itemName == "ProductItem3" ||
                        itemName == "OriginalUnitPrice" ||
                        itemName == "TaniKubun" ||
                        itemName == "TaniComment" ||
                        itemName == "LotNo" ||
                        itemName == "LotYukoKigen")
                    {
                        return false;
                    }
                    break;

                case MasterType.Discount:
                    if (itemName.StartsWith("ModelNumber_") || itemName.StartsWith("ModelNumberBottom_") ||
                        itemName == "Color" ||
                        itemName == "Size" ||
                        itemName == "WarehouseCode" ||
                        itemName == "WarehouseName" ||
                        itemName == "StandardPrice" ||
                        itemName == "Count" ||
                        itemName == "Boxes" ||
                        itemName.StartsWith("Amount_") || itemName.StartsWith("TaniKubun1Amount_") ||
                        itemName.StartsWith("Unit_") || itemName.StartsWith("TaniKubun1Unit_") ||
                        itemName == "UnitPrice" ||
                        itemName == "GrossMargin" ||
                        itemName == "SalesUnitPrice" ||
                        itemName == "SalesItem1" ||
                        itemName == "SalesItem2" ||
                        itemName == "SalesItem3" ||
                        itemName == "ProductItem1" ||
                        itemName == "ProductItem2" ||
                        itemName == "ProductItem3" ||
                        itemName == "OriginalUnitPrice" ||
                        itemName == "CostPriceMoney" ||
                        itemName == "ProfitRate" ||
                        itemName == "TaniKubun" ||
                        itemName == "TaniComment" ||
                        itemName == "LotNo" ||
                        itemName == "LotYukoKigen"||
                        itemName == "CostTaxIncludedDivision" ||
                        itemName == "CostZeiritsu")
                    {
                        return false;
                    }
                    break;

                case MasterType.Work:
                    if (itemName.StartsWith("ModelNumber_") || itemName.StartsWith("ModelNumberBottom_") ||
                        itemName == "Color" ||
                        itemName == "Size" ||
                        itemName == "WarehouseCode" ||
                        itemName == "WarehouseName" ||
                        itemName == "Count" ||
                        itemName == "Boxes" ||
                        itemName == "UnitPrice" ||
                        itemName == "SalesUnitPrice" ||
                        itemName == "StandardPrice" ||
                        itemName == "StandardMoney" ||
                        itemName == "SalesItem1" ||
                        itemName == "SalesItem2" ||
                        itemName == "SalesItem3" ||
                        itemName == "ProductItem1" ||
                        itemName == "ProductItem2" ||
                        itemName == "ProductItem3" ||
                        itemName == "OriginalUnitPrice" ||
                        itemName == "CostPriceMoney" ||
                        itemName == "ProfitRate" ||
                        itemName == "TaniKubun" ||
                        itemName == "TaniComment" ||
                        itemName == "LotNo" ||
                        itemName == "LotYukoKigen" ||
                        itemName == "CostTaxIncludedDivision" ||
                        itemName == "CostZeiritsu")
                    {
                        return false;
                    }
                    break;

                case MasterType.Comment:
                    if (itemName == "WarehouseCode" ||
                        itemName == "WarehouseName" ||
                        itemName == "UnitPrice" ||
                        itemName == "SalesUnitPrice" ||
                        itemName == "SalePriceAmountOfMoney" ||
                        itemName == "SalesMoney" ||
                        itemName == "GrossMargin" ||
                        itemName == "TaxInDetails" ||
                        itemName == "TaxOutDetails" ||
                        itemName == "TaxIncludedDivision" ||
                        itemName == "TaxDivision" ||
                        itemName == "StandardPrice" ||
                        itemName == "StandardMoney" ||
                        itemName == "Remarks" ||
                        itemName == "SalesItem1" ||
                        itemName == "SalesItem2" ||
                        itemName == "SalesItem3" ||
                        itemName == "ProductItem1" ||
                        itemName == "ProductItem2" ||
                        itemName == "ProductItem3" ||
                        itemName == "OriginalUnitPrice" ||
                        itemName == "CostPriceMoney" ||
                        itemName == "ProfitRate" ||
                        itemName == "TaniKubun" ||
                        itemName == "TaniComment" ||
                        itemName == "LotNo" ||
                        itemName == "LotYukoKigen" ||
                        itemName == "CostTaxIncludedDivision" ||
                        itemName == "CostZeiritsu")
                    {
                        return false;
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// Reads the current header's stored totals and is used for TotalForTop and TotalForLast,
        /// so those show the header's value rather than anything accumulated during output. Unknown
        /// names give 0.
        /// </summary>
        private decimal GetSlipTotal(string itemName)
        {
            switch (GetTotalItemName(itemName))
            {
                case "BoxesTotal":
                    return CurrentHeader.BoxesTotal;

                case "SalesTotal":
                    return CurrentHeader.SalesTotal;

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

                case "TaxIncludedSalesTotal":
                    return CurrentHeader.TaxIncludedSalesTotal;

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

                case "TaxExcludedSalesTotal":
                    return CurrentHeader.TaxExcludedSalesTotal;

                case "TaxTotal":
                    return CurrentHeader.TaxTotal;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Chooses the source by condition: header totals for Top and Last, SlipTotal for All,
        /// PageTotal for PageTotalForAll. Any other condition gives 0.
        /// </summary>
        private decimal GetTotal(PrintTotalCondition totalCondition, string itemName)
        {
            decimal total = 0;

            switch (totalCondition)
            {
                case PrintTotalCondition.TotalForLast:
                case PrintTotalCondition.TotalForTop:
                    // 伝票合計
                    total = GetSlipTotal(itemName);
                    break;

                case PrintTotalCondition.TotalForAll:
                    // 帳票合計
                    total = SlipTotal.Get(GetTotalKey(itemName));
                    break;

                case PrintTotalCondition.PageTotalForAll:
                    // ページ合計
                    total = PageTotal.Get(GetTotalKey(itemName));
                    break;
            }

            return total;
        }

        /// <summary>
        /// Called from OnEndRecordOutput. It draws the queued name and bottom pairs for product
        /// names and model numbers, then empties both detail managers so the next record starts
        /// with none.
        /// </summary>
        private void DrawTwoStepItemDetail(DrawContext drawContext)
        {
            // 明細
            DrawTwoStepDetail(drawContext, "ProductName", "ProductNameBottom");
            DrawTwoStepDetail(drawContext, "ProductName2", "ProductName2Bottom");
            DrawTwoStepDetail(drawContext, "ModelNumber", "ModelNumberBottom");

            // 明細(片側)
            DrawTwoStepDetailOnlyOneSide(drawContext, "ProductName", "ProductNameBottom");
            DrawTwoStepDetailOnlyOneSide(drawContext, "ProductName2", "ProductName2Bottom");

            TwoStepsItemManagerDetail.Clear();
            TwoStepsItemManagerDetailOnlyOneSide.Clear();
        }

        /// <summary>
        /// Draws the header name pairs at page end. The payment-company pair is drawn only for
        /// Denku YJCODF or YJCYJCODC on a slip that is not a direct send with a code, which is the
        /// same gate the Kessai items use. The header manager is cleared afterwards.
        /// </summary>
        private void DrawTwoStepHeader(DrawContext drawContext)
        {
            DrawTwoStepHeader(drawContext, "CustomerName1", "CustomerName1Bottom");
            DrawTwoStepHeader(drawContext, "RequestName1", "RequestName1Bottom");
            DrawTwoStepHeader(drawContext, "DirectName1", "DirectName1Bottom");

            if ((CurrentHeader.InputSYKH.Denku == TORMETO.Kon.BusinessEntity.Denku.YJCODF
                || CurrentHeader.InputSYKH.Denku == TORMETO.Kon.BusinessEntity.Denku.YJCYJCODC))
            {
                if (!CurrentHeader.IsSendChokusosaki || KonStringTool.IsNullOrEmpty(CurrentHeader.InputSYKH.ChokusosakiCode))
                {
                    DrawTwoStepHeader(drawContext, "KessaikaisyaMei1", "KessaikaisyaMei1Bottom");
                }
            }

            TwoStepsItemManagerHeader.Clear();
        }

        /// <summary>
        /// Fills a new KeisyoManager for each party with item names and header values, then lets
        /// DrawKeisyo lay out the honorific. The customer's SenpoKeiyo switches from
        /// InputSYKH.Keisyo2 to the direct destination's fms_keisyo on a direct send with a code.
        /// </summary>
        private void DrawAutoLayoutItem(DrawContext drawContext)
        {
            KeisyoManager mngr;

            // 得意先敬称
            mngr = new KeisyoManager();
            mngr.Names.Keisyo = "CustomerHonorificTitle";
            mngr.Names.Name1 = "CustomerName1";
            mngr.Names.Name1Bottom = "CustomerName1Bottom";
            mngr.Names.Name2 = "CustomerName2";
            mngr.Names.Senpo = "CustomerChargeName";
            mngr.Values.Name1 = CurrentHeader.CustomerName1;
            mngr.Values.Name2 = CurrentHeader.CustomerName2;
            mngr.Values.Senpo = CurrentHeader.CustomerChargeName;

            bool isSendChokusosaki = CurrentHeader.IsSendChokusosaki && !KonStringTool.IsNullOrEmpty(CurrentHeader.InputSYKH.ChokusosakiCode);

            mngr.SenpoKeiyo = !isSendChokusosaki ? CurrentHeader.InputSYKH.Keisyo2 : CurrentHeader.ChokusosakiFMS.fms_keisyo;

            DrawKeisyo(drawContext, mngr);

            // 直送先: 敬称用に直送先系の設定項目を追加
            mngr = new KeisyoManager();
            mngr.Names.Keisyo = "DirectHonorificTitle";
            mngr.Names.Name1 = "DirectName1";
            mngr.Names.Name1Bottom = "DirectName1Bottom";
            mngr.Names.Name2 = "DirectName2";
            mngr.Names.Senpo = "DirectChargeName";
            mngr.Values.Name1 = CurrentHeader.DirectName1;
            mngr.Values.Name2 = CurrentHeader.DirectName2;
            mngr.Values.Senpo = CurrentHeader.DirectChargeName;
            mngr.SenpoKeiyo = CurrentHeader.ChokusosakiFMS.fms_keisyo;

            DrawKeisyo(drawContext, mngr);

            // 請求先敬称
            mngr = new KeisyoManager();
            mngr.Names.Keisyo = "RequestHonorificTitle";
            mngr.Names.Name1 = "RequestName1";
            mngr.Names.Name1Bottom = "RequestName1Bottom";
            mngr.Names.Name2 = "RequestName2";
            mngr.Names.Senpo = "RequestChargeName";
            mngr.Values.Name1 = CurrentHeader.RequestName1;
            mngr.Values.Name2 = CurrentHeader.RequestName2;
            mngr.Values.Senpo = CurrentHeader.RequestChargeName;
            mngr.SenpoKeiyo = CurrentHeader.SeikyusakiFMS.fms_keisyo;

            DrawKeisyo(drawContext, mngr);

            // The payment-company honorific uses the same Denku and direct-send gate as
            // DrawTwoStepHeader, so its name pair and honorific are drawn or skipped together.
            if (CurrentHeader.InputSYKH.Denku == TORMETO.Kon.BusinessEntity.Denku.YJCODF
                || CurrentHeader.InputSYKH.Denku == TORMETO.Kon.BusinessEntity.Denku.YJCYJCODC)
            {
                if (!CurrentHeader.IsSendChokusosaki || KonStringTool.IsNullOrEmpty(CurrentHeader.InputSYKH.ChokusosakiCode))
                {
                    // 決済会社敬称
                    mngr = new KeisyoManager();
                    mngr.Names.Keisyo = "KessaikaisyaKeisyo";
                    mngr.Names.Name1 = "KessaikaisyaMei1";
                    mngr.Names.Name1Bottom = "KessaikaisyaMei1Bottom";
                    mngr.Names.Name2 = "KessaikaisyaMei2";
                    mngr.Names.Senpo = "KessaikaisyaSenpoTantosya";
                    mngr.Values.Name1 = CurrentHeader.KessaikaisyaMei1;
                    mngr.Values.Name2 = CurrentHeader.KessaikaisyaMei2;
                    mngr.Values.Senpo = CurrentHeader.KessaikaisyaSenpoTantosya;
                    mngr.SenpoKeiyo = CurrentHeader.InputSYKK.Kessaikaisya.SenpoTantosyaKeisyo;

                    DrawKeisyo(drawContext, mngr);
                }
            }
        }

        /// <summary>
        /// After the base hook, flushes the record's two-step detail items. For Default rows of
        /// MasterType.Souko whose Ku is not Discount, it also feeds the row's digit counts into the
        /// caches that GetDataDigit and the per-page total branches read.
        /// </summary>
        protected override void OnEndRecordOutput(DocumentContext context)
        {
            base.OnEndRecordOutput(context);
            DrawTwoStepItemDetail(context.DrawContext);

            if (context.RowType == "Default")
            {
                // 商品
                PrintEntityBody body = context.Record as PrintEntityBody;

                if (body != null && body.MasterKubun == MasterType.Souko && body.Ku != Ku.Discount)
                {
                    SetDigitCacheSuryo(GetSuryoKeta(body.TaniKubun, body.SuryoKeta));
                    SetDigitCacheTaniKubun1Suryo(body.SuryoKeta);
                    SetDigitCacheHakosu(body.HakosuKeta);
                }
            }
        }

        /// <summary>
        /// Order matters here. Per-page totals are drawn and cleared on every page, top totals are
        /// drawn only when PageInSlip is 1, and last totals are drawn when the slip changes or the
        /// document ends. The top and last lists are then cleared on every page whether drawn or
        /// not, so the item hook must queue them again on each page.
        /// </summary>
        protected override void OnEndPage(DocumentContext context)
        {
            base.OnEndPage(context);
            m_PageTotalItemList.ForEach(delegate(AutoLayoutItem item)
            {
                OutputUtilityEx.DrawItemCore(context.DrawContext, item);
            });
            m_PageTotalItemList.Clear();

            if (PageInSlip == 1)
            {
                m_TopPageTotalItemList.ForEach(delegate(AutoLayoutItem item)
                {
                    OutputUtilityEx.DrawItemCore(context.DrawContext, item);
                });
            }

            if (IsChangeNextSlip || context.DocumentEndRecord)
            {
                m_LastPageTotalItemList.ForEach(delegate(AutoLayoutItem item)
                {
                    OutputUtilityEx.DrawItemCore(context.DrawContext, item);
                });
            }

            m_LastPageTotalItemList.Clear();
            m_TopPageTotalItemList.Clear();
            // Header two-step items and honorifics are drawn before the two Clear calls that
            // follow, while AutoLayoutItemManager still holds this page's registrations.
            DrawTwoStepHeader(context.DrawContext);
            DrawAutoLayoutItem(context.DrawContext);
            AutoLayoutItemManager.Clear();
            TwoStepsBottomText.Clear();

            DrawZeiUchiwake(context);
        }

        /// <summary>
        /// 消費税内訳を表示します。
        /// </summary>
        /// <param name="context">帳票作成用のデータ</param>
        private void DrawZeiUchiwake(DocumentContext context)
        {
            // Uses the same page rules as the totals: the top items on the slip's first page, the
            // all items on every page, and the last items when the slip changes or the document
            // ends. All three lists are emptied on every page.
            if (PageInSlip == 1)
            {
                m_ZeiUchiwakeItemTopList.ForEach(delegate(AutoLayoutItem item)
                {
                    TORMETO.Kon.Client.Format.Output.OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1);
                });
            }

            m_ZeiUchiwakeItemAllList.ForEach(delegate(AutoLayoutItem item)
            {
                TORMETO.Kon.Client.Format.Output.OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1);
            });

            if (IsChangeNextSlip || context.DocumentEndRecord)
            {
                m_ZeiUchiwakeItemLastList.ForEach(delegate(AutoLayoutItem item)
                {
                    TORMETO.Kon.Client.Format.Output.OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1);
                });
            }

            m_ZeiUchiwakeItemTopList.Clear();
            m_ZeiUchiwakeItemAllList.Clear();
            m_ZeiUchiwakeItemLastList.Clear();
        }

        /// <summary>
        /// Builds the whole breakdown as one multi-line string: the caption, then one line per
        /// entry passing the non-zero test, each preceded by Environment.NewLine. Returns
        /// string.Empty when the list is null or no entry passes.
        /// </summary>
        private string CreateZeiUchiwakeString(List<BEInputSYKZ> beZeiUchiwakeList)
        {
            if (beZeiUchiwakeList == null ||
                (beZeiUchiwakeList.Count(target =>
                target.SotoZeiGokei + target.UchiZeiGokei + target.Hosei + target.UchiZeiHosei != 0 ||
                (target.UriageGokei != 0 && target.ZeiRitsu != 0)) == 0))
            {
                return string.Empty;
            }

            string uchiwake = KomokuEdit.ZeiUchiwakeCaption;

            // Sorts the list passed in, in place: higher ZeiRitsu first and, for equal rates,
            // higher UriageZeiSyubetsu first. With rates 10 and 8, the 10 line comes before the 8
            // line.
            beZeiUchiwakeList.Sort(delegate(BEInputSYKZ x, BEInputSYKZ y)
            {
                int result = y.ZeiRitsu.CompareTo(x.ZeiRitsu);
                if (result == 0)
                {
                    result = y.UriageZeiSyubetsu.CompareTo(x.UriageZeiSyubetsu);
                }
                return result;
            });

            beZeiUchiwakeList.ForEach(delegate(BEInputSYKZ sykz)
            {
                if (sykz.SotoZeiGokei + sykz.UchiZeiGokei + sykz.Hosei + sykz.UchiZeiHosei != 0 ||
                    (sykz.UriageGokei != 0 && sykz.ZeiRitsu != 0))
                {
                    uchiwake += Environment.NewLine + KomokuEdit.EditZeiUchiwakeText(sykz.ZeiRitsu, sykz.UriageGokei, sykz.SotoZeiGokei, sykz.UchiZeiGokei, sykz.Hosei, sykz.UchiZeiHosei, sykz.UriageZeiSyubetsu, SysInfo.KeigenZeiritsuMark);
                }
            });

            return uchiwake;
        }

        /// <summary>
        /// Finds the ray paired with a breakdown product-name ray among the rays with ray_flid 2.
        /// The first group of eda values (101, 138, 501, 538, 801, 838, 1101, 1138) pairs with eda
        /// + 1, and the second group pairs with eda - 1. For example, 538 pairs with 539 and 539
        /// with 538. Any other eda, a null input or a missing partner gives null.
        /// </summary>
        private BERAY GetZeiUchiwakePairItem(BERAY mainItem)
        {
            if (mainItem == null)
            {
                return null;
            }

            var zeiUchiwakeRayList = BERAYCollection.FindAll(ray => ray.ray_flid == 2);

            if (mainItem.ray_eda == 101 || mainItem.ray_eda == 138 ||
                mainItem.ray_eda == 501 || mainItem.ray_eda == 538 ||
                mainItem.ray_eda == 801 || mainItem.ray_eda == 838 ||
                mainItem.ray_eda == 1101 || mainItem.ray_eda == 1138)
            {
                return zeiUchiwakeRayList.Find(ray => ray.ray_eda == mainItem.ray_eda + 1);
            }
            else if (mainItem.ray_eda == 102 || mainItem.ray_eda == 139 ||
                mainItem.ray_eda == 502 || mainItem.ray_eda == 539 ||
                mainItem.ray_eda == 802 || mainItem.ray_eda == 839 ||
                mainItem.ray_eda == 1102 || mainItem.ray_eda == 1139)
            {
                return zeiUchiwakeRayList.Find(ray => ray.ray_eda == mainItem.ray_eda - 1);
            }

            return null;

        }
    }
}
