// Stand-in for the maker's TORMETO.Kon.Tools assembly: texts edited for printing (tax breakdown
// lines, unit kind names, codes used as bookmark keys).
using System.Globalization;
using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;

namespace TORMETO.Kon.Tools
{
    /// <summary>
    /// 印字用の項目編集。
    /// </summary>
    public static class KomokuEdit
    {
        /// <summary>
        /// 税率別内訳の見出し行。内訳の行の先頭に置かれ、見出しだけの行かどうかの判定にも使われます。
        /// </summary>
        public static string ZeiUchiwakeCaption
        {
            get { return "［税率別内訳］"; }
        }

        /// <summary>
        /// 税率別内訳の1行（例："※ 8%対象 1,080円 消費税 80円"）。軽減税率の行には軽減税率マークを付けます。
        /// </summary>
        /// <param name="zeiritsu">税率（%）</param>
        /// <param name="kingaku">対象額</param>
        /// <param name="sotoZei">外税額</param>
        /// <param name="uchiZei">内税額</param>
        /// <param name="hosei">消費税の補正額</param>
        /// <param name="zeiSyubetsu">税の種別</param>
        /// <param name="keigenMark">軽減税率マーク</param>
        public static string EditZeiUchiwakeText(decimal zeiritsu, decimal kingaku, decimal sotoZei, decimal uchiZei, decimal hosei,
            TaxKind zeiSyubetsu, string keigenMark)
        {
            return EditZeiUchiwakeText(zeiritsu, kingaku, sotoZei, uchiZei, hosei, decimal.Zero, zeiSyubetsu, keigenMark);
        }

        /// <summary>
        /// 税率別内訳の1行（内税の補正額つき）。
        /// </summary>
        /// <param name="uchiZeiHosei">内税の補正額</param>
        public static string EditZeiUchiwakeText(decimal zeiritsu, decimal kingaku, decimal sotoZei, decimal uchiZei, decimal hosei,
            decimal uchiZeiHosei, TaxKind zeiSyubetsu, string keigenMark)
        {
            decimal zei = sotoZei + uchiZei + hosei + uchiZeiHosei;
            return string.Format(CultureInfo.InvariantCulture, "{0}{1}%対象 {2:#,0}円 消費税 {3:#,0}円",
                Mark(zeiSyubetsu, keigenMark), Rate(zeiritsu), kingaku, zei);
        }

        /// <summary>
        /// 税率別内訳の合計つきの1行（例："※ 8%対象 1,000円 消費税 80円 合計 1,080円"）。
        /// 合計 = 対象額 + 外税額 + 補正額 + 加算額。
        /// </summary>
        /// <param name="kasan">合計に加える額</param>
        public static string EditZeiUchiwakeGokeiText(decimal zeiritsu, decimal kingaku, decimal sotoZei, decimal uchiZei, decimal hosei,
            decimal kasan, TaxKind zeiSyubetsu, string keigenMark)
        {
            decimal zei = sotoZei + uchiZei + hosei;
            decimal gokei = kingaku + sotoZei + hosei + kasan;
            return string.Format(CultureInfo.InvariantCulture, "{0}{1}%対象 {2:#,0}円 消費税 {3:#,0}円 合計 {4:#,0}円",
                Mark(zeiSyubetsu, keigenMark), Rate(zeiritsu), kingaku, zei, gokei);
        }

        /// <summary>
        /// 単位区分の名称。
        /// </summary>
        /// <param name="taniKubun">単位区分</param>
        /// <param name="sysInfo">システム情報（名称の設定を持たないため使わない）</param>
        public static string GetTaniKubunMei(PkbnType taniKubun, BESysInfo sysInfo)
        {
            return taniKubun == PkbnType.Heiretsu ? "並列" : "標準";
        }

        /// <summary>
        /// コードと名称からしおり（ブックマーク）のキーを作ります。
        /// コードはシステム情報の桁数まで右を空白で埋め、空白ひとつを挟んで名称１・名称２を続けます。
        /// </summary>
        public static string EditCode(KomokuID komokuId, BESysInfo sysInfo, string code, string mei1, string mei2)
        {
            int keta = komokuId == KomokuID.Tokuisaki ? sysInfo.TokuisakiKeta : sysInfo.ShireKeta;
            string name = ((mei1 ?? string.Empty).TrimEnd() + (mei2 ?? string.Empty).TrimEnd()).TrimEnd();
            return (StringTool.PadRightSpace((code ?? string.Empty).TrimEnd(), keta) + " " + name).TrimEnd();
        }

        /// <summary>軽減税率の行はマーク、それ以外はマークと同じ幅の空白。</summary>
        private static string Mark(TaxKind zeiSyubetsu, string keigenMark)
        {
            string mark = keigenMark ?? string.Empty;
            return zeiSyubetsu == TaxKind.Keigen ? mark : new string(' ', StringTool.GetStringWidth(mark));
        }

        /// <summary>税率の表示（小数があるときだけ小数1桁）。</summary>
        private static string Rate(decimal zeiritsu)
        {
            return zeiritsu.ToString("0.#", CultureInfo.InvariantCulture);
        }
    }
}
