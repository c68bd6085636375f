// Stand-in for the maker's TORMETO.Kon.ClientProxy assembly: the image proxy. It replaces the server
// with the file store (table IMAGE: image id and image data).

using System.Collections.Generic;
using System.Linq;
using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;

namespace TORMETO.Kon.ClientProxy
{
    /// <summary>
    /// 伝票イメージ情報のプロキシを作成します。
    /// </summary>
    public static class CPIMAGEFactory
    {
        /// <summary>
        /// プロキシを作成します。
        /// </summary>
        public static CPIMAGEProxy Create()
        {
            return new CPIMAGEProxy();
        }
    }

    /// <summary>
    /// 伝票イメージ情報のプロキシ
    /// </summary>
    public class CPIMAGEProxy
    {
        /// <summary>
        /// テーブル名
        /// </summary>
        private const string TableName = "IMAGE";

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        internal CPIMAGEProxy()
        {
        }

        /// <summary>
        /// 画像を登録します。画像IDが 0 以下なら新しい画像IDを振ります（既にある画像IDはエラー）。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="image">伝票イメージ情報</param>
        /// <returns>登録した伝票イメージ情報</returns>
        public BusinessEntityResult<BEIMAGE> Create(string callerId, BEIMAGE image)
        {
            return FileStore.Update<BEIMAGE, BusinessEntityResult<BEIMAGE>>(TableName, stored =>
            {
                if (image.image_data == null || image.image_data.Length == 0)
                {
                    return new BusinessEntityResult<BEIMAGE> { Status = BusinessStatus.Error, Message = "画像データがありません。" };
                }

                var created = new BEIMAGE
                {
                    image_id = image.image_id > 0 ? image.image_id : stored.Select(row => row.image_id).DefaultIfEmpty(0).Max() + 1,
                    image_data = image.image_data,
                };

                if (stored.Any(row => row.image_id == created.image_id))
                {
                    return new BusinessEntityResult<BEIMAGE>
                    {
                        Status = BusinessStatus.Error,
                        Message = "画像ID " + created.image_id + " は既に登録されています。",
                    };
                }

                stored.Add(created);

                return new BusinessEntityResult<BEIMAGE> { Status = BusinessStatus.Ok, Target = created };
            }, result => result.Status == BusinessStatus.Ok);
        }

        /// <summary>
        /// 画像を削除します（ない画像IDはエラー）。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="image">伝票イメージ情報（画像IDで削除します）</param>
        public BusinessResult Delete(string callerId, BEIMAGE image)
        {
            return FileStore.Update<BEIMAGE, BusinessResult>(TableName, stored =>
            {
                if (stored.RemoveAll(row => row.image_id == image.image_id) == 0)
                {
                    return new BusinessResult
                    {
                        Status = BusinessStatus.Error,
                        Message = "画像ID " + image.image_id + " は登録されていません。",
                    };
                }

                return new BusinessResult { Status = BusinessStatus.Ok };
            }, result => result.Status == BusinessStatus.Ok);
        }

        /// <summary>
        /// 条件に合う画像を取得します（画像IDの順）。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="condition">検索条件（null なら全件）</param>
        public BusinessEntityResult<List<BEIMAGE>> Find(string callerId, BEIMAGECondition condition)
        {
            List<BEIMAGE> images = FileStore.Load<BEIMAGE>(TableName)
                .Where(row => condition == null || condition.Matches(row))
                .OrderBy(row => row.image_id)
                .ToList();

            return new BusinessEntityResult<List<BEIMAGE>> { Status = BusinessStatus.Ok, Target = images };
        }
    }
}
