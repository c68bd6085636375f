/*
 * Turns a batch of payment records (BES5100) into printable rows for the SR200 format and runs the
 * print engine on them. The factory members build the design layout and output document from the
 * BERAY layout settings. AddEntityListFF walks the batch in input order and dispatches on each
 * row's DataKubun. A row is emitted only when the design layout defines the matching row type and
 * the flid-2 BERAY settings allow it. Per-call state (the m_Key fields, the per-variant total
 * lists, the slip-tax insertion index) is reset at the start of each call and carries data from
 * one row to the next, so row order matters. Total and tax breakdown rows are collected during the
 * walk and added after it; the records then go to the engine document, optionally with hikae
 * copies, the payee's page total is set, and the engine executes.
 */
namespace TORMETO.Kon.Client.Format.SR200
{
    using TORMETO.Controls;
    using TORMETO.BaseFramework;
    using TORMETO.Kon.BusinessEntity;
    using TORMETO.Kon.ClientProxy;
    using TORMETO.Kon.ClTools;
    using TORMETO.Kon.Common;
    using TORMETO.Kon.Tools;
    using TORMETO.Kon.Client.Format.Output;
    using TORMETO.OutputTools;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Factory and row builder for the SR200 payment statement. It reads layout settings from the
    /// inherited BERAYCollection, mostly by ray_flid and ray_eda, and its print options from
    /// m_Condition.
    /// </summary>
    public class DesignLayoutFactoryShiharai : DesignLayoutFactoryBase
    {

        /// <summary>
        /// NyukasakiCode of the last detail row handled in the current AddEntityListFF call.
        /// CheckInjiFlag compares the current row against it when the classification is
        /// Shiharaisaki. It is reset to an empty string at the start of each call.
        /// </summary>
        string m_KeyCode;
        int m_KeyDenpyoNo;

        /// <summary>
        /// Twelve date keys in a 3 x 4 grid. The first index picks the eda family: 200/201/202 for
        /// Seikyu rows and 220/221/222 for Shire rows. The second index picks the variant: base,
        /// +400, +700 or +1000, so m_KeyDate2_3 pairs with eda 901 or 921. Each key holds the date
        /// last recorded for its slot so CheckInjiFlag can tell whether the next row's date
        /// differs. A key only moves when the layout has a flid-2 setting for that eda.
        /// </summary>
        BaseFramework.IntDate m_KeyDate1_1;
        BaseFramework.IntDate m_KeyDate1_2;
        BaseFramework.IntDate m_KeyDate1_3;
        BaseFramework.IntDate m_KeyDate1_4;
        BaseFramework.IntDate m_KeyDate2_1;
        BaseFramework.IntDate m_KeyDate2_2;
        BaseFramework.IntDate m_KeyDate2_3;
        BaseFramework.IntDate m_KeyDate2_4;
        BaseFramework.IntDate m_KeyDate3_1;
        BaseFramework.IntDate m_KeyDate3_2;
        BaseFramework.IntDate m_KeyDate3_3;
        BaseFramework.IntDate m_KeyDate3_4;

        #region コンストラクタ

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <remarks>デザイナでの利用のみ想定</remarks>
        public DesignLayoutFactoryShiharai()
        {
        }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="callerId">呼び出し元画面コード</param>
        /// <param name="layoutNo">現在使用している帳票レイアウトの番号</param>
        /// <param name="beCondition">印字条件情報</param>
        /// <param name="owner">このインスタンスを呼び出す親ウインドへの参照</param>
        /// <remarks>印刷処理での利用のみ想定</remarks>
        public DesignLayoutFactoryShiharai(string callerId, int layoutNo, BES5100Condition beCondition, IWin32Window owner)
            : base(callerId, layoutNo, beCondition.SysInfo, owner)
        {
            // This replaces the default condition created by the field initializer. The base call
            // above already dereferences beCondition.SysInfo, so beCondition must not be null.
            m_Condition = beCondition;
        }

        #endregion

        /// <summary>
        /// The initializer gives the designer-only constructor a non-null condition.
        /// AddEntityListFF and CalcPageTotal read m_Condition unconditionally.
        /// </summary>
        BES5100Condition m_Condition = new BES5100Condition();
        /// <summary>
        /// Tells the base factory which format this factory serves; it always reports SR200.
        /// </summary>
        protected override FormatType ModuleType
        {
            get { return FormatType.SR200; }
        }

        #region DesignLayoutFactoryBase実装部

        /// <summary>
        /// FWでデザインレイアウトのインスタンスを作成します。
        /// </summary>
        /// <param name="colorMode">FWレイアウトの作成の際に使用する色モード</param>
        /// <returns>デザインレイアウトデータのインスタンス</returns>
        public override OutputDesignLayout CreateOutputDesignLayout(bool colorMode)
        {
            // The layout is built from the current BERAY settings and SysInfo, and the builder
            // turns it into the engine's design layout. The row types it defines are what
            // rowTypesExists in AddEntityListFF checks against, so a row type missing here
            // suppresses the matching rows.
            FWLayoutShiharai layout = new FWLayoutShiharai(this.BERAYCollection, this.SysInfo, colorMode);
            OutputDesignBuilderShiharai builder = new OutputDesignBuilderShiharai(layout);
            return builder.ToDesignLayout();
        }

        /// <summary>
        /// AddEntityListFF casts engine.Document to this document type and relies on its
        /// ShiharaisakiList and MainPage, so the engine should be given a document created here.
        /// </summary>
        public override OutputDocument CreateOutputDocument()
        {
            return new OutputDocumentShiharai(this.SysInfo, this.BERAYCollection);
        }

        /// <summary>
        /// 明細の行数を取得します
        /// </summary>
        /// <param name="paperRay">帳票BE</param>
        /// <returns>明細の行数</returns>
        internal override int GetDetailCount(BERAY paperRay)
        {
            //SR210は固定で1件のみ
            return 1;
        }

        /// <summary>
        /// 帳票の品目チェック欄を確認する
        /// </summary>
        /// <param name="layoutNo">レイアウト番号</param>
        /// <returns>True：チェックあり False：以外</returns>
        public bool IsItem(int layoutNo)
        {
            // Returns true only when the settings are loaded and at least one flid-2 setting has
            // ray_rayno equal to layoutNo. For example, settings with ray_rayno 3 and 5 return
            // true for 5 and false for 4. A null collection also returns false.
            if (this.BERAYCollection != null)
            {
                // The filtered list is built only to be counted; any single match is enough for a
                // true result.
                var temp = this.BERAYCollection.Where(be => be.ray_rayno == layoutNo && be.ray_flid == 2).ToList();

                if (temp.Count < 1)
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Builds the output rows for one batch and prints them. Rows are processed in order, and
        /// many rows add nothing unless the layout defines their row type. Grouped totals and tax
        /// breakdown rows are attached after the walk. The rows are then added to the engine
        /// document, followed by hikae copies when requested. PageTotal is set on the payee entry
        /// matching the first row, and the method returns true only when engine execution reports
        /// Ok. With a null addList no rows are built, but MainPage initialisation, the empty
        /// AddRecords and the engine run still happen.
        /// </summary>
        public bool AddEntityListFF(OutputEngine engine, List<BES5100> addList)
        {
            // The `as` cast yields null for any other document type, and ShiharaisakiList and
            // MainPage are read from this reference below, so the engine's document must be an
            // OutputDocumentShiharai.
            var outputDocument = engine.Document as OutputDocumentShiharai;
            // Rows are mostly appended in input order, but the slip-tax branch inserts at earlier
            // positions and the total rows may be inserted mid-list by AddShireGokeiRow.
            var outputTarget = new List<S5100OutputEntityFF>();
            // The statement style drives most branches. AgeSanjuMei suppresses most per-row
            // output, IchizenNo enables the slip-tax and stocking-summary rules, and CalcPageTotal
            // treats MeisaiNo and IchizenNo alike.
            var yoshikiType = m_Condition.MeisaisyoYoshikiType;

            // True when the design layout defines a row type with exactly this name. Nearly every
            // branch checks it first, so a row type missing from the layout silently drops those
            // rows rather than failing.
            Func<string, bool> rowTypesExists =
                            rowTypeDef => engine.DesignLayout.RowTypes.Exists(
                                row => row.TypeName == rowTypeDef);

            // Scratch list shared by the detail-row branch. It is reassigned for every date slot,
            // so its count always refers to the setting looked up just before.
            List<BERAY> berayItem = null;

            // Resetting here makes each call independent. The first detail row of a batch is
            // compared against an empty code and default dates, so its date flags come out true
            // unless its dates equal a default IntDate and the code check does not apply.
            m_KeyCode = "";
            m_KeyDenpyoNo = 0;

            // Each key gets a fresh default IntDate; keys with no matching layout setting keep
            // this value for the whole call.
            m_KeyDate1_1 = new IntDate();
            m_KeyDate1_2 = new IntDate();
            m_KeyDate1_3 = new IntDate();
            m_KeyDate1_4 = new IntDate();
            m_KeyDate2_1 = new IntDate();
            m_KeyDate2_2 = new IntDate();
            m_KeyDate2_3 = new IntDate();
            m_KeyDate2_4 = new IntDate();
            m_KeyDate3_1 = new IntDate();
            m_KeyDate3_2 = new IntDate();
            m_KeyDate3_3 = new IntDate();
            m_KeyDate3_4 = new IntDate();

            // Index in outputTarget where slip-tax rows for the current Id go; -1 means no
            // position has been reserved yet. beS5100PrevDenKeiRow holds the last slip-tax row
            // seen, so a change of Id can reset that index.
            int addIndexDenKei = -1;
            BES5100 beS5100PrevDenKeiRow = new BES5100();
            // Sixteen total-row accumulators, one per total group (1 to 4) and eda variant (_1 to
            // _4). EditShireGokeiRow either starts a list with a new row or merges the current
            // total into its first row. A list therefore holds one row unless tax-rate aggregation
            // is enabled for that eda. The lists are appended after the walk.
            List<S5100OutputEntityFF> beS5100TotalKeiRow1_1 = new List<S5100OutputEntityFF>();
            List<S5100OutputEntityFF> beS5100TotalKeiRow1_2 = new List<S5100OutputEntityFF>();
            List<S5100OutputEntityFF> beS5100TotalKeiRow1_3 = new List<S5100OutputEntityFF>();
            List<S5100OutputEntityFF> beS5100TotalKeiRow1_4 = new List<S5100OutputEntityFF>();

            List<S5100OutputEntityFF> beS5100TotalKeiRow2_1 = new List<S5100OutputEntityFF>();
            List<S5100OutputEntityFF> beS5100TotalKeiRow2_2 = new List<S5100OutputEntityFF>();
            List<S5100OutputEntityFF> beS5100TotalKeiRow2_3 = new List<S5100OutputEntityFF>();
            List<S5100OutputEntityFF> beS5100TotalKeiRow2_4 = new List<S5100OutputEntityFF>();

            List<S5100OutputEntityFF> beS5100TotalKeiRow3_1 = new List<S5100OutputEntityFF>();
            List<S5100OutputEntityFF> beS5100TotalKeiRow3_2 = new List<S5100OutputEntityFF>();
            List<S5100OutputEntityFF> beS5100TotalKeiRow3_3 = new List<S5100OutputEntityFF>();
            List<S5100OutputEntityFF> beS5100TotalKeiRow3_4 = new List<S5100OutputEntityFF>();

            List<S5100OutputEntityFF> beS5100TotalKeiRow4_1 = new List<S5100OutputEntityFF>();
            List<S5100OutputEntityFF> beS5100TotalKeiRow4_2 = new List<S5100OutputEntityFF>();
            List<S5100OutputEntityFF> beS5100TotalKeiRow4_3 = new List<S5100OutputEntityFF>();
            List<S5100OutputEntityFF> beS5100TotalKeiRow4_4 = new List<S5100OutputEntityFF>();

            // Tax breakdown rows per variant, collected during the walk. After it they are merged
            // into one list, sorted and placed together, rather than appearing among the detail
            // rows.
            List<S5100OutputEntityFF> beS5100ZeiUchiwake_1 = new List<S5100OutputEntityFF>();
            List<S5100OutputEntityFF> beS5100ZeiUchiwake_2 = new List<S5100OutputEntityFF>();
            List<S5100OutputEntityFF> beS5100ZeiUchiwake_3 = new List<S5100OutputEntityFF>();
            List<S5100OutputEntityFF> beS5100ZeiUchiwake_4 = new List<S5100OutputEntityFF>();


            /*印字エリアへ出力項目のセット*/
            if (addList != null)
            {
                // Only the AgeSanjuMei style uses this. When the batch contains no
                // Shiwake_TotalRow, Shiwake_NyukasakiSummaryRow entries go through the total-row
                // logic in their place.
                var isAddData = false;

                if (yoshikiType == YoshikiType.AgeSanjuMei) //明細書2の場合
                {
                    if (addList.Exists(s5100 => s5100.DataKubun == BES5100.DataKubunType.Shiwake_TotalRow) == false)
                    {
                        isAddData = true;
                    }
                }
                // The lambda runs once per record in list order and mutates the shared state
                // declared above. Reordering the input changes date-flag results, merge targets
                // and insertion positions.
                addList.ForEach(s5100 =>
                {
                    // Each input record is wrapped in its own output entity. Later changes go to
                    // this wrapper or to copies of it.
                    var outputEntity = new S5100OutputEntityFF(s5100);

                    //仕入先添字の設定
                    if (outputDocument.ShiharaisakiList.Count > 0)
                    {
                        // Links the row to the most recently registered payee. For example, with
                        // three entries in ShiharaisakiList the index becomes 2; with none it
                        // keeps the entity's default.
                        outputEntity.ShiharaisakiIndex = outputDocument.ShiharaisakiList.Count - 1;
                    }

                    // Only the DataKubun values listed below produce anything; any other kind of
                    // record adds no row.
                    switch (outputEntity.DataKubun)
                    {
                        // Heading rows are not emitted themselves. For styles other than
                        // AgeSanjuMei, one copy per defined ArrivalName_n row type is added, each
                        // relabelled with a different DataKubun, and only when the record
                        // IsNyukasaki and the classification is Shiharaisaki.
                        case BES5100.DataKubunType.Shiwake_HimokuRow:
                            {
                                //入荷先科目名の設定
                                if (yoshikiType != YoshikiType.AgeSanjuMei)
                                {
                                    //入荷先科目名は入荷先ごと表示
                                    if (rowTypesExists("ArrivalName_1"))
                                    {
                                        //入荷先科目名ごとに行を増やしていく
                                        if (outputEntity.IsNyukasaki == true && m_Condition.MeisaiBunrui == MeisaiBunruiType.Shiharaisaki)
                                        {
                                            // A fresh copy per variant keeps the four added rows
                                            // independent, so changing one row's DataKubun does
                                            // not affect the others.
                                            var addrow = new S5100OutputEntityFF(outputEntity);
                                            addrow.DataKubun = BES5100.DataKubunType.Shiwake_HimokuRow;
                                            outputTarget.Add(addrow);
                                        }
                                    }
                                    if (rowTypesExists("ArrivalName_2"))
                                    {
                                        //入荷先科目名ごとに行を増やしていく
                                        if (outputEntity.IsNyukasaki == true && m_Condition.MeisaiBunrui == MeisaiBunruiType.Shiharaisaki)
                                        {
                                            var addrow = new S5100OutputEntityFF(outputEntity);
                                            addrow.DataKubun = BES5100.DataKubunType.Shihonkin_HimokuRow;
                                            outputTarget.Add(addrow);
                                        }
                                    }
                                    if (rowTypesExists("ArrivalName_3"))
                                    {
                                        //入荷先科目名ごとに行を増やしていく
                                        if (outputEntity.IsNyukasaki == true && m_Condition.MeisaiBunrui == MeisaiBunruiType.Shiharaisaki)
                                        {
                                            var addrow = new S5100OutputEntityFF(outputEntity);
                                            addrow.DataKubun = BES5100.DataKubunType.Jigyounushi_HimokuRow;
                                            outputTarget.Add(addrow);
                                        }
                                    }
                                    if (rowTypesExists("ArrivalName_4"))
                                    {
                                        //入荷先科目名ごとに行を増やしていく
                                        if (outputEntity.IsNyukasaki == true && m_Condition.MeisaiBunrui == MeisaiBunruiType.Shiharaisaki)
                                        {
                                            var addrow = new S5100OutputEntityFF(outputEntity);
                                            addrow.DataKubun = BES5100.DataKubunType.Chihou_HimokuRow;
                                            outputTarget.Add(addrow);
                                        }
                                    }
                                }
                                break;
                            }
                        // Detail rows print only for styles other than AgeSanjuMei. Seikyu rows
                        // need the Payment row type and Shire rows need the Default row type; any
                        // other DenpyoSyubetsu adds nothing.
                        case BES5100.DataKubunType.MeisaiGyo:
                            {
                                if (yoshikiType != YoshikiType.AgeSanjuMei)
                                {
                                    if (outputEntity.DenpyoSyubetsu == BES5100.DenpyoSyubetsuType.Seikyu
                                     && rowTypesExists("Payment"))
                                    {
                                        // For each of the twelve date slots the flag is computed
                                        // against the previous key before the key is updated to
                                        // this row's date. For two consecutive rows with the same
                                        // code and the same Hizuke, the first row prints the date
                                        // and the second does not. Swapping the two steps would
                                        // make every comparison equal.
                                        outputEntity.IsHizukeInji1_1 = this.CheckInjiFlag(m_Condition, outputEntity, m_KeyDate1_1, outputEntity.Hizuke);

                                        //支払日表示の場合は伝票日付とする
                                        if (BERAYCollection != null)
                                        {
                                            // The key only advances when a flid-2 setting with eda
                                            // 200 exists. Without it the key stays at its reset
                                            // value, so every row is compared with the default
                                            // date.
                                            berayItem = BERAYCollection.Where(be => be.ray_eda == 200 && be.ray_flid == 2).ToList();
                                            if (berayItem.Count > 0)
                                            {
                                                m_KeyDate1_1 = outputEntity.Hizuke;
                                            }
                                        }

                                        // The second variant uses eda 600, which is the base 200
                                        // plus 400; the next two use +700 and +1000.
                                        outputEntity.IsHizukeInji1_2 = this.CheckInjiFlag(m_Condition, outputEntity, m_KeyDate1_2, outputEntity.Hizuke);

                                        //支払日表示の場合は伝票日付とする
                                        if (BERAYCollection != null)
                                        {
                                            berayItem = BERAYCollection.Where(be => be.ray_eda == 600 && be.ray_flid == 2).ToList();
                                            if (berayItem.Count > 0)
                                            {
                                                m_KeyDate1_2 = outputEntity.Hizuke;
                                            }
                                        }

                                        outputEntity.IsHizukeInji1_3 = this.CheckInjiFlag(m_Condition, outputEntity, m_KeyDate1_3, outputEntity.Hizuke);

                                        //支払日表示の場合は伝票日付とする
                                        if (BERAYCollection != null)
                                        {
                                            berayItem = BERAYCollection.Where(be => be.ray_eda == 900 && be.ray_flid == 2).ToList();
                                            if (berayItem.Count > 0)
                                            {
                                                m_KeyDate1_3 = outputEntity.Hizuke;
                                            }
                                        }

                                        outputEntity.IsHizukeInji1_4 = this.CheckInjiFlag(m_Condition, outputEntity, m_KeyDate1_4, outputEntity.Hizuke);

                                        //支払日表示の場合は伝票日付とする
                                        if (BERAYCollection != null)
                                        {
                                            berayItem = BERAYCollection.Where(be => be.ray_eda == 1200 && be.ray_flid == 2).ToList();
                                            if (berayItem.Count > 0)
                                            {
                                                m_KeyDate1_4 = outputEntity.Hizuke;
                                            }
                                        }

                                        // The second date family follows the same pattern with eda
                                        // 201, 601, 901 and 1201.
                                        outputEntity.IsHizukeInji2_1 = this.CheckInjiFlag(m_Condition, outputEntity, m_KeyDate2_1, outputEntity.Hizuke);

                                        //支払日表示の場合は伝票日付とする
                                        if (BERAYCollection != null)
                                        {
                                            berayItem = BERAYCollection.Where(be => be.ray_eda == 201 && be.ray_flid == 2).ToList();
                                            if (berayItem.Count > 0)
                                            {
                                                m_KeyDate2_1 = outputEntity.Hizuke;
                                            }
                                        }

                                        outputEntity.IsHizukeInji2_2 = this.CheckInjiFlag(m_Condition, outputEntity, m_KeyDate2_2, outputEntity.Hizuke);

                                        //支払日表示の場合は伝票日付とする
                                        if (BERAYCollection != null)
                                        {
                                            berayItem = BERAYCollection.Where(be => be.ray_eda == 601 && be.ray_flid == 2).ToList();
                                            if (berayItem.Count > 0)
                                            {
                                                m_KeyDate2_2 = outputEntity.Hizuke;
                                            }
                                        }

                                        outputEntity.IsHizukeInji2_3 = this.CheckInjiFlag(m_Condition, outputEntity, m_KeyDate2_3, outputEntity.Hizuke);

                                        //支払日表示の場合は伝票日付とする
                                        if (BERAYCollection != null)
                                        {
                                            berayItem = BERAYCollection.Where(be => be.ray_eda == 901 && be.ray_flid == 2).ToList();
                                            if (berayItem.Count > 0)
                                            {
                                                m_KeyDate2_3 = outputEntity.Hizuke;
                                            }
                                        }

                                        outputEntity.IsHizukeInji2_4 = this.CheckInjiFlag(m_Condition, outputEntity, m_KeyDate2_4, outputEntity.Hizuke);

                                        //支払日表示の場合は伝票日付とする
                                        if (BERAYCollection != null)
                                        {
                                            berayItem = BERAYCollection.Where(be => be.ray_eda == 1201 && be.ray_flid == 2).ToList();
                                            if (berayItem.Count > 0)
                                            {
                                                m_KeyDate2_4 = outputEntity.Hizuke;
                                            }
                                        }

                                        // The third date family uses eda 202, 602, 902 and 1202.
                                        outputEntity.IsHizukeInji3_1 = this.CheckInjiFlag(m_Condition, outputEntity, m_KeyDate3_1, outputEntity.Hizuke);

                                        //支払日表示の場合は伝票日付とする
                                        if (BERAYCollection != null)
                                        {
                                            berayItem = BERAYCollection.Where(be => be.ray_eda == 202 && be.ray_flid == 2).ToList();
                                            if (berayItem.Count > 0)
                                            {
                                                m_KeyDate3_1 = outputEntity.Hizuke;
                                            }
                                        }

                                        outputEntity.IsHizukeInji3_2 = this.CheckInjiFlag(m_Condition, outputEntity, m_KeyDate3_2, outputEntity.Hizuke);

                                        //支払日表示の場合は伝票日付とする
                                        if (BERAYCollection != null)
                                        {
                                            berayItem = BERAYCollection.Where(be => be.ray_eda == 602 && be.ray_flid == 2).ToList();
                                            if (berayItem.Count > 0)
                                            {
                                                m_KeyDate3_2 = outputEntity.Hizuke;
                                            }
                                        }

                                        outputEntity.IsHizukeInji3_3 = this.CheckInjiFlag(m_Condition, outputEntity, m_KeyDate3_3, outputEntity.Hizuke);

                                        //支払日表示の場合は伝票日付とする
                                        if (BERAYCollection != null)
                                        {
                                            berayItem = BERAYCollection.Where(be => be.ray_eda == 902 && be.ray_flid == 2).ToList();
                                            if (berayItem.Count > 0)
                                            {
                                                m_KeyDate3_3 = outputEntity.Hizuke;
                                            }
                                        }

                                        outputEntity.IsHizukeInji3_4 = this.CheckInjiFlag(m_Condition, outputEntity, m_KeyDate3_4, outputEntity.Hizuke);

                                        //支払日表示の場合は伝票日付とする
                                        if (BERAYCollection != null)
                                        {
                                            berayItem = BERAYCollection.Where(be => be.ray_eda == 1202 && be.ray_flid == 2).ToList();
                                            if (berayItem.Count > 0)
                                            {
                                                m_KeyDate3_4 = outputEntity.Hizuke;
                                            }
                                        }

                                        // The code is recorded only after all twelve flags are
                                        // set, because CheckInjiFlag compares the current row
                                        // against the code of the previous detail row.
                                        m_KeyCode = outputEntity.NyukasakiCode;
                                        m_KeyDenpyoNo = outputEntity.DenpyoNo;

                                        // One caption per variant, looked up among the flid-3
                                        // settings by payment type and variant number. See
                                        // EditShiharaiSyubetsu for the eda mapping.
                                        string Syubetsu = this.EditShiharaiSyubetsu(
                                            outputEntity.ShiharaiSyubetu,
                                            1
                                            );
                                        outputEntity.ShiharaiSyubetsuMei_1 = Syubetsu;

                                        Syubetsu = this.EditShiharaiSyubetsu(
                                            outputEntity.ShiharaiSyubetu,
                                            2
                                            );
                                        outputEntity.ShiharaiSyubetsuMei_2 = Syubetsu;

                                        Syubetsu = this.EditShiharaiSyubetsu(
                                            outputEntity.ShiharaiSyubetu,
                                            3
                                            );
                                        outputEntity.ShiharaiSyubetsuMei_3 = Syubetsu;

                                        Syubetsu = this.EditShiharaiSyubetsu(
                                            outputEntity.ShiharaiSyubetu,
                                            4
                                            );
                                        outputEntity.ShiharaiSyubetsuMei_4 = Syubetsu;

                                        // Picks the amount field that matches this row's payment
                                        // type, so only one of the per-type amounts is shown on
                                        // the detail line.
                                        outputEntity.ShiharaigakuMeisai = GetShiharaiKingaku(outputEntity);

                                        // SetEntities adds a copy, so the row in outputTarget is a
                                        // separate object from outputEntity.
                                        outputTarget.Add(this.SetEntities(outputEntity));
                                    }
                                    else if (outputEntity.DenpyoSyubetsu == BES5100.DenpyoSyubetsuType.Shire
                                     && rowTypesExists("Default"))
                                    {
                                        // Shire rows take their base date from TegataKijitsu. Each
                                        // slot below prints this date unless its setting asks for
                                        // Hizuke instead.
                                        outputEntity.Shirebi = (IntDate)outputEntity.TegataKijitsu;

                                        // Starting from an empty list keeps the count at 0 when
                                        // the settings collection is null, so the key update below
                                        // is skipped.
                                        berayItem = new List<BERAY>();
                                        //支払日表示の場合は伝票日付とする
                                        IntDate HizukeSet = outputEntity.Shirebi;

                                        if (BERAYCollection != null)
                                        {
                                            // A slot switches to Hizuke only when the eda 220
                                            // setting exists and its ray_intg5 is 0. If the
                                            // setting exists with any other ray_intg5, Shirebi is
                                            // kept.
                                            berayItem = BERAYCollection.Where(be => be.ray_eda == 220 && be.ray_flid == 2).ToList();
                                            if (berayItem.Count > 0 && berayItem[0].ray_intg5 == 0)
                                            {
                                                HizukeSet = outputEntity.Hizuke;
                                            }
                                        }

                                        // The flag compares the previous key with the date chosen
                                        // for this slot, Hizuke or Shirebi, not always Hizuke as
                                        // in the Seikyu branch.
                                        outputEntity.IsHizukeInji1_1 = this.CheckInjiFlag(m_Condition, outputEntity, m_KeyDate1_1, HizukeSet);

                                        // The key advances whenever the setting exists, whatever
                                        // its ray_intg5, and stores the same date used for the
                                        // flag.
                                        if (berayItem.Count > 0)
                                        {
                                            m_KeyDate1_1 = HizukeSet;
                                        }

                                        berayItem = new List<BERAY>();
                                        //支払日表示の場合は伝票日付とする
                                        HizukeSet = outputEntity.Shirebi;

                                        if (BERAYCollection != null)
                                        {
                                            // Second variant: eda 620, the base 220 plus 400.
                                            berayItem = BERAYCollection.Where(be => be.ray_eda == 620 && be.ray_flid == 2).ToList();
                                            if (berayItem.Count > 0 && berayItem[0].ray_intg5 == 0)
                                            {
                                                HizukeSet = outputEntity.Hizuke;
                                            }
                                        }

                                        outputEntity.IsHizukeInji1_2 = this.CheckInjiFlag(m_Condition, outputEntity, m_KeyDate1_2, HizukeSet);

                                        if (berayItem.Count > 0)
                                        {
                                            m_KeyDate1_2 = HizukeSet;
                                        }

                                        berayItem = new List<BERAY>();
                                        //支払日表示の場合は伝票日付とする
                                        HizukeSet = outputEntity.Shirebi;

                                        if (BERAYCollection != null)
                                        {
                                            berayItem = BERAYCollection.Where(be => be.ray_eda == 920 && be.ray_flid == 2).ToList();
                                            if (berayItem.Count > 0 && berayItem[0].ray_intg5 == 0)
                                            {
                                                HizukeSet = outputEntity.Hizuke;
                                            }
                                        }

                                        outputEntity.IsHizukeInji1_3 = this.CheckInjiFlag(m_Condition, outputEntity, m_KeyDate1_3, HizukeSet);

                                        if (berayItem.Count > 0)
                                        {
                                            m_KeyDate1_3 = HizukeSet;
                                        }

                                        berayItem = new List<BERAY>();
                                        //支払日表示の場合は伝票日付とする
                                        HizukeSet = outputEntity.Shirebi;

                                        if (BERAYCollection != null)
                                        {
                                            berayItem = BERAYCollection.Where(be => be.ray_eda == 1220 && be.ray_flid == 2).ToList();
                                            if (berayItem.Count > 0 && berayItem[0].ray_intg5 == 0)
                                            {
                                                HizukeSet = outputEntity.Hizuke;
                                            }
                                        }

                                        outputEntity.IsHizukeInji1_4 = this.CheckInjiFlag(m_Condition, outputEntity, m_KeyDate1_4, HizukeSet);

                                        if (berayItem.Count > 0)
                                        {
                                            m_KeyDate1_4 = HizukeSet;
                                        }

                                        berayItem = new List<BERAY>();
                                        //支払日表示の場合は伝票日付とする
                                        HizukeSet = outputEntity.Shirebi;

                                        if (BERAYCollection != null)
                                        {
                                            // The second Shire family uses eda 221, 621, 921 and
                                            // 1221.
                                            berayItem = BERAYCollection.Where(be => be.ray_eda == 221 && be.ray_flid == 2).ToList();
                                            if (berayItem.Count > 0 && berayItem[0].ray_intg5 == 0)
                                            {
                                                HizukeSet = outputEntity.Hizuke;
                                            }
                                        }

                                        outputEntity.IsHizukeInji2_1 = this.CheckInjiFlag(m_Condition, outputEntity, m_KeyDate2_1, HizukeSet);

                                        if (berayItem.Count > 0)
                                        {
                                            m_KeyDate2_1 = HizukeSet;
                                        }

                                        berayItem = new List<BERAY>();
                                        //支払日表示の場合は伝票日付とする
                                        HizukeSet = outputEntity.Shirebi;

                                        if (BERAYCollection != null)
                                        {
                                            berayItem = BERAYCollection.Where(be => be.ray_eda == 621 && be.ray_flid == 2).ToList();
                                            if (berayItem.Count > 0 && berayItem[0].ray_intg5 == 0)
                                            {
                                                HizukeSet = outputEntity.Hizuke;
                                            }
                                        }

                                        outputEntity.IsHizukeInji2_2 = this.CheckInjiFlag(m_Condition, outputEntity, m_KeyDate2_2, HizukeSet);

                                        if (berayItem.Count > 0)
                                        {
                                            m_KeyDate2_2 = HizukeSet;
                                        }

                                        berayItem = new List<BERAY>();
                                        //支払日表示の場合は伝票日付とする
                                        HizukeSet = outputEntity.Shirebi;

                                        if (BERAYCollection != null)
                                        {
                                            berayItem = BERAYCollection.Where(be => be.ray_eda == 921 && be.ray_flid == 2).ToList();
                                            if (berayItem.Count > 0 && berayItem[0].ray_intg5 == 0)
                                            {
                                                HizukeSet = outputEntity.Hizuke;
                                            }
                                        }

                                        outputEntity.IsHizukeInji2_3 = this.CheckInjiFlag(m_Condition, outputEntity, m_KeyDate2_3, HizukeSet);

                                        if (berayItem.Count > 0)
                                        {
                                            m_KeyDate2_3 = HizukeSet;
                                        }

                                        berayItem = new List<BERAY>();
                                        //支払日表示の場合は伝票日付とする
                                        HizukeSet = outputEntity.Shirebi;

                                        if (BERAYCollection != null)
                                        {
                                            berayItem = BERAYCollection.Where(be => be.ray_eda == 1221 && be.ray_flid == 2).ToList();
                                            if (berayItem.Count > 0 && berayItem[0].ray_intg5 == 0)
                                            {
                                                HizukeSet = outputEntity.Hizuke;
                                            }
                                        }

                                        outputEntity.IsHizukeInji2_4 = this.CheckInjiFlag(m_Condition, outputEntity, m_KeyDate2_4, HizukeSet);

                                        if (berayItem.Count > 0)
                                        {
                                            m_KeyDate2_4 = HizukeSet;
                                        }

                                        berayItem = new List<BERAY>();
                                        //支払日表示の場合は伝票日付とする
                                        HizukeSet = outputEntity.Shirebi;

                                        if (BERAYCollection != null)
                                        {
                                            // The third Shire family uses eda 222, 622, 922 and
                                            // 1222.
                                            berayItem = BERAYCollection.Where(be => be.ray_eda == 222 && be.ray_flid == 2).ToList();
                                            if (berayItem.Count > 0 && berayItem[0].ray_intg5 == 0)
                                            {
                                                HizukeSet = outputEntity.Hizuke;
                                            }
                                        }

                                        outputEntity.IsHizukeInji3_1 = this.CheckInjiFlag(m_Condition, outputEntity, m_KeyDate3_1, HizukeSet);

                                        if (berayItem.Count > 0)
                                        {
                                            m_KeyDate3_1 = HizukeSet;
                                        }

                                        berayItem = new List<BERAY>();
                                        //支払日表示の場合は伝票日付とする
                                        HizukeSet = outputEntity.Shirebi;

                                        if (BERAYCollection != null)
                                        {
                                            berayItem = BERAYCollection.Where(be => be.ray_eda == 622 && be.ray_flid == 2).ToList();
                                            if (berayItem.Count > 0 && berayItem[0].ray_intg5 == 0)
                                            {
                                                HizukeSet = outputEntity.Hizuke;
                                            }
                                        }

                                        outputEntity.IsHizukeInji3_2 = this.CheckInjiFlag(m_Condition, outputEntity, m_KeyDate3_2, HizukeSet);

                                        if (berayItem.Count > 0)
                                        {
                                            m_KeyDate3_2 = HizukeSet;
                                        }

                                        berayItem = new List<BERAY>();
                                        //支払日表示の場合は伝票日付とする
                                        HizukeSet = outputEntity.Shirebi;

                                        if (BERAYCollection != null)
                                        {
                                            berayItem = BERAYCollection.Where(be => be.ray_eda == 922 && be.ray_flid == 2).ToList();
                                            if (berayItem.Count > 0 && berayItem[0].ray_intg5 == 0)
                                            {
                                                HizukeSet = outputEntity.Hizuke;
                                            }
                                        }

                                        outputEntity.IsHizukeInji3_3 = this.CheckInjiFlag(m_Condition, outputEntity, m_KeyDate3_3, HizukeSet);

                                        if (berayItem.Count > 0)
                                        {
                                            m_KeyDate3_3 = HizukeSet;
                                        }

                                        berayItem = new List<BERAY>();
                                        //支払日表示の場合は伝票日付とする
                                        HizukeSet = outputEntity.Shirebi;

                                        if (BERAYCollection != null)
                                        {
                                            berayItem = BERAYCollection.Where(be => be.ray_eda == 1222 && be.ray_flid == 2).ToList();
                                            if (berayItem.Count > 0 && berayItem[0].ray_intg5 == 0)
                                            {
                                                HizukeSet = outputEntity.Hizuke;
                                            }
                                        }

                                        outputEntity.IsHizukeInji3_4 = this.CheckInjiFlag(m_Condition, outputEntity, m_KeyDate3_4, HizukeSet);

                                        if (berayItem.Count > 0)
                                        {
                                            m_KeyDate3_4 = HizukeSet;
                                        }

                                        // As in the Seikyu branch, the code is stored only after
                                        // the twelve flags, ready for the next detail row.
                                        m_KeyCode = outputEntity.NyukasakiCode;
                                        m_KeyDenpyoNo = outputEntity.DenpyoNo;

                                        outputTarget.Add(this.SetEntities(outputEntity));
                                    }
                                }

                                break;
                            }
                        // Slip tax rows are built only for the IchizenNo style and only when the
                        // layout defines SlipTax. They are either added as new rows or merged into
                        // an earlier row with the same Id.
                        case BES5100.DataKubunType.SlipTax_TaxRow:
                            {
                                if (yoshikiType == YoshikiType.IchizenNo)
                                {
                                    //帳票マスタに登録していない場合は、追加しない
                                    if (rowTypesExists("SlipTax"))
                                    {
                                        // Base eda for the slip tax settings. The four variants
                                        // are this value, +400, +700 and +1000, checked together
                                        // throughout this branch.
                                        var edaDenpyoSyohizei = (int)ShiharaiItemDetail.DenpyouShouhizei;

                                        // Finds the last slip tax row already emitted for the same
                                        // Id as a Shire row, or -1 if there is none. A match means
                                        // this record may be folded into that row.
                                        var totalKeiDenpyoIndex = outputTarget.FindLastIndex(be => be.DataKubun == BES5100.DataKubunType.SlipTax_TaxRow
                                                                                              && be.Id == outputEntity.Id
                                                                                              && be.DenpyoSyubetsu == BES5100.DenpyoSyubetsuType.Shire);
                                        // A new Id discards the reserved insertion point, so rows
                                        // for different Ids are never placed at each other's
                                        // position.
                                        if (beS5100PrevDenKeiRow.Id != outputEntity.Id)
                                        {
                                            addIndexDenKei = -1;
                                        }

                                        // When any variant has tax-rate aggregation enabled
                                        // (ray_intg29 equal to 1), every record gets its own row
                                        // instead of being merged into the earlier one.
                                        var canTaxZeiritsuSyukeiRow = false;

                                        //伝票消費税の計算はここで行う
                                        if (this.IsZeiritsuSyukei(edaDenpyoSyohizei) == true
                                            || this.IsZeiritsuSyukei(edaDenpyoSyohizei + 400) == true
                                            || this.IsZeiritsuSyukei(edaDenpyoSyohizei + 700) == true
                                            || this.IsZeiritsuSyukei(edaDenpyoSyohizei + 1000) == true)
                                        {
                                            canTaxZeiritsuSyukeiRow = true;
                                        }


                                        // A rule line is drawn under the row when any of the four
                                        // variant settings has ray_intg12 equal to 1.
                                        var canAdd = BERAYCollection.Where(ray => ray.ray_flid == 2).Any(ray => (ray.ray_eda == edaDenpyoSyohizei && ray.ray_intg12 == 1)
                                                                                                             || (ray.ray_eda == edaDenpyoSyohizei + 400 && ray.ray_intg12 == 1)
                                                                                                             || (ray.ray_eda == edaDenpyoSyohizei + 700 && ray.ray_intg12 == 1)
                                                                                                             || (ray.ray_eda == edaDenpyoSyohizei + 1000 && ray.ray_intg12 == 1));

                                        // A new row is considered when no row exists yet for this
                                        // Id or when aggregation forces separate rows; otherwise
                                        // the record is merged below.
                                        if (totalKeiDenpyoIndex == -1 || canTaxZeiritsuSyukeiRow)
                                        {
                                            // A row is added only if at least one variant passes
                                            // CanOutputDenpyoSyohizeiRow, meaning the setting
                                            // exists and either ignores zero amounts or the
                                            // computed tax is non-zero.
                                            if (this.CanOutputDenpyoSyohizeiRow(outputEntity, edaDenpyoSyohizei) == true
                                            || this.CanOutputDenpyoSyohizeiRow(outputEntity, edaDenpyoSyohizei + 400) == true
                                            || this.CanOutputDenpyoSyohizeiRow(outputEntity, edaDenpyoSyohizei + 700) == true
                                            || this.CanOutputDenpyoSyohizeiRow(outputEntity, edaDenpyoSyohizei + 1000) == true)
                                            {
                                                // With aggregation on and an earlier row for this
                                                // Id, the new row goes directly after that row,
                                                // keeping rows for one Id together.
                                                if (totalKeiDenpyoIndex != -1)
                                                {
                                                    var addrow = this.SetEntities(outputEntity);
                                                    addrow.HasLine = canAdd;
                                                    outputTarget.Insert(totalKeiDenpyoIndex + 1, addrow);
                                                }
                                                else if (addIndexDenKei == -1)
                                                {
                                                    // The first row for an Id records where it was
                                                    // appended so later rows for the same Id can be
                                                    // placed there.
                                                    addIndexDenKei = outputTarget.Count;

                                                    var addrow = this.SetEntities(outputEntity);
                                                    addrow.HasLine = canAdd;
                                                    outputTarget.Add(addrow);
                                                }
                                                else
                                                {
                                                    var addrow = this.SetEntities(outputEntity);
                                                    addrow.HasLine = canAdd;
                                                    // Reached when a position was reserved without a row
                                                    // being placed there, or was freed by a merge. The
                                                    // row goes into that slot, ahead of whatever has
                                                    // been appended since.
                                                    outputTarget.Insert(addIndexDenKei, addrow);
                                                }
                                            }
                                            else
                                            {
                                                // Nothing prints for this record, but its position
                                                // is still reserved. A later record for the same Id
                                                // then lands where this one would have been.
                                                if (addIndexDenKei == -1)
                                                {
                                                    addIndexDenKei = outputTarget.Count;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The merge writes into the row already in
                                            // outputTarget, so the running SotoZeiGokei is kept on
                                            // the emitted row itself.
                                            outputTarget[totalKeiDenpyoIndex].SotoZeiGokei += outputEntity.SotoZeiGokei;

                                            // After merging, if no variant still passes the output
                                            // check, the row is removed and its slot reserved. For
                                            // example, with a non-zero ray_intg11, amounts of
                                            // +1000 and then -1000 can leave a zero tax and drop
                                            // the row.
                                            if (this.CanOutputDenpyoSyohizeiRow(outputTarget[totalKeiDenpyoIndex], edaDenpyoSyohizei) == false
                                            && this.CanOutputDenpyoSyohizeiRow(outputTarget[totalKeiDenpyoIndex], edaDenpyoSyohizei + 400) == false
                                            && this.CanOutputDenpyoSyohizeiRow(outputTarget[totalKeiDenpyoIndex], edaDenpyoSyohizei + 700) == false
                                            && this.CanOutputDenpyoSyohizeiRow(outputTarget[totalKeiDenpyoIndex], edaDenpyoSyohizei + 1000) == false)
                                            {
                                                outputTarget.RemoveAt(totalKeiDenpyoIndex);
                                                addIndexDenKei = totalKeiDenpyoIndex;
                                            }
                                        }

                                        // Remembered so that the next slip tax record can detect a
                                        // change of Id.
                                        beS5100PrevDenKeiRow = outputEntity;
                                    }

                                }
                                break;
                            }
                        // Summary totals print only for styles other than AgeSanjuMei. Seikyu
                        // records give up to four rows, one per defined PaymentSummary_n row type
                        // and each with its own DataKubun. Shire records give at most one
                        // StockingSummary row.
                        case BES5100.DataKubunType.PaymentSummary_TotalRow:
                            {
                                if (yoshikiType != YoshikiType.AgeSanjuMei)
                                {
                                    if (outputEntity.DenpyoSyubetsu == BES5100.DenpyoSyubetsuType.Seikyu)
                                    {
                                        if (rowTypesExists("PaymentSummary_1") == true)
                                        {
                                            var addrow = new S5100OutputEntityFF(outputEntity);
                                            addrow.DataKubun = BES5100.DataKubunType.PaymentSummary_TotalRow;
                                            outputTarget.Add(this.SetEntities(addrow));
                                        }
                                        if (rowTypesExists("PaymentSummary_2") == true)
                                        {
                                            var addrow = new S5100OutputEntityFF(outputEntity);
                                            addrow.DataKubun = BES5100.DataKubunType.PaymentSummaryOut_TotalRow;
                                            outputTarget.Add(this.SetEntities(addrow));
                                        }
                                        if (rowTypesExists("PaymentSummary_3") == true)
                                        {
                                            var addrow = new S5100OutputEntityFF(outputEntity);
                                            addrow.DataKubun = BES5100.DataKubunType.DenpyoIchiran_TotalRow;
                                            outputTarget.Add(this.SetEntities(addrow));
                                        }
                                        if (rowTypesExists("PaymentSummary_4") == true)
                                        {
                                            var addrow = new S5100OutputEntityFF(outputEntity);
                                            addrow.DataKubun = BES5100.DataKubunType.DenpyoIchiranOut_TotalRow;
                                            outputTarget.Add(this.SetEntities(addrow));
                                        }
                                    }
                                    else if (outputEntity.DenpyoSyubetsu == BES5100.DenpyoSyubetsuType.Shire)
                                    {
                                        if (rowTypesExists("StockingSummary") == true)
                                        {
                                            // Returns null when the setting is missing. Otherwise
                                            // it returns Tekiyo, unless the setting's ray_intg5 is
                                            // 1 and the record has a non-zero AitesakiId, in which
                                            // case it returns SpotMei. A non-null result counts as
                                            // content to print.
                                            Func<BERAY, String> check = (ray) =>
                                            {
                                                if (ray == null)
                                                    return null;

                                                return ray.ray_intg5 != 1 || outputEntity.AitesakiId == 0
                                                       ? outputEntity.Tekiyo : outputEntity.SpotMei;
                                            };

                                            var Bera240 = BERAYCollection.Find(ray =>
                                                ray.ray_flid == 2 && ray.ray_eda == 240);
                                            var Bera640 = BERAYCollection.Find(ray =>
                                                ray.ray_flid == 2 && ray.ray_eda == 640);
                                            var Bera940 = BERAYCollection.Find(ray =>
                                                ray.ray_flid == 2 && ray.ray_eda == 940);
                                            var Bera1240 = BERAYCollection.Find(ray =>
                                                ray.ray_flid == 2 && ray.ray_eda == 1240);
                                            var Bera241 = BERAYCollection.Find(ray =>
                                                ray.ray_flid == 2 && ray.ray_eda == 241);
                                            var Bera641 = BERAYCollection.Find(ray =>
                                                ray.ray_flid == 2 && ray.ray_eda == 641);
                                            var Bera941 = BERAYCollection.Find(ray =>
                                                ray.ray_flid == 2 && ray.ray_eda == 941);
                                            var Bera1241 = BERAYCollection.Find(ray =>
                                                ray.ray_flid == 2 && ray.ray_eda == 1241);

                                            // Any setting from the 241 family (241, 641, 941,
                                            // 1241) is enough to print the stocking summary row,
                                            // whatever the text fields hold.
                                            var IsOutputStockend = Bera241 != null || Bera641 != null || Bera941 != null || Bera1241 != null;

                                            // For IchizenNo the row needs either a 241-family
                                            // setting or non-null text from a 240-family setting,
                                            // and it is ruled when a 241-family setting has
                                            // ray_intg12 equal to 1. Other styles add the row
                                            // whenever the row type exists.
                                            if (yoshikiType == YoshikiType.IchizenNo)
                                            {
                                                if (IsOutputStockend
                                                    || check(Bera240) != null
                                                    || check(Bera640) != null
                                                    || check(Bera940) != null
                                                    || check(Bera1240) != null)
                                                {
                                                    var addrow = this.SetEntities(outputEntity);
                                                    var add = BERAYCollection.Where(ray => ray.ray_flid == 2)
                                                        .Any(ray => (ray.ray_eda == 241 && ray.ray_intg12 == 1)
                                                                 || (ray.ray_eda == 641 && ray.ray_intg12 == 1)
                                                                 || (ray.ray_eda == 941 && ray.ray_intg12 == 1)
                                                                 || (ray.ray_eda == 1241 && ray.ray_intg12 == 1));
                                                    addrow.HasLine = add;
                                                    outputTarget.Add(addrow);
                                                }
                                            }
                                            else
                                            {
                                                outputTarget.Add(this.SetEntities(outputEntity));
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        // The incoming record is not printed itself. Up to four copies are added,
                        // one for each defined ArrivalTotal_n row type whose setting allows it.
                        case BES5100.DataKubunType.ArrivalTotal_TaxTotalRow1:
                            {
                                {
                                    // Copies the record with the given DataKubun and rules it when
                                    // the flid-2 setting with that eda has ray_intg12 equal to 1.
                                    Action<BES5100.DataKubunType, int> appendTotal = (kubun, eda) =>
                                    {
                                        var addrow = new S5100OutputEntityFF(outputEntity);
                                        addrow.DataKubun = kubun;
                                        var totalRow = this.SetEntities(addrow);
                                        totalRow.HasLine = BERAYCollection
                                            .Any(ray => ray.ray_flid == 2 && ray.ray_eda == eda && ray.ray_intg12 == 1);
                                        outputTarget.Add(totalRow);
                                    };

                                    // The four variants use eda 281, 681, 981 and 1281. Each also
                                    // needs a style other than AgeSanjuMei and a passing
                                    // CanOutputNyukasakiTotalRow check.
                                    var firstTotalRow = 281;
                                    if (yoshikiType != YoshikiType.AgeSanjuMei && rowTypesExists("ArrivalTotal_1")
                                        && CanOutputNyukasakiTotalRow(outputEntity, firstTotalRow))
                                        appendTotal(BES5100.DataKubunType.ArrivalTotal_TaxTotalRow1, firstTotalRow);

                                    if (yoshikiType != YoshikiType.AgeSanjuMei && rowTypesExists("ArrivalTotal_2")
                                        && CanOutputNyukasakiTotalRow(outputEntity, firstTotalRow + 400))
                                        appendTotal(BES5100.DataKubunType.ArrivalTotal_TaxTotalRow2, firstTotalRow + 400);

                                    if (yoshikiType != YoshikiType.AgeSanjuMei && rowTypesExists("ArrivalTotal_3")
                                        && CanOutputNyukasakiTotalRow(outputEntity, firstTotalRow + 700))
                                        appendTotal(BES5100.DataKubunType.ArrivalTotal_TaxTotalRow3, firstTotalRow + 700);

                                    if (yoshikiType != YoshikiType.AgeSanjuMei && rowTypesExists("ArrivalTotal_4")
                                        && CanOutputNyukasakiTotalRow(outputEntity, firstTotalRow + 1000))
                                        appendTotal(BES5100.DataKubunType.ArrivalTotal_TaxTotalRow4, firstTotalRow + 1000);
                                }
                                break;
                            }
                        // Both kinds feed the per-group total lists. A summary row for a style
                        // other than AgeSanjuMei is instead appended as is and stops here. For
                        // AgeSanjuMei, a summary row only reaches the totals when the batch has no
                        // Shiwake_TotalRow.
                        case BES5100.DataKubunType.Shiwake_NyukasakiSummaryRow: // 入荷先合計行
                        case BES5100.DataKubunType.Shiwake_TotalRow:
                            {
                                /* 明細２一時払い時はノータッチ(印字しない) */
                                if (outputEntity.DataKubun == BES5100.DataKubunType.Shiwake_NyukasakiSummaryRow)
                                {
                                    if (yoshikiType != YoshikiType.AgeSanjuMei)
                                    {
                                        // This row is added without a SetEntities copy, so
                                        // outputTarget holds the same object as outputEntity.
                                        outputTarget.Add(outputEntity);
                                        break;
                                    }
                                    if (isAddData == false)
                                    {
                                        break;
                                    }
                                }

                                // Sixteen total rows: groups 1 to 4 use base eda 282 to 285, and
                                // each adds the variant offsets 0, 400, 700 and 1000. For example,
                                // Total3_2 uses eda 684. A row is only touched when its row type
                                // is defined.
                                int firstTotalRow = 282;
                                if (rowTypesExists("Total1_1"))
                                    this.EditShireGokeiRow(beS5100TotalKeiRow1_1, outputEntity, BES5100.DataKubunType.ArriTaxTotalRow1, firstTotalRow);

                                if (rowTypesExists("Total1_2"))
                                    this.EditShireGokeiRow(beS5100TotalKeiRow1_2, outputEntity, BES5100.DataKubunType.ArriTaxTotalRow2, firstTotalRow + 400);

                                if (rowTypesExists("Total1_3"))
                                    this.EditShireGokeiRow(beS5100TotalKeiRow1_3, outputEntity, BES5100.DataKubunType.ArriTaxTotalRow3, firstTotalRow + 700);

                                if (rowTypesExists("Total1_4"))
                                    this.EditShireGokeiRow(beS5100TotalKeiRow1_4, outputEntity, BES5100.DataKubunType.ArriTaxTotalRow4, firstTotalRow + 1000);

                                int secondTotalRow = 283;
                                if (rowTypesExists("Total2_1"))
                                    this.EditShireGokeiRow(beS5100TotalKeiRow2_1, outputEntity, BES5100.DataKubunType.ShihonTaxTotalRow1, secondTotalRow);

                                if (rowTypesExists("Total2_2"))
                                    this.EditShireGokeiRow(beS5100TotalKeiRow2_2, outputEntity, BES5100.DataKubunType.ShihonTaxTotalRow2, secondTotalRow + 400);

                                if (rowTypesExists("Total2_3"))
                                    this.EditShireGokeiRow(beS5100TotalKeiRow2_3, outputEntity, BES5100.DataKubunType.ShihonTaxTotalRow3, secondTotalRow + 700);

                                if (rowTypesExists("Total2_4"))
                                    this.EditShireGokeiRow(beS5100TotalKeiRow2_4, outputEntity, BES5100.DataKubunType.ShihonTaxTotalRow4, secondTotalRow + 1000);

                                int thirdTotalRow = 284;
                                if (rowTypesExists("Total3_1"))
                                    this.EditShireGokeiRow(beS5100TotalKeiRow3_1, outputEntity, BES5100.DataKubunType.JigyounushiTaxTotalRow1, thirdTotalRow);

                                if (rowTypesExists("Total3_2"))
                                    this.EditShireGokeiRow(beS5100TotalKeiRow3_2, outputEntity, BES5100.DataKubunType.JigyounushiTaxTotalRow2, thirdTotalRow + 400);

                                if (rowTypesExists("Total3_3"))
                                    this.EditShireGokeiRow(beS5100TotalKeiRow3_3, outputEntity, BES5100.DataKubunType.JigyounushiTaxTotalRow3, thirdTotalRow + 700);

                                if (rowTypesExists("Total3_4"))
                                    this.EditShireGokeiRow(beS5100TotalKeiRow3_4, outputEntity, BES5100.DataKubunType.JigyounushiTaxTotalRow4, thirdTotalRow + 1000);

                                int fourthTotalRow = 285;
                                if (rowTypesExists("Total4_1"))
                                    this.EditShireGokeiRow(beS5100TotalKeiRow4_1, outputEntity, BES5100.DataKubunType.ChihouTaxTotalRow1, fourthTotalRow);

                                if (rowTypesExists("Total4_2"))
                                    this.EditShireGokeiRow(beS5100TotalKeiRow4_2, outputEntity, BES5100.DataKubunType.ChihouTaxTotalRow2, fourthTotalRow + 400);

                                if (rowTypesExists("Total4_3"))
                                    this.EditShireGokeiRow(beS5100TotalKeiRow4_3, outputEntity, BES5100.DataKubunType.ChihouTaxTotalRow3, fourthTotalRow + 700);

                                if (rowTypesExists("Total4_4"))
                                    this.EditShireGokeiRow(beS5100TotalKeiRow4_4, outputEntity, BES5100.DataKubunType.ChihouTaxTotalRow4, fourthTotalRow + 1000);

                                // For AgeSanjuMei the total record is also printed at its own
                                // position in the stream when the Default row type exists.
                                if (yoshikiType == YoshikiType.AgeSanjuMei && rowTypesExists("Default"))
                                {
                                    outputTarget.Add(this.SetEntities(outputEntity));
                                }
                                break;
                            }

                        // Adds a caption row for each defined breakdown variant. The 9999 sort key
                        // puts the caption before the rate rows once the lists are sorted in
                        // descending order. Eda 286 and its offsets decide the rule line.
                        case BES5100.DataKubunType.Shiwake_ZeiUchiwakeRow:
                            {
                                int eda = 286;
                                if (rowTypesExists("ZeiUchiwake_1"))
                                {
                                    S5100OutputEntityFF addMeisaiRow = new S5100OutputEntityFF(outputEntity);
                                    addMeisaiRow.DataKubun = BES5100.DataKubunType.Nyukasaki_ZeiUchiwakeRow;
                                    var outputEntityFF = this.SetEntities(addMeisaiRow);
                                    outputEntityFF.SyohinMei = KomokuEdit.ZeiUchiwakeCaption;
                                    outputEntityFF.HasLine = BERAYCollection.Where(ray => ray.ray_flid == 2).Any(ray => ray.ray_eda == eda && ray.ray_intg12 == 1);

                                    outputEntityFF.SyohinKomoku1 = 9999;//出力段落設定する順番のため
                                    beS5100ZeiUchiwake_1.Add(outputEntityFF);
                                }
                                if (rowTypesExists("ZeiUchiwake_2"))
                                {
                                    S5100OutputEntityFF addsMeisaiRow = new S5100OutputEntityFF(outputEntity);
                                    addsMeisaiRow.DataKubun = BES5100.DataKubunType.Shihonkin_ZeiUchiwakeRow;
                                    var outputsEntityFF = this.SetEntities(addsMeisaiRow);
                                    outputsEntityFF.SyohinMei = KomokuEdit.ZeiUchiwakeCaption;
                                    outputsEntityFF.HasLine = BERAYCollection.Where(ray => ray.ray_flid == 2).Any(ray => ray.ray_eda == eda + 400 && ray.ray_intg12 == 1);

                                    outputsEntityFF.SyohinKomoku1 = 9999;
                                    beS5100ZeiUchiwake_2.Add(outputsEntityFF);
                                }
                                if (rowTypesExists("ZeiUchiwake_3"))
                                {
                                    S5100OutputEntityFF addlMeisaiRow = new S5100OutputEntityFF(outputEntity);
                                    addlMeisaiRow.DataKubun = BES5100.DataKubunType.Jigyounushi_ZeiUchiwakeRow;
                                    var outputlEntityFF = this.SetEntities(addlMeisaiRow);
                                    outputlEntityFF.SyohinMei = KomokuEdit.ZeiUchiwakeCaption;
                                    outputlEntityFF.HasLine = BERAYCollection.Where(ray => ray.ray_flid == 2).Any(ray => ray.ray_eda == eda + 700 && ray.ray_intg12 == 1);

                                    outputlEntityFF.SyohinKomoku1 = 9999;
                                    beS5100ZeiUchiwake_3.Add(outputlEntityFF);
                                }
                                if (rowTypesExists("ZeiUchiwake_4"))
                                {
                                    S5100OutputEntityFF addEntityFF = new S5100OutputEntityFF(outputEntity);
                                    addEntityFF.DataKubun = BES5100.DataKubunType.Chihou_ZeiUchiwakeRow;
                                    var outputEntityFF = this.SetEntities(addEntityFF);
                                    outputEntityFF.SyohinMei = KomokuEdit.ZeiUchiwakeCaption;
                                    outputEntityFF.HasLine = BERAYCollection.Where(ray => ray.ray_flid == 2).Any(ray => ray.ray_eda == eda + 1000 && ray.ray_intg12 == 1);

                                    outputEntityFF.SyohinKomoku1 = 9999;
                                    beS5100ZeiUchiwake_4.Add(outputEntityFF);
                                }
                                break;
                            }
                        // One breakdown line per tax rate and variant. The text is built from the
                        // rate, the amounts and the reduced-rate mark, then cut to at most 36
                        // characters.
                        case BES5100.DataKubunType.Nyukasaki_ZeiUchiwakeRow:
                            {
                                // The amount passed is Gokei plus UchiZeiGokei, so the inclusive
                                // tax is added back before formatting.
                                var meisaiCaption = TORMETO.BaseFramework.StringTool.GetSubString(
                                    KomokuEdit.EditZeiUchiwakeText(
                                        outputEntity.ZeiRitsu,
                                        outputEntity.Gokei + outputEntity.UchiZeiGokei,
                                        outputEntity.SotoZeiGokei,
                                        outputEntity.UchiZeiGokei,
                                        outputEntity.Hoseigaku,
                                        outputEntity.UchiZeiHoseigaku,
                                        outputEntity.ZeiSyubetsu,
                                        this.SysInfo.KeigenZeiritsuMark),
                                    0,
                                    36);
                                /*複数税内訳対応
                                 */

                                if (rowTypesExists("ZeiUchiwake_1"))
                                {
                                    S5100OutputEntityFF addMeisaiRow = new S5100OutputEntityFF(outputEntity);
                                    addMeisaiRow.DataKubun = BES5100.DataKubunType.Nyukasaki_ZeiUchiwakeRow;
                                    var outputEntityFF = this.SetEntities(addMeisaiRow);
                                    outputEntityFF.SyohinMei = meisaiCaption;
                                    // The sort key is the rate, plus 0.01 for reduced-rate
                                    // (Keigen) entries. For example, a rate of 8 marked Keigen
                                    // sorts as 8.01, just above a plain 8 and below the 9999
                                    // captions.
                                    outputEntityFF.SyohinKomoku1 = outputEntity.ZeiRitsu + (outputEntity.ZeiSyubetsu == TaxKind.Keigen
                                                                       ? 0.01m
                                                                       : 0);
                                    beS5100ZeiUchiwake_1.Add(outputEntityFF);
                                }
                                if (rowTypesExists("ZeiUchiwake_2"))
                                {
                                    S5100OutputEntityFF addsMeisaiRow = new S5100OutputEntityFF(outputEntity);
                                    addsMeisaiRow.DataKubun = BES5100.DataKubunType.Shihonkin_ZeiUchiwakeRow;
                                    var outputsEntityFF = this.SetEntities(addsMeisaiRow);
                                    outputsEntityFF.SyohinMei = meisaiCaption;
                                    outputsEntityFF.SyohinKomoku1 = outputEntity.ZeiRitsu + (outputEntity.ZeiSyubetsu == TaxKind.Keigen
                                                                       ? 0.01m
                                                                       : 0);
                                    beS5100ZeiUchiwake_2.Add(outputsEntityFF);
                                }
                                if (rowTypesExists("ZeiUchiwake_3"))
                                {
                                    S5100OutputEntityFF addlMeisaiRow = new S5100OutputEntityFF(outputEntity);
                                    addlMeisaiRow.DataKubun = BES5100.DataKubunType.Jigyounushi_ZeiUchiwakeRow;
                                    var outputlEntityFF = this.SetEntities(addlMeisaiRow);
                                    outputlEntityFF.SyohinMei = meisaiCaption;
                                    outputlEntityFF.SyohinKomoku1 = outputEntity.ZeiRitsu + (outputEntity.ZeiSyubetsu == TaxKind.Keigen
                                                                       ? 0.01m
                                                                       : 0);
                                    beS5100ZeiUchiwake_3.Add(outputlEntityFF);
                                }
                                if (rowTypesExists("ZeiUchiwake_4"))
                                {
                                    S5100OutputEntityFF addlMeisaiRow = new S5100OutputEntityFF(outputEntity);
                                    addlMeisaiRow.DataKubun = BES5100.DataKubunType.Chihou_ZeiUchiwakeRow;
                                    var outputEntityFF = this.SetEntities(addlMeisaiRow);
                                    outputEntityFF.SyohinMei = meisaiCaption;
                                    outputEntityFF.SyohinKomoku1 = outputEntity.ZeiRitsu + (outputEntity.ZeiSyubetsu == TaxKind.Keigen
                                                                       ? 0.01m
                                                                       : 0);
                                    beS5100ZeiUchiwake_4.Add(outputEntityFF);
                                }
                                break;
                            }
                    }

                });

                // 仕入先別合計をListから追加 
                if (beS5100TotalKeiRow1_1.Count > 0)
                {
                    // After the walk the sixteen total lists are placed in the fixed order 1_1 to
                    // 4_4, skipping empty ones. AddShireGokeiRow requires a non-empty list, which
                    // these Count checks provide.
                    this.AddShireGokeiRow(outputTarget, beS5100TotalKeiRow1_1);
                }

                if (beS5100TotalKeiRow1_2.Count > 0)
                {
                    this.AddShireGokeiRow(outputTarget, beS5100TotalKeiRow1_2);
                }

                if (beS5100TotalKeiRow1_3.Count > 0)
                {
                    this.AddShireGokeiRow(outputTarget, beS5100TotalKeiRow1_3);
                }

                if (beS5100TotalKeiRow1_4.Count > 0)
                {
                    this.AddShireGokeiRow(outputTarget, beS5100TotalKeiRow1_4);
                }

                if (beS5100TotalKeiRow2_1.Count > 0)
                {
                    this.AddShireGokeiRow(outputTarget, beS5100TotalKeiRow2_1);
                }

                if (beS5100TotalKeiRow2_2.Count > 0)
                {
                    this.AddShireGokeiRow(outputTarget, beS5100TotalKeiRow2_2);
                }

                if (beS5100TotalKeiRow2_3.Count > 0)
                {
                    this.AddShireGokeiRow(outputTarget, beS5100TotalKeiRow2_3);
                }

                if (beS5100TotalKeiRow2_4.Count > 0)
                {
                    this.AddShireGokeiRow(outputTarget, beS5100TotalKeiRow2_4);
                }

                if (beS5100TotalKeiRow3_1.Count > 0)
                {
                    this.AddShireGokeiRow(outputTarget, beS5100TotalKeiRow3_1);
                }

                if (beS5100TotalKeiRow3_2.Count > 0)
                {
                    this.AddShireGokeiRow(outputTarget, beS5100TotalKeiRow3_2);
                }

                if (beS5100TotalKeiRow3_3.Count > 0)
                {
                    this.AddShireGokeiRow(outputTarget, beS5100TotalKeiRow3_3);
                }

                if (beS5100TotalKeiRow3_4.Count > 0)
                {
                    this.AddShireGokeiRow(outputTarget, beS5100TotalKeiRow3_4);
                }

                if (beS5100TotalKeiRow4_1.Count > 0)
                {
                    this.AddShireGokeiRow(outputTarget, beS5100TotalKeiRow4_1);
                }

                if (beS5100TotalKeiRow4_2.Count > 0)
                {
                    this.AddShireGokeiRow(outputTarget, beS5100TotalKeiRow4_2);
                }

                if (beS5100TotalKeiRow4_3.Count > 0)
                {
                    this.AddShireGokeiRow(outputTarget, beS5100TotalKeiRow4_3);
                }

                if (beS5100TotalKeiRow4_4.Count > 0)
                {
                    this.AddShireGokeiRow(outputTarget, beS5100TotalKeiRow4_4);
                }

                /*複数税内訳対応
                 */
                // 税内訳行をListから末尾に追加 
                var ZeiUchiwakeRow = new List<S5100OutputEntityFF>();
                // The four breakdown lists are joined variant by variant before sorting.
                if (beS5100ZeiUchiwake_1.Count > 0)
                {
                    ZeiUchiwakeRow.AddRange(beS5100ZeiUchiwake_1);
                }
                if (beS5100ZeiUchiwake_2.Count > 0)
                {
                    ZeiUchiwakeRow.AddRange(beS5100ZeiUchiwake_2);
                }
                if (beS5100ZeiUchiwake_3.Count > 0)
                {
                    ZeiUchiwakeRow.AddRange(beS5100ZeiUchiwake_3);
                }
                if (beS5100ZeiUchiwake_4.Count > 0)
                {
                    ZeiUchiwakeRow.AddRange(beS5100ZeiUchiwake_4);
                }
                if (ZeiUchiwakeRow.Count > 0)
                {
                    // The sort is descending by SyohinKomoku1, so captions (9999) come first and
                    // higher rates follow. List.Sort is not stable, so rows with equal keys, such
                    // as the captions of different variants, have no fixed relative order.
                    ZeiUchiwakeRow.Sort((x, y) => y.SyohinKomoku1.CompareTo(x.SyohinKomoku1));
                    // The merged breakdown goes through the same placement rule as the totals, so
                    // it may be inserted mid-list instead of appended.
                    this.AddShireGokeiRow(outputTarget, ZeiUchiwakeRow);
                }
            }
            // Only the first batch that finds MainPage at 0 sets it from the condition's
            // PageStartNo; later batches keep that value.
            if (outputDocument.MainPage == 0)
            {
                outputDocument.MainPage = m_Condition.PageStartNo;
            }

            // The regular rows go to the document first, so any hikae copies added below follow
            // them.
            engine.Document.AddRecords(outputTarget);

            // 同時印刷ﾋｶｴの場合には、控えとして別途印字も行う
            if (m_Condition.IsDojiInsatsuHikae)
            {
                // Each copy is a new entity flagged IsHikaeData. HasLine is copied explicitly from
                // the source row.
                List<S5100OutputEntityFF> outputTargetHiake = new List<S5100OutputEntityFF>();
                outputTarget.ForEach(s5100 =>
                    {
                        var outputEntityFF = new S5100OutputEntityFF(s5100);
                        outputEntityFF.IsHikaeData = true;
                        var hikae = this.SetEntities(outputEntityFF);
                        hikae.HasLine = s5100.HasLine;
                        outputTargetHiake.Add(hikae);
                    });
                engine.Document.AddRecords(outputTargetHiake);
            }

            /* 現在見ている仕入先コードを検索 */
            if (outputTarget.Count > 0)
            {
                // The page total is computed from outputTarget only; the hikae copies are not
                // counted.
                var targetCode = outputTarget.First().ShiharaisakiCode;
                // Records the page count for the payee of this batch, taken from the first record.
                // This assumes ShiharaisakiList already has an entry whose ShiresakiCode matches.
                // If it does not, the Find result throws.
                outputDocument.ShiharaisakiList.Find((s) => s.S5100ShiharaisakiInfo.ShiresakiCode == targetCode).PageTotal =
                    CalcPageTotal(outputTarget);
            }

            // The return value depends only on the execution status being Ok.
            return engine.ExecuteCurrentDocument().Status == BaseFramework.BusinessStatus.Ok;
        }

        /// <summary>
        /// Only MeisaiNo and IchizenNo are counted row by row; AgeSanjuMei always gives 1, and any
        /// other style gives 0. Callers store the result as the payee's PageTotal.
        /// </summary>
        private int CalcPageTotal(List<S5100OutputEntityFF> outputTarget)
        {
            var totalPage = 0;
            if (m_Condition.MeisaisyoYoshikiType == YoshikiType.MeisaiNo ||
                m_Condition.MeisaisyoYoshikiType == YoshikiType.IchizenNo)
            {
                // The flid-0 setting supplies the page geometry and must exist, since its fields
                // are read without a null check.
                var baseRay = BERAYCollection.FirstOrDefault(ray => ray.ray_flid == 0);
                var pageRowCount = baseRay.ray_intg6;
                // A Default detail row takes ray_intg20 + 1 print rows. For example, ray_intg20 =
                // 2 gives 3 rows per detail. When the page row count is 0, the detail height is
                // forced to 0 as well.
                var detailRowCount = pageRowCount == 0 ? 0 : baseRay.ray_intg20 + 1;
                if (m_Condition.IsKaiPage)
                {
                    // With IsKaiPage each NyukasakiCode group is counted on its own and the
                    // results are summed, so groups never share a page in the count.
                    totalPage = outputTarget.GroupBy(target => target.NyukasakiCode)
                        .Sum(nyukasaki => GetTotalPage(nyukasaki.ToList(), detailRowCount, pageRowCount));
                }
                else
                {
                    totalPage = GetTotalPage(outputTarget, detailRowCount, pageRowCount);
                }
            }
            else if (m_Condition.MeisaisyoYoshikiType == YoshikiType.AgeSanjuMei)
            {
                totalPage = 1;
            }
            return totalPage;
        }

        /// <summary>
        /// Adds up print rows with a PageCounter and returns its page total. Summary rows cost
        /// nothing, breakdown captions follow special spacing rules, Default detail rows take
        /// detailRowCount rows, and every other row takes one row, with one more row for a rule
        /// line.
        /// </summary>
        private int GetTotalPage(List<S5100OutputEntityFF> outputTarget, int detailRowCount, int pageRowCount)
        {
            var pageCounter = new PageCounter(pageRowCount);
            outputTarget.ForEach(target =>
            {
                // Shiwake_NyukasakiSummaryRow entries add no rows to the count.
                if (target.DataKubun == BES5100.DataKubunType.Shiwake_NyukasakiSummaryRow)
                {
                    return;
                }
                if (target.DataKubun == BES5100.DataKubunType.Nyukasaki_ZeiUchiwakeRow ||
                    target.DataKubun == BES5100.DataKubunType.Shihonkin_ZeiUchiwakeRow ||
                    target.DataKubun == BES5100.DataKubunType.Jigyounushi_ZeiUchiwakeRow ||
                    target.DataKubun == BES5100.DataKubunType.Chihou_ZeiUchiwakeRow)
                {
                    // Captions are recognised by their text, which the ZeiUchiwakeRow branch sets
                    // to ZeiUchiwakeCaption.
                    if (target.SyohinMei == KomokuEdit.ZeiUchiwakeCaption)
                    {
                        // A ruled caption costs one extra row unless CurrentRow + 1 leaves
                        // remainder 1 when divided by the page size. With 20 rows per page,
                        // CurrentRow 20 adds nothing here and CurrentRow 5 adds a row.
                        if (target.HasLine && pageRowCount > 1 && (pageCounter.CurrentRow + 1) % pageRowCount != 1)
                        {
                            pageCounter.AddRowCount(1);
                        }
                        // One more row is added when CurrentRow + 1 is a multiple of the page
                        // size, for example CurrentRow 19 with 20 rows per page. Both of these
                        // steps are skipped for pages of one row or fewer.
                        if (pageRowCount > 1 && (pageCounter.CurrentRow + 1) % pageRowCount == 0)
                        {
                            pageCounter.AddRowCount(1);
                        }
                        pageCounter.AddRowCount(1);
                        return;
                    }
                }
                // Detail rows use the taller height derived from ray_intg20 and all other rows use
                // 1. A rule line adds one further row.
                var rowCount = IsDefaultRow(target) ? detailRowCount : 1;
                pageCounter.AddRowCount(rowCount);
                if (target.HasLine)
                {
                    pageCounter.AddRowCount(1);
                }
            });
            return pageCounter.TotalPage;
        }

        private bool IsDefaultRow(S5100OutputEntityFF target)
        {
            // Only MeisaiGyo rows that are neither Seikyu nor PageHeaderLabel_LabelRow count as
            // Default rows; in this builder that means Shire detail rows.
            if (target.DataKubun != BES5100.DataKubunType.MeisaiGyo)
            {
                return false;
            }
            if (target.DenpyoSyubetsu == BES5100.DenpyoSyubetsuType.Seikyu ||
                target.DenpyoSyubetsu == BES5100.DenpyoSyubetsuType.PageHeaderLabel_LabelRow)
            {
              
                return false;
            }
            return true;
        }

        private bool CanOutputDenpyoSyohizeiRow(S5100OutputEntityFF outputEntity, int eda)
        {
            // A missing setting means the row cannot print. A setting with ray_intg11 equal to 0
            // always allows it; otherwise the slip tax computed by SR200Tool must be non-zero.
            var beRay = this.BERAYCollection.Find(ray => ray.ray_flid == 2 && ray.ray_eda == eda);
            if (beRay == null)
            {
                return false;
            }

            if (beRay.ray_intg11 == 0)
            {
                return true;
            }
            return SR200Tool.CalcDenpyoSyohizei(outputEntity, beRay) != 0;
        }

        private bool CanOutputNyukasakiTotalRow(S5100OutputEntityFF outputEntity, int eda)
        {
            // Same rule as the slip tax check, but tested against SR200Tool.CalcNyukasakiTotal for
            // the given eda.
            var beRay = this.BERAYCollection.Find(ray => ray.ray_flid == 2 && ray.ray_eda == eda);
            if (beRay == null)
            {
                return false;
            }
            if (beRay.ray_intg11 == 0)
            {
                return true;
            }
            return SR200Tool.CalcNyukasakiTotal(outputEntity, beRay) != 0;
        }

        private bool CanOutputShireTotalRow(S5100OutputEntityFF outputEntity, int eda)
        {
            // Same rule again, using SR200Tool.CalcShireTotal. EditShireGokeiRow applies it both
            // when a total row is created and after each merge.
            var beRay = this.BERAYCollection.Find(ray => ray.ray_flid == 2 && ray.ray_eda == eda);
            if (beRay == null)
            {
                return false;
            }
            if (beRay.ray_intg11 == 0)
            {
                return true;
            }
            return SR200Tool.CalcShireTotal(outputEntity, beRay) != 0;
        }

        #region "印字フラグチェック"

        /// <summary>
        /// 印字フラグチェック
        /// </summary>
        /// <param name="beCondition">条件情報</param>
        /// <param name="meisai">1行データ情報</param>
        /// <param name="keyDate">Break用支払日</param>
        /// <param name="date">支払日(1~4)</param>
        /// <returns>日付_印字フラグ</returns>
        private bool CheckInjiFlag(BES5100Condition beCondition, S5100OutputEntityFF meisai, BaseFramework.IntDate keyDate, BaseFramework.IntDate date)
        {
            bool result = false;

            // With Shiharaisaki classification the flag is true when the code differs from the
            // stored code or the date differs from the key. The stored code is trimmed before
            // comparing and the current row's code is used as is. Otherwise only the dates are
            // compared. For example, a new payee with an unchanged date still prints the date
            // under Shiharaisaki classification.
            if (beCondition.MeisaiBunrui == MeisaiBunruiType.Shiharaisaki)
            {
                if (m_KeyCode.Trim() != meisai.NyukasakiCode || keyDate != date)
                {
                    result = true;
                }
            }
            else
            {
                if (keyDate != date)
                {
                    result = true;
                }
            }
            return result;
        }
        #endregion

        #region "何桁で印字するか"

        private bool IsZeiritsuSyukei(int eda)
        {
            // True only when the flid-2 setting for this eda exists and its ray_intg29 is 1; a
            // missing setting gives false. A true result makes total and slip tax rows stay
            // separate instead of being merged.
            var beRay = this.BERAYCollection.Find(ray => ray.ray_flid == 2 && ray.ray_eda == eda);
            if (beRay == null)
            {
                return false;
            }
            return beRay.ray_intg29 == 1;
        }

        #endregion

        #region CommonDataDefine

        /// <summary>
        /// 支払種別欄の印字名称を支払種別、SetNoから取得
        /// </summary>
        /// <param name="type"></param>
        /// <param name="no"></param>
        public string EditShiharaiSyubetsu(PaymentType type, int no)
        {
            // Each variant number uses its own block of flid-3 eda values: 0 to 6 and 21 for no 1,
            // plus 22 for no 2, plus 44 for no 3, and plus 66 for no 4. For example, Furikomi with
            // no 3 reads eda 46. An unknown payment type or a number outside 1 to 4 returns an
            // empty string. The matching flid-3 setting must exist, because its ray_str0 is read
            // directly from the Find result.
            if (no == 1)
            {
                switch (type)
                {
                    case PaymentType.Genkin:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 0).ray_str0;
                    case PaymentType.Kogite:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 1).ray_str0;
                    case PaymentType.Furikomi:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 2).ray_str0;
                    case PaymentType.Tegata:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 3).ray_str0;
                    case PaymentType.Furikae:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 4).ray_str0;
                    case PaymentType.Tesuryo:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 5).ray_str0;
                    case PaymentType.Sonota:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 6).ray_str0;
                    case PaymentType.Densai:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 21).ray_str0;
                    default:
                        return "";
                }
            }

            if (no == 2)
            {
                switch (type)
                {
                    case PaymentType.Genkin:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 22).ray_str0;
                    case PaymentType.Kogite:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 23).ray_str0;
                    case PaymentType.Furikomi:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 24).ray_str0;
                    case PaymentType.Tegata:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 25).ray_str0;
                    case PaymentType.Furikae:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 26).ray_str0;
                    case PaymentType.Tesuryo:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 27).ray_str0;
                    case PaymentType.Sonota:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 28).ray_str0;
                    case PaymentType.Densai:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 43).ray_str0;
                    default:
                        return "";
                }
            }

            if (no == 3)
            {
                switch (type)
                {
                    case PaymentType.Genkin:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 44).ray_str0;
                    case PaymentType.Kogite:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 45).ray_str0;
                    case PaymentType.Furikomi:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 46).ray_str0;
                    case PaymentType.Tegata:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 47).ray_str0;
                    case PaymentType.Furikae:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 48).ray_str0;
                    case PaymentType.Tesuryo:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 49).ray_str0;
                    case PaymentType.Sonota:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 50).ray_str0;
                    case PaymentType.Densai:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 65).ray_str0;
                    default:
                        return "";
                }
            }

            if (no == 4)
            {
                switch (type)
                {
                    case PaymentType.Genkin:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 66).ray_str0;
                    case PaymentType.Kogite:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 67).ray_str0;
                    case PaymentType.Furikomi:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 68).ray_str0;
                    case PaymentType.Tegata:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 69).ray_str0;
                    case PaymentType.Furikae:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 70).ray_str0;
                    case PaymentType.Tesuryo:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 71).ray_str0;
                    case PaymentType.Sonota:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 72).ray_str0;
                    case PaymentType.Densai:
                        return BERAYCollection.Find
                            (ray => ray.ray_flid == 3 && ray.ray_eda == 87).ray_str0;
                    default:
                        return "";
                }
            }
            return "";

        }

        /// <summary>
        /// 支払区分ごとの金額を返す
        /// </summary>
        /// <param name="data">出力項目</param>
        /// <returns></returns>
        public decimal GetShiharaiKingaku(BES5100 data)
        {
            // Returns the amount field for the record's payment type. Furikae reads Sosai and
            // Tesuryo reads Nebiki, while the other types read the field of the same name; an
            // unknown type gives 0.
            switch (data.ShiharaiSyubetu)
            {
                case PaymentType.Genkin:
                    return data.Genkin;
                case PaymentType.Kogite:
                    return data.Kogite;
                case PaymentType.Furikomi:
                    return data.Furikomi;
                case PaymentType.Tegata:
                    return data.Tegata;
                case PaymentType.Furikae:
                    return data.Sosai;
                case PaymentType.Tesuryo:
                    return data.Nebiki;
                case PaymentType.Sonota:
                    return data.Sonota;
                case PaymentType.Densai:
                    return data.Densai;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 仕入先別合計行を作る
        /// </summary>
        /// <param name="outputList"></param>
        /// <param name="outputEntity"></param>
        /// <param name="dataKubun"></param>
        /// <param name="edaban"></param>
        private void EditShireGokeiRow(List<S5100OutputEntityFF> outputList, S5100OutputEntityFF outputEntity,
                                               BES5100.DataKubunType dataKubun, int edaban)
        {
            // A new total row is created when the list is empty or the eda has tax-rate
            // aggregation enabled, and only if CanOutputShireTotalRow allows it. The row is ruled
            // when the setting has ray_intg12 equal to 1.
            if (outputList.Count == 0 || this.IsZeiritsuSyukei(edaban))
            {
                if (this.CanOutputShireTotalRow(outputEntity, edaban))
                {
                    var outputEntityFF = new S5100OutputEntityFF(outputEntity);
                    outputEntityFF.DataKubun = dataKubun;
                    var outputEntityshiebetsuTotalFF = this.SetEntities(outputEntityFF);
                    var add = BERAYCollection.Where(ray => ray.ray_flid == 2)
                        .Any(ray => ray.ray_eda == edaban && ray.ray_intg12 == 1);
                    outputEntityshiebetsuTotalFF.HasLine = add;
                    outputList.Add(outputEntityshiebetsuTotalFF);
                }
            }
            else if (outputList.Count > 0)
            {
                // Otherwise the current total is folded into the first row by
                // SR200Tool.CalZeiBetsuShire. If that row then fails the output check it is
                // removed, and the next total for this list starts a new row.
                SR200Tool.CalZeiBetsuShire(outputList[0], outputEntity);
                if (!this.CanOutputShireTotalRow(outputList[0], edaban))
                {
                    outputList.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// 仕入先別合計行を出力リストに追加します
        /// </summary>
        /// <param name="outputList"></param>
        /// <param name="outputTotalKeiList"></param>
        private void AddShireGokeiRow(List<S5100OutputEntityFF> outputList,
                                               List<S5100OutputEntityFF> outputTotalKeiList)
        {
            // The list is inserted mid-document only when its first row IsNyukasaki, the
            // classification is Shiharaisaki, the style is not AgeSanjuMei and IsKaiPage is on;
            // otherwise it is appended. The list must be non-empty, because its first element is
            // read.
            if (outputTotalKeiList[0].IsNyukasaki && m_Condition.MeisaiBunrui == MeisaiBunruiType.Shiharaisaki 
                && m_Condition.MeisaisyoYoshikiType != YoshikiType.AgeSanjuMei 
                && m_Condition.IsKaiPage)
            {
                // The block goes after the last row whose ShiharaisakiCode equals its
                // NyukasakiCode, and index + 1 + i keeps the block's own order. If no such row
                // exists, the index is -1 and the block lands at the start of the list.
                var index = outputList.FindLastIndex(be => be.ShiharaisakiCode == be.NyukasakiCode);
                for (var i = 0; i < outputTotalKeiList.Count; i++)
                {
                    outputList.Insert(index + 1 + i, outputTotalKeiList[i]);
                }
            }
            else
            {
                //末尾に追加
                outputList.AddRange(outputTotalKeiList);
            }
        }

        #region 更新メソッドの差し替え

        /// <summary>
        /// Returns a new entity made with the copy constructor, so callers can change the result
        /// without affecting the row they passed in.
        /// </summary>
        private S5100OutputEntityFF SetEntities(S5100OutputEntityFF target)
        {
            var source = new S5100OutputEntityFF(target);

            return source;
        }
        #endregion

        #region ダミー印刷(RecordSetter)

        public void SetPrintEntityToImage(TORMETO.OutputTools.OutputEngine engine)
        {
            // Hands the engine to the base SetImages.
            this.SetImages(engine);
        }
        #endregion

        #endregion // CommonDataDefine
        /// <summary>テスト印刷用レイアウト構成情報を作成します。</summary>
        /// <param name="colorMode">色のモード</param>
        /// <returns>レイアウト構成情報のインスタンス</returns>
        public override OutputDesignLayout CreateTestOutputDesignLayout(bool colorMode)
        {
            // The test print uses FWLayoutShiharaiTest with the same builder, so test and real
            // layouts come from the same settings.
            FWLayoutShiharai layout = new FWLayoutShiharaiTest(BERAYCollection, SysInfo, colorMode);
            OutputDesignBuilderShiharai builder = new OutputDesignBuilderShiharai(layout);
            return builder.ToDesignLayout();
        }

        /// <summary>テスト印刷用出力ドキュメントのインスタンスを作成します。</summary>
        /// <returns>出力ドキュメントのインスタンス</returns>
        public override OutputDocument CreateTestOutputDocument()
        {
            //SR200Test専用
            return new OutputDocumentShiharaiTest(this.SysInfo.LotOption, BERAYCollection, this.SysInfo);
        }
    }
}
