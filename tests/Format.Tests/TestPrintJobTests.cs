/*
 * Drives the layout designer's test print for several form codes and checks what it produces.
 * Layouts are built through reflection the way the designer builds them. Then either the
 * output-condition dialog runs with timed answers registered through When, so the preview's page
 * bitmaps can be copied and measured, or the preview pipeline runs directly through an
 * OutputEngine whose text values are read. Each answer is registered before the call that opens
 * the modal dialog, because that call does not return until the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TORMETO.BaseFramework;
using TORMETO.ClientTemplates.OutputClients;
using TORMETO.Kon.ClTools;
using TORMETO.OutputTools;
using TORMETO.UITools;
using Xunit;

namespace TORMETO.Kon.Client.Format.Tests
{
    /// <summary>
    /// ファイル › テストプリント: the output-condition dialog, then Controller.ExecuteOutput previews the layout being edited.
    /// </summary>
    public class TestPrintJobTests : DataFolderTest
    {
        /// <summary>
        /// Includes static and non-public members, so the lookups below reach the forms' factory
        /// methods whatever their visibility.
        /// </summary>
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// One run per form code; each must yield a single preview page with the box drawn where it
        /// was placed.
        /// </summary>
        [Theory]
        [InlineData("HR100")]
        [InlineData("HR200")]
        [InlineData("HR300")]
        [InlineData("HR400")]
        [InlineData("HR500")]
        [InlineData("SR100")]
        [InlineData("SR200")]
        public void TestPrintPreviewShowsTheLayoutOnOnePage(string code)
        {
            // Declared outside the try so the finally disposes every copied page even when an
            // assertion fails.
            List<Bitmap> pages = new List<Bitmap>();
            FormatFormBase form = CreateLayoutWithItems(code);
            try
            {
                Controller controller = ControllerOf(form);
                RunWithDialogs(() => controller.ShowOutputConditionDialog(form, OutputMethodType.TestPrint), pages);

                // Fails if the preview held no picture with an image, or more than one.
                Bitmap page = Assert.Single(pages);
                // The box placed at 10 mm from the top-left corner is drawn there; the page is the paper's size.
                Assert.True(IsInked(page, Mm(10), Mm(10), Mm(180), Mm(10)), "box top edge");
                Assert.True(page.Height > page.Width / 2, "page size");
            }
            finally
            {
                form.Dispose();
                pages.ForEach(p => p.Dispose());
            }
        }

        [Fact]
        public void DateItemsShowTheEraOnlyWhenAskedAndTelItemsTheirTitle()
        {
            using (FormatFormBase form = CreateLayout("HR100"))
            {
                // The two date items get identical formatting below and differ only in DispNengo,
                // so the era prefix is the one thing that can tell their texts apart.
                FormatItemTextBase withoutEra = Place(form, (int)HR100.NouhinItemHeader.Honjitsu1, 10, 3);
                FormatItemTextBase withEra = Place(form, (int)HR100.NouhinItemHeader.Honjitsu2, 10, 5);
                foreach (FormatItemTextBase date in new[] { withoutEra, withEra })
                {
                    date.PrintCondition2 = 0;   // 年月日
                    date.Koyomi = KoyomiStyle.Wareki;
                    date.DateStyle = DateStyle.Slash;
                }
                withEra.DispNengo = true;
                Place(form, (int)HR100.NouhinItemHeader.TokuTel, 10, 7).PrintCondition1 = 1;

                List<string> texts = TestPrint(form).Pages[0].Texts.Select(text => text.Value).ToList();

                Assert.Contains("99/99/99", texts);
                // The era-showing item is expected as the plain date prefixed with the result of
                // FFCalendar.GetNengo().
                Assert.Contains(FFCalendar.GetNengo() + "99/99/99", texts);
                // With PrintCondition1 set to 1, the TEL item's text is expected to start with
                // "TEL:X".
                Assert.Contains(texts, text => text.StartsWith("TEL:X"));
            }
        }

        [Fact]
        public void DetailItemsRepeatToTheDetailCount()
        {
            using (FormatFormBase form = CreateLayout("HR100"))
            {
                Place(form, (int)HR100.NouhinItemDetail.ProductName, 50, 20);

                List<string> texts = TestPrint(form).Pages[0].Texts.Select(text => text.Value).ToList();

                // 5 is CreateLayout's DetailCount: the single placed item is expected once per
                // detail row, counted by its full-width ＸＸ text.
                Assert.Equal(5, texts.Count(text => text.StartsWith("ＸＸ")));
            }
        }

        [Fact]
        public void TextIsDrawnAtTheLayoutsPointSize()
        {
            List<Bitmap> pages = new List<Bitmap>();
            using (FormatFormBase form = CreateLayout("HR100"))
            {
                // 36 pt: an em of 48 pixels on the 96-dpi preview page; capitals stand about 0.7 em high.
                Place(form, (int)HR100.NouhinItemHeader.TokuTel, 10, 5).FontSize = 14;
                RunWithDialogs(() => ControllerOf(form).ShowOutputConditionDialog(form, OutputMethodType.TestPrint), pages);
            }
            Bitmap page = Assert.Single(pages);
            // Every row holding any pixel darker than 0.6 brightness counts as inked, so this
            // measure assumes the TEL text is the only ink on the page.
            List<int> inkedRows = Enumerable.Range(0, page.Height).Where(y => Enumerable.Range(0, page.Width).Any(x => page.GetPixel(x, y).GetBrightness() < 0.6f)).ToList();
            pages.ForEach(p => p.Dispose());
            // The band from the first to the last inked row must be 26.4 to 43.2 pixels tall, that
            // is 0.55 to 0.9 of the 48-pixel em.
            Assert.InRange(inkedRows.Last() - inkedRows.First() + 1, 48 * 0.55, 48 * 0.9);
        }

        [Fact]
        public void TheChosenOutputConditionIsThereTheNextTime()
        {
            using (FormatFormBase form = CreateLayoutWithItems("HR200"))
            using (FormatFormBase next = Start(new HR200.MainForm()))
            {
                // Registered before the call below, whose modal dialog blocks; the timer's ticks
                // run inside that dialog's message loop.
                When<TormetoOutputConditionDialog>(dialog =>
                {
                    Find<RadioButton>(dialog, "テストデータ(&T)").Checked = true;
                    PressOk(dialog);
                });
                When<Form>(preview => preview.Close(), "PreviewForm");
                ControllerOf(form).ShowOutputConditionDialog(form, OutputMethodType.TestPrint);

                // The same layout opened again in a new designer.
                ControllerOf(next).SelectedPageSettings = ControllerOf(form).SelectedPageSettings;
                int option = -1;
                When<TormetoOutputConditionDialog>(dialog =>
                {
                    option = dialog.OutputMethods[dialog.SelectedOutputMethodType].OptionSelectedIndex;
                    dialog.DialogResult = DialogResult.Cancel;
                });
                ControllerOf(next).ShowOutputConditionDialog(next, OutputMethodType.TestPrint);
                // The test takes 1 as the index of the radio button chosen in the first run, read
                // back through the copied page settings.
                Assert.Equal(1, option);
            }
        }

        /// <summary>A new layout of the form (number 1, 66 rows, five detail rows from row 20), made as the designer makes it.</summary>
        private static FormatFormBase CreateLayout(string code)
        {
            // Start shows the form and registers it to be closed when the test ends; DoEvents then
            // handles pending window messages before the layout is built.
            FormatFormBase form = Start(NewForm(code));
            Application.DoEvents();

            Controller controller = ControllerOf(form);
            var settings = (PageSettingsBase)form.GetType().GetMethod("CreatePageSettings", All, null, Type.EmptyTypes, null).Invoke(form, null);
            settings.LayoutNumber = 1;
            settings.PaperName = "TP";
            settings.RowCount = 66;
            settings.DetailCount = 5;
            settings.DetailStartY = 20;
            settings.DetailRowCount = 1;
            // CreateCore has to return true before the settings are handed to the form; false
            // fails the test here.
            Assert.True(controller.CreateCore(settings));
            form.SetPageSettings(settings);
            return form;
        }

        /// <summary>Places the item of the given id at the column and line, as the item dialog does.</summary>
        private static FormatItemTextBase Place(FormatFormBase form, int id, int x, int y)
        {
            // The int[] signature selects the CreateFormatItemText overload taking an item id; ids
            // come from the form's item enums cast to int.
            var item = (FormatItemTextBase)form.GetType().GetMethod("CreateFormatItemText", All, null, new[] { typeof(int) }, null).Invoke(form, new object[] { id });
            item.StartPointX = x;
            item.StartPointY = y;
            ControllerOf(form).ItemsCollection.Add(item);
            return item;
        }

        /// <summary>A new layout of the form with three items of each section and a box, made as the designer makes them.</summary>
        private static FormatFormBase CreateLayoutWithItems(string code)
        {
            FormatFormBase form = CreateLayout(code);
            Controller controller = ControllerOf(form);
            PageSettingsBase settings = controller.SelectedPageSettings;
            // GetItemEnumType yields the enum of item ids for a section, or null, in which case
            // that section gets no items.
            MethodInfo enumType = typeof(SelectItemForm).GetMethod("GetItemEnumType", All);
            MethodInfo createText = form.GetType().GetMethod("CreateFormatItemText", All, null, new[] { typeof(int) }, null);
            int row = 3;
            foreach (SelectItemType section in new[] { SelectItemType.Top, SelectItemType.Middle, SelectItemType.Bottom })
            {
                var type = (Type)enumType.Invoke(null, new object[] { form, section });
                Array values = type != null ? System.Enum.GetValues(type) : new object[0];
                // At most the first three ids of each section, placed 25 columns apart at columns
                // 5, 30 and 55.
                for (int i = 0; i < Math.Min(3, values.Length); i++)
                {
                    var item = (FormatItemTextBase)createText.Invoke(form, new object[] { (int)values.GetValue(i) });
                    item.StartPointX = 5 + i * 25;
                    item.StartPointY = section == SelectItemType.Middle ? settings.DetailStartY : row++;
                    controller.ItemsCollection.Add(item);
                }
                row += section == SelectItemType.Top ? 20 : 3;
            }
            var box = new FormatItemBox(controller) { StartPointX = 100, StartPointY = 100, EndPointX = 1900, EndPointY = 400 };
            box.RevNo = controller.MaxShapeRevNo;
            controller.ItemsCollection.Add(box);
            return form;
        }

        /// <summary>The test print's part of Controller.ExecuteOutput for a preview, keeping the engine to read its pages.</summary>
        private static OutputEngine TestPrint(FormatFormBase form)
        {
            Controller controller = ControllerOf(form);
            Output.DesignLayoutFactoryBase factory = form.CreateDesignLayoutFactory();
            factory.SysInfo = controller.BaseSetting.BESysInfo;
            factory.Owner = form;
            factory.LayoutNo = controller.SelectedPageSettings.LayoutNumber;
            factory.CallerId = Caller;
            factory.BERAYCollection = controller.GetEntities();
            factory.BEIMAGECollection = controller.ImageList;
            var engine = new OutputEngine(form.Text) { DocumentHeader = new OutputDocumentHeader { OutputType = OutputType.Preview }, PrintSettings = new PrintCondition() };
            engine.DesignLayout = factory.CreateTestOutputDesignLayout(false);
            engine.Document = factory.CreateTestOutputDocument();
            // PrepareDocument runs after the layout and document are assigned, and its success is
            // asserted before the test entities are set and the document is finalized.
            Assert.True(engine.PrepareDocument(form, null));
            factory.SetTestPrintEntity(engine);
            engine.FinalizeDocument();
            return engine;
        }

        private static T Find<T>(Control parent, string text) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                // Depth-first: a control with matching text is returned when it is a T; one with
                // the text but of another type yields null, and its children are not searched.
                T found = control.Text == text ? control as T : Find<T>(control, text);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>Runs the job, answering the output-condition dialog with Preview/OK and closing the preview after copying its pages.</summary>
        private static void RunWithDialogs(Action job, List<Bitmap> pages)
        {
            When<TormetoOutputConditionDialog>(condition =>
            {
                // Switches the dialog to preview and closes it with OK, so the job goes on to show
                // the preview.
                condition.SelectedOutputMethodType = OutputMethodType.Preview;
                condition.DialogResult = DialogResult.OK;
            });
            When<Form>(preview =>
            {
                // Pages are copied before Close, so the bitmaps outlive the window.
                CollectPages(preview, pages);
                preview.Close();
            }, "PreviewForm");
            job();
        }

        private static void CollectPages(Control parent, List<Bitmap> pages)
        {
            foreach (Control control in parent.Controls)
            {
                var picture = control as PictureBox;
                if (picture != null && picture.Image != null)
                {
                    // A copy of the image, so it stays valid once the preview and its controls are
                    // disposed; each PictureBox with an image, at any depth, adds one page.
                    pages.Add(new Bitmap(picture.Image));
                }
                CollectPages(control, pages);
            }
        }

        /// <summary>Whether a dark pixel lies in the rectangle (pixels of the 96-dpi preview page).</summary>
        private static bool IsInked(Bitmap page, int x, int y, int width, int height)
        {
            // Rows reach 3 pixels above and below the rectangle, and columns start 3 pixels left
            // of it but stop at its right edge: Mm(10)=37 and Mm(180)=680 scan rows 34 to 76 and
            // columns 34 to 716.
            for (int py = Math.Max(0, y - 3); py < Math.Min(page.Height, y + height + 3); py++)
            {
                for (int px = Math.Max(0, x - 3); px < Math.Min(page.Width, x + width); px++)
                {
                    if (page.GetPixel(px, py).GetBrightness() < 0.6f)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private static int Mm(float mm)
        {
            // Millimetres to pixels at 96 dpi, truncated: 10 mm is 37.8, giving 37.
            return (int)(mm / 25.4f * 96f);
        }
    }
}
