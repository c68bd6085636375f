/*
 * Lets the user pick a background image file, preview it and set its display start position and
 * size for a form layout. The constructor copies a BackImageSettings object into the controls; the
 * file-name box's browse button and focus-leave handler reload the preview; and OK validates the
 * file and writes the control values back into the same settings object. Stored positions and
 * sizes are integers, shown divided by 10 with one decimal place. The fit-to-paper and
 * original-size commands, on buttons and on F6 and F7, size the image from the preview image and
 * the paper height given to the constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TORMETO.Controls;
using TORMETO.UITools;
using TORMETO.Kon.ClTools;
using TORMETO.BaseFramework;
namespace TORMETO.Kon.Client.Format
{
	/// <summary>
	/// Dialog that edits a caller-owned BackImageSettings in place; the object is changed only when
	/// OK passes validation.
	/// </summary>
	public class BackImageDialog : TormetoDialog
	{
		//設定情報
		BackImageSettings m_Settings;

				//用紙の高さ
		decimal m_PaperHeightMilli;

		/// <summary>
		/// コンポーネント デザイナの変数です。
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Holds the image file path as text; both validation and loading read it from here.
		/// </summary>
		private TormetoCodeSet CodeSetFileName;
		private TormetoCheckBox CheckBoxShowBackImage;
		private TormetoGroupBox GroupBoxBackImageSetting;
		/// <summary>
		/// Preview area; its BackgroundImage is also the source image for the fit-to-paper and
		/// original-size commands, so those do nothing while it is empty.
		/// </summary>
		private PictureBox PictureBoxSample;
		private TormetoGroupBox GroupBoxStart;
		private TormetoGroupBox GroupBoxSize;
		private TormetoLabeledNumericUpDown LabeledNumericUpDownStartY;
		private TormetoLabeledNumericUpDown LabeledNumericUpDownStartX;
		private TormetoLabel tormetoLabel2;
		private TormetoLabel tormetoLabel4;
		private TormetoLabel tormetoLabel3;
		private TormetoLabeledNumericUpDown LabeledNumericUpDownHeight;
		private TormetoLabeledNumericUpDown LabeledNumericUpDownWidth;
		private TormetoLabel tormetoLabel1;
		private TormetoButton ButtonOriginalSize;
		private TormetoButton ButtonAdjustPaper;
		private OpenFileDialog openFileDialog1;


		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit Dispose, not during
			// finalization.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}



		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			CodeSetFileName = new TORMETO.Controls.TormetoCodeSet();
			CheckBoxShowBackImage = new TORMETO.Controls.TormetoCheckBox();
			GroupBoxBackImageSetting = new TORMETO.Controls.TormetoGroupBox();
			GroupBoxStart = new TORMETO.Controls.TormetoGroupBox();
			tormetoLabel2 = new TORMETO.Controls.TormetoLabel();
			LabeledNumericUpDownStartY = new TORMETO.Controls.TormetoLabeledNumericUpDown();
			LabeledNumericUpDownStartX = new TORMETO.Controls.TormetoLabeledNumericUpDown();
			tormetoLabel1 = new TORMETO.Controls.TormetoLabel();
			GroupBoxSize = new TORMETO.Controls.TormetoGroupBox();
			ButtonOriginalSize = new TORMETO.Controls.TormetoButton();
			ButtonAdjustPaper = new TORMETO.Controls.TormetoButton();
			tormetoLabel4 = new TORMETO.Controls.TormetoLabel();
			tormetoLabel3 = new TORMETO.Controls.TormetoLabel();
			LabeledNumericUpDownHeight = new TORMETO.Controls.TormetoLabeledNumericUpDown();
			LabeledNumericUpDownWidth = new TORMETO.Controls.TormetoLabeledNumericUpDown();
			PictureBoxSample = new PictureBox();
			openFileDialog1 = new OpenFileDialog();
			GroupBoxBackImageSetting.SuspendLayout();
			GroupBoxStart.SuspendLayout();
			GroupBoxSize.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PictureBoxSample)).BeginInit();
			this.SuspendLayout();
			// 
			// ButtonOK
			// 
			this.ButtonOK.Location = new System.Drawing.Point(257, 338);
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.Location = new System.Drawing.Point(335, 338);
			// 
			// ButtonHelp
			// 
			this.ButtonHelp.Location = new System.Drawing.Point(413, 338);
			// 
			// CodeSetFileName
			// 
			this.CodeSetFileName.AutoTopMargin = false;
			this.CodeSetFileName.ClientProcess = null;
			this.CodeSetFileName.GroupBoxVisible = false;
			this.CodeSetFileName.Location = new System.Drawing.Point(6, 22);
			this.CodeSetFileName.MaxCodeLength = 57;
			this.CodeSetFileName.MaxLabelLength = 16;
			this.CodeSetFileName.MaxNameLength = 0;
			this.CodeSetFileName.Name = "CodeSetFileName";
			this.CodeSetFileName.Size = new System.Drawing.Size(456, 20);
			this.CodeSetFileName.TabIndex = 0;
			this.CodeSetFileName.Text = "ファイル名(&B)";
			this.CodeSetFileName.ClickReferButton += new System.EventHandler(this.CodeSetFileName_ClickReferButton);
			this.CodeSetFileName.Leave += new System.EventHandler(this.CodeSetFileName_Leave);
			// 
			// CheckBoxShowBackImage
			// 
			this.CheckBoxShowBackImage.Location = new System.Drawing.Point(12, 12);
			this.CheckBoxShowBackImage.MaxTextLength = 24;
			this.CheckBoxShowBackImage.Name = "CheckBoxShowBackImage";
			this.CheckBoxShowBackImage.Size = new System.Drawing.Size(144, 20);
			this.CheckBoxShowBackImage.TabIndex = 0;
			this.CheckBoxShowBackImage.Text = "背景画像を表示(&A)";
			this.CheckBoxShowBackImage.UseVisualStyleBackColor = true;
			// 
			// GroupBoxBackImageSetting
			// 
			this.GroupBoxBackImageSetting.AutoTopMargin = false;
			this.GroupBoxBackImageSetting.BottomControl = null;
			this.GroupBoxBackImageSetting.Controls.Add(this.GroupBoxStart);
			this.GroupBoxBackImageSetting.Controls.Add(this.GroupBoxSize);
			this.GroupBoxBackImageSetting.Controls.Add(this.PictureBoxSample);
			this.GroupBoxBackImageSetting.Controls.Add(this.CodeSetFileName);
			this.GroupBoxBackImageSetting.LabeledLineVisible = true;
			this.GroupBoxBackImageSetting.Location = new System.Drawing.Point(12, 37);
			this.GroupBoxBackImageSetting.Name = "GroupBoxBackImageSetting";
			this.GroupBoxBackImageSetting.Padding = new System.Windows.Forms.Padding(0, 8, 12, 12);
			this.GroupBoxBackImageSetting.Size = new System.Drawing.Size(469, 288);
			this.GroupBoxBackImageSetting.TabIndex = 1;
			this.GroupBoxBackImageSetting.TabStop = false;
			this.GroupBoxBackImageSetting.Text = "背景画像の設定";
			// 
			// GroupBoxStart
			// 
			this.GroupBoxStart.AutoTopMargin = false;
			this.GroupBoxStart.BottomControl = null;
			this.GroupBoxStart.Controls.Add(this.tormetoLabel2);
			this.GroupBoxStart.Controls.Add(this.LabeledNumericUpDownStartY);
			this.GroupBoxStart.Controls.Add(this.LabeledNumericUpDownStartX);
			this.GroupBoxStart.Controls.Add(this.tormetoLabel1);
			this.GroupBoxStart.LabeledLineVisible = true;
			this.GroupBoxStart.Location = new System.Drawing.Point(218, 49);
			this.GroupBoxStart.Name = "GroupBoxStart";
			this.GroupBoxStart.Padding = new System.Windows.Forms.Padding(0, 8, 12, 12);
			this.GroupBoxStart.Size = new System.Drawing.Size(251, 43);
			this.GroupBoxStart.TabIndex = 1;
			this.GroupBoxStart.TabStop = false;
			this.GroupBoxStart.Text = "表示開始位置(&C)";
			// 
			// tormetoLabel2
			// 
			this.tormetoLabel2.Location = new System.Drawing.Point(227, 22);
			this.tormetoLabel2.MaxTextLength = 4;
			this.tormetoLabel2.Name = "tormetoLabel2";
			this.tormetoLabel2.Size = new System.Drawing.Size(24, 20);
			this.tormetoLabel2.TabIndex = 3;
			this.tormetoLabel2.Text = "mm";
			this.tormetoLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LabeledNumericUpDownStartY
			// 
			this.LabeledNumericUpDownStartY.ClientProcess = null;
			this.LabeledNumericUpDownStartY.DecimalPlaces = 1;
			this.LabeledNumericUpDownStartY.HelpContentsId = "";
			this.LabeledNumericUpDownStartY.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.LabeledNumericUpDownStartY.LabelText = "縦";
			this.LabeledNumericUpDownStartY.LimitLength = 3;
			this.LabeledNumericUpDownStartY.Location = new System.Drawing.Point(131, 22);
			this.LabeledNumericUpDownStartY.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
			this.LabeledNumericUpDownStartY.MaxLabelLength = 6;
			this.LabeledNumericUpDownStartY.MaxTextLength = 10;
			this.LabeledNumericUpDownStartY.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147418112});
			this.LabeledNumericUpDownStartY.Name = "LabeledNumericUpDownStartY";
			this.LabeledNumericUpDownStartY.Size = new System.Drawing.Size(96, 20);
			this.LabeledNumericUpDownStartY.TabIndex = 2;
			this.LabeledNumericUpDownStartY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// LabeledNumericUpDownStartX
			// 
			this.LabeledNumericUpDownStartX.ClientProcess = null;
			this.LabeledNumericUpDownStartX.DecimalPlaces = 1;
			this.LabeledNumericUpDownStartX.HelpContentsId = "";
			this.LabeledNumericUpDownStartX.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.LabeledNumericUpDownStartX.LabelText = "横";
			this.LabeledNumericUpDownStartX.LimitLength = 3;
			this.LabeledNumericUpDownStartX.Location = new System.Drawing.Point(6, 22);
			this.LabeledNumericUpDownStartX.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
			this.LabeledNumericUpDownStartX.MaxLabelLength = 6;
			this.LabeledNumericUpDownStartX.MaxTextLength = 10;
			this.LabeledNumericUpDownStartX.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147418112});
			this.LabeledNumericUpDownStartX.Name = "LabeledNumericUpDownStartX";
			this.LabeledNumericUpDownStartX.Size = new System.Drawing.Size(96, 20);
			this.LabeledNumericUpDownStartX.TabIndex = 0;
			this.LabeledNumericUpDownStartX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tormetoLabel1
			// 
			this.tormetoLabel1.Location = new System.Drawing.Point(102, 22);
			this.tormetoLabel1.MaxTextLength = 4;
			this.tormetoLabel1.Name = "tormetoLabel1";
			this.tormetoLabel1.Size = new System.Drawing.Size(24, 20);
			this.tormetoLabel1.TabIndex = 1;
			this.tormetoLabel1.Text = "mm";
			this.tormetoLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// GroupBoxSize
			// 
			this.GroupBoxSize.AutoTopMargin = false;
			this.GroupBoxSize.BottomControl = null;
			this.GroupBoxSize.Controls.Add(this.ButtonOriginalSize);
			this.GroupBoxSize.Controls.Add(this.ButtonAdjustPaper);
			this.GroupBoxSize.Controls.Add(this.tormetoLabel4);
			this.GroupBoxSize.Controls.Add(this.tormetoLabel3);
			this.GroupBoxSize.Controls.Add(this.LabeledNumericUpDownHeight);
			this.GroupBoxSize.Controls.Add(this.LabeledNumericUpDownWidth);
			this.GroupBoxSize.LabeledLineVisible = true;
			this.GroupBoxSize.Location = new System.Drawing.Point(218, 96);
			this.GroupBoxSize.Name = "GroupBoxSize";
			this.GroupBoxSize.Padding = new System.Windows.Forms.Padding(0, 8, 12, 12);
			this.GroupBoxSize.Size = new System.Drawing.Size(251, 171);
			this.GroupBoxSize.TabIndex = 2;
			this.GroupBoxSize.TabStop = false;
			this.GroupBoxSize.Text = "画像のサイズ(&D)";
			// 
			// ButtonOriginalSize
			// 
			this.ButtonOriginalSize.Location = new System.Drawing.Point(81, 74);
			this.ButtonOriginalSize.MaxTextLength = 24;
			this.ButtonOriginalSize.Name = "ButtonOriginalSize";
			this.ButtonOriginalSize.Size = new System.Drawing.Size(144, 22);
			this.ButtonOriginalSize.TabIndex = 5;
			this.ButtonOriginalSize.Text = "実寸に戻す(&F7)";
			this.ButtonOriginalSize.UseVisualStyleBackColor = true;
			this.ButtonOriginalSize.Click += new System.EventHandler(this.ButtonOriginalSize_Click);
			// 
			// ButtonAdjustPaper
			// 
			this.ButtonAdjustPaper.Location = new System.Drawing.Point(81, 52);
			this.ButtonAdjustPaper.MaxTextLength = 24;
			this.ButtonAdjustPaper.Name = "ButtonAdjustPaper";
			this.ButtonAdjustPaper.Size = new System.Drawing.Size(144, 22);
			this.ButtonAdjustPaper.TabIndex = 4;
			this.ButtonAdjustPaper.Text = "用紙の高さに合わせる(&F6)";
			this.ButtonAdjustPaper.UseVisualStyleBackColor = true;
			this.ButtonAdjustPaper.Click += new System.EventHandler(this.ButtonAdjustPaper_Click);
			// 
			// tormetoLabel4
			// 
			this.tormetoLabel4.Location = new System.Drawing.Point(227, 22);
			this.tormetoLabel4.MaxTextLength = 4;
			this.tormetoLabel4.Name = "tormetoLabel4";
			this.tormetoLabel4.Size = new System.Drawing.Size(24, 20);
			this.tormetoLabel4.TabIndex = 3;
			this.tormetoLabel4.Text = "mm";
			this.tormetoLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tormetoLabel3
			// 
			this.tormetoLabel3.Location = new System.Drawing.Point(102, 22);
			this.tormetoLabel3.MaxTextLength = 4;
			this.tormetoLabel3.Name = "tormetoLabel3";
			this.tormetoLabel3.Size = new System.Drawing.Size(24, 20);
			this.tormetoLabel3.TabIndex = 1;
			this.tormetoLabel3.Text = "mm";
			this.tormetoLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LabeledNumericUpDownHeight
			// 
			this.LabeledNumericUpDownHeight.ClientProcess = null;
			this.LabeledNumericUpDownHeight.DecimalPlaces = 1;
			this.LabeledNumericUpDownHeight.HelpContentsId = "";
			this.LabeledNumericUpDownHeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.LabeledNumericUpDownHeight.LabelText = "高さ";
			this.LabeledNumericUpDownHeight.LimitLength = 3;
			this.LabeledNumericUpDownHeight.Location = new System.Drawing.Point(131, 22);
			this.LabeledNumericUpDownHeight.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
			this.LabeledNumericUpDownHeight.MaxLabelLength = 6;
			this.LabeledNumericUpDownHeight.MaxTextLength = 10;
			this.LabeledNumericUpDownHeight.Name = "LabeledNumericUpDownHeight";
			this.LabeledNumericUpDownHeight.Size = new System.Drawing.Size(96, 20);
			this.LabeledNumericUpDownHeight.TabIndex = 2;
			this.LabeledNumericUpDownHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// LabeledNumericUpDownWidth
			// 
			this.LabeledNumericUpDownWidth.ClientProcess = null;
			this.LabeledNumericUpDownWidth.DecimalPlaces = 1;
			this.LabeledNumericUpDownWidth.HelpContentsId = "";
			this.LabeledNumericUpDownWidth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.LabeledNumericUpDownWidth.LabelText = "幅";
			this.LabeledNumericUpDownWidth.LimitLength = 3;
			this.LabeledNumericUpDownWidth.Location = new System.Drawing.Point(6, 22);
			this.LabeledNumericUpDownWidth.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
			this.LabeledNumericUpDownWidth.MaxLabelLength = 6;
			this.LabeledNumericUpDownWidth.MaxTextLength = 10;
			this.LabeledNumericUpDownWidth.Name = "LabeledNumericUpDownWidth";
			this.LabeledNumericUpDownWidth.Size = new System.Drawing.Size(96, 20);
			this.LabeledNumericUpDownWidth.TabIndex = 0;
			this.LabeledNumericUpDownWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// PictureBoxSample
			// 
			this.PictureBoxSample.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.PictureBoxSample.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.PictureBoxSample.Location = new System.Drawing.Point(0, 52);
			this.PictureBoxSample.Name = "PictureBoxSample";
			this.PictureBoxSample.Size = new System.Drawing.Size(212, 236);
			this.PictureBoxSample.TabIndex = 104;
			this.PictureBoxSample.TabStop = false;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// BackImageDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ButtonAutoLayout = false;
			this.ClientSize = new System.Drawing.Size(497, 372);
			this.Controls.Add(this.CheckBoxShowBackImage);
			this.Controls.Add(this.GroupBoxBackImageSetting);
			this.Name = "BackImageDialog";
			this.StatusBarVisible = false;
			this.Text = "背景の設定";
			this.Controls.SetChildIndex(this.ButtonOK, 0);
			this.Controls.SetChildIndex(this.ButtonCancel, 0);
			this.Controls.SetChildIndex(this.GroupBoxBackImageSetting, 0);
			this.Controls.SetChildIndex(this.ButtonHelp, 0);
			this.Controls.SetChildIndex(this.CheckBoxShowBackImage, 0);
			this.GroupBoxBackImageSetting.ResumeLayout(false);
			this.GroupBoxStart.ResumeLayout(false);
			this.GroupBoxSize.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PictureBoxSample)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion 
		/// <summary>
		/// Used only by the form designer; at run time m_Settings would stay null.
		/// </summary>
		private BackImageDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// The settings and paper height must be stored before SetFormItemValues runs, because it
		/// reads m_Settings immediately.
		/// </summary>
		public BackImageDialog(BackImageSettings settings, decimal paperHeightMilli)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			this.m_Settings = settings;
			this.m_PaperHeightMilli = paperHeightMilli;
			// The file dialog opens in the user's personal documents folder, and RestoreDirectory
			// puts the process's current directory back after it closes.
			openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			openFileDialog1.Filter = "画像ファイル (*.bmp;*.jpg;*.png;*.gif;*.ico;*.wmf;*.emf)|*.bmp;*.jpg;*.png;*.gif;*.ico;*.wmf;*.emf|すべてのファイル (*.*)|*.*";
			openFileDialog1.FilterIndex = 0;
			openFileDialog1.RestoreDirectory = true;
			SetFormItemValues();
		}

		/// <summary>
		/// 画面項目にシステム設定値を表示する
		/// </summary>
		private void SetFormItemValues()
		{
			this.CheckBoxShowBackImage.Checked = m_Settings.PrintImage;
			this.CodeSetFileName.CodeText = m_Settings.FileName;
			// Stored values are ten times the shown value, so StartX 125 appears as 12.5 in a
			// one-decimal box.
			this.LabeledNumericUpDownStartX.Value = (decimal)m_Settings.StartX / 10;//PixelをMilliに補正
			this.LabeledNumericUpDownStartY.Value = (decimal)m_Settings.StartY / 10;//PixelをMilliに補正
			this.LabeledNumericUpDownWidth.Value = (decimal)m_Settings.ImageWidth / 10;//PixelをMilliに補正
			this.LabeledNumericUpDownHeight.Value = (decimal)m_Settings.ImageHeight / 10;//PixelをMilliに補正

			//指定された文字列がNullまたはEmptyの場合は
			if (string.IsNullOrEmpty(this.CodeSetFileName.CodeText))
				return;

			// Stays null when the file cannot be loaded, which leads to the warning below.
			Image img = null;

            if (FFTools.CanLoadImage(this.CodeSetFileName.CodeText))
			{
				//Imageに変換
				FileStream fs = new FileStream(this.CodeSetFileName.CodeText, FileMode.Open, FileAccess.Read);
				// The image is copied through a byte array so the preview does not rely on the
				// FileStream, which is closed after the copy.
				Image pic = Image.FromStream(fs);

				//オブジェクト→Byte配列に変換
                ImageConverter ic = new ImageConverter();
				byte[] imageBytes = (byte[])ic.ConvertTo(pic, typeof(byte[]));

                //Byte配列からImageに変換
                img = (Image)ic.ConvertFrom(imageBytes);

				fs.Close();
				fs.Dispose();
			}

			// Reached with a non-empty path that CanLoadImage rejected.
			if (img == null)
			{
				TormetoMessageBox.ShowExclamation(this, "画像を取得できませんでした。ファイルを確認してください。", Text);
				return;
			}

			//サンプル画像の表示
			PictureBoxSample.BackgroundImage = img;
			
		}

		#region クリックメソッド

		/// <summary>
		/// OKボタンです
		/// </summary>
		protected override void ClickOkButton()
		{
			// Setting DialogResult to None keeps the dialog open so the user can correct the path.
			if (!ValidateImage())
			{
				DialogResult = DialogResult.None;
				return;
			}

			//コントロールの値を取得します
			RetrieveFormItemValues();

			this.DialogResult = DialogResult.OK;

			base.ClickOkButton();
		}

		/// <summary>
		/// An empty path is accepted and means no image. An existing file gives the CanLoadImage
		/// result with no message. A missing file shows a warning and moves focus to the path box.
		/// </summary>
		private bool ValidateImage()
		{
			string fileName = CodeSetFileName.CodeText;
			//　空の場合は、Trueを返す
			if (string.IsNullOrEmpty(fileName))
				return true;

			//指定したファイルが存在している場合
			if (File.Exists(fileName))
			{
				return FFTools.CanLoadImage(fileName);
			}
			//　指定された画像ファイルが存在しないので、Falseを返す
			string message = fileName + Environment.NewLine + "指定したファイルを画像データに変換できませんでした。";
			TormetoMessageBox.ShowExclamation(this, message, Text);

			CodeSetFileName.Focus();

			return false;
		}

		/// <summary>
		/// 画面項目の値を設定情報に取得する
		/// </summary>
		private void RetrieveFormItemValues()
		{

			this.m_Settings.PrintImage = this.CheckBoxShowBackImage.Checked;
			this.m_Settings.FileName = CodeSetFileName.CodeText;
			// Reverses the display scaling, so 12.5 becomes 125. The boxes allow one decimal
			// place, so the int cast drops nothing.
			this.m_Settings.StartX = (int)(this.LabeledNumericUpDownStartX.Value * 10); //MilliをPixelに補正
			this.m_Settings.StartY = (int)(this.LabeledNumericUpDownStartY.Value * 10); //MilliをPixelに補正
			this.m_Settings.ImageWidth = (int)(this.LabeledNumericUpDownWidth.Value * 10); //MilliをPixelに補正
			this.m_Settings.ImageHeight = (int)(this.LabeledNumericUpDownHeight.Value * 10); //MilliをPixelに補正

			string fileName = CodeSetFileName.CodeText;

			//指定したファイルが存在している場合
			if (File.Exists(fileName) && FFTools.CanLoadImage(fileName))
			{
				//Imageに変換
				FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
				Image pic = Image.FromStream(fs);

				//オブジェクト→Byte配列に変換
				ImageConverter ic = new ImageConverter();
				// Same stream-to-bytes-to-image copy as in SetFormItemValues, so BackImage stays
				// usable after the stream is closed.
				byte[] imageBytes = (byte[])ic.ConvertTo(pic, typeof(byte[]));

				//Byte配列からImageに変換
				Image newImage = (Image)ic.ConvertFrom(imageBytes);
                
                this.m_Settings.BackImage = newImage;

				fs.Close();
				fs.Dispose();
			}
			else
			{
				//画像の設定をクリアする
				m_Settings.BackImage = null;
			}


		}


		/// <summary>
		/// 　背景画像のファイル名の選択
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CodeSetFileName_ClickReferButton(object sender, EventArgs e)
		{
			// The handler reads the path from the sender, so it must only be attached to a
			// TormetoCodeSet.
			TormetoCodeSet codeSetFileName = sender as TormetoCodeSet;
			//　初期ファイル名の設定
			string initFileName = string.Empty;
			// An existing path seeds the file dialog with just its file name, not the full path.
			string currentFileName = codeSetFileName.CodeText;
			//　指定された書類のファイルが存在しているか調べる
			if(File.Exists(currentFileName))
			{
				//　存在していたら、初期ファイル名をつける
				initFileName = new FileInfo(currentFileName).Name;
			}
			//　初期ファイル名の表示
			openFileDialog1.FileName = initFileName;

			//　ファイル選択画面の表示
			if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
			{

				//　選択されたファイルが、画像データに変換出来るかテストする
				if(FFTools.CanLoadImage(openFileDialog1.FileName))
				{
                    //Imageに変換
                    FileStream fs = new FileStream(openFileDialog1.FileName, FileMode.Open, FileAccess.Read);
                    Image pic = Image.FromStream(fs);

                    //オブジェクト→Byte配列に変換
                    ImageConverter ic = new ImageConverter();
                    byte[] imageBytes = (byte[])ic.ConvertTo(pic, typeof(byte[]));

                    //Byte配列からImageに変換
                    Image img = (Image)ic.ConvertFrom(imageBytes);

                    fs.Close();
                    fs.Dispose();

                    //選択したファイルのフルパスを背景画像ファイルメソッドに入力する
                    codeSetFileName.CodeText = openFileDialog1.FileName;
                    // The preview must be set before AdjustPaper, since AdjustPaper reads its size
                    // from PictureBoxSample.
                    PictureBoxSample.BackgroundImage = img;

                    //画像調整呼び出し
                    AdjustPaper();

					// Returning here skips the conversion warning, which is meant only for a file
					// that cannot be loaded.
					return;
				}
				//　画像データに変換できないので、メッセージを表示する
				string message = openFileDialog1.FileName + Environment.NewLine + "指定したファイルを画像データに変換できませんでした。";
				TormetoMessageBox.ShowExclamation(this, message, Text);
			}
		}


		/// <summary>
		/// 画像ファイルのフォーカスが抜けた時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CodeSetFileName_Leave(object sender, EventArgs e)
		{
			// Runs each time focus leaves the path box, so typed paths refresh the preview. A path
			// that cannot be loaded, including an empty one, clears the preview.
			if (FFTools.CanLoadImage(this.CodeSetFileName.CodeText))
			{
                //Imageに変換
                FileStream fs = new FileStream(CodeSetFileName.CodeText, FileMode.Open, FileAccess.Read);
                Image pic = Image.FromStream(fs);

                //オブジェクト→Byte配列に変換
                ImageConverter ic = new ImageConverter();
                byte[] imageBytes = (byte[])ic.ConvertTo(pic, typeof(byte[]));

                //Byte配列からImageに変換
                Image img = (Image)ic.ConvertFrom(imageBytes);

                PictureBoxSample.BackgroundImage = img;

                fs.Close();
                fs.Dispose();
				return;
			}
			PictureBoxSample.BackgroundImage = null;
		}

		/// <summary>
		/// 用紙の高さに合わせる
		/// </summary>
		private void AdjustPaper()
		{
			// 背景画像を取得する
			Image img = PictureBoxSample.BackgroundImage;
			if (img == null)
				return;
			// Both sides are converted from pixels to millimetres so they can be compared with the
			// paper height.
			decimal imageHeight = (decimal)UnitConverter.Instance.PixelToMilli(img.Height);
			decimal imageWidth = (decimal)UnitConverter.Instance.PixelToMilli(img.Width);
			//　背景画像の高さは、用紙の高さ
			decimal paperHeight = m_PaperHeightMilli;
			// Width is scaled to keep the aspect ratio. For example, with an image 70 mm wide and
			// 100 mm tall on 297 mm paper, the width is 70 × 297 / 100 = 207.9.
			decimal paperWidth = imageWidth * m_PaperHeightMilli / imageHeight;

			// The designer sets both maximums to 999.9. Nothing is changed if either new value is
			// larger.
			if (LabeledNumericUpDownHeight.Maximum < paperHeight || LabeledNumericUpDownWidth.Maximum < paperWidth)
			{
				TormetoMessageBox.ShowExclamation(this, "画像のサイズが、設定可能な範囲を超えています。", Text);
				return;
			}

			LabeledNumericUpDownHeight.Value = AdjustDigit(paperHeight);
			LabeledNumericUpDownWidth.Value = AdjustDigit(paperWidth);
		}

		/// <summary>
		/// 画像の大きさを元に戻す
		/// </summary>
		private void SetOriginalSize()
		{
			Image img = PictureBoxSample.BackgroundImage;
			if (img == null)
				return;
			decimal imageHeight = (decimal)UnitConverter.Instance.PixelToMilli(img.Height);
			decimal imageWidth = (decimal)UnitConverter.Instance.PixelToMilli(img.Width);

			// Same range check as AdjustPaper, but against the image's own converted size.
			if (LabeledNumericUpDownHeight.Maximum < imageHeight || LabeledNumericUpDownWidth.Maximum < imageWidth)
			{
				TormetoMessageBox.ShowExclamation(this, "画像のサイズが、設定可能な範囲を超えています。", Text);
				return;
			}

			LabeledNumericUpDownHeight.Value = AdjustDigit(imageHeight);
			LabeledNumericUpDownWidth.Value = AdjustDigit(imageWidth);
		}

		private decimal AdjustDigit(decimal value)
		{
			// Matches the one decimal place of the size boxes. Decimal Math.Round rounds midpoints
			// to even, so 12.25 becomes 12.2.
			return Math.Round(value, 1);
		}

		private void ButtonAdjustPaper_Click(object sender, EventArgs e)
		{
			AdjustPaper();
		}

		private void ButtonOriginalSize_Click(object sender, EventArgs e)
		{
			SetOriginalSize();
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			//　F6	用紙の高さに合わせる
			if (keyData == Keys.F6)
			{
				// PerformClick sends the key through the button's Click handler. Returning true
				// stops the key from going on to the base dialog.
				ButtonAdjustPaper.PerformClick();
				return true;
			}
			//　F7	実寸に戻す
			if (keyData == Keys.F7)
			{
				ButtonOriginalSize.PerformClick();
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		#endregion
	}
}
