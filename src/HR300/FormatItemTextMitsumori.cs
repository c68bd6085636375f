/*
 * Defines the estimate-form text print item, which extends the shared text item with subtotal and
 * total print flags and with rules keyed on its revision number. ItemType splits RevNo into
 * header, detail, total and fixed-text ranges. Most other members first ask ItemType, then the
 * number from GetItemRevNo, to decide bottom lines, pairing, zero filling and whether the subtotal
 * and total flags may apply. The flags move to and from the entity's ray_intg29 and ray_intg30 in
 * SetEntityData and GetEntityData, and the total-flag rule also reads the controller's current
 * page settings. A static helper scans a list of entities to decide whether the tax breakdown is
 * printed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.ClientProxy;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Common.Tools;
using TORMETO.Kon.Tools;
using TORMETO.Kon.UIParts;
using TORMETO.UITools;

namespace TORMETO.Kon.Client.Format.HR300
{
    /// <now>システム-横断-帳票デザイン変更</now>
    //------ ADD 2017/03/24 ------>>>
    /// <summary>
    /// 項目数へのショートカット
    /// </summary>
    internal class MitsumoriItemCount
    {
        public const int Header = 44;
        public const int Detail = 46;
        public const int Total = 18;
    }
    //------ ADD 2017/03/24 ------<<<
    /// <summary>
    /// [帳票デザイン]見積書検索画面の文字列印字項目を扱うためのクラス。
    /// </summary>
    public class FormatItemTextMitsumori : FormatItemTextBase
    {
        /// <summary>
        /// Both flags start as true and are stored inverted in the entity, with true written as 0
        /// and false as 1.
        /// </summary>
        private bool m_PrintOnSubtotal = true;
        private bool m_PrintOnTotal = true;

        /// <summary>
        /// 改訂Noを指定して、見積書印字項目を初期化します。
        /// </summary>
        /// <param name="controller">対応するコントローラ。</param>
        /// <param name="revNo">項目を一意に識別する改訂番号。</param>
        public FormatItemTextMitsumori(Controller controller, int revNo)
            : base(controller, revNo)
        { }

        /// <summary>
        /// エンティティデータを指定して、見積書印字項目を初期化します。
        /// </summary>
        /// <param name="controller">対応するコントローラ。</param>
        /// <param name="beRay">印字項目のデータを格納しているエンティティ。</param>
        public FormatItemTextMitsumori(Controller controller, BERAY beRay)
            : base(controller, beRay)
        { }

        /// <summary>
        /// 見積書印字項目の情報をDBから取得して初期化します。
        /// </summary>
        /// <param name="beRay">印字項目の情報を格納しているエンティティ。</param>
        protected override void SetEntityData(BERAY beRay)
        {
            // The base class reads its own fields first. For the two flags below, any value other
            // than 0 reads as false, so a stored 2 loads as false and GetEntityData later writes
            // it back as 1.
            base.SetEntityData(beRay);

            // 小計印字区分
            m_PrintOnSubtotal = (beRay.ray_intg29 == 0);

            // 合計印字区分
            m_PrintOnTotal = (beRay.ray_intg30 == 0);
        }

        /// <summary>
        /// G帳票サーバに値を引き渡すための情報を保持するエンティティを取得します。
        /// </summary>
        /// <returns>帳票デザイン処理で取得した新しい帳票設定情報の結果を保持するエンティティ。</returns>
        public override BERAY GetEntityData()
        {
            // The base builds the entity first. The raw fields are then written rather than the
            // PrintOnSubtotal and PrintOnTotal getters, so a flag set on an item that cannot use
            // it is still saved as set.
            BERAY result = base.GetEntityData();

            // 小計印字区分
            result.ray_intg29 = (short)(m_PrintOnSubtotal ? 0 : 1);

            // 合計印字区分
            result.ray_intg30 = (short)(m_PrintOnTotal ? 0 : 1);

            return result;
        }

        /// <summary>
        /// 小計欄の印字有無を取得または設定します。
        /// </summary>
        public bool PrintOnSubtotal
        {
            get
            {
                // The stored value counts only when the item may carry a subtotal; for a header
                // item, a stored true reads as false.
                return m_PrintOnSubtotal && PrintOnSubtotalEnabled;
            }
            set
            {
                // The setter stores the value as given, even for items whose getter will ignore
                // it.
                m_PrintOnSubtotal = value;
            }
        }

        /// <summary>
        /// 合計欄の印字有無を取得または設定します。
        /// </summary>
        public bool PrintOnTotal
        {
            get
            {
                // Reads true only when the flag is set and PrintOnTotalEnabled holds, which itself
                // needs the subtotal rule and SyncDetail page settings.
                return m_PrintOnTotal && PrintOnTotalEnabled;
            }
            set
            {
                m_PrintOnTotal = value;
            }
        }

        /// <summary>
        /// 小計欄の印字有無を設定する事が出来るかどうかを取得します。
        /// </summary>
        public bool PrintOnSubtotalEnabled
        {
            get
            {
                // Header, total and fixed-text items never allow the subtotal flag; only the
                // detail items listed below do.
                if (ItemType == MitsumoriItemType.Detail)
                {
                    // The number from GetItemRevNo is cast to MitsumoriItemDetail. Any detail item
                    // not listed, such as the product name, falls to default and returns false.
                    switch ((MitsumoriItemDetail)GetItemRevNo())
                    {
                        // 箱数
                        case MitsumoriItemDetail.HakoSuu:
                        // 金額 
                        case MitsumoriItemDetail.Amount:
                        //取得金額
                        case MitsumoriItemDetail.CostPrice:
                        //売上金額
                        case MitsumoriItemDetail.PriceForSale:
                        //標準金額
                        case MitsumoriItemDetail.StandardPrice:
                        //粗利金額
                        case MitsumoriItemDetail.GrossMargin:
                        //粗利率
                        case MitsumoriItemDetail.MarginRate:
                        // 明細外税
                        case MitsumoriItemDetail.MeisaiSotozei:
                        // 明細内税
                        case MitsumoriItemDetail.MeisaiUchizei:
                        // 商品ユーザー設定値
                        case MitsumoriItemDetail.Product1:
                        case MitsumoriItemDetail.Product2:
                        case MitsumoriItemDetail.Product3:
                        // 売上ユーザー設定値
                        case MitsumoriItemDetail.Sales1:
                        case MitsumoriItemDetail.Sales2:
                        case MitsumoriItemDetail.Sales3:
                        // 外貨建額
                        case MitsumoriItemDetail.TaniKubun1Amount:
                            return true;
                        default:
                            return false;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// 合計欄の印字有無を設定する事が出来るかどうかを取得します。
        /// </summary>
        public bool PrintOnTotalEnabled
        {
            get
            {
                // The explicit cast throws InvalidCastException if the controller holds page
                // settings of another type, so this property relies on PageSettingsMitsumori being
                // in use.
                PageSettingsMitsumori settings =
                    (PageSettingsMitsumori)Controller.ModifiedPaperSettings;
                // Both conditions must hold: a detail amount item under Free total output still
                // reports false.
                return PrintOnSubtotalEnabled &&
                    settings.OutputTotal == OutputTotalType.SyncDetail;
            }
        }

        /// <summary>
        /// 合計行の印字方法を取得します。
        /// </summary>
        public OutputTotalType OutputMethodTotal
        {
            get
            {
                // This is read from the controller on each access rather than stored, so it
                // reflects the controller's modified settings at the time of the call.
                return ((PageSettingsMitsumori)
                    Controller.ModifiedPaperSettings).OutputTotal;
            }
        }

        /// <summary>
        /// 見積書項目タイプを取得します。
        /// </summary>
        public MitsumoriItemType ItemType
        {
            get
            {
                // Revision numbers 300 to 399 are fixed text, whatever the cycle below would give.
                if (300 <= RevNo && RevNo < 400) return MitsumoriItemType.FixText;

                // Numbers from 400 up are shifted down by 100 to skip the fixed-text block, and
                // then every further 300 numbers repeat header, detail and total. For example, 150
                // gives Detail, 450 becomes 350 and gives Header, and 650 becomes 550 and gives
                // Total.
                int rev = 0 <= RevNo && RevNo < 300 ? RevNo : RevNo - 100;

                // Integer division takes the hundreds block, and the remainder picks the section;
                // a remainder other than 0 or 1 falls to default as Total.
                switch ((rev / 100) % 3)
                {
                    case 0:
                        return MitsumoriItemType.Header;
                    case 1:
                        return MitsumoriItemType.Detail;
                    default:
                        return MitsumoriItemType.Total;
                }
            }
        }

        /// <summary>
        /// 下段の印字項目を持つかどうかを取得します。
        /// </summary>
        public override bool HasBottomItem
        {
            get
            {
                switch (ItemType)
                {
                    case MitsumoriItemType.Header:
                        // Among header items, only number 14 has a bottom line; number 15 is
                        // matched as its partner in HasPairItem.
                        return GetItemRevNo() == 14;
                    //明細：品名1／品名2／ロット
                    case MitsumoriItemType.Detail:
                        // Product name 1, product name 2 and serial number detail items carry
                        // bottom lines; their Bottom counterparts are matched in HasPairItem
                        // instead.
                        switch ((MitsumoriItemDetail)GetItemRevNo())
                        {
                            case MitsumoriItemDetail.ProductName:
                            case MitsumoriItemDetail.ProductName2:
                            case MitsumoriItemDetail.SerialNumber:
                                return true;
                            default:
                                return false;
                        }
                    default:
                        // Total and fixed-text items use the base class rule.
                        return base.HasBottomItem;
                }
            }
        }

        /// <summary>
        /// 「見積書検索」の表示する印字項目で、
        /// 対となった印字項目を保持しているかどうかを取得します。
        /// </summary>
        public bool HasPairItem
        {
            get
            {
                // 1項目で抜き文字もあれば、対となっているものとみなす
                if (HasBottomItem) { return true; }

                // Past the check above, only the lower partners count as paired: header item 15
                // and the three Bottom detail items. Total and fixed-text items are paired only
                // when the base HasBottomItem already returned true.
                switch (ItemType)
                {
                    case MitsumoriItemType.Header:
                        return GetItemRevNo() == 15;
                    //明細：品名1下段／品名2下段／ロット下段
                    case MitsumoriItemType.Detail:
                        switch ((MitsumoriItemDetail)GetItemRevNo())
                        {
                            case MitsumoriItemDetail.ProductNameBottom:
                            case MitsumoriItemDetail.ProductName2Bottom:
                            case MitsumoriItemDetail.SerialNumberBottom:
                                return true;
                            default:
                                return false;
                        }
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// 指定した座標がコントロールの範囲内に含まれているかを判断します。
        /// </summary>
        /// <returns>指定した座標コントロールが含まれている場合は true。それ以外は false。</returns>
        public override bool IsControlRange(Point p)
        {
            // Comment and tax breakdown items span several rows, so their hit area is computed
            // here instead of in the base class.
            if (ItemTools.IsComment(this) || ItemTools.IsZeiUchiwake(this))
            {
                int w = Controller.GetTextItemWidth(this);
                int h = Controller.GetTextItemHeight(this);

                // 行数
                int spanRow = ItemTools.GetRowCount(this);

                // The height is one row's height times the row count, so a 20-pixel row over 3
                // rows gives a 60-pixel area below StartPoint. Rectangle.Contains includes the
                // left and top edges and excludes the right and bottom ones.
                Rectangle rect = new Rectangle(StartPoint, new Size(w, h * spanRow));

                return rect.Contains(p);
            }
            else
            {
                return base.IsControlRange(p);
            }
        }

        /// <summary>
        /// 用紙デザインの一覧を作成する際に『>データ<』の列の値もしくは『>86文字区切り<』の列の値を＠品名とみなすか
        /// </summary>
        /// <returns>
        /// true  : 『>データ<』の列の値 もしくは 『>86文字区切り<』の列の値 を＠品名とみなす。
        /// false : 『>データ<』の列の値 もしくは 『>86文字区切り<』の列の値 を＠品名とみなさない。
        /// </returns>
        public override bool UseTitleRecord
        {
            // Only detail items numbered 102 or 113 use the title record; every other item returns
            // false.
            get { return ItemType == MitsumoriItemType.Detail && (GetItemRevNo() == 102 || GetItemRevNo() == 113); }
        }

        /// <summary>
        /// 数値データをフォーマットした後の数値を切捨する際に Write to Output？ポップアップにて
        /// 『切捨てた結果0になってしまう場合はブランクで印字』選択されている場合 true
        /// 未選択の場合 false
        /// <returns>
        /// true  : 切捨てた結果0になってしまう場合はブランクで印字
        /// false : 切捨てた結果0になってしまう場合は0で印字
        /// </returns>
        /// </summary>
        public override bool FillZero
        {
            get
            {
                // The detail-only checks run in order. Item 127 with a null or empty FormatString
                // returns true before item 121 is tested, and item 121 always returns false.
                // Everything else uses the base value.
                if (ItemType == MitsumoriItemType.Detail)
                {
                    // BUG 5427 #7977対応
                    // 数量に出力書式がなければ切り捨てるたら再度0とみなす
                    if (GetItemRevNo() == 127 && String.IsNullOrEmpty(FormatString))
                        return true;

                    // 税率
                    if (GetItemRevNo() == 121) return false;
                }

                return base.FillZero;
            }
        }

        /// <summary>
        /// 明細行かどうかを判定する。
        /// </summary>
        public override bool IsDetailItem
        {
            get
            {
                return ItemType == MitsumoriItemType.Detail;
            }
        }

        /// <summary>
        /// 現在の見積書印字項目情報と同一の情報を持つ、新しい見積書印字項目情報のコピーを返します。
        /// </summary>
        /// <returns>現在の見積書印字項目情報のコピー。</returns>
        public override object Clone()
        {
            // The copy is built from RevNo, not from an entity, and each property is copied
            // explicitly, so a property added to the class must also be added here.
            // PrintOnSubtotal and PrintOnTotal are copied through their getters, so a flag that is
            // set but not enabled on the source arrives as false in the copy.
            return new FormatItemTextMitsumori(Controller, RevNo)
            {
                CharInterval = CharInterval,
                DateStyle = DateStyle,
                DecimalPlace = DecimalPlace,
                Digit = Digit,
                Fill = Fill,
                FillColor = FillColor,
                FontName = FontName,
                FontSize = FontSize,
                FontStyle = FontStyle,
                FormatString = FormatString,
                HatchColor = HatchColor,
                HatchItemStyle = HatchItemStyle,
                PenColor = PenColor,
                PrintCondition1 = PrintCondition1,
                PrintCondition2 = PrintCondition2,
                PrintCondition3 = PrintCondition3,
                PrintCondition4 = PrintCondition4,
                PrintCondition5 = PrintCondition5,
                PrintDecimal = PrintDecimal,
                PrintZero = PrintZero,
                StartPointX = StartPointX,
                StartPointY = StartPointY,
                PrintOnSubtotal = PrintOnSubtotal,
                PrintOnTotal = PrintOnTotal,
                Koyomi = Koyomi,
                DispNengo = DispNengo,
                Text = Text,
            };
        }

        /// <summary>
        /// 外税、内税を印字対象データにするか
        /// </summary>
        /// <param name="rayList">印字項目改訂番号情報リスト</param>
        /// <returns>印字すべきかどうか</returns>
        public static bool IsOutputZeiUchiwake(List<BERAY> rayList)
        {
            // Only entities with ray_flid 2 take part; an empty list, or one with no such
            // entities, reaches the final return false.
            List<BERAY> corresponding = rayList.FindAll(ray => ray.ray_flid == 2);

            // 外税計
            BERAY ie = corresponding.Find(ray => ray.ray_eda == 102);
            // Each check pairs one entity with the entity whose ray_eda is one higher. The first
            // must exist with ray_intg34 equal to 1, since a missing entity counts as 0.
            // OutputTool.CanOutputZeiUchiwake then decides, receiving a null partner when none is
            // found, because List.Find returns null on no match.
            if ((ie == null ? 0 : ie.ray_intg34) == 1
                && OutputTool.CanOutputZeiUchiwake(
                ie, corresponding.Find(ray => ray.ray_eda == 103)))
                return true;

            // 内税計
            ie = corresponding.Find(ray => ray.ray_eda == 138);
            // The same test repeats for each pair; the first pair that passes returns true, and
            // the pairs after it are not looked up.
            if ((ie == null ? 0 : ie.ray_intg34) == 1
                && OutputTool.CanOutputZeiUchiwake(
                ie, corresponding.Find(ray => ray.ray_eda == 139))) return true;

            // 別通貨外税計
            ie = corresponding.Find(ray => ray.ray_eda == 502);
            if ((ie == null ? 0 : ie.ray_intg34) == 1
                && OutputTool.CanOutputZeiUchiwake(
                ie, corresponding.Find(ray => ray.ray_eda == 503)))
                return true;

            // 別通貨内税計
            ie = corresponding.Find(ray => ray.ray_eda == 538);
            if ((ie == null ? 0 : ie.ray_intg34) == 1
                && OutputTool.CanOutputZeiUchiwake(
                ie, corresponding.Find(ray => ray.ray_eda == 539))) return true;

            // 別通貨外税計(消費税1)
            ie = corresponding.Find(ray => ray.ray_eda == 802);
            // The order of the eight pairs affects only which lookups run, since any single
            // passing pair makes the result true.
            if ((ie == null ? 0 : ie.ray_intg34) == 1
                && OutputTool.CanOutputZeiUchiwake(
                ie, corresponding.Find(ray => ray.ray_eda == 803)))
                return true;

            // 別通貨内税計(消費税1)
            ie = corresponding.Find(ray => ray.ray_eda == 838);
            if ((ie == null ? 0 : ie.ray_intg34) == 1
                && OutputTool.CanOutputZeiUchiwake(
                ie, corresponding.Find(ray => ray.ray_eda == 839))) return true;

            // 別通貨外税計(消費税2)
            ie = corresponding.Find(ray => ray.ray_eda == 1102);
            if ((ie == null ? 0 : ie.ray_intg34) == 1
                && OutputTool.CanOutputZeiUchiwake(
                ie, corresponding.Find(ray => ray.ray_eda == 1103)))
                return true;

            // 別通貨内税計(消費税2)
            ie = corresponding.Find(ray => ray.ray_eda == 1138);
            if ((ie == null ? 0 : ie.ray_intg34) == 1
                && OutputTool.CanOutputZeiUchiwake(
                ie, corresponding.Find(ray => ray.ray_eda == 1139))) return true;

            // Reached only when none of the eight pairs passes.
            return false;
        }
    }
}
