using TORMETO.Kon.BusinessEntity;
using TORMETO.OutputTools;

namespace TORMETO.Kon.Barcode
{
    /// <summary>
    /// 帳票出力ドキュメント
    /// </summary>
    public class C2B00OutputDocument : C2B00OutputDocumentBook
    {
        public C2B00OutputDocument(System.Collections.Generic.List<BERAY> beRAYCollection, BESysInfo sysInfo)
            : base(sysInfo)
        {
            this.SysInfo = sysInfo;
            this.BERAYCollection = beRAYCollection;
        }

        /// <summary>
        /// Price and rate fields come from RawData by item name, so each case label must match a
        /// RawData key; the base then handles Barcode and SyohinCode.
        /// </summary>
        protected override void SetDisplayValue(BEC2B00Output entity, DocumentContext context, BERAY ray)
        {
            if (entity == null)
            {
                return;
            }
            switch (context.Item.Name)
            {
                case "Barcode":
                    context.Item.Value = entity.TargetCode;
                    break;

                case "SyohinKomoku1":
                case "SyohinKomoku2":
                case "SyohinKomoku3":
                case "HyojunKakakuKomi":
                case "HyojunKakakuNuki":
                case "GenkaKomi":
                case "GenkaNuki":
                case "Baika1Komi":
                case "Baika1Nuki":
                case "Baika2Komi":
                case "Baika2Nuki":
                case "Baika3Komi":
                case "Baika3Nuki":
                case "Baika4Komi":
                case "Baika4Nuki":
                case "Baika5Komi":
                case "Baika5Nuki":
                case "ShireTankaKomi":
                case "ShireTankaNuki":
                case "Zeiritsu":
                    context.Item.Value = entity.RawData[context.Item.Name];
                    break;
            }

            base.SetDisplayValue(entity, context);
        }
    }
}
