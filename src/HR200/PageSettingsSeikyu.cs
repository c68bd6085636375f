/*
 * Converts HR200 page settings between a BERAY entity record and typed properties, and copies them
 * with Clone. SetEntityData reads the record's integer fields into unit, page count, top offsets,
 * style, detail class, the page-break flag and the detail row count, and GetEntityData writes them
 * back with the inverse mappings. Some property overrides return values derived from other
 * settings rather than their stored fields: DetailRowCount and DetailHeight depend on DesignUnit,
 * and OutputTotal is fixed.
 */
using System;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;

namespace TORMETO.Kon.Client.Format.HR200
{
    public class PageSettingsSeikyu : PageSettingsBase
    {
        #region フィールド
        private int m_DetailRowCountInSaleData;

        #endregion

        #region インターフェイス
        /// <summary>
        /// Copies each listed property into a new instance; DetailHeight and DetailRowCount are
        /// read through their derived getters, so the copy stores the derived values in its backing
        /// fields, and the OutputTotal assignment is discarded by its setter.
        /// </summary>
        public override PageSettingsBase Clone()
        {
            return new PageSettingsSeikyu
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
                DetailRowCountInSaleData = this.DetailRowCountInSaleData,
                HeightSizeSelectedValue = this.HeightSizeSelectedValue,
            };
        }
        #endregion

        #region 生成と破棄
        public PageSettingsSeikyu()
        {
            // Both constructors tag the settings as the HR200 format type.
            m_Type = FormatType.HR200;
        }

        public PageSettingsSeikyu(BERAY beRay)
            : base(beRay)
        {
            m_Type = FormatType.HR200;
        }
        #endregion

        #region データの生成/復元

        protected override void SetEntityData(BERAY beRay)
        {
            // Base fields load first; DetailCount is not assigned in this method, so the row-count
            // step below uses whatever value base.SetEntityData or earlier state left.
            base.SetEntityData(beRay);
            // Zero means inch and any other value means millimetre; GetEntityData writes 1 for
            // millimetre, so the value survives a round trip.
            DistanceUnit = beRay.ray_intg4 == 0 ? Unit.Inch : Unit.Milli;
            PageCount = beRay.ray_intg13;
            DistanceFromTop_2 = beRay.ray_intg14;
            DistanceFromTop_3 = beRay.ray_intg15;
            DistanceFromTop_4 = beRay.ray_intg16;
            // Only 0, 1 and 2 are accepted; any other stored style makes loading throw.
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
            // Any nonzero value is read as Date.
            DetailClassType = beRay.ray_intg18 == 0 ? DetailClass.Partner : DetailClass.Date;
            // The flag is stored inverted: 0 turns the per-partner page break on.
            PageBreakEveryPartner = beRay.ray_intg19 == 0;

            //初期値が -1 なので、表示数 + 1 にして格納する
            DetailRowCountInSaleData = DetailCount == 0 ? 0 : beRay.ray_intg20 + 1;
        }

        /// <summary>
        /// Inverse of SetEntityData. Each value is cast to short, so values outside the short range
        /// are truncated. Example: DetailCount 5 and DetailRowCountInSaleData 3 store 2, which
        /// loads back as 3; with DetailCount 0 it stores 0 and loads 0.
        /// </summary>
        public override BERAY GetEntityData()
        {
            BERAY beRay = base.GetEntityData();
            beRay.ray_intg4 = (short)(DistanceUnit == Unit.Inch ? 0 : 1);
            beRay.ray_intg13 = (short)PageCount;
            beRay.ray_intg14 = (short)DistanceFromTop_2;
            beRay.ray_intg15 = (short)DistanceFromTop_3;
            beRay.ray_intg16 = (short)DistanceFromTop_4;
            // A style outside the three known values throws instead of writing a record.
            switch (PageStyle)
            {
                case Style.Hinmei:
                    beRay.ray_intg17 = 0;
                    break;
                case Style.Denpyou:
                    beRay.ray_intg17 = 1;
                    break;
                case Style.Total:
                    beRay.ray_intg17 = 2;
                    break;
                default:
                    throw new Exception("様式のデータが不正です");
            }
            beRay.ray_intg18 = (short)(DetailClassType == DetailClass.Partner ? 0 : 1);
            // Written inverted to match loading: true becomes 0.
            beRay.ray_intg19 = (short)(PageBreakEveryPartner ? 0 : 1);

            //初期値が -1 なので、表示数 - 1 にして格納する
            beRay.ray_intg20 = (short)(DetailCount == 0 ? 0 : DetailRowCountInSaleData - 1);
            return beRay;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// The getter never reads m_DetailRowCount: in inch design it returns 1, otherwise
        /// DetailCount, so a value set here is not returned by this property.
        /// </summary>
        public override int DetailRowCount
        {
            get
            {
                return (DesignUnit == Unit.Inch) ? 1 : base.DetailCount;
            }
            set
            {
                m_DetailRowCount = value;
            }
        }

        public int DetailRowCountInSaleData
        {
            get
            {
                return m_DetailRowCountInSaleData;
            }
            set
            {
                m_DetailRowCountInSaleData = value;
            }
        }

        /// <summary>
        /// In millimetre design the stored height is returned; otherwise DetailCount stands in,
        /// e.g. inch design with DetailCount 6 returns 6.
        /// </summary>
        public override int DetailHeight
        {
            get
            {
                return DesignUnit == Unit.Milli ? m_DetailHeight : DetailCount;
            }
            set
            {
                m_DetailHeight = value;
            }
        }

        public override Style PageStyle
        {
            get
            {
                return m_PageStyle;
            }
            set
            {
                m_PageStyle = value;
            }
        }

        public override DetailClass DetailClassType
        {
            get
            {
                return m_DetailClassType;
            }
            set
            {
                m_DetailClassType = value;
            }
        }

        public override bool PageBreakEveryPartner
        {
            get
            {
                return m_PageBreakEveryPartner;
            }
            set
            {
                m_PageBreakEveryPartner = value;
            }
        }

        /// <summary>
        /// Always reports SyncDetail and ignores assignments, so loaded or cloned values cannot
        /// change it.
        /// </summary>
        public override OutputTotalType OutputTotal
        {
            get
            {
                return OutputTotalType.SyncDetail;
            }
            set
            {
                //Nothing to do
            }
        }
        #endregion

    }
}
