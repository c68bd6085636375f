/*
 * Checks the barcode label designer end to end on a new label layout 1 opened by OpenNewLabel. The
 * label settings dialog resizes the label and drops items past its edge. The barcode button
 * selects the placed barcode, and its sample bars are decoded with ZXing. The barcode settings
 * dialog writes the type and options back to the item. A test print is built from the designer's
 * current items, and the check digit and product code width rules are checked on their own. Sizes
 * are in tenths of a millimetre, so the default label of 500 x 300 is 50 x 30 mm.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TORMETO.Controls;
using TORMETO.Kon.Barcode;
using TORMETO.Kon.Client.Format.C1B00;
using TORMETO.OutputTools;
using Xunit;
using ZXing;

namespace TORMETO.Kon.Client.Format.Tests
{
    /// <summary>
    /// The barcode label designer (C1B00): label settings, placing the barcode, its settings and the test print.
    /// </summary>
    public class LabelJobTests : DataFolderTest
    {
        /// <summary>Opens the designer with a new label layout 1, as the form selection does.</summary>
        private static Controller OpenNewLabel(MainForm form, PageSettingsBarCode page)
        {
            Controller controller = ControllerOf(form);
            // Initial data is loaded before CreateCore, as the form selection does, so the new
            // layout is built on the loaded settings.
            controller.LoadInitialData();
            page.LayoutNumber = 1;
            page.PaperName = "LABEL";
            // CreateCore returns false when the layout can't be made; the helper stops the test
            // there instead of returning a half-opened designer.
            Assert.True(controller.CreateCore(page));
            return controller;
        }

        private static FormatItemBarCode NewBarcode(Controller controller, KonBarCodeType type)
        {
            // The box runs from (20, 20) to (420, 220), which is 400 x 200 tenths of a millimetre,
            // inside the default 500 x 300 label.
            return new FormatItemBarCode(controller) { StartPointX = 20, StartPointY = 20, EndPointX = 420, EndPointY = 220, BarCodeType = type };
        }

        /// <summary>Reads the first barcode drawn on the picture.</summary>
        private static string Scan(Bitmap bitmap, BarcodeFormat format)
        {
            // AutoRotate is off and only the expected format is tried, so a decode means the bars
            // are upright and of that type; TryHarder makes the reader search the whole bitmap
            // more slowly.
            var reader = new BarcodeReader { AutoRotate = false, Options = { PossibleFormats = new[] { format }, TryHarder = true } };
            Result result = reader.Decode(bitmap);
            // Returns null when nothing decodes, so an Assert.Equal on the text fails with a
            // readable message.
            return result == null ? null : result.Text;
        }

        [Fact]
        public void LabelSettingsResizeTheLabelAndRemoveItemsBeyondIt()
        {
            using (var form = new MainForm())
            {
                var page = new PageSettingsBarCode();
                Controller controller = OpenNewLabel(form, page);
                // The default label is 500 x 300 in tenths of a millimetre, that is 50 x 30 mm.
                Assert.Equal(new[] { 500, 300 }, new[] { page.LabelWidth, page.LabelHeight });
                controller.ItemsCollection.Add(NewBarcode(controller, KonBarCodeType.JAN));
                // This text item starts at X 450, which lies past the 400 the label is about to be
                // narrowed to.
                controller.ItemsCollection.Add(new FormatItemTextBarCode(controller, 1) { StartPointX = 450, StartPointY = 50 });

                using (var dialog = new PageSettingDialogBarCode(controller, page, controller.ItemsCollection))
                {
                    dialog.Show();
                    // The dialog takes millimetres as decimals: 40.0 and 25.5 become 400 and 255
                    // tenths of a millimetre, and the -1.5 left adjustment becomes PrintAdjustX
                    // -15.
                    Field<TormetoLabeledNumericUpDown>(dialog, "LabeledNumericLabelWidth").Value = 40.0m;
                    Field<TormetoLabeledNumericUpDown>(dialog, "LabeledNumericLabelHeight").Value = 25.5m;
                    Field<TormetoLabeledNumericUpDown>(dialog, "LabeledNumericAdjustLeft").Value = -1.5m;
                    Call(dialog, "ClickOkButton");
                }

                Assert.Equal(new[] { 400, 255, -15 }, new[] { page.LabelWidth, page.LabelHeight, page.PrintAdjustX });
                // Only the text item at 450 goes; the barcode stays although its right edge, at
                // 420, passes the new width of 400, because it starts at 20.
                Assert.IsType<FormatItemBarCode>(Assert.Single(controller.ItemsCollection));
            }
        }

        [Fact]
        public void TheBarcodeButtonSelectsThePlacedBarcodeWhichShowsSampleBarsForTheProductCodeWidth()
        {
            using (var form = new MainForm())
            {
                Controller controller = OpenNewLabel(form, new PageSettingsBarCode());
                FormatItemBarCode barcode = NewBarcode(controller, KonBarCodeType.JAN);
                controller.ItemsCollection.Add(barcode);

                // The button is given a new CustomButton with index 0 and the barcode caption, as
                // a click on the item button bar would pass it.
                Call(form, "ItemSelectButtonClickCore", new CustomButton(0, "バーコード"));

                // The click selects the barcode already placed and adds no second one.
                Assert.Same(barcode, controller.SelectedItem);
                Assert.Single(controller.ItemsCollection);
                using (var bitmap = new Bitmap(240, 120))
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    // The sample bars follow the product code width, so with a 13-digit width they
                    // encode twelve 9s and the check digit 4: the 9s weighted 3,1,3... from the
                    // right sum to 216, and 10 - 6 = 4.
                    ItemPaint.PaintItem(barcode, g);
                    // 13-digit product codes: a JAN-13 sample whose last digit is the check digit of 999999999999.
                    Assert.Equal("9999999999994", Scan(bitmap, BarcodeFormat.EAN_13));
                }
            }
        }

        [Fact]
        public void BarcodeSettingsDialogStoresTypeStartStopCheckDigitAndText()
        {
            using (var form = new MainForm())
            {
                Controller controller = OpenNewLabel(form, new PageSettingsBarCode());
                FormatItemBarCode barcode = NewBarcode(controller, KonBarCodeType.JAN);
                controller.ItemsCollection.Add(barcode);

                using (var dialog = new ConditionDialogBarCode(barcode))
                {
                    dialog.Show();
                    // The radio buttons are in the order of KonBarCodeType's values, so the enum
                    // value works as the index.
                    Field<TormetoMultiRadioButton>(dialog, "MultiRadioType").SelectedIndex = (int)KonBarCodeType.CODE39;
                    Field<TormetoLabeledComboBox>(dialog, "LabeledComboStartStop").SelectedIndex = 1;
                    TormetoLabeledComboBox checkDigit = Field<TormetoLabeledComboBox>(dialog, "LabeledComboCheckDigit");
                    // The check digit choice is enabled for CODE39 only while start/stop codes are
                    // added, which index 1 has just selected.
                    Assert.True(checkDigit.Enabled);
                    checkDigit.SelectedIndex = 1;
                    Field<CheckBox>(dialog, "CheckBoxPrintCode").Checked = true;
                    Call(dialog, "ClickOkButton");
                }

                Assert.Equal(KonBarCodeType.CODE39, barcode.BarCodeType);
                Assert.True(barcode.AddStartStopCode && barcode.CheckDigit && barcode.PrintCode);
                // Without start/stop codes CODE39 takes no check digit.
                barcode.AddStartStopCode = false;
                Assert.False(barcode.CheckDigit);
            }
        }

        [Fact]
        public void TestPrintDrawsOneLabelWhoseBarsScanWithTheStandardCheckDigit()
        {
            using (var form = new MainForm())
            {
                Controller controller = OpenNewLabel(form, new PageSettingsBarCode());
                controller.ItemsCollection.Add(NewBarcode(controller, KonBarCodeType.JAN));
                controller.ItemsCollection.Add(new FormatItemTextBarCode(controller, 1) { StartPointX = 20, StartPointY = 240 });
                controller.ItemsCollection.Add(new FormatItemTextBarCode(controller, (int)BarCodeItem.SyohinMei) { StartPointX = 20, StartPointY = 270 });
                controller.ItemsCollection.Add(new FormatItemTextBarCode(controller, (int)BarCodeItem.Baika1Komi) { StartPointX = 250, StartPointY = 270 });
                controller.ItemsCollection.Add(new FormatItemTextBarCode(controller, (int)ItemFixText.FixText1) { StartPointX = 250, StartPointY = 240 });
                // The steps of Controller.ExecuteOutput's barcode branch, without the preview window.
                var factory = (DesignLayoutFactoryBarcode)form.CreateDesignLayoutFactory();
                // The factory is filled with the system settings, layout 1 and the designer's
                // current, unsaved items, so the print shows what is on screen rather than what is
                // stored.
                factory.SysInfo = controller.BaseSetting.BESysInfo;
                factory.LayoutNo = 1;
                factory.BERAYCollection = controller.GetEntities();
                // JAN bars on the product code, the same settings the test print takes its sample
                // record from.
                var setting = new BarCodeSetting { BarcodeType = KonBarCodeType.JAN, TargetBarCodeType = BarCodeTargetCode.SyohinCode };
                var condition = new BarcodeCondition { FFLayout = new FFLayout { BarCodeSetting = setting } };
                factory.BarcodeFormCondition = condition;
                // Preview output, so the pages are kept in the engine and can be rendered here
                // rather than sent to a printer.
                var engine = new OutputEngine("test") { DocumentHeader = new TORMETO.UITools.OutputDocumentHeader { OutputType = TORMETO.BaseFramework.OutputType.Preview } };
                engine.DesignLayout = factory.CreateTestOutputDesignLayout(true);
                engine.Document = factory.CreateTestOutputDocument();
                Assert.True(engine.PrepareDocument(form, null));
                // One test record, which yields the single label page asserted below.
                BEC2B00Output label = BarcodeTool.CreateTestPrintData(controller.BaseSetting.BESysInfo, condition.FFLayout.BarCodeSetting);
                label.BarcodeType = TORMETO.Kon.Barcode.BarcodeType.JAN13;
                engine.Document.AddRecords(BarcodeOutputRecord<BEC2B00Output>.GetBlockList(new List<BEC2B00Output> { label }, condition));
                // Pages exist only after FinalizeDocument, so every page check comes after it.
                engine.FinalizeDocument();

                Assert.Single(engine.Pages);
                // The page is the label (50 x 30 mm) and the margins (0.2 in), in 1/100 in; the bars are inside it,
                // as the preview shows it.
                System.Drawing.Printing.PaperSize paper = engine.DesignLayout.Page.PaperSize;
                // 50 mm is 1.9685 in and 30 mm is 1.1811 in; adding 0.4 in of margins gives 2.3685
                // and 1.5811 in, or 237 and 158 hundredths once rounded.
                Assert.Equal(new[] { 237, 158 }, new[] { paper.Width, paper.Height });
                using (Bitmap bitmap = PreviewForm.RenderPage(engine.Pages[0], paper))
                {
                    // The bars repeat the check digit 4 from the standard weighting, while the
                    // printed product code text below keeps the test data's thirteen 9s.
                    Assert.Equal("9999999999994", Scan(bitmap, BarcodeFormat.EAN_13));
                }
                // The product code item under the bars prints the test data's code, the name and the price their
                // sample values, and the fixed text its own words.
                Assert.Contains(engine.Pages[0].Texts, text => text.Value.Contains("9999999999999"));
                Assert.Contains(engine.Pages[0].Texts, text => text.Value.StartsWith("XXXX"));
                Assert.Contains(engine.Pages[0].Texts, text => text.Value.EndsWith("999"));
                Assert.Contains(engine.Pages[0].Texts, text => text.Value == controller.FixTextData.GetText((int)ItemFixText.FixText1));
            }
        }

        [Theory]
        [InlineData("490123456789", "4")]
        [InlineData("4901234", "7")]
        [InlineData("1234567", "0")]
        public void JanAndItfCheckDigitIsModulus10Weight3(string code, string digit)
        {
            // Weights 3 and 1 alternate from the right. For 490123456789 the sum is 126, so 10 - 6
            // = 4; for 4901234 it is 43, giving 7; for 1234567 it is 60, and a sum ending in 0
            // gives 0 rather than 10.
            Assert.Equal(digit, new CheckDigit().Modulus10W3(code));
        }

        [Fact]
        public void Code39CheckCharacterIsModulus43()
        {
            // C=12 O=24 D=13 E=14 3=3 9=9: 75 % 43 = 32, which is W.
            Assert.Equal("W", new CheckDigit().Modulus43("CODE39"));
        }

        [Theory]
        [InlineData(KonBarCodeType.JAN, 10, false)]
        [InlineData(KonBarCodeType.JAN, 8, true)]
        [InlineData(KonBarCodeType.ITF, 13, false)]
        [InlineData(KonBarCodeType.ITF, 14, true)]
        [InlineData(KonBarCodeType.NW7, 13, true)]
        public void SavingChecksThatTheProductCodeWidthCanBeEncoded(KonBarCodeType type, int digits, bool encodable)
        {
            using (var form = new MainForm())
            {
                Controller controller = OpenNewLabel(form, new PageSettingsBarCode());
                controller.ItemsCollection.Add(NewBarcode(controller, type));
                controller.BaseSetting.BESysInfo.SyohinKeta = (short)digits;
                // JAN takes the 8-digit width but not 10, ITF takes 14 but not 13, and NW7 takes
                // 13; with a width it can't encode, CanOutputBarcode stops the save.
                Assert.Equal(encodable, (bool)Call(controller, "CanOutputBarcode"));
            }
        }
    }
}
