/*
 * Reads the same 57-column rows as ImportX but replaces its conversion step. For layout versions
 * Undefined and Standard it applies only ConvertSeikyuShiharaiKingakuItem. Rows of any other
 * version are returned exactly as parsed.
 */
using TORMETO.BaseFramework.TextFileTools;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.BusinessEntity;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// 取込(建設業（電子）形式)
    /// </summary>
    class ImportDX : ImportX
    {
        /// <summary>
        /// コンストラクタ 
        /// </summary>
        internal ImportDX
            (
            FormatType formatType
            , DataVersion dataVersion
            , LayoutVersion layoutVersion
            )
            : base(formatType, dataVersion, layoutVersion)
        {
        }

        /// <summary>
        /// 取込カラム数を取得する
        /// </summary>
        protected override int ColumnCount
        {
            // This matches ImportX, so the fixed indexes 0 to 56 that the inherited ImportAllCore
            // reads still line up.
            get { return 57; }
        }



        /// <summary>
        /// 変換する
        /// </summary>
        protected override BERAY ConvertRay(BERAY beRay)
        {
            // Standardの場合は請求金額／支払金額をDXに変換する
            if (this.LayoutVersion == LayoutVersion.Undefined || this.LayoutVersion == LayoutVersion.Standard)
            {
                this.ConvertSeikyuShiharaiKingakuItem(beRay);
            }

            return beRay;
        }
    }
}
