using System.Collections.Generic;
using TORMETO.UITools;

namespace TORMETO.Kon.Client.Format.HR100
{
	/// <summary>
	/// 納品データ書式設定ダイアログクラス
	/// </summary>
	public class PageSettingDialogNouhin : PageSettingDialog
	{
		/// <summary>必要なデザイナ変数</summary>
		private System.ComponentModel.IContainer components;

		#region コンストラクタ
		/// <summary>
		/// 納品データ書式設定ダイアログクラス　コンストラクタ
		/// </summary>
		/// <param name="controller">書式設定のアプリケーションロジック</param>
		/// <param name="pageSettings">書式設定データ</param>
		/// <param name="items">フォーマット項目一覧</param>
		public PageSettingDialogNouhin(Controller controller,
									PageSettingsNouhin pageSettings,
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

		#region デザイナ
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true</param>
		protected override void Dispose(bool disposing)
		{
			// The components container exists only when InitializeComponent ran, so it can be null
			// here and is disposed only on an explicit dispose, not from the finalizer.
			if (disposing && components != null)
			{
				// Releases designer-created components before the base form tears down its own
				// resources.
				components.Dispose();
			}
			// Always called last so the base dialog releases its resources even when no components
			// exist.
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッド
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "PageSettingDialogNouhin";
		}
		#endregion
	}
}
