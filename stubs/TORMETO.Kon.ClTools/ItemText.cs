// Stand-in for the maker's TORMETO.Kon.ClTools assembly: the item numbers (帳票項目の Rev No 下位) of the text items
// whose heading captions live in the title records. Each value is the number the form's own item list gives that
// item (HR100 NouhinItemHeader, HR500 JutyuItemHeader, SR100 TyumonItemHeader, HR200 SeikyuItemHeader /
// SeikyuItemDetail, SR200 ShiharaiItemHeader / ShiharaiItemDetail).
namespace TORMETO.Kon.ClTools
{
    /// <summary>タイトルレコードを持つ印字項目の項目番号</summary>
    public static class ItemText
    {
        /// <summary>納品書（HR100）：伝票タイトル</summary>
        public const int KijukuNohinSakiKeisyou = 58;

        /// <summary>受注伝票（HR500）：伝票タイトル</summary>
        public const int JuchuNohinSakiKeisyou = 41;

        /// <summary>注文書（SR100）：伝票タイトル</summary>
        public const int KeiryoSakiKeisyou = 21;

        /// <summary>請求書（HR200）：伝票タイトル</summary>
        public const int SeikyushoNyukinTegata = 26;

        /// <summary>請求書（HR200）：伝票消費税</summary>
        public const int SeikyushoShohinsyohi = 244;

        /// <summary>請求書（HR200）：見出しを持つ合計項目の先頭（納入先計）</summary>
        public const int SeikyushoMeisaiGripKoumokuFirstLabel = 281;

        /// <summary>請求書（HR200）：見出しを持つ合計項目の末尾（合計４）</summary>
        public const int SeikyushoMeisaiGripKoumokuLastLabel = 285;

        /// <summary>支払明細書（SR200）：伝票タイトル</summary>
        public const int SireChoShiharaiTegata = 23;

        /// <summary>支払明細書（SR200）：伝票消費税</summary>
        public const int SireChoShiharaiShohinsyohi = 242;

        /// <summary>支払明細書（SR200）：見出しを持つ合計項目の先頭（入荷先計）</summary>
        public const int SireChoMeisaiGripFirstLabel = 281;

        /// <summary>支払明細書（SR200）：見出しを持つ合計項目の末尾（合計４）</summary>
        public const int SireChoMeisaiGripLastLabel = 285;
    }
}
