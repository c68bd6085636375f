/*
 * Turns a report item's raw value into the text that is printed for it, across several slip and
 * report formats. FormatString post-processes an already built string for the Shiharai detail and
 * bar-code items, choosing number formatting, code formatting, unit marks or a tax-inclusive or
 * tax-exclusive suffix by the item's rev number and its PrintCondition flags. DrawText first
 * dispatches on the item's ItemType to a per-section method, then on the rev number to per-item
 * rules. Most of those rules wrap GetStandardDrawText with a caption or FormatCode, and title
 * items read the controller's title records by a computed RevNo.
 */
using System;
using System.Collections.Generic;

using TORMETO.BaseFramework;
using TORMETO.BusinessEntity;
using TORMETO.OutputTools;
using TORMETO.UITools;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.Client.Format.C1B00;
using TORMETO.Kon.Client.Format.HR100;
using TORMETO.Kon.Client.Format.HR200;
using TORMETO.Kon.Client.Format.HR300;
using TORMETO.Kon.Client.Format.HR400;
using TORMETO.Kon.Client.Format.HR500;
using TORMETO.Kon.Client.Format.SR100;
using TORMETO.Kon.Client.Format.SR200;

namespace TORMETO.Kon.Client.Format
{
	/// <summary>
	/// アイテムコンバート、データ文字列化クラス
	/// </summary>
	internal static partial class ItemTools
	{
		#region 文字列フォーマット

		/// <summary>
		/// 文字列フォーマットクラス
		/// </summary>
		private partial class FormatString
		{
			#region 仕入レポート

			/// <summary>
			/// データ文字列を取得する
			/// </summary>
			/// <param name="result"></param>
			/// <param name="item"></param>
			/// <param name="formatComma"></param>
			/// <returns></returns>
			private static string GetFormatStringShiharaiDetail(string result, FormatItemTextShiharai item, bool formatComma)
			{
				// The rev number is cast to the SR200 detail enum, so this method only makes sense
				// for items of that layout. Any rev number not listed in a case returns an empty
				// string, which means the item prints nothing.
				switch ((Format.SR200.ShiharaiItemDetail)item.GetItemRevNo())
				{
					// The two slip numbers fall through unchanged: the incoming string is returned
					// as built.
					case Format.SR200.ShiharaiItemDetail.ShiharaiDenpyouNo:
					case Format.SR200.ShiharaiItemDetail.ShiireDenpyouNo:
						break;
					case Format.SR200.ShiharaiItemDetail.Amount:
					case Format.SR200.ShiharaiItemDetail.UnitPrice:
					case Format.SR200.ShiharaiItemDetail.ShiirePrice:
					case Format.SR200.ShiharaiItemDetail.MeisaiSotozei:
					case Format.SR200.ShiharaiItemDetail.MeisaiUchizei:
					case Format.SR200.ShiharaiItemDetail.Product1:
					case Format.SR200.ShiharaiItemDetail.Product2:
					case Format.SR200.ShiharaiItemDetail.Product3:
					case Format.SR200.ShiharaiItemDetail.Stocks1:
					case Format.SR200.ShiharaiItemDetail.Stocks2:
					case Format.SR200.ShiharaiItemDetail.Stocks3:
					case Format.SR200.ShiharaiItemDetail.TaniKubun1Amount:
						result = ItemTools.FormatStringNumber(result, formatComma, item);
						break;
					// These amount items are number-formatted first and then passed through
					// FormatCode with PrintCondition1, in that order, so the code formatting sees
					// the comma-formatted text.
					case Format.SR200.ShiharaiItemDetail.Price:
					case Format.SR200.ShiharaiItemDetail.DenpyouShouhizei:
					case Format.SR200.ShiharaiItemDetail.NyukaTotal:
					case Format.SR200.ShiharaiItemDetail.Total1:
					case Format.SR200.ShiharaiItemDetail.Total2:
					case Format.SR200.ShiharaiItemDetail.Total3:
					case Format.SR200.ShiharaiItemDetail.Total4:
					case Format.SR200.ShiharaiItemDetail.DenpyouTotal:
						result = ItemTools.FormatStringNumber(result, formatComma, item);
						result = ItemTools.FormatCode(result, item.PrintCondition1);
						break;
					case Format.SR200.ShiharaiItemDetail.Irisuu:
						result = ItemTools.FormatStringNumber(result, formatComma, item);
						// The Irisuu unit mark is added only when PrintCondition1 is 1. Any other
						// value leaves the plain formatted number.
						if (item.PrintCondition1 == 1)
							result = ItemTools.FormatPrintUnitIrisuu(result, (int)item.DecimalPlace);
						break;
					case Format.SR200.ShiharaiItemDetail.HakoSuu:
						result = ItemTools.FormatStringNumber(result, formatComma, item);
						if (item.PrintCondition1 == 1)
							result = ItemTools.FormatPrintUnitHakosuu(result, (int)item.DecimalPlace);
						break;
					case Format.SR200.ShiharaiItemDetail.Zeiritsu:
						result = ItemTools.FormatStringNumber(result, formatComma, item);
						// The tax rate gets its percent unit according to PrintCondition1 and
						// PrintCondition3, using the reduced-rate mark from the system settings on
						// the item's BaseSetting.
						result = ItemTools.FormatPrintUnitPer(result, item.PrintCondition1, item.PrintCondition3, (int)item.DecimalPlace, item.BaseSetting.BESysInfo.KeigenZeiritsuMark);
						break;
					default:
						result = String.Empty;
						break;
				}
				return result;
			}

			#endregion

			#region バーコード

			/// <summary>
			/// データ文字列を取得する
			/// </summary>
			/// <param name="result"></param>
			/// <param name="item"></param>
			/// <param name="formatComma"></param>
			/// <returns></returns>
			internal static string GetFormatStringBarCode(string result, FormatItemTextBarCode item, bool formatComma)
			{
				// The rev number is cast to the C1B00 bar-code enum. Unlisted rev numbers yield an
				// empty string, the same as in the Shiharai method.
				switch ((Format.C1B00.BarCodeItem)item.GetItemRevNo())
				{
					case Format.C1B00.BarCodeItem.Irisu:
						result = ItemTools.FormatStringNumber(result, formatComma, item);
						// The Irisu unit mark is appended only for PrintCondition1 == 1, after the
						// number has been formatted.
						if (item.PrintCondition1 == 1)
						{
							result = ItemTools.FormatPrintUnitIrisuu(result, (int)item.DecimalPlace);
						}
						break;
					case Format.C1B00.BarCodeItem.SyohinKomoku1:
					case Format.C1B00.BarCodeItem.SyohinKomoku2:
					case Format.C1B00.BarCodeItem.SyohinKomoku3:
						result = ItemTools.FormatStringNumber(result, formatComma, item);
						break;
					// All tax-inclusive price items share the core routine with the "(込)" suffix.
					// The matching exclusive items below pass "(抜)". The suffix is only added when
					// PrintCondition1 is 1.
					case Format.C1B00.BarCodeItem.HyojunKakakuKomi:
					case Format.C1B00.BarCodeItem.GenkaKomi:
					case Format.C1B00.BarCodeItem.Baika1Komi:
					case Format.C1B00.BarCodeItem.Baika2Komi:
					case Format.C1B00.BarCodeItem.Baika3Komi:
					case Format.C1B00.BarCodeItem.Baika4Komi:
					case Format.C1B00.BarCodeItem.Baika5Komi:
					case Format.C1B00.BarCodeItem.ShireGenkaKomi:
						result = GetFormatStringBarcodeCore(result, item, formatComma, "(込)");
						break;
					case Format.C1B00.BarCodeItem.HyojunKakakuNuki:
					case Format.C1B00.BarCodeItem.GenkaNuki:
					case Format.C1B00.BarCodeItem.Baika1Nuki:
					case Format.C1B00.BarCodeItem.Baika2Nuki:
					case Format.C1B00.BarCodeItem.Baika3Nuki:
					case Format.C1B00.BarCodeItem.Baika4Nuki:
					case Format.C1B00.BarCodeItem.Baika5Nuki:
					case Format.C1B00.BarCodeItem.ShireGenkaNuki:
						result = GetFormatStringBarcodeCore(result, item, formatComma, "(抜)");
						break;
					case Format.C1B00.BarCodeItem.Zeiritsu:
						result = ItemTools.FormatStringNumber(result, formatComma, item);
						result = ItemTools.FormatPrintUnitPer(result, item.PrintCondition1, item.PrintCondition3, (int)item.DecimalPlace, item.BaseSetting.BESysInfo.KeigenZeiritsuMark);
						break;
					// ShireZeiritsu is formatted exactly like Zeiritsu: a number, then the percent
					// unit driven by PrintCondition1 and PrintCondition3.
					case Format.C1B00.BarCodeItem.ShireZeiritsu:
						result = ItemTools.FormatStringNumber(result, formatComma, item);
						result = ItemTools.FormatPrintUnitPer(result, item.PrintCondition1, item.PrintCondition3, (int)item.DecimalPlace, item.BaseSetting.BESysInfo.KeigenZeiritsuMark);
						break;
					default:
						result = String.Empty;
						break;
				}
				return result;
			}

			/// <summary>
			/// データ文字列を取得する
			/// </summary>
			/// <param name="result"></param>
			/// <param name="item"></param>
			/// <param name="formatComma"></param>
			/// <param name="suffix"></param>
			/// <returns></returns>
			private static string GetFormatStringBarcodeCore(string result, FormatItemTextBarCode item, bool formatComma, string suffix)
			{
				// With PrintCondition1 == 1 the suffix must fit inside item.Digit together with
				// the number. Otherwise the value is only number-formatted.
				if (item.PrintCondition1 == 1)
				{
					// MinDigit is the suffix width plus one digit, plus one for a printed decimal
					// point, plus the decimal places. For example, if GetStringLength returns 4
					// and PrintDecimal is true with DecimalPlace Two, MinDigit = 4 + 1 + 1 + 2 =
					// 8.
					int suffixLength = StringTool.GetStringLength(suffix);
					int MinDigit = suffixLength + 1;
					if (item.PrintDecimal == true) // 小数点印字有の場合は、桁数に１足しておく
					{
						MinDigit++;
					}
					// DecimalPlace values other than One to Four add nothing, so an integer item
					// needs only the suffix width plus one digit (plus one more if PrintDecimal is
					// set).
					switch (item.DecimalPlace) 
					{
						case DecimalPoint.One:
							MinDigit += 1;
							break;
						case DecimalPoint.Two:
							MinDigit += 2;
							break;
						case DecimalPoint.Three:
							MinDigit += 3;
							break;
						case DecimalPoint.Four:
							MinDigit += 4;
							break;
					}
					// When the field is too narrow, PrintCondition1 is cleared so that the
					// recursive GetFormatStringBarCode call reaches this method's else branch and
					// returns the number without a suffix. The flag is then set back to 1, because
					// the item object is shared and later calls read it.
					if (item.Digit < MinDigit)
					{
						// 桁数不足表示 
						item.PrintCondition1 = 0;
						result = GetFormatStringBarCode(result, item, formatComma);
						item.PrintCondition1 = 1;
					}
					else
					{
						// Digit is reduced by the suffix width so the rebuilt number leaves room
						// for it. For example, Digit 10 with a suffix width of 4 gives 6 for the
						// number, and the suffix brings the total back to 10.
						item.Digit = item.Digit - suffixLength;
						item.PrintCondition1 = 0;
            // The incoming result is discarded here; the value is rebuilt from the item by
            // FormatStringBase using PrintZero while Digit and PrintCondition1 hold their
            // temporary values.
            result = FormatStringBase(item, item.PrintZero);
						result = ItemTools.FormatStringNumber(result, formatComma, item) + suffix;
						// Both temporary changes are undone in reverse order, so the item leaves
						// this method with its original Digit and PrintCondition1.
						item.PrintCondition1 = 1;
						item.Digit = item.Digit + suffixLength;
					}
				}
				else
				{
					result = ItemTools.FormatStringNumber(result, formatComma, item);
				}
				return result;
			}

			#endregion

		}
		#endregion

		#region 文字列取得

		/// <summary>
		/// リスト格納データを取得する。担のみ格納項目ごとにリビジョンを分けれるようにクラス化
		/// </summary>
		private partial class DrawText
		{
			#region 納品書
			/// <summary>
			/// 納品書の指定アイテムの格納文字列取得
			/// </summary>
			/// <param name="item"></param>
			/// <returns></returns>
			internal static string GetDrawTextNouhin(FormatItemTextNouhin item)
			{
				// Each ItemType goes to its own section method. FixText items go to GetFixText,
				// and any other type returns an empty string.
				switch (item.ItemType)
				{
					case NouhinItemType.Header:
						{
							return GetDrawTextNouhinHeader(item);
						}
					case NouhinItemType.Detail:
						{
							return GetDrawTextNouhinDetail(item);
						}
					case NouhinItemType.Total:
						{
							return GetDrawTextNouhinTotal(item);
						}
					case NouhinItemType.FixText:
						{
							return GetFixText(item);
						}
					default:
						{
							return String.Empty;
						}
				}
			}

			/// <summary>
			/// 納品書ヘッダの指定アイテムの格納文字列取得
			/// </summary>
			/// <param name="item"></param>
			/// <returns></returns>
			private static string GetDrawTextNouhinHeader(FormatItemTextNouhin item)
			{
				// Cases that break out of the switch, including a caption case whose condition
				// flag is not set, end at the standard text built with DrawDigit. Cases that
				// return skip that fallback.
				switch ((Format.HR100.NouhinItemHeader)item.GetItemRevNo())
				{
					case Format.HR100.NouhinItemHeader.TokuTel:
                        // TELマーク追加
						if (item.PrintCondition1 == 1)
                            return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "TEL:");
						break;
					case Format.HR100.NouhinItemHeader.TokuFax:
                        // FAXマーク追加
						if (item.PrintCondition1 == 1)
                            return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "FAX:");
						break;
					case Format.HR100.NouhinItemHeader.BuCode:
						// The department and staff codes always go through FormatCode, with
						// PrintCondition1 passed as its option.
						return ItemTools.FormatCode(GetStandardDrawText(item, item.DrawDigit), item.PrintCondition1);
					case Format.HR100.NouhinItemHeader.TantouCode:
						return ItemTools.FormatCode(GetStandardDrawText(item, item.DrawDigit), item.PrintCondition1);
					case Format.HR100.NouhinItemHeader.SeikyuTel:
						// TELマーク追加
						if (item.PrintCondition1 == 1)
							return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "TEL:");
						break;
					case Format.HR100.NouhinItemHeader.SeikyuFax:
                        // FAXマーク追加
						if (item.PrintCondition1 == 1)
                            return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "FAX:");
						break;
					case Format.HR100.NouhinItemHeader.TyokuTel:
                        // TELマーク追加
						if (item.PrintCondition1 == 1)
                            return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "TEL:");
						break;
					case Format.HR100.NouhinItemHeader.TyokuFax:
                        // FAXマーク追加
						if (item.PrintCondition1 == 1)
                            return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "FAX:");
						break;
					case Format.HR100.NouhinItemHeader.TyokuName1:
						// Unlike the phone items, the direct-delivery name uses PrintCondition3 to
						// decide on its caption.
						if (item.PrintCondition3 == 1)
							return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "直送先：");
						break;
					case Format.HR100.NouhinItemHeader.KessaikaisyaTel:
                        // TELマーク追加
						if (item.PrintCondition1 == 1)
							return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "TEL:");
						break;
					case Format.HR100.NouhinItemHeader.KessaikaisyaFax:
                        // FAXマーク追加
						if (item.PrintCondition1 == 1)
                            return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "FAX:");
						break;
					case Format.HR100.NouhinItemHeader.Title:
						// 最初に見つけたのしか印刷しない。
						for (int i = 0; i < item.Controller.ModifiedPaperSettings.PageCount; i++)
						{
							if (item.PrintPage[i] && item.Controller.UsingPage[i])
							{
								// （伝票翻訳カスタマイズ行番号）＋（ＭＡＸ明細行番号）＊（伝票ＮＯの順番）＋（ページ）
								int revNo = ((item.Order - 1) * 9) + i;
								try
								{
									return item.Controller.TitleRecordData.GetTitleRecord(revNo).Text;
								}
								catch
								{
									// Any exception from the lookup or the Text access is replaced
									// by this generic exception, so callers see only this message.
									throw new Exception("伝票タイトル取得ミス");
								}
							}
						}
						// If no page is both printed and used, the title is empty rather than the
						// standard text.
						return String.Empty;
					case Format.HR100.NouhinItemHeader.JigyosyaBango:
						// The registration number gets its caption only when PrintCondition1 is 1.
						if (item.PrintCondition1 == 1)
						{
							return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "登録番号：");
						}
						break;
				}
				return GetStandardDrawText(item, item.DrawDigit);
			}

			/// <summary>
			/// 納品書明細の指定アイテムの格納文字列取得
			/// </summary>
			/// <param name="item"></param>
			/// <returns></returns>
			private static string GetDrawTextNouhinDetail(FormatItemTextNouhin item)
			{
				// Only ProductCode and LotNo are code-formatted. Every other Nouhin detail item
				// uses the standard text at DrawDigit.
				switch ((Format.HR100.NouhinItemDetail)item.GetItemRevNo())
				{
					case Format.HR100.NouhinItemDetail.ProductCode:
						return ItemTools.FormatCode(GetStandardDrawText(item, item.DrawDigit), item.PrintCondition1);
					case Format.HR100.NouhinItemDetail.LotNo:
						return ItemTools.FormatCode(GetStandardDrawText(item, item.DrawDigit), item.PrintCondition1);
				}
				return GetStandardDrawText(item, item.DrawDigit);
			}

			/// <summary>
			/// 納品書合計の指定アイテムの格納文字列取得
			/// </summary>
			/// <param name="item"></param>
			/// <returns></returns>
			private static string GetDrawTextNouhinTotal(FormatItemTextNouhin item)
			{
				// Total items have no per-item rules and always use the standard text.
				return GetStandardDrawText(item, item.DrawDigit);
			}

			#endregion

			#region 請求書
			/// <summary>
			/// 請求書の指定アイテムの格納文字列取得
			/// </summary>
			/// <param name="item"></param>
			/// <returns></returns>
			internal static string GetDrawTextSeikyu(FormatItemTextSeikyu item)
			{
				// Seikyu has a Mirror section and no Total section. Any other ItemType returns an
				// empty string.
				switch (item.ItemType)
				{
					case SeikyuItemType.Header:
						{
							return GetDrawTextSeikyuHeader(item);
						}
					case SeikyuItemType.Mirror:
						{
							return GetDrawTextSeikyuMirror(item);
						}
					case SeikyuItemType.Detail:
						{
							return GetDrawTextSeikyuDetail(item);
						}
					case SeikyuItemType.FixText:
						{
							return GetFixText(item);
						}
					default:
						{
							return String.Empty;
						}
				}
			}

			/// <summary>
			/// 請求書ヘッダの指定アイテムの格納文字列取得
			/// </summary>
			/// <param name="item"></param>
			/// <returns></returns>
			private static string GetDrawTextSeikyuHeader(FormatItemTextSeikyu item)
			{
				switch ((Format.HR200.SeikyuItemHeader)item.GetItemRevNo())
				{
					case Format.HR200.SeikyuItemHeader.SeikyuTel:
						// TELマーク追加
						if (item.PrintCondition1 == 1)
							return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "TEL:");
						break;
					case Format.HR200.SeikyuItemHeader.SeikyuFax:
						// FAXマーク追加
						if (item.PrintCondition1 == 1)
							return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "FAX:");
						break;
					case Format.HR200.SeikyuItemHeader.Title:
						// 最初に見つけたのしか印刷しない。
						for (int i = 0; i < item.Controller.ModifiedPaperSettings.PageCount; i++)
						{
							if (item.PrintPage[i] && item.Controller.UsingPage[i])
							{
								// Seikyu title records use blocks of 22 per Order, with page
								// titles starting at slot 13. For example, Order 2 on page 2 gives
								// 22 + 13 + 2 = 37.
								int revNo = ((item.Order - 1) * 22) + 13 + i;
								try
								{
									return item.Controller.TitleRecordData.GetTitleRecord(revNo).Text;
								}
								catch
								{
									// Lookup failures are rethrown as a generic exception with
									// this message.
									throw new Exception("伝票タイトルの取得失敗");
								}
							}
						}
						return String.Empty;
					case Format.HR200.SeikyuItemHeader.JigyosyaBango:
						if (item.PrintCondition1 == 1)
						{
							return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "登録番号：");
						}
						break;
				}
				return GetStandardDrawText(item, item.DrawDigit);
			}


			/// <summary>
			/// 請求書見本の指定アイテムの格納文字列取得
			/// </summary>
			/// <param name="item"></param>
			/// <returns></returns>
			private static string GetDrawTextSeikyuMirror(FormatItemTextSeikyu item)
			{
				// Mirror items have no special cases.
				return GetStandardDrawText(item, item.DrawDigit);
			}

			/// <summary>
			/// 請求書明細の指定アイテムの格納文字列取得
			/// </summary>
			/// <param name="item"></param>
			/// <returns></returns>
			private static string GetDrawTextSeikyuDetail(FormatItemTextSeikyu item)
			{
				switch ((Format.HR200.SeikyuItemDetail)item.GetItemRevNo())
				{
					case Format.HR200.SeikyuItemDetail.ProductCode:
						return ItemTools.FormatCode(GetStandardDrawText(item, item.DrawDigit), item.PrintCondition1);
					case Format.HR200.SeikyuItemDetail.LotNo:
						return ItemTools.FormatCode(GetStandardDrawText(item, item.DrawDigit), item.PrintCondition1);
					case Format.HR200.SeikyuItemDetail.NounyuName:
						// The mark is handled in three ways. When PrintCondition2 is non-zero, it
						// is simply prepended if PrintCondition1 is 1. When PrintCondition2 is
						// zero, long names are split around a fixed column, both with and without
						// the mark.
						string refMark = "■";
						if (item.PrintCondition2 != 0) //明細挿入の場合
						{
							//明細に■挿入
							if (item.PrintCondition1 == 1)
								return InsertCaption(GetStandardDrawText(item, item.DrawDigit), refMark);
						}
						else
						{
							if (item.PrintCondition1 == 1)
							{
								// The split is done for Digit above 43. For example, Digit 50
								// builds a marked first part at 42 and a second part at 50 - 43 =
								// 7, joined by one space.
								if (item.Digit > 43) //印字桁数が43を超える場合
								{
									//請求書の納入先名はdigit43以上は印字しないため、43桁で一旦切り出し後、後ろに43桁以上の部分をつける
									//43桁目は半角だと見えなくなるので、後ろの部分との間にスペースを入れておく
									string noun1 = InsertCaption(GetStandardDrawText(item, 42), refMark);
									string noun2 = GetStandardDrawText(item, item.Digit - 43);

									// Trim removes the joining space when the second part comes
									// back empty, and any outer spaces, so the result has no
									// trailing blank.
									string noun = (noun1 + " " + noun2).Trim();		// 最後にスペースあると、後々桁数が狂うので、トリム指定（やめてええ）
									return noun;
								}
								else
								{
									// Here the width passed is Digit, not DrawDigit as in the
									// other caption cases.
									return InsertCaption(GetStandardDrawText(item, item.Digit), refMark);
								}
							}
							else
							{
								//請求書の納入先名はdigit43以上は印字しないため、40桁で一旦切り出し後、後ろに40桁以上の部分をつける
								//40桁目は半角だと見えなくなるので、後ろの部分との間にスペースを入れておく
								if (item.Digit > 41) //印字桁数が41を超える場合
								{
									string noun1 = GetStandardDrawText(item, 40);
									string noun2 = GetStandardDrawText(item, item.Digit - 41);

									string noun = (noun1 + " " + noun2).Trim();     // 最後にスペースあると、後々桁数が狂うので、トリム指定（やめてええ）
									return noun;
								}
							}
						}
						break;
					case Format.HR200.SeikyuItemDetail.TyokuName:       // 直送先
						{
							// The direct-delivery name is built from fixed-width pieces at 40, 36
							// and, when PrintCondition4 is 1, 6. GetMei1Mei2Text combines them
							// according to the style taken from PrintCondition2 and the item's
							// Digit.
							string prefix = item.PrintCondition1 == 1 ? "直送先：" : "";
							string etern = GetStandardDrawText(item, 40);
							string changeable = GetStandardDrawText(item, 36);
							string excess = item.PrintCondition4 == 1 ? GetStandardDrawText(item, 6) : "";
							MeiDisplayStyle style = (MeiDisplayStyle)item.PrintCondition2;

							return OutputUtilityEx.GetMei1Mei2Text(prefix, etern, changeable, excess, style, item.Digit);
						}
					case Format.HR200.SeikyuItemDetail.Kind:
						// 種別のうち一番長いものを返す処理
						string longText = string.Empty;
						// These are slots within the 22-record block for this Order. The widest of
						// their texts is returned, measured by GetStringWidth.
						List<int> via = new List<int>();
						via.Add(0);		// ヘッダ
						via.Add(1);		// フッター１
						via.Add(2);		// フッター２
						via.Add(3);		// メモ
						via.Add(4);		// 御承認印
						via.Add(5);		// 部署名
						via.Add(6);		// 担当者名
						via.Add(21);	// 印刷タイトル

						foreach (int vai in via)
						{
							int revNo = ((item.Order - 1) * 22) + vai;
							// List.Find returns null when no record has that RevNo, so every
							// listed slot must be present in DataCollection for this Order.
							TitleRecordEntity entity = item.Controller.TitleRecordData.DataCollection.Find(delegate(TitleRecordEntity data)
							{
								return (data.RevNo == revNo);
							});

							// The comparison is strict, so among texts of equal width the earliest
							// slot in the list wins. If every text has zero width, the empty
							// string is returned.
							if (StringTool.GetStringWidth(longText) < StringTool.GetStringWidth(entity.Text))
							{
								longText = entity.Text;
							}
						}
						return longText;

				}
				return GetStandardDrawText(item, item.DrawDigit);
			}
			#endregion

			#region 見積書
			/// <summary>
			/// 見積書の指定アイテムの格納文字列取得
			/// </summary>
			/// <param name="item"></param>
			/// <returns></returns>
			internal static string GetDrawTextMitsumori(FormatItemTextMitsumori item)
			{
				// Mitsumori dispatch has the same shape as Nouhin: Header, Detail, Total and
				// FixText, with an empty string for anything else.
				switch (item.ItemType)
				{
					case MitsumoriItemType.Header:
						{
							return GetDrawTextMitsumoriHeader(item);
						}
					case MitsumoriItemType.Detail:
						{
							return GetDrawTextMitsumoriDetail(item);
						}
					case MitsumoriItemType.Total:
						{
							return GetDrawTextMitsumoriTotal(item);
						}
					case MitsumoriItemType.FixText:
						{
							return GetFixText(item);
						}
					default:
						{
							return String.Empty;
						}
				}
			}

			/// <summary>
			/// 見積書ヘッダの指定アイテムの格納文字列取得
			/// </summary>
			/// <param name="item"></param>
			/// <returns></returns>
			private static string GetDrawTextMitsumoriHeader(FormatItemTextMitsumori item)
			{
				// Only phone captions and code formatting apply here. This header has no title or
				// direct-delivery rules.
				switch ((Format.HR300.MitsumoriItemHeader)item.GetItemRevNo())
				{
					case Format.HR300.MitsumoriItemHeader.TokuTel:
						// TELマーク追加
						if (item.PrintCondition1 == 1)
							return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "TEL:");
						break;
					case Format.HR300.MitsumoriItemHeader.TokuFax:
						// FAXマーク追加
						if (item.PrintCondition1 == 1)
							return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "FAX:");
						break;
                    case Format.HR300.MitsumoriItemHeader.BuCode:
                        return ItemTools.FormatCode(GetStandardDrawText(item, item.DrawDigit), item.PrintCondition1);
                    case Format.HR300.MitsumoriItemHeader.TantouCode:
                        return ItemTools.FormatCode(GetStandardDrawText(item, item.DrawDigit), item.PrintCondition1);
				}
				return GetStandardDrawText(item, item.DrawDigit);
			}

			/// <summary>
			/// 見積書明細の指定アイテムの格納文字列取得
			/// </summary>
			/// <param name="item"></param>
			/// <returns></returns>
			private static string GetDrawTextMitsumoriDetail(FormatItemTextMitsumori item)
			{
				// ProductCode is the only Mitsumori detail item that goes through FormatCode.
				switch ((Format.HR300.MitsumoriItemDetail)item.GetItemRevNo())
				{
					case Format.HR300.MitsumoriItemDetail.ProductCode:
						return ItemTools.FormatCode(GetStandardDrawText(item, item.DrawDigit), item.PrintCondition1);
				}
				return GetStandardDrawText(item, item.DrawDigit);
			}

			/// <summary>
			/// 見積書合計の指定アイテムの格納文字列取得
			/// </summary>
			/// <param name="item"></param>
			/// <returns></returns>
			private static string GetDrawTextMitsumoriTotal(FormatItemTextMitsumori item)
			{
				return GetStandardDrawText(item, item.DrawDigit);
			}
			#endregion

			#region 送付書

			/// <summary>
			/// 送付書の指定アイテムの格納文字列取得
			/// </summary>
			/// <param name="item"></param>
			/// <returns></returns>
			internal static string GetDrawTextOkuri(FormatItemTextOkuri item)
			{
				// Okuri has no Total section, so Total-typed items fall to the default and print
				// nothing.
				switch (item.ItemType)
				{
					case OkuriItemType.Header:
						{
							return GetDrawTextOkuriHeader(item);
						}
					case OkuriItemType.Detail:
						{
							return GetDrawTextOkuriDetail(item);
						}
					case OkuriItemType.FixText:
						{
							return GetFixText(item);
						}
					default:
						{
							return String.Empty;
						}
				}
			}

			/// <summary>
			/// 送付書ヘッダの指定アイテムの格納文字列取得
			/// </summary>
			/// <param name="item"></param>
			/// <returns></returns>
			private static string GetDrawTextOkuriHeader(FormatItemTextOkuri item)
			{
				// Only the phone and fax items get captions, each depending on PrintCondition1.
				// Everything else is standard text at DrawDigit.
				switch ((Format.HR400.OkuriItemHeader)item.GetItemRevNo())
				{
					case Format.HR400.OkuriItemHeader.TokuTel:
                        // TELマーク追加
						if (item.PrintCondition1 == 1)
                            return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "TEL:");
						break;
					case Format.HR400.OkuriItemHeader.TokuFax:
                        // FAXマーク追加
						if (item.PrintCondition1 == 1)
                            return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "FAX:");
						break;
					case Format.HR400.OkuriItemHeader.TyokusouTel:
                        // TELマーク追加
						if (item.PrintCondition1 == 1)
                            return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "TEL:");
						break;
					case Format.HR400.OkuriItemHeader.TyokusouFax:
                        // FAXマーク追加
						if (item.PrintCondition1 == 1)
                            return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "FAX:");
						break;
				}
				return GetStandardDrawText(item, item.DrawDigit);
			}

			/// <summary>
			/// 送付書明細の指定アイテムの格納文字列取得
			/// </summary>
			/// <param name="item"></param>
			/// <returns></returns>
			private static string GetDrawTextOkuriDetail(FormatItemTextOkuri item)
			{
				// ProductCode and LotNo go through FormatCode with PrintCondition1. All other
				// Okuri detail items use the standard text.
				switch ((Format.HR400.OkuriItemDetail)item.GetItemRevNo())
				{
					case Format.HR400.OkuriItemDetail.ProductCode:
						return ItemTools.FormatCode(GetStandardDrawText(item, item.DrawDigit), item.PrintCondition1);
					case Format.HR400.OkuriItemDetail.LotNo:
						return ItemTools.FormatCode(GetStandardDrawText(item, item.DrawDigit), item.PrintCondition1);
				}
				return GetStandardDrawText(item, item.DrawDigit);
			}

			#endregion

			#region 受注書
			/// <summary>
			/// 受注書の指定アイテムの格納文字列取得
			/// </summary>
			/// <param name="item"></param>
			/// <returns></returns>
			internal static string GetDrawTextJutyu(FormatItemTextJutyu item)
			{
				// Jutyu dispatch mirrors Nouhin, with separate header, detail and total methods.
				switch (item.ItemType)
				{
					case JutyuItemType.Header:
						{
							return GetDrawTextJutyuHeader(item);
						}
					case JutyuItemType.Detail:
						{
							return GetDrawTextJutyuDetail(item);
						}
					case JutyuItemType.Total:
						{
							return GetDrawTextJutyuTotal(item);
						}
					case JutyuItemType.FixText:
						{
							return GetFixText(item);
						}
					default:
						{
							return String.Empty;
						}
				}
			}

			/// <summary>
			/// 受注書ヘッダの指定アイテムの格納文字列取得
			/// </summary>
			/// <param name="item"></param>
			/// <returns></returns>
			private static string GetDrawTextJutyuHeader(FormatItemTextJutyu item)
			{
				// This header carries the same rules as the Nouhin header, apart from the
				// registration-number caption.
				switch ((Format.HR500.JutyuItemHeader)item.GetItemRevNo())
				{
					case Format.HR500.JutyuItemHeader.TokuTel:
                        // TELマーク追加
						if (item.PrintCondition1 == 1)
                            return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "TEL:");
						break;
					case Format.HR500.JutyuItemHeader.TokuFax:
                        // FAXマーク追加
						if (item.PrintCondition1 == 1)
                            return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "FAX:");
						break;
					case Format.HR500.JutyuItemHeader.BuCode:
						return ItemTools.FormatCode(GetStandardDrawText(item, item.DrawDigit), item.PrintCondition1);
					case Format.HR500.JutyuItemHeader.TantouCode:
						return ItemTools.FormatCode(GetStandardDrawText(item, item.DrawDigit), item.PrintCondition1);
					case Format.HR500.JutyuItemHeader.TyokuTel:
                        // TELマーク追加
						if (item.PrintCondition1 == 1)
                            return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "TEL:");
						break;
					case Format.HR500.JutyuItemHeader.TyokuFax:
                        // FAXマーク追加
						if (item.PrintCondition1 == 1)
                            return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "FAX:");
						break;
					// The caption for the direct-delivery name depends on PrintCondition3, not
					// PrintCondition1.
					case Format.HR500.JutyuItemHeader.TyokuName1:
						if (item.PrintCondition3 == 1)
							return InsertCaption(GetStandardDrawText(item, item.DrawDigit), "直送先：");
						break;
					case Format.HR500.JutyuItemHeader.Title:
						// 最初に見つけたのしか印刷しない。
						for (int i = 0; i < item.Controller.ModifiedPaperSettings.PageCount; i++)
						{
							if (item.PrintPage[i] && item.Controller.UsingPage[i])
							{
								// （伝票翻訳カスタマイズ行番号）＋（ＭＡＸ明細行番号）＊（伝票ＮＯの順番）＋（ページ）
								int revNo = ((item.Order - 1) * 9) + i;
								try
								{
									return item.Controller.TitleRecordData.GetTitleRecord(revNo).Text;
								}
								catch
								{
									throw new Exception("伝票タイトル取得ミス");
								}
							}
						}
						return String.Empty;
				}
				return GetStandardDrawText(item, item.DrawDigit);
			}

			/// <summary>
			/// 受注書明細の指定アイテムの格納文字列取得
			/// </summary>
			/// <param name="item"></param>
			/// <returns></returns>
			private static string GetDrawTextJutyuDetail(FormatItemTextJutyu item)
			{
				// ProductCode and LotNo are the only Jutyu detail items that are code-formatted.
				switch ((Format.HR500.JutyuItemDetail)item.GetItemRevNo())
				{
					case Format.HR500.JutyuItemDetail.ProductCode:
						return ItemTools.FormatCode(GetStandardDrawText(item, item.DrawDigit), item.PrintCondition1);
					case Format.HR500.JutyuItemDetail.LotNo:
						return ItemTools.FormatCode(GetStandardDrawText(item, item.DrawDigit), item.PrintCondition1);
				}
				return GetStandardDrawText(item, item.DrawDigit);
			}

			/// <summary>
			/// 受注書合計の指定アイテムの格納文字列取得
			/// </summary>
			/// <param name="item"></param>
			/// <returns></returns>
			private static string GetDrawTextJutyuTotal(FormatItemTextJutyu item)
			{
				// Total items always use the standard text at DrawDigit.
				return GetStandardDrawText(item, item.DrawDigit);
			}
			#endregion

			#region 注文書
			/// <summary>
			/// 注文書の指定アイテムの格納文字列取得
			/// </summary>
			/// <param name="item"></param>
			/// <returns></returns>
			internal static string GetDrawTextTyumon(FormatItemTextTyumon item)
			{
				// Tyumon items are routed by ItemType the same way as the other forms, and an
				// unknown type gives an empty string.
				switch (item.ItemType)
				{
					case TyumonItemType.Header:
						{
							return GetDrawTextTyumonHeader(item);
						}
					case TyumonItemType.Detail:
						{
							return GetDrawTextTyumonDetail(item);
						}
					case TyumonItemType.Total:
						{
							return GetDrawTextTyumonTotal(item);
						}
					case TyumonItemType.FixText:
						{
							return GetFixText(item);
						}
					default:
						{
							return String.Empty;
						}
				}
			}
			#endregion
		}
		#endregion
	}
}
