// Stand-in for the maker's TORMETO.OutputTools assembly: the run-time state handed to every document hook.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace TORMETO.OutputTools
{
    /// <summary>
    /// ドキュメント出力中の状態です。すべてのフックに渡されます。
    /// </summary>
    public class DocumentContext
    {
        private readonly DocumentRunner m_Runner;

        internal DocumentContext(DocumentRunner runner)
        {
            this.m_Runner = runner;
        }

        /// <summary>出力中の項目</summary>
        public ItemContext Item { get; internal set; }
        /// <summary>出力中のレコード</summary>
        public object Record
        {
            get { return this.m_Runner.CurrentRecord; }
        }
        /// <summary>出力中のレコードの行タイプ名</summary>
        public string RowType { get; set; }
        /// <summary>現在のページに描画するためのコンテキスト</summary>
        public DrawContext DrawContext
        {
            get { return this.m_Runner.DrawContext; }
        }
        /// <summary>ドキュメントの最後のレコードを出力中か（最後のページでは OnEndPage でも true）</summary>
        public bool DocumentEndRecord
        {
            get { return this.m_Runner.IsLastRecord; }
        }
        /// <summary>ページの最初のレコードを出力中か</summary>
        public bool PageFirstRecord
        {
            get { return this.m_Runner.IsPageFirstRecord; }
        }
        /// <summary>1ページの明細行数</summary>
        public int FixRowCount
        {
            get { return this.m_Runner.Layout.Page.FixRowCount; }
        }
        /// <summary>出力中のページ番号（1から）</summary>
        public int CurrentPage
        {
            get { return this.m_Runner.CurrentPage; }
        }
        /// <summary>ドキュメントのヘッダデータ（ドキュメントの Global）</summary>
        public object Header
        {
            get { return this.m_Runner.Document.Global; }
        }
        /// <summary>出力先</summary>
        public TORMETO.BaseFramework.OutputType OutputType
        {
            get { return this.m_Runner.OutputType; }
        }
        /// <summary>プレビューへの出力中か</summary>
        public bool IsPreview
        {
            get { return this.m_Runner.OutputType == TORMETO.BaseFramework.OutputType.Preview; }
        }
        /// <summary>暦（日付の書式に使う）</summary>
        public TORMETO.BaseFramework.KoyomiMode KoyomiMode { get; internal set; }
        /// <summary>次のレコードで改ページする（ドキュメントが設定し、NeedToNextPage で読む）</summary>
        public bool NextPage { get; set; }
        /// <summary>このページのしおり</summary>
        public string BookMark1
        {
            get { return this.m_Runner.BookMark; }
            set { this.m_Runner.BookMark = value; }
        }

        /// <summary>
        /// 次のレコードを返します。最後のレコードでは null です。
        /// </summary>
        public object PeekNextRecord()
        {
            return this.m_Runner.PeekNext();
        }

        /// <summary>
        /// 前のレコードを返します。ページの最初のレコードでは null です。
        /// </summary>
        public object PeekPreviousRecord()
        {
            return this.m_Runner.IsPageFirstRecord ? null : this.m_Runner.PeekPrevious();
        }

        /// <summary>
        /// 出力中のレコードの項目値を返します。
        /// </summary>
        /// <param name="name">項目名（プロパティ名）</param>
        public object GetValue(string name)
        {
            return GetPropertyValue(this.Record, name);
        }

        /// <summary>
        /// 前のレコードの項目値が同じかどうかを返します。前のレコードが無ければ false です。
        /// </summary>
        public bool IsEqualPreviousValue(string name)
        {
            object previous = this.m_Runner.PeekPrevious();
            return previous != null && object.Equals(GetPropertyValue(previous, name), this.GetValue(name));
        }

        /// <summary>
        /// 次のレコードの項目値が同じかどうかを返します。次のレコードが無ければ false です。
        /// </summary>
        public bool IsEqualNextValue(string name)
        {
            object next = this.m_Runner.PeekNext();
            return next != null && object.Equals(GetPropertyValue(next, name), this.GetValue(name));
        }

        /// <summary>
        /// データの公開プロパティの値を名前で取り出します。無ければ null です。
        /// </summary>
        internal static object GetPropertyValue(object source, string name)
        {
            if (source == null || string.IsNullOrEmpty(name))
            {
                return null;
            }
            // The most derived declaration wins, so a property re-declared with "new" is not ambiguous.
            for (Type type = source.GetType(); type != null; type = type.BaseType)
            {
                PropertyInfo property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (property != null && property.GetIndexParameters().Length == 0)
                {
                    return property.GetValue(source, null);
                }
            }
            return null;
        }

        /// <summary>
        /// グローバルデータからページのエンティティを返します（リストならその先頭）。
        /// </summary>
        internal static object GetGlobalEntity(object global)
        {
            IList list = global as IList;
            if (list != null)
            {
                return list.Count > 0 ? list[0] : null;
            }
            return global;
        }
    }
}
