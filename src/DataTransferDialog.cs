/*
 * Imports and exports layout rows as shift_jis CSV files through one dialog that rebuilds its
 * controls each time it becomes visible. Import lists the layout headers found in a file, using
 * the importer chosen by data format; the chosen layout is then read, validated, renumbered to the
 * target number, and created, or modified over existing rows once the user confirms. Export lists
 * saved layouts from DataController and writes every row of the chosen one as 57 fields.
 * m_LoadedPath records which file the list came from, so OK and leaving the file box reload only
 * when the path has changed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TORMETO.BaseFramework;
using TORMETO.BaseFramework.TextFileTools;
using TORMETO.Controls;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.UITools;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// フォームのインポート・エクスポートのダイアログです。
    /// </summary>
    /// <remarks>
    /// インポートはファイルに入っているレイアウトを一覧し、選んだものを変換して指定の番号に登録します。
    /// エクスポートは登録済みのレイアウトの全行を、<see cref="ImportX"/> が読む 57 項目の形式で書き出します。
    /// 一つのダイアログを使い回すため、表示のたびに <see cref="TransferType"/> に合わせて作り直します。
    /// </remarks>
    public class DataTransferDialog : TormetoDialog
    {
        /// <summary>ファイルの文字コード</summary>
        private static readonly Encoding FileEncoding = Encoding.GetEncoding("shift_jis");

        /// <summary>ファイルの種類</summary>
        private const string FileFilter = "フォームデータ (*.csv)|*.csv|すべてのファイル (*.*)|*.*";

        /// <summary>データ形式（インポートのみ）</summary>
        private TormetoLabeledComboBox LabeledComboBoxVersion;

        /// <summary>ファイル名</summary>
        private TormetoLabeledTextBox LabeledTextBoxFile;

        /// <summary>参照</summary>
        private TormetoButton ButtonBrowse;

        /// <summary>レイアウトの一覧</summary>
        private ListView ListViewLayout;

        /// <summary>番号の列</summary>
        private ColumnHeader ColumnNumber;

        /// <summary>名前の列</summary>
        private ColumnHeader ColumnName;

        /// <summary>取込先の番号（インポートのみ）</summary>
        private TormetoLabeledNumericUpDown LabeledNumericUpDownTo;

        /// <summary>データ形式の一覧（並びは LabeledComboBoxVersion と同じ）</summary>
        private readonly List<DataVersion> m_Versions = new List<DataVersion>();

        /// <summary>一覧を読んだファイル（インポートのみ）</summary>
        private string m_LoadedPath;

        /// <summary>
        /// ダイアログを初期化します。
        /// </summary>
        /// <param name="transferType">転送種別</param>
        /// <param name="formatType">帳票種別</param>
        public DataTransferDialog(TransferType transferType, FormatType formatType)
        {
            this.TransferType = transferType;
            this.FormatType = formatType;
            // -1 matches no layout number, so SetLayouts falls back to the first row until the
            // caller sets a number.
            this.SelectedLayoutNo = -1;
            InitializeComponent();
        }

        /// <summary>転送種別</summary>
        public TransferType TransferType { get; set; }

        /// <summary>帳票種別</summary>
        public FormatType FormatType { get; set; }

        /// <summary>開いているレイアウトの番号（なければ -1）。エクスポートの初期選択になります</summary>
        public int SelectedLayoutNo { get; set; }

        /// <summary>
        /// 呼出元ID（親ウィンドウのクライアントのもの）
        /// </summary>
        private string CallerId
        {
            get
            {
                // Null when there is no owner or the owner is not an IClientProcess; the value is
                // passed to every DataController call.
                IClientProcess process = this.Owner as IClientProcess;
                return (process == null) ? null : process.CallerId;
            }
        }

        #region 読み書き

        /// <summary>
        /// データ形式に合う取込処理を作ります。
        /// </summary>
        /// <remarks>
        /// 現行形式はこのダイアログが書き出した最新のレイアウトなので変換しません。
        /// X 形式はレイアウトの版が記録されていないため、すべての変換を通します。
        /// </remarks>
        internal static ImportBase CreateImporter(FormatType formatType, DataVersion dataVersion)
        {
            // KonDX starts at LayoutVersion.Rev6, KonX at Undefined, and every other value falls
            // to ImportOldVersion, also at Undefined.
            switch (dataVersion)
            {
                case DataVersion.KonDX:
                    return new ImportDX(formatType, dataVersion, LayoutVersion.Rev6);
                case DataVersion.KonX:
                    return new ImportX(formatType, dataVersion, LayoutVersion.Undefined);
                default:
                    return new ImportOldVersion(formatType, dataVersion, LayoutVersion.Undefined);
            }
        }

        /// <summary>
        /// ファイルに入っているレイアウトの見出し行（番号と名前）を読みます。
        /// </summary>
        /// <returns>エラー。なければ null（レイアウトが一つもないファイルもエラーです）</returns>
        internal static TextFileError ReadLayouts(ImportBase importer, string path, out List<BERAY> headers)
        {
            headers = new List<BERAY>();
            TextFileError error;
            using (TextFileReader reader = new TextFileReader(path, FileEncoding))
            {
                error = importer.ImportFormData(reader, ref headers);
            }
            // A file that reads without error but yields no headers is reported as
            // ImportFormError, so callers never get an empty list with a null error.
            if (error == null && headers.Count == 0)
            {
                error = ImportBase.ImportFormError;
            }
            return error;
        }

        /// <summary>
        /// ファイルから一つのレイアウトを読んで変換し、取込先の番号にします。
        /// </summary>
        /// <returns>エラー。なければ null</returns>
        internal static TextFileError ReadLayout(ImportBase importer, string path, int layoutNo, int targetLayoutNo, out List<BERAY> rows)
        {
            rows = new List<BERAY>();
            TextFileError error;
            using (TextFileReader reader = new TextFileReader(path, FileEncoding))
            {
                // The reader is disposed before the result is checked, even if ImportAll throws.
                error = importer.ImportAll(reader, layoutNo, ref rows);
            }
            if (error != null)
            {
                return error;
            }
            // Rows that read without error but fail validation are reported as ImportAllError, and
            // nothing is renumbered.
            if (!importer.ValidateImportDataCore(rows))
            {
                return ImportBase.ImportAllError;
            }
            // Every row gets the target number, so layout 3 from the file imported as 12 is stored
            // as 12; the number control limits the value to the range 1 to
            // FormSelectDialog.MaxLayoutNo.
            rows.ForEach(row => row.ray_rayno = (short)targetLayoutNo);
            return null;
        }

        /// <summary>
        /// レイアウトの行を <see cref="ImportX"/> が読む形式で書き出します。
        /// 1 行に区分・番号・枝番・intg0～39・lng0～9・str0～2・font の 57 項目を並べ、文字列は引用符で囲みます。
        /// </summary>
        internal static void WriteLayout(string path, List<BERAY> rows)
        {
            // Passing false replaces any existing file rather than appending to it.
            using (StreamWriter writer = new StreamWriter(path, false, FileEncoding))
            {
                foreach (BERAY ray in rows)
                {
                    object[] numbers =
                    {
                        ray.ray_flid, ray.ray_rayno, ray.ray_eda,
                        ray.ray_intg0, ray.ray_intg1, ray.ray_intg2, ray.ray_intg3, ray.ray_intg4, ray.ray_intg5, ray.ray_intg6, ray.ray_intg7, ray.ray_intg8, ray.ray_intg9,
                        ray.ray_intg10, ray.ray_intg11, ray.ray_intg12, ray.ray_intg13, ray.ray_intg14, ray.ray_intg15, ray.ray_intg16, ray.ray_intg17, ray.ray_intg18, ray.ray_intg19,
                        ray.ray_intg20, ray.ray_intg21, ray.ray_intg22, ray.ray_intg23, ray.ray_intg24, ray.ray_intg25, ray.ray_intg26, ray.ray_intg27, ray.ray_intg28, ray.ray_intg29,
                        ray.ray_intg30, ray.ray_intg31, ray.ray_intg32, ray.ray_intg33, ray.ray_intg34, ray.ray_intg35, ray.ray_intg36, ray.ray_intg37, ray.ray_intg38, ray.ray_intg39,
                        ray.ray_lng0, ray.ray_lng1, ray.ray_lng2, ray.ray_lng3, ray.ray_lng4, ray.ray_lng5, ray.ray_lng6, ray.ray_lng7, ray.ray_lng8, ray.ray_lng9,
                    };
                    List<string> items = new List<string>();
                    foreach (object number in numbers)
                    {
                        // Invariant culture keeps number text the same on every locale.
                        items.Add(Convert.ToString(number, CultureInfo.InvariantCulture));
                    }
                    foreach (string text in new string[] { ray.ray_str0, ray.ray_str1, ray.ray_str2, ray.ray_font })
                    {
                        // Null strings are written as empty quoted fields and inner quotes are
                        // doubled, so ab"c is written as "ab""c".
                        items.Add("\"" + (text ?? string.Empty).Replace("\"", "\"\"") + "\"");
                    }
                    // One row per line, with fields joined by commas in the order listed above.
                    writer.WriteLine(string.Join(",", items));
                }
            }
        }

        #endregion

        #region 表示

        /// <summary>
        /// 表示のたびに転送種別に合わせて画面を作ります。
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Hiding the dialog changes nothing; the rebuild happens only when it becomes visible.
            if (!this.Visible)
            {
                return;
            }

            bool import = (this.TransferType == TransferType.Import);
            this.Text = import ? "フォームのインポート" : "フォームのエクスポート";
            this.LabeledComboBoxVersion.Visible = import;
            this.LabeledNumericUpDownTo.Visible = import;
            // Clearing the path, the list and m_LoadedPath makes each opening start fresh, so a
            // path from an earlier use is never treated as loaded.
            this.LabeledTextBoxFile.Text = string.Empty;
            this.ListViewLayout.Items.Clear();
            m_LoadedPath = null;

            if (import)
            {
                // Clearing first keeps repeated openings from adding the formats twice.
                m_Versions.Clear();
                m_Versions.Add(DataVersion.KonDX);
                m_Versions.Add(DataVersion.KonX);
                // 旧バージョンの形式は C1B00 にはありません。
                if (this.FormatType != FormatType.C1B00)
                {
                    // The older formats follow the two current ones, so indexes 0 and 1 are KonDX
                    // and KonX for every form type.
                    m_Versions.AddRange(new DataVersion[] { DataVersion.NineVersion2, DataVersion.EightVersion2, DataVersion.EightVersion1, DataVersion.SevenVersion2Revision4, DataVersion.Seven });
                }
                this.LabeledComboBoxVersion.Items.Clear();
                m_Versions.ForEach(version => this.LabeledComboBoxVersion.Items.Add(GetVersionName(version)));
                // Preselects the first entry, KonDX.
                this.LabeledComboBoxVersion.SelectedIndex = 0;
            }
            else
            {
                // Export has no file to read first, so the saved layouts are listed at once.
                LoadSavedLayouts();
            }
        }

        /// <summary>
        /// データ形式の表示名を返します。
        /// </summary>
        private static string GetVersionName(DataVersion version)
        {
            // Any value other than the six named cases, DataVersion.Seven included, gets the Ver 7
            // label.
            switch (version)
            {
                case DataVersion.KonDX: return "現行形式";
                case DataVersion.KonX: return "X 形式";
                case DataVersion.NineVersion2: return "旧形式（Ver 9.2）";
                case DataVersion.EightVersion2: return "旧形式（Ver 8.2）";
                case DataVersion.EightVersion1: return "旧形式（Ver 8.1）";
                case DataVersion.SevenVersion2Revision4: return "旧形式（Ver 7.2 Rev4）";
                default: return "旧形式（Ver 7）";
            }
        }

        /// <summary>
        /// 登録済みのレイアウトを一覧します（エクスポート）。
        /// </summary>
        private void LoadSavedLayouts()
        {
            // Asks for rows whose ray_flid equals 0; each returned row becomes one list entry.
            BERAYCondition condition = new BERAYCondition
            {
                ray_flid = 0,
                ray_flidOperator = WhereQueryOperator.Equal,
            };
            BusinessEntityResult<List<BERAY>> result = DataController.FindFreeFormatEntities(this.FormatType, condition, this.CallerId);
            // A null Target is handled like an error status, with the same error box and an
            // unchanged empty list.
            if (result.Status == BusinessStatus.Error || result.Target == null)
            {
                TormetoBusinessErrorBox.Show(this, result, this.Text);
                return;
            }
            // Preselects the open layout's number, or the first row when it is -1 or not found.
            SetLayouts(result.Target, this.SelectedLayoutNo);
        }

        /// <summary>
        /// ファイルのレイアウトを一覧します（インポート）。読めないときはメッセージを出し、一覧を空にします。
        /// </summary>
        private void LoadFileLayouts()
        {
            string path = this.LabeledTextBoxFile.Text;
            // Recorded before reading, so a path that fails is not retried on OK or Leave until
            // the text changes; a format change reloads it directly.
            m_LoadedPath = path;
            this.ListViewLayout.Items.Clear();
            if (string.IsNullOrEmpty(path))
            {
                return;
            }

            List<BERAY> headers;
            TextFileError error;
            // Only IOException is caught here; other exceptions pass to the caller.
            try
            {
                // The importer follows the current format, found through the index that m_Versions
                // shares with the combo box.
                error = ReadLayouts(CreateImporter(this.FormatType, m_Versions[this.LabeledComboBoxVersion.SelectedIndex]), path, out headers);
            }
            catch (IOException ex)
            {
                TormetoMessageBox.ShowExclamation(this, ex.Message, this.Text);
                return;
            }
            if (error != null)
            {
                TormetoMessageBox.ShowExclamation(this, error.ErrorMessage, this.Text);
                return;
            }
            SetLayouts(headers, -1);
        }

        /// <summary>
        /// 一覧に見出し行を並べ、番号の一致する行（なければ先頭）を選びます。
        /// </summary>
        private void SetLayouts(List<BERAY> headers, int layoutNo)
        {
            this.ListViewLayout.Items.Clear();
            foreach (BERAY header in headers)
            {
                // "D2" pads to two digits, so layout 3 shows as "03", while Tag keeps the plain
                // int that ClickOkButton and the selection handler unbox.
                ListViewItem item = new ListViewItem(header.ray_rayno.ToString("D2"));
                item.SubItems.Add(header.ray_str0 ?? string.Empty);
                item.Tag = (int)header.ray_rayno;
                this.ListViewLayout.Items.Add(item);
            }
            if (headers.Count > 0)
            {
                // FindIndex returns -1 when nothing matches and Math.Max turns that into 0, so the
                // first row is selected.
                int index = Math.Max(0, headers.FindIndex(header => header.ray_rayno == layoutNo));
                // Selecting an item raises the ListView's SelectedIndexChanged, which copies its
                // number into the target control.
                this.ListViewLayout.Items[index].Selected = true;
                this.ListViewLayout.Items[index].Focused = true;
            }
        }

        #endregion

        #region 実行

        /// <summary>
        /// インポートまたはエクスポートを実行します。失敗したときは閉じません。
        /// </summary>
        protected override void ClickOkButton()
        {
            // A typed path that differs from the last loaded one is read first, so the selection
            // checked below belongs to that file.
            if (this.TransferType == TransferType.Import && this.LabeledTextBoxFile.Text != m_LoadedPath)
            {
                LoadFileLayouts();
            }
            if (string.IsNullOrEmpty(this.LabeledTextBoxFile.Text))
            {
                TormetoMessageBox.ShowExclamation(this, "ファイル名を指定してください。", this.Text);
                // DialogResult.None keeps the dialog open so the user can correct the input.
                this.DialogResult = DialogResult.None;
                return;
            }
            if (this.ListViewLayout.SelectedItems.Count == 0)
            {
                TormetoMessageBox.ShowExclamation(this, "フォームを選択してください。", this.Text);
                this.DialogResult = DialogResult.None;
                return;
            }

            // Unboxes the int that SetLayouts stored in Tag.
            int layoutNo = (int)this.ListViewLayout.SelectedItems[0].Tag;
            bool done;
            // Any exception from the transfer is shown as a message and keeps the dialog open
            // instead of closing it.
            try
            {
                done = (this.TransferType == TransferType.Import) ? Import(layoutNo) : Export(layoutNo);
            }
            catch (Exception ex)
            {
                TormetoMessageBox.ShowExclamation(this, ex.Message, this.Text);
                done = false;
            }
            if (!done)
            {
                this.DialogResult = DialogResult.None;
                return;
            }
            // Closing is left to the base class and happens only after a successful transfer.
            base.ClickOkButton();
        }

        /// <summary>
        /// ファイルのレイアウトを変換して取込先の番号に登録します。番号が使われていれば確認して置き換えます。
        /// </summary>
        private bool Import(int layoutNo)
        {
            int targetLayoutNo = (int)this.LabeledNumericUpDownTo.Value;
            List<BERAY> rows;
            // The file is read again with the current format, this time for the rows of the chosen
            // layout only.
            TextFileError error = ReadLayout(CreateImporter(this.FormatType, m_Versions[this.LabeledComboBoxVersion.SelectedIndex]),
                this.LabeledTextBoxFile.Text, layoutNo, targetLayoutNo, out rows);
            if (error != null)
            {
                TormetoMessageBox.ShowExclamation(this, error.ErrorMessage, this.Text);
                return false;
            }

            // Rows already stored under the target number decide between create and modify.
            BERAYCondition condition = new BERAYCondition
            {
                ray_rayno = (short)targetLayoutNo,
                ray_raynoOperator = WhereQueryOperator.Equal,
            };
            BusinessEntityResult<List<BERAY>> found = DataController.FindFreeFormatEntities(this.FormatType, condition, this.CallerId);
            if (found.Status == BusinessStatus.Error)
            {
                TormetoBusinessErrorBox.Show(this, found, this.Text);
                return false;
            }

            BusinessEntityResult<List<BERAY>> result;
            // Existing rows need confirmation; a No answer returns false, which keeps the dialog
            // open with nothing written.
            if (found.Target != null && found.Target.Count > 0)
            {
                string message = string.Format("フォーム {0:D2} は既に登録されています。\r\n置き換えてよろしいですか？", targetLayoutNo);
                if (!TormetoMessageBox.ShowQuestion(this, message, this.Text, true))
                {
                    return false;
                }
                result = DataController.BatchModify(this.FormatType, this.CallerId, rows);
            }
            else
            {
                // No rows use the number yet, so the imported rows are created.
                result = DataController.BatchCreate(this.FormatType, this.CallerId, rows);
            }
            if (result.Status == BusinessStatus.Error)
            {
                TormetoBusinessErrorBox.Show(this, result, this.Text);
                return false;
            }

            TormetoMessageBox.ShowInformation(this, string.Format("フォーム {0:D2} にインポートしました。", targetLayoutNo), this.Text);
            return true;
        }

        /// <summary>
        /// 登録済みのレイアウトの全行をファイルに書き出します。
        /// </summary>
        private bool Export(int layoutNo)
        {
            BERAYCondition condition = new BERAYCondition
            {
                ray_rayno = (short)layoutNo,
                ray_raynoOperator = WhereQueryOperator.Equal,
            };
            // Fetches every stored row of the chosen layout, not just its header.
            BusinessEntityResult<List<BERAY>> result = DataController.FindFreeFormatEntities(this.FormatType, condition, this.CallerId);
            if (result.Status == BusinessStatus.Error || result.Target == null)
            {
                TormetoBusinessErrorBox.Show(this, result, this.Text);
                return false;
            }

            // Overwrites the file; an IO error here reaches the catch in ClickOkButton and keeps
            // the dialog open.
            WriteLayout(this.LabeledTextBoxFile.Text, result.Target);
            TormetoMessageBox.ShowInformation(this, string.Format("フォーム {0:D2} をエクスポートしました。", layoutNo), this.Text);
            return true;
        }

        #endregion

        #region イベント

        /// <summary>
        /// ファイルを選びます。インポートではそのファイルのレイアウトを一覧します。
        /// </summary>
        private void ButtonBrowse_Click(object sender, EventArgs e)
        {
            if (this.TransferType == TransferType.Import)
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.Filter = FileFilter;
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        this.LabeledTextBoxFile.Text = dialog.FileName;
                        // Reloads after every accepted choice, even when the same path is picked
                        // again.
                        LoadFileLayouts();
                    }
                }
            }
            else
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Filter = FileFilter;
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // Export only records the path; nothing is written until OK.
                        this.LabeledTextBoxFile.Text = dialog.FileName;
                    }
                }
            }
        }

        /// <summary>
        /// 直接入力したファイル名が変わっていれば読み直します（インポート）。
        /// </summary>
        private void LabeledTextBoxFile_Leave(object sender, EventArgs e)
        {
            // Leaving the box reloads only when the text differs from the last loaded path, so
            // tabbing through it does not reread the file.
            if (this.TransferType == TransferType.Import && this.LabeledTextBoxFile.Text != m_LoadedPath)
            {
                LoadFileLayouts();
            }
        }

        /// <summary>
        /// データ形式が変わったらファイルを読み直します。
        /// </summary>
        private void LabeledComboBoxVersion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the moment when no format is selected, and the case where no file name has
            // been entered yet.
            if (this.LabeledComboBoxVersion.SelectedIndex >= 0 && !string.IsNullOrEmpty(this.LabeledTextBoxFile.Text))
            {
                LoadFileLayouts();
            }
        }

        /// <summary>
        /// 選んだレイアウトの番号を取込先の初期値にします。
        /// </summary>
        private void ListViewLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ListViewLayout.SelectedItems.Count > 0)
            {
                // Proposes the chosen layout's own number as the import target, which the user can
                // still change.
                this.LabeledNumericUpDownTo.Value = (int)this.ListViewLayout.SelectedItems[0].Tag;
            }
        }

        #endregion

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.LabeledComboBoxVersion = new TormetoLabeledComboBox();
            this.LabeledTextBoxFile = new TormetoLabeledTextBox();
            this.ButtonBrowse = new TormetoButton();
            this.ListViewLayout = new ListView();
            this.ColumnNumber = new ColumnHeader();
            this.ColumnName = new ColumnHeader();
            this.LabeledNumericUpDownTo = new TormetoLabeledNumericUpDown();
            this.SuspendLayout();
            // 
            // LabeledComboBoxVersion
            // 
            this.LabeledComboBoxVersion.LabelText = "データ形式(&K)";
            this.LabeledComboBoxVersion.Location = new Point(12, 12);
            this.LabeledComboBoxVersion.Name = "LabeledComboBoxVersion";
            this.LabeledComboBoxVersion.Size = new Size(240, 20);
            this.LabeledComboBoxVersion.TabIndex = 0;
            this.LabeledComboBoxVersion.SelectedIndexChanged += new EventHandler(this.LabeledComboBoxVersion_SelectedIndexChanged);
            // 
            // LabeledTextBoxFile
            // 
            this.LabeledTextBoxFile.LabelText = "ファイル名(&F)";
            this.LabeledTextBoxFile.Location = new Point(12, 40);
            this.LabeledTextBoxFile.Name = "LabeledTextBoxFile";
            this.LabeledTextBoxFile.Size = new Size(268, 20);
            this.LabeledTextBoxFile.TabIndex = 1;
            this.LabeledTextBoxFile.Leave += new EventHandler(this.LabeledTextBoxFile_Leave);
            // 
            // ButtonBrowse
            // 
            this.ButtonBrowse.Location = new Point(284, 39);
            this.ButtonBrowse.Name = "ButtonBrowse";
            this.ButtonBrowse.Size = new Size(40, 22);
            this.ButtonBrowse.TabIndex = 2;
            this.ButtonBrowse.Text = "...";
            this.ButtonBrowse.Click += new EventHandler(this.ButtonBrowse_Click);
            // 
            // ListViewLayout
            // 
            this.ListViewLayout.Columns.AddRange(new ColumnHeader[] { this.ColumnNumber, this.ColumnName });
            this.ListViewLayout.FullRowSelect = true;
            this.ListViewLayout.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.ListViewLayout.HideSelection = false;
            this.ListViewLayout.Location = new Point(12, 68);
            this.ListViewLayout.MultiSelect = false;
            this.ListViewLayout.Name = "ListViewLayout";
            this.ListViewLayout.Size = new Size(312, 200);
            this.ListViewLayout.TabIndex = 3;
            this.ListViewLayout.View = View.Details;
            this.ListViewLayout.SelectedIndexChanged += new EventHandler(this.ListViewLayout_SelectedIndexChanged);
            // 
            // ColumnNumber
            // 
            this.ColumnNumber.Text = "番号";
            this.ColumnNumber.Width = 48;
            // 
            // ColumnName
            // 
            this.ColumnName.Text = "フォーム名";
            this.ColumnName.Width = 240;
            // 
            // LabeledNumericUpDownTo
            // 
            this.LabeledNumericUpDownTo.LabelText = "取込先の番号(&T)";
            this.LabeledNumericUpDownTo.Location = new Point(12, 276);
            this.LabeledNumericUpDownTo.Maximum = FormSelectDialog.MaxLayoutNo;
            this.LabeledNumericUpDownTo.Minimum = 1;
            this.LabeledNumericUpDownTo.Name = "LabeledNumericUpDownTo";
            this.LabeledNumericUpDownTo.Size = new Size(160, 20);
            this.LabeledNumericUpDownTo.TabIndex = 4;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new Point(12, 308);
            this.ButtonOK.TabIndex = 5;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new Point(168, 308);
            this.ButtonCancel.TabIndex = 6;
            // 
            // ButtonHelp
            // 
            this.ButtonHelp.Location = new Point(249, 308);
            this.ButtonHelp.TabIndex = 7;
            // 
            // DataTransferDialog
            // 
            this.ButtonAutoLayout = false;
            this.ClientSize = new Size(336, 342);
            this.Controls.Add(this.LabeledComboBoxVersion);
            this.Controls.Add(this.LabeledTextBoxFile);
            this.Controls.Add(this.ButtonBrowse);
            this.Controls.Add(this.ListViewLayout);
            this.Controls.Add(this.LabeledNumericUpDownTo);
            this.Name = "DataTransferDialog";
            this.OkText = "実行";
            this.StatusBarVisible = false;
            this.ResumeLayout(false);
        }
    }
}
