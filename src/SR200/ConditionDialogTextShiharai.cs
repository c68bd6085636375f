/*
 * Configures the condition dialog for one Shiharai text item, adding item-specific controls to the
 * base text condition dialog. CreateConditionSetter picks setters by the item's type and revision
 * number. It may also add totalize check boxes, a totals-or-rate radio group and a title group,
 * and wires handlers that write each change into m_ModifiedItemText, the clone made by CloneItem.
 * SetFormItemValuesCore loads the clone and the title records into those controls, and the
 * validation overrides check totals and paper fit. RetrieveFormItemValuesCore then copies accepted
 * values onto the selected item and the title records, which are addressed in blocks of 22 slots
 * per item Order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using TORMETO.BaseFramework;
using TORMETO.Controls;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.UIParts.CheckBox;

namespace TORMETO.Kon.Client.Format.SR200
{
    public class ConditionDialogTextShiharai : ConditionDialogText
    {
        #region [Member]
        /// <summary>
        /// 項目にタイトルをセットしたか
        /// </summary>
        private bool m_SetTitleFlag;
        /// <summary>
        /// 集計条件のチェックボックス
        /// </summary>
        private KonMultiCheckBox MultiCheckBoxTotalizeCondition;
        /// <summary>
        /// 印字行の入力・選択
        /// </summary>
        private ConditionSetter ConditionSetterPrintRow;
        /// <summary>
        /// 範囲の印字位置Ｘ
        /// </summary>
        private ConditionSetter ConditionSetterTitlePrintLocationX;
        /// <summary>
        /// 範囲の印字内容
        /// </summary>
        private ConditionSetter ConditionSetterTitleText;
        /// <summary>
        /// 現金
        /// </summary>
        private ConditionSetter ConditionSetterKindGenkin;
        /// <summary>
        /// 小切手
        /// </summary>
        private ConditionSetter ConditionSetterKindKogitte;
        /// <summary>
        /// 振込
        /// </summary>
        private ConditionSetter ConditionSetterKindFurikomi;
        /// <summary>
        /// 手形
        /// </summary>
        private ConditionSetter ConditionSetterKindTegata;
        /// <summary>
        /// 相殺
        /// </summary>
        private ConditionSetter ConditionSetterKindSousai;
        /// <summary>
        /// 値引
        /// </summary>
        private ConditionSetter ConditionSetterKindNebiki;
        /// <summary>
        /// その他
        /// </summary>
        private ConditionSetter ConditionSetterKindSonota;
        /// <summary>
        /// 電債
        /// </summary>
        private ConditionSetter ConditionSetterKindDensai;
        /// <summary>
        /// 出力内容（合計）
        /// </summary>
        private TormetoRadioButton RadioButtonGokei;
        /// <summary>
        /// 出力内容（税率別）
        /// </summary>
        private TormetoRadioButton RadioButtonZeiritsu;
        /// <summary>
        /// 出力内容GroupBox
        /// </summary>
        private TormetoGroupBox GroupBoxContents;
        /// <summary>
        /// 項目タイトルGroupBox
        /// </summary>
        private TormetoGroupBox GroupBoxTitle;
        /// <summary>
        /// Holds the designer components; it is only created by InitializeComponent, so it stays
        /// null when the item constructor is used, and Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 選択アイテム情報（プロパティ）
        /// </summary>
        private FormatItemTextShiharai SelectedItem { get { return m_SelectedItemText as FormatItemTextShiharai; } }
        /// <summary>
        /// 修正アイテム情報
        /// </summary>
        private FormatItemTextShiharai ModifiedItem { get { return m_ModifiedItemText as FormatItemTextShiharai; } }
        /// <summary>
        /// ページ情報クラス（プロパティ）
        /// </summary>
        private PageSettingsShiharai PageSettings { get { return m_PageSettings as PageSettingsShiharai; } }

        /// <summary>
        /// 倍率の上限値
        /// </summary>
        protected override int DigitNumericMaxValue
        {
            // The magnification range depends on the page format, and the three Digit properties
            // below must change together: PageAndTotal allows 5 to 11 with two input digits, every
            // other format allows 1 to 5 with one digit.
            get
            {
                if (PageFormatType == Output.PageFormat.PageAndTotal)
                {
                    // Upper bound for PageAndTotal; it needs the two-digit input length returned
                    // by DigitNumericLimitLength.
                    return 11;
                }
                // Any other page format gets the single-digit upper bound of 5.
                return 5;
            }
        }

        /// <summary>
        /// 倍率の下限値を取得します
        /// </summary>
        protected override int DigitNumericMinValue
        {
            get
            {
                if (PageFormatType == Output.PageFormat.PageAndTotal)
                {
                    // Lower bound for PageAndTotal, so the range there is 5 to 11.
                    return 5;
                }
                // Other formats start at 1, so the range is 1 to 5.
                return 1;
            }
        }

        /// <summary>
        /// 倍率の入力制限数
        /// </summary>
        protected override int DigitNumericLimitLength
        {
            get
            {
                if (PageFormatType == Output.PageFormat.PageAndTotal)
                {
                    // Two digits are needed because the PageAndTotal upper bound is 11.
                    return 2;
                }
                return 1;
            }
        }

        /// <summary>
        /// 頁枝番タグか
        /// </summary>
        protected override bool IsPageEdabanItem
        {
            get
            {
                // True only for a Header item whose revision number is PageNoSub. The same case
                // makes CreateConditionSetterHeader call CreateConditionSetterPageEdaban, so both
                // checks key off the same item.
                if (SelectedItem.ItemType == ShiharaiItemType.Header && SelectedItem.GetItemRevNo() == (int)ShiharaiItemHeader.PageNoSub)
                {
                    return true;
                }
                return false;
            }
        }

        #endregion

        #region [初期化メソッド]
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConditionDialogTextShiharai()
        {
            // Only this constructor runs InitializeComponent. The item constructor passes null as
            // the base's second argument and leaves components unset.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="item">テキストのフォーマットアイテム</param>
        /// <param name="titleController">外部控え場所情報</param>
        public ConditionDialogTextShiharai(FormatItemTextShiharai item, TitleRecordData titleController)
            : base(item, null, titleController)
        {
        }
        #endregion

        #region [メッソド]

        /// <summary>
        /// 複製
        /// </summary>
        protected override void CloneItem()
        {
            // The dialog edits a clone, so handlers can change m_ModifiedItemText freely while the
            // selected item only receives values in RetrieveFormItemValuesCore. ModifiedItem and
            // SelectedItem are as-casts over these two fields, so the clone must be a
            // FormatItemTextShiharai for the Shiharai members to be reachable.
            m_ModifiedItemText = m_SelectedItemText.Clone() as FormatItemTextShiharai;
        }

        /// <summary>
        /// コンディションセッターの作成
        /// </summary>
        protected override void CreateConditionSetter()
        {
            // The base setters are created first because the per-type code below adjusts or
            // removes some of them, such as ConditionSetterDigit for Kind.
            base.CreateConditionSetter();

            // The totalize box and the output-content group are inserted before the per-type
            // setters. Each insertion goes just before the last control in flowLayoutPanel1, so
            // this call order fixes the visual order: totalize box, then content group, then a
            // title group if the item gets one.
            if (SelectedItem.TotalizeConditionCollectionEnabled)
            {
                this.InitTotalizeMultiCheckBox();
            }
            if (SelectedItem.InjiNaiyoEnabled)
            {
                this.InitRadioButtonContents();
            }

            // The item type picks one builder. Each builder adds setters to
            // m_PrintConditionSetterList or m_EditTypeConditionSetterList and registers combo
            // handlers that write into the modified item; types not listed keep only the base
            // setters.
            switch (SelectedItem.ItemType)
            {
                case ShiharaiItemType.Header:
                    // Header items are then split by revision number in
                    // CreateConditionSetterHeader.
                    CreateConditionSetterHeader();
                    break;
                case ShiharaiItemType.Mirror:
                    // Mirror items get no extra setters from this builder; they may still have the
                    // totalize box added above.
                    this.CreateConditionSetterMirror();
                    break;
                case ShiharaiItemType.Detail:
                    // Detail items have the most variants, including title groups and print-row
                    // selectors.
                    CreateConditionSetterDetail();
                    break;
                case ShiharaiItemType.FixText:
                    // Fixed text always gets the same single page-scope choice.
                    CreateConditionSetterFixText();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 配置タグ枠用のコンディションセッター作成
        /// </summary>
        private void CreateConditionSetterHeader()
        {
            // The revision number is cast to the header enum. Cases that add nothing, including
            // the explicit list near the end, leave the item with base setters only.
            switch ((ShiharaiItemHeader)SelectedItem.GetItemRevNo())
            {
                case ShiharaiItemHeader.Keisyou:
                    // Two-entry choice whose index is stored directly in PrintCondition1, because
                    // ValueExchangePrintCondition1 returns false for every header item.
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "印字位置";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[]{"固定印字",
                                                                                  "自動配置"};

                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    // Setters in the print list are laid out and read by the base dialog alongside
                    // the base print conditions.
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    break;

                case ShiharaiItemHeader.ShiharaiTel:
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "番号印字時の編集";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[]{"番号のみ印字",
                                                                                  "表題(TEL:)を印字"};

                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    break;

                case ShiharaiItemHeader.ShiharaiFax:
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "番号印字時の編集";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[]{"番号のみ印字",
                                                                                  "表題(FAX:)を印字"};

                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    break;

                case ShiharaiItemHeader.ShimeCode:
                    // For ShimeCode, PrintCondition1SelectedIndexChangedCore also rewrites Digit
                    // when this changes: index 0 sets Digit to 2 and any of the three bracket
                    // styles sets it to 4.
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "コードの編集";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[]{"しない",
                                                                                  "( )編集",
                                                                                  "[ ]編集",
                                                                                  "< >編集"};

                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    break;

                case ShiharaiItemHeader.Title:
                    // The four title text boxes go into the edit-type list. Their text is loaded
                    // by SetFormItemValuesTitle and saved by RetrieveFormItemValuesTitle at
                    // offsets 13 to 16 of the item's 22-slot title block, in this order.
                    this.ConditionSetterTitle1 = new ConditionSetter(UseControlKind.TextBox);
                    this.ConditionSetterTitle1.LabelHeaderText = "1面 印字内容(&J)";
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterTitle1);

                    this.ConditionSetterTitle2 = new ConditionSetter(UseControlKind.TextBox);
                    this.ConditionSetterTitle2.LabelHeaderText = "2面 印字内容(&K)";
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterTitle2);

                    this.ConditionSetterTitle3 = new ConditionSetter(UseControlKind.TextBox);
                    this.ConditionSetterTitle3.LabelHeaderText = "3面 印字内容(&L)";
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterTitle3);

                    this.ConditionSetterTitle4 = new ConditionSetter(UseControlKind.TextBox);
                    this.ConditionSetterTitle4.LabelHeaderText = "4面 印字内容(&M)";
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterTitle4);
                    break;

                case ShiharaiItemHeader.PageNoSub:
                    // The page-number sub item is built by a shared method; IsPageEdabanItem
                    // reports true for the same case.
                    this.CreateConditionSetterPageEdaban();
                    break;

                case ShiharaiItemHeader.ZeiUchiwake:
                case ShiharaiItemHeader.ZeiUchiwakeGokei:
                    // For both tax-breakdown header items, the row count is a numeric box limited
                    // to 2 through 10 with two input digits. Its value reaches PrintCondition1
                    // only when the box is validated, through
                    // PrintCondition1NumericUpDownValidated, not on every change.
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.NumericUpDown);
                    this.ConditionSetterPrintCondition1.NumericUpDownValidated += new System.EventHandler(this.PrintCondition1NumericUpDownValidated);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "行数(&J)";
                    this.ConditionSetterPrintCondition1.UnitText = "行";
                    this.ConditionSetterPrintCondition1.Enabled = true;
                    this.ConditionSetterPrintCondition1.NumericLimitLength = 2;
                    this.ConditionSetterPrintCondition1.NumericMaxValue = 10;
                    this.ConditionSetterPrintCondition1.NumericMinValue = 2;
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    // The page choice stores the raw index in PrintCondition2, one of 0, 1 or 2 in
                    // the order of the three entries.
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "内容を印字する頁";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[]{"先頭頁に印字",
                                                                                  "全頁に印字",
                                                                                  "最終頁に印字"};

                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    break;

                case ShiharaiItemHeader.ShiharaiZip:
                case ShiharaiItemHeader.ShiharaiAddress1:
                case ShiharaiItemHeader.ShiharaiAddress2:
                case ShiharaiItemHeader.ShiharaisakiKigyoCode1:
                case ShiharaiItemHeader.ShiharaisakiKigyoCode2:
                // Address, zip and code items have nothing extra beyond the base setters.
                case ShiharaiItemHeader.ShiharaisakiHojinBango:
                    // 処理なし
                    break;

                // Unknown header revision numbers are ignored rather than raising an error.
                default:
                    break;
            }
        }

        /// <summary>
        /// ミラー用のコンディションセッター作成
        /// </summary>
        private void CreateConditionSetterMirror()
        {
        }

        /// <summary>
        /// 明細用のコンディションセッター作成
        /// </summary>
        private void CreateConditionSetterDetail()
        {
            // Each detail case decides which setters exist. SetFormItemValuesCore, the validation
            // methods and RetrieveFormItemValuesCore dereference some of them later, so a case
            // that stops creating one must be excluded there too.
            switch ((ShiharaiItemDetail)SelectedItem.GetItemRevNo())
            {
                
                case ShiharaiItemDetail.Price:
                    // Amount editing maps index 0 to no editing and 1 to 3 to the three bracket
                    // styles. The index is stored unchanged, since Price is not in
                    // ValueExchangePrintCondition1.
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "金額印字時の編集";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[]{"しない",
                                                                                  "( )編集",
                                                                                  "[ ]編集",
                                                                                  "< >編集"};

                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    break;

                case ShiharaiItemDetail.Seisanbi1:
                case ShiharaiItemDetail.Seisanbi2:
                case ShiharaiItemDetail.Seisanbi3:
                    // The three date items share one date choice and also get a print-row selector
                    // with access key P.
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "印字する日付(&O)";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[]{"精算日",
                                                                                  "仕入日"};

                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    // InitConditionSetterPrintRow creates a new ConditionSetterPrintRow on each
                    // call, and its selection is saved as the zero-based PrintRow.
                    this.InitConditionSetterPrintRow("P");
                    break;

                case ShiharaiItemDetail.ShiireDenpyouNo:
                case ShiharaiItemDetail.SerialNumber:
                case ShiharaiItemDetail.Color:
                case ShiharaiItemDetail.Size:
                case ShiharaiItemDetail.Unit:
                case ShiharaiItemDetail.ShiirePrice:
                case ShiharaiItemDetail.Remark:
                case ShiharaiItemDetail.Zeiku:
                case ShiharaiItemDetail.ZeikomiKu:
                case ShiharaiItemDetail.MeisaiSotozei:
                case ShiharaiItemDetail.MeisaiUchizei:
                case ShiharaiItemDetail.DenpyouNoSub:
                case ShiharaiItemDetail.ProductCode2:
                case ShiharaiItemDetail.ProductCode3:
                case ShiharaiItemDetail.TaniKubun:
                case ShiharaiItemDetail.TaniKubun1Unit:
                case ShiharaiItemDetail.TaniComment:
                case ShiharaiItemDetail.LotYukoKigen:
                    // These items only get the print-row selector. Passing an empty mnemonic
                    // produces the label without an access key.
                    this.InitConditionSetterPrintRow(string.Empty);
                    break;

                case ShiharaiItemDetail.ProductName:
                    // The print row takes access key O here, leaving R for the product-name choice
                    // below.
                    this.InitConditionSetterPrintRow("O");

                    this.ConditionSetterDigit.NumericLimitLength = 3;
                    // The magnification box is narrowed to 1 through one less than the item's
                    // digit count, never below 1. Digit 5 gives a maximum of 4, while Digit 1 and
                    // Digit 2 both give 1.
                    this.ConditionSetterDigit.NumericMaxValue = Math.Max(SelectedItem.Digit - 1, 1);
                    this.ConditionSetterDigit.NumericMinValue = 1;

                    // The second entry is the caption held in BaseSetting.ProductName2, so that
                    // entry's text follows the base setting rather than a fixed string.
                    this.ConditionSetterPrintCondition4 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition4.LabelHeaderText = "印字する商品名(&R)";
                    this.ConditionSetterPrintCondition4.ComboItems = new string[] { "商品名",
                                                                                    this.SelectedItem.BaseSetting.ProductName2 };

                    this.ConditionSetterPrintCondition4.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition4_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition4);
                    break;

                case ShiharaiItemDetail.ProductName2:
                    // Same digit narrowing as ProductName, but the print row has no access key and
                    // there is no product-name choice.
                    this.InitConditionSetterPrintRow(string.Empty);

                    this.ConditionSetterDigit.NumericLimitLength = 3;
                    this.ConditionSetterDigit.NumericMaxValue = Math.Max(SelectedItem.Digit - 1, 1);
                    this.ConditionSetterDigit.NumericMinValue = 1;
                    break;

                case ShiharaiItemDetail.Irisuu:
                case ShiharaiItemDetail.HakoSuu:
                    // The decimal-zero choice goes into the edit-type list rather than the print
                    // list, and its index is stored directly as PrintCondition2.
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[]{"印字する",
                                                                                  "データに合わせる"};

                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition2);

                    this.InitConditionSetterPrintRow(string.Empty);
                    break;

                case ShiharaiItemDetail.ProductCode:
                    // ProductCode gets three combos and a print row with key R. Changes to the
                    // first combo also adjust Digit in PrintCondition1SelectedIndexChangedCore,
                    // adding or removing 2 when switching between no editing and a bracket style.
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "コードの編集(&O)";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[]{"しない",
                                                                                  "( )編集",
                                                                                  "[ ]編集",
                                                                                  "< >編集"};

                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "印字する商品コード(&P)";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[]{"自社コード",
                                                                                  "先方コード",
                                                                                  "先方コード優先"};

                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);

                    this.ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition3.LabelHeaderText = "一般商品以外の印字(&Q)";
                    this.ConditionSetterPrintCondition3.ComboItems = new string[]{"する",
                                                                                  "しない"};

                    this.ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition3);

                    // Access key R is free here because ProductCode's combos use O, P and Q.
                    this.InitConditionSetterPrintRow("R");
                    break;

                case ShiharaiItemDetail.Amount:
                    // ValueExchangePrintCondition1 returns true for Amount, so this two-entry
                    // combo stores inverted values: index 0 (する) is saved as PrintCondition1 1,
                    // and index 1 (しない) as 0.
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "値引率の印字";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[]{"する",
                                                                                  "しない"};

                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[]{"印字する",
                                                                                  "データに合わせる"};

                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition2);

                    // Amount's print row uses key P, after the O-free discount choice and the
                    // decimal-zero choice.
                    this.InitConditionSetterPrintRow("P");
                    break;

                case ShiharaiItemDetail.UnitPrice:
                case ShiharaiItemDetail.Product1:
                case ShiharaiItemDetail.Product2:
                case ShiharaiItemDetail.Product3:
                case ShiharaiItemDetail.Stocks1:
                case ShiharaiItemDetail.Stocks2:
                case ShiharaiItemDetail.Stocks3:
                case ShiharaiItemDetail.TaniKubun1Amount:
                    // Quantity and price items share the decimal-zero choice plus an unlabeled
                    // print-row selector.
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[]{"印字する",
                                                                                  "データに合わせる"};

                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition2);

                    this.InitConditionSetterPrintRow(string.Empty);
                    break;

                case ShiharaiItemDetail.ShiireTekiyou:
                    // The index is stored as-is in PrintCondition1, because ShiireTekiyou is not
                    // inverted.
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "印字する内容";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[]{"仕入摘要",
                                                                                  "スポット仕入先名優先"};

                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    break;

                case ShiharaiItemDetail.DenpyouTotal:
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "金額印字時の編集";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[]{"しない",
                                                                                  "( )編集",
                                                                                  "[ ]編集",
                                                                                  "< >編集"};

                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    // Only the Hinmei page style adds the ruling choice. The access key (&O) is
                    // appended to the first label only then, so other styles show that label
                    // without a key.
                    if (this.PageSettings.PageStyle == Style.Hinmei)
                    {
                        this.ConditionSetterPrintCondition1.LabelHeaderText += "(&O)";
                        // 移動行追加
                        this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterPrintCondition2.LabelHeaderText = "前行に罫線を印字(&W)";
                        this.ConditionSetterPrintCondition2.ComboItems = new string[]{"しない",
                                                                                      "する"};

                        this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                        // In Hinmei style this becomes the second print condition, stored directly
                        // in PrintCondition2.
                        this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    }
                    break;

                case ShiharaiItemDetail.DenpyouShouhizei:
                    // The title group is built before the combos. SetFormItemValuesCore and
                    // RetrieveFormItemValuesCore read and write this item's title at offset 7 of
                    // its block.
                    this.InitConditionSetterTitle();

                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "金額印字時の編集";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[]{"しない",
                                                                                  "( )編集",
                                                                                  "[ ]編集",
                                                                                  "< >編集"};

                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    if (this.PageSettings.PageStyle == Style.Hinmei)
                    {
                        // Here the appended key is U, which matches the &O to &U swap
                        // InitingBaseCore applies to the group caption for this item.
                        this.ConditionSetterPrintCondition1.LabelHeaderText += "(&U)";
                        // 移動行追加
                        this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterPrintCondition2.LabelHeaderText = "前行に罫線を印字(&W)";
                        this.ConditionSetterPrintCondition2.ComboItems = new string[]{"しない",
                                                                                      "する"};

                        this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                        this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    }
                    break;

                case ShiharaiItemDetail.NyukaTotal:
                case ShiharaiItemDetail.Total1:
                case ShiharaiItemDetail.Total2:
                case ShiharaiItemDetail.Total3:
                case ShiharaiItemDetail.Total4:
                    // Totals get the title group at offsets 8 to 12 of the block, by item. Unlike
                    // the two items above, they always get the ruling choice, whatever the page
                    // style.
                    this.InitConditionSetterTitle();

                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "金額印字時の編集(&U)";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[]{"しない",
                                                                                  "( )編集",
                                                                                  "[ ]編集",
                                                                                  "< >編集"};

                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "前行に罫線を印字(&W)";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[]{"しない",
                                                                                  "する"};

                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    // The ruling choice is stored directly in PrintCondition2: 0 for しない, 1 for
                    // する.
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    break;
                // NyukaName's first combo is inverted by ValueExchangePrintCondition1, so index 0
                // (する) is stored as 1. The content choice below stores its index directly, from 0
                // to 2.
                case ShiharaiItemDetail.NyukaName:
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "先頭に■を印字(&O)";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[]{"する",
                                                                                  "しない"};

                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "印字する内容(&K)";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[]{"名称１と２",
                                                                                  "名称１のみ",
                                                                                  "名称２のみ"};

                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    break;

                case ShiharaiItemDetail.Kind:
                    // Kind sets the magnification box minimum to 0 and removes the box from the
                    // edit list. It then adds eight text boxes of up to 36 characters each, one
                    // per payment method.
                    this.ConditionSetterDigit.NumericMinValue = 0;
                    this.m_EditTypeConditionSetterList.Remove(this.ConditionSetterDigit);

                    // The eight texts are not kept on the item. SetFormItemValuesKind reads them
                    // from the title records, and RetrieveFormItemValuesKind writes them back, at
                    // offsets 0 to 6 and 21 of the item's block, in the order these boxes are
                    // created.
                    this.ConditionSetterKindGenkin = new ConditionSetter(UseControlKind.TextBox);
                    this.ConditionSetterKindGenkin.TextBoxLimitLength = 36;
                    this.ConditionSetterKindGenkin.LabelHeaderText = "印字内容 現 金(&F)";
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterKindGenkin);

                    this.ConditionSetterKindKogitte = new ConditionSetter(UseControlKind.TextBox);
                    this.ConditionSetterKindKogitte.TextBoxLimitLength = 36;
                    this.ConditionSetterKindKogitte.LabelHeaderText = "　　　　 小切手(&G)";
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterKindKogitte);

                    this.ConditionSetterKindFurikomi = new ConditionSetter(UseControlKind.TextBox);
                    this.ConditionSetterKindFurikomi.TextBoxLimitLength = 36;
                    this.ConditionSetterKindFurikomi.LabelHeaderText = "　　　　 振 込(&H)";
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterKindFurikomi);

                    this.ConditionSetterKindTegata = new ConditionSetter(UseControlKind.TextBox);
                    this.ConditionSetterKindTegata.TextBoxLimitLength = 36;
                    this.ConditionSetterKindTegata.LabelHeaderText = "　　　　 手 形(&I)";
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterKindTegata);

                    this.ConditionSetterKindSousai = new ConditionSetter(UseControlKind.TextBox);
                    this.ConditionSetterKindSousai.TextBoxLimitLength = 36;
                    this.ConditionSetterKindSousai.LabelHeaderText = "　　　　 相 殺(&J)";
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterKindSousai);

                    this.ConditionSetterKindNebiki = new ConditionSetter(UseControlKind.TextBox);
                    this.ConditionSetterKindNebiki.TextBoxLimitLength = 36;
                    this.ConditionSetterKindNebiki.LabelHeaderText = "　　　　 値 引(&K)";
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterKindNebiki);

                    this.ConditionSetterKindSonota = new ConditionSetter(UseControlKind.TextBox);
                    this.ConditionSetterKindSonota.TextBoxLimitLength = 36;
                    this.ConditionSetterKindSonota.LabelHeaderText = "　　　　 その他(&L)";
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterKindSonota);

                    this.ConditionSetterKindDensai = new ConditionSetter(UseControlKind.TextBox);
                    this.ConditionSetterKindDensai.TextBoxLimitLength = 36;
                    this.ConditionSetterKindDensai.LabelHeaderText = "　　　　 電 債(&M)";
                    // The eighth box is electronic claims (電債), stored at offset 21 rather than 7;
                    // the Kind load and save methods skip the slots in between.
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterKindDensai);
                    break;

                case ShiharaiItemDetail.Zeiritsu:
                    // Zeiritsu builds the unit setter, a decimal-zero choice, a print row with key
                    // P and the reduced-rate mark setter with key Q. RetrieveFormItemValuesCore
                    // later checks PrintCondition1 and PrintCondition3 against Digit for this
                    // item.
                    this.InitializeZeiritsuTaniSetter();

                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[]{"印字する",
                                                                                  "データに合わせる"};

                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition2);

                    this.InitConditionSetterPrintRow("P");

                    this.InitializeZeiritsuKeigenMarkSetter("Q");
                    break;

                case ShiharaiItemDetail.LotNo:
                    // LotNo's bracket choice also resets Digit in
                    // PrintCondition1SelectedIndexChangedCore: the system lot-number length for
                    // index 0, and that length plus 2 for any bracket style.
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "コードの編集(&O)";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "しない",
                                                                                    "( )編集",
                                                                                    "[ ]編集",
                                                                                    "< >編集" };

                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    this.InitConditionSetterPrintRow("P");
                    break;

                case ShiharaiItemDetail.ZeiUchiwake:
                    // The detail tax-breakdown item only gets a blank-line choice, stored directly
                    // as PrintCondition2.
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "前行に空行を印字(&W)";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[]{"しない",
                                                                                  "する"};

                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    break;

                // Detail revision numbers not listed keep only the base setters.
                default:
                    break;
            }
        }

        /// <summary>
        /// 固定文用のコンディションセッター作成
        /// </summary>
        private void CreateConditionSetterFixText()
        {
            // Fixed text always gets one page-scope choice, and the index (0 to 2) is stored
            // directly in PrintCondition1.
            this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
            this.ConditionSetterPrintCondition1.LabelHeaderText = "内容を印字する頁";
            this.ConditionSetterPrintCondition1.ComboItems = new string[]{"全頁に印字する",
                                                                          "鏡部印字頁のみ",
                                                                          "【控】支払明細書のみ"};

            // The same handler serves every first condition, so the inversion and the Digit
            // adjustments are decided inside it by item type.
            this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new System.EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
            this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
        }

        /// <summary>
        /// ConditionSetterのコンボボックスの値が変化した時の処理を行います
        /// </summary>
        private void ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender is the combo inside the setter, and its SelectedIndex drives both the
            // Digit adjustment and the stored value.
            TormetoComboBox comboBox = sender as TormetoComboBox;
            // The core step must run before PrintCondition1 is reassigned. For ProductCode it
            // compares the new index with the old stored value to decide whether to add or remove
            // 2 digits.
            this.PrintCondition1SelectedIndexChangedCore(comboBox);

            if (this.ValueExchangePrintCondition1() == true)
            {
                // The inversion suits two-entry combos: index 0 is stored as 1 and index 1 as 0.
                this.m_ModifiedItemText.PrintCondition1 = 1 - comboBox.SelectedIndex;
            }
            else
            {
                // Every other item stores the index unchanged.
                this.m_ModifiedItemText.PrintCondition1 = comboBox.SelectedIndex;
            }

            // 変更された項目をFormItemに反映します
            this.SetFormItemValues();
        }

        /// <summary>
        /// 印字条件1の反転表示が必要か
        /// </summary>
        /// <returns></returns>
        protected override bool ValueExchangePrintCondition1()
        {
            // Only detail items can be inverted. The three listed revision numbers return true;
            // every other item and type returns false.
            if (this.SelectedItem.ItemType == ShiharaiItemType.Detail)
            {
                switch ((ShiharaiItemDetail)this.SelectedItem.GetItemRevNo())
                {
                    case ShiharaiItemDetail.Amount:
                    case ShiharaiItemDetail.TaniKubun1Amount:
                    case ShiharaiItemDetail.NyukaName:
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// ConditionSetter_PrintCondition1_ComboBoxSelectedIndexChangedで共通処理をする
        /// </summary>
        private void PrintCondition1SelectedIndexChangedCore(TormetoComboBox comboBox)
        {
            // Only ShimeCode, ProductCode and LotNo change Digit when the first condition changes;
            // for every other item this method does nothing.
            switch (this.SelectedItem.ItemType)
            {
                case ShiharaiItemType.Header:
                    switch ((ShiharaiItemHeader)this.SelectedItem.GetItemRevNo())
                    {
                        case ShiharaiItemHeader.ShimeCode:
                            // Index 0 (no editing) gives 2 digits and any bracket style gives 4,
                            // whatever Digit was before.
                            if (comboBox.SelectedIndex == 0)
                            {
                                this.m_ModifiedItemText.Digit = 2;
                            }
                            else
                            {
                                this.m_ModifiedItemText.Digit = 4;
                            }
                            break;
                    }
                    break;

                case ShiharaiItemType.Mirror:
                case ShiharaiItemType.Detail:
                    // Mirror and Detail share this branch, and the revision number is read as a
                    // detail enum for both.
                    switch ((ShiharaiItemDetail)this.SelectedItem.GetItemRevNo())
                    {
                        case ShiharaiItemDetail.ProductCode:
                            // Trace: with Digit 6 and stored condition 0, choosing index 2 adds 2
                            // to give 8. Returning to index 0 while the stored value is 2 gives
                            // max(8 - 2, 1) = 6. Switching between two bracket styles leaves Digit
                            // unchanged, because the old value and the new index are both nonzero.
                            if (comboBox.SelectedIndex == 0)
                            {
                                if (this.m_ModifiedItemText.PrintCondition1 != 0)
                                {
                                    // The floor of 1 keeps Digit positive: Digit 2 going back to
                                    // no editing becomes 1, not 0.
                                    this.m_ModifiedItemText.Digit = Math.Max(m_ModifiedItemText.Digit - 2, 1);
                                }
                            }
                            else
                            {
                                if (this.m_ModifiedItemText.PrintCondition1 == 0)
                                {
                                    this.m_ModifiedItemText.Digit += 2;
                                }
                            }
                            break;

                        case ShiharaiItemDetail.LotNo:
                            if (comboBox.SelectedIndex == 0)
                            {
                                // Digit is set from the system lot-number length, not adjusted, so
                                // repeated changes cannot drift. With a length of 10, index 0
                                // gives 10 and any bracket style gives 12.
                                this.m_ModifiedItemText.Digit = this.m_ModifiedItemText.BaseSetting.BESysInfo.LotNoKeta;
                            }
                            else
                            {
                                this.m_ModifiedItemText.Digit = this.m_ModifiedItemText.BaseSetting.BESysInfo.LotNoKeta + 2;
                            }
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// ConditionSetterのコンボボックスの値が変化した時の処理を行います
        /// </summary>
        private void ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // PrintCondition2 is always stored as the raw index; no item inverts it.
            TormetoComboBox comboBox = sender as TormetoComboBox;
            this.m_ModifiedItemText.PrintCondition2 = comboBox.SelectedIndex;

            // 変更された項目をFormItemに反映します
            this.SetFormItemValues();
        }

        /// <summary>
        /// ConditionSetterのコンボボックスの値が変化した時の処理を行います
        /// </summary>
        private void ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // NyukaName is the only item whose third condition is inverted, which matches
            // ValueExchangePrintCondition3.
            if (this.SelectedItem.ItemType == ShiharaiItemType.Detail && this.SelectedItem.GetItemRevNo() == (int)ShiharaiItemDetail.NyukaName)
            {
                this.m_ModifiedItemText.PrintCondition3 = 1 - (sender as TormetoComboBox).SelectedIndex;
            }
            else
            {
                // Other items store the third condition's index directly, as for ProductCode's
                // non-general-item choice.
                this.m_ModifiedItemText.PrintCondition3 = (sender as TormetoComboBox).SelectedIndex;
            }

            // 変更された項目をFormItemに反映します
            this.SetFormItemValues();
        }

        /// <summary>
        /// 印字条件3の反転表示が必要か
        /// </summary>
        /// <returns></returns>
        protected override bool ValueExchangePrintCondition3()
        {
            // This must stay in step with the inversion in
            // ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged.
            if (this.SelectedItem.ItemType == ShiharaiItemType.Detail && this.SelectedItem.GetItemRevNo() == (int)ShiharaiItemDetail.NyukaName)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 集計条件のコントロールを作成します
        /// </summary>
        private void InitTotalizeMultiCheckBox()
        {
            TORMETO.Controls.TormetoMultiCheckBox.ItemCollection items = this.CreateItemCollection();
            // An empty list means no box is built and MultiCheckBoxTotalizeCondition stays null.
            if (items.Count == 0)
            {
                // 何も項目がなければやる必要はない
                return;
            }
            // Three columns by default, and five for Total1 to Total4 so their five conditions fit
            // one row.
            int colCnt = 3;
            if (this.SelectedItem.ItemType == ShiharaiItemType.Detail)
            {
                switch ((ShiharaiItemDetail)this.SelectedItem.GetItemRevNo())
                {
                    case ShiharaiItemDetail.Total1:
                    case ShiharaiItemDetail.Total2:
                    case ShiharaiItemDetail.Total3:
                    case ShiharaiItemDetail.Total4:
                        colCnt = 5;
                        break;
                }
            }

            // The box is created only here, so every later use of MultiCheckBoxTotalizeCondition
            // depends on this path having run with a non-empty list.
            MultiCheckBoxTotalizeCondition = new KonMultiCheckBox();
            this.MultiCheckBoxTotalizeCondition.Text = "集計条件";
            this.MultiCheckBoxTotalizeCondition.LabeledLineVisible = true;
            this.MultiCheckBoxTotalizeCondition.AutoLayout = false;
            this.MultiCheckBoxTotalizeCondition.AutoTextSize = false;
            this.MultiCheckBoxTotalizeCondition.FixColumnCount = colCnt;
            this.MultiCheckBoxTotalizeCondition.Width = this.GroupBoxPrintCondition.Width;
            // Height is 25 plus 22 per row of check boxes. Eight items in three columns take
            // ceil(8/3) = 3 rows, giving 25 + 66 = 91; five items in five columns take one row,
            // giving 47.
            this.MultiCheckBoxTotalizeCondition.Height = 25 + 22 * (int)Math.Ceiling((decimal)items.Count / (decimal)colCnt);
            this.MultiCheckBoxTotalizeCondition.ItemType = System.TypeCode.Boolean;
            this.MultiCheckBoxTotalizeCondition.TabIndex = 121;
            for (int i = 0; i < items.Count; i++)
            {
                this.MultiCheckBoxTotalizeCondition.ItemList.Add(items[i]);
            }
            // Each toggle is saved into ModifiedItem.TotalizeConditionCollection straight away by
            // this handler.
            this.MultiCheckBoxTotalizeCondition.ItemCheckedChanged += new EventHandler<TORMETO.Controls.MultiCheckItemEventArgs>(this.MultiCheckBoxTotalizeCondition_ItemCheckedChanged);

            // The dialog and the flow panel both grow by the box height so the controls below are
            // not clipped. The content and title groups use the same pattern.
            base.Height += this.MultiCheckBoxTotalizeCondition.Height;
            this.flowLayoutPanel1.Height += this.MultiCheckBoxTotalizeCondition.Height;

            // フローレイアウトに追加
            this.flowLayoutPanel1.Controls.Add(this.MultiCheckBoxTotalizeCondition);
            // Adding puts the box last; SetChildIndex then moves it to Count - 2, just before the
            // control that was last before the add.
            this.flowLayoutPanel1.Controls.SetChildIndex(this.MultiCheckBoxTotalizeCondition, this.flowLayoutPanel1.Controls.Count - 2);
            // The flow break makes the next control start on a new line after the box.
            this.flowLayoutPanel1.SetFlowBreak(this.MultiCheckBoxTotalizeCondition, true);
        }

        /// <summary>
        /// 集計条件チェックボックスの値が変化した時の動作を制御します
        /// </summary>
        private void MultiCheckBoxTotalizeCondition_ItemCheckedChanged(object sender, TORMETO.Controls.MultiCheckItemEventArgs e)
        {
            // The item index equals the position in TotalizeConditionCollection, because the box's
            // items are added in CreateItemCollection order.
            int index = e.ItemIndex;

            // 変更された項目を保存します
            this.ModifiedItem.TotalizeConditionCollection[index] = this.MultiCheckBoxTotalizeCondition.GetSelected(index);

            // 先頭の集計条件指定時
            if (index == 0)
            {
                // The first condition decides whether the tax-rate option is allowed, so changing
                // it re-runs SetRadioContents.
                this.SetRadioContents();
            }
        }

        /// <summary>
        /// ラジオボタンを作成します
        /// </summary>
        private void InitRadioButtonContents()
        {
            // Both radio widths are this per-character width of the X-location box times the
            // radio's text length. With a unit width of 7, 合計 gets 56 and 税率別 gets 70.
            int itemWidth = ControlSizeUnit.CalculateSize(this.LabeledNumericUpDownLocationX).Width;
            int space = 8;

            this.RadioButtonGokei = new TormetoRadioButton();
            this.RadioButtonGokei.Text = "合計";
            this.RadioButtonGokei.AutoTextSize = false;
            this.RadioButtonGokei.MaxTextLength = 8;
            this.RadioButtonGokei.Left = space;
            this.RadioButtonGokei.Top = 22;
            this.RadioButtonGokei.Width = itemWidth * this.RadioButtonGokei.MaxTextLength;
            this.RadioButtonGokei.CheckedChanged += new EventHandler(this.RadioButtonContents_CheckedChanged);

            this.RadioButtonZeiritsu = new TormetoRadioButton();
            this.RadioButtonZeiritsu.Text = "税率別";
            this.RadioButtonZeiritsu.AutoTextSize = false;
            this.RadioButtonZeiritsu.MaxTextLength = 10;
            // The second button starts 8 pixels after the first button's right edge, so its
            // position depends on the width computed above.
            this.RadioButtonZeiritsu.Left = this.RadioButtonGokei.Right + space;
            this.RadioButtonZeiritsu.Top = this.RadioButtonGokei.Top;
            this.RadioButtonZeiritsu.Width = itemWidth * this.RadioButtonZeiritsu.MaxTextLength;
            this.RadioButtonZeiritsu.CheckedChanged += new EventHandler(this.RadioButtonContents_CheckedChanged);

            this.GroupBoxContents = new TormetoGroupBox();
            this.GroupBoxContents.LabeledLineVisible = true;
            this.GroupBoxContents.Margin = new System.Windows.Forms.Padding(0);
            this.GroupBoxContents.Text = "出力内容(&V)";
            this.GroupBoxContents.Controls.Add(this.RadioButtonGokei);
            this.GroupBoxContents.Controls.Add(this.RadioButtonZeiritsu);
            // The group height is 30 plus one radio height, and the panel and dialog then grow by
            // that same amount.
            this.GroupBoxContents.Height = 30 + this.RadioButtonGokei.Height;
            this.GroupBoxContents.TabIndex = 122;

            // フローレイアウトに追加
            this.flowLayoutPanel1.Controls.Add(this.GroupBoxContents);
            // Inserted at Count - 2 like the totalize box. Because this runs after
            // InitTotalizeMultiCheckBox, the group ends up after the totalize box.
            this.flowLayoutPanel1.Controls.SetChildIndex(this.GroupBoxContents, this.flowLayoutPanel1.Controls.Count - 2);
            this.flowLayoutPanel1.SetFlowBreak(this.GroupBoxContents, true);
            this.flowLayoutPanel1.Height += this.GroupBoxContents.Height;
            base.Height += this.GroupBoxContents.Height;
        }

        /// <summary>
        /// ラジオボタンのチェック化変更時の動作
        /// </summary>
        private void RadioButtonContents_CheckedChanged(object sender, EventArgs e)
        {
            // Both buttons share this handler, which reads only RadioButtonGokei.Checked: checked
            // means Gokei, and anything else means Kahu.
            this.ModifiedItem.SyohizeiHyojiHoho = RadioButtonGokei.Checked ? SyohizeiHyojiHoho.Gokei : SyohizeiHyojiHoho.Kahu;
        }

        /// <summary>
        /// MultiCheckBox.ItemCollectionの項目の作成
        /// </summary>
        /// <returns></returns>
        private TORMETO.Controls.TormetoMultiCheckBox.ItemCollection CreateItemCollection()
        {
            // A new collection is built on each call. Types and revision numbers not listed return
            // it empty, which InitTotalizeMultiCheckBox treats as no box.
            TORMETO.Controls.TormetoMultiCheckBox.ItemCollection items = new TORMETO.Controls.TormetoMultiCheckBox.ItemCollection();

            switch (this.SelectedItem.ItemType)
            {
                case ShiharaiItemType.Mirror:
                    switch ((ShiharaiItemMirror)this.SelectedItem.GetItemRevNo())
                    {
                        // Eight method entries in this order. Their positions are the indexes used
                        // in TotalizeConditionCollection, so reordering them would remap saved
                        // conditions.
                        case ShiharaiItemMirror.Shiharai1:
                        case ShiharaiItemMirror.Shiharai2:
                            //現金
                            items.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item(false, "現 金(&M)") { TextLength = 12 });
                            //振込
                            items.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item(false, "振 込(&N)") { TextLength = 12 });
                            //小切手
                            items.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item(false, "小切手(&O)") { TextLength = 13 });
                            // 手形
                            items.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item(false, "手 形(&P)") { TextLength = 12 });
                            //相殺
                            items.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item(false, "相 殺(&Q)") { TextLength = 12 });
                            //値引
                            items.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item(false, "値 引(&R)") { TextLength = 12 });
                            // その他
                            items.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item(false, "その他(&S)") { TextLength = 13 });
                            // 電債
                            items.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item(false, "電 債(&U)") { TextLength = 12 });
                            break;

                        // Three entries, so ceil(3/3) gives a single row of check boxes.
                        case ShiharaiItemMirror.Shiire1:
                        case ShiharaiItemMirror.Shiire2:
                            //税抜き仕入
                            items.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item(false, "税抜仕入(&M)") { TextLength = 15 });
                            //外税額
                            items.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item(false, "外税額(&N)") { TextLength = 13 });
                            //内税額
                            items.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item(false, "内税額(&O)") { TextLength = 13 });
                            break;

                        // Two entries; in three columns they fill one row with a gap.
                        case ShiharaiItemMirror.Shouhizei1:
                        case ShiharaiItemMirror.Shouhizei2:
                            //外税額
                            items.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item(false, "外税額(&M)") { TextLength = 13 });
                            //内税額
                            items.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item(false, "内税額(&N)") { TextLength = 13 });
                            break;

                        // Touzan has four entries, which take two rows in the default three
                        // columns.
                        case ShiharaiItemMirror.Touzan:
                            items.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item(false, "繰越金額(&M)") { TextLength = 15 });
                            items.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item(false, "税抜仕入(&N)") { TextLength = 15 });
                            items.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item(false, "外税額(&O)") { TextLength = 13 });
                            items.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item(false, "内税額(&P)") { TextLength = 13 });
                            break;
                    }
                    break;

                case ShiharaiItemType.Detail:
                    switch ((ShiharaiItemDetail)this.SelectedItem.GetItemRevNo())
                    {
                        // Both slip-total items offer the same two conditions.
                        case ShiharaiItemDetail.DenpyouTotal:
                        case ShiharaiItemDetail.NyukaTotal:
                            //仕入金額
                            items.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item(false, "仕入金額(&M)") { TextLength = 15 });
                            //外税額
                            items.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item(false, "外税額(&N)") { TextLength = 13 });
                            break;

                        // Five entries, which is why InitTotalizeMultiCheckBox uses five columns
                        // for these items.
                        case ShiharaiItemDetail.Total1:
                        case ShiharaiItemDetail.Total2:
                        case ShiharaiItemDetail.Total3:
                        case ShiharaiItemDetail.Total4:
                            //非課税金額
                            items.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item(false, "非課税金額(&M)") { TextLength = 17 });
                            //税込金額
                            items.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item(false, "税込金額(&N)") { TextLength = 15 });
                            //税抜金額
                            items.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item(false, "税抜金額(&O)") { TextLength = 15 });
                            //外税額
                            items.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item(false, "外税額(&P)") { TextLength = 13 });
                            //内税額
                            items.Add(new TORMETO.Controls.TormetoMultiCheckBox.Item(false, "内税額(&Q)") { TextLength = 13 });
                            break;
                    }
                    break;
            }

            // The caller reads Count first and builds nothing for an empty collection.
            return items;
        }

        /// <summary>
        /// GroupBox初期化を修正する
        /// </summary>
        protected override void InitingBaseCore()
        {
            // For items that receive the title group, the access key &O in the print-condition
            // group caption becomes &U. Other items keep the caption set by the base class.
            if (this.SelectedItem.ItemType == ShiharaiItemType.Detail)
            {
                switch ((ShiharaiItemDetail)this.SelectedItem.GetItemRevNo())
                {
                    case ShiharaiItemDetail.DenpyouShouhizei:
                    case ShiharaiItemDetail.NyukaTotal:
                    case ShiharaiItemDetail.Total1:
                    case ShiharaiItemDetail.Total2:
                    case ShiharaiItemDetail.Total3:
                    case ShiharaiItemDetail.Total4:
                        this.GroupBoxPrintCondition.Text = this.GroupBoxPrintCondition.Text.Replace("&O", "&U");
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 印字行のセレクトボックスを作成します
        /// </summary>
        /// <param name="mnemonic">ニーモニック</param>
        private void InitConditionSetterPrintRow(string mnemonic)
        {
            // The setter is recreated on every call, so the last call for an item decides the
            // label and the entries.
            this.ConditionSetterPrintRow = new ConditionSetter(UseControlKind.ComboBox);
            // With mnemonic "P" the label ends in (&P); with an empty or null mnemonic there is no
            // access key.
            this.ConditionSetterPrintRow.LabelHeaderText =
                string.IsNullOrEmpty(mnemonic) ? "１明細内の印字行" : string.Format("１明細内の印字行(&{0})", mnemonic);

            // One entry per detail row; with a row count of 0 the combo has no entries.
            int rowCount = this.PageSettings.DetailRowCountInStockData;
            string[] comboItems = new string[rowCount];
            for (int i = 1; i <= rowCount; i++)
            {
                string workString = string.Empty;
                // Rows 1 to 9 use full-width digits and larger numbers fall back to ToString.
                // Three rows give １行目, ２行目 and ３行目, and a tenth row would be 10行目.
                switch (i)
                {
                    case 1:
                        workString = "１";
                        break;
                    case 2:
                        workString = "２";
                        break;
                    case 3:
                        workString = "３";
                        break;
                    case 4:
                        workString = "４";
                        break;
                    case 5:
                        workString = "５";
                        break;
                    case 6:
                        workString = "６";
                        break;
                    case 7:
                        workString = "７";
                        break;
                    case 8:
                        workString = "８";
                        break;
                    case 9:
                        workString = "９";
                        break;
                    default:
                        workString = i.ToString();
                        break;
                }

                // Entry i - 1 holds row i, so combo index 0 is the first row.
                comboItems[i - 1] = string.Format("{0}行目", workString);
            }

            this.ConditionSetterPrintRow.ComboItems = comboItems;
            this.ConditionSetterPrintRow.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintRow_ComboBoxSelectedIndexChanged);
            // Registered in the print list like the other combos.
            this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintRow);
        }

        /// <summary>
        /// 印字条件1のテキストボックスの値が確定された時の処理を行います
        /// </summary>
        private void PrintCondition1NumericUpDownValidated(object sender, EventArgs e)
        {
            // The value is truncated to int; the numeric box already limits it to 2 through 10.
            this.m_ModifiedItemText.PrintCondition1 = (int)(sender as TormetoNumericUpDown).Value;
        }

        /// <summary>
        /// ConditionSetterPrintRowのコンボボックスの値が変化した時の処理を行います
        /// </summary>
        private void ConditionSetterPrintRow_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // The zero-based index is saved, so １行目 is PrintRow 0.
            TORMETO.Controls.TormetoComboBox comboBox = sender as TORMETO.Controls.TormetoComboBox;

            // 変更された項目を保存します
            this.ModifiedItem.PrintRow = comboBox.SelectedIndex;
        }

        /// <summary>
        /// タイトル
        /// </summary>
        private void InitConditionSetterTitle()
        {
            // Builds a 69-pixel group holding the X position and the text of one title record. Its
            // values are loaded in SetFormItemValuesCore and saved in RetrieveFormItemValuesCore.
            this.GroupBoxTitle = new TormetoGroupBox();
            this.GroupBoxTitle.Text = "項目タイトル";
            this.GroupBoxTitle.LabeledLineVisible = true;
            this.GroupBoxTitle.Size = new Size(GroupBoxPrintCondition.Width, 69);
            this.GroupBoxTitle.TabIndex = 122;

            // 範囲印字位置X
            this.ConditionSetterTitlePrintLocationX = new ConditionSetter(UseControlKind.NumericUpDown);
            this.ConditionSetterTitlePrintLocationX.LabelHeaderText = "印字位置・横(&R)";

            // 範囲印字位置Ｘの設定
            if (this.PageSettings.DesignUnit == Unit.Milli)
            {
                // Millimetre designs accept one decimal place, from 0.1 in steps of 0.1; column
                // designs accept whole columns from 1. The maximum is set later from the
                // X-location box.
                this.ConditionSetterTitlePrintLocationX.NumericDecimalDigit = 1;
                this.ConditionSetterTitlePrintLocationX.NumericMinValue = (decimal)0.1;
                this.ConditionSetterTitlePrintLocationX.NumericIncrement = (decimal)0.1;
                this.ConditionSetterTitlePrintLocationX.NumericLimitLength = 3;
                this.ConditionSetterTitlePrintLocationX.UnitText = "mm";
            }
            else
            {
                this.ConditionSetterTitlePrintLocationX.NumericDecimalDigit = 0;
                this.ConditionSetterTitlePrintLocationX.NumericMinValue = 1;
                this.ConditionSetterTitlePrintLocationX.NumericIncrement = 1;
                this.ConditionSetterTitlePrintLocationX.NumericLimitLength = 3;
                this.ConditionSetterTitlePrintLocationX.UnitText = "桁";
            }
            // Positions are relative to GroupBoxTitle, with the first setter placed under the
            // group caption.
            this.ConditionSetterTitlePrintLocationX.Location = new System.Drawing.Point(6, 21);
            this.GroupBoxTitle.Controls.Add(this.ConditionSetterTitlePrintLocationX);

            // 範囲印字内容
            this.ConditionSetterTitleText = new ConditionSetter(UseControlKind.TextBox);
            this.ConditionSetterTitleText.LabelHeaderText = "印字内容(&S)";
            // The text box starts one pixel above the bottom of the position box, so the two
            // overlap by a pixel; BringToFront below keeps the text box drawn on top.
            this.ConditionSetterTitleText.Location = new System.Drawing.Point(6, this.ConditionSetterTitlePrintLocationX.Location.Y + this.ConditionSetterTitlePrintLocationX.Height - 1);
            this.ConditionSetterTitleText.TextBoxLimitLength = 36;
            this.GroupBoxTitle.Controls.Add(this.ConditionSetterTitleText);

            // 一番上にもっていく
            this.ConditionSetterTitleText.BringToFront();

            // The panel and dialog grow by the group height before it is inserted, as with the
            // other added groups.
            this.flowLayoutPanel1.Height += this.GroupBoxTitle.Height;
            base.Height += this.GroupBoxTitle.Height;
            this.flowLayoutPanel1.Controls.Add(this.GroupBoxTitle);
            // Placed just before the last control; unlike the check box and content group, no flow
            // break is set here.
            this.flowLayoutPanel1.Controls.SetChildIndex(this.GroupBoxTitle, this.flowLayoutPanel1.Controls.Count - 2);

        }

        /// <summary>
        /// コンディションセッターに、FormItemTextの印字条件値を設定します
        /// </summary>
        protected override void SetFormItemValuesCore()
        {
            // 表示中の項目の印字条件設定値を取得します
            base.SetFormItemValuesCore();

            // 印字行
            if (this.SelectedItem.PrintRowEnabled == true)
            {
                // ConditionSetterPrintRow exists only if a detail case called
                // InitConditionSetterPrintRow, so PrintRowEnabled has to be true only for those
                // items.
                this.ConditionSetterPrintRow.Value = this.ModifiedItem.PrintRow;
            }

            // 集計条件
            if (this.SelectedItem.TotalizeConditionCollectionEnabled == true)
            {
                // The loop uses the box's own item count, so TotalizeConditionCollection needs at
                // least that many entries.
                for (int i = 0; i < this.MultiCheckBoxTotalizeCondition.ItemList.Count; i++)
                {
                    this.MultiCheckBoxTotalizeCondition.SetSelected(i, this.ModifiedItem.TotalizeConditionCollection[i]);
                }
            }

            // 出力内容
            if (this.SelectedItem.InjiNaiyoEnabled == true)
            {
                // Runs after the check boxes are set, so SetRadioContents sees the loaded first
                // condition.
                this.SetRadioContents();
            }

            // m_SetTitleFlag makes the title values load once. Later passes, such as after a combo
            // handler calls SetFormItemValues, leave the title fields as the user edited them.
            if (this.SelectedItem.ItemType == ShiharaiItemType.Detail && this.m_SetTitleFlag == false)
            {
                // Title records come in blocks of 22 per item Order: Order 3 starts at 44, and
                // Total2 adds 10 to read record 54.
                int eda = (this.SelectedItem.Order - 1) * 22;
                switch ((ShiharaiItemDetail)this.SelectedItem.GetItemRevNo())
                {
                    // Kind reads its own eight records and returns before the shared title-group
                    // code.
                    case ShiharaiItemDetail.Kind:
                        this.SetFormItemValuesKind();
                        this.m_SetTitleFlag = true;
                        return;

                    case ShiharaiItemDetail.DenpyouShouhizei:
                        eda += 7;
                        break;

                    case ShiharaiItemDetail.NyukaTotal:
                        eda += 8;
                        break;

                    case ShiharaiItemDetail.Total1:
                        eda += 9;
                        break;

                    case ShiharaiItemDetail.Total2:
                        eda += 10;
                        break;

                    case ShiharaiItemDetail.Total3:
                        eda += 11;
                        break;

                    case ShiharaiItemDetail.Total4:
                        eda += 12;
                        break;

                    default:
                        // Other detail items have no title group, so they return without setting
                        // the flag.
                        return;
                }

                TitleRecordEntity record = this.m_TitleController.GetTitleRecord(eda);

                // The maximum is copied from the X-location box before the value is assigned, so
                // the stored position is applied against the current range.
                this.ConditionSetterTitlePrintLocationX.NumericMaxValue = this.LabeledNumericUpDownLocationX.Maximum;
                this.ConditionSetterTitlePrintLocationX.Value = record.PrintLocationX;
                // The record text fills the text box; the position above comes from the same
                // record.
                this.ConditionSetterTitleText.TextBoxTitleText = record.Text;

                // Set only after both fields are loaded, so an exception above would let a later
                // pass retry.
                this.m_SetTitleFlag = true;
            }
        }

        /// <summary>
        /// ラジオ項目をセットします
        /// </summary>
        private void SetRadioContents()
        {
            // The group is only built for items with InjiNaiyoEnabled, so for other items the call
            // from the check-box handler does nothing.
            if (this.GroupBoxContents == null)
            {
                return;
            }
            // The tax-rate option is free when IsDenpyoSyohizei is true or the first totalize
            // condition is off; otherwise it is forced to Gokei and disabled.
            // TotalizeConditionCollection must have an entry at index 0.
            if (this.ModifiedItem.IsDenpyoSyohizei == true || this.ModifiedItem.TotalizeConditionCollection[0] == false)
            {
                // Restores the stored choice; a value other than Gokei and Kahu would leave both
                // buttons unchecked.
                this.RadioButtonGokei.Checked = this.ModifiedItem.SyohizeiHyojiHoho == SyohizeiHyojiHoho.Gokei;
                this.RadioButtonZeiritsu.Checked = this.ModifiedItem.SyohizeiHyojiHoho == SyohizeiHyojiHoho.Kahu;
                this.RadioButtonZeiritsu.Enabled = true;
            }
            else
            {
                // 強制的に合計にする
                this.RadioButtonGokei.Checked = true;
                // If this changes a button's state, the CheckedChanged handler from
                // InitRadioButtonContents writes Gokei into the modified item as well.
                this.RadioButtonZeiritsu.Checked = false;
                this.RadioButtonZeiritsu.Enabled = false;
            }
        }

        /// <summary>
        /// 支払方法の設定
        /// </summary>
        private void SetFormItemValuesKind()
        {
            // Trace for Order 1: records 0 to 6 fill the first seven boxes and leave eda at 7;
            // adding 14 moves it to 21 for the eighth box. Order 2 uses 22 to 28 and then 43.
            int eda = (this.SelectedItem.Order - 1) * 22;

            this.ConditionSetterKindGenkin.TextBoxTitleText = this.m_TitleController.GetTitleRecord(eda++).Text;
            this.ConditionSetterKindKogitte.TextBoxTitleText = this.m_TitleController.GetTitleRecord(eda++).Text;
            this.ConditionSetterKindFurikomi.TextBoxTitleText = this.m_TitleController.GetTitleRecord(eda++).Text;
            this.ConditionSetterKindTegata.TextBoxTitleText = this.m_TitleController.GetTitleRecord(eda++).Text;
            this.ConditionSetterKindSousai.TextBoxTitleText = this.m_TitleController.GetTitleRecord(eda++).Text;
            this.ConditionSetterKindNebiki.TextBoxTitleText = this.m_TitleController.GetTitleRecord(eda++).Text;
            this.ConditionSetterKindSonota.TextBoxTitleText = this.m_TitleController.GetTitleRecord(eda++).Text;
            // This skip must match the one in RetrieveFormItemValuesKind, or loaded and saved
            // records would differ.
            eda += 14;
            this.ConditionSetterKindDensai.TextBoxTitleText = this.m_TitleController.GetTitleRecord(eda++).Text;
        }

        /// <summary>
        /// 項目タイトルをセットします
        /// </summary>
        protected override void SetFormItemValuesTitle()
        {
            // Without a title controller nothing is loaded, and the four boxes stay as created.
            if (this.m_TitleController == null)
            {
                return;
            }

            // The four header titles use offsets 13 to 16. For Order 2 the records are 35, 36, 37
            // and 38; the last call does not increment.
            int eda = ((this.m_SelectedItemText.Order - 1) * 22) + 13;

            this.ConditionSetterTitle1.TextBoxTitleText = this.m_TitleController.GetTitleRecord(eda++).Text;
            this.ConditionSetterTitle2.TextBoxTitleText = this.m_TitleController.GetTitleRecord(eda++).Text;
            this.ConditionSetterTitle3.TextBoxTitleText = this.m_TitleController.GetTitleRecord(eda++).Text;
            this.ConditionSetterTitle4.TextBoxTitleText = this.m_TitleController.GetTitleRecord(eda).Text;
        }

        /// <summary>
        /// 最終入力チェック
        /// </summary>
        protected override bool ValidateFormItemValuesCore()
        {
            // The base checks run first, and a failure there stops before the Shiharai-specific
            // messages.
            if (!base.ValidateFormItemValuesCore())
            {
                return false;
            }

            // 集計条件
            if (this.SelectedItem.TotalizeConditionCollectionEnabled == true)
            {
                // OR over every displayed condition: one checked entry is enough, while all
                // unchecked shows the message and blocks the commit.
                bool isChecked = false;
                for (int i = 0; i < this.MultiCheckBoxTotalizeCondition.ItemList.Count; i++)
                {
                    isChecked |= this.ModifiedItem.TotalizeConditionCollection[i];
                }

                if (isChecked == false)
                {
                    TORMETO.UITools.TormetoMessageBox.ShowExclamation(this, "１つ以上の集計条件を指定してください。", this.Text);
                    return false;
                }
            }

            // 出力内容
            if (this.SelectedItem.InjiNaiyoEnabled == true)
            {
                // When only totals are printed, a # in the title is rejected and focus moves to
                // the title box. This reads ConditionSetterTitleText, so items with
                // InjiNaiyoEnabled are expected to have built the title group.
                if (this.ModifiedItem.SyohizeiHyojiHoho == SyohizeiHyojiHoho.Gokei && this.ConditionSetterTitleText.TextBoxTitleText.TrimEnd().Contains("#"))
                {
                    string message = "税率を印字しないため「#」は入力できません。";
                    TORMETO.UITools.TormetoMessageBox.ShowExclamation(this, message, this.Text);
                    this.ConditionSetterTitleText.FocusTitle();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// コンディションセッターから、FormItemTextに印字条件値を設定します
        /// </summary>
        protected override void RetrieveFormItemValuesCore()
        {
            // 印字行
            if (this.SelectedItem.PrintRowEnabled == true)
            {
                // Values move from the clone to the selected item only here; items whose feature
                // flag is off keep their existing values.
                this.SelectedItem.PrintRow = this.ModifiedItem.PrintRow;
            }

            // 集計条件
            if (this.SelectedItem.TotalizeConditionCollectionEnabled == true)
            {
                // SyohizeiHyojiHoho is copied in both the totalize and the content branches, so an
                // item with either flag receives it.
                this.SelectedItem.TotalizeConditionCollection = this.ModifiedItem.TotalizeConditionCollection;
                this.SelectedItem.SyohizeiHyojiHoho = this.ModifiedItem.SyohizeiHyojiHoho;
            }

            // 出力内容
            if (this.SelectedItem.InjiNaiyoEnabled == true)
            {
                // Content-enabled items receive the radio choice even without totalize conditions.
                this.SelectedItem.SyohizeiHyojiHoho = this.ModifiedItem.SyohizeiHyojiHoho;
            }

            // For detail items, the returns in ProductCode, Kind, Zeiritsu and the default case
            // skip both the title write and ChangeAllDenpyoSyohizei; only the title-group cases
            // fall through to them.
            if (this.SelectedItem.ItemType == ShiharaiItemType.Detail)
            {
                int eda = (this.SelectedItem.Order - 1) * 22;

                switch ((ShiharaiItemDetail)this.SelectedItem.GetItemRevNo())
                {
                    // A bracket style with Digit below 2 is reset to no editing, so Digit 1 with
                    // PrintCondition1 2 is saved as 0.
                    case ShiharaiItemDetail.ProductCode:
                        // コードの編集が「しない」以外で倍率が2未満の場合、「しない」
                        if (this.SelectedItem.PrintCondition1 != 0 &&
                            this.SelectedItem.Digit < 2)
                        {
                            // 編集情報は、「しない」をセットする
                            this.SelectedItem.PrintCondition1 = 0;
                        }
                        // ProductCode keeps the rest of the values already applied by the base
                        // retrieval.
                        return;

                    case ShiharaiItemDetail.Kind:
                        this.RetrieveFormItemValuesKind();
                        return;

                    case ShiharaiItemDetail.DenpyouShouhizei:
                        eda += 7;
                        break;

                    case ShiharaiItemDetail.NyukaTotal:
                        eda += 8;
                        break;

                    case ShiharaiItemDetail.Total1:
                        eda += 9;
                        break;

                    case ShiharaiItemDetail.Total2:
                        eda += 10;
                        break;

                    case ShiharaiItemDetail.Total3:
                        eda += 11;
                        break;

                    case ShiharaiItemDetail.Total4:
                        eda += 12;
                        break;

                    // Zeiritsu resets conditions whose Digit is too small. With PrintCondition3 at
                    // 0, the limits are Digit 2 for condition 1 and Digit 1 for condition 2.
                    // Otherwise they rise to 4 and 3, both conditions are cleared, and Digit 2 or
                    // less clears PrintCondition3 even without a bracket style.
                    case ShiharaiItemDetail.Zeiritsu:
                        if (this.SelectedItem.PrintCondition3 == 0)
                        {
                            // 内外税印字場合
                            if (this.SelectedItem.Digit <= 2 && this.SelectedItem.PrintCondition1 == 1)
                            {
                                // 編集情報は、「しない」をセットする
                                this.SelectedItem.PrintCondition1 = 0;
                            }

                            // Trace: Digit 1 with PrintCondition1 2 becomes 0, while Digit 2 with
                            // PrintCondition1 2 is kept.
                            if (this.SelectedItem.Digit <= 1 && this.SelectedItem.PrintCondition1 == 2)
                            {
                                // 編集情報は、「しない」をセットする
                                this.SelectedItem.PrintCondition1 = 0;
                            }
                        }
                        else
                        {
                            // 内外税印字やらない場合
                            if (this.SelectedItem.Digit <= 4 && this.SelectedItem.PrintCondition1 == 1)
                            {
                                // 編集情報は、「しない」をセットする
                                this.SelectedItem.PrintCondition1 = 0;
                                this.SelectedItem.PrintCondition3 = 0;
                            }

                            // Trace: Digit 3 with PrintCondition1 2 and PrintCondition3 1 sets
                            // both to 0, while Digit 4 keeps them.
                            if (this.SelectedItem.Digit <= 3 && this.SelectedItem.PrintCondition1 == 2)
                            {
                                // 編集情報は、「しない」をセットする
                                this.SelectedItem.PrintCondition1 = 0;
                                this.SelectedItem.PrintCondition3 = 0;
                            }

                            // Runs after the two checks above, so Digit 2 with PrintCondition1 1
                            // is reset by the first check, and this one then finds PrintCondition3
                            // already 0.
                            if (this.SelectedItem.Digit <= 2 && this.SelectedItem.PrintCondition1 == 0)
                            {
                                // 編集情報は、「しない」をセットする
                                this.SelectedItem.PrintCondition3 = 0;
                            }
                        }
                        // Zeiritsu returns without touching title records or other items.
                        return;

                    default:
                        return;
                }

                // The title-group cases write position and text straight into the record object
                // returned for the computed offset.
                TitleRecordEntity record = this.m_TitleController.GetTitleRecord(eda);

                // 印字位置X
                record.PrintLocationX = this.ConditionSetterTitlePrintLocationX.Value;

                // 印字内容
                record.Text = this.ConditionSetterTitleText.TextBoxTitleText;
            }

            // 他の項目の税区分も更新する
            ChangeAllDenpyoSyohizei();
        }

        /// <summary>
        /// 他の項目の税区分も更新する
        /// </summary>
        private void ChangeAllDenpyoSyohizei()
        {
            // 伝票単位消費税の場合
            const int denpyoSyohizeiRevNo = (int)ShiharaiItemDetail.DenpyouShouhizei;
            // Runs only when the modified item carries the DenpyouShouhizei revision number.
            if (!ItemTools.ConatainsAnyItem(this.ModifiedItem.RevNo, denpyoSyohizeiRevNo))
            {
                return;
            }

            // ｸﾞﾙｰﾌﾟは管理していないので手動で変更する
            var denpyoSyohizeiItems = this.m_SelectedItemText.Controller.ItemsCollection.Where(ray => ray.Flid == 2 && ItemTools.ConatainsAnyItem(ray.RevNo, denpyoSyohizeiRevNo));
            foreach (var ray in denpyoSyohizeiItems)
            {
                var shiharaiItem = ray as FormatItemTextShiharai;
                // The as-cast expects every matched item to be a FormatItemTextShiharai.
                shiharaiItem.SyohizeiHyojiHoho = this.ModifiedItem.SyohizeiHyojiHoho;
            }
        }

        /// <summary>
        /// 支払方法の値をタイトルに設定します
        /// </summary>
        private void RetrieveFormItemValuesKind()
        {
            // Writes in the same order and at the same offsets that SetFormItemValuesKind reads: 0
            // to 6, then 21 after adding 14.
            int eda = (this.SelectedItem.Order - 1) * 22;

            this.m_TitleController.SetTitleText(eda++, this.ConditionSetterKindGenkin.TextBoxTitleText);
            this.m_TitleController.SetTitleText(eda++, this.ConditionSetterKindKogitte.TextBoxTitleText);
            this.m_TitleController.SetTitleText(eda++, this.ConditionSetterKindFurikomi.TextBoxTitleText);
            this.m_TitleController.SetTitleText(eda++, this.ConditionSetterKindTegata.TextBoxTitleText);
            this.m_TitleController.SetTitleText(eda++, this.ConditionSetterKindSousai.TextBoxTitleText);
            this.m_TitleController.SetTitleText(eda++, this.ConditionSetterKindNebiki.TextBoxTitleText);
            this.m_TitleController.SetTitleText(eda++, this.ConditionSetterKindSonota.TextBoxTitleText);
            // Trace for Order 1: eda is 7 after the seventh write, and 7 + 14 puts the eighth text
            // at record 21.
            eda += 14;
            this.m_TitleController.SetTitleText(eda++, this.ConditionSetterKindDensai.TextBoxTitleText);
        }

        /// <summary>
        /// 項目タイトルの値をFormItemに設定します
        /// </summary>
        protected override void RetrieveFormItemValuesTitle()
        {
            if (this.m_TitleController == null)
            {
                return;
            }

            // Same offsets, 13 to 16, as SetFormItemValuesTitle; the two methods must change
            // together.
            int eda = ((this.m_SelectedItemText.Order - 1) * 22) + 13;

            this.m_TitleController.SetTitleText(eda++, this.ConditionSetterTitle1.TextBoxTitleText);
            this.m_TitleController.SetTitleText(eda++, this.ConditionSetterTitle2.TextBoxTitleText);
            this.m_TitleController.SetTitleText(eda++, this.ConditionSetterTitle3.TextBoxTitleText);
            this.m_TitleController.SetTitleText(eda, this.ConditionSetterTitle4.TextBoxTitleText);
        }

        /// <summary>
        /// 入力チェックを行います。全て有効な値が入力されている場合はtrueを返します。
        /// </summary>
        protected override bool ValidateFormItemValuesCommon()
        {
            // A base failure is returned at once; on success the value stays true and is returned
            // at the end unless a check below fails.
            bool isNormally = base.ValidateFormItemValuesCommon();
            if (isNormally == false)
            {
                return isNormally;
            }

            if (this.SelectedItem.ItemType == ShiharaiItemType.Detail)
            {
                switch ((ShiharaiItemDetail)this.SelectedItem.GetItemRevNo())
                {
                    case ShiharaiItemDetail.Kind:
                        {
                            // The longest of the eight texts, as measured by
                            // StringTool.GetStringLength, decides the width to check.
                            int namelen = TORMETO.BaseFramework.StringTool.GetStringLength(this.ConditionSetterKindGenkin.TextBoxTitleText);
                            namelen = Math.Max(namelen, TORMETO.BaseFramework.StringTool.GetStringLength(this.ConditionSetterKindKogitte.TextBoxTitleText));
                            namelen = Math.Max(namelen, TORMETO.BaseFramework.StringTool.GetStringLength(this.ConditionSetterKindFurikomi.TextBoxTitleText));
                            namelen = Math.Max(namelen, TORMETO.BaseFramework.StringTool.GetStringLength(this.ConditionSetterKindTegata.TextBoxTitleText));
                            namelen = Math.Max(namelen, TORMETO.BaseFramework.StringTool.GetStringLength(this.ConditionSetterKindSousai.TextBoxTitleText));
                            namelen = Math.Max(namelen, TORMETO.BaseFramework.StringTool.GetStringLength(this.ConditionSetterKindNebiki.TextBoxTitleText));
                            namelen = Math.Max(namelen, TORMETO.BaseFramework.StringTool.GetStringLength(this.ConditionSetterKindSonota.TextBoxTitleText));
                            namelen = Math.Max(namelen, TORMETO.BaseFramework.StringTool.GetStringLength(this.ConditionSetterKindDensai.TextBoxTitleText));

                            // The limit is 15 inches converted to pixels through twips; the title
                            // items below use the same limit.
                            int max = (int)UnitConverter.Instance.TwipsToPixelsX(UnitConverter.Instance.InchToTwips(15.0));
                            int width;

                            // The using block disposes the Graphics returned by PaperGraphics once
                            // the width is measured.
                            using (Graphics gr = this.m_SelectedItemText.Controller.PaperGraphics)
                            {
                                // The width is measured with the modified item's settings, so a
                                // changed magnification or font in the clone is taken into
                                // account.
                                width = ItemTools.GetTextItemWidth(gr, this.m_ModifiedItemText, namelen);
                                if (max < width)
                                {
                                    TORMETO.UITools.TormetoMessageBox.ShowExclamation(this, "用紙内に収まりません。", this.Text);
                                    return false;
                                }
                            }
                        }
                        // Kind returns here, so the tax-breakdown height check below is not
                        // reached for it.
                        return true;

                    case ShiharaiItemDetail.DenpyouShouhizei:
                    case ShiharaiItemDetail.NyukaTotal:
                    case ShiharaiItemDetail.Total1:
                    case ShiharaiItemDetail.Total2:
                    case ShiharaiItemDetail.Total3:
                    case ShiharaiItemDetail.Total4:
                        {
                            // Only the title text length counts here; the item's own value is not
                            // measured.
                            int namelen = TORMETO.BaseFramework.StringTool.GetStringLength(this.ConditionSetterTitleText.TextBoxTitleText);
                            int max = (int)UnitConverter.Instance.TwipsToPixelsX(UnitConverter.Instance.InchToTwips(15.0));
                            int locate = 0;
                            if (this.PageSettings.DesignUnit == Unit.Milli)
                            {
                                // Millimetre designs convert the position with
                                // LocationMilliXPerTenToX.
                                locate = UnitConverter.LocationMilliXPerTenToX(this.ConditionSetterTitlePrintLocationX.Value);
                            }
                            else
                            {
                                // Column positions start at 1, and each column is a tenth of an
                                // inch: column 11 gives (11 - 1) / 10 = 1 inch.
                                double l = ((double)this.ConditionSetterTitlePrintLocationX.Value - 1) / 10;
                                locate = (int)UnitConverter.Instance.TwipsToPixelsX(UnitConverter.Instance.InchToTwips((double)l));
                            }

                            int width;

                            using (Graphics gr = this.m_SelectedItemText.Controller.PaperGraphics)
                            {
                                width = ItemTools.GetTextItemWidth(gr, this.m_ModifiedItemText, namelen);
                                // The text must end within the limit when it starts at its X
                                // position; on failure, focus moves to the position box.
                                if (max < width + locate)
                                {
                                    TORMETO.UITools.TormetoMessageBox.ShowExclamation(this, "用紙内に収まりません。", this.Text);
                                    this.ConditionSetterTitlePrintLocationX.Focus();
                                    return false;
                                }
                            }
                        }

                        break;
                }
            }
            // Tax-breakdown items also get a vertical check: the start Y plus the item height
            // times its row count must fit the page height.
            if (ItemTools.IsZeiUchiwake(this.m_ModifiedItemText))
            {
                // 他行と重なるチェック

                // 設定されているデザイン単位取得
                double height;
                int top;

                if (this.m_PageSettings.DesignUnit == Unit.Milli)
                {
                    // Millimetre designs pass RowCount / 10 as millimetres, and StartPointY is
                    // converted by LocationMilliYPerTenToY.
                    height = UnitConverter.Instance.MilliToTwips(this.m_PageSettings.RowCount / 10);
                    top = UnitConverter.LocationMilliYPerTenToY(this.m_ModifiedItemText.StartPointY);
                }
                else
                {
                    // Line designs take the page height as RowCount divided by the row pitch value
                    // in inches. The start is (StartPointY - 1) lines at 6 or 8 per inch, so
                    // StartPointY 7 at six per inch is 1 inch down.
                    height = UnitConverter.Instance.InchToTwips(this.m_PageSettings.RowCount / this.m_ModifiedItemText.RowPitchValue);
                    top = (int)(((this.m_PageSettings.RowPitch == RowHeightPitch.PerSix) ? ((double)this.m_ModifiedItemText.StartPointY - 1) / 6 : ((double)this.m_ModifiedItemText.StartPointY - 1) / 8) * UnitConverter.Instance.PixelsPerInchY);
                }
                // The page height in pixels is the upper bound for the item's bottom edge.
                int max = (int)UnitConverter.Instance.TwipsToPixelsY(height);
                // The number of rows comes from the modified item, which for header tax breakdowns
                // is the 2 to 10 value entered in PrintCondition1.
                int rowCount = ItemTools.GetRowCount(this.m_ModifiedItemText);

                int width;

                using (Graphics gr = this.m_SelectedItemText.Controller.PaperGraphics)
                {
                    // Although named width, this holds the total height: the single-row text
                    // height times the row count.
                    width = ItemTools.GetTextItemHeight(gr, this.m_ModifiedItemText) * rowCount;
                    if (max < width + top)
                    {
                        TORMETO.UITools.TormetoMessageBox.ShowExclamation(this, "用紙内に収まりません。", this.Text);
                        // After the message, focus goes to the Y-location box.
                        this.LabeledNumericUpDownLocationY.Focus();
                        return false;
                    }
                }
            }

            // Reached only when every check passed, so this returns true.
            return isNormally;
        }
        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components is created only by the parameterless constructor, so it is checked for
            // null before disposal.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // The base class disposes its own resources whether or not components existed.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "ConditionDialogTextShiharai";
        }
        #endregion
    }
}
