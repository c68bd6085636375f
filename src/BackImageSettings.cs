/*
 * Holds the background-image settings for a printed form: whether to print it, its file, its
 * position, its size and the loaded Image. Values are copied one by one from a PageSettingsBase,
 * or set to off-and-empty defaults by the parameterless constructor.
 */
using System.Drawing;

namespace TORMETO.Kon.Client.Format
{
    // 帳票印刷設定用クラス
    public class BackImageSettings
    {
         #region プロパティ

        /// <summary>
        /// 画像印刷フラグ
        /// </summary>
        public bool PrintImage
        {
            get;
            set;
        }

        /// <summary>
        /// 画像ファイル
        /// </summary>
        public string FileName
        {
            get;
            set;
        }

        /// <summary>
        /// 画像X座標(mm)
        /// </summary>
        public int StartX
        {
            get;
            set;
        }

        /// <summary>
        /// 画像Y座標(mm)
        /// </summary>
        public int StartY
        {
            get;
            set;
        }

        /// <summary>
        /// 画像の幅
        /// </summary>
        public int ImageWidth
        {
            get;
            set;
        }

        /// <summary>
        /// 画像の高さ。
        /// </summary>
        public int ImageHeight
        {
            get;
            set;
        }

        /// <summary>
        /// 画像
        /// </summary>
        public Image BackImage
        {
            get;
            set;
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BackImageSettings(PageSettingsBase settings)
        {
            // Reads from settings before assigning anything, so a null argument throws
            // NullReferenceException. Image is a reference type, so BackImage shares the same
            // object the page settings hold.
            this.PrintImage = settings.ShowBackImage;
            this.FileName = settings.BackImagePath;
            this.StartX = settings.BackImageStartX;
            this.StartY = settings.BackImageStartY;
            this.ImageWidth = settings.BackImageWidth;
            this.ImageHeight = settings.BackImageHeight;
            this.BackImage = settings.BackImage;
        }

        public BackImageSettings()
        {
            // Defaults describe an image that is not printed, with zero position and size and a
            // null BackImage.
            this.PrintImage = false;
            this.FileName = string.Empty;
            this.StartX = 0;
            this.StartY = 0;
            this.ImageWidth = 0;
            this.ImageHeight = 0;
            this.BackImage = null;
        }

        #endregion
    }
}
