namespace TORMETO.Kon.Client.Format
{
	/// <summary>
	/// コピー設定を表現する
	/// </summary>
	public class CopySetting
	{
		#region 内部列挙型
		/// <summary>
		/// コピー方向
		/// </summary>
		public enum CopyDirection
		{
			/// <summary>下方向</summary>
			ToBottom,
			/// <summary>右方向</summary>
			ToRight
		}
		/// <summary>
		/// コピー間隔
		/// </summary>
		public enum CopyInterval
		{
			/// <summary>列幅を指定</summary>
			Column,
			/// <summary>間隔を指定</summary>
			Value,
			/// <summary>明細行の幅に合わせる</summary>
			DetailRowHeight
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// コピー数
		/// </summary>
		public int CopyCount
		{
			get { return m_CopyCount; }
			set { m_CopyCount = value; }
		}
		/// <summary>
		/// 指定の枝番の下に配置
		/// </summary>
		public int TargetEda { get; set; }
		/// <summary>
		/// コピー方向
		/// </summary>
		public CopyDirection Direction
		{
			get { return m_Direction; }
			set { m_Direction = value; }
		}
		/// <summary>
		/// コピー間隔
		/// </summary>
		public CopyInterval Interval
		{
			get { return m_Interval; }
			set { m_Interval = value; }
		}
		/// <summary>
		/// 間隔幅
		/// </summary>
		public int IntervalWidth
		{
			get { return m_IntervalWidth; }
			set { m_IntervalWidth = value; }
		}
		/// <summary>
		/// テスト印刷
		/// </summary>
		public bool IsTest
		{
			get { return m_IsTest; }
			set { m_IsTest = value; }
		}
		#endregion

		#region 変数
		/// <summary>
		/// Defaults to a single copy.
		/// </summary>
		private int m_CopyCount = 1;
		private CopyDirection m_Direction;
		private CopyInterval m_Interval;
		/// <summary>
		/// Defaults to an interval of 1. The setter accepts any value without checking it.
		/// </summary>
		private int m_IntervalWidth = 1;
		private bool m_IsTest = false;
		#endregion
	}
}
