/*
 * Supplies the starting settings for Shiharai text items and barcode text items on an output
 * format. Each method reads the value GetItemRevNo returns, casts it to an item enum, and passes
 * fixed numbers to the inherited SetInitialData helper. A few cases also set DateStyle, FontSize
 * or PrintZero directly. Most values are constants. The product-code, lot-number and Gedan items
 * instead take theirs from BaseSetting, from the format's barcode item or from the preceding item,
 * so those must be in place before these methods run.
 */
namespace TORMETO.Kon.Client.Format {
    using TORMETO.Kon.Client.Format.SR200;
    using TORMETO.Kon.Client.Format.C1B00;

    /// <summary>
	/// 出力書式アイテムのツールクラスです。
	/// </summary>
	internal static partial class ItemTools {

        internal partial class Initialize {

            /// <summary>
            /// アイテムの初期化情報クラスです。
            /// </summary>
            private partial class Shiharai : InitCore {
                /// <summary>
                /// 支払書ミラー項目の初期化情報を取得します。
                /// </summary>
                /// <param name="item">出力書式アイテム</param>
                private static new void InitParameterShiharaiMirror(FormatItemTextShiharai item) {
                    // The revision value is cast to ShiharaiItemMirror. There is no default
                    // branch, so a value that matches no case leaves the item exactly as it was.
                    switch ((ShiharaiItemMirror)item.GetItemRevNo()) {
                        case ShiharaiItemMirror.Zenzan: SetInitialData(item, 5, 10); break;
                        case ShiharaiItemMirror.Shiharai1: SetInitialData(item, 5, 10); break;
                        case ShiharaiItemMirror.Shiharai2: SetInitialData(item, 5, 10); break;
                        case ShiharaiItemMirror.Kurikoshi: SetInitialData(item, 5, 10); break;
                        case ShiharaiItemMirror.Shiire1: SetInitialData(item, 5, 10); break;
                        case ShiharaiItemMirror.Shiire2: SetInitialData(item, 5, 10); break;
                        case ShiharaiItemMirror.Shouhizei1: SetInitialData(item, 5, 10); break;
                        case ShiharaiItemMirror.Shouhizei2: SetInitialData(item, 5, 10); break;
                        case ShiharaiItemMirror.Touzan: SetInitialData(item, 5, 10); break;
                        // ShiireDenCount is the only mirror item that does not use the 5, 10 pair
                        // shared by all the others.
                        case ShiharaiItemMirror.ShiireDenCount: SetInitialData(item, 0, 6); break;
                    }
                }

                /// <summary>
                /// 支払書明細項目の初期化情報を取得します。
                /// </summary>
                /// <param name="item">出力書式アイテム</param>
                private static new void InitParameterShiharaiDetail(FormatItemTextShiharai item) {
                    // As with the mirror items, an unmatched revision value falls out of the
                    // switch and SetInitialData is not called at all.
                    switch ((ShiharaiItemDetail)item.GetItemRevNo()) {
                        // Date1 to Date3 share every argument except the fourth, which steps 3, 4,
                        // 5. Seisanbi1 to Seisanbi3 further down repeat the same pattern.
                        case ShiharaiItemDetail.Date1: SetInitialData(item, 7, 2, 0, 3, 0); break;
                        case ShiharaiItemDetail.Date2: SetInitialData(item, 7, 2, 0, 4, 0); break;
                        case ShiharaiItemDetail.Date3: SetInitialData(item, 7, 2, 0, 5, 0); break;
                        case ShiharaiItemDetail.ShiharaiDenpyouNo: SetInitialData(item, 0, 6); break;
                        case ShiharaiItemDetail.Kind: SetInitialData(item, 6, 0); break;
                        // DateStyle is assigned after SetInitialData, so Period is the value that
                        // holds even if that call also writes DateStyle.
                        case ShiharaiItemDetail.TegataKijitsu: SetInitialData(item, 7, 8); item.DateStyle = DateStyle.Period; break;
                        // FontSize is likewise set after SetInitialData, so 1 is the value that
                        // remains.
                        case ShiharaiItemDetail.TegataNo: SetInitialData(item, 6, 20); item.FontSize = 1; break;
                        case ShiharaiItemDetail.Price: SetInitialData(item, 4, 9); break;
                        case ShiharaiItemDetail.ShiharaiTekiyou: SetInitialData(item, 6, 30); break;
                        case ShiharaiItemDetail.Seisanbi1: SetInitialData(item, 7, 2, 0, 3, 0); break;
                        case ShiharaiItemDetail.Seisanbi2: SetInitialData(item, 7, 2, 0, 4, 0); break;
                        case ShiharaiItemDetail.Seisanbi3: SetInitialData(item, 7, 2, 0, 5, 0); break;
                        case ShiharaiItemDetail.ShiireDenpyouNo: SetInitialData(item, 0, 6); break;

                        // The second argument comes from BaseSetting.ProductCodeDigit rather than
                        // a constant, so BaseSetting must be available when this item is
                        // initialised.
                        case ShiharaiItemDetail.ProductCode: SetInitialData(item, 6, item.BaseSetting.ProductCodeDigit); break;

                        // ProductName has no body and falls through, so it gets the same 6, 36 as
                        // ProductName2.
                        case ShiharaiItemDetail.ProductName: // .Through
                        case ShiharaiItemDetail.ProductName2: SetInitialData(item, 6, 36); break;
                        case ShiharaiItemDetail.SerialNumber: SetInitialData(item, 6, 36); break;
                        case ShiharaiItemDetail.Color: SetInitialData(item, 6, 7); break;
                        case ShiharaiItemDetail.Size: SetInitialData(item, 6, 5); break;
                        // Irisuu and HakoSuu both turn PrintZero off after SetInitialData.
                        case ShiharaiItemDetail.Irisuu: SetInitialData(item, 3, 4); item.PrintZero = false; break;
                        case ShiharaiItemDetail.HakoSuu: SetInitialData(item, 3, 4); item.PrintZero = false; break;

                        // Amount falls through to TaniKubun1Amount, and Unit falls through to
                        // TaniKubun1Unit, so each pair is initialised identically.
                        case ShiharaiItemDetail.Amount: // .Through
                        case ShiharaiItemDetail.TaniKubun1Amount: SetInitialData(item, 3, 7); break;
                        case ShiharaiItemDetail.Unit: // .Through
                        case ShiharaiItemDetail.TaniKubun1Unit: SetInitialData(item, 6, 4); break;

                        case ShiharaiItemDetail.UnitPrice:SetInitialData(item, 2, 9); break;
                        case ShiharaiItemDetail.ShiirePrice: SetInitialData(item, 4, 9); break;
                        case ShiharaiItemDetail.Remark: SetInitialData(item, 6, 20); break;

                        case ShiharaiItemDetail.Zeiku: SetInitialData(item, 6, 6); break;
                        case ShiharaiItemDetail.ZeikomiKu: SetInitialData(item, 6, 1); break;
                        case ShiharaiItemDetail.MeisaiSotozei: SetInitialData(item, 4, 9); break;
                        case ShiharaiItemDetail.MeisaiUchizei: SetInitialData(item, 4, 9); break;
                        case ShiharaiItemDetail.ShiireTekiyou: SetInitialData(item, 6, 30); break;
                        case ShiharaiItemDetail.DenpyouTotal: SetInitialData(item, 4, 9); break;
                        case ShiharaiItemDetail.DenpyouShouhizei: SetInitialData(item, 4, 9); break;
                        case ShiharaiItemDetail.Product1: SetInitialData(item, 10, 10); break;
                        case ShiharaiItemDetail.Product2: SetInitialData(item, 10, 10); break;
                        case ShiharaiItemDetail.Product3: SetInitialData(item, 10, 10); break;
                        case ShiharaiItemDetail.Stocks1: SetInitialData(item, 10, 10); break;
                        case ShiharaiItemDetail.Stocks2: SetInitialData(item, 10, 10); break;
                        case ShiharaiItemDetail.Stocks3: SetInitialData(item, 10, 10); break;
                        case ShiharaiItemDetail.DenpyouNoSub: SetInitialData(item, 6, 16); break;
                        case ShiharaiItemDetail.ProductCode2: SetInitialData(item, 6, 20); break;
                        case ShiharaiItemDetail.ProductCode3: SetInitialData(item, 6, 20); break;
                        case ShiharaiItemDetail.NyukaName: SetInitialData(item, 6, 36, 0, 2, 0); break;
                        case ShiharaiItemDetail.NyukaTotal: SetInitialData(item, 4, 9); break;

                        case ShiharaiItemDetail.Total1: SetInitialData(item, 5, 10); break;
                        case ShiharaiItemDetail.Total2: SetInitialData(item, 5, 10); break;
                        case ShiharaiItemDetail.Total3: SetInitialData(item, 5, 10); break;
                        case ShiharaiItemDetail.Total4: SetInitialData(item, 5, 10); break;

                        case ShiharaiItemDetail.Zeiritsu: SetInitialData(item, 13, 6); break;
                        case ShiharaiItemDetail.TaniKubun: SetInitialData(item, 6, 10); break;
                        case ShiharaiItemDetail.TaniComment: SetInitialData(item, 6, 36); break;
                        // LotNoKeta is read through BaseSetting.BESysInfo and cast to int before
                        // it is passed, so both objects must be non-null here.
                        case ShiharaiItemDetail.LotNo: SetInitialData(item, 6, (int)item.BaseSetting.BESysInfo.LotNoKeta); break;
                        case ShiharaiItemDetail.LotYukoKigen: SetInitialData(item, 7, 6, 0, 0, 0); break;

                        // ZeiUchiwake uses the five-argument form with 1 as its fourth value,
                        // unlike NyukaName's 2.
                        case ShiharaiItemDetail.ZeiUchiwake: SetInitialData(item, 6, 36, 0, 1, 0); break;
                    }
                }

                /// <summary>
                /// 支払書固定項目の初期化情報を取得します。
                /// </summary>
                /// <param name="item">出力書式アイテム</param>
                private static new void InitParameterShiharaiFixText(FormatItemTextShiharai item) {
                    // Every fixed-text item gets the same 8, 36, whatever its revision value.
                    SetInitialData(item, 8, 36);
                }
            }

            /// <summary>
            /// バーコードの初期化情報クラスです。
            /// </summary>
            private class BarCode : InitCore {

                /// <summary>
                /// バーコード項目の初期化情報を設定します。
                /// </summary>
                /// <param name="item">出力書式アイテム</param>
                internal static new void InitParameterBarCode(FormatItemTextBarCode item) {
                    // Fixed-text barcode items get the same 8, 36 as Shiharai fixed text. They
                    // return before GetItemRevNo is read, so their revision value never selects a
                    // case below.
                    if (item.ItemType == BarcodeItemType.FixText) {
                        SetInitialData(item, 8, 36);
                        return;
                    }
                    
                    BarCodeItem currentItemType = (BarCodeItem)(item.GetItemRevNo());
                    switch (currentItemType) {
                        case BarCodeItem.SyohinCode:
                            // The digit count starts at ProductCodeDigit and is then widened
                            // according to the format's barcode type.
                            int digit = item.BaseSetting.ProductCodeDigit;

                            // The barcode is the item with RevNo 0 that Find returns. If Find
                            // returns nothing, or the match is not a FormatItemBarCode, the
                            // as-cast gives null and digit stays at ProductCodeDigit.
                            FormatItemBarCode itemBarCode = item.Controller.ItemsCollection.Find(delegate(FormatItemBase bar) {
                                return bar.RevNo == 0;
                            }) as FormatItemBarCode;

                            if (itemBarCode != null) {
                                // For JAN, only 7 and 12 are raised by one: 7 becomes 8 and 12
                                // becomes 13, the two standard JAN lengths. Any other value, 13
                                // included, is left unchanged.
                                if (itemBarCode.BarCodeType == KonBarCodeType.JAN) {
                                    if (digit == 7 || digit == 12) {
                                        digit += 1;
                                    }
                                } else if (itemBarCode.BarCodeType == KonBarCodeType.NW7) {
                                    // For NW7, any start/stop type other than None adds two, so 10
                                    // becomes 12.
                                    if (itemBarCode.StartStopCodeType != StartStopCode.None) {
                                        digit += 2;
                                    }
                                } else if (itemBarCode.BarCodeType == KonBarCodeType.CODE39) {
                                    // For CODE39 the check digit is only counted inside the
                                    // start/stop branch. With start/stop, 10 becomes 12, or 13 if
                                    // CheckDigit is also true. Without start/stop, CheckDigit is
                                    // ignored and 10 stays 10.
                                    if (itemBarCode.AddStartStopCode == true) {
                                        // スタート＆ストップコードのぶんをたす
                                        digit += 2;
                                        if (itemBarCode.CheckDigit == true) {
                                            digit += 1;
                                        }
                                    } 
                                }
                            }
                            // The adjusted digit is passed in all cases, including when no barcode
                            // item was found.
                            SetInitialData(item, 6, digit);
                            break;
                        case BarCodeItem.SyohinCode2: SetInitialData(item, 6, 20); break;
                        case BarCodeItem.SyohinCode3: SetInitialData(item, 6, 20); break;
                        case BarCodeItem.SyohinMei: // .Through
                        // SyohinMei falls through, so both product-name items get 6, 36, 0, 18, 0.
                        // KikakuKataban uses the same values below.
                        case BarCodeItem.SyohinMei2: SetInitialData(item, 6, 36, 0, 18, 0); break;
                        case BarCodeItem.SyohinMeiGedan: // .Through
                        case BarCodeItem.SyohinMei2Gedan:
                            // Both Gedan product-name items take their value from the
                            // PrintCondition2 of the item that GetPrevious returns for this RevNo.
                            // That preceding item must exist and already hold its value.
                            FormatItemTextBase prevItem = item.GetPrevious(item.RevNo);
                            SetInitialData(item, 6, prevItem.PrintCondition2); 
                            break;
                        case BarCodeItem.KikakuKataban: SetInitialData(item, 6, 36, 0, 18, 0); break;
                        case BarCodeItem.KikakuKatabanGedan:
                            // KikakuKatabanGedan follows the same rule, copying PrintCondition2
                            // from its preceding item.
                            FormatItemTextBase prevItem2 = item.GetPrevious(item.RevNo);
                            SetInitialData(item, 6, prevItem2.PrintCondition2); 
                            break;
                        case BarCodeItem.Color: SetInitialData(item, 6, 7); break;
                        case BarCodeItem.Size: SetInitialData(item, 6, 5); break;
                        // As with Shiharai Irisuu, PrintZero is turned off after SetInitialData.
                        case BarCodeItem.Irisu: SetInitialData(item, 3, 4); item.PrintZero = false; break;
                        case BarCodeItem.Tani: SetInitialData(item, 6, 4); break;
                        case BarCodeItem.SyohinKomoku1: SetInitialData(item, 10, 10); break;
                        case BarCodeItem.SyohinKomoku2: SetInitialData(item, 10, 10); break;
                        case BarCodeItem.SyohinKomoku3: SetInitialData(item, 10, 10); break;
                        // All sixteen price cases, from HyojunKakakuKomi through ShireGenkaNuki,
                        // fall through to one call with 2, 9. These are the same values as
                        // Shiharai UnitPrice.
                        case BarCodeItem.HyojunKakakuKomi: // .Through
                        case BarCodeItem.HyojunKakakuNuki: // .Through
                        case BarCodeItem.GenkaKomi: // .Through
                        case BarCodeItem.GenkaNuki: // .Through
                        case BarCodeItem.Baika1Komi: // .Through
                        case BarCodeItem.Baika1Nuki: // .Through
                        case BarCodeItem.Baika2Komi: // .Through
                        case BarCodeItem.Baika2Nuki: // .Through
                        case BarCodeItem.Baika3Komi: // .Through
                        case BarCodeItem.Baika3Nuki: // .Through
                        case BarCodeItem.Baika4Komi: // .Through
                        case BarCodeItem.Baika4Nuki: // .Through
                        case BarCodeItem.Baika5Komi: // .Through
                        case BarCodeItem.Baika5Nuki: // .Through
                        case BarCodeItem.ShireGenkaKomi: // .Through
                        case BarCodeItem.ShireGenkaNuki:
                            SetInitialData(item, 2, 9); break;
                        // Zeiritsu and ShireZeiritsu share 13, 6, matching the Shiharai Zeiritsu
                        // item.
                        case BarCodeItem.Zeiritsu: // .Through
                        case BarCodeItem.ShireZeiritsu: SetInitialData(item, 13, 6); break;
                    }
                }
            }
        }


    }
}
