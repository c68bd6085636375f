/*
 * Computes invoice amounts for the HR200 format from an H5100OutputEntityFF: the slip tax, two
 * totals chosen by flags, and a running sum per tax category. The three Calc methods read their
 * flags from a BERAY row and return 0 when that row is null. CalZeiBetsuUriage changes its first
 * argument by adding another entity's four tax amounts into it. Repeated calls with the same
 * accumulator therefore build up a running total.
 */
using TORMETO.OutputTools;
using TORMETO.Kon.Common;
using TORMETO.Kon.BusinessEntity;

namespace TORMETO.Kon.Client.Format.HR200
{
    internal class HR200Tool
    {

        /// <summary>
        /// 伝票消費税計算
        /// </summary>
        public static decimal CalcDenpyoSyohizei(H5100OutputEntityFF outputEntity, BERAY flid2)
        {
            // A null flag row is treated as having no settings, so the slip tax comes back as 0
            // instead of the entity's SotoZeiGokei.
            if (null == flid2) return 0;

            return outputEntity.SotoZeiGokei;
        }
        /// <summary>
        /// 入荷先計の合計を計算する
        /// </summary>
        public static decimal CalcNonyusakiTotal(H5100OutputEntityFF outputEntity, BERAY flid2)
        {
            decimal wkKingaku = 0;
            if (null == flid2) return 0;
            // Only a flag equal to exactly 1 adds its term. For example, with Gokei 1000 and
            // SotoZeiGokei 100, both flags give 1100, only ray_intg20 gives 100, and neither gives
            // 0.
            if (flid2.ray_intg19 == 1) wkKingaku = outputEntity.Gokei;
            if (flid2.ray_intg20 == 1) wkKingaku += outputEntity.SotoZeiGokei;

            return wkKingaku;
        }
        /// <summary>
        /// 売上先計の合計を計算する
        /// </summary>
        public static decimal CalcUriageTotal(H5100OutputEntityFF outputEntity, BERAY flid2)
        {
            decimal wkKingaku = 0;
            if (null == flid2) return 0;
            // Flags 19 to 23 each add one amount when they equal 1. The first step uses = rather
            // than += because wkKingaku is still 0 at that point.
            if (flid2.ray_intg19 == 1) wkKingaku = outputEntity.CalcKingakuMuzei;
            if (flid2.ray_intg20 == 1) wkKingaku += outputEntity.CalcKingakuZeikomi;
            if (flid2.ray_intg21 == 1) wkKingaku += outputEntity.CalcKingakuZeinuki;
            if (flid2.ray_intg22 == 1) wkKingaku += outputEntity.SotoZeiGokei;
            if (flid2.ray_intg23 == 1) wkKingaku += outputEntity.UchiZeiGokei;
            return wkKingaku;
        }

        #region 税区分別のデータの集計方法
        /// <summary>
        /// 税区分別売上明細1件分を計算する
        /// </summary>
        /// <param name="outputEntityTotal">デリバリー先配列・合計</param>
        public static void CalZeiBetsuUriage(H5100OutputEntityFF outputEntityTotal, H5100OutputEntityFF outputEntity)
        {
            // Only these four fields are added together. Gokei and CalcKingakuMuzei on the total
            // are left as they were.
            outputEntityTotal.CalcKingakuZeikomi += outputEntity.CalcKingakuZeikomi; // 一件分の消費税額（預りのみ）
            outputEntityTotal.CalcKingakuZeinuki += outputEntity.CalcKingakuZeinuki; // 一件分の消費税額（支払のみ）
            outputEntityTotal.SotoZeiGokei += outputEntity.SotoZeiGokei; // 一件分の外税(預り・支払両方）
            outputEntityTotal.UchiZeiGokei += outputEntity.UchiZeiGokei; // 一件分の内税(預り・支払両方）
        }
        #endregion
    }
}
