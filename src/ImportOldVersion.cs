/*
 * Converts rows of the old-version input format into BERAY records of the current form-settings
 * layout. ImportAllCore parses one row of TextItems into a BERAYOld and keeps it only when its
 * layout number matches the target. It then walks the row through a fixed chain of version steps:
 * Seven, SevenVersion2Revision4, EightVersion1, EightVersion2, NineVersion2 and finally KonX. The
 * chain starts at whichever step matches DataVersion. Each step may renumber or drop item rows
 * (flid 2) by format type, and each advances the shared field m_TempDataVersion, which is what
 * lets the next step run. The finished record passes through the base class's ToRev400, ToRev410
 * and ConvertFromXToDX before it is added; ImportFormDataCore collects only header rows, and
 * ValidateImportDataCore checks row counts in the converted list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TORMETO.BaseFramework;
using TORMETO.BaseFramework.TextFileTools;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// 旧バージョンの入力形式から帳票設定情報への変換を行います。
    /// </summary>
    class ImportOldVersion : ImportBase
    {
        #region メンバ

        /// <summary>
        /// The version the row now being converted has reached. ImportAllCore seeds it from
        /// DataVersion for every row, and each Convert method sets it to the next version, so the
        /// sequence of ifs in ImportAllCore runs every later step in turn. ImportAllCore also reads
        /// it at the end to tell whether a KonX record was produced. Because it is an instance
        /// field, only one row can be in conversion at a time.
        /// </summary>
        private DataVersion m_TempDataVersion;//格納されている旧バージョンの旧版

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 旧バージョンの入力形式から帳票設定情報への変換を行うクラスのインスタンスを初期化します。
        /// </summary>
        internal ImportOldVersion(FormatType formatType, DataVersion dataVersion,
            LayoutVersion layoutVersion)
            : base(formatType, dataVersion, layoutVersion)
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 記録行の各記録要素の数を取得します。
        /// </summary>
        protected override int ColumnCount
        {
            get
            {
                // Number of text columns in one row for each old format. ImportAllCore reads three
                // key columns, then the intg columns, then lng0..lng4, then str. For HR100 that is
                // 3 + 21 + 5 = 29 columns, so str sits at index 29 = 31 - 2. HR200 and SR200 add
                // intg21..intg27, which puts str at 36 = 38 - 2. HR300 stops at intg18, which puts
                // str at 27 = 29 - 2. In every format one further column follows str, and no
                // method here reads it.
                switch (base.m_FormatType)
                {
                    case FormatType.HR100: return 31;
                    case FormatType.HR200: return 38;
                    case FormatType.HR300: return 29;
                    case FormatType.HR400: return 31;
                    case FormatType.HR500: return 31;
                    case FormatType.SR100: return 31;
                    case FormatType.SR200: return 38;
                    // Any format type other than these seven throws a plain Exception, both here
                    // and in TitleRecordCount.
                    default: throw new Exception();
                }
            }
        }

        /// <summary>
        /// タイトル行の数を取得します。
        /// </summary>
        private int TitleRecordCount
        {
            get
            {
                // Number of title rows (flid 3) that a complete converted layout must hold; only
                // ValidateImportDataCore uses it. HR400 needs none, which matches ToXFlid3
                // dropping every HR400 flid 3 row, so an HR400 list passes this part of the check
                // with no title rows at all.
                switch (m_FormatType)
                {
                    case FormatType.HR100: return 36;
                    case FormatType.HR200: return 88;
                    case FormatType.HR300: return 40;
                    case FormatType.HR400: return 0;
                    case FormatType.HR500: return 36;
                    case FormatType.SR100: return 36;
                    case FormatType.SR200: return 88;
                    default: throw new Exception();
                }
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 変換した帳票設定情報を検証します。
        /// </summary>
        internal override bool ValidateImportDataCore(List<BERAY> importData)
        {
            // The converted list must hold exactly one header row (flid 0). Having none fails, and
            // so does having two, for example when two rows of the same layout were imported.
            int count = importData.Count(beRay => beRay.ray_flid == 0);
            if (count != 1)
            {
                return false;
            }

            // Every eda from 0 to 59 needs exactly one flid 1 row. Rows with an eda of 60 or more,
            // or a negative eda, are never counted, so they neither fail the check nor satisfy it.
            for (int i = 0; i < 60; i++)
            {
                count = importData.Count(beRay => beRay.ray_flid == 1 && beRay.ray_eda == i);
                if (count != 1)
                {
                    return false;
                }
            }

            // Title rows (flid 3) follow the same rule over eda 0 .. TitleRecordCount - 1; for
            // HR400 this loop runs zero times. Item rows (flid 2) and flid 4 rows are not checked
            // at all.
            for (int i = 0; i < TitleRecordCount; i++)
            {
                count = importData.Count(beRay => beRay.ray_flid == 3 && beRay.ray_eda == i);
                if (count != 1)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 帳票設定情報を取り込みます。
        /// </summary>
        /// <param name="textItems">データ形式のテキストファイルを解析した各データアイテム群</param>
        /// <param name="result">作成した帳票設定情報リスト</param>
        /// <returns>本メソッドが成功したらTrue、そうでないならFalse。</returns>
        protected override bool ImportFormDataCore(List<TextItem> textItems, ref List<BERAY> result)
        {
            short flid = 0;
            // The first column must parse as a short from 0 to 4. Any other value makes the whole
            // call fail, even though only flid 0 rows are used below.
            if (!short.TryParse(textItems[0].Text, out flid) || flid < 0 || 4 < flid)
            {
                return false;
            }
            else
            {
                // Only the header row yields a record in this pass. It holds ray_flid, ray_rayno
                // and ray_str0; every other BERAY field keeps its default.
                if (flid == 0)
                {
                    BERAY beRay = new BERAY();
                    beRay.ray_flid = flid;

                    short no = 0;
                    // The layout number in column 1 is right-trimmed and must parse as a short,
                    // otherwise the call fails.
                    if (!short.TryParse(textItems[1].Text.TrimEnd(), out no))
                    {
                        return false;
                    }
                    beRay.ray_rayno = no;

                    // The text is taken from the same column that ImportAllCore reads str from,
                    // ColumnCount - 2 (29 for HR100, 36 for HR200, 27 for HR300). Trailing blanks
                    // are removed, and no version step or length cut is applied, unlike ToXFlid0,
                    // which keeps only 28 characters.
                    beRay.ray_str0 = textItems[this.ColumnCount - 2].Text.TrimEnd();

                    result.Add(beRay);
                }

                // Rows with flid 1 to 4 end here as a success without adding anything.
                return true;
            }
        }

        /// <summary>
        /// 指定した帳票レイアウトの帳票設定情報を取り込みます。
        /// </summary>
        /// <param name="textItems">データ形式のテキストファイルを解析した各データアイテム群</param>
        /// <param name="result">作成した帳票設定情報リスト</param>
        /// <returns>本メソッドが成功したらTrue、そうでないならFalse。</returns>
        protected override bool ImportAllCore(List<TextItem> textItems, int targetLayoutNo, ref List<BERAY> result)
        {
            // Every numeric column is parsed into these locals before anything is built, so a bad
            // column in any row fails the call. Columns that the current format does not carry
            // keep the default 0 and are copied into BERAYOld as 0.
            short flid = 0;
            short rayno = 0;
            short eda = 0;
            short intg0 = 0;
            short intg1 = 0;
            short intg2 = 0;
            short intg3 = 0;
            short intg4 = 0;
            short intg5 = 0;
            short intg6 = 0;
            short intg7 = 0;
            short intg8 = 0;
            short intg9 = 0;
            short intg10 = 0;
            short intg11 = 0;
            short intg12 = 0;
            short intg13 = 0;
            short intg14 = 0;
            short intg15 = 0;
            short intg16 = 0;
            short intg17 = 0;
            short intg18 = 0;
            short intg19 = 0;
            short intg20 = 0;
            short intg21 = 0;
            short intg22 = 0;
            short intg23 = 0;
            short intg24 = 0;
            short intg25 = 0;
            short intg26 = 0;
            short intg27 = 0;
            int lng0 = 0;
            int lng1 = 0;
            int lng2 = 0;
            int lng3 = 0;
            int lng4 = 0;
            string str = string.Empty;
            int index = 0;

            // Columns are consumed strictly left to right through index, so the order of these
            // parses must match the column layout described at ColumnCount. Each column is
            // right-trimmed, and any column that does not parse as a short returns false.
            if (!short.TryParse(textItems[index++].Text.TrimEnd(), out flid))
            {
                return false;
            }
            if (!short.TryParse(textItems[index++].Text.TrimEnd(), out rayno))
            {
                return false;
            }
            if (!short.TryParse(textItems[index++].Text.TrimEnd(), out eda))
            {
                return false;
            }
            if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg0))
            {
                return false;
            }
            if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg1))
            {
                return false;
            }
            if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg2))
            {
                return false;
            }
            if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg3))
            {
                return false;
            }
            if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg4))
            {
                return false;
            }
            if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg5))
            {
                return false;
            }
            if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg6))
            {
                return false;
            }
            if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg7))
            {
                return false;
            }
            if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg8))
            {
                return false;
            }
            if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg9))
            {
                return false;
            }
            if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg10))
            {
                return false;
            }
            if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg11))
            {
                return false;
            }
            if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg12))
            {
                return false;
            }
            if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg13))
            {
                return false;
            }
            if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg14))
            {
                return false;
            }
            if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg15))
            {
                return false;
            }
            if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg16))
            {
                return false;
            }
            if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg17))
            {
                return false;
            }
            if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg18))
            {
                return false;
            }

            // HR300 rows end after intg18, so intg19 and later stay 0 for it. HR200 and SR200 rows
            // carry seven more columns, intg21 to intg27, that no other format has.
            if (m_FormatType != FormatType.HR300)
            {
                if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg19))
                {
                    return false;
                }
                if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg20))
                {
                    return false;
                }

                if (m_FormatType == FormatType.HR200 || m_FormatType == FormatType.SR200)
                {
                    if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg21))
                    {
                        return false;
                    }
                    if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg22))
                    {
                        return false;
                    }
                    if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg23))
                    {
                        return false;
                    }
                    if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg24))
                    {
                        return false;
                    }
                    if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg25))
                    {
                        return false;
                    }
                    if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg26))
                    {
                        return false;
                    }
                    if (!short.TryParse(textItems[index++].Text.TrimEnd(), out intg27))
                    {
                        return false;
                    }
                }
            }

            // lng0..lng4 are parsed as int. They start right after the last intg column: index 22
            // for HR300, 24 for HR100, HR400, HR500 and SR100, and 31 for HR200 and SR200.
            if (!int.TryParse(textItems[index++].Text.TrimEnd(), out lng0))
            {
                return false;
            }
            if (!int.TryParse(textItems[index++].Text.TrimEnd(), out lng1))
            {
                return false;
            }
            if (!int.TryParse(textItems[index++].Text.TrimEnd(), out lng2))
            {
                return false;
            }
            if (!int.TryParse(textItems[index++].Text.TrimEnd(), out lng3))
            {
                return false;
            }
            if (!int.TryParse(textItems[index++].Text.TrimEnd(), out lng4))
            {
                return false;
            }

            // index now equals ColumnCount - 2. The str column is not parsed, only right-trimmed.
            str = textItems[index].Text.TrimEnd();

            // Rows of other layouts return success, but only after every column has parsed, so a
            // malformed row in any layout still aborts the import.
            if (rayno != targetLayoutNo)
            {
                return true;
            }

            // BERAYOld keeps the row in its old column order, so the version steps can edit eda,
            // intg and str before ToXFlid maps them onto BERAY fields.
            BERAYOld old = new BERAYOld();
            old.flid = flid;
            old.rayno = rayno;
            old.eda = eda;
            old.intg0 = intg0;
            old.intg1 = intg1;
            old.intg2 = intg2;
            old.intg3 = intg3;
            old.intg4 = intg4;
            old.intg5 = intg5;
            old.intg6 = intg6;
            old.intg7 = intg7;
            old.intg8 = intg8;
            old.intg9 = intg9;
            old.intg10 = intg10;
            old.intg11 = intg11;
            old.intg12 = intg12;
            old.intg13 = intg13;
            old.intg14 = intg14;
            old.intg15 = intg15;
            old.intg16 = intg16;
            old.intg17 = intg17;
            old.intg18 = intg18;
            old.intg19 = intg19;
            old.intg20 = intg20;
            old.intg21 = intg21;
            old.intg22 = intg22;
            old.intg23 = intg23;
            old.intg24 = intg24;
            old.intg25 = intg25;
            old.intg26 = intg26;
            old.intg27 = intg27;
            old.lng0 = lng0;
            old.lng1 = lng1;
            old.lng2 = lng2;
            old.lng3 = lng3;
            old.lng4 = lng4;
            old.str = str;

            // Start the chain at the stored data version. The following checks are separate ifs,
            // not else-ifs: each step sets m_TempDataVersion to the next version. A Seven row
            // therefore runs all four old-format steps plus the KonX mapping, while a NineVersion2
            // row runs only the last.
            m_TempDataVersion = this.DataVersion;

            if (m_TempDataVersion == DataVersion.Seven)
            {
                this.ConvertFrom7To7V2R4(ref old);
                // A null old after a step means the row has no place in the newer layout. The row
                // is dropped and the call still succeeds; the later steps do not run.
                if (old == null)
                {
                    return true;
                }
            }

            if (m_TempDataVersion == DataVersion.SevenVersion2Revision4)
            {
                this.ConvertFrom7V2R4To8V1(ref old);
                if (old == null)
                {
                    return true;
                }
            }

            if (m_TempDataVersion == DataVersion.EightVersion1)
            {
                this.ConvertFrom8V1To8V2(ref old);
                if (old == null)
                {
                    return true;
                }
            }

            if (m_TempDataVersion == DataVersion.EightVersion2)
            {
                this.ConvertFrom8V2To9V2(ref old);
                if (old == null)
                {
                    return true;
                }
            }

            if (m_TempDataVersion == DataVersion.NineVersion2)
            {
                // ConvertFrom9V2ToX returns null either for a dropped row or for a flid outside 0
                // to 4. Every record that survives gets ToRev400, ToRev410 and ConvertFromXToDX
                // applied in that order, and only then is it added to result.
                BERAY newRAY = this.ConvertFrom9V2ToX(old);
                if (newRAY != null)
                {
                    this.ToRev400(newRAY);
                    this.ToRev410(newRAY);
                    this.ConvertFromXToDX(newRAY);
                    result.Add(newRAY);
                }
            }

            // Success requires that the chain reached KonX. A flid outside 0 to 4 leaves the
            // version at NineVersion2 and fails here. A row dropped inside ToXFlid2 or ToXFlid3
            // has already set KonX, so it succeeds without adding anything.
            if (m_TempDataVersion != DataVersion.KonX)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Renumbers item rows (flid 2) from the Seven layout. For each format, a contiguous span
        /// of eda values is cut into ranges: some are removed by setting old to null, and the rest
        /// are shifted so that each lands on its own block starting at a multiple of 100. Only one
        /// branch runs per call, and eda is tested before it changes, so a shifted value is never
        /// matched again. Values outside the span, and every row of HR400, HR500 and SR200, pass
        /// unchanged.
        /// </summary>
        private void ConvertFrom7To7V2R4(ref BERAYOld old)
        {
            if (old.flid == 2)
            {
                switch (m_FormatType)
                {
                    case FormatType.HR100:
                        // Enumerable.Range(start, count) covers start .. start + count - 1, so the
                        // HR100 tests cover 54..479 without gaps or overlaps. Example: eda 60 lies
                        // in Range(59, 26), which is 59..84, and becomes 60 + 41 = 101. Eda 56
                        // lies in 54..58 and is dropped. Eda 30 matches nothing and stays 30. The
                        // kept ranges land on 100..125, 200..208, 300..359, 400..453, 500..525,
                        // 600..608, 700..753, 800..825, 900..908, 1000..1053, 1100..1125 and
                        // 1200..1208.
                        if (Enumerable.Contains(Enumerable.Range(54, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(59, 26), old.eda))
                        {
                            old.eda += 41;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(85, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(90, 9), old.eda))
                        {
                            old.eda += 110;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(99, 6), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(105, 60), old.eda))
                        {
                            old.eda += 195;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(165, 54), old.eda))
                        {
                            old.eda += 235;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(219, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(224, 26), old.eda))
                        {
                            old.eda += 276;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(250, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(255, 9), old.eda))
                        {
                            old.eda += 345;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(264, 6), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(270, 54), old.eda))
                        {
                            old.eda += 430;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(324, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(329, 26), old.eda))
                        {
                            old.eda += 471;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(355, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(360, 9), old.eda))
                        {
                            old.eda += 540;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(369, 6), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(375, 54), old.eda))
                        {
                            old.eda += 625;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(429, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(434, 26), old.eda))
                        {
                            old.eda += 666;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(460, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(465, 9), old.eda))
                        {
                            old.eda += 735;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(474, 6), old.eda))
                        {
                            old = null;
                        }
                        break;
                    case FormatType.HR200:
                        // HR200 covers 27..479 with more, narrower ranges. Examples: 32..41 go to
                        // 100..109, 61..88 to 220..247, 94..99 to 280..285 and 105..164 to
                        // 300..359. The 5-wide ranges between them are dropped, and values below
                        // 27 stay as they are.
                        if (Enumerable.Contains(Enumerable.Range(27, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(32, 10), old.eda))
                        {
                            old.eda += 68;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(42, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(47, 9), old.eda))
                        {
                            old.eda += 153;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(56, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(61, 28), old.eda))
                        {
                            old.eda += 159;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(89, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(94, 6), old.eda))
                        {
                            old.eda += 186;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(100, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(105, 60), old.eda))
                        {
                            old.eda += 195;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(165, 27), old.eda))
                        {
                            old.eda += 235;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(192, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(197, 10), old.eda))
                        {
                            old.eda += 303;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(207, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(212, 9), old.eda))
                        {
                            old.eda += 388;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(221, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(226, 28), old.eda))
                        {
                            old.eda += 394;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(254, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(259, 6), old.eda))
                        {
                            old.eda += 421;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(265, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(270, 27), old.eda))
                        {
                            old.eda += 430;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(297, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(302, 10), old.eda))
                        {
                            old.eda += 498;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(312, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(317, 9), old.eda))
                        {
                            old.eda += 583;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(326, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(331, 28), old.eda))
                        {
                            old.eda += 589;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(359, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(364, 6), old.eda))
                        {
                            old.eda += 616;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(370, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(375, 27), old.eda))
                        {
                            old.eda += 625;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(402, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(407, 10), old.eda))
                        {
                            old.eda += 693;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(417, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(422, 9), old.eda))
                        {
                            old.eda += 778;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(431, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(436, 28), old.eda))
                        {
                            old.eda += 784;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(464, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(469, 6), old.eda))
                        {
                            old.eda += 811;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(475, 5), old.eda))
                        {
                            old = null;
                        }
                        break;
                    case FormatType.HR300:
                        // HR300 eda 0 to 35 leave the switch untouched through this early break.
                        // From 36 on, the same pattern applies: eda 41 becomes 41 + 59 = 100 and
                        // eda 91 becomes 91 + 209 = 300. The ranges 36..40 and 419..423 are
                        // dropped, and values above 423 stay.
                        if (Enumerable.Contains(Enumerable.Range(0, 36), old.eda))
                        {
                            break;
                        }
                        if (Enumerable.Contains(Enumerable.Range(36, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(41, 29), old.eda))
                        {
                            old.eda += 59;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(70, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(75, 11), old.eda))
                        {
                            old.eda += 125;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(86, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(91, 60), old.eda))
                        {
                            old.eda += 209;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(151, 36), old.eda))
                        {
                            old.eda += 249;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(187, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(192, 29), old.eda))
                        {
                            old.eda += 308;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(221, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(226, 11), old.eda))
                        {
                            old.eda += 374;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(237, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(242, 36), old.eda))
                        {
                            old.eda += 458;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(278, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(283, 29), old.eda))
                        {
                            old.eda += 517;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(312, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(317, 11), old.eda))
                        {
                            old.eda += 583;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(328, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(333, 36), old.eda))
                        {
                            old.eda += 667;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(369, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(374, 29), old.eda))
                        {
                            old.eda += 726;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(403, 5), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(408, 11), old.eda))
                        {
                            old.eda += 792;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(419, 5), old.eda))
                        {
                            old = null;
                        }
                        break;
                    case FormatType.SR100:
                        // SR100 drops single values such as 26, 49, 144 and 167, and two-wide
                        // ranges such as 56..57. Example: eda 27 becomes 27 + 73 = 100 and eda 58
                        // becomes 58 + 242 = 300. Values below 26 and above 291 stay.
                        if (old.eda == 26)
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(27, 22), old.eda))
                        {
                            old.eda += 73;
                        }
                        else if (old.eda == 49)
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(50, 6), old.eda))
                        {
                            old.eda += 150;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(56, 2), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(58, 60), old.eda))
                        {
                            old.eda += 242;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(118, 26), old.eda))
                        {
                            old.eda += 282;
                        }
                        else if (old.eda == 144)
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(145, 22), old.eda))
                        {
                            old.eda += 355;
                        }
                        else if (old.eda == 167)
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(168, 6), old.eda))
                        {
                            old.eda += 432;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(174, 2), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(176, 26), old.eda))
                        {
                            old.eda += 524;
                        }
                        else if (old.eda == 202)
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(203, 22), old.eda))
                        {
                            old.eda += 597;
                        }
                        else if (old.eda == 225)
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(226, 6), old.eda))
                        {
                            old.eda += 674;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(232, 2), old.eda))
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(234, 26), old.eda))
                        {
                            old.eda += 766;
                        }
                        else if (old.eda == 260)
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(261, 22), old.eda))
                        {
                            old.eda += 839;
                        }
                        else if (old.eda == 283)
                        {
                            old = null;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(284, 6), old.eda))
                        {
                            old.eda += 916;
                        }
                        else if (Enumerable.Contains(Enumerable.Range(290, 2), old.eda))
                        {
                            old = null;
                        }
                        break;
                }
            }

            // This is set whether or not old was dropped or matched, so the next step in
            // ImportAllCore runs on any row that is still present.
            m_TempDataVersion = DataVersion.SevenVersion2Revision4;
        }

        /// <summary>
        /// Adjusts attributes of item rows (flid 2) that the previous step has already renumbered;
        /// eda is never changed here, and no row is dropped. Each test lists one position in four
        /// blocks, for example 39, 439, 739 and 1039, so a rule applies to every repeat of that
        /// item. A matching row may get intg1 set to 11, intg2 raised by one with the head of str
        /// rewritten, or intg3 moved from 4 or 3 to 5. HR400 is listed with no change, and HR500
        /// and SR200 are not listed.
        /// </summary>
        private void ConvertFrom7V2R4To8V1(ref BERAYOld old)
        {
            if (old.flid == 2)
            {
                switch (m_FormatType)
                {
                    case FormatType.HR100:
                        if (old.eda == 39 || old.eda == 439 || old.eda == 739 || old.eda == 1039)
                        {
                            old.intg1 = 11;
                        }
                        else if (old.eda == 37 || old.eda == 437 || old.eda == 737 || old.eda == 1037)
                        {
                            old.intg1 = 11;
                        }
                        else if (old.eda == 124 || old.eda == 524 || old.eda == 824 || old.eda == 1124)
                        {
                            ++old.intg2;
                            // str is treated as two 20-character parts, the same split ToXFlid2
                            // later makes into ray_str0 and ray_font; only the first part is
                            // edited.
                            string old9x8strHead = StringTool.GetStartSubString(old.str, 20);
                            string old9x8strTail = StringTool.GetSubString(old.str, 20, 20);
                            // Replace changes every occurrence in the head, and the ZZ9 rule runs
                            // only when no 999 is present. Example: a head holding ZZ9 becomes
                            // ZZZ9, one character longer. A head holding 9999 becomes 99999,
                            // because the search resumes after the first match.
                            if (old9x8strHead.Contains("999"))
                            {
                                old9x8strHead = old9x8strHead.Replace("999", "9999");
                            }
                            else if (old9x8strHead.Contains("ZZ9"))
                            {
	                            old9x8strHead = old9x8strHead.Replace("ZZ9", "ZZZ9");
                            }
                            // Both parts are passed through PadRightSpace at width 20 and joined
                            // with the head first.
                            old.str = StringTool.PadRightSpace(old9x8strHead, 20) + StringTool.PadRightSpace(old9x8strTail, 20);
                        }
                        else if (old.eda == 110 || old.eda == 510 || old.eda == 810 || old.eda == 1110
                            || old.eda == 201 || old.eda == 601 || old.eda == 901 || old.eda == 1201)
                        {
                            // Only an intg3 of 4 is raised to 5; any other value is kept.
                            if (old.intg3 == 4)
                            {
                                old.intg3 = 5;
                            }
                        }
                        else if (((old.eda == 112 || old.eda == 512 || old.eda == 812 || old.eda == 1112)
                            || old.eda == 114 || old.eda == 514 || old.eda == 814 || old.eda == 1114)
                            || (old.eda == 116 || old.eda == 516 || old.eda == 816 || old.eda == 1116))
                        {
                            if (old.intg3 == 3)
                            {
                                old.intg3 = 5;
                            }
                        }
                        break;
                    case FormatType.HR200:
                        // For HR200 only intg3 changes. For the 233 and 235 groups the intg3 == 3
                        // test is part of the else-if condition, so a row with another intg3 falls
                        // through without change.
                        if (old.eda == 231 || old.eda == 631 || old.eda == 931 || old.eda == 1231)
                        {
                            if (old.intg3 == 4)
                            {
                                old.intg3 = 5;
                            }
                        }
                        else if (((old.eda == 233 || old.eda == 633 || old.eda == 933 || old.eda == 1233)
                            || old.eda == 235 || old.eda == 635 || old.eda == 935 || old.eda == 1235)
                            && old.intg3 == 3)
                        {
                            old.intg3 = 5;
                        }
                        break;
                    case FormatType.HR300:
                        // HR300 applies the HR100 rules at its own positions: 26 and 24 for intg1,
                        // 127 for the string edit, 110 and 201 for intg3 4 to 5, and 112, 114, 116
                        // and 118 for intg3 3 to 5.
                        if (old.eda == 26 || old.eda == 426 || old.eda == 726 || old.eda == 1026)
                        {
                            old.intg1 = 11;
                        }
                        else if (old.eda == 24 || old.eda == 424 || old.eda == 724 || old.eda == 1024)
                        {
                            old.intg1 = 11;
                        }
                        else if (old.eda == 127 || old.eda == 527 || old.eda == 827 || old.eda == 1127)
                        {
                            ++old.intg2;
                            string old10x8strHead = StringTool.GetStartSubString(old.str, 20);
                            string old10x8strTail = StringTool.GetSubString(old.str, 20, 20);
                            if (old10x8strHead.Contains("999"))
                            {
	                            old10x8strHead = old10x8strHead.Replace("999", "9999");
                            }
                            else if (old10x8strHead.Contains("ZZ9"))
                            {
	                            old10x8strHead = old10x8strHead.Replace("ZZ9", "ZZZ9");
                            }
                            old.str = StringTool.PadRightSpace(old10x8strHead, 20) + StringTool.PadRightSpace(old10x8strTail, 20);
                        }
                        else if (old.eda == 110 || old.eda == 510 || old.eda == 810 || old.eda == 1110
                            || old.eda == 201 || old.eda == 601 || old.eda == 901 || old.eda == 1201)
                        {
                            if (old.intg3 == 4)
                            {
                                old.intg3 = 5;
                            }
                        }
                        else if (((((old.eda == 112 || old.eda == 512 || old.eda == 812 || old.eda == 1112)
                            || old.eda == 114 || old.eda == 514 || old.eda == 814 || old.eda == 1114)
                            || (old.eda == 116 || old.eda == 516 || old.eda == 816 || old.eda == 1116))
                            || old.eda == 118 || old.eda == 518 || old.eda == 818 || old.eda == 1118)
                            && old.intg3 == 3)
                        {
                            old.intg3 = 5;
                        }
                        break;
                    case FormatType.HR400:
                        break;
                    case FormatType.SR100:
                        // SR100 uses positions 18 and 16 for intg1, 116 for the string edit, and
                        // only the 112 group for intg3 3 to 5.
                        if (old.eda == 18 || old.eda == 418 || old.eda == 718 || old.eda == 1018)
                        {
                            old.intg1 = 11;
                        }
                        else if (old.eda == 16 || old.eda == 416 || old.eda == 716 || old.eda == 1016)
                        {
                            old.intg1 = 11;
                        }
                        else if (old.eda == 116 || old.eda == 516 || old.eda == 816 || old.eda == 1116)
                        {
                            ++old.intg2;
                            string old6x7strHead = StringTool.GetStartSubString(old.str, 20);
                            string old6x7strTail = StringTool.GetSubString(old.str, 20, 20);
                            if (old6x7strHead.Contains("999"))
                            {
                                old6x7strHead = old6x7strHead.Replace("999", "9999");
                            }
                            else if (old6x7strHead.Contains("ZZ9"))
                            {
                                old6x7strHead = old6x7strHead.Replace("ZZ9", "ZZZ9");
                            }
                            old.str = StringTool.PadRightSpace(old6x7strHead, 20) + StringTool.PadRightSpace(old6x7strTail, 20);
                        }
                        else if (old.eda == 110 || old.eda == 510 || old.eda == 810 || old.eda == 1110
                            || old.eda == 201 || old.eda == 601 || old.eda == 901 || old.eda == 1201)
                        {
                            if (old.intg3 == 4)
                            {
                                old.intg3 = 5;
                            }
                        }
                        else if (old.eda == 112 || old.eda == 512 || old.eda == 812 || old.eda == 1112)
                        {
                            if (old.intg3 == 3)
                            {
                                old.intg3 = 5;
                            }
                        }
                        break;
                }
            }

            // Advanced for every row, so the EightVersion1 step runs next.
            m_TempDataVersion = DataVersion.EightVersion1;
        }

        private void ConvertFrom8V1To8V2(ref BERAYOld old)
        {
            if (old.flid == 2)
            {
                if (m_FormatType == FormatType.HR100)
                {
                    // Only HR100 item rows move. In each block, eda 46 and 47 move up by one and
                    // 48..53 move up by five: 46 to 47, 47 to 48, 48 to 53 and 53 to 58. Because
                    // the branches are exclusive, a row moved from 46 to 47 is not moved again.
                    if (old.eda == 46 || old.eda == 446 || old.eda == 746 || old.eda == 1046
                        || old.eda == 47 || old.eda == 447 || old.eda == 747 || old.eda == 1047)
                    {
                        ++old.eda;
                    }
                    else if (Enumerable.Contains(Enumerable.Union(Enumerable.Union(Enumerable.Union(
                        Enumerable.Range(48, 6), Enumerable.Range(448, 6)), Enumerable.Range(748, 6)),
                        Enumerable.Range(1048, 6)), old.eda))
                    {
                        old.eda += 5;
                    }
                }
            }

            // Advanced for every row, so the EightVersion2 step runs next.
            m_TempDataVersion = DataVersion.EightVersion2;
        }

        private void ConvertFrom8V2To9V2(ref BERAYOld old)
        {
            if (old.flid == 2)
            {
                if (m_FormatType == FormatType.HR400)
                {
                    // Only HR400 item rows move: 46..105 go to 100..159, 106..150 to 200..244,
                    // 152..196 to 300..344 and 198..242 to 400..444. ToXFlid2 shifts these HR400
                    // blocks once more during the KonX mapping.
                    if (Enumerable.Contains(Enumerable.Range(46, 60), old.eda))
                    {
                        old.eda += 54;
                    }
                    else if (Enumerable.Contains(Enumerable.Range(106, 45), old.eda))
                    {
                        old.eda += 94;
                    }
                    else if (Enumerable.Contains(Enumerable.Range(152, 45), old.eda))
                    {
                        old.eda += 148;
                    }
                    else if (Enumerable.Contains(Enumerable.Range(198, 45), old.eda))
                    {
                        old.eda += 202;
                    }
                }
            }

            // Advanced for every row, so ImportAllCore goes on to ConvertFrom9V2ToX.
            m_TempDataVersion = DataVersion.NineVersion2;
        }

        /// <summary>
        /// Builds the KonX record by dispatching on flid to one ToXFlid method. newRAY is passed by
        /// ref because ToXFlid2 and ToXFlid3 may replace it with null to drop the row; that null is
        /// still returned after the version is set to KonX. A flid outside 0 to 4 returns null
        /// before KonX is set, and ImportAllCore then reports failure.
        /// </summary>
        private BERAY ConvertFrom9V2ToX(BERAYOld old)
        {
            BERAY newRAY = new BERAY();

            if (old.flid == 0)
            {
                ToXFlid0(ref newRAY, old);
            }
            else if (old.flid == 1)
            {
                ToXFlid1(ref newRAY, old);
            }
            else if (old.flid == 2)
            {
                ToXFlid2(ref newRAY, old);
            }
            else if (old.flid == 3)
            {
                ToXFlid3(ref newRAY, old);
            }
            else if (old.flid == 4)
            {
                ToXFlid4(ref newRAY, old);
            }
            else
            {
                return null;
            }

            m_TempDataVersion = DataVersion.KonX;
            return newRAY;
        }

        private void ToXFlid0(ref BERAY newRAY, BERAYOld old)
        {
            newRAY.ray_flid = old.flid;
            newRAY.ray_rayno = old.rayno;
            newRAY.ray_eda = old.eda;
            newRAY.ray_intg0 = old.intg0;
            newRAY.ray_intg1 = old.intg1;
            newRAY.ray_intg2 = old.intg2;
            newRAY.ray_intg3 = old.intg3;
            newRAY.ray_intg4 = old.intg4;
            newRAY.ray_intg5 = old.intg5;
            newRAY.ray_intg6 = old.intg6;
            newRAY.ray_intg7 = old.intg7;
            newRAY.ray_intg8 = old.intg8;
            newRAY.ray_intg9 = old.intg9;
            newRAY.ray_intg10 = old.intg10;
            newRAY.ray_intg11 = old.intg11;
            newRAY.ray_intg12 = old.intg12;
            newRAY.ray_lng0 = old.lng0;
            newRAY.ray_lng1 = old.lng1;
            // The header keeps GetStartSubString(str, 28), the leading 28-character part of the
            // trimmed str.
            newRAY.ray_str0 = StringTool.GetStartSubString(old.str, 28);

            // The remaining old columns land on different BERAY fields per format. For HR100,
            // HR400, HR500 and SR100, old intg17..intg20 go to ray_intg21..ray_intg24, and lng2
            // goes to ray_intg25. HR200 and SR200 copy intg13..intg25 to the same-numbered fields.
            switch (m_FormatType)
            {
                case FormatType.HR100:
                case FormatType.HR400:
                case FormatType.HR500:
                case FormatType.SR100:
                    newRAY.ray_intg13 = old.intg13;
                    newRAY.ray_intg14 = old.intg14;
                    newRAY.ray_intg15 = old.intg15;
                    newRAY.ray_intg16 = old.intg16;
                    newRAY.ray_intg21 = old.intg17;
                    newRAY.ray_intg22 = old.intg18;
                    newRAY.ray_intg23 = old.intg19;
                    newRAY.ray_intg24 = old.intg20;
                    // Casting the int lng2 to short keeps only its low 16 bits in an unchecked
                    // context, so a value outside -32768..32767 wraps, for example 70000 becomes
                    // 4464.
                    newRAY.ray_intg25 = (short)old.lng2;
                    break;
                case FormatType.HR200:
                case FormatType.SR200:
                    newRAY.ray_intg13 = old.intg13;
                    newRAY.ray_intg14 = old.intg14;
                    newRAY.ray_intg15 = old.intg15;
                    newRAY.ray_intg16 = old.intg16;
                    newRAY.ray_intg17 = old.intg17;
                    newRAY.ray_intg18 = old.intg18;
                    newRAY.ray_intg19 = old.intg19;
                    newRAY.ray_intg20 = old.intg20;
                    newRAY.ray_intg21 = old.intg21;
                    newRAY.ray_intg22 = old.intg22;
                    newRAY.ray_intg23 = old.intg23;
                    newRAY.ray_intg24 = old.intg24;
                    newRAY.ray_intg25 = old.intg25;
                    break;
                // HR300 has no intg19 or later. Its intg14..intg18 move to ray_intg21..ray_intg25
                // and its intg13 to ray_intg26, while ray_intg13..ray_intg20 are left unset.
                case FormatType.HR300:
                    newRAY.ray_intg21 = old.intg14;
                    newRAY.ray_intg22 = old.intg15;
                    newRAY.ray_intg23 = old.intg16;
                    newRAY.ray_intg24 = old.intg17;
                    newRAY.ray_intg25 = old.intg18;
                    newRAY.ray_intg26 = old.intg13;
                    break;
            }
        }

        /// <summary>
        /// Rows with flid 1 keep their keys and the leading 36-character part of str; every numeric
        /// column of the row is discarded.
        /// </summary>
        private void ToXFlid1(ref BERAY newRAY, BERAYOld old)
        {
            newRAY.ray_flid = old.flid;
            newRAY.ray_rayno = old.rayno;
            newRAY.ray_eda = old.eda;
            newRAY.ray_str0 = StringTool.GetStartSubString(old.str, 36);
        }

        private void ToXFlid2(ref BERAY newRAY, BERAYOld old)
        {
            // In HR100, the item at eda 215 and its repeats at 615, 915 and 1215 has no KonX
            // counterpart. Setting newRAY to null makes ConvertFrom9V2ToX return null, so the row
            // is dropped.
            if (m_FormatType == FormatType.HR100)
            {
                if (old.eda == 215 || old.eda == 615 || old.eda == 915 || old.eda == 1215)
                {
                    newRAY = null;
                    return;
                }
            }

            // HR400 blocks move again. The ranges are tested on the eda that ConvertFrom8V2To9V2
            // left, and only one branch runs, so 100 goes to 300, 200 to 400, 300 to 700 and 400
            // to 1000. old.eda is changed on the BERAYOld object itself before it is copied below.
            if (m_FormatType == FormatType.HR400)
            {
                if (Enumerable.Contains(Enumerable.Range(100, 60), old.eda))
                {
                    old.eda += 200;
                }
                else if (Enumerable.Contains(Enumerable.Range(200, 100), old.eda))
                {
                    old.eda += 200;
                }
                else if (Enumerable.Contains(Enumerable.Range(300, 100), old.eda))
                {
                    old.eda += 400;
                }
                else if (Enumerable.Contains(Enumerable.Range(400, 100), old.eda))
                {
                    old.eda += 600;
                }
            }

            newRAY.ray_flid = old.flid;
            newRAY.ray_rayno = old.rayno;
            newRAY.ray_eda = old.eda;
            newRAY.ray_intg0 = old.intg0;
            newRAY.ray_intg1 = old.intg1;
            newRAY.ray_intg2 = old.intg2;
            newRAY.ray_intg3 = old.intg3;
            newRAY.ray_intg4 = old.intg4;
            newRAY.ray_intg5 = old.intg5;
            newRAY.ray_intg6 = old.intg6;
            newRAY.ray_intg7 = old.intg7;
            newRAY.ray_intg8 = old.intg8;
            newRAY.ray_intg9 = old.intg9;
            newRAY.ray_intg10 = old.intg10;
            newRAY.ray_intg11 = old.intg11;
            newRAY.ray_intg12 = old.intg12;
            newRAY.ray_intg13 = old.intg13;
            newRAY.ray_intg14 = old.intg14;
            newRAY.ray_lng0 = old.lng0;
            newRAY.ray_lng1 = old.lng1;
            newRAY.ray_lng2 = old.lng2;
            // For item records, str holds two 20-character parts: the first becomes ray_str0 and
            // the next becomes ray_font, each without the spaces that pad it to 20.
            string ray0str = StringTool.GetStartSubString(old.str, 20);
            string fontstr = StringTool.GetSubString(old.str, 20, 20);
            newRAY.ray_str0 = ray0str.TrimEnd();
            newRAY.ray_font = fontstr.TrimEnd();

            // HR100, HR400, HR500 and SR100 put intg19 and intg20 into ray_intg26 and ray_intg27.
            // HR200 and SR200 copy intg15..intg27 straight across and cast lng3 into ray_intg28,
            // which wraps like the lng2 cast in ToXFlid0. HR300 moves intg17 and intg18 to
            // ray_intg26 and ray_intg27, and intg15 and intg16 to ray_intg29 and ray_intg30.
            switch (m_FormatType)
            {
                case FormatType.HR100:
                case FormatType.HR400:
                case FormatType.HR500:
                case FormatType.SR100:
                    newRAY.ray_intg15 = old.intg15;
                    newRAY.ray_intg16 = old.intg16;
                    newRAY.ray_intg17 = old.intg17;
                    newRAY.ray_intg18 = old.intg18;
                    newRAY.ray_intg26 = old.intg19;
                    newRAY.ray_intg27 = old.intg20;
                    break;
                case FormatType.HR200:
                case FormatType.SR200:
                    newRAY.ray_intg15 = old.intg15;
                    newRAY.ray_intg16 = old.intg16;
                    newRAY.ray_intg17 = old.intg17;
                    newRAY.ray_intg18 = old.intg18;
                    newRAY.ray_intg19 = old.intg19;
                    newRAY.ray_intg20 = old.intg20;
                    newRAY.ray_intg21 = old.intg21;
                    newRAY.ray_intg22 = old.intg22;
                    newRAY.ray_intg23 = old.intg23;
                    newRAY.ray_intg24 = old.intg24;
                    newRAY.ray_intg25 = old.intg25;
                    newRAY.ray_intg26 = old.intg26;
                    newRAY.ray_intg27 = old.intg27;
                    newRAY.ray_intg28 = (short)old.lng3;
                    break;
                case FormatType.HR300:
                    newRAY.ray_intg26 = old.intg17;
                    newRAY.ray_intg27 = old.intg18;
                    newRAY.ray_intg29 = old.intg15;
                    newRAY.ray_intg30 = old.intg16;
                    break;
            }
        }

        private void ToXFlid3(ref BERAY newRAY, BERAYOld old)
        {
            newRAY.ray_flid = old.flid;
            newRAY.ray_rayno = old.rayno;
            newRAY.ray_eda = old.eda;

            // HR400 has no title rows (TitleRecordCount is 0), so every HR400 flid 3 row is
            // dropped, and the keys set above are discarded with it.
            if (m_FormatType == FormatType.HR400)
            {
                newRAY = null;
                return;
            }

            // Titles keep the leading 36 characters of str, or 32 for HR300. HR200 and SR200 also
            // move intg1 to ray_intg2, and HR300 copies intg1..intg3 to the same fields.
            switch (m_FormatType)
            {
                case FormatType.HR100:
                case FormatType.HR500:
                case FormatType.SR100:
                    newRAY.ray_str0 = StringTool.GetStartSubString(old.str, 36);
                    break;
                case FormatType.HR200:
                case FormatType.SR200:
                    newRAY.ray_intg2 = old.intg1;
                    newRAY.ray_str0 = StringTool.GetStartSubString(old.str, 36);
                    break;
                case FormatType.HR300:
                    newRAY.ray_intg1 = old.intg1;
                    newRAY.ray_intg2 = old.intg2;
                    newRAY.ray_intg3 = old.intg3;
                    newRAY.ray_str0 = StringTool.GetStartSubString(old.str, 32);
                    break;
            }
        }

        private void ToXFlid4(ref BERAY newRAY, BERAYOld old)
        {
            newRAY.ray_flid = old.flid;
            newRAY.ray_rayno = old.rayno;
            newRAY.ray_eda = old.eda;

            // intg0..intg7, lng0 and lng1 map one to one for every format.
            newRAY.ray_intg0 = old.intg0;
            newRAY.ray_intg1 = old.intg1;
            newRAY.ray_intg2 = old.intg2;
            newRAY.ray_intg3 = old.intg3;
            newRAY.ray_intg4 = old.intg4;
            newRAY.ray_intg5 = old.intg5;
            newRAY.ray_intg6 = old.intg6;
            newRAY.ray_intg7 = old.intg7;
            newRAY.ray_lng0 = old.lng0;
            newRAY.ray_lng1 = old.lng1;

            // HR300 rows put their next three values in intg8..intg10, which go to
            // ray_intg12..ray_intg14 and leave ray_intg8..ray_intg11 unset. The other formats copy
            // intg8..intg14 directly.
            switch (m_FormatType)
            {
                case FormatType.HR100:
                case FormatType.HR400:
                case FormatType.HR500:
                case FormatType.SR100:
                case FormatType.HR200:
                case FormatType.SR200:
                    newRAY.ray_intg8 = old.intg8;
                    newRAY.ray_intg9 = old.intg9;
                    newRAY.ray_intg10 = old.intg10;
                    newRAY.ray_intg11 = old.intg11;
                    newRAY.ray_intg12 = old.intg12;
                    newRAY.ray_intg13 = old.intg13;
                    newRAY.ray_intg14 = old.intg14;
                    break;
                case FormatType.HR300:
                    newRAY.ray_intg12 = old.intg8;
                    newRAY.ray_intg13 = old.intg9;
                    newRAY.ray_intg14 = old.intg10;
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Holds one parsed old-format row in column order: three keys, 28 short columns, five int
        /// columns and the right-trimmed string. Only ImportAllCore fills it, and the version steps
        /// and ToXFlid methods read and edit it. Columns that a format does not carry stay 0.
        /// </summary>
        private class BERAYOld
        {
            #region プロパティ

            public short flid { get; set; }
            public short rayno { get; set; }
            public short eda { get; set; }
            public short intg0 { get; set; }
            public short intg1 { get; set; }
            public short intg2 { get; set; }
            public short intg3 { get; set; }
            public short intg4 { get; set; }
            public short intg5 { get; set; }
            public short intg6 { get; set; }
            public short intg7 { get; set; }
            public short intg8 { get; set; }
            public short intg9 { get; set; }
            public short intg10 { get; set; }
            public short intg11 { get; set; }
            public short intg12 { get; set; }
            public short intg13 { get; set; }
            public short intg14 { get; set; }
            public short intg15 { get; set; }
            public short intg16 { get; set; }
            public short intg17 { get; set; }
            public short intg18 { get; set; }
            public short intg19 { get; set; }
            public short intg20 { get; set; }
            public short intg21 { get; set; }
            public short intg22 { get; set; }
            public short intg23 { get; set; }
            public short intg24 { get; set; }
            public short intg25 { get; set; }
            public short intg26 { get; set; }
            public short intg27 { get; set; }
            public int lng0 { get; set; }
            public int lng1 { get; set; }
            public int lng2 { get; set; }
            public int lng3 { get; set; }
            public int lng4 { get; set; }
            public string str { get; set; }
            #endregion

            #region コンストラクタ

            public BERAYOld()
            {
            }

            #endregion
        }
    }
}
