/*
 * Reads rows of a text file into a list of BERAY records, and upgrades those records in place for
 * newer layout revisions according to the format type. Both import loops read line by line and
 * stop at the first row whose item count differs from ColumnCount or that the subclass's core
 * method rejects, returning a fixed error. Otherwise they return the reader's last error once
 * reading ends. Subclasses parse rows into the shared result list and call ToRev400, ToRev410 and
 * ConvertFromXToDX, which pick their rules from m_FormatType, ray_flid and ray_eda.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.ClientProxy;
using TORMETO.Kon.Tools;
using TORMETO.BaseFramework.TextFileTools;
using TORMETO.Kon.Common;

namespace TORMETO.Kon.Client.Format
{
    internal abstract class ImportBase
    {
        /// <summary>
        /// Set once in the constructor; the converters below read it to decide which ray_eda values
        /// they rewrite, and a format with no case in a rule leaves the record unchanged.
        /// </summary>
        protected FormatType m_FormatType;

        protected DataVersion DataVersion { get; }
        protected LayoutVersion LayoutVersion { get; }
        /// <summary>
        /// Exact number of items each row must have; a row with more or fewer items ends the import
        /// with an error before the core method sees it.
        /// </summary>
        protected abstract int ColumnCount { get; }

        internal ImportBase(FormatType formatType, DataVersion dataVersion, LayoutVersion layoutVersion)
        {
            this.m_FormatType = formatType;
            this.DataVersion = dataVersion;
            this.LayoutVersion = layoutVersion;
        }

        /// <summary>
        /// Static instances shared by all importers, so every failed call returns the same error
        /// object.
        /// </summary>
        internal static TextFileError ImportAllError = new TextFileError()
        {
            ErrorMessage = "フォームデータが不正です。\r\nインポート処理を中止しました。",
        };
        internal static TextFileError ImportFormError = new TextFileError
        {
            ErrorMessage = "指定されたファイルは正しいフォームデータファイルではありません。",
        };

        /// <summary>
        /// Loops until ReadLine returns false. Whatever ImportFormDataCore put into result for
        /// earlier rows is not undone when a later row fails.
        /// </summary>
        internal TextFileError ImportFormData(TextFileReader reader, ref List<BERAY> result)
        {
            while (reader.ReadLine())
            {
                if (reader.Items.Count != this.ColumnCount || !this.ImportFormDataCore(reader.Items, ref result))
                {
                    return ImportFormError;
                }
            }
            return reader.LastError;
        }

        /// <summary>
        /// Same loop as ImportFormData, but it forwards targetLayoutNo to the core method and
        /// reports ImportAllError instead of ImportFormError.
        /// </summary>
        internal TextFileError ImportAll(TextFileReader reader, int targetLayoutNo, ref List<BERAY> result)
        {
            while (reader.ReadLine())
            {
                if (reader.Items.Count != this.ColumnCount || !this.ImportAllCore(reader.Items, targetLayoutNo, ref result))
                {
                    return ImportAllError;
                }
            }
            return reader.LastError;
        }

        protected abstract bool ImportFormDataCore(List<TextItem> textItems, ref List<BERAY> result);
        protected abstract bool ImportAllCore(List<TextItem> textItems, int targetLayoutNo, ref List<BERAY> result);

        /// <summary>
        /// Left to subclasses to check the complete imported list; this class never calls it.
        /// </summary>
        internal abstract bool ValidateImportDataCore(List<BERAY> importData);

        /// <summary>
        /// Runs the quantity rule and then the title rule on the same record; both only change
        /// fields of ray.
        /// </summary>
        protected void ToRev400(BERAY ray)
        {
            this.ConvertIrisuHakosu(ray);
            this.ConvertSyohizei(ray);
        }

        private void ConvertIrisuHakosu(BERAY ray)
        {
            if (ray.ray_flid != 2)
            {
                return;
            }
            // Folds the 400, 700 and 1000 offset copies back onto one base number so a single rule
            // covers all of them: 508 becomes 108, 812 becomes 112, 1200 becomes 200. A value
            // reduced by an earlier check is below 400, so the later checks skip it.
            short eda = ray.ray_eda;
            if (400 <= eda && eda < 700)
            {
                eda -= 400;
            }
            if (700 <= eda && eda < 1000)
            {
                eda -= 700;
            }
            if (1000 <= eda)
            {
                eda -= 1000;
            }

            var necessary = false;
            var neccesaryKeisu = false;
            var necessaryHosu = false;

            // Each format has its own base numbers. Example: HR100 with ray_eda 1200 reduces to
            // 200, sets necessaryHosu, and ray_intg1 becomes 10.
            switch (this.m_FormatType)
            {
                case FormatType.HR100:
                    necessary = eda == 108;
                    neccesaryKeisu = eda == 109;
                    necessaryHosu = eda == 200;
                    break;
                case FormatType.HR200:
                    necessary = eda == 229;
                    neccesaryKeisu = eda == 230;
                    break;
                case FormatType.HR300:
                    necessary = eda == 108;
                    neccesaryKeisu = eda == 109;
                    necessaryHosu = eda == 200;
                    break;
                case FormatType.HR400:
                    necessary = eda == 34 || eda == 105;
                    neccesaryKeisu = eda == 35 || eda == 106;
                    break;
                case FormatType.HR500:
                    necessary = eda == 107;
                    neccesaryKeisu = eda == 108;
                    necessaryHosu = eda == 200;
                    break;
                case FormatType.SR100:
                    necessary = eda == 108;
                    neccesaryKeisu = eda == 109;
                    necessaryHosu = eda == 200;
                    break;
                case FormatType.SR200:
                    necessary = eda == 229;
                    neccesaryKeisu = eda == 230;
                    break;
                case FormatType.C1B00:
                    necessary = eda == 10;
                    break;
            }

            // Within each case above, no number sets more than one flag, so at most one of the two
            // assignments runs.
            if (necessary || neccesaryKeisu)
            {
                ray.ray_intg1 = 3 /* 数量 */;
            }
            if (necessaryHosu)
            {
                ray.ray_intg1 = 10 /* 端数 */;
            }
        }

        /// <summary>
        /// Unlike the quantity rule, this one does not reduce ray_eda, so only the exact numbers
        /// listed match. A null record returns unchanged.
        /// </summary>
        private void ConvertSyohizei(BERAY ray)
        {
            if (ray == null)
            {
                return;
            }

            if (this.m_FormatType == FormatType.C1B00 && ray.ray_flid == 2 && ray.ray_eda == 31)
            {
                ray.ray_intg1 = 13; //¥
            }
            // HR300 matches ray_flid 3 with 5, 15, 25 or 35, while HR100, HR500 and SR100 match 4,
            // 13, 22 or 31; matching records get the initial title and column settings.
            if (this.m_FormatType == FormatType.HR300 && ray.ray_flid == 3 && (ray.ray_eda == 5 || ray.ray_eda == 15 || ray.ray_eda == 25 || ray.ray_eda == 35))
            {
                this.InitializeTitleItem(ray);
            }
            if (this.m_FormatType == FormatType.HR100 || this.m_FormatType == FormatType.HR500 || this.m_FormatType == FormatType.SR100)
            {
                if (ray.ray_flid == 3 && (ray.ray_eda == 4 || ray.ray_eda == 13 || ray.ray_eda == 22 || ray.ray_eda == 31))
                {
                    this.InitializeTitleItem(ray);
                }
            }
        }

        private void InitializeTitleItem(BERAY ray)
        {
            ray.ray_str0 = Caption.InitialTitle.SyohizeiTouZeiritsubetsu;
            ray.ray_intg1 = 1; //"課税区分" からカラム設定は始まるため
            ray.ray_intg2 = 1;
        }

        protected void ToRev410(BERAY ray)
        {
            this.ConvertTaxInTotalTitle(ray);
        }

        /// <summary>
        /// For matching HR300 records, fixed texts replace whatever was imported in ray_str1 and
        /// ray_str2.
        /// </summary>
        private void ConvertTaxInTotalTitle(BERAY ray)
        {
            if (this.m_FormatType == FormatType.HR300 && ray.ray_flid == 3 && (ray.ray_eda == 4 || ray.ray_eda == 14 || ray.ray_eda == 24 || ray.ray_eda == 34))
            {
                ray.ray_str1 = "税込合計";
                ray.ray_str2 = "合　　計";
            }
        }

        /// <summary>
        /// The HR200/SR200 rules are guarded here. ConvertSeikyuShiharaiKingakuItem also checks the
        /// format itself because it is protected and can be called directly.
        /// </summary>
        protected void ConvertFromXToDX(BERAY ray)
        {
            this.ConvertFixItemPrintCondition1(ray);
            this.ConvertPageEdabanItemPrintCondition3(ray);
            if (this.m_FormatType == FormatType.HR200 || this.m_FormatType == FormatType.SR200)
            {
                this.ConvertNonyusakiMei(ray);
                this.ConvertSeikyuShiharaiKingakuItem(ray);
            }
            this.ConvertInvoiceItem(ray);
        }

        private void ConvertFixItemPrintCondition1(BERAY ray)
        {
            if (this.m_FormatType == FormatType.HR300 || this.m_FormatType == FormatType.HR500 || this.m_FormatType == FormatType.HR100 || this.m_FormatType == FormatType.SR100)
            {
                // Range(300, 60) yields 300 through 359. The offset copies, such as 700, are not
                // reduced here and do not match.
                if (ray.ray_flid == 2 && Enumerable.Contains(Enumerable.Range(300, 30 + 30), ray.ray_eda))
                {
                    ray.ray_intg5 = 1; //納品書印刷のみ出力しない
                }
            }
        }

        /// <summary>
        /// The base number depends on the format, and a record matches it or its 400, 700 or 1000
        /// offset copy. For example, HR100 checks 12, 412, 712 and 1012.
        /// </summary>
        private void ConvertPageEdabanItemPrintCondition3(BERAY ray)
        {
            int edabanOffset;

            if (this.m_FormatType == FormatType.HR300 || this.m_FormatType == FormatType.HR500 || this.m_FormatType == FormatType.HR200 || this.m_FormatType == FormatType.SR200)
            {
                edabanOffset = 11;
            }
            else if (this.m_FormatType == FormatType.HR100) {
                edabanOffset = 12;
            }
            else if (this.m_FormatType == FormatType.SR100)
            {
                edabanOffset = 4;
            }
            else {
                return;
            }

            if (ray.ray_flid == 2)
            {
                int[] edabans = { 
                    edabanOffset, 
                    edabanOffset + 400, 
                    edabanOffset + 700, 
                    edabanOffset + 1000 
                };

                // For a matching record, ray_intg13 is always overwritten: 1 when ray_str0
                // contains "Z", 0 otherwise.
                if (Enumerable.Contains(edabans, ray.ray_eda))
                {
                    ray.ray_intg13 = ray.ray_str0.Contains("Z") ? (short)1 : (short)0; //印刷条件③ を位置はずし→「詳細-Z」位置修正
                }
            }
        }

        private void ConvertNonyusakiMei(BERAY ray)
        {
            if (ray.ray_flid == 2)
            {
                // The four values are 280 plus each offset (400, 700, 1000), so no reduction is
                // needed.
                if (ray.ray_eda == 280 || ray.ray_eda == 680 || ray.ray_eda == 980 || ray.ray_eda == 1280)
                {
                    ray.ray_intg12 = 2; //納入先名様
                }
            }
        }

        protected void ConvertSeikyuShiharaiKingakuItem(BERAY ray)
        {
            if (this.m_FormatType != FormatType.HR200 && this.m_FormatType != FormatType.SR200)
            {
                return;
            }
            if (ray.ray_flid == 2)
            {
                // The lists hold the base values 104, 105 and 108 with each offset added. Only the
                // target fields change, and ray_intg19 and ray_intg20 keep their values.
                if (new int[] { 104, 105, 504, 505, 804, 805, 1104, 1105 }.Any(target => target == ray.ray_eda))
                {
                    ray.ray_intg21 = ray.ray_intg19; //請求金額
                }

                if (new int[] { 108, 508, 808, 1108 }.Any(target => target == ray.ray_eda))
                {
                    ray.ray_intg22 = ray.ray_intg20; //支払金額
                }
            }
        }

        protected void ConvertInvoiceItem(BERAY ray)
        {
            if (this.m_FormatType != FormatType.HR100 && this.m_FormatType != FormatType.HR300 && this.m_FormatType != FormatType.HR500 && this.m_FormatType != FormatType.SR100)
            {
                return;
            }
            if (ray.ray_flid == 2)
            {
                // Only this local copy is reduced, as in ConvertIrisuHakosu: 471 becomes 71, and
                // ray_eda itself keeps its offset.
                short eda = ray.ray_eda;
                if (400 <= eda && eda < 700)
                {
                    eda -= 400;
                }
                if (700 <= eda && eda < 1000)
                {
                    eda -= 700;
                }
                if (1000 <= eda)
                {
                    eda -= 1000;
                }

                // && binds tighter than ||, so each pair reads as a format and its number: HR100
                // 71, HR300 43, HR500 51, SR100 46.
                if (this.m_FormatType == FormatType.HR100 && eda == 71 || this.m_FormatType == FormatType.HR300 && eda == 43 || this.m_FormatType == FormatType.HR500 && eda == 51 || this.m_FormatType == FormatType.SR100 && eda == 46)
                {
                    ray.ray_intg12 = 2; //登録番号
                }

                if (this.m_FormatType == FormatType.HR100)
                {
                    // The shift is added to ray_eda, not to the reduced copy, so the offset is
                    // kept: 471 becomes 490 and 1072 becomes 1091. An HR100 record at base 71 gets
                    // both ray_intg12 = 2 above and this move.
                    if (eda == 71 || eda == 72) { ray.ray_eda += 19; } //軽減マーク を位置はずし→「詳細行」位置修正
                }
            }
        }
    }
}
