/*
 * Drives a designer form through its own event handlers and controller calls, and checks how items
 * are placed, selected, moved, resized, copied, deleted, stored and read back on a layout. Every
 * test begins with Open, which builds layout 1 on a started form. Mouse, Drag and PlaceField feed
 * mouse events to the paper's handlers, which are named as strings to Call. When sets up what a
 * dialog does, and it is called before the step that shows that dialog. SaveAndReload commits the
 * edits and loads them again, so stored values can be compared with placed ones. ShowsWhole and
 * measured text widths check that dialog controls are not cut off.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TORMETO.BaseFramework;
using TORMETO.UITools;
using Xunit;

namespace TORMETO.Kon.Client.Format.Tests
{
    /// <summary>
    /// Placing and editing items on an open layout, through the designer's own handlers:
    /// the picker's button, the paper's mouse events, the controller's commands and the dialogs' OK.
    /// </summary>
    public class ItemJobTests : DataFolderTest
    {
        /// <summary>Shows the designer as the start does and creates layout 1 (66 rows, 10 detail rows from row 20).</summary>
        private static FormatFormBase Open(FormatFormBase form)
        {
            // The form is started before page settings are created from it, following the order
            // the summary gives.
            Start(form);
            var page = (PageSettingsBase)Call(form, "CreatePageSettings");
            page.LayoutNumber = 1;
            page.PaperName = "test";
            page.RowCount = 66;
            page.DetailCount = 10;
            page.DetailStartY = 20;
            page.DetailRowCount = 1;
            // The assert stops the test here if the layout is refused, since every later step
            // relies on layout 1. SetPageSettings then puts that layout on the form.
            Assert.True(ControllerOf(form).CreateCore(page));
            form.SetPageSettings(page);
            return form;
        }

        private static void Mouse(FormatFormBase form, string handler, MouseButtons button, int x, int y)
        {
            object paper = Field<object>(form, "PictureBoxPaper");
            // The click count is 0 for a move with no button and 1 for any pressed button, and the
            // wheel delta is 0. The paper control itself is passed as sender.
            Call(form, "PictureBoxPaper_" + handler, paper, new MouseEventArgs(button, button == MouseButtons.None ? 0 : 1, x, y, 0));
        }

        /// <summary>Presses at one pixel, drags to another and releases there.</summary>
        private static void Drag(FormatFormBase form, int x1, int y1, int x2, int y2)
        {
            // A move with no button to the start point comes first, so the paper sees the pointer
            // arrive before the press. When both points are equal, the whole sequence is a plain
            // click.
            Mouse(form, "MouseMove", MouseButtons.None, x1, y1);
            Mouse(form, "MouseDown", MouseButtons.Left, x1, y1);
            Mouse(form, "MouseMove", MouseButtons.Left, x2, y2);
            Mouse(form, "MouseUp", MouseButtons.Left, x2, y2);
        }

        /// <summary>Presses a field's button in the item picker, then clicks the paper.</summary>
        private static void PlaceField(FormatFormBase form, int revNo, int x, int y)
        {
            // The button carries only the revision number, which picks the field that is armed.
            // The zero-length drag that follows drops that field at (x, y).
            Call(form, "ItemSelectButtonClickCore", new CustomButton(revNo, string.Empty));
            Drag(form, x, y, x, y);
        }

        /// <summary>Whether the control lies whole inside each of its parents up to the window, so none of it is cut off.</summary>
        private static bool ShowsWhole(Control control)
        {
            // Bounds is in the parent's client coordinates. Each step checks it against that
            // parent's client rectangle and then shifts it by the parent's Location. Example: a
            // button at (10, 5) in a panel at (20, 30) is tested as (10, 5) against the panel,
            // then as (30, 35) against the panel's parent.
            Rectangle bounds = control.Bounds;
            for (Control parent = control.Parent; parent != null; parent = parent.Parent)
            {
                if (!parent.ClientRectangle.Contains(bounds))
                {
                    return false;
                }
                bounds.Offset(parent.Location);
            }
            return true;
        }

        /// <summary>Registers a 20 × 10 picture as the image list of the designer holds it.</summary>
        private static TORMETO.Kon.BusinessEntity.BEIMAGE AddImage(Controller controller)
        {
            // A blank 20 × 10 bitmap is encoded as PNG, and those bytes become the new record's
            // image_data.
            using (var bitmap = new Bitmap(20, 10))
            using (var png = new System.IO.MemoryStream())
            {
                bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                // Adding the created record to ImageList lets the image dialog list it. Tests add
                // only this one, so index 0 in PlaceImage picks it.
                var image = DataController.CreateImage(Caller, new TORMETO.Kon.BusinessEntity.BEIMAGE { image_data = png.ToArray() }).Target;
                controller.ImageList.Add(image);
                return image;
            }
        }

        /// <summary>画像: the area drawn and the first registered image chosen in the image dialog.</summary>
        private static void PlaceImage(FormatFormBase form)
        {
            // The dialog action is registered before the drag, because the image dialog opens when
            // the area is drawn. The cancelling test relies on the same order.
            Call(form, "CreateItem", new FormatItemImage(ControllerOf(form)));
            When<ImageRegisterDialog>(d => { Field<ListBox>(d, "ListBoxImages").SelectedIndex = 0; PressOk(d); });
            Drag(form, 100, 100, 200, 160);
        }

        /// <summary>Stores the layout (フォームの登録) and reads it back as opening it does.</summary>
        private static Controller SaveAndReload(FormatFormBase form)
        {
            // ModifyCore must succeed. Pointing SelectedPageSettings at ModifiedPaperSettings
            // makes LoadData read the layout just stored. The same controller is returned, so
            // tests read the stored values from its reloaded collections.
            Controller controller = ControllerOf(form);
            Assert.True(controller.ModifyCore());
            controller.SelectedPageSettings = controller.ModifiedPaperSettings;
            controller.LoadData();
            return controller;
        }

        [Fact]
        public void HeaderFieldIsPlacedWhereClickedAndComesBack()
        {
            using (FormatFormBase form = Open(new HR100.MainForm()))
            {
                // SelectItemType.Top opens the picker on its header fields.
                Call(form, "ShowItemSelectForm", SelectItemType.Top);
                // Every button of the picker shows whole, the last row too.
                ToolStrip buttons = Field<ToolStrip>(Field<SelectItemForm>(form, "m_SelectItemForm"), "ToolStripItems");
                // A button whose Bottom exceeds the strip's client height would be clipped. The
                // button's text is the failure message, so a failure names the button.
                Assert.All(buttons.Items.OfType<CustomButton>(), button => Assert.True(button.Bounds.Bottom <= buttons.ClientSize.Height, button.Text));
                PlaceField(form, (int)HR100.NouhinItemHeader.Honjitsu1, 200, 100);
                // The placed item is the one left selected after the click.
                var placed = (FormatItemTextBase)ControllerOf(form).SelectedItem;
                Assert.Equal(0, placed.RevNo);

                // Single fails unless exactly one text item was stored. Its start point must equal
                // the placed one, so storing keeps the coordinates as they were.
                FormatItemTextBase stored = SaveAndReload(form).TextItems.Single();
                Assert.Equal(new Point(placed.StartPointX, placed.StartPointY), new Point(stored.StartPointX, stored.StartPointY));
            }
        }

        [Fact]
        public void ChoosingAPlacedFieldSelectsItInsteadOfPlacingAgain()
        {
            using (FormatFormBase form = Open(new HR100.MainForm()))
            {
                PlaceField(form, 0, 200, 100);
                Controller controller = ControllerOf(form);
                // Selection is cleared, so the assert below passes only if the second press
                // selects the existing item.
                controller.SelectedItem = null;
                Call(form, "ItemSelectButtonClickCore", new CustomButton(0, string.Empty));
                // There is still one text item, so pressing the button of a placed field armed no
                // second copy.
                Assert.Single(controller.TextItems);
                Assert.Same(controller.TextItems[0], controller.SelectedItem);
            }
        }

        [Fact]
        public void DetailFieldIsRefusedOutsideTheFirstDetailRow()
        {
            using (FormatFormBase form = Open(new HR100.MainForm()))
            {
                Controller controller = ControllerOf(form);
                // The picked field is centred on the cursor; its top must fall in the first detail row.
                int detailStart = controller.ModifiedPaperSettings.DetailStartY;
                // rowMiddle is the pixel halfway between a row's top and the next row's top. For
                // example, rows at 300 and 310 pixels give 305.
                Func<int, int> rowMiddle = row => (controller.GetPixelsLocationY(row) + controller.GetPixelsLocationY(row + 1)) / 2;
                int revNo = (int)HR100.NouhinItemDetail.ProductCode;
                PlaceField(form, revNo, 200, 50);
                // detailStart + 3 is a later detail row. Neither this attempt nor the one at y =
                // 50 may place anything.
                PlaceField(form, revNo, 200, rowMiddle(detailStart + 3));
                Assert.Empty(controller.TextItems);
                // The row one past DetailStartY is the row the designer accepts here, so the field
                // is placed.
                PlaceField(form, revNo, 200, rowMiddle(detailStart + 1));
                Assert.Single(controller.TextItems);
            }
        }

        [Fact]
        public void FixedTextKeepsItsWordingAndDeletingClearsTheSlot()
        {
            using (FormatFormBase form = Open(new HR100.MainForm()))
            {
                PlaceField(form, 300, 200, 100);
                Controller controller = ControllerOf(form);
                // Slot 300 is the revision number of the fixed-text field placed just above.
                controller.FixTextData.SetText("御中", 300);
                Assert.Equal("御中", SaveAndReload(form).FixTextData.GetText(300));

                // After deleting and storing again, there must be no text items, and the wording
                // held for slot 300 in the live controller must be cleared too.
                controller.DeleteItem(controller.TextItems.Single());
                Assert.Empty(SaveAndReload(form).TextItems);
                // NotEqual is used instead of an exact value, so the test holds whatever GetText
                // returns for a cleared slot.
                Assert.NotEqual("御中", controller.FixTextData.GetText(300));
            }
        }

        [Fact]
        public void LineIsSnappedToTheLongerAxisAndStored()
        {
            using (FormatFormBase form = Open(new HR100.MainForm()))
            {
                Controller controller = ControllerOf(form);
                Call(form, "CreateItem", new FormatItemLine(controller));
                // The drag runs 200 pixels across and 20 down. The longer axis is horizontal, so
                // both ends must share a Y.
                Drag(form, 100, 100, 300, 120);
                var line = (FormatItemLine)controller.SelectedItem;
                Assert.Equal(line.StartPoint.Y, line.EndPoint.Y);

                // Single also checks that the line is the only item stored.
                Assert.IsType<FormatItemLine>(SaveAndReload(form).ItemsCollection.Single());
            }
        }

        [Fact]
        public void BoxCornersAreNormalised()
        {
            using (FormatFormBase form = Open(new HR200.MainForm()))
            {
                Controller controller = ControllerOf(form);
                Call(form, "CreateItem", new FormatItemBox(controller));
                // The drag goes from bottom-right to top-left, yet the start must still be the
                // smaller corner on both axes.
                Drag(form, 300, 300, 100, 200);
                FormatItemBase box = controller.SelectedItem;
                Assert.True(box.StartPoint.X < box.EndPoint.X && box.StartPoint.Y < box.EndPoint.Y);
            }
        }

        [Fact]
        public void AfterDeletingASavedShapeANewShapeIsDeletedAlone()
        {
            using (FormatFormBase form = Open(new HR200.MainForm()))
            {
                Controller controller = ControllerOf(form);
                // Three boxes are drawn 50 pixels apart, with tops at 100, 150 and 200.
                for (int i = 0; i < 3; i++)
                {
                    Call(form, "CreateItem", new FormatItemBox(controller));
                    Drag(form, 100, 100 + 50 * i, 300, 130 + 50 * i);
                }
                // The middle box is deleted. After ModifyCore, the controller must report no
                // pending change.
                controller.DeleteItem(controller.ItemsCollection[1]);
                Assert.True(controller.ModifyCore());
                Assert.False(controller.CheckInputChanged());

                // After the reload, a new box is drawn below the others and deleted at once. It
                // must take only itself with it.
                SaveAndReload(form);
                Call(form, "CreateItem", new FormatItemBox(controller));
                Drag(form, 100, 300, 300, 330);
                controller.DeleteItem(controller.SelectedItem);

                // Two are left: the three boxes less the deleted middle one. The new box was added
                // and removed.
                Assert.Equal(2, controller.ItemsCollection.Count);
            }
        }

        [Fact]
        public void ClickSelectsAndStepsWrapAround()
        {
            using (FormatFormBase form = Open(new HR100.MainForm()))
            {
                PlaceField(form, 0, 200, 100);
                PlaceField(form, 1, 200, 200);
                Controller controller = ControllerOf(form);
                FormatItemBase first = controller.TextItems.Single(item => item.RevNo == 0);
                // The click lands 2 pixels inside the start corner of the RevNo 0 field.
                Drag(form, first.StartPoint.X + 2, first.StartPoint.Y + 2, first.StartPoint.X + 2, first.StartPoint.Y + 2);
                Assert.Same(first, controller.SelectedItem);

                // Each MoveNextItem(true) steps to the next item. From RevNo 0 it goes to RevNo 1,
                // then past the last item back to the first, so two items wrap after two steps.
                controller.MoveNextItem(true);
                Assert.Equal(1, controller.SelectedItem.RevNo);
                controller.MoveNextItem(true);
                Assert.Same(first, controller.SelectedItem);
            }
        }

        [Fact]
        public void MovingAShapeIsClampedToThePaper()
        {
            using (FormatFormBase form = Open(new HR100.MainForm()))
            {
                Controller controller = ControllerOf(form);
                Call(form, "CreateItem", new FormatItemLine(controller));
                Drag(form, 100, 100, 300, 100);
                // The second drag grabs the line's middle at x = 200 and pulls it far off the
                // paper. A plain move by the drag's delta of (-5200, -5100) would put the start at
                // (-5100, -5000).
                Drag(form, 200, 100, -5000, -5000);
                FormatItemBase line = controller.SelectedItem;
                Assert.True(line.StartPoint.X >= 0 && line.StartPoint.Y >= 0, line.StartPoint.ToString());
            }
        }

        [Fact]
        public void SlashKeepsBothEndsAsDrawnAndIsStored()
        {
            using (FormatFormBase form = Open(new SR200.MainForm()))
            {
                Controller controller = ControllerOf(form);
                Call(form, "CreateItem", new FormatItemSlash(controller));
                // The slash is drawn 200 across and 60 down. Unlike a line it is not snapped to
                // one axis, so both coordinates must differ.
                Drag(form, 100, 100, 300, 160);
                FormatItemBase slash = controller.SelectedItem;
                Assert.True(slash.StartPoint.Y != slash.EndPoint.Y && slash.StartPoint.X != slash.EndPoint.X);

                FormatItemBase stored = SaveAndReload(form).ItemsCollection.Single();
                Assert.IsType<FormatItemSlash>(stored);
                // The end point must come back from storage unchanged.
                Assert.Equal(slash.EndPoint, stored.EndPoint);
            }
        }

        /// <summary>The image is chosen in the image dialog when its area is drawn; cancelling places nothing.</summary>
        [Fact]
        public void ImageIsPlacedWithTheChosenImageAndCancellingPlacesNothing()
        {
            using (FormatFormBase form = Open(new HR100.MainForm()))
            {
                Controller controller = ControllerOf(form);
                var image = AddImage(controller);

                Call(form, "CreateItem", new FormatItemImage(controller));
                // The dialog closes with Cancel and OK is never pressed, so the drag below must
                // leave the collection empty.
                When<ImageRegisterDialog>(d => d.DialogResult = DialogResult.Cancel);
                Drag(form, 100, 100, 200, 160);
                Assert.Empty(controller.ItemsCollection);

                PlaceImage(form);
                // After the reload, ImageId must be the id of the record AddImage created.
                var placed = (FormatItemImage)SaveAndReload(form).ItemsCollection.Single();
                Assert.Equal(image.image_id, placed.ImageId);
            }
        }

        /// <summary>The colour dialog (F8 in the box dialog) sets a hatch without fill, and the paper then shows the hatch.</summary>
        [Fact]
        public void ColourDialogHatchIsDrawnOnABoxWithoutFill()
        {
            using (FormatFormBase form = Open(new HR100.MainForm()))
            {
                Controller controller = ControllerOf(form);
                Call(form, "CreateItem", new FormatItemBox(controller));
                Drag(form, 100, 100, 300, 200);
                var box = (FormatItemBox)controller.SelectedItem;
                // The outer action runs in the box's condition dialog. The inner action is
                // registered before ButtonColor's click opens the colour dialog, so the colour
                // dialog closes before the outer OK is pressed.
                When<ConditionDialogSlash>(d =>
                {
                    When<ConditionDialogColor>(c =>
                    {
                        // The asserts below require that hatch index 6 gives DiagonalCross and
                        // that fill index 1 turns Fill off.
                        Field<TORMETO.Controls.TormetoLabeledComboBox>(c, "LabeledComboBoxHatchStyle").SelectedIndex = 6;
                        Field<TORMETO.Controls.TormetoLabeledComboBox>(c, "LabeledComboBoxFill").SelectedIndex = 1;
                        PressOk(c);
                    });
                    Field<Button>(d, "ButtonColor").PerformClick();
                    PressOk(d);
                });
                Assert.Equal(DialogResult.OK, ItemOperate.ShowConditionDialog(box));
                // The box is read again from the collection instead of through the earlier
                // reference.
                box = (FormatItemBox)controller.ItemsCollection.Single();
                Assert.Equal(HatchStyleBox.DiagonalCross, box.FillLineStyle);
                Assert.False(box.Fill);

                using (var paper = new Bitmap(400, 300))
                using (Graphics g = Graphics.FromImage(paper))
                {
                    g.Clear(Color.White);
                    // Selected is cleared so that only the box's own drawing reaches the bitmap.
                    box.Selected = false;
                    ItemPaint.Box.PaintBox(box, g);
                    int inked = 0;
                    // The middle row is sampled from 5 pixels inside each side. A pixel counts as
                    // inked when its red is below 128. More than 5 inked pixels means the hatch
                    // was drawn even though Fill is off.
                    for (int x = box.LeftTop.X + 5; x < box.RightBottom.X - 5; x++)
                    {
                        inked += paper.GetPixel(x, (box.LeftTop.Y + box.RightBottom.Y) / 2).R < 128 ? 1 : 0;
                    }
                    Assert.True(inked > 5, "hatch pixels on the middle row: " + inked);
                }
            }
        }

        [Fact]
        public void ResizingABoxByItsCornerHandleMovesOnlyThatCorner()
        {
            using (FormatFormBase form = Open(new HR200.MainForm()))
            {
                Controller controller = ControllerOf(form);
                Call(form, "CreateItem", new FormatItemBox(controller));
                Drag(form, 100, 100, 200, 160);
                FormatItemBase box = controller.SelectedItem;
                Point leftTop = box.StartPoint, rightBottom = box.EndPoint;
                // The press lands on the bottom-right corner handle, which is pulled 80 right and
                // 40 down. The left-top must stay put, and the far corner must move by more than
                // half the pull on each axis.
                Drag(form, rightBottom.X, rightBottom.Y, rightBottom.X + 80, rightBottom.Y + 40);
                Assert.Equal(leftTop, box.StartPoint);
                Assert.True(box.EndPoint.X > rightBottom.X + 40 && box.EndPoint.Y > rightBottom.Y + 20, box.EndPoint.ToString());
            }
        }

        /// <summary>複写 with a count of 3 downwards: three copies, each one interval further than the last.</summary>
        [Fact]
        public void RepeatCopyPlacesCountCopiesAtEqualSteps()
        {
            using (FormatFormBase form = Open(new HR100.MainForm()))
            {
                Controller controller = ControllerOf(form);
                Call(form, "CreateItem", new FormatItemLine(controller));
                Drag(form, 100, 100, 300, 100);
                FormatItemBase line = controller.SelectedItem;
                When<CopySettingDialog>(d =>
                {
                    // Only the count is changed, and the other settings stay as the dialog opens
                    // them.
                    Field<TORMETO.Controls.TormetoLabeledNumericUpDown>(d, "LabeledNumericUpDownCount").Value = 3;
                    PressOk(d);
                });
                Call(form, "ShowCopyItemDialog");

                // Each copy's vertical distance from the original is sorted. With a step of d, the
                // distances must be d, 2d and 3d, with d above 0.
                int[] offsets = controller.ItemsCollection.Where(item => item != line)
                    .Select(item => item.StartPoint.Y - line.StartPoint.Y).OrderBy(y => y).ToArray();
                Assert.Equal(3, offsets.Length);
                Assert.True(offsets[0] > 0);
                Assert.Equal(new[] { offsets[0], offsets[0] * 2, offsets[0] * 3 }, offsets);

                // The print pages that one copy's dialog stores are that copy's alone.
                bool[] printPages = line.PrintPage.ToArray();
                When<ConditionDialogSlash>(PressOk);
                // OK in the last copy's condition dialog stores that copy's print pages. The
                // original's must stay as they were, so the copies share no array with it.
                Assert.Equal(DialogResult.OK, ItemOperate.ShowConditionDialog(controller.ItemsCollection.Last()));
                Assert.Equal(printPages, line.PrintPage);
                // Four items: the original line and its three copies.
                Assert.Equal(4, SaveAndReload(form).ItemsCollection.Count);
            }
        }

        /// <summary>見出しの設定: the tax-line captions dialog of the field that has the 消費税行 button, closed with OK, stores its row.</summary>
        [Theory]
        [InlineData("HR100", (int)HR100.NouhinItemDetail.UriagePrice)]
        [InlineData("HR500", (int)HR500.JutyuItemDetail.Zeiritsu)]
        [InlineData("SR100", (int)SR100.TyumonItemDetail.Zeiritsu)]
        public void CaptionsDialogOkStoresTheTitleRow(string code, int revNo)
        {
            using (FormatFormBase form = Open(NewForm(code)))
            {
                Controller controller = ControllerOf(form);
                int detailRow = controller.ModifiedPaperSettings.DetailStartY + 1;
                // The click falls in the middle of the row after DetailStartY, where detail fields
                // are accepted.
                PlaceField(form, revNo, 200,
                    (controller.GetPixelsLocationY(detailRow) + controller.GetPixelsLocationY(detailRow + 1)) / 2);
                FormatItemBase amount = controller.SelectedItem;
                // GetTitleEda(1) gives the key of the title row being tested. print is the
                // opposite of its current flag, so the stored value can match only if OK stored
                // it.
                int eda = ItemTools.TitleRecord.NohinJuchuChumon.GetTitleEda(1);
                bool print = !controller.TitleRecordData.GetTitleRecord(eda).Print;
                // The field's item dialog handles ButtonTax. The captions dialog it opens must
                // press its own OK before the item dialog's OK.
                When<TormetoDialog>(d =>
                {
                    When<ConditionDialogTitle>(t =>
                    {
                        Field<System.Collections.Generic.List<TitleConditionSetter>>(t, "m_TitleConditionSetterList")[0].Print = print;
                        PressOk(t);
                    });
                    Field<Button>(d, "ButtonTax").PerformClick();
                    PressOk(d);
                });
                Assert.Equal(DialogResult.OK, ItemOperate.ShowConditionDialog(amount));
                Assert.Equal(print, SaveAndReload(form).TitleRecordData.GetTitleRecord(eda).Print);
            }
        }

        /// <summary>見出しの設定 (HR300 金額 › 小計行): the check box, title and 位置 of the row all show, 位置 with room for its largest value.</summary>
        [Fact]
        public void CaptionsDialogShowsEveryFieldOfItsRow()
        {
            using (FormatFormBase form = Open(new HR300.MainForm()))
            {
                Controller controller = ControllerOf(form);
                int detailRow = controller.ModifiedPaperSettings.DetailStartY + 1;
                PlaceField(form, (int)HR300.MitsumoriItemDetail.Price, 200,
                    (controller.GetPixelsLocationY(detailRow) + controller.GetPixelsLocationY(detailRow + 1)) / 2);
                // Values are captured inside the dialog actions and asserted after
                // ShowConditionDialog returns.
                bool[] shown = null;
                bool roomy = false;
                When<TormetoDialog>(d =>
                {
                    When<ConditionDialogTitle>(t =>
                    {
                        TitleConditionSetter setter = Field<System.Collections.Generic.List<TitleConditionSetter>>(t, "m_TitleConditionSetterList")[0];
                        Control row = setter.Controls[0];
                        // ShowsWhole is checked for each visible control in the first setter's
                        // row, and three are expected.
                        shown = row.Controls.Cast<Control>().Where(c => c.Visible).Select(ShowsWhole).ToArray();
                        var location = Field<TORMETO.Controls.TormetoLabeledNumericUpDown>(setter, "LabeledNumericUpDownLocationX");
                        Control box = Field<Control>(location, "m_NumericUpDown");
                        // The numeric box's width less one scroll-bar width is taken as the room
                        // beside the spin buttons. Maximum, drawn in the box's font, must fit in
                        // that room.
                        roomy = box.Width - SystemInformation.VerticalScrollBarWidth >= TextRenderer.MeasureText(location.Maximum.ToString(), box.Font).Width;
                        // Both dialogs close with Cancel, so nothing is stored.
                        t.DialogResult = DialogResult.Cancel;
                    });
                    Field<Button>(d, "ButtonSubTotal").PerformClick();
                    d.DialogResult = DialogResult.Cancel;
                });
                ItemOperate.ShowConditionDialog(controller.SelectedItem);
                Assert.Equal(new[] { true, true, true }, shown);
                Assert.True(roomy);
            }
        }

        /// <summary>The image's 項目設定 shows its 画像変更 and 実寸に戻す buttons whole.</summary>
        [Fact]
        public void ImageDialogShowsItsButtons()
        {
            using (FormatFormBase form = Open(new HR100.MainForm()))
            {
                Controller controller = ControllerOf(form);
                AddImage(controller);
                PlaceImage(form);
                bool[] shown = null;
                When<ConditionDialogImage>(d =>
                {
                    // Both buttons are checked inside the open dialog, before Cancel closes it.
                    shown = new[] { "ButtonChangeImage", "ButtonOriginalSize" }.Select(name => ShowsWhole(Field<Button>(d, name))).ToArray();
                    d.DialogResult = DialogResult.Cancel;
                });
                ItemOperate.ShowConditionDialog(controller.SelectedItem);
                Assert.Equal(new[] { true, true }, shown);
            }
        }

        /// <summary>色設定's drop-down: 自動 and その他の色 as wide as their text, the swatches eight to a line; it goes with the form.</summary>
        [Fact]
        public void ColourDropDownShowsEveryChoice()
        {
            // The drop-down is declared outside the using, so it can be checked after the form is
            // disposed.
            ToolStripDropDown dropDown;
            using (FormatFormBase form = Open(new HR100.MainForm()))
            {
                dropDown = Field<ToolStripSplitButton>(form, "SplitButtonColor").DropDown;
                Control[] rows = dropDown.Items.Cast<ToolStripControlHost>().Select(host => host.Control).ToArray();
                // Seven rows: a lone first button, five rows of eight swatches, and a lone last
                // button.
                Assert.Equal(new[] { 1, 8, 8, 8, 8, 8, 1 }, rows.Select(row => row.Controls.Count));
                // The buttons in each row share one Top, so no row wraps onto a second line.
                Assert.All(rows, row => Assert.Single(row.Controls.Cast<Control>().Select(button => button.Top).Distinct()));
                // The single buttons of the first and last rows must be wider than their measured
                // text.
                Assert.All(new[] { rows[0], rows[6] }.Select(row => row.Controls[0]),
                    button => Assert.True(button.Width > TextRenderer.MeasureText(button.Text, button.Font).Width));
            }
            // Left to the finalizer, it would be torn down after the display is closed and end the program with a crash.
            Assert.True(dropDown.IsDisposed);
        }

        /// <summary>項目設定 (F9) on a field of each form, closed with OK.</summary>
        [Theory]
        [InlineData("HR100")]
        [InlineData("HR200")]
        [InlineData("HR300")]
        [InlineData("HR400")]
        [InlineData("HR500")]
        [InlineData("SR100")]
        [InlineData("SR200")]
        public void ItemSettingsDialogClosesWithOk(string code)
        {
            using (FormatFormBase form = Open(NewForm(code)))
            {
                // Field 0 is placed at (200, 100) as in the other tests. For each of the seven
                // codes, OK must close the item dialog with DialogResult.OK.
                PlaceField(form, 0, 200, 100);
                FormatItemBase item = ControllerOf(form).SelectedItem;
                When<TormetoDialog>(PressOk);
                Assert.Equal(DialogResult.OK, ItemOperate.ShowConditionDialog(item));
            }
        }
    }
}
