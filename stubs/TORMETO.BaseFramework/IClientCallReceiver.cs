// Stand-in for the maker's TORMETO.BaseFramework assembly: IClientCallReceiver, the host program's
// side that a client screen calls back.
namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 起動元（ランチャー）への通知先です。
    /// </summary>
    public interface IClientCallReceiver
    {
        /// <summary>画面のタイトルに付けるデータ領域の表示名を取得します。</summary>
        string DataAreaDisplayInfo { get; }

        /// <summary>起動元のメニューをアクティブにします。</summary>
        void ActivateLauncherMenu();
    }
}
