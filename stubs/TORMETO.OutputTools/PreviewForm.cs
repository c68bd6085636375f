// Stand-in for the maker's TORMETO.OutputTools assembly: the preview window of a print job. It draws
// the recorded pages itself (without System.Drawing.Printing, which needs an installed printer).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TORMETO.OutputTools
{
    /// <summary>
    /// 印刷プレビュー画面です。ページを縦に並べて表示し、ツールバーから印刷できます。
    /// </summary>
    internal class PreviewForm : Form
    {
        /// <summary>画面表示の解像度（dpi）</summary>
        private const float ScreenDpi = 96f;

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="title">画面の表題</param>
        /// <param name="pages">表示するページ</param>
        /// <param name="paperSize">用紙サイズ（1/100 インチ）。無ければ A4</param>
        /// <param name="print">印刷ボタンで呼ぶ処理</param>
        internal PreviewForm(string title, List<OutputPage> pages, PaperSize paperSize, Action print)
        {
            this.Text = title;
            this.StartPosition = FormStartPosition.Manual;
            this.Location = Point.Empty;
            this.Size = new Size(1000, 900);

            var pagePanel = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                AutoScroll = true,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                BackColor = Color.DarkGray,
            };
            foreach (OutputPage page in pages)
            {
                pagePanel.Controls.Add(new PictureBox
                {
                    Image = RenderPage(page, paperSize),
                    SizeMode = PictureBoxSizeMode.AutoSize,
                    Margin = new Padding(12),
                });
            }

            var toolStrip = new ToolStrip { Dock = DockStyle.Top };
            toolStrip.Items.Add(new ToolStripButton("印刷(&P)", null, (sender, e) => print()));
            toolStrip.Items.Add(new ToolStripButton("閉じる(&C)", null, (sender, e) => this.Close()));
            toolStrip.Items.Add(new ToolStripLabel(string.Format("{0} ページ", pages.Count)));

            this.Controls.Add(pagePanel);
            this.Controls.Add(toolStrip);
        }

        /// <summary>
        /// 1ページを画面解像度のビットマップに描きます。
        /// </summary>
        internal static Bitmap RenderPage(OutputPage page, PaperSize paperSize)
        {
            int width = paperSize != null ? paperSize.Width : 827;
            int height = paperSize != null ? paperSize.Height : 1169;
            // Pages are drawn at 300 dpi, one pixel a document unit, and then scaled down: Mono places
            // text wrongly when a document unit is not one pixel.
            using (var page300 = new Bitmap(width * 3, height * 3))
            {
                page300.SetResolution(300f, 300f);
                using (Graphics graphics = Graphics.FromImage(page300))
                {
                    graphics.Clear(Color.White);
                    graphics.PageUnit = GraphicsUnit.Document;
                    page.Play(graphics);
                }
                var bitmap = new Bitmap((int)(width * ScreenDpi / 100f), (int)(height * ScreenDpi / 100f));
                bitmap.SetResolution(ScreenDpi, ScreenDpi);
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    graphics.DrawImage(page300, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                }
                return bitmap;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Control panel in this.Controls)
                {
                    foreach (Control control in panel.Controls)
                    {
                        var pictureBox = control as PictureBox;
                        if (pictureBox != null && pictureBox.Image != null)
                        {
                            pictureBox.Image.Dispose();
                        }
                    }
                }
            }
            base.Dispose(disposing);
        }
    }
}
