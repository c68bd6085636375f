using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;

namespace TORMETO.Kon.Client.Format.HR100
{
	/// <summary>
	/// 納品データ書式設定クラス
	/// </summary>
	public class PageSettingsNouhin : PageSettingsDenpyouBase
	{
		#region コンストラクタ
		/// <summary>
		/// 納品データ書式設定クラス　コンストラクタ
		/// </summary>
		public PageSettingsNouhin()
			: base(FormatType.HR100)
		{
		}

		/// <summary>
		/// 納品データ書式設定クラス　コンストラクタ
		/// </summary>
		/// <param name="beRay">納品データ書式設定BE</param>
		public PageSettingsNouhin(BERAY beRay)
			: base(FormatType.HR100, beRay)
		{
		}
		#endregion

		#region メソッド(Override)
		/// <summary>
		/// 空の納品データ書式設定を作成します。
		/// </summary>
		protected override PageSettingsDenpyouBase CreateEmpty()
		{
			return new PageSettingsNouhin();
		}
		#endregion
	}
}
