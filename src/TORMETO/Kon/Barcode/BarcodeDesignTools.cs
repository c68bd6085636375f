/*
 * Builds the design-time barcode item for a label layout. MakeUpDesign hands off to MakeupPrint,
 * which picks one of three builders by the condition's OutputBarcodeType and adds the resulting
 * CSItem to the builder's BodyItems; for CODE39 nothing is added. Each builder reads the single
 * item-setting row with ray_eda 0 from the condition's FFLayout, so FFLayout must be set first, as
 * DesignLayoutFactoryBarcode does before building.
 */
using System;
using System.Linq;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Client.Format;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.OutputTools;

namespace TORMETO.Kon.Barcode
{
    public static class BarcodeDesignTools
    {
        #region Flid

        public static void MakeupPrint(OutputDesignBuilderBase builder, BarcodeCondition condition)
        {
            switch (condition.OutputBarcodeType)
            {
                case OutputBarcodeType.JAN:
                    // Each case appends exactly one item, so calling MakeupPrint twice adds the
                    // barcode twice.
                    builder.BodyItems.Add(JANPrint(condition));
                    break;
                case OutputBarcodeType.ITF:
                    builder.BodyItems.Add(ITFPrint(condition));
                    break;
                case OutputBarcodeType.NW7:
                    builder.BodyItems.Add(NW7Print(condition));
                    break;
            }

        }
        #endregion

        #region MakeUpDesign
        /// <summary>
        /// バーコード項目の作成
        /// </summary>
        /// <param name="builder"></param>
        /// <param name="condition"></param>
        public static void MakeUpDesign(OutputDesignBuilderBase builder, BarcodeCondition condition)
        {
            //印字
            MakeupPrint(builder, condition);
        }

        public static string GetColumnKey(int? ColumnLayoutIndex)
        {
            // A null index gives the default key; otherwise it gives the number's decimal text, so
            // 2 gives "2" and label column 0 gives "0".
            return ColumnLayoutIndex == null ? ConstItemLayoutIndex.Default : ColumnLayoutIndex.ToString();
        }
        #endregion

        public static float MilliToDesignerInch(float value)
        {
            // Divides by 10, then by 72, then multiplies by 0.72, which nets out to dividing by
            // 1000: 500 gives 50, then about 0.694, then 0.5.
            return (value / 10f) / 72.0f * 0.72f;
        }

        /// <summary>
        /// JANバーコード出力
        /// </summary>
        private static CSItem JANPrint(BarcodeCondition condition)
        {
            var fwLayout = condition.FFLayout;
            // Single throws unless exactly one item-setting row has ray_eda 0, so a layout with no
            // barcode row or with a duplicate one fails here rather than adding an item.
            var barRay = fwLayout.Rays.Where((ray) => (ray.ray_flid == (int)FWLayoutBase.FlidDataType.ItemSetting && ray.ray_eda == 0)).Single();

            // Position comes from the row's two corner points (ray_intg6/7 and ray_intg20/21), the
            // same fields FWLayoutBarcode.CreateObjectItem reads. A ray_intg13 of 1 maps to 0 and
            // every other value maps to 1 in the argument after ray_intg8.
            var itemAmr = new CSItem(
                "JANコード出力",
                GetColumnKey(ConstItemLayoutIndex.BarCodeHead),	// 行方向＆列方向の桁は「ヘッダ」で固定
                barRay.ray_intg6,
                barRay.ray_intg7,
                barRay.ray_intg20,
                barRay.ray_intg21,
                "BarCode",
                null,
                2,
                2,
                "BarCode",
                0,
                0,
                1,
                1,
                0, 0,
                130, 230,
                true,
                0, //Applycondition
                "", "", 5,
                600, 7,
                OutputItemType.BarCode,
                barRay.ray_str1,
                barRay.ray_intg9,
                barRay.ray_intg8,
                barRay.ray_intg13 == 1 ? 0 : 1, 0, fwLayout.ColorMode);
            return itemAmr;
        }
           
        /// <summary>
        /// ITFバーコード出力
        /// </summary>
        private static CSItem ITFPrint(BarcodeCondition condition)
        {
            var fwLayout = condition.FFLayout;
            // Same as JANPrint except for the caption; keep the three builders in step.
            var barRay = fwLayout.Rays.Where((ray) => (ray.ray_flid == (int)FWLayoutBase.FlidDataType.ItemSetting && ray.ray_eda == 0)).Single();

            var itemAmr = new CSItem(
                "ITFコード出力",
                GetColumnKey(ConstItemLayoutIndex.BarCodeHead),	// 行方向＆列方向の桁は「ヘッダ」で固定
                barRay.ray_intg6,
                barRay.ray_intg7,
                barRay.ray_intg20,
                barRay.ray_intg21,
                "BarCode",
                null,
                2,
                2,
                "BarCode",
                0,
                0,
                1,
                1,
                0, 0,
                130, 230,
                true,
                0, //Applycondition
                "", "", 5,
                600, 7,
                OutputItemType.BarCode,
                barRay.ray_str1,
                barRay.ray_intg9,
                barRay.ray_intg8,
                barRay.ray_intg13 == 1 ? 0 : 1, 0, fwLayout.ColorMode);
            return itemAmr;
        }
        /// <summary>
        /// NW7バーコード出力
        /// </summary>
        private static CSItem NW7Print(BarcodeCondition condition)
        {
            var fwLayout = condition.FFLayout;
            // The row lookup and every CSItem argument match JANPrint and ITFPrint; only the
            // caption text differs.
            var barRay = fwLayout.Rays.Where((ray) => (ray.ray_flid == (int)FWLayoutBase.FlidDataType.ItemSetting && ray.ray_eda == 0)).Single();

            var itemAmr = new CSItem(
                "NW-7コード出力",
                GetColumnKey(ConstItemLayoutIndex.BarCodeHead),	// 行方向＆列方向の桁は「ヘッダ」で固定
                barRay.ray_intg6,
                barRay.ray_intg7,
                barRay.ray_intg20,
                barRay.ray_intg21,
                "BarCode",
                null,
                2,
                2,
                "BarCode",
                0,
                0,
                1,
                1,
                0, 0,
                130, 230,
                true,
                0, //Applycondition
                "", "", 5,
                600, 7,
                OutputItemType.BarCode,
                barRay.ray_str1,
                barRay.ray_intg9,
                barRay.ray_intg8,
                barRay.ray_intg13 == 1 ? 0 : 1, 0, fwLayout.ColorMode);
            return itemAmr;
        }
    }
}
