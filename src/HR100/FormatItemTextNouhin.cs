/*
 * Represents one text item on a delivery-slip layout, classified by its RevNo into fixed text,
 * header, detail or total. It converts to and from a BERAY parameter record. SetEntityData and
 * GetEntityData round-trip four page flags through ray_intg15 to ray_intg18, on top of whatever
 * the base class stores. ItemType is computed from RevNo on each read and drives HasBottomItem,
 * HasPairItem, UseTitleRecord, FillZero and IsDetailItem. The static IsOutputZeiUchiwake scans a
 * whole record list and returns whether any product-name item in the detail, subtotal or
 * management bands can print a tax breakdown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.BusinessEntity;

namespace TORMETO.Kon.Client.Format.HR100
{
    /**----------------------------------------------------------------------------
	* <summary>
    *	納品書の印字項目クラスです</summary>
    *	
    *---------------------------------------------------------------------------*/
	public class FormatItemTextNouhin : FormatItemTextBase
    {
        #region コンストラクタ

		/** <summary>
		* 印字項目コントローラを指定して代りパラメータ情報によってオブジェクトを初期化します</summary> */
		public FormatItemTextNouhin(Controller controller, int revNo)
			: base(controller, revNo)
		{
		}

		/** <summary>
		* 代りパラメータ情報によってオブジェクトを初期化します</summary> */
        public FormatItemTextNouhin(Controller controller, BERAY beRay)
            : base(controller, beRay)
        {
        }

        #endregion

        #region 領域の値取得・設定

		/// <summary>
		/// The base class loads the shared fields first. Then each page flag is read as true only
		/// when its short field is exactly -1. Any other value, such as 0 or 1, becomes false.
		/// </summary>
		protected override void SetEntityData(BERAY beRay)
		{
			base.SetEntityData(beRay);

            // For example, ray_intg15 = -1 gives PrintPage[0] = true, and ray_intg15 = 1 gives
            // false. GetEntityData writes that 1 back as 0.
            PrintPage[0] = (beRay.ray_intg15 == -1);
            PrintPage[1] = (beRay.ray_intg16 == -1);
            PrintPage[2] = (beRay.ray_intg17 == -1);
            PrintPage[3] = (beRay.ray_intg18 == -1);

            // This runs after the flags are set, so GetDrawText sees the fully loaded item. Only
            // item number 58 has its Text rebuilt; every other item keeps Text as it is after the
            // base call.
            if (GetItemRevNo() == 58)
            {
                this.Text = ItemTools.GetDrawText(this);
            }
		}

		/** <summary>
		* 領域にある印字パラメータから代りパラメータ情報を取得します</summary> */
		public override BERAY GetEntityData()
		{
			// The base class builds the record, then the four flags are written as -1 for true and
			// 0 for false. This mirrors SetEntityData, so any change to one side must be made on
			// the other.
			BERAY beRay = base.GetEntityData();

            beRay.ray_intg15 = PrintPage[0] ? (short)-1 : (short)0;
            beRay.ray_intg16 = PrintPage[1] ? (short)-1 : (short)0;
            beRay.ray_intg17 = PrintPage[2] ? (short)-1 : (short)0;
            beRay.ray_intg18 = PrintPage[3] ? (short)-1 : (short)0;

            return beRay;
		}

        #endregion

        #region 印字項目プロパティ

        /// <summary>
        /// 納品書印字項目種別を返します
        /// </summary>
        public NouhinItemType ItemType
        {
            get
            {
                // RevNo bands: 300 to 399 is always fixed text, whatever the cycle below would
                // give.
                if (300 <= RevNo && RevNo < 400)
                {
                    return NouhinItemType.FixText;
                }

                // Values from 0 to 299 are used as they are. Everything else is lowered by 100 to
                // skip the fixed-text band, so 400 to 499 maps onto 300 to 399 and counts as
                // header. Negative input is also lowered, for example -5 becomes -105.
                int revNo = (0 <= RevNo && RevNo < 300) ? RevNo : RevNo - 100;

                // The hundreds digit cycles header, detail, total. For example: 58 gives 0
                // (Header), 124 gives 1 (Detail), 250 gives 2 (Total), and 524 becomes 424, giving
                // 4 % 3 = 1 (Detail). A negative value such as -105 gives -1 % 3 = -1 in C#, which
                // falls through to Total.
                if (revNo / 100 % 3 == 0)
                {
                    return NouhinItemType.Header;
                }
                else if (revNo / 100 % 3 == 1)
                {
                    return NouhinItemType.Detail;
                }
                else
                {
                    return NouhinItemType.Total;
                }
            }
        }

        /// <summary>
        /// 下段項目の対象となる項目であるかを返します
        /// </summary>
        public override bool HasBottomItem
        {
            // True for the four header name items and for the three detail items ProductName,
            // ProductName2 and SerialNumber. The value tested is GetItemRevNo() cast to the enum.
            // Total and fixed-text items defer to the base class.
            get
            {
                NouhinItemType type = this.ItemType;
                switch (type)
                {
                    case NouhinItemType.Header:
                        NouhinItemHeader headerType = (NouhinItemHeader)this.GetItemRevNo();
                        return (headerType == NouhinItemHeader.SeikyuName1)
                            || (headerType == NouhinItemHeader.TokuName1)
                            || (headerType == NouhinItemHeader.TyokuName1)
                            || (headerType == NouhinItemHeader.KessaikaisyaMei1);
                    case NouhinItemType.Detail:
                        NouhinItemDetail detailType = (NouhinItemDetail)this.GetItemRevNo();
                        return (detailType == NouhinItemDetail.ProductName)
                            || (detailType == NouhinItemDetail.ProductName2)
                            || (detailType == NouhinItemDetail.SerialNumber);
                    default:
                        return base.HasBottomItem;
                }
            }
        }

        /// <summary>
        /// 下段項目が存在するかを返します
        /// </summary>
        public bool HasPairItem
        {
            // True for either half of a pair: the upper items through HasBottomItem, or their
            // matching Bottom items listed below.
            get
            {
                if (this.HasBottomItem)
                {
                    return true;
                }
                NouhinItemType type = this.ItemType;
                switch (type)
                {
                    case NouhinItemType.Header:
                        NouhinItemHeader headerType = (NouhinItemHeader)this.GetItemRevNo();
                        return (headerType == NouhinItemHeader.SeikyuName1Bottom)
                            || (headerType == NouhinItemHeader.TokuName1Bottom)
                            || (headerType == NouhinItemHeader.TyokuName1Bottom)
                            || (headerType == NouhinItemHeader.KessaikaisyaMei1Bottom);
                    case NouhinItemType.Detail:
                        NouhinItemDetail detailType = (NouhinItemDetail)this.GetItemRevNo();
                        return (detailType == NouhinItemDetail.ProductNameBottom)
                            || (detailType == NouhinItemDetail.ProductName2Bottom)
                            || (detailType == NouhinItemDetail.SerialNumberBottom);
                    default:
                        // This is reached only when HasBottomItem was false. So total and
                        // fixed-text items can report a pair only if the base HasBottomItem is
                        // true, and that case has already returned above.
                        return false;
                }
            }
        }

        #endregion

        #region 選択判定

        /// <summary>
        /// Items that ItemTools treats as a tax breakdown get a hit box spanning all their rows
        /// instead of the base area.
        /// </summary>
        public override bool IsControlRange(Point p)
        {
            if (ItemTools.IsZeiUchiwake(this))
            {
                int controlWidth = this.Controller.GetTextItemWidth(this);
                int controlHeight = this.Controller.GetTextItemHeight(this);
                int rowCount = ItemTools.GetRowCount(this);

                // The box is anchored at StartPoint, with the width of one row and the row height
                // multiplied by the row count. For example, width 80, height 12 and 3 rows give an
                // 80×36 box. A row count of 0 gives zero height, and Contains is then false for
                // every point.
                Rectangle currentRect = new Rectangle(
                    StartPoint, new Size(controlWidth, controlHeight * rowCount));

                return currentRect.Contains(p);
            }
            else
            {
                return base.IsControlRange(p);
            }
        }

        #endregion

        /// <summary>
        /// タイトルレコードに配置するかを返します
        /// </summary>
        public override bool UseTitleRecord
        {
            get
            {
                // Only header item 58 and detail item 113 go into the title record. Item 58 is
                // also the one whose Text SetEntityData rebuilds.
                return (this.ItemType == NouhinItemType.Header && this.GetItemRevNo() == 58)
                    || (this.ItemType == NouhinItemType.Detail && this.GetItemRevNo() == 113);
            }
        }

        /// <summary>
        /// 空テキストを「0」で埋めるかを返します
        /// </summary>
        public override bool FillZero
        {
            get
            {
                // 明細の一部項目は個別に判定する
                if (this.ItemType == NouhinItemType.Detail)
                {
                    // Detail item 124 fills with zero only while it has no format string. With a
                    // format string it falls through to the base rule.
                    if (this.GetItemRevNo() == 124)
                    {
                        if (string.IsNullOrEmpty(FormatString))
                        {
                            return true;
                        }
                    }
                    else if (this.GetItemRevNo() == 136)
                    {
                        // Detail item 136 never fills with zero, whatever the base class says.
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
                // This uses the same RevNo classification as ItemType, so only items in the detail
                // bands return true.
                return this.ItemType == NouhinItemType.Detail;
            }
        }

        /// <summary>
        ///  オブジェクトを複製します
        /// </summary>
        /// <returns>複製したオブジェクト</returns>
        public override object Clone()
        {
            // The copy is built from Controller and RevNo through the int constructor. Then only
            // the properties listed here are copied over. A property added to the item must also
            // be added here, or clones will lose it.
            return new FormatItemTextNouhin(this.Controller, this.RevNo)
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
        }

        /// <summary>
        /// 帳票レイアウトを判定し、内訳出力できるかを返します
        /// </summary>
        /// <param name="rayList">印字項目リスト</param>
        /// <returns>true：できる、false：できない</returns>
        public static bool IsOutputZeiUchiwake(List<BERAY> rayList)
        {
            // 主データレコードを絞る
            List<BERAY> dataRayList = rayList.FindAll(delegate(BERAY ray) { return ray.ray_flid == 2; });

            // 明細
            BERAY ray1 = dataRayList.Find(delegate(BERAY ray) { return ray.ray_eda == (int)NouhinItemDetail.ProductName; });
            // Only records whose ray_flid is 2 are searched, and a missing record counts
            // as unchecked. Each checked item is passed with the record one number above it, which
            // is null when absent. The first item that can output a breakdown returns true, so
            // later checks are skipped.
            if (((ray1 == null) ? 0 : ray1.ray_intg34) == (int)OnOffType.On)
            {
                if (OutputTool.CanOutputZeiUchiwake(ray1, 
                    dataRayList.Find(delegate(BERAY ray) { return ray.ray_eda == (int)NouhinItemDetail.ProductName + 1; })))
                    return true;
            }
            // Same check for ProductName2 and its record one number above.
            ray1 = dataRayList.Find(delegate(BERAY ray) { return ray.ray_eda == (int)NouhinItemDetail.ProductName2; });
            if (((ray1 == null) ? 0 : ray1.ray_intg34) == (int)OnOffType.On)
            {
                if (OutputTool.CanOutputZeiUchiwake(ray1,
                    dataRayList.Find(delegate(BERAY ray) { return ray.ray_eda == (int)NouhinItemDetail.ProductName2 + 1; })))
                    return true;
            }
            // 小計
            ray1 = dataRayList.Find(delegate(BERAY ray) { return ray.ray_eda == ((int)NouhinItemDetail.ProductName + 400); });
            // The subtotal band uses the same two product-name item numbers raised by 400, each
            // paired with the record one number higher.
            if (((ray1 == null) ? 0 : ray1.ray_intg34) == (int)OnOffType.On)
            {
                if (OutputTool.CanOutputZeiUchiwake(ray1,
                    dataRayList.Find(delegate(BERAY ray) { return ray.ray_eda == ((int)NouhinItemDetail.ProductName + 400) + 1; })))
                    return true;
            }
            ray1 = dataRayList.Find(delegate(BERAY ray) { return ray.ray_eda == ((int)NouhinItemDetail.ProductName2 + 400); });
            if (((ray1 == null) ? 0 : ray1.ray_intg34) == (int)OnOffType.On)
            {
                if (OutputTool.CanOutputZeiUchiwake(ray1,
                    dataRayList.Find(delegate(BERAY ray) { return ray.ray_eda == ((int)NouhinItemDetail.ProductName2 + 400) + 1; })))
                    return true;
            }
            // 管理
            ray1 = dataRayList.Find(delegate(BERAY ray) { return ray.ray_eda == ((int)NouhinItemDetail.ProductName + 700); });
            // The management band uses an offset of 700.
            if (((ray1 == null) ? 0 : ray1.ray_intg34) == (int)OnOffType.On)
            {
                if (OutputTool.CanOutputZeiUchiwake(ray1,
                    dataRayList.Find(delegate(BERAY ray) { return ray.ray_eda == ((int)NouhinItemDetail.ProductName + 700) + 1; })))
                    return true;
            }
            ray1 = dataRayList.Find(delegate(BERAY ray) { return ray.ray_eda == ((int)NouhinItemDetail.ProductName2 + 700); });
            if (((ray1 == null) ? 0 : ray1.ray_intg34) == (int)OnOffType.On)
            {
                if (OutputTool.CanOutputZeiUchiwake(ray1,
                    dataRayList.Find(delegate(BERAY ray) { return ray.ray_eda == ((int)NouhinItemDetail.ProductName2 + 700) + 1; })))
                    return true;
            }
            // 小計(税抜品目)
            ray1 = dataRayList.Find(delegate(BERAY ray) { return ray.ray_eda == ((int)NouhinItemDetail.ProductName + 1000); });
            // The band for subtotals of tax-exclusive items uses an offset of 1000. It is the last
            // band checked.
            if (((ray1 == null) ? 0 : ray1.ray_intg34) == (int)OnOffType.On)
            {
                if (OutputTool.CanOutputZeiUchiwake(ray1,
                    dataRayList.Find(delegate(BERAY ray) { return ray.ray_eda == ((int)NouhinItemDetail.ProductName + 1000) + 1; })))
                    return true;
            }
            ray1 = dataRayList.Find(delegate(BERAY ray) { return ray.ray_eda == ((int)NouhinItemDetail.ProductName2 + 1000); });
            if (((ray1 == null) ? 0 : ray1.ray_intg34) == (int)OnOffType.On)
            {
                if (OutputTool.CanOutputZeiUchiwake(ray1,
                    dataRayList.Find(delegate(BERAY ray) { return ray.ray_eda == ((int)NouhinItemDetail.ProductName2 + 1000) + 1; })))
                    return true;
            }

            // Reached when no checked item qualifies, including an empty list or one without any
            // ray_flid 2 record.
            return false;
        }
	}
}
