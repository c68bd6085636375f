/*
 * Sample-output document for the screen preview. It marks its data as test data and, for the two
 * tax-rate items, shows a sample number built from the item's format, leaving every other item to
 * the label document's handling.
 */
using System.Collections.Generic;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.OutputTools;

namespace TORMETO.Kon.Barcode
{
    /// <summary>
    /// 画面プレビュー用出力ドキュメント(を流用したサンプル出力用ドキュメント)
    /// </summary>
    public class C2B00OutputDocumentTest : C2B00OutputDocument
    {
        public C2B00OutputDocumentTest(List<BERAY> beRAYCollection, BESysInfo sysInfo)
            : base (beRAYCollection, sysInfo)
        {
            IsTestData = true;
        }
        
        protected override void SetDisplayValue(BEC2B00Output entity, DocumentContext context, BERAY ray)
        {
            if(entity == null) {
                return;
            }

            if (context.Item.Name == "Zeiritsu" || context.Item.Name == "ShireZeiritsu")
            {
                // The format is cleared after building the sample text so it is not applied a
                // second time.
                context.Item.Value = TestOutputTool.GetFormatedNumberText(context.Item.Format);
                context.Item.Format = string.Empty;
                return;
            }
            
            base.SetDisplayValue(entity, context, ray);
        }
        private class StringSuffix
        {
            public const string Nuki = "(抜)";
            public const string Komi = "(込)";
            public const string PercentZenkaku = "％";
            public const string PercentHankaku = "%";
            public const string Iri = "入";
        }
	}
}
