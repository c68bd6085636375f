using System.Collections.Generic;
using TORMETO.UITools;

namespace TORMETO.Kon.Client.Format.SR100
{
	/// <summary>
	/// 注文データ書式設定ダイアログクラス
	/// </summary>
	public class PageSettingDialogTyumon : PageSettingDialog
	{
		#region コンストラクタ
		/// <summary>
		/// 注文データ書式設定ダイアログクラス　コンストラクタ
		/// </summary>
		/// <param name="controller">書式設定のアプリケーションロジック</param>
		/// <param name="pageSettings">書式設定データ</param>
		/// <param name="items">フォーマット項目一覧</param>
		public PageSettingDialogTyumon(Controller controller,
									PageSettingsTyumon pageSettings,
									List<FormatItemBase> items)
								: base(controller, pageSettings, items)
		{
		}
		#endregion

		#region メソッドオーバーライド
		/// <summary>
		/// 画面上の明細書式設定データを取得し、格納する
		/// </summary>
		protected override void RetrieveFormItemValuesDetail()
		{
			//その他
			base.RetrieveFormItemValuesDetail();

			//明細項目有効/無効チェック
			CheckDetailItemEnable();

			//1ページ最大行数
			m_SelectedPageSettings.DetailRowCount = m_ModifiedPageSettings.DetailRowCount;
		}
		#endregion
	}
}
