// Stand-in for the maker's TORMETO.BaseFramework assembly: ClientProcessInfo, the start-up
// information of one client screen and its caption.
using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// クライアント画面の起動情報と表題を保持します。
    /// </summary>
    public class ClientProcessInfo : IClientProcess
    {
        /// <summary>通知先を取得または設定します。</summary>
        public IClientCallReceiver CallReceiver { get; set; }

        /// <summary>呼出元IDを取得または設定します。</summary>
        public string CallerId { get; set; }

        /// <summary>クライアントGUIDを取得または設定します。</summary>
        public Guid ClientGuid { get; set; }

        /// <summary>プログラムIDを取得または設定します。</summary>
        public string ProgramId { get; set; }

        /// <summary>画面の表題（ウィンドウタイトル、メッセージの見出し）を取得または設定します。</summary>
        public string Caption { get; set; }
    }
}
