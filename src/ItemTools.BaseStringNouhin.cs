/*
 * Turns form items into printable text for order forms, payment slips and barcode labels, and into
 * one-character sample strings for delivery-note and invoice items. DrawText dispatchers choose a
 * routine from the item's type, and each routine picks a rule by the item's revision number read
 * through GetItemRevNo. Most fields end in GetStandardDrawText, with options from
 * PrintCondition1/PrintCondition2 that add a caption, apply FormatCode or split the text. Page
 * titles are read from the controller's TitleRecordData at an index computed from Order and page
 * position. The barcode price rules briefly change Digit, PrintCondition1 and FormatString on the
 * item and put them back before returning.
 */
using System;
using System.Collections.Generic;

using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Client.Format;
using TORMETO.Kon.Common;
using TORMETO.Kon.Common.DBIndex;


namespace TORMETO.Kon.Client.Format
{
	internal static partial class ItemTools
	{

		#region DrawTextクラス

		private partial class DrawText
		{
			#region 注文書

			/// <summary>
			/// Order-form header text. TEL and FAX fields get a caption only when PrintCondition1
			/// is 1. Department and staff codes go through FormatCode. Tekiyou and Title have their
			/// own rules. Every case that breaks out of the switch falls through to the standard
			/// text at the end.
			/// </summary>
			private static string GetDrawTextTyumonHeader(SR100.FormatItemTextTyumon item)
			{
				SR100.TyumonItemHeader header = (SR100.TyumonItemHeader)item.GetItemRevNo();

				switch (header)
				{
					case SR100.TyumonItemHeader.HattyuuTel:
					case SR100.TyumonItemHeader.TyokuTel:
						if (item.PrintCondition1 == 1)
						{
							// With PrintCondition1 other than 1 the case breaks, and the bare
							// standard text is returned below.
							return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "TEL:");
						}
						break;
					case SR100.TyumonItemHeader.HattyuuFax:
					case SR100.TyumonItemHeader.TyokuFax:
						if (item.PrintCondition1 == 1)
						{
							return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "FAX:");
						}
						break;
					case SR100.TyumonItemHeader.BuCode:
					case SR100.TyumonItemHeader.TantouCode:
						// PrintCondition1 is passed to FormatCode to choose how the code is
						// formatted.
						return FormatCode(GetStandardDrawText(item, item.DrawDigit), item.PrintCondition1);
					case SR100.TyumonItemHeader.Tekiyou:          // 摘要
						if (item.PrintCondition1 == 0)
						{
							// The width of the X run is ProductCodeDigit only when it is more than
							// 4 wider than TokuisakiCodeDigit. For example, 6 and 13 give 10 < 13,
							// so 13 is used, while 6 and 8 give 10 < 8 false, so 6 is used.
							int digit = (item.BaseSetting.TokuisakiCodeDigit + 4) < item.BaseSetting.ProductCodeDigit ?
								item.BaseSetting.ProductCodeDigit :
								item.BaseSetting.TokuisakiCodeDigit;
							// The bracketed run of X comes before the text, and the whole string
							// is cut by StringTool.GetStartSubString to DrawDigit. When the prefix
							// is as long as DrawDigit or longer, the field text can be dropped
							// entirely.
							return StringTool.GetStartSubString(string.Format("({0})", new string('X', digit)) + GetStandardDrawText(item, item.DrawDigit), item.DrawDigit);
						}
						break;
					case SR100.TyumonItemHeader.Title:
						// 印刷ページであっても頁名称が入っていない時は表示しない
						for (int i = 0; i < item.Controller.ModifiedPaperSettings.PageCount; i++)
						{
							if (item.PrintPage[i] && item.Controller.UsingPage[i])
							{
								// Title records are stored in blocks of 9 per Order, one per page.
								// For example, Order 2 on page index 1 reads record 10. Only the
								// first page that is both printed and in use is returned.
								int revNo = ((item.Order - 1) * 9) + i;
								// Any failure of the record lookup is rethrown as a plain
								// Exception with a fixed message.
								try
								{
									return  item.Controller.TitleRecordData.GetTitleRecord(revNo).Text;
								}
								catch { throw new Exception("伝票タイトル取得ミス"); }
							}
						}
						// When no page is both printed and in use, the title is empty and is not
						// replaced by the standard text.
						return string.Empty;
				}

				return GetStandardDrawText(item, item.DrawDigit);
			}

			/// <summary>
			/// Order-form detail text. Only the product code gets FormatCode; every other detail
			/// field uses the standard text at DrawDigit.
			/// </summary>
			private static string GetDrawTextTyumonDetail(SR100.FormatItemTextTyumon item)
			{
				SR100.TyumonItemDetail detail = (SR100.TyumonItemDetail)item.GetItemRevNo();

				if (detail == SR100.TyumonItemDetail.ProductCode)
				{
					return FormatCode(GetStandardDrawText(item, item.DrawDigit), item.PrintCondition1);
				}

				return GetStandardDrawText(item, item.DrawDigit);
			}

			/// <summary>
			/// Total rows have no special rules.
			/// </summary>
			private static string GetDrawTextTyumonTotal(SR100.FormatItemTextTyumon item)
			{
				return GetStandardDrawText(item, item.DrawDigit);
			}

			#endregion

			#region 支払伝票

			/// <summary>
			/// Routes a payment-slip item by ItemType. Fixed text comes from the item itself, and
			/// an unrecognised type yields an empty string.
			/// </summary>
			internal static string GetDrawTextShiharai(SR200.FormatItemTextShiharai item)
			{
				switch (item.ItemType)
				{
					case SR200.ShiharaiItemType.Header:
						return GetDrawTextShiharaiHeader(item);

					case SR200.ShiharaiItemType.Mirror:
						return GetDrawTextShiharaiMirror(item);

					case SR200.ShiharaiItemType.Detail:
						return GetDrawTextShiharaiDetail(item);

					case SR200.ShiharaiItemType.FixText:
						return GetFixText(item);

					default:
						return string.Empty;
				}
			}

			/// <summary>
			/// Payment-slip header text, using the same TEL/FAX caption and page-title logic as the
			/// order form but with another title layout.
			/// </summary>
			private static string GetDrawTextShiharaiHeader(SR200.FormatItemTextShiharai item)
			{
				SR200.ShiharaiItemHeader header = (SR200.ShiharaiItemHeader)item.GetItemRevNo();

				switch (header)
				{
					case SR200.ShiharaiItemHeader.ShiharaiTel:
						if (item.PrintCondition1 == 1)
						{
							return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "TEL:");
						}
						break;
					case SR200.ShiharaiItemHeader.ShiharaiFax:
						if (item.PrintCondition1 == 1)
						{
							return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "FAX:");
						}
						break;
					case SR200.ShiharaiItemHeader.Title:                // 伝票タイトル
										// 印刷ページであっても頁名称が入っていない時は表示しない
										for (int i = 0; i < item.Controller.ModifiedPaperSettings.PageCount; i++)
										{
											if (item.PrintPage[i] && item.Controller.UsingPage[i])
											{
												// Here each Order has a block of 22 records, and
												// titles start at offset 13 plus the page index. For
												// example, Order 1 on page 0 reads record 13, and
												// Order 2 on page 2 reads 22 + 13 + 2 = 37.
												int revNo = ((item.Order - 1) * 22) + 13 + i;
													  try
													  {
														  return  item.Controller.TitleRecordData.GetTitleRecord(revNo).Text;
													  }
													  catch { throw new Exception("伝票タイトル取得ミス"); }
												  }
											  }
											  return string.Empty;
									}

									// Reached for any header field without a rule, and for TEL/FAX
									// when PrintCondition1 is not 1.
									return GetStandardDrawText(item, item.DrawDigit);
							  }

							  /// <summary>
							  /// Mirror items have no special rules.
							  /// </summary>
							  private static string GetDrawTextShiharaiMirror(SR200.FormatItemTextShiharai item)
							{
								return GetStandardDrawText(item, item.DrawDigit);
							}

				/// <summary>
				/// Payment-slip detail text. It applies code formatting, an optional ■-prefixed
				/// name that may be split into two parts, and a kind field that takes the widest of
				/// several title records.
				/// </summary>
				private static string GetDrawTextShiharaiDetail(SR200.FormatItemTextShiharai item)
				{
					SR200.ShiharaiItemDetail detail = (SR200.ShiharaiItemDetail)item.GetItemRevNo();

					switch (detail)
					{
						case SR200.ShiharaiItemDetail.ProductCode:
						case SR200.ShiharaiItemDetail.LotNo:			// LotNo
							// Product code and lot number share the same FormatCode handling
							// driven by PrintCondition1.
							return FormatCode(GetStandardDrawText(item, item.DrawDigit), item.PrintCondition1);

						case SR200.ShiharaiItemDetail.NyukaName:
							string star = "■";
							// A nonzero PrintCondition2 disables splitting: the name either gets
							// the ■ caption (PrintCondition1 1) or falls through to plain standard
							// text.
							if (item.PrintCondition2 != 0)
							{
								if (item.PrintCondition1 == 1)
								{
									return InsertCaption(GetStandardDrawText(item, item.DrawDigit), star);
								}
							}
							else
							{
								if (item.PrintCondition1 == 1)
								{
									// With the caption on, names longer than 43 digits are built
									// as a 42-digit captioned part plus a (Digit − 43)-digit part
									// joined by a space, so 42 + 1 + (Digit − 43) adds up to
									// Digit. For example, Digit 50 gives parts of 42 and 7. Trim
									// drops the space when either part is empty.
									if (item.Digit > 43)
									{
										string p = InsertCaption(GetStandardDrawText(item, 42), star);
										string b = GetStandardDrawText(item, item.Digit - 43);
										return (p + " " + b).Trim();
									}
									// These paths size by item.Digit instead of DrawDigit.
									return InsertCaption(GetStandardDrawText(item, item.Digit), star);
								}
								else if (item.Digit > 41)
								{
									// Without the caption the split point is 40 digits plus a
									// space. For example, Digit 50 gives parts of 40 and 9. Digit
									// 41 or less falls through to the standard text.
									string p = GetStandardDrawText(item, 40);
									string b = GetStandardDrawText(item, item.Digit - 41);
									return (p + " " + b).Trim();
								}
							}
							break;
						// Kind prints the widest text among title records at offsets 0–6 and 21 of
						// this Order's 22-record block, the same block whose offsets 13 and up
						// hold the page titles.
						case SR200.ShiharaiItemDetail.Kind:
							string str = string.Empty;
							List<int> revList = new List<int>();
							revList.Add(0);
							revList.Add(1);
							revList.Add(2);
							revList.Add(3);
							revList.Add(4);
							revList.Add(5);
							revList.Add(6);
							revList.Add(21);

							foreach (int i in revList)
							{
								int j = i;
								int revNo = ((item.Order - 1) * 22) + j;
								TitleRecordEntity titleRecord1 = item.Controller.TitleRecordData.DataCollection.Find(data => data.RevNo == revNo);
								// Width is measured with StringTool.GetStringWidth. The strict
								// comparison keeps the earlier record when two are equally wide.
								// If all texts have zero width the result stays empty.
								if (StringTool.GetStringWidth(str) < StringTool.GetStringWidth(titleRecord1.Text))
								{ 
                                    str = titleRecord1.Text; }
							}
							return str;
					}
					return GetStandardDrawText(item, item.DrawDigit);
				}

				#endregion

				#region バーコード

				/// <summary>
				/// Barcode-label text. Fixed-text items return their fixed text. The product code
				/// gets FormatCode. Tax-included (Komi) and tax-excluded (Nuki) prices can take a
				/// suffix, and all other items use the standard text.
				/// </summary>
				internal static string GetDrawTextBarcode(C1B00.FormatItemTextBarCode item)
				{
					if (item.ItemType == C1B00.BarcodeItemType.FixText)
					{
						return GetFixText(item);
					}

					switch ((C1B00.BarCodeItem)item.RevNo)
					{
						case C1B00.BarCodeItem.SyohinCode:
							return FormatCode(GetStandardDrawText(item, item.DrawDigit), item.PrintCondition1);
						case C1B00.BarCodeItem.HyojunKakakuKomi:
						case C1B00.BarCodeItem.GenkaKomi:
						case C1B00.BarCodeItem.Baika1Komi:
						case C1B00.BarCodeItem.Baika2Komi:
						case C1B00.BarCodeItem.Baika3Komi:
						case C1B00.BarCodeItem.Baika4Komi:
						case C1B00.BarCodeItem.Baika5Komi:
						case C1B00.BarCodeItem.ShireGenkaKomi:
							// Suffix mode: the price is rendered 4 digits narrower and then given
							// "(込)". PrintCondition1 other than 1 falls through to the plain
							// standard text.
							if (item.PrintCondition1 == 1)
							{

								// FormatString, PrintCondition1 and Digit are changed on the
								// shared item only for this call. All three are restored before
								// returning, so later draws of the same item see the original
								// settings.
								string tempFormatString = item.FormatString;
								item.Digit -= 4;
								// Setting PrintCondition1 to 0 makes GetFormatString and
								// GetStandardDrawText treat the item as having no suffix while the
								// narrowed text is built.
								item.PrintCondition1 = 0;
								item.FormatString = GetFormatString(item, item.PrintYen, item.FillZero, item.FormatComma);
								string drawText = GetStandardDrawText(item, item.DrawDigit - 4);

								// The restore steps reverse the changes above; Digit gets back
								// exactly the 4 it lost.
								item.FormatString = tempFormatString;
								item.PrintCondition1 = 1;
								item.Digit += 4;

								return drawText + "(込)";
							}
							break;
						case C1B00.BarCodeItem.HyojunKakakuNuki:
						case C1B00.BarCodeItem.GenkaNuki:
						case C1B00.BarCodeItem.Baika1Nuki:
						case C1B00.BarCodeItem.Baika2Nuki:
						case C1B00.BarCodeItem.Baika3Nuki:
						case C1B00.BarCodeItem.Baika4Nuki:
						case C1B00.BarCodeItem.Baika5Nuki:
						case C1B00.BarCodeItem.ShireGenkaNuki:
							// Same narrowing and restoring as the tax-included case, with the
							// suffix "(抜)".
							if (item.PrintCondition1 == 1)
							{
								string tempFormatString = item.FormatString;
								item.Digit -= 4;
								item.PrintCondition1 = 0;
								item.FormatString = GetFormatString(item, item.PrintYen, item.FillZero, item.FormatComma);
								string drawText = GetStandardDrawText(item, item.DrawDigit - 4);

								item.FormatString = tempFormatString;
								item.PrintCondition1 = 1;
								item.Digit += 4;

								return drawText + "(抜)";
							}
							break;

					}

					// Reached by SyohinCode's siblings without a rule and by price items whose
					// PrintCondition1 is not 1.
					return GetStandardDrawText(item, item.DrawDigit);
				}

				#endregion

				/// <summary>
				/// Shared by the payment-slip and barcode paths; the item supplies its own fixed
				/// text.
				/// </summary>
				private static string GetFixText(FormatItemTextBase item)
				{
					return item.GetFixText();
				}
			}

			#endregion

			#region BaseStringクラス

			private partial class BaseString
			{
				#region 納品書

				/// <summary>
				/// Delivery-note sample strings, chosen by ItemType. Fixed text and unknown types
				/// give an empty string.
				/// </summary>
				internal static string GetBaseStringNouhin(HR100.FormatItemTextNouhin item)
				{
					switch (item.ItemType)
					{
						case HR100.NouhinItemType.Header:
							return GetBaseStringNouhinHeader(item);

						case HR100.NouhinItemType.Detail:
							return GetBaseStringNouhinDetail(item);

						case HR100.NouhinItemType.Total:
							return GetBaseStringNouhinTotal(item);

						case HR100.NouhinItemType.FixText:
						default:
							return string.Empty;
					}

				}

				/// <summary>
				/// Maps each header field to one sample character. "9" marks numeric fields such as
				/// dates and numbers. Full-width "Ｘ" marks name and address text. Half-width "X"
				/// marks codes, postcodes, phone numbers and similar fields. Any other field gets
				/// an empty string.
				/// </summary>
				private static string GetBaseStringNouhinHeader(HR100.FormatItemTextNouhin item)
				{
					switch ((HR100.NouhinItemHeader)item.GetItemRevNo())
					{
						case HR100.NouhinItemHeader.Honjitsu1:						// 本日年
						case HR100.NouhinItemHeader.Honjitsu2:						// 本日月
						case HR100.NouhinItemHeader.Honjitsu3:						// 本日日
						case HR100.NouhinItemHeader.Uriagebi1:						// 売上日年
						case HR100.NouhinItemHeader.Uriagebi2:						// 売上日月
						case HR100.NouhinItemHeader.Uriagebi3:						// 売上日日
						case HR100.NouhinItemHeader.Seikyubi1:						// 請求予定日年
						case HR100.NouhinItemHeader.Seikyubi2:						// 請求予定日月
						case HR100.NouhinItemHeader.Seikyubi3:						// 請求予定日日
						case HR100.NouhinItemHeader.DenpyouNo1:						// 伝票No
						case HR100.NouhinItemHeader.DenpyouNo2:						// 伝票No上
						case HR100.NouhinItemHeader.DenpyouNoPage:					// 伝票No上(項目)
						case HR100.NouhinItemHeader.MitsumoriNo:					// 見積No
						case HR100.NouhinItemHeader.JutyuNo:						// 受注No
						case HR100.NouhinItemHeader.SyougouNo:						// 照合No
						case HR100.NouhinItemHeader.KessaiFee:						// 決裁欄
						case HR100.NouhinItemHeader.Kessaibi1:						// 決裁時間年
						case HR100.NouhinItemHeader.Kessaibi2:						// 決裁時間月
						case HR100.NouhinItemHeader.Kessaibi3:						// 決裁時間日
							return "9";
						case HR100.NouhinItemHeader.Denku:							// 伝区
						case HR100.NouhinItemHeader.TokuName1:						// 得意先名１
						case HR100.NouhinItemHeader.TokuName1Bottom:				// 得意先名１下段
						case HR100.NouhinItemHeader.TokuName2:						// 得意先名２
						case HR100.NouhinItemHeader.TokuAddress1:					// 得意先住所１
						case HR100.NouhinItemHeader.TokuAddress2:					// 得意先住所２
						case HR100.NouhinItemHeader.TokuSenpou:						// 得意先先方部
						case HR100.NouhinItemHeader.TokuKeisyou:					// 得意先敬称
						case HR100.NouhinItemHeader.SeikyuName1:					// 請求先名１
						case HR100.NouhinItemHeader.SeikyuName1Bottom:				// 請求先名１下段
						case HR100.NouhinItemHeader.SeikyuName2:					// 請求先名２
						case HR100.NouhinItemHeader.SeikyuAddress1:					// 請求先住所１
						case HR100.NouhinItemHeader.SeikyuAddress2:					// 請求先住所２
						case HR100.NouhinItemHeader.SeikyuSenpou:					// 請求先先方部
						case HR100.NouhinItemHeader.SeikyuKeisyou:					// 請求先敬称
						case HR100.NouhinItemHeader.BuName:							// 部門名
						case HR100.NouhinItemHeader.TantouName:						// 担当者名
						case HR100.NouhinItemHeader.Tekiyou:						// 摘要
						case HR100.NouhinItemHeader.TyokuName1:						// 直送先名１
						case HR100.NouhinItemHeader.TyokuName1Bottom:				// 直送先名１下段
						case HR100.NouhinItemHeader.TyokuName2:						// 直送先名２
						case HR100.NouhinItemHeader.TyokuAddress1:					// 直送先住所１
						case HR100.NouhinItemHeader.TyokuAddress2:					// 直送先住所２
						case HR100.NouhinItemHeader.TyokuSenpou:					// 直送先先方部
						case HR100.NouhinItemHeader.TyokuKeisyou:					// 直送先敬称
						case HR100.NouhinItemHeader.ProjectName:					// プロジェクト名
						case HR100.NouhinItemHeader.KessaiTekiyo:					// 決済摘要
						case HR100.NouhinItemHeader.KessaikaisyaMei1:				// 決済会社名１
						case HR100.NouhinItemHeader.KessaikaisyaMei1Bottom:			// 決済会社名１下段
						case HR100.NouhinItemHeader.KessaikaisyaMei2:				// 決済会社名２
						case HR100.NouhinItemHeader.KessaikaisyaJyusyo1:			// 決済会社住所１
						case HR100.NouhinItemHeader.KessaikaisyaJyusyo2:			// 決済会社住所２
						case HR100.NouhinItemHeader.KessaikaisyaSenpoTantosya:		// 決済会社宛名
						case HR100.NouhinItemHeader.KessaikaisyaKeisyo:				// 決済会社敬称
							// A text field only one digit wide gets the half-width "X", because
							// the full-width form would not fit in that width.
							if (item.DrawDigit == 1)
							{
								return "X";
							}
							else
							{
								return "Ｘ";
							}
						case HR100.NouhinItemHeader.TokuCode:					// 得意先コード
						case HR100.NouhinItemHeader.TokuZip:					// 得意先郵便番号
						case HR100.NouhinItemHeader.TokuTel:					// 得意先電話番号
						case HR100.NouhinItemHeader.TokuFax:					// 得意先FAX番号
						case HR100.NouhinItemHeader.SeikyuCode:					// 請求先コード
						case HR100.NouhinItemHeader.SeikyuZip:					// 請求先郵便番号
						case HR100.NouhinItemHeader.SeikyuTel:					// 請求先電話番号
						case HR100.NouhinItemHeader.SeikyuFax:					// 請求先FAX番号
						case HR100.NouhinItemHeader.BuCode:						// 部門コード
						case HR100.NouhinItemHeader.TantouCode:					// 担当者コード
						case HR100.NouhinItemHeader.TyokuCode:					// 直送先コード
						case HR100.NouhinItemHeader.TyokuZip:					// 直送先郵便番号
						case HR100.NouhinItemHeader.TyokuTel:					// 直送先電話番号
						case HR100.NouhinItemHeader.TyokuFax:					// 直送先FAX番号
						case HR100.NouhinItemHeader.ShatenCode:					// 拠点コード
						case HR100.NouhinItemHeader.BunruiCode:					// 分類コード
						case HR100.NouhinItemHeader.DenpyouKubun:               // 伝票区分
						case HR100.NouhinItemHeader.TorihikiCode:				// 取引区分
						case HR100.NouhinItemHeader.DenpyouNoSub:				// 伝票No下
						case HR100.NouhinItemHeader.ProjectCode:				// プロジェクトコード
						case HR100.NouhinItemHeader.TokuisakiKigyoCode1:		// 得意先企業コード１
						case HR100.NouhinItemHeader.TokuisakiKigyoCode2:		// 得意先企業コード２
						case HR100.NouhinItemHeader.SeikyusakiKigyoCode1:		// 請求先企業コード１
						case HR100.NouhinItemHeader.SeikyusakiKigyoCode2:		// 請求先企業コード２
						case HR100.NouhinItemHeader.ChokusosakiKigyoCode1:		// 直送先企業コード１
						case HR100.NouhinItemHeader.ChokusosakiKigyoCode2:		// 直送先企業コード２
						case HR100.NouhinItemHeader.TokuisakiHojinBango:		// 得意先法人番号
						case HR100.NouhinItemHeader.SeikyusakiHojinBango:		// 請求先法人番号
						case HR100.NouhinItemHeader.ChokusosakiHojinBango:		// 直送先法人番号
						case HR100.NouhinItemHeader.KessaikaisyaCode:			// 決済会社コード
						case HR100.NouhinItemHeader.KessaikaisyaYubinBango:		// 決済会社郵便番号
						case HR100.NouhinItemHeader.KessaikaisyaTel:			// 決済会社電話番号
						case HR100.NouhinItemHeader.KessaikaisyaFax:			// 決済会社FAX番号
						case HR100.NouhinItemHeader.KessaikaisyaKigyoCode1:		// 決済会社企業コード１
						case HR100.NouhinItemHeader.KessaikaisyaKigyoCode2:		// 決済会社企業コード２
						case HR100.NouhinItemHeader.KessaikaisyaHojinBango:		// 決済会社法人番号
						case HR100.NouhinItemHeader.ZeiUchiwake:				// 消費税内訳
						case HR100.NouhinItemHeader.JigyosyaBango:				// 事業者番号
							// Codes and numbers are sampled with half-width "X" whatever their
							// DrawDigit.
							return "X";
						default:
							return string.Empty;
					}
				}

				/// <summary>
				/// Detail fields follow the same classes as the header. Quantities, prices, rates
				/// and the expiry date give "9". Codes, colour, size, remark and lot number give
				/// "X". Names and units give "X" or "Ｘ" by DrawDigit. The two tax-included flags
				/// give "*".
				/// </summary>
				private static string GetBaseStringNouhinDetail(HR100.FormatItemTextNouhin item)
				{
					switch ((HR100.NouhinItemDetail)item.GetItemRevNo())
					{
						case HR100.NouhinItemDetail.Irisuu:                 // 入数
						case HR100.NouhinItemDetail.HakoSuu:                // 箱数
						case HR100.NouhinItemDetail.Amount:                 // 数量
						case HR100.NouhinItemDetail.UnitPrice:              // 単価
						case HR100.NouhinItemDetail.UriagePrice:            // 売上額
						case HR100.NouhinItemDetail.UnitPriceForSale:       // 売単価
						case HR100.NouhinItemDetail.PriceForSale:           // 売上額
						case HR100.NouhinItemDetail.StandardUnitPrice:      // 標準単価
						case HR100.NouhinItemDetail.StandardPrice:          // 標準額
						case HR100.NouhinItemDetail.GrossMargin:            // 粗利額
						case HR100.NouhinItemDetail.MeisaiSotozei:			// 明細外税額
						case HR100.NouhinItemDetail.MeisaiUchizei:			// 明細内税額
						case HR100.NouhinItemDetail.WarehouseCode:			// 倉庫コード
						case HR100.NouhinItemDetail.Product1:				// 品番１
						case HR100.NouhinItemDetail.Product2:				// 品番２
						case HR100.NouhinItemDetail.Product3:				// 品番３
						case HR100.NouhinItemDetail.Sales1:					// 売上拡張項目１
						case HR100.NouhinItemDetail.Sales2:					// 売上拡張項目２
						case HR100.NouhinItemDetail.Sales3:					// 売上拡張項目３
						case HR100.NouhinItemDetail.CostUnitPrice:			// 原価単価
						case HR100.NouhinItemDetail.CostPrice:				// 原価額
						case HR100.NouhinItemDetail.MarginRate:				// 見込利益率
						case HR100.NouhinItemDetail.Zeiritsu:               // 明細税率
						case HR100.NouhinItemDetail.TaniKubun1Amount:		// 入出庫単位数量
						case HR100.NouhinItemDetail.LotYukoKigen:			// 有効期限年月日
						case HR100.NouhinItemDetail.CostZeiritsu:			// 原価消費税率
							return "9";
						case HR100.NouhinItemDetail.ProductCode:            // 商品コード
						case HR100.NouhinItemDetail.Color:                  // 色
						case HR100.NouhinItemDetail.Size:                   // サイズ
						case HR100.NouhinItemDetail.Remark:                 // 備考
						case HR100.NouhinItemDetail.ProductCode2:			// 商品コードB
						case HR100.NouhinItemDetail.ProductCode3:			// 客先商品コード
						case HR100.NouhinItemDetail.LotNo:					// ロットNo
							return "X";
						case HR100.NouhinItemDetail.ProductName:            // 商品名
						case HR100.NouhinItemDetail.ProductNameBottom:      // 商品名下段
						case HR100.NouhinItemDetail.SerialNumber:           // 商品略名
						case HR100.NouhinItemDetail.SerialNumberBottom:     // 商品略名下段
						case HR100.NouhinItemDetail.Ku:                     // 区分
						case HR100.NouhinItemDetail.Unit:                   // 単位
						case HR100.NouhinItemDetail.Zeiku:                  // 消費税区分
						case HR100.NouhinItemDetail.WarehouseName:			// 倉庫名
						case HR100.NouhinItemDetail.ProductName2:			// 商品名2
						case HR100.NouhinItemDetail.ProductName2Bottom:		// 商品名2下段
						case HR100.NouhinItemDetail.TaniKubun:				// 入出庫単位
						case HR100.NouhinItemDetail.TaniKubun1Unit:			// 入出庫単位
						case HR100.NouhinItemDetail.TaniComment:			// 単位詳細
							if (item.DrawDigit == 1)
							{
								return "X";
							}
							else
							{
								return "Ｘ";
							}
						case HR100.NouhinItemDetail.ZeikomiKu:				// 税込区分
						case HR100.NouhinItemDetail.CostZeikomiKu:			// 原価税込区分
							// Both tax-included flag fields share the "*" sample.
							return "*";
						default:
							return string.Empty;
					}
				}

				/// <summary>
				/// Every listed total field is numeric and gives "9"; any other total field gives
				/// an empty string.
				/// </summary>
				private static string GetBaseStringNouhinTotal(HR100.FormatItemTextNouhin item)
				{
					switch ((HR100.NouhinItemTotal)item.GetItemRevNo())
					{
						case HR100.NouhinItemTotal.Hakosuu:						// 箱数
						case HR100.NouhinItemTotal.Amount:						// 数量
						case HR100.NouhinItemTotal.Uriage:						// 売上
						case HR100.NouhinItemTotal.Sotozei:						// 外税
						case HR100.NouhinItemTotal.ZeikomiUriage:				// 税込売上
						case HR100.NouhinItemTotal.Uchizei:						// 内税
						case HR100.NouhinItemTotal.PriceForSale:                // 売上額
						case HR100.NouhinItemTotal.StandardPrice:               // 標準額
						case HR100.NouhinItemTotal.GrossMargin:                 // 粗利額
						case HR100.NouhinItemTotal.Product1:                    // 品番１
						case HR100.NouhinItemTotal.Product2:                    // 品番２
						case HR100.NouhinItemTotal.Product3:                    // 品番３
						case HR100.NouhinItemTotal.Sales1:                      // 売上拡張項目１
						case HR100.NouhinItemTotal.Sales2:                      // 売上拡張項目２
						case HR100.NouhinItemTotal.Sales3:                      // 売上拡張項目３
						case HR100.NouhinItemTotal.Cost:                        // 原価
						case HR100.NouhinItemTotal.TotalMarginRate:             // 見込利益率
						case HR100.NouhinItemTotal.TaniKubun1Amount:			// 入出庫単位数量
						case HR100.NouhinItemTotal.ZeinukiUriage:				// 合計金額
						case HR100.NouhinItemTotal.ZeiGokei:					// 消費税額
							return "9";
						default:
							return string.Empty;
					}
				}

				#endregion

				#region 請求書

				/// <summary>
				/// Invoice sample strings, routed by ItemType to the header, mirror and detail
				/// routines.
				/// </summary>
				internal static string GetBaseStringSeikyu(HR200.FormatItemTextSeikyu item)
				{
					switch (item.ItemType)
					{
						case HR200.SeikyuItemType.Header:
							return GetBaseStringSeikyuHeader(item);

						case HR200.SeikyuItemType.Mirror:
							return GetBaseStringSeikyuMirror(item);

						case HR200.SeikyuItemType.Detail:
							return GetBaseStringSeikyuDetail(item);
						// Fixed text has no sample string, the same as on the delivery note.
						case HR200.SeikyuItemType.FixText:
						default:
							return string.Empty;
					}
				}
				#endregion
			}

			#endregion
	}
}
