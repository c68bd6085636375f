using System;
using TORMETO.Kon.Client.Format;

namespace TORMETO.Kon.Client.Format.HR500
{
	#region 受注書作成項目
	/// <summary>
	/// 受注項目種別
	/// </summary>
	public enum JutyuItemType
	{
		/// <summary>
		/// ヘッダー
		/// </summary>
		[FreeFormatEnumConverter("ヘッダー部")]
		Header = 0,
		/// <summary>
		/// 明細
		/// </summary>
		[FreeFormatEnumConverter("明細部")]
		Detail = 1,
		/// <summary>
		/// 合計
		/// </summary>
		[FreeFormatEnumConverter("合計部")]
		Total = 2,
		/// <summary>固定印字項目</summary>
		[FreeFormatEnumConverter("固定印字項目")]
		FixText = 3,
	}

	/// <summary>
	/// 合計項目
	/// </summary>
	public enum JutyuItemTotal
	{
		/// <summary>箱数合計</summary>
		[FreeFormatEnumConverter("箱数合計")]
		Hakosuu = 200,
		/// <summary>数量</summary>
		[FreeFormatEnumConverter("数量合計")]
		Amount = 201,
		/// <summary>金額</summary>
		[FreeFormatEnumConverter("金額合計")]
		Jutyu = 202,
		/// <summary>外税計</summary>
		[FreeFormatEnumConverter("外税計")]
		Sotozei = 203,
		/// <summary>税込合計</summary>
		[FreeFormatEnumConverter("税込合計")]
		ZeikomiJutyu = 204,
		/// <summary>内税計</summary>
		[FreeFormatEnumConverter("内税計")]
		Uchizei = 205,
		/// <summary>売価金額計</summary>
		[FreeFormatEnumConverter("売価金額計")]
		PriceForSale = 206,
		/// <summary>標準金額計</summary>
		[FreeFormatEnumConverter("標準金額計")]
		StandardPrice = 207,
		/// <summary>粗利益計</summary>
		[FreeFormatEnumConverter("粗利益計")]
		GrossMargin = 208,
		/// <summary>商品項目１計</summary>
		[FreeFormatEnumConverter("商品項目１計")]
		Product1 = 209,
		/// <summary>商品項目２計</summary>
		[FreeFormatEnumConverter("商品項目２計")]
		Product2 = 210,
		/// <summary>商品項目３計</summary>
		[FreeFormatEnumConverter("商品項目３計")]
		Product3 = 211,
		/// <summary>売上項目１計</summary>
		[FreeFormatEnumConverter("売上項目１計")]
		Sales1 = 212,
		/// <summary>売上項目２計</summary>
		[FreeFormatEnumConverter("売上項目２計")]
		Sales2 = 213,
		/// <summary>売上項目３計</summary>
		[FreeFormatEnumConverter("売上項目３計")]
		Sales3 = 214,
		/// <summary>原価金額計</summary>
		[FreeFormatEnumConverter("原価金額計")]
		Cost = 215,
		/// <summary>総利益率</summary>
		[FreeFormatEnumConverter("総利益率")]
		TotalMarginRate = 216,
		/// <summary>単位区分１数量</summary>
		[FreeFormatEnumConverter("単位区分１数量合計")]
		TaniKubun1Amount = 217,
		/// <summary>税抜合計</summary>
		[FreeFormatEnumConverter("税抜合計")]
		ZeinukiJutyu = 218,
		/// <summary>税合計</summary>
		[FreeFormatEnumConverter("税合計")]
		ZeiGokei = 219,
	}


	#endregion
}
namespace TORMETO.Kon.Client.Format.Output
{
	//-------------------------------------------------------------
	//帳票出力共通
	//-------------------------------------------------------------

	/// <summary>
	/// 帳票通常条件フラグ
	/// </summary>
	[Flags]
	public enum ConditionFlag
	{
		/// <summary>
		/// None is zero, so it can't be tested with HasFlag: HasFlag(None) is true for every value.
		/// Check for no conditions by comparing with None instead.
		/// </summary>
		None = 0,
		/// <summary>
		/// Each condition is its own bit, so conditions can be combined with |. For example,
		/// Condition1 | Condition3 is 1 + 4 = 5. A new member must take the next power of two (128)
		/// so it does not overlap the existing bits.
		/// </summary>
		Condition1 = 1,
		Condition2 = 2,
		Condition3 = 4,
		Condition4 = 8,
		Condition5 = 16,
		Condition6 = 32,
		Condition7 = 64,
	}

	/// <summary>
	/// 帳票帳票印刷可否条件
	/// </summary>
	public enum PrintPageCondition
	{
		/// <summary>先頭頁のみ</summary>
		Top = 0,
		/// <summary>全頁印刷</summary>
		All = 1,
		/// <summary>末尾頁のみ</summary>
		Last = 2,
	}
	/// <summary>合計印刷条件</summary>
	public enum PrintTotalCondition
	{
		/// <summary>最終頁のみ</summary>
		TotalForLast = 0,
		/// <summary>全頁印刷</summary>
		TotalForAll = 1,
		/// <summary>頁計と合計</summary>
		PageTotalForAll = 2,
		/// <summary>先頭頁のみ</summary>
		TotalForTop = 3,
	}
	/// <summary>
	/// 細別表示形式区分
	/// </summary>
	[Flags]
	public enum ProductNameCondition
	{
		/// <summary>なし</summary>
		None = 0,
		/// <summary>会社コードで絞る</summary>
		CompanyCode = 1,
		/// <summary>顧客コードで絞り込む</summary>
		CustomerCode = 2,
		/// <summary>優先コードで絞り込む</summary>
		PriorityCustomerCode = 4,
		/// <summary>公開細別のみを出力する</summary>
		OnlyPublicProduct = 8,
	}
	/// <summary>
	/// 設計の単位区分
	/// </summary>
	public enum DesignUnit
	{
		/// <summary>インチ</summary>
		Inch = 0,
		/// <summary>ミリ</summary>
		Milli = 1,
	}
	/// <summary>
	/// 帳票種別
	/// </summary>
	public enum OutputReportKind
	{
		/// <summary>見積書</summary>
		Estimate = 0,
		/// <summary>注文書／受注書</summary>
		OrderSlip = 1,
		/// <summary>納品書</summary>
		DeliveryGoods = 2,
		/// <summary>請求書</summary>
		Invoice = 3,
		/// <summary>売掛</summary>
		Bill = 4,
		/// <summary>発注書</summary>
		Order = 5,
		/// <summary>入金</summary>
		Payment = 6,
	}
	/// <summary>ページ編集入力の種類</summary>
	public enum PageEdit
	{
		/// <summary>左側を0で埋めます。</summary>
		FillZero = 0,
		/// <summary>左側を空白で埋めます。</summary>
		FillSpace = 1,
		/// <summary>実際の頁を表します。</summary>
		None = 2
	}
	/// <summary>ページ番号表示形式</summary>
	public enum PageFormat
	{
		/// <summary>単独のページ番号のみを印字する。</summary>
		Page = 0,
		/// <summary>総頁数付きのページ番号を印字する。</summary>
		PageAndTotal = 1,
	}
	/// <summary>ページ印字の文字列表示位置</summary>
	public enum PageTextAlignment
	{
		/// <summary><b>左寄せ（既定値）</b></summary>
		Left = 0,
		/// <summary><b>右寄せ</b></summary>
		Right = 1,
	}
	/// <summary>印字範囲の種類</summary>
	public enum PaperStyle
	{
		/// <summary>細別名称までの印字を行います。</summary>
		ProductName = 0,
		/// <summary>伝票までの印字を行います。</summary>
		Slip = 1,
		/// <summary>合計までの印字（帳票作成処理の全て）を行います。</summary>
		Total = 2,
	}
	/// <summary>
	/// 紙の表示ごとの種類
	/// </summary>
	public enum PaperType
	{
		/// <summary>縦連</summary>
		Continuous = 0,
		/// <summary>A4縦</summary>
		CutSheet = 1
	}
	/// <summary>品番表記
	/// 帳票固有</summary>
	public enum PrintKindProductCode
	{
		/// <summary>印刷しない</summary>
		None = 0,
		/// <summary>自社品番</summary>
		Company = 1,
		/// <summary>先方品番</summary>
		Customer = 2,
		/// <summary>優先品番</summary>
		PriorityCustomer = 3,
	}

	/// <summary>
	/// 明細表示形式区分
	/// </summary>
	public enum MeiDisplayStyle
	{
		/// <summary>明細１と明細２を表示</summary>
		Mei1Mei2 = 0,
		/// <summary>明細１のみ表示</summary>
		Mei1 = 1,
		/// <summary>明細２のみ表示</summary>
		Mei2 = 2,
	}
	/// <summary>外部JOINを用いて集範計を算出する際の外部JOIN対象を指定する区分</summary>
	public enum TwoStep
	{
		/// <summary>外部JOINの対象とする。</summary>
		Top = 0,
		/// <summary>外部JOINの対象から除外する。</summary>
		Bottom = 1,
	}
	/// <summary>入金種別</summary>
	[Flags]
	public enum ReceiptKind
	{
		/// <summary>現金</summary>
		Cash = 1,
		/// <summary>小切手</summary>
		Check = 2,
		/// <summary>振込</summary>
		Transfer = 4,
		/// <summary>手形</summary>
		Bill = 8,
		/// <summary>相殺</summary>
		Offset = 16,
		/// <summary>値引</summary>
		Discount = 32,
		/// <summary>その他</summary>
		Others = 64,
	}

	/// <summary>
	/// Digit bits and behaviour bits share one flags value. For example, Digit2 | PrintDecimalPoint
	/// is 4 + 128 = 132. Nothing in the enum stops two digit bits from being set together, so
	/// readers of this value have to decide which one applies.
	/// </summary>
	[Flags]
	public enum DecimalCondition
	{
		/// <summary>
		/// Zero means no digit bit and no behaviour bit is set. Test each member with (value &amp;
		/// flag) != 0, because HasFlag(None) is always true.
		/// </summary>
		None = 0,
		/// <summary>0ケタ表示</summary>
		Digit0 = 1,
		/// <summary>1ケタ表示</summary>
		Digit1 = 2,
		/// <summary>2ケタ表示</summary>
		Digit2 = 4,
		/// <summary>3ケタ表示</summary>
		Digit3 = 8,
		/// <summary>4ケタ表示</summary>
		Digit4 = 16,
		/// <summary>小数桁数を明細に合わせる</summary>
		DecimalDigitMatchWithData = 32,
		/// <summary>数量がゼロの時に０表示を行う</summary>
		ZeroMatchWithData = 64,
		/// <summary>数量もしくは単価の小数桁数が1桁以上には小数桁数印字、0桁の場合には(.)印字を行う</summary>
		PrintDecimalPoint = 128,
		/// <summary>値引率を印字する</summary>
		PrintDiscountRate = 256,
	}
	/// <summary>出力順序</summary>
	public enum OutputMethodTotal
	{
		/// <summary>一括出力</summary>
		Free = 0,
		/// <summary>グループ出力（処理日単位）</summary>
		Synchronize = 1,
	}

	/// <summary>
	/// 合計レベル
	/// </summary>
	public enum TotalLevel
	{
		/// <summary>
		/// These are plain ordinals from 0 to 4, not bits, so levels can't be combined. Keep the
		/// numbers fixed when adding members, since values that were already stored or compared
		/// would change meaning.
		/// </summary>
		Level1 = 0,
		Level2 = 1,
		Total = 2,
		Page = 3,
		PageTotal = 4,
	}

	/// <summary>
	/// レイアウトの自動調整（レポートレイアウトの調整処理）
	/// </summary>
	public enum AutoLayout
	{
		/// <summary>レイアウト調整なし</summary>
		None = 0,
		/// <summary>顧客担当者名（ナシ）</summary>
		CustomerChargeName = 1,
		/// <summary>顧客名２（アリ）</summary>
		CustomerName2 = 2,
		/// <summary>顧客名１（アリ）</summary>
		CustomerName1 = 3,
		/// <summary>顧客名１(下段)（ナシ）</summary>
		CustomerName1Bottom = 4
	}

	/// <summary>
	/// 明細レコード
	/// </summary>
	public interface IDetailRecord
	{
		/// <summary>
		/// This is read-only here, so each implementation decides how the row type is set.
		/// </summary>
		string RowType { get; }
	}

	/// <summary>
	/// 共通レコード
	/// </summary>
	public interface IGlobalRecord
	{
		/// <summary>
		/// Unlike the other record members, this can be set through the interface, so callers can
		/// assign the key after the record is built.
		/// </summary>
		string Key { get; set; }
	}

	/// <summary>
	/// 伝票印刷エンティティ明細
	/// </summary>
	internal interface IKonSlipPrintEntityBody
	{
		/// <summary>
		/// This is settable, while the header's Id is get-only. The body side therefore takes the
		/// header's value, and both must use the same int numbering.
		/// </summary>
		int HeaderId { get; set; }
	}

	/// <summary>
	/// 伝票印刷エンティティヘッダー
	/// </summary>
	internal interface IKonSlipPrintEntityHeader
	{
		/// <summary>
		/// This is get-only through the interface, so slip printing code can't reassign a header's
		/// Id. Bodies refer to it through HeaderId.
		/// </summary>
		int Id { get; }
	}
}
