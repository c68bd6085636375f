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
    /// programs call (issue 14).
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
            form.CallerId = Caller;
            var controller = new Controller(form);
            controller.LoadInitialData();
            page.LayoutNumber = layoutNo;
            page.RowCount = 40;
            page.DetailCount = detailCount;
            page.DetailStartY = 10;
            page.DetailRowCount = 1;
            Assert.True(controller.CreateCore(page));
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
            var slips = new List<BEInvoice>();
            foreach (int no in new[] { 801, 802 })
            {
                var invoice = new BEInvoice();
                invoice.Header.Id = no;
                invoice.Header.TokuisakiMei1 = no == 801 ? "東西商事" : "南北物産";
                for (int i = 1; i <= (no == 801 ? 4 : 1); i++)
                {
                    var detail = new BEInvoiceDetail { HeaderId = no, SyohinCode = "P" + i, SyohinMei = "商品" + i, Suryo = i };
                    invoice.AllDetailList.Add(detail);
                    invoice.GeneralDetailList.Add(detail);
                }
                slips.Add(invoice);
            }
            OutputEngine engine = Print(factory, form, e => factory.SetPrintEntity(e, slips, 2));

            // Each slip is one page printed twice; rows past the layout's detail count are left off.
            Assert.Equal(4, engine.Pages.Count);
            Assert.Equal(new[] { "商品1", "1", "商品2", "2", "商品3", "3", "東西商事" }, Texts(engine, 1));
            Assert.Equal(new[] { "商品1", "1", "南北物産" }, Texts(engine, 3));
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
    }
}
