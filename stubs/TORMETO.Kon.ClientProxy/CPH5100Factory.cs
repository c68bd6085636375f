// Stand-in for the maker's TORMETO.Kon.ClientProxy assembly: the invoice (請求書) print-record proxy.
// It replaces the server with the file store: table H5100SMBR keeps the form name printed for a billing
// period, table H5100PRINTED the customers whose invoice of a billing period was printed.

using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;

namespace TORMETO.Kon.ClientProxy
{
    /// <summary>
    /// 請求書の印刷記録のプロキシを作成します。
    /// </summary>
    public static class CPH5100Factory
    {
        /// <summary>
        /// プロキシを作成します。
        /// </summary>
        public static CPH5100Proxy Create()
        {
            return new CPH5100Proxy();
        }
    }

    /// <summary>
    /// 請求書の印刷記録のプロキシ
    /// </summary>
    public class CPH5100Proxy
    {
        /// <summary>請求書名称のテーブル名</summary>
        private const string SmbrTableName = "H5100SMBR";

        /// <summary>印刷済み請求先のテーブル名</summary>
        private const string PrintedTableName = "H5100PRINTED";

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        internal CPH5100Proxy()
        {
        }

        /// <summary>
        /// 請求期間に印刷した請求書の名称を記録します（同じ請求期間の記録は置き換えます）。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="condition">請求書の出力条件</param>
        /// <param name="printProp">印刷情報</param>
        /// <param name="seikyuYoshiMei">請求書の名称</param>
        /// <returns>結果</returns>
        public BusinessResult UpdateSmbr(string callerId, BEH5100Condition condition, BEH5100PrintProp printProp, string seikyuYoshiMei)
        {
            return PrintRecordStore.UpdateName(SmbrTableName, (int)condition.SeikyuKikanFrom, (int)condition.SeikyuKikanTo, seikyuYoshiMei);
        }

        /// <summary>
        /// 請求先ごとに、その請求期間の請求書を印刷したかどうかを記録します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="condition">請求書の出力条件</param>
        /// <param name="seikyusakiList">記録する請求先</param>
        /// <param name="printProp">印刷情報</param>
        /// <param name="isPrinted">印刷済みにするかどうか</param>
        /// <returns>結果</returns>
        public BusinessResult UpdateSeikyuInfo(string callerId, BEH5100Condition condition, List<BEH5100Header> seikyusakiList, BEH5100PrintProp printProp, bool isPrinted)
        {
            var codes = new List<string>();
            foreach (BEH5100Header header in seikyusakiList)
            {
                codes.Add(header.H5100SeikyusakiInfo.TokuisakiCode);
            }

            return PrintRecordStore.UpdatePrinted(PrintedTableName, (int)condition.SeikyuKikanFrom, (int)condition.SeikyuKikanTo, codes, isPrinted);
        }
    }

    /// <summary>
    /// 印刷記録の読み書き（請求書・支払明細書で共通）
    /// </summary>
    internal static class PrintRecordStore
    {
        /// <summary>
        /// 期間の帳票名称を記録します。
        /// </summary>
        internal static BusinessResult UpdateName(string tableName, int kikanFrom, int kikanTo, string name)
        {
            FileStore.Update<PrintNameRecord, int>(tableName, rows =>
            {
                rows.RemoveAll(row => row.KikanFrom == kikanFrom && row.KikanTo == kikanTo);
                rows.Add(new PrintNameRecord { KikanFrom = kikanFrom, KikanTo = kikanTo, Name = name, UpdatedAt = DateTime.Now });
                return rows.Count;
            });

            return new BusinessResult { Status = BusinessStatus.Ok };
        }

        /// <summary>
        /// 期間の相手先ごとに印刷済みかどうかを記録します。
        /// </summary>
        internal static BusinessResult UpdatePrinted(string tableName, int kikanFrom, int kikanTo, List<string> codes, bool isPrinted)
        {
            FileStore.Update<PrintedRecord, int>(tableName, rows =>
            {
                foreach (string code in codes)
                {
                    rows.RemoveAll(row => row.KikanFrom == kikanFrom && row.KikanTo == kikanTo && row.Code == code);
                    rows.Add(new PrintedRecord { KikanFrom = kikanFrom, KikanTo = kikanTo, Code = code, IsPrinted = isPrinted, UpdatedAt = DateTime.Now });
                }
                return rows.Count;
            });

            return new BusinessResult { Status = BusinessStatus.Ok };
        }
    }

    /// <summary>
    /// 期間に印刷した帳票名称の記録（ファイルストアの1行）
    /// </summary>
    public class PrintNameRecord
    {
        /// <summary>期間開始（yyyymmdd）</summary>
        public int KikanFrom { get; set; }

        /// <summary>期間終了（yyyymmdd）</summary>
        public int KikanTo { get; set; }

        /// <summary>帳票名称</summary>
        public string Name { get; set; }

        /// <summary>記録日時</summary>
        public DateTime UpdatedAt { get; set; }
    }

    /// <summary>
    /// 期間の相手先ごとの印刷済み記録（ファイルストアの1行）
    /// </summary>
    public class PrintedRecord
    {
        /// <summary>期間開始（yyyymmdd）</summary>
        public int KikanFrom { get; set; }

        /// <summary>期間終了（yyyymmdd）</summary>
        public int KikanTo { get; set; }

        /// <summary>相手先コード（請求先・支払先）</summary>
        public string Code { get; set; }

        /// <summary>印刷済みかどうか</summary>
        public bool IsPrinted { get; set; }

        /// <summary>記録日時</summary>
        public DateTime UpdatedAt { get; set; }
    }
}
