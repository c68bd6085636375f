/*
 * Represents one printable text item of the order-slip format and converts it to and from its
 * BERAY layout record. SetEntityData and GetEntityData move four per-page print flags between
 * integer fields of the record and the PrintPage array. ItemType derives the item's section from
 * RevNo. The remaining overrides combine that section with GetItemRevNo() to answer layout
 * questions: paired bottom rows, hit-testing, title records and zero filling. Clone copies the
 * editable properties onto a fresh instance, and the static IsOutputZeiUchiwake scans a whole
 * record list for a printable tax breakdown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Common;
using TORMETO.Kon.Client.Format.Output;

namespace TORMETO.Kon.Client.Format.HR500
{
    /// <summary>
    /// 受注用フォーマットの印字項目クラス
    /// </summary>
    public class FormatItemTextJutyu : FormatItemTextBase
    {
        #region Constructors

        /// <summary>
        /// FormatItemTextJutyuクラスの新しいインスタンスを初期化します
        /// </summary>
        /// <param name="controller">フォーマットコントローラ</param>
        /// <param name="revNo">印字項目コード</param>
        public FormatItemTextJutyu(Controller controller, int revNo)
            : base(controller, revNo)
        {
        }

        /// <summary>
        /// FormatItemTextJutyuクラスの新しいインスタンスを初期化します
        /// </summary>
        /// <param name="controller">フォーマットコントローラ</param>
        /// <param name="beRay">帳票エンティティ</param>
        public FormatItemTextJutyu(Controller controller, BERAY beRay)
            : base(controller, beRay)
        {
        }

        #endregion

        #region Methods - override

        /// <summary>
        /// The base class loads the common fields first, then the four page flags are read: a field
        /// equal to -1 sets a flag, and any other value, including 1, clears it. Item 41 also has
        /// its text rebuilt by ItemTools.GetDrawText, which runs after the base load and so sees
        /// the loaded state.
        /// </summary>
        protected override void SetEntityData(BERAY beRay)
        {
            base.SetEntityData(beRay);
            this.PrintPage[0] = beRay.ray_intg15 == -1;
            this.PrintPage[1] = beRay.ray_intg16 == -1;
            this.PrintPage[2] = beRay.ray_intg17 == -1;
            this.PrintPage[3] = beRay.ray_intg18 == -1;
            if (this.GetItemRevNo() == 41) this.Text = ItemTools.GetDrawText(this);
        }

        /// <summary>
        /// Inverse of SetEntityData: each set flag is written as -1 and each clear flag as 0, so a
        /// stored value other than -1 or 0 becomes 0 after a load and save.
        /// </summary>
        public override BERAY GetEntityData()
        {
            BERAY ray = base.GetEntityData();
            ray.ray_intg15 = (short)(this.PrintPage[0] ? -1 : 0);
            ray.ray_intg16 = (short)(this.PrintPage[1] ? -1 : 0);
            ray.ray_intg17 = (short)(this.PrintPage[2] ? -1 : 0);
            ray.ray_intg18 = (short)(this.PrintPage[3] ? -1 : 0);
            return ray;
        }

        /// <summary>印字項目の種別
        /// </summary>
        public JutyuItemType ItemType
        {
            // RevNo 300–399 is fixed text. RevNo 0–299 is used as is, and every other value is
            // first reduced by 100. The hundreds digit modulo 3 then picks Header (0), Detail (1)
            // or Total (2). For example, 123 gives 1, Detail; 450 becomes 350 and 3 % 3 = 0,
            // Header; 650 becomes 550 and 5 % 3 = 2, Total.
            get
            {
                if (300 <= this.RevNo && this.RevNo < 400)
                    return JutyuItemType.FixText; //固定印字

                int itemNo;
                if (0 <= this.RevNo && this.RevNo < 300)
                    itemNo = this.RevNo; //見出し・明細・合計の項目
                else
                    itemNo = this.RevNo - 100;

                // A negative RevNo gives a negative remainder, which matches neither test and ends
                // as Total.
                if ((itemNo / 100 % 3) == 0) return JutyuItemType.Header;
                if ((itemNo / 100 % 3) == 1) return JutyuItemType.Detail;

                return JutyuItemType.Total;
            }
        }

        public override bool HasBottomItem
        {
            // For header and detail items the answer comes only from the listed enum members, so
            // any other header or detail item returns false without asking the base. Fixed text
            // and total items defer to the base.
            get
            {
                JutyuItemType type = this.ItemType;
                if (type == JutyuItemType.Header)
                {
                    JutyuItemHeader itemHeader = (JutyuItemHeader)this.GetItemRevNo();
                    return itemHeader == JutyuItemHeader.TokuName1 ||
                        itemHeader == JutyuItemHeader.TyokuName1;
                }
                else if (type == JutyuItemType.Detail)
                {
                    JutyuItemDetail itemDetail = (JutyuItemDetail)this.GetItemRevNo();
                    return itemDetail == JutyuItemDetail.ProductName ||
                        itemDetail == JutyuItemDetail.ProductName2 ||
                        itemDetail == JutyuItemDetail.SerialNumber;
                }

                return base.HasBottomItem;
            }
        }

        public bool HasPairItem
        {
            // True for either half of a pair: the upper item through HasBottomItem, or one of the
            // matching Bottom members. For example, both ProductName and ProductNameBottom report
            // a pair.
            get
            {
                if (this.HasBottomItem) return true;

                JutyuItemType type = this.ItemType;
                if (type == JutyuItemType.Header)
                {
                    JutyuItemHeader itemHeader = (JutyuItemHeader)this.GetItemRevNo();
                    if (itemHeader == JutyuItemHeader.TokuName1Bottom ||
                        itemHeader == JutyuItemHeader.TyokuName1Bottom)
                    {
                        return true;
                    }
                }
                else if (type == JutyuItemType.Detail)
                {
                    JutyuItemDetail itemDetail = (JutyuItemDetail)this.GetItemRevNo();
                    if (itemDetail == JutyuItemDetail.ProductNameBottom ||
                        itemDetail == JutyuItemDetail.ProductName2Bottom ||
                        itemDetail == JutyuItemDetail.SerialNumberBottom)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// A tax-breakdown item is drawn as several rows, so its clickable area starts at
        /// StartPoint and is the row height times ItemTools.GetRowCount high. With a height of 12
        /// and 3 rows the rectangle is 36 high. Other items use the base hit test.
        /// </summary>
        public override bool IsControlRange(Point p)
        {
            if (ItemTools.IsZeiUchiwake(this))
            {
                int w = this.Controller.GetTextItemWidth(this);
                int h = this.Controller.GetTextItemHeight(this);
                int cnt = ItemTools.GetRowCount(this);
                Rectangle range = new Rectangle(this.StartPoint, new Size(w, h * cnt));
                return range.Contains(p);
            }
            else
            {
                return base.IsControlRange(p);
            }
        }

        public override bool UseTitleRecord
        {
            // Only two items use a title record: header item 41, the same item whose text
            // SetEntityData rebuilds, and the detail Zeiritsu item.
            get
            {
                if ((this.ItemType == JutyuItemType.Header && this.GetItemRevNo() == 41))
                {
                    return true;
                }
                if ((this.ItemType == JutyuItemType.Detail && this.GetItemRevNo() == (int)JutyuItemDetail.Zeiritsu))
                {
                    return true;
                }
                return false;
            }
        }

        public override bool FillZero
        {
            // Detail item 123 forces zero filling only while FormatString is null or empty, and
            // otherwise follows the base. Detail item 135 always turns it off, and every other
            // item uses the base setting.
            get
            {
                if (this.ItemType == JutyuItemType.Detail)
                {
                    if (this.GetItemRevNo() == 123)
                    {
                        //数量は通常書式は「0」を「0」で表示する
                        if (string.IsNullOrEmpty(this.FormatString)) return true;
                    }
                    else if (this.GetItemRevNo() == 135)
                    {
                        //原価は「0」の場合でも「0」とは表示しない
                        return false;
                    }
                }
                return base.FillZero;
            }
        }

        public override bool IsDetailItem
        {
            get
            {
                return this.ItemType == JutyuItemType.Detail;
            }
        }

        public override Object Clone()
        {
            // The copy starts from the RevNo constructor, so only the properties assigned below
            // carry over; anything else begins as that constructor leaves it.
            FormatItemTextJutyu item = new FormatItemTextJutyu(this.Controller, this.RevNo);
            item.CharInterval = this.CharInterval;
            item.DateStyle = this.DateStyle;
            item.DecimalPlace = this.DecimalPlace;
            item.Digit = this.Digit;
            item.Fill = this.Fill;
            item.FillColor = this.FillColor;
            item.FontName = this.FontName;
            item.FontSize = this.FontSize;
            item.FontStyle = this.FontStyle;
            item.FormatString = this.FormatString;
            item.HatchColor = this.HatchColor;
            item.HatchItemStyle = this.HatchItemStyle;
            item.PenColor = this.PenColor;
            item.PrintCondition1 = this.PrintCondition1;
            item.PrintCondition2 = this.PrintCondition2;
            item.PrintCondition3 = this.PrintCondition3;
            item.PrintCondition4 = this.PrintCondition4;
            item.PrintCondition5 = this.PrintCondition5;
            item.PrintDecimal = this.PrintDecimal;
            item.PrintPage = this.PrintPage;
            item.PrintPageSub = this.PrintPageSub;
            item.PrintZero = this.PrintZero;
            item.StartPointX = this.StartPointX;
            item.StartPointY = this.StartPointY;
            item.Koyomi = this.Koyomi;
            item.DispNengo = this.DispNengo;
            item.Text = this.Text;
            return item;
        }

        #endregion Methods - override

        #region Methods

        public static bool IsOutputZeiUchiwake(List<BERAY> rayList)
        {
            // Only records with ray_flid 2 are searched. The same test runs for eight fixed
            // ray_eda pairs (101/102, 138/139, 501/502, 538/539, 801/802, 838/839, 1101/1102,
            // 1138/1139). The first pair that passes returns true, and an empty list or no
            // qualifying pair returns false.
            List<BERAY> rayList2 = rayList.FindAll(ray => ray.ray_flid == 2);
            BERAY ray0 = rayList2.Find(ray => ray.ray_eda == 101);
            if (ray0 != null && ray0.ray_intg34 == 1)
            {
                // The first record must exist and have ray_intg34 equal to 1. Its partner is found
                // with Find, so it is passed as null when no record has that ray_eda.
                if (OutputTool.CanOutputZeiUchiwake(ray0
                    , rayList2.Find(ray => ray.ray_eda == 102))) return true;
            }
            ray0 = rayList2.Find(ray => ray.ray_eda == 138);
            if (ray0 != null && ray0.ray_intg34 == 1)
            {
                if (OutputTool.CanOutputZeiUchiwake(ray0
                    , rayList2.Find(ray => ray.ray_eda == 139))) return true;
            }

            ray0 = rayList2.Find(ray => ray.ray_eda == 501);
            if (ray0 != null && ray0.ray_intg34 == 1)
            {
                if (OutputTool.CanOutputZeiUchiwake(ray0
                    , rayList2.Find(ray => ray.ray_eda == 502))) return true;
            }
            ray0 = rayList2.Find(ray => ray.ray_eda == 538);
            if (ray0 != null && ray0.ray_intg34 == 1)
            {
                if (OutputTool.CanOutputZeiUchiwake(ray0
                    , rayList2.Find(ray => ray.ray_eda == 539))) return true;
            }

            ray0 = rayList2.Find(ray => ray.ray_eda == 801);
            if (ray0 != null && ray0.ray_intg34 == 1)
            {
                if (OutputTool.CanOutputZeiUchiwake(ray0
                    , rayList2.Find(ray => ray.ray_eda == 802))) return true;
            }
            ray0 = rayList2.Find(ray => ray.ray_eda == 838);
            if (ray0 != null && ray0.ray_intg34 == 1)
            {
                if (OutputTool.CanOutputZeiUchiwake(ray0
                    , rayList2.Find(ray => ray.ray_eda == 839))) return true;
            }

            ray0 = rayList2.Find(ray => ray.ray_eda == 1101);
            if (ray0 != null && ray0.ray_intg34 == 1)
            {
                if (OutputTool.CanOutputZeiUchiwake(ray0
                    , rayList2.Find(ray => ray.ray_eda == 1102))) return true;
            }
            ray0 = rayList2.Find(ray => ray.ray_eda == 1138);
            if (ray0 != null && ray0.ray_intg34 == 1)
            {
                if (OutputTool.CanOutputZeiUchiwake(ray0
                    , rayList2.Find(ray => ray.ray_eda == 1139))) return true;
            }

            return false;
        }

        #endregion
    }
}
