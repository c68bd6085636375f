/*
 * Copies one registered layout to an unused layout number. After construction the caller runs
 * LoadEntities, which fetches the layouts' page-setting rows and sorts them by number. It then
 * collects the numbers from 1 to FormSelectDialog.MaxLayoutNo that no row uses, and fills the two
 * combo boxes in the same order as those two lists. ClickOkButton relies on that order to turn the
 * selected indexes back into layout numbers, calls DataController.Copy, and keeps the dialog open
 * on any failure.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TORMETO.BaseFramework;
using TORMETO.Controls;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.UITools;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// フォームの複写のダイアログです。登録済みのレイアウトを空いている番号へ複写します。
    /// </summary>
    public class FormCopyDialog : TormetoDialog
    {
        /// <summary>複写元</summary>
        private TormetoLabeledComboBox LabeledComboBoxFrom;

        /// <summary>複写先</summary>
        private TormetoLabeledComboBox LabeledComboBoxTo;

        /// <summary>呼出元ID</summary>
        private readonly string m_CallerId;

        /// <summary>開いているレイアウトの番号（なければ -1）</summary>
        private readonly int m_SelectedLayoutNo;

        /// <summary>帳票種別</summary>
        private readonly FormatType m_Type;

        /// <summary>登録済みのレイアウト（用紙設定行）</summary>
        private List<BERAY> m_Entities = new List<BERAY>();

        /// <summary>空いている番号</summary>
        private readonly List<int> m_FreeNumbers = new List<int>();

        /// <summary>
        /// ダイアログを初期化します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="selectedLayoutNo">開いているレイアウトの番号（なければ -1）。複写元の初期値になります</param>
        /// <param name="type">帳票種別</param>
        public FormCopyDialog(string callerId, int selectedLayoutNo, FormatType type)
        {
            m_CallerId = callerId;
            m_SelectedLayoutNo = selectedLayoutNo;
            m_Type = type;
            InitializeComponent();
        }

        /// <summary>
        /// 登録済みのレイアウトを読み込み、複写元と複写先を設定します。
        /// </summary>
        /// <returns>複写できるレイアウトがあれば true</returns>
        public bool LoadEntities()
        {
            BERAYCondition condition = new BERAYCondition
            {
                ray_flid = 0,
                ray_flidOperator = WhereQueryOperator.Equal,
            };
            // Filtering on ray_flid 0 fetches the page-setting rows that stand for registered
            // layouts; an error status or a null list makes the whole load return false.
            BusinessEntityResult<List<BERAY>> result = DataController.FindFreeFormatEntities(m_Type, condition, m_CallerId);
            if (result.Status == BusinessStatus.Error || result.Target == null)
            {
                return false;
            }

            m_Entities = result.Target;
            // Sorting makes the From list run in layout order, and the indexes of m_Entities must
            // match the combo items added below.
            m_Entities.Sort((a, b) => a.ray_rayno.CompareTo(b.ray_rayno));

            m_FreeNumbers.Clear();
            // Example: with layouts 1, 2 and 5 registered, the free numbers are 3, 4 and 6 to 99,
            // and the To list opens on 03.
            for (int no = 1; no <= FormSelectDialog.MaxLayoutNo; no++)
            {
                if (!m_Entities.Exists(e => e.ray_rayno == no))
                {
                    m_FreeNumbers.Add(no);
                }
            }
            // When there is nothing to copy or every number is taken, the method returns false
            // before either combo box is touched.
            if (m_Entities.Count == 0 || m_FreeNumbers.Count == 0)
            {
                return false;
            }

            this.LabeledComboBoxFrom.Items.Clear();
            foreach (BERAY entity in m_Entities)
            {
                this.LabeledComboBoxFrom.Items.Add(string.Format("{0:D2} {1}", entity.ray_rayno, entity.ray_str0));
            }
            int index = m_Entities.FindIndex(e => e.ray_rayno == m_SelectedLayoutNo);
            // When no layout is open (-1), or the open one is not in the list, FindIndex gives -1
            // and the first layout is chosen instead.
            this.LabeledComboBoxFrom.SelectedIndex = (index < 0) ? 0 : index;

            this.LabeledComboBoxTo.Items.Clear();
            foreach (int no in m_FreeNumbers)
            {
                this.LabeledComboBoxTo.Items.Add(no.ToString("D2"));
            }
            this.LabeledComboBoxTo.SelectedIndex = 0;
            return true;
        }

        /// <summary>
        /// 複写を実行します。失敗したときは閉じません。
        /// </summary>
        protected override void ClickOkButton()
        {
            int from = m_Entities[this.LabeledComboBoxFrom.SelectedIndex].ray_rayno;
            // Both selected indexes index the lists directly because LoadEntities added the combo
            // items in list order.
            int to = m_FreeNumbers[this.LabeledComboBoxTo.SelectedIndex];

            BusinessEntityResult<BERAY> result;
            try
            {
                result = DataController.Copy(m_Type, m_CallerId, from, to);
            }
            catch (Exception ex)
            {
                TormetoMessageBox.ShowExclamation(this, ex.Message, this.Text);
                // Setting DialogResult to None keeps the dialog open after the message, so the
                // user can pick other numbers or cancel.
                this.DialogResult = DialogResult.None;
                return;
            }

            if (result.Status == BusinessStatus.Error)
            {
                TormetoMessageBox.ShowExclamation(this, result.Message, this.Text);
                this.DialogResult = DialogResult.None;
                return;
            }

            TormetoMessageBox.ShowInformation(this,
                string.Format("フォーム {0:D2} を {1:D2} に複写しました。", from, to), this.Text);
            // The base OK handling runs only after a successful copy and its confirmation message.
            base.ClickOkButton();
        }

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.LabeledComboBoxFrom = new TormetoLabeledComboBox();
            this.LabeledComboBoxTo = new TormetoLabeledComboBox();
            this.SuspendLayout();
            // 
            // LabeledComboBoxFrom
            // 
            this.LabeledComboBoxFrom.LabelText = "複写元(&F)";
            this.LabeledComboBoxFrom.Location = new Point(12, 12);
            this.LabeledComboBoxFrom.Name = "LabeledComboBoxFrom";
            this.LabeledComboBoxFrom.Size = new Size(312, 20);
            this.LabeledComboBoxFrom.TabIndex = 0;
            // 
            // LabeledComboBoxTo
            // 
            this.LabeledComboBoxTo.LabelText = "複写先(&T)";
            this.LabeledComboBoxTo.Location = new Point(12, 40);
            this.LabeledComboBoxTo.Name = "LabeledComboBoxTo";
            this.LabeledComboBoxTo.Size = new Size(160, 20);
            this.LabeledComboBoxTo.TabIndex = 1;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new Point(12, 76);
            this.ButtonOK.TabIndex = 2;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new Point(168, 76);
            this.ButtonCancel.TabIndex = 3;
            // 
            // ButtonHelp
            // 
            this.ButtonHelp.Location = new Point(249, 76);
            this.ButtonHelp.TabIndex = 4;
            // 
            // FormCopyDialog
            // 
            this.ButtonAutoLayout = false;
            this.ClientSize = new Size(336, 110);
            this.Controls.Add(this.LabeledComboBoxFrom);
            this.Controls.Add(this.LabeledComboBoxTo);
            this.Name = "FormCopyDialog";
            this.OkText = "実行";
            this.StatusBarVisible = false;
            this.Text = "フォームの複写";
            this.ResumeLayout(false);
        }
    }
}
