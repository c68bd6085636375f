/*
 * Supplies the string keys for report-wide fields, placeholder detail records that each report
 * only a fixed row type, and a layout factory for the HR300 format. The factory builds design
 * layouts and output documents from its BERAYCollection settings, then fills an OutputEngine with
 * either real estimate print data or generated test rows. For real data, SetPrintEntity reads the
 * flid 0 and flid 3 setting rows and works out which summary rows are enabled. For each input it
 * asks CalcTotalPage for a page total, then adds header and body entities to the engine's
 * document. The test path fills one PrintEntity with detail placeholders followed by summary
 * placeholders, and both paths end by calling SetImages on the engine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.OutputTools;
using TORMETO.Kon.Common;
using TORMETO.Kon.BusinessEntity;
using System.Windows.Forms;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.Client.Format.HR300
{
    /*
	 * 与えられたグローバル項目
		見積日付１ = EstimateDate1
		見積日付２ = EstimateDate2
		見積日付３ = EstimateDate3
		引合日付１ = InquiryDate1
		引合日付２ = InquiryDate2
		引合日付３ = InquiryDate3
		納入日付１ = PromiseDate1
		納入日付２ = PromiseDate2
		納入日付３ = PromiseDate3
		納期単位 = PromiseDivision
		見積番号 = EstimateNumber
		見積番号インナー＝ EstimateNumberInner
		引合番号 = InquiryNumber
		得意先コード = CustomerCode
		得意先名称１ = CustomerName1
		得意先名称１下 = CustomerName1Bottom
		得意先名称２ = CustomerName2
		得意先郵便番号 = CustomerZipCode
		得意先住所１ = CustomerAddress1
		得意先住所２ = CustomerAddress2
		得意先ＴＥＬ = CustomerTEL
		得意先ＦＡＸ = CustomerFAX
		得意先担当者名 = CustomerChargeName
		御中個人 = HonorificTitle
		部課コード = SectionCode
		部課名 = SectionName
		担当者コード = ChargeCode
		担当者名 = ChargeName
		摘要紹介者 = SummaryReferrer
		摘要納入予定日 = SummaryDeliveryFixedDate
		摘要納入場所 = SummaryDeliveryPlace
		摘要決済条件 = SummaryPaymentMethod
		摘要見積有効期限 = SummaryExpirationDate
		摘要見積条件 = SummaryRequirements
		見積金額合計 = EstimateMoneyTotal
		取引先コード = BusinessPartnerCode
		見積番号2 = EstimateNumber2
		案件コード = ProjectCode
		案件名称 = ProjectName
		得意先企業コード1 = TokuisakiKigyoCode1
		得意先企業コード2 = TokuisakiKigyoCode2
		コメント = Comment
		紹介者御中個人 = ReferrerHonorificTitle
		得意先法人番号 = TokuisakiHojinBango
		内税表示区分 = ZeiUchiwake
		合計箱数 = BoxesTotal
		合計数量 = AmountTotal
		合計金額 = MoneyTotal
		合計前税 = TaxOutTotal
		合計税込 = TaxIncludedTotal
		合計内税 = TaxInTotal
		合計原価金額 = CostPriceTotal
		合計販売金額 = SalesPriceMoneyTotal
		合計標準金額 = StandardMoneyTotal
		合計粗利額 = GrossMarginTotal
		合計利益率 = ProfitRateTotal
		商品項目１合計 = ProductItem1Total
		商品項目２合計 = ProductItem2Total
		商品項目３合計 = ProductItem3Total
		販売項目１合計 = SalesItem1Total
		販売項目２合計 = SalesItem2Total
		販売項目３合計 = SalesItem3Total
		税率合計＝ ZeiritsuTotal
		得意先コードタイトル ＝ CustomerCodeCaption
		自社名称１ = CompanyName
		自社住所 = CompanyAddress
		自社ＴＥＬ = CompanyTEL
		自社ＦＡＸ = CompanyFAX
        備考 = Remarks
        単位区分１額計 = TaniKubun1AmountTotal
	 */
    public class GlobalItemDef
    {
        /// <summary>
        /// Each constant's value is the same text as its identifier, so renaming a constant leaves
        /// the key unchanged while editing the string value changes it.
        /// </summary>
        public const string EstimateDate1 = "EstimateDate1";
		public const string EstimateDate2 = "EstimateDate2";
		public const string EstimateDate3 = "EstimateDate3";
        public const string InquiryDate1 = "InquiryDate1";
		public const string InquiryDate2 = "InquiryDate2";
		public const string InquiryDate3 = "InquiryDate3";
		public const string PromiseDate1 = "PromiseDate1";
		public const string PromiseDate2 = "PromiseDate2";
		public const string PromiseDate3 = "PromiseDate3";
		public const string PromiseDivision = "PromiseDivision";
		public const string EstimateNumber = "EstimateNumber";
		public const string EstimateNumberInner = "EstimateNumberInner";
		public const string InquiryNumber = "InquiryNumber";
		public const string CustomerCode = "CustomerCode";
		public const string CustomerName1 = "CustomerName1";
		public const string CustomerName1Bottom = "CustomerName1Bottom";
		public const string CustomerName2 = "CustomerName2";
		public const string CustomerZipCode = "CustomerZipCode";
		public const string CustomerAddress1 = "CustomerAddress1";
		public const string CustomerAddress2 = "CustomerAddress2";
		public const string CustomerTEL = "CustomerTEL";
		public const string CustomerFAX = "CustomerFAX";
		public const string CustomerChargeName = "CustomerChargeName";
		public const string HonorificTitle = "HonorificTitle";
		public const string SectionCode = "SectionCode";
		public const string SectionName = "SectionName";
		public const string ChargeCode = "ChargeCode";
		public const string ChargeName = "ChargeName";
		public const string SummaryReferrer = "SummaryReferrer";
		public const string SummaryDeliveryFixedDate = "SummaryDeliveryFixedDate";
		public const string SummaryDeliveryPlace = "SummaryDeliveryPlace";
		public const string SummaryPaymentMethod = "SummaryPaymentMethod";
		public const string SummaryExpirationDate = "SummaryExpirationDate";
		public const string SummaryRequirements = "SummaryRequirements";
		public const string EstimateMoneyTotal = "EstimateMoneyTotal";
		public const string BusinessPartnerCode = "BusinessPartnerCode";
		public const string EstimateNumber2 = "EstimateNumber2";
		public const string ProjectCode = "ProjectCode";
		public const string ProjectName = "ProjectName";
		public const string TokuisakiKigyoCode1 = "TokuisakiKigyoCode1";
		public const string TokuisakiKigyoCode2 = "TokuisakiKigyoCode2";
		public const string Comment = "Comment";
		public const string ReferrerHonorificTitle = "ReferrerHonorificTitle";
		public const string TokuisakiHojinBango = "TokuisakiHojinBango";
		public const string ZeiUchiwake = "ZeiUchiwake";
		public const string BoxesTotal = "BoxesTotal";
		public const string AmountTotal = "AmountTotal";
		public const string MoneyTotal = "MoneyTotal";
		public const string TaxOutTotal = "TaxOutTotal";
		public const string TaxIncludedTotal = "TaxIncludedTotal";
		public const string TaxInTotal = "TaxInTotal";
		public const string CostPriceTotal = "CostPriceTotal";
		public const string SalesPriceMoneyTotal = "SalesPriceMoneyTotal";
		public const string StandardMoneyTotal = "StandardMoneyTotal";
		public const string GrossMarginTotal = "GrossMarginTotal";
		public const string ProfitRateTotal = "ProfitRateTotal";
		public const string ProductItem1Total = "ProductItem1Total";
		public const string ProductItem2Total = "ProductItem2Total";
		public const string ProductItem3Total = "ProductItem3Total";
		public const string SalesItem1Total = "SalesItem1Total";
		public const string SalesItem2Total = "SalesItem2Total";
		public const string SalesItem3Total = "SalesItem3Total";
		public const string ZeiritsuTotal = "ZeiritsuTotal";
		public const string CustomerCodeCaption = "CustomerCodeCaption";
		public const string CompanyName = "CompanyName";
		public const string CompanyAddress = "CompanyAddress";
		public const string CompanyTEL = "CompanyTEL";
		public const string CompanyFAX = "CompanyFAX";
        public const string Remarks = "Remarks";
        public const string TaniKubun1AmountTotal = "TaniKubun1AmountTotal";
    }

    /// <summary>
    /// 明細が無い場合で合計あり
    /// </summary>
    public class TestPrintEntitySubTotal : IDetailRecord
    {
        /// <summary>
        /// Carries no data; this fixed RowType text is all that marks the record as a subtotal row,
        /// and SetTestPrintEntity adds it whenever the subtotal caption is printable, whatever
        /// ray_intg26 holds.
        /// </summary>
        public string RowType
        {
            get
            {
                return "SubTotal";
            }
        }
    }

    /// <summary>
    /// 明細が無い場合で余白行あり
    /// </summary>
    public class TestPrintEntityBlank : IDetailRecord
    {
        /// <summary>
        /// Added by SetTestPrintEntity in both ray_intg26 branches when the blank-row caption is
        /// printable.
        /// </summary>
        public string RowType
        {
            get
            {
                return "FollowingBlank";
            }
        }
    }

    /// <summary>
    /// 明細が無い場合で合計(税抜込)あり
    /// </summary>
    public class TestPrintEntityTotalWithoutTax : IDetailRecord
    {
        /// <summary>
        /// Added by SetTestPrintEntity only when ray_intg26 is 1 and the eda 2 caption is
        /// printable.
        /// </summary>
        public string RowType
        {
            get
            {
                return "TotalWithoutTax";
            }
        }
    }

    /// <summary>
    /// 明細が無い場合で消費税計あり
    /// </summary>
    public class TestPrintEntityTaxTotal : IDetailRecord
    {
        /// <summary>
        /// Added only when the eda 3 caption is printable and its display method is Gokei; any
        /// other display method adds TestPrintEntityZeiritsu instead.
        /// </summary>
        public string RowType
        {
            get
            {
                return "TaxTotal";
            }
        }
    }

    /// <summary>
    /// 明細が無い場合で合計(内税込)あり
    /// </summary>
    public class TestPrintEntityTotal : IDetailRecord
    {
        public string RowType
        {
            get
            {
                // The row type text "TaxInTotal1" differs from the class name, so a search by
                // class name will not find it.
                return "TaxInTotal1";
            }
        }
    }

    /// <summary>
    /// 明細が無い場合で税率合計あり
    /// </summary>
    public class TestPrintEntityZeiritsu : IDetailRecord
    {
        /// <summary>
        /// Reached by two routes: the tax-total caption with a non-Gokei display method when
        /// ray_intg26 is 1, or the eda 5 caption for any other ray_intg26 value.
        /// </summary>
        public string RowType
        {
            get
            {
                return "Zeiritsu";
            }
        }
    }

    /// <summary>
    /// レイアウトファクトリー 040_見積原価計算書
    /// </summary>
    public class DesignLayoutFactoryMitsumori : DesignLayoutFactoryBase
    {
        #region IDesignLayoutFactory メンバ

        /// <summary>
        /// Ties this factory to the HR300 format type.
        /// </summary>
        override protected FormatType ModuleType
		{
			get{return FormatType.HR300;}
		}

        /// <summary>
        /// コンストラクター
        /// </summary>
        public DesignLayoutFactoryMitsumori()
        {

        }

        /// <summary>
        /// Only forwards to the base constructor; BERAYCollection and SysInfo, read throughout this
        /// class, are inherited and never assigned here.
        /// </summary>
        public DesignLayoutFactoryMitsumori(string callerId, int layoutNo, BESysInfo sysInfo, IWin32Window owner)
            : base(callerId, layoutNo, sysInfo, owner)
        {

        }

        /// <summary>
        /// デザイン画面用の帳票作成
        /// </summary>
        /// <returns></returns>
        public override OutputDesignLayout CreateOutputDesignLayout(bool colorMode)
        {
            // The color mode reaches the layout object, and the builder turns that layout into the
            // design layout returned.
            return new OutputDesignBuilderMitsumori(new FWLayoutMitsumori(BERAYCollection, SysInfo, colorMode)).ToDesignLayout();
        }

        public override OutputDocument CreateOutputDocument()
        {
            // The document receives the same system info and setting collection that this factory
            // holds.
            return new OutputDocumentMitsumori(SysInfo, this.BERAYCollection);
        }

        /// <summary>
        /// データを登録
        /// </summary>
        public void SetPrintEntity(OutputEngine engine, List<BEInputMITPrint> targetEntities)
        {
            // These lists collect output across all inputs: one header per input, with body rows
            // concatenated in input order.
            List<PrintEntityHeader> globalList = new List<PrintEntityHeader>();
            List<PrintEntityBody> bodyList = new List<PrintEntityBody>();

            //全体設定の取得
            BERAY allRay = BERAYCollection.FirstOrDefault(ray => ray.ray_flid == 0);
            // A ray_intg26 of zero selects Free; any other value selects Synchronize.
            OutputMethodTotal designType = allRay.ray_intg26 == 0 ? OutputMethodTotal.Free : OutputMethodTotal.Synchronize;

            //合計明細設定の取得
            var totalRecords = BERAYCollection.Where(ray => ray.ray_flid == 3);

            // A summary row counts as enabled when ray_intg1 of the flid 3 row with the matching
            // eda is 0; First requires rows with eda 0 through 4 to exist and throws
            // InvalidOperationException if one is absent.
            bool followingBlankEnabled = totalRecords.First(ray => ray.ray_eda == 0).ray_intg1 == 0;
            bool subTotalEnabled = totalRecords.First(ray => ray.ray_eda == 1).ray_intg1 == 0;
            bool zeinukiEnabled = totalRecords.First(ray => ray.ray_eda == 2).ray_intg1 == 0;
            bool syouhizeiKeiEnabled = totalRecords.First(ray => ray.ray_eda == 3).ray_intg1 == 0;
            bool zeikomiEnabled = totalRecords.First(ray => ray.ray_eda == 4).ray_intg1 == 0;
            bool zeiUchiwakeEnabled = FormatItemTextMitsumori.IsOutputZeiUchiwake(BERAYCollection);
            // The tax-rate total is read from the eda 5 row only in Free mode; in Synchronize mode
            // it starts false and CalcTotalPage can switch it on itself.
            bool zeiritsuTotalEnabled = designType == OutputMethodTotal.Free ? totalRecords.First(ray => ray.ray_eda == 5).ray_intg1 == 0 : false;
            // The display method comes from ray_intg4 of the same eda 3 row that supplies the
            // tax-total flag.
            SyohizeiHyojiHoho hyoujiHoho = (SyohizeiHyojiHoho)totalRecords.First(ray => ray.ray_eda == 3).ray_intg4;

            // 帳票出力対象情報分繰り返す
            targetEntities.ForEach(mit =>
            {
                PrintEntityHeader globalData = new PrintEntityHeader(mit);

				#region 価格単価が税込みの場合、合計金額行を消去
				// When SyohizeiTsuchi equals CalcTaxForm, the breakdown rows are left out of the
				// page count regardless of the breakdown setting.
				bool isExcludeMoneyTotalMargin = false;
                if(mit.InputMITH.SyohizeiTsuchi == CalcTaxKon.CalcTaxForm)
				{
					isExcludeMoneyTotalMargin = true;
				}
				#endregion
                // Pages are computed per input using the fixed row count of the engine's design
                // page, so each header carries its own page total.
                globalData.PageTotal = this.CalcTotalPage(mit, engine.DesignLayout.Page.FixRowCount, designType, followingBlankEnabled, subTotalEnabled, zeinukiEnabled, syouhizeiKeiEnabled, zeikomiEnabled, zeiritsuTotalEnabled, hyoujiHoho, !isExcludeMoneyTotalMargin && zeiUchiwakeEnabled);

                // Every body row copies KingakuHasu from its own header, so rows from different
                // inputs can carry different values.
                List<PrintEntityBody> bodyData = mit.InputMITDList.ConvertAll(mitd =>
                    new PrintEntityBody(mitd)
                    {
                        KingakuHasu = mit.InputMITH.KingakuHasu,
                    });

                globalList.Add(globalData);
                bodyList.AddRange(bodyData);
            });

            // The headers, the body rows and then the images are placed on the engine's document,
            // in that order.
            engine.Document.Global = globalList;
            engine.Document.AddRecords(bodyList);
            SetImages(engine);
        }

        /// <summary>
        /// 合計ページ数を計算
        /// </summary>
        /// <param name="mit"></param>
        /// <param name="pageRowCount"></param>
        /// <param name="designType"></param>
        /// <param name="followingBlankEnabled"></param>
        /// <param name="subTotalEnabled"></param>
        /// <param name="zeinukiEnabled"></param>
        /// <param name="syouhizeiKeiEnabled"></param>
        /// <param name="zeikomiEnabled"></param>
        /// <param name="zeiritsuTotalEnabled"></param>
        /// <param name="zeiUchiwakeEnabled"></param>
        /// <returns></returns>
        private int CalcTotalPage(BEInputMITPrint mit, int pageRowCount, OutputMethodTotal designType, bool followingBlankEnabled, bool subTotalEnabled, bool zeinukiEnabled, bool syouhizeiKeiEnabled, bool zeikomiEnabled, bool zeiritsuTotalEnabled, SyohizeiHyojiHoho hyoujiHoho, bool zeiUchiwakeEnabled)
		{
			// Rows are recorded through AddRowCount and NextPage, and the result returned at the
			// end is the counter's TotalPage.
			PageCounter pageCounter = new PageCounter(pageRowCount);

			// Tax-rate rows count only when SotoZeiGokei is nonzero. A breakdown row counts when
			// its outer plus inner tax is nonzero, or when both amount and rate are nonzero. For
			// example, amount 1000 at rate 10 with zero tax counts, while amount 1000 at rate 0
			// with zero tax does not.
			int zeiritsuCount = mit.InputMITZList.Count(zeiritsu => zeiritsu.SotoZeiGokei != 0);
            int zeiUchiwakeCount = mit.ZeiUchiwakeMITZList.Count(zeiritsu => (zeiritsu.SotoZeiGokei + zeiritsu.UchiZeiGokei) != 0 || (zeiritsu.KingakuGokei != 0 && zeiritsu.ZeiRitsu != 0));
			// Each detail takes one row. With subtotals enabled, a Syokei mark adds one row, and a
			// Goukei mark adds one row and then starts a new page.
			mit.InputMITDList.ForEach(body =>
			{
				//明細行の算出
				pageCounter.AddRowCount(1);

                //小計行
				if(subTotalEnabled)
				{
					//小計行がある場合の合計行の算出
					if (body.SyokeiMark == SubMark.Syokei)
					{
						pageCounter.AddRowCount(1);
					}
					else if (body.SyokeiMark == SubMark.Goukei)
					{
						//合計行がある場合の合計行の算出
						//小計記号が合計記号の場合は合計(内税込)行の算出 & 最終行の場合は改ページ
                        pageCounter.AddRowCount(1);
                        // The comparison with Last() stops a total mark on the final detail from
                        // starting a further page.
                        if (body != mit.InputMITDList.Last())
						{
                            pageCounter.NextPage();
						}
					}
				}

			});

			// In Free mode the summary rows are appended after the details with no attempt to keep
			// them on one page, apart from the single-row check below.
			if (designType == OutputMethodTotal.Free)
            {
				//合計明細の算出
                if (zeiritsuTotalEnabled)
                {
                    // Adds one row per tax rate with nonzero outer tax.
                    for(int rowIndex = 0; rowIndex < zeiritsuCount; rowIndex++)
                    {
                        pageCounter.AddRowCount(1);
                    }
                }

                if (zeiUchiwakeEnabled && zeiUchiwakeCount > 0)
                {
                    // Skips one row when exactly one row is left on the current page. For example,
                    // with 20 rows per page and CurrentRow 39, 39 % 20 is 19 and 20 - 19 is 1, so
                    // a row is added. The pageRowCount > 1 guard also keeps a zero row count out
                    // of the modulo.
                    if (pageRowCount > 1 && pageRowCount - (pageCounter.CurrentRow % pageRowCount) == 1)
                    {
                        pageCounter.AddRowCount(1);
                    }


                    // Both branches add one row more than the breakdown count; they differ only in
                    // passing the rows to AddRowCount one at a time or as one block.
                    if (zeiUchiwakeCount > pageRowCount)
                    {
                        for(int index = 0; index < zeiUchiwakeCount + 1; index++)
                        {
                            pageCounter.AddRowCount(1);
                        }
                    }
                    else
                    {

                        pageCounter.AddRowCount(zeiUchiwakeCount + 1);
                    }
                }
			}
			else if (designType == OutputMethodTotal.Synchronize)
			{
				//合計行の算出
				if(zeinukiEnabled && syouhizeiKeiEnabled && zeikomiEnabled && mit.InputMITT.SotoZeiGokei == 0)
				{
					//課税対象額が 0 の場合は、合計行を 合計(内税込) だけにする。
					zeinukiEnabled = false;
					// When all three total rows are enabled and SotoZeiGokei is zero, only the
					// tax-in total is kept. These are parameter copies, so the caller's flags stay
					// unchanged.
					syouhizeiKeiEnabled = false;
					zeikomiEnabled = true;
				}
                //19100174 S 税額表示方法　税率別を使用し、かつ消費税計をチェックしている場合は、税率別にまとめる
                if (syouhizeiKeiEnabled && hyoujiHoho == SyohizeiHyojiHoho.Kahu)
                {
                    // With the tax total enabled and display method Kahu, the single tax-total row
                    // is replaced by one row per tax rate.
                    zeiritsuTotalEnabled = true;
                    syouhizeiKeiEnabled = false;
                }
                //19100174 E 税額表示方法　税率別を使用し、かつ消費税計をチェックしている場合は、税率別にまとめる

				int totalCount = new[]{
					new {Enable=zeinukiEnabled, RowCount=1},
					new {Enable=syouhizeiKeiEnabled, RowCount=1},
					new {Enable=zeikomiEnabled, RowCount=1},
                    new {Enable=zeiritsuTotalEnabled, RowCount=zeiritsuCount},
                    new {Enable=zeiUchiwakeEnabled, RowCount=zeiUchiwakeCount + 1}
				}.Where(target => target.Enable).Sum(target => target.RowCount);

				// totalCount is the sum of row counts for the enabled summary items only, with the
				// breakdown contributing its count plus one. For example, tax-excluded and tax-in
				// totals plus two rates give 4. With MaxRow 20 and CurrentRow 18, 18 + 4 exceeds
				// 20, so the block moves to a new page. No break is forced when the block is
				// larger than a whole page.
				if (pageCounter.MaxRow >= totalCount && pageCounter.CurrentRow + totalCount > pageCounter.MaxRow)
				{
					pageCounter.NextPage();
				}
				// Adds the summary block row by row after any page break above.
				for (int index = 0; index < totalCount; index++)
				{
					pageCounter.AddRowCount(1);
				}
			}
			// Subtotal and blank settings only affect the count through the detail loop; blank
			// rows are never counted here.
			return pageCounter.TotalPage;
		}
        #endregion

        #region テストデータの出力

        /// <summary>
        /// テスト用のデザインレイアウトを作成する
        /// </summary>
        /// <param name="colorMode">カラーモードを行うか</param>
        /// <returns></returns>
        public override TORMETO.OutputTools.OutputDesignLayout CreateTestOutputDesignLayout(bool colorMode)
        {
            // Same builder as the real design, but fed the test layout class.
            return new OutputDesignBuilderMitsumori(new FWLayoutMitsumoriTest(BERAYCollection, SysInfo, colorMode)).ToDesignLayout();
        }

        /// <summary>
        /// テスト用の帳票出力用ドキュメントを作成する
        /// </summary>
        /// <returns></returns>
        public override OutputDocument CreateTestOutputDocument()
        {
            // The test document additionally receives the lot option from the system info.
            return new OutputDocumentMitsumoriTest(this.SysInfo.LotOption, BERAYCollection, SysInfo);
        }

        /// <summary>
        /// 帳票出力用エンジンにテストデータをセットする
        /// </summary>
        /// <param name="engine"></param>
        public override void SetTestPrintEntity(OutputEngine engine)
        {
            // The test data is one PrintEntity with a test global and one detail placeholder
            // already in place before the summary rows are chosen.
            BERAY allRay = BERAYCollection.FirstOrDefault(beRay => beRay.ray_flid == 0);
            var detailTestDataSource = new List<PrintEntity>();
            var detailTestData = new PrintEntity();
            detailTestData.Global = new TestPrintEntityGlobal();
            detailTestData.Records.Add(new TestPrintentityDetail());
            // maxRows is the total number of records the test output aims for, details and summary
            // rows together.
            int maxRows = this.GetDetailCount(allRay);
            List<IDetailRecord> totalRecords = new List<IDetailRecord>();


            var rayTotal = BERAYCollection.Where(beRay => beRay.ray_flid == 3);
            // Each wrapper covers the flid 3 row with the matching eda; the order in which they
            // are checked below sets the order of summary rows.
            CaptionWrapper followingBlankCaptionWrapper = new CaptionWrapper(rayTotal.FirstOrDefault(beRay => beRay.ray_eda == 0));
            CaptionWrapper subTotalCaptionWrapper = new CaptionWrapper(rayTotal.FirstOrDefault(beRay => beRay.ray_eda == 1));
            CaptionWrapper totalWithoutTaxCaptionWrapper = new CaptionWrapper(rayTotal.FirstOrDefault(beRay => beRay.ray_eda == 2));
            CaptionWrapper taxTotalCaptionWrapper = new CaptionWrapper(rayTotal.FirstOrDefault(beRay => beRay.ray_eda == 3));
            CaptionWrapper taxInTotalCaptionWrapper = new CaptionWrapper(rayTotal.FirstOrDefault(beRay => beRay.ray_eda == 4));
            CaptionWrapper taxRitsuTotalCaptionWrapper = new CaptionWrapper(rayTotal.FirstOrDefault(beRay => beRay.ray_eda == 5));

            //改ページ 有・無がONになっているか
            if (subTotalCaptionWrapper.IsPrint)
            {
                //合計明細が無い場合で合計あり
                totalRecords.Add(new TestPrintEntitySubTotal());
            }

            //改ページ 有・無 で方法： 1 従来（明細ベース）を選択しているとき
            if (allRay.ray_intg26 == 1)
            {
                // When ray_intg26 is 1, the order is subtotal, blank, tax-excluded total, tax
                // total or per-rate rows, then tax-in total.
                if (followingBlankCaptionWrapper.IsPrint)
                {
                    //合計明細が無い場合で余白行あり
                    totalRecords.Add(new TestPrintEntityBlank());
                }

                //合計(税抜込)
                if (totalWithoutTaxCaptionWrapper.IsPrint)
                {
                    //合計明細が無い場合で合計(税抜込)あり
                    totalRecords.Add(new TestPrintEntityTotalWithoutTax());
                }

                //消費税計 ←表示方法 : 0 消費額で合計を表示　のとき
                if (taxTotalCaptionWrapper.IsPrint)
                {
                    // Gokei gives a single tax-total row; any other display method gives the
                    // per-rate row instead.
                    if (taxTotalCaptionWrapper.HyojiHoho == SyohizeiHyojiHoho.Gokei)
                    {
                        //合計明細が無い場合で消費税計あり
                        totalRecords.Add(new TestPrintEntityTaxTotal());
                    }
                    else
                    {
                        //合計明細が無い場合で消費税計あり
                        totalRecords.Add(new TestPrintEntityZeiritsu());
                    }
                }

                // The tax-in total is added last in this branch.
                if (taxInTotalCaptionWrapper.IsPrint)
                {
                    //合計明細が無い場合で合計(内税込)あり
                    totalRecords.Add(new TestPrintEntityTotal());
                }

            }
            else
            {
                // For any other ray_intg26 value, only subtotal, per-rate and blank rows can
                // appear, in that order.
                if (taxRitsuTotalCaptionWrapper.IsPrint)
                {
                    totalRecords.Add(new TestPrintEntityZeiritsu());
                }

                if (followingBlankCaptionWrapper.IsPrint)
                {
                    //合計明細が無い場合で余白行あり
                    totalRecords.Add(new TestPrintEntityBlank());
                }
            }
            // Pads details until there are max(maxRows - summary count, 1). For example, with
            // maxRows 10 and 3 summary rows, the loop runs for indexes 1 to 6 and adds 6 rows,
            // giving 7 details in total.
            for (int index = 1; index < Math.Max(maxRows - totalRecords.Count, 1); index++)
            {
                detailTestData.Records.Add(new TestPrintentityDetail());
            }
            // The remaining capacity decides how many summary rows are appended. In the example
            // above this is 10 - 7 = 3, so all three are added. With maxRows 2 and 3 summary rows
            // there is one detail, and only the first summary row is appended. The index never
            // exceeds the summary list, and when maxRows is below 1 none are appended.
            int lastDetailIndex = maxRows - detailTestData.Records.Count;
            for (int index = 0; index < lastDetailIndex; index++)
            {
                detailTestData.Records.Add(totalRecords[index]);
            }

            detailTestDataSource.Add(detailTestData);
            // The single test entity serves as the global data, and its records become the
            // document's records.
            engine.Document.Global = detailTestDataSource;
            engine.Document.AddRecords(detailTestDataSource[0].Records);
            // Images are attached last, as in SetPrintEntity.
            SetImages(engine);
        }
        #endregion
    }
}
