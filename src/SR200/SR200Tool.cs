/*
 * Static helpers that combine amounts from an output entity into tax and partner totals. Each Calc
 * method returns 0 when the settings entity is null. In CalcNyukasakiTotal and CalcShireTotal,
 * selected integer fields of that entity act as flags, and a field equal to exactly 1 adds its
 * matching amount. CalZeiBetsuShire instead adds one entity's totals into another.
 */
using TORMETO.ADO;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseCtrl;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.TSOperationLib;

namespace TORMETO.Kon.Client.Format.SR200
{
    internal class SR200Tool
    {
        /// <summary>
        /// 伝票単位の消費税を計算を取得します。
        /// </summary>
        /// <param name="outputEntity">出力情報</param>
        /// <param name="flid2">消費税集計項目</param>
        /// <returns>消費税</returns>
        public static decimal CalcDenpyoSyohizei(S5100OutputEntityFF outputEntity, Kon.BusinessEntity.BERAY flid2)
        {
            if (flid2 == null)
            {
                return 0;
            }
            decimal ret = 0;
            
            // Only the outer-tax total is returned; the settings entity is checked only for null.
            ret += outputEntity.SotoZeiGokei ;

            return ret;
        }

        /// <summary>
        /// 発注先毎合計を計算を取得します。
        /// </summary>
        /// <param name="flid2">消費税集計項目</param>
        /// <returns>消費税</returns>
        public static decimal CalcNyukasakiTotal(S5100OutputEntityFF outputEntity, Kon.BusinessEntity.BERAY flid2)
        {
            if (flid2 == null)
            {
                return 0;
            }
            decimal ret = 0;
            // Flags must equal exactly 1; with both set, a total of 1000 and outer tax of 80 give
            // 1080, and with neither set the result is 0.
            if (flid2.ray_intg19 == 1)
            {
                ret += outputEntity.Gokei;
            }
            if (flid2.ray_intg20 == 1)
            {
                ret += outputEntity.SotoZeiGokei;
            }
            return ret;
        }

        /// <summary>
        /// 仕入先毎総合計を計算を取得します。
        /// </summary>
        /// <param name="flid2">消費税集計項目</param>
        /// <returns>消費税</returns>
        public static decimal CalcShireTotal(S5100OutputEntityFF outputEntity, Kon.BusinessEntity.BERAY flid2)
        {
            if (flid2 == null)
            {
                return 0;
            }
            decimal ret =0;
            if (flid2.ray_intg19 == 1)
            {
                // Plain assignment matches adding here because ret is still 0. Each of the five
                // flags adds its own amount, so tax-included 500 and inner tax 40, with only those
                // two flags set, give 540.
                ret = outputEntity.CalcKingakuMuzei;
            }
            if (flid2.ray_intg20 == 1)
            {
                ret += outputEntity.CalcKingakuZeikomi;
            }
            if (flid2.ray_intg21 == 1)
            {
                ret += outputEntity.CalcKingakuZeinuki;
            }
            if (flid2.ray_intg22 == 1)
            {
                ret += outputEntity.SotoZeiGokei;
            }
            if (flid2.ray_intg23 == 1)
            {
                ret += outputEntity.UchiZeiGokei;
            }
            return ret;
        }

        /// <summary>
        /// 税品明細合計を計算する
        /// </summary>
        /// <param name="outputEntityTotal">税品明細合計</param>
        /// <param name="outputEntity">出力情報</param>
        public static void CalZeiBetsuShire(
            S5100OutputEntityFF outputEntityTotal, S5100OutputEntityFF outputEntity)
        {
            // Changes the first argument in place by adding the second entity's four tax-related
            // totals; other amounts in the total entity are left as they are.
            outputEntityTotal.CalcKingakuZeikomi += outputEntity.CalcKingakuZeikomi;
            outputEntityTotal.CalcKingakuZeinuki += outputEntity.CalcKingakuZeinuki;
            outputEntityTotal.SotoZeiGokei += outputEntity.SotoZeiGokei;
            outputEntityTotal.UchiZeiGokei += outputEntity.UchiZeiGokei;
        }
        
     } 
}
