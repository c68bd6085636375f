/*
 * Holds one text item on an invoice layout and converts it to and from a BERAY record.
 * SetEntityData reads the print-page flags (stored as -1 for on), eight totalize flags (stored as
 * 1 for on), the detail row and the tax display method from numbered integer fields. GetEntityData
 * writes the same fields back and clamps the row to the page's detail row count. ItemType derives
 * the item's section from RevNo. The Enabled properties and the GetEnabled overloads combine that
 * section with the GetItemRevNo number and the controller's current page settings to decide which
 * settings apply and whether the item is usable. IsControlRange widens hit testing to a title
 * label or to extra tax-breakdown rows, and Clone rebuilds the item from RevNo and copies its
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORMETO.Kon.BusinessEntity;
using TORMETO.BaseFramework;
using TORMETO.Kon.Client.Tools;
using TORMETO.Kon.Tools;
using System.Drawing;

namespace TORMETO.Kon.Client.Format.HR200
{
	/// <summary>
	/// 請求書における帳票項目を保持するクラスです。
	/// </summary>
	public class FormatItemTextSeikyu : FormatItemTextBase
	{
		#region フィールド

        #region プロパティフィールド
        /// <summary>
        /// Holds the enum's default value until a constructor, SetEntityData or a caller sets it.
        /// </summary>
        SyohizeiHyojiHoho _SyohizeiHyojiHoho;
        
        /// <summary>
        /// Kept as set; GetEntityData clamps it only in the value it writes out.
        /// </summary>
        int m_PrintRow;

        /// <summary>
        /// Eight flags, all on by default. Indexes 0 to 6 map to ray_intg19 through ray_intg25 and
        /// index 7 maps to ray_intg30. SetEntityData and GetEntityData index 0 to 7 directly, so
        /// the list must keep at least eight entries.
        /// </summary>
        List<bool> m_TotalizeConditionCollection = new List<bool>() { true,true,true,true,true,true,true,true};

        #endregion

		#endregion

        #region プロパティ
        
        /// <summary>
        /// 消費税表示方法を取得・設定します。
        /// </summary>
        public SyohizeiHyojiHoho SyohizeiHyojiHoho
        {
            get
            {
                return _SyohizeiHyojiHoho;
            }
            set
            {
                 _SyohizeiHyojiHoho = value;
            }
        }
        
		/// <summary>
		/// Used when an item is newly placed. Item numbers 244 and 282 to 285 default the tax
		/// display to Kahu, and 282 to 285 also clear the first totalize flag. For example, 283
		/// gets both changes, while 244 gets only the tax default.
		/// </summary>
		public FormatItemTextSeikyu(Controller controller, int revNo)
			: base(controller, revNo)
        {
                //新規作成する時
                if (IsZeiritsuBetsuGyo())
                {
                    //税率別表示する項目で作成する場合デフォルト値を変更する
                    this.SyohizeiHyojiHoho = SyohizeiHyojiHoho.Kahu;
                }
                if (IsUriageGokei())
                {
                    TotalizeConditionCollection[0] = false;
                }
          
		}
		
        /// <summary>
        /// Builds the item from a saved record and applies none of the new-item defaults above.
        /// </summary>
        public FormatItemTextSeikyu(Controller controller, BERAY beRay) :
            base(controller, beRay)
        {
            
        }
        
        /// <summary>
        /// Compares the number returned by GetItemRevNo, not RevNo, against the items that show tax
        /// per rate.
        /// </summary>
        bool IsZeiritsuBetsuGyo()
        {
            int revNo = GetItemRevNo();
            List<int> zeiHeaders = new List<int>() {
                244,282,283,284,285
            };
            return zeiHeaders.Contains(revNo);
        }

        /// <summary>
        /// A subset of the IsZeiritsuBetsuGyo numbers, without 244.
        /// </summary>
        bool IsUriageGokei()
        {
            int revNo = GetItemRevNo();
            List<int> zeiHeaders = new List<int>() {
                282,283,284,285
            };
            return zeiHeaders.Contains(revNo);
        }

		/// <summary>
		/// エンティティのデータをフィールドに設定します。
		/// </summary>
		/// <param name="beRay">帳票項目エンティティ②</param>
		protected override void SetEntityData(BERAY beRay)
		{
			// The base class fills the common fields first, and the invoice-specific fields below
			// then override or extend them.
			base.SetEntityData(beRay);
            // Only the stored value -1 turns a page flag on; 0 or any other value reads as off.
            this.PrintPage[0] = beRay.ray_intg15 == -1 ? true : false;
            this.PrintPage[1] = beRay.ray_intg16 == -1 ? true : false;
            this.PrintPage[2] = beRay.ray_intg17 == -1 ? true : false;
            this.PrintPage[3] = beRay.ray_intg18 == -1 ? true : false;
            // Only the stored value 1 turns a totalize flag on. The last flag is read from
            // ray_intg30, so the record fields are not contiguous.
            this.TotalizeConditionCollection[0] = beRay.ray_intg19 == 1 ? true : false;
            this.TotalizeConditionCollection[1] = beRay.ray_intg20 == 1 ? true : false;
            this.TotalizeConditionCollection[2] = beRay.ray_intg21 == 1 ? true : false;
            this.TotalizeConditionCollection[3] = beRay.ray_intg22 == 1 ? true : false;
            this.TotalizeConditionCollection[4] = beRay.ray_intg23 == 1 ? true : false;
            this.TotalizeConditionCollection[5] = beRay.ray_intg24 == 1 ? true : false;
            this.TotalizeConditionCollection[6] = beRay.ray_intg25 == 1 ? true : false;
            this.TotalizeConditionCollection[7] = beRay.ray_intg30 == 1 ? true : false;
            // Taken as stored, without range checking.
            this.PrintRow = beRay.ray_intg28;
            // Cast without validation, so a stored number outside the enum is kept as that raw
            // value.
            this.SyohizeiHyojiHoho = (SyohizeiHyojiHoho)beRay.ray_intg29;
            // For item 26 the text is rebuilt by ItemTools.GetDrawText. This runs last because it
            // receives the whole item after its other fields are filled.
            if (GetItemRevNo() == 26)
            {
                this.Text = ItemTools.GetDrawText(this);
            }
		}
        
        /// <summary>
        /// 継承クラスのプロパティの値を取得し、返します。
        /// </summary>
        /// <returns>フィールド値を持つ帳票項目データ</returns>
        public override BERAY GetEntityData()
        {
            // Starts from the base record so that the common fields are written, then overwrites
            // or adds the invoice-specific ones.
            BERAY beRay = base.GetEntityData();
            switch (GetItemRevNo())
            {
                // For item 204, ray_intg2 stores DrawDigit, which for that item is the measured
                // length of its text.
                case 204:
                    beRay.ray_intg2 = (short)DrawDigit;
                    break;
                default:
                    break;
            }
            // The inverse of SetEntityData's encoding: -1 for on and 0 for off.
            beRay.ray_intg15 = (short)(this.PrintPage[0] ? -1 : 0);
            beRay.ray_intg16 = (short)(this.PrintPage[1] ? -1 : 0);
            beRay.ray_intg17 = (short)(this.PrintPage[2] ? -1 : 0);
            beRay.ray_intg18 = (short)(this.PrintPage[3] ? -1 : 0);
            // Totalize flags are stored as 1 or 0, and index 7 goes to ray_intg30 as on reading.
            beRay.ray_intg19 = (short)(TotalizeConditionCollection[0] ? 1 : 0);
            beRay.ray_intg20 = (short)(TotalizeConditionCollection[1] ? 1 : 0);
            beRay.ray_intg21 = (short)(TotalizeConditionCollection[2] ? 1 : 0);
            beRay.ray_intg22 = (short)(TotalizeConditionCollection[3] ? 1 : 0);
            beRay.ray_intg23 = (short)(TotalizeConditionCollection[4] ? 1 : 0);
            beRay.ray_intg24 = (short)(TotalizeConditionCollection[5] ? 1 : 0);
            beRay.ray_intg25 = (short)(TotalizeConditionCollection[6] ? 1 : 0);
            beRay.ray_intg30 = (short)(TotalizeConditionCollection[7] ? 1 : 0);
            // Clamps the row into 0 to DetailRowCountInSaleData - 1. With a count of 10, a row of
            // 15 becomes 9 and a row of -3 becomes 0; with a count of 0, Min gives -1 and Max
            // lifts it to 0. ModifiedPaperSettings must be a PageSettingsSeikyu, or the cast
            // throws InvalidCastException.
            beRay.ray_intg28 = (short)Math.Max(Math.Min(this.PrintRow, ((PageSettingsSeikyu)Controller.ModifiedPaperSettings).DetailRowCountInSaleData - 1), 0);
            // Stores the enum as its underlying integer, which SetEntityData casts back.
            beRay.ray_intg29 = (short)SyohizeiHyojiHoho;
            return beRay;
        }
        
        #region 明細関係のプロパティ
        /// <summary>
        /// 文字出力の桁数を、出力できるように加工した値を返します。
        /// </summary>
        internal override int DrawDigit
        {
            get
            {
                // Item 204 sizes itself to its own text as measured by StringTool.GetStringLength;
                // every other item uses the base calculation.
                switch(GetItemRevNo())
                {
                    case 204:
                        return StringTool.GetStringLength(this.m_Text);
                    default:
                        return base.DrawDigit;
                }
            }
        }
        #endregion
        
        /// <summary>
        /// 明細行印字フラグリストを取得設定します。
        /// </summary>
        public List<bool> TotalizeConditionCollection
        {
            // The setter replaces the list wholesale, so a replacement with fewer than eight
            // entries makes SetEntityData and GetEntityData throw ArgumentOutOfRangeException.
            get { return m_TotalizeConditionCollection; }
            set { m_TotalizeConditionCollection = value; }
        }

        /// <summary>
        /// 「明細行印字フラグリスト」文字列欄項目が表示可能かを取得します。
        /// </summary>
        public bool TotalizeConditionCollectionEnabled
        {
            get
            {
                // Mirror items for deposits, purchases, tax and the invoice total allow totalize
                // settings. Kurikoshi is listed explicitly but returns false like every unlisted
                // mirror item.
                if (this.ItemType == SeikyuItemType.Mirror)
                {
                    switch ((SeikyuItemMirror)this.GetItemRevNo())
                    {
                        case SeikyuItemMirror.Nyukin1:
                        case SeikyuItemMirror.Nyukin2:
                        case SeikyuItemMirror.Kaiage1:
                        case SeikyuItemMirror.Kaiage2:
                        case SeikyuItemMirror.Shouhizei1:
                        case SeikyuItemMirror.Shouhizei2:
                        case SeikyuItemMirror.Seikyu:
                            return true;
                        case SeikyuItemMirror.Kurikoshi:
                            return false;
                        default:
                            return false;
                    }
                }
                else if (this.ItemType == SeikyuItemType.Detail)
                {
                    // Among detail items, only the slip, delivery and four total lines allow
                    // totalize settings. Header and fixed-text items fall through to false.
                    switch ((SeikyuItemDetail)this.GetItemRevNo())
                    {
                        case SeikyuItemDetail.DenpyouTotal:
                        case SeikyuItemDetail.NounyuTotal:
                        case SeikyuItemDetail.Total1:
                        case SeikyuItemDetail.Total2:
                        case SeikyuItemDetail.Total3:
                        case SeikyuItemDetail.Total4:
                            return true;
                        default:
                            return false;
                    }
                }

                return false;
            }
        }


        /// <summary>
        ///「消費税自動設定」文字列欄項目が表示可能かを取得します。
        /// </summary>
        public bool InjiNaiyoEnabled
        {
            get
            {
                // Total1 to Total4 always allow this setting, and DenpyouShouhizei allows it only
                // under the Hinmei page style. Every other item returns false.
                if (this.ItemType == SeikyuItemType.Detail)
                {
                    switch ((SeikyuItemDetail)this.GetItemRevNo())
                    {
                        case SeikyuItemDetail.Total1:
                        case SeikyuItemDetail.Total2:
                        case SeikyuItemDetail.Total3:
                        case SeikyuItemDetail.Total4:
                            return true;
                        case SeikyuItemDetail.DenpyouShouhizei:
                            {
                                // Reads the controller's current modified settings, so the answer
                                // follows the page style as the user changes it.
                                var pageStyle = this.Controller.ModifiedPaperSettings.PageStyle;
                                return pageStyle == Style.Hinmei;
                            }
                        default:
                            return false;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// True only for the DenpyouShouhizei detail item while the page style is Hinmei, the same
        /// condition InjiNaiyoEnabled uses for that item.
        /// </summary>
        public bool IsDenpyoSyohizei
        {
            get
            {
                if (this.ItemType == SeikyuItemType.Detail)
                {
                    var syohizeiEdit = (SeikyuItemDetail)this.GetItemRevNo();
                    var pageStyle = this.Controller.ModifiedPaperSettings.PageStyle;
                    return syohizeiEdit == SeikyuItemDetail.DenpyouShouhizei && pageStyle == Style.Hinmei;
                }
                return false;
            }
        }

        /// <summary>
        /// 明細分類ごとに設定できる項目があるかどうかを取得します。
        /// </summary>
        public bool GetEnabled(DetailClass detailClass)
        {
            // Header, mirror and fixed-text items are never restricted by detail class.
            if (this.ItemType != SeikyuItemType.Detail)
            {
                return true;
            }

            // Under the Date class, only NounyuName and NounyuTotal are unavailable. These are the
            // same two items SeikyuItems.GetEnableRevNo removes for that class.
            if (detailClass == DetailClass.Date)
            {
                var seikyuDetail = (SeikyuItemDetail)this.GetItemRevNo();
                switch (seikyuDetail)
                {
                    case SeikyuItemDetail.NounyuName:
                    case SeikyuItemDetail.NounyuTotal:
                        return false;
                    default:
                        break;
                }
            }

            return true;
        }

        /// <summary>
        /// 印字形態ごとに設定できる項目があるかどうかを取得します。
        /// </summary>
        public bool GetEnabled(Style style)
        {
            // Only detail items are restricted by page style; header, mirror and fixed-text items
            // always pass.
            if (this.ItemType != SeikyuItemType.Detail)
            {
                return true;
            }

            // The Denpyou style removes per-product line items such as codes, quantities, prices
            // and taxes, leaving slip-level items enabled.
            if (style == Style.Denpyou)
            {
                var seikyuDetail = (SeikyuItemDetail)this.GetItemRevNo();
                switch (seikyuDetail)
                {
                    case SeikyuItemDetail.ProductCode:
                    case SeikyuItemDetail.ProductName:
                    case SeikyuItemDetail.SerialNumber:
                    case SeikyuItemDetail.Color:
                    case SeikyuItemDetail.Size:
                    case SeikyuItemDetail.Irisuu:
                    case SeikyuItemDetail.HakoSuu:
                    case SeikyuItemDetail.Amount:
                    case SeikyuItemDetail.Unit:
                    case SeikyuItemDetail.UnitPrice:
                    case SeikyuItemDetail.UriagePrice:
                    case SeikyuItemDetail.UnitPriceForSale:
                    case SeikyuItemDetail.PriceForSale:
                    case SeikyuItemDetail.Remark:
                    case SeikyuItemDetail.Zeiku:
                    case SeikyuItemDetail.ZeikomiKu:
                    case SeikyuItemDetail.MeisaiSotozei:
                    case SeikyuItemDetail.MeisaiUchizei:
                    case SeikyuItemDetail.Product1:
                    case SeikyuItemDetail.Product2:
                    case SeikyuItemDetail.Product3:
                    case SeikyuItemDetail.Sales1:
                    case SeikyuItemDetail.Sales2:
                    case SeikyuItemDetail.Sales3:
                    case SeikyuItemDetail.ProductCode2:
                    case SeikyuItemDetail.ProductCode3:
                    case SeikyuItemDetail.Zeiritsu:
                    case SeikyuItemDetail.ProductName2:
                    case SeikyuItemDetail.TaniKubun:
                    case SeikyuItemDetail.TaniKubun1Amount:
                    case SeikyuItemDetail.TaniKubun1Unit:
                    case SeikyuItemDetail.TaniComment:
                    case SeikyuItemDetail.LotNo:
                    case SeikyuItemDetail.LotYukoKigen:
                        return false;
                    default:
                        break;
                }
            }
            else if (style == Style.Total)
            {
                // 合計印字なら全て表示不可能

                return false;
            }

            return true;
        }

        /// <summary>
        /// 現在の印字形態と明細分類で設定できる項目かどうかを取得します。
        /// </summary>
		public bool GetEnabled()
        {
            // Both checks read the controller's current settings, and an item is usable only if it
            // passes both the page-style and the detail-class check.
            return (this.GetEnabled(Controller.ModifiedPaperSettings.PageStyle)
                && this.GetEnabled(Controller.ModifiedPaperSettings.DetailClassType)
                );            
        }

        /// <summary>
        /// 明細行数を取得・設定します。
        /// </summary>
        public int PrintRow
        {
            get { return m_PrintRow; }
            set { m_PrintRow = value; }
        }

        /// <summary>
        /// 「明細行数」文字列欄項目が表示可能かを取得します。
        /// </summary>
        public bool PrintRowEnabled
        {
            get
            {
                // Only per-line detail items can set a detail row. The cases listed after return
                // true fall through to default and reach the final false, as do all non-detail
                // items.
                if (this.ItemType == SeikyuItemType.Detail)
                {
                    switch ((SeikyuItemDetail)this.GetItemRevNo())
                    {
                        case SeikyuItemDetail.Seikyubi1:    // 各請求日
                        case SeikyuItemDetail.Seikyubi2:
                        case SeikyuItemDetail.Seikyubi3:
                        case SeikyuItemDetail.UriageDenpyouNo: // 売上伝票Ｎｏ
                        case SeikyuItemDetail.ProductCode: // 商品コード
                        case SeikyuItemDetail.ProductName: // 商品名
                        case SeikyuItemDetail.SerialNumber: // 製番コード
                        case SeikyuItemDetail.Color:  // 色コード
                        case SeikyuItemDetail.Size: // サイズコード
                        case SeikyuItemDetail.Irisuu: // 入数
                        case SeikyuItemDetail.HakoSuu: // 箱数
                        case SeikyuItemDetail.Amount: // 数量
                        case SeikyuItemDetail.Unit: // 単位
                        case SeikyuItemDetail.UnitPrice: // 原価単価
                        case SeikyuItemDetail.UriagePrice: // 売上単価
                        case SeikyuItemDetail.UnitPriceForSale: //納品単価／売上単価
                        case SeikyuItemDetail.PriceForSale: //納品金額／売上金額
                        case SeikyuItemDetail.Remark: // 特記
                        case SeikyuItemDetail.Zeiku: // 税区
                        case SeikyuItemDetail.ZeikomiKu: // 税込区
                        case SeikyuItemDetail.MeisaiSotozei: // 明細外税
                        case SeikyuItemDetail.MeisaiUchizei: // 明細内税
                        case SeikyuItemDetail.Product1: // 製品
                        case SeikyuItemDetail.Product2: //保留
                        case SeikyuItemDetail.Product3: //保留
                        case SeikyuItemDetail.Sales1: // 売上
                        case SeikyuItemDetail.Sales2: //保留
                        case SeikyuItemDetail.Sales3: //保留
                        case SeikyuItemDetail.DenpyouNoSub:
                        case SeikyuItemDetail.ProductCode2:
                        case SeikyuItemDetail.ProductCode3:
                        case SeikyuItemDetail.Zeiritsu:
                        case SeikyuItemDetail.ProductName2:
                        case SeikyuItemDetail.TaniKubun:
                        case SeikyuItemDetail.TaniKubun1Amount:
                        case SeikyuItemDetail.TaniKubun1Unit:
                        case SeikyuItemDetail.TaniComment:
                        case SeikyuItemDetail.LotNo:
                        case SeikyuItemDetail.LotYukoKigen:
                            return true;
                        case SeikyuItemDetail.UriageTekiyou:
                        case SeikyuItemDetail.DenpyouShouhizei:
                        case SeikyuItemDetail.BunruiCode:// 分類区分
                        case SeikyuItemDetail.Denku: // 伝区
                        case SeikyuItemDetail.TyokuName: // 直送名
                        default:
                            break;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// 先頭に見出し文字があるどうかを取得します。
        /// </summary>
        /// <returns></returns>
        internal bool HasHeadTitle()
        {
            // Marks detail items drawn with a leading title label. IsControlRange uses this to add
            // the label's area to hit testing. Kind is not in this list, although UseTitleRecord
            // includes it.
            if (this.ItemType == SeikyuItemType.Detail)
            {
                switch ((SeikyuItemDetail)this.GetItemRevNo())
                {
                    case SeikyuItemDetail.DenpyouShouhizei:
                    case SeikyuItemDetail.NounyuTotal:
                    case SeikyuItemDetail.Total1:
                    case SeikyuItemDetail.Total2:
                    case SeikyuItemDetail.Total3:
                    case SeikyuItemDetail.Total4:
                        return true;
                }
            }

            return false;
        }
        
        /// <summary>
        /// 明細の項目種別を取得します。
        /// </summary>
        public SeikyuItemType ItemType
        {
            get
            {
                // RevNo 300 to 399 is fixed text, whatever the Order.
                const int FIX = 3; // 固定印字

                if (FIX * 100 <= this.RevNo && this.RevNo < FIX * 100 + 100)
                {
                    return SeikyuItemType.FixText;
                }

                int itemNo;
                // Numbers from 0 to 299 are used as they are. Larger or negative numbers are
                // shifted back by 100 and by 300 per Order step beyond the first.
                if (0 <= this.RevNo && this.RevNo < 300)
                {
                    itemNo = this.RevNo;
                }
                else
                {
                    // Example: RevNo 944 with Order 3 gives 944 - 100 - 600 = 244, which is a
                    // detail item. RevNo 150 takes the branch above and is classified as a mirror
                    // item.
                    itemNo = this.RevNo - 100 - (this.Order - 1) * 300;
                }

                const int HED = 0; // ヘッダ
                const int MIRROR = 100; // 鏡部

                // 0 to 99 is a header item, 100 to 199 is a mirror item, and anything else,
                // including a negative result, is a detail item.
                if (HED <= itemNo && itemNo < HED + 100)
                {
                    return SeikyuItemType.Header;
                }
                else if (MIRROR <= itemNo && itemNo < MIRROR + 100)
                {
                    return SeikyuItemType.Mirror;
                }
                else
                {
                    // 一致する項目が無くても明細部相当として扱う
                    return SeikyuItemType.Detail;
                }
            }
        }

        /// <summary>
        /// 見出し文字の固定印字項目かを取得します。
        /// </summary>
        public override bool UseTitleRecord
        {
            get
            {
                // Header item 26 and the detail items Kind, DenpyouShouhizei, NounyuTotal and
                // Total1 to Total4 use a title record. Mirror and fixed-text items never do.
                switch (this.ItemType)
                {
                    case SeikyuItemType.Header:
                        if (this.GetItemRevNo() == 26)
                        {
                            return true;
                        }
                        break;
                    case SeikyuItemType.Detail:
                        {
                            switch ((SeikyuItemDetail)this.GetItemRevNo())
                            {
                                case SeikyuItemDetail.Kind:
                                case SeikyuItemDetail.DenpyouShouhizei:
                                case SeikyuItemDetail.NounyuTotal:
                                case SeikyuItemDetail.Total1:
                                case SeikyuItemDetail.Total2:
                                case SeikyuItemDetail.Total3:
                                case SeikyuItemDetail.Total4:
                                    return true;
                            }
                        }
                        break;
                }

                return false;
            }
        }

        /// <summary>
        /// ２ページ以降取得する明細項目を取得します。
        /// </summary>
        public override bool IsDetailItem
        {
            get
            {
                // Any RevNo that ItemType classifies as a detail item counts, including numbers
                // matching no known item.
                return this.ItemType == SeikyuItemType.Detail;
            }
        }
        #endregion

        /// <summary>
        /// 指定座標が選択範囲内に入っているかを返します。
        /// </summary>
        /// <param name="p">座標</param>
        /// <returns>状態（true or false)</returns>
        public override bool IsControlRange(Point p)
        {
            // There are three hit-test paths: items with a title label, tax-breakdown items that
            // grow by rows, and the base rectangle for everything else.
            if (this.HasHeadTitle())
            {
                var titleRecord = ItemTools.TitleRecord.Seikyu.GetTitleRecord(this);
                // If no title record exists for this item, hit testing uses only the base
                // rectangle.
                if (titleRecord == null)
                {
                    return base.IsControlRange(p);
                }

                bool isTitleRecordRange = false;
                // The Graphics obtained from PaperGraphics is disposed at the end of this block,
                // after it has been used only to measure.
                using (Graphics g = this.Controller.PaperGraphics)
                {
                    int width = ItemTools.GetTextItemWidth(g, this, StringTool.GetStringWidth(titleRecord.Text));
                    int height = ItemTools.GetTextItemHeight(g, this);
                    int TitleRecordLocationX = this.Controller.GetPixelsLocationX(titleRecord.PrintLocationX);
                    // The title's rectangle starts at its own X position, converted to pixels, and
                    // at the item's Y position. Inflate(1, 1) grows it by one pixel on each side,
                    // so a 40 by 12 area becomes 42 by 14 and starts one pixel up and to the left.
                    var rect = new Rectangle(TitleRecordLocationX, this.StartPoint.Y, width, height);
                    rect.Inflate(1, 1);
                    isTitleRecordRange = rect.Contains(p);
                }

                // A point hits the item if it is inside either the item body or its title label.
                return (base.IsControlRange(p) || isTitleRecordRange);
            }
            else if (ItemTools.IsZeiUchiwake(this))
            {
                // 増えた明細の矩形に追随する
                int width = this.Controller.GetTextItemWidth(this);
                // The height covers every breakdown row. For example, a 20-pixel row height and 3
                // rows give a 60-pixel-tall rectangle from StartPoint, with no inflation.
                int height = this.Controller.GetTextItemHeight(this);
                int rowCount = ItemTools.GetRowCount(this);
                var rect = new Rectangle(this.StartPoint, new Size(width, height * rowCount));

                return rect.Contains(p);
            }
            else
            {
                return base.IsControlRange(p);
            }
        }

        /// <summary>
        /// オブジェクトの複製を作成します。
        /// </summary>
        /// <returns>新しいオブジェクト</returns>
        public override object Clone()
        {
            // The new instance is built through the new-item constructor, so its defaults (Kahu,
            // and the first totalize flag off) apply first and are then overwritten by the copied
            // values below.
            FormatItemTextSeikyu dest = new FormatItemTextSeikyu(Controller, RevNo);
            dest.CharInterval = this.CharInterval;
            dest.DateStyle = this.DateStyle;
            dest.DecimalPlace = this.DecimalPlace;
            dest.Digit = this.Digit;
            dest.Fill = this.Fill;
            dest.FillColor = this.FillColor;
            dest.FontName = this.FontName;
            dest.FontSize = this.FontSize;
            dest.FontStyle = this.FontStyle;
            dest.FormatString = this.FormatString;
            dest.HatchColor = this.HatchColor;
            dest.HatchItemStyle = this.HatchItemStyle;
            dest.PenColor = this.PenColor;
            dest.PrintCondition1 = this.PrintCondition1;
            dest.PrintCondition2 = this.PrintCondition2;
            dest.PrintCondition3 = this.PrintCondition3;
            dest.PrintCondition4 = this.PrintCondition4;
            dest.PrintCondition5 = this.PrintCondition5;
            dest.PrintDecimal = this.PrintDecimal;
            dest.PrintPage = this.PrintPage;
            dest.PrintZero = this.PrintZero;
            dest.StartPointX = this.StartPointX;
            dest.StartPointY = this.StartPointY;
            dest.PrintRow = this.PrintRow;
            dest.Koyomi = this.Koyomi;
            dest.DispNengo = this.DispNengo;
            dest.Text = this.Text;
            dest.SyohizeiHyojiHoho = this.SyohizeiHyojiHoho;
            // Copies flags into the new item's own list element by element, so the two lists stay
            // separate. The loop uses the source count, so the destination must have at least as
            // many entries; it has eight by default.
            for (int col = 0; col < this.TotalizeConditionCollection.Count; col++)
            {
                dest.TotalizeConditionCollection[col] = this.TotalizeConditionCollection[col];
            }
            return dest;
        }
	}
}
