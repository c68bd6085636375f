/*
 * Edits one form's page settings on a working clone and writes them back only when OK passes
 * validation. The constructor clones the given settings. From then on, each control's Validated
 * handler writes its value into the clone, and several handlers call one another so that dependent
 * limits follow. The chain runs from paper height to detail height to detail count to the
 * per-detail fields. Values are kept as integers: inch design counts rows and columns, millimetre
 * design counts tenths of a millimetre, and GetSettingValue and GetControlValue convert in both
 * directions. On OK the dialog validates the clone, may delete placed items through the
 * controller, and copies the clone, multi-page and back-image settings into the original. It then
 * shifts detail items to the new start position and removes items below the page. Virtual hooks
 * let derived dialogs show extra controls, load and store extra values, and add checks.
 */
using TORMETO.Controls;
using TORMETO.BaseFramework;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.UIParts;
using TORMETO.Kon.Client.Common;
using TORMETO.UITools;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TORMETO.Kon.Client.Format.HR200;
using TORMETO.Kon.Client.Format.SR200;

namespace TORMETO.Kon.Client.Format
{
    public partial class PageSettingDialog : TormetoDialog
    {
        #region メンバー

        #region 対象のフォーム設定

        /// <summary>
        /// The settings object passed in. In this class it is written only from
        /// RetrieveFormItemValues, after ValidateFormItemValues succeeds, so closing without OK
        /// leaves its fields as they were.
        /// </summary>
        protected PageSettingsBase m_SelectedPageSettings;  // 対象のフォーム設定

        #endregion

        #region 現在編集中のフォーム設定

        /// <summary>
        /// A clone of m_SelectedPageSettings that every Validated handler writes into. The unit
        /// handlers also compare the unit it holds with the newly selected unit to decide whether
        /// to restore or reset values.
        /// </summary>
        protected PageSettingsBase m_ModifiedPageSettings;  // 現在設定中のフォーム設定

        #endregion

        #region 多面式のフォーム設定

        /// <summary>
        /// Built from the original settings and the current text items in the constructor. When the
        /// design unit actually changes, it is replaced by an empty instance with only PageUnit
        /// set. Its values are copied into m_SelectedPageSettings on OK.
        /// </summary>
        protected MultiPageSettings m_MultiPageSettings;    // 多面式のフォーム設定

        #endregion

        #region 背景画像の設定

        /// <summary>
        /// Built from the original settings and handed to BackImageDialog. Its fields are copied
        /// into m_SelectedPageSettings on OK.
        /// </summary>
        private BackImageSettings m_BackImageSettings;      // 背景画像の設定

        #endregion

        #region コントローラ

        /// <summary>
        /// Used to load and save the print condition by layout number, to reset title texts, and to
        /// delete items by (Flid, RevNo).
        /// </summary>
        protected Controller m_Controller;                  // フォーム設定のコントローラ

        private IClientProcess m_ClientProcess;             // クライアント情報

        #endregion

        #region フォーム項目　リスト

        /// <summary>
        /// Replaced in the constructor by the caller's list when one is given, so both sides share
        /// the same list object. CheckDetailItemEnable removes from it directly, while the other
        /// deletions go through m_Controller.DeleteItem.
        /// </summary>
        protected List<FormatItemBase> m_Items = new List<FormatItemBase>();    // フォーム項目 一覧

        #endregion

        #region 設計の単位変更の際の確認メッセージ

        /// <summary>
        /// Shown by ValidateFormItemValues when the design unit differs from the original and items
        /// are already placed. Answering yes deletes them all.
        /// </summary>
        protected readonly string ConfirmChangeDesignUnit
            = "用紙の種類が変更されていますので、" + System.Environment.NewLine
              + "現在配置されている項目はすべて削除されます。" + System.Environment.NewLine
              + "用紙設定を変更しますか？";

        #endregion

        #endregion

        #region プロパティ

        #region 配置されているテキスト

        /// <summary>
        /// 配置されているテキスト
        /// </summary>
        protected List<FormatItemTextBase> TextItems
        {
            // Builds a new list on every call, keeping only FormatItemTextBase items. Lists
            // obtained from it, or from FindAll on it, can be changed without touching m_Items.
            get
            {
                return m_Items
                    .Where(item => item is FormatItemTextBase)
                    .ToList()
                    .ConvertAll(textItem => textItem as FormatItemTextBase);
            }
        }

        #endregion

        #region 帳票タイプ

        /// <summary>
        /// 帳票タイプ
        /// </summary>
        protected FormatType Type
        {
            get
            {
                // Falls back to HR100 when the dialog was built without settings.
                if (m_SelectedPageSettings == null)
                {
                    return FormatType.HR100;
                }

                return m_SelectedPageSettings.Type;
            }
        }

        #endregion

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private PageSettingDialog()
        {
            // Leaves the controller and all settings null. OnLoad then returns after InitControls
            // without loading any values.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="controller">フォーム設定のコントローラ</param>
        /// <param name="pageSettings">対象のフォーム設定</param>
        public PageSettingDialog(Controller controller, PageSettingsBase pageSettings, List<FormatItemBase> items)
        {
            InitializeComponent();

            m_Controller = controller;
            // controller and pageSettings are dereferenced here and in the Clone call, so both
            // must be non-null for this constructor.
            m_ClientProcess = controller.ClientInfo;
            m_SelectedPageSettings = pageSettings;

            // The dialog edits only this copy until OK, which lets Cancel discard every change.
            m_ModifiedPageSettings = pageSettings.Clone();

            // With a null items argument, the empty list from the field initializer stays in
            // place.
            if (items != null)
            {
                m_Items = items;
            }

            // Needs m_Items assigned first, because TextItems filters that list.
            m_MultiPageSettings = new MultiPageSettings(pageSettings, TextItems);
            m_BackImageSettings = new BackImageSettings(pageSettings);
        }

        #endregion

        #region イベント処理

        /// <summary>
        /// フォームロード
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Controls are shaped first (combo items, hidden sections, group box sizes), so the
            // values loaded afterwards land in controls that already have their final layout.
            base.OnLoad(e);

            InitControls();

            // Only the private constructor leaves this null.
            if (m_SelectedPageSettings == null)
            {
                return;
            }

            InitializeFormItemValues(m_SelectedPageSettings);

            // The print condition must be loaded for this layout before its printer name can be
            // shown.
            m_Controller.LoadPrintCondition(m_SelectedPageSettings.LayoutNumber);
            LabelPrinterName.Text = m_Controller.PrintCondition.PrinterName;

            // Gives the name field the initial focus.
            LabeledTextBoxName.Select();
        }

        #endregion

        #region 初期化処理

        /// <summary>
        /// フォームコントロールの初期化
        /// </summary>
        private void InitControls()
        {
            // Runs the derived hook before SetGroupBoxSize, because sizing reads
            // GroupBoxDetail.Visible and the panel sizes that InitControlsCore may change.
            InitComboBoxItem();
            InitControlsCore();
            // After sizing, the client area is 24 pixels wider than FlowLayoutBase (12 on each
            // side, matching its x of 12). Its height leaves room for two button heights plus 9
            // below the group boxes; with the designer width of 478 the client width becomes 502.
            SetGroupBoxSize();
            
            // ダイアログのサイズ修正
            ClientSize = new System.Drawing.Size(
                FlowLayoutBase.Width + 24,
                FlowLayoutBase.Top + FlowLayoutBase.Height + ButtonOK.Height * 2 + 9);
        }

        /// <summary>
        /// 用紙サイズ・印刷方向　コンボボックス初期化
        /// </summary>
        private void InitComboBoxItem()
        {
            // Value, not the list position, is what gets stored as HeightSizeSelectedValue, and 0
            // marks the user-defined entry. Height is the preset height in millimetres; 0 means no
            // preset, so the typed value is kept.
            var items = new List<PaperSizeComboItem>
            {
                new PaperSizeComboItem { Name = "ユーザー定義", Height = 0, Value = 0 },
                new PaperSizeComboItem { Name = "A4（縦）", Height = 297, Value = 1 },
                new PaperSizeComboItem { Name = "A4（横）", Height = 210, Value = 2 },
                new PaperSizeComboItem { Name = "B5（縦）", Height = 257, Value = 5 },
                new PaperSizeComboItem { Name = "B5（横）", Height = 182, Value = 6 },              
                new PaperSizeComboItem { Name = "B4（縦）", Height = 364, Value = 7 },
                new PaperSizeComboItem { Name = "B4（横）", Height = 257, Value = 8 },
            };

            // DisplayMember and ValueMember are set before DataSource, so the binding uses them
            // from the start.
            LabeledComboBoxPaperHeight.DisplayMember = "Name";
            LabeledComboBoxPaperHeight.ValueMember = "Value";
            LabeledComboBoxPaperHeight.DataSource = items;
        }

        /// <summary>
        /// フォームコントロールの初期化　（派生クラス向け）
        /// </summary>
        protected virtual void InitControlsCore()
        {
            // The base dialog hides and disables the style choice, total-row placement, detail
            // classification and per-sale-data row count. Overrides can show them again.
            MultiRadioButtonStyle.Enabled = false;
            MultiRadioButtonStyle.Visible = false;

            MultiRadioButtonTotalRow.Enabled = false;
            MultiRadioButtonTotalRow.Visible = false;

            GroupBoxDetailClass.Enabled = false;
            GroupBoxDetailClass.Visible = false;

            LabeledNumericUpDownDetailRowCountInData.Enabled = false;
            LabeledNumericUpDownDetailRowCountInData.Visible = false;

            LabelDetailRowCountInData.Enabled = false;
            LabelDetailRowCountInData.Visible = false;

            LabeledNumericUpDownDetailRowCount.LabelText = "１明細の行数(&I)";
            LabeledNumericUpDownDetailStartY.LabelText = "明細開始位置(&J)";
        }

        /// <summary>
        /// フォームコントロールのラベルに表示可能な文字数 初期化
        /// </summary>
        protected void SetMaxLabelLength()
        {
            // Sets the label width of four detail inputs to 27, the value the designer gives the
            // per-sale-data row count.
            LabeledNumericUpDownDetailHeight.MaxLabelLength = 27;
            LabeledNumericUpDownDetailCount.MaxLabelLength = 27;
            LabeledNumericUpDownDetailStartY.MaxLabelLength = 27;
            LabeledNumericUpDownDetailRowCountInData.MaxLabelLength = 27;
        }

        /// <summary>
        /// フォームコントロール　サイズを設定する
        /// </summary>
        private void SetGroupBoxSize()
        {
            // Each group box is fitted to its inner panel: width is panel X plus panel width plus
            // right padding, and height is panel Y plus panel height plus 9. With the designer's
            // panel of 437×100 at (6,22) and right padding 12, the paper box becomes 455×131.
            GroupBoxPageSettingBase.Size
                = new System.Drawing.Size(PanelPageSettingBase.Location.X + PanelPageSettingBase.Width + GroupBoxPageSettingBase.Padding.Right,
                                    PanelPageSettingBase.Location.Y + PanelPageSettingBase.Height + 9);
            GroupBoxDetail.Size
                = new System.Drawing.Size(PanelDetail.Location.X + PanelDetail.Width + GroupBoxDetail.Padding.Right,
                                    PanelDetail.Location.Y + PanelDetail.Height + 9);
            GroupBoxPrintLocation.Size
                = new System.Drawing.Size(PanelPrintLocation.Location.X + PanelPrintLocation.Width + GroupBoxPrintLocation.Padding.Right,
                                    PanelPrintLocation.Location.Y + PanelPrintLocation.Height + 9);

            var widthUserSetting = GroupBoxPageSettingBase.Width;
            // A hidden detail group contributes 0, so it does not widen the others.
            var widthShiharai = !GroupBoxDetail.Visible ? 0 : GroupBoxDetail.Width;
            var widthPrint = GroupBoxPrintLocation.Width;
            var widthPrinter = GroupBoxPrinter.Width;
            // All five boxes get the widest of the four measured widths. GroupBoxOthers is not
            // measured, only resized.
            var maxWidth = Math.Max(Math.Max(Math.Max(widthUserSetting, widthShiharai), widthPrint), widthPrinter);

            GroupBoxPageSettingBase.Width = maxWidth;
            GroupBoxDetail.Width = maxWidth;
            GroupBoxPrintLocation.Width = maxWidth;
            GroupBoxPrinter.Width = maxWidth;
            GroupBoxOthers.Width = maxWidth;
        }

        /// <summary>
        /// フォームコントロールの設定値を読込み時の初期化
        /// </summary>
        private void InitializeFormItemValues(PageSettingsBase pageSettings)
        {
            // Common values first, then the detail section, then the derived hook. The detail step
            // calls LabeledNumericUpDownPaperHeight_Validated, which depends on the unit and
            // height loaded by the common step.
            InitializeFormItemValuesCommon(pageSettings);
            InitializeFormItemValuesDetail(pageSettings);
            InitializeFormItemValuesCore(pageSettings);
        }

        /// <summary>
        /// フォームコントロールの設定値を読込み時の初期化　共通
        /// </summary>
        private void InitializeFormItemValuesCommon(PageSettingsBase pageSettings)
        {
            // 用紙の名称
            LabeledTextBoxName.Text = pageSettings.PaperName;

            // 用紙の種類
            LabeledComboBoxKind.SelectedIndex = pageSettings.PaperKind == PaperKindSetting.Ren ? 0 : 1;

            // 設計の単位
            LabeledComboBoxDesignUnit.SelectedIndex = pageSettings.DesignUnit == Unit.Inch ? 0 : 1;
            // The paper-size combo applies only to millimetre design.
            if (pageSettings.DesignUnit == Unit.Milli)
            {
                // ユーザー定義の使用可否を決める
                LabeledComboBoxPaperHeight.SelectedValue = pageSettings.HeightSizeSelectedValue;
                // A stored value that matches no item leaves the index at -1; it falls back to the
                // user-defined entry at index 0.
                if (LabeledComboBoxPaperHeight.SelectedIndex == -1)
                    LabeledComboBoxPaperHeight.SelectedIndex = 0;
                var isUserDefind = LabeledComboBoxPaperHeight.SelectedIndex == 0;
                // The typed height can be edited only for the user-defined entry; the presets fix
                // the height.
                LabeledNumericUpDownPaperHeight.Enabled = isUserDefind;    
            }

            // 1頁の縦サイズ
            LabeledNumericUpDownPaperHeight.Value = Math.Max(GetSettingValue(pageSettings.RowCount, pageSettings.DesignUnit),
                LabeledNumericUpDownPaperHeight.Minimum);
                

            // 行ピッチ
            LabeledComboBoxRowPitch.SelectedIndex = pageSettings.RowPitch == RowHeightPitch.PerSix ? 0 : 1;

            // 調整値の単位
            LabeledComboBoxAdjustUnit.SelectedIndex = pageSettings.RevisionUnit == Unit.Inch ? 0 : 1;

            // 印刷位置の調整
            LabeledNumericUpDownAdjustX.Value = GetSettingValue(pageSettings.PrintAdjustX, pageSettings.RevisionUnit);
            // Adjustments are converted with RevisionUnit, not DesignUnit, so the two units can
            // differ. For example, a stored -15 in millimetres shows as -1.5.
            LabeledNumericUpDownAdjustY.Value = GetSettingValue(pageSettings.PrintAdjustY, pageSettings.RevisionUnit);
        }

        /// <summary>
        /// フォームコントロールの設定値を読込み時の初期化　明細部の設定
        /// </summary>
        protected virtual void InitializeFormItemValuesDetail(PageSettingsBase pageSettings)
        {
            // 明細部縦サイズ
            if (m_SelectedPageSettings.DesignUnit == Unit.Milli)
            {
                // The unit tested is that of m_SelectedPageSettings, not of the argument. A reload
                // from the clone after a unit switch therefore still follows the original unit
                // here.
                LabeledNumericUpDownDetailHeight.Value = GetSettingValue(pageSettings.DetailHeight, pageSettings.DesignUnit);
            }

            // 明細数
            LabeledNumericUpDownDetailCount.Value = pageSettings.DetailCount;

            // １明細の行数
            if (Type != FormatType.HR200 && Type != FormatType.SR200)
            {
                // HR200 and SR200 forms skip the per-detail row count; ValidateFormItemValues
                // treats it as 1 for them.
                LabeledNumericUpDownDetailRowCount.Value = pageSettings.DetailRowCount;
            }

            // 明細開始位置
            LabeledNumericUpDownDetailStartY.Value = GetSettingValue(pageSettings.DetailStartY, pageSettings.DesignUnit);

            // １明細の行数（納品書データ）：（売上明細＝明細部の設計）の初期化
            LabeledNumericUpDownPaperHeight_Validated(null, null);
        }

        /// <summary>
        /// フォームコントロールの設定値を読込み時の初期化　（派生クラス向け）
        /// </summary>
        /// <param name="pageSettings"></param>
        protected virtual void InitializeFormItemValuesCore(PageSettingsBase pageSettings)
        {
        }

        #endregion

        #region 用紙の設定

        /// <summary>
        /// 設計の単位　選択時
        /// </summary>
        private void LabeledComboBoxDesignUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is inch design (columns and rows); any other index, including -1, is
            // millimetres.
            Unit selectedUnit = (LabeledComboBoxDesignUnit.SelectedIndex == 0) ? Unit.Inch : Unit.Milli;
            if (selectedUnit == Unit.Inch)
            {                             
                // 横１頁の縦サイズ
                LabeledComboBoxPaperHeight.Visible = false;
                // In inch design the page height is a whole row count from 1 to 132, and the
                // preset combo is hidden.
                LabeledNumericUpDownPaperHeight.Enabled = true;
                LabeledNumericUpDownPaperHeight.MaxLabelLength = 20;
                LabeledNumericUpDownPaperHeight.Increment = 1;
                LabeledNumericUpDownPaperHeight.DecimalPlaces = 0;           
                LabeledNumericUpDownPaperHeight.Minimum = 1;
                LabeledNumericUpDownPaperHeight.Maximum = 132;
                LabelPaperHeightUnit.Text = "行";

                // 横行ピッチ
                LabeledComboBoxRowPitch.Visible = true;
                LabeledComboBoxRowPitch.Enabled = true;
                // Switching to inch always resets the row pitch to 1/6 inch. A reload from the
                // clone below can set it back when the clone is already in inches.
                LabeledComboBoxRowPitch.SelectedIndex = 0;

                // 横明細部縦サイズ
                LabeledNumericUpDownDetailHeight.Visible = false;
                // Detail height has no meaning in inch design; the detail size follows from count
                // times rows.
                LabeledNumericUpDownDetailHeight.Enabled = false;
                LabelDetailHeight.Visible = false;

                // 横調整値の配置
                AdjustNumericLocationInch();

                // 横明細数 横明細開始位置
                LabeledNumericUpDownDetailStartY.Increment = 1;
                LabeledNumericUpDownDetailStartY.DecimalPlaces = 0;
                LabelDetailStartY.Text = "行目から";
            }
            else
            {
                // 縦１頁の縦サイズ
                bool isUserDefind = LabeledComboBoxPaperHeight.SelectedIndex == 0;
                // Keeps the user-defined state the preset combo already has, so a preset height
                // stays read-only.
                LabeledComboBoxPaperHeight.Visible = true;
                LabeledNumericUpDownPaperHeight.Enabled = isUserDefind;
                LabeledNumericUpDownPaperHeight.MaxLabelLength = 0;
                LabeledNumericUpDownPaperHeight.Increment = (decimal)0.1;
                LabeledNumericUpDownPaperHeight.DecimalPlaces = 1;
                // Millimetre page height runs from 0.1 to 558.7 in steps of 0.1.
                LabeledNumericUpDownPaperHeight.Minimum = (decimal)0.1;
                LabeledNumericUpDownPaperHeight.Maximum = (decimal)558.7;
                LabelPaperHeightUnit.Text = "mm";

                // 縦行ピッチ
                LabeledComboBoxRowPitch.Visible = false;
                LabeledComboBoxRowPitch.Enabled = false;

                // 縦明細部縦サイズ
                LabeledNumericUpDownDetailHeight.Visible = true;
                LabeledNumericUpDownDetailHeight.Enabled = true;
                // Detail height may not exceed the largest page height.
                LabeledNumericUpDownDetailHeight.Maximum = LabeledNumericUpDownPaperHeight.Maximum;
                LabelDetailHeight.Visible = true;

                // 縦調整値の配置
                AdjustNumericLocationMilli();

                // 縦明細数 縦明細開始位置
                LabeledNumericUpDownDetailStartY.Increment = (decimal)0.1;
                LabeledNumericUpDownDetailStartY.DecimalPlaces = 1;
                LabelDetailStartY.Text = "mmから";
            }

            // 単位ラベルの整列
            AdjustDetailUnitLabelLocation();

            // 設計の単位と調整値の単位が同じとき、調整値の単位も一緒に変更する
            if (m_ModifiedPageSettings.DesignUnit == m_ModifiedPageSettings.RevisionUnit)
            {
                // The adjustment unit follows the design unit only while the clone keeps both
                // units equal. At this point the clone still holds the previous design unit,
                // because DesignUnit is written in the Validated handler.
                LabeledComboBoxAdjustUnit.SelectedIndex = LabeledComboBoxDesignUnit.SelectedIndex;
            }

            // Returning to the unit the clone already uses restores all stored values. Switching
            // to the other unit instead zeroes the detail fields and puts the page height at its
            // new minimum, because stored integers in one unit mean nothing in the other.
            if (m_ModifiedPageSettings.DesignUnit == selectedUnit)
            {
                InitializeFormItemValues(m_ModifiedPageSettings);
            }
            else
            {
                LabeledNumericUpDownDetailHeight.Minimum = 0;
                LabeledNumericUpDownDetailCount.Minimum = 0;
                LabeledNumericUpDownDetailRowCount.Minimum = 0;
                LabeledNumericUpDownDetailStartY.Minimum = 0;
                LabeledNumericUpDownDetailRowCountInData.Minimum = 0;
                // Gives 1 row in inches or 0.1 mm in millimetres.
                LabeledNumericUpDownPaperHeight.Value = LabeledNumericUpDownPaperHeight.Minimum;
 
                LabeledNumericUpDownDetailHeight.Value = 0;
                LabeledNumericUpDownDetailCount.Value = 0;
                LabeledNumericUpDownDetailRowCount.Value = 0;
                LabeledNumericUpDownDetailStartY.Value = 0;
                LabeledNumericUpDownDetailRowCountInData.Value = 0;
            }
        }

        /// <summary>
        /// 設計の単位　検証処理
        /// </summary>
        private void LabeledComboBoxDesignUnit_Validated(object sender, EventArgs e)
        {
            // Same index mapping as the SelectedIndexChanged handler.
            Unit selectedUnit = (LabeledComboBoxDesignUnit.SelectedIndex == 0) ? Unit.Inch : Unit.Milli;

            // 設計の単位が変更されたとき、該当フォームの各設定値すべて初期化
            if (selectedUnit != m_ModifiedPageSettings.DesignUnit)
            {
                // A unit change throws away the multi-page distances, which were measured in the
                // old unit.
                m_MultiPageSettings = new MultiPageSettings() { PageUnit = selectedUnit };
                if (selectedUnit == Unit.Inch)
                {
                    // Going to inches forces the user-defined entry and runs its handler, so
                    // HeightSizeSelectedValue in the clone becomes 0.
                    LabeledComboBoxPaperHeight.SelectedIndex = 0;
                    LabeledComboBoxPaperHeight_SelectedIndexChanged(null, null);
                }
            }
            // Must be stored before the calls below: they convert the control values with the
            // clone's DesignUnit and RevisionUnit.
            m_ModifiedPageSettings.DesignUnit = selectedUnit;

            // Recomputes RowCount and the detail limits in the new unit, then stores the
            // adjustment unit and values.
            LabeledNumericUpDownPaperHeight_Validated(null, null);
            LabeledComboBoxAdjustUnit_Validated(null, null);
        }

        /// <summary>
        /// 明細部の入力欄を縦に並べて配置（ミリ）
        /// 明細部縦サイズの下に明細数・１明細の行数・明細開始位置を配置
        /// </summary>
        protected virtual void AdjustNumericLocationMilli()
        {
            // Millimetre layout: detail height first, then count, rows per detail and start
            // position, each placed under the previous one with a one-pixel overlap (height minus
            // 1).
            LabeledNumericUpDownDetailCount.Location = Point.Add(LabeledNumericUpDownDetailHeight.Location,
                                                                    new System.Drawing.Size(0, LabeledNumericUpDownDetailHeight.Height - 1));
            LabeledNumericUpDownDetailRowCount.Location = Point.Add(LabeledNumericUpDownDetailCount.Location,
                                                                    new System.Drawing.Size(0, LabeledNumericUpDownDetailCount.Height - 1));
            LabeledNumericUpDownDetailStartY.Location = Point.Add(LabeledNumericUpDownDetailRowCount.Location,
                                                                    new System.Drawing.Size(0, LabeledNumericUpDownDetailRowCount.Height - 1));
        }

        /// <summary>
        /// 明細部の入力欄を縦に並べて配置（インチ）
        /// 明細数を先頭にし、その下に１明細の行数・明細開始位置を配置
        /// </summary>
        protected virtual void AdjustNumericLocationInch()
        {
            // Inch layout: detail height is hidden, so the count takes the top row at the name
            // field's x, and the other two follow with the same one-pixel overlap.
            LabeledNumericUpDownDetailCount.Location = new Point(LabeledTextBoxName.Left, 0);
            LabeledNumericUpDownDetailRowCount.Location = Point.Add(LabeledNumericUpDownDetailCount.Location,
                                                                    new System.Drawing.Size(0, LabeledNumericUpDownDetailCount.Height - 1));
            LabeledNumericUpDownDetailStartY.Location = Point.Add(LabeledNumericUpDownDetailRowCount.Location,
                                                                    new System.Drawing.Size(0, LabeledNumericUpDownDetailRowCount.Height - 1));
        }

        /// <summary>
        /// "明細数"("明細開始位置")と単位ラベルの整列
        /// </summary>
        protected void AdjustDetailUnitLabelLocation()
        {
            // Each unit label sits 3 pixels right of its input at the same top. It must run after
            // AdjustNumericLocationInch or AdjustNumericLocationMilli has moved the inputs.
            LabelDetailCount.Location = new Point(LabeledNumericUpDownDetailCount.Right + 3, LabeledNumericUpDownDetailCount.Top);
            LabelDetailStartY.Location = new Point(LabeledNumericUpDownDetailStartY.Right + 3, LabeledNumericUpDownDetailStartY.Top);
            LabelDetailRowCountInData.Location = new Point(LabeledNumericUpDownDetailRowCountInData.Right + 3, LabeledNumericUpDownDetailRowCountInData.Top);
            LabelDetailRowCount.Location = new Point(LabeledNumericUpDownDetailRowCount.Right + 3, LabeledNumericUpDownDetailRowCount.Top);
            LabelDetailHeight.Location = new Point(LabeledNumericUpDownDetailHeight.Right + 3, LabeledNumericUpDownDetailHeight.Top);
        }

        #endregion

        #region 印字位置の調整

        /// <summary>
        /// 調整値の単位 選択時
        /// </summary>
        private void LabeledComboBoxAdjustUnit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 0 means columns and rows; any other index means millimetres.
            Unit selectedUnit = (LabeledComboBoxAdjustUnit.SelectedIndex == 0) ? Unit.Inch : Unit.Milli;
            if (selectedUnit == Unit.Inch)
            {
                // Column and row adjustments are whole numbers from -999 to 999.
                LabeledNumericUpDownAdjustX.Increment = 1;
                LabeledNumericUpDownAdjustX.Minimum = (decimal)-999;
                LabeledNumericUpDownAdjustX.Maximum = (decimal)999;
                LabeledNumericUpDownAdjustX.DecimalPlaces = 0;
                LabelPrintAdjustXUnit.Text = "桁";

                LabeledNumericUpDownAdjustY.Increment = 1;
                LabeledNumericUpDownAdjustY.Minimum = (decimal)-999;
                LabeledNumericUpDownAdjustY.Maximum = (decimal)999;
                LabeledNumericUpDownAdjustY.DecimalPlaces = 0;
                LabelPrintAdjustYUnit.Text = "行";
            }
            else
            {
                // Millimetre adjustments run from -999.9 to 999.9 in steps of 0.1.
                LabeledNumericUpDownAdjustX.Increment = (decimal)0.1;
                LabeledNumericUpDownAdjustX.Minimum = (decimal)-999.9;
                LabeledNumericUpDownAdjustX.Maximum = (decimal)999.9;
                LabeledNumericUpDownAdjustX.DecimalPlaces = 1;
                LabelPrintAdjustXUnit.Text = "mm";

                LabeledNumericUpDownAdjustY.Increment = (decimal)0.1;
                LabeledNumericUpDownAdjustY.Minimum = (decimal)-999.9;
                LabeledNumericUpDownAdjustY.Maximum = (decimal)999.9;
                LabeledNumericUpDownAdjustY.DecimalPlaces = 1;
                LabelPrintAdjustYUnit.Text = "mm";
            }

            // 設定値の更新
            if (m_ModifiedPageSettings.RevisionUnit == selectedUnit)
            {
                // Stored values are restored only when the clone already uses this unit. Inch
                // values are shown as is; tenths of a millimetre are divided by 10, so 25 becomes
                // 2.5.
                if (selectedUnit == Unit.Inch)
                {
                    LabeledNumericUpDownAdjustX.Value = m_ModifiedPageSettings.PrintAdjustX;
                    LabeledNumericUpDownAdjustY.Value = m_ModifiedPageSettings.PrintAdjustY;
                }
                else
                {
                    LabeledNumericUpDownAdjustX.Value = ((decimal)m_ModifiedPageSettings.PrintAdjustX / 10);
                    LabeledNumericUpDownAdjustY.Value = ((decimal)m_ModifiedPageSettings.PrintAdjustY / 10);
                }
            }
            else
            {
                // After a unit switch the old integers cannot be reused, so both adjustments
                // restart at 0.
                LabeledNumericUpDownAdjustX.Value = 0;
                LabeledNumericUpDownAdjustY.Value = 0;
            }
        }

        /// <summary>
        /// 調整値の単位 検証処理
        /// </summary>
        private void LabeledComboBoxAdjustUnit_Validated(object sender, System.EventArgs e)
        {
            if (LabeledComboBoxAdjustUnit.SelectedIndex == 0)
            {
                // Stored before the calls below, because they convert X and Y with this unit.
                m_ModifiedPageSettings.RevisionUnit = Unit.Inch;
            }
            else
            {
                m_ModifiedPageSettings.RevisionUnit = Unit.Milli;
            }

            LabeledNumericUpDownAdjustX_Validated(null, null);
            LabeledNumericUpDownAdjustY_Validated(null, null);
        }

        #endregion

        #region 明細部の設定

        /// <summary>
        /// 様式　選択時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MultiRadioButtonStyle_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // sender is expected to be the style control; the cast result is used without a check.
            var style = sender as TormetoMultiRadioButton;

            // 合計版のとき
            if (style.SelectedIndex == 2)
            {
                // Index 2 is the total style. It disables the whole detail section and returns
                // before the page-break check.
                GroupBoxDetail.Enabled = false;
                return;
            }
            else
            {
                GroupBoxDetail.Enabled = true;
            }

            // 改頁の可否
            if (RadioButtonDate.Checked)
            {
                // This only disables the checkbox. RadioButtonPartner_CheckedChanged is what
                // enables it again.
                CheckBoxPageBreak.Enabled = false;
            }
        }

        /// <summary>
        /// 様式　様式の値を取得する
        /// </summary>
        private void MultiRadioButtonStyle_Validated(object sender, EventArgs e)
        {
            // Indices outside 0 to 2 leave PageStyle unchanged.
            switch (MultiRadioButtonStyle.SelectedIndex)
            {
                case 0:
                    m_ModifiedPageSettings.PageStyle = Format.Style.Hinmei;
                    break;
                case 1:
                    m_ModifiedPageSettings.PageStyle = Format.Style.Denpyou;
                    break;
                case 2:
                    m_ModifiedPageSettings.PageStyle = Format.Style.Total;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 納入先別・日付順 選択時
        /// </summary>
        private void RadioButtonPartner_CheckedChanged(object sender, EventArgs e)
        {
            var radioButton = sender as TormetoRadioButton;
            // Page breaks per partner are offered only while partner-then-date order is selected.
            CheckBoxPageBreak.Enabled = radioButton.Checked;
        }

        /// <summary>
        /// 縦サイズの値を取得する
        /// </summary>
        private void LabeledComboBoxPaperHeight_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selected preset item, the value falls back to 0, the user-defined entry.
            int paperSizeValue = 0;
            var comboItemSelected = LabeledComboBoxPaperHeight.SelectedItem as PaperSizeComboItem;
            if (comboItemSelected != null)
            {
                paperSizeValue = (int) LabeledComboBoxPaperHeight.SelectedValue;
            }
            
            m_ModifiedPageSettings.HeightSizeSelectedValue = paperSizeValue;
            
            // ユーザー定義の使用可否を決める
            var isUserDefind = paperSizeValue == 0;
            // Only the user-defined entry lets the height be typed.
            LabeledNumericUpDownPaperHeight.Enabled = isUserDefind;            
            
            // 用紙の縦サイズに固定値を設定する
            if (comboItemSelected == null)
            {
                return;
            }
            // A preset height is pushed into the numeric field and validated at once, so RowCount
            // and the detail limits follow. For example, B5 portrait (257) gives 257.0 mm, which
            // is stored as RowCount 2570. The user-defined entry has height 0 and keeps the typed
            // value.
            decimal paperHeightValue = comboItemSelected.Height;
            if (paperHeightValue > 0)
            {
                LabeledNumericUpDownPaperHeight.Value = paperHeightValue;
                LabeledNumericUpDownPaperHeight_Validated(null, null);
            }
        }

        /// <summary>
        /// 縦サイズの値を取得する
        /// </summary>
        private void LabeledNumericUpDownPaperHeight_Validated(object sender, EventArgs e)
        {
            // In millimetre design, 297.0 is stored as RowCount 2970; in inch design, 66 is stored
            // as 66.
            decimal value = LabeledNumericUpDownPaperHeight.Value;
            m_ModifiedPageSettings.RowCount = GetControlValue(value, m_ModifiedPageSettings.DesignUnit);

            // 設計の単位が横（インチ）のとき
            if (m_ModifiedPageSettings.DesignUnit == Unit.Inch)
            {
                // 明細数
                LabeledNumericUpDownDetailCount.Maximum = value;
                // 明細開始位置
                LabeledNumericUpDownDetailStartY.Maximum = value;
                // １明細の行数
                LabeledNumericUpDownDetailRowCount.Maximum = value;

                // In inches, count, start row and rows per detail may not exceed the page's row
                // count. The count handler then narrows the dependent fields.
                LabeledNumericUpDownDetailCount_Validated(null, null);
            }
            // 設計の単位が（ミリ）のとき
            else
            {
                // 明細部縦サイズ
                LabeledNumericUpDownDetailHeight.Maximum = value;
                // 明細数
                LabeledNumericUpDownDetailCount.Maximum = (int)(value);
                // 明細開始位置
                LabeledNumericUpDownDetailStartY.Maximum = value;

                // 変更時の処理
                LabeledNumericUpDownDetailHeight_Validated(null, null);
            }
        }

        /// <summary>
        /// 明細部縦サイズの値を取得する
        /// </summary>
        private void LabeledNumericUpDownDetailHeight_Validated(object sender, EventArgs e)
        {
            // Only millimetre design has a detail height. Inch design ignores this handler.
            if (m_ModifiedPageSettings.DesignUnit == Unit.Milli)
            {
                // Stored in tenths, so 50.5 mm becomes 505.
                m_ModifiedPageSettings.DetailHeight
                    = (int)(LabeledNumericUpDownDetailHeight.Value * 10);

                // 明細部縦サイズが0に変更された場合はコントロールを操作できないように設定
                if (m_ModifiedPageSettings.DetailHeight == 0)
                {
                    // 明細数
                    LabeledNumericUpDownDetailCount.Minimum = 0;
                    // １明細の行数
                    LabeledNumericUpDownDetailRowCount.Minimum = 0;
                    // 明細開始位置
                    LabeledNumericUpDownDetailStartY.Minimum = 0;
                    // 売上明細の設計
                    LabeledNumericUpDownDetailRowCountInData.Minimum = 0;

                    // 明細数
                    LabeledNumericUpDownDetailCount.Maximum = 0;
                    // １明細の行数
                    LabeledNumericUpDownDetailRowCount.Maximum = 0;
                    // 明細開始位置
                    LabeledNumericUpDownDetailStartY.Maximum = 0;
                    // 売上明細の設計
                    LabeledNumericUpDownDetailRowCountInData.Maximum = 0;
                }
                else
                {
                    // 明細数
                    LabeledNumericUpDownDetailCount.Minimum = 1;
                    // １明細の行数
                    LabeledNumericUpDownDetailRowCount.Minimum = 1;
                    // 明細開始位置
                    LabeledNumericUpDownDetailStartY.Minimum = (decimal)0.1;
                    // 売上明細の設計
                    LabeledNumericUpDownDetailRowCountInData.Minimum = 1;

                    // 明細数
                    LabeledNumericUpDownDetailCount.Maximum
                        = m_ModifiedPageSettings.RowCount / 10;
                    // １明細の行数
                    LabeledNumericUpDownDetailRowCount.Maximum = 999;
                    // 明細開始位置
                    LabeledNumericUpDownDetailStartY.Maximum
                        = ((decimal)m_ModifiedPageSettings.RowCount / 10);
                    // 売上明細の設計
                    LabeledNumericUpDownDetailRowCountInData.Maximum = 999;
                }

                // Runs after the limits change, so the clone picks up whatever values the four
                // fields hold under the new ranges. With DetailHeight 0 the ranges are 0 to 0,
                // which pins every field to 0. Otherwise the count runs from 1 to RowCount/10 as
                // an integer (2970 gives 297), the start position from 0.1 to RowCount/10 in
                // millimetres, and the row counts from 1 to 999.
                LabeledNumericUpDownDetailCount_Validated(null, null);
                LabeledNumericUpDownDetailRowCount_Validated(null, null);
                LabeledNumericUpDownDetailStartY_Validated(null, null);
                LabeledNumericUpDownDetailRowCountInData_Validated(null, null);
            }
        }

        /// <summary>
        /// 明細数の値を取得する
        /// </summary>
        private void LabeledNumericUpDownDetailCount_Validated(object sender, EventArgs e)
        {
            // In millimetre design only the count is stored; its limits come from the detail
            // height handler.
            m_ModifiedPageSettings.DetailCount = (int)LabeledNumericUpDownDetailCount.Value;

            // 設計の単位が横（インチ）のとき
            if (m_ModifiedPageSettings.DesignUnit == Unit.Inch)
            {
                // 明細数が0に変更された場合はコントロールを操作できないように設定
                if (m_ModifiedPageSettings.DetailCount == 0)
                {
                    // １明細の行数
                    LabeledNumericUpDownDetailRowCount.Minimum = 0;
                    // 明細開始位置
                    LabeledNumericUpDownDetailStartY.Minimum = 0;
                    // 売上明細の設計
                    LabeledNumericUpDownDetailRowCountInData.Minimum = 0;

                    // １明細の行数
                    LabeledNumericUpDownDetailRowCount.Maximum = 0;
                    // 明細開始位置
                    LabeledNumericUpDownDetailStartY.Maximum = 0;
                    // 売上明細の設計
                    LabeledNumericUpDownDetailRowCountInData.Maximum = 0;
                }
                else
                {
                    // １明細の行数
                    LabeledNumericUpDownDetailRowCount.Minimum = 1;
                    // 明細開始位置
                    LabeledNumericUpDownDetailStartY.Minimum = 1;
                    // 売上明細の設計
                    LabeledNumericUpDownDetailRowCountInData.Minimum = 1;

                    // １明細の行数
                    LabeledNumericUpDownDetailRowCount.Maximum = 999;
                    // 明細開始位置
                    LabeledNumericUpDownDetailStartY.Maximum
                        = m_ModifiedPageSettings.RowCount;
                    // 売上明細の設計
                    LabeledNumericUpDownDetailRowCountInData.Maximum = 999;
                }

                // Inch design: a count of 0 pins rows per detail, start row and per-sale-data rows
                // to 0. Any other count allows 1 to 999 rows and a start row from 1 up to the
                // page's RowCount. The handlers then store the values the fields hold under those
                // limits.
                LabeledNumericUpDownDetailRowCount_Validated(null, null);
                LabeledNumericUpDownDetailStartY_Validated(null, null);
                LabeledNumericUpDownDetailRowCountInData_Validated(null, null);
            }
        }
        
        /// <summary>
        /// 用紙の名称の値を取得する
        /// </summary>
        private void LabeledTextBoxName_Validated(object sender, EventArgs e)
        {
            // Only trailing whitespace is removed, and the trimmed text is written back to the
            // box. A name made only of spaces becomes empty and fails the required check on OK.
            LabeledTextBoxName.Text = LabeledTextBoxName.Text.TrimEnd(); // 右空白除去

            m_ModifiedPageSettings.PaperName
                    = LabeledTextBoxName.Text;
        }

        /// <summary>
        /// 用紙の種類の値を取得する
        /// </summary>
        private void LabeledComboBoxKind_Validated(object sender, EventArgs e)
        {
            // Index 0 is continuous paper; every other index, including -1, is cut sheet.
            if (LabeledComboBoxKind.SelectedIndex == 0)
            {
                m_ModifiedPageSettings.PaperKind
                    = PaperKindSetting.Ren;
            }
            else
            {
                m_ModifiedPageSettings.PaperKind
                    = PaperKindSetting.Tan;
            }
        }

        /// <summary>
        /// 行ピッチの値を取得する
        /// </summary>
        private void LabeledComboBoxRowPitch_Validated(object sender, EventArgs e)
        {
            // Index 0 is 1/6 inch; every other index is 1/8 inch.
            if (LabeledComboBoxRowPitch.SelectedIndex == 0)
            {
                m_ModifiedPageSettings.RowPitch
                    = RowHeightPitch.PerSix;
            }
            else
            {
                m_ModifiedPageSettings.RowPitch
                    = RowHeightPitch.PerEight;
            }
        }

        /// <summary>
        /// １明細の行数の値を取得する
        /// </summary>
        private void LabeledNumericUpDownDetailRowCount_Validated(object sender, EventArgs e)
        {
            // The value is truncated to an integer.
            m_ModifiedPageSettings.DetailRowCount
                = (int)LabeledNumericUpDownDetailRowCount.Value;
        }

        /// <summary>
        /// 明細開始位置の値を取得する
        /// </summary>
        private void LabeledNumericUpDownDetailStartY_Validated(object sender, EventArgs e)
        {
            // Inch design stores the row number; millimetre design stores tenths, so 12.3 mm
            // becomes 123.
            m_ModifiedPageSettings.DetailStartY
                = GetControlValue(LabeledNumericUpDownDetailStartY.Value, m_ModifiedPageSettings.DesignUnit);
        }

        /// <summary>
        /// １明細の行数（売上明細の行数）の値を取得する
        /// </summary>
        private void LabeledNumericUpDownDetailRowCountInData_Validated(object sender, EventArgs e)
        {
            // Negative values are stored as 0.
            int detailRowCountInData = Math.Max((int)this.LabeledNumericUpDownDetailRowCountInData.Value, 0);

            // The clone is cast to the type-specific settings class for HR200 and SR200; every
            // other form type ignores this value.
            switch (m_SelectedPageSettings.Type)
            {
                case FormatType.HR200:
                    (this.m_ModifiedPageSettings as PageSettingsSeikyu).DetailRowCountInSaleData = detailRowCountInData;
                    break;
                case FormatType.SR200:
                    (this.m_ModifiedPageSettings as PageSettingsShiharai).DetailRowCountInStockData = detailRowCountInData;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 合計行の配置の値取得する
        /// </summary>
        private void MultiRadioButtonTotalRow_Validated(object sender, EventArgs e)
        {
            // Index 0 is free placement; every other index is synchronized with the detail rows.
            if (MultiRadioButtonTotalRow.SelectedIndex == 0)
            {
                m_ModifiedPageSettings.OutputTotal = OutputTotalType.Free;
            }
            else
            {
                m_ModifiedPageSettings.OutputTotal = OutputTotalType.SyncDetail;
            }
        }

        /// <summary>
        /// 明細分類の値を取得する
        /// </summary>
        private void RadioButtonDate_Validated(object sender, EventArgs e)
        {
            // Shared by both radio buttons. Partner order wins when checked. When neither button
            // is checked, the stored classification is left as it was.
            if (RadioButtonPartner.Checked)
            {
                m_ModifiedPageSettings.DetailClassType = DetailClass.Partner;
            }
            else if (RadioButtonDate.Checked)
            {
                m_ModifiedPageSettings.DetailClassType = DetailClass.Date;
            }
        }

        /// <summary>
        /// 納入先が替わる毎に改頁するの値
        /// </summary>
        private void CheckBoxPageBreak_Validated(object sender, EventArgs e)
        {
            // A checkbox left checked but disabled stores false.
            m_ModifiedPageSettings.PageBreakEveryPartner
                = CheckBoxPageBreak.Enabled && CheckBoxPageBreak.Checked;
        }

        #endregion

        #region 印字位置の調整

        /// <summary>
        /// 横方向の値の値を取得する
        /// </summary>
        private void LabeledNumericUpDownAdjustX_Validated(object sender, EventArgs e)
        {
            // Converted with the adjustment unit, not the design unit.
            m_ModifiedPageSettings.PrintAdjustX
                = GetControlValue(LabeledNumericUpDownAdjustX.Value, m_ModifiedPageSettings.RevisionUnit);
        }

        /// <summary>
        /// 縦方向の値の値を取得する
        /// </summary>
        private void LabeledNumericUpDownAdjustY_Validated(object sender, EventArgs e)
        {
            // Converted with the adjustment unit, not the design unit.
            m_ModifiedPageSettings.PrintAdjustY
                = GetControlValue(LabeledNumericUpDownAdjustY.Value, m_ModifiedPageSettings.RevisionUnit);
        }

        #endregion

        #region コントロールとの値のやりとり

        /// <summary>
        /// 設定値を取得する
        /// </summary>
        protected decimal GetSettingValue(int data, Unit unit)
        {
            // Stored integer to control value: inch values stay as is, millimetre values are
            // divided by 10 (2970 becomes 297.0).
            if (unit == Unit.Inch)
            {
                // 単位が桁・行のとき
                return data;
            }
            else
            {
                // 単位がミリのとき
                return (decimal)data / 10;
            }
        }

        /// <summary>
        /// コントロールの値を取得する
        /// </summary>
        private int GetControlValue(decimal value, Unit unit)
        {
            // Control value to stored integer. The cast truncates toward zero, so 12.34 mm becomes
            // 123 and -1.25 mm becomes -12.
            if (unit == Unit.Inch)
            {
                // 単位が桁・行のとき
                return (int)value;
            }
            else
            {
                // 単位がミリのとき
                return (int)(value * 10);
            }
        }

        #endregion

        #region 背景

        /// <summary>
        /// 背景　ボタンクリック時
        /// </summary>
        private void ButtonBackImage_Click(object sender, EventArgs e)
        {
            // The back-image dialog is given the page height in millimetres.
            decimal rowCount;
            if (m_ModifiedPageSettings.DesignUnit == Unit.Inch)
            {
                // An inch page height is rows divided by rows per inch (6 or 8); the division is
                // in double, so 66 rows at 1/6 inch gives 11 inches before conversion. A
                // millimetre page height is tenths divided by 10.
                double rowPitch = (m_ModifiedPageSettings.RowPitch == RowHeightPitch.PerSix) ? 6 : 8;
                rowCount = (decimal)UnitConverter.Instance.InchToMilli(m_ModifiedPageSettings.RowCount / rowPitch);
            }
            else
            {
                rowCount = (decimal)m_ModifiedPageSettings.RowCount / 10;
            }

            // The dialog result is not checked; what m_BackImageSettings holds afterwards is
            // copied to the settings on OK.
            using (BackImageDialog backImageDialog = new BackImageDialog(m_BackImageSettings, rowCount))
            {
                backImageDialog.ShowDialog(this);
            }
        }

        #endregion

        #region 多面式

        /// <summary>
        /// 多面式　ボタンクリック時
        /// </summary>
        private void ButtonMultiPage_Click(object sender, EventArgs e)
        {
            // The dialog result is not checked; m_MultiPageSettings is read on OK.
            using (MultiPageSettingsDialog multiPageSettingsDialog
                        = new MultiPageSettingsDialog(m_MultiPageSettings))
            {
                multiPageSettingsDialog.ShowDialog(this);
            }
        }

        #endregion

        #region OK処理

        /// <summary>
        /// "OK"ボタンクリック時処理
        /// </summary>
        protected override void ClickOkButton()
        {
            // 入力チェック
            if (!ValidateFormItemValues())
            {
                // DialogResult None keeps the modal dialog open so the user can correct the input.
                this.DialogResult = DialogResult.None;
                return;
            }

            // Write-back happens only after validation passes. Validation itself may already have
            // deleted items through the controller.
            RetrieveFormItemValues();

            base.ClickOkButton();
        }

        /// <summary>
        /// 値の入力チェック
        /// </summary>
        protected virtual bool ValidateFormItemValues()
        {
            // 必須項目の入力チェック
            if (string.IsNullOrEmpty(m_ModifiedPageSettings.PaperName))
            {
                // The name is checked on the clone, where LabeledTextBoxName_Validated stored it
                // after trimming.
                TormetoMessageBox.ShowExclamation(this,
                    "用紙の名称が未入力です。", Text);
                return false;
            }

            // 設計の単位が横（インチ）のとき
            if (m_ModifiedPageSettings.DesignUnit == Unit.Inch)
            {
                // 1頁の縦サイズ
                if (m_ModifiedPageSettings.RowCount == 0)
                {
                    TormetoMessageBox.ShowExclamation(this,
                        "１頁の行数が正しくありません。", Text);
                    return false;
                }

                // The detail block must fit on the page in rows: count × rows per detail + start
                // row − 1 ≤ page rows. For example, 10 details of 2 rows starting at row 5 end on
                // row 24, which fits a 66-row page but not a 20-row one.
                int detailCount = m_ModifiedPageSettings.DetailCount;

                int detailRowCount;
                // HR200 and SR200 forms count one row per detail.
                if (Type == FormatType.HR200 || Type == FormatType.SR200)
                    detailRowCount = 1;
                else
                    detailRowCount = m_ModifiedPageSettings.DetailRowCount;

                int detailStartY = m_ModifiedPageSettings.DetailStartY;

                // 明細部が用紙からはみ出していないか
                if (((detailCount * detailRowCount) + detailStartY - 1) > m_ModifiedPageSettings.RowCount)
                {
                    TormetoMessageBox.ShowExclamation(this,
                        "明細部が用紙からはみ出してます。", Text);
                    return false;
                }
            }
            // 設計の単位が縦（ミリ）のとき
            else
            {
                // 1頁の縦サイズ
                if (m_ModifiedPageSettings.RowCount == 0)
                {
                    TormetoMessageBox.ShowExclamation(this,
                        "１頁の縦サイズが正しくありません。", Text);
                    return false;
                }

                // The same fit rule in tenths of a millimetre: height + start − 1 ≤ page height.
                // For example, 2000 + 900 − 1 = 2899 fits a page of 2970.
                int detailHeight = m_ModifiedPageSettings.DetailHeight;

                int detailStartY = m_ModifiedPageSettings.DetailStartY;

                // 明細部が用紙からはみ出していないか
                if ((detailHeight + detailStartY - 1) > m_ModifiedPageSettings.RowCount)
                {
                    TormetoMessageBox.ShowExclamation(this,
                        "明細部が用紙からはみ出してます。", Text);
                    return false;
                }
            }

            // 設計の単位が変更されて、すでに配置済みの項目があるとき、
            // 項目をすべて削除して良いか確認する。
            if (m_SelectedPageSettings.DesignUnit != m_ModifiedPageSettings.DesignUnit
                        && m_Items.Count > 0)
            {
                if (TormetoMessageBox.ShowQuestion(this, ConfirmChangeDesignUnit, Text, true))
                {
                    // Title texts are reset for this form type, and every item is deleted through
                    // the controller by (Flid, RevNo). The keys are collected first so the
                    // deletions do not run inside the enumeration of m_Items.
                    m_Controller.TitleRecordData.InitializeText(Type);

                    var list = new List<KeyValuePair<int, int>>();
                    foreach (var item in m_Items)
                    {
                        list.Add(new KeyValuePair<int, int>(item.Flid, item.RevNo));
                    }
                    list.ForEach(pair => m_Controller.DeleteItem(pair));
                }
                else
                {
                    // Declining keeps the dialog open with nothing deleted.
                    return false;
                }
            }
            else
            {
                if (!CheckOutOfDetailRange())
                {
                    return false;
                }
            }

            return true;
        }
        #region 明細コントロール配置可能範囲チェック

        /// <summary>
        /// 明細コントロール配置可能範囲チェック
        /// </summary>
        /// <returns>
        /// true: OK, false: NG
        /// </returns>
        protected virtual bool CheckOutOfDetailRange()
        {
            // m_Itemsにデータがない場合はチェックしない
            if (m_Items == null || TextItems.Count == 0 || TextItems.Where(textItem => textItem.IsDetailItem).Count() == 0)
            {
                // Nothing to check when no detail text items are placed.
                return true;
            }

            // 縦サイズの明細部コントロールの配置可能範囲外チェック
            if (m_ModifiedPageSettings.DetailHeight == 0)
            {
                // 縦サイズが0の場合、明細部のコントロールを削除
                List<KeyValuePair<int, int>> list = new List<KeyValuePair<int, int>>();
                foreach (var item in TextItems.FindAll(text => text.IsDetailItem))
                {
                    list.Add(new KeyValuePair<int, int>(item.Flid, item.RevNo));
                }
                list.ForEach(pair => m_Controller.DeleteItem(pair));
            }

            return true;
        }
        #endregion

        /// <summary>
        /// 値の取得
        /// </summary>
        private void RetrieveFormItemValues()
        {
            // Common values first, then the detail values, then the derived hook.
            // ClearItemOutOfPaper runs last so it measures against the updated page height, unit
            // and row pitch.
            RetrieveFormItemValuesCommon();
            RetrieveFormItemValuesDetail();
            RetrieveFormItemValuesCore();
            ClearItemOutOfPaper();
        }

        /// <summary>
        /// 値の取得　共通
        /// </summary>
        private void RetrieveFormItemValuesCommon()
        {
            // 用紙の設定
            m_SelectedPageSettings.PaperName = m_ModifiedPageSettings.PaperName;
            // These copies replace the original's values with the clone's.
            m_SelectedPageSettings.PaperKind = m_ModifiedPageSettings.PaperKind;
            m_SelectedPageSettings.DesignUnit = m_ModifiedPageSettings.DesignUnit;

            m_SelectedPageSettings.HeightSizeSelectedValue = m_ModifiedPageSettings.HeightSizeSelectedValue;
            m_SelectedPageSettings.RowCount = m_ModifiedPageSettings.RowCount;
            m_SelectedPageSettings.RowPitch = m_ModifiedPageSettings.RowPitch;
            m_SelectedPageSettings.RevisionUnit = m_ModifiedPageSettings.RevisionUnit;

            // 印字位置の調整
            m_SelectedPageSettings.PrintAdjustX = m_ModifiedPageSettings.PrintAdjustX;
            m_SelectedPageSettings.PrintAdjustY = m_ModifiedPageSettings.PrintAdjustY;

            // 多面式
            m_SelectedPageSettings.PageCount = m_MultiPageSettings.PageCount;
            m_SelectedPageSettings.DistanceUnit = m_MultiPageSettings.PageUnit;
            m_SelectedPageSettings.DistanceFromTop_2 = m_MultiPageSettings.Distance2;
            m_SelectedPageSettings.DistanceFromTop_3 = m_MultiPageSettings.Distance3;
            m_SelectedPageSettings.DistanceFromTop_4 = m_MultiPageSettings.Distance4;

            // 背景
            m_SelectedPageSettings.ShowBackImage = m_BackImageSettings.PrintImage;
            m_SelectedPageSettings.BackImageStartX = m_BackImageSettings.StartX;
            m_SelectedPageSettings.BackImageStartY = m_BackImageSettings.StartY;
            m_SelectedPageSettings.BackImageWidth = m_BackImageSettings.ImageWidth;
            m_SelectedPageSettings.BackImageHeight = m_BackImageSettings.ImageHeight;
            m_SelectedPageSettings.BackImagePath = m_BackImageSettings.FileName;
            m_SelectedPageSettings.BackImage = m_BackImageSettings.BackImage;
        }

        /// <summary>
        /// 値の取得　明細部の設定
        /// </summary>
        protected virtual void RetrieveFormItemValuesDetail()
        {
            // Must run before DetailStartY is overwritten, because it compares the original start
            // position with the new one.
            ShiftDetailItem();

            m_SelectedPageSettings.DetailStartY = m_ModifiedPageSettings.DetailStartY;
            m_SelectedPageSettings.DetailHeight = m_ModifiedPageSettings.DetailHeight;
            m_SelectedPageSettings.DetailCount = m_ModifiedPageSettings.DetailCount;
        }

        /// <summary>
        /// 値の取得　（派生クラス向け）
        /// </summary>
        protected virtual void RetrieveFormItemValuesCore()
        {
        }

        /// <summary>
        /// 明細部に配置するアイテムのレイアウトをシフトする処理
        /// </summary>
        private void ShiftDetailItem()
        {
            // Without items there is nothing to move.
            if (m_Items == null)
            {
                return;
            }

            // 明細開始位置を変更してなければ何もしない
            var oldValue = m_SelectedPageSettings.DetailStartY;
            var newValue = m_ModifiedPageSettings.DetailStartY;

            // Nothing moves when the start position is unchanged or no detail text items exist.
            var detailItems = TextItems.FindAll(item => item.IsDetailItem);
            if (oldValue == newValue || detailItems == null || detailItems.Count == 0)
            {
                return;
            }
            
            // Every detail text item moves by the change in start position, in stored units. For
            // example, a start row changing from 5 to 8 moves an item on row 6 to row 9. No item
            // may end above 0 in millimetres or above row 1 in inches.
            var moveValue = newValue - oldValue;
            var minY = m_ModifiedPageSettings.DesignUnit == Unit.Milli ? 0 : 1;

            detailItems.ForEach(
                delegate (FormatItemTextBase detailItem)
                {
                    var endY = detailItem.StartPointY + moveValue;

                    detailItem.StartPointY = Math.Max(endY, minY);
                });
        }

        /// <summary>
        /// １明細の行数が減った場合、
        /// 配置可能範囲を超えた明細項目を一覧から除く。
        /// </summary>
        protected void CheckDetailItemEnable()
        {
            // Without items there is nothing to check.
            if (m_Items == null)
            {
                return;
            }

            // １明細の行数が変わったか確認する
            var oldValue = m_SelectedPageSettings.DetailRowCount;
            var newValue = m_ModifiedPageSettings.DetailRowCount;

            var detailItems = TextItems.FindAll(item => item.IsDetailItem);
            // Only a drop in rows per detail can push items out of the detail area, so an equal or
            // larger count returns early.
            if (oldValue <= newValue || detailItems == null || detailItems.Count == 0)
            {
                // １明細の行数が増えた場合は明細の配置可能範囲は変わらないので、何もしない。
                return;
            }

            // 配置可能位置をオーバーする項目は削除
            detailItems.ForEach(
                delegate(FormatItemTextBase detailItem)
                {
                    // detailItems is a separate list, so removing from m_Items while iterating it
                    // is allowed. Removal here goes straight to m_Items, not through the
                    // controller.
                    if (IsOverRow(detailItem, newValue))
                    {
                        m_Items.Remove(detailItem);
                    }
                });
        }

        /// <summary>
        /// Pixel test of whether an item extends past the first `row` rows of one detail, measured
        /// against the original settings. The limit is the start pixel plus the height of one row
        /// times row. For example, with a start at 100 px, a detail of 60 px over 3 rows (20 px
        /// each) and row 2, the limit is 140, so an item at 125 that is 20 px tall ends at 145 and
        /// is over.
        /// </summary>
        private bool IsOverRow(FormatItemTextBase item , int row)
        {
            // 明細開始位置
            var detailStartY = item.Controller.GetPixelsLocationY(m_SelectedPageSettings.DetailStartY);

            // 明細部縦サイズ
            var oneDetailHeight = m_SelectedPageSettings.DetailHeight == 0
                ? 0 
                : m_SelectedPageSettings.GetDetailOneRowPixelHeight();

            // １行の高さ（ピクセル数）
            var oneRowHeight = m_SelectedPageSettings.DetailHeight == 0 
                ? 0 
                : oneDetailHeight / m_SelectedPageSettings.DetailRowCount;

            // With DetailHeight 0 the per-row height is 0, so the limit is the start pixel itself.
            var oneDetailRowsHeight = detailStartY + oneRowHeight * row;

            // 配置位置　+　テキストの高さ（ピクセル数）
            var itemHeight = item.StartPoint.Y + item.Controller.GetTextItemHeight(item);

            // An item ending exactly on the limit still fits.
            return oneDetailRowsHeight <  itemHeight;
        }
        #region 配置可能範囲の外のコントロール削除 
        /// <summary>
        /// 配置可能範囲の外のコントロール削除
        /// </summary>
        private void ClearItemOutOfPaper()
        {
            // 用紙範囲の外の項目 一覧
            var outOfPaperList = new List<FormatItemBase>();

            // Each item's lowest Y is compared with the page height. Millimetre pages use RowCount
            // in tenths directly. Inch pages convert rows × 10 ÷ rows per inch through
            // InchToMilli, and item rows are converted the same way.
            foreach (var item in m_Items)
            {
                // 縦・横の最大値を求める
                var lineItem = item as FormatItemSlash;
                var maxPaperHeight = 0;
                var maxItemHeight = 0;

                if (m_SelectedPageSettings.DesignUnit == Unit.Milli)
                {
                    // 用紙の縦サイズ
                    maxPaperHeight = m_SelectedPageSettings.RowCount;
                }
                else
                {
                    // 用紙の縦サイズ
                    var rowpitch = (m_SelectedPageSettings.RowPitch == RowHeightPitch.PerSix) ? 6.0 : 8.0;
                    maxPaperHeight = (int)UnitConverter.Instance.InchToMilli((m_SelectedPageSettings.RowCount * 10.0) / rowpitch);
                }

                // Line items use the larger of their start and end Y, as stored.
                if (lineItem != null)
                {
                    // 縦線または横線のとき
                    maxItemHeight = Math.Max(lineItem.StartPointY, lineItem.EndPointY);
                }
                else
                {
                    if (m_SelectedPageSettings.DesignUnit == Unit.Milli)
                    {
                        // 縦設計の場合：項目 座標Y
                        maxItemHeight = item.StartPointY;
                    }
                    else
                    {
                        // 横設計の場合：項目 座標Y
                        var rowpitch = (m_SelectedPageSettings.RowPitch == RowHeightPitch.PerSix) ? 6.0 : 8.0;
                        maxItemHeight = (int)UnitConverter.Instance.InchToMilli((item.StartPointY * 10.0) / rowpitch);
                    }
                }

                // 外にあるとき
                if (maxPaperHeight < maxItemHeight)
                {
                    // 関数外で実際に項目をリストから削除する（モデルが操作する)
                    outOfPaperList.Add(item);
                }
            }
            
            // The keys are collected after the scan and deleted through the controller, so m_Items
            // is not changed while it is enumerated.
            var list = new List<KeyValuePair<int, int>>();
            foreach (var item in outOfPaperList)
            {
                list.Add(new KeyValuePair<int, int>(item.Flid, item.RevNo));
            }
            list.ForEach(pair => m_Controller.DeleteItem(pair));
        } 
        #endregion
        #endregion

        #region フォーム設定ダイアログ表示中のキー処理

        /// <summary>
        /// ダイアログのキー入力時処理
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // F7, F8 and F11 press the matching buttons and return true, so the key goes no
            // further. All other keys go to the base handling.
            if (keyData == Keys.F7)
            {
                ButtonMultiPage.PerformClick();
                return true;
            }
            else if (keyData == Keys.F8)
            {
                ButtonBackImage.PerformClick();
                return true;
            }
            else if (keyData == Keys.F11)
            {
                ButtonPrintCondition.PerformClick();
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }
        #endregion

        #region 印刷設定

        /// <summary>
        /// 印刷設定　ボタンクリック時
        /// </summary>
        private void ButtonPrintCondition_Click(object sender, EventArgs e)
        {
            // The dialog edits the controller's current PrintCondition object.
            using (var printSetttingsDialog = new PrintSettingsDialog())
            {
                printSetttingsDialog.PrintCondition = m_Controller.PrintCondition;
                printSetttingsDialog.FontGradationDisable = true;

                // Every form type gets the printer name and print scale. All types except ClSA99Z
                // and ClKPS also get month closing unit, total page and delivery date.
                printSetttingsDialog.FormalPrintItemFlags = PrintSettingItemFlags.PrinterNameVisible   // プリンタ名
                                                          | PrintSettingItemFlags.PrintScaleVisible;    // 印刷倍率

                // 共通和以外は月締単位ドメイン。
                if (Type != FormatType.ClSA99Z && Type != FormatType.ClKPS)
                {
                    printSetttingsDialog.FormalPrintItemFlags
                                |= PrintSettingItemFlags.PrintMonthDomainVisible    // 月締め単位
                                | PrintSettingItemFlags.PrintTotalPageVisible       // 印字する全頁
                                | PrintSettingItemFlags.PrintAddToDateVisible;      // 納期
                }

                printSetttingsDialog.StartUpFormalPrintVisible = false;

                // "OK"をクリックした場合
                if (printSetttingsDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Only OK saves the condition under this layout number and refreshes the
                    // printer name shown.
                    m_Controller.SavePrintCondition(m_SelectedPageSettings.LayoutNumber);
                    LabelPrinterName.Text = m_Controller.PrintCondition.PrinterName;
                }
            }
        }

        #endregion

        #region コントロールのラベルに設定する情報

        /// <summary>
        /// 用紙サイズ・印刷方向　構造体
        /// </summary>
        private class PaperSizeComboItem
        {
            /// <summary>
            /// Display text in the combo.
            /// </summary>
            public string Name { get; set; }
            /// <summary>
            /// Preset height in millimetres pushed into the page height; 0 for the user-defined
            /// entry.
            /// </summary>
            public decimal Height { get; set; }
            /// <summary>
            /// Stored as HeightSizeSelectedValue; 0 marks the user-defined entry.
            /// </summary>
            public int Value { get; set; }
        }

        #endregion
    }
}
