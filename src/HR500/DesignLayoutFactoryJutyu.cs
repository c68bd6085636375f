/*
 * Builds the layout, document and per-order print data for HR500 order slips on top of a shared
 * layout factory base. SetPrintEntity turns each order into one header, with a page count computed
 * beforehand, plus its detail rows. It loads both into the engine's document and then sets images;
 * the single-order overload wraps one order in a list. The test members fill one sample page with
 * placeholder rows sized from the layout settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.ClTools;
using TORMETO.OutputTools;

namespace TORMETO.Kon.Client.Format.HR500
{
	/// <summary>
	/// 受注
	/// </summary>
	public class DesignLayoutFactoryJutyu : DesignLayoutFactoryBase
	{
		/// <summary>送信データに直送先の住所を出力するかどうかを取得/設定します。</summary>
		private	bool	m_IsSendChokusosaki = false;

		/// <summary>印刷モジュールタイプを取得します。</summary>
		protected override TORMETO.Kon.ClTools.FormatType ModuleType
		{
			get
			{
				return TORMETO.Kon.ClTools.FormatType.HR500;
			}
		}

		/// <summary>送信データに直送先の住所を出力するかどうかを取得/設定します。</summary>
		public bool IsSendChokusosaki
		{
			get { return this.m_IsSendChokusosaki; }
			set { this.m_IsSendChokusosaki = value; }
		}

		/// <summary>
		/// コンストラクタ(内部処理用)
		/// </summary>
		public DesignLayoutFactoryJutyu() { ; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="callerId">呼出元画面Id</param>
		/// <param name="layoutNo">レイアウトNo</param>
		/// <param name="sysInfo">システム情報</param>
		/// <param name="owner">オーナーウィンドウ</param>
		public DesignLayoutFactoryJutyu(
			string callerId,
			int layoutNo,
			BESysInfo sysInfo,
			IWin32Window owner) : base(callerId, layoutNo, sysInfo, owner) { ; }


		public	override OutputDesignLayout CreateOutputDesignLayout(bool colorMode)
		{
			OutputDesignBuilderJutyu BuilderJutyu = new OutputDesignBuilderJutyu(new FWLayoutJutyu(this.BERAYCollection, SysInfo, colorMode));
			return BuilderJutyu.ToDesignLayout();
		}

		public	override OutputDocument CreateOutputDocument()
		{
			return new OutputDocumentJutyu(this.SysInfo, this.BERAYCollection);
		}
		
		/// <summary>
		/// 印刷エンティティを再作成します。
		/// </summary>
		/// <param name="engine">出力エンジン</param>
		/// <param name="targetEntities">印刷対象</param>
		public void SetPrintEntity(OutputEngine engine, List<BEInputJUCPrint> targetEntities)
		{
			List<PrintEntityHeader> globalList = new List<PrintEntityHeader>();
			List<PrintEntityBody> bodyList = new List<PrintEntityBody>();

			// The setting row with ray_flid 3 and ray_eda 4 turns on per-tax-rate subtotal rows
			// when its ray_intg1 is 0; that row must exist, since its field is read directly.
			bool zeiritsuTotalEnabled = (BERAYCollection.Find(ray => (ray.ray_flid == 3 && ray.ray_eda == 4))).ray_intg1 == 0;
			bool zeiUchiwakeEnabled = FormatItemTextJutyu.IsOutputZeiUchiwake(BERAYCollection);

			targetEntities.ForEach(juc =>
			{
				PrintEntityHeader header = new PrintEntityHeader(juc);

				//各送信先の　直送先を出力する　フラグをセット
				header.IsSendChokusosaki = this.m_IsSendChokusosaki;

				//印刷ページ数
				bool isNoTax = false;
				if (header.InputJUCH.SyohizeiTsuchi == CalcTaxKon.CalcTaxForm)
				{
					// 内税で消費税を表示するように設定していない場合
					isNoTax = true;
				}
				// Breakdown rows are counted only when isNoTax is false. Rows per page come from
				// the engine's design layout, so the engine must already hold a layout.
				header.PageTotal = CalcPageTotal(juc, engine.DesignLayout.Page.FixRowCount, zeiritsuTotalEnabled, (isNoTax ? false : zeiUchiwakeEnabled));

				// Detail rows from all orders end up in one flat list, so each row carries its own
				// order's rounding setting.
				List<PrintEntityBody> tmpList = juc.InputJUCDList.ConvertAll(jucd => new PrintEntityBody(jucd) { KingakuHasu = juc.InputJUCH.KingakuHasu });

				globalList.Add(header);
				bodyList.AddRange(tmpList);
			});


			// Headers are added in the same order as targetEntities; bodies follow that order too.
			engine.Document.Global = globalList;
			engine.Document.AddRecords(bodyList);

			SetImages(engine);
		}

		/// <summary>印刷ページ数を計算します。</summary>
		private int CalcPageTotal(BEInputJUCPrint juc, int pageRowCount, bool zeiritsuTotalEnabled, bool zeiUchiwakeEnabled)
		{
			if (pageRowCount == 0)
			{
				// 行数の指定がない場合、全明細を１ページに出力するとする。
				return 1;
			}

			// Example: 10 rows per page, 7 details and 2 rates with nonzero subtotals gives 9.
			// With the breakdown on, 10 - 9 % 10 = 1 adds a padding row, giving 10. Two breakdown
			// rates plus one more row give 13, and Ceiling(13/10) is 2 pages.
			int rowCount = juc.InputJUCDList.Count;
			// 税率計が出力されます。
			if (zeiritsuTotalEnabled)
			{
				int zeiritsuTotalCount = juc.InputJUCZList.Count(zeiritsu => zeiritsu.SotoZeiGokei != 0);
				rowCount += zeiritsuTotalCount;
			}

			// 内訳が出力されます。
			if (zeiUchiwakeEnabled)
			{
				// 余白調整行を加算します。
				if (pageRowCount > 1 && (pageRowCount - rowCount % pageRowCount) == 1)
				{
					rowCount++;
				}

				// A rate counts if it carries any tax, or a nonzero amount at a nonzero rate.
				int zeiUchiwakeZeiritsuCount = juc.ZeiUchiwakeJUCZList.Count(zeiritsu => zeiritsu.SotoZeiGokei + zeiritsu.UchiZeiGokei != 0 || (zeiritsu.KingakuGokei != 0 && zeiritsu.ZeiRitsu != 0));
				// One row is added besides the per-rate rows.
				rowCount += zeiUchiwakeZeiritsuCount + 1;
			}

			int pageTotal = (int)Math.Ceiling((decimal)rowCount / (decimal)pageRowCount);
			return pageTotal;
		}

		public void SetPrintEntity(OutputEngine engine, BEInputJUCPrint target)
		{
			SetPrintEntity(engine, new List<BEInputJUCPrint> { target });
		}

		public override void SetTestPrintEntity(OutputEngine engine)
		{
			BERAY Ray = BERAYCollection.FirstOrDefault(beRay => beRay.ray_flid == 0);

			List<PrintEntity> entityList = new List<PrintEntity>();
			PrintEntity entity = new PrintEntity();
			entity.Global = new TestPrintEntityGlobal();
			entity.Records.Add(new TestPrintentityDetail());

			int count = GetDetailCount(Ray);

			List<IDetailRecord> detailRecordList = new List<IDetailRecord>();
			// 税率計出力を添える場合
			if (BERAYCollection.FirstOrDefault(beRay => (beRay.ray_flid == 3 && beRay.ray_eda == 4)).ray_intg1 == 0)
			{
				detailRecordList.Add(new TestPrintEntityZeiritsu());
			}

			// With the detail already added, the placeholder details total Max(count - extras, 1).
			// For example, count 5 with the subtotal on adds 3 here, giving 4 details.
			for (int i = 1; i < Math.Max(count - detailRecordList.Count, 1); i++)
			{
				entity.Records.Add(new TestPrintentityDetail());
			}

			// The remaining slots take the extra samples, 1 in the example above. If the details
			// already fill count, length is zero or negative and nothing is added.
			for (int index = 0, length = count - entity.Records.Count; index < length; index++)
			{
				entity.Records.Add(detailRecordList[index]);
			}

			entityList.Add(entity);
			engine.Document.Global = entityList;
			engine.Document.AddRecords(entityList[0].Records);

			SetImages(engine);
		}
		public override OutputDesignLayout CreateTestOutputDesignLayout(bool colorMode)
		{
			OutputDesignBuilderJutyu BuilderJutyu = new OutputDesignBuilderJutyu(new FWLayoutJutyuTest(this.BERAYCollection, SysInfo, colorMode));
			return BuilderJutyu.ToDesignLayout();
		}

		public override OutputDocument CreateTestOutputDocument()
		{
			return new OutputDocumentJutyuTest(this.SysInfo.LotOption, this.BERAYCollection, SysInfo);
		}
	}
}
