/*
 * Edits an image item of a format by working on a clone of the selected item, showing its image in
 * a zoomed preview, and keeping a pixel width and height pair in step with the start and end
 * coordinate controls. Pixel edits are checked against the end controls' maximum and, if they fit,
 * rewrite the end coordinates. Coordinate edits recompute the pixel sizes. The change-image button
 * replaces the image id on the clone, and RetrieveFormItemValuesCore copies that id back to the
 * selected item. F8 and F7 trigger the two buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.BusinessEntity.Kon;
using TORMETO.Common;
using TORMETO.Controls;
using TORMETO.Kon.BusinessEntity;
using TORMETO.MultiClientBase;
using TORMETO.OutputTools;
using TORMETO.TSOutput.IntegrationControlReceiver;
using TORMETO.TSOutput.ControlReceiver;
using TORMETO.TSOutput.Enums;
using TORMETO.TSOutput.OutputHelper;
using TORMETO.UITools;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Tools;
using TORMETO.Kon.ClientProxy;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// 画像項目の設定ダイアログです
    /// </summary>
    public class ConditionDialogImage : ConditionDialogSlash
    {
        #region メンバ変数

        /// <summary>
        /// 選択されている画像項目情報
        /// </summary>
        private FormatItemImage SelectedItem { get { return m_SelectedItem as FormatItemImage; } }

        /// <summary>
        /// 編集されているフォーム項目情報
        /// </summary>
        private FormatItemImage ModifiedItem { get { return m_ModifiedItem as FormatItemImage; } }

        /// <summary>
        /// 選択されている画像
        /// </summary>
        private Image SelectedImage { get { return m_Controller.ImageList.GetImage(ModifiedItem.ImageId); } }


        /// <summary>
        /// 画像の幅を一時保存しておくフィールド
        /// </summary>
        private int m_ImageWidthCache;

        /// <summary>
        /// 画像の高さを一時保存しておくフィールド
        /// </summary>
        private int m_ImageHeightCache;

        #endregion // メンバ変数

        #region 生成コンストラクタ
        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="itemImage">フォーム項目情報</param>
        public ConditionDialogImage(FormatItemImage itemImage)
            :
            base(itemImage)
        {
            this.InitializeComponent();
            // All four coordinate controls share one Validated handler, so a change to any of them
            // recomputes both pixel sizes.
            LabeledNumericUpDownStartX.Validated += LabeledNumericUpDownLocation_Validated;
            LabeledNumericUpDownStartY.Validated += LabeledNumericUpDownLocation_Validated;
            LabeledNumericUpDownEndX.Validated += LabeledNumericUpDownLocation_Validated;
            LabeledNumericUpDownEndY.Validated += LabeledNumericUpDownLocation_Validated;

            // m_SelectedItem を変更するとファイル情報が壊れるので、
            // m_SelectedItem の値を m_ModifiedItem にそのまま移します
            m_ModifiedItem = SelectedItem.Clone() as FormatItemImage;
        }
        #endregion // 生成コンストラクタ

        #region イベント

        // 'OnLoad'
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The stored span is divided by 10 before it is passed to MilliToPixel, and the int
            // cast truncates rather than rounds. For example, a span of 500 is converted as 50.
            int imageWidth = (int)UnitConverter.Instance.MilliToPixel((m_ModifiedItem.EndPointX - m_ModifiedItem.StartPointX) / 10d);
            int imageHeight = (int)UnitConverter.Instance.MilliToPixel((m_ModifiedItem.EndPointY - m_ModifiedItem.StartPointY) / 10d);
            LabeledNumericUpDownImageWidth.Value = imageWidth;
            LabeledNumericUpDownImageHeight.Value = imageHeight;
            // The caches hold the last accepted sizes, which ValidateImageSize restores when a new
            // size does not fit.
            m_ImageWidthCache = imageWidth;
            m_ImageHeightCache = imageHeight;

            PictureBoxSample.BackgroundImageLayout = ImageLayout.Zoom;
            // Zoom scales the image to fit the 60x60 preview box and keeps its aspect ratio.
            PictureBoxSample.BackgroundImage = SelectedImage;

            // 以下レイアウトを調整です
            this.LabelPixelHeight.Left = this.LabeledNumericUpDownImageWidth.Right + 3;
            this.LabelPixelHeight.Top = this.LabeledNumericUpDownImageWidth.Top;
            this.LabelPixelWidth.Left = this.LabeledNumericUpDownImageHeight.Right + 3;
            this.LabelPixelWidth.Top = this.LabeledNumericUpDownImageHeight.Top;
            // Each pixel unit label sits 3 pixels right of a numeric control, aligned to its top.
            // Both buttons move to 3 pixels below the height control.
            this.ButtonOriginalSize.Top = this.LabeledNumericUpDownImageHeight.Bottom + 3;
            this.ButtonChangeImage.Top = this.LabeledNumericUpDownImageHeight.Bottom + 3;
        }
        // 'OnLoad'

        // 'GroupBoxの幅を設定'
        protected override void SetGroupBoxWidth()
        {
            // The margin is the group box's left edge plus the panel's left edge plus the right
            // edge of ButtonOriginalSize (101 + 96 = 197 at design time). If the left edge were
            // 12, the margin would be 12 + 72 + 197 = 281, and a 300-wide group box would shrink
            // the form by 19.
            int margin = GroupBoxEditType.Left + this.FlowLayoutEditItem.Left + this.ButtonOriginalSize.Right;
            this.Width -= this.GroupBoxEditType.Width - margin;
            this.GroupBoxEditType.Width = margin;
            this.GroupBoxPrintEnd.Width = margin;
            this.GroupBoxPrintStart.Width = margin;
        }
        // 'GroupBoxの幅を設定'

        /// <summary>
        /// "画像変更"ボタンのイベントです
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void ButtonChangeImage_Click(object sender, EventArgs e)
        {
            // The using block disposes the register dialog whether or not a new image is chosen.
            using (ImageRegisterDialog dlg = new ImageRegisterDialog(m_Controller.ImageList,m_Controller.ClientInfo))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // If the user confirms without a selected image, the current image id and
                    // preview stay as they are.
                    if (dlg.SelectedBEImage == null)
                    {
                        return;
                    }                    

                    // Only the clone changes here. SelectedImage looks the image up by the new id
                    // to refresh the preview.
                    ModifiedItem.ImageId = dlg.SelectedBEImage.image_id;
                    PictureBoxSample.BackgroundImage = SelectedImage;
                }
            }

        }

        /// <summary>
        /// "実寸に戻す"ボタンのイベントです
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void ButtonOriginalSize_Click(object sender, EventArgs e)
        {
            GraphicsUnit unit = GraphicsUnit.Pixel;
            // GetBounds with a pixel unit gives the image's own size. The int casts below truncate
            // any fractional part.
            RectangleF bounds = PictureBoxSample.BackgroundImage.GetBounds(ref unit);
            LabeledNumericUpDownImageWidth.Value = (int)bounds.Width;
            LabeledNumericUpDownImageHeight.Value = (int)bounds.Height;
            // The result is ignored. On failure the sizes revert to the caches and a message is
            // shown, and on success the end coordinates are updated.
            ValidateImageSize();
        }

        /// <summary>
        /// 画像の幅を、指定した数値に拡大・縮小します
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void LabeledNumericUpDownImageWidth_Validating(object sender, CancelEventArgs e)
        {
            // This handler is attached to both the width and the height control. Cancelling the
            // event keeps focus on the control.
            if (!ValidateImageSize())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 入力された画像サイズが用紙内に収まるかを確認します
        /// </summary>
        /// <returns>確認結果</returns>
        private bool ValidateImageSize()
        {
            // The pixel value is multiplied by 10 before conversion, rounded to an integer, and
            // divided by 10m, which leaves one decimal place. For example, if PixelToMilli
            // returned 264.58, rounding gives 265 and the result is 26.5.
            decimal relativeWidth = (int)Math.Round(UnitConverter.Instance.PixelToMilli((double)LabeledNumericUpDownImageWidth.Value * 10)) / 10m;
            decimal relativeHeight = (int)Math.Round(UnitConverter.Instance.PixelToMilli((double)LabeledNumericUpDownImageHeight.Value * 10)) / 10m;
            bool isValid = true;

            // The maximum of the end control is the limit. Width and height are checked
            // separately, so both can be reset in one call, and the later Focus call, on height,
            // wins.
            if (relativeWidth + LabeledNumericUpDownStartX.Value > LabeledNumericUpDownEndX.Maximum)
            {
                LabeledNumericUpDownImageWidth.Value = m_ImageWidthCache;
                LabeledNumericUpDownImageWidth.Focus();
                isValid = false;
            }
            if (relativeHeight + LabeledNumericUpDownStartY.Value > LabeledNumericUpDownEndY.Maximum)
            {
                LabeledNumericUpDownImageHeight.Value = m_ImageHeightCache;
                LabeledNumericUpDownImageHeight.Focus();
                isValid = false;
            }
            if (isValid)
            {
                // End is start plus the converted size. The caches move to the new values only
                // when both checks pass.
                LabeledNumericUpDownEndX.Value = LabeledNumericUpDownStartX.Value + relativeWidth;
                m_ImageWidthCache = (int)LabeledNumericUpDownImageWidth.Value;
                LabeledNumericUpDownEndY.Value = LabeledNumericUpDownStartY.Value + relativeHeight;
                m_ImageHeightCache = (int)LabeledNumericUpDownImageHeight.Value;
            }
            else
            {
                // One message is shown even when both sizes fail.
                TormetoMessageBox.ShowExclamation(this, "用紙内に収まりません。", this.Text);
            }

            return isValid;
        }

        /// <summary>
        /// 座標が変更されたら、画像サイズを再計算します
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void LabeledNumericUpDownLocation_Validated(object sender, EventArgs e)
        {
            // Math.Abs makes the result the same whichever of start or end is larger.
            decimal relativeWidth = Math.Abs(LabeledNumericUpDownEndX.Value - LabeledNumericUpDownStartX.Value);
            decimal relativeHeight = Math.Abs(LabeledNumericUpDownEndY.Value - LabeledNumericUpDownStartY.Value);
            // These values are rounded, while OnLoad truncates. Setting Value in code does not
            // raise Validating, so no fit check runs here. The caches are not updated either, so a
            // later failed size check restores the size accepted before the coordinate change.
            LabeledNumericUpDownImageWidth.Value = (int)Math.Round(UnitConverter.Instance.MilliToPixel((double)relativeWidth));
            LabeledNumericUpDownImageHeight.Value = (int)Math.Round(UnitConverter.Instance.MilliToPixel((double)relativeHeight));
        }

        /// <summary>
        /// フォーム項目の情報を取り出します。
        /// </summary>
        protected override void RetrieveFormItemValuesCore()
        {
            // Only the image id is copied from the clone to the selected item in this override.
            SelectedItem.ImageId = ModifiedItem.ImageId;
        }

        /// <summary>
        /// ファンクションキーを ButtonClick 処理と関連付けます。
        /// </summary>
        /// <param name="keyData">キーの情報</param>
        /// <returns>
        /// キーを処理したか
        /// </returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // The key must match exactly. A key such as Shift+F8 has modifier bits in keyData and
            // goes to the base handling.
            switch (keyData)
            {
                // F8: 画像変更
                case Keys.F8:
                    this.ButtonChangeImage.PerformClick();
                    return true;
                // F7: 実寸に戻す
                case Keys.F7:
                    this.ButtonOriginalSize.PerformClick();
                    return true;
                default:
                    return base.ProcessDialogKey(keyData);
            }
        }

        #endregion // イベント

        #region Windows フォーム デザイナで生成されたコード
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so it stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.PictureBoxSample = new System.Windows.Forms.PictureBox();
            this.LabeledNumericUpDownImageWidth = new TORMETO.Controls.TormetoLabeledNumericUpDown();
            this.LabeledNumericUpDownImageHeight = new TORMETO.Controls.TormetoLabeledNumericUpDown();
            this.ButtonChangeImage = new TORMETO.Controls.TormetoButton();
            this.ButtonOriginalSize = new TORMETO.Controls.TormetoButton();
            this.LabelPixelWidth = new TORMETO.Controls.TormetoLabel();
            this.LabelPixelHeight = new TORMETO.Controls.TormetoLabel();
            this.FlowLayoutEditItem = new TORMETO.Controls.TormetoFlowLayoutPanel();
            this.GroupBoxEditType.SuspendLayout();
            this.GroupBoxPrintStart.SuspendLayout();
            this.GroupBoxPrintEnd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxSample)).BeginInit();
            this.FlowLayoutEditItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBoxEditType
            // 
            this.GroupBoxEditType.Controls.Add(this.FlowLayoutEditItem);
            this.GroupBoxEditType.Controls.Add(this.PictureBoxSample);
            this.GroupBoxEditType.Controls.SetChildIndex(this.PictureBoxSample, 0);
            this.GroupBoxEditType.Controls.SetChildIndex(this.FlowLayoutEditItem, 0);
            // 
            // LabeledNumericUpDownStartX
            // 
            this.LabeledNumericUpDownStartX.Size = new System.Drawing.Size(96, 20);
            // 
            // LabeledNumericUpDownStartY
            // 
            this.LabeledNumericUpDownStartY.Size = new System.Drawing.Size(96, 20);
            // 
            // LabeledNumericUpDownEndX
            // 
            this.LabeledNumericUpDownEndX.Size = new System.Drawing.Size(96, 20);
            // 
            // LabeledNumericUpDownEndY
            // 
            this.LabeledNumericUpDownEndY.Size = new System.Drawing.Size(96, 20);
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new System.Drawing.Point(130, 261);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new System.Drawing.Point(205, 261);
            // 
            // ButtonHelp
            // 
            this.ButtonHelp.Location = new System.Drawing.Point(283, 261);
            // 
            // PictureBoxSample
            // 
            this.PictureBoxSample.BackColor = System.Drawing.Color.White;
            this.PictureBoxSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PictureBoxSample.Location = new System.Drawing.Point(6, 22);
            this.PictureBoxSample.Name = "PictureBoxSample";
            this.PictureBoxSample.Size = new System.Drawing.Size(60, 60);
            this.PictureBoxSample.TabIndex = 119;
            this.PictureBoxSample.TabStop = false;
            // 
            // LabeledNumericUpDownImageWidth
            // 
            this.LabeledNumericUpDownImageWidth.ClientProcess = null;
            this.LabeledNumericUpDownImageWidth.HelpContentsId = "";
            this.LabeledNumericUpDownImageWidth.LabelText = "画像の幅(&C)";
            this.LabeledNumericUpDownImageWidth.LimitLength = 4;
            this.LabeledNumericUpDownImageWidth.Location = new System.Drawing.Point(0, 0);
            this.LabeledNumericUpDownImageWidth.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.LabeledNumericUpDownImageWidth.MaxLabelLength = 16;
            this.LabeledNumericUpDownImageWidth.MaxTextLength = 8;
            this.LabeledNumericUpDownImageWidth.Name = "LabeledNumericUpDownImageWidth";
            this.LabeledNumericUpDownImageWidth.Size = new System.Drawing.Size(144, 20);
            this.LabeledNumericUpDownImageWidth.TabIndex = 120;
            this.LabeledNumericUpDownImageWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.LabeledNumericUpDownImageWidth.Value = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.LabeledNumericUpDownImageWidth.Validating += new System.ComponentModel.CancelEventHandler(this.LabeledNumericUpDownImageWidth_Validating);
            // 
            // LabeledNumericUpDownImageHeight
            // 
            this.LabeledNumericUpDownImageHeight.ClientProcess = null;
            this.LabeledNumericUpDownImageHeight.HelpContentsId = "";
            this.LabeledNumericUpDownImageHeight.LabelText = "画像の高さ(&D)";
            this.LabeledNumericUpDownImageHeight.LimitLength = 4;
            this.LabeledNumericUpDownImageHeight.Location = new System.Drawing.Point(0, 19);
            this.LabeledNumericUpDownImageHeight.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.LabeledNumericUpDownImageHeight.MaxLabelLength = 16;
            this.LabeledNumericUpDownImageHeight.MaxTextLength = 8;
            this.LabeledNumericUpDownImageHeight.Name = "LabeledNumericUpDownImageHeight";
            this.LabeledNumericUpDownImageHeight.Size = new System.Drawing.Size(144, 20);
            this.LabeledNumericUpDownImageHeight.TabIndex = 121;
            this.LabeledNumericUpDownImageHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.LabeledNumericUpDownImageHeight.Value = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.LabeledNumericUpDownImageHeight.Validating += new System.ComponentModel.CancelEventHandler(this.LabeledNumericUpDownImageWidth_Validating);
            // 
            // ButtonChangeImage
            // 
            this.ButtonChangeImage.Location = new System.Drawing.Point(0, 41);
            this.ButtonChangeImage.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.ButtonChangeImage.MaxTextLength = 16;
            this.ButtonChangeImage.Name = "ButtonChangeImage";
            this.ButtonChangeImage.Size = new System.Drawing.Size(96, 22);
            this.ButtonChangeImage.TabIndex = 122;
            this.ButtonChangeImage.Text = "画像変更(F8)...";
            this.ButtonChangeImage.UseVisualStyleBackColor = true;
            this.ButtonChangeImage.Click += new System.EventHandler(this.ButtonChangeImage_Click);
            // 
            // ButtonOriginalSize
            // 
            this.ButtonOriginalSize.Location = new System.Drawing.Point(101, 41);
            this.ButtonOriginalSize.Margin = new System.Windows.Forms.Padding(6, 3, 0, 0);
            this.ButtonOriginalSize.MaxTextLength = 16;
            this.ButtonOriginalSize.Name = "ButtonOriginalSize";
            this.ButtonOriginalSize.Size = new System.Drawing.Size(96, 22);
            this.ButtonOriginalSize.TabIndex = 123;
            this.ButtonOriginalSize.Text = "実寸に戻す(F7)";
            this.ButtonOriginalSize.UseVisualStyleBackColor = true;
            this.ButtonOriginalSize.Click += new System.EventHandler(this.ButtonOriginalSize_Click);
            // 
            // LabelPixelWidth
            // 
            this.FlowLayoutEditItem.SetFlowBreak(this.LabelPixelWidth, true);
            this.LabelPixelWidth.Location = new System.Drawing.Point(143, 0);
            this.LabelPixelWidth.MaxTextLength = 9;
            this.LabelPixelWidth.Name = "LabelPixelWidth";
            this.LabelPixelWidth.Size = new System.Drawing.Size(54, 20);
            this.LabelPixelWidth.TabIndex = 124;
            this.LabelPixelWidth.Text = "ピクセル";
            // 
            // LabelPixelHeight
            // 
            this.FlowLayoutEditItem.SetFlowBreak(this.LabelPixelHeight, true);
            this.LabelPixelHeight.Location = new System.Drawing.Point(143, 19);
            this.LabelPixelHeight.MaxTextLength = 9;
            this.LabelPixelHeight.Name = "LabelPixelHeight";
            this.LabelPixelHeight.Size = new System.Drawing.Size(54, 20);
            this.LabelPixelHeight.TabIndex = 125;
            this.LabelPixelHeight.Text = "ピクセル";
            // 
            // FlowLayoutEditItem
            // 
            this.FlowLayoutEditItem.Controls.Add(this.LabeledNumericUpDownImageWidth);
            this.FlowLayoutEditItem.Controls.Add(this.LabelPixelWidth);
            this.FlowLayoutEditItem.Controls.Add(this.LabeledNumericUpDownImageHeight);
            this.FlowLayoutEditItem.Controls.Add(this.LabelPixelHeight);
            this.FlowLayoutEditItem.Controls.Add(this.ButtonChangeImage);
            this.FlowLayoutEditItem.Controls.Add(this.ButtonOriginalSize);
            this.FlowLayoutEditItem.Location = new System.Drawing.Point(72, 22);
            this.FlowLayoutEditItem.Name = "FlowLayoutEditItem";
            this.FlowLayoutEditItem.Size = new System.Drawing.Size(200, 71);
            this.FlowLayoutEditItem.TabIndex = 126;
            // 
            // ConditionDialogImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(367, 297);
            this.Name = "ConditionDialogImage";
            this.Text = "ConditionDialogImage";
            this.GroupBoxEditType.ResumeLayout(false);
            this.GroupBoxPrintStart.ResumeLayout(false);
            this.GroupBoxPrintEnd.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxSample)).EndInit();
            this.FlowLayoutEditItem.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// These controls are created in InitializeComponent. GroupBoxEditType, the coordinate
        /// controls and the OK, Cancel and Help buttons come from the base dialog.
        /// </summary>
        private PictureBox PictureBoxSample;
        private TormetoLabeledNumericUpDown LabeledNumericUpDownImageWidth;
        private TormetoLabeledNumericUpDown LabeledNumericUpDownImageHeight;
        private TormetoButton ButtonOriginalSize;
        private TormetoButton ButtonChangeImage;
        private TormetoLabel LabelPixelHeight;
        private TormetoLabel LabelPixelWidth;
        private TormetoFlowLayoutPanel FlowLayoutEditItem;
        #endregion
    }
}
