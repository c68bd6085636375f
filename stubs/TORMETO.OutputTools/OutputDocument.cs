// Stand-in for the maker's TORMETO.OutputTools assembly: the document, its records and the hooks the engine calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace TORMETO.OutputTools
{
    /// <summary>
    /// 出力ドキュメントです。レコードを持ち、出力エンジンが各段階でフックを呼び出します。
    /// </summary>
    /// <remarks>
    /// 呼び出し順：OnBeginDocument → ページごとに OnBeginPage →
    /// レコードごとに OnBeginRecord → 行タイプ決定 → OnBeforeRecordOutput → 項目ごとに OnBeginItem → 描画 → OnEndItem →
    /// OnAfterRecordOutput → OnEndRecordOutput → NeedToNextPage → ヘッダ・フッタ項目 → OnEndPage → OnEndDocument。
    /// </remarks>
    public class OutputDocument
    {
        private readonly List<object> m_Records = new List<object>();
        private readonly List<Exception> m_Problems = new List<Exception>();

        /// <summary>ヘッダ・フッタ項目の値を取り出すデータ（リストならその先頭）</summary>
        public object Global { get; set; }

        /// <summary>テスト印刷用のデータか</summary>
        public bool IsTestData { get; set; }

        /// <summary>出力を止めずに記録した問題</summary>
        public ICollection<Exception> Problems
        {
            get { return this.m_Problems; }
        }

        /// <summary>出力待ちのレコード</summary>
        internal List<object> Records
        {
            get { return this.m_Records; }
        }

        /// <summary>出力中の実行状態</summary>
        internal DocumentRunner Runner { get; set; }

        /// <summary>
        /// レコードを追加します。リストならその要素を順に追加します。
        /// </summary>
        public void AddRecords(object records)
        {
            IEnumerable list = records as IEnumerable;
            if (list == null || records is string)
            {
                this.m_Records.Add(records);
                return;
            }
            foreach (object record in list)
            {
                this.m_Records.Add(record);
            }
        }

        /// <summary>
        /// 出力中のレコードの直後に行を差し込みます（同じレコードで複数回呼べば呼んだ順に並びます）。
        /// </summary>
        public void InsertRow(object row)
        {
            if (this.Runner == null)
            {
                throw new InvalidOperationException("InsertRow はドキュメントの出力中にだけ呼び出せます。");
            }
            this.Runner.Insert(row);
        }

        /// <summary>ドキュメントの開始</summary>
        protected virtual void OnBeginDocument(DocumentContext context) { }
        /// <summary>ドキュメントの終了（DrawContext は最後のページに描きます）</summary>
        protected virtual void OnEndDocument(DocumentContext context) { }
        /// <summary>ページの開始（Record はページ最初のレコード）</summary>
        protected virtual void OnBeginPage(DocumentContext context) { }
        /// <summary>ページの終了</summary>
        protected virtual void OnEndPage(DocumentContext context) { }
        /// <summary>レコードの開始（RowType を設定できます）</summary>
        protected virtual void OnBeginRecord(DocumentContext context) { }
        /// <summary>レコードの項目を出力する前</summary>
        protected virtual void OnBeforeRecordOutput(DocumentContext context) { }
        /// <summary>レコードの項目を出力した後（InsertRow で行を足せます）</summary>
        protected virtual void OnAfterRecordOutput(DocumentContext context) { }
        /// <summary>レコードの終了</summary>
        protected virtual void OnEndRecordOutput(DocumentContext context) { }
        /// <summary>項目の出力前（Value・Format を変えたり Cancel したりできます）</summary>
        protected virtual void OnBeginItem(DocumentContext context) { }
        /// <summary>項目の出力後</summary>
        protected virtual void OnEndItem(DocumentContext context) { }

        /// <summary>
        /// このレコードの後で改ページするかを返します。既定では、1ページの明細行数を使い切ったときです。
        /// </summary>
        protected virtual bool NeedToNextPage(DocumentContext context)
        {
            return this.Runner != null && this.Runner.IsPageFull;
        }

        // The engine calls the protected hooks through these.
        internal void CallBeginDocument(DocumentContext context) { this.OnBeginDocument(context); }
        internal void CallEndDocument(DocumentContext context) { this.OnEndDocument(context); }
        internal void CallBeginPage(DocumentContext context) { this.OnBeginPage(context); }
        internal void CallEndPage(DocumentContext context) { this.OnEndPage(context); }
        internal void CallBeginRecord(DocumentContext context) { this.OnBeginRecord(context); }
        internal void CallBeforeRecordOutput(DocumentContext context) { this.OnBeforeRecordOutput(context); }
        internal void CallAfterRecordOutput(DocumentContext context) { this.OnAfterRecordOutput(context); }
        internal void CallEndRecordOutput(DocumentContext context) { this.OnEndRecordOutput(context); }
        internal void CallEndItem(DocumentContext context) { this.OnEndItem(context); }
        internal bool CallNeedToNextPage(DocumentContext context) { return this.NeedToNextPage(context); }

        /// <summary>行タイプを決める段階（Kon のドキュメントが使います）</summary>
        internal virtual void DecideRowType(DocumentContext context) { }

        /// <summary>項目の出力前の段階</summary>
        internal virtual void BeginItem(DocumentContext context)
        {
            this.OnBeginItem(context);
        }
    }
}
