/*
 * Round-trips layouts through export and import: a layout is stored through the designer's
 * controller, written to a CSV file in the test data folder, read back through an importer chosen
 * by form type and data version, stored again with a batch call, and then checked as stored rows
 * or as the designer reopens it. Each read returns a TextFileError, which is null on success, and
 * fills its rows through an out parameter. Further tests check older-format conversion, the
 * messages for refused or foreign files, and where the transfer dialog places its help button.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TORMETO.BaseFramework;
using TORMETO.BaseFramework.TextFileTools;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using Xunit;

namespace TORMETO.Kon.Client.Format.Tests
{
    /// <summary>
    /// フォームのエクスポート・インポート: the dialog's read/write functions and the importers,
    /// joined as DataTransferDialog joins them, over layouts saved the way the designer saves them.
    /// </summary>
    public class TransferJobTests : DataFolderTest
    {
        /// <summary>Saves a layout as the designer does: page settings, fixed texts and captions, then text items placed by their numbers.</summary>
        private static Controller SaveLayout(FormatFormBase form, PageSettingsBase page, Func<Controller, int, FormatItemTextBase> newItem,
            int layoutNo, params int[] revNos)
        {
            // The paper name carries the layout number, so the imported header can be traced back
            // to its source layout, for example 様式1 stored under number 7.
            page.PaperName = "様式" + layoutNo;
            Controller controller = CreateStoredLayout(form, page, layoutNo, 5);
            foreach (int revNo in revNos)
            {
                FormatItemTextBase item = newItem(controller, revNo);
                // The position is derived from the number so each item can be recognised after a
                // round trip: 108 gives X 8 and Y 18, and 100 gives X 0 and Y 10.
                item.StartPointX = revNo % 50;
                item.StartPointY = revNo % 30;
                controller.ItemsCollection.Add(item);
            }
            // The layout must be saved before Export reads its stored rows.
            Assert.True(controller.ModifyCore());
            return controller;
        }

        /// <summary>Exports a stored layout to a file as the dialog's 実行 does.</summary>
        private string Export(FormatType type, int layoutNo, Func<List<BERAY>, List<BERAY>> change = null)
        {
            string path = Path.Combine(this.DataFolder, "layout" + layoutNo + ".csv");
            List<BERAY> rows = StoredRows(type, layoutNo);
            // The optional change edits the stored rows before writing, which lets a test build a
            // damaged or older-style file from a valid layout.
            DataTransferDialog.WriteLayout(path, change == null ? rows : change(rows));
            return path;
        }

        /// <summary>Text items of a layout as the designer opens it: (RevNo, X, Y).</summary>
        private static List<string> OpenItems(FormatFormBase form, PageSettingsBase page)
        {
            // The caller is set before Show because showing the form runs its load-time setup.
            form.CallerId = Caller;
            // The items are made by the designer's own controller, which is set up when the window loads.
            form.Show();
            try
            {
                var controller = new Controller(form);
                // Initial data is loaded before the page is selected, and LoadData comes after, so
                // the items are read for that selected page.
                controller.LoadInitialData();
                controller.SelectedPageSettings = page;
                controller.LoadData();
                // Ordinal order makes the list comparable whatever order the controller returns;
                // '0' sorts before '@', so "100@…" and "108@…" come before "10@…".
                return controller.TextItems.Select(item => item.RevNo + "@" + item.StartPointX + "," + item.StartPointY).OrderBy(s => s, StringComparer.Ordinal).ToList();
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void ExportedLayoutImportsUnderAnotherNumberAndOpensWithTheSameItems()
        {
            // Layout 1 of HR100 with text items 10, 16, 100 and 108.
            SaveLayout(new HR100.MainForm(), new HR100.PageSettingsNouhin(), (c, rev) => new HR100.FormatItemTextNouhin(c, rev), 1, 10, 16, 100, 108);
            string path = Export(FormatType.HR100, 1);

            ImportBase importer = DataTransferDialog.CreateImporter(FormatType.HR100, DataVersion.KonDX);
            List<BERAY> headers;
            // The file holds one layout, so its single header shows number 1 and the saved paper
            // name.
            Assert.Null(DataTransferDialog.ReadLayouts(importer, path, out headers));
            Assert.Equal(new[] { "1 様式1" }, headers.Select(h => h.ray_rayno + " " + h.ray_str0));
            List<BERAY> rows;
            // Reads layout 1 from the file but numbers the rows for layout 7, so the import lands
            // under a new number.
            Assert.Null(DataTransferDialog.ReadLayout(importer, path, 1, 7, out rows));
            Assert.Equal(BusinessStatus.Ok, DataController.BatchCreate(FormatType.HR100, Caller, rows).Status);

            // The row with ray_flid 0 is the layout's header, which holds the paper name in
            // ray_str0.
            BERAY paper = StoredRows(FormatType.HR100, 7).Single(row => row.ray_flid == 0);
            Assert.Equal("様式1", paper.ray_str0);
            List<string> items = OpenItems(new HR100.MainForm(), new HR100.PageSettingsNouhin(paper));
            // These are the positions SaveLayout derived from each number, which shows the items
            // survived both the file and the renumbering.
            Assert.Equal(new[] { "100@0,10", "108@8,18", "10@10,10", "16@16,16" }, items);
            // Equal row counts show the import neither dropped nor added rows.
            Assert.Equal(StoredRows(FormatType.HR100, 1).Count, StoredRows(FormatType.HR100, 7).Count);
        }

        [Fact]
        public void ImportIntoAUsedNumberReplacesThatLayoutOnceConfirmed()
        {
            SaveLayout(new HR300.MainForm(), new HR300.PageSettingsMitsumori(), (c, rev) => new HR300.FormatItemTextMitsumori(c, rev), 1, 10);
            SaveLayout(new HR300.MainForm(), new HR300.PageSettingsMitsumori(), (c, rev) => new HR300.FormatItemTextMitsumori(c, rev), 2, 16, 100);
            string path = Export(FormatType.HR300, 1);

            List<BERAY> rows;
            // Layout 2 already exists, so its rows are replaced with BatchModify rather than
            // created.
            Assert.Null(DataTransferDialog.ReadLayout(DataTransferDialog.CreateImporter(FormatType.HR300, DataVersion.KonDX), path, 1, 2, out rows));
            // The answer "yes" to フォーム 02 は既に登録されています。置き換えてよろしいですか？
            Assert.Equal(BusinessStatus.Ok, DataController.BatchModify(FormatType.HR300, Caller, rows).Status);

            List<BERAY> stored = StoredRows(FormatType.HR300, 2);
            // Rows with ray_flid 2 are the text items, keyed by number in ray_eda; only 10
            // remains, so layout 2's own items 16 and 100 are gone.
            Assert.Equal(new short[] { 10 }, stored.Where(row => row.ray_flid == 2).Select(row => row.ray_eda));
            Assert.Equal("様式1", stored.Single(row => row.ray_flid == 0).ray_str0);
            Assert.Equal(StoredRows(FormatType.HR300, 1).Count, stored.Count);
        }

        [Fact]
        public void Version92LayoutIsConvertedToTheCurrentHeaderAndItemsAndStored()
        {
            // A Ver 9.2 受注 file: the header, then the fixed captions (1/0–59) and titles (3/0–35) the import requires.
            // A row is 区分, 番号, 枝番, intg0–20, lng0–4, the text and an empty last item.
            int[] header = new int[26];
            // intg5 lands at index 5 and intg17 at index 17, since intg0–20 fill indexes 0–20.
            header[5] = 40;
            header[17] = 7;
            // lng0 follows intg20 at index 21, which puts lng2 at index 23.
            header[23] = 3;     // lng2
            // Header row: 区分 0, layout number 3, 枝番 0, then the 26 numbers and the name.
            var lines = new List<string> { "0,3,0," + string.Join(",", header) + ",\"旧受注\"," };
            lines.AddRange(Enumerable.Range(0, 60).Select(eda => "1,3," + eda + "," + string.Join(",", new int[26]) + ",\"F\","));
            lines.AddRange(Enumerable.Range(0, 36).Select(eda => "3,3," + eda + "," + string.Join(",", new int[26]) + ",\"T\","));
            // An item: its text is the edit format and the font, each padded to 20 characters.
            lines.Add("2,3,1," + string.Join(",", new int[26]) + ",\"ZZZZZ9              MS Gothic\",");
            string path = Path.Combine(this.DataFolder, "old92.csv");
            // The file is written in Shift_JIS so that the Japanese text reads back the way the
            // importer reads it.
            File.WriteAllLines(path, lines, System.Text.Encoding.GetEncoding("shift_jis"));

            ImportBase importer = DataTransferDialog.CreateImporter(FormatType.HR500, DataVersion.NineVersion2);
            List<BERAY> headers;
            Assert.Null(DataTransferDialog.ReadLayouts(importer, path, out headers));
            Assert.Equal(new[] { "3 旧受注" }, headers.Select(h => h.ray_rayno + " " + h.ray_str0));
            List<BERAY> rows;
            // Reads old layout 3 and stores it as HR500 layout 2.
            Assert.Null(DataTransferDialog.ReadLayout(importer, path, 3, 2, out rows));
            Assert.Equal(BusinessStatus.Ok, DataController.BatchCreate(FormatType.HR500, Caller, rows).Status);

            BERAY paper = StoredRows(FormatType.HR500, 2).Single(row => row.ray_flid == 0);
            // 受注 keeps the old intg17 in intg21 and lng2 in intg25.
            Assert.Equal(new object[] { "旧受注", (short)40, (short)7, (short)0, (short)3 },
                new object[] { paper.ray_str0, paper.ray_intg5, paper.ray_intg21, paper.ray_intg17, paper.ray_intg25 });
            BERAY item = StoredRows(FormatType.HR500, 2).Single(row => row.ray_flid == 2);
            // The 20-character padded field is split and trimmed, giving the edit format and the
            // font apart.
            Assert.Equal(new[] { "ZZZZZ9", "MS Gothic" }, new[] { item.ray_str0, item.ray_font });
        }

        [Theory]
        [InlineData("fixed caption 59 missing")]
        [InlineData("second header")]
        [InlineData("title 35 missing")]
        public void IncompleteLayoutIsRefused(string fault)
        {
            SaveLayout(new HR300.MainForm(), new HR300.PageSettingsMitsumori(), (c, rev) => new HR300.FormatItemTextMitsumori(c, rev), 1, 10);
            // Each fault starts from a valid export and changes only the rows named by that case.
            string path = Export(FormatType.HR300, 1, rows =>
            {
                switch (fault)
                {
                    case "fixed caption 59 missing": return rows.Where(row => !(row.ray_flid == 1 && row.ray_eda == 59)).ToList();
                    // The header rows are appended a second time, so the file carries two headers
                    // for the same layout.
                    case "second header": return rows.Concat(rows.Where(row => row.ray_flid == 0)).ToList();
                    // The default branch serves the "title 35 missing" case.
                    default: return rows.Where(row => !(row.ray_flid == 3 && row.ray_eda == 35)).ToList();
                }
            });

            List<BERAY> imported;
            TextFileError error = DataTransferDialog.ReadLayout(DataTransferDialog.CreateImporter(FormatType.HR300, DataVersion.KonDX), path, 1, 2, out imported);
            // The ?. keeps a null error from throwing, so a missing refusal fails as a mismatch
            // against the message.
            Assert.Equal("フォームデータが不正です。\r\nインポート処理を中止しました。", error?.ErrorMessage);
        }

        [Theory]
        [InlineData("hello,world\r\n")]
        [InlineData("")]
        public void FileWithoutLayoutsIsNotAFormDataFile(string text)
        {
            string path = Path.Combine(this.DataFolder, "other.csv");
            // Both a line of plain CSV and an empty file must be refused before any layout is
            // listed.
            File.WriteAllText(path, text);

            List<BERAY> headers;
            TextFileError error = DataTransferDialog.ReadLayouts(DataTransferDialog.CreateImporter(FormatType.HR100, DataVersion.KonDX), path, out headers);
            Assert.Equal("指定されたファイルは正しいフォームデータファイルではありません。", error?.ErrorMessage);
        }

        [Fact]
        public void XFormatFileIsConvertedToTheCurrentTitlesWhileTheCurrentFormatIsKept()
        {
            SaveLayout(new HR300.MainForm(), new HR300.PageSettingsMitsumori(), (c, rev) => new HR300.FormatItemTextMitsumori(c, rev), 1, 10);
            string path = Export(FormatType.HR300, 1, rows =>
            {
                // An X-era file: the tax title rows and the total caption row still hold other values.
                rows.Where(row => row.ray_flid == 3 && (row.ray_eda == 4 || row.ray_eda == 5)).ToList()
                    .ForEach(row => { row.ray_str0 = "旧"; row.ray_str1 = "旧"; row.ray_str2 = "旧"; row.ray_intg1 = 5; });
                // The title rows are changed in place, so the same list is returned with its 4 and
                // 5 rows altered.
                return rows;
            });

            List<BERAY> x, current;
            // The same file is read twice: once as a KonX file, which is converted, and once as
            // the current format, which is kept.
            Assert.Null(DataTransferDialog.ReadLayout(DataTransferDialog.CreateImporter(FormatType.HR300, DataVersion.KonX), path, 1, 2, out x));
            Assert.Null(DataTransferDialog.ReadLayout(DataTransferDialog.CreateImporter(FormatType.HR300, DataVersion.KonDX), path, 1, 2, out current));

            // Title 5 is rewritten to the tax-rate title, with intg1 set from 5 back to 1 and
            // intg2 set to 1.
            BERAY tax = x.Single(row => row.ray_flid == 3 && row.ray_eda == 5);     // ToRev400
            Assert.Equal(new object[] { Caption.InitialTitle.SyohizeiTouZeiritsubetsu, (short)1, (short)1 }, new object[] { tax.ray_str0, tax.ray_intg1, tax.ray_intg2 });
            BERAY total = x.Single(row => row.ray_flid == 3 && row.ray_eda == 4);   // ToRev410
            Assert.Equal(new[] { "税込合計", "合　　計" }, new[] { total.ray_str1, total.ray_str2 });
            // Read as the current format, both rows keep the values written into the file.
            Assert.All(current.Where(row => row.ray_flid == 3 && (row.ray_eda == 4 || row.ray_eda == 5)), row => Assert.Equal("旧", row.ray_str1));
        }
            /// <summary>The transfer dialog's ヘルプ sits on the buttons' row, clear of every other control.</summary>
        [Fact]
        public void TransferDialogPlacesHelpOnTheButtonsRow()
        {
            // The using disposes the dialog even when an assertion fails.
            using (var dialog = new DataTransferDialog(TransferType.Import, FormatType.HR100))
            {
                dialog.Show();
                // The buttons are read from the dialog's fields by name, so renaming those fields
                // breaks this test.
                System.Windows.Forms.Control help = Field<System.Windows.Forms.Control>(dialog, "ButtonHelp");
                Assert.Equal(Field<System.Windows.Forms.Control>(dialog, "ButtonOK").Top, help.Top);
                // Only visible controls count as overlaps, and the help button itself is excluded
                // from the check.
                Assert.DoesNotContain(dialog.Controls.Cast<System.Windows.Forms.Control>(), c => c != help && c.Visible && c.Bounds.IntersectsWith(help.Bounds));
            }
        }
    }
}
