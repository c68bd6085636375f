// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: a registered image, its search condition,
// and the client-side list of images that hands out drawable images by id.

using System;
using System.Collections.Generic;
using System.Drawing;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>
    /// 伝票イメージ情報
    /// </summary>
    [Serializable]
    public class BEIMAGE
    {
        /// <summary>
        /// 画像ID
        /// </summary>
        public int image_id { get; set; }

        /// <summary>
        /// 画像データ（画像ファイルの内容）
        /// </summary>
        public byte[] image_data { get; set; }
    }

    /// <summary>
    /// 伝票イメージ情報検索条件（画像IDの一覧が空なら全件）
    /// </summary>
    public class BEIMAGECondition
    {
        /// <summary>
        /// 画像IDの一覧
        /// </summary>
        public List<int> image_idCollection { get; set; } = new List<int>();

        /// <summary>
        /// 画像IDの比較方法
        /// </summary>
        public WhereQueryOperator image_idOperator { get; set; }

        /// <summary>
        /// 画像が条件に合うかどうかを返します。
        /// </summary>
        /// <param name="image">伝票イメージ情報</param>
        internal bool Matches(BEIMAGE image)
        {
            return this.image_idCollection == null || this.image_idCollection.Count == 0
                || WhereQuery.Matches(image.image_id, this.image_idCollection);
        }
    }

    /// <summary>
    /// 伝票イメージ情報の一覧
    /// </summary>
    public class BEImageCollection : List<BEIMAGE>
    {
        /// <summary>
        /// 変換済みの画像（画像IDごと。変換できたものだけ）
        /// </summary>
        private readonly Dictionary<int, Image> m_Images = new Dictionary<int, Image>();

        /// <summary>
        /// 画像IDの画像を返します（該当なし・変換できない場合は null）。
        /// </summary>
        /// <param name="imageId">画像ID</param>
        public Image GetImage(int imageId)
        {
            Image image;

            if (!this.m_Images.TryGetValue(imageId, out image))
            {
                BEIMAGE beImage = this.Find(item => item.image_id == imageId);

                if (beImage != null && beImage.image_data != null)
                {
                    try
                    {
                        image = (Image)new ImageConverter().ConvertFrom(beImage.image_data);
                    }
                    catch (ArgumentException)
                    {
                        image = null;
                    }
                }

                if (image != null)
                {
                    this.m_Images[imageId] = image;
                }
            }

            return image;
        }
    }
}
