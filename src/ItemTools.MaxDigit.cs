/*
 * Gives each print-format item the maximum number of characters it may use, for three slip types:
 * the HR500 items aliased as MSJutyu, the SR100 items aliased as MSTyumon and the SR200 items
 * aliased as MSShiharai. For order and payment items, an internal entry point switches on ItemType
 * and passes the item to a private method for that section. Each section method casts
 * GetItemRevNo() to its section's enum. It then returns either a fixed width or one worked out
 * from the item's PrintCondition values, its BaseSetting digit counts, or the item that
 * GetPrevious returns. The methods keep no state of their own, and any enum value a switch does
 * not list yields 0.
 */
using System;
using System.Linq;
using MSJutyu = TORMETO.Kon.Client.Format.HR500.FormatItemTextJutyu;
using MSTyumon = TORMETO.Kon.Client.Format.SR100.FormatItemTextTyumon;
using MSShiharai = TORMETO.Kon.Client.Format.SR200.FormatItemTextShiharai;

namespace TORMETO.Kon.Client.Format
{
	static partial class ItemTools
	{
		private partial class MaxDigit
		{
			#region 受注

			/// <summary>
			/// 受注関連ヘッダ項目の最大桁数を返します。
			/// </summary>
			private static int MaxDigitJutyuHeader(MSJutyu item)
			{
				// The numeric value from GetItemRevNo() is reinterpreted as a header enum; a
				// number with no matching case is not rejected but falls through to the default of
				// 0.
				Client.Format.HR500.JutyuItemHeader revNo = (Client.Format.HR500.JutyuItemHeader)item.GetItemRevNo();
				switch (revNo)
				{
					case Client.Format.HR500.JutyuItemHeader.JutyuNo1:
						return 20;
					case Client.Format.HR500.JutyuItemHeader.JutyuNo2:
						return 20;
					case Client.Format.HR500.JutyuItemHeader.MitsumoriNo:
						return 20;
					case Client.Format.HR500.JutyuItemHeader.TokuName1:
						return 40;
					case Client.Format.HR500.JutyuItemHeader.TokuName1Bottom:
						// A Bottom item shares its line budget with the item before it in revision
						// order, so its width comes from that preceding item and not from a
						// constant.
						FormatItemTextBase prevTokuBottom = item.GetPrevious(item.RevNo);
						if (prevTokuBottom == null)
						{
							// With no preceding item to measure, the Bottom part falls back to the
							// same 40 that TokuName1 itself gets.
							return 40;
						}
						else
						{
							// Width left after the previous item's PrintCondition2 offset, counted
							// inclusively: with Digit 40 and PrintCondition2 31 this gives 40 - 31
							// + 1 = 10. Nothing here stops the result from being zero or negative
							// when PrintCondition2 exceeds Digit + 1.
							return prevTokuBottom.Digit - prevTokuBottom.PrintCondition2 + 1;
						}
					case Client.Format.HR500.JutyuItemHeader.TokuName2:
						return 36;
					case Client.Format.HR500.JutyuItemHeader.TokuZip:
						return 8;
					case Client.Format.HR500.JutyuItemHeader.TokuAddress1:
						return 40;
					case Client.Format.HR500.JutyuItemHeader.TokuAddress2:
						return 36;
					case Client.Format.HR500.JutyuItemHeader.TokuTel:
						// PrintCondition1 switches telephone and fax widths between 13 (when it is
						// 0) and 17 (any other value); every Tel and Fax case in this file uses
						// the same rule.
						if (item.PrintCondition1 == 0)
							return 13;
						else
							return 17;
					case Client.Format.HR500.JutyuItemHeader.TokuFax:
						if (item.PrintCondition1 == 0)
							return 13;
						else
							return 17;
					case Client.Format.HR500.JutyuItemHeader.TokuSenpou:
						return 30;
					case Client.Format.HR500.JutyuItemHeader.BuName:
						return 30;
					case Client.Format.HR500.JutyuItemHeader.TantouName:
						return 30;
					case Client.Format.HR500.JutyuItemHeader.Tekiyou:
						return 36;
					case Client.Format.HR500.JutyuItemHeader.TyokuName1:
						// Unlike the other name fields, this width depends on PrintCondition3: 0
						// gives 40, and any non-zero value gives 48.
						if (item.PrintCondition3 == 0)
							return 40;
						else
							return 48;
					case Client.Format.HR500.JutyuItemHeader.TyokuName1Bottom:
						// Same derivation as TokuName1Bottom, but taken from whatever item
						// precedes this one.
						FormatItemTextBase prevTyokuBottom = item.GetPrevious(item.RevNo);
						if (prevTyokuBottom == null)
						{
							return 40;
						}
						else
						{
							return prevTyokuBottom.Digit - prevTyokuBottom.PrintCondition2 + 1;
						}
					case Client.Format.HR500.JutyuItemHeader.TyokuName2:
						return 36;
					case Client.Format.HR500.JutyuItemHeader.TyokuZip:
						return 8;
					case Client.Format.HR500.JutyuItemHeader.TyokuAddress1:
						return 40;
					case Client.Format.HR500.JutyuItemHeader.TyokuAddress2:
						return 36;
					case Client.Format.HR500.JutyuItemHeader.TyokuTel:
						if (item.PrintCondition1 == 0)
							return 13;
						else
							return 17;
					case Client.Format.HR500.JutyuItemHeader.TyokuFax:
						if (item.PrintCondition1 == 0)
							return 13;
						else
							return 17;
					case Client.Format.HR500.JutyuItemHeader.TyokuSenpou:
						return 30;
					case Client.Format.HR500.JutyuItemHeader.Title:
						return 36;
					case Client.Format.HR500.JutyuItemHeader.JutyuNoSub:
						return 16;
					case Client.Format.HR500.JutyuItemHeader.ProjectCode:
						return 16;
					case Client.Format.HR500.JutyuItemHeader.ProjectName:
						return 40;
					// Both enterprise-code slots of the customer and of the delivery destination
					// share one 20-character limit.
					case Client.Format.HR500.JutyuItemHeader.TokuisakiKigyoCode1:
					case Client.Format.HR500.JutyuItemHeader.TokuisakiKigyoCode2:
					case Client.Format.HR500.JutyuItemHeader.ChokusosakiKigyoCode1:
					case Client.Format.HR500.JutyuItemHeader.ChokusosakiKigyoCode2:
						return 20;
					// Both corporate-number fields are limited to 13 characters.
					case Client.Format.HR500.JutyuItemHeader.TokuisakiHojinBango:
					case Client.Format.HR500.JutyuItemHeader.ChokusosakiHojinBango:
						return 13;
					// Header values without a case, including any added to the enum later, report
					// 0 until a case is written for them.
					default:
						return 0;
				}
			}

			/// <summary>
			/// 受注関連明細項目の最大桁数を返します。
			/// </summary>
			private static int MaxDigitJutyuDetail(MSJutyu item)
			{
				// Detail items use their own enum, so the same GetItemRevNo() number means
				// something different here than in the header switch.
				Client.Format.HR500.JutyuItemDetail revNo = (Client.Format.HR500.JutyuItemDetail)item.GetItemRevNo();
				switch (revNo)
				{
					case Client.Format.HR500.JutyuItemDetail.ProductCode:
						// Starts from the product-code length configured in BaseSetting, so this
						// width follows the system setting rather than a constant.
						int code = item.BaseSetting.ProductCodeDigit;
						// Any non-zero PrintCondition2 replaces the configured length with 13,
						// whatever ProductCodeDigit holds.
						if (item.PrintCondition2 != 0)
						{
							code = 13;
						}
						// The +2 is applied after the override, so both conditions set gives 15;
						// with ProductCodeDigit 10, only PrintCondition1 set gives 12.
						if (item.PrintCondition1 != 0)
						{
							code += 2;
						}
						return code;
					case Client.Format.HR500.JutyuItemDetail.ProductName:
					case Client.Format.HR500.JutyuItemDetail.ProductName2:
						return 256;
					case Client.Format.HR500.JutyuItemDetail.ProductNameBottom:
					case Client.Format.HR500.JutyuItemDetail.ProductName2Bottom:
						// Both name Bottom variants inherit the preceding item's whole Digit with
						// no offset subtracted, unlike the header Bottom cases.
						FormatItemTextBase prevName = item.GetPrevious(item.RevNo);
						if (prevName == null)
						{
							// 256 matches the limit of the upper product-name items, so a Bottom
							// item with no predecessor is as wide as a top one.
							return 256;
						}
						else
						{
							return prevName.Digit;
						}
					case Client.Format.HR500.JutyuItemDetail.SerialNumber:
						return 36;
					case Client.Format.HR500.JutyuItemDetail.SerialNumberBottom:
						// The serial-number Bottom item follows the same rule as the name Bottom
						// items, falling back to SerialNumber's own 36.
						FormatItemTextBase prevSerial = item.GetPrevious(item.RevNo);
						if (prevSerial == null)
						{
							return 36;
						}
						else
						{
							return prevSerial.Digit;
						}
					case Client.Format.HR500.JutyuItemDetail.Color:
						return 7;
					case Client.Format.HR500.JutyuItemDetail.Size:
						return 5;
					case Client.Format.HR500.JutyuItemDetail.Irisuu:
						return 20;
					case Client.Format.HR500.JutyuItemDetail.HakoSuu:
						return 20;
					case Client.Format.HR500.JutyuItemDetail.Amount:
					// The plain quantity and the quantity for the first unit category share one
					// limit, as do the two unit labels below.
					case Client.Format.HR500.JutyuItemDetail.TaniKubun1Amount:
						return 20;
					case Client.Format.HR500.JutyuItemDetail.Unit:
					case Client.Format.HR500.JutyuItemDetail.TaniKubun1Unit:
						return 4;
					case Client.Format.HR500.JutyuItemDetail.UnitPrice:
						return 20;
					case Client.Format.HR500.JutyuItemDetail.JutyuPrice:
						return 20;
					case Client.Format.HR500.JutyuItemDetail.UnitPriceForSale:
						return 20;
					case Client.Format.HR500.JutyuItemDetail.PriceForSale:
						return 20;
					case Client.Format.HR500.JutyuItemDetail.StandardUnitPrice:
						return 20;
					case Client.Format.HR500.JutyuItemDetail.StandardPrice:
						return 20;
					case Client.Format.HR500.JutyuItemDetail.GrossMargin:
						return 20;
					case Client.Format.HR500.JutyuItemDetail.Remark:
						return 20;
					case Client.Format.HR500.JutyuItemDetail.MeisaiSotozei:
						return 20;
					case Client.Format.HR500.JutyuItemDetail.MeisaiUchizei:
						return 20;
					case Client.Format.HR500.JutyuItemDetail.WarehouseName:
						return 30;
					case Client.Format.HR500.JutyuItemDetail.Product1:
						return 20;
					case Client.Format.HR500.JutyuItemDetail.Product2:
						return 20;
					case Client.Format.HR500.JutyuItemDetail.Product3:
						return 20;
					case Client.Format.HR500.JutyuItemDetail.Sales1:
						return 20;
					case Client.Format.HR500.JutyuItemDetail.Sales2:
						return 20;
					case Client.Format.HR500.JutyuItemDetail.Sales3:
						return 20;
					case Client.Format.HR500.JutyuItemDetail.ProductCode2:
						return 20;
					case Client.Format.HR500.JutyuItemDetail.ProductCode3:
						return 20;
					case Client.Format.HR500.JutyuItemDetail.CostUnitPrice:
						return 20;
					case Client.Format.HR500.JutyuItemDetail.CostPrice:
						return 20;
					case Client.Format.HR500.JutyuItemDetail.MarginRate:
						return 6;
					// Sales and cost tax rates share a width of 9.
					case Client.Format.HR500.JutyuItemDetail.Zeiritsu:
					case Client.Format.HR500.JutyuItemDetail.CostZeiritsu:
						return 9;
					case Client.Format.HR500.JutyuItemDetail.TaniKubun:
						return 10;
					case Client.Format.HR500.JutyuItemDetail.TaniComment:
						return 36;
					// Detail values without a case report 0.
					default:
						return 0;
				}
			}

			/// <summary>
			/// 受注関連合計項目の最大桁数を返します。
			/// </summary>
			private static int MaxDigitJutyuTotal(MSJutyu item)
			{
				// Total items are read through a third enum; every listed total is 20 wide except
				// TotalMarginRate.
				Client.Format.HR500.JutyuItemTotal revNo = (Client.Format.HR500.JutyuItemTotal)item.GetItemRevNo();
				switch (revNo)
				{
					case Client.Format.HR500.JutyuItemTotal.Hakosuu:
						return 20;
					case Client.Format.HR500.JutyuItemTotal.Amount:
					case Client.Format.HR500.JutyuItemTotal.TaniKubun1Amount:
						return 20;
					case Client.Format.HR500.JutyuItemTotal.Jutyu:
						return 20;
					case Client.Format.HR500.JutyuItemTotal.Sotozei:
						return 20;
					case Client.Format.HR500.JutyuItemTotal.ZeikomiJutyu:
						return 20;
					case Client.Format.HR500.JutyuItemTotal.Uchizei:
						return 20;
					case Client.Format.HR500.JutyuItemTotal.PriceForSale:
						return 20;
					case Client.Format.HR500.JutyuItemTotal.StandardPrice:
						return 20;
					case Client.Format.HR500.JutyuItemTotal.GrossMargin:
						return 20;
					case Client.Format.HR500.JutyuItemTotal.Product1:
						return 20;
					case Client.Format.HR500.JutyuItemTotal.Product2:
						return 20;
					case Client.Format.HR500.JutyuItemTotal.Product3:
						return 20;
					case Client.Format.HR500.JutyuItemTotal.Sales1:
						return 20;
					case Client.Format.HR500.JutyuItemTotal.Sales2:
						return 20;
					case Client.Format.HR500.JutyuItemTotal.Sales3:
						return 20;
					case Client.Format.HR500.JutyuItemTotal.Cost:
						return 20;
					// TotalMarginRate matches the 6-character width of the detail MarginRate.
					case Client.Format.HR500.JutyuItemTotal.TotalMarginRate:
						return 6;
					case Client.Format.HR500.JutyuItemTotal.ZeinukiJutyu:
						return 20;
					case Client.Format.HR500.JutyuItemTotal.ZeiGokei:
						return 20;
					// Total values without a case report 0.
					default:
						return 0;
				}
			}

			/// <summary>
			/// 受注関連固定文字列項目の最大桁数を返します。
			/// </summary>
			private static int MaxDigitJutyuFixText(MSJutyu item)
			{
				// Fixed text has one limit for every item; the argument is not read.
				return 36;
			}
			#endregion

			#region 注文

			/// <summary>
			/// 注文関連項目の最大桁数を返します。
			/// </summary>
			internal static int MaxDigitTyumon(MSTyumon item)
			{
				// Entry point for order items: the section is chosen by ItemType before any
				// revision number is read, because each section casts GetItemRevNo() to a
				// different enum.
				switch (item.ItemType)
				{
					case Client.Format.SR100.TyumonItemType.Header:
						return MaxDigitTyumonHeader(item);
					case Client.Format.SR100.TyumonItemType.Detail:
						return MaxDigitTyumonDetail(item);
					case Client.Format.SR100.TyumonItemType.Total:
						return MaxDigitTyumonTotal(item);
					case Client.Format.SR100.TyumonItemType.FixText:
						return MaxDigitTyumonFixText(item);
					// An ItemType outside the four listed sections reports 0 without calling any
					// section method.
					default:
						return 0;
				}
			}

			/// <summary>
			/// 注文関連ヘッダ項目の最大桁数を返します。
			/// </summary>
			private static int MaxDigitTyumonHeader(MSTyumon item)
			{
				// Order header values are cast to the SR100 header enum; unlisted values end at
				// the default of 0.
				Client.Format.SR100.TyumonItemHeader revNo = (Client.Format.SR100.TyumonItemHeader)item.GetItemRevNo();
				switch (revNo)
				{
					case Client.Format.SR100.TyumonItemHeader.LastOrderSlipNo:
						return 20;
					case Client.Format.SR100.TyumonItemHeader.HattyuuName1:
						return 40;
					case Client.Format.SR100.TyumonItemHeader.HattyuuName1Bottom:
						// Same predecessor-based width as the other Bottom header items: previous
						// Digit minus PrintCondition2 plus 1, or 40 with no predecessor.
						FormatItemTextBase prevHattBottom = item.GetPrevious(item.RevNo);
						if (prevHattBottom == null)
						{
							return 40;
						}
						else
						{
							return prevHattBottom.Digit - prevHattBottom.PrintCondition2 + 1;
						}
					case Client.Format.SR100.TyumonItemHeader.HattyuuName2:
						return 36;
					case Client.Format.SR100.TyumonItemHeader.HattyuuZip:
						return 8;
					case Client.Format.SR100.TyumonItemHeader.HattyuuAddress1:
						return 40;
					case Client.Format.SR100.TyumonItemHeader.HattyuuAddress2:
						return 36;
					case Client.Format.SR100.TyumonItemHeader.HattyuuTel:
						if (item.PrintCondition1 == 0)
							return 13;
						else
							return 17;
					case Client.Format.SR100.TyumonItemHeader.HattyuuFax:
						if (item.PrintCondition1 == 0)
							return 13;
						else
							return 17;
					case Client.Format.SR100.TyumonItemHeader.HattyuuSenpou:
						return 30;
					case Client.Format.SR100.TyumonItemHeader.BuName:
						return 30;
					case Client.Format.SR100.TyumonItemHeader.TantouName:
						return 30;
					case Client.Format.SR100.TyumonItemHeader.Tekiyou:
						// With PrintCondition1 at 0, the remarks field must fit the longer of two
						// combined layouts built from BaseSetting digit counts; any other value
						// uses a flat 40.
						if (item.PrintCondition1 == 0)
						{
							// Each branch adds 2 to a code length, then a name width of 40 or 36.
							// With TokuisakiCodeDigit 8 and ProductCodeDigit 13 this gives Max(50,
							// 51) = 51.
							return Math.Max(item.BaseSetting.TokuisakiCodeDigit + 2 + 40, item.BaseSetting.ProductCodeDigit + 2 + 36);
						}
						else
						{
							return 40;
						}
					case Client.Format.SR100.TyumonItemHeader.Title:
						return 36;
					case Client.Format.SR100.TyumonItemHeader.OrderNo:
						return 20;
					// Unlike the order-received header, this TyokuName1 width is fixed at 40 and
					// ignores PrintCondition3.
					case Client.Format.SR100.TyumonItemHeader.TyokuName1:
						return 40;
					case Client.Format.SR100.TyumonItemHeader.TyokuName1Bottom:
						// Delivery-destination Bottom part: derived from the preceding item in the
						// same way, with 40 when there is none.
						FormatItemTextBase prevTyokuBottom = item.GetPrevious(item.RevNo);
						if (prevTyokuBottom == null)
						{
							return 40;
						}
						else
						{
							return prevTyokuBottom.Digit - prevTyokuBottom.PrintCondition2 + 1;
						}
					case Client.Format.SR100.TyumonItemHeader.TyokuName2:
						return 36;
					case Client.Format.SR100.TyumonItemHeader.TyokuZip:
						return 8;
					case Client.Format.SR100.TyumonItemHeader.TyokuAddress1:
						return 40;
					case Client.Format.SR100.TyumonItemHeader.TyokuAddress2:
						return 36;
					case Client.Format.SR100.TyumonItemHeader.TyokuTel:
						if (item.PrintCondition1 == 0)
							return 13;
						else
							return 17;
					case Client.Format.SR100.TyumonItemHeader.TyokuFax:
						if (item.PrintCondition1 == 0)
							return 13;
						else
							return 17;
					case Client.Format.SR100.TyumonItemHeader.TyokuSenpou:
						return 30;
					case Client.Format.SR100.TyumonItemHeader.OrderNoSub:
						return 16;
					case Client.Format.SR100.TyumonItemHeader.ProjectCode:
						return 16;
					case Client.Format.SR100.TyumonItemHeader.ProjectName:
						return 40;
					// Enterprise codes of the supplier and of the delivery destination share one
					// 20-character limit.
					case Client.Format.SR100.TyumonItemHeader.HachusakiKigyoCode1:
					case Client.Format.SR100.TyumonItemHeader.HachusakiKigyoCode2:
					case Client.Format.SR100.TyumonItemHeader.ChokusosakiKigyoCode1:
					case Client.Format.SR100.TyumonItemHeader.ChokusosakiKigyoCode2:
						return 20;
					case Client.Format.SR100.TyumonItemHeader.HachusakiHojinBango:
					case Client.Format.SR100.TyumonItemHeader.ChokusosakiHojinBango:
						return 13;
					default:
						return 0;
				}
			}

			/// <summary>
			/// 注文関連明細項目の最大桁数を返します。
			/// </summary>
			private static int MaxDigitTyumonDetail(MSTyumon item)
			{
				Client.Format.SR100.TyumonItemDetail revNo = (Client.Format.SR100.TyumonItemDetail)item.GetItemRevNo();
				switch (revNo)
				{
					// The order number is also a detail item here, with the same 20 as the header
					// OrderNo.
					case Client.Format.SR100.TyumonItemDetail.OrderNo:
						return 20;
					case Client.Format.SR100.TyumonItemDetail.ProductCode:
						// Same product-code rule as order-received details: configured length, 13
						// when PrintCondition2 is non-zero, then +2 when PrintCondition1 is
						// non-zero.
						int code = item.BaseSetting.ProductCodeDigit;
						if (item.PrintCondition2 != 0)
						{
							code = 13;
						}
						if (item.PrintCondition1 != 0)
						{
							code += 2;
						}
						return code;
					case Client.Format.SR100.TyumonItemDetail.ProductName:
					case Client.Format.SR100.TyumonItemDetail.ProductName2:
						return 256;
					case Client.Format.SR100.TyumonItemDetail.ProductNameBottom:
					case Client.Format.SR100.TyumonItemDetail.ProductName2Bottom:
						// Name Bottom items copy the preceding item's Digit unchanged, or use 256
						// when GetPrevious returns null.
						FormatItemTextBase prevName = item.GetPrevious(item.RevNo);
						if (prevName == null)
						{
							return 256;
						}
						else
						{
							return prevName.Digit;
						}
					case Client.Format.SR100.TyumonItemDetail.SerialNumber:
						return 36;
					case Client.Format.SR100.TyumonItemDetail.SerialNumberBottom:
						// The serial-number Bottom item copies its predecessor's Digit, or uses 36
						// when there is no predecessor.
						FormatItemTextBase prevSerial = item.GetPrevious(item.RevNo);
						if (prevSerial == null)
						{
							return 36;
						}
						else
						{
							return prevSerial.Digit;
						}
					case Client.Format.SR100.TyumonItemDetail.Color:
						return 7;
					case Client.Format.SR100.TyumonItemDetail.Size:
						return 5;
					case Client.Format.SR100.TyumonItemDetail.Irisuu:
						return 20;
					case Client.Format.SR100.TyumonItemDetail.HakoSuu:
						return 20;
					case Client.Format.SR100.TyumonItemDetail.Amount:
					case Client.Format.SR100.TyumonItemDetail.TaniKubun1Amount:
						return 20;
					case Client.Format.SR100.TyumonItemDetail.Unit:
					case Client.Format.SR100.TyumonItemDetail.TaniKubun1Unit:
						return 4;
					case Client.Format.SR100.TyumonItemDetail.UnitPrice:
						return 20;
					case Client.Format.SR100.TyumonItemDetail.Price:
						return 20;
					case Client.Format.SR100.TyumonItemDetail.Remark:
						return 20;
					case Client.Format.SR100.TyumonItemDetail.WarehouseName:
						return 30;
					case Client.Format.SR100.TyumonItemDetail.MeisaiSotozei:
						return 20;
					case Client.Format.SR100.TyumonItemDetail.MeisaiUchizei:
						return 20;

					case Client.Format.SR100.TyumonItemDetail.Product1:
						return 20;
					case Client.Format.SR100.TyumonItemDetail.Product2:
						return 20;
					case Client.Format.SR100.TyumonItemDetail.Product3:
						return 20;
					case Client.Format.SR100.TyumonItemDetail.Stocks1:
						return 20;
					case Client.Format.SR100.TyumonItemDetail.Stocks2:
						return 20;
					case Client.Format.SR100.TyumonItemDetail.Stocks3:
						return 20;
					// Detail OrderNoSub matches the 16 of the header OrderNoSub.
					case Client.Format.SR100.TyumonItemDetail.OrderNoSub:
						return 16;
					case Client.Format.SR100.TyumonItemDetail.ProductCode2:
						return 20;
					case Client.Format.SR100.TyumonItemDetail.ProductCode3:
						return 20;
					case Client.Format.SR100.TyumonItemDetail.Zeiritsu:
						return 9;
					case Client.Format.SR100.TyumonItemDetail.TaniKubun:
						return 10;
					case Client.Format.SR100.TyumonItemDetail.TaniComment:
						return 36;
					// Order detail values without a case report 0.
					default:
						return 0;
				}
			}

			/// <summary>
			/// 注文関連合計項目の最大桁数を返します。
			/// </summary>
			private static int MaxDigitTyumonTotal(MSTyumon item)
			{
				// Order totals: each listed value is 20 wide, and the rest are 0.
				Client.Format.SR100.TyumonItemTotal revNo = (Client.Format.SR100.TyumonItemTotal)item.GetItemRevNo();
				switch (revNo)
				{
					case Client.Format.SR100.TyumonItemTotal.Hakosuu:
						return 20;
					case Client.Format.SR100.TyumonItemTotal.Amount:
					case Client.Format.SR100.TyumonItemTotal.TaniKubun1Amount:
						return 20;
					case Client.Format.SR100.TyumonItemTotal.Price:
						return 20;
					case Client.Format.SR100.TyumonItemTotal.Sotozei:
						return 20;
					case Client.Format.SR100.TyumonItemTotal.Zeikomi:
						return 20;
					case Client.Format.SR100.TyumonItemTotal.Uchizei:
						return 20;
					case Client.Format.SR100.TyumonItemTotal.Product1:
						return 20;
					case Client.Format.SR100.TyumonItemTotal.Product2:
						return 20;
					case Client.Format.SR100.TyumonItemTotal.Product3:
						return 20;
					case Client.Format.SR100.TyumonItemTotal.Stocks1:
						return 20;
					case Client.Format.SR100.TyumonItemTotal.Stocks2:
						return 20;
					case Client.Format.SR100.TyumonItemTotal.Stocks3:
						return 20;
					default:
						return 0;
				}
			}


			/// <summary>
			/// 注文関連固定文字列項目の最大桁数を返します。
			/// </summary>
			private static int MaxDigitTyumonFixText(MSTyumon item)
			{
				// Order fixed text has a constant limit of 36 that does not depend on the item.
				return 36;
			}

			#endregion

			#region 支払

			/// <summary>
			/// 支払関連項目の最大桁数を返します。
			/// </summary>
			internal static int MaxDigitShiharai(MSShiharai item)
			{
				// Payment items have a Mirror section in place of a Total section; ItemType picks
				// which section enum the revision number is cast to.
				switch (item.ItemType)
				{
					case Client.Format.SR200.ShiharaiItemType.Header:
						return MaxDigitShiharaiHeader(item);
					case Client.Format.SR200.ShiharaiItemType.Mirror:
						return MaxDigitShiharaiMirror(item);
					case Client.Format.SR200.ShiharaiItemType.Detail:
						return MaxDigitShiharaiDetail(item);
					case Client.Format.SR200.ShiharaiItemType.FixText:
						return MaxDigitShiharaiFixText(item);
					// An ItemType outside the listed sections reports 0.
					default:
						return 0;
				}
			}

			/// <summary>
			/// 支払関連ヘッダ項目の最大桁数を返します。
			/// </summary>
			private static int MaxDigitShiharaiHeader(MSShiharai item)
			{
				// The cast is made inline in the switch; as in the other sections, an unlisted
				// number lands on the default.
				switch ((Client.Format.SR200.ShiharaiItemHeader)item.GetItemRevNo())
				{
					case Client.Format.SR200.ShiharaiItemHeader.SeisanPattern:
						return 10;
					case Client.Format.SR200.ShiharaiItemHeader.PageNo:
						return 20;
					// PageNoSub has an explicit case, but its width of 0 is the same as the
					// default.
					case Client.Format.SR200.ShiharaiItemHeader.PageNoSub:
						return 0;
					case Client.Format.SR200.ShiharaiItemHeader.ShiharaiName1:
						return 40;
					case Client.Format.SR200.ShiharaiItemHeader.ShiharaiName2:
						return 36;
					case Client.Format.SR200.ShiharaiItemHeader.Senpou:
						return 30;
					case Client.Format.SR200.ShiharaiItemHeader.ShiharaiZip:
						return 8;
					case Client.Format.SR200.ShiharaiItemHeader.ShiharaiAddress1:
						return 40;
					case Client.Format.SR200.ShiharaiItemHeader.ShiharaiAddress2:
						return 36;
					case Client.Format.SR200.ShiharaiItemHeader.ShiharaiTel:
						// PrintCondition1 picks 13 or 17 here as well.
						if (item.PrintCondition1 == 0)
							return 13;
						else
							return 17;
					case Client.Format.SR200.ShiharaiItemHeader.ShiharaiFax:
						if (item.PrintCondition1 == 0)
							return 13;
						else
							return 17;
					case Client.Format.SR200.ShiharaiItemHeader.Title:
						return 36;
					// The payee's two enterprise-code slots share a limit of 20; its corporate
					// number is limited to 13.
					case Client.Format.SR200.ShiharaiItemHeader.ShiharaisakiKigyoCode1:
					case Client.Format.SR200.ShiharaiItemHeader.ShiharaisakiKigyoCode2:
						return 20;
					case Client.Format.SR200.ShiharaiItemHeader.ShiharaisakiHojinBango:
						return 13;
					default:
						return 0;
				}
			}

			/// <summary>
			/// 支払関連請求項目の最大桁数を返します。
			/// </summary>
			private static int MaxDigitShiharaiMirror(MSShiharai item)
			{
				// Mirror items are read through their own SR200 enum; every listed one, including
				// ShiireDenCount, is 20 wide.
				switch ((Client.Format.SR200.ShiharaiItemMirror)item.GetItemRevNo())
				{
					case Client.Format.SR200.ShiharaiItemMirror.Zenzan:
						return 20;
					case Client.Format.SR200.ShiharaiItemMirror.Shiharai1:
						return 20;
					case Client.Format.SR200.ShiharaiItemMirror.Shiharai2:
						return 20;
					case Client.Format.SR200.ShiharaiItemMirror.Kurikoshi:
						return 20;
					case Client.Format.SR200.ShiharaiItemMirror.Shiire1:
						return 20;
					case Client.Format.SR200.ShiharaiItemMirror.Shiire2:
						return 20;
					case Client.Format.SR200.ShiharaiItemMirror.Shouhizei1:
						return 20;
					case Client.Format.SR200.ShiharaiItemMirror.Shouhizei2:
						return 20;
					case Client.Format.SR200.ShiharaiItemMirror.Touzan:
						return 20;
					case Client.Format.SR200.ShiharaiItemMirror.ShiireDenCount:
						return 20;
					// Mirror values without a case report 0.
					default:
						return 0;
				}
			}
			#endregion
		}
	}
}
