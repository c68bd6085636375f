/*
 * Lets the user pick an image from the shared collection, preview it, register a new one from a
 * file and delete the selected one. Registering and deleting call DataController first and change
 * m_Images only when the call succeeds. RefreshList then rebuilds the list from m_Images and picks
 * the item to select. It calls UpdatePreview, which keeps the preview picture and the Delete
 * button's enabled state matched to the selection. SelectedBEImage is filled only when OK is
 * confirmed, whether by the OK button or by a double-click, which goes through the same OK path.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TORMETO.BaseFramework;
using TORMETO.Controls;
using TORMETO.Kon.BusinessEntity;
using TORMETO.UITools;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// 画像の選択・登録ダイアログです。画像の保管場所から画像を選び、ファイルから新しい画像を登録し、画像を削除します。
    /// </summary>
    /// <remarks>
    /// 登録と削除はその場で保管場所に反映し、渡された画像一覧（画面の画像の一覧）も合わせて更新します。
    /// </remarks>
    public class ImageRegisterDialog : TormetoDialog
    {
        /// <summary>画像の一覧</summary>
        private ListBox ListBoxImages;

        /// <summary>選択中の画像</summary>
        private PictureBox PictureBoxPreview;

        /// <summary>登録ボタン</summary>
        private TormetoButton ButtonRegister;

        /// <summary>削除ボタン</summary>
        private TormetoButton ButtonDelete;

        /// <summary>画像の一覧（画面と共有）</summary>
        private readonly BEImageCollection m_Images;

        /// <summary>クライアント情報</summary>
        private readonly ClientProcessInfo m_ClientInfo;

        /// <summary>
        /// ダイアログを初期化します。
        /// </summary>
        /// <param name="images">登録済みの画像の一覧</param>
        /// <param name="clientInfo">クライアント情報（呼出元ID）</param>
        public ImageRegisterDialog(BEImageCollection images, ClientProcessInfo clientInfo)
        {
            // This keeps the caller's collection object itself, so the Add and Remove calls below
            // change the list the caller holds.
            m_Images = images;
            m_ClientInfo = clientInfo;
            // Must come before RefreshList, which uses the list box, picture box and Delete button
            // that are created here.
            InitializeComponent();
            RefreshList(null);
        }

        /// <summary>
        /// 選ばれた画像を取得します。選ばれていなければ null です。
        /// </summary>
        public BEIMAGE SelectedBEImage { get; private set; }

        /// <summary>
        /// 選ばれた画像を確定します。
        /// </summary>
        protected override void ClickOkButton()
        {
            // Read from the list at confirm time, so with no selection the property becomes null.
            // It is set before the base call so the value is in place once the base handling runs.
            this.SelectedBEImage = this.ListBoxImages.SelectedItem as BEIMAGE;
            base.ClickOkButton();
        }

        /// <summary>
        /// 一覧を作り直し、指定した画像を選択します。
        /// </summary>
        private void RefreshList(BEIMAGE select)
        {
            // Suspends repainting while the list is cleared and refilled, and the items end up in
            // the collection's enumeration order.
            this.ListBoxImages.BeginUpdate();
            this.ListBoxImages.Items.Clear();
            foreach (BEIMAGE image in m_Images)
            {
                this.ListBoxImages.Items.Add(image);
            }
            this.ListBoxImages.EndUpdate();

            // With a given image, that item is selected; with null, the first item is selected.
            // When the list is empty nothing is selected, so the preview is cleared and Delete is
            // disabled.
            if (select != null)
            {
                this.ListBoxImages.SelectedItem = select;
            }
            else if (this.ListBoxImages.Items.Count > 0)
            {
                this.ListBoxImages.SelectedIndex = 0;
            }
            // Called directly because no SelectedIndexChanged event may fire, for example when an
            // empty list stays empty.
            UpdatePreview();
        }

        /// <summary>
        /// 選択中の画像を表示します。
        /// </summary>
        private void UpdatePreview()
        {
            BEIMAGE image = this.ListBoxImages.SelectedItem as BEIMAGE;
            // The picture is looked up by image_id in the shared collection, and no selection
            // clears the preview.
            this.PictureBoxPreview.Image = (image == null) ? null : m_Images.GetImage(image.image_id);
            this.ButtonDelete.Enabled = (image != null);
        }

        /// <summary>
        /// 一覧の表示名です。
        /// </summary>
        private void ListBoxImages_Format(object sender, ListControlConvertEventArgs e)
        {
            BEIMAGE image = e.ListItem as BEIMAGE;
            if (image != null)
            {
                // The Format event changes only the shown text: id 7 shows as "画像 0007", and ids
                // above 9999 show all their digits.
                e.Value = string.Format("画像 {0:D4}", image.image_id);
            }
        }

        /// <summary>
        /// 選択の変更
        /// </summary>
        private void ListBoxImages_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePreview();
        }

        /// <summary>
        /// 画像ファイルを選んで登録します。
        /// </summary>
        private void ButtonRegister_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "画像ファイル|*.bmp;*.jpg;*.jpeg;*.gif;*.png;*.tif;*.tiff|すべてのファイル|*.*";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                // The "all files" filter lets any file through, so the content is checked here,
                // and a file that fails is reported with its path and not registered.
                if (!FFTools.CanLoadImage(dialog.FileName))
                {
                    TormetoMessageBox.ShowExclamation(this,
                        dialog.FileName + Environment.NewLine + "指定したファイルを画像データに変換できませんでした。", this.Text);
                    return;
                }

                // The file's bytes are stored exactly as read, and only image_data is set on the
                // new entity.
                BEIMAGE image = new BEIMAGE { image_data = File.ReadAllBytes(dialog.FileName) };
                BusinessEntityResult<BEIMAGE> result = DataController.CreateImage(m_ClientInfo.CallerId, image);
                if (result.Status == BusinessStatus.Error)
                {
                    TormetoMessageBox.ShowExclamation(this, result.Message, this.Text);
                    return;
                }

                // Adds result.Target, the entity the create call returned, rather than the local
                // object, and then selects it in the rebuilt list.
                m_Images.Add(result.Target);
                RefreshList(result.Target);
            }
        }

        /// <summary>
        /// 選択中の画像を削除します。
        /// </summary>
        private void ButtonDelete_Click(object sender, EventArgs e)
        {
            BEIMAGE image = this.ListBoxImages.SelectedItem as BEIMAGE;
            if (image == null)
            {
                return;
            }
            if (!TormetoMessageBox.ShowQuestion(this,
                "選択した画像を削除します。この画像を使っているフォームには画像が印字されなくなります。\r\n削除しますか？", this.Text, false))
            {
                return;
            }

            // The stored image is deleted first, and it is removed from the list only on success,
            // so a failure leaves the dialog unchanged.
            BusinessResult result = DataController.DeleteImage(m_ClientInfo.CallerId, image);
            if (result.Status == BusinessStatus.Error)
            {
                TormetoMessageBox.ShowExclamation(this, result.Message, this.Text);
                return;
            }

            m_Images.Remove(image);
            // After a delete, the selection falls back to the first remaining image, or to nothing
            // if the list is empty.
            RefreshList(null);
        }

        /// <summary>
        /// 行のダブルクリックで確定します。
        /// </summary>
        private void ListBoxImages_DoubleClick(object sender, EventArgs e)
        {
            // A double-click with nothing selected does nothing. Otherwise PerformClick runs the
            // normal OK path, so SelectedBEImage is set as for the button.
            if (this.ListBoxImages.SelectedItem != null)
            {
                this.ButtonOK.PerformClick();
            }
        }

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.ListBoxImages = new ListBox();
            this.PictureBoxPreview = new PictureBox();
            this.ButtonRegister = new TormetoButton();
            this.ButtonDelete = new TormetoButton();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // ListBoxImages
            // 
            this.ListBoxImages.FormattingEnabled = true;
            this.ListBoxImages.IntegralHeight = false;
            this.ListBoxImages.Location = new Point(12, 12);
            this.ListBoxImages.Name = "ListBoxImages";
            this.ListBoxImages.Size = new Size(140, 240);
            this.ListBoxImages.TabIndex = 0;
            this.ListBoxImages.Format += new ListControlConvertEventHandler(this.ListBoxImages_Format);
            this.ListBoxImages.SelectedIndexChanged += new EventHandler(this.ListBoxImages_SelectedIndexChanged);
            this.ListBoxImages.DoubleClick += new EventHandler(this.ListBoxImages_DoubleClick);
            // 
            // PictureBoxPreview
            // 
            this.PictureBoxPreview.BorderStyle = BorderStyle.FixedSingle;
            this.PictureBoxPreview.Location = new Point(164, 12);
            this.PictureBoxPreview.Name = "PictureBoxPreview";
            this.PictureBoxPreview.Size = new Size(240, 240);
            this.PictureBoxPreview.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // ButtonRegister
            // 
            this.ButtonRegister.Location = new Point(12, 260);
            this.ButtonRegister.Name = "ButtonRegister";
            this.ButtonRegister.Size = new Size(96, 22);
            this.ButtonRegister.TabIndex = 1;
            this.ButtonRegister.Text = "登録(&R)...";
            this.ButtonRegister.Click += new EventHandler(this.ButtonRegister_Click);
            // 
            // ButtonDelete
            // 
            this.ButtonDelete.Location = new Point(114, 260);
            this.ButtonDelete.Name = "ButtonDelete";
            this.ButtonDelete.Size = new Size(96, 22);
            this.ButtonDelete.TabIndex = 2;
            this.ButtonDelete.Text = "削除(&D)";
            this.ButtonDelete.Click += new EventHandler(this.ButtonDelete_Click);
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new Point(12, 296);
            this.ButtonOK.TabIndex = 3;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new Point(248, 296);
            this.ButtonCancel.TabIndex = 4;
            // 
            // ButtonHelp
            // 
            this.ButtonHelp.Location = new Point(329, 296);
            // 
            // ImageRegisterDialog
            // 
            this.ButtonAutoLayout = false;
            this.ClientSize = new Size(416, 330);
            this.Controls.Add(this.ListBoxImages);
            this.Controls.Add(this.PictureBoxPreview);
            this.Controls.Add(this.ButtonRegister);
            this.Controls.Add(this.ButtonDelete);
            this.Name = "ImageRegisterDialog";
            this.StatusBarVisible = false;
            this.Text = "画像の選択";
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPreview)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
