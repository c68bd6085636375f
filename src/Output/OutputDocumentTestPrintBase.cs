/*
 * Base for test-print documents. It marks its output as test data and keeps the lot option and
 * BERAY rows it is given. For each item it first turns an image name into the value, then lets
 * SetTestText change the item before the base OnBeginItem runs.
 */
using System;
using System.Collections.Generic;
using TORMETO.Kon.Tools;
using TORMETO.OutputTools;
using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;

namespace TORMETO.Kon.Client.Format.Output
{
    /// <summary>
    /// OutputDocumentTestPrintの基底クラスです。
    /// </summary>
    internal class OutputDocumentTestPrintBase : OutputDocument
    {
        /// <summary>RAYCollection</summary>
        protected List<BERAY> m_BERAYCollection;

        /// <summary>ロットオプション</summary>
        protected TORMETO.Kon.BusinessEntity.OnOffType LotOption
        {
            get;
            private set;
        }

        public OutputDocumentTestPrintBase(TORMETO.Kon.BusinessEntity.OnOffType lotOption, List<BERAY> beRayCollection)
        {
            this.LotOption = lotOption;
            this.m_BERAYCollection = beRayCollection;

            this.IsTestData = true;
        }

        protected BERAY GetRay(Int32 eda)
        {
            // Same lookup rule as the form base: the first row with ray_flid 2 and the given
            // ray_eda, or null.
            return this.m_BERAYCollection.Find(ray => ray.ray_flid == 2 && ray.ray_eda == eda);
        }

        protected override void OnBeginItem(DocumentContext context)
        {
            // 会社ロゴ
            if (!string.IsNullOrEmpty(context.Item.ImageName))
            {
                context.Item.Value = context.Item.ImageName;
                context.Item.ImageSizeMode = ImageSizeMode.AutoSize;
            }

            // Runs after the logo handling, so an override sees the image value and may replace
            // it. The base version does nothing.
            this.SetTestText(context.Item);

            base.OnBeginItem(context);
        }

        protected virtual void SetTestText(ItemContext item)
        {
        }
    }
}
