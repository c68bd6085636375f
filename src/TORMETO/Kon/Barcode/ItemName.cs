/*
 * Defines string constants that name the barcode output items, each value identical to its
 * identifier.
 */
namespace TORMETO.Kon.Barcode
{
    /// <summary>
    /// Being const, these values are copied into referencing code at compile time, so changing one
    /// needs a rebuild of every assembly that uses it.
    /// </summary>
    public class C2B00OutputItem
    {

        // ヘッダ
        public const string Barcode = "Barcode";
        /// <summary>
        /// Baika items come in five numbered pairs, each with a Komi and a Nuki variant; Genka,
        /// HyojunKakaku and ShireTanka follow the same Komi/Nuki pairing.
        /// </summary>
        public const string Baika1Komi = "Baika1Komi";
        public const string Baika1Nuki = "Baika1Nuki";
        public const string Baika2Komi = "Baika2Komi";
        public const string Baika2Nuki = "Baika2Nuki";
        public const string Baika3Komi = "Baika3Komi";
        public const string Baika3Nuki = "Baika3Nuki";
        public const string Baika4Komi = "Baika4Komi";
        public const string Baika4Nuki = "Baika4Nuki";
        public const string Baika5Komi = "Baika5Komi";
        public const string Baika5Nuki = "Baika5Nuki";
        public const string Color = "Color";
        public const string GenkaKomi = "GenkaKomi";
        public const string GenkaNuki = "GenkaNuki";
        public const string HyojunKakakuKomi = "HyojunKakakuKomi";
        public const string HyojunKakakuNuki = "HyojunKakakuNuki";
        /// <summary>
        /// KikakuKataban, SyohinMei and SyohinMei2 each have a _Top and a _Bottom variant, with a
        /// distinct item for each suffix.
        /// </summary>
        public const string KikakuKataban_Top = "KikakuKataban_Top";
        public const string KikakuKataban_Bottom = "KikakuKataban_Bottom";
        public const string ShireTankaKomi = "ShireTankaKomi";
        public const string ShireTankaNuki = "ShireTankaNuki";
        public const string Size = "Size";
        /// <summary>
        /// SyohinCode, SyohinKomoku and SyohinKubun are numbered series; the first SyohinCode
        /// carries no number, while the other two series start at 1.
        /// </summary>
        public const string SyohinCode = "SyohinCode";
        public const string SyohinCode2 = "SyohinCode2";
        public const string SyohinCode3 = "SyohinCode3";
        public const string SyohinKomoku1 = "SyohinKomoku1";
        public const string SyohinKomoku2 = "SyohinKomoku2";
        public const string SyohinKomoku3 = "SyohinKomoku3";
        public const string SyohinKubun1 = "SyohinKubun1";
        public const string SyohinKubun2 = "SyohinKubun2";
        public const string SyohinKubun3 = "SyohinKubun3";
        public const string SyohinKubun4 = "SyohinKubun4";
        public const string SyohinKubun5 = "SyohinKubun5";
        public const string SyohinMei_Top = "SyohinMei_Top";
        public const string SyohinMei_Bottom = "SyohinMei_Bottom";
        public const string SyohinMei2_Top = "SyohinMei2_Top";
        public const string SyohinMei2_Bottom = "SyohinMei2_Bottom";
        public const string Tani = "Tani";
        public const string ZeikomiKubun = "ZeikomiKubun";

        public const string Irisu = "Irisu";    // 入数
        public const string Zeiritsu = "Zeiritsu";    // 税率

        public const string ShireZeiritsu = "ShireZeiritsu";    // 仕入税率

    }
}
