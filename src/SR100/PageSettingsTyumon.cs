using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;

namespace TORMETO.Kon.Client.Format.SR100
{
	/// <summary>
	/// 注文データ書式設定クラス
	/// </summary>
	public class PageSettingsTyumon : PageSettingsDenpyouBase
	{
		#region コンストラクタ
		/// <summary>
		/// 注文データ書式設定クラス　コンストラクタ
		/// </summary>
		public PageSettingsTyumon()
			: base(FormatType.SR100)
		{
		}

		/// <summary>
		/// 注文データ書式設定クラス　コンストラクタ
		/// </summary>
		/// <param name="beRay">注文データ書式設定BE</param>
		public PageSettingsTyumon(BERAY beRay)
			: base(FormatType.SR100, beRay)
		{
		}
		#endregion

		#region メソッド(Override)
		/// <summary>
		/// 空の注文データ書式設定を作成します。
		/// </summary>
		protected override PageSettingsDenpyouBase CreateEmpty()
		{
			return new PageSettingsTyumon();
		}
		#endregion
	}
}
