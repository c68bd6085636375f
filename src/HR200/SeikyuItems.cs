/*
 * Defines item-count constants for the invoice layout sections and a static lookup that decides
 * whether a detail item number is usable. The usable set is the intersection of one list chosen by
 * detail class and another chosen by print style. Both lists draw on the SeikyuItemDetail enum:
 * every value, a filtered subset, or a fixed list for the Denpyou style.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORMETO.Kon.Client.Format.HR200
{
	/// <summary>
	/// 請求書印刷の各項目数の定義を行います。
	/// </summary>
	class SeikyuItemCount
	{
        /// <summary>
        /// ヘッダ部
        /// </summary>
        public const int Header = 36 + 0;
        /// <summary>
        /// 鏡部
        /// </summary>
        public const int Mirror = 1 + 2 + 3 + 1 + 1 + 1 + 1;
        /// <summary>
        /// 当月集金部
        /// </summary>
        public const int DetailReceipt = 9;
        /// <summary>
        /// 売上部
        /// </summary>
        public const int DetailSales = 45;
        /// <summary>
        /// 集計部
        /// </summary>
        public const int DetailTotal = 7;
	}

    /// <summary>
    /// 帳票明細項目情報を取得するクラス
    /// </summary>
    static class SeikyuItems
    {

        /// <summary>
        /// Filled once in the static constructor with every SeikyuItemDetail value, in the
        /// ascending order Enum.GetValues returns.
        /// </summary>
        static readonly SeikyuItemDetail[] AllDetailItems;

        /// <summary>
        /// 伝票印字形態で表示可能な明細項目
        /// </summary>
        static readonly SeikyuItemDetail[] DenpyoStyleDetailItem =new SeikyuItemDetail[] { 
                SeikyuItemDetail.Date1,SeikyuItemDetail.Date2,SeikyuItemDetail.Date3,                   //請求日
                SeikyuItemDetail.NyuukinDenpyouNo,SeikyuItemDetail.Kind,SeikyuItemDetail.TegataKijitsu, //入金伝票Ｎｏ→入金種別→手形期日
                SeikyuItemDetail.TegataNo,SeikyuItemDetail.Price,                                       //手形番号→金額
                SeikyuItemDetail.NyuukinTekiyou, 
                SeikyuItemDetail.Seikyubi1, SeikyuItemDetail.Seikyubi2, SeikyuItemDetail.Seikyubi3,     //請求日
                SeikyuItemDetail.UriageDenpyouNo, SeikyuItemDetail.UriageTekiyou,                       //売上伝票Ｎｏ→売上摘要
                SeikyuItemDetail.DenpyouTotal, 
                SeikyuItemDetail.DenpyouShouhizei,SeikyuItemDetail.BunruiCode,  SeikyuItemDetail.Denku,SeikyuItemDetail.TyokuName,
                                                                                                        //消費税→分類区分→伝区→直送名
                SeikyuItemDetail.DenpyouNoSub,
                SeikyuItemDetail.NounyuName,SeikyuItemDetail.NounyuTotal,
                SeikyuItemDetail.Total1,SeikyuItemDetail.Total2,SeikyuItemDetail.Total3,SeikyuItemDetail.Total4,
                SeikyuItemDetail.ZeiUchiwake, 
            };
        
        static SeikyuItems()
        {
            // Runs before first use of the class, so both lookups below can read the array.
            AllDetailItems = System.Enum.GetValues(typeof(SeikyuItemDetail))
                .Cast<SeikyuItemDetail>()
                .ToArray();
        }

        /// <summary>
        /// 明細分類ごとに並べた配列を返す。
        /// </summary>
        /// <param name="detailClass"></param>
        /// <returns></returns>
        static IEnumerable<int> GetEnableRevNo(DetailClass detailClass)
        {
            switch (detailClass)
            {
                case DetailClass.Partner:
                    // The Partner class allows every detail item.
                    return AllDetailItems.Cast<int>();
                case DetailClass.Date:
                    // The Date class drops only NounyuName and NounyuTotal.
                    return AllDetailItems.Where(target => 
                        (target != SeikyuItemDetail.NounyuName && 
                         target != SeikyuItemDetail.NounyuTotal))
                         .Cast<int>();
                default:
                    // Any other class value throws, and so does GetEnable.
                    throw new NotImplementedException();
            }
        }
        
        /// <summary>
        /// 印字形態ごとに並べた配列を返す。
        /// </summary>
        /// <param name="style"></param>
        /// <returns></returns>
        static IEnumerable<int> GetEnableRevNo(Style style)
        {
            switch (style)
            {
                case Style.Hinmei:
                    // The Hinmei and Total styles both allow every detail item in this lookup.
                    return AllDetailItems.Cast<int>();
                case Style.Denpyou:
                    return DenpyoStyleDetailItem.Cast<int>();
                case Style.Total:
                    return AllDetailItems.Cast<int>();
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// 明細分類と印字形態のそれぞれから出力帳票の可否を判断する。
        /// </summary>
        /// <param name="detailClass"></param>
        /// <param name="style"></param>
        /// <param name="revNo"></param>
        /// <returns></returns>
        public static bool GetEnable(DetailClass detailClass, Style style, int revNo)
        {
            // Example: with the Date class and the Denpyou style, NounyuTotal fails because the
            // class list excludes it, even though the Denpyou list contains it. A number matching
            // no enum value always returns false.
            return GetEnableRevNo(detailClass).Intersect(GetEnableRevNo(style)).Contains(revNo);
        }

    }
}
