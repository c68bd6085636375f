// Stand-in for the maker's TORMETO.Kon.UIParts assembly: KonMessages, the shared message texts of the
// clients. CONFIRM_REGIST is a format whose {0} takes one of the operation names.
namespace TORMETO.Kon.UIParts
{
    /// <summary>
    /// 共通のメッセージ文字列です。
    /// </summary>
    public static class KonMessages
    {
        /// <summary>操作名：終了</summary>
        public const string EXIT = "終了";

        /// <summary>操作名：フォームを閉じる</summary>
        public const string FORM_CLOSE = "フォームを閉じる";

        /// <summary>操作名：フォームを選択する</summary>
        public const string FORM_SELECT = "フォームを選択する";

        /// <summary>変更の登録の確認（{0} は操作名）</summary>
        public const string CONFIRM_REGIST = "内容が変更されています。\r\n{0}前に登録しますか？";
    }
}
