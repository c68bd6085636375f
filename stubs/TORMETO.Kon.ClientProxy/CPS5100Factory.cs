// Stand-in for the maker's TORMETO.Kon.ClientProxy assembly: the payment statement (支払明細書)
// print-record proxy. It replaces the server with the file store: table S5100SMBR keeps the form name
// printed for a settlement period, table S5100PRINTED the suppliers whose statement was printed.

using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;

namespace TORMETO.Kon.ClientProxy
{
    /// <summary>
    /// 支払明細書の印刷記録のプロキシを作成します。
    /// </summary>
    public static class CPS5100Factory
    {
        /// <summary>
        /// プロキシを作成します。
        /// </summary>
        public static CPS5100Proxy Create()
        {
            return new CPS5100Proxy();
        }
    }

    /// <summary>
    /// 支払明細書の印刷記録のプロキシ
    /// </summary>
    public class CPS5100Proxy
    {
        /// <summary>明細書名称のテーブル名</summary>
        private const string SmbrTableName = "S5100SMBR";

        /// <summary>印刷済み支払先のテーブル名</summary>
        private const string PrintedTableName = "S5100PRINTED";

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        internal CPS5100Proxy()
        {
        }

        /// <summary>
        /// 精算期間に印刷した支払明細書の名称を記録します（同じ精算期間の記録は置き換えます）。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="condition">支払明細書の出力条件</param>
        /// <param name="printProp">印刷情報</param>
        /// <param name="meisaisyoYoshiMei">支払明細書の名称</param>
        /// <returns>結果</returns>
        public BusinessResult UpdateSmbr(string callerId, BES5100Condition condition, BES5100PrintProp printProp, string meisaisyoYoshiMei)
        {
            return PrintRecordStore.UpdateName(SmbrTableName, (int)condition.SeisanKikanFrom, (int)condition.SeisanKikanTo, meisaisyoYoshiMei);
        }

        /// <summary>
        /// 支払先ごとに、その精算期間の支払明細書を印刷したかどうかを記録します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="condition">支払明細書の出力条件</param>
        /// <param name="shiharaisakiList">記録する支払先</param>
        /// <param name="printProp">印刷情報</param>
        /// <param name="isPrinted">印刷済みにするかどうか</param>
        /// <returns>結果</returns>
        public BusinessResult UpdateShiharaiInfo(string callerId, BES5100Condition condition, List<BES5100Header> shiharaisakiList, BES5100PrintProp printProp, bool isPrinted)
        {
            var codes = new List<string>();
            foreach (BES5100Header header in shiharaisakiList)
            {
                codes.Add(header.S5100ShiharaisakiInfo.ShiresakiCode);
            }

            return PrintRecordStore.UpdatePrinted(PrintedTableName, (int)condition.SeisanKikanFrom, (int)condition.SeisanKikanTo, codes, isPrinted);
        }
    }
}
