/*
 * Turns rows of a delimited text file, already split into TextItem lists, into BERAY records, then
 * checks that the collected set is complete. ImportFormDataCore keeps only the header row, with
 * its layout number and one string. ImportAllCore parses every column of a row whose layout number
 * matches the target, then passes it through the virtual ConvertRay before appending it. Both
 * import methods return false to reject a row, and true either to accept it or to skip it
 * silently. Afterwards, ValidateImportDataCore counts the gathered rows by ID and branch number,
 * and the number of title rows it requires depends on the format type.
 */
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework.TextFileTools;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.BusinessEntity;
using System.Linq;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// 取込(建設業形式)
    /// </summary>
    class ImportX : ImportBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal ImportX
            (
            FormatType formatType
            , DataVersion dataVersion
            , LayoutVersion layoutVersion
            )
            : base(formatType, dataVersion, layoutVersion)
        {

        }

        /// <summary>
        /// 取込カラム数を取得する
        /// </summary>
        protected override int ColumnCount
        {
            // The 57 columns are laid out as follows: index 0 is the ID, 1 the layout number, 2
            // the branch number, 3 to 42 are forty Int16 values, 43 to 52 are ten Int32 values and
            // 53 to 56 are four strings. A row must therefore supply all 57 items.
            get { return 57; }
        }

        /// <summary>
        /// タイトルレコード数を取得する
        /// </summary>
        private int TitleRecordCount
        {
            // This is how many rows with ID 3 ValidateImportDataCore requires, with branch numbers
            // 0 to count-1. A result of 0 (HR400, C1B00 or any unlisted type) makes the title
            // check pass with no such rows at all.
            get
            {
                switch (m_FormatType)
                {
                    case FormatType.HR100:
                        return 36;
                    case FormatType.HR200:
                        return 88;
                    case FormatType.HR300:
                        return 40;
                    case FormatType.HR400:
                        return 0;
                    case FormatType.HR500:
                        return 36;
                    case FormatType.SR100:
                        return 36;
                    case FormatType.SR200:
                        return 88;
                    case FormatType.C1B00:
                        return 0;
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// 帳票レイアウトマスタのインポートを行う
        /// </summary>
        /// <param name="textItems">インポートデータ</param>
        /// <param name="result">取込データ</param>
        protected override bool ImportFormDataCore
            (
            List<TextItem> textItems
            , ref List<BERAY> result
            )
        {
            short shtData;

            // A non-numeric ID, or one outside 0 to 4, rejects the row. IDs 1 to 4 pass this check
            // but add nothing below.
            if (!Int16.TryParse(textItems[0].Text, out shtData)
                || shtData < 0 || shtData > 4)
            {
                return false;
            }

            if (shtData == 0)
            {
                BERAY beRay = new BERAY();
                beRay.ray_flid = shtData;
                // shtData is reused here, now holding the layout number rather than the ID.
                if (!short.TryParse(textItems[1].Text, out shtData))
                {
                    return false;
                }
                beRay.ray_rayno = shtData;
                // No other column is parsed on this path, so malformed numeric fields in a header
                // row do not cause rejection here.
                beRay.ray_str0 = textItems[53].Text;
                result.Add(beRay);
            }

            return true;
        }

        /// <summary>
        /// マスタのインポートを行う
        /// </summary>
        /// <param name="textItems">マスターデータ</param>
        /// <param name="targetLayoutNo">取込対象の号数</param>
        /// <param name="result">取込データ</param>
        protected override bool ImportAllCore
            (
            List<TextItem> textItems
            , int targetLayoutNo
            , ref List<BERAY> result
            )
        {
            short shtData;
            // Rows with IDs 0 to 4 are all parsed by the same full 57-column layout.
            BERAY beRay = null;

            //チェック & セット

            //帳票ID
            if (Int16.TryParse(textItems[0].Text, out shtData) && shtData >= 0 && shtData <= 4)
            {
                beRay = new BERAY();

                beRay.ray_flid = shtData;
            }
            else
            {
                return false;
            }

            // Int16 accepts only -32768 to 32767, so a column holding 40000 makes its TryParse
            // fail and rejects the row.
            Int16 ray_rayno, ray_eda, ray_intg0, ray_intg1, ray_intg2, ray_intg3, ray_intg4, ray_intg5, ray_intg6, ray_intg7, ray_intg8, ray_intg9, ray_intg10, ray_intg11, ray_intg12, ray_intg13, ray_intg14, ray_intg15, ray_intg16, ray_intg17, ray_intg18, ray_intg19, ray_intg20, ray_intg21, ray_intg22, ray_intg23, ray_intg24, ray_intg25, ray_intg26, ray_intg27, ray_intg28, ray_intg29, ray_intg30, ray_intg31, ray_intg32, ray_intg33, ray_intg34, ray_intg35, ray_intg36, ray_intg37, ray_intg38, ray_intg39;
            Int32 ray_lng0, ray_lng1, ray_lng2, ray_lng3, ray_lng4, ray_lng5, ray_lng6, ray_lng7, ray_lng8, ray_lng9;

            // The || chain stops at the first failed parse. Every row is fully validated before
            // the layout-number filter below, so a malformed row belonging to another layout still
            // returns false.
            if (!Int16.TryParse(textItems[1].Text, out ray_rayno)
                || !Int16.TryParse(textItems[2].Text, out ray_eda)
                || !Int16.TryParse(textItems[3].Text, out ray_intg0)
                || !Int16.TryParse(textItems[4].Text, out ray_intg1)
                || !Int16.TryParse(textItems[5].Text, out ray_intg2)
                || !Int16.TryParse(textItems[6].Text, out ray_intg3)
                || !Int16.TryParse(textItems[7].Text, out ray_intg4)
                || !Int16.TryParse(textItems[8].Text, out ray_intg5)
                || !Int16.TryParse(textItems[9].Text, out ray_intg6)
                || !Int16.TryParse(textItems[10].Text, out ray_intg7)
                || !Int16.TryParse(textItems[11].Text, out ray_intg8)
                || !Int16.TryParse(textItems[12].Text, out ray_intg9)
                || !Int16.TryParse(textItems[13].Text, out ray_intg10)
                || !Int16.TryParse(textItems[14].Text, out ray_intg11)
                || !Int16.TryParse(textItems[15].Text, out ray_intg12)
                || !Int16.TryParse(textItems[16].Text, out ray_intg13)
                || !Int16.TryParse(textItems[17].Text, out ray_intg14)
                || !Int16.TryParse(textItems[18].Text, out ray_intg15)
                || !Int16.TryParse(textItems[19].Text, out ray_intg16)
                || !Int16.TryParse(textItems[20].Text, out ray_intg17)
                || !Int16.TryParse(textItems[21].Text, out ray_intg18)
                || !Int16.TryParse(textItems[22].Text, out ray_intg19)
                || !Int16.TryParse(textItems[23].Text, out ray_intg20)
                || !Int16.TryParse(textItems[24].Text, out ray_intg21)
                || !Int16.TryParse(textItems[25].Text, out ray_intg22)
                || !Int16.TryParse(textItems[26].Text, out ray_intg23)
                || !Int16.TryParse(textItems[27].Text, out ray_intg24)
                || !Int16.TryParse(textItems[28].Text, out ray_intg25)
                || !Int16.TryParse(textItems[29].Text, out ray_intg26)
                || !Int16.TryParse(textItems[30].Text, out ray_intg27)
                || !Int16.TryParse(textItems[31].Text, out ray_intg28)
                || !Int16.TryParse(textItems[32].Text, out ray_intg29)
                || !Int16.TryParse(textItems[33].Text, out ray_intg30)
                || !Int16.TryParse(textItems[34].Text, out ray_intg31)
                || !Int16.TryParse(textItems[35].Text, out ray_intg32)
                || !Int16.TryParse(textItems[36].Text, out ray_intg33)
                || !Int16.TryParse(textItems[37].Text, out ray_intg34)
                || !Int16.TryParse(textItems[38].Text, out ray_intg35)
                || !Int16.TryParse(textItems[39].Text, out ray_intg36)
                || !Int16.TryParse(textItems[40].Text, out ray_intg37)
                || !Int16.TryParse(textItems[41].Text, out ray_intg38)
                || !Int16.TryParse(textItems[42].Text, out ray_intg39)
                || !Int32.TryParse(textItems[43].Text, out ray_lng0)
                || !Int32.TryParse(textItems[44].Text, out ray_lng1)
                || !Int32.TryParse(textItems[45].Text, out ray_lng2)
                || !Int32.TryParse(textItems[46].Text, out ray_lng3)
                || !Int32.TryParse(textItems[47].Text, out ray_lng4)
                || !Int32.TryParse(textItems[48].Text, out ray_lng5)
                || !Int32.TryParse(textItems[49].Text, out ray_lng6)
                || !Int32.TryParse(textItems[50].Text, out ray_lng7)
                || !Int32.TryParse(textItems[51].Text, out ray_lng8)
                || !Int32.TryParse(textItems[52].Text, out ray_lng9))
            {
                return false;
            }

            //指定した号数と異なる場合
            if (ray_rayno != targetLayoutNo)
            {
                // Rows for other layout numbers count as success but add nothing; the BERAY
                // created above is simply dropped.
                return true;
            }

            //Import
            beRay.ray_rayno = ray_rayno;
            beRay.ray_eda = ray_eda;
            beRay.ray_intg0 = ray_intg0;
            beRay.ray_intg1 = ray_intg1;
            beRay.ray_intg2 = ray_intg2;
            beRay.ray_intg3 = ray_intg3;
            beRay.ray_intg4 = ray_intg4;
            beRay.ray_intg5 = ray_intg5;
            beRay.ray_intg6 = ray_intg6;
            beRay.ray_intg7 = ray_intg7;
            beRay.ray_intg8 = ray_intg8;
            beRay.ray_intg9 = ray_intg9;
            beRay.ray_intg10 = ray_intg10;
            beRay.ray_intg11 = ray_intg11;
            beRay.ray_intg12 = ray_intg12;
            beRay.ray_intg13 = ray_intg13;
            beRay.ray_intg14 = ray_intg14;
            beRay.ray_intg15 = ray_intg15;
            beRay.ray_intg16 = ray_intg16;
            beRay.ray_intg17 = ray_intg17;
            beRay.ray_intg18 = ray_intg18;
            beRay.ray_intg19 = ray_intg19;
            beRay.ray_intg20 = ray_intg20;
            beRay.ray_intg21 = ray_intg21;
            beRay.ray_intg22 = ray_intg22;
            beRay.ray_intg23 = ray_intg23;
            beRay.ray_intg24 = ray_intg24;
            beRay.ray_intg25 = ray_intg25;
            beRay.ray_intg26 = ray_intg26;
            beRay.ray_intg27 = ray_intg27;
            beRay.ray_intg28 = ray_intg28;
            beRay.ray_intg29 = ray_intg29;
            beRay.ray_intg30 = ray_intg30;
            beRay.ray_intg31 = ray_intg31;
            beRay.ray_intg32 = ray_intg32;
            beRay.ray_intg33 = ray_intg33;
            beRay.ray_intg34 = ray_intg34;
            beRay.ray_intg35 = ray_intg35;
            beRay.ray_intg36 = ray_intg36;
            beRay.ray_intg37 = ray_intg37;
            beRay.ray_intg38 = ray_intg38;
            beRay.ray_intg39 = ray_intg39;
            beRay.ray_lng0 = ray_lng0;
            beRay.ray_lng1 = ray_lng1;
            beRay.ray_lng2 = ray_lng2;
            beRay.ray_lng3 = ray_lng3;
            beRay.ray_lng4 = ray_lng4;
            beRay.ray_lng5 = ray_lng5;
            beRay.ray_lng6 = ray_lng6;
            beRay.ray_lng7 = ray_lng7;
            beRay.ray_lng8 = ray_lng8;
            beRay.ray_lng9 = ray_lng9;

            // The four text columns are copied unchecked, so empty strings are kept as they are.
            beRay.ray_str0 = textItems[53].Text;
            beRay.ray_str1 = textItems[54].Text;
            beRay.ray_str2 = textItems[55].Text;
            beRay.ray_font = textItems[56].Text;

            // Subclasses can replace this step; ImportDX, for example, applies only its own amount
            // conversion.
            beRay = ConvertRay(beRay);

            // The list is only appended to, never replaced or cleared, so rows accumulate across
            // calls.
            result.Add(beRay);

            return true;
        }

        /// <summary>
        /// 変換する
        /// </summary>
        protected virtual BERAY ConvertRay(BERAY beRay)
        {
            // X移行対応
            if (this.LayoutVersion == LayoutVersion.Undefined
                || this.LayoutVersion == LayoutVersion.Standard
                || this.LayoutVersion == LayoutVersion.Rev2)
            {
                // Undefined, Standard and Rev2 go through ToRev400 here and then through ToRev410
                // below, in that order.
                this.ToRev400(beRay);
            }

            // DX移行対応
            if (this.LayoutVersion == LayoutVersion.Undefined
                || this.LayoutVersion == LayoutVersion.Standard
                || this.LayoutVersion == LayoutVersion.Rev2
                || this.LayoutVersion == LayoutVersion.Rev3)
            {
                // Rev3 reaches only this step. Any other layout version skips both version steps
                // and goes straight to ConvertFromXToDX.
                this.ToRev410(beRay);
            }

            // This runs for every layout version.
            this.ConvertFromXToDX(beRay);

            return beRay;
        }

        /// <summary>
        /// インポートしたデータであるか
        /// </summary>
        /// <param name="importData"></param>
        internal override bool ValidateImportDataCore(List<BERAY> importData)
        {
            // ヘッダ行がちょうど１つでない
            if (importData.Count((beRay) => { return beRay.ray_flid == 0; }) != 1)
            {
                return false;
            }

            // 明細行が揃っていない
            for (int i = 0; i < 60; ++i)
            {
                // Rows with ID 1 need exactly one row for each branch number 0 to 59; a missing or
                // duplicated branch fails. Branch numbers of 60 or more, and rows with IDs 2 and
                // 4, are not checked. The lambda captures i, but Count evaluates it at once, so
                // each pass sees the current value.
                if (importData.Count((beRay) => { return beRay.ray_flid == 1 && beRay.ray_eda == i; }) != 1)
                {
                    return false;
                }
            }

            // タイトル行が揃っていない
            for (int i = 0; i < TitleRecordCount; ++i)
            {
                // For HR200, for example, this requires exactly one ID-3 row for each branch
                // number 0 to 87.
                if (importData.Count((beRay) => { return beRay.ray_flid == 3 && beRay.ray_eda == i; }) != 1)
                {
                    return false;
                }
            }

            // Rows beyond the required ones are tolerated, as long as no required key appears
            // twice.
            return true;
        }
    }
}
