/*
 * Shows a dialog for the copy count, direction and interval of a selected line, slash or box, and
 * writes the choices back into the CopySetting it was given. OnLoad picks the interval choices
 * from the page's detail count, then InitFormItemValues fills the controls, and IntervalWidthValue
 * converts the stored width to and from what the numeric box shows for the page's design unit. OK
 * and Test both validate that the copies stay within fixed bounds before writing m_CopySetting in
 * place. The interval combo's change handler resets the numeric box's range and default, so values
 * must be written after the index is set.
 */
using System;
using System.Windows.Forms;
using TORMETO;
using TORMETO.Controls;
using TORMETO.OutputTools;
using TORMETO.UITools;

namespace TORMETO.Kon.Client.Format {
	public partial class CopySettingDialog : TormetoDialog {

		#region Private

		/// <summary>複写の設定</summary>
		private CopySetting m_CopySetting;

		/// <summary>ページの設定</summary>
		private PageSettingsBase m_PageSetting;

		/// <summary>選択している直線・斜線・箱</summary>
		private FormatItemSlash m_SelectedItem;

		/// <summary>間隔コンボボックスのアイテム(明細あるとき)</summary>
		private readonly string[] IntervalItemsUseDetail = { "カラムに合わせる", "指定幅に合わせる", "１明細の高さに合わせる" };
		
		/// <summary>間隔コンボボックスのアイテム(明細ないとき)</summary>
		private readonly string[] IntervalItemsNotUseDetail = { "カラムに合わせる", "指定幅に合わせる" };
		#endregion

		#region Public Propertyies

		/// <summary>
		/// 用紙サイズとコンボボックスの単位で幅の値を設定します。
		/// </summary>
		public int IntervalWidthValue {
			// Reads the current combo index and numeric value, not m_CopySetting, so the result
			// reflects unsaved edits; the setter, by contrast, switches on m_CopySetting.Interval.
			get {
				int value = 0;
				CopySetting.CopyInterval interval;
				if (this.LabeledComboBoxInterval.SelectedIndex == 0) {
					interval = CopySetting.CopyInterval.Column;
				} else if (this.LabeledComboBoxInterval.SelectedIndex == 1) {
					interval = CopySetting.CopyInterval.Value;
				} else {
					interval = CopySetting.CopyInterval.DetailRowHeight;
				}
				// In millimetre pages the Column mode scales by 50 while keeping the sign: a box
				// value of 3 gives 150, and -2 gives -50 * 2 = -100.
				if (m_PageSetting.DesignUnit == Unit.Milli) {
					switch (interval) {
						case CopySetting.CopyInterval.Column:
							//カラムに合わせる
							if (this.LabeledNumericUpDownIntervalWidth.Value > 0) {
								value = 50;
							} else {
								value = -50;
							}
							value *= (int)Math.Abs(this.LabeledNumericUpDownIntervalWidth.Value);
							break;
						case CopySetting.CopyInterval.Value:
							//値で入力
							value = (int)(this.LabeledNumericUpDownIntervalWidth.Value * 10);
							break;
						case CopySetting.CopyInterval.DetailRowHeight:
							//明細に合わせる
							value = (int)((decimal)(m_PageSetting.DetailHeight) / m_PageSetting.DetailCount);
							break;
					}
				} else {
					switch (interval) {
						case CopySetting.CopyInterval.Column:
							//カラムに合わせる
							value = (int)this.LabeledNumericUpDownIntervalWidth.Value;
							break;
						case CopySetting.CopyInterval.Value:
							//値で入力
							value = (int)(this.LabeledNumericUpDownIntervalWidth.Value * 10);
							break;
						case CopySetting.CopyInterval.DetailRowHeight:
							//明細に合わせる
							value = m_PageSetting.DetailRowCount;
							break;
					}
				}
				return value;
			}
			set {
				if (m_PageSetting.DesignUnit == Unit.Milli) {
					switch (m_CopySetting.Interval) {
						case CopySetting.CopyInterval.Column:
							//カラムに合わせる
							this.LabeledNumericUpDownIntervalWidth.Value = value < 0 ? (decimal)value / 50 : Math.Max((decimal)value / 50, 1);
							break;
						case CopySetting.CopyInterval.Value:
							//値で入力
							this.LabeledNumericUpDownIntervalWidth.Value = (decimal)value / 10;
							break;
						// Detail mode has no editable width, so the box is left as it is.
						case CopySetting.CopyInterval.DetailRowHeight:
							//明細に合わせる
							break;
					}
				} else {
					switch (m_CopySetting.Interval) {
						case CopySetting.CopyInterval.Column:
							//カラムに合わせる
							this.LabeledNumericUpDownIntervalWidth.Value = (decimal)value;
							break;
						case CopySetting.CopyInterval.Value:
							//値で入力
							this.LabeledNumericUpDownIntervalWidth.Value = (decimal)value / 10;
							break;
						case CopySetting.CopyInterval.DetailRowHeight:
							//明細に合わせる
							break;
					}
				}
			}
		}
		#endregion

		#region Private Constructor
		/// <summary>
		/// 初期化
		/// </summary>
		private CopySettingDialog() {
			InitializeComponent();
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="setting">複写の設定</param>
		/// <param name="pageSetting">ページの設定</param>
		/// <param name="selectedItem">選択している直線・斜線・箱</param>
		public CopySettingDialog(CopySetting setting, PageSettingsBase pageSetting, FormatItemSlash selectedItem) {
			// The three arguments are stored without checks; OnLoad and the validators dereference
			// the page settings and the selected item, so both must be set before the form is
			// shown.
			InitializeComponent();

			m_CopySetting = setting;
			m_PageSetting = pageSetting;
			m_SelectedItem = selectedItem;
		}
		#endregion

		#region Protected Methods
		/// <summary>
		/// ロード時
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);

			//コンボボックスアイテムの設定
			this.LabeledComboBoxInterval.Items.Clear();
			// With no detail rows the third option is left out, so index 2 can never be selected
			// and the detail division above cannot hit zero.
			if (m_PageSetting.DetailCount == 0) {
				this.LabeledComboBoxInterval.Items.AddRange(IntervalItemsNotUseDetail);
			} else {
				this.LabeledComboBoxInterval.Items.AddRange(IntervalItemsUseDetail);
			}
			InitFormItemValues();
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// フォームのコントロールを初期化します。
		/// </summary>
		private void InitFormItemValues() {
			// Direction maps ToBottom to index 0 and anything else to index 1, and the interval
			// index is the enum cast directly, so the item arrays must keep the enum's order.
			this.LabeledNumericUpDownCount.Value = m_CopySetting.CopyCount;
			this.LabeledComboBoxDirection.SelectedIndex = m_CopySetting.Direction == CopySetting.CopyDirection.ToBottom ? 0 : 1;
			this.LabeledComboBoxInterval.SelectedIndex = (int)m_CopySetting.Interval;
			// Must follow the interval index, because changing the index runs the change handler,
			// which sets the box's range and resets its value to 1 or 0.1; writing the width first
			// would be overwritten.
			this.IntervalWidthValue = m_CopySetting.IntervalWidth;
		}
		/// <summary>
		/// 複写方向を変更した時の動作
		/// </summary>
		private void LabeledComboBoxDirection_SelectedIndexChanged(object sender, EventArgs e) {
			this.LabeledComboBoxInterval.SuspendLayout();

			// Rebuilds the list for the new direction and keeps the old choice, capped at 1: a
			// detail-height selection falls back to the specified-width option, even when
			// switching back to downward.
			int oldIndex = this.LabeledComboBoxInterval.SelectedIndex;
			this.LabeledComboBoxInterval.Items.Clear();
			this.LabeledComboBoxInterval.Items.AddRange(GetIntervalItems());
			this.LabeledComboBoxInterval.SelectedIndex = Math.Min(oldIndex, 1);

			this.LabeledComboBoxInterval.ResumeLayout();
		}
		/// <summary>
		/// コンボボックスのアイテムを取得
		/// </summary>
		private string[] GetIntervalItems() {
			// Copying to the right never offers the detail-height option, whatever the page's
			// detail count.
			if (m_PageSetting.DetailCount == 0 || LabeledComboBoxDirection.SelectedIndex == 1) {
				return IntervalItemsNotUseDetail;
			} else {
				return IntervalItemsUseDetail;
			}
		}
		/// <summary>
		/// 複写幅の単位を変更した時の動作
		/// </summary>
		private void LabeledComboBoxInterval_SelectedIndexChanged(object sender, EventArgs e) {
			TormetoLabeledComboBox combo = sender as TormetoLabeledComboBox;
			// Index 0 allows -99 to 999 whole columns and index 1 allows -99.9 to 999.9 in tenths;
			// negative values copy in the reverse direction. Each branch resets the value, so a
			// previous width is not carried across modes.
			if (combo.SelectedIndex == 0) {
				//カラムに合わせる
				this.LabeledNumericUpDownIntervalWidth.DecimalPlaces = 0;
				this.LabeledNumericUpDownIntervalWidth.Increment = 1;
				this.LabeledNumericUpDownIntervalWidth.Minimum = -99;
				this.LabeledNumericUpDownIntervalWidth.Maximum = 999;
				this.LabeledNumericUpDownIntervalWidth.LimitLength = 3;
				this.LabeledNumericUpDownIntervalWidth.Value = 1;
				LabelUnit.Text = "カラム";
				LabelUnit.Visible = true;
				this.LabeledNumericUpDownIntervalWidth.Visible = true;
				this.LabeledNumericUpDownIntervalWidth.Enabled = true;

			} else if (combo.SelectedIndex == 1) {
				//値で入力
				this.LabeledNumericUpDownIntervalWidth.DecimalPlaces = 1;
				this.LabeledNumericUpDownIntervalWidth.Increment = 0.1M;
				this.LabeledNumericUpDownIntervalWidth.Minimum = -99.9M;
				this.LabeledNumericUpDownIntervalWidth.Maximum = 999.9M;
				this.LabeledNumericUpDownIntervalWidth.LimitLength = 5;
				this.LabeledNumericUpDownIntervalWidth.Value = 0.1M;
				LabelUnit.Text = "mm";
				LabelUnit.Visible = true;
				this.LabeledNumericUpDownIntervalWidth.Visible = true;
				this.LabeledNumericUpDownIntervalWidth.Enabled = true;
			} else {
				//明細の高さに合わせる
				this.LabeledNumericUpDownIntervalWidth.Visible = false;
				this.LabeledNumericUpDownIntervalWidth.Enabled = false;
				LabelUnit.Visible = false;
			}
		}
		/// <summary>
		/// OKボタンクリック時
		/// </summary>
		protected override void ClickOkButton() {
			if (!ValidateFormItemValues()) {
				// Resetting DialogResult to None keeps the form open after a failed check.
				DialogResult = DialogResult.None;
				return;
			}

			RetrieveFormItemValues();
			// Cleared here so a normal OK reports a real run.
			m_CopySetting.IsTest = false;
			base.ClickOkButton();
		}
		/// <summary>
		/// テストボタンクリック時
		/// </summary>
		private void ButtonTest_Click(object sender, EventArgs e) {
			// Sets OK first so the base OK path can close with a result; a failed check resets it
			// to None. IsTest is assigned after the call, overriding the false set on success, and
			// it is also set when validation fails.
			DialogResult = DialogResult.OK;
			ClickOkButton();
			m_CopySetting.IsTest = true;
		}
		/// <summary>
		/// 入力したデータが妥当かを検証する
		/// </summary>
		private bool ValidateFormItemValues() {
			// 複写幅がゼロの場合はエラー
			if (LabeledNumericUpDownIntervalWidth.Value == 0) {
				TormetoMessageBox.ShowExclamation(this, "複写幅の指定が正しくありません。", Text);
				return false;
			}
			bool isValid = true;
			if (m_PageSetting.DesignUnit == Unit.Milli) {
				isValid = ValidateFormItemValuesMilli();
			} else {
				isValid = ValidateFormItemValuesInch();
			}

			if (!isValid) {
				// 用紙内に収まらない
				TormetoMessageBox.ShowExclamation(this, "用紙内に収まりません。", Text);
			}
			return isValid;
		}
		/// <summary>
		/// ミリでの入力チェック
		/// </summary>
		private bool ValidateFormItemValuesMilli() {
			int selItemOrg = 0;
			int paperSize = 0;
			int copyWidth = IntervalWidthValue;
			// 負数で設定しているなら逆方向の複写を行っている
			bool isPositive = this.LabeledNumericUpDownIntervalWidth.Visible == false || this.LabeledNumericUpDownIntervalWidth.Value > 0;
			if (LabeledComboBoxDirection.SelectedIndex == 0) {
				//下方向に複写
				if (isPositive) {
					selItemOrg = Math.Max(m_SelectedItem.StartPointY, m_SelectedItem.EndPointY);
					paperSize = m_PageSetting.RowCount;
				} else {
					selItemOrg = Math.Min(m_SelectedItem.StartPointY, m_SelectedItem.EndPointY);
					paperSize = 0;
				}
			} else {
				//右方向に複写
				if (isPositive) {
					selItemOrg = Math.Max(m_SelectedItem.StartPointX, m_SelectedItem.EndPointX);
					paperSize = 3813;
				} else {
					selItemOrg = Math.Min(m_SelectedItem.StartPointX, m_SelectedItem.EndPointX);
					paperSize = 0;
				}
			}
			// 用紙内に収まるかどうか(用紙サイズを超えないことを確認)
			return ((LabeledNumericUpDownCount.Value * copyWidth) + selItemOrg <= paperSize) == isPositive;
		}
		/// <summary>
		/// インチでの入力チェック
		/// </summary>
		private bool ValidateFormItemValuesInch() {
			int selItemOrg = 0;
			int paperSize = 0;
			int copyWidth = IntervalWidthValue;
			// 負数で設定しているなら逆方向の複写を行っている
			bool isPositive = this.LabeledNumericUpDownIntervalWidth.Visible == false || this.LabeledNumericUpDownIntervalWidth.Value > 0;
			// Chooses a divisor of 6.0 or 8.0 from the integer part of RowPitch; it scales row
			// counts before InchToMilli.
			double interval = (int)m_PageSetting.RowPitch == 0 ? 6.0 : 8.0;
			CopySetting.CopyDirection dir = LabeledComboBoxDirection.SelectedIndex == 0 ? CopySetting.CopyDirection.ToBottom : CopySetting.CopyDirection.ToRight;
			if (dir == CopySetting.CopyDirection.ToBottom) {
				//下方向に複写
				if (isPositive) {
					selItemOrg = Math.Max(m_SelectedItem.StartPointY, m_SelectedItem.EndPointY);
					paperSize = (int)UnitConverter.Instance.InchToMilli((double)(m_PageSetting.RowCount * 10) / interval);
				} else {
					selItemOrg = Math.Min(m_SelectedItem.StartPointY, m_SelectedItem.EndPointY);
					paperSize = 0;
				}
			} else {
				//右方向に複写
				if (isPositive) {
					selItemOrg = Math.Max(m_SelectedItem.StartPointX, m_SelectedItem.EndPointX);
					paperSize = 3813;
				} else {
					selItemOrg = Math.Min(m_SelectedItem.StartPointX, m_SelectedItem.EndPointX);
					paperSize = 0;
				}
			}

			// Value mode is already in tenths like the item coordinates, so it is compared without
			// conversion.
			if (LabeledComboBoxInterval.SelectedIndex == 1) {
				//値で入力
				// 用紙内に収まるかどうか(用紙サイズを超えないことを確認)
				return ((LabeledNumericUpDownCount.Value * copyWidth) + selItemOrg <= paperSize) == isPositive;
			}

			int lastWidth = 0;
			if (dir == CopySetting.CopyDirection.ToBottom) {
				// Column and detail widths are converted first: downward, count 3 and width 2 with
				// divisor 6 give 3 * 2 * 10 / 6 = 10 before InchToMilli; rightward the product is
				// converted directly.
				lastWidth = (int)UnitConverter.Instance.InchToMilli((double)((LabeledNumericUpDownCount.Value * copyWidth) * 10) / interval);
			} else {
				lastWidth = (int)UnitConverter.Instance.InchToMilli((double)(LabeledNumericUpDownCount.Value * copyWidth));
			}
			// 用紙内に収まるかどうか(用紙サイズを超えないことを確認)
			return (lastWidth + selItemOrg <= paperSize) == isPositive;
		}

		/// <summary>
		/// フォームのコントロールから値を取得します。
		/// </summary>
		private void RetrieveFormItemValues() {
			// The switches have no default, so an unexpected index leaves the previous direction
			// or interval in place.
			m_CopySetting.CopyCount = (int)LabeledNumericUpDownCount.Value;
			switch (LabeledComboBoxDirection.SelectedIndex) {
				case 0:
					m_CopySetting.Direction = CopySetting.CopyDirection.ToBottom;
					break;
				case 1:
					m_CopySetting.Direction = CopySetting.CopyDirection.ToRight;
					break;
			}
			switch (LabeledComboBoxInterval.SelectedIndex) {
				case 0:
					m_CopySetting.Interval = CopySetting.CopyInterval.Column;
					break;
				case 1:
					m_CopySetting.Interval = CopySetting.CopyInterval.Value;
					break;
				case 2:
					m_CopySetting.Interval = CopySetting.CopyInterval.DetailRowHeight;
					break;
			}
			// Read from the controls after the interval is written, using the same mode the getter
			// derives from the combo.
			m_CopySetting.IntervalWidth = IntervalWidthValue;
		}

		protected override bool ProcessDialogKey(Keys keyData) {
			// Routes F9 through the Test button's click and returns true so the key is not
			// processed further.
			if (keyData == Keys.F9) {
				ButtonTest.PerformClick();
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}
		#endregion
	}
}
