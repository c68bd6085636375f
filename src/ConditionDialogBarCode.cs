/*
 * Edits the print settings of a barcode item: start and end positions, target code, barcode type,
 * start/stop code, check digit and whether the code text is printed. The constructor stores the
 * item. OnLoad then fills the target list, applies the type-dependent control rules, copies the
 * item's values into the controls and finally limits the position spinners to the label size.
 * ChangeBarcodeType runs again whenever the type or the target changes. On OK the control values
 * are written back to the item before the base dialog finishes.
 */
using System;
using System.Data;
using System.Windows.Forms;

using TORMETO.Kon.Client.Format.C1B00;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClientTemplates;
using TORMETO.BusinessEntity;
using TORMETO.UITools;
using TORMETO.Controls;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.Client.Format
{
	/// <summary>
	/// ﾊﾞｰｺｰﾄﾞの印字設定画面クラスです。
	/// </summary>
	public partial class ConditionDialogBarCode : TormetoDialog
	{
		/// <summary>
		/// Item being edited; its Controller supplies the base settings and the page settings, and
		/// it receives every value on OK.
		/// </summary>
		FormatItemBarCode m_SelectedItem;

		/// <summary>
		/// Read through the item's controller on each access, so m_SelectedItem must be set before
		/// the first use.
		/// </summary>
		private BaseSettingsData BaseSettings
		{
			get { return m_SelectedItem.Controller.BaseSetting; }
		}

		/// <summary>
		/// Only reached through the public constructor's this() call, which builds the designer
		/// controls before the item is stored.
		/// </summary>
		private ConditionDialogBarCode()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 新しいインスタンスを初期化します。
		/// </summary>
		public ConditionDialogBarCode(FormatItemBarCode selectedItem)
			: this()
		{
			m_SelectedItem = selectedItem;

		}

		#region フォームアクセスメソッド

		/// <summary>
		/// フォームロードイベント
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Must run before SetFormItemValues, because the target index taken from the item
			// points into the three entries added here.
			InitializeControls();

			// フォームアイテムに値をセットする
			SetFormItemValues();	
			
			// 始点Xにフォーカスを置く
			LabeledNumericUpDownStartX.Select();
		}

		/// <summary>
		/// コントロール類の初期化を行う。
		/// </summary>
		void InitializeControls()
		{
			// ﾊﾞｰｺｰﾄﾞ対象
			LabeledComboTarget.Items.AddRange(new string[]{"商品コード", BaseSettings.ProductCode2, BaseSettings.ProductCode3});

			// At this point the target combo still has the designer's SelectedIndex of -1, so JAN
			// takes the branch that enables the check digit.
			ChangeBarcodeType(m_SelectedItem.BarCodeType);
		}

		/// <summary>
		/// ﾊﾞｰｺｰﾄﾞの種類の値が変わった時にコントロール状態を変更する。
		/// </summary>
		/// <param name="type"></param>
		void ChangeBarcodeType(KonBarCodeType type)
		{
			// Each case sets Visible and Enabled on all three dependent controls. A value outside
			// the four cases leaves them as they were.
			switch (type)
			{
				case KonBarCodeType.JAN:
					//ｽﾀｰﾄ/ｽﾄｯﾌﾟｺｰﾄﾞ（非表示、非活性）
					MultiRadioStartStop.Visible = false;
					MultiRadioStartStop.Enabled = false;
					//ｽﾀｰﾄ/ｽﾄｯﾌﾟｺｰﾄﾞ（非表示）
					LabeledComboStartStop.Visible = false;
					LabeledComboStartStop.Enabled = false;
					//ﾁｪｯｸﾃﾞｨｼﾞｯﾄ（表示）
					LabeledComboCheckDigit.Visible = true;
					// Index 0 is the first target entry. For that target the check digit choice is
					// locked and derived from ProductCodeDigit: 8 or 13 gives index 0, while any
					// other digit count, such as 12, gives index 1.
					if (LabeledComboTarget.SelectedIndex == 0)
					{
						LabeledComboCheckDigit.Enabled = false;
						//8桁と13桁の場合はﾁｪｯｸﾃﾞｨｼﾞｯﾄを付加する
						if (BaseSettings.ProductCodeDigit == 8
							|| BaseSettings.ProductCodeDigit == 13)
						{
							LabeledComboCheckDigit.SelectedIndex = 0;
						}
						else
						{
							LabeledComboCheckDigit.SelectedIndex = 1;
						}
					}
					else
					{
						LabeledComboCheckDigit.Enabled = true;
					}
					break;
				case KonBarCodeType.ITF:
					//ｽﾀｰﾄ/ｽﾄｯﾌﾟｺｰﾄﾞ（非表示、非活性）
					MultiRadioStartStop.Visible = false;
					MultiRadioStartStop.Enabled = false;
					//ｽﾀｰﾄ/ｽﾄｯﾌﾟｺｰﾄﾞ（非表示）
					LabeledComboStartStop.Visible = false;
					LabeledComboStartStop.Enabled = false;
					//ﾁｪｯｸﾃﾞｨｼﾞｯﾄ（非表示）
					LabeledComboCheckDigit.Visible = false;
					LabeledComboCheckDigit.Enabled = false;
					break;
				case KonBarCodeType.NW7:
					//ｽﾀｰﾄ/ｽﾄｯﾌﾟｺｰﾄﾞ（表示、活性）
					MultiRadioStartStop.Visible = true;
					MultiRadioStartStop.Enabled = true;
					//ｽﾀｰﾄ/ｽﾄｯﾌﾟｺｰﾄﾞ（非表示）
					LabeledComboStartStop.Visible = false;
					LabeledComboStartStop.Enabled = false;
					//ﾁｪｯｸﾃﾞｨｼﾞｯﾄ（非表示）
					LabeledComboCheckDigit.Visible = false;
					LabeledComboCheckDigit.Enabled = false;
					break;
				case KonBarCodeType.CODE39:
					//ｽﾀｰﾄ/ｽﾄｯﾌﾟｺｰﾄﾞ（非表示、非活性）
					MultiRadioStartStop.Visible = false;
					MultiRadioStartStop.Enabled = false;
					//ｽﾀｰﾄ/ｽﾄｯﾌﾟｺｰﾄﾞ（表示、活性）
					LabeledComboStartStop.Visible = true;
					LabeledComboStartStop.Enabled = true;
					//ﾁｪｯｸﾃﾞｨｼﾞｯﾄ（表示）
					LabeledComboCheckDigit.Visible = true;
					LabeledComboCheckDigit.Enabled = true;
					// Overrides the Enabled = true just set, because for CODE39 the check digit
					// depends on the start/stop choice.
					AddStartStopChanged();
					break;				
			}
		}

		/// <summary>
		/// アイテムに設定されている値をコントロールにセットします。
		/// </summary>
		private void SetFormItemValues()
		{
			// The item holds ten times the millimetre value. For example, 1234 becomes 123.4, and
			// anything above the designer Maximum of 381.3 is capped to it.
			LabeledNumericUpDownStartX.Value = Math.Min(381.3M, m_SelectedItem.StartPointX / (decimal)10.0);
			LabeledNumericUpDownStartY.Value = Math.Min(381.3M, m_SelectedItem.StartPointY / (decimal)10.0);
			LabeledNumericUpDownEndX.Value = Math.Min(381.3M, m_SelectedItem.EndPointX / (decimal)10.0);
			LabeledNumericUpDownEndY.Value = Math.Min(381.3M, m_SelectedItem.EndPointY / (decimal)10.0);
			// Enum values are used directly as indexes, so each enum's order must match its list.
			// For the barcode type that order is JAN, ITF, NW7, CODE39.
			LabeledComboTarget.SelectedIndex = (int)m_SelectedItem.TargetCode;
			MultiRadioType.SelectedIndex = (int)m_SelectedItem.BarCodeType;
			MultiRadioStartStop.SelectedIndex = (int)m_SelectedItem.StartStopCodeType;
			LabeledComboStartStop.SelectedIndex = m_SelectedItem.AddStartStopCode ? 1 : 0;
			LabeledComboCheckDigit.SelectedIndex = m_SelectedItem.CheckDigit ? 1 : 0;
			CheckBoxPrintCode.Checked = m_SelectedItem.PrintCode;

			// The paper settings must be a PageSettingsBarCode; otherwise pageSettings is null and
			// the next line throws.
			PageSettingsBarCode pageSettings = m_SelectedItem.Controller.ModifiedPaperSettings as PageSettingsBarCode;

			// Replaces the 381.3 cap with the label size in millimetres, for example a LabelWidth
			// of 500 gives 50.0.
			LabeledNumericUpDownStartX.Maximum = pageSettings.LabelWidth / 10.0M;
			LabeledNumericUpDownEndX.Maximum = pageSettings.LabelWidth / 10.0M;

			LabeledNumericUpDownStartY.Maximum = pageSettings.LabelHeight / 10.0M;
			LabeledNumericUpDownEndY.Maximum = pageSettings.LabelHeight / 10.0M;
		}
		#endregion

		#region ｺﾝﾄﾛｰﾙｲﾍﾞﾝﾄ
		/// <summary>
		/// ﾊﾞｰｺｰﾄﾞの種類の値が変わった時にコントロール状態を変更する。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MultiRadioType_SelectedValueChanged(object sender, EventArgs e)
		{
			// Casts the index straight back to the enum, relying on the same order as the radio
			// items.
			ChangeBarcodeType((KonBarCodeType)MultiRadioType.SelectedIndex);
		}

		/// <summary>
		/// ｽﾀｰﾄ/ｽﾄｯﾌﾟｺｰﾄﾞ付加（CODE39）の値が変わった時にコントロール状態を変更する。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LabeledComboStartStop_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only CODE39 shows this combo, so for other types its changes leave the check digit
			// alone.
			if (MultiRadioType.SelectedIndex == (int)KonBarCodeType.CODE39)
			{
				AddStartStopChanged();
			}
		}

		/// <summary>
		/// ｽﾀｰﾄ/ｽﾄｯﾌﾟｺｰﾄﾞ付加（CODE39）の値が変わった時にコントロール状態を変更する。
		/// </summary>
		void AddStartStopChanged()
		{
			// Index 0 means the start/stop code is not added. In that case the check digit is
			// forced to not added and locked.
			if (LabeledComboStartStop.SelectedIndex == 0)
			{
				//付加しないの場合
				LabeledComboCheckDigit.SelectedIndex = 0;
				LabeledComboCheckDigit.Enabled = false;
			}
			else
			{
				LabeledComboCheckDigit.Enabled = true;
			}
		}

		#region プロセス処理

		/// <summary>
		/// OKクリックイベント
		/// </summary>
		protected override void ClickOkButton()
		{
			// The item is updated before the base class completes the OK handling.
			RetrieveFormItemValues();

			base.ClickOkButton();
		}

		/// <summary>
		/// コントロールの値をバーコードアイテムにセットする。
		/// </summary>
		private void RetrieveFormItemValues()
		{
			// The value is multiplied by 10 and truncated by the int cast, so 123.4 is stored as
			// 1234.
			m_SelectedItem.StartPointX = (int)(LabeledNumericUpDownStartX.Value * 10);
			m_SelectedItem.StartPointY = (int)(LabeledNumericUpDownStartY.Value * 10);
			m_SelectedItem.EndPointX = (int)(LabeledNumericUpDownEndX.Value * 10);
			m_SelectedItem.EndPointY = (int)(LabeledNumericUpDownEndY.Value * 10);
			m_SelectedItem.TargetCode = (BarCodeTargetCode)LabeledComboTarget.SelectedIndex;
			m_SelectedItem.BarCodeType = (KonBarCodeType)MultiRadioType.SelectedIndex;
			m_SelectedItem.StartStopCodeType =  (StartStopCode)MultiRadioStartStop.SelectedIndex;
			// Written whatever the type, so values from hidden controls are saved as well.
			m_SelectedItem.AddStartStopCode = LabeledComboStartStop.SelectedIndex == 1 ? true : false;
			m_SelectedItem.CheckDigit = LabeledComboCheckDigit.SelectedIndex == 1 ? true : false;
			m_SelectedItem.PrintCode = CheckBoxPrintCode.Checked;
		}
		#endregion

		/// <summary>
		/// ﾊﾞｰｺｰﾄﾞ対象の値が変わった時にコントロール状態を変更する。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LabeledComboTarget_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The target decides the JAN check digit rule, so the type rules are reapplied.
			ChangeBarcodeType((KonBarCodeType)MultiRadioType.SelectedIndex);
		}
		#endregion
	}
}
