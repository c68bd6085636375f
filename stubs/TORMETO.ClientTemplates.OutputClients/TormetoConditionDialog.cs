// Stand-in for the maker's TORMETO.ClientTemplates.OutputClients assembly: TormetoConditionDialog,
// the base of a document's selection-condition dialog.
using TORMETO.UITools;

namespace TORMETO.ClientTemplates.OutputClients
{
    /// <summary>
    /// 出力する範囲の条件を入力するダイアログの基底です。
    /// </summary>
    public class TormetoConditionDialog : TormetoDialog
    {
    }
}
