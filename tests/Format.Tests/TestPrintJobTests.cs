using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using TORMETO.BaseFramework;
using TORMETO.ClientTemplates.OutputClients;
using Xunit;

namespace TORMETO.Kon.Client.Format.Tests
{
    /// <summary>
    /// ファイル › テストプリント: the output-condition dialog, then Controller.ExecuteOutput previews the layout being edited.
    /// </summary>
    public class TestPrintJobTests : DataFolderTest
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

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
            List<Bitmap> pages = new List<Bitmap>();
            FormatFormBase form = CreateLayoutWithItems(code);
            try
            {
                Controller controller = ControllerOf(form);
                RunWithDialogs(() => controller.ShowOutputConditionDialog(form, OutputMethodType.TestPrint), pages);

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

        /// <summary>A new layout of the form (number 1, five detail rows) with three items of each section and a box, made as the designer makes them.</summary>
        private static FormatFormBase CreateLayoutWithItems(string code)
        {
            FormatFormBase form = Start((FormatFormBase)Activator.CreateInstance(typeof(FormatFormBase).Assembly.GetType("TORMETO.Kon.Client.Format." + code + ".MainForm")));
            Application.DoEvents();

            Controller controller = ControllerOf(form);
            var settings = (PageSettingsBase)form.GetType().GetMethod("CreatePageSettings", All, null, Type.EmptyTypes, null).Invoke(form, null);
            settings.LayoutNumber = 1;
            settings.PaperName = "TP";
            settings.RowCount = 66;
            settings.DetailCount = 5;
            settings.DetailStartY = 20;
            settings.DetailRowCount = 1;
            Assert.True(controller.CreateCore(settings));
            form.SetPageSettings(settings);

            MethodInfo enumType = typeof(SelectItemForm).GetMethod("GetItemEnumType", All);
            MethodInfo createText = form.GetType().GetMethod("CreateFormatItemText", All, null, new[] { typeof(int) }, null);
            int row = 3;
            foreach (SelectItemType section in new[] { SelectItemType.Top, SelectItemType.Middle, SelectItemType.Bottom })
            {
                var type = (Type)enumType.Invoke(null, new object[] { form, section });
                Array values = type != null ? System.Enum.GetValues(type) : new object[0];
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

        /// <summary>Runs the job, answering the output-condition dialog with Preview/OK and closing the preview after copying its pages.</summary>
        private static void RunWithDialogs(Action job, List<Bitmap> pages)
        {
            When<TormetoOutputConditionDialog>(condition =>
            {
                condition.SelectedOutputMethodType = OutputMethodType.Preview;
                condition.DialogResult = DialogResult.OK;
            });
            When<Form>(preview =>
            {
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
                    pages.Add(new Bitmap(picture.Image));
                }
                CollectPages(control, pages);
            }
        }

        /// <summary>Whether a dark pixel lies in the rectangle (pixels of the 96-dpi preview page).</summary>
        private static bool IsInked(Bitmap page, int x, int y, int width, int height)
        {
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
            return (int)(mm / 25.4f * 96f);
        }
    }
}
