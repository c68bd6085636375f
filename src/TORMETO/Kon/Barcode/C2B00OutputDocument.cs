/*
 * Turns product records into the printed values of a layout-driven output document, one item at a
 * time. Before each record is printed, OnBeforeRecordOutput runs DivideText on every entity in it.
 * DivideText fills the _Top and _Bottom fields for product names and spec text using the base
 * class's two-tier settings, and SetDisplayValue later reads those fields. SetDisplayValue first
 * applies two visibility gates: the gross-profit user flag, then IsEnableItem's table of master
 * type and system type. It then picks the entity value for the item. Numeric items pass through
 * DrawDecimalItem, with an optional yen prefix and a marker suffix cut to fit the item's display
 * width.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TORMETO.Kon.BusinessEntity;
using TORMETO.OutputTools;
using TORMETO.Kon.Tools;
using TORMETO.BaseFramework;
using TORMETO.Kon.Common;
using TORMETO.UITools;
using TORMETO.Kon.Client.Format.Output;

namespace TORMETO.Kon.Barcode
{
    /// <summary>製品情報出力ドキュメントクラスを表します</summary>
    public class C2B00OutputDocument : C2B00OutputDocumentBook
    {
        /// <overloads>初期化処理を行うコンストラクタをオーバーロードにより実装します</overloads>
        /// <summary>既定値を使用してクラスの新しいインスタンスを初期化します</summary>
        /// <param name="beRAYCollection">レイアウト情報のコレクション</param>
        /// <param name="sysInfo">システム情報</param>
        public C2B00OutputDocument(List<BERAY> beRAYCollection, BESysInfo sysInfo)
            : base(sysInfo)
        {
            // The same sysInfo also goes to the base constructor. SetDisplayValue reads this
            // property for the gross-profit flag, the decimal digits of the product-item fields
            // and the reduced-rate mark.
            this.SysInfo = sysInfo;
            // DivideText searches this layout list (through m_BERAYCollection) for the entry that
            // chooses which product name is split.
            this.BERAYCollection = beRAYCollection;
        }

        /// <summary>帳票更新時に表示を設定します</summary>
        /// <param name="entity">1行分の出力値</param>        
        /// <param name="context">帳票コンテキスト</param>
        /// <param name="ray">レイアウト情報</param>
        protected override void SetDisplayValue(BEC2B00Output entity,
                                                              DocumentContext context, BERAY ray)
        {
            // A null row leaves the item's Value untouched rather than blanking it.
            if (entity == null)
            {
                return;
            }

            // Only GenkaKomi and GenkaNuki are hidden for users without the gross-profit flag.
            // This check runs before IsEnableItem, so those two items stay blank for such users
            // whatever the master type.
            if (!SysInfo.IsArariekiUser && IsArariInvisible(context.Item.Name))
            {
                // Hidden items are set to an empty string rather than skipped, so nothing from an
                // earlier row remains in the item.
                context.Item.Value = string.Empty;
                return;
            }

            // IsEnableItem returns false for any item name it does not list for the row's master
            // type, so such items come out empty here.
            if (!IsEnableItem(entity.MasterKubun, entity.SystemKubun, context.Item.Name))
            {
                context.Item.Value = string.Empty;
                return;
            }

            // 項目設定        
            decimal value = 0;
            // This is the default digit setting for every numeric item. SyohinKomoku1 to 3 replace
            // it with the system-wide digits, and Irisu replaces it with the row's own IrisuKeta.
            Digit digit = entity.TankaKeta;
            // ray_intg5 on the layout entry picks the symbol style. A value of 1 adds the (込), (抜)
            // or 入 suffix to numeric items. For SyohinCode, 1, 2 and 3 choose round, square or
            // angle brackets.
            int KigouKeisiki = ray.ray_intg5;
            // Prefix and suffix stay empty unless a price case sets them. Only a non-empty one
            // triggers the width trimming after the switch.
            string prefix = string.Empty;
            string suffix = string.Empty;

            // Text cases write Value directly, and the later decimal step ignores them. Numeric
            // cases only set value, digit, prefix and suffix, and the formatting happens after the
            // switch. An item name with no case here and no place in IsDecimalKomoku keeps
            // whatever Value it already had.
            switch (context.Item.Name)
            {
                #region 項目設定
                case C2B00OutputItem.Barcode:
                    context.Item.Value = entity.TargetCode;
                    break;
                // Every tax-included (Komi) and tax-excluded (Nuki) price follows the same
                // pattern. The suffix depends only on symbol style 1. The yen prefix depends only
                // on whether the layout format string already contains the yen character.
                case C2B00OutputItem.Baika1Komi:
                    value = entity.Baika1Komi;
                    if (KigouKeisiki == 1)
                    {
                        suffix = StringSuffix.Komi;
                    }
                    if (context.Item.Format.Contains(StringPrefix.Yen))
                    {
                        prefix = StringPrefix.Yen;
                    }
                    break;
                case C2B00OutputItem.Baika1Nuki:
                    value = entity.Baika1Nuki;
                    if (KigouKeisiki == 1)
                    {
                        suffix = StringSuffix.Nuki;
                    }
                    if (context.Item.Format.Contains(StringPrefix.Yen))
                    {
                        prefix = StringPrefix.Yen;
                    }
                    break;
                case C2B00OutputItem.Baika2Komi:
                    value = entity.Baika2Komi;
                    if (KigouKeisiki == 1)
                    {
                        suffix = StringSuffix.Komi;
                    }
                    if (context.Item.Format.Contains(StringPrefix.Yen))
                    {
                        prefix = StringPrefix.Yen;
                    }
                    break;
                case C2B00OutputItem.Baika2Nuki:
                    value = entity.Baika2Nuki;
                    if (KigouKeisiki == 1)
                    {
                        suffix = StringSuffix.Nuki;
                    }
                    if (context.Item.Format.Contains(StringPrefix.Yen))
                    {
                        prefix = StringPrefix.Yen;
                    }
                    break;
                case C2B00OutputItem.Baika3Komi:
                    value = entity.Baika3Komi;
                    if (KigouKeisiki == 1)
                    {
                        suffix = StringSuffix.Komi;
                    }
                    if (context.Item.Format.Contains(StringPrefix.Yen))
                    {
                        prefix = StringPrefix.Yen;
                    }
                    break;
                case C2B00OutputItem.Baika3Nuki:
                    value = entity.Baika3Nuki;
                    if (KigouKeisiki == 1)
                    {
                        suffix = StringSuffix.Nuki;
                    }
                    if (context.Item.Format.Contains(StringPrefix.Yen))
                    {
                        prefix = StringPrefix.Yen;
                    }
                    break;
                case C2B00OutputItem.Baika4Komi:
                    value = entity.Baika4Komi;
                    if (KigouKeisiki == 1)
                    {
                        suffix = StringSuffix.Komi;
                    }
                    if (context.Item.Format.Contains(StringPrefix.Yen))
                    {
                        prefix = StringPrefix.Yen;
                    }
                    break;
                case C2B00OutputItem.Baika4Nuki:
                    value = entity.Baika4Nuki;
                    if (KigouKeisiki == 1)
                    {
                        suffix = StringSuffix.Nuki;
                    }
                    if (context.Item.Format.Contains(StringPrefix.Yen))
                    {
                        prefix = StringPrefix.Yen;
                    }
                    break;
                case C2B00OutputItem.Baika5Komi:
                    value = entity.Baika5Komi;
                    if (KigouKeisiki == 1)
                    {
                        suffix = StringSuffix.Komi;

                    }
                    if (context.Item.Format.Contains(StringPrefix.Yen))
                    {
                        prefix = StringPrefix.Yen;
                    }
                    break;
                case C2B00OutputItem.Baika5Nuki:
                    value = entity.Baika5Nuki;
                    if (KigouKeisiki == 1)
                    {
                        suffix = StringSuffix.Nuki;
                    }
                    if (context.Item.Format.Contains(StringPrefix.Yen))
                    {
                        prefix = StringPrefix.Yen;
                    }
                    break;
                // Text attributes are copied as they are, with no width trimming in this method.
                case C2B00OutputItem.Color:
                    context.Item.Value = entity.Color;
                    break;
                case C2B00OutputItem.GenkaKomi:
                    value = entity.GenkaKomi;
                    if (KigouKeisiki == 1)
                    {
                        suffix = StringSuffix.Komi;
                    }
                    if (context.Item.Format.Contains(StringPrefix.Yen))
                    {
                        prefix = StringPrefix.Yen;
                    }
                    break;
                case C2B00OutputItem.GenkaNuki:
                    value = entity.GenkaNuki;
                    if (KigouKeisiki == 1)
                    {
                        suffix = StringSuffix.Nuki;
                    }
                    if (context.Item.Format.Contains(StringPrefix.Yen))
                    {
                        prefix = StringPrefix.Yen;
                    }
                    break;
                case C2B00OutputItem.HyojunKakakuKomi:
                    value = entity.HyojunKakakuKomi;
                    if (KigouKeisiki == 1)
                    {
                        suffix = StringSuffix.Komi;
                    }
                    if (context.Item.Format.Contains(StringPrefix.Yen))
                    {
                        prefix = StringPrefix.Yen;
                    }
                    break;
                case C2B00OutputItem.HyojunKakakuNuki:
                    value = entity.HyojunKakakuNuki;
                    if (KigouKeisiki == 1)
                    {
                        suffix = StringSuffix.Nuki;
                    }
                    if (context.Item.Format.Contains(StringPrefix.Yen))
                    {
                        prefix = StringPrefix.Yen;
                    }
                    break;
                // The _Top and _Bottom spec fields are filled by DivideText, not read from the
                // source data.
                case C2B00OutputItem.KikakuKataban_Top:
                    context.Item.Value = entity.KikakuKataban_Top;
                    break;
                case C2B00OutputItem.KikakuKataban_Bottom:
                    context.Item.Value = entity.KikakuKataban_Bottom;
                    break;
                case C2B00OutputItem.ShireTankaKomi:
                    value = entity.ShireTankaKomi;
                    if (KigouKeisiki == 1)
                    {
                        suffix = StringSuffix.Komi;
                    }
                    if (context.Item.Format.Contains(StringPrefix.Yen))
                    {
                        prefix = StringPrefix.Yen;
                    }
                    break;
                case C2B00OutputItem.ShireTankaNuki:
                    value = entity.ShireTankaNuki;
                    if (KigouKeisiki == 1)
                    {
                        suffix = StringSuffix.Nuki;
                    }
                    if (context.Item.Format.Contains(StringPrefix.Yen))
                    {
                        prefix = StringPrefix.Yen;
                    }
                    break;
                case C2B00OutputItem.Size:
                    context.Item.Value = entity.Size;
                    break;
                // The product code is fitted to the item width before the brackets are added, so
                // the bracketed result uses exactly DisplayDigits columns.
                case C2B00OutputItem.SyohinCode:
                    string syohinCode = entity.SyohinCode;
                    int keta = context.Item.DisplayDigits;
                    // Any non-zero style, including values other than 1 to 3, keeps two columns
                    // free for brackets. For style 2 with DisplayDigits 8, keta becomes 6.
                    if (KigouKeisiki != 0)
                    {
                        keta -= 2;
                    }
                    // The code is padded with spaces to keta and then cut to keta. For example,
                    // "AB12" with keta 6 becomes "AB12" plus two spaces, and style 2 then gives
                    // "[AB12  ]", eight columns in all.
                    syohinCode = StringTool.GetStartSubString(StringTool.PadRightSpace(syohinCode, keta), keta);
                    // Style 0, or a style above 3, leaves the padded code without brackets.
                    switch (KigouKeisiki)
                    {
                        case 1:
                            syohinCode = "(" + syohinCode + ")";
                            break;
                        case 2:
                            syohinCode = "[" + syohinCode + "]";
                            break;
                        case 3:
                            syohinCode = "<" + syohinCode + ">";
                            break;
                        default:
                            // 何もしない
                            break;
                    }
                    context.Item.Value = syohinCode;
                    break;
                case C2B00OutputItem.SyohinCode2:
                    context.Item.Value = entity.SyohinCode2;
                    break;
                case C2B00OutputItem.SyohinCode3:
                    context.Item.Value = entity.SyohinCode3;
                    break;
                // The product-item fields take their decimal digits from the system settings, not
                // from the row's price digits.
                case C2B00OutputItem.SyohinKomoku1:
                    value = entity.SyohinKomoku1;
                    digit = SysInfo.SyohinKomoku1SyosuKeta;
                    break;
                case C2B00OutputItem.SyohinKomoku2:
                    value = entity.SyohinKomoku2;
                    digit = SysInfo.SyohinKomoku2SyosuKeta;
                    break;
                case C2B00OutputItem.SyohinKomoku3:
                    value = entity.SyohinKomoku3;
                    digit = SysInfo.SyohinKomoku3SyosuKeta;
                    break;
                case C2B00OutputItem.SyohinKubun1:
                    context.Item.Value = entity.SyohinKubun1;
                    break;
                case C2B00OutputItem.SyohinKubun2:
                    context.Item.Value = entity.SyohinKubun2;
                    break;
                case C2B00OutputItem.SyohinKubun3:
                    context.Item.Value = entity.SyohinKubun3;
                    break;
                case C2B00OutputItem.SyohinKubun4:
                    context.Item.Value = entity.SyohinKubun4;
                    break;
                case C2B00OutputItem.SyohinKubun5:
                    context.Item.Value = entity.SyohinKubun5;
                    break;
                case C2B00OutputItem.SyohinMei_Top:
                    // DivideText uses ray_intg33 on the layout to choose between the first and
                    // second product name, and splits that name into SyohinMei_Top and
                    // SyohinMei_Bottom.
                    context.Item.Value = entity.SyohinMei_Top;
                    break;
                case C2B00OutputItem.SyohinMei_Bottom:
                    context.Item.Value = entity.SyohinMei_Bottom;
                    break;
                case C2B00OutputItem.SyohinMei2_Top:
                    context.Item.Value = entity.SyohinMei2_Top;
                    break;
                case C2B00OutputItem.SyohinMei2_Bottom:
                    context.Item.Value = entity.SyohinMei2_Bottom;
                    break;
                case C2B00OutputItem.Tani:
                    context.Item.Value = entity.Tani;
                    break;
                case C2B00OutputItem.ZeikomiKubun:
                    context.Item.Value = entity.ZeikomiKubun;
                    break;
                // Irisu is the only numeric item that gets the 入 suffix. It never gets a yen
                // prefix.
                case C2B00OutputItem.Irisu:
                    if (KigouKeisiki == 1)
                    {
                        suffix = StringSuffix.Iri;
                    }
                    value = entity.Irisu;
                    digit = entity.IrisuKeta;
                    break;
                // The tax rate items return straight after DrawZeiritsu. Their value set here is
                // final, so the decimal formatting below does not run for them even though
                // IsDecimalKomoku lists them.
                case C2B00OutputItem.Zeiritsu:
                    context.Item.Value = entity.Zeiritsu;
                    // The flag passed in is true only when the row's sales tax kind is the reduced
                    // rate. DrawZeiritsu receives the system's reduced-rate mark with it.
                    OutputTool.DrawZeiritsu(context, ray, entity.UriageZeiSyubetsu == TaxKind.Keigen, SysInfo.KeigenZeiritsuMark);
                    return;
                case C2B00OutputItem.ShireZeiritsu:
                    context.Item.Value = entity.ShireZeiritsu;
                    // This works like the sales rate above, but uses the purchase tax kind.
                    OutputTool.DrawZeiritsu(context, ray, entity.ShireZeiSyubetsu == TaxKind.Keigen, SysInfo.KeigenZeiritsuMark);
                    return;
                #endregion
            }

            // Only the numeric items reach this step. Each one has value, digit and, for prices,
            // prefix and suffix set by its case above.
            if (IsDecimalKomoku(context.Item.Name))
            {
                // DrawDecimalItem is a base class method. It turns value into text using the
                // chosen digit setting and the item's context.
                string itemValue = DrawDecimalItem(context, value, digit);
                if (!string.IsNullOrEmpty(prefix) || !string.IsNullOrEmpty(suffix))
                {
                    // The number gets the display width minus the width of the added marks. For
                    // example, with DisplayDigits 12 and a combined prefix and suffix width of 5,
                    // keta is 7 and GetSubstringMoney cuts the number to that width.
                    int keta = context.Item.DisplayDigits;
                    keta -= StringTool.GetStringWidth(prefix + suffix);
                    itemValue = OutputUtilityEx.GetSubstringMoney(itemValue, keta);
                }
                // The marks are added after trimming, so they are never cut off. When neither mark
                // is set, the untrimmed DrawDecimalItem text is used as it is.
                context.Item.Value = prefix + itemValue + suffix;
            }
        }

        /// <summary>
        /// 小数点表示項目か判定する
        /// </summary>
        /// <param name="name">項目名</param>
        /// <returns>true:小数点表示項目や、false:小数点表示項目以外</returns>
        private bool IsDecimalKomoku(string name)
        {
            // Item names with no case here fall through to false. These include the text items,
            // Barcode and SyohinCode.
            switch (name)
            {
                case C2B00OutputItem.Baika1Komi:
                case C2B00OutputItem.Baika1Nuki:
                case C2B00OutputItem.Baika2Komi:
                case C2B00OutputItem.Baika2Nuki:
                case C2B00OutputItem.Baika3Komi:
                case C2B00OutputItem.Baika3Nuki:
                case C2B00OutputItem.Baika4Komi:
                case C2B00OutputItem.Baika4Nuki:
                case C2B00OutputItem.Baika5Komi:
                case C2B00OutputItem.Baika5Nuki:
                case C2B00OutputItem.GenkaKomi:
                case C2B00OutputItem.GenkaNuki:
                case C2B00OutputItem.HyojunKakakuKomi:
                case C2B00OutputItem.HyojunKakakuNuki:
                case C2B00OutputItem.ShireTankaKomi:
                case C2B00OutputItem.ShireTankaNuki:
                case C2B00OutputItem.SyohinKomoku1:
                case C2B00OutputItem.SyohinKomoku2:
                case C2B00OutputItem.SyohinKomoku3:
                case C2B00OutputItem.Zeiritsu:
                case C2B00OutputItem.Irisu:
                case C2B00OutputItem.ShireZeiritsu:
                    return true;
            }
            return false;
        }

        /// <summary>粗利益を扱わないユーザには表示しない項目かを判別する</summary>
        /// <param name="name">チェック対象の項目名</param>
        /// <returns>true:表示しない項目、false:表示しない項目以外を指定する</returns>
        private bool IsArariInvisible(string name)
        {
            // Only the two cost price items count as gross-profit data here.
            if(name == C2B00OutputItem.GenkaKomi || name == C2B00OutputItem.GenkaNuki)
            {
                return true;
            }
            return false;
        }

        /// <summary>マスタ区分、システム区分から制御する必要がある項目かを判別する</summary>
        /// <param name="masterType">マスタ区分</param>
        /// <param name="systype">システム区分</param>
        /// <param name="name">チェック対象の項目名</param>
        /// <returns>true:表示項目、false:非表示項目</returns>
        private bool IsEnableItem(MasterType masterType, SystemType systype, string name)
        {
            // Sale prices are turned off only for the Purchase system type. Any other system type,
            // including ones not named here, keeps them.
            bool enableBaika = (systype != SystemType.Purchase);
            // Purchase unit prices are turned off only for the Sales system type.
            bool enableTanka = (systype != SystemType.Sales);

            // Each master type whitelists its own items. Barcode, the product codes and the
            // product names are allowed for all five listed types. A master type not listed
            // returns false for every item.
            switch (masterType)
            {
                case MasterType.Common:
                    switch (name)
                    {
                        // バーコード
                        case C2B00OutputItem.Barcode:
                        // 商品コード内容
                        case C2B00OutputItem.SyohinCode:
                        case C2B00OutputItem.SyohinCode2:
                        case C2B00OutputItem.SyohinCode3:
                        // 商品名内容
                        case C2B00OutputItem.SyohinMei_Top:
                        case C2B00OutputItem.SyohinMei_Bottom:
                        case C2B00OutputItem.SyohinMei2_Top:
                        case C2B00OutputItem.SyohinMei2_Bottom:
                        // 色/規格
                        case C2B00OutputItem.Color:
                        // The common master is the only type that shows Color, KikakuKataban, Size
                        // and the SyohinKomoku fields.
                        case C2B00OutputItem.GenkaKomi:
                        case C2B00OutputItem.GenkaNuki:
                        case C2B00OutputItem.Irisu:
                        case C2B00OutputItem.KikakuKataban_Top:
                        case C2B00OutputItem.KikakuKataban_Bottom:
                        case C2B00OutputItem.Size:
                        case C2B00OutputItem.Tani:
                        // 商品項目
                        case C2B00OutputItem.SyohinKomoku1:
                        case C2B00OutputItem.SyohinKomoku2:
                        case C2B00OutputItem.SyohinKomoku3:
                        // 税率
                        case C2B00OutputItem.Zeiritsu:
                        case C2B00OutputItem.ShireZeiritsu:
                            // 上記は常に表示
                            return true;
                        case C2B00OutputItem.Baika1Komi:
                        case C2B00OutputItem.Baika1Nuki:
                        case C2B00OutputItem.Baika2Komi:
                        case C2B00OutputItem.Baika2Nuki:
                        case C2B00OutputItem.Baika3Komi:
                        case C2B00OutputItem.Baika3Nuki:
                        case C2B00OutputItem.Baika4Komi:
                        case C2B00OutputItem.Baika4Nuki:
                        case C2B00OutputItem.Baika5Komi:
                        case C2B00OutputItem.Baika5Nuki:
                        case C2B00OutputItem.HyojunKakakuKomi:
                        case C2B00OutputItem.HyojunKakakuNuki:
                            // 価格は売上のみ
                            return enableBaika;
                        // Under the common master, purchase unit prices are allowed unless the
                        // system type is Sales.
                        case C2B00OutputItem.ShireTankaKomi:
                        case C2B00OutputItem.ShireTankaNuki:
                            // 単価は仕入のみ
                            return enableTanka;
                        default:
                            // 上記以外は常に非表示
                            return false;
                    }
                // The warehouse master adds cost prices but leaves out Color, spec, size, unit,
                // Irisu and the product-item fields.
                case MasterType.Souko:
                    switch (name)
                    {
                        // バーコード
                        case C2B00OutputItem.Barcode:
                        // 商品コード内容
                        case C2B00OutputItem.SyohinCode:
                        case C2B00OutputItem.SyohinCode2:
                        case C2B00OutputItem.SyohinCode3:
                        // 商品名内容
                        case C2B00OutputItem.SyohinMei_Top:
                        case C2B00OutputItem.SyohinMei_Bottom:
                        case C2B00OutputItem.SyohinMei2_Top:
                        case C2B00OutputItem.SyohinMei2_Bottom:
                        // 原価
                        case C2B00OutputItem.GenkaKomi:
                        case C2B00OutputItem.GenkaNuki:
                        // 税率
                        case C2B00OutputItem.Zeiritsu:
                        case C2B00OutputItem.ShireZeiritsu:
                            // 上記は常に表示
                            return true;
                        case C2B00OutputItem.Baika1Komi:
                        case C2B00OutputItem.Baika1Nuki:
                        case C2B00OutputItem.Baika2Komi:
                        case C2B00OutputItem.Baika2Nuki:
                        case C2B00OutputItem.Baika3Komi:
                        case C2B00OutputItem.Baika3Nuki:
                        case C2B00OutputItem.Baika4Komi:
                        case C2B00OutputItem.Baika4Nuki:
                        case C2B00OutputItem.Baika5Komi:
                        case C2B00OutputItem.Baika5Nuki:
                        case C2B00OutputItem.HyojunKakakuKomi:
                        case C2B00OutputItem.HyojunKakakuNuki:
                            // 価格は売上のみ
                            return enableBaika;
                        case C2B00OutputItem.ShireTankaKomi:
                        case C2B00OutputItem.ShireTankaNuki:
                            // 単価は仕入のみ
                            return enableTanka;
                        default:
                            // 上記以外は常に非表示
                            return false;
                    }
                // The purchase master allows sale prices under the same system rule. It has no
                // case for the purchase unit price items, so they reach the default and stay
                // hidden.
                case MasterType.Shiire:
                    switch (name)
                    {
                        // バーコード
                        case C2B00OutputItem.Barcode:
                        // 商品コード内容
                        case C2B00OutputItem.SyohinCode:
                        case C2B00OutputItem.SyohinCode2:
                        case C2B00OutputItem.SyohinCode3:
                        // 商品名内容
                        case C2B00OutputItem.SyohinMei_Top:
                        case C2B00OutputItem.SyohinMei_Bottom:
                        case C2B00OutputItem.SyohinMei2_Top:
                        case C2B00OutputItem.SyohinMei2_Bottom:
                        // 税率
                        case C2B00OutputItem.Zeiritsu:
                        case C2B00OutputItem.ShireZeiritsu:
                            // 上記は常に表示
                            return true;
                        case C2B00OutputItem.Baika1Komi:
                        case C2B00OutputItem.Baika1Nuki:
                        case C2B00OutputItem.Baika2Komi:
                        case C2B00OutputItem.Baika2Nuki:
                        case C2B00OutputItem.Baika3Komi:
                        case C2B00OutputItem.Baika3Nuki:
                        case C2B00OutputItem.Baika4Komi:
                        case C2B00OutputItem.Baika4Nuki:
                        case C2B00OutputItem.Baika5Komi:
                        case C2B00OutputItem.Baika5Nuki:
                        case C2B00OutputItem.HyojunKakakuKomi:
                        case C2B00OutputItem.HyojunKakakuNuki:
                            // 価格は売上のみ
                            return enableBaika;
                        // This default also catches ShireTankaKomi and ShireTankaNuki.
                        default:
                            // 上記以外は常に非表示
                            return false;
                    }
                // The shelf-number master shows only codes, names and tax rates, and no prices of
                // any kind.
                case MasterType.Tanaban:
                    switch (name)
                    {
                        // バーコード
                        case C2B00OutputItem.Barcode:
                        // 商品コード内容
                        case C2B00OutputItem.SyohinCode:
                        case C2B00OutputItem.SyohinCode2:
                        case C2B00OutputItem.SyohinCode3:
                        // 商品名内容
                        case C2B00OutputItem.SyohinMei_Top:
                        case C2B00OutputItem.SyohinMei_Bottom:
                        case C2B00OutputItem.SyohinMei2_Top:
                        case C2B00OutputItem.SyohinMei2_Bottom:
                        // 税率
                        case C2B00OutputItem.Zeiritsu:
                        case C2B00OutputItem.ShireZeiritsu:
                            // 上記は常に表示
                            return true;
                        default:
                            // 上記以外は常に非表示
                            return false;
                    }
                // The Irisu master is the only type without tax rate items. It adds Irisu and Tani
                // to the codes and names.
                case MasterType.Irisu:
                    switch (name)
                    {
                        // バーコード
                        case C2B00OutputItem.Barcode:
                        // 商品コード内容
                        case C2B00OutputItem.SyohinCode:
                        case C2B00OutputItem.SyohinCode2:
                        case C2B00OutputItem.SyohinCode3:
                        // 商品名内容
                        case C2B00OutputItem.SyohinMei_Top:
                        case C2B00OutputItem.SyohinMei_Bottom:
                        case C2B00OutputItem.SyohinMei2_Top:
                        case C2B00OutputItem.SyohinMei2_Bottom:
                        // 入数/単位
                        case C2B00OutputItem.Irisu:
                        case C2B00OutputItem.Tani:
                            // 上記は常に表示
                            return true;
                        default:
                            // 上記以外は常に非表示
                            return false;
                    }
                // A master type with no case here hides every item, Barcode included.
                default:
                    return false;
            }
        }

        /// <summary>レコード出力前に呼ばれます</summary>
        /// <param name="context">帳票コンテキスト</param>
        protected override void OnBeforeRecordOutput(DocumentContext context)
        {
            // 2段目以降の領域を生成する
            BarcodeOutputRecord<BEC2B00Output> record = context.Record as BarcodeOutputRecord<BEC2B00Output>;
            // The record must be a BarcodeOutputRecord of BEC2B00Output for this loop. Every
            // entity in it gets its split fields filled before any item is printed.
            foreach (BEC2B00Output entity in record.Values)
            {
                // DivideText is the only place in this class that fills the _Top and _Bottom
                // fields that SetDisplayValue reads.
                DivideText(entity);
            }

            // The base step runs after the splitting, so the split fields are already filled when
            // the base class takes over the record.
            base.OnBeforeRecordOutput(context);
        }

        /// <summary>複数行テキストを上下に分割する</summary>
        /// <param name="beOutput">製品２の値</param>
        private void DivideText(BEC2B00Output beOutput)
        {
            // A null entity is skipped, so the rest of the record is still processed.
            if (beOutput == null)
                return;

            // The first layout entry with ray_flid 2 and ray_eda 4 is used. If no entry matches,
            // rayItem is null.
            BERAY rayItem = m_BERAYCollection.Find(delegate(BERAY target)
            {
                return (target.ray_flid == 2 &&
                        target.ray_eda == 4);
            });

            // A missing entry, or any ray_intg33 other than 1, falls back to the first product
            // name.
            string text = (rayItem != null && rayItem.ray_intg33 == 1) ?
                          beOutput.SyohinMei2 : beOutput.SyohinMei;

            string[] sizes;
            // 1行目
            if (IsNidanSyohin)
            {
                // The first name line is split only when the base class's two-tier flag for it is
                // set. The widths and the bottom-first flag also come from base class properties.
                sizes = DivideTopBottom(text, SyohinTopKeta, SyohinBottomKeta, SyohinGedanYusen);
                beOutput.SyohinMei_Top = sizes[0];
                beOutput.SyohinMei_Bottom = sizes[1];
            }
            else
            {
                // In single-tier mode only the top field is set. SyohinMei_Bottom keeps any value
                // it already had.
                beOutput.SyohinMei_Top = text;
            }

            // 2行目
            if (IsNidanSyohin2)
            {
                // The second name line always splits SyohinMei2 itself, whichever name the layout
                // entry chose for the first line.
                sizes = DivideTopBottom(beOutput.SyohinMei2, Syohin2TopKeta, Syohin2BottomKeta, Syohin2GedanYusen);
                beOutput.SyohinMei2_Top = sizes[0];
                beOutput.SyohinMei2_Bottom = sizes[1];
            }
            else
            {
                // In single-tier mode SyohinMei2_Bottom is left unchanged.
                beOutput.SyohinMei2_Top = beOutput.SyohinMei2;
            }

            // 規格/型番
            if (IsNidanKikaku)
            {
                // Spec text has its own two-tier flag and widths, separate from the product names.
                sizes = DivideTopBottom(beOutput.KikakuKataban, KikakuTopKeta, KikakuBottomKeta, KikakuGedanYusen);
                beOutput.KikakuKataban_Top = sizes[0];
                beOutput.KikakuKataban_Bottom = sizes[1];
            }
            else
            {
                // In single-tier mode KikakuKataban_Bottom is left unchanged.
                beOutput.KikakuKataban_Top = beOutput.KikakuKataban;
            }
        }

        /// <summary>文字列を上下段に分割する</summary>
        /// <param name="text">分割対象文字列</param>
        /// <param name="topKeta">上段の桁数</param>
        /// <param name="bottomKeta">下段の桁数</param>
        /// <param name="gedanYusen">下段優先フラグ</param>
        /// <returns>上段、下段の順の文字列配列</returns>
        private string[] DivideTopBottom(string text, int topKeta, int bottomKeta, bool gedanYusen)
        {
            // Whichever tier the text does not use stays an empty string, so the caller always
            // gets two non-null entries.
            string top = string.Empty;
            string bottom = string.Empty;

            // Length is measured with StringTool's rule, and the same measure is compared against
            // both topKeta and bottomKeta.
            int textSize = StringTool.GetStringLength(text);
            // With the bottom-first flag, text that fits the bottom tier goes there alone and the
            // top stays empty. For example, bottomKeta 8 and a length of 6 gives top "" and the
            // whole text in the bottom.
            if (gedanYusen && textSize <= bottomKeta)
            {
                // 下段全角優先の場合
                bottom = text;
            }
            else if (textSize < topKeta)
            {
                // 1段目に納まる
                top = text;
            }
            else
            {
                // 2段に分割する
                top = StringTool.GetStartSubString(text, topKeta);
                // The bottom starts at topKeta and asks for at most bottomKeta. For example,
                // topKeta 10, bottomKeta 8 and length 15 give the first 10 in the top and the next
                // 5 in the bottom. A length exactly equal to topKeta fails the strict test above
                // and also lands in this branch.
                bottom = StringTool.GetSubString(text, topKeta, bottomKeta);
            }

            // The order is fixed: index 0 is the top tier and index 1 is the bottom. DivideText
            // relies on this order.
            return new string[] { top, bottom };
        }
        #region 文字列付加用文字列クラス
        /// <summary>
        /// 帳票に出力する文字列の前に付加する文字列の定数を保有する
        /// </summary>
        private class StringPrefix
        {
            /// <summary>¥マークを表す文字列</summary>
            public const string Yen = "\\";
        }

        /// <summary>
        /// 帳票に出力する文字列の後に付加する文字列の定数を保有する
        /// </summary>
        private class StringSuffix
        {
            /// <summary>
            /// 抜義を表す文字列
            /// </summary>
            public const string Nuki = "(抜)";

            /// <summary>
            /// 込義を表す文字列
            /// </summary>
            public const string Komi = "(込)";

            /// <summary>
            /// ％(全角)を表す文字列
            /// </summary>
            public const string PercentZenkaku = "％";

            /// <summary>
            /// ％(半角)を表す文字列
            /// </summary>
            public const string PercentHankaku = "%";

            /// <summary>
            /// 入を表す文字列
            /// </summary>
            public const string Iri = "入";
        }
        #endregion
    }
}
