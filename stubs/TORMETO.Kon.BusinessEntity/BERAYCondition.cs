// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: the search condition for layout rows.
// A column filters only when it has been set; its operator says how (Equal when not set).

using TORMETO.BaseFramework;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>
    /// 自由様式レイアウト情報検索条件
    /// </summary>
    public class BERAYCondition
    {
        /// <summary>
        /// 区分が設定されたかどうか
        /// </summary>
        private bool m_FlidSpecified;

        /// <summary>
        /// レイアウト番号が設定されたかどうか
        /// </summary>
        private bool m_RaynoSpecified;

        /// <summary>
        /// 区分
        /// </summary>
        private short m_ray_flid;

        /// <summary>
        /// レイアウト番号
        /// </summary>
        private short m_ray_rayno;

        /// <summary>
        /// 区分（設定したときだけ条件になります）
        /// </summary>
        public short ray_flid
        {
            get { return this.m_ray_flid; }
            set
            {
                this.m_ray_flid = value;
                this.m_FlidSpecified = true;
            }
        }

        /// <summary>
        /// 区分の比較方法
        /// </summary>
        public WhereQueryOperator ray_flidOperator { get; set; }

        /// <summary>
        /// レイアウト番号（設定したときだけ条件になります）
        /// </summary>
        public short ray_rayno
        {
            get { return this.m_ray_rayno; }
            set
            {
                this.m_ray_rayno = value;
                this.m_RaynoSpecified = true;
            }
        }

        /// <summary>
        /// レイアウト番号の比較方法
        /// </summary>
        public WhereQueryOperator ray_raynoOperator { get; set; }

        /// <summary>
        /// 行が条件に合うかどうかを返します。
        /// </summary>
        /// <param name="row">レイアウト情報</param>
        internal bool Matches(BERAY row)
        {
            return (!this.m_FlidSpecified || WhereQuery.Matches(row.ray_flid, this.ray_flidOperator, this.m_ray_flid))
                && (!this.m_RaynoSpecified || WhereQuery.Matches(row.ray_rayno, this.ray_raynoOperator, this.m_ray_rayno));
        }
    }
}
