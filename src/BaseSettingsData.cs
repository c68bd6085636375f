/*
 * Gives read-only access to the company settings the program uses, all drawn from the one
 * BESysInfo passed to the constructor. Most properties return a field of that object unchanged.
 * The integer ones give digit counts for the various code kinds, and the string ones give item
 * names such as unit, color and size, plus the custom product, sales and stock item labels.
 * ProjectCode and ProjectName are the only derived values; each appends a fixed suffix to Project.
 * Nothing is cached, so each read goes to the held object at the time of the call.
 */
using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Common;
using TORMETO.Kon.Tools;
using TORMETO.Kon.ClTools;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// 会社情報(BESysInfo) で、プログラムで使っている項目にアクセスするための補助クラス
    /// </summary>
    public class BaseSettingsData
    {
        /// <summary>
        /// Set only by the constructor and read by every getter. The class has no setter, so the
        /// wrapped settings cannot be swapped after construction.
        /// </summary>
        private BESysInfo m_BESysInfo;

        /// <summary>
        /// 年号表示方法
        /// </summary>
        public KoyomiMode YearDisplayStyle
        {
            get { return m_BESysInfo.Nengo; }
        }
        /// <summary>
        /// 商品コード桁数
        /// </summary>
        public int ProductCodeDigit
        {
            // Each digit property returns the stored integer without any range check, so a zero or
            // negative value reaches callers as it is.
            get { return m_BESysInfo.SyohinKeta; }
        }
        /// <summary>
        /// 得意先コード桁数
        /// </summary>
        public int TokuisakiCodeDigit
        {
            get { return m_BESysInfo.TokuisakiKeta; }
        }
        /// <summary>
        /// 直送先コード桁数
        /// </summary>
        public int TyokusousakiCodeDigit
        {
            get { return m_BESysInfo.ChokusosakiKeta; }
        }
        /// <summary>
        /// 決済会社コード桁数
        /// </summary>
        public int KessaikaisyaCodeDigit
        {
            get { return m_BESysInfo.KessaikaisyaKeta; }
        }
        /// <summary>
        /// 出荷先コード桁数
        /// </summary>
        public int SyukkasakiCodeDigit
        {
            get { return m_BESysInfo.SyukasakiKeta; }
        }
        /// <summary>
        /// 仕入先コード桁数
        /// </summary>
        public int ShiiresakiCodeDigit
        {
            get { return m_BESysInfo.ShireKeta; }
        }
        /// <summary>
        /// 部門コード桁数
        /// </summary>
        public int BumonCodeDigit
        {
            get { return m_BESysInfo.BumonKeta; }
        }
        /// <summary>
        /// 担当者コード桁数
        /// </summary>
        public int TantousyaCodeDigit
        {
            get { return m_BESysInfo.TantosyaKeta; }
        }
        /// <summary>
        /// 倉庫コード桁数
        /// </summary>
        public int WarehouseCodeDigit
        {
            get { return m_BESysInfo.SokoKeta; }
        }
        /// <summary>
        /// 摘要コード桁数
        /// </summary>
        public int TekiyouCodeDigit
        {
            get { return m_BESysInfo.TekiyoKeta; }
        }
        /// <summary>
        /// 単位
        /// </summary>
        public string Unit
        {
            // From here on, the string properties return the stored names unchanged. Unlike
            // CaptionWrapper, which trims its texts, no trimming or null substitution is applied
            // here.
            get { return m_BESysInfo.TaniMei; }
        }
        /// <summary>
        /// 入数
        /// </summary>
        public string Irisuu
        {
            get { return m_BESysInfo.IrisuMei; }
        }
        /// <summary>
        /// 箱数
        /// </summary>
        public string Hakosuu
        {
            get { return m_BESysInfo.HakosuMei; }
        }
        /// <summary>
        /// シリアル番号
        /// </summary>
        public string SerialNumber
        {
            // Reads KikakuMei, so callers get whatever name is stored in that field.
            get { return m_BESysInfo.KikakuMei; }
        }
        /// <summary>
        /// カラー
        /// </summary>
        public string Color
        {
            get { return m_BESysInfo.ColorMei; }
        }
        /// <summary>
        /// サイズ
        /// </summary>
        public string Size
        {
            get { return m_BESysInfo.SizeMei; }
        }
        /// <summary>
        /// 商品コード２
        /// </summary>
        public string ProductCode2
        {
            get { return m_BESysInfo.SyohinCode2Mei; }
        }
        /// <summary>
        /// 商品コード３
        /// </summary>
        public string ProductCode3
        {
            get { return m_BESysInfo.SyohinCode3Mei; }
        }
        /// <summary>
        /// 見積書番号２
        /// </summary>
        public string MitsumoriNo2
        {
            get { return m_BESysInfo.MitsumoriNo2Mei; }
        }
        /// <summary>
        /// 受注書番号２
        /// </summary>
        public string JutyuNo2
        {
            get { return m_BESysInfo.JuchuNo2Mei; }
        }
        /// <summary>
        /// 売上伝票番号２
        /// </summary>
        public string UriageDenpyouNo2
        {
            get { return m_BESysInfo.UriageNo2Mei; }
        }
        /// <summary>
        /// 注文書番号２
        /// </summary>
        public string TyumonNo2
        {
            get { return m_BESysInfo.ChumonNo2Mei; }
        }
        /// <summary>
        /// 仕入伝票番号２
        /// </summary>
        public string ShiireDenpyouNo2
        {
            get { return m_BESysInfo.ShireNo2Mei; }
        }
        /// <summary>
        ///工事名称
        /// </summary>
        public string Project
        {
            // Project is also the base for ProjectCode and ProjectName below, so changing what it
            // reads changes both labels.
            get { return m_BESysInfo.ProjectMei; }
        }
        /// <summary>
        /// 商品項目１
        /// </summary>
        public string Product1
        {
            get { return m_BESysInfo.SyohinKomoku1Mei; }
        }
        /// <summary>
        /// 商品項目２
        /// </summary>
        public string Product2
        {
            get { return m_BESysInfo.SyohinKomoku2Mei; }
        }
        /// <summary>
        /// 商品項目３
        /// </summary>
        public string Product3
        {
            get { return m_BESysInfo.SyohinKomoku3Mei; }
        }
        /// <summary>
        /// 売上項目１
        /// </summary>
        public string Sales1
        {
            get { return m_BESysInfo.UriageKomoku1Mei; }
        }
        /// <summary>
        /// 売上項目２
        /// </summary>
        public string Sales2
        {
            get { return m_BESysInfo.UriageKomoku2Mei; }
        }
        /// <summary>
        /// 売上項目３
        /// </summary>
        public string Sales3
        {
            get { return m_BESysInfo.UriageKomoku3Mei; }
        }
        /// <summary>
        /// 仕入項目１
        /// </summary>
        public string Stocks1
        {
            get { return m_BESysInfo.ShireKomoku1Mei; }
        }
        /// <summary>
        /// 仕入項目２
        /// </summary>
        public string Stocks2
        {
            get { return m_BESysInfo.ShireKomoku2Mei; }
        }
        /// <summary>
        /// 仕入項目３
        /// </summary>
        public string Stocks3
        {
            get { return m_BESysInfo.ShireKomoku3Mei; }
        }


        /// <summary>
        /// 工事コード項目名
        /// </summary>
        public string ProjectCode
        {
            // Appends the fixed suffix to Project, so a stored name of 工事 gives 工事コード. If Project
            // is null, C# string concatenation treats it as empty and the result is just コード.
            get { return Project + "コード"; }
        }

        /// <summary>
        /// 工事名称名称
        /// </summary>
        public string ProjectName
        {
            // Follows the same pattern as ProjectCode with the 名称 suffix, so 工事 becomes 工事名称 and a
            // null Project yields 名称.
            get { return Project + "名称"; }
        }

        /// <summary>
        /// 企業コード１
        /// </summary>
        public string KigyoCode1
        {
            get { return m_BESysInfo.CompCode1Mei; }
        }

        /// <summary>
        /// 企業コード2
        /// </summary>
        public string KigyoCode2
        {
            get { return m_BESysInfo.CompCode2Mei; }
        }

        /// <summary>
        /// 商品名称２
        /// </summary>
        public string ProductName2
        {
            get { return m_BESysInfo.SyohinMei2Mei; }
        }

        /// <summary>
        /// 単位区分１
        /// </summary>
        public string TaniKubun1
        {
            get { return m_BESysInfo.TaniKubun1Mei; }
        }


        /// <summary>
        /// 会社情報クラス
        /// </summary>
        public BESysInfo BESysInfo
        {
            // Exposes the wrapped object so callers can read fields that this class has no
            // property for.
            get { return m_BESysInfo; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="beSysInfo">会社情報</param>
        public BaseSettingsData(BESysInfo beSysInfo)
        {
            // Stores the argument without a null check. If null were passed, the failure would
            // only appear later, when a property that reads one of its fields is accessed.
            m_BESysInfo = beSysInfo;
        }

    }
}
