/*
 * Holds the estimate form's page settings. It adds the total-row output choice to the base
 * settings, stores that choice in the entity's ray_intg26, and fixes page style, detail class and
 * per-partner page breaks to constant values. Clone copies every property into a new instance, and
 * the fixed properties ignore whatever value that copy assigns.
 */
using TORMETO.Kon.ClTools;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Client.Format.Output;

namespace TORMETO.Kon.Client.Format.HR300
{
    /// <summary>
    /// [帳票デザイン]見積書検索画面用の用紙設定情報用のクラスを表します。
    /// </summary>
    public class PageSettingsMitsumori : PageSettingsBase
    {
        /// <summary>
        /// この用紙設定情報と同一の情報を持つ、新しい用紙設定情報のコピーを返します。
        /// </summary>
        /// <returns>用紙設定情報のコピー。</returns>
        public override PageSettingsBase Clone()
        {
            // Each property is copied by assignment. PageStyle, DetailClassType and
            // PageBreakEveryPartner go through setters that discard the value, so the copy ends up
            // with the same fixed values anyway.
            return new PageSettingsMitsumori
            {
                BackImage = BackImage,
                BackImageHeight = BackImageHeight,
                BackImagePath = BackImagePath,
                BackImageStartX = BackImageStartX,
                BackImageStartY = BackImageStartY,
                BackImageWidth = BackImageWidth,
                DefaultLabelColor = DefaultLabelColor,
                DefaultLineColor = DefaultLineColor,
                DesignUnit = DesignUnit,
                DetailClassType = DetailClassType,
                DetailCount = DetailCount,
                DetailHeight = DetailHeight,
                DetailRowCount = DetailRowCount,
                DetailStartY = DetailStartY,
                DistanceFromTop_2 = DistanceFromTop_2,
                DistanceFromTop_3 = DistanceFromTop_3,
                DistanceFromTop_4 = DistanceFromTop_4,
                DistanceUnit = DistanceUnit,
                LayoutNumber = LayoutNumber,
                OutputTotal = OutputTotal,
                PageBreakEveryPartner = PageBreakEveryPartner,
                PageCount = PageCount,
                PageStyle = PageStyle,
                PaperKind = PaperKind,
                PaperName = PaperName,
                PrintAdjustX = PrintAdjustX,
                PrintAdjustY = PrintAdjustY,
                RevisionUnit = RevisionUnit,
                RowCount = RowCount,
                RowPitch = RowPitch,
                ShowBackImage = ShowBackImage,
                HeightSizeSelectedValue = HeightSizeSelectedValue,
            };
        }

        /// <summary>
        /// [帳票デザイン]見積書検索画面用の用紙設定情報を初期化します。
        /// </summary>
        public PageSettingsMitsumori()
            : base()
        {
            // The type is set after the base constructor has run, so it is HR300 whatever the base
            // assigned.
            m_Type = FormatType.HR300;
        }

        /// <summary>
        /// 情報を格納しているエンティティを指定して、[帳票デザイン]見積書検索画面用の用紙設定情報を
        /// 初期化します。
        /// </summary>
        /// <param name="beRay">印字項目のデータを格納しているエンティティ。</param>
        public PageSettingsMitsumori(BERAY beRay) : base(beRay)
        {
            // The type is set after base(beRay) returns, so it is HR300 even once the entity has
            // been read.
            m_Type = FormatType.HR300;
        }

        /// <summary>
        /// エンティティデータを用いて、用紙設定情報を初期化します。
        /// </summary>
        /// <param name="beRay">印字項目のデータを格納しているエンティティ。</param>
        protected override void SetEntityData(BERAY beRay)
        {
            // After the base fields, ray_intg26 is read as either 0 or 1: 0 stays 0, and any other
            // stored number, such as 5, becomes enum value 1.
            base.SetEntityData(beRay);

            // 明細項目の表示形式
            OutputTotal = (OutputTotalType)((beRay.ray_intg26 == 0) ? 0 : 1);
        }

        /// <summary>
        /// G帳票サーバに値を引き渡すための情報を保持するエンティティを取得します。
        /// </summary>
        /// <returns>[帳票デザイン]見積書検索の処理で取得した新しい用紙設定情報の結果を保持する
        /// エンティティ。</returns>
        public override BERAY GetEntityData()
        {
            // Writing is the reverse: Free is stored as 0 and any other output type as 1,
            // overwriting whatever the base put in ray_intg26.
            BERAY result = base.GetEntityData();

            // 明細項目の表示形式
            result.ray_intg26 = (short)((OutputTotal == OutputTotalType.Free) ? 0 : 1);

            return result;
        }

        #region プロパティ

        /// <summary>
        /// 合計行の生成方式を取得または設定します。
        /// </summary>
        public override OutputTotalType OutputTotal
        {
            get
            {
                // This is a plain pass-through to m_OutputTotal with no validation, so any
                // assigned enum value is kept as it is.
                return m_OutputTotal;
            }
            set
            {
                m_OutputTotal = value;
            }

        }

        /// <summary>
        /// 伝票様式を取得します。
        /// </summary>
        public override Style PageStyle
        {
            // 縦持ち固定
            get { return Style.Denpyou; }
            // The setter discards values, so reads always give Style.Denpyou.
            set { }
        }

        /// <summary>
        /// 明細区分を取得または設定します。
        /// </summary>
        public override DetailClass DetailClassType
        {
            // 得意先固定
            get { return DetailClass.Partner; }
            // Always returns DetailClass.Partner; assignments have no effect.
            set { }
        }

        /// <summary>
        /// 得意毎に改頁するかどうかを取得または設定します。
        /// </summary>
        public override bool PageBreakEveryPartner
        {
            // Always returns false; the setter below ignores assigned values, so a per-partner
            // page break cannot be turned on for this form.
            get { return false; }
            set { }
        }

        #endregion
    }
}
