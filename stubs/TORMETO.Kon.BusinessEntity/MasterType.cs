// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: the master kind (マスタ区分) of a slip line.
// One member per value; the members are the ones the client's output documents test, each under the spelling
// most of them use.
namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>マスタ区分（明細行の種類）</summary>
    public enum MasterType
    {
        /// <summary>商品（数量を集計する通常の明細行）</summary>
        Souko = 0,
        /// <summary>コメント・明細摘要（金額0は印字しない）</summary>
        Comment,
        /// <summary>雑行</summary>
        Zatsu,
        /// <summary>レス生成（数量が0でなければ単位に「％ﾚｽ」を出す）</summary>
        MasterKubunRess,
        /// <summary>消費税行（税率・内税区分を出さない）</summary>
        HIGH_LIGHT,
        /// <summary>サービス</summary>
        Service,
        /// <summary>値引</summary>
        Discount,
        /// <summary>作業</summary>
        Work,
        /// <summary>品名</summary>
        TradeName,
        /// <summary>粗利</summary>
        ArariType,
        /// <summary>調整</summary>
        Tyosei,
        /// <summary>例</summary>
        Rei,
        /// <summary>値引（見積）</summary>
        Nebiki,
        /// <summary>分類</summary>
        Bunrui,
        /// <summary>換算</summary>
        Kansan,
        /// <summary>システムエラー</summary>
        SystemError,
        /// <summary>明細（請求：数量を出さない）</summary>
        MEISAI,
        /// <summary>請求：数量を出さない行</summary>
        CZ,
        /// <summary>支払</summary>
        Payment,
        /// <summary>その他</summary>
        Other,
        /// <summary>割合</summary>
        Ratio,
        /// <summary>セット</summary>
        Set,
        /// <summary>セット構成品</summary>
        SetParts,
        /// <summary>送り状：品目</summary>
        Item,
        /// <summary>送り状：課税品目</summary>
        TaxItem,
        /// <summary>送り状：明細</summary>
        Detail,
        /// <summary>在庫チェック欄</summary>
        ZaikoCheck,
        /// <summary>バーコード：共通</summary>
        Common,
        /// <summary>バーコード：仕入</summary>
        Shiire,
        /// <summary>バーコード：棚番</summary>
        Tanaban,
        /// <summary>バーコード：入数</summary>
        Irisu,
        /// <summary>見積：標準価格をそのまま標準金額とする行</summary>
        Desk,
        /// <summary>見積：標準価格をそのまま標準金額とする行</summary>
        Apart,
        /// <summary>納品：標準価格をそのまま標準金額とする行</summary>
        Shohin_Hyojun,
        /// <summary>納品：得意先標準価格をそのまま標準金額とする行</summary>
        Shohin_TokuisakiHyojun,
        /// <summary>受注：商品選択</summary>
        MasterKubunSyohinSentaku,
    }
}
