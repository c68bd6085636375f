/*
 * Defines a printable text item on a shipping-label layout. It converts between the item and its
 * layout record (BERAY), storing four per-page print flags in the record's ray_intg15 to
 * ray_intg18 columns as -1 for on and 0 for off. It sorts the item into fixed text, header or
 * detail from RevNo and Order, and flags the four header address and name fields that come in top
 * and bottom pairs. For the header Kiji item, it enlarges the area that responds to the mouse to
 * the height of several stacked lines.
 */
using System;
using System.Drawing;

using TORMETO.Kon.BusinessEntity;

namespace TORMETO.Kon.Client.Format.HR400
{
    /// <summary>
    /// 送り状テキスト印字アイテムを表します。
    /// </summary>
    public class FormatItemTextOkuri : FormatItemTextBase
    {
        /// <summary>
        /// フォーマットコントロールを使用して<see cref="FormatItemTextOkuri"/>クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="controller">使用するフォーマットコントロール。</param>
        /// <param name="revNo">項目番号。</param>
        public FormatItemTextOkuri(Controller controller, int revNo) : base(controller, revNo) { }

        /// <summary>
        /// <see cref="FormatItemTextOkuri"/>クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="controller">使用するフォーマットコントロール。</param>
        /// <param name="beRay">初期化するエンティティ。</param>
        public FormatItemTextOkuri(Controller controller, BERAY beRay) : base(controller, beRay) { }

        /// <summary>
        /// エンティティクラスからメンバ変数に値を設定します。
        /// </summary>
        /// <param name="beRay">レイアウトデータ。</param>
        protected override void SetEntityData(TORMETO.Kon.BusinessEntity.BERAY beRay)
        {
            // The base class fills the shared fields first, and then the four page flags are read
            // from the record's spare integer columns.
            base.SetEntityData(beRay);

            // 印刷ページを設定
            // オーバーライドすることで拡張する場合は、
            // エンティティクラスのフィールドを使用しないようにする。
            this.PrintPage[0] = (beRay.ray_intg15 == -1);
            // Each flag, including the first one above, is on only when its column holds exactly
            // -1, so 0, 1 or any other value turns the page off.
            this.PrintPage[1] = (beRay.ray_intg16 == -1);
            this.PrintPage[2] = (beRay.ray_intg17 == -1);
            this.PrintPage[3] = (beRay.ray_intg18 == -1);
        }

        /// <summary>
        /// メンバ変数からエンティティクラスに値を設定します。
        /// </summary>
        /// <returns>レイアウトデータ。</returns>
        public override BERAY GetEntityData()
        {
            // Starts from the record built by the base class so that the shared fields are already
            // filled, then writes the four page columns over it.
            BERAY beRay = base.GetEntityData();

            // 印刷ページを設定
            // オーバーライドすることで拡張する場合は、
            // エンティティクラスのフィールドを使用しないようにする。
            beRay.ray_intg15 = (short)(this.PrintPage[0] ? -1 : 0);
            // Each flag is written back as -1 or 0 and never as 1. This matches the exact -1 test
            // in SetEntityData, so saving and reloading keeps every page setting.
            beRay.ray_intg16 = (short)(this.PrintPage[1] ? -1 : 0);
            beRay.ray_intg17 = (short)(this.PrintPage[2] ? -1 : 0);
            beRay.ray_intg18 = (short)(this.PrintPage[3] ? -1 : 0);

            return beRay;
        }

        /// <summary>
        /// RevNo from 300 to 399 is fixed text. RevNo from 0 to 299 is used as it is. Any other
        /// RevNo is first shifted by Order, and then 0 to 99 means header and 100 to 199 means
        /// detail.
        /// </summary>
        public OkuriItemType ItemType
        {
            get
            {
                if (300 <= RevNo && RevNo < 400)
                {
                    return OkuriItemType.FixText;
                }
                int value;
                if (0 <= RevNo && RevNo < 300)
                {
                    value = RevNo;
                }
                else
                {
                    // For example, RevNo 450 with Order 2 gives 450 - 100 - 300 = 50, which is a
                    // header. RevNo 550 with Order 2 gives 150, which is a detail.
                    value = RevNo - 100 - (this.Order - 1) * 300;
                }
                if (0 <= value && value < 100)
                {
                    return OkuriItemType.Header;
                }
                else if (100 <= value && value < 200)
                {
                    return OkuriItemType.Detail;
                }
                // Any value outside 0 to 199 throws. This includes a RevNo from 200 to 299,
                // because it passes through unchanged.
                throw new Exception();
            }
        }

        /// <summary>
        /// Reads ItemType, so it throws for the same RevNo values that ItemType rejects.
        /// </summary>
        public override bool IsDetailItem
        {
            get { return (this.ItemType == OkuriItemType.Detail); }
        }

        /// <summary>
        /// A header item has a bottom item only when it is one of the four top address or name
        /// fields, and every other header item returns false. Fixed text and detail items use the
        /// base class's answer.
        /// </summary>
        public override bool HasBottomItem
        {
            get
            {
                OkuriItemType itemType = this.ItemType;
                switch (itemType)
                {
                    case OkuriItemType.Header:
                        OkuriItemHeader it = (OkuriItemHeader)this.GetItemRevNo();
                        switch (it)
                        {
                            case OkuriItemHeader.TokuAddress1:
                            case OkuriItemHeader.TokuName1:
                            case OkuriItemHeader.TyokusouAddress1:
                            case OkuriItemHeader.TyokusouName1:
                                return true;
                        }
                        return false;
                }
                return base.HasBottomItem;
            }
        }

        /// <summary>
        /// True for either half of a top and bottom pair: the top fields through HasBottomItem and
        /// the four bottom fields through the switch below.
        /// </summary>
        public bool HasPairItem
        {
            get
            {
                if (this.HasBottomItem)
                {
                    return true;
                }
                else
                {
                    OkuriItemType itemType = this.ItemType;
                    switch (itemType)
                    {
                        case OkuriItemType.Header:
                            OkuriItemHeader it = (OkuriItemHeader)this.GetItemRevNo();
                            switch (it)
                            {
                                case OkuriItemHeader.TokuAddress1Bottom:
                                case OkuriItemHeader.TokuName1Bottom:
                                case OkuriItemHeader.TyokusouAddress1Bottom:
                                case OkuriItemHeader.TyokusouName1Bottom:
                                    return true;
                            }
                            break;
                    }
                    return false;
                }
            }
        }

        public override bool IsControlRange(Point p)
        {
            if (this.ItemType == OkuriItemType.Header && GetItemRevNo() == (int)OkuriItemHeader.Kiji)
            {
                // For Kiji the hit area's height is the single-item height times (PrintCondition1
                // + 1). A height of 20 with PrintCondition1 = 2 gives a 60-high area.
                Rectangle bounds = new Rectangle(this.StartPoint, new Size(this.Controller.GetTextItemWidth(this), this.Controller.GetTextItemHeight(this)));
                bounds.Height *= (this.PrintCondition1 + 1);
                return bounds.Contains(p);
            }

            // Every item other than the header Kiji item uses the base class's hit test.
            return base.IsControlRange(p);
        }

        public override object Clone()
        {
            // Builds the copy through the RevNo constructor rather than from a layout record.
            // PrintPage gets its own new list, so changing the copy's page flags does not affect
            // this item.
            return new FormatItemTextOkuri(base.Controller, RevNo)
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
                PrintDecimal = this.PrintDecimal,
                PrintPage = new System.Collections.Generic.List<bool>(this.PrintPage),
                PrintZero = this.PrintZero,
                StartPointX = this.StartPointX,
                StartPointY = this.StartPointY,
                Koyomi = this.Koyomi,
                DispNengo = this.DispNengo,
                Text = this.Text,
            };
        }
    }
}
