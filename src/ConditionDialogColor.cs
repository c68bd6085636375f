/*
 * Edits the colors of one format item, or a page's default colors, in a dialog whose layout
 * depends on a DialogType chosen at construction. On load, InitDialog builds only the pickers and
 * combo boxes that type needs inside FlowLayoutPanelItems, fits the client size, and then copies
 * the current values from the target item or PageSettingsBase into those controls. Each control
 * change redraws ColorSample as a preview. On OK the values flow back to the target, and when
 * CheckBoxSetDefault is checked one color also becomes the page default. Alt plus a letter
 * triggers a type-specific color control.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TORMETO.UITools;
using TORMETO.Kon.Client.Format;
using TORMETO.Controls;
using System.Collections.Generic;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Common;

namespace TORMETO.Kon.Client.Format
{
	/// <summary>項目の色設定ダイアログ</summary>
	public class ConditionDialogColor : TormetoDialog
	{
		/// <summary>ダイアログのタイプ</summary>
		public enum DialogType
		{
			/// <summary>斜線</summary>
			Slash = 0,
			/// <summary>四角</summary>
			Box = 1,
			/// <summary>テキスト項目</summary>
			TextItem = 2,
			/// <summary>既定の色</summary>
			DefaultColor = 3,
		}

		#region フィールド
		/// <summary>
		/// Selects which controls InitDialog builds, which values SetFormItemValues loads, which
		/// write-back ClickOkButton runs and which Alt keys apply, so these four switches must stay
		/// in step.
		/// </summary>
		private DialogType m_Type;
		/// <summary>
		/// Its Controller.ClientInfo is passed to every LabeledColorSelect, so it must be non-null
		/// even for DefaultColor, which never reads or writes the item's colors.
		/// </summary>
		private FormatItemBase m_TargetItem;
		/// <summary>
		/// Read only by DefaultColor, and written by DefaultColor on OK or by the other types when
		/// CheckBoxSetDefault is checked.
		/// </summary>
		private PageSettingsBase m_PageSettings;
		/// <summary>
		/// These six controls are created in code by the type-specific init methods, so which ones
		/// are null depends on m_Type: Slash builds ColorSelectLine; Box builds ColorSelectLine,
		/// both combos and ColorSelectFill; TextItem builds ColorSelectText, ColorSelectHatch, both
		/// combos and ColorSelectFill; DefaultColor builds ColorSelectText and ColorSelectLine.
		/// </summary>
		LabeledColorSelect ColorSelectText;
		LabeledColorSelect ColorSelectLine;
		LabeledColorSelect ColorSelectHatch;
		LabeledColorSelect ColorSelectFill;
		TORMETO.Controls.TormetoLabeledComboBox LabeledComboBoxHatchStyle;
		TORMETO.Controls.TormetoLabeledComboBox LabeledComboBoxFill;

		private System.ComponentModel.IContainer components;
        private TormetoGroupBox GroupBoxCondition;
        private TormetoGroupBox GroupBoxOption;
        /// <summary>
        /// Preview redrawn by every change handler; the constructor sets its Type from m_Type so it
        /// draws the matching kind of item.
        /// </summary>
        private ItemColorSample ColorSample;
		private TormetoCheckBox CheckBoxSetDefault;
		private FlowLayoutPanel FlowLayoutPanelBase;
		/// <summary>
		/// Receives the type-specific controls; its Top plus the last control's Bottom sets
		/// GroupBoxCondition's height.
		/// </summary>
		private TormetoFlowLayoutPanel FlowLayoutPanelItems;
		#endregion

		#region プロパティ
		/// <summary>
		/// 項目の色設定ダイアログの種類
		/// </summary>
		public DialogType Type
		{
			// The setter does not update ColorSample.Type as the constructor does, and after
			// OnLoad it changes only the later switches, not the controls already built.
			set
			{
				m_Type = value;
			}
			get
			{
				return m_Type;
			}
		}
		#endregion

		#region コンストラクタ
		/// <summary>
		/// 項目の色設定ダイアログ
		/// デザイナー専用
		/// </summary>
		public ConditionDialogColor()
		{
			// Leaves the target and page settings null and the type at Slash (0); InitDialogSlash
			// reads m_TargetItem.Controller, so a dialog that is shown needs the three-argument
			// constructor.
			InitializeComponent();
		}
		/// <summary>
		/// 項目の色設定ダイアログ
		/// </summary>
		/// <param name="type">項目の色設定ダイアログの種類</param>
		/// <param name="target">項目の色設定対象のフォーマット項目</param>
		/// <param name="pageSettings">各フォーマット対象項目に対する既定値が管理されているPageSettings</param>
		public ConditionDialogColor( DialogType type, FormatItemBase target, PageSettingsBase pageSettings )
		{
			// Must run first so ColorSample exists before its Type is assigned below.
			InitializeComponent();

			m_Type = type;
            ColorSample.Type = m_Type;
			m_TargetItem = target;
			m_PageSettings = pageSettings;
		}
		#endregion

		/// <summary>
		/// コンポーネントで使用されている全てのリソースを解放する。
		/// </summary>
		protected override void Dispose(System.Boolean disposing)
		{
			// Only the designer container is disposed here; controls added at run time are
			// children of the form and are disposed with it by base.Dispose.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Windows フォーム デザイナサポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			GroupBoxCondition = new TORMETO.Controls.TormetoGroupBox();
			GroupBoxOption = new TORMETO.Controls.TormetoGroupBox();
			CheckBoxSetDefault = new TORMETO.Controls.TormetoCheckBox();
			FlowLayoutPanelBase = new System.Windows.Forms.FlowLayoutPanel();
			FlowLayoutPanelItems = new TORMETO.Controls.TormetoFlowLayoutPanel();
			ColorSample = new TORMETO.Kon.Client.Format.ItemColorSample();
			GroupBoxCondition.SuspendLayout();
			GroupBoxOption.SuspendLayout();
			FlowLayoutPanelBase.SuspendLayout();
			SuspendLayout();
			// 
			// ButtonOK
			// 
			ButtonOK.Location = new System.Drawing.Point(217, 495);
			// 
			// ButtonCancel
			// 
			ButtonCancel.Location = new System.Drawing.Point(295, 495);
			// 
			// ButtonHelp
			// 
			ButtonHelp.Location = new System.Drawing.Point(373, 495);
			// 
			// GroupBoxCondition
			// 
			GroupBoxCondition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			GroupBoxCondition.AutoTopMargin = false;
			GroupBoxCondition.Controls.Add(FlowLayoutPanelItems);
			GroupBoxCondition.Controls.Add(ColorSample);
			GroupBoxCondition.LabeledLineVisible = true;
			GroupBoxCondition.Location = new System.Drawing.Point(0, 0);
			GroupBoxCondition.MinimumSize = new System.Drawing.Size(0, 82);
			GroupBoxCondition.Name = "GroupBoxCondition";
			GroupBoxCondition.Padding = new System.Windows.Forms.Padding(0, 8, 12, 0);
			GroupBoxCondition.Size = new System.Drawing.Size(431, 82);
			GroupBoxCondition.TabIndex = 103;
			GroupBoxCondition.TabStop = false;
			GroupBoxCondition.Text = "tormetoGroupBox1";
			// 
			// GroupBoxOption
			// 
			GroupBoxOption.AutoTopMargin = false;
			GroupBoxOption.Controls.Add(CheckBoxSetDefault);
			GroupBoxOption.LabeledLineVisible = true;
			GroupBoxOption.Location = new System.Drawing.Point(0, 82);
			GroupBoxOption.Name = "GroupBoxOption";
			GroupBoxOption.Padding = new System.Windows.Forms.Padding(0, 8, 12, 12);
			GroupBoxOption.Size = new System.Drawing.Size(431, 48);
			GroupBoxOption.TabIndex = 104;
			GroupBoxOption.TabStop = false;
			GroupBoxOption.Text = "オプション";
			// 
			// CheckBoxSetDefault
			// 
			CheckBoxSetDefault.Location = new System.Drawing.Point(3, 23);
			CheckBoxSetDefault.MaxTextLength = 40;
			CheckBoxSetDefault.Name = "CheckBoxSetDefault";
			CheckBoxSetDefault.Size = new System.Drawing.Size(240, 20);
			CheckBoxSetDefault.TabIndex = 0;
			CheckBoxSetDefault.Text = "tormetoCheckBox1";
			CheckBoxSetDefault.UseVisualStyleBackColor = true;
			// 
			// FlowLayoutPanelBase
			// 
			FlowLayoutPanelBase.AutoSize = true;
			FlowLayoutPanelBase.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			FlowLayoutPanelBase.Controls.Add(GroupBoxCondition);
			FlowLayoutPanelBase.Controls.Add(GroupBoxOption);
			FlowLayoutPanelBase.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			FlowLayoutPanelBase.Location = new System.Drawing.Point(12, 12);
			FlowLayoutPanelBase.Name = "FlowLayoutPanelBase";
			FlowLayoutPanelBase.Size = new System.Drawing.Size(431, 130);
			FlowLayoutPanelBase.TabIndex = 105;
			// 
			// FlowLayoutPanelItems
			// 
			FlowLayoutPanelItems.AutoSize = true;
			FlowLayoutPanelItems.IgnoreNotVisible = false;
			FlowLayoutPanelItems.Location = new System.Drawing.Point(6, 22);
			FlowLayoutPanelItems.Name = "FlowLayoutPanelItems";
			FlowLayoutPanelItems.Size = new System.Drawing.Size(0, 0);
			FlowLayoutPanelItems.TabIndex = 106;
			// 
			// ColorSample
			// 
			ColorSample.BoxStyle = TORMETO.Kon.Client.Format.HatchStyleBox.None;
			ColorSample.Fill = false;
			ColorSample.FillColor = System.Drawing.Color.Black;
			ColorSample.HatchStyleText = TORMETO.Kon.Client.Format.HatchStyleRayoutItem.None;
			ColorSample.Location = new System.Drawing.Point(265, 15);
			ColorSample.Name = "ColorSample";
			ColorSample.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			ColorSample.Size = new System.Drawing.Size(150, 67);
			ColorSample.SlashColor = System.Drawing.Color.Black;
			ColorSample.TabIndex = 1;
			ColorSample.TabStop = false;
			ColorSample.TextColor = System.Drawing.Color.Black;
			ColorSample.Type = TORMETO.Kon.Client.Format.ConditionDialogColor.DialogType.Slash;
			// 
			// ConditionDialogColor
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ButtonAutoLayout = false;
			ClientSize = new System.Drawing.Size(457, 528);
			Controls.Add(FlowLayoutPanelBase);
			Name = "ConditionDialogColor";
			StatusBarVisible = false;
			Text = "色の設定";
			Controls.SetChildIndex(ButtonOK, 0);
			Controls.SetChildIndex(ButtonCancel, 0);
			Controls.SetChildIndex(ButtonHelp, 0);
			Controls.SetChildIndex(FlowLayoutPanelBase, 0);
			GroupBoxCondition.ResumeLayout(false);
			GroupBoxOption.ResumeLayout(false);
			FlowLayoutPanelBase.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		#region イベントハンドラ
		/// <summary>
		/// ロード時に実行されます。
		/// </summary>
		protected override void OnLoad(System.EventArgs e)
		{
			// The base raises the Load event first, so Load subscribers run before the
			// type-specific controls exist.
			base.OnLoad(e);
			//ダイアログの初期化
			InitDialog();
		}

		/// <summary>
		/// ダイアログの初期化
		/// </summary>
		private void InitDialog()
		{
			// Order matters: controls are built, then SetClientSize adds 12-pixel margins (a panel
			// width of 431 gives a client width of 455), then SetFormItemValues fills the controls
			// built here. An unknown type builds nothing, and SetFormItemValues then does nothing
			// either.
			switch( m_Type )
			{
				case DialogType.Slash: InitDialogSlash(); break;
				case DialogType.Box: InitDialogBox(); break;
				case DialogType.TextItem: InitDialogTextItem(); break;
				case DialogType.DefaultColor: InitDialogDefaultColor(); break;
				default: break;
			}

			//各項目を順番に配置
			SetClientSize();

			//項目の値にもとづいて設定
			SetFormItemValues();
		}

		/// <summary>
		/// 斜線色設定ダイアログ初期化
		/// </summary>
		private void InitDialogSlash()
		{
			//項目の色ConditionGroupBox
			GroupBoxCondition.Text = "項目の色設定";

			// Slash edits only the line color, whose handler feeds ColorSample.SlashColor.
			ColorSelectLine = new LabeledColorSelect(m_TargetItem.Controller.ClientInfo);
			ColorSelectLine.LabelText = "線の色(&A)";
			ColorSelectLine.SelectedColorChanged += new EventHandler(ColorSelectLine_SelectedColorChanged);

			// The flow panel positions the control; the group box height is then its Top plus this
			// control's Bottom plus a 9-pixel margin.
			FlowLayoutPanelItems.Controls.Add(ColorSelectLine);

			//重なり防止
			SetFlowLayoutConditionFixSize();

			//ConditionGroupBoxの高さ修正
			GroupBoxCondition.Height = FlowLayoutPanelItems.Top + ColorSelectLine.Bottom + 9;

			//CheckBoxSetDefault
			CheckBoxSetDefault.Text = "指定した線の色を既定の色にする(&B)";

			//選択
			ColorSelectLine.Select();
		}

		/// <summary>
		/// 四角色設定ダイアログ初期化
		/// </summary>
		private void InitDialogBox()
		{
			//項目の色ConditionGroupBox
			GroupBoxCondition.Text = "項目の色設定";

			// Box builds line color, hatch style, fill on/off and fill color; the order in which
			// they are added is their order in the flow.
			ColorSelectLine = new LabeledColorSelect(m_TargetItem.Controller.ClientInfo);
			ColorSelectLine.LabelText = "線の色(&A)";
			ColorSelectLine.SelectedColorChanged += new EventHandler(ColorSelectLine_SelectedColorChanged);

			LabeledComboBoxHatchStyle = new TORMETO.Controls.TormetoLabeledComboBox();
			LabeledComboBoxHatchStyle.MaxLabelLength = 16;
			LabeledComboBoxHatchStyle.LabelText = "網掛け(&B)";
			LabeledComboBoxHatchStyle.MaxTextLength = 25;
			// アイテムを追加
			LabeledComboBoxHatchStyle.Items.AddRange(CreateBoxHatchStyleItems());
			// The box handler maps indexes through GetHatchStyleBox, so this combo's items must be
			// the box list.
			LabeledComboBoxHatchStyle.SelectedIndexChanged += new EventHandler(LabeledComboBoxHatchStyle_SelectedIndexChanged);
			LabeledComboBoxHatchStyle.ImeMode = ImeMode.Disable;

			LabeledComboBoxFill = new TORMETO.Controls.TormetoLabeledComboBox();
			LabeledComboBoxFill.MaxLabelLength = 16;
			LabeledComboBoxFill.LabelText = "塗り潰し(&C)";
			LabeledComboBoxFill.MaxTextLength = 25;
			// アイテムを追加
			LabeledComboBoxFill.Items.AddRange(new string[]{"する", "しない"});
			// Index 0 is "する" (fill on) and 1 is "しない" (fill off); every reader of this combo
			// relies on that order.
			LabeledComboBoxFill.SelectedIndexChanged += new EventHandler(LabeledComboBoxFill_SelectedIndexChanged);
			LabeledComboBoxFill.ImeMode = ImeMode.Disable;

			ColorSelectFill = new LabeledColorSelect(m_TargetItem.Controller.ClientInfo);
			ColorSelectFill.LabelText = "塗り潰し色(&D)";
			ColorSelectFill.SelectedColorChanged += new EventHandler(ColorSelectFill_SelectedColorChanged);

			FlowLayoutPanelItems.Controls.Add(ColorSelectLine);
			FlowLayoutPanelItems.Controls.Add(LabeledComboBoxHatchStyle);
			FlowLayoutPanelItems.Controls.Add(LabeledComboBoxFill);
			FlowLayoutPanelItems.Controls.Add(ColorSelectFill);

			// Each of the first three ends its row so the four controls stack vertically; the last
			// needs no break.
			FlowLayoutPanelItems.SetFlowBreak(ColorSelectLine, true);
			FlowLayoutPanelItems.SetFlowBreak(LabeledComboBoxHatchStyle, true);
			FlowLayoutPanelItems.SetFlowBreak(LabeledComboBoxFill, true);

			// ConditionGroupBoxの高さ修正
			GroupBoxCondition.Height = FlowLayoutPanelItems.Top + ColorSelectFill.Bottom + 9;

			//重なり防止
			SetFlowLayoutConditionFixSize();
			// 塗り潰し色、非表示
			ColorSelectFill.Enabled = false;
			// Hidden after the group height was computed, so the box keeps room for this row;
			// LabeledComboBoxFill_SelectedIndexChanged shows it again when index 0 is chosen.
			ColorSelectFill.Visible = false;

			//CheckBoxSetDefault
			CheckBoxSetDefault.Text = "指定した線の色を既定の色にする(&E)";

			// Gives the line color the initial focus.
			ColorSelectLine.Select();
		}

		/// <summary>
		/// ダイアログサイズ調整
		/// </summary>
		private void SetClientSize()
		{
			// クライアント領域設定
			this.ClientSize = new Size(FlowLayoutPanelBase.Width + 24,
			                           FlowLayoutPanelBase.Location.Y + FlowLayoutPanelBase.Height + ButtonOK.Height + 24);
		}

		/// <summary>
		/// 項目の重なりを防止する
		/// </summary>
		private void SetFlowLayoutConditionFixSize()
		{
		}

		/// <summary>
		/// 文字＋項目色設定ダイアログ初期化
		/// </summary>
		private void InitDialogTextItem()
		{
			//項目の色ConditionGroupBox
			GroupBoxCondition.Text = "項目の色設定";

            // TextItem edits text color, hatch style, hatch color, fill on/off and fill color; the
            // hatch color and fill color rows start hidden and are revealed by the two combos'
            // handlers.
            ColorSelectText = new LabeledColorSelect(m_TargetItem.Controller.ClientInfo);
            ColorSelectText.Location = new Point(6, 22);
			ColorSelectText.LabelText = "文字色(&A)";
			ColorSelectText.SelectedColorChanged += new EventHandler(ColorSelectText_SelectedColorChanged);

			LabeledComboBoxHatchStyle = new TORMETO.Controls.TormetoLabeledComboBox();
			LabeledComboBoxHatchStyle.MaxLabelLength = 16;
			LabeledComboBoxHatchStyle.LabelText = "網掛け(&B)";
            LabeledComboBoxHatchStyle.Location = new Point(6, 41);
			LabeledComboBoxHatchStyle.MaxTextLength = 25;
			// アイテムを追加
			LabeledComboBoxHatchStyle.Items.AddRange(CreateTextHatchStyleItems());
			// This combo uses the text handler and list, so its indexes 0 to 13 map through
			// GetHatchStyleText rather than the box mapping.
			LabeledComboBoxHatchStyle.SelectedIndexChanged += new EventHandler(LabeledComboTextHatchStyle_SelectedIndexChanged);
			LabeledComboBoxHatchStyle.ImeMode = ImeMode.Disable;

			ColorSelectHatch = new LabeledColorSelect(m_TargetItem.Controller.ClientInfo);
            ColorSelectHatch.Location = new Point(6, 60);
			ColorSelectHatch.LabelText = "網掛け色(&C)";
			ColorSelectHatch.SelectedColorChanged += new EventHandler(ColorSelectHatch_SelectedColorChanged);

			LabeledComboBoxFill = new TORMETO.Controls.TormetoLabeledComboBox();
			LabeledComboBoxFill.MaxLabelLength = 16;
			LabeledComboBoxFill.LabelText = "塗り潰し(&D)";
			LabeledComboBoxFill.MaxTextLength = 25;
            LabeledComboBoxFill.Location = new Point(6, 79);
			// アイテムを追加
			LabeledComboBoxFill.Items.AddRange(new string[]{"する", "しない"});
			// Shares the Box fill handler, so choosing index 0 also shows ColorSelectFill here.
			LabeledComboBoxFill.SelectedIndexChanged += new EventHandler(LabeledComboBoxFill_SelectedIndexChanged);
			LabeledComboBoxFill.ImeMode = ImeMode.Disable;

			ColorSelectFill = new LabeledColorSelect(m_TargetItem.Controller.ClientInfo);
            ColorSelectFill.Location = new Point(6, 98);
			ColorSelectFill.LabelText = "塗り潰し色(&E)";
			ColorSelectFill.SelectedColorChanged += new EventHandler(ColorSelectFill_SelectedColorChanged);

			FlowLayoutPanelItems.Controls.Add(ColorSelectText);
			FlowLayoutPanelItems.Controls.Add(LabeledComboBoxHatchStyle);
			FlowLayoutPanelItems.Controls.Add(ColorSelectHatch);
			FlowLayoutPanelItems.Controls.Add(LabeledComboBoxFill);
			FlowLayoutPanelItems.Controls.Add(ColorSelectFill);

			// Four breaks put each of the five controls on its own row.
			FlowLayoutPanelItems.SetFlowBreak(ColorSelectText, true);
			FlowLayoutPanelItems.SetFlowBreak(LabeledComboBoxHatchStyle, true);
			FlowLayoutPanelItems.SetFlowBreak(ColorSelectHatch, true);
			FlowLayoutPanelItems.SetFlowBreak(LabeledComboBoxFill, true);

			// ConditionGroupBoxの高さ修正
			GroupBoxCondition.Height = FlowLayoutPanelItems.Top + ColorSelectFill.Bottom + 9;

			//重なり防止
			SetFlowLayoutConditionFixSize();
			// 網掛け色、塗り潰し色、非表示
			ColorSelectHatch.Enabled = false;
			// Both rows are hidden after the height was computed, so the group box keeps space for
			// them.
			ColorSelectHatch.Visible = false;
			ColorSelectFill.Enabled = false;
			ColorSelectFill.Visible = false;

			//CheckBoxSetDefault
			CheckBoxSetDefault.Text = "指定した文字の色を既定の色にする(&F)";

			//選択
			ColorSelectText.Select();
		}

		/// <summary>
		/// 初期値設定項目の色ConditionGroupBox初期化
		/// </summary>
		private void InitDialogDefaultColor()
		{
			//項目の色ConditionGroupBox
			GroupBoxCondition.Text = "用紙の規定の色設定";
			
			// Even though the values come from m_PageSettings, the pickers still take ClientInfo
			// from the target item.
			ColorSelectText = new LabeledColorSelect(m_TargetItem.Controller.ClientInfo);
            ColorSelectText.Location = new Point(6, 22);
			ColorSelectText.LabelText = "文字色(&A)";
			ColorSelectText.SelectedColorChanged += new EventHandler(ColorSelectText_SelectedColorChanged);

			ColorSelectLine = new LabeledColorSelect(m_TargetItem.Controller.ClientInfo);
            ColorSelectLine.Location = new Point(6, 41);
			ColorSelectLine.LabelText = "線の色(&B)";
			ColorSelectLine.SelectedColorChanged += new EventHandler(ColorSelectLine_SelectedColorChanged);

			FlowLayoutPanelItems.Controls.Add(ColorSelectText);
			FlowLayoutPanelItems.Controls.Add(ColorSelectLine);

			// One break places the line color under the text color.
			FlowLayoutPanelItems.SetFlowBreak(ColorSelectText, true);
			// ConditionGroupBoxの高さ修正
			GroupBoxCondition.Height = FlowLayoutPanelItems.Top + ColorSelectLine.Bottom + 9;

			//重なり防止
			SetFlowLayoutConditionFixSize();

			//CheckBoxSetDefault非表示
			GroupBoxOption.Enabled = false;
			// A hidden control takes no space in FlowLayoutPanelBase's flow; the page defaults are
			// edited directly here, so the option group is not needed.
			GroupBoxOption.Visible = false;
		}
		#endregion

		#region コントロールイベント
		/// <summary>
		/// 項目線色の選択
		/// </summary>
		void ColorSelectLine_SelectedColorChanged( object sender, EventArgs e )
		{
			// 色をサンプルに反映
			ColorSample.SlashColor = ColorSelectLine.SelectedColor;
			// Refresh repaints the sample at once with the new color.
			ColorSample.Refresh();
		}

		/// <summary>
		/// 項目塗り潰し色の選択
		/// </summary>
		void ColorSelectFill_SelectedColorChanged(object sender, EventArgs e)
		{
			// 色をサンプルに反映
			ColorSample.FillColor = ColorSelectFill.SelectedColor;
			// The fill color takes effect in the sample only while Fill is true.
			ColorSample.Refresh();
		}

		/// <summary>
		/// 塗りつぶし選択
		/// </summary>
		void LabeledComboBoxFill_SelectedIndexChanged(object sender, EventArgs e)
		{
			// サンプルの表示更新
			ColorSample.Fill = LabeledComboBoxFill.SelectedIndex == 0 ? true : false;
			// ColorSelectFill is assigned after this combo is created, so the check keeps the
			// handler from dereferencing null if it fires first.
			if( ColorSelectFill != null )
			{
				ColorSelectFill.Visible = ( LabeledComboBoxFill.SelectedIndex == 0 ? true : false );
				ColorSelectFill.Enabled = ( LabeledComboBoxFill.SelectedIndex == 0 ? true : false );
			}
			ColorSample.Refresh();
		}

		/// <summary>
		/// 四角枠の網掛けスタイルを選択
		/// </summary>
		void LabeledComboBoxHatchStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			// 網かけスタイルの取得
			ColorSample.BoxStyle = GetHatchStyleBox(LabeledComboBoxHatchStyle.SelectedIndex);
			// 再描画
			ColorSample.Refresh();
		}

		/// <summary>
		///  四角枠スタイルを構築する
		/// </summary>
		private string[] CreateBoxHatchStyleItems()
		{
			// スタイルの内容を設定
			string[] list = new string[] { "なし", "横線", "縦線", "斜線(＼)", "斜線(／)", "格子(十字)", "格子(斜め)" };
			
			// The order of these seven labels is the index contract shared with GetHatchStyleBox
			// and GetIndexFromHatchStyleBox; reordering or inserting one means changing all three.
			return list;
		}

		// HatchStyleBox型のスタイル要素を取得
		private HatchStyleBox GetHatchStyleBox(int selectedIndex)
		{
			// For example, index 3 ("斜線(＼)") gives ForwardDiagonal; -1 (no selection) or anything
			// above 6 falls back to None.
			switch( selectedIndex )
			{
				case 0: return HatchStyleBox.None;
				case 1: return HatchStyleBox.Horizontal;
				case 2: return HatchStyleBox.Vertical;
				case 3: return HatchStyleBox.ForwardDiagonal;
				case 4: return HatchStyleBox.BackwardDiagonal;
				case 5: return HatchStyleBox.Cross;
				case 6: return HatchStyleBox.DiagonalCross;
				default: return HatchStyleBox.None;
			}
		}


		/// <summary>
		/// 項目文字色の選択
		/// </summary>
		void ColorSelectText_SelectedColorChanged( object sender, EventArgs e )
		{
			// 色をサンプルに反映
			ColorSample.TextColor = ColorSelectText.SelectedColor;
			ColorSample.Refresh();
		}

		/// <summary>
		/// 項目網色の選択
		/// </summary>
		void ColorSelectHatch_SelectedColorChanged( object sender, EventArgs e )
		{
			// 色をサンプルに反映
			ColorSample.SlashColor = ColorSelectHatch.SelectedColor;
			// The hatch color is previewed through SlashColor, the same property the line handler
			// sets; TextItem has no line picker, so there only this handler writes it.
			ColorSample.Refresh();
		}

		/// <summary>
		/// 文字＋項目網掛けスタイル選択告知
		/// </summary>
		void LabeledComboTextHatchStyle_SelectedIndexChanged( object sender, EventArgs e )
		{
            // 網掛けスタイルの取得
            ColorSample.HatchStyleText = GetHatchStyleText(LabeledComboBoxHatchStyle.SelectedIndex);

            // 網かけ色
            if (ColorSelectHatch != null)
            {
                // 網かけ色選択の、表示・非表示状態を制御する
                ColorSelectHatch.Visible = (LabeledComboBoxHatchStyle.SelectedIndex == 0 ? false : true);
                // Index 0 ("なし") hides and disables the hatch color row, and any other style shows
                // it; the null check covers the hatch picker being created after this combo.
                ColorSelectHatch.Enabled = (LabeledComboBoxHatchStyle.SelectedIndex == 0 ? false : true);
            }

			ColorSample.Refresh();
		}

		/// <summary>
		/// 文字＋項目網掛けスタイルを構築する
		/// </summary>
		private string[] CreateTextHatchStyleItems()
		{
			// スタイルの内容を設定
			string[] list = new string[] {
				"なし",
				"枠なし＋横線",
				"枠なし＋縦線",
				"枠なし＋斜線(＼)",
				"枠なし＋斜線(／)",
				"枠なし＋格子(十字)",
				"枠なし＋格子(斜め)",
				"枠のみ",
				"枠あり＋横線",
				"枠あり＋縦線",
				"枠あり＋斜線(＼)",
				"枠あり＋斜線(／)",
				"枠あり＋格子(十字)",
				"枠あり＋格子(斜め)"
			};

			// Indexes 0 to 6 are unframed styles, 7 is a frame only, and 8 to 13 are the framed
			// forms of 1 to 6; the order must match GetHatchStyleText and
			// GetIndexFromHatchStyleText.
			return list;
		}

		//HatchStyleRayoutItem型のスタイル要素を取得
		private HatchStyleRayoutItem GetHatchStyleText( int selectedIndex )
		{
			// For example, index 10 gives FramedForwardDiagonal; -1 or anything above 13 gives
			// None.
			switch( selectedIndex )
			{
				case 0: return HatchStyleRayoutItem.None;
				case 1: return HatchStyleRayoutItem.Horizontal;
				case 2: return HatchStyleRayoutItem.Vertical;
				case 3: return HatchStyleRayoutItem.ForwardDiagonal;
				case 4: return HatchStyleRayoutItem.BackwardDiagonal;
				case 5: return HatchStyleRayoutItem.Cross;
				case 6: return HatchStyleRayoutItem.DiagonalCross;
				case 7: return HatchStyleRayoutItem.Framed;
				case 8: return HatchStyleRayoutItem.FramedHorizontal;
				case 9: return HatchStyleRayoutItem.FramedVertical;
				case 10: return HatchStyleRayoutItem.FramedForwardDiagonal;
				case 11: return HatchStyleRayoutItem.FramedBackwardDiagonal;
				case 12: return HatchStyleRayoutItem.FramedCross;
				case 13: return HatchStyleRayoutItem.FramedDiagonalCross;
				default: return HatchStyleRayoutItem.None;
			}
		}
		#endregion

		#region フォームとアイテムの値を紐づける

		/// <summary>
		/// フォームと選択されたアイテムの間で項目の値を紐づける
		/// </summary>
		private void SetFormItemValues()
		{
			// Runs after InitDialog, and each branch expects the controls built for the same type
			// and a target of the matching subtype.
			switch( m_Type )
			{
				case DialogType.Slash: SetFormItemValuesSlash(); break;
				case DialogType.Box: SetFormItemValuesBox(); break;
				case DialogType.TextItem: SetFormItemValuesTextItem(); break;
				case DialogType.DefaultColor: SetFormItemValuesDefault(); break;
				default: break;
			}
		}

		/// <summary>
		/// 斜線の色をダイアログへセットする
		/// </summary>
		private void SetFormItemValuesSlash()
		{
			FormatItemSlash slash = m_TargetItem as FormatItemSlash;
			// Expects m_TargetItem to be a FormatItemSlash; unlike RetrieveFormItemValueSlash,
			// this method returns nothing early on a null cast.
			ColorSelectLine.SelectedColor = slash.PenColor;
		}
		/// <summary>
		/// 四角の色をダイアログへセットする
		/// </summary>
		private void SetFormItemValuesBox()
		{
			// Setting the hatch and fill indexes below raises their handlers, which update the
			// sample and show or hide the fill color row; the fill color is loaded even when fill
			// is off, so it is ready if the user turns fill on.
			FormatItemBox box = m_TargetItem as FormatItemBox;

			// 項目の線色
			ColorSelectLine.SelectedColor = box.PenColor;

			// 網掛けスタイル
			LabeledComboBoxHatchStyle.SelectedIndex = GetIndexFromHatchStyleBox( box.FillLineStyle );

			// 項目の塗りつぶし
			if( box.Fill == true )
			{
				// Index 0 is "する", meaning fill on.
				LabeledComboBoxFill.SelectedIndex = 0;
			}
			else
			{
				LabeledComboBoxFill.SelectedIndex = 1;
			}

			// 項目の塗り潰し色
			ColorSelectFill.SelectedColor = box.FillColor;
		}
		/// <summary>
		/// テキスト項目の色をダイアログへセットする
		/// </summary>
		private void SetFormItemValuesTextItem()
		{
			// The hatch and fill colors are loaded even while their rows stay hidden, so turning
			// them on shows the item's stored colors.
			FormatItemTextBase textBase = m_TargetItem as FormatItemTextBase;

			// 文字色
			ColorSelectText.SelectedColor = textBase.PenColor;
			// 網掛けスタイル
			LabeledComboBoxHatchStyle.SelectedIndex = GetIndexFromHatchStyleText( textBase.HatchItemStyle );
			// 項目の網線色
			ColorSelectHatch.SelectedColor = textBase.HatchColor;

			// 項目の塗りつぶし
			if( textBase.Fill == true )
			{
				LabeledComboBoxFill.SelectedIndex = 0;
			}
			else
			{
				LabeledComboBoxFill.SelectedIndex = 1;
			}

			// 項目の塗り潰し色
			ColorSelectFill.SelectedColor = textBase.FillColor;
		}
		/// <summary>
		/// 初期状態
		/// </summary>
		private void SetFormItemValuesDefault()
		{
			//文字色
			ColorSelectText.SelectedColor = m_PageSettings.DefaultLabelColor;

			//線色
			ColorSelectLine.SelectedColor = m_PageSettings.DefaultLineColor;
		}

		/// <summary>
		/// HatchStyleBox型に対応するコンボボックスのインデックスを取得
		/// </summary>
		private int GetIndexFromHatchStyleBox( HatchStyleBox style )
		{
			// Inverse of GetHatchStyleBox; a style missing from the list gives -1, and since
			// GetHatchStyleBox maps -1 to None, confirming the dialog then stores None.
			switch( style )
			{
				case HatchStyleBox.None: return 0;
				case HatchStyleBox.Horizontal: return 1;
				case HatchStyleBox.Vertical: return 2;
				case HatchStyleBox.ForwardDiagonal: return 3;
				case HatchStyleBox.BackwardDiagonal: return 4;
				case HatchStyleBox.Cross: return 5;
				case HatchStyleBox.DiagonalCross: return 6;
				default: return -1;
			}
		}

		// HatchStyleRayoutItem型に対応するコンボボックスのインデックスを取得
		private int GetIndexFromHatchStyleText( HatchStyleRayoutItem style )
		{
			// Inverse of GetHatchStyleText; for example FramedCross gives 12, the "枠あり＋格子(十字)"
			// entry.
			switch( style )
			{
				case HatchStyleRayoutItem.None: return 0;
				case HatchStyleRayoutItem.Horizontal: return 1;
				case HatchStyleRayoutItem.Vertical: return 2;
				case HatchStyleRayoutItem.ForwardDiagonal: return 3;
				case HatchStyleRayoutItem.BackwardDiagonal: return 4;
				case HatchStyleRayoutItem.Cross: return 5;
				case HatchStyleRayoutItem.DiagonalCross: return 6;
				case HatchStyleRayoutItem.Framed: return 7;
				case HatchStyleRayoutItem.FramedHorizontal: return 8;
				case HatchStyleRayoutItem.FramedVertical: return 9;
				case HatchStyleRayoutItem.FramedForwardDiagonal: return 10;
				case HatchStyleRayoutItem.FramedBackwardDiagonal: return 11;
				case HatchStyleRayoutItem.FramedCross: return 12;
				case HatchStyleRayoutItem.FramedDiagonalCross: return 13;
				default: return -1;
			}
		}
		#endregion

		#region ダイアログ終了時の値抽出
		/// <summary>
		/// OKボタンクリック時の処理
		/// </summary>
		protected override void ClickOkButton()
		{
			//ダイアログから指定アイテムへの値抽出
			switch( m_Type )
			{
				// The write-back runs before base.ClickOkButton, so the item and defaults are
				// updated before the base class handles OK.
				case DialogType.Slash: RetrieveFormItemValueSlash(); break;
				case DialogType.Box: RetrieveFormItemValuesBox(); break;
				case DialogType.TextItem: RetrieveFormItemValuesText(); break;
				case DialogType.DefaultColor: RetrieveFormItemValuesDefault(); break;
				default: break;
			}

			base.ClickOkButton();
		}

		/// <summary>
		/// フォームから値を抽出して、斜線の項目を設定する
		/// </summary>
		private void RetrieveFormItemValueSlash()
		{
			FormatItemSlash slash = m_TargetItem as FormatItemSlash;
			// With a target of another type, neither the item nor the page default changes,
			// whatever the checkbox says.
			if( slash == null ) return;

			slash.PenColor = ColorSelectLine.SelectedColor;
			// The checkbox copies the line color into the page's default line color.
			if( CheckBoxSetDefault.Checked == true )
			{
				m_PageSettings.DefaultLineColor = ColorSelectLine.SelectedColor;
			}
		}
		/// <summary>
		/// フォームから値を抽出して、四角の項目を設定する
		/// </summary>
		private void RetrieveFormItemValuesBox()
		{
			FormatItemBox box = m_TargetItem as FormatItemBox;
			// Same early return as the slash case: a target of another type leaves everything
			// unchanged.
			if( box == null ) return;

			// 線の色
			box.PenColor = ColorSelectLine.SelectedColor;

			// 網掛けスタイル
			box.FillLineStyle = GetHatchStyleBox( LabeledComboBoxHatchStyle.SelectedIndex );

			// 塗りつぶし
			box.Fill = LabeledComboBoxFill.SelectedIndex == 0 ? true : false;

			// 塗り潰し色
			if( ColorSelectFill.Visible == true )
			{
				// The fill color is written only while its row is visible, that is, while fill is
				// on; with fill off the item keeps its old FillColor.
				box.FillColor = ColorSelectFill.SelectedColor;
			}
			// 既定の色、線
			if( CheckBoxSetDefault.Checked == true )
			{
				// Box promotes its line color, not a text color, to the page default.
				m_PageSettings.DefaultLineColor = ColorSelectLine.SelectedColor;
			}
		}

		/// <summary>
		/// フォームから値を抽出して、テキスト項目を設定する
		/// </summary>
		private void RetrieveFormItemValuesText()
		{
			FormatItemTextBase textItem = m_TargetItem as FormatItemTextBase;
			if( textItem == null ) return;

			// 文字の色
			textItem.PenColor = ColorSelectText.SelectedColor;

			// 網掛けスタイル
			textItem.HatchItemStyle = GetHatchStyleText( LabeledComboBoxHatchStyle.SelectedIndex );

			// 網掛け色
			if( ColorSelectHatch.Visible == true )
			{
				// With hatch style "なし" the row is hidden, so the item keeps its previous hatch
				// color.
				textItem.HatchColor = ColorSelectHatch.SelectedColor;
			}

			// 塗りつぶし
			textItem.Fill = LabeledComboBoxFill.SelectedIndex == 0 ? true : false;

			// 塗り潰し色
			if( ColorSelectFill.Visible == true )
			{
				textItem.FillColor = ColorSelectFill.SelectedColor;
			}

			// 既定の文字色
			if( CheckBoxSetDefault.Checked == true )
			{
				// Text items promote the text color to DefaultLabelColor, the value DefaultColor
				// edits as its text color.
				m_PageSettings.DefaultLabelColor = ColorSelectText.SelectedColor;
			}
		}

		/// <summary>
		/// フォームから値を抽出して既定の色を設定する
		/// </summary>
		private void RetrieveFormItemValuesDefault()
		{
			// 既定の文字色
			m_PageSettings.DefaultLabelColor = ColorSelectText.SelectedColor;

			// 既定の線色
			m_PageSettings.DefaultLineColor = ColorSelectLine.SelectedColor;
		}
        #endregion

        #region キー操作
        /// <summary>
        /// キー操作への対応
        /// </summary>
        protected override bool ProcessDialogKey( Keys keyData )
        {
            // The base is called first and its result is returned unchanged, so the Alt shortcuts
            // add to the base handling and never consume the key.
            bool ret = base.ProcessDialogKey( keyData );

            Keys key = keyData & Keys.KeyCode;
            // Only Alt alone counts: Alt+Shift+A or Ctrl+Alt+A fail the equality. For Alt+A,
            // keyData is A|Alt, so key becomes A.
            if( ( keyData & Keys.Modifiers ) == Keys.Alt )
            {
                switch( m_Type )
                {
                    case DialogType.Slash: ProcessDialogKeySlash( key ); break;
                    case DialogType.Box: ProcessDialogKeyBox( key ); break;
                    case DialogType.TextItem: ProcessDialogKeyTextItem( key ); break;
                    case DialogType.DefaultColor: ProcessDialogKeyDefaultColor( key ); break;
                    default: break;
                }
            }
            return ret;
        }

        /// <summary>
        /// The letter matches the "&amp;A" in the line picker's label.
        /// </summary>
        private void ProcessDialogKeySlash( Keys keyCode )
        {
            // A 線(&A)
            if( keyCode == Keys.A ) { ColorSelectLine.PerformRefButtonClick(); }
        }

        /// <summary>
        /// A and D match the line and fill color labels; B and C belong to the combos and are not
        /// handled here.
        /// </summary>
        private void ProcessDialogKeyBox( Keys keyCode )
        {
            switch( keyCode )
            {
                // A 線(&A)
                case Keys.A: ColorSelectLine.PerformRefButtonClick(); break;
                // D 塗潰色(&D)
                case Keys.D: ColorSelectFill.PerformRefButtonClick(); break;
            }
        }

        /// <summary>
        /// A, C and E match the text, hatch color and fill color labels; B and D belong to the
        /// combos.
        /// </summary>
        private void ProcessDialogKeyTextItem( Keys keyCode )
        {
            switch( keyCode )
            {
                // A 字(&A)
                case Keys.A: ColorSelectText.PerformRefButtonClick(); break;
                // C 網色(&C)
                case Keys.C: ColorSelectHatch.PerformRefButtonClick(); break;
                // E 塗潰色(&E)
                case Keys.E: ColorSelectFill.PerformRefButtonClick(); break;
            }
        }

        /// <summary>
        /// A and B match the text and line labels, the only two controls DefaultColor builds.
        /// </summary>
        private void ProcessDialogKeyDefaultColor( Keys keyCode )
        {
            switch( keyCode )
            {
                // A 字(&A)
                case Keys.A: ColorSelectText.PerformRefButtonClick(); break;
                // B 線(&B)
                case Keys.B: ColorSelectLine.PerformRefButtonClick(); break;
            }
        }
        #endregion
    }
}
