/*
 * Holds one text item of the SR100 layout and works out its behavior from its RevNo. ItemType
 * sorts each number into a fixed text, header, detail or total band, and HasBottomItem,
 * HasPairItem, UseTitleRecord, FillZero and IsDetailItem branch on that band and on GetItemRevNo.
 * SetEntityData and GetEntityData move the four PrintPage flags to and from ray_intg15 to
 * ray_intg18 of a BERAY, on top of what the base class loads and saves. IsControlRange widens the
 * hit area when ItemTools reports a tax breakdown item. The static IsOutputZeiUchiwake scans a
 * whole item list for a product name item set for that breakdown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORMETO.Kon.BusinessEntity;
using System.Drawing;
using TORMETO.Kon.ClientProxy;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Client.Format.Output;

namespace TORMETO.Kon.Client.Format.SR100
{
    /// <summary>
    /// 帳票項目クラス
    /// </summary>
    public class FormatItemTextTyumon : FormatItemTextBase
    {
        #region コンストラクタ

        /// <summary>
        /// 引数付コンストラクタ
        /// 相殺番号を持つインスタンスを生成する。
        /// </summary>
        /// <param name="controller">制御ロジック</param>
        /// <param name="revNo">相殺番号</param>
        public FormatItemTextTyumon(Controller controller, int revNo)
            : base(controller, revNo)
        {
        }

        /// <summary>
        /// 引数付コンストラクタ
        /// BERAYを持つインスタンスを生成する。
        /// </summary>
        /// <param name="controller">制御ロジック</param>
        /// <param name="beRay">帳票項目情報を表すビジネスエンティティ</param>
        public FormatItemTextTyumon(Controller controller, BERAY beRay)
            : base(controller, beRay)
        {
        }

        #endregion

        #region メソッド

        /// <summary>
        /// ビジネスエンティティから内部変数に設定
        /// </summary>
        /// <param name="beRay">帳票項目情報を表すビジネスエンティティ</param>
        protected override void SetEntityData(BERAY beRay)
        {
            base.SetEntityData(beRay);
            // Each flag is true only when the stored value is exactly -1. A 0 or any other value
            // reads as false, so a stored 1 is written back as 0 by GetEntityData.
            this.PrintPage[0] = (beRay.ray_intg15 == -1);
            this.PrintPage[1] = (beRay.ray_intg16 == -1);
            this.PrintPage[2] = (beRay.ray_intg17 == -1);
            this.PrintPage[3] = (beRay.ray_intg18 == -1);

            // Run after the base load so that the Title text is rebuilt by GetDrawText from the
            // loaded settings, instead of keeping the stored text.
            if (this.GetItemRevNo() == (int)TyumonItemHeader.Title)
            {
                this.Text = ItemTools.GetDrawText(this);
            }
        }

        /// <summary>
        /// 内部変数からビジネスエンティティに設定
        /// </summary>
        /// <returns>帳票項目情報を表すビジネスエンティティ</returns>
        public override BERAY GetEntityData()
        {
            // The base fills the common fields first, and then the four page columns are
            // overwritten. True is stored as -1 and false as 0, which matches the test in
            // SetEntityData, so the flags survive a save and reload.
            var beRay = base.GetEntityData();
            beRay.ray_intg15 = (short)(this.PrintPage[0] ? -1 : 0);
            beRay.ray_intg16 = (short)(this.PrintPage[1] ? -1 : 0);
            beRay.ray_intg17 = (short)(this.PrintPage[2] ? -1 : 0);
            beRay.ray_intg18 = (short)(this.PrintPage[3] ? -1 : 0);
            return beRay;
        }

        /// <summary>
        /// 相殺番号で算出する帳票項目の種類
        /// </summary>
        public TyumonItemType ItemType
        {
            get
            {
                // RevNo 300 to 399 is fixed text no matter what the band arithmetic below would
                // give.
                if (300 <= this.RevNo && this.RevNo < 400)
                {
                    return TyumonItemType.FixText;
                }

                int value;
                if (0 <= this.RevNo && this.RevNo < 300)
                {
                    value = this.RevNo;
                }
                else
                {
                    // Numbers from 400 up are shifted down by 100 to step over the fixed text
                    // range. So 400 to 699 repeats the header, detail and total sequence of 0 to
                    // 299, and the pattern recurs every 300.
                    value = this.RevNo - 100;
                }

                // Worked cases: RevNo 150 gives value 150 and 1 % 3 = 1, so Detail. RevNo 450
                // gives 350 and 3 % 3 = 0, so Header. RevNo 620 gives 520 and 5 % 3 = 2, so Total.
                // C# division and remainder truncate toward zero, so RevNo -5 gives -105, quotient
                // -1 and remainder -1, and lands in Total.
                if ((value / 100) % 3 == 0)
                {
                    return TyumonItemType.Header;
                }
                else if ((value / 100) % 3 == 1)
                {
                    return TyumonItemType.Detail;
                }
                else
                {
                    return TyumonItemType.Total;
                }
            }
        }

        /// <summary>
        /// 相殺番号で算出する直下の項目を持つかどうか
        /// </summary>
        public override bool HasBottomItem
        {
            get
            {
                // Only the top item of each stacked pair answers true here: TyokuName1 and
                // HattyuuName1 in the header band, and SerialNumber, ProductName and ProductName2
                // in the detail band. Total and fixed text items defer to the base.
                switch (this.ItemType)
                {
                    case TyumonItemType.Header:
                        var headerRevNo = (TyumonItemHeader)this.GetItemRevNo();
                        return (headerRevNo == TyumonItemHeader.TyokuName1 || headerRevNo == TyumonItemHeader.HattyuuName1);
                    case TyumonItemType.Detail:
                        var detailRevNo = (TyumonItemDetail)this.GetItemRevNo();
                        return (detailRevNo == TyumonItemDetail.SerialNumber || detailRevNo == TyumonItemDetail.ProductName || detailRevNo == TyumonItemDetail.ProductName2);
                    default:
                        return base.HasBottomItem;
                }
            }
        }

        /// <summary>
        /// 相殺番号で算出する対になる項目を持つかどうか
        /// </summary>
        public bool HasPairItem
        {
            get
            {
                // A top item counts as paired through HasBottomItem. The switch below adds the
                // matching bottom items, so both halves of each stacked pair answer true.
                if (this.HasBottomItem)
                {
                    return true;
                }

                switch (this.ItemType)
                {
                    case TyumonItemType.Header:
                        var headerRevNo = (TyumonItemHeader)this.GetItemRevNo();
                        return (headerRevNo == TyumonItemHeader.TyokuName1Bottom || headerRevNo == TyumonItemHeader.HattyuuName1Bottom);
                    case TyumonItemType.Detail:
                        var detailRevNo = (TyumonItemDetail)this.GetItemRevNo();
                        return (detailRevNo == TyumonItemDetail.SerialNumberBottom
                            || detailRevNo == TyumonItemDetail.ProductNameBottom
                            || detailRevNo == TyumonItemDetail.ProductName2Bottom);
                    default:
                        // Total and fixed text items never have a pair here, unlike HasBottomItem,
                        // which falls back to the base for them.
                        return false;
                }
            }
        }

        /// <summary>
        /// p がこのオブジェクト上にあるかどうか
        /// </summary>
        /// <param name="p">点</param>
        /// <returns>判定結果 true = 上にある false = 上にない</returns>
        public override bool IsControlRange(Point p)
        {
            // For a tax breakdown item the hit area covers every printed row. For example, with
            // width 100, height 12 and 3 rows, the rectangle is 100 by 36 starting at StartPoint.
            // Rectangle.Contains includes the left and top edges but not the right and bottom
            // ones.
            if (ItemTools.IsZeiUchiwake(this))
            {
                var width = this.Controller.GetTextItemWidth(this);
                var height = this.Controller.GetTextItemHeight(this);
                var rowCount = ItemTools.GetRowCount(this);
                var range = new Rectangle(this.StartPoint, new Size(width, height * rowCount));
                return range.Contains(p);
            }
            else
            {
                return base.IsControlRange(p);
            }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 見出しレコードを使用するかどうかを表す値。true=使用する、false=使用しない
        /// </summary>
        public override bool UseTitleRecord
        {
            get
            {
                // This is true only for the header Title item and the detail Zeiritsu item. The
                // band test comes first, so a matching number in the wrong band does not count.
                return (ItemType == TyumonItemType.Header && this.GetItemRevNo() == (int)TyumonItemHeader.Title)
                    || (ItemType == TyumonItemType.Detail && this.GetItemRevNo() == (int)TyumonItemDetail.Zeiritsu);
            }
        }

        /// <summary>
        /// 指定桁数分、0埋めするかを表す値。
        /// true=0埋めする、false=しない
        /// </summary>
        public override bool FillZero
        {
            get
            {
                // The detail Amount item is zero-filled only while its FormatString is null or
                // empty. Once a format string is set, or for any other item, the base decides.
                if (this.ItemType == TyumonItemType.Detail && this.GetItemRevNo() == (int)TyumonItemDetail.Amount && string.IsNullOrEmpty(this.FormatString))
                {
                    return true;
                }
                return base.FillZero;
            }
        }

        /// <summary>
        /// 明細項目かどうかを表す値。
        /// true=明細、false=明細でない
        /// </summary>
        public override bool IsDetailItem { get { return this.ItemType == TyumonItemType.Detail; } }

        #endregion

        #region ユーティリティ

        /// <summary>
        /// UIParts/FormatItemText複製メソッド
        /// </summary>
        /// <returns>複製オブジェクト</returns>
        public override object Clone()
        {
            // The copy is built through the RevNo constructor, not from a BERAY. It therefore
            // takes its settings only from the properties listed here and from what that
            // constructor sets itself.
            var o = new FormatItemTextTyumon(this.Controller, this.RevNo)
            {
                CharInterval = this.CharInterval,
                DateStyle = this.DateStyle,
                DecimalPlace = this.DecimalPlace,
                Digit = this.Digit,
                Fill = this.Fill,
                FillColor = this.FillColor,
                FontName = this.FontName,
                FontSize = this.FontSize,
                FontStyle = this.FontStyle,
                FormatString = this.FormatString,
                HatchColor = this.HatchColor,
                HatchItemStyle = this.HatchItemStyle,
                PenColor = this.PenColor,
                PrintCondition1 = this.PrintCondition1,
                PrintCondition2 = this.PrintCondition2,
                PrintCondition3 = this.PrintCondition3,
                PrintCondition4 = this.PrintCondition4,
                PrintCondition5 = this.PrintCondition5,
                PrintDecimal = this.PrintDecimal,
                PrintPage = this.PrintPage,
                PrintPageSub = this.PrintPageSub,
                PrintZero = this.PrintZero,
                StartPointX = this.StartPointX,
                StartPointY = this.StartPointY,
                Koyomi = this.Koyomi,
                DispNengo = this.DispNengo,
                Text = this.Text
            };

            return o;
        }

        /// <summary>
        /// 消費税内訳印字であるかどうかを返します。
        /// </summary>
        /// <param name="rayList">帳票項目リスト</param>
        /// <returns>消費税内訳印字にフラグがONになっている場合はtrue、OFFの場合はfalse</returns>
        public static bool IsOutputZeiUchiwake(List<BERAY> rayList)
        {
            // Only records whose ray_flid is 2 are searched, both for the product name items and
            // for their bottom partners. List.Find returns the first match, so with duplicate
            // ray_eda values only the first record is checked. An empty list ends up returning
            // false.
            var detailItemRayList = rayList.FindAll(r => r.ray_flid == 2);

            // For each Order 1 to 4 (numbers +0, +400, +700, +1000), the product name and then the
            // product name 2 item is checked, each with its bottom item as the pair. The first one
            // with ray_intg34 equal to 1 that passes CanOutputZeiUchiwake returns true. A missing
            // item is skipped.
            var ray = detailItemRayList.Find(r => r.ray_eda == (int)TyumonItemDetail.ProductName);
            if (ray != null && ray.ray_intg34 == 1)
            {
                if (OutputTool.CanOutputZeiUchiwake(ray, detailItemRayList.Find(r => r.ray_eda == (int)TyumonItemDetail.ProductNameBottom)))
                {
                    return true;
                }
            }

            ray = detailItemRayList.Find(r => r.ray_eda == (int)TyumonItemDetail.ProductName2);
            if (ray != null && ray.ray_intg34 == 1)
            {
                if (OutputTool.CanOutputZeiUchiwake(ray, detailItemRayList.Find(r => r.ray_eda == (int)TyumonItemDetail.ProductName2Bottom)))
                {
                    return true;
                }
            }

            ray = detailItemRayList.Find(r => r.ray_eda == ((int)TyumonItemDetail.ProductName + 400));
            if (ray != null && ray.ray_intg34 == 1)
            {
                if (OutputTool.CanOutputZeiUchiwake(ray, detailItemRayList.Find(r => r.ray_eda == ((int)TyumonItemDetail.ProductNameBottom + 400))))
                {
                    return true;
                }
            }

            ray = detailItemRayList.Find(r => r.ray_eda == ((int)TyumonItemDetail.ProductName2 + 400));
            if (ray != null && ray.ray_intg34 == 1)
            {
                if (OutputTool.CanOutputZeiUchiwake(ray, detailItemRayList.Find(r => r.ray_eda == ((int)TyumonItemDetail.ProductName2Bottom + 400))))
                {
                    return true;
                }
            }

            ray = detailItemRayList.Find(r => r.ray_eda == ((int)TyumonItemDetail.ProductName + 700));
            if (ray != null && ray.ray_intg34 == 1)
            {
                if (OutputTool.CanOutputZeiUchiwake(ray, detailItemRayList.Find(r => r.ray_eda == ((int)TyumonItemDetail.ProductNameBottom + 700))))
                {
                    return true;
                }
            }

            ray = detailItemRayList.Find(r => r.ray_eda == ((int)TyumonItemDetail.ProductName2 + 700));
            if (ray != null && ray.ray_intg34 == 1)
            {
                if (OutputTool.CanOutputZeiUchiwake(ray, detailItemRayList.Find(r => r.ray_eda == ((int)TyumonItemDetail.ProductName2Bottom + 700))))
                {
                    return true;
                }
            }

            ray = detailItemRayList.Find(r => r.ray_eda == ((int)TyumonItemDetail.ProductName + 1000));
            if (ray != null && ray.ray_intg34 == 1)
            {
                if (OutputTool.CanOutputZeiUchiwake(ray, detailItemRayList.Find(r => r.ray_eda == ((int)TyumonItemDetail.ProductNameBottom + 1000))))
                {
                    return true;
                }
            }

            ray = detailItemRayList.Find(r => r.ray_eda == ((int)TyumonItemDetail.ProductName2 + 1000));
            if (ray != null && ray.ray_intg34 == 1)
            {
                if (OutputTool.CanOutputZeiUchiwake(ray, detailItemRayList.Find(r => r.ray_eda == ((int)TyumonItemDetail.ProductName2Bottom + 1000))))
                {
                    return true;
                }
            }

            // This is reached when none of the eight product name items, across the four orders,
            // has ray_intg34 equal to 1 together with a passing pair check.
            return false;
        }

        #endregion
    }
}
