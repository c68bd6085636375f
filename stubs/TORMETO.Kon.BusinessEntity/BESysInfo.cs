// Stand-in for the maker's TORMETO.Kon.BusinessEntity assembly: BESysInfo, the company settings the
// forms read (code widths, item names, era, reduced-rate mark). ConditionDataFile.LoadSysInfo fills it from
// the settings file SysInfo.ini beside the stand-in; a setting the file leaves out keeps the default below.

using TORMETO.BaseFramework;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Common;
using TORMETO.Kon.Tools;

namespace TORMETO.Kon.BusinessEntity
{
    /// <summary>
    /// 会社情報（帳票用設定情報）
    /// </summary>
    public class BESysInfo
    {
        /// <summary>
        /// 商品コード桁数
        /// </summary>
        public short SyohinKeta { get; set; } = 13;

        /// <summary>
        /// 得意先コード桁数
        /// </summary>
        public short TokuisakiKeta { get; set; } = 6;

        /// <summary>
        /// 直送先コード桁数
        /// </summary>
        public short ChokusosakiKeta { get; set; } = 6;

        /// <summary>
        /// 決済会社コード桁数
        /// </summary>
        public short KessaikaisyaKeta { get; set; } = 6;

        /// <summary>
        /// 出荷先コード桁数
        /// </summary>
        public short SyukasakiKeta { get; set; } = 6;

        /// <summary>
        /// 仕入先コード桁数
        /// </summary>
        public short ShireKeta { get; set; } = 6;

        /// <summary>
        /// 部門コード桁数
        /// </summary>
        public short BumonKeta { get; set; } = 4;

        /// <summary>
        /// 担当者コード桁数
        /// </summary>
        public short TantosyaKeta { get; set; } = 4;

        /// <summary>
        /// 倉庫コード桁数
        /// </summary>
        public short SokoKeta { get; set; } = 4;

        /// <summary>
        /// 摘要コード桁数
        /// </summary>
        public short TekiyoKeta { get; set; } = 4;

        /// <summary>
        /// ロット番号桁数
        /// </summary>
        public short LotNoKeta { get; set; } = 10;

        /// <summary>
        /// 伝票番号桁数
        /// </summary>
        public DenpyoNoKetaType DenpyoNoKeta { get; set; } = DenpyoNoKetaType.Eight;

        /// <summary>
        /// 年号表示方法
        /// </summary>
        public KoyomiMode Nengo { get; set; } = KoyomiMode.Wareki;

        /// <summary>
        /// ロット番号を使うかどうか
        /// </summary>
        public OnOffType LotOption { get; set; } = OnOffType.NO;

        /// <summary>
        /// 粗利益を扱うユーザーかどうか
        /// </summary>
        public bool IsArariekiUser { get; set; } = true;

        /// <summary>
        /// 軽減税率対象を示す記号
        /// </summary>
        public string KeigenZeiritsuMark { get; set; } = "※";

        /// <summary>
        /// 適格請求書発行事業者の登録番号
        /// </summary>
        public string JigyosyaBango { get; set; } = "";

        /// <summary>
        /// 商品項目１の小数桁数
        /// </summary>
        public Digit SyohinKomoku1SyosuKeta { get; set; } = Digit.Zero;

        /// <summary>
        /// 商品項目２の小数桁数
        /// </summary>
        public Digit SyohinKomoku2SyosuKeta { get; set; } = Digit.Zero;

        /// <summary>
        /// 商品項目３の小数桁数
        /// </summary>
        public Digit SyohinKomoku3SyosuKeta { get; set; } = Digit.Zero;

        /// <summary>
        /// 売上項目１の小数桁数
        /// </summary>
        public Digit UriageKomoku1SyosuKeta { get; set; } = Digit.Zero;

        /// <summary>
        /// 売上項目２の小数桁数
        /// </summary>
        public Digit UriageKomoku2SyosuKeta { get; set; } = Digit.Zero;

        /// <summary>
        /// 売上項目３の小数桁数
        /// </summary>
        public Digit UriageKomoku3SyosuKeta { get; set; } = Digit.Zero;

        /// <summary>
        /// 仕入項目１の小数桁数
        /// </summary>
        public Digit ShireKomoku1SyosuKeta { get; set; } = Digit.Zero;

        /// <summary>
        /// 仕入項目２の小数桁数
        /// </summary>
        public Digit ShireKomoku2SyosuKeta { get; set; } = Digit.Zero;

        /// <summary>
        /// 仕入項目３の小数桁数
        /// </summary>
        public Digit ShireKomoku3SyosuKeta { get; set; } = Digit.Zero;

        /// <summary>
        /// 単位の名称
        /// </summary>
        public string TaniMei { get; set; } = "単位";

        /// <summary>
        /// 入数の名称
        /// </summary>
        public string IrisuMei { get; set; } = "入数";

        /// <summary>
        /// 箱数の名称
        /// </summary>
        public string HakosuMei { get; set; } = "箱数";

        /// <summary>
        /// シリアル番号の名称
        /// </summary>
        public string KikakuMei { get; set; } = "シリアル番号";

        /// <summary>
        /// カラーの名称
        /// </summary>
        public string ColorMei { get; set; } = "カラー";

        /// <summary>
        /// サイズの名称
        /// </summary>
        public string SizeMei { get; set; } = "サイズ";

        /// <summary>
        /// 商品コード２の名称
        /// </summary>
        public string SyohinCode2Mei { get; set; } = "商品コード２";

        /// <summary>
        /// 商品コード３の名称
        /// </summary>
        public string SyohinCode3Mei { get; set; } = "商品コード３";

        /// <summary>
        /// 見積書番号２の名称
        /// </summary>
        public string MitsumoriNo2Mei { get; set; } = "見積書番号２";

        /// <summary>
        /// 受注書番号２の名称
        /// </summary>
        public string JuchuNo2Mei { get; set; } = "受注書番号２";

        /// <summary>
        /// 売上伝票番号２の名称
        /// </summary>
        public string UriageNo2Mei { get; set; } = "売上伝票番号２";

        /// <summary>
        /// 注文書番号２の名称
        /// </summary>
        public string ChumonNo2Mei { get; set; } = "注文書番号２";

        /// <summary>
        /// 仕入伝票番号２の名称
        /// </summary>
        public string ShireNo2Mei { get; set; } = "仕入伝票番号２";

        /// <summary>
        /// プロジェクトの名称
        /// </summary>
        public string ProjectMei { get; set; } = "プロジェクト";

        /// <summary>
        /// 商品項目１の名称
        /// </summary>
        public string SyohinKomoku1Mei { get; set; } = "商品項目１";

        /// <summary>
        /// 商品項目２の名称
        /// </summary>
        public string SyohinKomoku2Mei { get; set; } = "商品項目２";

        /// <summary>
        /// 商品項目３の名称
        /// </summary>
        public string SyohinKomoku3Mei { get; set; } = "商品項目３";

        /// <summary>
        /// 売上項目１の名称
        /// </summary>
        public string UriageKomoku1Mei { get; set; } = "売上項目１";

        /// <summary>
        /// 売上項目２の名称
        /// </summary>
        public string UriageKomoku2Mei { get; set; } = "売上項目２";

        /// <summary>
        /// 売上項目３の名称
        /// </summary>
        public string UriageKomoku3Mei { get; set; } = "売上項目３";

        /// <summary>
        /// 仕入項目１の名称
        /// </summary>
        public string ShireKomoku1Mei { get; set; } = "仕入項目１";

        /// <summary>
        /// 仕入項目２の名称
        /// </summary>
        public string ShireKomoku2Mei { get; set; } = "仕入項目２";

        /// <summary>
        /// 仕入項目３の名称
        /// </summary>
        public string ShireKomoku3Mei { get; set; } = "仕入項目３";

        /// <summary>
        /// 企業コード１の名称
        /// </summary>
        public string CompCode1Mei { get; set; } = "企業コード１";

        /// <summary>
        /// 企業コード２の名称
        /// </summary>
        public string CompCode2Mei { get; set; } = "企業コード２";

        /// <summary>
        /// 商品名称２の名称
        /// </summary>
        public string SyohinMei2Mei { get; set; } = "商品名称２";

        /// <summary>
        /// 単位区分１の名称
        /// </summary>
        public string TaniKubun1Mei { get; set; } = "単位区分１";
    }
}
