/*
 * Supplies fixed caption text for printed slips through a nested class of static label strings and
 * a lookup that turns a FormatType into a title. Only GetCaption holds logic, and the labels are
 * read directly as fields.
 */
namespace TORMETO.Kon.Client.Format
{
  using TORMETO.Kon.ClTools;

  internal static class Caption
  {
    #region 定数
    /// <summary>
    /// The payment-type labels come in matching receipt (入金) and payment (支払) sets, with the same
    /// eight kinds in each.
    /// </summary>
    internal class InitialTitle
    {
      internal static string DenpyoTitle = "伝票タイトル";
      internal static string IkaYohaku = "以下余白";
      /// <summary>テキスト「小　　計」</summary>
      internal static string Syokei = "小　　計";
      internal static string Gokei = "合　　計";
      internal static string ZeikomiGokei = "税込合計";
      /// <summary>
      /// Holds a ##.# pattern in place of a fixed rate.
      /// </summary>
      internal static string SyohizeiTouZeiritsubetsu = "消費税等##.#%";

      internal static string NyukinSyubetsuGenkin = "入金種別[現　金]";
      internal static string NyukinSyubetsuKogitte = "入金種別[小切手]";
      internal static string NyukinSyubetsuFurikomi = "入金種別[振　込]";
      internal static string NyukinSyubetsuTegata = "入金種別[手　形]";
      internal static string NyukinSyubetsuSosai = "入金種別[相　殺]";
      internal static string NyukinSyubetsuNebiki = "入金種別[値　引]";
      internal static string NyukinSyubetsuSonota = "入金種別[その他]";
      internal static string NyukinSyubetsuDensai = "入金種別[電　債]";

      internal static string ShiharaiSyubetsuGenkin = "支払種別[現　金]";
      internal static string ShiharaiSyubetsuKogitte = "支払種別[小切手]";
      internal static string ShiharaiSyubetsuFurikomi = "支払種別[振　込]";
      internal static string ShiharaiSyubetsuTegata = "支払種別[手　形]";
      internal static string ShiharaiSyubetsuSosai = "支払種別[相　殺]";
      internal static string ShiharaiSyubetsuNebiki = "支払種別[値　引]";
      internal static string ShiharaiSyubetsuSonota = "支払種別[その他]";
      internal static string ShiharaiSyubetsuDensai = "支払種別[電　債]";
    }
    #endregion
    
    /// <summary>
    /// Maps type to a slip name, then appends the free-format suffix. For example, HR200 gives
    /// "請求書のフリーフォーマット".
    /// </summary>
    internal static string GetCaption(FormatType type)
    {
      string ret = string.Empty;
      switch (type)
      {
        case FormatType.HR100:
          ret = "納品書";
          break;
        case FormatType.HR200:
          ret = "請求書";
          break;
        case FormatType.HR300:
          ret = "見積書";
          break;
        case FormatType.HR400:
          ret = "送り状";
          break;
        case FormatType.HR500:
          ret = "受注伝票";
          break;
        case FormatType.SR100:
          ret = "注文書";
          break;
        case FormatType.SR200:
          ret = "支払明細書";
          break;
        // Returns early, so the barcode label gets no suffix.
        case FormatType.C1B00:
          return "バーコードラベル";
        // Unlisted types return the empty string unchanged, without the suffix.
        default:
          return ret;
      }
      ret += "のフリーフォーマット";
      return ret;
    }

  }
}
