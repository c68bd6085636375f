/*
 * Reads slips from a data file and shows a print preview of one form chosen by its code. Main
 * loads system info for a fixed caller id, builds one OutputEngine set to preview, and picks a
 * branch by form code. Each branch builds that form's layout factory and runs the shared Prepare
 * step, which fills the engine's DesignLayout and Document. Only after that are the slips
 * converted and handed over, either as entities passed to the factory or as rows placed straight
 * into the typed invoice and payment-statement documents. FinalizeDocument and the preview dialog
 * run only when the branch reports success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TORMETO.BaseFramework;
using TORMETO.ClientTemplates.OutputClients;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Client.Format;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.ClientProxy;
using TORMETO.OutputTools;
using TORMETO.UITools;

namespace FormatExample
{
    /// <summary>
    /// 呼出元プログラムの役だけをする例：帳票コード・レイアウト番号・データファイルを受け取り、
    /// その帳票のファクトリで伝票をプレビューします。
    /// 使い方: FormatExample.exe HR100 1 data/HR100.ini
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Passed to every factory and to the system-info load, and also stored on the invoice and
        /// payment-statement documents.
        /// </summary>
        private const string CallerId = "EXAMPLE";

        /// <summary>
        /// Windows Forms dialogs such as the preview need a single-threaded apartment thread.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            // Exit codes: 2 for bad usage or an unknown form code, 1 when a form could not be
            // prepared or filled, and 0 once the preview has been shown.
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: FormatExample <C1B00|HR100|HR200|HR300|HR400|HR500|SR100|SR200> <layout no.> <data file>");
                return 2;
            }
            Application.EnableVisualStyles();
            // Upper-casing makes the form code case-insensitive, so "hr100" takes the HR100
            // branch.
            string form = args[0].ToUpperInvariant();
            // int.Parse throws on a non-numeric layout number, so that input ends with an
            // exception rather than an exit code.
            int layoutNo = int.Parse(args[1]);
            // The data file is read before any factory exists, so a malformed file throws here
            // before anything is prepared.
            List<Slip> slips = Slip.Read(args[2]);
            // The loaded system info goes to each factory or to the invoice and payment
            // conditions.
            BESysInfo sysInfo = new ConditionDataFile(new ClientProcessInfo()).LoadSysInfo(CallerId).Target;

            // One engine serves every branch: Prepare sets its DesignLayout and Document, and the
            // branches then add their records to that Document.
            var engine = new OutputEngine(form)
            {
                DocumentHeader = new OutputDocumentHeader { OutputType = OutputType.Preview },
                PrintSettings = new PrintCondition(),
            };
            // True only when preparation succeeded and, for the helper methods, every record list
            // was accepted too.
            bool printed;
            switch (form)
            {
                case "C1B00":
                    printed = PrintLabels(engine, layoutNo, sysInfo, slips);
                    break;
                case "HR100":
                    var nouhin = new TORMETO.Kon.Client.Format.HR100.DesignLayoutFactoryNouhin(CallerId, layoutNo, sysInfo, null);
                    // The entities are handed over only when Prepare returned true, so they always
                    // go to an engine whose DesignLayout and Document are already set.
                    printed = Prepare(nouhin, engine, form);
                    if (printed) nouhin.SetPrintEntity(engine, slips.Select(ToDeliveryNote).ToList());
                    break;
                case "HR200":
                    printed = PrintInvoices(engine, layoutNo, sysInfo, slips);
                    break;
                case "HR300":
                    var mitsumori = new TORMETO.Kon.Client.Format.HR300.DesignLayoutFactoryMitsumori(CallerId, layoutNo, sysInfo, null);
                    printed = Prepare(mitsumori, engine, form);
                    if (printed) mitsumori.SetPrintEntity(engine, slips.Select(ToQuotation).ToList());
                    break;
                case "HR400":
                    var okuri = new TORMETO.Kon.Client.Format.HR400.DesignLayoutFactoryOkuri(CallerId, layoutNo, sysInfo, null);
                    printed = Prepare(okuri, engine, form);
                    // This factory's SetPrintEntity takes one more argument, fixed at 1 here.
                    if (printed) okuri.SetPrintEntity(engine, slips.Select(ToShippingSlip).ToList(), 1);
                    break;
                case "HR500":
                    var jutyu = new TORMETO.Kon.Client.Format.HR500.DesignLayoutFactoryJutyu(CallerId, layoutNo, sysInfo, null);
                    printed = Prepare(jutyu, engine, form);
                    if (printed) jutyu.SetPrintEntity(engine, slips.Select(ToOrderReceived).ToList());
                    break;
                case "SR100":
                    // This constructor also takes a new, empty BEOrderCondition, and its
                    // SetPrintEntity takes an extra flag, passed as false.
                    var tyumon = new TORMETO.Kon.Client.Format.SR100.DesignLayoutFactoryTyumon(CallerId, layoutNo, sysInfo, null, new BEOrderCondition());
                    printed = Prepare(tyumon, engine, form);
                    if (printed) tyumon.SetPrintEntity(engine, slips.Select(ToPurchaseOrder).ToList(), false);
                    break;
                case "SR200":
                    printed = PrintPaymentStatements(engine, layoutNo, sysInfo, slips);
                    break;
                // An unknown code is rejected before anything is finalized or shown.
                default:
                    Console.Error.WriteLine("unknown form: " + form);
                    return 2;
            }
            // A failed branch returns here before FinalizeDocument, so a partly prepared document
            // is never finalized or previewed.
            if (!printed)
            {
                return 1;
            }
            // The document is finalized after every record has been added and before the preview
            // dialog opens.
            engine.FinalizeDocument();
            engine.ShowPreviewDailog();
            return 0;
        }

        /// <summary>印刷できるか確かめ（できなければ画面のメッセージ）、レイアウトとドキュメントを用意します。</summary>
        private static bool Prepare(DesignLayoutFactoryBase factory, OutputEngine engine, string caption)
        {
            // A failed check returns before the engine gets a layout or document, so callers must
            // not add records when Prepare returns false.
            if (!factory.CheckPrintEnabled(false, caption))
            {
                return false;
            }
            // The layout is set before the document is created, and both stay on the engine for
            // the caller's later steps.
            engine.DesignLayout = factory.CreateOutputDesignLayout(false);
            engine.Document = factory.CreateOutputDocument();
            // PrepareDocument's result becomes Prepare's result, so a failure there also skips
            // record loading in every caller.
            return engine.PrepareDocument(null, null);
        }

        /// <summary>
        /// バーコードラベル：3 x 4 枚のシートへ、明細一行を数量の枚数だけラベルにします（コードは 8 桁以下なら JAN-8、ほかは JAN-13 の 12 桁、チェックデジットはファクトリが付けます）。
        /// </summary>
        internal static bool PrintLabels(OutputEngine engine, int layoutNo, BESysInfo sysInfo, List<Slip> slips)
        {
            // The condition is set before the factory is built because the factory takes it in its
            // constructor, and the same instance is passed to GetBlockList later.
            var condition = new TORMETO.Kon.Barcode.BarcodeCondition();
            condition.SetCondition(new BEC2B00Condition { MaisuYoko = 3, MaisuTate = 4, KankakuYoko = 20, KankakuTate = 20, PrintStartColumn = 1, PrintStartRow = 1, BasePrintCount = 1 }, null);
            var factory = new TORMETO.Kon.Barcode.DesignLayoutFactoryBarcode(CallerId, layoutNo, sysInfo, null, condition);
            if (!Prepare(factory, engine, "バーコードラベル"))
            {
                return false;
            }
            var labels = new List<TORMETO.Kon.Barcode.BEC2B00Output>();
            foreach (SlipLine line in slips.SelectMany(slip => slip.Lines))
            {
                // Quantity is decimal and is compared directly, so a fractional quantity rounds
                // up: 2.5 gives copies 0, 1 and 2, three labels in all, while zero or a negative
                // quantity gives none.
                for (int copy = 0; copy < line.Quantity; copy++)
                {
                    labels.Add(new TORMETO.Kon.Barcode.BEC2B00Output
                    {
                        TargetCode = line.Code,
                        BarcodeType = line.Code.Length <= 8 ? TORMETO.Kon.Barcode.BarcodeType.JAN8 : TORMETO.Kon.Barcode.BarcodeType.JAN13,
                        MasterKubun = MasterType.Common,
                        SyohinCode = line.Code,
                        SyohinMei = line.Name,
                        Baika1Komi = line.Price,
                    });
                }
            }
            // GetBlockList builds the records from the flat label list using the same sheet
            // condition, and they are added to the Document that Prepare set.
            engine.Document.AddRecords(TORMETO.Kon.Barcode.BarcodeOutputRecord<TORMETO.Kon.Barcode.BEC2B00Output>.GetBlockList(labels, condition));
            return true;
        }

        private static BEInputSYKPrint ToDeliveryNote(Slip slip)
        {
            var syk = new BEInputSYKPrint();
            syk.InputSYKH.Id = slip.No;
            syk.InputSYKH.DenpyoNo = slip.No;
            syk.InputSYKH.TokuisakiCode = slip.Code;
            syk.InputSYKH.TokuisakiMei1 = slip.Name;
            foreach (SlipLine line in slip.Lines)
            {
                syk.InputSYKDList.Add(new BEInputSYKD { HeaderId = slip.No, SyohinCode = line.Code, SyohinMei = line.Name, Suryo = line.Quantity, Tanka = line.Price, Kingaku = line.Amount });
            }
            syk.InputSYKT.UriageGokei = slip.Lines.Sum(line => line.Amount);
            return syk;
        }

        /// <summary>
        /// Same pattern for HR300, but only the slip name is copied to the header and the slip code
        /// is left unset.
        /// </summary>
        private static BEInputMITPrint ToQuotation(Slip slip)
        {
            var mit = new BEInputMITPrint();
            mit.InputMITH.Id = slip.No;
            mit.InputMITH.MitsumoriNo = slip.No;
            mit.InputMITH.TokuisakiMei1 = slip.Name;
            foreach (SlipLine line in slip.Lines)
            {
                mit.InputMITDList.Add(new BEInputMITD { HeaderId = slip.No, SyohinCode = line.Code, SyohinMei = line.Name, Suryo = line.Quantity, Tanka = line.Price, Kingaku = line.Amount });
            }
            mit.InputMITT.KingakuGokei = slip.Lines.Sum(line => line.Amount);
            return mit;
        }

        /// <summary>
        /// For HR400, each detail object goes into both AllDetailList and GeneralDetailList, so
        /// both lists hold the same instances; price and amount are not copied, and the header
        /// total is the sum of quantities, e.g. 2 and 3 give 5.
        /// </summary>
        internal static BEInvoice ToShippingSlip(Slip slip)
        {
            var invoice = new BEInvoice();
            invoice.Header.Id = slip.No;
            invoice.Header.TokuisakiMei1 = slip.Name;
            foreach (SlipLine line in slip.Lines)
            {
                var detail = new BEInvoiceDetail { HeaderId = slip.No, SyohinCode = line.Code, SyohinMei = line.Name, Suryo = line.Quantity };
                invoice.AllDetailList.Add(detail);
                invoice.GeneralDetailList.Add(detail);
            }
            invoice.Header.SuryoGokei = slip.Lines.Sum(line => line.Quantity);
            return invoice;
        }

        /// <summary>
        /// Same pattern for HR500, with the slip number as both Id and JuchuNo and the amount sum
        /// as the total.
        /// </summary>
        private static BEInputJUCPrint ToOrderReceived(Slip slip)
        {
            var juc = new BEInputJUCPrint();
            juc.InputJUCH.Id = slip.No;
            juc.InputJUCH.JuchuNo = slip.No;
            juc.InputJUCH.TokuisakiMei1 = slip.Name;
            foreach (SlipLine line in slip.Lines)
            {
                juc.InputJUCDList.Add(new BEInputJUCD { HeaderId = slip.No, SyohinCode = line.Code, SyohinMei = line.Name, Suryo = line.Quantity, Tanka = line.Price, Kingaku = line.Amount });
            }
            juc.InputJUCT.KingakuGokei = slip.Lines.Sum(line => line.Amount);
            return juc;
        }

        /// <summary>
        /// For SR100, the slip name goes to HachusakiMei1, the slip code is not used, and the total
        /// is the amount sum.
        /// </summary>
        private static BEOrderPrint ToPurchaseOrder(Slip slip)
        {
            var order = new BEOrderPrint();
            order.OrderHeader.Id = slip.No;
            order.OrderHeader.ChumonNo = slip.No;
            order.OrderHeader.HachusakiMei1 = slip.Name;
            foreach (SlipLine line in slip.Lines)
            {
                order.OrderDetailList.Add(new BEOrderDetail { HeaderId = slip.No, SyohinCode = line.Code, SyohinMei = line.Name, Suryo = line.Quantity, Tanka = line.Price, Kingaku = line.Amount });
            }
            order.OrderTotal.KingakuGokei = slip.Lines.Sum(line => line.Amount);
            return order;
        }

        /// <summary>
        /// 請求書：請求先ごとに請求先リストへ加えてから明細を渡します（ファクトリが請求先ごとに出力します）。
        /// </summary>
        internal static bool PrintInvoices(OutputEngine engine, int layoutNo, BESysInfo sysInfo, List<Slip> slips)
        {
            // The condition carries sysInfo, so the HR200 factory receives the system info only
            // through it.
            var condition = new BEH5100Condition { SysInfo = sysInfo, SeikyuYoshikiType = YoshikiType.Seikyusho, PageStartNo = 1, BlockCount = 1 };
            var factory = new TORMETO.Kon.Client.Format.HR200.DesignLayoutFactorySeikyu(CallerId, layoutNo, condition, null);
            // The && means AddInvoices runs only when Prepare succeeded, so the document cast
            // inside it always follows CreateOutputDocument.
            return Prepare(factory, engine, "請求書") && AddInvoices(engine, factory, condition, slips);
        }

        /// <summary>請求書の文書に請求先リストなどを設定し、請求先ごとに明細を渡します。</summary>
        internal static bool AddInvoices(OutputEngine engine, TORMETO.Kon.Client.Format.HR200.DesignLayoutFactorySeikyu factory, BEH5100Condition condition, List<Slip> slips)
        {
            // The cast throws InvalidCastException if the document that Prepare left on the engine
            // is not the HR200 type.
            var document = (TORMETO.Kon.Client.Format.HR200.OutputDocumentSeikyu)engine.Document;
            // All lists and settings are set before the first row list is passed, so every
            // AddEntityListFF call sees a fully set document.
            document.Global = new List<BEH5100Condition> { condition };
            document.SeikyusakiList = new List<BEH5100Header>();
            document.NonOutputSeikyusakiList = new List<BEH5100Header>();
            document.BeH5100PrintProp = new BEH5100PrintProp();
            document.SeikyuYoshiMei = "請求書";
            document.CallerId = CallerId;
            document.OutputMethod = OutputMethodType.Preview;
            document.PrintSettings = engine.PrintSettings;
            // Read from the engine's layout, which Prepare set; DesignLayout must be non-null at
            // this point.
            document.FixRowCount = engine.DesignLayout.Page.FixRowCount;
            document.UriageMeisaiRow = 1;
            // Each slip gets one header and its own call to the factory, so two slips add two
            // headers and make two AddEntityListFF calls.
            foreach (Slip slip in slips)
            {
                var header = new BEH5100Header();
                header.H5100SeikyusakiInfo.TokuisakiCode = slip.Code;
                header.H5100SYKInfo.KikanUriageDenpyosu = 1;
                // Each header counts one slip and carries the sum of that slip's line amounts,
                // e.g. 2 x 100 + 3 x 50 = 350.
                header.H5100SYKInfo.KikanUriageZeikomi = slip.Lines.Sum(line => line.Amount);
                document.SeikyusakiList.Add(header);
                // The slip code fills both SeikyusakiCode and TokuisakiCode, and the line amount
                // fills both Genkin and CalcKingakuZeinuki.
                var rows = slip.Lines.Select(line => new BEH5100
                {
                    Id = slip.No,
                    DenpyoNo = slip.No,
                    DataKubun = BEH5100.DataKubunType.UriageMeisai,
                    DenpyoSyubetsu = BEH5100.DenpyoSyubetsuType.URIAGEDENPYO,
                    SeikyusakiCode = slip.Code,
                    TokuisakiCode = slip.Code,
                    TokuisakiMei1 = slip.Name,
                    NonyusakiCode = "",
                    ChokusosakiMei1 = "",
                    ChokusosakiMei2 = "",
                    SyohinCode = line.Code,
                    SyohinMei = line.Name,
                    Suryo = line.Quantity,
                    Tanka = line.Price,
                    Genkin = line.Amount,
                    CalcKingakuZeinuki = line.Amount,
                }).ToList();
                // 伝票番号は伝票の最初の行に印字します
                rows[0].IsDenpyoNoInji = true;
                // The first rejected list stops the loop with false; headers already added stay on
                // the document, and Main then skips the preview.
                if (!factory.AddEntityListFF(engine, rows))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 支払明細書：支払先ごとに支払先リストへ加えてから明細を渡します（ファクトリが支払先ごとに出力します）。
        /// </summary>
        internal static bool PrintPaymentStatements(OutputEngine engine, int layoutNo, BESysInfo sysInfo, List<Slip> slips)
        {
            // Same layout as the invoice path: sysInfo reaches the SR200 factory only through this
            // condition.
            var condition = new BES5100Condition { SysInfo = sysInfo, MeisaisyoYoshikiType = YoshikiType.Seikyusho, PageStartNo = 1, BlockCount = 1 };
            var factory = new TORMETO.Kon.Client.Format.SR200.DesignLayoutFactoryShiharai(CallerId, layoutNo, condition, null);
            // AddPaymentStatements runs only when Prepare succeeded.
            return Prepare(factory, engine, "支払明細書") && AddPaymentStatements(engine, factory, condition, slips);
        }

        /// <summary>支払明細書の文書に支払先リストなどを設定し、支払先ごとに明細を渡します。</summary>
        internal static bool AddPaymentStatements(OutputEngine engine, TORMETO.Kon.Client.Format.SR200.DesignLayoutFactoryShiharai factory, BES5100Condition condition, List<Slip> slips)
        {
            // The cast throws InvalidCastException if the prepared document is not the SR200 type.
            var document = (TORMETO.Kon.Client.Format.SR200.OutputDocumentShiharai)engine.Document;
            document.Global = new List<BES5100Condition> { condition };
            document.ShiharaisakiList = new List<BES5100Header>();
            document.NonOutputShiharaisakiList = new List<BES5100Header>();
            document.BeS5100PrintProp = new BES5100PrintProp();
            document.MeisaisyoYoshiMei = "支払明細書";
            document.CallerId = CallerId;
            document.OutputMethod = OutputMethodType.Preview;
            document.PrintSettings = engine.PrintSettings;
            // Comes from the layout that Prepare set on the engine.
            document.FixRowCount = engine.DesignLayout.Page.FixRowCount;
            document.ShireMeisaiRow = 1;
            // One header and one AddEntityListFF call per slip, with that slip's amount sum as the
            // header total.
            foreach (Slip slip in slips)
            {
                var header = new BES5100Header();
                header.S5100ShiharaisakiInfo.ShiresakiCode = slip.Code;
                header.S5100NYKInfo.KikanShireDenpyosu = 1;
                header.S5100NYKInfo.KikanShireZeikomi = slip.Lines.Sum(line => line.Amount);
                document.ShiharaisakiList.Add(header);
                // The slip code fills both ShiharaisakiCode and ShiresakiCode, and the line amount
                // fills both Genkin and CalcKingakuZeinuki.
                var rows = slip.Lines.Select(line => new BES5100
                {
                    Id = slip.No,
                    DenpyoNo = slip.No,
                    DataKubun = BES5100.DataKubunType.MeisaiGyo,
                    DenpyoSyubetsu = BES5100.DenpyoSyubetsuType.Shire,
                    ShiharaisakiCode = slip.Code,
                    ShiresakiCode = slip.Code,
                    ShiresakiMei1 = slip.Name,
                    NyukasakiCode = "",
                    SyohinCode = line.Code,
                    SyohinMei = line.Name,
                    Suryo = line.Quantity,
                    Tanka = line.Price,
                    Genkin = line.Amount,
                    CalcKingakuZeinuki = line.Amount,
                }).ToList();
                // Marks the first row of each slip, as on the invoice path.
                rows[0].IsDenpyoNoInji = true;
                // The first rejected list ends the loop with false, and Main then skips the
                // preview.
                if (!factory.AddEntityListFF(engine, rows))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
