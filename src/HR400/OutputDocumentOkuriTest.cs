/*
 * Fills layout items with test text chosen by item name, for a test print of the same slip. Items
 * that carry a Format get text from TestOutputTool's format helpers. Name and address style items
 * get a prefix of TestOutputTool.FullX, code style items a prefix of HalfX, and UnitMouth a prefix
 * of Nine. Lot items are filled only when LotOption is On, and any item not listed keeps its
 * value.
 */
using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.OutputTools;
using System.Collections.Generic;

namespace TORMETO.Kon.Client.Format.HR400
{
  internal class OutputDocumentOkuriTest : OutputDocumentTestPrintBase
  {
    public OutputDocumentOkuriTest(OnOffType lotOption, List<BERAY> beRayCollection)
      : base(lotOption, beRayCollection)
    {
    }

    protected override void SetTestText(ItemContext item)
    {
      string str = string.Empty;
      string name = item.Name;
      // Formatted items are filled first. Phone and fax pass 4 and ProductCodeBody passes 2 to
      // GetFormatedText, and lot items get text only when LotOption is On. An empty result leaves
      // the item untouched. Otherwise the text becomes the value and Format is cleared.
      if (!string.IsNullOrEmpty(item.Format))
      {
        if (name == "CustomerTEL" || name == "CustomerFAX" || (name == "DirectTEL" || name == "DirectFAX"))
          str = TestOutputTool.GetFormatedText(item.Format, TestOutputTool.HalfX, item.DisplayDigits, 4);
        else if (name == "ProductCodeBody")
          str = TestOutputTool.GetFormatedText(item.Format, TestOutputTool.HalfX, item.DisplayDigits, 2);
        else if (name == "LotNo" || name == "LotNoBody")
        {
          if (this.LotOption == OnOffType.On)
            str = TestOutputTool.GetFormatedText(item.Format, TestOutputTool.HalfX, item.DisplayDigits, 2);
        }
        else if (name == "LotYukoKigen" || name == "LotYukoKigenBody")
        {
          if (this.LotOption == OnOffType.On)
            str = TestOutputTool.GetFormatedNumberText(item.Format);
        }
        else
          str = TestOutputTool.GetFormatedNumberText(item.Format);
        if (string.IsNullOrEmpty(str))
          return;
        item.Value = (object) str;
        item.Format = string.Empty;
      }
      else if (name.StartsWith("CustomerAddress1_") || name.StartsWith("CustomerAddress1Bottom_") || (name == "CustomerAddress2" || name.StartsWith("CustomerName1_")) || (name.StartsWith("CustomerName1Bottom_") || name == "CustomerName2" || (name == "CustomerChargeName" || name == "CustomerHonorificTitle")) || (name.StartsWith("DirectAddress1_") || name.StartsWith("DirectAddress1Bottom_") || (name == "DirectAddress2" || name.StartsWith("DirectName1_")) || (name.StartsWith("DirectName1Bottom_") || name == "DirectName2" || (name == "DirectHonorificTitle" || name == "SectionName") || (name == "ChargeName" || name == "Summary" || (name == "ProductName" || name == "ProductName2"))) || (name == "ModelNumber" || name == "Unit" || (name == "TaniKubun1Unit" || name.StartsWith("Article")) || (name == "TaniComment" || name == "TaniKubun" || (name == "ProductNameBody" || name == "ProductName2Body")) || (name == "ModelNumberBody" || name.StartsWith("UnitBody_") || (name.StartsWith("TaniKubun1UnitBody_") || name == "TaniCommentBody"))) || name == "TaniKubunBody"))
      {
        // A one-digit item gets "X". Longer items get the first DisplayDigits characters of FullX,
        // so DisplayDigits 5 takes five of them.
        if (item.DisplayDigits == 1)
          item.Value = (object) "X";
        else
          item.Value = (object) StringTool.GetStartSubString(TestOutputTool.FullX, item.DisplayDigits);
      }
      else if (name == "CustomerZipCode" || name == "CustomerCode" || (name == "CustomerTEL" || name == "CustomerFAX") || (name == "DirectZipCode" || name == "DirectCode" || (name == "DirectTEL" || name == "DirectFAX")) || (name == "ProductCode" || name == "Color" || (name == "Size" || name == "Remarks") || (name == "ProductCode2" || name == "ProductCode3" || (name == "TokuisakiKigyoCode1" || name == "TokuisakiKigyoCode2")) || (name == "TokuisakiHojinBango" || name == "ChokusosakiKigyoCode1" || (name == "ChokusosakiKigyoCode2" || name == "ChokusosakiHojinBango") || (name == "ProductCodeBody" || name == "ColorBody" || (name == "SizeBody" || name == "RemarksBody"))) || (name == "ProductCode2Body" || name == "ProductCode3Body")))
        item.Value = (object) StringTool.GetStartSubString(TestOutputTool.HalfX, item.DisplayDigits);
      else if (name == "UnitMouth")
      {
        // UnitMouth is filled with the first DisplayDigits characters of Nine.
        item.Value = (object) StringTool.GetStartSubString(TestOutputTool.Nine, item.DisplayDigits);
      }
      else
      {
        // Only LotNo and LotNoBody with LotOption On fall through to get HalfX text. Every other
        // unlisted name, including unformatted LotYukoKigen, keeps its existing value.
        if (!(name == "LotNo") && !(name == "LotNoBody") || this.LotOption != OnOffType.On)
          return;
        item.Value = (object) StringTool.GetStartSubString(TestOutputTool.HalfX, item.DisplayDigits);
      }
    }
  }
}
