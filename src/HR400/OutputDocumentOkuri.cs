/*
 * Decides, for each layout item of a printed slip, whether it is drawn and with what value. It
 * works from the current PrintEntityHeader, the BERAY record chosen by the item's Condition, and,
 * for detail items, the current PrintEntityBody. OnBeginPage builds HeaderList once from Global.
 * OnBeginItemCommon then filters and fills every item, and sends header name and address items to
 * TwoStepsItemManagerHeader instead of drawing them at once. OnEndPage draws that queue through
 * DrawTwoStepHeader and empties it, so the queue only ever holds one page's items. Header-level
 * product fields read the header's first or last detail, while detail items read the record being
 * printed.
 */
using TORMETO.BaseFramework;
using TORMETO.Controls;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.Common;
using TORMETO.Kon.Tools;
using TORMETO.OutputTools;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace TORMETO.Kon.Client.Format.HR400
{
  internal class OutputDocumentOkuri : OutputDocumentFFBase
  {
    /// <summary>
    /// Narrows the base header to PrintEntityHeader. The as-cast yields null when the base header
    /// is any other type.
    /// </summary>
    private PrintEntityHeader CurrentHeader
    {
      get
      {
        return base.CurrentHeader as PrintEntityHeader;
      }
    }

    public OutputDocumentOkuri(BESysInfo sysInfo, List<BERAY> beRayCollection)
      : base(sysInfo, beRayCollection)
    {
    }

    /// <summary>
    /// Returns false when an item name must be hidden for a detail of the given master kind, and
    /// true otherwise. Item and TaxItem hide the most names, including the AmountBody,
    /// TaniKubun1AmountBody, UnitBody and TaniKubun1UnitBody prefixes. Detail hides fewer and keeps
    /// Unit. Comment hides only the unit-kind, unit-comment and lot fields. Any other master type
    /// hides nothing; for example, Comment with "Color" returns true.
    /// </summary>
    private bool CheckMasterKubun(MasterType masterKubun, string itemName)
    {
      switch (masterKubun)
      {
        case MasterType.Item:
        case MasterType.TaxItem:
          if (itemName == "ModelNumber" || itemName == "Color" || (itemName == "Size" || itemName == "Amount") || (itemName == "TaniKubun1Amount" || itemName == "Unit") || (itemName == "TaniKubun1Unit" || itemName == "TaniKubun" || (itemName == "TaniComment" || itemName == "LotNo")) || (itemName == "LotYukoKigen" || itemName == "ModelNumberBody" || (itemName == "ColorBody" || itemName == "SizeBody") || (itemName.StartsWith("AmountBody") || itemName.StartsWith("TaniKubun1AmountBody") || (itemName.StartsWith("UnitBody") || itemName.StartsWith("TaniKubun1UnitBody")))) || (itemName == "TaniKubunBody" || itemName == "TaniCommentBody" || itemName == "LotNoBody" || itemName == "LotYukoKigenBody"))
            return false;
          break;
        case MasterType.Detail:
          if (itemName == "ModelNumber" || itemName == "Color" || (itemName == "Size" || itemName == "Amount") || (itemName == "TaniKubun1Amount" || itemName == "TaniKubun") || (itemName == "TaniComment" || itemName == "LotNo" || itemName == "LotYukoKigen") || (itemName == "ModelNumberBody" || itemName == "ColorBody" || itemName == "SizeBody" || itemName == "TaniKubunBody") || (itemName == "TaniCommentBody" || itemName == "LotNoBody" || itemName == "LotYukoKigenBody"))
            return false;
          break;
        case MasterType.Comment:
          if (itemName == "TaniKubun" || itemName == "TaniComment" || (itemName == "LotNo" || itemName == "LotYukoKigen") || (itemName == "TaniKubunBody" || itemName == "TaniCommentBody" || itemName == "LotNoBody") || itemName == "LotYukoKigenBody")
            return false;
          break;
      }
      return true;
    }

    /// <summary>
    /// Returns false for names that must not print on Teiki or TeikiAll slips: direct zip, direct
    /// name parts and title, totals, and header product fields. Every other slip type keeps all
    /// names. For example, Teiki with "DirectZipCode" returns false, but "DirectAddress2" still
    /// returns true because it is not in the list.
    /// </summary>
    private bool CheckOkuriKubun(BEInvoice.OkuriType okuriKubun, string itemName)
    {
      if ((okuriKubun == BEInvoice.OkuriType.Teiki || okuriKubun == BEInvoice.OkuriType.TeikiAll) && (itemName == "DirectZipCode" || itemName.StartsWith("DirectName1_") || (itemName.StartsWith("DirectName1Bottom_") || itemName == "DirectName2") || (itemName == "DirectHonorificTitle" || itemName == "TotalAmount" || (itemName == "TotalOutsideTax" || itemName == "TotalSales")) || (itemName == "TotalSalesTaxIncluded" || itemName == "TaniKubun1AmountTotal" || (itemName == "ProductCode" || itemName == "ProductName" || (itemName == "ProductName2" || itemName == "ModelNumber")) || (itemName == "Color" || itemName == "Size" || (itemName == "Count" || itemName == "Boxes" || (itemName == "Amount" || itemName == "Unit"))) || (itemName == "Remarks" || itemName == "ProductCode2" || (itemName == "ProductCode3" || itemName == "TaniComment" || (itemName == "TaniKubun" || itemName == "TaniKubun1Amount" || (itemName == "TaniKubun1Unit" || itemName == "LotNo" || itemName == "LotYukoKigen")))))))
        return false;
      return true;
    }

    /// <summary>
    /// Returns false for names hidden on an integrated header: section, charge, summary, totals and
    /// all header-level product fields. Any other name returns true. It is only consulted when
    /// CurrentHeader.IsIntegrated is set.
    /// </summary>
    private bool CheckIntegrated(string itemName)
    {
      switch (itemName)
      {
        case "SectionName":
        case "ChargeName":
        case "Summary":
        case "TotalAmount":
        case "TotalOutsideTax":
        case "TotalSales":
        case "TotalSalesTaxIncluded":
        case "TaniKubun1AmountTotal":
        case "ProductCode":
        case "ProductName":
        case "ProductName2":
        case "ModelNumber":
        case "Color":
        case "Size":
        case "Count":
        case "Boxes":
        case "Amount":
        case "Unit":
        case "Remarks":
        case "ProductCode2":
        case "ProductCode3":
        case "TaniComment":
        case "TaniKubun":
        case "TaniKubun1Amount":
        case "TaniKubun1Unit":
        case "LotNo":
        case "LotYukoKigen":
          return false;
        default:
          return true;
      }
    }

    /// <summary>
    /// Draws the four queued upper and bottom pairs in a fixed order: customer name, customer
    /// address, direct name, direct address. It then clears the queue so the next page starts with
    /// no leftover items.
    /// </summary>
    private void DrawTwoStepHeader(DrawContext drawContext)
    {
      this.DrawTwoStepHeader(drawContext, "CustomerName1", "CustomerName1Bottom");
      this.DrawTwoStepHeader(drawContext, "CustomerAddress1", "CustomerAddress1Bottom");
      this.DrawTwoStepHeader(drawContext, "DirectName1", "DirectName1Bottom");
      this.DrawTwoStepHeader(drawContext, "DirectAddress1", "DirectAddress1Bottom");
      this.TwoStepsItemManagerHeader.Clear();
    }

    protected override void OnBeginPage(DocumentContext context)
    {
      // Global must hold a List<PrintEntityHeader>. It is converted to the interface list only on
      // the first page and reused afterwards, and HeaderList is assigned before the base handler
      // runs.
      if (this.HeaderList == null)
        this.HeaderList = (this.Global as List<PrintEntityHeader>).ConvertAll<IKonSlipPrintEntityHeader>((Converter<PrintEntityHeader, IKonSlipPrintEntityHeader>) (entityHeader => (IKonSlipPrintEntityHeader) entityHeader));
      base.OnBeginPage(context);
    }

    protected override void OnBeginItemCommon(DocumentContext context)
    {
      // The base handler runs first, and the item name and its BERAY record are read once for
      // every check below.
      base.OnBeginItemCommon(context);
      string name = context.Item.Name;
      BERAY ray = this.GetRay(context.Item.Condition);
      // The slip-type filter comes first. A name it rejects is cancelled and none of the other
      // logic runs for it.
      if (!this.CheckOkuriKubun(this.CurrentHeader.Type, name))
      {
        context.Item.Cancel = true;
      }
      else
      {
        // Integrated headers return right after cancelling, so no later branch touches a name that
        // CheckIntegrated rejects.
        if (this.CurrentHeader.IsIntegrated && !this.CheckIntegrated(name))
        {
          context.Item.Cancel = true;
          return;
        }
        // The date value is cast to IntDate. Both a null value and IntDate.Empty cancel the date.
        if (name == "InvoiceDate1" || name == "InvoiceDate2" || name == "InvoiceDate3")
        {
          if (context.Item.Value == null || (IntDate) context.Item.Value == IntDate.Empty)
            context.Item.Cancel = true;
        }
        else if (name == "CustomerAddress2" || name == "CustomerCode" || (name == "CustomerName2" || name == "CustomerChargeName") || (name == "DirectAddress2" || name == "DirectCode" || (name == "DirectName2" || name == "DirectHonorificTitle") || (name == "SectionName" || name == "ChargeName" || (name == "Summary" || name.StartsWith("Article")))) || (name == "TokuisakiKigyoCode1" || name == "TokuisakiKigyoCode2" || (name == "TokuisakiHojinBango" || name == "ChokusosakiKigyoCode1") || (name == "ChokusosakiKigyoCode2" || name == "ChokusosakiHojinBango" || (name == "ProductNameBody" || name == "ProductName2Body"))) || (name == "ModelNumberBody" || name == "ColorBody" || (name == "SizeBody" || name == "RemarksBody") || (name == "ProductCode2Body" || name == "ProductCode3Body")))
        {
          // These text fields are cancelled when their value is not a non-empty string as judged
          // by KonStringTool.
          if (KonStringTool.IsNullOrEmpty(context.Item.Value as string))
            context.Item.Cancel = true;
        }
        else if (name == "CustomerTEL" || name == "CustomerFAX")
        {
          // When ray_intg5 is 2, the number is reduced to digits before the empty check. For
          // example, "03-1234-5678" becomes "0312345678".
          if (ray.ray_intg5 == 2)
            context.Item.Value = (object) OutputDocumentOkuri.GetNumberString(context);
          this.CancelIfEmpty(context);
        }
        // A section cancellation does not return. Later header branches still run, so two-step
        // items are still queued with IsPrintSection set to false.
        bool section = this.IsPrintSection(context.Item.Section, ray);
        if (!section)
          context.Item.Cancel = true;
        if (context.Item.OutputClass == OutputClass.Header)
        {
          // The upper name is cancelled here and given the full CustomerName1. It is then queued
          // with a flag that is true when ray_intg26 exceeds 6, and the queue is drawn at page end
          // by DrawTwoStepHeader.
          if (name.StartsWith("CustomerName1_"))
          {
            context.Item.Cancel = true;
            context.Item.Value = (object) this.CurrentHeader.CustomerName1;
            this.TwoStepsItemManagerHeader.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
            {
              IsPrintSection = section
            });
          }
          else if (name.StartsWith("CustomerName1Bottom_"))
          {
            // The bottom half is queued with its value unchanged; only its upper partner gets the
            // header value.
            context.Item.Cancel = true;
            this.TwoStepsItemManagerHeader.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
            {
              IsPrintSection = section
            });
          }
          else if (name.StartsWith("CustomerHonorificTitle"))
          {
            // The second title, Header.Keisyo2, is used only when a BERAY exists for the preceding
            // Condition and CustomerChargeName is non-blank after TrimEnd. Otherwise the normal
            // customer title is used.
            string str = string.Empty;
            if (this.GetRay(context.Item.Condition - 1) != null && !string.IsNullOrEmpty(this.CurrentHeader.CustomerChargeName.TrimEnd()))
              str = this.CurrentHeader.Header.Keisyo2;
            else
              str = this.CurrentHeader.CustomerHonorificTitle;
            this.SetValue(context, str);
          }
          else if (name.StartsWith("CustomerAddress1_"))
          {
            context.Item.Cancel = true;
            context.Item.Value = (object) this.CurrentHeader.CustomerAddress1;
            this.TwoStepsItemManagerHeader.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
            {
              IsPrintSection = section
            });
          }
          else if (name.StartsWith("CustomerAddress1Bottom_"))
          {
            context.Item.Cancel = true;
            this.TwoStepsItemManagerHeader.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
            {
              IsPrintSection = section
            });
          }
          // This starts a separate if chain rather than an else-if. The customer prefixes above
          // match none of its tests, so an item is never handled by both chains.
          if (name.StartsWith("DirectName1_"))
          {
            context.Item.Cancel = true;
            context.Item.Value = (object) this.CurrentHeader.DirectName1;
            this.TwoStepsItemManagerHeader.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
            {
              IsPrintSection = section
            });
          }
          else if (name.StartsWith("DirectName1Bottom_"))
          {
            context.Item.Cancel = true;
            this.TwoStepsItemManagerHeader.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
            {
              IsPrintSection = section
            });
          }
          else if (name.StartsWith("DirectAddress1_"))
          {
            context.Item.Cancel = true;
            context.Item.Value = (object) this.CurrentHeader.DirectAddress1;
            this.TwoStepsItemManagerHeader.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
            {
              IsPrintSection = section
            });
          }
          else if (name.StartsWith("DirectAddress1Bottom_"))
          {
            context.Item.Cancel = true;
            this.TwoStepsItemManagerHeader.Add(new AutoLayoutItem(context, ray.ray_intg26 > 6)
            {
              IsPrintSection = section
            });
          }
          else if (name == "CustomerZipCode" || name == "DirectZipCode")
          {
            // The zip code is padded to 8 with spaces. ray_intg5 1 keeps the first 3 characters
            // and ray_intg5 2 keeps the last 4. For example, "123-4567" gives "123" or "4567", and
            // any other setting leaves the padded text.
            string st = StringTool.PadRightSpace(context.Item.Value.ToString(), 8);
            if (ray.ray_intg5 == 1)
              st = StringTool.GetStartSubString(st, 3);
            else if (ray.ray_intg5 == 2)
              st = StringTool.GetSubString(st, StringTool.GetStringLength(st) - 4, 4);
            this.SetValue(context, st);
          }
          else if (name == "DirectTEL" || name == "DirectFAX")
          {
            // When the header sends to the direct destination under a condition, direct phone and
            // fax are dropped before any formatting.
            if (this.CurrentHeader.IsSendChokusosakiCondition)
            {
              context.Item.Cancel = true;
              return;
            }
            if (ray.ray_intg5 == 2)
              context.Item.Value = (object) OutputDocumentOkuri.GetNumberString(context);
            this.CancelIfEmpty(context);
          }
          else if (name == "UnitMouth")
          {
            // A zero UnitMouth cancels the item.
            if (this.CurrentHeader.UnitMouth == 0)
              context.Item.Cancel = true;
          }
          else if (name == "TotalAmount")
          {
            // The total is truncated to long. A zero total cancels the item, but DrawAmount is
            // still called on it with zero digits and the Souko master kind.
            long totalAmount = (long) this.CurrentHeader.TotalAmount;
            if (totalAmount == 0L)
              context.Item.Cancel = true;
            this.DrawAmount(context, (Decimal) totalAmount, Digit.Zero, MasterType.Souko);
          }
          else if (name == "TaniKubun1AmountTotal")
          {
            long amount1Total = (long) this.CurrentHeader.TaniKubun1AmountTotal;
            if (amount1Total == 0L)
              context.Item.Cancel = true;
            this.DrawAmount(context, (Decimal) amount1Total, Digit.Zero, MasterType.Souko);
          }
          else if (name == "TotalSalesTaxIncluded")
          {
            // Each total is truncated to long before money formatting, so any fraction is dropped;
            // for example, 1234.9 becomes 1234.
            string moneyText = OutputUtilityEx.GetMoneyText((Decimal) (long) this.CurrentHeader.TotalSalesTaxIncluded, context);
            this.SetValue(context, moneyText);
          }
          else if (name == "TotalOutsideTax")
          {
            string moneyText = OutputUtilityEx.GetMoneyText((Decimal) (long) this.CurrentHeader.TotalOutsideTax, context);
            this.SetValue(context, moneyText);
          }
          else if (name == "TotalSales")
          {
            string moneyText = OutputUtilityEx.GetMoneyText((Decimal) (long) this.CurrentHeader.TotalSales, context);
            this.SetValue(context, moneyText);
          }
          else if (name == "ProductCode" || name == "ProductName" || (name == "ProductName2" || name == "ModelNumber") || (name == "Color" || name == "Size" || (name == "Count" || name == "Boxes") || (name == "Amount" || name == "TaniKubun1Amount" || (name == "Unit" || name == "TaniKubun1Unit" || name == "Remarks"))) || (name == "ProductCode2" || name == "ProductCode3" || name == "TaniComment" || (name == "TaniKubun" || name == "LotNo") || name == "LotYukoKigen"))
          {
            if (this.CurrentHeader.Type == BEInvoice.OkuriType.Teiki || this.CurrentHeader.Type == BEInvoice.OkuriType.TeikiAll)
            {
              context.Item.Cancel = true;
              return;
            }
            PrintEntityBody printEntityBody;
            // Picks the detail to read. LotYukoKigen is steered by ray_intg33 and every other
            // field by ray_intg13: nonzero means LastDetail and zero means FirstDetail. A missing
            // detail cancels the item.
            if (name == "LotYukoKigen")
              printEntityBody = ray.ray_intg33 != (short) 0 ? this.CurrentHeader.LastDetail : this.CurrentHeader.FirstDetail;
            else
              printEntityBody = ray.ray_intg13 != (short) 0 ? this.CurrentHeader.LastDetail : this.CurrentHeader.FirstDetail;
            if (printEntityBody == null)
              context.Item.Cancel = true;
            else if (!this.CheckMasterKubun(printEntityBody.MasterKubun, name))
            {
              context.Item.Cancel = true;
            }
            else
            {
              if (name == "ProductCode")
              {
                // ray_intg12 equal to zero turns on PO-code printing, and ray_intg5 is passed as
                // the product number length. The raw ProductCodeBody is placed in the item before
                // DrawProductCode formats it.
                bool printPOCode = ray.ray_intg12 == (short) 0;
                int productNumberLengths = (int) ray.ray_intg5;
                context.Item.Value = (object) printEntityBody.ProductCodeBody;
                this.DrawProductCode(context, printEntityBody.MasterKubun, printEntityBody.ChargeProductCodeBody, printPOCode, productNumberLengths, false);
                return;
              }
              if (name == "ProductName")
              {
                // The same ray_intg33 that selects the last detail for LotYukoKigen also switches
                // ProductName to the second product name.
                this.SetValue(context, ray.ray_intg33 != (short) 0 ? printEntityBody.ProductName2Body : printEntityBody.ProductNameBody);
                return;
              }
              if (name == "ProductName2")
              {
                this.SetValue(context, printEntityBody.ProductName2Body);
                return;
              }
              if (name == "ModelNumber")
              {
                this.SetValue(context, printEntityBody.ModelNumberBody);
                return;
              }
              if (name == "Color")
              {
                this.SetValue(context, printEntityBody.ColorBody);
                return;
              }
              if (name == "Size")
              {
                this.SetValue(context, printEntityBody.SizeBody);
                return;
              }
              if (name == "Count")
              {
                // The raw count goes into the item first, then DrawIrisu formats it with the
                // detail's digit setting and the BERAY record.
                context.Item.Value = (object) printEntityBody.Irisu;
                OutputTool.DrawIrisu(context, printEntityBody.IrisuKeta, ray);
                return;
              }
              if (name == "Boxes")
              {
                context.Item.Value = (object) printEntityBody.Hakosu;
                OutputTool.DrawHakosu(context, printEntityBody.HakosuKeta, ray);
                return;
              }
              if (name == "Amount")
              {
                // Header amounts are truncated through int and drawn with zero digits; for
                // example, 12.5 prints as 12. The detail branch instead keeps fractions with
                // per-unit digits.
                Decimal num = (Decimal) (int) printEntityBody.AmountBody;
                this.DrawAmount(context, num, Digit.Zero, printEntityBody.MasterKubun);
                return;
              }
              if (name == "TaniKubun1Amount")
              {
                Decimal num = (Decimal) (int) printEntityBody.TaniKubun1AmountBody;
                this.DrawAmount(context, num, Digit.Zero, printEntityBody.MasterKubun);
                return;
              }
              if (name == "Unit")
              {
                this.SetValue(context, printEntityBody.UnitBody);
                return;
              }
              if (name == "TaniKubun1Unit")
              {
                this.SetValue(context, printEntityBody.TaniKubun1Tani);
                return;
              }
              if (name == "Remarks")
              {
                this.SetValue(context, printEntityBody.RemarksBody);
                return;
              }
              if (name == "ProductCode2")
              {
                this.SetValue(context, printEntityBody.ProductCode2Body);
                return;
              }
              if (name == "ProductCode3")
              {
                this.SetValue(context, printEntityBody.ProductCode3Body);
                return;
              }
              if (name == "TaniKubun")
              {
                // The unit kind code is turned into its display name through KomokuEdit, using
                // SysInfo.
                this.SetValue(context, KomokuEdit.GetTaniKubunMei(printEntityBody.TaniKubun, this.SysInfo));
                return;
              }
              if (name == "TaniComment")
              {
                this.SetValue(context, printEntityBody.TaniCommentBody);
                return;
              }
              if (name == "LotNo")
              {
                // The lot number is stored first so that DrawLotNo formats the item's current
                // value.
                this.SetValue(context, printEntityBody.LotNo);
                this.DrawLotNo(context);
                return;
              }
              if (name == "LotYukoKigen")
              {
                this.SetValue(context, printEntityBody.LotYukoKigen);
                this.DrawLotYukoKigen(context);
                return;
              }
            }
          }
        }
        else if (context.Item.OutputClass == OutputClass.Detail)
        {
          // Detail items use the record being printed. Teiki and TeikiAll cancel every detail
          // item, and dummy rows, missing records and master-kind exclusions are cancelled as
          // well.
          PrintEntityBody printEntityBody = context.Record as PrintEntityBody;
          if (this.CurrentHeader.Type == BEInvoice.OkuriType.Teiki || this.CurrentHeader.Type == BEInvoice.OkuriType.TeikiAll)
            context.Item.Cancel = true;
          else if (printEntityBody == null || !this.CheckMasterKubun(printEntityBody.MasterKubun, name) || printEntityBody.IsDummy)
          {
            context.Item.Cancel = true;
          }
          else
          {
            // Unlike the header ProductCode branch, the detail product code uses the overload
            // without PO-code and length arguments, and keeps the item's own value.
            if (name == "ProductCodeBody")
            {
              this.DrawProductCode(context, printEntityBody.MasterKubun, printEntityBody.ChargeProductCodeBody);
              return;
            }
            if (name == "ProductNameBody")
            {
              // The detail product name is assigned directly rather than through SetValue, with
              // ray_intg33 again choosing the second name.
              context.Item.Value = (object) (ray.ray_intg33 != (short) 0 ? printEntityBody.ProductName2Body : printEntityBody.ProductNameBody);
              return;
            }
            if (name == "CountBody")
            {
              OutputTool.DrawIrisu(context, printEntityBody.IrisuKeta, ray);
              return;
            }
            if (name == "BoxesBody")
            {
              OutputTool.DrawHakosu(context, printEntityBody.HakosuKeta, ray);
              return;
            }
            if (name.StartsWith("AmountBody_"))
            {
              // The displayed decimals come from GetSuryoKeta, using the unit kind and the row's
              // quantity digits. The amount is passed without the truncation used for header
              // amounts.
              Digit digit = this.GetSuryoKeta(printEntityBody.TaniKubun, printEntityBody.SuryoKeta);
              this.DrawAmount(context, printEntityBody.AmountBody, digit, printEntityBody.MasterKubun);
              return;
            }
            if (name.StartsWith("TaniKubun1AmountBody_"))
            {
              // The TaniKubun1 amount passes SuryoKeta straight through instead of going through
              // GetSuryoKeta.
              this.DrawAmountTaniKubun1(context, printEntityBody.TaniKubun1AmountBody, printEntityBody.SuryoKeta, printEntityBody.MasterKubun);
              return;
            }
            if (name.StartsWith("UnitBody_"))
            {
              this.SetTextTani(context, printEntityBody.MasterKubun, printEntityBody.Tani);
              return;
            }
            if (name.StartsWith("TaniKubun1UnitBody_"))
            {
              this.SetTextTaniTaniKubun1(context, printEntityBody.MasterKubun, printEntityBody.TaniKubun1Tani);
              return;
            }
            if (name == "TaniKubunBody")
            {
              context.Item.Value = (object) KomokuEdit.GetTaniKubunMei(printEntityBody.TaniKubun, this.SysInfo);
              return;
            }
            if (name == "TaniCommentBody")
            {
              this.SetValue(context, printEntityBody.TaniCommentBody);
              return;
            }
            // Lot fields in detail rows are formatted from the value already bound to the item.
            if (name == "LotNoBody")
            {
              this.DrawLotNo(context);
              return;
            }
            if (name == "LotYukoKigenBody")
            {
              this.DrawLotYukoKigen(context);
              return;
            }
          }
        }
        return;
      }
    }

    protected override void OnEndPage(DocumentContext context)
    {
      // The base page end runs first. The queued two-step name and address items are drawn
      // afterwards and the queue is cleared.
      base.OnEndPage(context);
      this.DrawTwoStepHeader(context.DrawContext);
    }

    private static string GetNumberString(DocumentContext context)
    {
      // Removes every character outside ASCII 0-9; for example, "(03) 1234-5678" becomes
      // "0312345678".
      return Regex.Replace(context.Item.Value.ToString(), "[^0-9]", string.Empty);
    }
  }
}
