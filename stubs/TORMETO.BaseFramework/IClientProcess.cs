// Stand-in for the maker's TORMETO.BaseFramework assembly: IClientProcess, what the host program
// knows of a client screen (program, caller, instance and where to call back).
using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// クライアント画面の起動情報です。
    /// </summary>
    public interface IClientProcess
    {
        /// <summary>通知先を取得または設定します。</summary>
        IClientCallReceiver CallReceiver { get; set; }

        /// <summary>呼出元IDを取得または設定します。</summary>
        string CallerId { get; set; }

        /// <summary>クライアントGUIDを取得または設定します。</summary>
        Guid ClientGuid { get; set; }

        /// <summary>プログラムIDを取得または設定します。</summary>
        string ProgramId { get; set; }
    }
}
