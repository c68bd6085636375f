/*
 * Drives the layout file commands of the delivery note (HR100) designer and one barcode label
 * (C1B00) layout, mostly through menu items whose modal dialogs are answered by handlers set up in
 * advance. CreateLayout answers the page settings dialog, then picks a free number in the form
 * selection dialog that leads to it. Stored results are read back as BERAY rows grouped by
 * ray_flid: the tests find the name in the 0 row, 60 rows under 1, rows under 3 for non-label
 * layouts, and a line's points under 4. Several tests close the form and open a new one to see
 * what survives a restart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.UITools;
using Xunit;

namespace TORMETO.Kon.Client.Format.Tests
{
    /// <summary>
    /// Opening, creating, saving, closing, deleting, copying and reverting layouts in the designer, through the
    /// menu commands and dialogs as the program joins them.
    /// </summary>
    public class LayoutJobTests : DataFolderTest
    {
        /// <summary>Answers the next dialog of type TDialog when it shows, then presses its OK button.</summary>
        private static void Answer<TDialog>(Action<TDialog> fill) where TDialog : TormetoDialog
        {
            // The handler is registered before the menu command runs, because the dialog is modal
            // and shows while the command is still running.
            When<TDialog>(dialog =>
            {
                fill(dialog);
                PressOk(dialog);
            });
        }

        /// <summary>フォームの選択 with the row of the given number chosen.</summary>
        private static void SelectLayout(FormatFormBase form, int layoutNo)
        {
            Answer<FormSelectDialog>(dialog =>
            {
                ListView list = Field<ListView>(dialog, "ListViewLayout");
                // Rows are matched by the number as two digits, so layout 3 is the row "03".
                list.Items.Cast<ListViewItem>().First(row => row.Text == layoutNo.ToString("D2")).Selected = true;
            });
            // The form selection handler is registered before the command, and CreateLayout
            // registers the page settings handler first, for the dialog the chosen number opens.
            Choose(form, "FileItemSelectForm");
        }

        /// <summary>フォームの選択 with a free number, then the page settings filled in and confirmed.</summary>
        private static void CreateLayout(FormatFormBase form, int layoutNo, string name)
        {
            Answer<PageSettingDialog>(dialog =>
            {
                Field<TORMETO.Controls.TormetoLabeledTextBox>(dialog, "LabeledTextBoxName").Text = name;
                // 66 rows is the paper height these inch layouts are given throughout.
                Field<TORMETO.Controls.TormetoLabeledNumericUpDown>(dialog, "LabeledNumericUpDownPaperHeight").Value = 66;
                // The dialog takes what was typed when a field is left.
                dialog.ValidateChildren();
            });
            SelectLayout(form, layoutNo);
        }

        private static FormatItemLine AddLine(Controller controller)
        {
            // A horizontal line from (300, 300) to (900, 300); these four values are what the
            // register test later finds in the stored shape row.
            var line = new FormatItemLine(controller) { StartPointX = 300, StartPointY = 300, EndPointX = 900, EndPointY = 300 };
            controller.ItemsCollection.Add(line);
            return line;
        }

        [Fact]
        public void TheDesignerOpensWithItsCaptionMenusAndFunctionKeysAndNoLayout()
        {
            using (var form = Open<HR100.MainForm>())
            {
                // With no layout open the caption is the designer's name followed by the data
                // area.
                Assert.Equal("納品書のフリーフォーマット - " + DataArea, form.Text);
                Assert.Equal(new[] { "ファイル(&F)", "編集(&E)", "多面式(&T)", "表示(&V)", "ヘルプ(&H)" },
                    form.MainMenuStrip.Items.Cast<ToolStripItem>().Select(item => item.Text));
                Assert.Contains("F12 登録", Field<Control>(form, "FunctionBarMain").Controls.Cast<Control>().Select(c => c.Text));
                Assert.Null(ControllerOf(form).SelectedPageSettings);
                // The horizontal ruler stays hidden until a layout is drawn; a later test finds it
                // visible after a selection.
                Assert.False(Field<Control>(form, "PictureBox_yoko").Visible);
            }
        }

        [Fact]
        public void ANewLayoutStoresItsPageFixedTextsAndTitlesAndIsShown()
        {
            using (var form = Open<HR100.MainForm>())
            {
                CreateLayout(form, 3, "納品A");

                List<BERAY> rows = StoredRows(FormatType.HR100, 3);
                Assert.Equal("納品A", rows.Single(row => row.ray_flid == 0).ray_str0);
                // Sixty fixed text rows are stored for a new layout, for this designer and for the
                // barcode label alike.
                Assert.Equal(60, rows.Count(row => row.ray_flid == 1));
                Assert.NotEmpty(rows.Where(row => row.ray_flid == 3));
                Assert.Equal(3, ControllerOf(form).SelectedPageSettings.LayoutNumber);
                // Once a layout is open its name sits between the designer's name and the data
                // area.
                Assert.Equal("納品書のフリーフォーマット - 納品A - " + DataArea, form.Text);
            }
        }

        [Fact]
        public void ABarcodeLabelLayoutHasNoTitleRows()
        {
            using (var form = Open<C1B00.MainForm>())
            {
                Controller controller = ControllerOf(form);
                PageSettingsBase page = new C1B00.PageSettingsBarCode { LayoutNumber = 1, PaperName = "ラベル" };

                Assert.True(controller.CreateCore(page));

                List<BERAY> rows = StoredRows(FormatType.C1B00, 1);
                Assert.Equal(60, rows.Count(row => row.ray_flid == 1));
                // A label layout gets the fixed texts but no ray_flid 3 rows.
                Assert.DoesNotContain(rows, row => row.ray_flid == 3);
            }
        }

        [Fact]
        public void ChoosingASavedLayoutDrawsItsPaperAndItems()
        {
            using (var form = Open<HR100.MainForm>())
            {
                CreateLayout(form, 1, "納品A");
                AddLine(ControllerOf(form));
                // The first form registers and closes, so the second form can only find the layout
                // in storage.
                Choose(form, "FileItemRegistForm");
            }

            using (var form = Open<HR100.MainForm>())
            {
                SelectLayout(form, 1);

                Controller controller = ControllerOf(form);
                Assert.Equal("納品A", controller.SelectedPageSettings.PaperName);
                Assert.IsType<FormatItemLine>(Assert.Single(controller.ItemsCollection));
                Assert.True(Field<Control>(form, "PictureBox_yoko").Visible);
                // The paper is drawn, so its picture has a height.
                Assert.True(Field<Control>(form, "PictureBoxPaper").Height > 0);
            }
        }

        [Fact]
        public void RegisterStoresTheWholeLayoutAndItIsThereAfterARestart()
        {
            using (var form = Open<HR100.MainForm>())
            {
                CreateLayout(form, 1, "納品A");
                AddLine(ControllerOf(form));

                Choose(form, "FileItemRegistForm");

                // After registering, the designer no longer counts the layout as changed, so
                // closing asks nothing.
                Assert.False(ControllerOf(form).CheckInputChanged());
            }

            List<BERAY> rows = StoredRows(FormatType.HR100, 1);
            BERAY shape = rows.Single(row => row.ray_flid == 4);
            // The line's start and end points are stored in ray_intg2 to ray_intg5.
            Assert.Equal(new[] { 300, 300, 900, 300 }, new int[] { shape.ray_intg2, shape.ray_intg3, shape.ray_intg4, shape.ray_intg5 });
            using (var form = Open<HR100.MainForm>())
            {
                SelectLayout(form, 1);
                Assert.Equal(900, Assert.IsType<FormatItemLine>(Assert.Single(ControllerOf(form).ItemsCollection)).EndPointX);
            }
        }

        [Fact]
        public void ClosingAskToSaveOnlyAfterAChange()
        {
            // The form is not in a using block because the test closes it and checks that Close
            // disposes it.
            var form = Open<HR100.MainForm>();
            CreateLayout(form, 1, "納品A");
            Controller controller = ControllerOf(form);
            // A layout just created and stored counts as unchanged.
            Assert.False(controller.CheckInputChanged());

            // Nothing changed: フォームを閉じる closes the layout without a question.
            Choose(form, "FileItemCloseForm");
            Assert.Null(controller.SelectedPageSettings);
            Assert.Equal("納品書のフリーフォーマット - " + DataArea, form.Text);

            SelectLayout(form, 1);
            // Adding an item is enough to mark the layout as changed.
            AddLine(controller);
            Assert.True(controller.CheckInputChanged());

            // "Yes" saves; then 閉じる has nothing to ask and the window closes.
            Assert.True(controller.ModifyCore());
            form.Close();
            Assert.True(form.IsDisposed);
            // The saved line is stored as exactly one shape row.
            Assert.Single(StoredRows(FormatType.HR100, 1), row => row.ray_flid == 4);
        }

        [Fact]
        public void DeleteRemovesTheLayout()
        {
            using (var form = Open<HR100.MainForm>())
            {
                CreateLayout(form, 1, "納品A");

                // What follows the confirmation's "Yes".
                Assert.True(ControllerOf(form).DeleteCore(form.Type, 1));

                Assert.Empty(StoredRows(FormatType.HR100, 1));
                // After deleting, no page settings entity is left either.
                Assert.Empty(ControllerOf(form).GetPaperSettingEntities());
            }
        }

        [Fact]
        public void CopyCopiesALayoutToAFreeNumberAndSaysSoWhenThereIsNothing()
        {
            using (var dialog = new FormCopyDialog(Caller, -1, FormatType.HR100))
            {
                // With nothing stored, LoadEntities returns false, and the dialog has nothing to
                // copy from.
                Assert.False(dialog.LoadEntities());
            }

            using (var form = Open<HR100.MainForm>())
            {
                CreateLayout(form, 1, "納品A");
                AddLine(ControllerOf(form));
                Choose(form, "FileItemRegistForm");

                using (var dialog = new FormCopyDialog(Caller, 1, FormatType.HR100))
                {
                    // Once layout 1 is registered, the copy dialog finds a source.
                    Assert.True(dialog.LoadEntities());
                }
                // What the dialog's OK runs with 01 → 02 chosen.
                Assert.Equal(BusinessStatus.Ok, DataController.Copy(FormatType.HR100, Caller, 1, 2).Status);

                SelectLayout(form, 2);
                Assert.Equal("納品A", ControllerOf(form).SelectedPageSettings.PaperName);
                Assert.Single(ControllerOf(form).ItemsCollection);
                // The copy has as many stored rows as its source.
                Assert.Equal(StoredRows(FormatType.HR100, 1).Count, StoredRows(FormatType.HR100, 2).Count);
            }
        }

        [Fact]
        public void RevertBringsBackTheLastSavedState()
        {
            using (var form = Open<HR100.MainForm>())
            {
                CreateLayout(form, 1, "納品A");
                Controller controller = ControllerOf(form);
                AddLine(controller);
                // The name changed before registering is part of the saved state that the revert
                // must bring back.
                controller.ModifiedPaperSettings.PaperName = "納品B";
                Choose(form, "FileItemRegistForm");
                controller.ItemsCollection.Clear();
                AddLine(controller).EndPointX = 600;
                AddLine(controller);
                // After the register, the items are replaced with two lines, one of them shortened
                // to 600, so there are unsaved changes to undo.
                Assert.True(controller.CheckInputChanged());

                // What すべて編集前に戻す runs after its "Yes".
                controller.SelectedPageSettings = controller.SelectedPageSettings;
                controller.UnDoAllCore();

                // One line ending at 900 is back, the state from the last register, not the two
                // lines added after it.
                Assert.Equal(900, Assert.IsType<FormatItemLine>(Assert.Single(controller.ItemsCollection)).EndPointX);
                Assert.Equal("納品B", controller.ModifiedPaperSettings.PaperName);
                Assert.False(controller.CheckInputChanged());
            }
        }
    }
}
