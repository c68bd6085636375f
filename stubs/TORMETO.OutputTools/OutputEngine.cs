// Stand-in for the maker's TORMETO.OutputTools assembly: one print job — runs the document over the design
// layout, then prints the pages through System.Drawing.Printing or shows them in a print-preview window.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using TORMETO.BaseFramework;

namespace TORMETO.OutputTools
{
    /// <summary>
    /// 出力エンジンです。1回の印刷・プレビューを受け持ちます。
    /// </summary>
    /// <remarks>
    /// 使い方：DesignLayout と Document を設定し、PrepareDocument → レコード追加 → FinalizeDocument、
    /// プレビューなら ShowPreviewDailog。請求書のように宛先ごとに出力するときは、レコードを追加するたびに ExecuteCurrentDocument。
    /// </remarks>
    public class OutputEngine
    {
        private readonly List<ImageType> m_ImageTypes = new List<ImageType>();
        private readonly List<OutputPage> m_Pages = new List<OutputPage>();
        /// <summary>実行したレコード（実行ごと）。プレビューから印刷するときにプリンタ向けにもう一度実行します。</summary>
        private readonly List<List<object>> m_Runs = new List<List<object>>();
        private readonly string m_Title;
        private IWin32Window m_Owner;
        private bool m_Executed;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="title">印刷ジョブ・プレビュー画面の表題</param>
        public OutputEngine(string title)
        {
            this.m_Title = title;
        }

        /// <summary>帳票レイアウト</summary>
        public OutputDesignLayout DesignLayout { get; set; }
        /// <summary>出力するドキュメント</summary>
        public OutputDocument Document { get; set; }
        /// <summary>出力先などの設定</summary>
        public TORMETO.UITools.OutputDocumentHeader DocumentHeader { get; set; }
        /// <summary>印刷条件（プリンタ、印刷倍率、ページ範囲）</summary>
        public TORMETO.UITools.PrintCondition PrintSettings { get; set; }
        /// <summary>印刷設定画面</summary>
        public TORMETO.UITools.PrintSettingsDialog PrintSettingsDialog { get; set; }
        /// <summary>イメージ項目が名前で参照するイメージ</summary>
        public ICollection<ImageType> ImageTypes
        {
            get { return this.m_ImageTypes; }
        }

        /// <summary>作成したページ</summary>
        internal List<OutputPage> Pages
        {
            get { return this.m_Pages; }
        }

        private OutputType OutputType
        {
            get { return this.DocumentHeader != null ? this.DocumentHeader.OutputType : OutputType.Printer; }
        }

        /// <summary>
        /// 出力の準備をします。続けられないとき（レイアウト・ドキュメントが無い、プリンタが使えない）は false です。
        /// </summary>
        /// <param name="owner">メッセージ・プレビューの親ウィンドウ</param>
        /// <param name="argument">未使用</param>
        public bool PrepareDocument(IWin32Window owner, object argument)
        {
            this.m_Owner = owner;
            this.m_Pages.Clear();
            this.m_Runs.Clear();
            this.m_Executed = false;
            if (this.DesignLayout == null || this.Document == null)
            {
                return false;
            }
            if (this.OutputType == OutputType.Printer && !this.CreatePrintDocument().PrinterSettings.IsValid)
            {
                TORMETO.UITools.TormetoMessageBox.ShowExclamation(owner, "プリンタが見つかりません。", this.m_Title);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 今までに追加したレコードでドキュメントを実行し、ページを加えます。
        /// </summary>
        public BusinessResult ExecuteCurrentDocument()
        {
            try
            {
                this.m_Runs.Add(new List<object>(this.Document.Records));
                var runner = new DocumentRunner(this.Document, this.DesignLayout, this.m_ImageTypes, this.OutputType, this.m_Pages.Count + 1);
                runner.Run();
                this.m_Pages.AddRange(runner.Pages);
                this.m_Executed = true;
                return new BusinessResult { Status = BusinessStatus.Ok };
            }
            catch (Exception ex)
            {
                this.Document.Problems.Add(ex);
                return new BusinessResult { Status = BusinessStatus.Error, Message = ex.Message };
            }
        }

        /// <summary>
        /// 残りのレコードでドキュメントを実行し、出力できなかった項目があれば知らせ、プリンタ出力ならここで印刷します。
        /// </summary>
        public void FinalizeDocument()
        {
            if (!this.m_Executed || this.Document.Records.Count > 0)
            {
                this.m_Runs.Add(new List<object>(this.Document.Records));
                var runner = new DocumentRunner(this.Document, this.DesignLayout, this.m_ImageTypes, this.OutputType, this.m_Pages.Count + 1);
                runner.Run();
                this.m_Pages.AddRange(runner.Pages);
                this.m_Executed = true;
            }
            if (this.Document.Problems.Count > 0)
            {
                // 出力できなかった項目（印字できないバーコードなど）を知らせます
                TORMETO.UITools.TormetoMessageBox.ShowExclamation(this.m_Owner,
                    string.Join(Environment.NewLine, this.Document.Problems.Select(problem => problem.Message).Distinct()), this.m_Title);
                this.Document.Problems.Clear();
            }
            if (this.OutputType == OutputType.Printer)
            {
                this.Print();
            }
        }

        /// <summary>
        /// 作成したページを印刷します。プリンタが使えないときはメッセージを表示します。
        /// </summary>
        private void Print()
        {
            using (PrintDocument printDocument = this.CreatePrintDocument())
            {
                if (!printDocument.PrinterSettings.IsValid)
                {
                    TORMETO.UITools.TormetoMessageBox.ShowExclamation(this.m_Owner, "プリンタが見つかりません。", this.m_Title);
                    return;
                }
                printDocument.Print();
            }
        }

        /// <summary>
        /// プレビュー画面の印刷ボタン：ドキュメントをプリンタ向けにもう一度実行して（ドキュメントは印刷の
        /// 記録をこの実行でします）、そのページを印刷します。プリンタが使えないときはメッセージを表示します。
        /// </summary>
        private void PrintFromPreview()
        {
            using (PrintDocument printDocument = this.CreatePrintDocument())
            {
                if (!printDocument.PrinterSettings.IsValid)
                {
                    TORMETO.UITools.TormetoMessageBox.ShowExclamation(this.m_Owner, "プリンタが見つかりません。", this.m_Title);
                    return;
                }
            }
            this.m_Pages.Clear();
            foreach (List<object> records in this.m_Runs)
            {
                this.Document.Records.AddRange(records);
                var runner = new DocumentRunner(this.Document, this.DesignLayout, this.m_ImageTypes, OutputType.Printer, this.m_Pages.Count + 1);
                runner.Run();
                this.m_Pages.AddRange(runner.Pages);
            }
            this.Print();
        }

        /// <summary>
        /// 作成したページをプレビュー画面に表示します。画面から印刷もできます。
        /// </summary>
        public void ShowPreviewDailog()
        {
            using (var dialog = new PreviewForm(this.m_Title, this.m_Pages, this.DesignLayout.Page.PaperSize, this.PrintFromPreview))
            {
                dialog.ShowDialog(this.m_Owner);
            }
        }

        /// <summary>
        /// 作成したページを再生する印刷ドキュメントを作ります。
        /// </summary>
        private PrintDocument CreatePrintDocument()
        {
            var printDocument = new PrintDocument();
            printDocument.DocumentName = this.m_Title;
            if (this.PrintSettings != null && !string.IsNullOrEmpty(this.PrintSettings.PrinterName))
            {
                printDocument.PrinterSettings.PrinterName = this.PrintSettings.PrinterName;
            }
            if (this.DesignLayout != null && this.DesignLayout.Page.PaperSize != null)
            {
                printDocument.DefaultPageSettings.PaperSize = this.DesignLayout.Page.PaperSize;
            }
            printDocument.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            printDocument.OriginAtMargins = false;

            int pageIndex = 0;
            printDocument.BeginPrint += (sender, e) => pageIndex = 0;
            printDocument.PrintPage += (sender, e) =>
            {
                int lastPage = this.m_Pages.Count;
                if (this.PrintSettings != null && this.PrintSettings.ToPage > 0)
                {
                    lastPage = Math.Min(lastPage, this.PrintSettings.ToPage);
                }
                if (pageIndex >= lastPage)
                {
                    e.HasMorePages = false;
                    return;
                }
                Graphics graphics = e.Graphics;
                graphics.PageUnit = GraphicsUnit.Document;
                if (printDocument.PrintController == null || !printDocument.PrintController.IsPreview)
                {
                    // A printer's origin is its printable area, while pages are laid out from the paper corner.
                    graphics.TranslateTransform(-e.PageSettings.HardMarginX * 3f, -e.PageSettings.HardMarginY * 3f);
                }
                if (this.PrintSettings != null && this.PrintSettings.PrintScale > 0)
                {
                    // The print scale shrinks or enlarges the page from the paper corner.
                    graphics.ScaleTransform(this.PrintSettings.PrintScale / 100f, this.PrintSettings.PrintScale / 100f);
                }
                this.m_Pages[pageIndex].Play(graphics);
                pageIndex++;
                e.HasMorePages = pageIndex < lastPage;
            };
            return printDocument;
        }
    }
}
