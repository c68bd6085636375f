/*
 * Adds item-specific print options to the text-condition dialog when the edited item is a
 * FormatItemTextOkuri, choosing them by the item's ItemType (Header, Detail or FixText) and its
 * revision number from GetItemRevNo. CloneItem copies the selected item and any pair item first,
 * so the combo and numeric handlers write their choices into m_ModifiedItemText rather than the
 * original. CreateConditionSetter runs after the base setup. It fills up to four condition
 * setters, sets limits on ConditionSetterDigit, and places each setter in either the
 * print-condition list or the edit-type list. The handlers store combo indexes into
 * PrintCondition1 to 3, inverting some of them, and code-edit choices also grow or shrink Digit.
 * On retrieval and validation the dialog clears unit printing for narrow count fields and rejects
 * one header item that would overrun the page height.
 */
using System;
using System.Windows.Forms;
using TORMETO.UITools;
using TORMETO.Controls;
using System.Drawing;

namespace TORMETO.Kon.Client.Format.HR400
{
    /// <summary>
    /// プリントオプションダイアログ
    /// </summary>
    public class ConditionDialogTextOkuri : ConditionDialogText
    {
        #region メンバ

        /// <summary>コンテナ</summary>
        private System.ComponentModel.IContainer components;

        /// <summary>選択項目</summary>
        private FormatItemTextOkuri SelectedItem
        {
            // The as-cast yields null for any item that is not a FormatItemTextOkuri. Every branch
            // below reads ItemType or GetItemRevNo through this property, and the constructor that
            // takes an item accepts only FormatItemTextOkuri.
            get { return m_SelectedItemText as FormatItemTextOkuri; }
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public ConditionDialogTextOkuri()
        {
            // Only this parameterless constructor runs InitializeComponent; the constructor taking
            // an item chains to the base instead, so components stays null there.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="item">編集対象項目</param>
        /// <param name="pairItem">対になる文字列項目</param>
        /// <param name="titleController">用紙情報</param>
        public ConditionDialogTextOkuri(FormatItemTextOkuri item, FormatItemTextOkuri pairItem, TitleRecordData titleController) : base(item, pairItem, titleController) { }
        #endregion

        #region メソッド

        #region 初期化処理
        /// <summary>
        /// 編集対象の項目を複製する
        /// </summary>
        protected override void CloneItem()
        {
            // The handlers change this clone, not the selected item; the as-cast keeps the copy
            // typed as FormatItemTextOkuri.
            m_ModifiedItemText = m_SelectedItemText.Clone() as FormatItemTextOkuri;
            // A pair item is optional: when m_SelectedPairItem is null no pair clone is made and
            // m_ModifiedPairItem is left as it was.
            if (m_SelectedPairItem != null)
            {
                this.m_ModifiedPairItem = m_SelectedPairItem.Clone() as FormatItemTextOkuri;
            }
        }
        /// <summary>
        /// 編集部部をコンボボックス、数値入力で置き換えプロパティの調整を行う
        /// </summary>
        protected override void CreateConditionSetter()
        {
            // The base setup runs first. The type-specific methods then assign
            // ConditionSetterPrintCondition1 to 4, adjust ConditionSetterDigit and append to
            // m_PrintConditionSetterList or m_EditTypeConditionSetterList. An ItemType outside the
            // three cases adds nothing.
            base.CreateConditionSetter();

            switch (SelectedItem.ItemType)
            {
                case OkuriItemType.Header:
                    CreateConditionSetterHeader();
                    break;
                case OkuriItemType.Detail:
                    CreateConditionSetterDetail();
                    break;
                case OkuriItemType.FixText:
                    CreateConditionSetterFixText();
                    break;
            }
        }

        private void CreateConditionSetterHeader()
        {
            // The revision number is cast to OkuriItemHeader, so every case label here is a header
            // revision; any revision not listed falls through the switch and gets only the base
            // controls.
            switch ((OkuriItemHeader)SelectedItem.GetItemRevNo())
            {
                //郵便番号の[印字]
                case OkuriItemHeader.TokuZip:
                case OkuriItemHeader.TyokusouZip:
                    // Three choices: all digits, upper three or lower four. Zip items are not in
                    // ValueExchangePrintCondition1, so the handler stores the index 0 to 2
                    // unchanged in PrintCondition1.
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "郵便番号の印字桁";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "全桁", "上３桁", "下４桁" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    break;
                //得意先の住所、得意先の名称
                case OkuriItemHeader.TokuAddress1:
                case OkuriItemHeader.TokuName1:
                case OkuriItemHeader.TyokusouAddress1:
                case OkuriItemHeader.TyokusouName1:
                    //2段に分けて印字
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    // Two-line printing is yes at index 0 and no at index 1.
                    // ValueExchangePrintCondition1 returns true for these four items, so the
                    // handler stores 1 - index: yes is saved as PrintCondition1 = 1 and no as 0.
                    ConditionSetterPrintCondition1.LabelHeaderText = "２段に分けて印字(&O)";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    //上段にする場合の桁数
                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.NumericUpDown);
                    ConditionSetterPrintCondition2.NumericUpDownValidated += new EventHandler(PrintCondition2NumericUpDownValidated);
                    ConditionSetterPrintCondition2.LabelHeaderText = "上段に印字する桁数(&P)";
                    ConditionSetterPrintCondition2.UnitText = "桁";
                    // Starts disabled; PrintCondition1SelectedIndexChangedCore enables it only
                    // while the two-line combo is on index 0.
                    ConditionSetterPrintCondition2.Enabled = false;
                    // The upper-line count is at most one less than the item's Digit but never
                    // below 1. For example, Digit 30 gives a range of 1 to 29, while Digit 1 or 2
                    // both give 1 to 1. The value reaches PrintCondition2 only through
                    // PrintCondition2NumericUpDownValidated.
                    ConditionSetterPrintCondition2.NumericMaxValue = Math.Max(SelectedItem.Digit - 1, 1);
                    ConditionSetterPrintCondition2.NumericMinValue = 1;
                    ConditionSetterPrintCondition2.NumericLimitLength = 2;
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition2);
                    break;
                //得意先の電話番号
                case OkuriItemHeader.TokuTel:
                case OkuriItemHeader.TyokusouTel:
                    //編集内容
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    // The three phone options are indexes 0 to 2, stored directly in
                    // PrintCondition1; the fax branch below has the same layout with a different
                    // middle label.
                    ConditionSetterPrintCondition1.LabelHeaderText = "番号印字時の編集";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "番号のみ印字", "表題(TEL:)と番号を印字", "番号のみ印字(数字のみ)" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);
                    break;
                //得意先のFAX番号
                case OkuriItemHeader.TokuFax:
                case OkuriItemHeader.TyokusouFax:
                    //編集内容
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "番号印字時の編集";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "番号のみ印字", "表題(FAX:)と番号を印字", "番号のみ印字(数字のみ)" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);
                    break;
                //商品コード
                case OkuriItemHeader.ProductCode:
                    //印字する商品コード
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    // For the header product code the setters are added as condition 1, then 3,
                    // then 2, and that is the order in which they enter
                    // m_PrintConditionSetterList.
                    ConditionSetterPrintCondition1.LabelHeaderText = "印字する商品コード(&O)";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "自社コード", "先方コード", "先方コード優先" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    //対象とする明細
                    ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition3.LabelHeaderText = "対象とする明細(&P)";
                    ConditionSetterPrintCondition3.ComboItems = new string[] { "最初の明細", "最後の明細" };
                    ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged);
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition3);

                    //一般商品以外の印字
                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    // This combo uses the condition-2 handler, which stores 1 - index only when
                    // ValueExchangePrintCondition2 matches, that is for a header item whose
                    // revision number is 29; otherwise the raw index is stored.
                    ConditionSetterPrintCondition2.LabelHeaderText = "一般商品以外の印字(&Q)";
                    ConditionSetterPrintCondition2.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition2);

                    break;
                //明細取得対象
                case OkuriItemHeader.SerialNumber:                  //明細.製造番号
                case OkuriItemHeader.Color:                         //明細.色
                case OkuriItemHeader.Size:                          //明細.サイズ
                case OkuriItemHeader.Amount:                        //明細.明細金額
                case OkuriItemHeader.Unit:                          //明細.単位
                case OkuriItemHeader.Remark:                        //明細.備考
                case OkuriItemHeader.ProductCode2:                  //明細.商品コード２
                case OkuriItemHeader.ProductCode3:                  //明細.商品コード３
                case OkuriItemHeader.TaniKubun:                     //明細.明細単位区分
                case OkuriItemHeader.TaniKubun1Amount:              //明細.明細金額
                case OkuriItemHeader.TaniKubun1Unit:                //明細.商品単位
                case OkuriItemHeader.TaniComment:                   //明細.明細単位区分コメント
                case OkuriItemHeader.LotNo:                         //明細.ロット管理番号

                    // Each of these header items is marked as taken from a detail line, so the
                    // only option is which line to use. Index 0 or 1 goes straight into
                    // PrintCondition3 with no inversion.
                    ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition3.LabelHeaderText = "対象とする明細";
                    ConditionSetterPrintCondition3.ComboItems = new string[] { "最初の明細", "最後の明細" };
                    ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged);
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition3);
                    break;
                case OkuriItemHeader.LotYukoKigen:                  //明細.ロット有効期限

                    // This item offers the same first/last choice but on the fourth setter, so it
                    // is handled by the condition-4 handler rather than the condition-3 one that
                    // writes PrintCondition3.
                    ConditionSetterPrintCondition4 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition4.LabelHeaderText = "対象とする明細";
                    ConditionSetterPrintCondition4.ComboItems = new string[] { "最初の明細", "最後の明細" };
                    ConditionSetterPrintCondition4.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition4_ComboBoxSelectedIndexChanged);
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition4);
                    break;
                //商品名
                case OkuriItemHeader.ProductName:
                    //上段にする場合の桁数
                    ConditionSetterDigit.NumericLimitLength = 3;
                    // No extra numeric setter is made here. Instead, the shared Digit input is
                    // limited to 1 through max(Digit - 1, 1), using the item's Digit at setup
                    // time; for example, Digit 40 allows 1 to 39.
                    ConditionSetterDigit.NumericMaxValue = Math.Max(SelectedItem.Digit - 1, 1);
                    ConditionSetterDigit.NumericMinValue = 1;

                    //対象とする明細
                    ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition3.LabelHeaderText = "対象とする明細";
                    ConditionSetterPrintCondition3.ComboItems = new string[] { "最初の明細", "最後の明細" };
                    ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged);
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition3);

                    //印字する商品名
                    ConditionSetterPrintCondition4 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition4.LabelHeaderText = "印字する商品名(&R)";
                    // The second option is whatever text BaseSetting.ProductName2 holds when the
                    // dialog is built.
                    ConditionSetterPrintCondition4.ComboItems = new string[] { "商品名", SelectedItem.BaseSetting.ProductName2 };
                    ConditionSetterPrintCondition4.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition4_ComboBoxSelectedIndexChanged);
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition4);

                    break;

                //商品名２
                case OkuriItemHeader.ProductName2:
                    //上段にする場合の桁数
                    ConditionSetterDigit.NumericLimitLength = 3;
                    // Same Digit limits as the product name case, but only the detail-line choice
                    // follows; this item has no product-name selector.
                    ConditionSetterDigit.NumericMaxValue = Math.Max(SelectedItem.Digit - 1, 1);
                    ConditionSetterDigit.NumericMinValue = 1;

                    //対象とする明細
                    ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition3.LabelHeaderText = "対象とする明細";
                    ConditionSetterPrintCondition3.ComboItems = new string[] { "最初の明細", "最後の明細" };
                    ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged);
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition3);
                    break;
                //入数
                //箱数
                case OkuriItemHeader.Irisuu:
                case OkuriItemHeader.HakoSuu:
                    //単位の印字
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    // Unit printing is yes at index 0. Irisuu and HakoSuu are listed in
                    // ValueExchangePrintCondition1, so yes is stored as PrintCondition1 = 1.
                    // RetrieveFormItemValuesCore later resets it to 0 when Digit is too small.
                    ConditionSetterPrintCondition1.LabelHeaderText = "単位の印字(&O)";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    //対象とする明細
                    ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition3.LabelHeaderText = "対象とする明細(&P)";
                    ConditionSetterPrintCondition3.ComboItems = new string[] { "最初の明細", "最後の明細" };
                    ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged);
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition3);

                    //小数点以下の０の印字変更
                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                    ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    // The decimal-zero setter goes into m_EditTypeConditionSetterList rather than
                    // the print list, though its handler still writes PrintCondition2.
                    m_EditTypeConditionSetterList.Add(ConditionSetterPrintCondition2);
                    break;
                //記事
                case OkuriItemHeader.Kiji:
                    //行数
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition1.LabelHeaderText = "行数";
                    // The five line counts map to PrintCondition1 values 0 to 4, stored without
                    // inversion.
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "１行", "２行", "３行", "４行", "５行" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    break;
                // These revisions are listed but add no controls; their dialog shows only what the
                // base creates, the same as any unlisted revision.
                case OkuriItemHeader.TokuAddress1Bottom:
                case OkuriItemHeader.TokuAddress2:
                case OkuriItemHeader.TokuCode:
                case OkuriItemHeader.TokuName1Bottom:
                case OkuriItemHeader.TokuName2:
                case OkuriItemHeader.TokuSenpou:
                case OkuriItemHeader.TokuKeisyou:
                case OkuriItemHeader.TyokusouAddress1Bottom:
                case OkuriItemHeader.TyokusouAddress2:
                case OkuriItemHeader.TyokusouCode:
                case OkuriItemHeader.TyokusouName1Bottom:
                case OkuriItemHeader.TyokusouName2:
                case OkuriItemHeader.TyokusouKeisyou:
                case OkuriItemHeader.BuName:
                case OkuriItemHeader.TantouName:
                case OkuriItemHeader.Tekiyou:
                case OkuriItemHeader.AmountTotal:                   //請求金額合計
                case OkuriItemHeader.DenpyouTotal:                  //伝票合計
                case OkuriItemHeader.SalesTotal:                    //売上合計
                case OkuriItemHeader.SotozeiTotal:                  //外税額
                case OkuriItemHeader.Koguchi:                       //小口現金使用累計
                case OkuriItemHeader.TokuisakiKigyoCode1:           //得意先_企業コード
                case OkuriItemHeader.TokuisakiKigyoCode2:           //得意先_企業コード
                case OkuriItemHeader.ChokusosakiKigyoCode1:         //直送先_企業コード
                case OkuriItemHeader.ChokusosakiKigyoCode2:         //直送先_企業コード
                case OkuriItemHeader.TokuisakiHojinBango:           //得意先_法人番号
                case OkuriItemHeader.ChokusosakiHojinBango:         //直送先_法人番号
                case OkuriItemHeader.TaniKubun1AmountTotal:         //明細.明細金額の合計
                    break;
            }
        }

        private void CreateConditionSetterDetail()
        {
            // Detail items are cast to OkuriItemDetail; as in the header switch, unlisted
            // revisions get no extra controls.
            switch ((OkuriItemDetail)SelectedItem.GetItemRevNo())
            {
                //コード
                case OkuriItemDetail.ProductCode:
                    //コードの編集
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    // Four code-edit choices: index 0 means none and 1 to 3 are bracket styles.
                    // Besides setting PrintCondition1, switching between none and a bracket style
                    // adds or removes two digits in PrintCondition1SelectedIndexChangedCore.
                    ConditionSetterPrintCondition1.LabelHeaderText = "コードの編集(&O)";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "しない", "( )編集", "[ ]編集", "< >編集" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    //印字する商品コード
                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    // For the detail product code, the code kind sits on condition 2 and the
                    // non-general-goods choice on condition 3, the reverse of the header layout.
                    // The condition-3 handler never inverts, so yes is stored as 0.
                    ConditionSetterPrintCondition2.LabelHeaderText = "印字する商品コード(&P)";
                    ConditionSetterPrintCondition2.ComboItems = new string[] { "自社コード", "先方コード", "先方コード優先" };
                    ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition2);

                    //一般商品以外の印字
                    ConditionSetterPrintCondition3 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition3.LabelHeaderText = "一般商品以外の印字(&Q)";
                    ConditionSetterPrintCondition3.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition3.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged);
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition3);

                    break;
                //商品名
                case OkuriItemDetail.ProductName:
                    //上段にする場合の桁数
                    ConditionSetterDigit.NumericLimitLength = 3;
                    // Limits the shared Digit input to 1 through max(Digit - 1, 1) and adds the
                    // product-name selector, with no detail-line choice.
                    ConditionSetterDigit.NumericMaxValue = Math.Max(SelectedItem.Digit - 1, 1);
                    ConditionSetterDigit.NumericMinValue = 1;

                    //印字する商品名
                    ConditionSetterPrintCondition4 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition4.LabelHeaderText = "印字する商品名(&R)";
                    ConditionSetterPrintCondition4.ComboItems = new string[] { "商品名", SelectedItem.BaseSetting.ProductName2 };
                    ConditionSetterPrintCondition4.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition4_ComboBoxSelectedIndexChanged);
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition4);
                    break;

                //商品名２
                case OkuriItemDetail.ProductName2:
                    //上段にする場合の桁数
                    ConditionSetterDigit.NumericLimitLength = 3;
                    // Only the Digit limits change for this item; it gets no condition setters.
                    ConditionSetterDigit.NumericMaxValue = Math.Max(SelectedItem.Digit - 1, 1);
                    ConditionSetterDigit.NumericMinValue = 1;
                    break;

                //入数
                //箱数
                case OkuriItemDetail.Irisuu:                        //明細.入数
                case OkuriItemDetail.Hakosuu:                       //明細.箱数
                    //単位の印字
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    // Same unit and decimal-zero pair as the header counts, except that the
                    // detail-line choice is absent and the unit label has no access key.
                    ConditionSetterPrintCondition1.LabelHeaderText = "単位の印字";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    //小数点以下の０の印字変更
                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                    ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    m_EditTypeConditionSetterList.Add(ConditionSetterPrintCondition2);
                    break;
                //明細.明細金額
                case OkuriItemDetail.Amount:
                    //値引率の印字   0:する 1:しない
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    // ValueExchangePrintCondition1 returns true for Amount, so choosing index 0
                    // stores PrintCondition1 = 1 and index 1 stores 0.
                    ConditionSetterPrintCondition1.LabelHeaderText = "値引率の印字";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "する", "しない" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);

                    //小数点以下の０の印字変更
                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                    ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    m_EditTypeConditionSetterList.Add(ConditionSetterPrintCondition2);
                    break;
                // Only the decimal-zero setter is made here; ValueExchangePrintCondition1 also
                // lists this item, but no condition-1 combo exists for it.
                case OkuriItemDetail.TaniKubun1Amount:
                    //小数点以下の０の印字変更
                    ConditionSetterPrintCondition2 = new ConditionSetter(UseControlKind.ComboBox);
                    ConditionSetterPrintCondition2.LabelHeaderText = "小数点以下の０";
                    ConditionSetterPrintCondition2.ComboItems = new string[] { "印字する", "データに合わせる" };
                    ConditionSetterPrintCondition2.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged);
                    m_EditTypeConditionSetterList.Add(ConditionSetterPrintCondition2);
                    break;

                //明細.ロット管理番号
                case OkuriItemDetail.LotNo:
                    //コードの編集
                    ConditionSetterPrintCondition1 = new ConditionSetter(UseControlKind.ComboBox);
                    // Same four code-edit choices as the detail product code, but here the Digit
                    // change is computed from the lot number width rather than from the current
                    // Digit.
                    ConditionSetterPrintCondition1.LabelHeaderText = "コードの編集(&O)";
                    ConditionSetterPrintCondition1.ComboItems = new string[] { "しない", "( )編集", "[ ]編集", "< >編集" };
                    ConditionSetterPrintCondition1.ComboBoxSelectedIndexChanged += new EventHandler(this.ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged);
                    m_PrintConditionSetterList.Add(ConditionSetterPrintCondition1);
                    break;


            }
        }
        /// <summary>
        /// Fixed-text items get no item-specific controls.
        /// </summary>
        private void CreateConditionSetterFixText()
        { }

        /// <summary>
        /// 印字条件1 コンボボックスの選択によるイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの呼び出し元オブジェクト</param>
        /// <param name="e">引数</param>
        void ConditionSetterPrintCondition1_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // The core step runs before PrintCondition1 is overwritten, because the ProductCode
            // branch compares the new selection with the previous value. SetFormItemValues is
            // called last so it sees both the new PrintCondition1 and any new Digit.
            TormetoComboBox tormetoComboBox = sender as TormetoComboBox;

            // 各種処理
            this.PrintCondition1SelectedIndexChangedCore(tormetoComboBox);

            //印字条件の値が逆
            if (ValueExchangePrintCondition1())
            {
                // Inverted storage maps index 0 to 1 and index 1 to 0. This yields 0 or 1 only for
                // two-entry combos, which is what every item listed in
                // ValueExchangePrintCondition1 uses.
                m_ModifiedItemText.PrintCondition1 = 1 - tormetoComboBox.SelectedIndex;
            }
            else
            {
                m_ModifiedItemText.PrintCondition1 = tormetoComboBox.SelectedIndex;
            }
            SetFormItemValues();
        }
        /// <summary>
        /// 印字条件1 選択処理
        /// </summary>
        /// <param name="comboBox">コンボボックス</param>
        void PrintCondition1SelectedIndexChangedCore(TormetoComboBox comboBox)
        {
            // Applies the side effects of the condition-1 choice; item types or revisions not
            // matched here have none.
            switch (SelectedItem.ItemType)
            {
                case OkuriItemType.Header:
                    switch ((OkuriItemHeader)SelectedItem.GetItemRevNo())
                    {
                        //得意先の住所
                        //得意先の名称
                        case OkuriItemHeader.TokuAddress1:
                        case OkuriItemHeader.TokuName1:
                        case OkuriItemHeader.TyokusouAddress1:
                        case OkuriItemHeader.TyokusouName1:
                            // The upper-line count only applies to two-line printing, so the
                            // numeric setter is enabled at index 0 and disabled at index 1.
                            ConditionSetterPrintCondition2.Enabled = comboBox.SelectedIndex == 0;
                            break;
                    }
                    break;
                case OkuriItemType.Detail:
                    //明細・商品コードの変更の場合は表示位置を変更する
                    switch ((OkuriItemDetail)SelectedItem.GetItemRevNo())
                    {
                        case OkuriItemDetail.ProductCode:
                            // Digit moves by two only when the choice crosses between none and a
                            // bracket style. Example: with Digit 10 and an old PrintCondition1 of
                            // 0, picking index 1 gives 12. Picking index 2 next leaves 12, because
                            // the old value is already non-zero. Returning to index 0 gives
                            // max(10, 1) = 10.
                            if (comboBox.SelectedIndex == 0)
                            {
                                //しない選択時
                                //コードの編集が「しない」以外だった時
                                if (m_ModifiedItemText.PrintCondition1 != 0)
                                {
                                    // Math.Max keeps Digit at least 1, so a Digit of 2 or less
                                    // drops to 1 rather than to 0 or below.
                                    m_ModifiedItemText.Digit = Math.Max(m_ModifiedItemText.Digit - 2, 1);
                                }
                            }
                            else
                            {
                                //しない以外
                                //コードの編集が「しない」だった時
                                if (m_ModifiedItemText.PrintCondition1 == 0)
                                {
                                    m_ModifiedItemText.Digit += 2;
                                }
                            }
                            break;
                        //明細・ロット管理コード
                        case OkuriItemDetail.LotNo:
                            //コードの編集                            
                            if (comboBox.SelectedIndex == 0)
                            {
                                //しない選択時                          
                                m_ModifiedItemText.Digit = m_ModifiedItemText.BaseSetting.BESysInfo.LotNoKeta;
                            }
                            else
                            {
                                //しない以外
                                m_ModifiedItemText.Digit = m_ModifiedItemText.BaseSetting.BESysInfo.LotNoKeta + 2;
                            }
                            // For LotNo, Digit is set outright from BESysInfo.LotNoKeta each time:
                            // with LotNoKeta 20, none gives 20 and any bracket style gives 22,
                            // replacing whatever Digit held.
                            break;
                    }
                    break;
            }
        }
        /// <summary>
        /// 印字条件１の値を通常の値で入力するかどうか
        /// </summary>
        /// <returns>[true]通常の値で入力、[false]値を反転させて入力</returns>
        protected override bool ValueExchangePrintCondition1()
        {
            // Returns true for the items whose condition-1 combo the handler stores as 1 - index;
            // every other item, including all FixText items, returns false and keeps the raw
            // index.
            switch (SelectedItem.ItemType)
            {
                case OkuriItemType.Header:
                    switch ((OkuriItemHeader)SelectedItem.GetItemRevNo())
                    {
                        //単位の印字
                        case OkuriItemHeader.TokuAddress1:
                        case OkuriItemHeader.TokuName1:
                        case OkuriItemHeader.TyokusouAddress1:
                        case OkuriItemHeader.TyokusouName1:
                        case OkuriItemHeader.Irisuu:
                        case OkuriItemHeader.HakoSuu:
                            return true;
                    }
                    break;
                case OkuriItemType.Detail:
                    switch ((OkuriItemDetail)SelectedItem.GetItemRevNo())
                    {
                        //単位の印字
                        case OkuriItemDetail.Irisuu:
                        case OkuriItemDetail.Hakosuu:
                        case OkuriItemDetail.Amount:
                        case OkuriItemDetail.TaniKubun1Amount:
                            return true;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// 印字条件2 コンボボックスの選択によるイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの呼び出し元オブジェクト</param>
        /// <param name="e">引数</param>
        void ConditionSetterPrintCondition2_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // Shared by every combo wired to condition 2, in both the print list and the edit-type
            // list, so for whichever item is shown its decimal-zero or product-code choice lands
            // in PrintCondition2.
            TormetoComboBox tormetoComboBox = sender as TormetoComboBox;

            //印字条件の値が逆
            if (ValueExchangePrintCondition2())
            {
                m_ModifiedItemText.PrintCondition2 = 1 - tormetoComboBox.SelectedIndex;
            }
            else
            {
                m_ModifiedItemText.PrintCondition2 = tormetoComboBox.SelectedIndex;
            }
            SetFormItemValues();
        }
        /// <summary>
        /// 印字条件2の値を通常の値で入力するかどうか
        /// </summary>
        /// <returns>[true]通常の値で入力、[false]値を反転させて入力</returns>
        protected override bool ValueExchangePrintCondition2()
        {
            // Only a header item with revision number 29 is stored inverted; the check compares
            // the raw number rather than an OkuriItemHeader value.
            if (SelectedItem.ItemType == OkuriItemType.Header
                    && SelectedItem.GetItemRevNo() == 29)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 印字条件3 コンボボックスの選択によるイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの呼び出し元オブジェクト</param>
        /// <param name="e">引数</param>
        void ConditionSetterPrintCondition3_ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            TormetoComboBox tormetoComboBox = sender as TormetoComboBox;
            // Condition-3 choices are always stored as the raw index, so for the first/last combos
            // 0 is the first line and 1 the last.
            m_ModifiedItemText.PrintCondition3 = tormetoComboBox.SelectedIndex;
            SetFormItemValues();
        }

        /// <summary>
        /// 印字条件2 数値入力のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの呼び出し元オブジェクト</param>
        /// <param name="e">引数</param>
        void PrintCondition2NumericUpDownValidated(object sender, EventArgs e)
        {
            NumericUpDown numUpDown = sender as TormetoNumericUpDown;
            // Runs on validation rather than on each change and stores the numeric value directly;
            // unlike the combo handlers, it does not call SetFormItemValues.
            m_ModifiedItemText.PrintCondition2 = (int)numUpDown.Value;
        }

        /// <summary>
        /// コントロールの値を項目にセットする
        /// </summary>
        protected override void RetrieveFormItemValuesCore()
        {
            // The base retrieval runs first. The count items are then corrected on SelectedItem,
            // which wraps m_SelectedItemText rather than the clone m_ModifiedItemText.
            base.RetrieveFormItemValuesCore();
            switch (SelectedItem.ItemType)
            {
                case OkuriItemType.Header:
                    switch ((OkuriItemHeader)SelectedItem.GetItemRevNo())
                    {
                        case OkuriItemHeader.Irisuu:
                            // A non-zero PrintCondition1 here means unit printing was chosen, and
                            // with Digit 2 or less it is cleared to 0. For example, Digit 2 with
                            // PrintCondition1 1 becomes 0, while Digit 3 keeps it.
                            if ((SelectedItem.PrintCondition1 != 0) && (SelectedItem.Digit <= 2))
                            {
                                SelectedItem.PrintCondition1 = 0;
                            }
                            break;
                        case OkuriItemHeader.HakoSuu:
                            // Box counts use a threshold of 3, so unit printing is kept only from
                            // Digit 4 upward.
                            if ((SelectedItem.PrintCondition1 != 0) && (SelectedItem.Digit <= 3))
                            {
                                SelectedItem.PrintCondition1 = 0;
                            }
                            break;
                    }
                    break;
                case OkuriItemType.Detail:
                    switch ((OkuriItemDetail)SelectedItem.GetItemRevNo())
                    {
                        case OkuriItemDetail.Irisuu:
                            // Same rule for detail counts as for the header ones: Irisuu needs
                            // Digit above 2 and Hakosuu needs Digit above 3 to keep unit printing.
                            if ((SelectedItem.PrintCondition1 != 0) && (SelectedItem.Digit <= 2))
                            {
                                SelectedItem.PrintCondition1 = 0;
                            }
                            break;
                        case OkuriItemDetail.Hakosuu:
                            if ((SelectedItem.PrintCondition1 != 0) && (SelectedItem.Digit <= 3))
                            {
                                SelectedItem.PrintCondition1 = 0;
                            }
                            break;
                    }
                    break;
            }
        }
        /// <summary>
        /// 表示項目の情報の整合性チェック
        /// </summary>
        /// <returns>[true]整合性あり、[false]整合性なし</returns>
        protected override bool ValidateFormItemValuesCommon()
        {
            // The extra page-fit check runs only when the base check passed and the item is a
            // header with revision number 44; otherwise the base result is returned unchanged.
            bool base_validate = base.ValidateFormItemValuesCommon();

            //フォーム間での整合性チェック
            if (base_validate && (m_ModifiedItemText as FormatItemTextOkuri).ItemType == OkuriItemType.Header && (int)m_ModifiedItemText.GetItemRevNo() == 44)
            {
                double rowCount;
                int posY;

                // Both branches compute the paper height in twips and the item's top position in
                // pixels, starting from different units depending on DesignUnit.
                if (this.m_PageSettings.DesignUnit == Unit.Milli)
                {
                    // In millimetre mode RowCount is divided by 10 before conversion, and the
                    // start position goes through LocationMilliYPerTenToY.
                    rowCount = UnitConverter.Instance.MilliToTwips(this.m_PageSettings.RowCount / 10);
                    posY = UnitConverter.LocationMilliYPerTenToY(m_ModifiedItemText.StartPointY);
                }
                else
                {
                    // In inch mode the height is RowCount divided by the item's RowPitchValue,
                    // taken as inches and converted to twips.
                    rowCount = UnitConverter.Instance.InchToTwips(this.m_PageSettings.RowCount / m_ModifiedItemText.RowPitchValue);
                    // StartPointY - 1 rows are converted to inches at six or eight rows per inch
                    // depending on RowPitch, so row 1 sits at the top. Example: StartPointY 13 at
                    // six rows per inch gives 12 / 6 = 2 inches, which is 192 pixels at 96 pixels
                    // per inch.
                    posY = (int)(((int)this.m_PageSettings.RowPitch == (int)RowHeightPitch.PerSix ? (m_ModifiedItemText.StartPointY - 1) / 6d : (m_ModifiedItemText.StartPointY - 1) / 8d) * UnitConverter.Instance.PixelsPerInchY);
                }
                // Converting to pixels lets the paper height be compared with posY and the
                // measured text height.
                int paperHeight = (int)UnitConverter.Instance.TwipsToPixelsY(rowCount);

                // The using block disposes the Graphics obtained from PaperGraphics once the
                // height has been measured.
                using (Graphics paperGraphics = m_SelectedItemText.Controller.PaperGraphics)
                {
                    int itemheight = ItemTools.GetTextItemHeight(paperGraphics, m_ModifiedItemText);

                    // The single-line height is multiplied by PrintCondition1 + 1, so a 15-pixel
                    // line with PrintCondition1 2 needs 45 pixels.
                    itemheight = itemheight * (m_ModifiedItemText.PrintCondition1 + 1);

                    // Fails when the item's bottom edge passes the paper height: with paperHeight
                    // 1000 and posY 192, an item taller than 808 pixels is rejected.
                    if (paperHeight < (itemheight + posY))
                    {
                        TormetoMessageBox.ShowExclamation(this, "用紙内に収まりません。", this.Text);
                        // After the warning, focus moves to the Y-position input and false stops
                        // the validation.
                        this.LabeledNumericUpDownLocationY.Focus();
                        return false;
                    }
                }
            }

            return base_validate;
        }

        /// <summary>
        /// このフォーム内で利用しているCollectionやListなどの要素を
        /// 解放します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Guarded because only InitializeComponent creates components.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base Dispose runs whether or not disposing is true.
            base.Dispose(disposing);
        }
        /// <summary>
        /// ConditionDialogTextOkuri
        /// コンポーネントの初期化を行います。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "ConditionDialogTextOkuri";
        }
        #endregion
        #endregion
    }
    /// <summary>
    /// 送状項目固有の定数クラス
    /// </summary>
    class OkuriItemCount
    {
        /// <summary>ヘッダ項目数</summary>
        public const int Header = 61;
        /// <summary>明細項目数</summary>
        public const int Detail = 19;
    }
}
