/*
 * Covers the page settings dialog opened from the menu or F8 and the dialogs opened from it
 * (multi-part, background, print settings), with the stored page row checked afterwards. Every
 * dialog is answered by a handler registered before the action that shows it. Fields are set one
 * by one and then left, so each value is written when its field is left and ranges that depend on
 * fields above are current. Stored values are read from the ray_flid 0 row; millimetre layouts
 * keep tenths of a millimetre, so 50.5 typed becomes 505.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TORMETO.BaseFramework;
using TORMETO.Controls;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.UITools;
using Xunit;

namespace TORMETO.Kon.Client.Format.Tests
{
    /// <summary>
    /// フォームの設定 (F8) with 多面式 (F7), 背景 (F8) and 印刷設定 (F11) inside it, through the menu and the
    /// dialogs' OK paths as the program joins them.
    /// </summary>
    public class PageSettingJobTests : DataFolderTest
    {
        /// <summary>
        /// DeclaredOnly makes GetMethod find only members declared on the exact runtime type, so
        /// OnKeyPress and CodeSetFileName_Leave must be declared on the classes they are looked up
        /// on.
        /// </summary>
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly;

        /// <summary>The user leaves every field, so each one's Validated handler writes its value.</summary>
        private static void Leave(Form dialog)
        {
            dialog.ValidateChildren();
        }

        /// <summary>フォームの選択 with a free number, then the page settings filled in and confirmed.</summary>
        private static void CreateLayout(FormatFormBase form, int layoutNo, Action<PageSettingDialog> fill)
        {
            When<PageSettingDialog>(dialog =>
            {
                fill(dialog);
                Leave(dialog);
                PressOk(dialog);
            });
            // The page settings handler is registered first; choosing a free number in the form
            // selection dialog then opens the page settings dialog.
            SelectLayout(form, layoutNo);
        }

        /// <summary>フォームの選択 with the row of the given number chosen.</summary>
        private static void SelectLayout(FormatFormBase form, int layoutNo)
        {
            When<FormSelectDialog>(dialog =>
            {
                ListView list = Field<ListView>(dialog, "ListViewLayout");
                list.Items.Cast<ListViewItem>().First(row => row.Text == layoutNo.ToString("D2")).Selected = true;
                PressOk(dialog);
            });
            Choose(form, "FileItemSelectForm");
        }

        /// <summary>F8 用紙設定 with the dialog handled by act.</summary>
        private static void EditSettings(FormatFormBase form, Action<PageSettingDialog> act)
        {
            // The handler is registered before the function key press shows the dialog.
            When(act);
            Press(form, "FunctionCommandPageSetting");
        }

        private static void SetName(PageSettingDialog dialog, string name)
        {
            Field<TormetoLabeledTextBox>(dialog, "LabeledTextBoxName").Text = name;
        }

        private static void SetNumber(PageSettingDialog dialog, string field, decimal value)
        {
            // Each field is left before the next is typed, as the user tabs on: a field's range follows the ones above it.
            Field<TormetoLabeledNumericUpDown>(dialog, field).Value = value;
            Leave(dialog);
        }

        /// <summary>Types into a number field key by key, as the user does, and leaves it.</summary>
        private static void TypeNumber(PageSettingDialog dialog, string field, string text)
        {
            TormetoNumericUpDown box = Field<TormetoNumericUpDown>(Field<TormetoLabeledNumericUpDown>(dialog, field), "m_NumericUpDown");
            // The inner NumericUpDown edits its text in a child TextBox, which this takes and
            // expects to be the only one.
            TextBox edit = box.Controls.OfType<TextBox>().Single();
            box.Focus();
            // Selecting all makes the first typed key replace the old value instead of adding to
            // it.
            edit.SelectAll();
            foreach (char key in text)
            {
                var press = new KeyPressEventArgs(key);
                // The control's own key handler runs first; a key it marks as handled is neither
                // inserted nor typed on.
                box.GetType().GetMethod("OnKeyPress", All).Invoke(box, new object[] { press });
                if (!press.Handled)
                {
                    // A key the handler lets through is inserted at the caret, as typing would do.
                    edit.SelectedText = key.ToString();
                }
            }
            Leave(dialog);
        }

        /// <summary>背景 (F8) with the image chosen, shown and fitted to the paper.</summary>
        private static void ChooseBackground(PageSettingDialog dialog, string path)
        {
            When<BackImageDialog>(back =>
            {
                Field<TormetoCheckBox>(back, "CheckBoxShowBackImage").Checked = true;
                Field<TormetoCodeSet>(back, "CodeSetFileName").CodeText = path;
                // Setting CodeText moves no focus, so the field's leave handler is called directly
                // to take the path.
                typeof(BackImageDialog).GetMethod("CodeSetFileName_Leave", All).Invoke(back, new object[] { null, EventArgs.Empty });
                // The fit button sizes the image to the paper before OK; the background test
                // checks the resulting size.
                Field<Button>(back, "ButtonAdjustPaper").PerformClick();
                PressOk(back);
            });
            Field<Button>(dialog, "ButtonBackImage").PerformClick();
        }

        private static BERAY StoredPage(FormatType type, int layoutNo)
        {
            return StoredRows(type, layoutNo).Single(row => row.ray_flid == 0);
        }

        private string MakeImage(int width, int height)
        {
            string path = Path.Combine(this.DataFolder, "back.png");
            using (var bitmap = new Bitmap(width, height))
            {
                // The bitmap is saved at a fixed 96 dpi, so the file's resolution doesn't depend
                // on the machine running the test.
                bitmap.SetResolution(96, 96);
                bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }

        [Fact]
        public void PageSettingsAreEditedRedrawnCountAsAChangeAndAreStored()
        {
            using (var form = Open<HR200.MainForm>())
            {
                CreateLayout(form, 1, dialog =>
                {
                    SetName(dialog, "請求A");
                    SetNumber(dialog, "LabeledNumericUpDownPaperHeight", 66);
                });
                Controller controller = ControllerOf(form);
                int paperHeight = Field<Control>(form, "PictureBoxPaper").Height;

                EditSettings(form, dialog =>
                {
                    SetName(dialog, "請求B");
                    SetNumber(dialog, "LabeledNumericUpDownPaperHeight", 88);
                    // Ten details starting at row 20 end well inside the 88-row paper, so the
                    // dialog accepts them.
                    SetNumber(dialog, "LabeledNumericUpDownDetailCount", 10);
                    SetNumber(dialog, "LabeledNumericUpDownDetailStartY", 20);
                    SetNumber(dialog, "LabeledNumericUpDownDetailRowCountInData", 2);
                    Field<TormetoMultiRadioButton>(dialog, "MultiRadioButtonStyle").SelectedIndex = 1;
                    Leave(dialog);
                    PressOk(dialog);
                });

                Assert.Equal("請求B", controller.ModifiedPaperSettings.PaperName);
                Assert.Equal(Style.Denpyou, controller.ModifiedPaperSettings.PageStyle);
                // A taller paper redraws the paper picture taller than it was at 66 rows.
                Assert.True(Field<Control>(form, "PictureBoxPaper").Height > paperHeight);
                Assert.True(controller.CheckInputChanged());

                Choose(form, "FileItemRegistForm");
            }

            BERAY page = StoredPage(FormatType.HR200, 1);
            Assert.Equal("請求B", page.ray_str0);
            // The name and the 88, 10 and 20 entered are stored as they were typed.
            Assert.Equal(new[] { 88, 10, 20, 1, 1 }, new int[] { page.ray_intg5, page.ray_intg6, page.ray_intg7, page.ray_intg17, page.ray_intg20 });
        }

        /// <summary>Presses OK, which must warn and keep the dialog open; the warning's text is kept.</summary>
        private static void PressOkRefused(PageSettingDialog dialog, List<string> warnings)
        {
            When<Form>(box =>
            {
                // The message box form is recognised by its type name, and its text is kept for
                // the check at the end of the test.
                warnings.Add(Field<string>(box, "msgbox_text"));
                // Setting DialogResult dismisses the warning box as if its OK had been pressed.
                box.DialogResult = DialogResult.OK;
            }, "MessageBoxForm");
            PressOk(dialog);
            Assert.True(dialog.Visible);
            // DialogResult None and the dialog still visible show that OK was refused and nothing
            // was accepted.
            Assert.Equal(DialogResult.None, dialog.DialogResult);
        }

        [Fact]
        public void ANewLayoutWithoutANameOrWithItsDetailAreaPastThePaperIsRefused()
        {
            var warnings = new List<string>();
            using (var form = Open<HR200.MainForm>())
            {
                When<PageSettingDialog>(dialog =>
                {
                    // A name made only of spaces counts as not entered.
                    SetName(dialog, "   ");
                    SetNumber(dialog, "LabeledNumericUpDownPaperHeight", 66);
                    PressOkRefused(dialog, warnings);

                    SetName(dialog, "請求A");
                    SetNumber(dialog, "LabeledNumericUpDownDetailCount", 10);
                    // 10 details of one row from row 57 end on row 66, the last; from row 58 they pass it.
                    SetNumber(dialog, "LabeledNumericUpDownDetailStartY", 58);
                    PressOkRefused(dialog, warnings);
                    // Cancel gives up on the new layout, so nothing is stored for number 01.
                    dialog.DialogResult = DialogResult.Cancel;
                });
                When<FormSelectDialog>(dialog =>
                {
                    Field<ListView>(dialog, "ListViewLayout").Items.Cast<ListViewItem>().First(row => row.Text == "01").Selected = true;
                    PressOk(dialog);
                });
                Choose(form, "FileItemSelectForm");
            }

            // Both warnings come in the order the refusals were made.
            Assert.Equal(new[] { "用紙の名称が未入力です。", "明細部が用紙からはみ出してます。" }, warnings);
            Assert.Empty(StoredRows(FormatType.HR200, 1));
        }

        [Fact]
        public void AMillimetreLayoutTakesItsHeightFromThePresetAndReadsBack()
        {
            using (var form = Open<HR300.MainForm>())
            {
                CreateLayout(form, 1, dialog =>
                {
                    SetName(dialog, "見積A");
                    Field<TormetoLabeledComboBox>(dialog, "LabeledComboBoxDesignUnit").SelectedIndex = 1;
                    Leave(dialog);
                    // A4 portrait gives 297 mm, stored as 2970 tenths; the height box is filled
                    // from the preset.
                    Field<TormetoLabeledComboBox>(dialog, "LabeledComboBoxPaperHeight").SelectedIndex = 1; // A4（縦）
                    // The height box, without its caption, sits beside the preset on its row.
                    Assert.Equal(Field<Control>(dialog, "LabeledComboBoxPaperHeight").Top, Field<Control>(dialog, "LabeledNumericUpDownPaperHeight").Top);
                    // In millimetres the detail height of 100 is stored as 1000.
                    SetNumber(dialog, "LabeledNumericUpDownDetailHeight", 100);
                    // Typed key by key, as the decimal point goes through the control's key
                    // handling: 50.5 is stored as 505.
                    TypeNumber(dialog, "LabeledNumericUpDownDetailStartY", "50.5");
                    Field<TormetoMultiRadioButton>(dialog, "MultiRadioButtonTotalRow").SelectedIndex = 1;
                });
            }

            BERAY page = StoredPage(FormatType.HR300, 1);
            // Besides the values entered, intg2, intg27 and intg26 hold 1.
            Assert.Equal(new[] { 1, 2970, 1, 1000, 505, 1 }, new int[] { page.ray_intg2, page.ray_intg5, page.ray_intg27, page.ray_intg10, page.ray_intg7, page.ray_intg26 });
            var read = new HR300.PageSettingsMitsumori(page);
            Assert.Equal(Unit.Milli, read.DesignUnit);
            Assert.Equal(OutputTotalType.SyncDetail, read.OutputTotal);
        }

        [Fact]
        public void ChoosingTheTotalStyleRemovesDetailItemsAfterAskingAndZeroesTheDetailArea()
        {
            using (var form = Open<HR200.MainForm>())
            {
                CreateLayout(form, 1, dialog =>
                {
                    SetName(dialog, "請求A");
                    SetNumber(dialog, "LabeledNumericUpDownPaperHeight", 66);
                    SetNumber(dialog, "LabeledNumericUpDownDetailCount", 10);
                    SetNumber(dialog, "LabeledNumericUpDownDetailStartY", 20);
                });
                Controller controller = ControllerOf(form);
                var detail = new HR200.FormatItemTextSeikyu(controller, 224) { StartPointX = 10, StartPointY = 20 };
                // Item 224 is a detail item, which the total style has to remove.
                Assert.True(detail.IsDetailItem);
                controller.ItemsCollection.Add(detail);
                var captions = new List<string>();

                EditSettings(form, dialog =>
                {
                    Field<TormetoMultiRadioButton>(dialog, "MultiRadioButtonStyle").SelectedIndex = 2;
                    Leave(dialog);
                    // The answer is set before OK, because the question that detail items will be
                    // removed comes while OK runs.
                    AnswerMessage(DialogResult.Yes, captions);
                    PressOk(dialog);
                });

                // The question is asked once, however many detail items there are.
                Assert.Single(captions);
                Assert.DoesNotContain(detail, controller.ItemsCollection);
                Assert.Equal(Style.Total, controller.ModifiedPaperSettings.PageStyle);
                // With the total style there is no detail area, so the detail count becomes 0.
                Assert.Equal(0, controller.ModifiedPaperSettings.DetailCount);
            }
        }

        [Fact]
        public void MultiPartSettingsAreStoredWithThePageAndReadBackInTheUnitThePrintReads()
        {
            using (var form = Open<SR100.MainForm>())
            {
                CreateLayout(form, 1, dialog =>
                {
                    SetName(dialog, "注文A");
                    SetNumber(dialog, "LabeledNumericUpDownPaperHeight", 66);
                    When<MultiPageSettingsDialog>(multi =>
                    {
                        Field<TormetoLabeledNumericUpDown>(multi, "LabeledNumericUpDownPageCount").Value = 3;
                        TormetoLabeledNumericUpDown[] distances = Field<TormetoLabeledNumericUpDown[]>(multi, "LabeledNumericUpDownDistances");
                        distances[0].Value = 22;
                        distances[1].Value = 44;
                        distances[2].Value = 60;
                        PressOk(multi);
                    });
                    Field<Button>(dialog, "ButtonMultiPage").PerformClick();
                });
                // The part count is taken over from the multi-part dialog even before the layout
                // is stored.
                Assert.Equal(3, ControllerOf(form).ModifiedPaperSettings.PageCount);
            }

            BERAY page = StoredPage(FormatType.SR100, 1);
            // The fourth part is not used, so its distance is not kept; 0 in intg4 is rows (inch design) to the print layout.
            Assert.Equal(new[] { 3, 22, 44, 0, 0 }, new int[] { page.ray_intg13, page.ray_intg14, page.ray_intg15, page.ray_intg16, page.ray_intg4 });
            var read = new SR100.PageSettingsTyumon(page);
            Assert.Equal(Unit.Inch, read.DistanceUnit);
            // DistanceFromTop_3 reads the second stored distance, 44, and in rows, because the
            // unit is inch.
            Assert.Equal(44, read.DistanceFromTop_3);
        }

        [Fact]
        public void TheBackgroundIsFittedToThePaperShownAndItsPathKeptPerLayout()
        {
            string path = this.MakeImage(400, 600);
            using (var form = Open<HR200.MainForm>())
            {
                CreateLayout(form, 1, dialog =>
                {
                    SetName(dialog, "請求A");
                    SetNumber(dialog, "LabeledNumericUpDownPaperHeight", 66);
                });
                Controller controller = ControllerOf(form);

                EditSettings(form, dialog =>
                {
                    ChooseBackground(dialog, path);
                    PressOk(dialog);
                });

                PageSettingsBase settings = controller.ModifiedPaperSettings;
                // 66 rows at 1/6 inch are 279.4 mm; the width keeps the image's 2:3.
                Assert.Equal(new[] { 2794, 1863 }, new[] { settings.BackImageHeight, settings.BackImageWidth });
                Assert.NotNull(settings.BackImage);
                Assert.True(settings.ShowBackImage);
                Assert.True(controller.CheckInputChanged());

                Choose(form, "FileItemRegistForm");
                // The image path is found again by layout number and designer type once
                // registered.
                Assert.Equal(path, FFTools.LoadBackImagePath(form, 1, FormatType.HR200));
                // Registering takes the background with the rest, so no change is left pending.
                Assert.False(controller.CheckInputChanged());
            }

            // The stored page row holds the background setting as 1 in ray_intg25 and the fitted
            // height, 2794, in ray_intg24.
            Assert.Equal(new[] { 1, 2794 }, new int[] { StoredPage(FormatType.HR200, 1).ray_intg25, StoredPage(FormatType.HR200, 1).ray_intg24 });
        }

        [Fact]
        public void ABackgroundChosenForANewLayoutIsKept()
        {
            string path = this.MakeImage(400, 600);
            using (var form = Open<HR200.MainForm>())
            {
                CreateLayout(form, 1, dialog =>
                {
                    SetName(dialog, "請求A");
                    SetNumber(dialog, "LabeledNumericUpDownPaperHeight", 66);
                    // The background is chosen inside the page settings dialog of a new layout,
                    // before the layout exists.
                    ChooseBackground(dialog, path);
                });

                // The path is kept even though no separate register was done after the layout was
                // created.
                Assert.Equal(path, FFTools.LoadBackImagePath(form, 1, FormatType.HR200));
            }
        }

        [Fact]
        public void PrintSettingsChosenInTheDialogAreKeptForTheLayout()
        {
            using (var form = Open<HR400.MainForm>())
            {
                CreateLayout(form, 1, dialog =>
                {
                    SetName(dialog, "送りA");
                    SetNumber(dialog, "LabeledNumericUpDownPaperHeight", 66);
                });

                EditSettings(form, dialog =>
                {
                    When<PrintSettingsDialog>(print =>
                    {
                        Field<NumericUpDown>(print, "m_ScaleNumericUpDown").Value = 85;
                        // The dialog's own OK button confirms it, so its OK handling takes the 85.
                        Field<Button>(print, "m_OkButton").PerformClick();
                    });
                    Field<Button>(dialog, "ButtonPrintCondition").PerformClick();
                    PressOk(dialog);
                });
                Choose(form, "FileItemRegistForm");
            }

            using (var form = Open<HR400.MainForm>())
            {
                SelectLayout(form, 1);
                // Reading the layout in a new form brings back the scale of 85.
                Assert.Equal(85, ControllerOf(form).PrintCondition.PrintScale);

                decimal shown = 0;
                EditSettings(form, dialog =>
                {
                    When<PrintSettingsDialog>(print =>
                    {
                        shown = Field<NumericUpDown>(print, "m_ScaleNumericUpDown").Value;
                        // Cancel leaves the kept settings as they are, and the page settings
                        // dialog is cancelled too, so this visit stores nothing.
                        print.DialogResult = DialogResult.Cancel;
                    });
                    Field<Button>(dialog, "ButtonPrintCondition").PerformClick();
                    dialog.DialogResult = DialogResult.Cancel;
                });
                // The print settings dialog opens showing the kept scale, not a default.
                Assert.Equal(85, shown);
            }
        }
    }
}
