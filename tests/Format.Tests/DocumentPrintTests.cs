using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.OutputTools;
using TORMETO.UITools;
using Xunit;

namespace TORMETO.Kon.Client.Format.Tests
{
    /// <summary>
    /// Printing slips from business data with a saved layout, through the public factories that the other
    /// programs call.
    /// </summary>
    public class DocumentPrintTests : DataFolderTest
    {
        /// <summary>
        /// Saves a layout the way the designer does: the page settings, fixed texts and captions, then the items.
        /// </summary>
        /// <param name="form">the form's designer</param>
        /// <param name="detailCount">detail rows a page</param>
        /// <param name="items">item id, column (1/10 inch), line, digits</param>
        private static BESysInfo SaveLayout(FormatFormBase form, PageSettingsBase page, Func<Controller, int, FormatItemTextBase> newItem,
            int layoutNo, int detailCount, params int[][] items)
        {
            Controller controller = CreateStoredLayout(form, page, layoutNo, detailCount);
            foreach (int[] spec in items)
            {
                FormatItemTextBase item = newItem(controller, spec[0]);
                item.StartPointX = spec[1];
                item.StartPointY = spec[2];
                if (spec.Length > 3)
                {
                    item.Digit = spec[3];
                }
                controller.ItemsCollection.Add(item);
            }
            Assert.True(controller.ModifyCore());
            return controller.BaseSetting.BESysInfo;
        }

        private static BEInputSYKPrint NewDeliverySlip(int slipNo, string customer, int lines)
        {
            var syk = new BEInputSYKPrint();
            syk.InputSYKH.Id = slipNo;
            syk.InputSYKH.DenpyoNo = slipNo;
            syk.InputSYKH.TokuisakiCode = "C" + slipNo;
            syk.InputSYKH.TokuisakiMei1 = customer;
            for (int i = 1; i <= lines; i++)
            {
                syk.InputSYKDList.Add(new BEInputSYKD { HeaderId = slipNo, SyohinCode = "P" + i, SyohinMei = "商品" + i, Suryo = i, Tanka = 100, Kingaku = 100 * i });
            }
            syk.InputSYKT.UriageGokei = syk.InputSYKDList.Sum(d => d.Kingaku);
            return syk;
        }

        [Fact]
        public void DeliveryNotesPrintEachSlipFromItsOwnPageWithItsLinesAndTotal()
        {
            var form = new HR100.MainForm();
            // slip no., customer name, product code, product name, quantity, unit price, amount, sales total
            BESysInfo sysInfo = SaveLayout(form, new HR100.PageSettingsNouhin(), (c, rev) => new HR100.FormatItemTextNouhin(c, rev), 1, 3,
                new[] { 10, 10, 2 }, new[] { 16, 10, 4 }, new[] { 100, 10, 10 }, new[] { 101, 30, 10 },
                new[] { 110, 80, 10 }, new[] { 112, 100, 10 }, new[] { 113, 120, 10 }, new[] { 202, 120, 14 });

            var factory = new HR100.DesignLayoutFactoryNouhin(Caller, 1, sysInfo, form);
            Assert.True(factory.CheckPrintEnabled(false, "納品書"));
            OutputEngine engine = NewEngine();
            engine.DesignLayout = factory.CreateOutputDesignLayout(false);
            engine.Document = factory.CreateOutputDocument();
            Assert.True(engine.PrepareDocument(form, null));
            factory.SetPrintEntity(engine, new List<BEInputSYKPrint> { NewDeliverySlip(501, "東西商事", 4), NewDeliverySlip(502, "南北物産", 1) });
            engine.FinalizeDocument();

            // The first slip takes two pages (4 lines, 3 a page); the second slip starts its own page.
            Assert.Equal(3, engine.Pages.Count);
            Assert.Equal(new[] { "P1", "商品1", "1", "100", "100", "P2", "商品2", "2", "100", "200", "P3", "商品3", "3", "100", "300", "501", "1000", "東西商事" },
                Texts(engine, 0));
            Assert.Equal(new[] { "P4", "商品4", "4", "100", "400", "501", "1000", "東西商事" }, Texts(engine, 1));
            Assert.Equal(new[] { "P1", "商品1", "1", "100", "100", "502", "100", "南北物産" }, Texts(engine, 2));
        }

        private static BEInputMITPrint NewQuotation(int no, string customer, int lines)
        {
            var mit = new BEInputMITPrint();
            mit.InputMITH.Id = no;
            mit.InputMITH.MitsumoriNo = no;
            mit.InputMITH.TokuisakiMei1 = customer;
            for (int i = 1; i <= lines; i++)
            {
                mit.InputMITDList.Add(new BEInputMITD { HeaderId = no, SyohinMei = "商品" + i, Suryo = i, Tanka = 100, Kingaku = 100 * i });
            }
            mit.InputMITT.KingakuGokei = mit.InputMITDList.Sum(d => d.Kingaku);
            return mit;
        }

        [Fact]
        public void QuotationsPrintEachSlipFromItsOwnPage()
        {
            var form = new HR300.MainForm();
            // quotation no., customer name, product name, quantity, unit price, amount, quotation total
            BESysInfo sysInfo = SaveLayout(form, new HR300.PageSettingsMitsumori(), (c, rev) => new HR300.FormatItemTextMitsumori(c, rev), 1, 3,
                new[] { 10, 10, 2 }, new[] { 14, 10, 4 }, new[] { 102, 30, 10 }, new[] { 110, 80, 10 }, new[] { 112, 100, 10 },
                new[] { 113, 120, 10 }, new[] { 34, 120, 14 });
            var factory = new HR300.DesignLayoutFactoryMitsumori(Caller, 1, sysInfo, form);
            OutputEngine engine = Print(factory, form, e => factory.SetPrintEntity(e, new List<BEInputMITPrint> { NewQuotation(701, "東西商事", 4), NewQuotation(702, "南北物産", 1) }));

            Assert.Equal(3, engine.Pages.Count);
            Assert.Contains("商品3", Texts(engine, 0));
            // The quotation closes its lines with the "以下余白" (blank below) caption row.
            Assert.Equal(new[] { "商品1", "1", "100", "100", "以下余白", "702", "100", "南北物産" }, Texts(engine, 2));
        }

        [Fact]
        public void ShippingSlipsPrintEachSlipTheCountOfTimes()
        {
            var form = new HR400.MainForm();
            // customer name, product name, quantity, quantity total
            BESysInfo sysInfo = SaveLayout(form, new HR400.PageSettingsOkuri(), (c, rev) => new HR400.FormatItemTextOkuri(c, rev), 1, 3,
                new[] { 8, 10, 4 }, new[] { 101, 30, 10 }, new[] { 107, 80, 10 }, new[] { 39, 80, 14 });
            var factory = new HR400.DesignLayoutFactoryOkuri(Caller, 1, sysInfo, form);
            // The slips as the example program (the caller's part) makes them.
            List<BEInvoice> slips = ExampleSlips("C", "得意先", 4, 1).Select(FormatExample.Program.ToShippingSlip).ToList();
            // An item master's line prints no quantity.
            slips[1].AllDetailList[0].MasterKubun = MasterType.Item;
            OutputEngine engine = Print(factory, form, e => factory.SetPrintEntity(e, slips, 2));

            // Each slip is one page printed twice; rows past the layout's detail count are left off, the total counts them.
            Assert.Equal(4, engine.Pages.Count);
            Assert.Equal(new[] { "商品1", "1", "商品2", "2", "商品3", "3", "10", "得意先1" }, Texts(engine, 1));
            Assert.Equal(new[] { "商品1", "1", "得意先2" }, Texts(engine, 3));
        }

        [Fact]
        public void OrdersReceivedPrintEachSlipFromItsOwnPage()
        {
            var form = new HR500.MainForm();
            // order no., customer name, product name, quantity, unit price, amount, order total
            BESysInfo sysInfo = SaveLayout(form, new HR500.PageSettingsJutyu(), (c, rev) => new HR500.FormatItemTextJutyu(c, rev), 1, 3,
                new[] { 9, 10, 2 }, new[] { 14, 10, 4 }, new[] { 101, 30, 10 }, new[] { 109, 80, 10 }, new[] { 111, 100, 10 },
                new[] { 112, 120, 10 }, new[] { 202, 120, 14 });
            var factory = new HR500.DesignLayoutFactoryJutyu(Caller, 1, sysInfo, form);
            var slips = new List<BEInputJUCPrint>();
            foreach (int no in new[] { 901, 902 })
            {
                var juc = new BEInputJUCPrint();
                juc.InputJUCH.Id = no;
                juc.InputJUCH.JuchuNo = no;
                juc.InputJUCH.TokuisakiMei1 = no == 901 ? "東西商事" : "南北物産";
                for (int i = 1; i <= (no == 901 ? 4 : 1); i++)
                {
                    juc.InputJUCDList.Add(new BEInputJUCD { HeaderId = no, SyohinMei = "商品" + i, Suryo = i, Tanka = 100, Kingaku = 100 * i });
                }
                juc.InputJUCT.KingakuGokei = juc.InputJUCDList.Sum(d => d.Kingaku);
                slips.Add(juc);
            }
            OutputEngine engine = Print(factory, form, e => factory.SetPrintEntity(e, slips));

            // The order total prints on the slip's last page only.
            Assert.Equal(3, engine.Pages.Count);
            Assert.Equal(new[] { "商品1", "1", "100", "100", "商品2", "2", "100", "200", "商品3", "3", "100", "300", "901", "東西商事" }, Texts(engine, 0));
            Assert.Equal(new[] { "商品4", "4", "100", "400", "901", "1000", "東西商事" }, Texts(engine, 1));
            Assert.Equal(new[] { "商品1", "1", "100", "100", "902", "100", "南北物産" }, Texts(engine, 2));
        }

        [Fact]
        public void PurchaseOrdersPrintEachSlipFromItsOwnPage()
        {
            var form = new SR100.MainForm();
            // supplier name, product name, quantity, unit price, amount, order total
            BESysInfo sysInfo = SaveLayout(form, new SR100.PageSettingsTyumon(), (c, rev) => new SR100.FormatItemTextTyumon(c, rev), 1, 3,
                new[] { 6, 10, 4 }, new[] { 102, 30, 10 }, new[] { 110, 80, 10 }, new[] { 112, 100, 10 },
                new[] { 113, 120, 10 }, new[] { 202, 120, 14 });
            var factory = new SR100.DesignLayoutFactoryTyumon(Caller, 1, sysInfo, form, new BEOrderCondition());
            var slips = new List<BEOrderPrint>();
            foreach (int no in new[] { 601, 602 })
            {
                var order = new BEOrderPrint();
                order.OrderHeader.Id = no;
                order.OrderHeader.ChumonNo = no;
                order.OrderHeader.HachusakiMei1 = no == 601 ? "東西商事" : "南北物産";
                for (int i = 1; i <= (no == 601 ? 4 : 1); i++)
                {
                    order.OrderDetailList.Add(new BEOrderDetail { HeaderId = no, SyohinMei = "商品" + i, Suryo = i, Tanka = 100, Kingaku = 100 * i });
                }
                order.OrderTotal.KingakuGokei = order.OrderDetailList.Sum(d => d.Kingaku);
                slips.Add(order);
            }
            OutputEngine engine = Print(factory, form, e => factory.SetPrintEntity(e, slips, false));

            Assert.Equal(3, engine.Pages.Count);
            Assert.Equal(new[] { "商品4", "4", "100", "400", "1000", "東西商事" }, Texts(engine, 1));
            Assert.Equal(new[] { "商品1", "1", "100", "100", "100", "南北物産" }, Texts(engine, 2));
        }

        /// <summary>
        /// The invoice caller's part, the example program's own: the document's lists, then one AddEntityListFF a
        /// customer; each customer's lines are run at once. The engine is set up without asking for a printer.
        /// </summary>
        private static OutputEngine PrintInvoices(BESysInfo sysInfo, IWin32Window owner, OutputType outputType, params int[] lineCounts)
        {
            var condition = new BEH5100Condition { SysInfo = sysInfo, SeikyuYoshikiType = YoshikiType.Seikyusho, PageStartNo = 1, BlockCount = 1 };
            var factory = new HR200.DesignLayoutFactorySeikyu(Caller, 1, condition, owner);
            Assert.True(factory.CheckPrintEnabled(false, "請求書"));
            OutputEngine engine = NewEngine();
            engine.DocumentHeader.OutputType = outputType;
            engine.DesignLayout = factory.CreateOutputDesignLayout(false);
            engine.Document = factory.CreateOutputDocument();
            Assert.True(FormatExample.Program.AddInvoices(engine, factory, condition, ExampleSlips("C", "得意先", lineCounts)));
            return engine;
        }

        [Fact]
        public void InvoicesPrintEachCustomerFromItsOwnPageAndRecordOnlyTheRealPrint()
        {
            var form = new HR200.MainForm();
            // customer name, product name, unit price, sales amount (the line's amount comes in Genkin)
            BESysInfo sysInfo = SaveLayout(form, new HR200.PageSettingsSeikyu { DetailRowCountInSaleData = 1 }, (c, rev) => new HR200.FormatItemTextSeikyu(c, rev), 1, 3,
                new[] { 13, 10, 4 }, new[] { 225, 30, 10 }, new[] { 233, 100, 10 }, new[] { 234, 120, 10 });

            OutputEngine preview = PrintInvoices(sysInfo, form, OutputType.Preview, 4, 1);
            preview.FinalizeDocument();
            Assert.Equal(3, preview.Pages.Count);
            Assert.Equal(new[] { "商品1", "100", "100", "商品2", "100", "200", "商品3", "100", "300", "得意先1" }, Texts(preview, 0));
            Assert.Equal(new[] { "商品1", "100", "100", "得意先2" }, Texts(preview, 2));
            Assert.Empty(ClientProxy.FileStore.Load<ClientProxy.PrintedRecord>("H5100PRINTED"));

            // The run for the printer (as the preview's print button makes it) records the printed customers.
            PrintInvoices(sysInfo, form, OutputType.Printer, 4, 1);
            Assert.Equal(new[] { "C1", "C2" }, ClientProxy.FileStore.Load<ClientProxy.PrintedRecord>("H5100PRINTED").Select(r => r.Code).ToArray());
            Assert.Equal("請求書", Assert.Single(ClientProxy.FileStore.Load<ClientProxy.PrintNameRecord>("H5100SMBR")).Name);
        }

        /// <summary>The payment statement caller's part, the example program's own: the document's lists, then one AddEntityListFF a supplier.</summary>
        private static OutputEngine PrintPaymentStatements(BESysInfo sysInfo, IWin32Window owner, OutputType outputType, params int[] lineCounts)
        {
            var condition = new BES5100Condition { SysInfo = sysInfo, MeisaisyoYoshikiType = YoshikiType.Seikyusho, PageStartNo = 1, BlockCount = 1 };
            var factory = new SR200.DesignLayoutFactoryShiharai(Caller, 1, condition, owner);
            Assert.True(factory.CheckPrintEnabled(false, "支払明細書"));
            OutputEngine engine = NewEngine();
            engine.DocumentHeader.OutputType = outputType;
            engine.DesignLayout = factory.CreateOutputDesignLayout(false);
            engine.Document = factory.CreateOutputDocument();
            Assert.True(FormatExample.Program.AddPaymentStatements(engine, factory, condition, ExampleSlips("S", "仕入先", lineCounts)));
            return engine;
        }

        [Fact]
        public void PaymentStatementsPrintEachSupplierFromItsOwnPageAndRecordOnlyTheRealPrint()
        {
            var form = new SR200.MainForm();
            // supplier name, product name, unit price, purchase amount
            BESysInfo sysInfo = SaveLayout(form, new SR200.PageSettingsShiharai { DetailRowCountInStockData = 1 }, (c, rev) => new SR200.FormatItemTextShiharai(c, rev), 1, 3,
                new[] { 13, 10, 4 }, new[] { 225, 30, 10 }, new[] { 233, 100, 10 }, new[] { 234, 120, 10 });

            OutputEngine preview = PrintPaymentStatements(sysInfo, form, OutputType.Preview, 4, 1);
            preview.FinalizeDocument();
            Assert.Equal(3, preview.Pages.Count);
            Assert.Equal(new[] { "商品1", "100", "100", "商品2", "100", "200", "商品3", "100", "300", "仕入先1" }, Texts(preview, 0));
            Assert.Equal(new[] { "商品1", "100", "100", "仕入先2" }, Texts(preview, 2));
            Assert.Empty(ClientProxy.FileStore.Load<ClientProxy.PrintedRecord>("S5100PRINTED"));

            // The run for the printer (as the preview's print button makes it) records the printed suppliers.
            PrintPaymentStatements(sysInfo, form, OutputType.Printer, 4, 1);
            Assert.Equal(new[] { "S1", "S2" }, ClientProxy.FileStore.Load<ClientProxy.PrintedRecord>("S5100PRINTED").Select(r => r.Code).ToArray());
            Assert.Equal("支払明細書", Assert.Single(ClientProxy.FileStore.Load<ClientProxy.PrintNameRecord>("S5100SMBR")).Name);
        }

        [Fact]
        public void ALayoutThatCannotPrintGivesTheClientsMessageInsteadOfPages()
        {
            var form = new HR100.MainForm();
            // Layout 1 has items; layout 2 is saved with none.
            BESysInfo sysInfo = SaveLayout(form, new HR100.PageSettingsNouhin(), (c, rev) => new HR100.FormatItemTextNouhin(c, rev), 1, 3, new[] { 101, 30, 10 });
            SaveLayout(new HR100.MainForm(), new HR100.PageSettingsNouhin(), (c, rev) => new HR100.FormatItemTextNouhin(c, rev), 2, 3);
            var captions = new List<string>();

            // No layout with this number.
            AnswerMessage(DialogResult.OK, captions);
            Assert.False(new HR100.DesignLayoutFactoryNouhin(Caller, 3, sysInfo, null).CheckPrintEnabled(false, "納品書"));
            // A layout without items cannot print slips, but its test print can.
            AnswerMessage(DialogResult.OK, captions);
            Assert.False(new HR100.DesignLayoutFactoryNouhin(Caller, 2, sysInfo, null).CheckPrintEnabled(false, "納品書"));
            Assert.True(new HR100.DesignLayoutFactoryNouhin(Caller, 2, sysInfo, null).CheckPrintEnabled(true, "納品書"));

            Assert.Equal(new[] { "納品書", "納品書" }, captions);
        }

        [Fact]
        public void ASlipThatFillsItsPageExactlyTakesOnePage()
        {
            var form = new HR100.MainForm();
            BESysInfo sysInfo = SaveLayout(form, new HR100.PageSettingsNouhin(), (c, rev) => new HR100.FormatItemTextNouhin(c, rev), 1, 3,
                new[] { 16, 10, 4 }, new[] { 101, 30, 10 }, new[] { 202, 120, 14 });
            var factory = new HR100.DesignLayoutFactoryNouhin(Caller, 1, sysInfo, form);
            OutputEngine engine = Print(factory, form, e => factory.SetPrintEntity(e, new List<BEInputSYKPrint> { NewDeliverySlip(501, "東西商事", 3), NewDeliverySlip(502, "南北物産", 1) }));

            Assert.Equal(2, engine.Pages.Count);
            Assert.Equal(new[] { "商品1", "商品2", "商品3", "600", "東西商事" }, Texts(engine, 0));
        }

        /// <summary>A data file with no slips makes no page: no page hook reads a record that is not there.</summary>
        [Fact]
        public void NoSlipsMakeNoPage()
        {
            var form = new HR100.MainForm();
            BESysInfo sysInfo = SaveLayout(form, new HR100.PageSettingsNouhin(), (c, rev) => new HR100.FormatItemTextNouhin(c, rev), 1, 3, new[] { 101, 30, 10 });
            var factory = new HR100.DesignLayoutFactoryNouhin(Caller, 1, sysInfo, form);
            Assert.Empty(Print(factory, form, e => factory.SetPrintEntity(e, new List<BEInputSYKPrint>())).Pages);

            OutputEngine invoices = PrintInvoices(SaveLayout(new HR200.MainForm(), new HR200.PageSettingsSeikyu(), (c, rev) => new HR200.FormatItemTextSeikyu(c, rev), 1, 3,
                new[] { 225, 30, 10 }), form, OutputType.Preview);
            invoices.FinalizeDocument();
            Assert.Empty(invoices.Pages);
        }

        /// <summary>An invoice layout with header fields only has no row for the slips' lines: the run makes no page and ends.</summary>
        [Fact]
        public void AnInvoiceLayoutWithoutDetailFieldsMakesNoPage()
        {
            var form = new HR200.MainForm();
            BESysInfo sysInfo = SaveLayout(form, new HR200.PageSettingsSeikyu(), (c, rev) => new HR200.FormatItemTextSeikyu(c, rev), 1, 3, new[] { 13, 10, 4 });
            OutputEngine invoices = PrintInvoices(sysInfo, form, OutputType.Preview, 2);
            invoices.FinalizeDocument();
            Assert.Empty(invoices.Pages);
        }

        /// <summary>Runs the document as a calling program does, into preview pages.</summary>
        private static OutputEngine NewEngine()
        {
            return new OutputEngine("test")
            {
                DocumentHeader = new OutputDocumentHeader { OutputType = OutputType.Preview },
                PrintSettings = new PrintCondition(),
            };
        }

        /// <summary>The calling program's part: check, layout, document, the slips, pages.</summary>
        private static OutputEngine Print(Output.DesignLayoutFactoryBase factory, IWin32Window owner, Action<OutputEngine> setEntities)
        {
            Assert.True(factory.CheckPrintEnabled(false, "test"));
            OutputEngine engine = NewEngine();
            engine.DesignLayout = factory.CreateOutputDesignLayout(false);
            engine.Document = factory.CreateOutputDocument();
            Assert.True(engine.PrepareDocument(owner, null));
            setEntities(engine);
            engine.FinalizeDocument();
            return engine;
        }

        private static List<string> Texts(OutputEngine engine, int page)
        {
            // In the order drawn, detail rows by their place on the row.
            return engine.Pages[page].Texts.OrderBy(text => text.Key.Top >= 500 && text.Key.Top < 700 ? text.Key.Top : 10000)
                .ThenBy(text => text.Key.Top >= 500 && text.Key.Top < 700 ? text.Key.Left : 0).Select(text => text.Value.Trim()).ToList();
        }

        /// <summary>Saves label layout 1: a JAN barcode with the product code under it.</summary>
        private static Controller SaveLabelLayout(C1B00.MainForm form)
        {
            var controller = new Controller(form);
            controller.LoadInitialData();
            Assert.True(controller.CreateCore(new C1B00.PageSettingsBarCode { LayoutNumber = 1, PaperName = "LABEL" }));
            controller.ItemsCollection.Add(new C1B00.FormatItemBarCode(controller) { StartPointX = 20, StartPointY = 20, EndPointX = 420, EndPointY = 200, BarCodeType = C1B00.KonBarCodeType.JAN });
            controller.ItemsCollection.Add(new C1B00.FormatItemTextBarCode(controller, 1) { StartPointX = 20, StartPointY = 240 });
            Assert.True(controller.ModifyCore());
            return controller;
        }

        [Fact]
        public void LabelsPrintAcrossTheSheetFromTheStartPosition()
        {
            var form = new C1B00.MainForm { CallerId = Caller };
            Controller controller = SaveLabelLayout(form);
            // 2 x 2 labels a sheet, 5 mm apart, the first label at the second column.
            var condition = new TORMETO.Kon.Barcode.BarcodeCondition();
            condition.SetCondition(new BEC2B00Condition { MaisuYoko = 2, MaisuTate = 2, KankakuYoko = 50, PrintStartColumn = 2, PrintStartRow = 1 }, null);
            var labels = Enumerable.Range(1, 5).Select(i => new TORMETO.Kon.Barcode.BEC2B00Output
            {
                TargetCode = "490123456789", SyohinCode = "P" + i, MasterKubun = MasterType.Common, BarcodeType = TORMETO.Kon.Barcode.BarcodeType.JAN13,
            }).ToList();

            var factory = new TORMETO.Kon.Barcode.DesignLayoutFactoryBarcode(Caller, 1, controller.BaseSetting.BESysInfo, form, condition);
            OutputEngine engine = Print(factory, form, e => e.Document.AddRecords(
                TORMETO.Kon.Barcode.BarcodeOutputRecord<TORMETO.Kon.Barcode.BEC2B00Output>.GetBlockList(labels, condition)));

            // Labels 1-3 fill the first sheet after the used position, 4 and 5 start the second.
            Assert.Equal(2, engine.Pages.Count);
            var codes = engine.Pages.Select(page => page.Texts.Where(text => text.Value.Trim().StartsWith("P"))
                .OrderBy(text => text.Key.Top).ThenBy(text => text.Key.Left).ToList()).ToList();
            Assert.Equal(new[] { "P1", "P2", "P3" }, codes[0].Select(text => text.Value.Trim()));
            Assert.Equal(new[] { "P4", "P5" }, codes[1].Select(text => text.Value.Trim()));
            // Each column is offset by the label width (50 mm) and the gap (5 mm); rows by the label height.
            float column = codes[0][2].Key.Left - codes[0][1].Key.Left;
            Assert.InRange(column, 640f, 660f);
            Assert.Equal(codes[0][0].Key.Left, codes[0][2].Key.Left);
            Assert.InRange(codes[0][1].Key.Top - codes[0][0].Key.Top, 345f, 360f);
            Assert.Equal(new[] { codes[0][0].Key.Top, codes[0][1].Key.Left }, new[] { codes[1][0].Key.Top, codes[1][0].Key.Left });
        }
            /// <summary>A label whose 8-character code has letters: the example makes it a JAN-8 label, which cannot hold them, and the print says so.</summary>
        [Fact]
        public void ALabelWhoseCodeTheBarcodeCannotEncodeIsReported()
        {
            var form = new C1B00.MainForm { CallerId = Caller };
            BESysInfo sysInfo = SaveLabelLayout(form).BaseSetting.BESysInfo;
            var captions = new List<string>();
            AnswerMessage(DialogResult.OK, captions);

            OutputEngine engine = NewEngine();
            Assert.True(FormatExample.Program.PrintLabels(engine, 1, sysInfo, ExampleSlips("L", "ラベル", 1)));
            engine.FinalizeDocument();

            Assert.Equal(new[] { "test" }, captions);
        }

        /// <summary>The example program's invoices and payment statements (its caller's part) fill the totals and mark the slip number.</summary>
        [Fact]
        public void TheExampleProgramsInvoicesAndPaymentStatementsPrintTheirTotalsAndSlipNumbers()
        {
            BESysInfo sysInfo = SaveLayout(new HR200.MainForm(), new HR200.PageSettingsSeikyu { DetailRowCountInSaleData = 1 }, (c, rev) => new HR200.FormatItemTextSeikyu(c, rev), 1, 3,
                new[] { (int)HR200.SeikyuItemMirror.Kaiage1, 10, 4 }, new[] { (int)HR200.SeikyuItemMirror.Seikyu, 60, 4 },
                new[] { (int)HR200.SeikyuItemDetail.UriageDenpyouNo, 10, 10 }, new[] { 234, 120, 10 });
            OutputEngine invoices = NewEngine();
            Assert.True(FormatExample.Program.PrintInvoices(invoices, 1, sysInfo, ExampleSlips("C", "得意先", 2)));
            invoices.FinalizeDocument();
            // The slip number on its first line, the line amounts, then the period's sales and the amount charged.
            Assert.Equal(new[] { "1", "100", "200", "300", "300" }, Texts(invoices, 0));

            sysInfo = SaveLayout(new SR200.MainForm(), new SR200.PageSettingsShiharai { DetailRowCountInStockData = 1 }, (c, rev) => new SR200.FormatItemTextShiharai(c, rev), 1, 3,
                new[] { (int)SR200.ShiharaiItemMirror.Shiire1, 10, 4 }, new[] { (int)SR200.ShiharaiItemMirror.Touzan, 60, 4 },
                new[] { (int)SR200.ShiharaiItemDetail.ShiireDenpyouNo, 10, 10 }, new[] { 234, 120, 10 });
            OutputEngine payments = NewEngine();
            Assert.True(FormatExample.Program.PrintPaymentStatements(payments, 1, sysInfo, ExampleSlips("S", "仕入先", 2)));
            payments.FinalizeDocument();
            // The slip number, the line amounts, then the period's purchases and the balance.
            Assert.Equal(new[] { "1", "100", "200", "300", "300" }, Texts(payments, 0));
        }

        /// <summary>The example program's slips: slip n (from 1) has the code prefix + n, the name + n and the given count of lines;
        /// line i is code 12345ABi, 商品i, i pieces at 100.</summary>
        private static List<FormatExample.Slip> ExampleSlips(string code, string name, params int[] lineCounts)
        {
            return lineCounts.Select((count, n) =>
            {
                var slip = new FormatExample.Slip { No = n + 1, Code = code + (n + 1), Name = name + (n + 1) };
                slip.Lines.AddRange(Enumerable.Range(1, count).Select(i => new FormatExample.SlipLine { Code = "12345AB" + i, Name = "商品" + i, Quantity = i, Price = 100 }));
                return slip;
            }).ToList();
        }
    }
}
