/*
 * Page settings for the HR400 format. Both constructors set the format type to HR400.
 * SetEntityData and GetEntityData run the base mapping first and then map DistanceUnit, PageCount
 * and DistanceFromTop_2 to _4 to and from the BERAY columns ray_intg4 and ray_intg13 to
 * ray_intg16. Four properties are fixed to constant values, and their setters discard what is
 * assigned. Clone builds a new instance and copies every listed property into it.
 */
using TORMETO.Kon.ClTools;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Common;

namespace TORMETO.Kon.Client.Format.HR400
{
    /// <summary>
    /// 納品書ページ設定クラスです。
    /// </summary>
    public class PageSettingsOkuri : PageSettingsBase
    {
        public override PageSettingsBase Clone()
        {
            // The assignments to PageStyle, DetailClassType, PageBreakEveryPartner and OutputTotal
            // have no effect, because their setters ignore the value; the clone still reports the
            // same constants.
            return new PageSettingsOkuri()
            {
                BackImage = this.BackImage
                ,
                BackImageHeight = this.BackImageHeight
                ,
                BackImagePath = this.BackImagePath
                ,
                BackImageStartX = this.BackImageStartX
                ,
                BackImageStartY = this.BackImageStartY
                ,
                BackImageWidth = this.BackImageWidth
                ,
                DefaultLabelColor = this.DefaultLabelColor
                ,
                DefaultLineColor = this.DefaultLineColor
                ,
                DesignUnit = this.DesignUnit
                ,
                DetailClassType = this.DetailClassType
                ,
                DetailCount = this.DetailCount
                ,
                DetailHeight = this.DetailHeight
                ,
                DetailRowCount = this.DetailRowCount
                ,
                DetailStartY = this.DetailStartY
                ,
                DistanceFromTop_2 = this.DistanceFromTop_2
                ,
                DistanceFromTop_3 = this.DistanceFromTop_3
                ,
                DistanceFromTop_4 = this.DistanceFromTop_4
                ,
                DistanceUnit = this.DistanceUnit
                ,
                LayoutNumber = this.LayoutNumber
                ,
                OutputTotal = this.OutputTotal
                ,
                PageBreakEveryPartner = this.PageBreakEveryPartner
                ,
                PageCount = this.PageCount
                ,
                PageStyle = this.PageStyle
                ,
                PaperKind = this.PaperKind
                ,
                PaperName = this.PaperName
                ,
                PrintAdjustX = this.PrintAdjustX
                ,
                PrintAdjustY = this.PrintAdjustY
                ,
                RevisionUnit = this.RevisionUnit
                ,
                RowCount = this.RowCount
                ,
                RowPitch = this.RowPitch
                ,
                ShowBackImage = this.ShowBackImage
                ,
                HeightSizeSelectedValue = this.HeightSizeSelectedValue
            };
        }
        public PageSettingsOkuri()
        {
            this.m_Type = FormatType.HR400;
        }

        public PageSettingsOkuri(BERAY beRay)
            : base(beRay)
        {
            this.m_Type = FormatType.HR400;
        }

        /// <summary>
        /// データレイヤよりデータを設定します。
        /// </summary>
        /// <param name="beRay"></param>
        protected override void SetEntityData(BERAY beRay)
        {
            // The base mapping runs first, so the five fields set below take their values from the
            // columns read here.
            base.SetEntityData(beRay);

            // Only the exact Milli code maps to Milli; any other stored value, including an
            // unknown one, reads as Inch.
            DistanceUnit = beRay.ray_intg4 == (int)Unit.Milli ? Unit.Milli : Unit.Inch;
            PageCount = beRay.ray_intg13;
            DistanceFromTop_2 = beRay.ray_intg14;
            DistanceFromTop_3 = beRay.ray_intg15;
            DistanceFromTop_4 = beRay.ray_intg16;
        }

        /// <summary>
        /// データレイヤにデータを変換します。
        /// </summary>
        /// <returns></returns>
        public override BERAY GetEntityData()
        {
            BERAY entity = base.GetEntityData();

            // The unit goes through the same Milli-or-Inch rule when written. The other values are
            // cast to short, so they must fit in -32768 to 32767; a cast keeps only the low 16
            // bits, so 40000 would be stored as -25536.
            entity.ray_intg4 = (short)DistanceUnit == (int)Unit.Milli ? (short)Unit.Milli : (short)Unit.Inch;
            entity.ray_intg13 = (short)PageCount;
            entity.ray_intg14 = (short)DistanceFromTop_2;
            entity.ray_intg15 = (short)DistanceFromTop_3;
            entity.ray_intg16 = (short)DistanceFromTop_4;

            return entity;
        }

        #region プロパティ

        /// <summary>
        /// The slip style is always Denpyou, partner-based detail, no page break per partner and
        /// totals synced with details, whatever a caller assigns.
        /// </summary>
        public override Style PageStyle { get { return Style.Denpyou; } set { /* 値はセットされない */ } }

        public override DetailClass DetailClassType { get { return DetailClass.Partner; } set { /* 値はセットされない */ } }

        public override bool PageBreakEveryPartner { get { return false; } set { /* 値はセットされない */ } }

        public override OutputTotalType OutputTotal { get { return OutputTotalType.SyncDetail; } set { /* 値はセットされない */ } }

        #endregion
    }
}
