/*
 * Holds purchase page settings and converts them to and from the generic page-settings entity,
 * whose numbered integer fields carry the unit, page count, distances, style, detail class,
 * page-break flag and rows per stock detail. SetEntityData reads those fields after the base class
 * has handled the shared ones, and GetEntityData writes them back onto the entity the base
 * produces, so the two must stay mirror images. Detail row count and height are derived from the
 * design unit, and the total-output mode is fixed.
 */
using System;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseCtrl;
using TORMETO.BaseCtrl.Util;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.Common.ClientProxy;
using TORMETO.Kon.Common.Util;
using FormatBusiness = TORMETO.Kon.BusinessEntity.Format;

namespace TORMETO.Kon.Client.Format.SR200
{
    /// <summary>
    /// 仕入のページ設定を保持するクラスです
    /// </summary>
    public class PageSettingsShiharai : PageSettingsBase
    {
        /// <summary>
        /// 仕入データ１明細の行数
        /// </summary>
        private int m_DetailRowCountInStockData;

        /// <summary>
        /// ページ設定をコピーします
        /// </summary>
        /// <returns>コピーされたヘッダページ設定</returns>
        public override PageSettingsBase Clone()
        {
            // Builds the copy through the parameterless constructor, which sets the format type,
            // then copies each listed property; a property left out of this initializer keeps its
            // constructor default in the copy.
            return new PageSettingsShiharai
            {
                BackImage = this.BackImage,
                BackImageHeight = this.BackImageHeight,
                BackImagePath = this.BackImagePath,
                BackImageStartX = this.BackImageStartX,
                BackImageStartY = this.BackImageStartY,
                BackImageWidth = this.BackImageWidth,
                DefaultLabelColor = this.DefaultLabelColor,
                DefaultLineColor = this.DefaultLineColor,
                DesignUnit = this.DesignUnit,
                DetailClassType = this.DetailClassType,
                DetailCount = this.DetailCount,
                DetailHeight = this.DetailHeight,
                DetailRowCount = this.DetailRowCount,
                DetailStartY = this.DetailStartY,
                DistanceFromTop_2 = this.DistanceFromTop_2,
                DistanceFromTop_3 = this.DistanceFromTop_3,
                DistanceFromTop_4 = this.DistanceFromTop_4,
                DistanceUnit = this.DistanceUnit,
                LayoutNumber = this.LayoutNumber,
                OutputTotal = this.OutputTotal,
                PageBreakEveryPartner = this.PageBreakEveryPartner,
                PageCount = this.PageCount,
                PageStyle = this.PageStyle,
                PaperKind = this.PaperKind,
                PaperName = this.PaperName,
                PrintAdjustX = this.PrintAdjustX,
                PrintAdjustY = this.PrintAdjustY,
                RevisionUnit = this.RevisionUnit,
                RowCount = this.RowCount,
                RowPitch = this.RowPitch,
                ShowBackImage = this.ShowBackImage,
                DetailRowCountInStockData = this.DetailRowCountInStockData,
                HeightSizeSelectedValue = this.HeightSizeSelectedValue,
            };
        }

        /// <summary>
        /// 仕入のページ設定を保持する新しいインスタンスを初期化します
        /// </summary>
        public PageSettingsShiharai()
            : base()
        {
            m_Type = Kon.ClTools.FormatType.SR200;
        }

        /// <summary>
        /// データエンティティを指定して
        /// 仕入のページ設定を保持する新しいインスタンスを初期化します
        /// </summary>
        /// <param name="beRay">ページ設定エンティティ</param>
        public PageSettingsShiharai(Kon.BusinessEntity.BERAY beRay)
            : base(beRay)
        {
            m_Type = Kon.ClTools.FormatType.SR200;
        }

        /// <summary>
        /// 指定したデータエンティティをインスタンスに設定します。
        /// </summary>
        /// <param name="beRay">データエンティティ</param>
        protected override void SetEntityData(Kon.BusinessEntity.BERAY beRay)
        {
            // The base step runs first, so the last line of this method sees DetailCount as it
            // stands after that step.
            base.SetEntityData(beRay);
            // Any nonzero stored value is treated as unit 1: 0 maps to unit 0, and 5 maps to unit
            // 1.
            DistanceUnit = (Unit)(beRay.ray_intg4 == 0 ? 0 : 1);
            PageCount = (int)beRay.ray_intg13;
            DistanceFromTop_2 = (int)beRay.ray_intg14;
            DistanceFromTop_3 = (int)beRay.ray_intg15;
            DistanceFromTop_4 = (int)beRay.ray_intg16;
            // Only 0, 1 and 2 are accepted (Hinmei, Denpyou, Total); any other code stops loading
            // with an exception.
            switch (beRay.ray_intg17)
            {
                case 0:
                    PageStyle = Style.Hinmei;
                    break;
                case 1:
                    PageStyle = Style.Denpyou;
                    break;
                case 2:
                    PageStyle = Style.Total;
                    break;
                default:
                    throw new Exception("様式のデータが不正です");
            }
            DetailClassType = (DetailClass)(beRay.ray_intg18 == 0 ? 0 : 1);
            // The flag is stored inverted: 0 means break the page at each partner, and any other
            // value means no break.
            PageBreakEveryPartner = beRay.ray_intg19 == 0 ? true : false;
            // The stored value is one less than the row count, so a stored 2 becomes 3 rows; when
            // DetailCount is zero the result is 0 whatever is stored.
            DetailRowCountInStockData
                = DetailCount == 0 ? 0 : (int)beRay.ray_intg20 + 1;
        }


        /// <summary>
        /// 実データのエンティティを取得します
        /// </summary>
        /// <returns>実データのエンティティ</returns>
        public override Kon.BusinessEntity.BERAY GetEntityData()
        {
            // Starts from the entity the base class builds and overwrites only the
            // purchase-specific fields, in the same layout SetEntityData reads.
            Kon.BusinessEntity.BERAY entity = base.GetEntityData();
            entity.ray_intg4 = (short)(DistanceUnit == 0 ? 0 : 1);
            // PageCount and the three distances are narrowed to short, so they must fit the short
            // range to round-trip.
            entity.ray_intg13 = (short)PageCount;
            entity.ray_intg14 = (short)DistanceFromTop_2;
            entity.ray_intg15 = (short)DistanceFromTop_3;
            entity.ray_intg16 = (short)DistanceFromTop_4;
            // Writes the inverse of the style mapping in SetEntityData; any other style throws
            // instead of storing an unknown code.
            switch (PageStyle)
            {
                case Style.Hinmei:
                    entity.ray_intg17 = (short)0;
                    break;
                case Style.Denpyou:
                    entity.ray_intg17 = (short)1;
                    break;
                case Style.Total:
                    entity.ray_intg17 = (short)2;
                    break;
                default:
                    throw new Exception("様式のデータが不正です");
            }
            // Partner is written as 0 and any other class as 1; on load, 0 becomes detail class 0.
            entity.ray_intg18 = (DetailClassType == DetailClass.Partner) ? (short)0 : (short)1;
            // Inverted as on load: true is stored as 0, false as 1.
            entity.ray_intg19 = (PageBreakEveryPartner) ? (short)0 : (short)1;
            // Stores the row count minus one, so 3 rows become 2; with DetailCount zero, 0 is
            // stored. A row count of 0 with a nonzero DetailCount stores -1, which loads back as
            // 0.
            entity.ray_intg20 = (short)(DetailCount == 0 ? 0 : (DetailRowCountInStockData - 1));
            return entity;
        }

        #region パブリックプロパティ群

        /// <summary>
        /// 明細部の１ページ当たりの行数。
        /// 「横サイズ」の設定と連動します。
        /// </summary>
        public override int DetailRowCount
        {
            get
            {
                // With DesignUnit 0 each page has one detail row; otherwise the count equals
                // DetailCount, so 10 details give 10 rows.
                if (DesignUnit == 0)
                {
                    return 1;
                }
                return DetailCount;
            }
            set
            {
                m_DetailRowCount = value;
            }
        }

        /// <summary>
        /// 仕入データ１明細の行数
        /// </summary>
        public int DetailRowCountInStockData
        {
            get
            {
                return m_DetailRowCountInStockData;
            }
            set
            {
                m_DetailRowCountInStockData = value;
            }
        }

        /// <summary>
        /// 明細部の高さ
        /// </summary>
        public override int DetailHeight
        {
            get
            {
                // In millimetre design the stored height is returned; in any other unit the height
                // reads as DetailCount, so 8 details give a height of 8.
                if (DesignUnit == Unit.Milli)
                {
                    return m_DetailHeight;
                }
                return DetailCount;
            }
            set
            {
                m_DetailHeight = value;
            }
        }

        /// <summary>
        /// ページ種類
        /// </summary>
        public override Style PageStyle
        {
            get { return m_PageStyle; }
            set { m_PageStyle = value; }
        }

        /// <summary>
        /// 明細分類
        /// </summary>
        public override DetailClass DetailClassType
        {
            get { return m_DetailClassType; }
            set { m_DetailClassType = value; }
        }

        /// <summary>
        /// 入荷先ごとに改頁するかどうか
        /// </summary>
        public override bool PageBreakEveryPartner
        {
            get { return m_PageBreakEveryPartner; }
            set { m_PageBreakEveryPartner = value; }
        }

        /// <summary>
        /// 総合計を出力するか設定
        /// 常に「する」が返る
        /// </summary>
        public override OutputTotalType OutputTotal
        {
            get
            {
                // Fixed to SyncDetail; the setter below discards any assigned value, so loading or
                // cloning cannot change it.
                return OutputTotalType.SyncDetail;
            }
            set
            {
            }
        }
        #endregion
    }
}
