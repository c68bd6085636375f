// Stand-in for the maker's TORMETO.Kon.ClientProxy assembly: the factories of the eight layout-table
// proxies, one table per document type (all share CPRAYProxy and the file store).

namespace TORMETO.Kon.ClientProxy
{
    /// <summary>
    /// 納品書レイアウト情報（テーブル RAYN）のプロキシを作成します。
    /// </summary>
    public static class CPRAYNFactory
    {
        /// <summary>
        /// プロキシを作成します。
        /// </summary>
        public static CPRAYProxy Create()
        {
            return new CPRAYProxy("RAYN");
        }
    }

    /// <summary>
    /// 請求書レイアウト情報（テーブル RAYS）のプロキシを作成します。
    /// </summary>
    public static class CPRAYSFactory
    {
        /// <summary>
        /// プロキシを作成します。
        /// </summary>
        public static CPRAYProxy Create()
        {
            return new CPRAYProxy("RAYS");
        }
    }

    /// <summary>
    /// 見積書レイアウト情報（テーブル RAYM）のプロキシを作成します。
    /// </summary>
    public static class CPRAYMFactory
    {
        /// <summary>
        /// プロキシを作成します。
        /// </summary>
        public static CPRAYProxy Create()
        {
            return new CPRAYProxy("RAYM");
        }
    }

    /// <summary>
    /// 送り状レイアウト情報（テーブル RAYO）のプロキシを作成します。
    /// </summary>
    public static class CPRAYOFactory
    {
        /// <summary>
        /// プロキシを作成します。
        /// </summary>
        public static CPRAYProxy Create()
        {
            return new CPRAYProxy("RAYO");
        }
    }

    /// <summary>
    /// 受注レイアウト情報（テーブル RAYJ）のプロキシを作成します。
    /// </summary>
    public static class CPRAYJFactory
    {
        /// <summary>
        /// プロキシを作成します。
        /// </summary>
        public static CPRAYProxy Create()
        {
            return new CPRAYProxy("RAYJ");
        }
    }

    /// <summary>
    /// 注文書レイアウト情報（テーブル RAYH）のプロキシを作成します。
    /// </summary>
    public static class CPRAYHFactory
    {
        /// <summary>
        /// プロキシを作成します。
        /// </summary>
        public static CPRAYProxy Create()
        {
            return new CPRAYProxy("RAYH");
        }
    }

    /// <summary>
    /// 支払レイアウト情報（テーブル RAYP）のプロキシを作成します。
    /// </summary>
    public static class CPRAYPFactory
    {
        /// <summary>
        /// プロキシを作成します。
        /// </summary>
        public static CPRAYProxy Create()
        {
            return new CPRAYProxy("RAYP");
        }
    }

    /// <summary>
    /// バーコードレイアウト情報（テーブル RAYB）のプロキシを作成します。
    /// </summary>
    public static class CPRAYBFactory
    {
        /// <summary>
        /// プロキシを作成します。
        /// </summary>
        public static CPRAYProxy Create()
        {
            return new CPRAYProxy("RAYB");
        }
    }
}
