/*
 * Fills a newly created print item on the invoice and quotation layouts with default layout
 * values, picked by which field the item stands for. Each initializer casts the item's revision
 * number to the enum for its section and matches it in a switch. The match passes a fixed set of
 * numbers to InitCore.SetInitialData, and a few cases then override one property such as FontSize,
 * PrintZero or DateStyle. Some second arguments are read from the item's BaseSetting instead of
 * being constants, so they follow the configured code or lot digit counts. For quotations,
 * InitParameterMitsumori first routes the item by its ItemType to the initializer for that
 * section.
 */
using System.Resources;
using System.Windows.Forms;
using TORMETO.Logic.Template;
using TORMETO.Logic.Template.Result;
using TORMETO.BusinessEntity.App;
using TORMETO.BusinessEntity.Defines;
using TORMETO.Kon.BusinessEntity.Defines;
using TORMETO.Kon.BusinessEntity.Format;
using TORMETO.Kon.Client.Format.HR200;
using TORMETO.Kon.Client.Format.HR300;
using TORMETO.Kon.Format;
using TORMETO.Kon.UIParts;
using TORMETO.Kon.UIParts.Defines;
using TORMETO.UITools;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// 各種帳票に共通する関数や全体の初期化に関する<br />
    /// クラスです<br />
    /// </summary>
    internal static partial class ItemTools
    {
        /// <summary>
        /// アイテムの初期化に関する機能が実装されています<br />
        /// </summary>
        internal partial class Initialize
        {

            #region Seikyu

            /// <summary>
            /// 請求書単票のアイテムの初期化に関する処理です
            /// </summary>
            private partial class Seikyu : InitCore
            {
                #region InitParameterSeikyuDetail

                /// <summary>
                /// 請求書単票印刷アイテムクラス情報<br />
                /// ユーザ印刷項目情報を設定アイテムクラスに反映します<br />
                /// </summary>
                /// <param name="item">設定アイテムクラス</param>
                private static void InitParameterSeikyuDetail(FormatItemTextSeikyu item)
                {
                    // The revision number is cast to SeikyuItemDetail, so the defaults are chosen
                    // by that enum's members; a number that matches none of them reaches the
                    // default branch.
                    switch ((SeikyuItemDetail)item.GetItemRevNo())
                    {
                        // Stacked case labels share one set of defaults; for example, Date1 and
                        // Seikyubi1 receive identical values.
                        case SeikyuItemDetail.Date1:            //日付1
                        case SeikyuItemDetail.Seikyubi1:        //(明細行)請求日1
							// The three numbered date variants differ only in the fourth argument,
							// which runs 3, 4, 5 for the suffixes 1, 2, 3; the quotation header
							// dates below repeat this pattern.
							InitCore.SetInitialData(item, 7, 2, 0, 3, 0);
							break;
                        case SeikyuItemDetail.Date2:            //日付2
                        case SeikyuItemDetail.Seikyubi2:        //(明細行)請求日2
                            InitCore.SetInitialData(item, 7, 2, 0, 4, 0);
                            break;
						case SeikyuItemDetail.Date3:            //日付3
						case SeikyuItemDetail.Seikyubi3:        //(明細行)請求日3
							InitCore.SetInitialData(item, 7, 2, 0, 5, 0);
							break;
						case SeikyuItemDetail.NyuukinDenpyouNo:	//(明細行)入金伝票№
						case SeikyuItemDetail.UriageDenpyouNo:	//売上伝票№
							InitCore.SetInitialData(item, 0, 6);
							break;
						case SeikyuItemDetail.Kind:				//種類
							InitCore.SetInitialData(item, 6, 0);
							break;
						case SeikyuItemDetail.TegataKijitsu:	//(明細行)手形期日
							InitCore.SetInitialData(item, 7, 8);
							// DateStyle is assigned after SetInitialData, so the item keeps the
							// period style even if the call set another style.
							item.DateStyle = DateStyle.Period;
							break;
						case SeikyuItemDetail.TegataNo:			//(明細行)手形№
							InitCore.SetInitialData(item, 6, 20);
							// FontSize is zeroed after the defaults are applied, so 0 is the value
							// left on the item whatever SetInitialData assigns.
							item.FontSize = 0;
							break;
						case SeikyuItemDetail.Price:			//金額
							InitCore.SetInitialData(item, 4, 9);
							break;
						case SeikyuItemDetail.NyuukinTekiyou:	//(明細行)入金摘要
							InitCore.SetInitialData(item, 6, 30);
							break;
						case SeikyuItemDetail.ProductCode:		//品目コード
							// The second argument is the configured product code digit count, so
							// it follows the setting at the time of the call rather than a fixed
							// number.
							InitCore.SetInitialData(item, 6, item.BaseSetting.ProductCodeDigit);
							break;
						case SeikyuItemDetail.ProductName:		//品目名
						case SeikyuItemDetail.ProductName2:		//品目名2
							InitCore.SetInitialData(item, 6, 36);
							break;
						case SeikyuItemDetail.SerialNumber:		//シリアルナンバー(PCAドリカム連携用)
							InitCore.SetInitialData(item, 6, 36);
							break;
						case SeikyuItemDetail.Color:			//色コード(PCAドリカム連携用)
                            InitCore.SetInitialData(item, 6, 7);
							break;
						case SeikyuItemDetail.Size:				//サイズ
                            InitCore.SetInitialData(item, 6, 5);
							break;
						case SeikyuItemDetail.Irisuu:			//入数
							InitCore.SetInitialData(item, 3, 4);
							// PrintZero is switched off after the defaults are applied; HakoSuu
							// below repeats the same two steps with identical numbers.
							item.PrintZero = false;
							break;
						case SeikyuItemDetail.HakoSuu:			//箱数
                            InitCore.SetInitialData(item, 3, 4);
                            item.PrintZero = false;
							break;
						case SeikyuItemDetail.Amount:			//数量
						case SeikyuItemDetail.TaniKubun1Amount:	//数量
                            InitCore.SetInitialData(item, 3, 7);
                            break;
						case SeikyuItemDetail.Unit:				//単位
						case SeikyuItemDetail.TaniKubun1Unit:	//単位
							InitCore.SetInitialData(item, 6, 4);
							break;
						case SeikyuItemDetail.UnitPrice:		//単価
						case SeikyuItemDetail.UnitPriceForSale:	// 税抜単価
                            InitCore.SetInitialData(item, 2, 9);
                            break;
						case SeikyuItemDetail.UriagePrice:		//売上価格
						case SeikyuItemDetail.PriceForSale:		// 税抜売上価格
                            InitCore.SetInitialData(item, 4, 9);
                            break;
						case SeikyuItemDetail.Remark:			//備考
                            InitCore.SetInitialData(item, 6, 20);
                            break;
						case SeikyuItemDetail.Zeiku:			//税区
							InitCore.SetInitialData(item, 6, 6);
							break;
						case SeikyuItemDetail.ZeikomiKu:		//(明細行)税込区分
							InitCore.SetInitialData(item, 6, 1);
							break;
						case SeikyuItemDetail.MeisaiSotozei:	//(明細行)明細毎税
						case SeikyuItemDetail.MeisaiUchizei:	//(明細行)明細毎税
							InitCore.SetInitialData(item, 4, 9);
							break;
						case SeikyuItemDetail.UriageTekiyou:	//売上摘要
                            InitCore.SetInitialData(item, 6, 30);
                            break;
						case SeikyuItemDetail.DenpyouTotal:		//(明細行)伝票計
						case SeikyuItemDetail.DenpyouShouhizei:	//(明細行)伝票消費税
							InitCore.SetInitialData(item, 4, 9);
							break;
						case SeikyuItemDetail.BunruiCode:		//分類コード
							InitCore.SetInitialData(item, 6, 4);
							break;
						case SeikyuItemDetail.Denku:			//伝区
							InitCore.SetInitialData(item, 6, 2);
							break;
                        case SeikyuItemDetail.TyokuName:        //販売先名(殴り書き用)
                            InitCore.SetInitialData(item, 6, 77);
                            break;
                        case SeikyuItemDetail.ZeiUchiwake: 
                            // Unlike most detail items, this one passes five arguments with 1 in
                            // the fourth position. The quotation header's ZeiUchiwake instead
                            // passes 2 third and 0 fourth, so the two sections do not share these
                            // defaults.
                            InitCore.SetInitialData(item, 6, 36, 0, 1, 0); 
                            break;
                        case SeikyuItemDetail.Product1:			//製番1
                        case SeikyuItemDetail.Product2:			//製番2
                        case SeikyuItemDetail.Product3:			//製番3
                        case SeikyuItemDetail.Sales1:			//販売先1
                        case SeikyuItemDetail.Sales2:			//販売先2
                        case SeikyuItemDetail.Sales3:			//販売先3
                            // All six product number and sales destination slots share the same
                            // pair of arguments, 10 and 10.
                            InitCore.SetInitialData(item, 10, 10);
                            break;
						case SeikyuItemDetail.DenpyouNoSub:
							InitCore.SetInitialData(item, 6, 16);
							break;
						case SeikyuItemDetail.ProductCode2:				//カタログコード
                        case SeikyuItemDetail.ProductCode3:				//ＪＡＮコード
							InitCore.SetInitialData(item, 6, 20);
							break;
						case SeikyuItemDetail.NounyuName:				// (2013納入先対応)
							InitCore.SetInitialData(item, 6, 36, 0, 2, 0);
							break;
						case SeikyuItemDetail.NounyuTotal:
							InitCore.SetInitialData(item, 4, 9);
							break;
						case SeikyuItemDetail.Total1:
						case SeikyuItemDetail.Total2:
						case SeikyuItemDetail.Total3:
						case SeikyuItemDetail.Total4:
							// The four totals use 5 as the first argument, while the other money
							// fields such as Price and DenpyouTotal use 4.
							InitCore.SetInitialData(item, 5, 10);
							break;
						case SeikyuItemDetail.Zeiritsu:
							InitCore.SetInitialData(item, 13, 6);
							break;
						//各行単位
						case SeikyuItemDetail.TaniKubun:
							InitCore.SetInitialData(item, 6, 10);
							break; 
						case SeikyuItemDetail.TaniComment:
							InitCore.SetInitialData(item, 6, 36);
							break; 
						//ロットNo（2013ロット延長対応）
						case SeikyuItemDetail.LotNo:
							// The lot number width is taken from the system information's
							// LotNoKeta and cast to int for the second argument.
							InitCore.SetInitialData(item, 6, (int)item.BaseSetting.BESysInfo.LotNoKeta);
							break;
						//ロット有効期限
						case SeikyuItemDetail.LotYukoKigen:
							InitCore.SetInitialData(item, 7, 6, 0, 0, 0);
							break;
						// A revision number without a case leaves the item as it was, since no
						// call is made for it.
						default: break;
					}
				}
                #endregion

				#region InitParameterSeikyuFixText

				/// <summary>
				/// 請求書所属アイテムクラスのメンバの<br />
				/// ParameterInid に内部情報を設定する<br />
				/// </summary>
				/// <param name="item">印刷アイテムクラスを識別するための情報</param>
				private static void InitParameterSeikyuFixText(FormatItemTextSeikyu item)
				{
					// Every invoice fixed-text item gets the same defaults, and the revision
					// number is not consulted.
					InitCore.SetInitialData(item, 8, 36);
				}

				#endregion
			}
			#endregion
			

			#region Mitsumori
			/// <summary>
			/// 見積書のアイテムの初期化に関する処理です
			/// </summary>
            private partial class Mitsumori : InitCore
			{
				#region NameSpace

				#region InitParameterMitsumori

				/// <summary>
				/// 印刷アイテムクラスのメンバの<br />
				/// ParameterInid に内部情報を設定する<br />
				/// </summary>
				/// <param name="item">印刷アイテムクラスを識別するための情報</param>
				internal static void InitParameterMitsumori(FormatItemTextMitsumori item)
				{
					// Routing depends only on ItemType; an item whose type is none of the four
					// listed members is left untouched. Each section initializer then does its own
					// revision-number switch.
					switch (item.ItemType)
					{
						case MitsumoriItemType.Header:
							InitParameterMitsumoriHeader(item);
							break;
						case MitsumoriItemType.Detail:
							InitParameterMitsumoriDetail(item);
							break;
						case MitsumoriItemType.Total:
							InitParameterMitsumoriTotal(item);
							break;
						case MitsumoriItemType.FixText:
							InitParameterMitsumoriFixText(item);
							break;
						default : break;
					}
				}
		
				#endregion

				#region InitParameterMitsumoriHeader

				/// <summary>
				/// 見積書ヘッダー部アイテムクラスの<br />
				/// メンバの ParameterInid に内部情報を設定する<br />
				/// </summary>
				/// <param name="item">印刷アイテムクラスを識別するための情報</param>
				private static void InitParameterMitsumoriHeader(FormatItemTextMitsumori item)
				{
					// The same cast-and-switch pattern is used here, with MitsumoriItemHeader as
					// the enum.
					switch ((MitsumoriItemHeader)item.GetItemRevNo())
					{
						// Quotation, inquiry and contract dates each come in three variants that
						// mirror the invoice dates: the first three arguments are 7, 2, 0, the
						// fourth is 3, 4 or 5, and the fifth is 0.
						case MitsumoriItemHeader.Mitsumoribi1:
							InitCore.SetInitialData(item, 7, 2, 0, 3, 0);
							break;
						case MitsumoriItemHeader.Mitsumoribi2:
							InitCore.SetInitialData(item, 7, 2, 0, 4, 0);
							break;
						case MitsumoriItemHeader.Mitsumoribi3:
							InitCore.SetInitialData(item, 7, 2, 0, 5, 0);
							break;
						case MitsumoriItemHeader.Syoukaibi1:
							InitCore.SetInitialData(item, 7, 2, 0, 3, 0);
							break;
						case MitsumoriItemHeader.Syoukaibi2:
							InitCore.SetInitialData(item, 7, 2, 0, 4, 0);
							break;
						case MitsumoriItemHeader.Syoukaibi3:
							InitCore.SetInitialData(item, 7, 2, 0, 5, 0);
							break;
						case MitsumoriItemHeader.Seiyakubi1:
							InitCore.SetInitialData(item, 7, 2, 0, 3, 0);
							break;
						case MitsumoriItemHeader.Seiyakubi2:
							InitCore.SetInitialData(item, 7, 2, 0, 4, 0);
							break;
						case MitsumoriItemHeader.Seiyakubi3:
							InitCore.SetInitialData(item, 7, 2, 0, 5, 0);
							break;
						case MitsumoriItemHeader.SeiyakuKubun:
							InitCore.SetInitialData(item, 6, 6);
							break;
						case MitsumoriItemHeader.MitsumoriNo:
							InitCore.SetInitialData(item, 0, 6);
							break;
						case MitsumoriItemHeader.MitsumoriNoPage:
							// The page companion of the quotation number shares first argument 0
							// with MitsumoriNo, but takes 3 as the second argument and 1 as the
							// fifth.
							InitCore.SetInitialData(item, 0, 3, 0, 0, 1);
							break;
						case MitsumoriItemHeader.ShoukaiNo:
							InitCore.SetInitialData(item, 6, 10);
							// As with TegataNo on the invoice, FontSize is set after the defaults
							// so that 0 is what remains.
							item.FontSize = 0;
							break;
						case MitsumoriItemHeader.TokuCode:
							InitCore.SetInitialData(item, 6, item.BaseSetting.TokuisakiCodeDigit);
							break;
						case MitsumoriItemHeader.TokuName1:
							// TokuName1Bottom below derives its value from the item preceding it,
							// so changing these numbers can change that derived value when
							// TokuName1 is the preceding item.
							InitCore.SetInitialData(item, 6, 40, 0, 20, 0);
							break;
						case MitsumoriItemHeader.TokuName1Bottom:
							{
								// The item before this one is fetched by RevNo, and its Digit and
								// PrintCondition2 are read at once. That item must therefore be
								// initialized before this one for the result to reflect its
								// defaults.
								FormatItemTextBase beforeItem = item.GetPrevious(item.RevNo);
								// Worked example: if the preceding item has Digit 40 and
								// PrintCondition2 20, the second argument is 40 - 20 + 1 = 21.
								InitCore.SetInitialData(item, 6, beforeItem.Digit - beforeItem.PrintCondition2 + 1);
							}
							break;
						case MitsumoriItemHeader.TokuName2:
							InitCore.SetInitialData(item, 6, 36);
							break;
						case MitsumoriItemHeader.TokuZip:
							InitCore.SetInitialData(item, 6, 8);
							break;
						case MitsumoriItemHeader.TokuAddress1:
							InitCore.SetInitialData(item, 6, 40);
							break;
						case MitsumoriItemHeader.TokuAddress2:
							InitCore.SetInitialData(item, 6, 36);
							break;
						case MitsumoriItemHeader.TokuTel:
							InitCore.SetInitialData(item, 6, 13);
							break;
						case MitsumoriItemHeader.TokuFax:
							InitCore.SetInitialData(item, 6, 13);
							break;
						case MitsumoriItemHeader.TokuSenpou:
							InitCore.SetInitialData(item, 6, 30);
							break;
						case MitsumoriItemHeader.TokuKeisyou:
							InitCore.SetInitialData(item, 6, 6);
							break;
						case MitsumoriItemHeader.BuCode:
							// Department and staff codes use first argument 11, unlike the
							// customer code's 6, and take their second argument from the
							// configured digit counts.
							InitCore.SetInitialData(item, 11, item.BaseSetting.BumonCodeDigit);
							break;
						case MitsumoriItemHeader.BuName:
							InitCore.SetInitialData(item, 6, 30);
							break;
						case MitsumoriItemHeader.TantouCode:
							InitCore.SetInitialData(item, 11, item.BaseSetting.TantousyaCodeDigit);
							break;
						case MitsumoriItemHeader.TantouName:
							InitCore.SetInitialData(item, 6, 30);
							break;
						case MitsumoriItemHeader.TekiShoukaisya:
							InitCore.SetInitialData(item, 6, 30);
							break;
						case MitsumoriItemHeader.TekiNounyuuKijitsu:
							InitCore.SetInitialData(item, 6, 30);
							break;
						case MitsumoriItemHeader.TekiNounyuuBasyo:
							InitCore.SetInitialData(item, 6, 30);
							break;
						case MitsumoriItemHeader.TekiShiharaiHouhou:
							InitCore.SetInitialData(item, 6, 30);
							break;
						case MitsumoriItemHeader.TekiYuukouKigen:
							InitCore.SetInitialData(item, 6, 30);
							break;
						case MitsumoriItemHeader.TekiYouken:
							InitCore.SetInitialData(item, 6, 30);
							break;
						case MitsumoriItemHeader.MitsumoriPriceTotal:
							InitCore.SetInitialData(item, 5, 9);
							break;
						case MitsumoriItemHeader.TorihikiCode:
							InitCore.SetInitialData(item, 6, 6);
							break;
						case MitsumoriItemHeader.MitsumoriNoSub:
							InitCore.SetInitialData(item, 6, 16);
							break;
						case MitsumoriItemHeader.ProjectCode:
							InitCore.SetInitialData(item, 6, 16);
							break;
						case MitsumoriItemHeader.ProjectName:
							InitCore.SetInitialData(item, 6, 40);
							break;
                        case MitsumoriItemHeader.TokuisakiKigyoCode1://取引先企業コード1
                        case MitsumoriItemHeader.TokuisakiKigyoCode2://取引先企業コード2
							InitCore.SetInitialData(item, 6, 20);
							break;

                        case MitsumoriItemHeader.TokuisakiHojinBango://取引先法人番号（2013電子帳簿対応）
                            InitCore.SetInitialData(item, 6, 13);
                            break;
						//各行用
						case MitsumoriItemHeader.Comment:
                            // Comment and ZeiUchiwake are the per-line items. They are the only
                            // header items here with a nonzero third argument, 4 and 2
                            // respectively.
                            InitCore.SetInitialData(item, 6, 36, 4, 0, 0);
							break;
						case MitsumoriItemHeader.ZeiUchiwake:
							InitCore.SetInitialData(item, 6, 36, 2, 0, 0);
							break;
						// A header revision number without a case leaves the item unchanged.
						default : break;
					}
				}

				#endregion

				#endregion
			}
			#endregion
		}
	}
}
