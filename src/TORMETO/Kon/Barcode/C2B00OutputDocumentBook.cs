/*
 * Barcode label document that adds key grouping to the base label printing. OnBeginPage puts the
 * record's key into the first header entry when paging by key, and sets one preview bookmark per
 * new key. OnBeforeRecordOutput inserts a caption copy of the record when the key changes and
 * neither key paging nor key ordering applies. OnEndRecordOutput sets NextPage when paging by key
 * and the next key differs, and NeedToNextPage reports that flag. The barcode type comes from each
 * entity. Layout rows with ray_flid 2, looked up by ray_eda, drive the two-tier name settings,
 * decimal formatting and display values.
 */
using System;
using System.Collections.Generic;
using TORMETO.Kon.BusinessEntity;
using TORMETO.OutputTools;
using TORMETO.BaseFramework;
using TORMETO.Kon.Common;
using TORMETO.Kon.Client.Format.Output;

namespace TORMETO.Kon.Barcode
{
	/// <summary>
	/// 帳票出力ドキュメント(バーコードラベル)
	/// </summary>
	public class C2B00OutputDocumentBook : BarcodeOutputDocumentBase<BEC2B00Output>
    {
        /// <summary>
        /// キーで改ページする
        /// </summary>
        public bool GotoKaipage
        {
            // Both settings read BarcodeCondition, so it must be assigned before any output
            // callback runs.
            get { return this.BarcodeCondition.GotoKaiPage; }
        }

        /// <summary>
        /// 分類区分
        /// </summary>
        public BEC2B00Condition.BunruiType BunruiKubunOrder
        {
            get { return this.BarcodeCondition.BunruiKubun; }
        }

	    #region 印刷出力フェーズ
		/// <summary>
		/// Remembers the last key that got a bookmark. It starts empty, so the first record with a
		/// non-empty key always gets one.
		/// </summary>
		private string m_BookMarkCode = "";

        public C2B00OutputDocumentBook(BESysInfo sysInfo)
            : base(sysInfo)
        {
        }
        


		protected override void OnBeginPage(DocumentContext context)
		{
			base.OnBeginPage(context);
			
			var record = context.Record as BEC2B00Output;
			if (record == null)
			{
				return;
			}
			
			var head = context.Header as List<PrintHeaderEntity>;
			if (head == null)
			{
				return;
			}
			
			
			if (GotoKaipage)
			{
				// The header list must hold at least one entry when paging by key, since only
				// head[0] is written.
				head[0].SetKey1Mei1syo(record.KeyCode, record.KeyMei);
			}
			
			// ブックマーク名設定
			if (context.OutputType == OutputType.Preview && !string.IsNullOrEmpty(record.KeyCode) &&
				(this.m_BookMarkCode != record.KeyCode))
			{
				string caption = record.Key1;
				context.BookMark1 = caption.Trim();
				this.m_BookMarkCode = record.KeyCode;
			}
		}

		protected override void OnBeginItemCommon(DocumentContext context)
		{
			base.OnBeginItemCommon(context);
		}

		protected override void OnBeforeRecordOutput(DocumentContext context)
		{
			base.OnBeforeRecordOutput(context);

			// CSV output gets no caption rows and no key paging.
			if(context.OutputType == OutputType.CsvFile)
			{
				return;
			}
			
			BEC2B00Output record = context.Record as BEC2B00Output;
			List<PrintHeaderEntity> head = context.Header as List<PrintHeaderEntity>;
			if (record == null)
			{
				return;
			}
			
			if (head == null)
			{
				return;
			}

			// キー変更かつ、分類区分がキー区分でない時は行をキー行で挿入する
			if (GotoKaipage || BunruiKubunOrder == BEC2B00Condition.BunruiType.KeyKubun || context.IsEqualPreviousValue("KeyCode"))
			{
				return;
			}
			
			// The caption row is a full clone of the current record with only RowType changed, so
			// it carries the new key's values. When paging by key, the key shows in the page
			// header instead.
			BEC2B00Output keyRecord = record.Clone();
			keyRecord.RowType = "RowCaption";
			
		    this.InsertRow(keyRecord);
		}

		protected override void OnEndRecordOutput(DocumentContext context)
		{
			base.OnEndRecordOutput(context);
			if (context.OutputType == OutputType.CsvFile)
			{
				return;
			}
			
			BEC2B00Output record = context.Record as BEC2B00Output;
			
			if (!this.GotoKaipage)
			{
				// 改頁しない場合は後ろの処理を行わない
				return;
			}
			
			// 最後の行の場合を考えて、ここで判定
			object nextRecord = context.PeekNextRecord();
			// Example: keys A, A, B set NextPage after the second A only. When there is no next
			// record, no page is forced.
			if (nextRecord != null && !context.IsEqualNextValue("KeyCode"))
			{
				context.NextPage = true;
			}
		}

		protected override bool NeedToNextPage(DocumentContext context)
		{
			List<PrintHeaderEntity> head = context.Header as List<PrintHeaderEntity>;
			object record = context.Record;
			object nextRecord = context.PeekNextRecord();
			
			// On the last record, or without a current record, no new page is started whatever
			// NextPage says.
			if (record == null || nextRecord == null)
			{
				return false;
			}
			return context.NextPage;
		}
		#endregion
		#region Barcode
		protected override BarcodeType GetBarcodeType(BEC2B00Output entity)
		{
			// The type comes from each entity rather than the condition, so any BarcodeType
			// member, GS1-128 and QR included, can reach OnBeginBarcode.
			return entity.BarcodeType;
		}
		#endregion

		#region プロパティ
		protected override string BarcodeKeyName
		{
			// Matches the name FWLayoutBarcode gives the ray_eda 0 item, so that item triggers
			// barcode building.
			get { return "Barcode"; }
		}

		/// <summary>レイアウト情報</summary>
		protected List<BERAY> m_BERAYCollection;

		/// <summary>レイアウト情報</summary>
		public List<BERAY> BERAYCollection
		{
			get { return this.m_BERAYCollection; }
			set { this.m_BERAYCollection = value; }
		}

		/// <summary>項目設定の行を ray_eda で探します（ない場合は null）</summary>
		private BERAY FindItemRay(int eda)
		{
			// A null collection gives null; if several rows share one ray_eda, Find returns the
			// first.
			return (this.m_BERAYCollection == null) ? null : this.m_BERAYCollection.Find(target => target.ray_flid == 2 && target.ray_eda == eda);
		}

		/// <summary>上段の項目が「２段に分けて印字」（ray_intg5 == 1）で、下段の項目があるか</summary>
		private bool IsNidan(int topEda, int bottomEda)
		{
			BERAY top = FindItemRay(topEda);
			// Example: with a row 4 whose ray_intg5 is 1 but no row 5, IsNidanSyohin is false.
			return top != null && top.ray_intg5 == 1 && FindItemRay(bottomEda) != null;
		}

		/// <summary>上段に印字する桁数（上段の項目の ray_intg12）</summary>
		private int GetTopKeta(int topEda)
		{
			BERAY top = FindItemRay(topEda);
			return (top == null) ? 0 : top.ray_intg12;
		}

		/// <summary>下段に印字する桁数（下段の項目の桁数 ray_intg2）</summary>
		private int GetBottomKeta(int bottomEda)
		{
			BERAY bottom = FindItemRay(bottomEda);
			return (bottom == null) ? 0 : bottom.ray_intg2;
		}

		/// <summary>文字数による優先が「下段に印字する」（上段の項目の ray_intg13 == 1）か</summary>
		private bool IsGedanYusen(int topEda)
		{
			BERAY top = FindItemRay(topEda);
			return top != null && top.ray_intg13 == 1;
		}

		/// <summary>商品名を２段に分けて印字する（商品名 4、商品名(下段) 5）</summary>
		protected bool IsNidanSyohin { get { return IsNidan(4, 5); } }
		/// <summary>商品名の上段の桁数</summary>
		protected int SyohinTopKeta { get { return GetTopKeta(4); } }
		/// <summary>商品名の下段の桁数</summary>
		protected int SyohinBottomKeta { get { return GetBottomKeta(5); } }
		/// <summary>商品名は下段を優先する</summary>
		protected bool SyohinGedanYusen { get { return IsGedanYusen(4); } }

		/// <summary>商品名２を２段に分けて印字する（商品名２ 32、商品名２(下段) 33）</summary>
		protected bool IsNidanSyohin2 { get { return IsNidan(32, 33); } }
		/// <summary>商品名２の上段の桁数</summary>
		protected int Syohin2TopKeta { get { return GetTopKeta(32); } }
		/// <summary>商品名２の下段の桁数</summary>
		protected int Syohin2BottomKeta { get { return GetBottomKeta(33); } }
		/// <summary>商品名２は下段を優先する</summary>
		protected bool Syohin2GedanYusen { get { return IsGedanYusen(32); } }

		/// <summary>規格・型番を２段に分けて印字する（規格・型番 6、規格・型番(下段) 7）</summary>
		protected bool IsNidanKikaku { get { return IsNidan(6, 7); } }
		/// <summary>規格・型番の上段の桁数</summary>
		protected int KikakuTopKeta { get { return GetTopKeta(6); } }
		/// <summary>規格・型番の下段の桁数</summary>
		protected int KikakuBottomKeta { get { return GetBottomKeta(7); } }
		/// <summary>規格・型番は下段を優先する</summary>
		protected bool KikakuGedanYusen { get { return IsGedanYusen(6); } }
		#endregion

		/// <summary>
		/// 数値項目の文字列を取得します。小数部の桁数（ray_intg3、5 はデータのまま）、小数部の印字（ray_intg4）、
		/// 小数点以下の０（ray_intg12）は項目のレイアウト情報に従います。書式は適用済みになるので項目の書式は消します。
		/// </summary>
		/// <param name="context">帳票コンテキスト</param>
		/// <param name="value">値</param>
		/// <param name="dataDigit">データの小数桁数</param>
		/// <returns>編集した文字列</returns>
		protected string DrawDecimalItem(DocumentContext context, decimal value, Digit dataDigit)
		{
			// The item's Condition value is used as the ray_eda of its layout row.
			BERAY ray = FindItemRay(context.Item.Condition);
			int decimalDigit = (ray == null) ? 0 : ray.ray_intg3;
			bool printDecimal = ray != null && ray.ray_intg4 == 0;
			bool zeroMatchWithData = ray != null && ray.ray_intg12 == 1;

			if (decimalDigit != 5)
			{
				decimal div = (decimal)Math.Pow(10, decimalDigit);
				// Truncates toward zero rather than rounding. With 2 places, 123.456 becomes
				// 12345.6 after scaling, 12345 after truncation, then 123.45, and -1.239 becomes
				// -1.23. Without a layout row the value is cut to a whole number.
				value = decimal.Truncate(value * div) / div;
			}

			string text = OutputUtilityEx.GetMoneyText(value, decimalDigit, (int)dataDigit, context.Item.DisplayDigits, context.Item.Format, printDecimal, zeroMatchWithData);
			// The format is cleared because the text is already formatted, so the output engine
			// does not format it again.
			context.Item.Format = string.Empty;
			return text;
		}

		/// <summary>
		/// 項目のレイアウト情報（項目設定の行）を探し、3引数の SetDisplayValue を呼びます。
		/// 固定印字項目とレイアウト情報のない項目には何もしません。
		/// </summary>
		protected override void SetDisplayValue(BEC2B00Output entity, DocumentContext context)
		{
			if (entity == null || this.m_BERAYCollection == null || context.Item.Type == OutputItemType.FixText)
			{
				return;
			}

			BERAY ray = this.m_BERAYCollection.Find(target => target.ray_flid == 2 && target.ray_eda == context.Item.Condition);
			if (ray != null)
			{
				SetDisplayValue(entity, context, ray);
			}
		}

		/// <summary>
		/// Barcode gets the raw target code; SyohinCode shows as "(code)name" with the code padded
		/// to the system code width, e.g. width 6 gives "(A1    )Apple".
		/// </summary>
		/// <param name="entity">1ラベル分の出力値</param>
		/// <param name="context">帳票コンテキスト</param>
		/// <param name="ray">項目のレイアウト情報</param>
		protected virtual void SetDisplayValue(BEC2B00Output entity, DocumentContext context, BERAY ray)
		{
			if (entity == null)
			{
				return;
			}


			switch (context.Item.Name)
			{
				case "Barcode":
					// Names not listed here keep whatever value the item already has; subclasses
					// can handle more names before calling down.
					context.Item.Value = entity.TargetCode;
					break;
				
				case "SyohinCode":
				{
					// SysInfo.SyohinKeta sets the padded width, so names line up after codes
					// shorter than that width.
					var paddedCode = StringTool.PadRightSpace(entity.SyohinCode, this.SysInfo.SyohinKeta);
					context.Item.Value = string.Format("({0}){1}", paddedCode, entity.SyohinMei);
				}
					break;
			}

		}
	}
}
