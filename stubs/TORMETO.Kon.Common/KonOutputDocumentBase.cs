// Stand-in for the maker's TORMETO.Kon.Common assembly: the document base of the slip and label prints,
// with the two extra hooks of this product line (SetRowType, OnBeginItemCommon).
using System;
using TORMETO.Kon.BusinessEntity;
using TORMETO.OutputTools;

namespace TORMETO.Kon.Common
{
    /// <summary>
    /// 伝票出力ドキュメントの基底クラスです。
    /// </summary>
    public class KonOutputDocumentBase : OutputDocument
    {
        /// <summary>
        /// レコードの行タイプを決めます（OnBeginRecord の後、OnBeforeRecordOutput の前）。
        /// レコードの RowType を設定すれば、その行タイプで出力します。
        /// </summary>
        protected virtual void SetRowType(DocumentContext context) { }

        /// <summary>
        /// すべての項目の出力前に、OnBeginItem より先に呼ばれます。
        /// </summary>
        protected virtual void OnBeginItemCommon(DocumentContext context) { }

        internal override void DecideRowType(DocumentContext context)
        {
            this.SetRowType(context);
        }

        internal override void BeginItem(DocumentContext context)
        {
            this.OnBeginItemCommon(context);
            this.OnBeginItem(context);
        }
    }

    /// <summary>
    /// エンティティの型を決めた伝票出力ドキュメントの基底クラスです。
    /// </summary>
    /// <typeparam name="TEntity">レコードのエンティティ型</typeparam>
    public class OutputDocumentBase<TEntity> : KonOutputDocumentBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sysInfo">システム情報</param>
        public OutputDocumentBase(BESysInfo sysInfo)
        {
            this.SysInfo = sysInfo;
        }

        /// <summary>システム情報</summary>
        public BESysInfo SysInfo { get; set; }
    }
}
