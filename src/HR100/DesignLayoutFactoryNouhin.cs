/*
 * Builds the HR100 print layouts and documents, and fills the output engine with data, for both
 * real shipment records and a test print. The factory methods read the inherited BERAYCollection
 * settings and SysInfo. SetPrintEntity turns each BEInputSYKPrint into one header entry plus its
 * detail records, and works out a page total from the layout's fixed rows per page. That is why it
 * needs engine.DesignLayout in place before it runs. IsSendChokusosaki must be set before
 * SetPrintEntity, because it is copied into each header as the header is built.
 */
namespace TORMETO.Kon.Client.Format.HR100
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    using TORMETO.Kon.BusinessEntity;
    using TORMETO.Kon.ClTools;
    using TORMETO.Kon.Client.Format.Output;
    using TORMETO.Kon.Common;
    using TORMETO.OutputTools;

    public class DesignLayoutFactoryNouhin : DesignLayoutFactoryBase
    {
        /// <summary>直送先送付を行うか</summary>
        private bool m_IsSendChokusosaki = false;

        /// <summary>
        /// DesignLayoutFactoryを実装した型を取得します。
        /// </summary>
        /// <value><see cref="TORMETO.Kon.Client.Format.Output.DesignLayoutFactoryBase.ModuleType"/> のオーバーライド。</value>
        protected override TORMETO.Kon.ClTools.FormatType ModuleType
        {
            get { return TORMETO.Kon.ClTools.FormatType.HR100; }
        }

        /// <summary>
        /// 直送先送付を行うかどうかを指定します。
        /// </summary>
        /// <value>trueの場合、直送先送付、falseの場合は宛先送付。</value>
        public bool IsSendChokusosaki
        {
            get { return m_IsSendChokusosaki; }
            set { m_IsSendChokusosaki = value; }
        }

        internal DesignLayoutFactoryNouhin()
            : base()
        {
        }

        public DesignLayoutFactoryNouhin(string callerId, int layoutNo, BESysInfo sysInfo, IWin32Window owner)
            : base(callerId, layoutNo, sysInfo, owner)
        {
        }

        public override OutputDesignLayout CreateOutputDesignLayout(bool colorMode)
        {
            FWLayoutNouhin layout = new FWLayoutNouhin(BERAYCollection, SysInfo, colorMode);

            return new OutputDesignBuilderNouhin(layout).ToDesignLayout();
        }

        public override OutputDocument CreateOutputDocument()
        {
            return new OutputDocumentNouhin(SysInfo, BERAYCollection);
        }

        public void SetPrintEntity(OutputEngine engine, List<BEInputSYKPrint> targetEntities)
        {
            List<PrintEntityHeader> globalList = new List<PrintEntityHeader>();
            List<PrintEntityBody> bodyList = new List<PrintEntityBody>();

            // The first settings entry with ray_flid 3 and ray_eda 4 switches the tax-rate total
            // rows. A ray_intg1 of 0 turns them on, and any other value turns them off.
            bool zeiritsuTotalEnabled = BERAYCollection.Find(ray => ray.ray_flid == 3
                && ray.ray_eda == 4).ray_intg1 == 0 ? true : false;

            bool zeiUchiwakeEnabled = FormatItemTextNouhin.IsOutputZeiUchiwake(BERAYCollection);

            targetEntities.ForEach(syk =>
            {
                PrintEntityHeader header = new PrintEntityHeader(syk) { IsSendChokusosaki = m_IsSendChokusosaki };
                var suppressPage = false;
                // For headers whose MoneyType is None or UnitAmount, neither tax-rate rows nor tax
                // breakdown rows are counted in the page total, so only detail lines decide its
                // pages.
                if (header.MoneyType == PrintEntityHeader.OutputMoneyType.None ||
                    header.MoneyType == PrintEntityHeader.OutputMoneyType.UnitAmount)
                {
                    suppressPage = true;
                }
                header.PageTotal = CalcPageTotal(syk, engine.DesignLayout.Page.FixRowCount,
                    suppressPage == false ? zeiritsuTotalEnabled : false,
                    suppressPage == false ? zeiUchiwakeEnabled : false);
                // Each detail takes KingakuHasu from its own header, so rounding can differ
                // between inputs in one run.
                List<PrintEntityBody> bodyChildList = syk.InputSYKDList.ConvertAll(sykd =>
                    new PrintEntityBody(sykd) { KingakuHasu = syk.InputSYKH.KingakuHasu }); 

                // The document gets one Global entry per input, in input order. All details go
                // into one flat record list in that same order.
                globalList.Add(header);
                bodyList.AddRange(bodyChildList);
            });

            engine.Document.Global = globalList;
            engine.Document.AddRecords(bodyList);

            SetImages(engine);
        }

        /// <summary>
        /// Counts the rows the document will print and divides by the rows per page, rounding up.
        /// With 10 rows per page, 19 details, one extra row at the page-end check and 2 breakdown
        /// rows plus one subtotal make 23 rows, which gives 3 pages.
        /// </summary>
        private int CalcPageTotal(BEInputSYKPrint syk, int pageRowCount, bool zeiritsuTotalEnabled, bool zeiUchiwakeEnabled)
        {
            // A layout with no fixed row count always counts as one page, which also keeps the
            // division below from using zero.
            if (pageRowCount == 0) return 1;

            int detailRowCount = syk.InputSYKDList.Count;

            if (zeiritsuTotalEnabled == true)
            {
                // 外税注記用の行数。
                int outStaxRowCont = syk.InputSYKZList.Count(zeiritsu => zeiritsu.SotoZeiGokei != 0);
                detailRowCount += outStaxRowCont;
            }

            if (zeiUchiwakeEnabled == true)
            {
                // 行数が1ページに出力される行数で割り切れる場合はページ改行が入るため1行プラス。
                if (pageRowCount > 1 && pageRowCount - (detailRowCount % pageRowCount) == 1)
                {
                    detailRowCount++;
                }

                // 詳細出力行数。
                int zeiUchiwakeRowCount = syk.ZeiUchiwakeSYKZList.Count(zeiritsu =>
                    (zeiritsu.SotoZeiGokei + zeiritsu.UchiZeiGokei + zeiritsu.Hosei + zeiritsu.UchiZeiHosei) != 0
                    || zeiritsu.UriageGokei != 0 && zeiritsu.ZeiRitsu != 0);

                detailRowCount += zeiUchiwakeRowCount + 1; // 1は税内訳中計額のtaxleave行
            }
            
            // An input with no rows of any kind gives 0 pages.
            return (int)Math.Ceiling((decimal)detailRowCount / pageRowCount);
        }

        public void SetPrintEntity(OutputEngine engine, BEInputSYKPrint target)
        {
            // Wraps the single input so it follows the same path as a batch.
            this.SetPrintEntity(engine, new List<BEInputSYKPrint>() { target });
        }

        public override void SetTestPrintEntity(OutputEngine engine)
        {
            BERAY headRay = BERAYCollection.FirstOrDefault(delegate(BERAY beRay)
            {
                return beRay.ray_flid == 0;
            });


            List<PrintEntity> globalList = new List<PrintEntity>();

            TestPrintEntityGlobal globalEntity = new TestPrintEntityGlobal();
            PrintEntity printEntity = new PrintEntity();
            printEntity.Global = globalEntity;
            printEntity.Records.Add(new TestPrintentityDetail());

            // The head settings entry (ray_flid 0) decides how many sample rows the test print
            // shows.
            int detailCount = GetDetailCount(headRay);
            List<IDetailRecord> testPrintList = new List<IDetailRecord>();

            if (BERAYCollection.FirstOrDefault(delegate(BERAY beRay)
            {
                return beRay.ray_flid == 3
                    && beRay.ray_eda == 4;
            }).ray_intg1 == 0)
            {
                // 外税注記追加。
                testPrintList.Add(new TestPrintEntityZeiritsu());
            }
            // Fills with sample details so the details plus the tax note add up to detailCount.
            // For example, a detailCount of 5 with the tax note gives 4 details, and the next loop
            // adds the note as the fifth. At least one detail is always present.
            for (int i = 1; i < Math.Max(detailCount - testPrintList.Count, 1); i++)
            {
                printEntity.Records.Add(new TestPrintentityDetail());
            }
            // A zero or negative count adds nothing.
            int addCount = detailCount - printEntity.Records.Count;
            for (int i = 0; i < addCount; i++)
            {
                printEntity.Records.Add(testPrintList[i]);
            }

            globalList.Add(printEntity);

            engine.Document.Global = globalList;
            engine.Document.AddRecords(globalList[0].Records);

            SetImages(engine);
        }

        public override OutputDesignLayout CreateTestOutputDesignLayout(bool colorMode)
        {
            FWLayoutNouhinTest layout = new FWLayoutNouhinTest(BERAYCollection, SysInfo, colorMode);

            // Real and test layouts go through the same builder; only the layout type passed in
            // differs.
            return new OutputDesignBuilderNouhin(layout).ToDesignLayout();        
        }

        public override OutputDocument CreateTestOutputDocument()
        {
            return new OutputDocumentNouhinTest(SysInfo.LotOption, BERAYCollection, SysInfo);
        }
    }
}
