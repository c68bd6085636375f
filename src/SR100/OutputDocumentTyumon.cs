/*
 * Lays out order slips by overriding the hooks of OutputDocumentFFBase: where pages break, how
 * totals build up, how each layout item is formatted, and what is drawn when a page ends. As each
 * detail record is output, OnAfterRecordOutput adds its amounts to tax managers keyed by rate, or
 * by rate and tax kind. When the record closes a slip, it inserts extra rows for the rate totals
 * and the tax breakdown. OnBeginItemCommon handles each layout item: it cancels empty or
 * disallowed items, computes slip numbers and totals, and parks many values in lists instead of
 * drawing them at once. OnEndRecordOutput and OnEndPage draw the parked items and clear the lists.
 * When slip numbers are assigned in sequence, the last number used is written back to the order
 * condition when the document ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.Common;
using TORMETO.OutputTools;
using TORMETO.Kon.Tools;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.Client.Format.SR100
{
    /// <summary>
    /// Driven by the base class through its override hooks. State is held across records and pages
    /// in the fields below, so the hooks must run in the order the base class calls them.
    /// </summary>
    internal class OutputDocumentTyumon : OutputDocumentFFBase
    {
        #region TotalKeyDef
        /// <summary>
        /// Keys for the PageTotal and SlipTotal accumulators. AddPageTotal and AddSlipTotal write
        /// these keys as string literals, and GetTotalKey reads them through these constants, so
        /// each literal must stay equal to its constant or totals read back as whatever Get returns
        /// for an unknown key.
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
            internal const string SyohinKomoku1 = "SyohinKomoku1";
            internal const string SyohinKomoku2 = "SyohinKomoku2";
            internal const string SyohinKomoku3 = "SyohinKomoku3";
            internal const string ShireKomoku1 = "ShireKomoku1";
            internal const string ShireKomoku2 = "ShireKomoku2";
            internal const string ShireKomoku3 = "ShireKomoku3";
        }
        #endregion
        #region 1_Field
        /// <summary>
        /// Supplies the slip-number mode and the start number. It also receives the last number
        /// used when OnEndDocument runs.
        /// </summary>
        private BEOrderCondition m_OrderCondition;
        /// <summary>
        /// Total items whose print condition is TotalForTop. They are collected during item
        /// handling, drawn by OnEndPage only on the first page of a slip, and cleared on every page
        /// end.
        /// </summary>
        private List<AutoLayoutItem> m_TopPageTotalItemList = new List<AutoLayoutItem>();
        /// <summary>
        /// Total items whose print condition is PageTotalForAll. They are appended once per item on
        /// each page, then drawn and cleared by OnEndPage.
        /// </summary>
        private List<AutoLayoutItem> m_PageTotalItemList = new List<AutoLayoutItem>();
        /// <summary>
        /// Total items whose print condition is TotalForLast. OnEndPage draws them only when the
        /// slip changes or the document ends, and clears them on every page end.
        /// </summary>
        private List<AutoLayoutItem> m_LastPageTotalItemList = new List<AutoLayoutItem>();
        /// <summary>
        /// Tax breakdown texts that DrawZeiUchiwake prints only on the first page of a slip.
        /// </summary>
        private List<AutoLayoutItem> m_ZeiUchiwakeItemTopList = new List<AutoLayoutItem>();
        /// <summary>
        /// Tax breakdown texts that DrawZeiUchiwake prints on every page.
        /// </summary>
        private List<AutoLayoutItem> m_ZeiUchiwakeItemAllList = new List<AutoLayoutItem>();
        /// <summary>
        /// Tax breakdown texts that DrawZeiUchiwake prints only when the slip changes or the
        /// document ends.
        /// </summary>
        private List<AutoLayoutItem> m_ZeiUchiwakeItemLastList = new List<AutoLayoutItem>();
        /// <summary>
        /// Starts at StartDenpyoNo and is overwritten each time a SlipNumber item is drawn.
        /// OnEndDocument reports it back as the number to store.
        /// </summary>
        private int m_LastSlipNumber;
        // 得意先ﾏｽﾀ
        private List<BEMasterTms> m_TokuisakiList = new List<BEMasterTms>();
        /// <summary>
        /// Chooses how SlipNumber advances. When true it adds the slip index, so every page of one
        /// slip shares a number. When false it adds the page index, so every page gets its own
        /// number.
        /// </summary>
        private bool m_OutputPageInSlip;

        /// <summary>
        /// Sums SotoZeigaku per tax rate for the rate total rows. It is cleared at document start,
        /// after an order slip's totals are inserted, and when a page begins on a new slip.
        /// </summary>
        private TaxTotalManager m_TaxTotalManager = new TaxTotalManager();
        /// <summary>
        /// Sums SotoZeigaku per (rate, tax kind) pair. The two managers below use the same key for
        /// Kingaku and UchiZeigaku, so AddZeiUchiwakeRows can merge all three into one breakdown
        /// entry per pair.
        /// </summary>
        private TaxSyubetsuTotalManager m_TaxSyubetsuTotalManager = new TaxSyubetsuTotalManager();
        private TaxSyubetsuTotalManager m_KingakuTotalManager = new TaxSyubetsuTotalManager();
        private TaxSyubetsuTotalManager m_UchizeiTotalManager = new TaxSyubetsuTotalManager();
        #endregion
        #region 4_Property
        /// <summary>
        /// True when slip numbers are assigned in sequence starting from StartDenpyoNo, rather than
        /// taken as sent. This switches totals, page breaks and tax breakdown to per-slip
        /// calculations.
        /// </summary>
        internal bool DoRankSuffix
        {
            get
            {
                return m_OrderCondition.DenpyoNoType == BEOrder.DenpyoNoType.Numbering;
            }
        }
        internal int RankSuffixStart
        {
            get
            {
                return m_OrderCondition.StartDenpyoNo;
            }
        }
        /// <summary>
        /// Hides the base property with the concrete header type, so header fields can be read
        /// without casting at every use. It yields null if the base header is not a
        /// PrintEntityHeader.
        /// </summary>
        private PrintEntityHeader CurrentHeader
        {
            get
            {
                return base.CurrentHeader as PrintEntityHeader;
            }
        }
        /// <summary>
        /// Header that follows the current slip in HeaderList, or null when the current slip is the
        /// last. For example, with three headers and SlipIndex 2 the next index is 3, which is not
        /// below Count, so the result is null.
        /// </summary>
        private PrintEntityHeader NextHeader
        {
            get
            {
                int nextHeaderIndex = this.SlipIndex + 1;
                if (this.HeaderList.Count <= nextHeaderIndex)
                {
                    return null;
                }
                return this.HeaderList[nextHeaderIndex] as PrintEntityHeader;
            }
        }

        public List<TORMETO.Kon.BusinessEntity.BEMasterTms> TokuisakiList
        {
            get
            {
                return this.m_TokuisakiList;
            }
            set
            {
                this.m_TokuisakiList = value;
            }
        }
        /// <summary>
        /// Last PrintEntityBody that finished output, set in OnEndRecordOutput. NeedToNextPage
        /// compares the next record with it, and the ShipmentSlip summary looks up its customer
        /// code.
        /// </summary>
        public PrintEntityBody m_LastPrintEntityBody { get; set; }
        #endregion
        #region 8_Constructor
        /// <summary>
        /// The condition must be non-null because the constructor reads StartDenpyoNo straight
        /// away.
        /// </summary>
        internal OutputDocumentTyumon(BESysInfo sysInfo, List<BERAY> beRayCollection, BEOrderCondition condition)
            : base(sysInfo, beRayCollection)
        {
            this.m_OrderCondition = condition;
            this.m_LastSlipNumber = this.m_OrderCondition.StartDenpyoNo;
            // Reads the layout rows once. If any row with flid 2 has one of these eda values,
            // SlipNumber counts slips instead of pages.
            this.m_OutputPageInSlip = beRayCollection.Any(ray => ray.ray_flid == 2 && (ray.ray_eda == 4 || ray.ray_eda == 404 || ray.ray_eda == 704 || ray.ray_eda == 1004));
        }
        #endregion
        #region 12.1_Method
        /// <summary>
        /// Looks up the number of decimal places for a total or added item, keyed by the name that
        /// GetTotalItemName derives from the layout item name. Quantity and box totals come from
        /// the digit caches that OnEndRecordOutput fills. The six added items come from SysInfo,
        /// and any other name gets Digit.Zero.
        /// </summary>
        private Digit GetDataDigit(string key)
        {
            Digit result = Digit.Zero;
            switch (this.GetTotalItemName(key))
            {
                case "AmountTotal":
                    result = this.m_SuryoKetaTotalCache;
                    break;
                case "TaniKubun1AmountTotal":
                    result = this.m_TaniKubun1SuryoKetaTotalCache;
                    break;
                case "ProductItem1Total":
                case "ProductItem1":
                    result = base.SysInfo.SyohinKomoku1SyosuKeta;
                    break;
                case "ProductItem2Total":
                case "ProductItem2":
                    result = base.SysInfo.SyohinKomoku2SyosuKeta;
                    break;
                case "ProductItem3Total":
                case "ProductItem3":
                    result = base.SysInfo.SyohinKomoku3SyosuKeta;
                    break;
                case "StockingItem1Total":
                case "StockingItem1":
                    result = base.SysInfo.ShireKomoku1SyosuKeta;
                    break;
                case "StockingItem2Total":
                case "StockingItem2":
                    result = base.SysInfo.ShireKomoku2SyosuKeta;
                    break;
                case "StockingItem3Total":
                case "StockingItem3":
                    result = base.SysInfo.ShireKomoku3SyosuKeta;
                    break;
                case "BoxesTotal":
                    result = this.m_HakosuKetaTotalCache;
                    break;
                default:
                    break;
            }
            return result;
        }
        /// <summary>
        /// Tells the base class whether the next record must start a new page, and sets
        /// IsChangeNextSlip when it starts a new slip. OnBeginPage and OnEndPage read that flag to
        /// reset tax sums and to print last-page items.
        /// </summary>
        protected override bool NeedToNextPage(DocumentContext context)
        {
            var record = context.Record as IKonSlipPrintEntityBody;
            var nextRecord = context.PeekNextRecord() as IKonSlipPrintEntityBody;

            // No next record means the document is ending, so no break is requested here.
            if (nextRecord == null)
            {
                return false;
            }
            // Unless this is a sequentially numbered order slip that is not FromS3500, slips
            // follow the header records, so a change of HeaderId starts a new slip.
            if (!this.DoRankSuffix || (((BEOrder)this.CurrentHeader).OrderHeader.HachuHoho != OrderType.OrderSlip || this.CurrentHeader.FromS3500))
            {
                if (record.HeaderId != nextRecord.HeaderId)
                {
                    IsChangeNextSlip = true;
                    return true;
                }
            }
            else
            {
                // In sequential numbering of order slips, one header can be split into several
                // slips. A new slip starts when the arrangement number, supplier code or, if a
                // header due date is on the layout, the detail due date differs from the last
                // printed body. With no previous body to compare, no break is made.
                var nextPrintEntityBody = nextRecord as PrintEntityBody;
                if (this.m_LastPrintEntityBody == null || nextPrintEntityBody == null)
                {
                    return false;
                }
                // 手配番号、発注先コード、納期が同じかを調べる
                if (this.m_LastPrintEntityBody.TehaiNo != nextPrintEntityBody.TehaiNo || this.m_LastPrintEntityBody.HachusakiCode != nextPrintEntityBody.HachusakiCode ||
                    (this.ExistHeaderNoki() && this.m_LastPrintEntityBody.MeisaiNoki != nextPrintEntityBody.MeisaiNoki))
                {
                    IsChangeNextSlip = true;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// True when any layout row with flid 2 has one of these eda values. When it is true, a
        /// change of detail due date also splits a numbered slip in NeedToNextPage.
        /// </summary>
        private bool ExistHeaderNoki()
        {
            return base.BERAYCollection.Exists(ray => ray.ray_flid == 2 && (ray.ray_eda == 23 || ray.ray_eda == 24 || ray.ray_eda == 25 || ray.ray_eda == 423 || ray.ray_eda == 424 || ray.ray_eda == 425 || ray.ray_eda == 723 || ray.ray_eda == 724 || ray.ray_eda == 725 || ray.ray_eda == 1023 || ray.ray_eda == 1024 || ray.ray_eda == 1025));
        }
        /// <summary>
        /// Adds one detail to the per-page accumulator that PageTotalForAll items read. Records
        /// that are not PrintEntityBody, such as inserted total or breakdown rows, are ignored.
        /// </summary>
        protected override void AddPageTotal(object record)
        {
            var body = record as PrintEntityBody;
            if (body == null)
            {
                return;
            }
            base.PageTotal.Add("Hakosu", body.Hakosu);
            // Quantity sums are kept only for Souko master records. The AmountTotal items
            // therefore count only warehouse lines, and they are cancelled when that sum is zero.
            if (body.MasterKubun == MasterType.Souko)
            {
                base.PageTotal.Add("Suryo", body.Suryo);
                base.PageTotal.Add("TaniKubun1Suryo", body.BaraSuryo);
            }
            base.PageTotal.Add("Kingaku", body.Kingaku);
            base.PageTotal.Add("Sotozei", body.SotoZeigaku);
            // The tax-included figure is amount plus outside tax. For example, Kingaku 1000 and
            // SotoZeigaku 100 add 1100 under Zeikomi. Inside tax is kept separately and not added
            // here.
            base.PageTotal.Add("Zeikomi", (body.Kingaku + body.SotoZeigaku));
            base.PageTotal.Add("Uchizei", body.UchiZeigaku);
            base.PageTotal.Add("SyohinKomoku1", body.HACD.SyohinKomoku1);
            base.PageTotal.Add("SyohinKomoku2", body.HACD.SyohinKomoku2);
            base.PageTotal.Add("SyohinKomoku3", body.HACD.SyohinKomoku3);
            base.PageTotal.Add("ShireKomoku1", body.HACD.ShireKomoku1);
            base.PageTotal.Add("ShireKomoku2", body.HACD.ShireKomoku2);
            base.PageTotal.Add("ShireKomoku3", body.HACD.ShireKomoku3);
        }
        /// <summary>
        /// Same accumulation as AddPageTotal, but into the slip-wide accumulator that TotalForAll
        /// items read. Non-body records are skipped in the same way.
        /// </summary>
        protected override void AddSlipTotal(object record)
        {
            var body = record as PrintEntityBody;
            if (body == null)
            {
                return;
            }
            base.SlipTotal.Add("Hakosu", body.Hakosu);
            if (body.MasterKubun == MasterType.Souko)
            {
                base.SlipTotal.Add("Suryo", body.Suryo);
                base.SlipTotal.Add("TaniKubun1Suryo", body.BaraSuryo);
            }
            base.SlipTotal.Add("Kingaku", body.Kingaku);
            base.SlipTotal.Add("Sotozei", body.SotoZeigaku);
            base.SlipTotal.Add("Zeikomi", (body.Kingaku + body.SotoZeigaku));
            base.SlipTotal.Add("Uchizei", body.UchiZeigaku);
            base.SlipTotal.Add("SyohinKomoku1", body.HACD.SyohinKomoku1);
            base.SlipTotal.Add("SyohinKomoku2", body.HACD.SyohinKomoku2);
            base.SlipTotal.Add("SyohinKomoku3", body.HACD.SyohinKomoku3);
            base.SlipTotal.Add("ShireKomoku1", body.HACD.ShireKomoku1);
            base.SlipTotal.Add("ShireKomoku2", body.HACD.ShireKomoku2);
            base.SlipTotal.Add("ShireKomoku3", body.HACD.ShireKomoku3);
        }

        /// <summary>
        /// Feeds one detail's tax and amount figures into the four tax managers. Only
        /// PrintEntityBody records count, so rows inserted by AddTotalRows are not added back into
        /// the sums.
        /// </summary>
        private void AddTaxTotal(DocumentContext context)
        {
            var body = context.Record as PrintEntityBody;
            if (body == null)
            {
                return;
            }
            this.m_TaxTotalManager.Add(body.Zeiritsu, body.SotoZeigaku);
            this.m_TaxSyubetsuTotalManager.Add(new Tuple<decimal, TaxKind>(body.ZeiRitsu, body.ZeiSyubetsu), body.SotoZeigaku);
            this.m_KingakuTotalManager.Add(new Tuple<decimal, TaxKind>(body.ZeiRitsu, body.ZeiSyubetsu), body.Kingaku);
            this.m_UchizeiTotalManager.Add(new Tuple<decimal, TaxKind>(body.ZeiRitsu, body.ZeiSyubetsu), body.UchiZeigaku);
        }
        /// <summary>
        /// Runs after each record is output. It adds the record's tax figures, then decides whether
        /// the record closes a slip and, if so, inserts the rate total rows and the breakdown rows
        /// after it.
        /// </summary>
        protected override void OnAfterRecordOutput(DocumentContext context)
        {
            base.OnAfterRecordOutput(context);
            this.AddTaxTotal(context);

            // Non-body records still reach this point. Their tax figures are skipped inside
            // AddTaxTotal, and this check makes them end the hook without inserting rows.
            var current = context.Record as IKonSlipPrintEntityBody;
            var next = context.PeekNextRecord() as IKonSlipPrintEntityBody;
            if (current == null)
            {
                return;
            }
            // Whether rate totals are printed comes from the layout row with flid 3 and eda 4: an
            // intg1 of 0 turns them on.
            var zeiRitsuEnabled = this.BERAYCollection.FindAll(ray => ray.ray_flid == 3).Find(ray => ray.ray_eda == 4).ray_intg1 == 0;
            var zeiUchiwakeEnabled = FormatItemTextTyumon.IsOutputZeiUchiwake(this.BERAYCollection);
            // Order slips close when no record follows or when the next record already belongs to
            // the next header. The sums are cleared right after the rows are inserted, so the next
            // slip starts from zero.
            if (((BEOrder)this.CurrentHeader).OrderHeader.HachuHoho == OrderType.OrderSlip)
            {
                var nextHeader = this.NextHeader;
                if ((next == null) || (nextHeader != null && next.HeaderId == ((BEOrder)nextHeader).OrderHeader.Id))
                {
                    var zeiRitsuCount = this.AddTotalRows(current, zeiRitsuEnabled);
                    if (zeiUchiwakeEnabled)
                    {
                        this.AddZeiUchiwakeRows(current, context.FixRowCount, zeiRitsuCount);
                    }
                    this.m_TaxTotalManager.Clear();
                    this.m_TaxSyubetsuTotalManager.Clear();
                    this.m_KingakuTotalManager.Clear();
                    this.m_UchizeiTotalManager.Clear();
                }
            }
            else if (next == null || current.HeaderId != next.HeaderId)
            {
                var zeiRitsuCount = this.AddTotalRows(current, zeiRitsuEnabled);
                if (zeiUchiwakeEnabled)
                {
                    this.AddZeiUchiwakeRows(current, context.FixRowCount, zeiRitsuCount);
                }
            }
        }

        /// <summary>
        /// Builds the rate total rows for the slip that just closed and inserts them. When slips
        /// are transmitted, the header's own per-rate list is used; otherwise the amounts collected
        /// by m_TaxTotalManager are used. Rates whose tax is zero are dropped. It returns the
        /// number of rows inserted, or 0 when the feature is off or nothing remains, and
        /// AddZeiUchiwakeRows uses that count to place its rows.
        /// </summary>
        private int AddTotalRows(IKonSlipPrintEntityBody current, bool zeiritsuTotalEnabled)
        {
            List<ZeiritsuBetsuSyohizei> zeiritsuList = new List<ZeiritsuBetsuSyohizei>();
            if (this.m_OrderCondition.DenpyoNoType == BEOrder.DenpyoNoType.Transmit)
            {
                zeiritsuList=this.CurrentHeader.ZeiritsuBetsuSyohizeiList.Where(zeiritsu => zeiritsu.Money != 0).ToList();
            }
            else
            {
                foreach (var kv in this.m_TaxTotalManager)
                {
                    if (kv.Value != 0)
                    {
                        zeiritsuList.Add(new ZeiritsuBetsuSyohizei()
                        {
                            Zeiritsu = kv.Key,
                            Money = kv.Value,
                        });
                    }
                }
            }
            if (zeiritsuTotalEnabled && zeiritsuList.Count > 0)
            {
                // Sorts by descending rate, because the comparison is negated. For example, rates
                // 8 and 10 print as 10 then 8.
                zeiritsuList.Sort((x, y) => x.Zeiritsu.CompareTo(y.Zeiritsu) * (-1));
                CreateTotalEntities(zeiritsuTotalEnabled, zeiritsuList, current.HeaderId).ForEach(row => base.InsertRow(row));
                return zeiritsuList.Count;
            }
            return 0;
        }

        /// <summary>
        /// Builds the tax breakdown for the slip that just closed, with one entry per (rate, tax
        /// kind), and inserts it as rows after the rate totals. fixRowCount is the number of detail
        /// rows per page, and totalRowCount is the number of rate total rows just inserted.
        /// </summary>
        private void AddZeiUchiwakeRows(IKonSlipPrintEntityBody current, int fixRowCount, int totalRowCount)
        {
            List<BEInputHACZ> zeiUchiwakeList = new List<BEInputHACZ>();
            if (this.m_OrderCondition.DenpyoNoType == BEOrder.DenpyoNoType.Transmit)
            {
                // For transmitted slips, the header's stored breakdown is used. Entries with no
                // tax and either no amount or a zero rate are left out.
                zeiUchiwakeList = this.CurrentHeader.ZeiUchiwakeHaczList.FindAll(hacz => (hacz.SotoZeiGokei + hacz.UchiZeiGokei) != 0 ||
                    (hacz.KingakuGokei != 0 && hacz.ZeiRitsu != 0));
            }
            else
            {
                // Outside tax sums create the first entries. The amount and inside tax sums below
                // either fill in a matching entry or add a new one, so each (rate, kind) pair ends
                // up as one entry.
                foreach(var kv in this.m_TaxSyubetsuTotalManager)
                {
                    if (kv.Value != 0)
                    {
                        zeiUchiwakeList.Add(new BEInputHACZ()
                        {
                            HeaderId = current.HeaderId,
                            ZeiRitsu = kv.Key.Item1,
                            ShireZeiSyubetsu = kv.Key.Item2,
                            SotoZeiGokei = kv.Value,
                        });
                    }
                }
                foreach (var kv in this.m_KingakuTotalManager)
                {
                    if (kv.Value != 0)
                    {
                        // An amount with no matching outside-tax entry gets its own entry only
                        // when the header's SyohizeiTsuchi is not ExclusionJori. Otherwise that
                        // amount has no entry to attach to.
                        var target = zeiUchiwakeList.Find(t => t.ZeiRitsu == kv.Key.Item1 && t.ShireZeiSyubetsu == kv.Key.Item2);
                        if (target != null)
                        {
                            target.KingakuGokei = kv.Value;
                        }
                        else if (((BEOrder)this.CurrentHeader).InputHAC.InputHACH.SyohizeiTsuchi != CalcTaxKan.ExclusionJori)
                        {
                            zeiUchiwakeList.Add(new BEInputHACZ()
                            {
                                HeaderId = current.HeaderId,
                                ZeiRitsu = kv.Key.Item1,
                                ShireZeiSyubetsu = kv.Key.Item2,
                                KingakuGokei = kv.Value,
                            });
                        }
                    }
                }
                // Inside tax sums are always kept. They either fill in the matching entry or start
                // a new one, whatever the tax notification setting.
                foreach (var kv in this.m_UchizeiTotalManager)
                {
                    if (kv.Value != 0)
                    {
                        var target = zeiUchiwakeList.Find(t => t.ZeiRitsu == kv.Key.Item1 && t.ShireZeiSyubetsu == kv.Key.Item2);
                        if (target != null)
                        {
                            target.UchiZeiGokei = kv.Value;
                        }
                        else
                        {
                            zeiUchiwakeList.Add(new BEInputHACZ()
                            {
                                HeaderId = current.HeaderId,
                                ZeiRitsu = kv.Key.Item1,
                                ShireZeiSyubetsu = kv.Key.Item2,
                                UchiZeiGokei = kv.Value,
                            });
                        }
                    }
                }
            }
            // Drops entries that would print no useful line: no tax at all and either no amount or
            // a zero rate. For example, amount 500 at rate 0 with no tax is removed.
            zeiUchiwakeList.RemoveAll(target => (target.SotoZeiGokei + target.UchiZeiGokei) == 0 && (target.KingakuGokei == 0 || target.ZeiRitsu == 0));

            if (zeiUchiwakeList.Count > 0)
            {
                // % binds before -, so this tests whether exactly one row is left on the current
                // page. For example, with 10 rows per page, 5 details and 4 total rows, (5+4) % 10
                // is 9 and 10-9 is 1, so a blank row fills that last slot.
                if (fixRowCount > 1 && fixRowCount - (((BEOrder)this.CurrentHeader).OrderDetailList.Count + totalRowCount) % fixRowCount == 1)
                {
                    base.InsertRow(new PrintEntityZeiUchiwake(RowTypeDef.ZeiUchiwake) { HeaderId = current.HeaderId, Uchiwake = string.Empty });
                }
                // Orders entries by descending rate, then by descending tax kind within the same
                // rate, matching the order CreateZeiUchiwakeString uses for the header text.
                zeiUchiwakeList.Sort((x, y) => {
                    int res = y.ZeiRitsu.CompareTo(x.ZeiRitsu);
                    if (res == 0)
                    {
                        res = y.ShireZeiSyubetsu.CompareTo(x.ShireZeiSyubetsu);
                    }
                    return res;
                });
                CreateZeiUchiwakeEntities(zeiUchiwakeList, current.HeaderId).ForEach(row => base.InsertRow(row));
            }
        }

        /// <summary>
        /// Turns the rate list into output rows. It yields an empty list when rate totals are
        /// disabled.
        /// </summary>
        private List<IKonOutputEntity> CreateTotalEntities(bool zeiritsuEnabled, List<ZeiritsuBetsuSyohizei> zeiritsuList, int headerId)
        {
            var result = new List<IKonOutputEntity>();
            if (zeiritsuEnabled)
            {
                result.AddRange(this.CreateZeiritsuEntities(zeiritsuList, headerId));
            }
            return result;
        }
        /// <summary>
        /// Makes one Zeiritsu row per rate, each tagged with the header id so it stays with its
        /// slip.
        /// </summary>
        private List<IKonOutputEntity> CreateZeiritsuEntities(List<ZeiritsuBetsuSyohizei> zeiritsuList, int headerId)
        {
            var result = new List<IKonOutputEntity>();
            zeiritsuList.ForEach(zeiritsu => {
                var row = new PrintEntityZeiritsuTotal(RowTypeDef.Zeiritsu)
                {
                    HeaderId = headerId,
                    ZeiritsuSyohizei = zeiritsu,
                };
                result.Add(row);
            });
            return result;
        }
        /// <summary>
        /// Produces a caption row followed by one row per entry, each holding the formatted
        /// breakdown text. It returns an empty list when no entry has tax, or an amount with a
        /// non-zero rate while the header's SyohizeiTsuchi is not ExclusionJori.
        /// </summary>
        private List<IKonOutputEntity> CreateZeiUchiwakeEntities(List<BEInputHACZ> zeiritsuList, int headerId)
        {
            var result = new List<IKonOutputEntity>();
            if (zeiritsuList == null || zeiritsuList.Count(target => (target.SotoZeiGokei + target.UchiZeiGokei) != 0 ||
                    (target.KingakuGokei != 0 && target.ZeiRitsu != 0 && ((BEOrder)this.CurrentHeader).OrderHeader?.SyohizeiTsuchi != CalcTaxKan.ExclusionJori)) == 0)
            {
                return result;
            }
            result.Add(new PrintEntityZeiUchiwake(RowTypeDef.ZeiUchiwake) { HeaderId = headerId, Uchiwake = KomokuEdit.ZeiUchiwakeCaption });
            zeiritsuList.ForEach(zeiritsu => {
                // The fifth argument is passed as 0 and the keigen mark comes from SysInfo. The
                // text format itself is produced by KomokuEdit.
                var text = KomokuEdit.EditZeiUchiwakeText(zeiritsu.ZeiRitsu, zeiritsu.KingakuGokei, zeiritsu.SotoZeiGokei, zeiritsu.UchiZeiGokei, 0, zeiritsu.ShireZeiSyubetsu, this.SysInfo.KeigenZeiritsuMark);
                var row = new PrintEntityZeiUchiwake(RowTypeDef.ZeiUchiwake)
                {
                    HeaderId = headerId,
                    Zeiritsu = zeiritsu.ZeiRitsu,
                    ZeiSyubetsu = zeiritsu.ShireZeiSyubetsu,
                    Uchiwake = text,
                };
                result.Add(row);
            });
            return result;
        }
        /// <summary>
        /// The header list is built lazily from Global on the first page. NextHeader and the base
        /// class read it from then on.
        /// </summary>
        protected override void OnBeginPage(DocumentContext context)
        {
            if (this.HeaderList == null)
            {
                this.HeaderList = (this.Global as List<PrintEntityHeader>).ConvertAll<IKonSlipPrintEntityHeader>(entityHeader => entityHeader);
            }
            // IsChangeNextSlip was set by NeedToNextPage, so this page starts a new slip. All tax
            // sums are reset to keep slips apart.
            if (this.IsChangeNextSlip)
            {
                this.m_TaxTotalManager.Clear();
                this.m_TaxSyubetsuTotalManager.Clear();
                this.m_KingakuTotalManager.Clear();
                this.m_UchizeiTotalManager.Clear();
            }
            base.OnBeginPage(context);
        }
        /// <summary>
        /// Formats or suppresses each layout item before it is drawn. Many items are cancelled here
        /// but copied into AutoLayoutItem lists or two-step managers, and those are drawn later in
        /// OnEndRecordOutput or OnEndPage. Header items are handled first, then detail items keyed
        /// by row type and master type.
        /// </summary>
        protected override void OnBeginItemCommon(DocumentContext context)
        {
            base.OnBeginItemCommon(context);

            string name = context.Item.Name;
            var ray = this.GetRay(context.Item.Condition);
            // An item outside the print section is cancelled here, but handling continues. Later
            // branches still record it in layout managers with IsPrintSection false, so those
            // managers can account for it.
            var printSection = this.IsPrintSection(context.Item.Section, ray);
            if (!printSection)
            {
                context.Item.Cancel = true;
            }
            // Date items are hidden when they have no value or hold IntDate.Empty.
            if (name == "OrderingDate1" || name == "OrderingDate2" || name == "OrderingDate3" || name == "AppointedDate1" || name == "AppointedDate2" || name == "AppointedDate3" || name == "AppointedDate")
            {
                if (context.Item.Value == null || (IntDate)context.Item.Value == IntDate.Empty)
                {
                    context.Item.Cancel = true;
                }
            }
            else if (name == "SupplierCode" || name == "SupplierZipCode" || name == "SupplierAddress1" || name == "SupplierAddress2" ||
            name == "SectionName" || name == "ChargeName" ||
            name == "DirectCode" || name == "DirectZipCode" || name == "DirectAddress1" || name == "DirectAddress2" ||
            name == "OrderNumber2" || name == "ProjectCode" || name == "ProjectName" ||
            name == "HachusakiKigyoCode1" || name == "HachusakiKigyoCode2" || name == "HachusakiHojinBango" ||
            name == "ChokusosakiKigyoCode1" || name == "ChokusosakiKigyoCode2" || name == "ChokusosakiHojinBango" ||
            name == "Color" || name == "Size" || name == "Unit" || name == "Remarks" ||
            name == "WarehouseName" || name == "TaxDivision" || name == "TaxIncludedDivision" || name == "OrderNumber2" ||
            name == "ProductCode2" || name == "ProductCode3")
            {
                // Text items are hidden when their value is null or empty, so the cell stays
                // blank.
                if (KonStringTool.IsNullOrEmpty(context.Item.Value as string))
                {
                    context.Item.Cancel = true;
                }
            }
            else if (name == "SupplierTEL" || name == "SupplierFAX" ||
            name == "DirectTEL" || name == "DirectFAX")
            {
                this.CancelIfEmpty(context);
            }
            // For header items, each recognised name returns early after handling. Names that are
            // not matched fall through to the final return without change.
            if (context.Item.OutputClass == OutputClass.Header)
            {
                // Name items that take two lines are cancelled here and queued in both managers.
                // DrawTwoStepHeader and DrawKeisyo draw them at page end with the full text,
                // instead of the cell drawing a single line.
                if (name.StartsWith("SupplierName1_"))
                {
                    context.Item.Cancel = true;
                    context.Item.Value = this.CurrentHeader.SupplierName1;
                    this.TwoStepsItemManagerHeader.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { IsPrintSection = printSection });
                    this.AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { IsPrintSection = printSection });
                    return;
                }
                if (name.StartsWith("SupplierName1Bottom_"))
                {
                    context.Item.Cancel = true;
                    this.TwoStepsItemManagerHeader.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { IsPrintSection = printSection });
                    this.AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { IsPrintSection = printSection });
                    return;
                }
                // The contact name is queued for auto-layout even when empty, so the honorific can
                // be placed against it. The item itself is cancelled when there is no name.
                if (name.StartsWith("SupplierChargeName_"))
                {
                    context.Item.Value = this.CurrentHeader.SupplierChargeName;
                    this.AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { IsPrintSection = printSection });
                    if (KonStringTool.IsNullOrEmpty(this.CurrentHeader.SupplierChargeName))
                    {
                        context.Item.Cancel = true;
                    }
                    return;
                }
                if (name.StartsWith("SupplierName2_"))
                {
                    context.Item.Value = this.CurrentHeader.SupplierName2;
                    this.AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { IsPrintSection = printSection });
                    if (KonStringTool.IsNullOrEmpty(this.CurrentHeader.SupplierName2))
                    {
                        context.Item.Cancel = true;
                    }
                    return;
                }
                if (name.StartsWith("SupplierHonorificTitle_"))
                {
                    context.Item.Cancel = true;
                    context.Item.Value = this.CurrentHeader.SupplierHonorificTitle;
                    // The honorific is always drawn later by DrawKeisyo. AutoLayout is turned on
                    // only when the row's intg5 is 1.
                    this.AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { AutoLayout = ray.ray_intg5 == 1, IsPrintSection = printSection });
                }
                // Direct-delivery name parts print only when the header has a DirectCode. With no
                // code, they are cancelled without being queued.
                if (name.StartsWith("DirectName1_"))
                {
                    context.Item.Cancel = true;
                    if (KonStringTool.IsNullOrEmpty(this.CurrentHeader.DirectCode))
                    {
                        return;
                    }
                    context.Item.Value = this.CurrentHeader.DirectName1;
                    this.TwoStepsItemManagerHeader.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { IsPrintSection = printSection });
                    this.AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { IsPrintSection = printSection });
                    return;
                }
                if (name.StartsWith("DirectName1Bottom_"))
                {
                    context.Item.Cancel = true;
                    if (KonStringTool.IsNullOrEmpty(this.CurrentHeader.DirectCode))
                    {
                        return;
                    }
                    this.TwoStepsItemManagerHeader.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { IsPrintSection = printSection });
                    this.AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { IsPrintSection = printSection });
                    return;
                }
                if (name.StartsWith("DirectChargeName_"))
                {
                    if (KonStringTool.IsNullOrEmpty(this.CurrentHeader.DirectCode) || KonStringTool.IsNullOrEmpty(this.CurrentHeader.DirectChargeName))
                    {
                        context.Item.Cancel = true;
                        return;
                    }
                    context.Item.Value = this.CurrentHeader.DirectChargeName;
                    this.AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { IsPrintSection = printSection });
                    return;
                }
                if (name.StartsWith("DirectName2_"))
                {
                    if (KonStringTool.IsNullOrEmpty(this.CurrentHeader.DirectCode) || KonStringTool.IsNullOrEmpty(this.CurrentHeader.DirectName2))
                    {
                        context.Item.Cancel = true;
                        return;
                    }
                    context.Item.Value = this.CurrentHeader.DirectName2;
                    this.AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { IsPrintSection = printSection });
                    return;
                }
                if (name.StartsWith("DirectHonorificTitle_"))
                {
                    context.Item.Cancel = true;
                    if (KonStringTool.IsNullOrEmpty(this.CurrentHeader.DirectCode))
                    {
                        return;
                    }
                    context.Item.Value = this.CurrentHeader.DirectHonorificTitle;
                    this.AutoLayoutItemManager.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { AutoLayout = ray.ray_intg5 == 1, IsPrintSection = printSection });
                    return;
                }
                // Other direct-delivery fields are not cancelled when there is no DirectCode.
                // Their value and format are emptied instead, so the cell stays blank.
                if (name.StartsWith("DirectCode") || name.StartsWith("DirectZipCode") || name.StartsWith("DirectAddress1") || name.StartsWith("DirectAddress2") ||
                    name.StartsWith("DirectTEL") || name.StartsWith("DirectFAX") ||
                    name.StartsWith("ChokusosakiHojinBango") || name.StartsWith("ChokusosakiKigyoCode1") || name.StartsWith("ChokusosakiKigyoCode2"))
                {
                    if (KonStringTool.IsNullOrEmpty(this.CurrentHeader.DirectCode))
                    {
                        context.Item.Value = string.Empty;
                        context.Item.Format = string.Empty;
                    }
                    return;
                }
                // Computes the printed slip number from the start number plus either the slip
                // index or the page index less one. Past the digit limit it wraps. For example, in
                // six-digit mode with start 999998 and offset 3, the sum 1000001 exceeds 999999
                // and becomes 2.
                if (name == "SlipNumber")
                {
                    int slipNumber = this.RankSuffixStart;
                    if (this.m_OutputPageInSlip)
                    {
                        slipNumber += this.SlipIndex;
                    }
                    else
                    {
                        slipNumber += context.CurrentPage - 1;
                    }
                    var maxDenpyoNo = this.SysInfo.DenpyoNoKeta == DenpyoNoKetaType.Six ? 999999 : 99999999;
                    if (maxDenpyoNo < slipNumber)
                    {
                        slipNumber -= maxDenpyoNo;
                    }
                    context.Item.Value = slipNumber;
                    // Recorded so that OnEndDocument can store the last number handed out.
                    this.m_LastSlipNumber = slipNumber;
                    return;
                }
                if (name == "SlipNumberInner")
                {
                    // When intg5 is 1, a slip with a single page prints no page number.
                    if (ray.ray_intg5 == 1 && this.CurrentHeader.PageTotal == 1)
                    {
                        context.Item.Cancel = true;
                        return;
                    }
                    // The page text's format, edit mode and alignment come from intg12, intg13 and
                    // intg33 of the layout row.
                    var pageFormat = (PageFormat)ray.ray_intg12;
                    var pageEdit = (PageEdit)ray.ray_intg13;
                    var pageTextAlignment = (PageTextAlignment)ray.ray_intg33;
                    this.SetPageText(context.Item, pageFormat, pageEdit, pageTextAlignment, this.PageInSlip, this.CurrentHeader.PageTotal);
                    return;
                }
                if (name == "SectionCode")
                {
                    this.DrawCode(context, base.SysInfo.BumonKeta, ray.ray_intg12 == 0);
                    return;
                }
                if (name == "ChargeCode")
                {
                    this.DrawCode(context, base.SysInfo.TantosyaKeta, ray.ray_intg12 == 0);
                    return;
                }
                // For box totals, the total condition comes from intg12, not from intg5 as for the
                // totals below. A per-page total uses the page digit cache instead of the slip
                // one.
                if (name.StartsWith("BoxesTotal_"))
                {
                    var totalCondition = (PrintTotalCondition)ray.ray_intg12;
                    context.Item.Value = this.GetTotal(totalCondition, name);
                    var digit = this.GetDataDigit(name);
                    if (totalCondition == PrintTotalCondition.PageTotalForAll)
                    {
                        digit = this.m_HakosuKetaPageCache;
                    }
                    OutputTool.DrawHakosu(context, digit, ray);
                    this.DrawTotalItem(context, ray, totalCondition);
                    return;
                }
                // Money, tax, quantity and added-item totals. The value comes from GetTotal for
                // the condition in intg5 and is formatted with either a set number of decimals or
                // as a whole money amount. Items for the top, last and per-page conditions are
                // then parked for OnEndPage instead of being drawn now.
                if (name.StartsWith("MoneyTotal_") || name.StartsWith("TaxOutTotal_") || name.StartsWith("TaxInTotal_") || name.StartsWith("TaxIncludedTotal_") ||
                    name.StartsWith("AmountTotal_") || name.StartsWith("TaniKubun1AmountTotal_") || name.StartsWith("ProductItem1Total_") ||
                    name.StartsWith("ProductItem2Total_") || name.StartsWith("ProductItem3Total_") || name.StartsWith("StockingItem1Total_") ||
                    name.StartsWith("StockingItem2Total_") || name.StartsWith("StockingItem3Total_"))
                {
                    var totalCondition = (PrintTotalCondition)ray.ray_intg5;
                    decimal total = this.GetTotal(totalCondition, name);
                    int digitPoint = ray.ray_intg3;
                    var digit = this.GetDataDigit(name);
                    // Quantity totals are hidden when zero, because quantities are summed only for
                    // Souko lines.
                    if (name.StartsWith("AmountTotal_"))
                    {
                        if (total == 0)
                        {
                            context.Item.Cancel = true;
                            return;
                        }
                        if (totalCondition == PrintTotalCondition.PageTotalForAll)
                        {
                            digit = this.m_SuryoKetaPageCache;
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
                            digit = this.m_TaniKubun1SuryoKetaPageCache;
                        }
                    }
                    // When intg1 is 2, 3 or 10, the total is printed with intg3 decimal places and
                    // may carry a caption (intg4 is 0) or a thousands multiple (intg12 is 1).
                    // Otherwise it prints as a whole number.
                    bool isManySysInfoNameTaxDigit = ray.ray_intg1 == 2 || ray.ray_intg1 == 3 || ray.ray_intg1 == 10;
                    bool isOutputCaption = isManySysInfoNameTaxDigit && ray.ray_intg4 == 0;
                    bool isMultiple1000 = isManySysInfoNameTaxDigit && ray.ray_intg12 == 1;
                    string message = string.Empty;
                    if (isManySysInfoNameTaxDigit)
                    {
                        decimal multipleNumber = Convert.ToDecimal(Math.Pow(10, digitPoint));
                        // Cuts the total to digitPoint decimals toward zero rather than rounding.
                        // For example, 12.345 with 2 decimals gives 1234.5, then 1234, then 12.34,
                        // and -12.345 gives -12.34.
                        total = (decimal)((long)(total * multipleNumber) / multipleNumber);
                        message = OutputUtilityEx.GetMoneyText(total, digitPoint, (int)digit, context, isOutputCaption, isMultiple1000);
                    }
                    else
                    {
                        // The cast to long drops any fraction toward zero, so 99.9 prints as 99.
                        message = OutputUtilityEx.GetMoneyText((long)(total), context, string.Empty, string.Empty);
                    }
                    context.Item.Value = message;
                    // Last-page totals are kept once per name and section. A later value replaces
                    // the earlier text, so the value computed last is drawn when the slip ends.
                    if (totalCondition == PrintTotalCondition.TotalForLast)
                    {
                        var autoLayoutItem = new AutoLayoutItem(context, ray.ray_intg26 > 6);
                        var target = this.m_LastPageTotalItemList.Find(item => item.Name == autoLayoutItem.Name && item.Section == autoLayoutItem.Section);
                        if (target == null)
                        {
                            this.m_LastPageTotalItemList.Add(autoLayoutItem);
                        }
                        else
                        {
                            target.Text = autoLayoutItem.Text;
                        }
                        context.Item.Cancel = true;
                        return;
                    }
                    // Per-page totals are appended on each visit and drawn and cleared at the end
                    // of every page.
                    if (totalCondition == PrintTotalCondition.PageTotalForAll)
                    {
                        this.m_PageTotalItemList.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6));
                        context.Item.Cancel = true;
                        return;
                    }
                    // Top-page totals are deduplicated like last-page totals, and OnEndPage draws
                    // them only on page one of a slip.
                    if (totalCondition == PrintTotalCondition.TotalForTop)
                    {
                        var autoLayoutItem = new AutoLayoutItem(context, (ray.ray_intg26 > 6));
                        var target = this.m_TopPageTotalItemList.Find(item => item.Name == autoLayoutItem.Name && item.Section == autoLayoutItem.Section);
                        if (target == null)
                        {
                            this.m_TopPageTotalItemList.Add(autoLayoutItem);
                        }
                        else
                        {
                            target.Text = autoLayoutItem.Text;
                        }
                        context.Item.Cancel = true;
                        return;
                    }
                    if (KonStringTool.IsNullOrEmpty(message))
                    {
                        context.Item.Cancel = true;
                        return;
                    }
                    return;
                }
                // The summary depends on how the order was placed. Order slips show the product
                // name and code. Shipment slips show the header remark, or failing that the
                // customer of the last printed detail. Mixed and unset slips keep the item's own
                // value.
                if (name == "Summary")
                {
                    string summary = string.Empty;
                    string code = string.Empty;
                    int keta = 0;
                    // intg5 of 0 asks for the code to appear in brackets before the text. This is
                    // possible only when a code was found.
                    bool isOutputCaption = ray.ray_intg5 == 0;
                    switch (((BEOrder)this.CurrentHeader).OrderHeader.HachuHoho)
                    {
                        case OrderType.OrderSlip:
                            summary = ((BEOrder)this.CurrentHeader).OrderHeader.SeihinMei;
                            code = ((BEOrder)this.CurrentHeader).OrderHeader.SeihinCode;
                            keta = base.SysInfo.SyohinKeta;
                            break;
                        case OrderType.ShipmentSlip:
                            if (this.m_LastPrintEntityBody != null)
                            {
                                if (!string.IsNullOrEmpty(((BEOrder)this.CurrentHeader).OrderHeader.Tekiyo))
                                {
                                    summary = ((BEOrder)this.CurrentHeader).OrderHeader.Tekiyo;
                                }
                                else
                                {
                                    // The customer is matched on the last printed body's order
                                    // customer code. If no match is found, the summary stays empty
                                    // and the item is cancelled below.
                                    var tokuisaki = this.m_TokuisakiList.Find(tms => tms.TorihikisakiCode == this.m_LastPrintEntityBody.JuchuTokuisakiCode);
                                    if (tokuisaki != null)
                                    {
                                        summary = tokuisaki.TorihikisakiMei1;
                                        code = tokuisaki.TorihikisakiCode;
                                        keta = base.SysInfo.TokuisakiKeta;
                                    }
                                }
                            }
                            break;
                        case OrderType.Mixed:
                        case OrderType.NotSet:
                            // Mixed and NotSet slips call ToString on the item value, so that
                            // value must not be null.
                            summary = context.Item.Value.ToString();
                            break;
                        default:
                            break;
                    }
                    if (!isOutputCaption || KonStringTool.IsNullOrEmpty(code))
                    {
                        if (KonStringTool.IsNullOrEmpty(summary))
                        {
                            context.Item.Cancel = true;
                            return;
                        }
                        context.Item.Value = summary;
                        return;
                    }
                    else
                    {
                        // Pads the code on the right to the configured length. For example, code
                        // "12" with length 5 becomes "12   ", and the item prints as "(12   )"
                        // followed by the summary.
                        if (StringTool.GetStringLength(code) < keta)
                        {
                            code = StringTool.PadRightSpace(code, keta);
                        }
                        context.Item.Value = string.Format("({0}){1}", code, summary);
                        return;
                    }
                }
                // The tax breakdown comment is built as one multi-line text and parked in a list
                // chosen by intg12 (top, all or last). DrawZeiUchiwake prints it at page end, and
                // the cell itself is always cancelled.
                if (name.StartsWith("ZeiUchiwake_"))
                {
                    AutoLayoutItem zeiUchiwakeRecord = new AutoLayoutItem(context, ray.ray_intg26 > 6);
                    List<BEInputHACZ> zeiUchiwakeList = new List<BEInputHACZ>();
                    // Without sequential numbering, the header's stored breakdown is used. With
                    // it, the breakdown is rebuilt from the current slip's details.
                    if (!this.DoRankSuffix)
                    {
                        zeiUchiwakeList.AddRange(this.CurrentHeader.ZeiUchiwakeHaczList);
                    }
                    else
                    {
                        zeiUchiwakeList.AddRange(this.GetSlipZeiUchiwake());
                    }

                    if (zeiUchiwakeList != null && zeiUchiwakeList.Count() > 0)
                    {
                        zeiUchiwakeRecord.Text = this.CreateZeiUchiwakeString(zeiUchiwakeList);
                        zeiUchiwakeRecord.PrintCondition1 = ray.ray_intg5;
                        switch ((PrintPageCondition)ray.ray_intg12)
                        {
                            case PrintPageCondition.Top:
                                this.m_ZeiUchiwakeItemTopList.Add(zeiUchiwakeRecord);
                                break;
                            case PrintPageCondition.All:
                                this.m_ZeiUchiwakeItemAllList.Add(zeiUchiwakeRecord);
                                break;
                            case PrintPageCondition.Last:
                                this.m_ZeiUchiwakeItemLastList.Add(zeiUchiwakeRecord);
                                break;
                        }
                    }
                    context.Item.Cancel = true;
                    return;
                }
                // Fixed items are cancelled when IsOutputFixItem rejects them for the page
                // condition in intg5.
                if (name.StartsWith("FixItem") && !IsOutputFixItem(context, (PrintPageCondition)ray.ray_intg5))
                {
                    context.Item.Cancel = true;
                    return;
                }
                return;
            }

            // Detail items. Inserted Zeiritsu and ZeiUchiwake rows are handled first, then fields
            // are hidden by master type, and the remaining fields are formatted from the body
            // record.
            if (context.Item.OutputClass == OutputClass.Detail)
            {
                var body = context.Record as PrintEntityBody;
                // Rate total rows print only the caption and money cells, and return before any
                // body-based handling. Their record is not a PrintEntityBody, so body is null
                // here.
                if (context.RowType == RowTypeDef.Zeiritsu)
                {
                    PrintEntityZeiritsuTotal total = context.Record as PrintEntityZeiritsuTotal;
                    if (name == "ZeiritsuCaption")
                    {
                        this.DrawZeiritsuCaption(context, total.Zeiritsu);
                    }
                    else if(name == "Money")
                    {
                        this.DrawZeiritsuTotal(context, total);
                    }
                    return;
                }
                // Drops fields that this line's master type does not show. Rows that are not
                // bodies skip this check.
                if (body != null && !CheckMasterKubun(body.MasterKubun, name))
                {
                    context.Item.Cancel = true;
                    return;
                }
                // On breakdown rows, only the product name columns set up for it carry the text. A
                // column qualifies when intg34 is 1 on itself or, for a bottom column, on its
                // paired top column. The text goes only to the side CanOutputZeiUchiwake allows,
                // the other side gets an empty string, and every other cell is cancelled.
                if (context.RowType == RowTypeDef.ZeiUchiwake)
                {
                    if ((name.StartsWith("ProductName_") || name.StartsWith("ProductName2_")) && ray.ray_intg34 == 1 ||
                        (name.StartsWith("ProductNameBottom_") || name.StartsWith("ProductName2Bottom_")) && GetZeiUchiwakePairItem(ray)?.ray_intg34 == 1)
                    {
                        context.Item.Cancel = true;
                        var zeiUchiwake = context.Record as PrintEntityZeiUchiwake;
                        if (((name.StartsWith("ProductName_") || name.StartsWith("ProductName2_")) && OutputTool.CanOutputZeiUchiwake(ray, this.GetZeiUchiwakePairItem(ray))) ||
                            ((name.StartsWith("ProductNameBottom_") || name.StartsWith("ProductName2Bottom_")) && OutputTool.CanOutputZeiUchiwake(this.GetZeiUchiwakePairItem(ray), ray)))
                        {
                            context.Item.Value = zeiUchiwake.Uchiwake;
                        }
                        else
                        {
                            context.Item.Value = string.Empty;
                        }
                        this.TwoStepsItemManagerDetailOnlyOneSide.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { IsPrintSection = printSection });
                        return;
                    }
                    context.Item.Cancel = true;
                    return;
                }
                // Model number and product name cells are cancelled and queued as two-step items.
                // DrawTwoStepItemDetail draws them together after the record, then clears the
                // managers.
                if (name.StartsWith("ModelNumber_"))
                {
                    context.Item.Cancel = true;
                    context.Item.Value = context.GetValue(BodyItemDef.ModelNumber);
                    this.TwoStepsItemManagerDetail.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { IsPrintSection = printSection });
                    return;
                }
                if (name.StartsWith("ModelNumberBottom_"))
                {
                    context.Item.Cancel = true;
                    context.Item.Value = context.GetValue("ModelNumberBottom");
                    this.TwoStepsItemManagerDetail.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { IsPrintSection = printSection });
                    return;
                }
                if (name.StartsWith("ProductName_"))
                {
                    context.Item.Cancel = true;
                    // When intg33 is 0 the first product name is used; otherwise ProductName2
                    // fills this column.
                    context.Item.Value = ray.ray_intg33 == 0 ? context.GetValue(BodyItemDef.ProductName) : context.GetValue(BodyItemDef.ProductName2);
                    this.TwoStepsItemManagerDetail.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { IsPrintSection = printSection });
                    return;
                }
                if (name.StartsWith("ProductNameBottom_"))
                {
                    context.Item.Cancel = true;
                    context.Item.Value = context.GetValue("ProductNameBottom");
                    this.TwoStepsItemManagerDetail.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { IsPrintSection = printSection });
                    return;
                }
                if (name.StartsWith("ProductName2_"))
                {
                    context.Item.Cancel = true;
                    context.Item.Value = context.GetValue(BodyItemDef.ProductName2);
                    this.TwoStepsItemManagerDetail.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { IsPrintSection = printSection });
                    return;
                }
                if (name.StartsWith("ProductName2Bottom_"))
                {
                    context.Item.Cancel = true;
                    context.Item.Value = context.GetValue("ProductName2Bottom");
                    this.TwoStepsItemManagerDetail.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6) { IsPrintSection = printSection });
                    return;
                }
                if (name == "ProductCode")
                {
                    this.DrawProductCode(context, body.MasterKubun, body.SenpoSyohinCode);
                    return;
                }
                if (name == "WarehouseCode")
                {
                    this.DrawCode(context, base.SysInfo.SokoKeta, !ray.ray_str0.Contains("Z"));
                    return;
                }
                if (name == "Amount")
                {
                    // The quantity's decimals come from GetSuryoKeta, based on the unit type and
                    // stored digits, while the loose quantity below uses SuryoKeta directly.
                    var digit = GetSuryoKeta(body.TaniKubun, body.SuryoKeta);
                    this.DrawAmount(context, body.Suryo, digit, body.MasterKubun);
                    return;
                }
                if (name == "TaniKubun1Amount")
                {
                    this.DrawAmount(context, body.BaraSuryo, body.SuryoKeta, body.MasterKubun);
                    return;
                }
                if (name == BodyItemDef.UnitPrice || name == BodyItemDef.ProductItem1 || name == BodyItemDef.ProductItem2 || name == BodyItemDef.ProductItem3 ||
                    name == BodyItemDef.StockingItem1 || name == BodyItemDef.StockingItem2 || name == BodyItemDef.StockingItem3)
                {
                    // Each of these names holds a decimal value, so the cast depends on GetValue
                    // returning a decimal. Unit price uses the body's digits, and added items use
                    // GetAddItemDigit.
                    var value = (decimal)context.GetValue(name);
                    var digit = Digit.Zero;
                    switch (name)
                    {
                        case BodyItemDef.UnitPrice:
                            digit = body.TankaKeta;
                            break;
                        case BodyItemDef.Amount:
                            digit = body.SuryoKeta;
                            break;
                        default:
                            digit = this.GetAddItemDigit(name);
                            break;
                    }
                    this.DrawDecimalItem(context, value, digit);
                    return;
                }
                if (name == BodyItemDef.Money || name == BodyItemDef.TaxOutDetails || name == BodyItemDef.TaxInDetails)
                {
                    // Money and detail tax cells are formatted as plain money text without prefix
                    // or suffix.
                    var text = OutputUtilityEx.GetMoneyText((decimal)context.Item.Value, context, string.Empty, string.Empty);
                    this.SetValue(context, text);
                    return;
                }
                if (name == BodyItemDef.Count)
                {
                    OutputTool.DrawIrisu(context, body.IrisuKeta, ray);
                    return;
                }
                if (name == "Boxes")
                {
                    OutputTool.DrawHakosu(context, body.HakosuKeta, ray);
                    return;
                }
                if (name == BodyItemDef.Zeiritsu)
                {
                    // Lines of master type Other show no tax rate. For other lines the keigen mark
                    // is added when the tax kind is Keigen.
                    if (body.MasterKubun == MasterType.Other)
                    {
                        context.Item.Cancel = true;
                        return;
                    }
                    OutputTool.DrawZeiritsu(context, ray, body.HACD.ShireZeiSyubetsu == TaxKind.Keigen, this.SysInfo.KeigenZeiritsuMark);
                    return;
                }
                if (name == BodyItemDef.TaniKubun1Unit)
                {
                    this.SetValue(context, body.TaniKubun1Tani);
                    return;
                }
                if (name == BodyItemDef.TaniKubun)
                {
                    context.Item.Value = KomokuEdit.GetTaniKubunMei(body.TaniKubun, this.SysInfo);
                    return;
                }
                if (name == BodyItemDef.TaniComment)
                {
                    this.SetValue(context, body.TaniComment);
                    return;
                }
            }
        }
        /// <summary>
        /// Picks the source of a total by print condition. Top and last totals come from the
        /// header: the order totals when numbering is off, or the slip's own totals when it is on.
        /// TotalForAll reads the running slip accumulator, PageTotalForAll reads the page
        /// accumulator, and any other condition gives 0.
        /// </summary>
        private decimal GetTotal(PrintTotalCondition totalCondition, string itemName)
        {
            decimal total = 0;
            switch (totalCondition)
            {
                case PrintTotalCondition.TotalForLast:
                case PrintTotalCondition.TotalForTop:
                    if (!this.DoRankSuffix)
                    {
                        total = this.GetSingleSlipTotal(itemName);
                    }
                    else
                    {
                        total = this.GetSlipTotal(itemName);
                    }
                    break;
                case PrintTotalCondition.TotalForAll:
                    total = this.SlipTotal.Get(this.GetTotalKey(itemName));
                    break;
                case PrintTotalCondition.PageTotalForAll:
                    total = this.PageTotal.Get(this.GetTotalKey(itemName));
                    break;
                default:
                    break;
            }
            return total;
        }
        /// <summary>
        /// Parks a drawn total according to its condition and cancels the cell, just as the
        /// money-total branch does inline. A condition other than the three handled leaves the item
        /// to draw normally.
        /// </summary>
        private void DrawTotalItem(DocumentContext context, BERAY ray, PrintTotalCondition totalCondition)
        {
            // intg26 above 6 is passed on to AutoLayoutItem as the flag named here.
            bool hasMinLineAddConditionCount = ray.ray_intg26 > 6;
            if (totalCondition == PrintTotalCondition.TotalForLast)
            {
                var autoLayoutItem = new AutoLayoutItem(context, hasMinLineAddConditionCount);
                var target = this.m_LastPageTotalItemList.Find(item => item.Name == autoLayoutItem.Name && item.Section == autoLayoutItem.Section);
                if (target == null)
                {
                    this.m_LastPageTotalItemList.Add(autoLayoutItem);
                }
                else
                {
                    target.Text = autoLayoutItem.Text;
                }
                context.Item.Cancel = true;
                return;
            }
            if (totalCondition == PrintTotalCondition.PageTotalForAll)
            {
                this.m_PageTotalItemList.Add(new AutoLayoutItem(context, hasMinLineAddConditionCount));
                context.Item.Cancel = true;
                return;
            }
            if (totalCondition == PrintTotalCondition.TotalForTop)
            {
                var autoLayoutItem = new AutoLayoutItem(context, hasMinLineAddConditionCount);
                var target = this.m_TopPageTotalItemList.Find(item => item.Name == autoLayoutItem.Name && item.Section == autoLayoutItem.Section);
                if (target == null)
                {
                    this.m_TopPageTotalItemList.Add(autoLayoutItem);
                }
                else
                {
                    target.Text = autoLayoutItem.Text;
                }
                context.Item.Cancel = true;
                return;
            }
        }
        /// <summary>
        /// Returns false for detail fields that a line of the given master type must not show.
        /// Ratio and Set hide the same fields. SetParts hides the same fields except Amount,
        /// TaniKubun1Amount, Unit and TaniKubun1Unit, which stay visible. Other hides money, tax,
        /// remarks, warehouse and added fields. Souko and any other type show everything.
        /// </summary>
        private bool CheckMasterKubun(MasterType masterType, string itemName)
        {
            switch (masterType)
            {
                case MasterType.Ratio:
                    if (itemName.StartsWith("ModelNumber_") || itemName.StartsWith("ModelNumberBottom_") || itemName == BodyItemDef.Color || itemName == BodyItemDef.Size ||
                        itemName == BodyItemDef.WarehouseCode || itemName == BodyItemDef.WarehouseName || itemName == BodyItemDef.Count || itemName == BodyItemDef.Boxes ||
                        itemName == BodyItemDef.Amount || itemName == BodyItemDef.TaniKubun1Amount || itemName == BodyItemDef.Unit || itemName == BodyItemDef.TaniKubun1Unit ||
                        itemName == BodyItemDef.UnitPrice || itemName == BodyItemDef.StockingItem1 || itemName == BodyItemDef.StockingItem2 || itemName == BodyItemDef.StockingItem3 ||
                        itemName == BodyItemDef.ProductItem1 || itemName == BodyItemDef.ProductItem2 || itemName == BodyItemDef.ProductItem3 || itemName == BodyItemDef.TaniKubun ||
                        itemName == BodyItemDef.TaniComment)
                    {
                        return false;
                    }
                    break;
                case MasterType.Set:
                    if (itemName.StartsWith("ModelNumber_") || itemName.StartsWith("ModelNumberBottom_") || itemName == BodyItemDef.Color || itemName == BodyItemDef.Size ||
                        itemName == BodyItemDef.WarehouseCode || itemName == BodyItemDef.WarehouseName || itemName == BodyItemDef.Count || itemName == BodyItemDef.Boxes ||
                        itemName == BodyItemDef.Amount || itemName == BodyItemDef.TaniKubun1Amount || itemName == BodyItemDef.Unit || itemName == BodyItemDef.TaniKubun1Unit ||
                        itemName == BodyItemDef.UnitPrice || itemName == BodyItemDef.StockingItem1 || itemName == BodyItemDef.StockingItem2 || itemName == BodyItemDef.StockingItem3 ||
                        itemName == BodyItemDef.ProductItem1 || itemName == BodyItemDef.ProductItem2 || itemName == BodyItemDef.ProductItem3 || itemName == BodyItemDef.TaniKubun ||
                        itemName == BodyItemDef.TaniComment)
                    {
                        return false;
                    }
                    break;
                case MasterType.SetParts:
                    if (itemName.StartsWith("ModelNumber_") || itemName.StartsWith("ModelNumberBottom_") || itemName == BodyItemDef.Color || itemName == BodyItemDef.Size ||
                        itemName == BodyItemDef.WarehouseCode || itemName == BodyItemDef.WarehouseName || itemName == BodyItemDef.Count || itemName == BodyItemDef.Boxes ||
                        itemName == BodyItemDef.UnitPrice || itemName == BodyItemDef.StockingItem1 || itemName == BodyItemDef.StockingItem2 || itemName == BodyItemDef.StockingItem3 ||
                        itemName == BodyItemDef.ProductItem1 || itemName == BodyItemDef.ProductItem2 || itemName == BodyItemDef.ProductItem3 || itemName == BodyItemDef.TaniKubun ||
                        itemName == BodyItemDef.TaniComment)
                    {
                        return false;
                    }
                    break;
                case MasterType.Other:
                    if (itemName == BodyItemDef.WarehouseCode || itemName == BodyItemDef.WarehouseName || itemName == BodyItemDef.UnitPrice || itemName == BodyItemDef.Money || itemName == BodyItemDef.TaxInDetails ||
                        itemName == BodyItemDef.TaxOutDetails || itemName == BodyItemDef.TaxIncludedDivision || itemName == BodyItemDef.TaxDivision || itemName == BodyItemDef.Remarks ||
                        itemName == BodyItemDef.StockingItem1 || itemName == BodyItemDef.StockingItem2 || itemName == BodyItemDef.StockingItem3 || itemName == BodyItemDef.ProductItem1 ||
                        itemName == BodyItemDef.ProductItem2 || itemName == BodyItemDef.ProductItem3 || itemName == BodyItemDef.TaniKubun || itemName == BodyItemDef.TaniComment)
                    {
                        return false;
                    }
                    break;
                default:
                    break;
            }
            return true;
        }
        /// <summary>
        /// Returns the current slip's precomputed total for a total item name, or 0 for a name not
        /// listed.
        /// </summary>
        private decimal GetSlipTotal(string itemName)
        {
            switch (this.GetTotalItemName(itemName))
            {
                case "BoxesTotal":
                    return this.CurrentHeader.BoxesTotal;
                case "MoneyTotal":
                    return this.CurrentHeader.MoneyTotal;
                case "TaxOutTotal":
                    return this.CurrentHeader.TaxOutTotal;
                case "TaxInTotal":
                    return this.CurrentHeader.TaxInTotal;
                case "TaxIncludedTotal":
                    return this.CurrentHeader.TaxIncludedTotal;
                case "AmountTotal":
                    return this.CurrentHeader.AmountTotal;
                case "TaniKubun1AmountTotal":
                    return this.CurrentHeader.TaniKubun1AmountTotal;
                case "ProductItem1Total":
                    return this.CurrentHeader.ProductItem1Total;
                case "ProductItem2Total":
                    return this.CurrentHeader.ProductItem2Total;
                case "ProductItem3Total":
                    return this.CurrentHeader.ProductItem3Total;
                case "StockingItem1Total":
                    return this.CurrentHeader.StockingItem1Total;
                case "StockingItem2Total":
                    return this.CurrentHeader.StockingItem2Total;
                case "StockingItem3Total":
                    return this.CurrentHeader.StockingItem3Total;
                default:
                    break;
            }
            return 0;
        }
        /// <summary>
        /// For single-slip output, money and tax totals come from the order's OrderTotal, with the
        /// tax-included figure taken as amount plus outside tax. Every other name falls back to the
        /// header totals.
        /// </summary>
        private decimal GetSingleSlipTotal(string itemName)
        {
            switch (this.GetTotalItemName(itemName))
            {
                case "MoneyTotal":
                    return ((BEOrder)this.CurrentHeader).OrderTotal.KingakuGokei;
                case "TaxOutTotal":
                    return ((BEOrder)this.CurrentHeader).OrderTotal.SotoZeiGokei;
                case "TaxInTotal":
                    return ((BEOrder)this.CurrentHeader).OrderTotal.UchiZeiGokei;
                case "TaxIncludedTotal":
                    return (((BEOrder)this.CurrentHeader).OrderTotal.KingakuGokei + ((BEOrder)this.CurrentHeader).OrderTotal.SotoZeiGokei);
                default:
                    break;
            }
            return this.GetSlipTotal(itemName);
        }
        /// <summary>
        /// Draws each two-step detail pair for the record just output, then clears both managers,
        /// so the next record starts with empty lists.
        /// </summary>
        private void DrawTwoStepItemDetail(DrawContext drawContext)
        {
            this.DrawTwoStepDetail(drawContext, "ProductName", "ProductNameBottom");
            this.DrawTwoStepDetail(drawContext, "ProductName2", "ProductName2Bottom");
            this.DrawTwoStepDetail(drawContext, "ModelNumber", "ModelNumberBottom");
            this.DrawTwoStepDetailOnlyOneSide(drawContext, "ProductName", "ProductNameBottom");
            this.DrawTwoStepDetailOnlyOneSide(drawContext, "ProductName2", "ProductName2Bottom");
            this.TwoStepsItemManagerDetail.Clear();
            this.TwoStepsItemManagerDetailOnlyOneSide.Clear();
        }
        /// <summary>
        /// Draws the supplier and direct-delivery name pairs queued during header handling, then
        /// clears the header manager.
        /// </summary>
        private void DrawTwoStepHeader(DrawContext drawContext)
        {
            this.DrawTwoStepHeader(drawContext, "SupplierName1", "SupplierName1Bottom");
            this.DrawTwoStepHeader(drawContext, "DirectName1", "DirectName1Bottom");
            this.TwoStepsItemManagerHeader.Clear();
        }
        /// <summary>
        /// Builds one KeisyoManager for the supplier and one for the direct-delivery party. Each
        /// maps layout item names to the header's values, so DrawKeisyo can place the honorific
        /// after the right name line.
        /// </summary>
        private void DrawAutoLayoutItem(DrawContext drawContext)
        {
            var keisyoManagerSupplier = new KeisyoManager();
            keisyoManagerSupplier.Names.Keisyo = "SupplierHonorificTitle";
            keisyoManagerSupplier.Names.Name1 = "SupplierName1";
            keisyoManagerSupplier.Names.Name1Bottom = "SupplierName1Bottom";
            keisyoManagerSupplier.Names.Name2 = "SupplierName2";
            keisyoManagerSupplier.Names.Senpo = "SupplierChargeName";
            keisyoManagerSupplier.Values.Name1 = this.CurrentHeader.SupplierName1;
            keisyoManagerSupplier.Values.Name2 = this.CurrentHeader.SupplierName2;
            keisyoManagerSupplier.Values.Senpo = this.CurrentHeader.SupplierChargeName;
            // The supplier's contact honorific comes from the order header, while the
            // direct-delivery one below comes from ChokusosakiFMS.
            keisyoManagerSupplier.SenpoKeiyo = ((BEOrder)this.CurrentHeader).OrderHeader.Keisyo2;
            this.DrawKeisyo(drawContext, keisyoManagerSupplier);
            var keisyoManagerDirect = new KeisyoManager();
            keisyoManagerDirect.Names.Keisyo = "DirectHonorificTitle";
            keisyoManagerDirect.Names.Name1 = "DirectName1";
            keisyoManagerDirect.Names.Name1Bottom = "DirectName1Bottom";
            keisyoManagerDirect.Names.Name2 = "DirectName2";
            keisyoManagerDirect.Names.Senpo = "DirectChargeName";
            keisyoManagerDirect.Values.Name1 = this.CurrentHeader.DirectName1;
            keisyoManagerDirect.Values.Name2 = this.CurrentHeader.DirectName2;
            keisyoManagerDirect.Values.Senpo = this.CurrentHeader.DirectChargeName;
            keisyoManagerDirect.SenpoKeiyo = ((BEOrder)this.CurrentHeader).ChokusosakiFMS.fms_keisyo;
            this.DrawKeisyo(drawContext, keisyoManagerDirect);
        }
        /// <summary>
        /// After each record: draws the two-step detail items, updates the digit caches from
        /// warehouse lines, and remembers the body for NeedToNextPage and the summary.
        /// </summary>
        protected override void OnEndRecordOutput(DocumentContext context)
        {
            base.OnEndRecordOutput(context);
            this.DrawTwoStepItemDetail(context.DrawContext);
            // Caches are updated only from default rows of Souko lines. Those are the only lines
            // whose quantities feed AmountTotal and TaniKubun1AmountTotal.
            if (context.RowType == RowTypeDef.Default)
            {
                var body = context.Record as PrintEntityBody;
                if (body != null && body.MasterKubun == MasterType.Souko)
                {
                    this.SetDigitCacheSuryo(GetSuryoKeta(body.TaniKubun, body.SuryoKeta));
                    this.SetDigitCacheTaniKubun1Suryo(body.SuryoKeta);
                    this.SetDigitCacheHakosu(body.HakosuKeta);
                }
            }

            PrintEntityBody printEntityBody = context.Record as PrintEntityBody;
            if (printEntityBody != null)
            {
                this.m_LastPrintEntityBody = printEntityBody;
            }
        }
        /// <summary>
        /// Draws everything parked during the page, then clears it: page totals on every page, top
        /// totals on page one of a slip, and last totals when the slip changes or the document
        /// ends. It then draws header names, honorifics and the tax breakdown. Top and last lists
        /// are cleared on every page, so they hold only what the page itself collected.
        /// </summary>
        protected override void OnEndPage(DocumentContext context)
        {
            base.OnEndPage(context);
            this.m_PageTotalItemList.ForEach(item => OutputUtilityEx.DrawItemCore(context.DrawContext, item));
            this.m_PageTotalItemList.Clear();
            if (this.PageInSlip == 1)
            {
                this.m_TopPageTotalItemList.ForEach(item => OutputUtilityEx.DrawItemCore(context.DrawContext, item));
            }
            if (this.IsChangeNextSlip || context.DocumentEndRecord)
            {
                this.m_LastPageTotalItemList.ForEach(item => OutputUtilityEx.DrawItemCore(context.DrawContext, item));
            }
            this.m_LastPageTotalItemList.Clear();
            this.m_TopPageTotalItemList.Clear();

            // Header two-step names are drawn before the honorifics, and the auto-layout and
            // bottom-text managers are cleared only after both have been drawn.
            this.DrawTwoStepHeader(context.DrawContext);
            this.DrawAutoLayoutItem(context.DrawContext); 
            this.AutoLayoutItemManager.Clear();
            this.TwoStepsBottomText.Clear();

            this.DrawZeiUchiwake(context);
        }

        /// <summary>
        /// Resets all tax sums so that a second run of the document does not carry earlier amounts.
        /// </summary>
        protected override void OnBeginDocument(DocumentContext context)
        {
            base.OnBeginDocument(context);
            this.m_TaxTotalManager.Clear();
            this.m_TaxSyubetsuTotalManager.Clear();
            this.m_KingakuTotalManager.Clear();
            this.m_UchizeiTotalManager.Clear();
        }

        /// <summary>
        /// With sequential numbering, the last slip number is passed back for saving only on real
        /// output: printing, writing a file, or the Preview output type when IsPreview is false.
        /// </summary>
        protected override void OnEndDocument(DocumentContext context)
        {
            if (this.DoRankSuffix && ((context.OutputType == OutputType.Printer) ||
                  (context.OutputType == OutputType.Preview && !context.IsPreview) || (context.OutputType == OutputType.File)))
            {
                m_OrderCondition.UpdateDenpyoNo = this.m_LastSlipNumber;
                m_OrderCondition.IsUpdateDenpyoNo = true;
            }
            base.OnEndDocument(context);
        }
        /// <summary>
        /// Maps a total item name to its accumulator key. An unknown name gives an empty string.
        /// </summary>
        private string GetTotalKey(string itemName)
        {
            switch (this.GetTotalItemName(itemName))
            {
                case "BoxesTotal":
                    return TotalKeyDef.Hakosu;
                case "AmountTotal":
                    return TotalKeyDef.Suryo;
                case "TaniKubun1AmountTotal":
                    return TotalKeyDef.TaniKubun1Suryo;
                case "MoneyTotal":
                    return TotalKeyDef.Kingaku;
                case "TaxOutTotal":
                    return TotalKeyDef.Sotozei;
                case "TaxIncludedTotal":
                    return TotalKeyDef.Zeikomi;
                case "TaxInTotal":
                    return TotalKeyDef.Uchizei;
                case "ProductItem1Total":
                    return TotalKeyDef.SyohinKomoku1;
                case "ProductItem2Total":
                    return TotalKeyDef.SyohinKomoku2;
                case "ProductItem3Total":
                    return TotalKeyDef.SyohinKomoku3;
                case "StockingItem1Total":
                    return TotalKeyDef.ShireKomoku1;
                case "StockingItem2Total":
                    return TotalKeyDef.ShireKomoku2;
                case "StockingItem3Total":
                    return TotalKeyDef.ShireKomoku3;
                default:
                    break;
            }
            return string.Empty;
        }

        /// <summary>
        /// Prints the parked breakdown comments by page condition, using each item's
        /// PrintCondition1. It then clears all three lists whether or not they were printed.
        /// </summary>
        private void DrawZeiUchiwake(DocumentContext context)
        {
            if (this.PageInSlip == 1)
            {
                this.m_ZeiUchiwakeItemTopList.ForEach(item => OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1));
            }
            this.m_ZeiUchiwakeItemAllList.ForEach(item => OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1));
            if (this.IsChangeNextSlip || context.DocumentEndRecord)
            {
                this.m_ZeiUchiwakeItemLastList.ForEach(item => OutputUtilityEx.DrawCommentCore(context.DrawContext, item, item.PrintCondition1));
            }
            this.m_ZeiUchiwakeItemTopList.Clear();
            this.m_ZeiUchiwakeItemAllList.Clear();
            this.m_ZeiUchiwakeItemLastList.Clear();
        }

        /// <summary>
        /// Builds the header-level breakdown text: the caption, then one line per entry that has
        /// tax or an amount at a non-zero rate. It sorts the list passed in, in place, by
        /// descending rate then tax kind.
        /// </summary>
        private string CreateZeiUchiwakeString(List<BEInputHACZ> beZeiUchiwakeList)
        {
            // An empty string is returned when nothing qualifies. The ZeiUchiwake_ handler then
            // parks an item with empty text.
            if (beZeiUchiwakeList == null || beZeiUchiwakeList.Count(target => (target.SotoZeiGokei + target.UchiZeiGokei) != 0 ||
                    (target.KingakuGokei != 0 && target.ZeiRitsu != 0 && ((BEOrder)this.CurrentHeader).OrderHeader?.SyohizeiTsuchi != CalcTaxKan.ExclusionJori)) == 0)
            {
                return string.Empty;
            }
            var uchiwake = KomokuEdit.ZeiUchiwakeCaption;
            beZeiUchiwakeList.Sort((x, y) => {
                int res = y.ZeiRitsu.CompareTo(x.ZeiRitsu);
                if (res == 0)
                {
                    res = y.ShireZeiSyubetsu.CompareTo(x.ShireZeiSyubetsu);
                }
                return res;
            });
            beZeiUchiwakeList.ForEach(hacz => {
                if ((hacz.SotoZeiGokei + hacz.UchiZeiGokei) != 0 || (hacz.KingakuGokei != 0 && hacz.ZeiRitsu != 0))
                {
                    uchiwake += Environment.NewLine + KomokuEdit.EditZeiUchiwakeText(
                        hacz.ZeiRitsu, hacz.KingakuGokei, hacz.SotoZeiGokei, hacz.UchiZeiGokei, 0, hacz.ShireZeiSyubetsu, this.SysInfo.KeigenZeiritsuMark);
                }
            });
            return uchiwake;
        }

        /// <summary>
        /// Rebuilds the breakdown for the current slip from its order details, summing amount,
        /// outside tax and inside tax per (rate, tax kind). For example, two 10 percent normal
        /// lines of 1000 and 500 become one entry with KingakuGokei 1500.
        /// </summary>
        private List<BEInputHACZ> GetSlipZeiUchiwake()
        {
            List<BEInputHACZ> zeiUchiwakeList = new List<BEInputHACZ>();

            if (((BEOrder)this.CurrentHeader).OrderDetailList != null)
            {
                foreach (var orderDetail in ((BEOrder)this.CurrentHeader).OrderDetailList)
                {
                    // Details with no tax are skipped unless they have an amount at a non-zero
                    // rate while SyohizeiTsuchi is not ExclusionJori.
                    if (!((orderDetail.SotoZeigaku + orderDetail.UchiZeigaku) != 0 || (orderDetail.Kingaku != 0 && orderDetail.ZeiRitsu != 0 &&
                            ((BEOrder)this.CurrentHeader).OrderHeader?.SyohizeiTsuchi != CalcTaxKan.ExclusionJori)))
                    {
                        continue;
                    }
                    var target = zeiUchiwakeList.Find(t => t.ZeiRitsu == orderDetail.ZeiRitsu && t.ShireZeiSyubetsu == orderDetail.ZeiSyubetsu);
                    if (target != null)
                    {
                        target.KingakuGokei += orderDetail.Kingaku;
                        target.SotoZeiGokei += orderDetail.SotoZeigaku;
                        target.UchiZeiGokei += orderDetail.UchiZeigaku;
                    }
                    else
                    {
                        zeiUchiwakeList.Add(new BEInputHACZ() {
                            HeaderId = orderDetail.HeaderId,
                            ZeiRitsu = orderDetail.ZeiRitsu,
                            KingakuGokei = orderDetail.Kingaku,
                            SotoZeiGokei = orderDetail.SotoZeigaku,
                            UchiZeiGokei = orderDetail.UchiZeigaku,
                            ShireZeiSyubetsu = orderDetail.ZeiSyubetsu,
                        });
                    }
                }
            }

            return zeiUchiwakeList;
        }

        /// <summary>
        /// Finds the other half of a product name column pair among the flid 2 layout rows. A top
        /// row's eda maps to eda+1 and a bottom row's to eda-1, so 132 pairs with 133. It returns
        /// null for other rows, for a null input, or when no partner exists.
        /// </summary>
        private BERAY GetZeiUchiwakePairItem(BERAY mainItem)
        {
            if (mainItem == null)
            {
                return null;
            }

            var hac = this.BERAYCollection.FindAll(ray => ray.ray_flid == 2);
            if (mainItem.ray_eda == 102 || mainItem.ray_eda == 132 ||
                mainItem.ray_eda == 502 || mainItem.ray_eda == 532 ||
                mainItem.ray_eda == 802 || mainItem.ray_eda == 832 ||
                mainItem.ray_eda == 1102 || mainItem.ray_eda == 1132)
            {
                return hac.Find(ray => ray.ray_eda == mainItem.ray_eda + 1);
            }
            if (mainItem.ray_eda == 103 || mainItem.ray_eda == 133 ||
                mainItem.ray_eda == 503 || mainItem.ray_eda == 533 ||
                mainItem.ray_eda == 803 || mainItem.ray_eda == 833 ||
                mainItem.ray_eda == 1103 || mainItem.ray_eda == 1133)
            {
                return hac.Find(ray => ray.ray_eda == mainItem.ray_eda - 1);
            }

            return null;
        }
        #endregion
    }
}
