/*
 * Builds and runs the settings panel for one invoice-format text item inside a condition dialog,
 * and extends a shared base dialog to do so. After the base setup, CreateConditionSetter adds
 * controls chosen by the item's type and revision number: combo boxes, numeric inputs, a totalize
 * multi-checkbox, a two-way radio group and a title group box. Each added block grows the dialog
 * and its flow panel by its own height. Control events write into a cloned working copy
 * (m_ModifiedItemText), and RetrieveFormItemValuesCore later copies chosen fields to the selected
 * item and pushes title texts to the title controller. Title records are addressed as (Order - 1)
 * * 22 plus a per-item offset.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using TORMETO.BaseFramework;
using TORMETO.Controls;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Common;
using TORMETO.Kon.UIParts.CheckBox;
using TORMETO.UITools;

namespace TORMETO.Kon.Client.Format.HR200
{
    /// <summary>
    /// 条件ダイアログ用コンポーネント（帳票フォーマットユーザーフォーマット設定・文書可変項目印字設定用請求書）
    /// </summary>
    public class ConditionDialogTextSeikyu : ConditionDialogText
    {
        #region フィールド
        /// <summary>
        /// タイトル設定済みかどうか
        /// </summary>
        private bool m_SetTitleFlag;
        /// <summary>
        /// 集計条件
        /// </summary>
        private KonMultiCheckBox MultiCheckBoxTotalizeCondition;
        /// <summary>
        /// 印字位置（行）
        /// </summary>
        private ConditionSetter ConditionSetterPrintRow;
        /// <summary>
        /// 項目タイトル/印字位置＞横
        /// </summary>
        private ConditionSetter ConditionSetterTitlePrintLocationX;
        /// <summary>
        /// 項目タイトル/印字内容
        /// </summary>
        private ConditionSetter ConditionSetterTitleText;
        /// <summary>
        /// 取引区分/現　金
        /// </summary>
        private ConditionSetter ConditionSetterKindGenkin;
        /// <summary>
        /// 取引区分/小切手
        /// </summary>
        private ConditionSetter ConditionSetterKindKogitte;
        /// <summary>
        /// 取引区分/振　込
        /// </summary>
        private ConditionSetter ConditionSetterKindFurikomi;
        /// <summary>
        /// 取引区分/手　形
        /// </summary>
        private ConditionSetter ConditionSetterKindTegata;
        /// <summary>
        /// 取引区分/相　殺
        /// </summary>
        private ConditionSetter ConditionSetterKindSousai;
        /// <summary>
        /// 取引区分/値　引
        /// </summary>
        private ConditionSetter ConditionSetterKindNebiki;
        /// <summary>
        /// 取引区分/その他
        /// </summary>
        private ConditionSetter ConditionSetterKindSonota;
        /// <summary>
        /// 取引区分/電　債
        /// </summary>
        private ConditionSetter ConditionSetterKindDensai;
        /// <summary>
        /// ラジオボタン
        /// </summary>
        private TormetoRadioButton RadioButtonGokei;
        /// <summary>
        /// ラジオボタン
        /// </summary>
        private TormetoRadioButton RadioButtonZeiritsu;
        /// <summary>
        /// グループボックス
        /// </summary>
        private TormetoGroupBox GroupBoxContents;
        /// <summary>
        /// グループボックス
        /// </summary>
        private TormetoGroupBox GroupBoxTitle;
        /// <summary>
        /// デザイナ コンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region プロパティ
        #region ConditionDialogText

        /// <summary>
        /// 選択テキストフォーマットのコピー
        /// </summary>
        private new FormatItemTextSeikyu ModifiedItem
        {
            get
            {
                // Gives the base class's working copy as the invoice item type. The as cast yields
                // null when the copy holds a different item type, so every member read through
                // this property depends on CloneItem having produced a FormatItemTextSeikyu.
                return this.m_ModifiedItemText as FormatItemTextSeikyu;
            }
        }

        /// <summary>
        /// 選択テキストフォーマット
        /// </summary>
        private new FormatItemTextSeikyu SelectedItem
        {
            get
            {
                // Gives the item the dialog was opened for, typed as the invoice item.
                // RetrieveFormItemValuesCore writes into this object, while event handlers write
                // only into ModifiedItem.
                return this.m_SelectedItemText as FormatItemTextSeikyu;
            }
        }

        /// <summary>
        /// ページ設定
        /// </summary>
        private PageSettingsSeikyu PageSettings
        {
            get
            {
                // Gives the page settings typed as invoice settings. PageStyle, DesignUnit and
                // DetailRowCountInSaleData are read through this property, so the as cast must
                // succeed before any of those reads.
                return this.m_PageSettings as PageSettingsSeikyu;
            }
        }

        /// <summary>
        /// 桁数の最大値
        /// </summary>
        protected override int DigitNumericMaxValue
        {
            get
            {
                // The page format sets the digits range: the basic Page format allows 1 to 5
                // digits typed as one character, and any other format allows 5 to 11 digits typed
                // as up to two characters. The minimum and limit-length properties below test the
                // same condition, so all three must be changed together.
                if (this.PageFormatType == Output.PageFormat.Page)
                {
                    // 基本
                    return 5;
                }
                // 拡張
                return 11;
            }
        }

        /// <summary>
        /// 桁数の下限値
        /// </summary>
        protected override int DigitNumericMinValue
        {
            get
            {
                // Lower bound that pairs with DigitNumericMaxValue: 1 for the Page format and 5
                // for the rest. The Kind and ProductName cases in CreateConditionSetterDetail
                // later overwrite ConditionSetterDigit's own bounds directly.
                if (this.PageFormatType == Output.PageFormat.Page)
                {
                    // 基本
                    return 1;
                }
                // 拡張
                return 5;
            }
        }

        /// <summary>
        /// 桁数の入力制限文字数
        /// </summary>
        protected override int DigitNumericLimitLength
        {
            get
            {
                // Character limit for typing the digit count: one character covers 1..5, and two
                // characters cover 5..11.
                if (this.PageFormatType == Output.PageFormat.Page)
                {
                    // 基本
                    return 1;
                }
                // 拡張
                return 2;
            }
        }

        /// <summary>
        /// 次ページ続き行のdetailアイテムかどうか
        /// </summary>
        protected override bool IsPageEdabanItem
        {
            get
            {
                // True only for a header item whose revision number equals PageNoSub. Both sides
                // are compared as ints, and every other item type or header revision gives false.
                if ((this.SelectedItem.ItemType == SeikyuItemType.Header)
                    && ((int)this.SelectedItem.GetItemRevNo() == (int)SeikyuItemHeader.PageNoSub))
                {
                    // SeikyuItemType.Header、改訂番号：PageNoSub（ページ枝番（次頁続きに印字））
                    return true;
                }
                return false;
            }
        }
        #endregion
        #endregion

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ConditionDialogTextSeikyu()
        {
            // Only this parameterless constructor runs InitializeComponent. When the item-based
            // constructor is used, components stays null, and Dispose then skips it.
            this.InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="item">テキストアイテム</param>
        /// <param name="titleController">項目タイトル</param>
        public ConditionDialogTextSeikyu(FormatItemTextSeikyu item,
            TitleRecordData titleController)
            : base(item, null, titleController)
        {
        }
        #endregion

        #region メソッド
        #region Protected メソッド
        /// <summary>
        /// アイテムをクローンする
        /// </summary>
        protected override void CloneItem()
        {
            // Every edit made in the dialog goes to this clone, so the selected item stays
            // unchanged until RetrieveFormItemValuesCore copies values back. If Clone returns
            // another type, the as cast leaves the copy null.
            m_ModifiedItemText = this.m_SelectedItemText.Clone() as FormatItemTextSeikyu;
        }

        /// <summary>
        /// バージョンに合わせた条件設定コンポーネントを生成する
        /// </summary>
        protected override void CreateConditionSetter()
        {
            // Runs the base setup first. The cases below read and change ConditionSetterDigit and
            // append to m_PrintConditionSetterList and m_EditTypeConditionSetterList, so those
            // must already be set up.
            base.CreateConditionSetter();
            // The totalize checkbox is attempted only when the item enables it. Even then,
            // InitTotalizeMultiCheckBox adds nothing when CreateItemCollection returns no entries
            // for this item.
            if (this.SelectedItem.TotalizeConditionCollectionEnabled)
            {
                this.InitTotalizeMultiCheckBox();
            }

            if (this.SelectedItem.InjiNaiyoEnabled)
            {
                // Adds the two-radio output group before the type-specific setters. Its height is
                // added to the dialog in the same way as the checkbox above.
                this.InitRadioButtonContents();
            }

            // Sends control by item type. Mirror goes to an empty method, and any type not listed
            // adds nothing beyond the base and the two optional blocks above.
            switch (this.SelectedItem.ItemType)
            {
                case SeikyuItemType.Header:
                    this.CreateConditionSetterHeader();
                    break;
                case SeikyuItemType.Mirror:
                    this.CreateConditionSetterMirror();
                    break;
                case SeikyuItemType.Detail:
                    this.CreateConditionSetterDetail();
                    break;
                case SeikyuItemType.FixText:
                    this.CreateConditionSetterFixText();
                    break;
            }
        }

        /// <summary>
        /// 鏡部アイテムの条件設定コンポーネント生成
        /// </summary>
        private void CreateConditionSetterHeader()
        {
            // The revision number picks the header item. A setter added to
            // m_PrintConditionSetterList rather than m_EditTypeConditionSetterList ends up in a
            // different list, and that choice differs from case to case below.
            SeikyuItemHeader revNo = (SeikyuItemHeader)this.SelectedItem.GetItemRevNo();
            switch (revNo)
            {
                // Two-choice placement combo. Header items are never inverted by
                // ValueExchangePrintCondition1, so the combo index is stored in PrintCondition1
                // unchanged.
                case SeikyuItemHeader.Keisyou:
                    // 会社名
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "印字位置";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "固定印字", "自動配置" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    break;
                // The telephone, FAX and registration-number cases differ only in the second label
                // text. Index 0 prints the number alone, and index 1 adds a caption.
                case SeikyuItemHeader.SeikyuTel:
                    // 電話番号
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "番号印字時の編集";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "番号のみ印字", "表題(TEL:)を印字" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    break;
                case SeikyuItemHeader.SeikyuFax:
                    // FAX番号
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "番号印字時の編集";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "番号のみ印字", "表題(FAX:)を印字" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    break;
                // Four bracket choices. PrintCondition1SelectedIndexChangedCore resets Digit for
                // this item to 2 for index 0 and to 4 for any bracketed choice.
                case SeikyuItemHeader.ShimeCode:
                    // 締コード
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "コードの編集";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "しない", "( )編集", "[ ]編集", "< >編集" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    break;
                // The page sub-number uses the base's CreateConditionSetterPageEdaban in place of
                // a combo. IsPageEdabanItem reports true for this same item.
                case SeikyuItemHeader.PageNoSub:
                    // ページ枝番
                    this.CreateConditionSetterPageEdaban();
                    break;
                case SeikyuItemHeader.JigyosyaBango:
                    //登録番号
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "番号印字時の編集";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "番号のみ印字", "表題(登録番号：)を印字" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    break;
                // Four title text boxes go into the edit-type list. SetFormItemValuesTitle fills
                // them from titles (Order - 1) * 22 + 13 to + 16, and RetrieveFormItemValuesTitle
                // writes them back to the same numbers.
                case SeikyuItemHeader.Title:
                    // 項目タイトル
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
                // Both tax-breakdown headers fall through to the same setup: a 2 to 10 row count
                // input plus a page-choice combo.
                case SeikyuItemHeader.ZeiUchiwake:
                    // 税ごと内訳ヘッダ
                case SeikyuItemHeader.ZeiUchiwakeGokei:
                    // 税ごと内訳合計ヘッダ
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.NumericUpDown);
                    // The row count is written to PrintCondition1 only when this Validated event
                    // fires. The handler then truncates the decimal value to an int.
                    this.ConditionSetterPrintCondition1.NumericUpDownValidated += new EventHandler(this.PrintCondition1NumericUpDownValidated);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "行数(&J)";
                    this.ConditionSetterPrintCondition1.UnitText = "行";
                    this.ConditionSetterPrintCondition1.Enabled = true;
                    this.ConditionSetterPrintCondition1.NumericLimitLength = 2;
                    this.ConditionSetterPrintCondition1.NumericMaxValue = 10;
                    this.ConditionSetterPrintCondition1.NumericMinValue = 2;
                    // The row count goes into the edit-type list, while the page-choice combo
                    // below goes into the print-condition list.
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "内容を印字する頁";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[] { "先頭頁に印字", "全頁に印字", "最終頁に印字" };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 鏡部セットのアイテムの条件設定コンポーネント生成
        /// </summary>
        private void CreateConditionSetterMirror()
        {
        }

        /// <summary>
        /// 明細アイテムの条件設定コンポーネント生成
        /// </summary>
        private void CreateConditionSetterDetail()
        {
            // Revision number for detail items. Each case below decides which setters appear and
            // whether a print-row combo is added.
            SeikyuItemDetail revNo = (SeikyuItemDetail)this.SelectedItem.GetItemRevNo();

            switch (revNo)
            {
                // Price gets only the bracket-editing combo. It has no print-row combo.
                case SeikyuItemDetail.Price:
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "金額印字時の編集";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "しない", "( )編集", "[ ]編集", "< >編集" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    break;
                // The three invoice-date columns share a date-source combo and a print-row combo.
                // The row combo's label gets the P access key.
                case SeikyuItemDetail.Seikyubi1:
                case SeikyuItemDetail.Seikyubi2:
                case SeikyuItemDetail.Seikyubi3:
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "印字する日付(&O)";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "請求日", "売上日" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    // A non-empty mnemonic becomes an &-access key in the row combo's label.
                    // string.Empty leaves the label without one.
                    this.InitConditionSetterPrintRow("P");
                    break;
                // Product code gets three combos and a print row. Changing the bracket choice
                // shifts Digit by 2 in PrintCondition1SelectedIndexChangedCore.
                case SeikyuItemDetail.ProductCode:
                    // コード
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "コードの編集(&O)";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "しない", "( )編集", "[ ]編集", "< >編集" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "印字する商品コード(&P)";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[] { "自社コード", "先方コード", "先方コード優先" };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    this.ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition3.LabelHeaderText = "一般商品以外の印字(&Q)";
                    this.ConditionSetterPrintCondition3.ComboItems = new string[] { "する", "しない" };
                    // PrintCondition3 changes for this item are stored as the plain index, because
                    // the inversion in the PrintCondition3 handler applies only to Amount.
                    this.ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition3);

                    this.InitConditionSetterPrintRow("R");
                    break;
                case SeikyuItemDetail.ProductCode2:
                    // 先方商品コード
                    this.InitConditionSetterPrintRow(string.Empty);
                    break;
                case SeikyuItemDetail.ProductCode3:
                    // 一般商品コード
                    this.InitConditionSetterPrintRow(string.Empty);
                    break;
                // Product name gets a print row with the O key. It then narrows
                // ConditionSetterDigit to the range 1 up to Digit - 1, and the upper bound is
                // never below 1.
                case SeikyuItemDetail.ProductName:
                    // 品名
                    this.InitConditionSetterPrintRow("O");

                    this.ConditionSetterDigit.NumericLimitLength = 3;
                    // Uses the selected item's Digit as it was when the dialog opened. Example:
                    // Digit 30 gives a maximum of 29, and Digit 1 gives Max(0, 1) = 1.
                    this.ConditionSetterDigit.NumericMaxValue = Math.Max(this.SelectedItem.Digit - 1, 1);
                    this.ConditionSetterDigit.NumericMinValue = 1;

                    this.ConditionSetterPrintCondition4 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition4.LabelHeaderText = "印字する商品名(&R)";
                    // The second choice text comes from BaseSetting.ProductName2.
                    // ValueExchangePrintCondition4 reports this item as inverted.
                    this.ConditionSetterPrintCondition4.ComboItems = new string[] { "商品名", this.SelectedItem.BaseSetting.ProductName2 };
                    this.ConditionSetterPrintCondition4.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition4_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition4);
                    break;
                case SeikyuItemDetail.ProductName2:
                    // 品名２
                    this.InitConditionSetterPrintRow(string.Empty);

                    // Product name 2 gets the same digit narrowing as product name, with no
                    // name-choice combo.
                    this.ConditionSetterDigit.NumericLimitLength = 3;
                    this.ConditionSetterDigit.NumericMaxValue = Math.Max(this.SelectedItem.Digit - 1, 1);
                    this.ConditionSetterDigit.NumericMinValue = 1;
                    break;
                case SeikyuItemDetail.SerialNumber:
                    // 製造番号
                    this.InitConditionSetterPrintRow(string.Empty);
                    break;
                case SeikyuItemDetail.Color:
                    // 色
                    this.InitConditionSetterPrintRow(string.Empty);
                    break;
                case SeikyuItemDetail.Size:
                    // サイズ
                    this.InitConditionSetterPrintRow(string.Empty);
                    break;
                // Quantity-type items share the decimal-zero combo, placed in the edit-type list,
                // followed by a print row with no access key.
                case SeikyuItemDetail.Irisuu:
                    // 入数
                case SeikyuItemDetail.HakoSuu:
                    // 箱数
                    // 入数印字時に有効桁内で最大桁数に満たない場合には０を埋める
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition2);

                    this.InitConditionSetterPrintRow(string.Empty);
                    break;
                case SeikyuItemDetail.Unit:
                    // 単位
                    this.InitConditionSetterPrintRow(string.Empty);
                    break;
                // All price and amount variants listed here share the same decimal-zero combo and
                // an unkeyed print row.
                case SeikyuItemDetail.UnitPrice:
                    // 単価
                case SeikyuItemDetail.UnitPriceForSale:
                    // 文書単価
                case SeikyuItemDetail.Product1:
                    // 本体価格１
                case SeikyuItemDetail.Product2:
                    // 本体価格２
                case SeikyuItemDetail.Product3:
                    // 本体価格３
                case SeikyuItemDetail.Sales1:
                    // 売掛金額１
                case SeikyuItemDetail.Sales2:
                    // 売掛金額２
                case SeikyuItemDetail.Sales3:
                    // 売掛金額３
                    // 金額系は小数点以下の０有
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition2);

                    this.InitConditionSetterPrintRow(string.Empty);
                    break;
                case SeikyuItemDetail.UriageDenpyouNo:
                    // 売上伝票番号
                    this.InitConditionSetterPrintRow(string.Empty);
                    break;
                case SeikyuItemDetail.UriagePrice:
                    this.InitConditionSetterPrintRow(string.Empty);
                    break;
                // The summary column gets a content-choice combo and no print-row combo.
                case SeikyuItemDetail.UriageTekiyou:
                    // 摘要欄
                    // 摘要欄はスポット得意先名を印字するかどうか
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "印字する内容";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "売上摘要", "スポット得意先名優先" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    break;
                case SeikyuItemDetail.Remark:
                    // 備考
                    this.InitConditionSetterPrintRow(string.Empty);
                    break;
                case SeikyuItemDetail.Zeiku:
                    // 税区分
                    this.InitConditionSetterPrintRow(string.Empty);
                    break;
                // Document total always gets the bracket combo. Only the Hinmei page style
                // re-labels it with the O key and adds a ruled-line combo as PrintCondition2.
                case SeikyuItemDetail.DenpyouTotal:
                    // 合計額
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "金額印字時の編集";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "しない", "( )編集", "[ ]編集", "< >編集" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    if (this.PageSettings.PageStyle == Style.Hinmei)
                    {
                        // 共通ページ項目
                        this.ConditionSetterPrintCondition1.LabelHeaderText = "金額印字時の編集(&O)";
                        // 合計分割行空け
                        this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterPrintCondition2.LabelHeaderText = "前行に罫線を印字(&W)";
                        this.ConditionSetterPrintCondition2.ComboItems = new string[] { "しない", "する" };
                        this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                        this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    }
                    break;
                // Tax breakdown detail gets only a blank-line choice as PrintCondition2.
                case SeikyuItemDetail.ZeiUchiwake:
                    // 税ごと内訳
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "前行に空行を印字(&W)";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[] { "しない", "する" };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    break;
                case SeikyuItemDetail.ZeikomiKu:
                    // 税込み区分
                    this.InitConditionSetterPrintRow(string.Empty);
                    break;
                case SeikyuItemDetail.MeisaiSotozei:
                    // 外税額
                    this.InitConditionSetterPrintRow(string.Empty);
                    break;
                case SeikyuItemDetail.MeisaiUchizei:
                    // 内税額
                    this.InitConditionSetterPrintRow(string.Empty);
                    break;
                // Document tax builds the title group first, so that group's height is added
                // before the combos. The Hinmei style gives the bracket combo the U key and adds
                // the ruled-line combo.
                case SeikyuItemDetail.DenpyouShouhizei:
                    // 消費税
                    this.InitConditionSetterTitle();
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "金額印字時の編集";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "しない", "( )編集", "[ ]編集", "< >編集" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    if (this.PageSettings.PageStyle == Style.Hinmei)
                    {
                        // 共通ページ項目
                        this.ConditionSetterPrintCondition1.LabelHeaderText = "金額印字時の編集(&U)";
                        // 合計分割行空け
                        this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterPrintCondition2.LabelHeaderText = "前行に罫線を印字(&W)";
                        this.ConditionSetterPrintCondition2.ComboItems = new string[] { "しない", "する" };
                        this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                        this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    }
                    break;
                case SeikyuItemDetail.DenpyouNoSub:
                    // 伝票枝番
                    this.InitConditionSetterPrintRow(string.Empty);
                    break;
                // All five total items get the title group, a U-keyed bracket combo and the
                // ruled-line combo, whatever the page style.
                case SeikyuItemDetail.NounyuTotal:
                    // 納入先合計額
                case SeikyuItemDetail.Total1:
                    // 課税額
                case SeikyuItemDetail.Total2:
                    // 非課税額
                case SeikyuItemDetail.Total3:
                    // 外税等
                case SeikyuItemDetail.Total4:
                    // 明細合計算出額
                    this.InitConditionSetterTitle();
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "金額印字時の編集(&U)";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "しない", "( )編集", "[ ]編集", "< >編集" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    // 合計分割行空け
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "前行に罫線を印字(&W)";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[] { "しない", "する" };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    break;
                // ValueExchangePrintCondition1 is true for Amount, so the discount-rate combo is
                // stored inverted: index 0 stores 1 and index 1 stores 0.
                case SeikyuItemDetail.Amount:
                    {
                        // 金額
                        this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterPrintCondition1.LabelHeaderText = "値引率の印字(&O)";
                        this.ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                        this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                        this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                        this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                        this.ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                        this.ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                        this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                        this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    }
                    // Amount's print row uses the P key, because O is already taken by the
                    // discount-rate combo.
                    this.InitConditionSetterPrintRow("P");
                    break;
                // Delivery-name items are also inverted for PrintCondition1: choosing the first
                // entry stores 1.
                case SeikyuItemDetail.NounyuName:
                    // 納入先名称１＋２
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "先頭に■を印字(&O)";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "印字する内容(&K)";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[] { "名称１と２", "名称１のみ", "名称２のみ" };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    break;
                // The direct-delivery name is not in ValueExchangePrintCondition1, so its caption
                // combo stores the index unchanged. Its honorific choice uses PrintCondition4.
                case SeikyuItemDetail.TyokuName:
                    // 直送先名称１＋２
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "印字時の編集(&J)";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "名称のみ印字", "表題(直送先：)を印字" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "印字する内容(&K)";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[] { "名称１と２", "名称１のみ", "名称２のみ" };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    //　敬称
                    this.ConditionSetterPrintCondition4 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition4.LabelHeaderText = "敬称の印字(&L)";
                    this.ConditionSetterPrintCondition4.ComboItems = new string[] { "する", "しない" };
                    this.ConditionSetterPrintCondition4.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition4_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition4);
                    break;
                case SeikyuItemDetail.PriceForSale:
                    // 文書金額
                    this.InitConditionSetterPrintRow(string.Empty);
                    break;
                // Transaction kind drops the digit setter from the edit list and lowers its
                // minimum to 0. It uses eight 36-character caption boxes instead.
                case SeikyuItemDetail.Kind:
                    // 取引区分
                    this.ConditionSetterDigit.NumericMinValue = 0;
                    // Removing ConditionSetterDigit from the edit list means the base's digit
                    // input is not part of this item's edit setters.
                    this.m_EditTypeConditionSetterList.Remove(this.ConditionSetterDigit);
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
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterKindDensai);
                    break;
                // Tax rate uses the base helpers for the unit setter and the reduced-rate mark
                // setter, with the mark setter on the Q key. Those bracket it around the
                // decimal-zero combo and the P-keyed print row.
                case SeikyuItemDetail.Zeiritsu:
                    // 税率
                    this.InitializeZeiritsuTaniSetter();
                    // 小数点以下の０
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition2);
                    // 印字行
                    this.InitConditionSetterPrintRow("P");
                    // 軽減税率マーク
                    this.InitializeZeiritsuKeigenMarkSetter("Q");
                    break;
                // These five detail items fall through to an empty break, so they get no extra
                // setters here.
                case SeikyuItemDetail.TegataKijitsu:
                    // 手形期日
                case SeikyuItemDetail.TegataNo:
                    // 手形番号
                case SeikyuItemDetail.NyuukinTekiyou:
                    // 入金和文摘要
                case SeikyuItemDetail.Denku:
                    //　伝区
                case SeikyuItemDetail.BunruiCode:
                    // 分類コード
                    break;
                // Lot number gets the bracket combo. The change handler sets Digit from the
                // system's lot-number digit count instead of adjusting it by a relative step.
                case SeikyuItemDetail.LotNo:
                    this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition1.LabelHeaderText = "コードの編集(&O)";
                    this.ConditionSetterPrintCondition1.ComboItems = new string[] { "しない", "( )編集", "[ ]編集", "< >編集" };
                    this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);

                    this.InitConditionSetterPrintRow("P");
                    break;
                case SeikyuItemDetail.LotYukoKigen:
                    this.InitConditionSetterPrintRow(string.Empty);
                    break;
                case SeikyuItemDetail.TaniKubun:
                    this.InitConditionSetterPrintRow(string.Empty);
                    break;
                case SeikyuItemDetail.TaniKubun1Unit:
                    this.InitConditionSetterPrintRow(string.Empty);
                    break;
                // Unit-class quantity gets the decimal-zero combo in the edit list, plus an
                // unkeyed print row.
                case SeikyuItemDetail.TaniKubun1Amount:
                    // 単位区分１数量
                    this.ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    this.ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    this.ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                    this.ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    this.m_EditTypeConditionSetterList.Add(this.ConditionSetterPrintCondition2);

                    this.InitConditionSetterPrintRow(string.Empty);
                    break;
                case SeikyuItemDetail.TaniComment:
                    // 単位コメント
                    this.InitConditionSetterPrintRow(string.Empty);
                    break;
            }
        }

        /// <summary>
        /// 固定テキストアイテムの条件設定コンポーネント生成
        /// </summary>
        private void CreateConditionSetterFixText()
        {
            // Every fixed-text item gets the same three-way page-choice combo, stored as
            // PrintCondition1 without inversion.
            this.ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
            this.ConditionSetterPrintCondition1.LabelHeaderText = "内容を印字する頁";
            this.ConditionSetterPrintCondition1.ComboItems = new string[] { "全頁に印字する", "鏡部印字頁のみ", "【控】請求書のみ" };
            this.ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
            this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintCondition1);
        }

        /// <summary>
        /// 印字条件１変更時イベント
        /// </summary>
        /// <param name="sender">イベント発生送信元</param>
        /// <param name="e">イベント引数</param>
        private void ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // Core runs before PrintCondition1 is overwritten, because the product-code case
            // compares the new index with the previous value still held in the copy.
            TormetoComboBox comboBox = sender as TormetoComboBox;
            this.PrintCondition1SelectedIndexChangedCore(comboBox);

            // For the inverted items, 1 - index swaps 0 and 1. Example: index 0 stores 1, and
            // index 1 stores 0.
            if (this.ValueExchangePrintCondition1())
            {
                this.m_ModifiedItemText.PrintCondition1 = 1 - comboBox.SelectedIndex;
            }
            else
            {
                this.m_ModifiedItemText.PrintCondition1 = comboBox.SelectedIndex;
            }

            // Refreshes the controls from the copy so that a Digit changed by Core shows at once.
            this.SetFormItemValues();
        }

        /// <summary>
        /// 印字条件１と印字条件２の表示値が逆転しているかどうか
        /// （拡張ＣＳＶ対応前の印字条件１と拡張ＣＳＶ用の一般商品のみに対応させて逆転しました。）
        /// </summary>
        /// <returns>印字条件１と印字条件２の表示値が逆転している場合はtrue、それ以外の場合はfalse</returns>
        protected override bool ValueExchangePrintCondition1()
        {
            // Only detail items can be inverted. Header, mirror and fixed-text items always return
            // false.
            if (this.SelectedItem.ItemType == SeikyuItemType.Detail)
            {
                SeikyuItemDetail revNo = (SeikyuItemDetail)this.SelectedItem.GetItemRevNo();

                switch (revNo)
                {
                    // Amount, unit-class quantity and delivery name fall through together to true.
                    case SeikyuItemDetail.Amount:
                        // 金額の値引き表示有無
                    case SeikyuItemDetail.TaniKubun1Amount:
                        // 単位区分１数量
                    case SeikyuItemDetail.NounyuName:
                        // 納入先
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 印字条件１変更時の共通処理
        /// </summary>
        /// <param name="comboBox">印字条件１</param>
        private void PrintCondition1SelectedIndexChangedCore(TormetoComboBox comboBox)
        {
            // Adjusts Digit on the copy to make room for bracket characters. Any type not listed
            // leaves Digit unchanged.
            SeikyuItemType itemType = this.SelectedItem.ItemType;
            switch (itemType)
            {
                case  SeikyuItemType.Header:
                    // 鏡部アイテム
                    SeikyuItemHeader header = (SeikyuItemHeader)this.SelectedItem.GetItemRevNo();
                    // Closing-code rule: index 0 sets Digit to 2, and any other index sets it to
                    // 4, whatever the previous value was.
                    if (header == SeikyuItemHeader.ShimeCode)
                    {
                        // 締コード
                        if (comboBox.SelectedIndex == 0)
                        {
                            // しない
                            this.m_ModifiedItemText.Digit = 2;
                        }
                        else
                        {
                            // ( )や[ ]、< >編集
                            this.m_ModifiedItemText.Digit = 4;
                        }
                    }
                    break;
                case SeikyuItemType.Mirror:
                case SeikyuItemType.Detail:
                    // 明細と鏡部セット
                    SeikyuItemDetail revNo = (SeikyuItemDetail)this.SelectedItem.GetItemRevNo();
                    // Product code adjusts Digit only on a change between none and bracketed.
                    // Example: Digit 8 with none, then "( )" gives 10; "[ ]" keeps 10; back to
                    // none gives 8, never below 1.
                    if (revNo == SeikyuItemDetail.ProductCode)
                    {
                        // コード
                        if (comboBox.SelectedIndex == 0)
                        {
                            // しない
                            if (this.m_ModifiedItemText.PrintCondition1 != 0)
                            {
                                // 前回が「しない」以外
                                this.m_ModifiedItemText.Digit = Math.Max(this.m_ModifiedItemText.Digit - 2, 1);
                            }
                        }
                        else
                        {
                            // ( )や[ ]、< >編集
                            if (this.m_ModifiedItemText.PrintCondition1 == 0)
                            {
                                // 前回が「しない」
                                this.m_ModifiedItemText.Digit = this.m_ModifiedItemText.Digit + 2;
                            }
                        }
                    }
                    else
                    {
                        // Lot number sets Digit absolutely: LotNoKeta for none and LotNoKeta + 2
                        // for brackets. Switching between bracket styles therefore gives the same
                        // value.
                        if (revNo == SeikyuItemDetail.LotNo)
                        {
                            // ロット番号
                            if (comboBox.SelectedIndex == 0)
                            {
                                // しない
                                this.m_ModifiedItemText.Digit = this.m_ModifiedItemText.BaseSetting.BESysInfo.LotNoKeta;
                            }
                            else
                            {
                                // ( )や[ ]、< >編集
                                this.m_ModifiedItemText.Digit = this.m_ModifiedItemText.BaseSetting.BESysInfo.LotNoKeta + 2;
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 印字条件２変更時イベント
        /// </summary>
        /// <param name="sender">イベント発生送信元</param>
        /// <param name="e">イベント引数</param>
        private void ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // PrintCondition2 is always stored as the plain combo index, then the controls are
            // refreshed.
            this.m_ModifiedItemText.PrintCondition2 = (sender as TormetoComboBox).SelectedIndex;
            this.SetFormItemValues();
        }

        /// <summary>
        /// 印字条件３変更時イベント
        /// </summary>
        /// <param name="sender">イベント発生送信元</param>
        /// <param name="e">イベント引数</param>
        private void ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the detail Amount item inverts PrintCondition3 with 1 - index. Every other item
            // stores the index as is.
            if ((this.SelectedItem.ItemType == SeikyuItemType.Detail)
                && (this.SelectedItem.GetItemRevNo() == (int)SeikyuItemDetail.Amount))
            {
                // 明細、金額
                this.m_ModifiedItemText.PrintCondition3 = 1 - (sender as TormetoComboBox).SelectedIndex;
            }
            else
            {
                this.m_ModifiedItemText.PrintCondition3 = (sender as TormetoComboBox).SelectedIndex;
            }

            this.SetFormItemValues();
        }

        /// <summary>
        /// 印字条件３の表示値が逆転しているかどうか
        /// （小数点以下の値引き表示有無に対応させて逆転しました。）
        /// </summary>
        /// <returns>印字条件３の表示値が逆転している場合はtrue、それ以外の場合はfalse</returns>
        protected override bool ValueExchangePrintCondition3()
        {
            // Tells the base which items show PrintCondition3 inverted. It matches the condition
            // used by the PrintCondition3 handler.
            if ((this.SelectedItem.ItemType == SeikyuItemType.Detail)
                && (this.SelectedItem.GetItemRevNo() == (int)SeikyuItemDetail.Amount))
            {
                // 明細、金額
                return true;
            }
            return false;
        }

        /// <summary>
        /// 印字条件４の表示値が逆転しているかどうか（品名に対応させて逆転しました。）
        /// </summary>
        /// <returns>印字条件４の表示値が逆転している場合はtrue、それ以外の場合はfalse</returns>
        protected override bool ValueExchangePrintCondition4()
        {
            // Only the detail product-name item reports PrintCondition4 as inverted.
            if ((this.SelectedItem.ItemType == SeikyuItemType.Detail)
                && (this.SelectedItem.GetItemRevNo() == (int)SeikyuItemDetail.ProductName))
            {
                // 明細、品名
                return true;
            }
            return false;
        }

        /// <summary>
        /// 集計条件
        /// </summary>
        private void InitTotalizeMultiCheckBox()
        {
            // When the item has no checkbox entries, the method returns before creating the
            // control, and the dialog keeps its size.
            TormetoMultiCheckBox.ItemCollection checkBoxItems = this.CreateItemCollection();
            if (0 == checkBoxItems.Count)
            {
                return;
            }

            // Three columns by default, and five for Total1 to Total4, whose five entries then fit
            // on one row.
            int colCount = 3;
            if (this.SelectedItem.ItemType == SeikyuItemType.Detail)
            {
                SeikyuItemDetail revNo = (SeikyuItemDetail)this.SelectedItem.GetItemRevNo();
                if ((revNo == SeikyuItemDetail.Total1)
                    || (revNo == SeikyuItemDetail.Total2)
                    || (revNo == SeikyuItemDetail.Total3)
                    || (revNo == SeikyuItemDetail.Total4))
                {
                    colCount = 5;
                }
            }
            this.MultiCheckBoxTotalizeCondition = new KonMultiCheckBox();
            this.MultiCheckBoxTotalizeCondition.Text = "集計条件";
            this.MultiCheckBoxTotalizeCondition.LabeledLineVisible = true;
            this.MultiCheckBoxTotalizeCondition.AutoLayout = false;
            this.MultiCheckBoxTotalizeCondition.AutoTextSize = false;
            this.MultiCheckBoxTotalizeCondition.FixColumnCount = colCount;
            this.MultiCheckBoxTotalizeCondition.Width = this.GroupBoxPrintCondition.Width;
            // Height is 25 plus 22 per row, with rows = ceiling(items / columns). Example: 8
            // entries in 3 columns gives 3 rows, so 25 + 66 = 91. Decimal division avoids integer
            // truncation before the ceiling.
            this.MultiCheckBoxTotalizeCondition.Height = 25 + ((int)Math.Ceiling(checkBoxItems.Count / (decimal)colCount) * 22);
            this.MultiCheckBoxTotalizeCondition.ItemType = System.TypeCode.Boolean;
            for (int i = 0; i < checkBoxItems.Count; i++)
            {
                // Entries are added in CreateItemCollection order. That order is the index used in
                // TotalizeConditionCollection.
                this.MultiCheckBoxTotalizeCondition.ItemList.Add(checkBoxItems[i]);
            }
            this.MultiCheckBoxTotalizeCondition.ItemCheckedChanged += new EventHandler<MultiCheckItemEventArgs>(this.MultiCheckBoxTotalizeCondition_ItemCheckedChanged);

            // Grows both the dialog and the flow panel by the checkbox height, so the existing
            // controls keep their space.
            this.Height = this.Height + this.MultiCheckBoxTotalizeCondition.Height;
            this.flowLayoutPanel1.Height = this.flowLayoutPanel1.Height + this.MultiCheckBoxTotalizeCondition.Height;
            this.flowLayoutPanel1.Controls.Add(this.MultiCheckBoxTotalizeCondition);
            this.MultiCheckBoxTotalizeCondition.TabIndex = 121;
            // After Add, the new control is last. Moving it to Count - 2 places it just before the
            // control that was last, which stays at the end.
            this.flowLayoutPanel1.Controls.SetChildIndex(this.MultiCheckBoxTotalizeCondition, this.flowLayoutPanel1.Controls.Count - 2);
            // The flow break starts the next control on a new line below the checkbox.
            this.flowLayoutPanel1.SetFlowBreak(this.MultiCheckBoxTotalizeCondition, true);
        }

        /// <summary>
        /// 集計条件変更イベント
        /// </summary>
        /// <param name="sender">イベント発生送信元</param>
        /// <param name="e">イベント引数</param>
        private void MultiCheckBoxTotalizeCondition_ItemCheckedChanged(object sender, MultiCheckItemEventArgs e)
        {
            // The checkbox index is used directly as the TotalizeConditionCollection index, so the
            // two orders must stay aligned.
            int itemIndex = e.ItemIndex;
            this.ModifiedItem.TotalizeConditionCollection[itemIndex] = this.MultiCheckBoxTotalizeCondition.GetSelected(itemIndex);

            // Index = 0（合計値が印字されるかどうか）で、SetRadioContentsをよびだす。
            if (itemIndex == 0)
            {
                // The first entry decides whether the per-rate radio is allowed, so the radios are
                // re-evaluated when it changes.
                this.SetRadioContents();
            }
        }

        /// <summary>
        /// ラジオボタン出力内容
        /// </summary>
        private void InitRadioButtonContents()
        {
            // The radio widths come from a per-character width measured on the X-location control,
            // multiplied by each radio's MaxTextLength of 8 and 10.
            int width = ControlSizeUnit.CalculateSize(this.LabeledNumericUpDownLocationX).Width;
            int margin = 8;

            #region ラジオ　合計
            this.RadioButtonGokei = new TormetoRadioButton();
            this.RadioButtonGokei.Text = "合計";
            this.RadioButtonGokei.AutoTextSize = false;
            this.RadioButtonGokei.MaxTextLength = 8;
            this.RadioButtonGokei.Left = margin;
            this.RadioButtonGokei.Top = 22;
            this.RadioButtonGokei.Width = width * this.RadioButtonGokei.MaxTextLength;
            this.RadioButtonGokei.CheckedChanged += new EventHandler(this.RadioButtonContents_CheckedChanged);
            #endregion
            #region ラジオ　税率別
            this.RadioButtonZeiritsu = new TormetoRadioButton();
            this.RadioButtonZeiritsu.Text = "税率別";
            this.RadioButtonZeiritsu.AutoTextSize = false;
            this.RadioButtonZeiritsu.MaxTextLength = 10;
            // Places the per-rate radio to the right of the total radio with the same 8-pixel gap,
            // on the same top.
            this.RadioButtonZeiritsu.Left = this.RadioButtonGokei.Right + margin;
            this.RadioButtonZeiritsu.Top = this.RadioButtonGokei.Top;
            this.RadioButtonZeiritsu.Width = width * this.RadioButtonZeiritsu.MaxTextLength;
            this.RadioButtonZeiritsu.CheckedChanged += new EventHandler(this.RadioButtonContents_CheckedChanged);
            #endregion

            #region グループボックス
            this.GroupBoxContents = new TormetoGroupBox();
            this.GroupBoxContents.LabeledLineVisible = true;
            this.GroupBoxContents.Margin = new System.Windows.Forms.Padding(0);
            this.GroupBoxContents.Text = "出力内容(&V)";
            this.GroupBoxContents.Controls.Add(RadioButtonGokei);
            this.GroupBoxContents.Controls.Add(RadioButtonZeiritsu);


            // Group height is 30 plus one radio height. That same amount is added to the flow
            // panel and the dialog below.
            this.GroupBoxContents.Height = 30 + this.RadioButtonGokei.Height;
            this.GroupBoxContents.TabIndex = 122;
            this.flowLayoutPanel1.Controls.Add(this.GroupBoxContents);
            // Uses the same Count - 2 placement as the checkbox, so the group sits before the
            // panel's last control, followed by a flow break.
            this.flowLayoutPanel1.Controls.SetChildIndex(this.GroupBoxContents, this.flowLayoutPanel1.Controls.Count - 2);
            this.flowLayoutPanel1.SetFlowBreak(this.GroupBoxContents, true);
            this.flowLayoutPanel1.Height = this.flowLayoutPanel1.Height + this.GroupBoxContents.Height;
            this.Height = this.Height + this.GroupBoxContents.Height;
            #endregion
        }

        /// <summary>
        /// ラジオボタン出力内容変更イベント
        /// </summary>
        /// <param name="sender">イベント発生送信元</param>
        /// <param name="e">イベント引数</param>
        private void RadioButtonContents_CheckedChanged(object sender, EventArgs e)
        {
            // Runs for a change on either radio. Anything other than the total radio being checked
            // stores Kahu.
            if (RadioButtonGokei.Checked)
            {
                this.ModifiedItem.SyohizeiHyojiHoho = SyohizeiHyojiHoho.Gokei;
            }
            else
            {
                this.ModifiedItem.SyohizeiHyojiHoho = SyohizeiHyojiHoho.Kahu;
            }
        }

        /// <summary>
        /// 各アイテムのチェックボックスアイテムコレクションの生成
        /// </summary>
        /// <returns>各アイテムのチェックボックスアイテムコレクション</returns>
        private TormetoMultiCheckBox.ItemCollection CreateItemCollection()
        {
            // Starts empty. Header, fixed-text and most detail items return it unchanged, and
            // InitTotalizeMultiCheckBox then adds no control.
            TormetoMultiCheckBox.ItemCollection checkBoxItems = new TormetoMultiCheckBox.ItemCollection();
            switch (this.SelectedItem.ItemType)
            {
                case SeikyuItemType.Mirror:
                    // 鏡部セット
                    SeikyuItemMirror revNo = (SeikyuItemMirror)this.SelectedItem.GetItemRevNo();
                    switch (revNo)
                    {
                        // Both payment items get eight entries. Indexes 0 to 7 follow this add
                        // order, not the label order used in the Kind captions.
                        case SeikyuItemMirror.Nyukin1:
                        // 入金１
                        case SeikyuItemMirror.Nyukin2:
                            // 入金２
                            checkBoxItems.Add(new TormetoMultiCheckBox.Item(false, "現 金(&M)") { TextLength = 12 });
                            checkBoxItems.Add(new TormetoMultiCheckBox.Item(false, "振 込(&N)") { TextLength = 12 });
                            checkBoxItems.Add(new TormetoMultiCheckBox.Item(false, "小切手(&O)") { TextLength = 13 });
                            checkBoxItems.Add(new TormetoMultiCheckBox.Item(false, "手 形(&P)") { TextLength = 12 });
                            checkBoxItems.Add(new TormetoMultiCheckBox.Item(false, "相 殺(&Q)") { TextLength = 12 });
                            checkBoxItems.Add(new TormetoMultiCheckBox.Item(false, "値 引(&R)") { TextLength = 12 });
                            checkBoxItems.Add(new TormetoMultiCheckBox.Item(false, "その他(&S)") { TextLength = 13 });
                            checkBoxItems.Add(new TormetoMultiCheckBox.Item(false, "電 債(&U)") { TextLength = 12 });
                            break;
                        // Both Kaiage items get three entries, so with three columns the checkbox
                        // is one row tall.
                        case SeikyuItemMirror.Kaiage1:
                        // 開上１
                        case SeikyuItemMirror.Kaiage2:
                            // 開上２
                            checkBoxItems.Add(new TormetoMultiCheckBox.Item(false, "税抜売上(&M)") { TextLength = 15 });
                            checkBoxItems.Add(new TormetoMultiCheckBox.Item(false, "外税額(&N)") { TextLength = 13 });
                            checkBoxItems.Add(new TormetoMultiCheckBox.Item(false, "内税額(&O)") { TextLength = 13 });
                            break;
                        case SeikyuItemMirror.Shouhizei1:
                        // 消費税１
                        case SeikyuItemMirror.Shouhizei2:
                            // 消費税２
                            checkBoxItems.Add(new TormetoMultiCheckBox.Item(false, "外税額(&M)") { TextLength = 13 });
                            checkBoxItems.Add(new TormetoMultiCheckBox.Item(false, "内税額(&N)") { TextLength = 13 });
                            break;
                        // The invoice-info mirror gets four entries, which makes two rows at three
                        // columns.
                        case SeikyuItemMirror.Seikyu:
                        // 請求情報
                            checkBoxItems.Add(new TormetoMultiCheckBox.Item(false, "繰越金額(&M)") { TextLength = 15 });
                            checkBoxItems.Add(new TormetoMultiCheckBox.Item(false, "税抜売上(&N)") { TextLength = 15 });
                            checkBoxItems.Add(new TormetoMultiCheckBox.Item(false, "外税額(&O)") { TextLength = 13 });
                            checkBoxItems.Add(new TormetoMultiCheckBox.Item(false, "内税額(&P)") { TextLength = 13 });
                            break;
                    }
                    break;
                case SeikyuItemType.Detail:
                    // 明細
                    SeikyuItemDetail revNo2 = (SeikyuItemDetail)this.SelectedItem.GetItemRevNo();
                    // Document and delivery totals get two entries, and the break leaves the
                    // switch before the Total check.
                    if (revNo2 == SeikyuItemDetail.DenpyouTotal
                        || revNo2 == SeikyuItemDetail.NounyuTotal)
                    {
                        checkBoxItems.Add(new TormetoMultiCheckBox.Item(false, "売上金額(&M)") { TextLength = 15 });
                        checkBoxItems.Add(new TormetoMultiCheckBox.Item(false, "外税額(&N)") { TextLength = 13 });
                        break;
                    }
                    // Total1 to Total4 get five entries, laid out in one row because
                    // InitTotalizeMultiCheckBox uses five columns for them.
                    if (revNo2 == SeikyuItemDetail.Total1
                        || revNo2 == SeikyuItemDetail.Total2
                        || revNo2 == SeikyuItemDetail.Total3
                        || revNo2 == SeikyuItemDetail.Total4)
                    {
                        checkBoxItems.Add(new TormetoMultiCheckBox.Item(false, "非課税金額(&M)") { TextLength = 17 });
                        checkBoxItems.Add(new TormetoMultiCheckBox.Item(false, "税込金額(&N)") { TextLength = 15 });
                        checkBoxItems.Add(new TormetoMultiCheckBox.Item(false, "税抜金額(&O)") { TextLength = 15 });
                        checkBoxItems.Add(new TormetoMultiCheckBox.Item(false, "外税額(&P)") { TextLength = 13 });
                        checkBoxItems.Add(new TormetoMultiCheckBox.Item(false, "内税額(&Q)") { TextLength = 13 });
                        break;
                    }
                    break;
            }
            return checkBoxItems;
        }

        protected override void InitingBaseCore()
        {
            // For the tax and total detail items, the O access key in the print-condition group's
            // caption becomes U. Text without &O is left as it is.
            if (this.SelectedItem.ItemType == SeikyuItemType.Detail)
            {
                SeikyuItemDetail revNo = (SeikyuItemDetail)this.SelectedItem.GetItemRevNo();
                switch (revNo)
                {
                    case SeikyuItemDetail.DenpyouShouhizei:
                    // 消費税ヘッダ
                    case SeikyuItemDetail.NounyuTotal:
                    // 納入先集計ヘッダ
                    case SeikyuItemDetail.Total1:
                    // 課税額ヘッダ
                    case SeikyuItemDetail.Total2:
                    // 非課税額ヘッダ
                    case SeikyuItemDetail.Total3:
                    // 外税等ヘッダ
                    case SeikyuItemDetail.Total4:
                        // 明細合計算出額ヘッダ
                        // Ｏキーを「U」に変更
                        this.GroupBoxPrintCondition.Text = this.GroupBoxPrintCondition.Text.Replace("&O", "&U");
                        break;
                }
            }
        }

        /// <summary>
        /// 印字位置（行）
        /// </summary>
        private void InitConditionSetterPrintRow(string mnemonic)
        {
            // Builds a row-choice combo with one entry per detail row in the sale data. Combo
            // index 0 means the first row.
            this.ConditionSetterPrintRow = new ConditionSetter(UseControlKind.ComboBox);
            this.ConditionSetterPrintRow.LabelHeaderText = string.IsNullOrEmpty(mnemonic)
                ? "１明細内の印字行" : string.Format("１明細内の印字行(&{0})", mnemonic);
            // A count of 0 gives an empty array, so the combo has no entries.
            int itemCount = this.PageSettings.DetailRowCountInSaleData;

            string[] menuItems = new string[itemCount];
            for (int i = 1; i <= itemCount; ++i)
            {
                string num = string.Empty;
                // Rows 1 to 9 use full-width digits, and row 10 onward uses i.ToString. Example: a
                // count of 3 gives "１行目", "２行目", "３行目".
                switch (i)
                {
                    case 1:
                        num = "１";
                        break;
                    case 2:
                        num = "２";
                        break;
                    case 3:
                        num = "３";
                        break;
                    case 4:
                        num = "４";
                        break;
                    case 5:
                        num = "５";
                        break;
                    case 6:
                        num = "６";
                        break;
                    case 7:
                        num = "７";
                        break;
                    case 8:
                        num = "８";
                        break;
                    case 9:
                        num = "９";
                        break;
                    default:
                        num = i.ToString();
                        break;
                }
                menuItems[i - 1] = string.Format("{0}行目", num);
            }

            this.ConditionSetterPrintRow.ComboItems = menuItems;
            this.ConditionSetterPrintRow.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintRow_ComboBoxSelectedIndexChanged);
            // Added to the print-condition list. Its handler stores the zero-based index in
            // PrintRow.
            this.m_PrintConditionSetterList.Add(this.ConditionSetterPrintRow);
        }

        /// <summary>
        /// 印字条件１数値入力コントロールの値変更時イベント
        /// </summary>
        /// <param name="sender">イベント発生送信元</param>
        /// <param name="e">イベント引数</param>
        private void PrintCondition1NumericUpDownValidated(object sender, EventArgs e)
        {
            // The decimal Value is cast to int, so any fraction is dropped.
            this.m_ModifiedItemText.PrintCondition1 = (int)(sender as TormetoNumericUpDown).Value;
        }

        /// <summary>
        /// 印字位置（行）変更時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConditionSetterPrintRow_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // PrintRow holds the zero-based combo index, which SetFormItemValuesCore feeds back as
            // the combo value.
            this.ModifiedItem.PrintRow = (sender as TormetoComboBox).SelectedIndex;
        }

        /// <summary>
        /// 項目タイトル
        /// </summary>
        private void InitConditionSetterTitle()
        {
            // The title group has a fixed height of 69 and the print-condition group's width. Its
            // height is added to the panel and the dialog at the end.
            this.GroupBoxTitle = new TormetoGroupBox();
            this.GroupBoxTitle.Text = "項目タイトル";
            this.GroupBoxTitle.LabeledLineVisible = true;
            this.GroupBoxTitle.Size = new System.Drawing.Size(this.GroupBoxPrintCondition.Width, 69);
            this.GroupBoxTitle.TabIndex = 122;
            
            
            // 印字位置＞横
            this.ConditionSetterTitlePrintLocationX = new ConditionSetter(UseControlKind.NumericUpDown);
            this.ConditionSetterTitlePrintLocationX.LabelHeaderText = "印字位置・横(&R)";
            // Millimetre design allows one decimal place, with minimum and step 0.1. Column design
            // uses whole columns from 1. The maximum is set later, in
            // SetFormItemValuesTitleRecord.
            if (this.PageSettings.DesignUnit == Unit.Milli)
            {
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
            this.ConditionSetterTitlePrintLocationX.Location = new System.Drawing.Point(6, 21);
            this.GroupBoxTitle.Controls.Add(this.ConditionSetterTitlePrintLocationX);

            // 印字内容
            this.ConditionSetterTitleText = new ConditionSetter(UseControlKind.TextBox);
            this.ConditionSetterTitleText.LabelHeaderText = "印字内容(&S)";
            // The text setter sits just below the location setter, overlapping it by one pixel,
            // and BringToFront keeps it on top.
            this.ConditionSetterTitleText.Location = new System.Drawing.Point(6,
                this.ConditionSetterTitlePrintLocationX.Location.Y + this.ConditionSetterTitlePrintLocationX.Height - 1);
            this.ConditionSetterTitleText.TextBoxLimitLength = 36;
            this.GroupBoxTitle.Controls.Add(this.ConditionSetterTitleText);
            this.ConditionSetterTitleText.BringToFront();

            this.flowLayoutPanel1.Height = this.flowLayoutPanel1.Height + this.GroupBoxTitle.Height;
            this.Height = this.Height + this.GroupBoxTitle.Height;
            // Uses the same Count - 2 placement as the other groups but sets no flow break after
            // the title group.
            this.flowLayoutPanel1.Controls.Add(this.GroupBoxTitle);
            this.flowLayoutPanel1.Controls.SetChildIndex(this.GroupBoxTitle, this.flowLayoutPanel1.Controls.Count - 2);
        }

        /// <summary>
        /// 条件ダイアログの設定コンポーネントに値を設定する処理の共通部分
        /// </summary>
        protected override void SetFormItemValuesCore()
        {
            // The base fills the shared controls first, then this method fills the invoice-only
            // controls that exist for the item.
            base.SetFormItemValuesCore();
            // 印字位置（行）の設定
            if (this.SelectedItem.PrintRowEnabled)
            {
                this.ConditionSetterPrintRow.Value = this.ModifiedItem.PrintRow;
            }

            // 集計条件の設定
            if (this.SelectedItem.TotalizeConditionCollectionEnabled)
            {
                // The loop is bounded by the checkbox's own entry count, and each index copies the
                // matching collection flag.
                for (int i = 0; i < this.MultiCheckBoxTotalizeCondition.ItemList.Count; i++)
                {
                    this.MultiCheckBoxTotalizeCondition.SetSelected(i, this.ModifiedItem.TotalizeConditionCollection[i]);
                }
            }

            // ラジオボタンの設定
            if (this.SelectedItem.InjiNaiyoEnabled)
            {
                this.SetRadioContents();
            }

            // 合計額など項目タイトルの設定
            if ((this.SelectedItem.ItemType == SeikyuItemType.Detail)
                && !this.m_SetTitleFlag)
            {
                // Base title number for this item. Example: Order 2 gives 22, so Total1 reads
                // title 31. m_SetTitleFlag stops the title fields from being reloaded on later
                // calls, so text typed into them is kept.
                int titleRevNo = ((this.SelectedItem.Order - 1) * 22);

                switch ((SeikyuItemDetail)this.SelectedItem.GetItemRevNo())
                {
                    // Kind loads its eight captions. It sets the flag here, while the other cases
                    // set it inside SetFormItemValuesTitleRecord.
                    case SeikyuItemDetail.Kind:
                        this.SetFormItemValuesKind();
                        this.m_SetTitleFlag = true;
                        break;
                    case SeikyuItemDetail.DenpyouShouhizei:
                        // 消費税
                        this.SetFormItemValuesTitleRecord(titleRevNo + 7);
                        break;
                    case SeikyuItemDetail.NounyuTotal:
                        // 納入先合計額
                        this.SetFormItemValuesTitleRecord(titleRevNo + 8);
                        break;
                    case SeikyuItemDetail.Total1:
                        // 課税額
                        this.SetFormItemValuesTitleRecord(titleRevNo + 9);
                        break;
                    case SeikyuItemDetail.Total2:
                        // 非課税額
                        this.SetFormItemValuesTitleRecord(titleRevNo + 10);
                        break;
                    case SeikyuItemDetail.Total3:
                        // 外税等
                        this.SetFormItemValuesTitleRecord(titleRevNo + 11);
                        break;
                    case SeikyuItemDetail.Total4:
                        // 明細合計算出額
                        this.SetFormItemValuesTitleRecord(titleRevNo + 12);
                        break;
                }
            }
        }

        /// <summary>
        /// 合計額など項目タイトルの設定コンポーネントに値を設定する
        /// </summary>
        /// <param name="titleRevNo">項目タイトルの番号</param>
        private void SetFormItemValuesTitleRecord(int titleRevNo)
        {
            // Takes the title's horizontal limit from the item's own X-location control before
            // assigning the stored position and text.
            TitleRecordEntity item = this.m_TitleController.GetTitleRecord(titleRevNo);
            this.ConditionSetterTitlePrintLocationX.NumericMaxValue = this.LabeledNumericUpDownLocationX.Maximum;
            this.ConditionSetterTitlePrintLocationX.Value = item.PrintLocationX;
            this.ConditionSetterTitleText.TextBoxTitleText = item.Text;
            this.m_SetTitleFlag = true;
        }

        /// <summary>
        /// ラジオボタンの内容を設定する
        /// </summary>
        private void SetRadioContents()
        {
            // The group is null when the item does not enable the radios, so nothing is set.
            if (this.GroupBoxContents == null)
            {
                return;
            }

            // Free choice is allowed when the item is document tax or the first totalize entry is
            // unchecked. Otherwise the total radio is forced on and the per-rate radio is
            // disabled.
            if (this.ModifiedItem.IsDenpyoSyohizei || !this.ModifiedItem.TotalizeConditionCollection[0])
            {
                this.RadioButtonGokei.Checked = this.ModifiedItem.SyohizeiHyojiHoho == SyohizeiHyojiHoho.Gokei;
                this.RadioButtonZeiritsu.Checked = this.ModifiedItem.SyohizeiHyojiHoho == SyohizeiHyojiHoho.Kahu;
                this.RadioButtonZeiritsu.Enabled = true;
            }
            else
            {
                this.RadioButtonGokei.Checked = true;
                this.RadioButtonZeiritsu.Checked = false;
                this.RadioButtonZeiritsu.Enabled = false;
            }
        }

        /// <summary>
        /// 取引区分の設定コンポーネントに値を設定する
        /// </summary>
        private void SetFormItemValuesKind()
        {
            // 項目タイトルの先頭番目
            int titleRevNo = (this.SelectedItem.Order - 1) * 22;

            // Seven captions read base + 0 to base + 6. After the skip of 14, the last one reads
            // base + 21. Example: Order 1 reads 0 to 6 and 21.
            this.ConditionSetterKindGenkin.TextBoxTitleText = this.m_TitleController.GetTitleRecord(titleRevNo++).Text;
            this.ConditionSetterKindKogitte.TextBoxTitleText = this.m_TitleController.GetTitleRecord(titleRevNo++).Text;
            this.ConditionSetterKindFurikomi.TextBoxTitleText = this.m_TitleController.GetTitleRecord(titleRevNo++).Text;
            this.ConditionSetterKindTegata.TextBoxTitleText = this.m_TitleController.GetTitleRecord(titleRevNo++).Text;
            this.ConditionSetterKindSousai.TextBoxTitleText = this.m_TitleController.GetTitleRecord(titleRevNo++).Text;
            this.ConditionSetterKindNebiki.TextBoxTitleText = this.m_TitleController.GetTitleRecord(titleRevNo++).Text;
            this.ConditionSetterKindSonota.TextBoxTitleText = this.m_TitleController.GetTitleRecord(titleRevNo++).Text;
            // フォーマットバージョンに依存しない項目(14個)
            titleRevNo = titleRevNo + 14;
            this.ConditionSetterKindDensai.TextBoxTitleText = this.m_TitleController.GetTitleRecord(titleRevNo++).Text;
        }

        /// <summary>
        /// 項目タイトルの表題設定コンポーネントに値を設定する
        /// </summary>
        protected override void SetFormItemValuesTitle()
        {
            // Without a title controller, the four title boxes are left as they are.
            if (this.m_TitleController == null)
            {
                return;
            }

            // The four titles read base + 13 to + 16. Example: Order 2 reads 35, 36, 37 and 38.
            int titleRevNo = ((this.m_SelectedItemText.Order - 1) * 22) + 13;

            this.ConditionSetterTitle1.TextBoxTitleText = this.m_TitleController.GetTitleRecord(titleRevNo++).Text;
            this.ConditionSetterTitle2.TextBoxTitleText = this.m_TitleController.GetTitleRecord(titleRevNo++).Text;
            this.ConditionSetterTitle3.TextBoxTitleText = this.m_TitleController.GetTitleRecord(titleRevNo++).Text;
            this.ConditionSetterTitle4.TextBoxTitleText = this.m_TitleController.GetTitleRecord(titleRevNo).Text;
        }

        
        /// <summary>
        /// 集計条件・出力内容のチェックを行う
        /// </summary>
        /// <returns>集計条件・出力内容にエラーがある場合はfalse、それ以外の場合はtrue</returns>
        protected override bool ValidateFormItemValuesCore()
        {
            // Stops at the first failure from the base, before any invoice-specific message is
            // shown.
            if (!base.ValidateFormItemValuesCore())
            {
                return false;
            }

            //　集計条件のチェック
            if (this.SelectedItem.TotalizeConditionCollectionEnabled)
            {
                // ORs every entry shown in the checkbox, so the check passes as long as at least
                // one totalize condition is checked.
                bool checkFlag = false;                
                for (int i = 0; i < MultiCheckBoxTotalizeCondition.ItemList.Count; i++)
                {
                    checkFlag = checkFlag || this.ModifiedItem.TotalizeConditionCollection[i];
                }
                
                if (!checkFlag)
                {
                    // 集計条件にチェックが入っていない場合はエラー
                    TormetoMessageBox.ShowExclamation(this, "１つ以上の集計条件を指定してください。", this.Text);
                    return false;
                }
            }
            //出力内容
            if (this.SelectedItem.InjiNaiyoEnabled
                && this.ModifiedItem.SyohizeiHyojiHoho == SyohizeiHyojiHoho.Gokei
                && this.ConditionSetterTitleText.TextBoxTitleText.TrimEnd().Contains("#"))
            {
                //税率を印字しない場合、#の入力不可
                string msg = "税率を印字しないため「#」は入力できません。";
                // When output is set to total, a '#' anywhere in the title text is rejected and
                // focus moves to that text box.
                TormetoMessageBox.ShowExclamation(this, msg, this.Text);
                this.ConditionSetterTitleText.FocusTitle();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 条件ダイアログの設定コンポーネントの値を設定する処理の共通部分
        /// </summary>
        protected override void RetrieveFormItemValuesCore()
        {
            // 印字位置（行）の設定
            if (this.SelectedItem.PrintRowEnabled)
            {
                // The copy's values reach the selected item only here. Each block runs only for
                // the features the item enables.
                this.SelectedItem.PrintRow = this.ModifiedItem.PrintRow;
            }

            // 集計条件の設定
            if (this.SelectedItem.TotalizeConditionCollectionEnabled)
            {
                this.SelectedItem.TotalizeConditionCollection = this.ModifiedItem.TotalizeConditionCollection;
            }

            // 合計額など項目タイトルの設定
            if (this.SelectedItem.InjiNaiyoEnabled)
            {
                this.SelectedItem.SyohizeiHyojiHoho = this.ModifiedItem.SyohizeiHyojiHoho;
            }

            // Most detail cases return early. ChangeAllDenpyoSyohizei runs only for non-detail
            // items and for the tax and total cases that break.
            if (this.SelectedItem.ItemType == SeikyuItemType.Detail)
            {
                // フォーマット環境依存値調整
                int titleRevNo = ((this.SelectedItem.Order - 1) * 22);
                switch ((SeikyuItemDetail)this.SelectedItem.GetItemRevNo())
                {
                    // After retrieval, product-code brackets are reset to none when Digit is below
                    // 2, because brackets then have no room.
                    case SeikyuItemDetail.ProductCode:
                        if ((this.SelectedItem.PrintCondition1 != 0) && (this.SelectedItem.Digit < 2))
                        {
                            this.SelectedItem.PrintCondition1 = 0;
                        }
                        return;
                    // Kind writes its eight captions back to the title controller and skips the
                    // shared tax-display sync.
                    case SeikyuItemDetail.Kind:
                        this.RetrieveFormItemValuesKind();
                        return;
                    case SeikyuItemDetail.DenpyouShouhizei:
                        // 消費税
                        this.RetrieveFormItemValuesTitleRecord(titleRevNo + 7);
                        break;
                    case SeikyuItemDetail.NounyuTotal:
                        // 納入先合計額
                        this.RetrieveFormItemValuesTitleRecord(titleRevNo + 8);
                        break;
                    case SeikyuItemDetail.Total1:
                        // 課税額
                        this.RetrieveFormItemValuesTitleRecord(titleRevNo + 9);
                        break;
                    case SeikyuItemDetail.Total2:
                        // 非課税額
                        this.RetrieveFormItemValuesTitleRecord(titleRevNo + 10);
                        break;
                    case SeikyuItemDetail.Total3:
                        // 外税等
                        this.RetrieveFormItemValuesTitleRecord(titleRevNo + 11);
                        break;
                    case SeikyuItemDetail.Total4:
                        // 明細合計算出額
                        this.RetrieveFormItemValuesTitleRecord(titleRevNo + 12);
                        break;
                    // Tax rate downgrades bracket and mark choices that do not fit Digit. Example:
                    // Digit 4, PrintCondition1 1 and PrintCondition3 1 resets both to 0. Digit 2,
                    // PrintCondition1 0 and PrintCondition3 1 clears only PrintCondition3.
                    case SeikyuItemDetail.Zeiritsu:
                        // 税率
                        // 印字条件であり印字が可変になるため確認を要する。
                        if (this.SelectedItem.PrintCondition3 == 0)
                        {
                            // 軽減税率マークプラスをしない
                            if (this.SelectedItem.Digit <= 2 && this.SelectedItem.PrintCondition1 == 1)
                            {
                                this.SelectedItem.PrintCondition1 = 0;
                            }
                            if (this.SelectedItem.Digit <= 1 && this.SelectedItem.PrintCondition1 == 2)
                            {
                                this.SelectedItem.PrintCondition1 = 0;
                            }
                        }
                        else
                        {
                            // 軽減税率マークプラスをする
                            if (this.SelectedItem.Digit <= 4 && this.SelectedItem.PrintCondition1 == 1)
                            {
                                // ( )
                                this.SelectedItem.PrintCondition1 = 0;
                                this.SelectedItem.PrintCondition3 = 0;
                            }
                            if (this.SelectedItem.Digit <= 3 && this.SelectedItem.PrintCondition1 == 2)
                            {
                                // []
                                this.SelectedItem.PrintCondition1 = 0;
                                this.SelectedItem.PrintCondition3 = 0;
                            }
                            if (this.SelectedItem.Digit <= 2 && this.SelectedItem.PrintCondition1 == 0)
                            {
                                // 編集なし
                                this.SelectedItem.PrintCondition3 = 0;
                            }
                        }
                        return;
                    default:
                        return;
                }
            }
            // Shares the chosen tax display with the matching items.
            this.ChangeAllDenpyoSyohizei();
        }

        /// <summary>
        /// 合計額など項目タイトルの設定コンポーネントの値を設定する
        /// </summary>
        /// <param name="titleRevNo">項目タイトルの番号</param>
        private void RetrieveFormItemValuesTitleRecord(int titleRevNo)
        {
            // Writes the location and the right-trimmed text into the record returned by the
            // controller.
            TitleRecordEntity titleRecord = this.m_TitleController.GetTitleRecord(titleRevNo);
            titleRecord.PrintLocationX = this.ConditionSetterTitlePrintLocationX.Value;
            titleRecord.Text = this.ConditionSetterTitleText.TextBoxTitleText.TrimEnd();
        }

        /// <summary>
        /// 文書消費税表示の変更と整合性を取る
        /// </summary>
        private void ChangeAllDenpyoSyohizei()
        {
            // foreach用
            SeikyuItemDetail total1 = SeikyuItemDetail.Total1;

            // When the copy's RevNo does not match Total1 under ConatainsAnyItem, nothing is
            // changed.
            if (!ItemTools.ConatainsAnyItem(this.ModifiedItem.RevNo, (int)total1))
            {
                return;
            }
            // Every controller item with Flid 2 and a matching RevNo receives the copy's
            // SyohizeiHyojiHoho, so those items keep the same tax display.
            foreach (FormatItemBase ray in this.m_SelectedItemText.Controller.ItemsCollection
                .Where(item => item.Flid == 2
                    && ItemTools.ConatainsAnyItem(item.RevNo, (int)total1)))
            {
                (ray as FormatItemTextSeikyu).SyohizeiHyojiHoho = this.ModifiedItem.SyohizeiHyojiHoho;
            }
        }

        /// <summary>
        /// 取引区分の設定コンポーネントの値を設定する
        /// </summary>
        private void RetrieveFormItemValuesKind()
        {
            // 項目タイトルの先頭番目
            int titleRevNo = (this.SelectedItem.Order - 1) * 22;

            // Uses the same numbering as SetFormItemValuesKind (base + 0 to 6, then base + 21).
            // Unlike RetrieveFormItemValuesTitleRecord, the text is passed untrimmed.
            this.m_TitleController.SetTitleText(titleRevNo++, this.ConditionSetterKindGenkin.TextBoxTitleText);
            this.m_TitleController.SetTitleText(titleRevNo++, this.ConditionSetterKindKogitte.TextBoxTitleText);
            this.m_TitleController.SetTitleText(titleRevNo++, this.ConditionSetterKindFurikomi.TextBoxTitleText);
            this.m_TitleController.SetTitleText(titleRevNo++, this.ConditionSetterKindTegata.TextBoxTitleText);
            this.m_TitleController.SetTitleText(titleRevNo++, this.ConditionSetterKindSousai.TextBoxTitleText);
            this.m_TitleController.SetTitleText(titleRevNo++, this.ConditionSetterKindNebiki.TextBoxTitleText);
            this.m_TitleController.SetTitleText(titleRevNo++, this.ConditionSetterKindSonota.TextBoxTitleText);
            // フォーマットバージョンに依存しない項目(14個)
            titleRevNo = titleRevNo + 14;
            this.m_TitleController.SetTitleText(titleRevNo++, this.ConditionSetterKindDensai.TextBoxTitleText);
        }

        /// <summary>
        /// 項目タイトルの表題設定コンポーネントの値を設定する
        /// </summary>
        protected override void RetrieveFormItemValuesTitle()
        {
            if (this.m_TitleController == null)
            {
                return;
            }

            // Writes the four header titles to base + 13 to + 16, the same numbers
            // SetFormItemValuesTitle reads.
            int titleRevNo = ((this.m_SelectedItemText.Order - 1) * 22) + 13;

            this.m_TitleController.SetTitleText(titleRevNo++, this.ConditionSetterTitle1.TextBoxTitleText);
            this.m_TitleController.SetTitleText(titleRevNo++, this.ConditionSetterTitle2.TextBoxTitleText);
            this.m_TitleController.SetTitleText(titleRevNo++, this.ConditionSetterTitle3.TextBoxTitleText);
            this.m_TitleController.SetTitleText(titleRevNo, this.ConditionSetterTitle4.TextBoxTitleText);
        }

        /// <summary>
        /// タイトルの桁チェック
        /// </summary>
        /// <returns>タイトルの桁が長い場合はfalse、それ以外はtrue</returns>
        protected override bool ValidateFormItemValuesCommon()
        {
            // Runs the base check first and returns false as soon as it fails.
            bool result = base.ValidateFormItemValuesCommon();
            if (!result)
            {
                return false;
            }

            if (this.SelectedItem.ItemType == SeikyuItemType.Detail)
            {
                SeikyuItemDetail revNo = (SeikyuItemDetail)this.SelectedItem.GetItemRevNo();
                switch (revNo)
                {
                    case SeikyuItemDetail.Kind:
                        {                            
                            // Finds the longest of the eight kind captions by
                            // StringTool.GetStringLength. Only that one is measured against the
                            // paper.
                            int maxTextLength = StringTool.GetStringLength(this.ConditionSetterKindGenkin.TextBoxTitleText);
                            maxTextLength = Math.Max(maxTextLength, StringTool.GetStringLength(this.ConditionSetterKindKogitte.TextBoxTitleText));
                            maxTextLength = Math.Max(maxTextLength, StringTool.GetStringLength(this.ConditionSetterKindFurikomi.TextBoxTitleText));
                            maxTextLength = Math.Max(maxTextLength, StringTool.GetStringLength(this.ConditionSetterKindTegata.TextBoxTitleText));
                            maxTextLength = Math.Max(maxTextLength, StringTool.GetStringLength(this.ConditionSetterKindSousai.TextBoxTitleText));
                            maxTextLength = Math.Max(maxTextLength, StringTool.GetStringLength(this.ConditionSetterKindNebiki.TextBoxTitleText));
                            maxTextLength = Math.Max(maxTextLength, StringTool.GetStringLength(this.ConditionSetterKindSonota.TextBoxTitleText));
                            // フォーマットバージョンに依存しない項目(14個)
                            maxTextLength = Math.Max(maxTextLength, StringTool.GetStringLength(this.ConditionSetterKindDensai.TextBoxTitleText));

                            // The limit is 15 inches, converted to twips (1440 per inch) and then
                            // to horizontal pixels.
                            int printHeightSize = (int)UnitConverter.Instance.TwipsToPixelsX(UnitConverter.Instance.InchToTwips(15));
                            // The graphics object from PaperGraphics is disposed when each check
                            // ends.
                            using (Graphics g = this.m_SelectedItemText.Controller.PaperGraphics)
                            {
                                int titleHeightSize = ItemTools.GetTextItemWidth(g, this.m_ModifiedItemText, maxTextLength);
                                if (printHeightSize < titleHeightSize)
                                {
                                    TormetoMessageBox.ShowExclamation(this, "用紙内に収まりません。", this.Text);
                                    return false;
                                }
                            }
                            // Kind returns here, so the tax breakdown height check below is not
                            // reached for it.
                            return true;
                        }
                    // For tax and total titles, the title width plus its X offset must stay within
                    // the same 15-inch limit.
                    case SeikyuItemDetail.DenpyouShouhizei:
                    // 消費税
                    case SeikyuItemDetail.NounyuTotal:
                    // 納入先合計額
                    case SeikyuItemDetail.Total1:
                    // 課税額
                    case SeikyuItemDetail.Total2:
                    // 非課税額
                    case SeikyuItemDetail.Total3:
                    // 外税等
                    case SeikyuItemDetail.Total4:
                        {
                            // 明細合計算出額
                            int printWidthSize = StringTool.GetStringLength(this.ConditionSetterTitleText.TextBoxTitleText);
                            // A4出力想定のため
                            int page_Width = (int)UnitConverter.Instance.TwipsToPixelsX(UnitConverter.Instance.InchToTwips(15));
                            // 印字位置＞横は伝票設計から設定
                            int printLocationXSize = 0;
                            // Millimetre units convert through LocationMilliXPerTenToX. Column
                            // units use (Value - 1) / 10 inches. Example: 11 gives 1.0 inch, which
                            // is 1440 twips.
                            if (this.PageSettings.DesignUnit == Unit.Milli)
                            {
                                printLocationXSize = UnitConverter.LocationMilliXPerTenToX(this.ConditionSetterTitlePrintLocationX.Value);
                            }
                            else
                            {
                                double value = (this.ConditionSetterTitlePrintLocationX.Value - 1) / 10d;
                                printLocationXSize = (int)UnitConverter.Instance.TwipsToPixelsX(UnitConverter.Instance.InchToTwips(value));
                            }

                            using (Graphics g = this.m_SelectedItemText.Controller.PaperGraphics)
                            {
                                int titleWidthSize = ItemTools.GetTextItemWidth(g, this.m_ModifiedItemText, printWidthSize);
                                if (page_Width < titleWidthSize + printLocationXSize)
                                {
                                    TormetoMessageBox.ShowExclamation(this, "用紙内に収まりません。", this.Text);
                                    // On failure, focus moves to the title's X-location input so
                                    // that it can be reduced.
                                    this.ConditionSetterTitlePrintLocationX.Focus();
                                    return false;
                                }
                            }
                        }
                        break;
                }
            }

            // For tax breakdown items, the start Y plus the row height times the row count must
            // stay within the printable height.
            if (ItemTools.IsZeiUchiwake(this.m_ModifiedItemText))
            {
                // 印字できる行数
                double v_Lineitems;
                // 印字開始位置
                int ClientY;
                if (m_PageSettings.DesignUnit == Unit.Milli)
                {
                    v_Lineitems = UnitConverter.Instance.MilliToTwips((double)(m_PageSettings.RowCount / 10));
                    ClientY = UnitConverter.LocationMilliYPerTenToY(m_ModifiedItemText.StartPointY);
                }
                else
                {
                    v_Lineitems = UnitConverter.Instance.InchToTwips(m_PageSettings.RowCount / m_ModifiedItemText.RowPitchValue);
                    // Column units turn the start row into pixels at 6 or 8 rows per inch.
                    // Example: start 13 at six per inch gives 2 inches times PixelsPerInchY.
                    ClientY = (int)((m_PageSettings.RowPitch == RowHeightPitch.PerSix) ?
                         ((m_ModifiedItemText.StartPointY - 1) / 6.0 * UnitConverter.Instance.PixelsPerInchY) : 
                         ((m_ModifiedItemText.StartPointY - 1) / 8.0 * UnitConverter.Instance.PixelsPerInchY));
                }

                int printHeightSize = (int)UnitConverter.Instance.TwipsToPixelsY((double)v_Lineitems);
                int titleHeightSize = ItemTools.GetRowCount(m_ModifiedItemText);

                // 消費税内訳はサイズ変動することがあるので指定行数(int length) + 始点　が用紙サイズを超える場合はエラー
                using (Graphics g = this.m_SelectedItemText.Controller.PaperGraphics)
                {
                    // Text height for one row from the paper graphics, multiplied by the row count
                    // from ItemTools.GetRowCount.
                    int heightSize = ItemTools.GetTextItemHeight(g, this.m_ModifiedItemText) * titleHeightSize;

                    if (printHeightSize < heightSize + ClientY)
                    {
                        TormetoMessageBox.ShowExclamation(this, "用紙内に収まりません。", this.Text);
                        // On failure, focus moves to the Y-location input.
                        this.LabeledNumericUpDownLocationY.Focus();
                        return false;
                    }
                }
            }
            // Reaching this point means every check passed, so result is true.
            return result;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the item-based constructor was used, so only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Private メソッド
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "TextItemDialogSeikyu";
        }
        #endregion


        #endregion
      
    }
}
