/*
 * Presents a dialog that edits title-row print settings for a subtotal, blank, total or tax-rate
 * row. It binds a list of TitleRecordEntity records to TitleConditionSetter controls by position.
 * The constructor stores the design unit, then assigning the row kind builds the setters inside
 * the flow panel, adding a yen checkbox for total and tax-rate rows, and finally copies record
 * values into the setters. On OK each title is checked for a refused "#" and for fitting within
 * the print width; only when every check passes are the control values written back into the same
 * record objects before the base OK handling runs. OnLoad sizes the window around the flow panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TORMETO.BaseFramework;
using TORMETO.Controls;
using TORMETO.Kon.BusinessEntity;
using TORMETO.UITools;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// 合計項目の印字制御を行うダイアログです。
    /// </summary>
    public partial class ConditionDialogTitle : TormetoDialog
    {
        #region 変数・プロパティ

        /// <summary>
        /// 制御対象の項目です。
        /// </summary>
        private List<TitleConditionSetter> m_TitleConditionSetterList = new List<TitleConditionSetter>();

        /// <summary>
        /// 合計項目設定レコードです。
        /// </summary>
        private List<TitleRecordEntity> m_TitleRecordList;

        /// <summary>
        /// 指定された行の種類を設定します。
        /// </summary>
        private TitleRowKind SelectedRowKind
        {
            // Write-only; each assignment appends new setters to the list and panel without
            // removing existing ones, and the constructor assigns it exactly once.
            set
            {
                // The field is stored first because InitTitleConditionSetter switches on the field
                // rather than on the incoming value.
                m_SelectedRowKind = value;
                InitTitleConditionSetter();
            }
        }

        /// <summary>
        /// 選択された行の種類です。
        /// </summary>
        private TitleRowKind m_SelectedRowKind;

        /// <summary>
        /// 設計単位を保持します。
        /// </summary>
        private Unit m_DesignUnit;

        /// <summary>
        /// 現在表示中の項目です。
        /// </summary>
        private FormatItemTextBase m_CurrentItem;

        /// <summary>
        /// ￥印字を行うチェックボックスを定義します。
        /// </summary>
        private TormetoCheckBox CheckBoxPrintYen;

        #endregion

        #region コンストラクタ
        /// <summary>
        /// 初期化します。
        /// </summary>
        public ConditionDialogTitle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="rowKind">行区分</param>
        /// <param name="unit">設計単位</param>
        /// <param name="titleRecordList">設定</param>
        /// <param name="currentItem">選択中の項目</param>
        public ConditionDialogTitle(TitleRowKind rowKind, Unit unit, List<TitleRecordEntity> titleRecordList, FormatItemTextBase currentItem) : this()
        {
            // Must be set before SelectedRowKind, since building the setters copies it into each
            // one's DesignUnit; assigning it later would leave the setters with the default unit.
            m_DesignUnit = unit;
            SelectedRowKind = rowKind;
            // Set after the setters exist and before SetFormItemValues, which reads it by index.
            m_TitleRecordList = titleRecordList;
            m_CurrentItem = currentItem;

            // Record i feeds setter i, so the list must hold at least as many entries as there are
            // setters (three for a total row) or the list indexer throws.
            SetFormItemValues();
        }
        #endregion

        #region 行の種類に応じた初期処理

        /// <summary>
        /// 行の種類に応じてダイアログに配置するパーツを決定します。
        /// </summary>
        private void InitTitleConditionSetter()
        {
            // Each case adds setters in a fixed order that must match the order of records in
            // m_TitleRecordList; the default case adds no setters at all.
            switch (m_SelectedRowKind)
            {
                case TitleRowKind.SubTotal:
                    {
                        TitleConditionSetter setter = new TitleConditionSetter();
                        setter.DesignUnit = m_DesignUnit;
                        setter.TitleKind = TitleKind.SubTotal;
                        m_TitleConditionSetterList.Add(setter);
                        FlowLayoutPanelBase.Controls.Add(setter);

                        Text = "小計の設定";
                    }
                    break;
                case TitleRowKind.Blank:
                    {
                        TitleConditionSetter setter = new TitleConditionSetter();
                        setter.DesignUnit = m_DesignUnit;
                        setter.TitleKind = TitleKind.Blank;
                        m_TitleConditionSetterList.Add(setter);
                        FlowLayoutPanelBase.Controls.Add(setter);

                        Text = "以下余白の設定";
                    }
                    break;
                case TitleRowKind.Total:
                    {
                        TitleConditionSetter setter = new TitleConditionSetter();
                        setter.DesignUnit = m_DesignUnit;
                        setter.TitleKind = TitleKind.TotalWithoutTax;
                        m_TitleConditionSetterList.Add(setter);
                        FlowLayoutPanelBase.Controls.Add(setter);
                        // Flow breaks put each of the three setters on its own line, stacking
                        // excluding-tax, tax and total vertically.
                        FlowLayoutPanelBase.SetFlowBreak(setter, true);

                        TitleConditionSetter setter2 = new TitleConditionSetter();
                        setter2.DesignUnit = m_DesignUnit;
                        setter2.TitleKind = TitleKind.Tax;
                        m_TitleConditionSetterList.Add(setter2);
                        FlowLayoutPanelBase.Controls.Add(setter2);
                        FlowLayoutPanelBase.SetFlowBreak(setter2, true);

                        TitleConditionSetter setter3 = new TitleConditionSetter();
                        setter3.DesignUnit = m_DesignUnit;
                        setter3.TitleKind = TitleKind.Total;
                        m_TitleConditionSetterList.Add(setter3);
                        FlowLayoutPanelBase.Controls.Add(setter3);
                        FlowLayoutPanelBase.SetFlowBreak(setter3, true);

                        CheckBoxPrintYen = new TormetoCheckBox();
                        CheckBoxPrintYen.Text = "￥の印字を行う(&O)";
                        CheckBoxPrintYen.MaxTextLength = 24;
                        CheckBoxPrintYen.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                        // Placed at x 15 on the OK button's row (y 314 from the designer); the
                        // bottom anchor keeps it on that row when OnLoad later changes ClientSize.
                        CheckBoxPrintYen.Location = new Point(15, ButtonOK.Location.Y);
                        Controls.Add(CheckBoxPrintYen);
                        // Only the total row gets the guide label, appended after its three
                        // setters.
                        FlowLayoutPanelBase.Controls.Add(CreateGuideLabel());

                        Text = "合計の設定";
                    }
                    break;
                // The tax-rate row has a single setter and the yen checkbox but no guide label.
                case TitleRowKind.Zeiritsu:
                    {
                        TitleConditionSetter setter = new TitleConditionSetter();
                        setter.DesignUnit = m_DesignUnit;
                        setter.TitleKind = TitleKind.EveryTaxRate;
                        m_TitleConditionSetterList.Add(setter);
                        FlowLayoutPanelBase.Controls.Add(setter);
                        FlowLayoutPanelBase.SetFlowBreak(setter, true);

                        CheckBoxPrintYen = new TormetoCheckBox();
                        CheckBoxPrintYen.Text = "￥の印字を行う(&M)";
                        CheckBoxPrintYen.MaxTextLength = 24;
                        CheckBoxPrintYen.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                        CheckBoxPrintYen.Location = new Point(15, ButtonOK.Location.Y);
                        Controls.Add(CheckBoxPrintYen);

                        Text = "消費税の設定";
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds the explanatory label shown under the total row's setters; four AppendLine calls
        /// give four lines, within the MaxLine of 6.
        /// </summary>
        private TormetoGuideLabel CreateGuideLabel()
        {
            StringBuilder guideText = new StringBuilder();
            guideText.AppendLine("合計項目の印字制御を行う設定です。印字する項目をチェックして項目タイトルを入力します。");
            guideText.AppendLine("「消費税計」を税率別に出力する場合、タイトル文字に「#」を入れることで税率を代入できます。");
            guideText.AppendLine("「金額合計」と「消費税計」は、外税額があるときに印刷されます。");
            guideText.AppendLine("「税込合計」の項目タイトルは税額有無を判定して一つを印字します。");
            return new TormetoGuideLabel
            {
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Text = guideText.ToString(),
                MaxTextLength = 66,
                MaxLine = 6,
                IconType = TormetoGuideLabel.Icons.IFile
            };
        }

        #endregion

        #region OKボタンクリックイベント

        /// <summary>
        /// OKボタンクリック時のイベントです。
        /// </summary>
        protected override void ClickOkButton()
        {
            // Validation runs before any values are copied, so a rejected input leaves the records
            // untouched.
            if (!ValidateTitleText())
            {
                // Clearing DialogResult keeps the dialog open so the user can correct the focused
                // title.
                DialogResult = DialogResult.None;
                return;
            }

            RetrieveFormItemValues();
            base.ClickOkButton();
        }

        /// <summary>
        /// 入力された題名が印字領域内に収まっているか検証を行います。
        /// </summary>
        /// <returns>検証結果</returns>
        private bool ValidateTitleText()
        {
            // Setters are checked in order and the first failure ends the loop, so at most one
            // message is shown.
            foreach (TitleConditionSetter conditionSetter in m_TitleConditionSetterList)
            {
                if (!ValiadateTitle(conditionSetter))
                {
                    return false;
                }

                // Trailing blanks are ignored; this length is later turned into a pixel width by
                // ItemTools for the current item.
                int textLen = StringTool.GetStringLength(conditionSetter.TitleText.TrimEnd());
                // The width limit is fixed at 15 inches, converted from inches to twips and then
                // to horizontal pixels.
                int logWide = (int)UnitConverter.Instance.TwipsToPixelsX(UnitConverter.Instance.InchToTwips(15));

                // ミリとインチではロケーションの大きさが違うので変換の形を変える
                int locationX = 0;
                if (m_DesignUnit == Unit.Milli)
                {
                    locationX = UnitConverter.LocationMilliXPerTenToX(conditionSetter.PrintLocationX);
                }
                else
                {
                    // Inch positions count tenths of an inch starting from 1, so PrintLocationX 21
                    // gives (21 - 1) / 10.0 = 2.0 inches before conversion to pixels.
                    double val = (conditionSetter.PrintLocationX - 1) / 10.0;
                    locationX = (int)UnitConverter.Instance.TwipsToPixelsX(UnitConverter.Instance.InchToTwips(val));
                }

                // The paper Graphics is disposed after each measurement, once per setter.
                using (Graphics g = m_CurrentItem.Controller.PaperGraphics)
                {
                    int textWidth = ItemTools.GetTextItemWidth(g, m_CurrentItem, textLen);

                    // Fails when the title would end past the limit: for example, a limit of 1440,
                    // a start of 192 and a width of 1300 sum to 1492, which is rejected.
                    if (logWide < textWidth + locationX)
                    {
                        TormetoMessageBox.ShowExclamation(this, "用紙内に収まりません。", Text);
                        conditionSetter.Focus();
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 入力された題名を検証します。
        /// </summary>
        /// <param name="conditionSetter">題名</param>
        /// <returns>検証結果</returns>
        private bool ValiadateTitle(TitleConditionSetter conditionSetter)
        {
            // #が入力されていないかの判定
            if (conditionSetter.TitleKind == TitleKind.Tax && conditionSetter.SyohizeiHyojiHoho == SyohizeiHyojiHoho.Gokei)
            {
                // Only a tax setter whose display method is Gokei is checked, and for it a "#" in
                // the title is refused; every other setter passes this check.
                if (conditionSetter.TitleText.TrimEnd().Contains("#"))
                {
                    string message = "税率を印字しないため「#」は入力できません。";
                    TormetoMessageBox.ShowExclamation(this, message, Text);
                    conditionSetter.FocusTitle();
                    return false;
                }
                else
                {
                    return true;
                }
            }
            return true;
        }
        #endregion

        #region 表示時の処理

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Width is the panel plus 24, giving a 12-pixel margin on each side since the panel
            // sits at x 12; height adds the panel top, the button height and 24, so a 444×200
            // panel gives 468 by 12 + 200 + 22 + 24 = 258.
            ClientSize = new Size(FlowLayoutPanelBase.Width + 24, FlowLayoutPanelBase.Location.Y + FlowLayoutPanelBase.Height + ButtonOK.Height + 24);
            // Relies on at least one setter existing, which every handled row kind provides; the
            // first one gets the initial focus.
            m_TitleConditionSetterList[0].Select();
        }

        /// <summary>
        /// 合計設定をフォーム上の項目に設定します。
        /// </summary>
        private void SetFormItemValues()
        {
            for (int i = 0; i < m_TitleConditionSetterList.Count; i++)
            {
                // Values are copied by position, pairing each setter with the record at the same
                // index.
                m_TitleConditionSetterList[i].Print = m_TitleRecordList[i].Print;
                m_TitleConditionSetterList[i].PrintLocationX = m_TitleRecordList[i].PrintLocationX;
                m_TitleConditionSetterList[i].TitleText = m_TitleRecordList[i].Text;
                m_TitleConditionSetterList[i].TitleText2 = m_TitleRecordList[i].Text2;
                m_TitleConditionSetterList[i].TitleText3 = m_TitleRecordList[i].Text3;
                m_TitleConditionSetterList[i].SyohizeiHyojiHoho = m_TitleRecordList[i].SyohizeiHyojiHoho;
            }

            // The yen checkbox exists only for total and tax-rate rows, so it is read only then;
            // its state comes from the first record alone.
            if ((m_SelectedRowKind == TitleRowKind.Total) || (m_SelectedRowKind == TitleRowKind.Zeiritsu))
            {
                CheckBoxPrintYen.Checked = m_TitleRecordList[0].PrintYen;
            }
        }
        #endregion

        /// <summary>
        /// フォーム上の項目から合計情報の設定をします。
        /// </summary>
        private void RetrieveFormItemValues()
        {
            for (int i = 0; i < m_TitleConditionSetterList.Count; i++)
            {
                m_TitleRecordList[i].Print = m_TitleConditionSetterList[i].Print;
                m_TitleRecordList[i].PrintLocationX = m_TitleConditionSetterList[i].PrintLocationX;
                // TrimEnd with an empty character array strips trailing white-space, matching the
                // TrimEnd used during validation.
                m_TitleRecordList[i].Text = m_TitleConditionSetterList[i].TitleText.TrimEnd("".ToCharArray());
                m_TitleRecordList[i].Text2 = m_TitleConditionSetterList[i].TitleText2.TrimEnd("".ToCharArray());
                m_TitleRecordList[i].Text3 = m_TitleConditionSetterList[i].TitleText3.TrimEnd("".ToCharArray());
                m_TitleRecordList[i].SyohizeiHyojiHoho = m_TitleConditionSetterList[i].SyohizeiHyojiHoho;
            }

            if ((m_SelectedRowKind == TitleRowKind.Total) || (m_SelectedRowKind == TitleRowKind.Zeiritsu))
            {
                // The single checkbox value is written to every record in the list, not only to
                // the first one that SetFormItemValues read it from.
                m_TitleRecordList.ForEach(title => title.PrintYen = CheckBoxPrintYen.Checked);
            }

            return;
        }
    }
}
