/*
 * Builds the design layout and document for the HR400 delivery slip and fills an output engine
 * with print rows taken from invoices. The layout methods wrap an FWLayoutOkuri (or
 * FWLayoutOkuriTest) in an OutputDesignBuilderOkuri, built from the base's BERAYCollection and
 * SysInfo. SetPrintEntity reads the per-copy detail-row limit from the BERAY record whose ray_flid
 * is 0. For every printed copy of every invoice it then adds one header entity and its body rows,
 * linked by a sequential temporary id. It then hands the headers and rows to the engine's document
 * and calls SetImages, in that order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TORMETO.ApplicationIntegration;
using TORMETO.FormCtrl;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClientProxy.User;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Common;
using TORMETO.Kon.Common.Tools;
using TORMETO.Kon.Data;
using TORMETO.Kon.Enum;
using TORMETO.Kon.Tools;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.OutputTools;
using System.Linq;

namespace TORMETO.Kon.Client.Format.HR400
{
    /// <summary>
    /// 納品書のレイアウトを作成するクラスです。
    /// </summary>
    public class DesignLayoutFactoryOkuri : DesignLayoutFactoryBase
    {
        /// <summary>
        /// Backing field for IsSendChokusosakiCondition; SetPrintEntity copies its value into each
        /// header entity it builds.
        /// </summary>
        bool m_IsSendChokusosaki;

        #region プロパティ

        /// <summary>
        /// Fixed to HR400, the same type PageSettingsOkuri assigns to itself.
        /// </summary>
        protected override FormatType ModuleType
        {
            get
            {
                return FormatType.HR400;
            }
        }

        /// <summary>
        /// 直送先出力条件が指定されているか
        /// </summary>
        public bool IsSendChokusosakiCondition
        {
            get { return this.m_IsSendChokusosaki; }
            set { this.m_IsSendChokusosaki = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public DesignLayoutFactoryOkuri() { }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="callerId">呼び出し元</param>
        /// <param name="layoutNo">レイアウト番号</param>
        /// <param name="sysInfo">システム情報</param>
        /// <param name="owner">オーナーウィンドウ</param>
        public DesignLayoutFactoryOkuri(string callerId, int layoutNo, BESysInfo sysInfo, IWin32Window owner) : base(callerId, layoutNo, sysInfo, owner) { }

        #endregion

        /// <summary>
        /// デザインレイアウトを作成する
        /// </summary>
        /// <returns>デザインレイアウト</returns>
        public override OutputDesignLayout CreateOutputDesignLayout(Boolean colorMode)
        {
            // The colour flag is passed through to the layout; the layout also reads the format's
            // BERAY records and system info held by the base.
            return new OutputDesignBuilderOkuri(
                new FWLayoutOkuri(BERAYCollection, SysInfo, colorMode)).ToDesignLayout();
        }

        /// <summary>
        /// 帳票の情報を設定する
        /// </summary>
        /// <returns>帳票の情報</returns>
        public override OutputDocument CreateOutputDocument()
        {
            return new OutputDocumentOkuri(SysInfo, BERAYCollection);
        }

        #region 任意データ設定メソッド

        /// <summary>
        /// Precondition: BERAYCollection must hold a record with ray_flid 0, because Find returns
        /// null when none matches and ray.ray_intg6 is then dereferenced. Copies per invoice come
        /// from invoice.OutputCount, or from printCount when OutputCount is 0.
        /// </summary>
        public void SetPrintEntity(OutputEngine engine, List<BEInvoice> targetEntities, int printCount)
        {
            // 明細の行数
            BERAY ray = this.BERAYCollection.Find(delegate(BERAY r)
            {
                return r.ray_flid == 0;
            });
            // Upper bound on body rows per copy; 0 makes every copy print a single dummy row.
            int detailCount = ray.ray_intg6;

            // 出力エンティティ
            FFOkuriPrintEntity printEntities = new FFOkuriPrintEntity
            {
                Global = new List<PrintEntityHeader>(),
                Body = new List<PrintEntityBody>()
            };

            // 仮IDを”０”とする
            int tempId = 0;

            // 伝票でループ
            targetEntities.ForEach(delegate(BEInvoice invoice)
            {
                // OutputCount
                int count = invoice.OutputCount == 0 ? printCount : invoice.OutputCount;

                // ページ数が指定されていることページ数でループ「回転印刷用」で数件レコードが生成される為
                for (int i = 0; i < count; i++)
                {
                    // 仮IDを表現し直す
                    invoice.Header.Id = tempId;
                    // Each copy gets a fresh id, which goes on the header and on every detail in
                    // AllDetailList before the entities are built. This lets a header and its body
                    // rows pair up. Example: invoice A with OutputCount 0 and printCount 2, then
                    // invoice B with OutputCount 3, gives ids 0, 1 for A and 2, 3, 4 for B, so
                    // five headers. The invoice objects themselves are changed and keep their last
                    // id.
                    invoice.AllDetailList.ForEach(delegate(BEInvoiceDetail detail) { detail.HeaderId = tempId; });

                    // エンティティ関連
                    printEntities.Global.Add(new PrintEntityHeader(invoice) { IsSendChokusosaki = invoice.IsSendChokusosaki, IsSendChokusosakiCondition = this.IsSendChokusosakiCondition });
                    // A new list per copy, so the detailCount cap applies to each copy separately.
                    List<PrintEntityBody> body = new List<PrintEntityBody>();
                    // && binds tighter than ||, so the dummy row is used when detailCount is 0, or
                    // when there is exactly one general detail and its SyohinCode is judged empty
                    // by KonStringTool.IsNullOrEmpty.
                    if (detailCount == 0 || invoice.GeneralDetailList.Count == 1 && KonStringTool.IsNullOrEmpty(invoice.GeneralDetailList[0].SyohinCode))
                    {
                        // The dummy row carries only HeaderId, so a copy with no real details
                        // still has one body row tied to its header.
                        body.Add(new PrintEntityBody(new BEInvoiceDetail() { HeaderId = tempId }) { IsDummy = true });
                    }
                    else
                    {
                        invoice.GeneralDetailList.ForEach(delegate(BEInvoiceDetail detail)
                        {
                            // Details past the limit are dropped, not carried to another row set;
                            // with detailCount 5 and 8 general details, only the first 5 are
                            // added.
                            if (body.Count < detailCount)
                            {
                                body.Add(new PrintEntityBody(detail));
                            }
                        });
                    }

                    // 明細を追加する
                    printEntities.Body.AddRange(body);

                    // 仮IDを表現し直す
                    tempId++;
                }
            });

            //DataSetを作り直して、データを格納し、明細のデータソースに設定する。
            engine.Document.Global = printEntities.Global;
            // Global is assigned before the body records are added.
            engine.Document.AddRecords(printEntities.Body);

            // 帳票名なども画像を入れる
            this.SetImages(engine);
        }

        /// <summary>
        /// Convenience overload that wraps one invoice in a list, giving the same numbering
        /// starting at id 0.
        /// </summary>
        public void SetPrintEntity(OutputEngine engine, BEInvoice target, int printCount)
        {
            List<BEInvoice> list = new List<BEInvoice>();
            list.Add(target);
            this.SetPrintEntity(engine, list, printCount);
        }

        #endregion

        #region  テスト用metho

        public override OutputDesignLayout CreateTestOutputDesignLayout(Boolean colorMode)
        {
            return new OutputDesignBuilderOkuri(
                new FWLayoutOkuriTest(BERAYCollection, SysInfo, colorMode)).ToDesignLayout();
        }

        /// <summary>
        /// 帳票の情報を設定する
        /// </summary>
        /// <returns>帳票の情報</returns>
        public override OutputDocument CreateTestOutputDocument()
        {
            // The test document takes only SysInfo.LotOption, whereas CreateOutputDocument passes
            // the whole SysInfo.
            return new OutputDocumentOkuriTest(SysInfo.LotOption, BERAYCollection);
        }

        #endregion

        /// <summary>
        /// 納品書明細出力明細データレイヤです。
        /// </summary>
        private class FFOkuriPrintEntity
        {
            // ヘッダ行
            internal List<PrintEntityHeader> Global { get; set; }
            // 明細行
            internal List<PrintEntityBody> Body { get; set; }
        }
    }
}
