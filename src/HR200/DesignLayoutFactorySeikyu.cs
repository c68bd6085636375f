/*
 * Builds the printed invoice for one billing target. It turns a list of BEH5100 rows into output
 * entities, adds them to an OutputEngine document and runs the print. AddEntityListFF walks the
 * input in order and dispatches on each row's DataKubun and on the invoice style held in
 * m_Condition. It checks the invoice items in BERAYCollection and the row types of the design
 * layout to decide which rows, variant copies and totals to emit. Receipt and sales rows share the
 * m_Key fields across the walk, so a date prints only when it changes. Total and tax breakdown
 * rows are gathered in side lists and placed after the walk, and CalcPageTotal and GetTotalPage
 * then count pages before ExecuteCurrentDocument is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using TORMETO;
using TORMETO.Controls;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Collections;
using TORMETO.Data;
using TORMETO.BusinessEntity;
using TORMETO.OutputTools;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Common.FWBaseWrapper;
using TORMETO.Kon.Tools;
using TORMETO.Kon.ClientProxy;



namespace TORMETO.Kon.Client.Format.HR200
{
    /// <summary>
    /// 請求書レイアウト作成関連のクラスです。
    /// </summary>
    public class DesignLayoutFactorySeikyu : DesignLayoutFactoryBase
    {
        /// <summary>
        /// These are carry-over keys for AddEntityListFF. They are reset at the start of each call
        /// and then overwritten by each receipt or sales row, so CheckInjiFlag can compare the next
        /// row with the one before it. Each date key belongs to one of the twelve payment-info
        /// layout slots and moves only when the layout holds the invoice item for that slot.
        /// </summary>
        private string m_KeyCode;               // 請求先コード(キー)
        private int m_KeyDenpyoNo;              // 伝票番号(キー)
        private IntDate m_KeyDate1_1;             // 入金日付1-1(キー)
        private IntDate m_KeyDate1_2;             // 入金日付1-2(キー)
        private IntDate m_KeyDate1_3;             // 入金日付1-3(キー)
        private IntDate m_KeyDate1_4;             // 入金日付1-4(キー)
        private IntDate m_KeyDate2_1;             // 入金日付2-1(キー)
        private IntDate m_KeyDate2_2;             // 入金日付2-2(キー)
        private IntDate m_KeyDate2_3;             // 入金日付2-3(キー)
        private IntDate m_KeyDate2_4;             // 入金日付2-4(キー)
        private IntDate m_KeyDate3_1;             // 入金日付3-1(キー)
        private IntDate m_KeyDate3_2;             // 入金日付3-2(キー)
        private IntDate m_KeyDate3_3;             // 入金日付3-3(キー)
        private IntDate m_KeyDate3_4;             // 入金日付3-4(キー)

        /// <summary>
        /// モジュールタイプを返します。
        /// </summary>
        protected override FormatType ModuleType
        {
            // Tells the base factory which format this layout belongs to. No other value is
            // returned.
            get { return FormatType.HR200; }
        }

        // 明細項目の往復ボタンを表示するために保持しておく条件
        private BEH5100Condition m_Condition = new BEH5100Condition();

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public DesignLayoutFactorySeikyu()
        {
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public DesignLayoutFactorySeikyu(string callerId, int layoutNo, BEH5100Condition beCondition, IWin32Window owner)
            : base(callerId, layoutNo, beCondition.SysInfo, owner)
        {
            // Replaces the empty condition made by the field initializer. AddEntityListFF,
            // CalcPageTotal, CheckInjiFlag and AddUriageGokeiRow read the invoice style, detail
            // grouping, page-break and copy settings from it, so an instance made with the
            // parameterless constructor works against that empty condition.
            m_Condition = beCondition;
        }

        /// <summary>
        /// レイアウト帳票シートのデザインレイアウトを作成して返します。
        /// </summary>
        /// <returns></returns>
        public override OutputDesignLayout CreateOutputDesignLayout(bool colorMode)
        {
            // The layout model is built from the current layout items and the colour flag. The
            // builder turns it into the design layout whose RowTypes AddEntityListFF later checks
            // by name to decide which rows to emit.
            FWLayoutSeikyu fwLayout = new FWLayoutSeikyu(BERAYCollection, SysInfo, colorMode);

            return new OutputDesignBuilderSeikyu(fwLayout).ToDesignLayout();
        }

        /// <summary>
        /// 出力内容の入っている<see cref="OutputDocumentSeikyu">OutputDocument</see>を作成して返します。
        /// </summary>
        /// <returns></returns>
        public override OutputDocument CreateOutputDocument()
        {
            // AddEntityListFF casts engine.Document back to this type to read SeikyusakiList and
            // MainPage and to store the page total. The engine therefore needs a document of this
            // type, built with the same system info and layout items.
            return new OutputDocumentSeikyu(SysInfo, BERAYCollection);
        }

        /// <summary>
        /// 指定したレイアウト用項目かどうかを判定する
        /// </summary>
        public bool IsItem(int layoutNo)
        {
            // Returns true only when layout items are loaded and at least one invoice item
            // (ray_flid Seikyu) has ray_rayno equal to layoutNo. A null collection or no match
            // both give false.
            if (BERAYCollection != null)
            {
                List<BERAY> berayItem = new List<BERAY>();

                // The item list is only counted; any number of matching items, one or more, gives
                // the same true.
                berayItem = BERAYCollection.Where(be => be.ray_rayno == layoutNo && be.ray_flid == BERAY.RayFlidType.Seikyu).ToList();
                if (berayItem.Count < 1)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 引数で指定された請求書データをレイアウトに出力用として追加する。
        /// </summary>
        /// <param name="engine"></param>
        /// <param name="addList"></param>
        /// <returns></returns>
        public bool AddEntityListFF(OutputEngine engine, List<BEH5100> addList)
        {
            // The engine's document must be the OutputDocumentSeikyu made by CreateOutputDocument,
            // since its SeikyusakiList, MainPage and the billing target's PageTotal are read and
            // written below.
            OutputDocumentSeikyu outputDocument = engine.Document as OutputDocumentSeikyu;
            // Rows are collected here in print order. Later steps insert into the middle of it by
            // index, so every index held in addIndexDenKei or found by FindLastIndex refers to
            // positions in this list at the time it is used.
            List<H5100OutputEntityFF> outputTarget = new List<H5100OutputEntityFF>();
            // The invoice style picks which DataKubun cases produce rows. The order styles Juchuu
            // and JuchuuInatsuCop skip most detail cases, while Seikyusho and CoBilling enable
            // slip tax rows and the filtered sales summary.
            YoshikiType yoshikiType = m_Condition.SeikyuYoshikiType;
            RowTypeCollection rowTypes = engine.DesignLayout.RowTypes;
            // Checks a row-type name against the design layout. Most rows are emitted only when
            // the layout defines the row type that would print them, so a layout without Receipt,
            // for example, prints no receipt rows.
            Func<string, bool> rowTypesExists = rowTypeDef => rowTypes.Exists(row => row.TypeName == rowTypeDef);
            // 改頁ごとの他の得意先別請求書の明細行を保持するフィールド
            m_KeyCode = "";
            // All keys are cleared here so that keys left over from an earlier call on the same
            // factory cannot suppress the first dates of this one.
            m_KeyDenpyoNo = 0;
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
            // 追加する伝票消費税行のインデックス
            int addIndexDenKei = -1;
            // 前回の合計行
            BEH5100 beH5100PrevDenKeiRow = new BEH5100();
            // 合計行を入れる
            List<H5100OutputEntityFF> beH5100TotalKeiRow1_1 = new List<H5100OutputEntityFF>();
            // Sixteen side lists hold total rows: four total groups times four layout variants.
            // EditUriageGokeiRow fills each list during the walk, and each list joins outputTarget
            // only after every input row is handled, so totals come after the detail rows.
            List<H5100OutputEntityFF> beH5100TotalKeiRow1_2 = new List<H5100OutputEntityFF>();
            List<H5100OutputEntityFF> beH5100TotalKeiRow1_3 = new List<H5100OutputEntityFF>();
            List<H5100OutputEntityFF> beH5100TotalKeiRow1_4 = new List<H5100OutputEntityFF>();
            List<H5100OutputEntityFF> beH5100TotalKeiRow2_1 = new List<H5100OutputEntityFF>();
            List<H5100OutputEntityFF> beH5100TotalKeiRow2_2 = new List<H5100OutputEntityFF>();
            List<H5100OutputEntityFF> beH5100TotalKeiRow2_3 = new List<H5100OutputEntityFF>();
            List<H5100OutputEntityFF> beH5100TotalKeiRow2_4 = new List<H5100OutputEntityFF>();
            List<H5100OutputEntityFF> beH5100TotalKeiRow3_1 = new List<H5100OutputEntityFF>();
            List<H5100OutputEntityFF> beH5100TotalKeiRow3_2 = new List<H5100OutputEntityFF>();
            List<H5100OutputEntityFF> beH5100TotalKeiRow3_3 = new List<H5100OutputEntityFF>();
            List<H5100OutputEntityFF> beH5100TotalKeiRow3_4 = new List<H5100OutputEntityFF>();
            List<H5100OutputEntityFF> beH5100TotalKeiRow4_1 = new List<H5100OutputEntityFF>();
            List<H5100OutputEntityFF> beH5100TotalKeiRow4_2 = new List<H5100OutputEntityFF>();
            List<H5100OutputEntityFF> beH5100TotalKeiRow4_3 = new List<H5100OutputEntityFF>();
            List<H5100OutputEntityFF> beH5100TotalKeiRow4_4 = new List<H5100OutputEntityFF>();
            // These lists hold the tax breakdown rows for the four variants. The
            // ZeiUchiwakeCaption and ZeiUchiwake cases fill them, and after the walk they are
            // merged, sorted and placed as one block.
            List<H5100OutputEntityFF> beH5100ZeiUchiwake_1 = new List<H5100OutputEntityFF>();
            List<H5100OutputEntityFF> beH5100ZeiUchiwake_2 = new List<H5100OutputEntityFF>();
            List<H5100OutputEntityFF> beH5100ZeiUchiwake_3 = new List<H5100OutputEntityFF>();
            List<H5100OutputEntityFF> beH5100ZeiUchiwake_4 = new List<H5100OutputEntityFF>();
            // A null list adds no rows. The page number setup, AddRecords with an empty list and
            // the print run below still happen.
            if (addList != null)
            {
                BEH5100 item = new BEH5100();
                // 初期登録時のみ入る
                bool isAddData = false;
                // For the order styles, isAddData becomes true only when the input has no
                // SeikyusakiNounyusakiMeisai row. In that case SeikyusakiShukei rows build the
                // totals instead, so in these styles totals come from one of the two kinds, never
                // both.
                if (yoshikiType == YoshikiType.Juchuu || yoshikiType == YoshikiType.JuchuuInatsuCop)
                {
                    if (!addList.Exists(h5100 => h5100.DataKubun == BEH5100.DataKubunType.SeikyusakiNounyusakiMeisai))
                        isAddData = true;
                }

                // Each call handles one input row. Both return and break end the call, because the
                // switch is the lambda's last statement. A row whose DataKubun has no case adds
                // nothing.
                addList.ForEach(h5100 =>
                {
                    // Fields set on this wrapper further down are assigned before SetEntities or
                    // the H5100OutputEntityFF constructor is called with it, so the rows placed in
                    // the lists are built from the edited wrapper.
                    H5100OutputEntityFF outputEntity = new H5100OutputEntityFF(h5100);

                    // Ties the row to the billing target most recently added to the document. With
                    // an empty SeikyusakiList, the index is left as the wrapper set it.
                    if (outputDocument.SeikyusakiList.Count > 0)
                    {
                        outputEntity.SeikyusakiIndex = outputDocument.SeikyusakiList.Count - 1;
                    }

                    switch (outputEntity.DataKubun)
                    {
                        // 請求先納入先明細
                        case BEH5100.DataKubunType.SeikyusakiNounyusakiMeisai:
                        case BEH5100.DataKubunType.SeikyusakiShukei:
                            // In styles other than the order styles, a summary row is added as it
                            // is and nothing else is done. In the order styles it goes on to the
                            // total building below only when isAddData is set. A
                            // SeikyusakiNounyusakiMeisai row skips this block and always reaches
                            // the total building.
                            if (outputEntity.DataKubun == BEH5100.DataKubunType.SeikyusakiShukei)
                            {
                                if (yoshikiType == YoshikiType.Juchuu || yoshikiType == YoshikiType.JuchuuInatsuCop)
                                {
                                    if (isAddData == false)
                                        return;
                                }
                                else
                                {
                                    outputTarget.Add(outputEntity);
                                    return;
                                }
                            }

                            // Each total group has a base invoice item number, and its variants
                            // use the base plus 400, 700 and 1000: for group 1 that is 282, 682,
                            // 982 and 1282. A variant is built only if its row type exists, and
                            // EditUriageGokeiRow then decides whether to start a new total row or
                            // add this row into the current one.
                            int edaNounyusakiTotal1_1 = 282;
                            if (rowTypesExists("Total1_1"))
                            {
                                EditUriageGokeiRow(beH5100TotalKeiRow1_1, outputEntity, BEH5100.DataKubunType.SakiMotoZei1_1, edaNounyusakiTotal1_1);
                            }
                            if (rowTypesExists("Total_21"))
                            {
                                EditUriageGokeiRow(beH5100TotalKeiRow1_2, outputEntity, BEH5100.DataKubunType.SakiMotoZei1_2, edaNounyusakiTotal1_1 + 400);
                            }
                            if (rowTypesExists("Total1_3"))
                            {
                                EditUriageGokeiRow(beH5100TotalKeiRow1_3, outputEntity, BEH5100.DataKubunType.SakiMotoZei1_3, edaNounyusakiTotal1_1 + 700);
                            }
                            if (rowTypesExists("Total1_4"))
                            {
                                EditUriageGokeiRow(beH5100TotalKeiRow1_4, outputEntity, BEH5100.DataKubunType.SakiMotoZei1_4, edaNounyusakiTotal1_1 + 1000);
                            }

                            // Group 2 works like group 1, using items 283, 683, 983 and 1283 with
                            // the Total2 row types and the SakiMotoZei2 kinds.
                            int edaNounyusakiTotal2_1 = 283;
                            if (rowTypesExists("Total2_1"))
                            {
                                EditUriageGokeiRow(beH5100TotalKeiRow2_1, outputEntity, BEH5100.DataKubunType.SakiMotoZei2_1, edaNounyusakiTotal2_1);
                            }
                            if (rowTypesExists("Total2_2"))
                            {
                                EditUriageGokeiRow(beH5100TotalKeiRow2_2, outputEntity, BEH5100.DataKubunType.SakiMotoZei2_2, edaNounyusakiTotal2_1 + 400);
                            }
                            if (rowTypesExists("Total2_3"))
                            {
                                EditUriageGokeiRow(beH5100TotalKeiRow2_3, outputEntity, BEH5100.DataKubunType.SakiMotoZei2_3, edaNounyusakiTotal2_1 + 700);
                            }
                            if (rowTypesExists("Total2_4"))
                            {
                                EditUriageGokeiRow(beH5100TotalKeiRow2_4, outputEntity, BEH5100.DataKubunType.SakiMotoZei2_4, edaNounyusakiTotal2_1 + 1000);
                            }

                            // Group 3 uses items 284, 684, 984 and 1284 with the Total3 row types.
                            int edaNounyusakiTotal3_1 = 284;
                            if (rowTypesExists("Total3_1"))
                            {
                                EditUriageGokeiRow(beH5100TotalKeiRow3_1, outputEntity, BEH5100.DataKubunType.SakiMotoZei3_1, edaNounyusakiTotal3_1);
                            }
                            if (rowTypesExists("Total3_2"))
                            {
                                EditUriageGokeiRow(beH5100TotalKeiRow3_2, outputEntity, BEH5100.DataKubunType.SakiMotoZei3_2, edaNounyusakiTotal3_1 + 400);
                            }
                            if (rowTypesExists("Total3_3"))
                            {
                                EditUriageGokeiRow(beH5100TotalKeiRow3_3, outputEntity, BEH5100.DataKubunType.SakiMotoZei3_3, edaNounyusakiTotal3_1 + 700);
                            }
                            if (rowTypesExists("Total3_4"))
                            {
                                EditUriageGokeiRow(beH5100TotalKeiRow3_4, outputEntity, BEH5100.DataKubunType.SakiMotoZei3_4, edaNounyusakiTotal3_1 + 1000);
                            }

                            // Group 4 uses items 285, 685, 985 and 1285 with the Total4 row types.
                            // Every group runs for the same input row, so one row can feed up to
                            // sixteen total lists.
                            int edaNounyusakiTotal4_1 = 285;
                            if (rowTypesExists("Total4_1"))
                            {
                                EditUriageGokeiRow(beH5100TotalKeiRow4_1, outputEntity, BEH5100.DataKubunType.SakiMotoZei4_1, edaNounyusakiTotal4_1);
                            }
                            if (rowTypesExists("Total4_2"))
                            {
                                EditUriageGokeiRow(beH5100TotalKeiRow4_2, outputEntity, BEH5100.DataKubunType.SakiMotoZei4_2, edaNounyusakiTotal4_1 + 400);
                            }
                            if (rowTypesExists("Total4_3"))
                            {
                                EditUriageGokeiRow(beH5100TotalKeiRow4_3, outputEntity, BEH5100.DataKubunType.SakiMotoZei4_3, edaNounyusakiTotal4_1 + 700);
                            }
                            if (rowTypesExists("Total4_4")) { 
                                EditUriageGokeiRow(beH5100TotalKeiRow4_4, outputEntity, BEH5100.DataKubunType.SakiMotoZei4_4, edaNounyusakiTotal4_1 + 1000); 
                            }

                            // 得意先明細
                            if (yoshikiType == YoshikiType.Juchuu && yoshikiType != YoshikiType.JuchuuInatsuCop && rowTypesExists("Default"))
                            {
                                // A detail row for the customer itself is added only in the Juchuu
                                // style, and only when the Default row type exists. In
                                // JuchuuInatsuCop and in every other style this case contributes
                                // totals only.
                                outputTarget.Add(SetEntities(outputEntity));
                            }
                            return;

                        // 納入先明細
                        case BEH5100.DataKubunType.Nounyusaki:
                            // The order styles print no delivery-destination rows.
                            if (yoshikiType == YoshikiType.Juchuu || yoshikiType == YoshikiType.JuchuuInatsuCop)
                                break;

                            // Heading rows are made only for rows flagged IsNonyusaki when details
                            // are grouped by Shiharaisaki. There is one copy per DeliveryName row
                            // type present, and each copy gets its own NounyusakiMeisai variant
                            // DataKubun so the layout prints it in the matching variant.
                            if (outputEntity.IsNonyusaki && m_Condition.MeisaiBunrui == MeisaiBunruiType.Shiharaisaki)
                            {
                                if (rowTypesExists("DeliveryName_1"))
                                {
                                    // Each variant gets a separate H5100OutputEntityFF, so
                                    // changing the DataKubun of one copy leaves the wrapper and
                                    // the other copies as they were.
                                    H5100OutputEntityFF deliveryName = new H5100OutputEntityFF(outputEntity);
                                    deliveryName.DataKubun = BEH5100.DataKubunType.NounyusakiMeisai_1;
                                    outputTarget.Add(deliveryName);
                                }
                                if (rowTypesExists("DeliveryName_2"))
                                {
                                    H5100OutputEntityFF deliveryName = new H5100OutputEntityFF(outputEntity);
                                    deliveryName.DataKubun = BEH5100.DataKubunType.NounyusakiMeisai_2;
                                    outputTarget.Add(deliveryName);
                                }
                                if (rowTypesExists("DeliveryName_3"))
                                {
                                    H5100OutputEntityFF deliveryName = new H5100OutputEntityFF(outputEntity);
                                    deliveryName.DataKubun = BEH5100.DataKubunType.NounyusakiMeisai_3;
                                    outputTarget.Add(deliveryName);
                                }
                                if (rowTypesExists("DeliveryName_4"))
                                {
                                    H5100OutputEntityFF deliveryName = new H5100OutputEntityFF(outputEntity);
                                    deliveryName.DataKubun = BEH5100.DataKubunType.NounyusakiMeisai_4;
                                    outputTarget.Add(deliveryName);
                                }
                            }

                            return;

                        // 伝票
                        case BEH5100.DataKubunType.UriageMeisai:
                            // Receipt and sales detail rows are skipped in the order styles.
                            if (yoshikiType == YoshikiType.Juchuu || yoshikiType == YoshikiType.JuchuuInatsuCop)
                                break;

                            // A receipt row prints only when the Receipt row type exists. Each of
                            // the twelve payment-info slots gets its own date print flag from
                            // CheckInjiFlag, compared against that slot's key, before the key
                            // moves to this row's Hizuke.
                            if (outputEntity.DenpyoSyubetsu == BEH5100.DenpyoSyubetsuType.NYUKINDENPYO)
                            {
                                if (rowTypesExists("Receipt"))
                                {
                                    // 入金情報1-1
                                    outputEntity.IsHizukeInji1_1 = CheckInjiFlag(m_Condition, outputEntity, m_KeyDate1_1, outputEntity.Hizuke);
                                    // The key for slot 1-1 moves to this row's date only when the
                                    // layout has invoice item 200. Without that item, the key
                                    // keeps its reset value for the whole call and every receipt
                                    // row is compared against that value.
                                    if (BERAYCollection != null)
                                    {
                                        List<BERAY> berayItem1_1 = new List<BERAY>();
                                        berayItem1_1 = BERAYCollection.Where(be => be.ray_eda == 200 && be.ray_flid == BERAY.RayFlidType.Seikyu).ToList();
                                        if (berayItem1_1.Count > 0) m_KeyDate1_1 = outputEntity.Hizuke;
                                    }
                                    // 入金情報1-2
                                    outputEntity.IsHizukeInji1_2 = CheckInjiFlag(m_Condition, outputEntity, m_KeyDate1_2, outputEntity.Hizuke);
                                    // Slot 1-2 follows the same rule with item 600. Its flag is
                                    // taken before the key moves, so the flag reflects the
                                    // previous receipt or sales row.
                                    if (BERAYCollection != null)
                                    {
                                        List<BERAY> berayItem1_2 = new List<BERAY>();
                                        berayItem1_2 = BERAYCollection.Where(be => be.ray_eda == 600 && be.ray_flid == BERAY.RayFlidType.Seikyu).ToList();
                                        if (berayItem1_2.Count > 0) m_KeyDate1_2 = outputEntity.Hizuke;
                                    }
                                    // 入金情報1-3
                                    outputEntity.IsHizukeInji1_3 = CheckInjiFlag(m_Condition, outputEntity, m_KeyDate1_3, outputEntity.Hizuke);
                                    // Slot 1-3 uses item 900.
                                    if (BERAYCollection != null)
                                    {
                                        List<BERAY> berayItem1_3 = new List<BERAY>();
                                        berayItem1_3 = BERAYCollection.Where(be => be.ray_eda == 900 && be.ray_flid == BERAY.RayFlidType.Seikyu).ToList();
                                        if (berayItem1_3.Count > 0) m_KeyDate1_3 = outputEntity.Hizuke;
                                    }
                                    // 入金情報1-4
                                    outputEntity.IsHizukeInji1_4 = CheckInjiFlag(m_Condition, outputEntity, m_KeyDate1_4, outputEntity.Hizuke);
                                    // Slot 1-4 uses item 1200. The first four slots therefore use
                                    // 200, 600, 900 and 1200, one per layout variant.
                                    if (BERAYCollection != null)
                                    {
                                        List<BERAY> berayItem1_4 = new List<BERAY>();
                                        berayItem1_4 = BERAYCollection.Where(be => be.ray_eda == 1200 && be.ray_flid == BERAY.RayFlidType.Seikyu).ToList();
                                        if (berayItem1_4.Count > 0) m_KeyDate1_4 = outputEntity.Hizuke;
                                    }
                                    // 入金情報2-1
                                    outputEntity.IsHizukeInji2_1 = CheckInjiFlag(m_Condition, outputEntity, m_KeyDate2_1, outputEntity.Hizuke);
                                    // Slot 2-1 uses item 201; slots 2-2 to 2-4 below use 601, 901
                                    // and 1201 in the same way.
                                    if (BERAYCollection != null)
                                    {
                                        List<BERAY> berayItem2_1 = new List<BERAY>();
                                        berayItem2_1 = BERAYCollection.Where(be => be.ray_eda == 201 && be.ray_flid == BERAY.RayFlidType.Seikyu).ToList();
                                        if (berayItem2_1.Count > 0) m_KeyDate2_1 = outputEntity.Hizuke;
                                    }
                                    // 入金情報2-2
                                    outputEntity.IsHizukeInji2_2 = CheckInjiFlag(m_Condition, outputEntity, m_KeyDate2_2, outputEntity.Hizuke);
                                    if (BERAYCollection != null)
                                    {
                                        List<BERAY> berayItem2_2 = new List<BERAY>();
                                        berayItem2_2 = BERAYCollection.Where(be => be.ray_eda == 601 && be.ray_flid == BERAY.RayFlidType.Seikyu).ToList();
                                        if (berayItem2_2.Count > 0) m_KeyDate2_2 = outputEntity.Hizuke;
                                    }
                                    // 入金情報2-3
                                    outputEntity.IsHizukeInji2_3 = CheckInjiFlag(m_Condition, outputEntity, m_KeyDate2_3, outputEntity.Hizuke);
                                    if (BERAYCollection != null)
                                    {
                                        List<BERAY> berayItem2_3 = new List<BERAY>();
                                        berayItem2_3 = BERAYCollection.Where(be => be.ray_eda == 901 && be.ray_flid == BERAY.RayFlidType.Seikyu).ToList();
                                        if (berayItem2_3.Count > 0) m_KeyDate2_3 = outputEntity.Hizuke;
                                    }
                                    // 入金情報2-4
                                    outputEntity.IsHizukeInji2_4 = CheckInjiFlag(m_Condition, outputEntity, m_KeyDate2_4, outputEntity.Hizuke);
                                    if (BERAYCollection != null)
                                    {
                                        List<BERAY> berayItem2_4 = new List<BERAY>();
                                        berayItem2_4 = BERAYCollection.Where(be => be.ray_eda == 1201 && be.ray_flid == BERAY.RayFlidType.Seikyu).ToList();
                                        if (berayItem2_4.Count > 0) m_KeyDate2_4 = outputEntity.Hizuke;
                                    }
                                    // 入金情報3-1
                                    outputEntity.IsHizukeInji3_1 = CheckInjiFlag(m_Condition, outputEntity, m_KeyDate3_1, outputEntity.Hizuke);
                                    if (BERAYCollection != null)
                                    {
                                        List<BERAY> berayItem3_1 = new List<BERAY>();
                                        berayItem3_1 = BERAYCollection.Where(be => be.ray_eda == 202 && be.ray_flid == BERAY.RayFlidType.Seikyu).ToList();
                                        // Slot 3-1 uses item 202; slots 3-2 to 3-4 below use 602,
                                        // 902 and 1202.
                                        if (berayItem3_1.Count > 0) m_KeyDate3_1 = outputEntity.Hizuke;
                                    }
                                    // 入金情報3-2
                                    outputEntity.IsHizukeInji3_2 = CheckInjiFlag(m_Condition, outputEntity, m_KeyDate3_2, outputEntity.Hizuke);
                                    if (BERAYCollection != null)
                                    {
                                        List<BERAY> berayItem3_2 = new List<BERAY>();
                                        berayItem3_2 = BERAYCollection.Where(be => be.ray_eda == 602 && be.ray_flid == BERAY.RayFlidType.Seikyu).ToList();
                                        if (berayItem3_2.Count > 0) m_KeyDate3_2 = outputEntity.Hizuke;
                                    }
                                    // 入金情報3-3
                                    outputEntity.IsHizukeInji3_3 = CheckInjiFlag(m_Condition, outputEntity, m_KeyDate3_3, outputEntity.Hizuke);
                                    if (BERAYCollection != null)
                                    {
                                        List<BERAY> berayItem3_3 = new List<BERAY>();
                                        berayItem3_3 = BERAYCollection.Where(be => be.ray_eda == 902 && be.ray_flid == BERAY.RayFlidType.Seikyu).ToList();
                                        if (berayItem3_3.Count > 0) m_KeyDate3_3 = outputEntity.Hizuke;
                                    }
                                    // 入金情報3-4
                                    outputEntity.IsHizukeInji3_4 = CheckInjiFlag(m_Condition, outputEntity, m_KeyDate3_4, outputEntity.Hizuke);
                                    if (BERAYCollection != null)
                                    {
                                        List<BERAY> berayItem3_4 = new List<BERAY>();
                                        berayItem3_4 = BERAYCollection.Where(be => be.ray_eda == 1202 && be.ray_flid == BERAY.RayFlidType.Seikyu).ToList();
                                        if (berayItem3_4.Count > 0) m_KeyDate3_4 = outputEntity.Hizuke;
                                    }

                                    // The key code and slip number are updated only after all
                                    // twelve flags are computed. Because of this, in Shiharaisaki
                                    // mode CheckInjiFlag compares this row's delivery code with
                                    // the previous row's code and not with its own.
                                    m_KeyCode = outputEntity.NonyusakiCode;
                                    m_KeyDenpyoNo = outputEntity.DenpyoNo;

                                    // Four label variants are taken for the row's payment kind,
                                    // one per layout variant. EditNyukinSyubetsu reads each
                                    // label's text from a Drt001 item chosen by kind and variant
                                    // number.
                                    string nyukinSyubetsu = EditNyukinSyubetsu(outputEntity.NyukinSyubetu, 1);
                                    outputEntity.NyukinSyubetsuMei_1 = nyukinSyubetsu;
                                    nyukinSyubetsu = EditNyukinSyubetsu(outputEntity.NyukinSyubetu, 2);
                                    outputEntity.NyukinSyubetsuMei_2 = nyukinSyubetsu;
                                    nyukinSyubetsu = EditNyukinSyubetsu(outputEntity.NyukinSyubetu, 3);
                                    outputEntity.NyukinSyubetsuMei_3 = nyukinSyubetsu;
                                    nyukinSyubetsu = EditNyukinSyubetsu(outputEntity.NyukinSyubetu, 4);
                                    outputEntity.NyukinSyubetsuMei_4 = nyukinSyubetsu;
                                    // The detail amount is the one amount field that matches the
                                    // payment kind, for example the Furikomi amount when
                                    // NyukinSyubetu is Furikomi. Any other kind gives 0.
                                    outputEntity.NyukingakuMeisai = GetNyukinKingaku(outputEntity);

                                    outputTarget.Add(SetEntities(outputEntity));
                                }
                            }
                            else if (outputEntity.DenpyoSyubetsu == BEH5100.DenpyoSyubetsuType.URIAGEDENPYO && rowTypesExists("Default"))
                            {
                                // For sales slips the sale-date field is filled with
                                // TegataKijitsu. A column uses Hizuke instead when its layout item
                                // has ray_intg5 == 0.
                                outputEntity.Uriagebi = (IntDate)outputEntity.TegataKijitsu;
                                // Both direct-ship names are trimmed and joined with one space
                                // between them. If both names are empty, the result is a single
                                // space.
                                outputEntity.Chokusosaki = outputEntity.ChokusosakiMei1.Trim() + " " + outputEntity.ChokusosakiMei2.Trim();

                                // 入金情報1-1
                                List<BERAY> berayItem = new List<BERAY>();
                                // For each slot, the date starts as the sale date and switches to
                                // Hizuke when the slot's first matching item has ray_intg5 == 0.
                                // When the slot has no item, the flag is still computed from the
                                // sale date but the key does not move. Slot 1-1 uses item 220.
                                IntDate tegataKijitu = outputEntity.Uriagebi;
                                if (BERAYCollection != null)
                                {
                                    berayItem = BERAYCollection
                                        .Where(be => be.ray_eda == 220 && be.ray_flid == BERAY.RayFlidType.Seikyu).ToList();
                                    if (berayItem.Count > 0 && berayItem[0].ray_intg5 == 0) tegataKijitu = outputEntity.Hizuke;
                                }
                                outputEntity.IsHizukeInji1_1 = CheckInjiFlag(m_Condition, outputEntity, m_KeyDate1_1, tegataKijitu);
                                // Unlike in the receipt branch, the key here becomes the chosen
                                // date, which is either the sale date or Hizuke depending on the
                                // item's ray_intg5.
                                if (berayItem.Count > 0) m_KeyDate1_1 = tegataKijitu;
                                // 入金情報1-2
                                berayItem = new List<BERAY>();
                                // berayItem is replaced with an empty list before each slot. This
                                // way, when BERAYCollection is null, a match left from the
                                // previous slot cannot move this slot's key. Slots use items 620,
                                // 920 and 1220 here, then 221 to 1221 and 222 to 1222.
                                tegataKijitu = outputEntity.Uriagebi;
                                if (BERAYCollection != null)
                                {
                                    berayItem = BERAYCollection
                                        .Where(be => be.ray_eda == 620 && be.ray_flid == BERAY.RayFlidType.Seikyu).ToList();
                                    if (berayItem.Count > 0 && berayItem[0].ray_intg5 == 0) tegataKijitu = outputEntity.Hizuke;
                                }
                                outputEntity.IsHizukeInji1_2 = CheckInjiFlag(m_Condition, outputEntity, m_KeyDate1_2, tegataKijitu);
                                if (berayItem.Count > 0) m_KeyDate1_2 = tegataKijitu;
                                // 入金情報1-3
                                berayItem = new List<BERAY>();
                                tegataKijitu = outputEntity.Uriagebi;
                                if (BERAYCollection != null)
                                {
                                    berayItem = BERAYCollection
                                        .Where(be => be.ray_eda == 920 && be.ray_flid == BERAY.RayFlidType.Seikyu).ToList();
                                    if (berayItem.Count > 0 && berayItem[0].ray_intg5 == 0) tegataKijitu = outputEntity.Hizuke;
                                }
                                outputEntity.IsHizukeInji1_3 = CheckInjiFlag(m_Condition, outputEntity, m_KeyDate1_3, tegataKijitu);
                                if (berayItem.Count > 0) m_KeyDate1_3 = tegataKijitu;
                                // 入金情報1-4
                                berayItem = new List<BERAY>();
                                tegataKijitu = outputEntity.Uriagebi;
                                if (BERAYCollection != null)
                                {
                                    berayItem = BERAYCollection
                                        .Where(be => be.ray_eda == 1220 && be.ray_flid == BERAY.RayFlidType.Seikyu).ToList();
                                    if (berayItem.Count > 0 && berayItem[0].ray_intg5 == 0) tegataKijitu = outputEntity.Hizuke;
                                }
                                outputEntity.IsHizukeInji1_4 = CheckInjiFlag(m_Condition, outputEntity, m_KeyDate1_4, tegataKijitu);
                                if (berayItem.Count > 0) m_KeyDate1_4 = tegataKijitu;
                                // 入金情報2-1
                                berayItem = new List<BERAY>();
                                tegataKijitu = outputEntity.Uriagebi;
                                if (BERAYCollection != null)
                                {
                                    berayItem = BERAYCollection
                                        .Where(be => be.ray_eda == 221 && be.ray_flid == BERAY.RayFlidType.Seikyu).ToList();
                                    if (berayItem.Count > 0 && berayItem[0].ray_intg5 == 0) tegataKijitu = outputEntity.Hizuke;
                                }
                                outputEntity.IsHizukeInji2_1 = CheckInjiFlag(m_Condition, outputEntity, m_KeyDate2_1, tegataKijitu);
                                if (berayItem.Count > 0) m_KeyDate2_1 = tegataKijitu;
                                // 入金情報2-2
                                berayItem = new List<BERAY>();
                                tegataKijitu = outputEntity.Uriagebi;
                                if (BERAYCollection != null)
                                {
                                    berayItem = BERAYCollection
                                        .Where(be => be.ray_eda == 621 && be.ray_flid == BERAY.RayFlidType.Seikyu).ToList();
                                    if (berayItem.Count > 0 && berayItem[0].ray_intg5 == 0) tegataKijitu = outputEntity.Hizuke;
                                }
                                outputEntity.IsHizukeInji2_2 = CheckInjiFlag(m_Condition, outputEntity, m_KeyDate2_2, tegataKijitu);
                                if (berayItem.Count > 0) m_KeyDate2_2 = tegataKijitu;
                                // 入金情報2-3
                                berayItem = new List<BERAY>();
                                tegataKijitu = outputEntity.Uriagebi;
                                if (BERAYCollection != null)
                                {
                                    berayItem = BERAYCollection
                                        .Where(be => be.ray_eda == 921 && be.ray_flid == BERAY.RayFlidType.Seikyu).ToList();
                                    if (berayItem.Count > 0 && berayItem[0].ray_intg5 == 0) tegataKijitu = outputEntity.Hizuke;
                                }
                                outputEntity.IsHizukeInji2_3 = CheckInjiFlag(m_Condition, outputEntity, m_KeyDate2_3, tegataKijitu);
                                if (berayItem.Count > 0) m_KeyDate2_3 = tegataKijitu;
                                // 入金情報2-4
                                berayItem = new List<BERAY>();
                                tegataKijitu = outputEntity.Uriagebi;
                                if (BERAYCollection != null)
                                {
                                    berayItem = BERAYCollection
                                        .Where(be => be.ray_eda == 1221 && be.ray_flid == BERAY.RayFlidType.Seikyu).ToList();
                                    if (berayItem.Count > 0 && berayItem[0].ray_intg5 == 0) tegataKijitu = outputEntity.Hizuke;
                                }
                                outputEntity.IsHizukeInji2_4 = CheckInjiFlag(m_Condition, outputEntity, m_KeyDate2_4, tegataKijitu);
                                if (berayItem.Count > 0) m_KeyDate2_4 = tegataKijitu;
                                // 入金情報3-1
                                berayItem = new List<BERAY>();
                                tegataKijitu = outputEntity.Uriagebi;
                                if (BERAYCollection != null)
                                {
                                    berayItem = BERAYCollection
                                        .Where(be => be.ray_eda == 222 && be.ray_flid == BERAY.RayFlidType.Seikyu).ToList();
                                    if (berayItem.Count > 0 && berayItem[0].ray_intg5 == 0) tegataKijitu = outputEntity.Hizuke;
                                }
                                outputEntity.IsHizukeInji3_1 = CheckInjiFlag(m_Condition, outputEntity, m_KeyDate3_1, tegataKijitu);
                                if (berayItem.Count > 0) m_KeyDate3_1 = tegataKijitu;
                                // 入金情報3-2
                                berayItem = new List<BERAY>();
                                tegataKijitu = outputEntity.Uriagebi;
                                if (BERAYCollection != null)
                                {
                                    berayItem = BERAYCollection
                                        .Where(be => be.ray_eda == 622 && be.ray_flid == BERAY.RayFlidType.Seikyu).ToList();
                                    if (berayItem.Count > 0 && berayItem[0].ray_intg5 == 0) tegataKijitu = outputEntity.Hizuke;
                                }
                                outputEntity.IsHizukeInji3_2 = CheckInjiFlag(m_Condition, outputEntity, m_KeyDate3_2, tegataKijitu);
                                if (berayItem.Count > 0) m_KeyDate3_2 = tegataKijitu;
                                // 入金情報3-3
                                berayItem = new List<BERAY>();
                                tegataKijitu = outputEntity.Uriagebi;
                                if (BERAYCollection != null)
                                {
                                    berayItem = BERAYCollection
                                        .Where(be => be.ray_eda == 922 && be.ray_flid == BERAY.RayFlidType.Seikyu).ToList();
                                    if (berayItem.Count > 0 && berayItem[0].ray_intg5 == 0) tegataKijitu = outputEntity.Hizuke;
                                }
                                outputEntity.IsHizukeInji3_3 = CheckInjiFlag(m_Condition, outputEntity, m_KeyDate3_3, tegataKijitu);
                                if (berayItem.Count > 0) m_KeyDate3_3 = tegataKijitu;
                                // 入金情報3-4
                                berayItem = new List<BERAY>();
                                tegataKijitu = outputEntity.Uriagebi;
                                if (BERAYCollection != null)
                                {
                                    berayItem = BERAYCollection
                                        .Where(be => be.ray_eda == 1222 && be.ray_flid == BERAY.RayFlidType.Seikyu).ToList();
                                    if (berayItem.Count > 0 && berayItem[0].ray_intg5 == 0) tegataKijitu = outputEntity.Hizuke;
                                }
                                outputEntity.IsHizukeInji3_4 = CheckInjiFlag(m_Condition, outputEntity, m_KeyDate3_4, tegataKijitu);
                                if (berayItem.Count > 0) m_KeyDate3_4 = tegataKijitu;


                                // As in the receipt branch, the key code and slip number are
                                // updated after the flags, so the next receipt or sales row is
                                // compared with this one.
                                m_KeyCode = outputEntity.NonyusakiCode;
                                m_KeyDenpyoNo = outputEntity.DenpyoNo;

                                outputTarget.Add(SetEntities(outputEntity));
                            }
                            return;

                        // 伝票消費税
                        case BEH5100.DataKubunType.SlipTax:
                            // Slip tax rows use items 244, 644, 944 and 1244. Each row is either
                            // placed next to the slip it belongs to or merged into an earlier tax
                            // row of the same slip.
                            int edaDenpyoSyohizei = 244;
                            // Slip tax rows appear only in the Seikyusho and CoBilling styles with
                            // a SlipTax row type; in all other cases the row is dropped.
                            if ((yoshikiType == YoshikiType.Seikyusho || yoshikiType == YoshikiType.CoBilling) && rowTypesExists("SlipTax"))
                            {
                                // 前回の合計行を探す
                                // ただし、分類毎の消費税を出力しない場合にのみ、
                                // SlipTaxが同じものをまとめる
                                int i = outputTarget.FindLastIndex(be =>
                                    be.DataKubun == BEH5100.DataKubunType.SlipTax &&
                                    be.Id == outputEntity.Id &&
                                    be.DenpyoSyubetsu == BEH5100.DenpyoSyubetsuType.URIAGEDENPYO
                                );

                                // addIndexDenKei marks where tax rows of the current slip are
                                // placed. It is reset whenever this row's Id differs from the
                                // previous tax row's, so a position saved for one slip is not
                                // reused for another.
                                if (beH5100PrevDenKeiRow.Id != outputEntity.Id)
                                {
                                    addIndexDenKei = -1;
                                }


                                // hasLine is true when any of the four items has ray_intg29 == 1
                                // (see IsZeiritsuSyukei). In that mode, each tax row stays
                                // separate instead of being merged into the row at i.
                                bool hasLine = false;
                                if (
                                    IsZeiritsuSyukei(edaDenpyoSyohizei) ||
                                    IsZeiritsuSyukei(edaDenpyoSyohizei + 400) ||
                                    IsZeiritsuSyukei(edaDenpyoSyohizei + 700) ||
                                    IsZeiritsuSyukei(edaDenpyoSyohizei + 1000))
                                {
                                    hasLine = true;
                                }
                                // HasLine, unlike hasLine, controls ruling. It is true when any of
                                // the four items has ray_intg12 == 1, and it is copied onto every
                                // tax row added below.
                                bool HasLine = BERAYCollection.Where(ray => ray.ray_flid == BERAY.RayFlidType.Seikyu)
                                    .Any(ray =>
                                        (ray.ray_eda == edaDenpyoSyohizei && ray.ray_intg12 == 1) ||
                                        (ray.ray_eda == edaDenpyoSyohizei + 400 && ray.ray_intg12 == 1) ||
                                        (ray.ray_eda == edaDenpyoSyohizei + 700 && ray.ray_intg12 == 1) ||
                                        (ray.ray_eda == edaDenpyoSyohizei + 1000 && ray.ray_intg12 == 1)
                                    );

                                // A new row is considered when there is no earlier tax row for
                                // this Id or when separate rows are kept. Otherwise the amount is
                                // merged into the row at i.
                                if (i == -1 || hasLine)
                                {
                                    // 改頁ごと、伝票別消費税出力低の場合はこのifに入しない
                                    if (CanOutputDenpyoSyohizeiRow(outputEntity, edaDenpyoSyohizei) ||
                                        CanOutputDenpyoSyohizeiRow(outputEntity, edaDenpyoSyohizei + 400) ||
                                        CanOutputDenpyoSyohizeiRow(outputEntity, edaDenpyoSyohizei + 700) ||
                                        CanOutputDenpyoSyohizeiRow(outputEntity, edaDenpyoSyohizei + 1000) 
                                        )
                                    {
                                        // When an earlier tax row of the same Id exists, the new
                                        // row goes right after it. Otherwise the first row of a
                                        // slip is appended and its position saved, and later rows
                                        // of that slip are inserted at that saved position, each
                                        // ahead of those added before. Example: the first row is
                                        // appended at index 5, and the second is inserted at 5,
                                        // which moves the first to 6.
                                        if (i != -1) // 伝票別消費税なしパターン、同じ伝票で一行目
                                        {
                                            H5100OutputEntityFF outputTargetItem = SetEntities(outputEntity);
                                            outputTargetItem.HasLine = HasLine;
                                            outputTarget.Insert(i + 1, outputTargetItem);
                                        }
                                        else if (addIndexDenKei == -1) // 伝票別消費税ありパターン、一行目
                                        {
                                            addIndexDenKei = outputTarget.Count;
                                            H5100OutputEntityFF outputTargetItem = SetEntities(outputEntity);
                                            outputTargetItem.HasLine = HasLine;
                                            outputTarget.Add(outputTargetItem);
                                        }
                                        else // 伝票別消費税ありパターン、二行目以降
                                        {
                                            H5100OutputEntityFF outputTargetItem = SetEntities(outputEntity);
                                            outputTargetItem.HasLine = HasLine;
                                            outputTarget.Insert(addIndexDenKei, outputTargetItem);
                                        }
                                    }
                                    else
                                    {
                                        // When none of the four items allows output, no row is
                                        // added, but the current end of the list is still saved as
                                        // the place for later rows of this slip.
                                        if (addIndexDenKei == -1) // 伝票別消費税ありパターン、一行目
                                        {
                                            addIndexDenKei = outputTarget.Count;
                                        }
                                    }
                                }
                                else
                                {
                                    // Merging adds the outside-tax total into the existing row. If
                                    // the merged row can no longer be printed under any of the
                                    // four items, it is removed and its index is saved, so a later
                                    // tax row of the same slip takes the same place.
                                    outputTarget[i].SotoZeiGokei += outputEntity.SotoZeiGokei;
                                    if (
                                        !CanOutputDenpyoSyohizeiRow(outputTarget[i], edaDenpyoSyohizei) &&
                                        !CanOutputDenpyoSyohizeiRow(outputTarget[i], edaDenpyoSyohizei + 400) &&
                                        !CanOutputDenpyoSyohizeiRow(outputTarget[i], edaDenpyoSyohizei + 700) &&
                                        !CanOutputDenpyoSyohizeiRow(outputTarget[i], edaDenpyoSyohizei + 1000)
                                    )
                                    {
                                        // 削除対象は同じ伝票の消費税行があった場合しか対象にしない
                                        outputTarget.RemoveAt(i);
                                        addIndexDenKei = i;
                                    }
                                }

                                // Remembering this row lets the next slip tax row detect a change
                                // of Id at the reset above.
                                beH5100PrevDenKeiRow = outputEntity;
                            }
                            return;

                        // ->伝票計
                        // 入払残計
                        case BEH5100.DataKubunType.Gokei:
                            // The order styles print no slip totals.
                            if (yoshikiType == YoshikiType.Juchuu || yoshikiType == YoshikiType.JuchuuInatsuCop)
                                break;

                            if (outputEntity.DenpyoSyubetsu == BEH5100.DenpyoSyubetsuType.NYUKINDENPYO)
                            {
                                // Each ReceiptSummary row type present gets its own copy of the
                                // receipt total, with the DenpyoSyukei variant DataKubun that
                                // matches that row type.
                                Action<BEH5100.DataKubunType> addAction = dataKubun =>
                                {
                                    H5100OutputEntityFF target = new H5100OutputEntityFF(outputEntity);
                                    target.DataKubun = dataKubun;
                                    outputTarget.Add(SetEntities(target));
                                };

                                if (rowTypesExists("ReceiptSummary_1"))
                                {
                                    addAction(BEH5100.DataKubunType.DenpyoSyukei_1);
                                }
                                if (rowTypesExists("ReceiptSummary_2"))
                                {
                                    addAction(BEH5100.DataKubunType.DenpyoSyukei_2);
                                }
                                if (rowTypesExists("ReceiptSummary_3"))
                                {
                                    addAction(BEH5100.DataKubunType.DenpyoSyukei_3);
                                }
                                if (rowTypesExists("ReceiptSummary_4"))
                                {
                                    addAction(BEH5100.DataKubunType.DenpyoSyukei_4);
                                }
                            }
                            else if (outputEntity.DenpyoSyubetsu == BEH5100.DenpyoSyubetsuType.URIAGEDENPYO)
                            {
                                if (rowTypesExists("SalesSummary"))
                                {
                                    // The sales summary uses item 242 for UriageTekiyo, 243 for
                                    // UriageGokei, 245 for BunruiCode and 246 for DenpyoKubun,
                                    // each also at plus 400, 700 and 1000.
                                    int edaUriageTekiyo = 242;
                                    int edaUriageGokei = 243;
                                    int edaBunruiCode = 245;
                                    int edaDenpyoKubun = 246;

                                    // This holds every invoice item (ray_flid Seikyu). Each Any
                                    // check below asks whether the layout contains any of the four
                                    // variants of one item.
                                    IEnumerable<BERAY> berayitemDenpyoTaxRate = BERAYCollection.Where(ray => ray.ray_flid == BERAY.RayFlidType.Seikyu);

                                    // The UriageGokei check needs only the item's presence, not a
                                    // value, so a layout with any of 243, 643, 943 or 1243 always
                                    // gets the summary row.
                                    bool isPrintUriageGokei = berayitemDenpyoTaxRate.Any(ray =>
                                        ray.ray_eda == edaUriageGokei ||
                                        ray.ray_eda == edaUriageGokei + 400 ||
                                        ray.ray_eda == edaUriageGokei + 700 ||
                                        ray.ray_eda == edaUriageGokei + 1000);
                                    bool isPrintBunruiCode = berayitemDenpyoTaxRate.Any(ray =>
                                        ray.ray_eda == edaBunruiCode ||
                                        ray.ray_eda == edaBunruiCode + 400 ||
                                        ray.ray_eda == edaBunruiCode + 700 ||
                                        ray.ray_eda == edaBunruiCode + 1000);
                                    bool isPrintDenpyoKubun = berayitemDenpyoTaxRate.Any(ray =>
                                        ray.ray_eda == edaDenpyoKubun ||
                                        ray.ray_eda == edaDenpyoKubun + 400 ||
                                        ray.ray_eda == edaDenpyoKubun + 700 ||
                                        ray.ray_eda == edaDenpyoKubun + 1000);

                                    // A text field counts only when its item exists and the value
                                    // is not null or empty, as judged by
                                    // KonStringTool.IsNullOrEmpty.
                                    Func<bool, string, bool> isPrintInfomation = (exist, value) =>
                                        exist && !KonStringTool.IsNullOrEmpty(value);
                                    // The UriageTekiyo text comes from SpotMei when the item has
                                    // ray_intg5 == 1 and the row has a nonzero AitesakiId, and
                                    // otherwise from Tekiyo. A missing item gives null, and its
                                    // exist flag is false anyway.
                                    Func<BERAY, string> getTekiyo = ray => ray == null ? null : (ray.ray_intg5 == 1 && outputEntity.AitesakiId != 0) ? outputEntity.SpotMei : outputEntity.Tekiyo;


                                    // In Seikyusho and CoBilling, the summary row is added only
                                    // when it has something to show. That means any UriageGokei
                                    // item, or a BunruiCode, DenpyoKubun or UriageTekiyo that has
                                    // both an item and a value. Other styles add the row whenever
                                    // SalesSummary exists.
                                    if (yoshikiType == YoshikiType.Seikyusho || yoshikiType == YoshikiType.CoBilling)
                                    {
                                        // SingleOrDefault returns null when the item is absent and
                                        // throws when the layout holds two invoice items with the
                                        // same number. Each of these four numbers must therefore
                                        // appear at most once among invoice items.
                                        BERAY berayitemUriageTekiyo = berayitemDenpyoTaxRate.SingleOrDefault(ray => ray.ray_eda == edaUriageTekiyo);
                                        BERAY berayitemUriageTekiyoEda400 = berayitemDenpyoTaxRate.SingleOrDefault(ray => ray.ray_eda == edaUriageTekiyo + 400);
                                        BERAY berayitemUriageTekiyoEda700 = berayitemDenpyoTaxRate.SingleOrDefault(ray => ray.ray_eda == edaUriageTekiyo + 700);
                                        BERAY berayitemUriageTekiyoEda1000 = berayitemDenpyoTaxRate.SingleOrDefault(ray => ray.ray_eda == edaUriageTekiyo + 1000);

                                        if (isPrintUriageGokei ||
                                            isPrintInfomation(isPrintBunruiCode, outputEntity.BunruiCode) ||
                                            isPrintInfomation(isPrintDenpyoKubun, outputEntity.DenpyoKubun) ||
                                            isPrintInfomation(berayitemUriageTekiyo != null, getTekiyo(berayitemUriageTekiyo)) ||
                                            isPrintInfomation(berayitemUriageTekiyoEda400 != null, getTekiyo(berayitemUriageTekiyoEda400)) ||
                                            isPrintInfomation(berayitemUriageTekiyoEda700 != null, getTekiyo(berayitemUriageTekiyoEda700)) ||
                                            isPrintInfomation(berayitemUriageTekiyoEda1000 != null, getTekiyo(berayitemUriageTekiyoEda1000)))
                                        {
                                            // The row is added once, whichever condition passed.
                                            // The four UriageTekiyo variants do not each get their
                                            // own row.
                                            H5100OutputEntityFF outputEntityZeinuki = SetEntities(outputEntity);

                                            // The summary row is ruled when any UriageGokei
                                            // variant has ray_intg12 == 1, regardless of which of
                                            // the conditions above let the row through.
                                            bool isPrintHasLine = berayitemDenpyoTaxRate.Any(ray =>
                                                (ray.ray_eda == edaUriageGokei && ray.ray_intg12 == 1) ||
                                                (ray.ray_eda == edaUriageGokei + 400 && ray.ray_intg12 == 1) ||
                                                (ray.ray_eda == edaUriageGokei + 700 && ray.ray_intg12 == 1) ||
                                                (ray.ray_eda == edaUriageGokei + 1000 && ray.ray_intg12 == 1)
                                                );
                                            outputEntityZeinuki.HasLine = isPrintHasLine;

                                            outputTarget.Add(outputEntityZeinuki);
                                        }
                                    }
                                    else
                                    {
                                        outputTarget.Add(SetEntities(outputEntity));
                                    }
                                }
                            }

                            return;

                        // 得意先明細
                        case BEH5100.DataKubunType.Tokuisaki:
                            // Customer rows print only outside the order styles.
                            if (yoshikiType == YoshikiType.Juchuu || yoshikiType == YoshikiType.JuchuuInatsuCop)
                                break;
                            // Without the DirectName row type, the row is dropped.
                            if (!rowTypesExists("DirectName")) break;

                            // The two direct-ship names are joined in the same way as for sales
                            // rows, so two empty names give a single space.
                            outputEntity.Chokusosaki = outputEntity.ChokusosakiMei1.Trim() + " " + outputEntity.ChokusosakiMei2.Trim();
                            outputTarget.Add(SetEntities(outputEntity));
                            return;

                        //-------------------------
                        // 納入先計
                        //-------------------------
                        // 合計行生成
                        case BEH5100.DataKubunType.NounyusakiGokei:
                            // Each delivery total row is a copy with a Zei variant DataKubun. It
                            // is ruled when its own item number has ray_intg12 == 1.
                            Action<BEH5100.DataKubunType, int> addNounyusakiTotalAction = (dataKubun, eda) =>
                            {
                                H5100OutputEntityFF target = new H5100OutputEntityFF(outputEntity);
                                target.DataKubun = dataKubun;
                                H5100OutputEntityFF outputTargetItem = SetEntities(target);
                                bool HasLine = BERAYCollection.Any(ray => ray.ray_flid == BERAY.RayFlidType.Seikyu && ray.ray_eda == eda && ray.ray_intg12 == 1);
                                outputTargetItem.HasLine = HasLine;
                                outputTarget.Add(outputTargetItem);
                            };

                            // Delivery totals use items 281, 681, 981 and 1281. The order-style
                            // check runs after the action is built but before any row is added.
                            int edaNounyusakiTotalDeliveryTotal = 281;
                            if (yoshikiType == YoshikiType.Juchuu || yoshikiType == YoshikiType.JuchuuInatsuCop) break;

                            if (rowTypesExists("DeliveryTotal_1"))
                            {
                                // CanOutputNounyusakiTotalRow decides per variant whether the row
                                // is printed. It is false when the item is missing, and it can
                                // also be false for a zero total.
                                if (CanOutputNounyusakiTotalRow(outputEntity, edaNounyusakiTotalDeliveryTotal))
                                {
                                    addNounyusakiTotalAction(BEH5100.DataKubunType.Zei1, edaNounyusakiTotalDeliveryTotal);
                                }
                            }
                            if (rowTypesExists("DeliveryTotal_2"))
                            {
                                if (CanOutputNounyusakiTotalRow(outputEntity, edaNounyusakiTotalDeliveryTotal + 400))
                                {
                                    addNounyusakiTotalAction(BEH5100.DataKubunType.Zei2, edaNounyusakiTotalDeliveryTotal + 400);
                                }
                            }
                            if (rowTypesExists("DeliveryTotal_3"))
                            {
                                if (CanOutputNounyusakiTotalRow(outputEntity, edaNounyusakiTotalDeliveryTotal + 700))
                                {
                                    addNounyusakiTotalAction(BEH5100.DataKubunType.Zei3, edaNounyusakiTotalDeliveryTotal + 700);
                                }
                            }
                            if (rowTypesExists("DeliveryTotal_4"))
                            {
                                if (CanOutputNounyusakiTotalRow(outputEntity, edaNounyusakiTotalDeliveryTotal + 1000))
                                {
                                    addNounyusakiTotalAction(BEH5100.DataKubunType.Zei4, edaNounyusakiTotalDeliveryTotal + 1000);
                                }
                            }
                            return;

                        // 税別印字見出し
                        case BEH5100.DataKubunType.ZeiUchiwakeCaption:
                            // Caption rows use items 286, 686, 986 and 1286 only for ruling. They
                            // go into the tax breakdown lists, not into outputTarget.
                            int edaZeiUchiwake = 286;

                            if (rowTypesExists("ZeiUchiwake_1"))
                            {
                                H5100OutputEntityFF target = new H5100OutputEntityFF(outputEntity);
                                target.DataKubun = BEH5100.DataKubunType.ZeiUchiwake1;
                                H5100OutputEntityFF outputTargetItem = SetEntities(target);
                                outputTargetItem.SyohinMei = KomokuEdit.ZeiUchiwakeCaption;
                                outputTargetItem.HasLine = BERAYCollection.Any(ray => ray.ray_flid == BERAY.RayFlidType.Seikyu && ray.ray_eda == edaZeiUchiwake && ray.ray_intg12 == 1);
                                // A caption's sort key of 9999 makes the descending sort after the
                                // walk place it ahead of every rate row whose key is below 9999.
                                outputTargetItem.SyohinKomoku1 = 9999;
                                beH5100ZeiUchiwake_1.Add(outputTargetItem);
                            }
                            if (rowTypesExists("ZeiUchiwake_2"))
                            {
                                H5100OutputEntityFF target = new H5100OutputEntityFF(outputEntity);
                                target.DataKubun = BEH5100.DataKubunType.ZeiUchiwake2;
                                H5100OutputEntityFF outputTargetItem = SetEntities(target);
                                outputTargetItem.SyohinMei = KomokuEdit.ZeiUchiwakeCaption;
                                outputTargetItem.HasLine = BERAYCollection.Any(ray => ray.ray_flid == BERAY.RayFlidType.Seikyu && ray.ray_eda == edaZeiUchiwake + 400 && ray.ray_intg12 == 1);
                                outputTargetItem.SyohinKomoku1 = 9999;
                                beH5100ZeiUchiwake_2.Add(outputTargetItem);
                            }
                            if (rowTypesExists("ZeiUchiwake_3"))
                            {
                                H5100OutputEntityFF target = new H5100OutputEntityFF(outputEntity);
                                target.DataKubun = BEH5100.DataKubunType.ZeiUchiwake3;
                                H5100OutputEntityFF outputTargetItem = SetEntities(target);
                                outputTargetItem.SyohinMei = KomokuEdit.ZeiUchiwakeCaption;
                                outputTargetItem.HasLine = BERAYCollection.Any(ray => ray.ray_flid == BERAY.RayFlidType.Seikyu && ray.ray_eda == edaZeiUchiwake + 700 && ray.ray_intg12 == 1);
                                outputTargetItem.SyohinKomoku1 = 9999;
                                beH5100ZeiUchiwake_3.Add(outputTargetItem);
                            }
                            if (rowTypesExists("ZeiUchiwake_4"))
                            {
                                H5100OutputEntityFF target = new H5100OutputEntityFF(outputEntity);
                                target.DataKubun = BEH5100.DataKubunType.ZeiUchiwake4;
                                H5100OutputEntityFF outputTargetItem = SetEntities(target);
                                outputTargetItem.SyohinMei = KomokuEdit.ZeiUchiwakeCaption;
                                outputTargetItem.HasLine = BERAYCollection.Any(ray => ray.ray_flid == BERAY.RayFlidType.Seikyu && ray.ray_eda == edaZeiUchiwake + 1000 && ray.ray_intg12 == 1);
                                outputTargetItem.SyohinKomoku1 = 9999;
                                beH5100ZeiUchiwake_4.Add(outputTargetItem);
                            }
                            return;

                        // 税別印字
                        case BEH5100.DataKubunType.ZeiUchiwake:

                            // The breakdown text is built from the rate, the total including
                            // inside tax (Gokei + UchiZeiGokei), the outside and inside tax, both
                            // corrections, the tax kind and the reduced-rate mark from SysInfo.
                            string zeiUchiwakeText = KomokuEdit.EditZeiUchiwakeText(
                                        outputEntity.ZeiRitsu,
                                        outputEntity.Gokei + outputEntity.UchiZeiGokei,
                                        outputEntity.SotoZeiGokei,
                                        outputEntity.UchiZeiGokei,
                                        outputEntity.Hoseigaku,
                                        outputEntity.UchiZeiHoseigaku,
                                        outputEntity.ZeiSyubetsu,
                                        SysInfo.KeigenZeiritsuMark);
                            // The text is cut by StringTool.GetSubString from position 0 with
                            // length 36 before it is shared by all four variants.
                            zeiUchiwakeText = StringTool.GetSubString(zeiUchiwakeText, 0, 36);

                            if (rowTypesExists("ZeiUchiwake_1"))
                            {
                                H5100OutputEntityFF target = new H5100OutputEntityFF(outputEntity);
                                target.DataKubun = BEH5100.DataKubunType.ZeiUchiwake1;
                                H5100OutputEntityFF outputTargetItem = SetEntities(target);
                                outputTargetItem.SyohinMei = zeiUchiwakeText;
                                // The sort key is the rate, plus 0.01 for Keigen rows, so a
                                // reduced row sorts just ahead of a standard row at the same rate.
                                // For example, a Keigen rate of 8 gives 8.01 and a standard rate
                                // of 8 gives 8.
                                outputTargetItem.SyohinKomoku1 = outputEntity.ZeiRitsu + (outputEntity.ZeiSyubetsu == TaxKind.Keigen ? 0.01m : 0);
                                beH5100ZeiUchiwake_1.Add(outputTargetItem);
                            }
                            if (rowTypesExists("ZeiUchiwake_2"))
                            {
                                H5100OutputEntityFF target = new H5100OutputEntityFF(outputEntity);
                                target.DataKubun = BEH5100.DataKubunType.ZeiUchiwake2;
                                H5100OutputEntityFF outputTargetItem = SetEntities(target);
                                outputTargetItem.SyohinMei = zeiUchiwakeText;
                                outputTargetItem.SyohinKomoku1 = outputEntity.ZeiRitsu + (outputEntity.ZeiSyubetsu == TaxKind.Keigen ? 0.01m : 0);
                                beH5100ZeiUchiwake_2.Add(outputTargetItem);
                            }
                            if (rowTypesExists("ZeiUchiwake_3"))
                            {
                                H5100OutputEntityFF target = new H5100OutputEntityFF(outputEntity);
                                target.DataKubun = BEH5100.DataKubunType.ZeiUchiwake3;
                                H5100OutputEntityFF outputTargetItem = SetEntities(target);
                                outputTargetItem.SyohinMei = zeiUchiwakeText;
                                outputTargetItem.SyohinKomoku1 = outputEntity.ZeiRitsu + (outputEntity.ZeiSyubetsu == TaxKind.Keigen ? 0.01m : 0);
                                beH5100ZeiUchiwake_3.Add(outputTargetItem);
                            }
                            if (rowTypesExists("ZeiUchiwake_4"))
                            {
                                H5100OutputEntityFF target = new H5100OutputEntityFF(outputEntity);
                                target.DataKubun = BEH5100.DataKubunType.ZeiUchiwake4;
                                H5100OutputEntityFF outputTargetItem = SetEntities(target);
                                outputTargetItem.SyohinMei = zeiUchiwakeText;
                                outputTargetItem.SyohinKomoku1 = outputEntity.ZeiRitsu + (outputEntity.ZeiSyubetsu == TaxKind.Keigen ? 0.01m : 0);
                                beH5100ZeiUchiwake_4.Add(outputTargetItem);
                            }
                            return;

                    }

                });

                // 請求先明細
                if (beH5100TotalKeiRow1_1.Count > 0)
                    AddUriageGokeiRow(outputTarget, beH5100TotalKeiRow1_1);
                // The total lists are placed after every input row in a fixed order: 1_1 above,
                // then 1_2 to 1_4, then groups 2, 3 and 4. AddUriageGokeiRow either appends each
                // list or inserts it after the billing target's own rows.
                if (beH5100TotalKeiRow1_2.Count > 0)
                    AddUriageGokeiRow(outputTarget, beH5100TotalKeiRow1_2);
                if (beH5100TotalKeiRow1_3.Count > 0)
                    AddUriageGokeiRow(outputTarget, beH5100TotalKeiRow1_3);
                if (beH5100TotalKeiRow1_4.Count > 0)
                    AddUriageGokeiRow(outputTarget, beH5100TotalKeiRow1_4);
                if (beH5100TotalKeiRow2_1.Count > 0)
                    AddUriageGokeiRow(outputTarget, beH5100TotalKeiRow2_1);
                if (beH5100TotalKeiRow2_2.Count > 0)
                    AddUriageGokeiRow(outputTarget, beH5100TotalKeiRow2_2);
                if (beH5100TotalKeiRow2_3.Count > 0)
                    AddUriageGokeiRow(outputTarget, beH5100TotalKeiRow2_3);
                if (beH5100TotalKeiRow2_4.Count > 0)
                    AddUriageGokeiRow(outputTarget, beH5100TotalKeiRow2_4);
                if (beH5100TotalKeiRow3_1.Count > 0)
                    AddUriageGokeiRow(outputTarget, beH5100TotalKeiRow3_1);
                if (beH5100TotalKeiRow3_2.Count > 0)
                    AddUriageGokeiRow(outputTarget, beH5100TotalKeiRow3_2);
                if (beH5100TotalKeiRow3_3.Count > 0)
                    AddUriageGokeiRow(outputTarget, beH5100TotalKeiRow3_3);
                if (beH5100TotalKeiRow3_4.Count > 0)
                    AddUriageGokeiRow(outputTarget, beH5100TotalKeiRow3_4);
                if (beH5100TotalKeiRow4_1.Count > 0)
                    AddUriageGokeiRow(outputTarget, beH5100TotalKeiRow4_1);
                if (beH5100TotalKeiRow4_2.Count > 0)
                    AddUriageGokeiRow(outputTarget, beH5100TotalKeiRow4_2);
                if (beH5100TotalKeiRow4_3.Count > 0)
                    AddUriageGokeiRow(outputTarget, beH5100TotalKeiRow4_3);
                if (beH5100TotalKeiRow4_4.Count > 0)
                    AddUriageGokeiRow(outputTarget, beH5100TotalKeiRow4_4);
                // 税別データ処理
                if (beH5100ZeiUchiwake_1.Count > 0 || beH5100ZeiUchiwake_2.Count > 0 || beH5100ZeiUchiwake_3.Count > 0 || beH5100ZeiUchiwake_4.Count > 0)
                {
                    // All four variants are merged into one list and placed as a single block.
                    // AddUriageGokeiRow decides where the block goes by looking at its first row
                    // after sorting.
                    List<H5100OutputEntityFF> zeiUchiwakeList = new List<H5100OutputEntityFF>();
                    if (beH5100ZeiUchiwake_1.Count > 0) zeiUchiwakeList.AddRange(beH5100ZeiUchiwake_1);
                    if (beH5100ZeiUchiwake_2.Count > 0) zeiUchiwakeList.AddRange(beH5100ZeiUchiwake_2);
                    if (beH5100ZeiUchiwake_3.Count > 0) zeiUchiwakeList.AddRange(beH5100ZeiUchiwake_3);
                    if (beH5100ZeiUchiwake_4.Count > 0) zeiUchiwakeList.AddRange(beH5100ZeiUchiwake_4);
                    // Sorting is descending by SyohinKomoku1: captions first, then rates from high
                    // to low. List.Sort does not keep the input order of equal keys, so rows of
                    // different variants that share a key may come out in either order.
                    zeiUchiwakeList.Sort((x, y) => y.SyohinKomoku1.CompareTo(x.SyohinKomoku1));
                    AddUriageGokeiRow(outputTarget, zeiUchiwakeList);
                }
            }


            // 改ページ番号の設定
            if (outputDocument.MainPage == 0)
            {
                // The starting page number is copied from the condition only while the document's
                // MainPage is still 0. A nonzero value already there is kept.
                outputDocument.MainPage = m_Condition.PageStartNo;
            }

            // 請求書のレコード追加
            engine.Document.AddRecords(outputTarget);

            // When copies are requested, every row is added a second time as a copy flagged
            // IsHikaeData. The copies come after all originals, and each keeps its original's
            // HasLine.
            if (m_Condition.IsDojiInsatsuHikae)
            {
                List<H5100OutputEntityFF> outputTargetHiake = new List<H5100OutputEntityFF>();
                // Copies are made from the rows already in outputTarget, so insertions and merges
                // done during the walk carry over to them.
                outputTarget.ForEach(h5100 =>
                {
                    H5100OutputEntityFF h5100Hikae = new H5100OutputEntityFF(h5100);
                    h5100Hikae.IsHikaeData = true;
                    H5100OutputEntityFF outputTargetItem = SetEntities(h5100Hikae);
                    outputTargetItem.HasLine = h5100.HasLine;
                    outputTargetHiake.Add(outputTargetItem);
                });

                engine.Document.AddRecords(outputTargetHiake);
            }

            // 出力データの行数を取得して、ページ数
            if (outputTarget.Count > 0)
            {
                // The page total is stored on the billing target whose TokuisakiCode equals the
                // first row's SeikyusakiCode. The count covers outputTarget only, not the copy
                // rows, and an empty outputTarget leaves every page total as it was.
                string targetCode = outputTarget.First().SeikyusakiCode;
                outputDocument.SeikyusakiList.Find(s => s.H5100SeikyusakiInfo.TokuisakiCode == targetCode).PageTotal = CalcPageTotal(outputTarget);
            }

            // 請求書の印刷
            return engine.ExecuteCurrentDocument().Status == BusinessStatus.Ok;
        }

        /// <summary>
        /// Counts pages for the rows of one call. The order styles always give 1, and a style not
        /// listed in either branch gives 0.
        /// </summary>
        private int CalcPageTotal(List<H5100OutputEntityFF> outputTarget)
        {
            int pageTotal = 0;
            // Seikyusho, CoBilling, Nounyusho and NounyushoInatsu count rows against the paper
            // item's capacity.
            if (m_Condition.SeikyuYoshikiType == YoshikiType.Seikyusho || m_Condition.SeikyuYoshikiType == YoshikiType.CoBilling || m_Condition.SeikyuYoshikiType == YoshikiType.Nounyusho || m_Condition.SeikyuYoshikiType == YoshikiType.NounyushoInatsu)
            {
                // Row capacity comes from the first paper item (ray_flid Paper), not from an
                // invoice item.
                BERAY berayPageInfo = BERAYCollection.FirstOrDefault(ray => ray.ray_flid == BERAY.RayFlidType.Paper);

                // ray_intg6 is the number of rows per page, and it is passed both to PageCounter
                // and to the caption placement checks in GetTotalPage.
                short pageRowCount = berayPageInfo.ray_intg6;
                // A sales detail row takes ray_intg20 + 1 rows, for example 3 when ray_intg20 is
                // 2. With zero rows per page, the detail height is forced to 0 as well.
                int detailRowCount = pageRowCount == 0 ? 0 : berayPageInfo.ray_intg20 + 1;

                // With IsKaiPage set, rows are grouped by NonyusakiCode and each group is counted
                // from an empty page.
                if (m_Condition.IsKaiPage)
                {
                    // The group page counts are added together. For example, groups needing 2
                    // pages and 1 page give 3.
                    pageTotal = outputTarget.GroupBy(target => target.NonyusakiCode).Sum(nounyusaki => GetTotalPage(nounyusaki.ToList(), detailRowCount, pageRowCount));
                }
                else
                {
                    pageTotal = GetTotalPage(outputTarget, detailRowCount, pageRowCount);
                }
            }
            else if (m_Condition.SeikyuYoshikiType == YoshikiType.Juchuu || m_Condition.SeikyuYoshikiType == YoshikiType.JuchuuInatsuCop) 
            {
                pageTotal = 1;
            }
            return pageTotal;
        }

        /// <summary>
        /// Replays the rows through a PageCounter sized to the page's row count, adds the rows each
        /// one takes, and returns its TotalPage. Row order matters because caption placement
        /// depends on the current row.
        /// </summary>
        private int GetTotalPage(List<H5100OutputEntityFF> outputTarget, int detailRowCount, int pageRowCount)
        {
            // A new counter per call means each group in CalcPageTotal's IsKaiPage branch starts
            // from its own first row.
            PageCounter pageCounter = new PageCounter(pageRowCount);
            outputTarget.ForEach(target =>
            {
                // Summary rows (SeikyusakiShukei) take no rows.
                if (target.DataKubun == BEH5100.DataKubunType.SeikyusakiShukei) return;

                // Only tax breakdown captions, recognised by their SyohinMei text, get special
                // placement. Rate rows of the breakdown fall through and count as one row, plus
                // one if ruled.
                if (target.DataKubun == BEH5100.DataKubunType.ZeiUchiwake1
                    || target.DataKubun == BEH5100.DataKubunType.ZeiUchiwake2
                    || target.DataKubun == BEH5100.DataKubunType.ZeiUchiwake3
                    || target.DataKubun == BEH5100.DataKubunType.ZeiUchiwake4)
                {
                    // 税別印字の場合
                    if (target.SyohinMei == KomokuEdit.ZeiUchiwakeCaption)
                    {
                        // 前処理罫線を印刷する
                        if (target.HasLine && pageRowCount > 1 && (pageCounter.CurrentRow + 1) % pageRowCount != 1)
                        {
                            // A ruled caption counts one extra row unless the next row would start
                            // a page. With 10 rows per page and CurrentRow 10, (10 + 1) % 10 is 1
                            // and nothing is added.
                            pageCounter.AddRowCount(1);
                        }

                        //「税別印字」行の出力は次のルールで出力する。
                        //現在行＋1が現在ページの最終行ならば、現在行の次の行に「税別印字」行を出力。そのとき、現在行は３段明細の2行目となる。
                        //それ以外は、現在行を使用（何も印刷されていない行に「税別印字」行を出力。そのとき、現在行は３段明細の1行目となる。）
                        if (pageRowCount > 1 && (pageCounter.CurrentRow + 1) % pageRowCount == 0)
                        {
                            // With 10 rows per page, CurrentRow 9 gives (9 + 1) % 10 == 0, so one
                            // row is skipped and the caption is counted on the next row. A page of
                            // one or zero rows skips both adjustments.
                            pageCounter.AddRowCount(1);
                        }

                        // The caption itself takes one row.
                        pageCounter.AddRowCount(1);
                        return;
                    }
                }

                // 全ての出力件数の行数を取得する
                int rowCount = 0;
                // A sales detail row takes detailRowCount rows and any other row takes one. For
                // example, with ray_intg20 = 2 a ruled sales row counts 3 + 1 = 4.
                rowCount = IsDefaultRow(target) ? detailRowCount : 1;
                
                // When detailRowCount is 0 because the page size is 0, a sales row adds no rows,
                // and only the ruling line can add one.
                pageCounter.AddRowCount(rowCount);

                // 罫線印刷が有効であれば1行加算
                if (target.HasLine)
                {
                    pageCounter.AddRowCount(1);
                }

            });

            // TotalPage is read only after every row has been added.
            return pageCounter.TotalPage;
        }

        /// <summary>
        /// A row takes the default multi-row height only when it is a slip row whose type is
        /// neither a receipt (NYUKINDENPYO) nor Undefined: a sales slip.
        /// </summary>
        private bool IsDefaultRow(H5100OutputEntityFF target)
        {
            // Any DataKubun other than UriageMeisai, including the receipt and sales summaries and
            // the totals, counts as a one-row line.
            if (target.DataKubun != BEH5100.DataKubunType.UriageMeisai)
                return false;

            if (target.DenpyoSyubetsu == BEH5100.DenpyoSyubetsuType.NYUKINDENPYO || target.DenpyoSyubetsu == BEH5100.DenpyoSyubetsuType.Undefined)
                return false;

            return true;
        }

        /// <summary>
        /// Decides whether a slip tax row prints under one item. It is false when the item is
        /// missing, true when ray_intg11 is 0 whatever the amount, and otherwise true only when
        /// HR200Tool.CalcDenpyoSyohizei gives a nonzero tax for the row and item.
        /// </summary>
        private bool CanOutputDenpyoSyohizeiRow(H5100OutputEntityFF outputEntity, int eda)
        {
            // Find returns the first invoice item with this number, so any further duplicates are
            // ignored.
            BERAY berayItem = BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Seikyu && ray.ray_eda == eda);
            if (berayItem == null)
            {
                return false;
            }

            if (berayItem.ray_intg11 == 0) // データ0を表示しない
            {
                return true;
            }

            decimal taxAmount = HR200Tool.CalcDenpyoSyohizei(outputEntity, berayItem);
            return taxAmount != 0;
        }

        /// <summary>
        /// Uses the same rule for delivery totals, with the amount taken from
        /// HR200Tool.CalcNonyusakiTotal.
        /// </summary>
        private bool CanOutputNounyusakiTotalRow(H5100OutputEntityFF outputEntity, int eda)
        {
            BERAY berayItem = BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Seikyu && ray.ray_eda == eda);
            if (berayItem == null)
            {
                return false;
            }

            if (berayItem.ray_intg11 == 0) // データ0を表示しない
            {
                return true;
            }

            decimal taxAmount = HR200Tool.CalcNonyusakiTotal(outputEntity, berayItem);
            return taxAmount != 0;
        }

        /// <summary>
        /// Uses the same rule for sales totals, with the amount taken from
        /// HR200Tool.CalcUriageTotal. EditUriageGokeiRow calls it before making a total row and
        /// again after each merge.
        /// </summary>
        private bool CanOutputUriageTotalRow(H5100OutputEntityFF outputEntity, int eda)
        {
            BERAY berayItem = BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Seikyu && ray.ray_eda == eda);
            if (berayItem == null)
            {
                return false;
            }

            if (berayItem.ray_intg11 == 0) // データ0を表示しない
            {
                return true;
            }

            decimal taxAmount = HR200Tool.CalcUriageTotal(outputEntity, berayItem);
            return taxAmount != 0;
        }

        /// <summary>
        /// 入金情報の日付を表示するかどうかを判定する
        /// </summary>
        /// <param name="beCondition"></param>
        /// <param name="meisai"></param>
        /// <param name="keyDate"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        private bool CheckInjiFlag(BEH5100Condition beCondition,
            H5100OutputEntityFF meisai,
            IntDate keyDate, IntDate date)
        {
            // With Shiharaisaki grouping, the date prints on a change of delivery code or of date;
            // otherwise it prints only on a change of date. Example: two Shiharaisaki rows with
            // the same date and codes A then B both get true, the second because the saved code A
            // differs from B.
            bool isFlag = false;

            if (beCondition.MeisaiBunrui == MeisaiBunruiType.Shiharaisaki)
            {
                // Only the saved code is trimmed before the comparison; the row's NonyusakiCode is
                // compared as it stands.
                if (m_KeyCode.Trim() != meisai.NonyusakiCode || keyDate != date)
                {
                    isFlag = true;
                }
            }
            else if (keyDate != date)
            {
                isFlag = true;
            }

            return isFlag;
        }

        /// <summary>
        /// Returns true only when the invoice item with this number exists and has ray_intg29 == 1.
        /// The slip tax and sales total code use this to keep separate rows instead of merging into
        /// the first one.
        /// </summary>
        private bool IsZeiritsuSyukei(int eda)
        {
            BERAY berayItem = BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Seikyu && ray.ray_eda == eda);
            if (berayItem == null)
            {
                return false;
            }
            // Any value other than 1, including 0, means merging.
            return berayItem.ray_intg29 == 1;
        }

        #region 入金種別名編集

        /// <summary>
        /// 入金種別名を作成する
        /// </summary>
        /// <returns></returns>
        public string EditNyukinSyubetsu(PaymentType type, int no)
        {
            // Each label set (no 1 to 4) reads its text from ray_str0 of a Drt001 item whose
            // number depends on the payment kind. Set 1 uses 0 to 6 and 21, and each following set
            // adds 22, so Furikomi in set 2 reads item 24. An unknown kind, or a set outside 1 to
            // 4, gives an empty string.
            BERAY berayItem = new BERAY();
            if (no == 1)
            {
                switch (type)
                {
                    case PaymentType.Genkin:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 0).ray_str0;
                    case PaymentType.Kogite:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 1).ray_str0;
                    case PaymentType.Furikomi:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 2).ray_str0;
                    case PaymentType.Tegata:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 3).ray_str0;
                    case PaymentType.Sosai:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 4).ray_str0;
                    case PaymentType.Nebiki:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 5).ray_str0;
                    case PaymentType.Sonota:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 6).ray_str0;
                    case PaymentType.Densai:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 21).ray_str0;
                    default: return "";
                }
            }
            else if (no == 2)
            {
                switch (type)
                {
                    case PaymentType.Genkin:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 22).ray_str0;
                    case PaymentType.Kogite:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 23).ray_str0;
                    case PaymentType.Furikomi:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 24).ray_str0;
                    case PaymentType.Tegata:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 25).ray_str0;
                    case PaymentType.Sosai:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 26).ray_str0;
                    case PaymentType.Nebiki:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 27).ray_str0;
                    case PaymentType.Sonota:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 28).ray_str0;
                    case PaymentType.Densai:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 43).ray_str0;
                    default: return "";
                }
            }
            else if (no == 3)
            {
                switch (type)
                {
                    case PaymentType.Genkin:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 44).ray_str0;
                    case PaymentType.Kogite:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 45).ray_str0;
                    case PaymentType.Furikomi:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 46).ray_str0;
                    case PaymentType.Tegata:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 47).ray_str0;
                    case PaymentType.Sosai:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 48).ray_str0;
                    case PaymentType.Nebiki:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 49).ray_str0;
                    case PaymentType.Sonota:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 50).ray_str0;
                    case PaymentType.Densai:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 65).ray_str0;
                    default: return "";
                }
            }
            else if (no == 4)
            {
                switch (type)
                {
                    case PaymentType.Genkin:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 66).ray_str0;
                    case PaymentType.Kogite:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 67).ray_str0;
                    case PaymentType.Furikomi:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 68).ray_str0;
                    case PaymentType.Tegata:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 69).ray_str0;
                    case PaymentType.Sosai:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 70).ray_str0;
                    case PaymentType.Nebiki:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 71).ray_str0;
                    case PaymentType.Sonota:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 72).ray_str0;
                    case PaymentType.Densai:
                        return BERAYCollection.Find(ray => ray.ray_flid == BERAY.RayFlidType.Drt001 && ray.ray_eda == 87).ray_str0;
                    default: return "";
                }
            }
            return "";
        }
        #endregion 入金種別名編集
        #region 入金額取得
        /// <summary>
        /// Returns the amount field named like the row's payment kind. A kind not listed gives 0.
        /// </summary>
        public decimal GetNyukinKingaku(BEH5100 data)
        {
            switch(data.NyukinSyubetu)
            {
                case PaymentType.Genkin:
                    return data.Genkin;
                case PaymentType.Kogite:
                    return data.Kogite;
                case PaymentType.Furikomi:
                    return data.Furikomi;
                case PaymentType.Tegata:
                    return data.Tegata;
                case PaymentType.Sosai:
                    return data.Sosai;
                case PaymentType.Nebiki:
                    return data.Nebiki;
                case PaymentType.Sonota:
                    return data.Sonota;
                case PaymentType.Densai:
                    return data.Densai;
                default:
                    return 0;
            }
        }
        #endregion 入金額取得

        /// <summary>
        /// 売上計行編集
        /// </summary>
        /// <param name="outputList"></param>
        /// <param name="outputEntity"></param>
        /// <param name="dataKubun"></param>
        /// <param name="edaban"></param>
        private void EditUriageGokeiRow(List<H5100OutputEntityFF> outputList, H5100OutputEntityFF outputEntity, BEH5100.DataKubunType dataKubun, int edaban)
        {
            // A new total row is started when the list is empty or when the item keeps separate
            // rows (ray_intg29 == 1), and only if CanOutputUriageTotalRow allows it. The row is
            // ruled when the item has ray_intg12 == 1.
            if (outputList.Count == 0 || IsZeiritsuSyukei(edaban))
            {
                if (CanOutputUriageTotalRow(outputEntity, edaban))
                {
                    H5100OutputEntityFF target = new H5100OutputEntityFF(outputEntity);
                    target.DataKubun = dataKubun;
                    H5100OutputEntityFF outputTargetItem = SetEntities(target);
                    bool HasLine = BERAYCollection.Any(ray => ray.ray_flid == BERAY.RayFlidType.Seikyu && ray.ray_eda == edaban && ray.ray_intg12 == 1);
                    outputTargetItem.HasLine = HasLine;
                    outputList.Add(outputTargetItem);
                }
            }
            else
            {
                if (outputList.Count > 0)
                {
                    // Otherwise the input row is added into the list's first total row by
                    // HR200Tool.CalZeiBetsuUriage. In this merge mode the list holds at most that
                    // one row, because new rows are only started when it is empty.
                    HR200Tool.CalZeiBetsuUriage(outputList[0], outputEntity);
                    // If the merged row can no longer be printed, it is removed. The list is then
                    // empty, so the next input row starts a fresh total row.
                    if (!CanOutputUriageTotalRow(outputList[0], edaban))
                    {
                        outputList.RemoveAt(0);
                    }
                }
            }
        }

        private void AddUriageGokeiRow(List<H5100OutputEntityFF> outputList, List<H5100OutputEntityFF> outputTotalKeiList)
        {
            // Totals are inserted rather than appended only when the first total is a
            // delivery-destination row under Shiharaisaki grouping, with page breaks on, outside
            // the order styles.
            if (outputTotalKeiList[0].IsNonyusaki && m_Condition.MeisaiBunrui == MeisaiBunruiType.Shiharaisaki && m_Condition.SeikyuYoshikiType != YoshikiType.Juchuu && m_Condition.SeikyuYoshikiType != YoshikiType.JuchuuInatsuCop && m_Condition.IsKaiPage)
            {
                // The block goes after the last row whose SeikyusakiCode equals its own
                // NonyusakiCode, keeping the block's order. With no such row, the index is -1 and
                // the block goes to the front.
                int addIndex = outputList.FindLastIndex(be => be.SeikyusakiCode == be.NonyusakiCode);
                for (int i = 0; i < outputTotalKeiList.Count; i++)
                {
                    outputList.Insert(addIndex + 1 + i, outputTotalKeiList[i]);
                }
            }
            else
            {
                // In every other case the totals are appended to the end in their list order.
                outputList.AddRange(outputTotalKeiList);
            }
        }

        private H5100OutputEntityFF SetEntities(H5100OutputEntityFF target)
        {
            // Every row placed in the output lists goes through this, so each entry is a new
            // H5100OutputEntityFF rather than the wrapper still being edited.
            return new H5100OutputEntityFF(target);
        }

        public void SetPrintEntityToImage(OutputEngine engine)
        {
            // Passes the engine to SetImages.
            SetImages(engine);
        }

        /// <summary>
        /// レイアウトテスト用帳票シートのデザインレイアウトを作成して返します。
        /// </summary>
        /// <returns></returns>
        public override OutputDesignLayout CreateTestOutputDesignLayout(bool colorMode)
        {
            // Works like CreateOutputDesignLayout but uses the FWLayoutSeikyuTest model, still
            // converted by OutputDesignBuilderSeikyu.
            FWLayoutSeikyu fwLayout = new FWLayoutSeikyuTest(BERAYCollection, SysInfo, colorMode);

            return new OutputDesignBuilderSeikyu(fwLayout).ToDesignLayout();
        }

        /// <summary>
        /// テスト用出力内容の入っている<see cref="OutputDocumentSeikyu">OutputDocument</see>を作成して返します。
        /// </summary>
        /// <returns></returns>
        public override OutputDocument CreateTestOutputDocument()
        {
            // The test document takes the lot option from SysInfo as well as the layout items and
            // SysInfo itself.
            return new OutputDocumentSeikyuTest(SysInfo.LotOption, BERAYCollection, SysInfo);
        }

        internal override int GetDetailCount(BERAY paperRay)
        {
            // This factory reports one detail row for any paper item.
            return 1;
        }
    }
}
