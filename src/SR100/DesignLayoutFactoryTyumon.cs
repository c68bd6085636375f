/*
 * Builds the design layout, output document and print data for the SR100 order-sheet output on top
 * of DesignLayoutFactoryBase. The order condition from the five-argument constructor drives the
 * rank-suffix properties and how CalcPageTotal counts tax rows. SetPrintEntity turns each order
 * into one header record carrying its page total, plus one body record per detail line, and loads
 * them into the engine's document. When a Shikiri order meets a one-row detail layout, it also
 * attaches customer master data. SetTestPrintEntity fills the engine with dummy records sized from
 * the layout settings, and both print paths end with SetImages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using TORMETO.Controls;
using TORMETO.OutputTools;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.ClientProxy;
using TORMETO.Kon.Client.Format.Output;

namespace TORMETO.Kon.Client.Format.SR100
{
    /// <summary>
    /// 発注書出力のレイアウトファクトリークラス
    /// </summary>
    public class DesignLayoutFactoryTyumon : DesignLayoutFactoryBase
    {
        #region メンバ

        /// <summary>
        /// Order range condition. Only the five-argument constructor sets it; the rank-suffix
        /// properties and CalcPageTotal read it, and CreateOutputDocument passes it on.
        /// </summary>
        private BEOrderCondition m_OrderCondition;
        
        #endregion

        #region 公開プロパティ

        /// <summary>
        ///  呼び出し元識別子で一意になる出力種類を返します
        /// </summary>
        protected override FormatType ModuleType
        {
            get { return FormatType.SR100; }
        }

        /// <summary>
        /// 伝票番号に枝番プラス入力をするかどうかの判定
        /// </summary>
        internal bool DoRankSuffix
        {
            // True only for automatic slip numbering; Specified or any other type yields false.
            get { return m_OrderCondition.DenpyoNoType == BEOrder.DenpyoNoType.Auto; }
        }

        /// <summary>
        /// 連番最初の番号
        /// </summary>
        internal int RankSuffixStart
        {
            get { return m_OrderCondition.StartDenpyoNo; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 発注書出力のレイアウトファクトリークラスのコンストラクタ
        /// </summary>
        public DesignLayoutFactoryTyumon()
        { }

        /// <summary>
        /// 発注書出力のレイアウトファクトリークラスのコンストラクタ
        /// </summary>
        /// <param name="callerId">呼び出し元識別子(集計出力対応)</param>
        /// <param name="layoutNo">レイアウト№</param>
        /// <param name="sysInfo">発注システム情報</param>
        /// <param name="owner">親ウィンドウ</param>
        /// <param name="orderCondition">発注範囲指定情報</param>
        public DesignLayoutFactoryTyumon(string callerId, int layoutNo, BESysInfo sysInfo,
                                         IWin32Window owner, BEOrderCondition orderCondition)
            : base(callerId, layoutNo, sysInfo, owner)
        {
            m_OrderCondition = orderCondition;
        }

        #endregion

        #region extends DesignLayoutFactoryBase.Methods

        /// <summary>
        /// デザインレイアウトを生成します。
        /// </summary>
        /// <param name="colorMode">色モード</param>
        /// <returns></returns>
        public override OutputDesignLayout CreateOutputDesignLayout(bool colorMode)
        {
            // colorMode goes straight to the layout, which is built from the current layout rows
            // and system info.
            FWLayoutTyumon lay = new FWLayoutTyumon(BERAYCollection, SysInfo, colorMode);
            return new OutputDesignBuilderTyumon(lay).ToDesignLayout();
        }

        public override OutputDocument CreateOutputDocument()
        {
            // The document receives the same order condition, so it sees the numbering type
            // CalcPageTotal used.
            OutputDocumentTyumon doc = new OutputDocumentTyumon(
                SysInfo, BERAYCollection, m_OrderCondition);
            return doc;
        }
        #endregion


        /// <summary>
        /// OutputEngineに印刷用エンティティをセットします。
        /// </summary>
        /// <param name="engine">対象とする出力エンジンクラスの実体</param>
        /// <param name="targetEntities">表示対象のエンティティ群</param>
        public void SetPrintEntity(OutputEngine engine, List<BEOrderPrint> targetEntities, bool fromS3500)
        {
            List<PrintEntityHeader> globalList = new List<PrintEntityHeader>();
            List<PrintEntityBody> bodyList = new List<PrintEntityBody>();

            // Tax-rate subtotal rows are on when the layout row with ray_flid 3 and ray_eda 4 has
            // ray_intg1 equal to 0; List.Find returns null when that row is absent.
            bool zeiritsuTotalEnabled = BERAYCollection.Find(ray => (ray.ray_flid == 3 && ray.ray_eda == 4)).ray_intg1 == 0;
            bool zeiUchiwakeEnabled = FormatItemTextTyumon.IsOutputZeiUchiwake(BERAYCollection);

            targetEntities.ForEach(order =>
            {
                // Each order's page count uses the design's fixed rows per page and the same two
                // tax flags for every order.
                int pageTotal = CalcPageTotal(order, engine.DesignLayout.Page.FixRowCount, zeiritsuTotalEnabled, zeiUchiwakeEnabled);
                PrintEntityHeader headerGlobal = new PrintEntityHeader(order) { FromS3500 = fromS3500, PageTotal = pageTotal };
                // Each detail copies the order's second order number, TehaiNo and HachusakiCode,
                // so a body record carries its header keys once all orders are flattened into one
                // list.
                List<PrintEntityBody> bodyDetail = order.OrderDetailList.ConvertAll(detail =>
                    {
                        return new PrintEntityBody(detail)
                        {
                            OrderNumber2 = order.InputHAC.InputHACH.ChumonNo2,
                            TehaiNo = order.OrderHeader.TehaiNo,
                            HachusakiCode = order.OrderHeader.HachusakiCode
                        };
                    });
                globalList.Add(headerGlobal);
                bodyList.AddRange(bodyDetail);
            });
            // Headers and bodies go in as two parallel collections, and the bodies of all orders
            // are added in a single call, in order.
            engine.Document.Global = globalList;
            engine.Document.AddRecords(bodyList);

            // Customer master data is fetched only when at least one order is Shikiri and the
            // layout prints details on one row.
            if (targetEntities.Exists(order => order.OrderHeader.HachuHoho == OrderType.Shikiri) && IsOneDetailRow())
            {
                // The set removes repeated customer codes, so each code is queried once;
                // non-Shikiri orders are skipped.
                HashSet<string> tokuisakiCodeSet = new HashSet<string>();
                targetEntities.ForEach(order =>
                    {
                        if (order.OrderHeader.HachuHoho != OrderType.Shikiri)
                        {
                            return;
                        }
                        order.OrderDetailList.ForEach(detail => tokuisakiCodeSet.Add(detail.JuchuTokuisakiCode));
                    });
                // If the lookup fails, GetTmsList returns an empty list, so printing continues
                // without customer data.
                List<BEMasterTms> tokuisakiList = GetTmsList(tokuisakiCodeSet.ToList());
                (engine.Document as OutputDocumentTyumon).TokuisakiList = tokuisakiList;
            }

            SetImages(engine);
        }

        /// <summary>
        /// 印刷対象となるページ数を計算して返します。
        /// </summary>
        private int CalcPageTotal(BEOrderPrint order, int pageRowCount, bool zeiritsuTotalEnabled, bool zeiUchiwakeEnabled)
        {
            // A zero row count means no fixed paging: the whole order counts as one page, and the
            // division below is avoided.
            if (pageRowCount == 0)
            {
                return 1;
            }

            int rowsCount = order.OrderDetailList.Count;

            // One extra row is added for each tax rate whose outside-tax total is non-zero.
            // Specified numbering reads the prepared subtotal list; otherwise details are grouped
            // by ZeiRitsu.
            if (zeiritsuTotalEnabled)
            {
                int count = 0;
                if (m_OrderCondition.DenpyoNoType == BEOrder.DenpyoNoType.Specified)
                {
                    count = order.OrderSubTotalList.Count(zeiritsu => zeiritsu.SotoZeiGokei != decimal.Zero);
                }
                else
                {
                    count = order.OrderDetailList
                        .GroupBy(d => d.ZeiRitsu)
                        .Count(g => g.Sum(d => d.SotoZeigaku) != decimal.Zero);
                }
                rowsCount = rowsCount + count;
            }

            if (zeiUchiwakeEnabled)
            {
                // Example: with 10 rows per page and 19 rows, 10 - 19 % 10 = 1, so one row is
                // added, making 20.
                if (pageRowCount > 1 && pageRowCount - rowsCount % pageRowCount == 1)
                {
                    rowsCount++; // 端数の場合調整行追加
                }

                int count = 0;
                if (m_OrderCondition.DenpyoNoType == BEOrder.DenpyoNoType.Specified)
                {
                    // && binds tighter than ||, so a row counts when its tax total is non-zero, or
                    // when its amount is non-zero at a non-zero rate.
                    count = order.OrderZeiUchiwakeList.Count(zeiritsu => zeiritsu.SotoZeiGokei + zeiritsu.UchiZeiGokei != decimal.Zero
                                                                      || zeiritsu.KingakuGokei != decimal.Zero && zeiritsu.ZeiRitsu != decimal.Zero);
                }
                else
                {
                    count = order.OrderDetailList
                        .GroupBy(d => new { d.ZeiRitsu, d.ZeiSyubetsu })
                        .Count(g => g.Sum(d => d.SotoZeigaku + d.UchiZeigaku) != decimal.Zero
                                 || g.Sum(d => d.Kingaku) != decimal.Zero && g.Key.ZeiRitsu != decimal.Zero);
                }
                // The tax breakdown adds its counted rows plus one more row.
                rowsCount = rowsCount + count + 1;
            }

            // Example: 8 details, 2 rate rows, breakdown count 2, 10 rows per page: 8 + 2 = 10,
            // then 10 + 2 + 1 = 13, and ceil(13 / 10) = 2 pages.
            return (int)Math.Ceiling((decimal)rowsCount / pageRowCount);
        }

        public override void SetTestPrintEntity(OutputEngine engine)
        {
            // 明細数をはかるためにBERAYの項目を探す
            BERAY beRay = BERAYCollection.FirstOrDefault(beRay1 => beRay1.ray_flid == 0);
            List<PrintEntity> entityList = new List<PrintEntity>();
            PrintEntity entity = new PrintEntity();
            //テスト印刷用の値を設定
            entity.Global = new TestPrintEntityGlobal();
            entity.Records.Add(new TestPrintentityDetail());

            // The layout row with ray_flid 0 found above sets how many detail rows the test page
            // fills.
            int detailCount = GetDetailCount(beRay);
            List<IDetailRecord> addList = new List<IDetailRecord>();
            // The same subtotal flag as SetPrintEntity queues one dummy tax-rate row.
            if (BERAYCollection.FirstOrDefault(beRay1 => beRay1.ray_flid == 3 && beRay1.ray_eda == 4).ray_intg1 == 0)
            {
                addList.Add(new TestPrintEntityZeiritsu());
            }

            // Starts at 1 because one detail exists already. Example: detailCount 5 with one tax
            // row gives 3 more details (4 total); then restCount is 1 and the tax row is added.
            // With detailCount 1, the tax row is dropped.
            for (int i = 1; i < Math.Max(detailCount - addList.Count, 1); i++)
            {
                entity.Records.Add(new TestPrintentityDetail());
            }

            int restCount = detailCount - entity.Records.Count;
            for (int i = 0; i < restCount; i++)
            {
                entity.Records.Add(addList[i]);
            }
            entityList.Add(entity);

            // 結果をエンジンにセットする
            engine.Document.Global = entityList;
            // Only the single test entity's records become document records.
            engine.Document.AddRecords(entityList[0].Records);
            SetImages(engine);
        }

        /// <summary>
        /// OutputEngineに印刷用エンティティをセットします。
        /// </summary>
        /// <param name="engine">対象とする出力エンジンクラスの実体</param>
        /// <param name="target">表示対象のエンティティ</param>
        public void SetPrintEntity(OutputEngine engine, BEOrderPrint target)
        {
            // Single-order overload; always treated as not coming from S3500.
            SetPrintEntity(engine, new List<BEOrderPrint>() { target }, false);
        }

        /// <summary>
        /// 明細が１行かどうか見る
        /// </summary>
        /// <returns></returns>
        private bool IsOneDetailRow()
        {
            // Uses the same ray_flid 0 layout row as the test detail count; ray_intg6 equal to 1
            // marks one-row details.
            BERAY beRay = BERAYCollection.Find(ray => ray.ray_flid == 0);
            return beRay.ray_intg6 == 1;
        }

        /// <summary>
        /// 得意先コードから本社得意先コードと名称を取得します。
        /// </summary>
        private List<BEMasterTms> GetTmsList(List<string> tokuisakiCodeList)
        {
            // Queries the master for all given codes at once using an In condition.
            var result = CPH1500Factory.Create().Find(CallerId, new BEMasterTmsCondition
            {
                TorihikisakiCodeCollection = tokuisakiCodeList,
                TorihikisakiCodeOperator = TORMETO.BaseFramework.WhereQueryOperator.In
            });
            if (result.Status == TORMETO.BaseFramework.BusinessStatus.Error)
            {
                return new List<BEMasterTms>();
            }
            return result.Target;
        }
        public override OutputDesignLayout CreateTestOutputDesignLayout(bool colorMode)
        {
            // The test layout has its own class but goes through the same builder as real output.
            FWLayoutTyumonTest lay = new FWLayoutTyumonTest(BERAYCollection, SysInfo, colorMode);
            return new OutputDesignBuilderTyumon(lay).ToDesignLayout();
        }

        public override OutputDocument CreateTestOutputDocument()
        {
            // The test document gets the lot option and layout rows but no order condition.
            OutputDocumentTyumonTest doc = new OutputDocumentTyumonTest(
                SysInfo.LotOption,
                BERAYCollection,
                SysInfo);
            return doc;
        }
    }
}
