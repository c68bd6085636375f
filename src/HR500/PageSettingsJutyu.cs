using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;

namespace TORMETO.Kon.Client.Format.HR500
{
	/// <summary>
	/// 受注データ書式設定クラス
	/// </summary>
	public class PageSettingsJutyu : PageSettingsDenpyouBase
	{
		#region コンストラクタ
		/// <summary>
		/// 受注データ書式設定クラス　コンストラクタ
		/// </summary>
		public PageSettingsJutyu()
			: base(FormatType.HR500)
		{
		}

		/// <summary>
		/// 受注データ書式設定クラス　コンストラクタ
		/// </summary>
		/// <param name="beRay">受注データ書式設定BE</param>
		public PageSettingsJutyu(BERAY beRay)
			: base(FormatType.HR500, beRay)
		{
		}
		#endregion

		#region メソッド(Override)
		/// <summary>
		/// 空の受注データ書式設定を作成します。
		/// </summary>
		protected override PageSettingsDenpyouBase CreateEmpty()
		{
			return new PageSettingsJutyu();
		}
		#endregion
	}
}
