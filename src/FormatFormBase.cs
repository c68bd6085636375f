/*
 * Runs the layout-designer window: a paper picture box with millimetre or inch rulers, two
 * scrollbars, menus, a tool strip and function keys, all bound to one command manager whose
 * Command and UpdateCommandUI handlers carry out and enable every action. Editing state lives in
 * the shared m_Controller, and a null ModifiedPaperSettings means no layout is open, so almost
 * every handler returns early or disables itself in that case. Opening or changing a layout goes
 * through SetPageSettings, which sizes the paper, rebuilds the rulers and scrollbars and resets
 * the title. Scrollbar values are kept in the converter's twip unit and turned back into pixels to
 * shift the paper and rulers. Mouse input on the paper is passed to the Controller, while this
 * class keeps the coordinate labels, the draggable detail band on the vertical ruler and the
 * copying of items; derived forms supply the format type, page settings and text items through
 * virtual members.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using TORMETO.BaseFramework;
using TORMETO.Controls;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Tools;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.UIParts;
using TORMETO.Kon.Common;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.Kon.Client.Format.C1B00;

#endregion


namespace TORMETO.Kon.Client.Format
{
    public partial class FormatFormBase : ClientBase, IClientProcess, TORMETO.ClientTemplates.OutputClients.IOutputMainForm
    {
        #region 変数

        /// <summary>
        /// Shared editing state: the open page settings, the placed items, the current operation
        /// and the selection. It is created in the constructor, and nearly every handler here reads
        /// it.
        /// </summary>
        protected Controller m_Controller;

        /// <summary>
        /// Location of the paper picture box when both scrollbars are at zero. OnLoad overwrites it
        /// with the laid-out location, and the scroll handlers subtract the converted scroll offset
        /// from it.
        /// </summary>
        private System.Drawing.Point m_PictureBoxPaperDefaultLocation = new Point(25, 14);
        /// <summary>
        /// Origin of the vertical ruler at scroll zero; only its Y is used, by
        /// VScrollBar_ValueChanged.
        /// </summary>
        private System.Drawing.Point m_PictBoxTateDefaultLocation = new Point(0, 15);
        /// <summary>
        /// Origin of the horizontal ruler at scroll zero; only its X is used, by
        /// HScrollBar_ValueChanged.
        /// </summary>
        private System.Drawing.Point m_PictBoxYokoDefaultLocation = new Point(26, 0);
        /// <summary>
        /// Colour applied by the colour split button to the selected item. ColorSelected changes it
        /// and TransrateIconColor tints the button image with it, so the icon always shows the
        /// colour that a button click will apply.
        /// </summary>
        private System.Drawing.Color m_IconColor = Color.Black;

        /// <summary>
        /// Highlighted band inside the vertical ruler that marks the detail rows; dragging it with
        /// the left button moves the detail area. It is created once by InitDetailPictBox, and its
        /// Region is reset by SetDetailScaleRegion.
        /// </summary>
        private Panel m_PanelDetailScale;
        private Panel m_PanelDetail;

        /// <summary>
        /// Pixel gap left to the right of the vertical scrollbar when InitBasePanel fits PanelBase
        /// into the client area.
        /// </summary>
        private const int MinRightBlank = 12;
        /// <summary>
        /// Pixel gap left below the horizontal scrollbar, above the status and function bars, when
        /// PanelBase is sized.
        /// </summary>
        private const int MinBottomBlank = 8;

        /// <summary>
        /// Import/export dialog, built on first use and reused afterwards; later calls only update
        /// its transfer type, format type and selected layout.
        /// </summary>
        private DataTransferDialog m_DataTransferDialog;
        /// <summary>
        /// Item chooser hosted as a non-top-level child of PanelBase. ShowItemSelectForm builds it
        /// lazily, and afterwards it is only shown or hidden, never rebuilt.
        /// </summary>
        private SelectItemForm m_SelectItemForm;
        /// <summary>
        /// Copy options kept between runs of the copy dialog while the target RevNo stays the same,
        /// and after a test copy so that the next copy starts from the same values.
        /// </summary>
        private CopySetting m_CopySetting;

        /// <summary>
        /// True only between a left press and its release on the detail band; while it is set,
        /// mouse moves draw a drag outline and mouse-up applies the move.
        /// </summary>
        private bool m_IsDetailMoving = false;
        /// <summary>
        /// Y of the press in detail-band coordinates; the drag distance is always measured from
        /// this point, not from the previous move.
        /// </summary>
        private int m_DetailMoveStartY;
        /// <summary>
        /// Corners of the outline drawn on the previous move; they start empty and are reset to
        /// empty after each drop.
        /// </summary>
        private Point m_LastStartPoint = Point.Empty;
        private Point m_LastEndPoint = Point.Empty;

        /// <summary>
        /// Label prefixes for the cursor-position readout; the fixed-point and moving-point
        /// captions below label the two corners shown while an item is created or resized.
        /// </summary>
        private const string XLocation = "X軸：";
        private const string YLocation = "Y軸：";
        private const string CaptionStartX = "固定点Ｘ：";
        private const string CaptionStartY = "固定点Ｙ：";
        private const string CaptionEndX = "移動点Ｘ：";
        private const string CaptionEndY = "移動点Ｙ：";
        #endregion // 変数

        /// <summary>
        /// Controls are created before the Controller, so the form handed to it already has its
        /// paper, rulers and scrollbars.
        /// </summary>
        public FormatFormBase()
        {
            InitializeComponent();

            m_Controller = new Controller(this);
        }
        #region プロパティ
        /// <summary> 編集中の用紙設定エンティティを取得します。 </summary>
        private PageSettingsBase PageSettings
        {
            // Null means no layout is open; handlers, enable rules and sizing code all branch on
            // this one check.
            get { return m_Controller.ModifiedPaperSettings; }
        }

        /// <summary> 用紙の矩形を取得します。 </summary>
        public Rectangle PaperRectangle
        {
            // Client rectangle of the paper box, in the paper's own pixel coordinates.
            get { return PictureBoxPaper.ClientRectangle; }
        }

        /// <summary> 用紙描画用のグラフィックスを取得します。 </summary>
        public Graphics PaperGraphics
        {
            // A new Graphics is created on every read, so each caller owns the object it gets and
            // must dispose it.
            get { return PictureBoxPaper.CreateGraphics(); }
        }

        /// <summary> プレビュー画面可視領域取得/設定プロパティ </summary>
        public Rectangle VisibleRect
        {
            // Returns the part of the paper that can be seen on screen, in screen coordinates: the
            // PanelBase client area less its border and the two rulers, clipped to the paper box.
            get
            {
                Rectangle rect = this.PanelBase.RectangleToScreen(this.PanelBase.ClientRectangle);
                rect.Width -= 1;                                    // キッチリ、枠線の幅伸ばす
                rect.Height -= 1;                                    // キッチリ、枠線の高さ伸ばす
                // The vertical ruler takes the left strip and the horizontal ruler the top strip,
                // so both are removed from the size and then skipped by the offset.
                rect.Width -= this.PictureBox_tate.Width;           // 可視領域は罫線 幅 狭ばめる
                rect.Height -= this.PictureBox_yoko.Height;          // 可視領域は罫線 高さ 狭ばめる
                rect.Offset(this.PictureBox_tate.Width, this.PictureBox_yoko.Height);   // 縦横罫線分のオフセット
                // 画面表示領域なので、実際に印刷物の印刷領域とは異なる
                rect.Intersect(this.PictureBoxPaper.RectangleToScreen(this.PictureBoxPaper.ClientRectangle));

                // If the paper is scrolled fully out of the panel the intersection is empty;
                // ScrollItemOnCenter converts this result into paper client coordinates.
                return rect;
            }
        }

        /// <summary> 帳票の種類を取得します。 </summary>
        internal virtual FormatType Type
        {
            // The base returns the enum's default value; every Type check in this class (C1B00,
            // HR300 and so on) sees that value unless a derived form overrides this property.
            get { return default(FormatType); }
        }
        #endregion // プロパティ

        #region プロパティ CallReceiver
        /// <summary>通知先プロパティ</summary>
        public IClientCallReceiver CallReceiver
        {
            // All four caller properties forward to m_Controller.ClientInfo, so the form keeps no
            // copy of them.
            get { return this.m_Controller.ClientInfo.CallReceiver; }
            set { this.m_Controller.ClientInfo.CallReceiver = value; }
        }
        /// <summary>呼出元プロパティ</summary>
        public string CallerId
        {
            get { return this.m_Controller.ClientInfo.CallerId; }
            set { this.m_Controller.ClientInfo.CallerId = value; }
        }
        /// <summary>クライアントGUIDプロパティ</summary>
        public Guid ClientGuid
        {
            get { return this.m_Controller.ClientInfo.ClientGuid; }
            set { this.m_Controller.ClientInfo.ClientGuid = value; }
        }
        /// <summary>プログラムＩＤプロパティ</summary>
        public string ProgramId
        {
            get { return this.m_Controller.ClientInfo.ProgramId; }
            set { this.m_Controller.ClientInfo.ProgramId = value; }
        }
        #endregion // プロパティ CallReceiver

        #region イベント処理

        #region Form Event

        #region OnLoad

        /// <summary>
        /// Sets the title, loads the data, binds the resize and deactivate handlers and builds the
        /// controls. The scroll origins are captured only after base.OnLoad, so they reflect the
        /// final layout.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // 起動元が表題を決めていなければ帳票の表題を使い、データ領域の表示名があれば後ろに付けます
            if (string.IsNullOrEmpty(m_Controller.ClientInfo.Caption))
            {
                // Caption.GetCaption is keyed on Type, so the default title depends on the derived
                // form's override.
                m_Controller.ClientInfo.Caption = Caption.GetCaption(this.Type);
            }
            this.Text = m_Controller.ClientInfo.Caption;
            if (CallReceiver != null && !string.IsNullOrEmpty(CallReceiver.DataAreaDisplayInfo))
            {
                this.Text = this.Text + " - " + CallReceiver.DataAreaDisplayInfo;
            }

            // Loaded before InitControls, because the sizing methods it calls read PageSettings to
            // choose between the empty and the layout-open look.
            m_Controller.LoadInitialData();

            // Keeps the corner box where the two rulers meet above the rulers and the paper inside
            // PanelBase.
            this.PictureBoxBlank.BringToFront();

            // Bound here instead of in the designer, so resizes that happen during
            // InitializeComponent do not reach InitBasePanel before the Controller exists.
            this.Resize += this.MainForm_Resize;
            this.Deactivate += MainForm_Deactivate;

            // InitToolStripButton is a hook for derived forms and runs before InitControls, so any
            // buttons it adds exist when the controls are enabled.
            InitToolStripButton();
            InitControls();

            base.OnLoad(e);

            // The scroll handlers compute positions relative to these values, so they must match
            // the scrollbars' zero position at this point.
            m_PictureBoxPaperDefaultLocation = PictureBoxPaper.Location;
            m_PictBoxTateDefaultLocation = PictureBox_tate.Location;
            m_PictBoxYokoDefaultLocation = PictureBox_yoko.Location;

            // 今 強制的に同じ処理が走ってしまっているので、暫定対処的に２回呼び出し
            // 強制的に[明細カスタムマスタ]の設定情報表示ラベルテキストを初期化
            this.ShowStatusText("0");
            // The first call leaves the label reading 「0」が選択されています。 and the second clears it, so
            // the label ends empty.
            this.ShowStatusText(string.Empty);
        }

        #endregion // OnLoad

        #region OnClosing

        /// <summary>
        /// SaveChanged returns false when the user cancels the prompt or a save fails; that cancels
        /// the close and keeps the window and its edits.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // プレビュー終了時
            if (!SaveChanged(ConfirmMessageType.Exit))
            {
                e.Cancel = true;
            }

            base.OnClosing(e);
        }
        #endregion // OnClosing

        /// <summary>
        /// Keys are handled only while a layout is open and no create, move or resize is running;
        /// otherwise, and for any other key, the base handling runs.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if ((PageSettings != null) &&
                (m_Controller.Operation == OperationMode.None))
            {
                switch (keyData)
                {
                    // Arrow keys move a whole visible page (LargeChange). Example: Value 3000 and
                    // LargeChange 4000 gives Max(0, -1000) = 0 on Up.
                    case Keys.Up:
                        VScrollBarPaper.Value =
                            Math.Max(
                            0,
                            VScrollBarPaper.Value - VScrollBarPaper.LargeChange);

                        return true;
                    // The upper clamp is Maximum - LargeChange. Example: Maximum 9000, LargeChange
                    // 4000 and Value 3000 gives Min(5000, 7000) = 5000.
                    case Keys.Down:
                        VScrollBarPaper.Value =
                            Math.Min(
                            VScrollBarPaper.Maximum - VScrollBarPaper.LargeChange,
                            VScrollBarPaper.Value + VScrollBarPaper.LargeChange);

                        return true;

                    case Keys.Left:
                        HScrollBarPaper.Value =
                            Math.Max(
                            0,
                            HScrollBarPaper.Value - HScrollBarPaper.LargeChange);

                        return true;
                    case Keys.Right:
                        HScrollBarPaper.Value =
                            Math.Min(
                            HScrollBarPaper.Maximum - HScrollBarPaper.LargeChange,
                            HScrollBarPaper.Value + HScrollBarPaper.LargeChange);

                        return true;
                    // Enter opens the settings dialog for the selected item, the same action as a
                    // double-click or the item-setting command; the paper is repainted afterwards
                    // to show any change.
                    case Keys.Enter:
                        m_Controller.ShowConditionDialog();
                        PictureBoxPaper.Invalidate();

                        return true;
                    case Keys.Delete:
                        DeleteItem();

                        return true;

                    // Escape first closes the item chooser if it is open; only when it is already
                    // hidden does the key clear the test-mode copies.
                    case Keys.Escape:
                        if ((m_SelectItemForm != null) &&
                            (m_SelectItemForm.Visible))
                        {
                            m_SelectItemForm.Hide();
                        }
                        else
                        {
                            // Redmine#18602 対応
                            // テストモードでフォームを終了する場合には、ModifierOnを実施
                            m_Controller.ClearTestMode(null);

                            // テストモードでの印刷が入っているのならば、キャンセル
                            PictureBoxPaper.Invalidate();
                        }

                        return true;
                }
            }

            return base.ProcessDialogKey(keyData);
        }
        
        /// <summary>
        /// A negative Delta (wheel turned toward the user) scrolls down by one SmallChange, a
        /// positive one scrolls up; with no layout open only the base handling runs.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (PageSettings != null)
            {
                ScrollVertical(e.Delta < 0);
            }

            base.OnMouseWheel(e);
        }

        #region InitControls

        /// <summary>
        /// Order matters: InitBasePanel sizes the panel and InitPictBoxes sizes the paper, and
        /// InitScrollBar reads both to place the bars and set their ranges. It runs at load and
        /// again when a layout is closed or deleted.
        /// </summary>
        private void InitControls()
        {
            InitBasePanel();
            InitPictBoxes();
            InitScrollBar();

            InitDetailPictBox();
            InitToolStripSplitButtonDropDown();

            SetControlsEnable();
        }

        #endregion // InitControls

        #region DetailScale

        /// <summary>
        /// Replaces the split button's drop-down with a colour picker that reports back through
        /// ColorSelected, binds the button events, and tints the icon to the starting colour.
        /// </summary>
        private void InitToolStripSplitButtonDropDown()
        {
            SplitButtonColor.DropDown = new ToolStripDropDownColorSelect(
                ColorSelected, m_Controller.ClientInfo);
            // The drop-down is the form's own, so it goes with the form while the display is still open.
            this.Disposed += (sender, e) => SplitButtonColor.DropDown.Dispose();

            // A click on the button part applies m_IconColor; the arrow part opens the picker.
            SplitButtonColor.ButtonClick += SplitButtonColor_ButtonClick;
            SplitButtonColor.DropDownOpening += SplitButtonColor_DropDownOpening;
            SplitButtonColor.DropDownClosed += SplitButtonColor_DropDownClosed;

            TransrateIconColor();
        }

        /// <summary>
        /// A pick stores the colour, retints the icon and then clicks the button in code, so
        /// picking a colour also applies it to the selected item at once.
        /// </summary>
        private void ColorSelected(object sender, ColorSelectedEventArgs e)
        {
            m_IconColor = e.SelectedColor;
            TransrateIconColor();
            SplitButtonColor.PerformButtonClick();
        }

        /// <summary>
        /// Paired with DropDownOpening: the flag is set while the picker is open, so
        /// MainForm_Deactivate does not reset the current operation when the drop-down takes focus.
        /// </summary>
        private void SplitButtonColor_DropDownClosed(object sender, EventArgs e)
        {
            m_Controller.RestrictFormDeactive = false;
        }

        private void SplitButtonColor_DropDownOpening(object sender, EventArgs e)
        {
            m_Controller.RestrictFormDeactive = true;
        }

        /// <summary>
        /// Only text items and FormatItemSlash items get PenColor; with nothing selected, or any
        /// other item type, the click changes nothing.
        /// </summary>
        private void SplitButtonColor_ButtonClick(object sender, EventArgs e)
        {
            if (m_Controller.SelectedItem != null)
            {
                if ((m_Controller.SelectedItem) is FormatItemTextBase)
                {
                    ((m_Controller.SelectedItem) as FormatItemTextBase).PenColor = m_IconColor;
                }
                else if ((m_Controller.SelectedItem) is FormatItemSlash)
                {
                    ((m_Controller.SelectedItem) as FormatItemSlash).PenColor = m_IconColor;
                }

                // Refresh repaints at once, so the new colour shows before the handler returns.
                this.PictureBoxPaper.Refresh();
            }
        }

        /// <summary>
        /// Builds the icon by copying the Color3 resource and drawing the resource over the copy
        /// through a remap table that turns pure red pixels into m_IconColor; every other pixel
        /// keeps its colour.
        /// </summary>
        private void TransrateIconColor()
        {
            Image bmpNormal = Properties.Resources.Color3;
            Image bmpTanslate = new Bitmap(bmpNormal);
            using (Graphics g = Graphics.FromImage(bmpTanslate))
            {

                ColorMap[] MyColor = new ColorMap[1];
                MyColor[0] = new ColorMap();
                // Only exact Color.Red is remapped, so the resource's colour swatch must be drawn
                // in that exact value for the tint to appear.
                MyColor[0].OldColor = Color.Red;
                MyColor[0].NewColor = m_IconColor;

                ImageAttributes mat = new ImageAttributes();
                mat.SetRemapTable(MyColor);

                g.DrawImage(
                    bmpNormal,                // 処理する画像
                    new Rectangle(new Point(), bmpNormal.Size),       // 処理後
                     0, 0,                    // 処理を行う処理前領域    
                    bmpNormal.Width,       // 上に同上
                    bmpNormal.Height,      // 上に同上
                    GraphicsUnit.Pixel,     // 単位
                    mat);                    // 追加情報
            }

            // A new bitmap is built on every call and replaces the button image.
            SplitButtonColor.Image = bmpTanslate;
        }
        #endregion // DetailScale

        #region SetControlsEnable

        /// <summary>
        /// With no layout open, the scrollbars are disabled and the cursor readout labels are
        /// hidden; the edit-point panel is handled separately by CalcMouseLocation.
        /// </summary>
        private void SetControlsEnable()
        {
            bool enabled = (PageSettings != null);

            VScrollBarPaper.Enabled = enabled;
            HScrollBarPaper.Enabled = enabled;

            this.LabelCursorPointTitle.Visible = enabled;
            this.LabelX.Visible = enabled;
            this.LabelY.Visible = enabled;
        }
        #endregion // SetControlsEnable

        #region InitBasePanel

        /// <summary>
        /// Fits PanelBase into the client area below the coordinate labels. With a layout open, the
        /// paper area is cut down to whole units so that no partial row or column shows.
        /// </summary>
        private void InitBasePanel()
        {
            // The top sits 9 pixels below the edit-point panel's height, measured from the top of
            // FlowLayoutBase, so the panel never covers the X1/Y1 labels.
            PanelBase.Location =
                new Point(PanelBase.Location.X,
                this.FlowLayoutBase.Location.Y + this.FlowLayoutEditPoint.Height + 9);

            // With no layout, the panel simply fills the space left by the scrollbar, the margins,
            // the status strip and the function bar.
            if (PageSettings == null)
            {
                PanelBase.Width = this.ClientRectangle.Width - PanelBase.Location.X -
                    VScrollBarPaper.Width - MinRightBlank;

                PanelBase.Height = this.ClientRectangle.Height - PanelBase.Location.Y -
                    HScrollBarPaper.Height - MinBottomBlank - StatusStripMain.Height -
                    FunctionBarMain.Height;

                return;
            }

            // The room left for the paper, with both rulers removed, is converted to twips so that
            // it can be divided into whole millimetres, columns or rows.
            double Width = UnitConverter.Instance.PixelsToTwipsX(this.ClientRectangle.Width - PanelBase.Location.X -
                PictureBox_tate.Width - VScrollBarPaper.Width - MinRightBlank);
            double Height = UnitConverter.Instance.PixelsToTwipsY(this.ClientRectangle.Height - PanelBase.Location.Y -
                PictureBox_yoko.Height - HScrollBarPaper.Height - MinBottomBlank - StatusStripMain.Height -
                FunctionBarMain.Height);

            int pictureBoxWidth, pictureBoxHeight;

            //今のままだと印刷面の境界分のブランクが見えないので、印字領域-0.1”して、作り直し		
            if (PageSettings.DesignUnit == Unit.Milli)
            {
                // Millimetre design: the room is cut to whole millimetres and converted back to
                // pixels. Example: 190.7 mm of room becomes 190 mm.
                double oneMilliTwips = UnitConverter.Instance.MilliToTwips(1);

                pictureBoxWidth =
                    (int)UnitConverter.Instance.MilliToPixel(Math.Truncate(Width /
                    oneMilliTwips));
                pictureBoxHeight =
                    (int)UnitConverter.Instance.MilliToPixel(Math.Truncate(Height /
                    oneMilliTwips));
            }
            else
            {
                // Inch design: width is counted in columns of 0.1 inch, then converted at
                // PixelsPerInchX / 10 pixels per column.
                double oneRowTwips = UnitConverter.Instance.InchToTwips(0.1);

                pictureBoxWidth =
                    (int)(UnitConverter.Instance.PixelsPerInchX *
                    System.Math.Truncate(Width / oneRowTwips) / 10);

                double oneLineTwips = UnitConverter.Instance.InchToTwips(1);
                // RowPitch 0 means 6 rows per inch, any other value 8.
                double lineCount = PageSettings == null || (int)PageSettings.RowPitch == 0 ? 6 : 8;
                double oneRowPerTwips = oneLineTwips / lineCount;

                // Example with 1440 twips and 96 pixels per inch at 6 rows: 4500 twips / 240 =
                // 18.75, truncated to 18 rows, gives 96 * 18 / 6 = 288 pixels.
                pictureBoxHeight =
                    (int)(UnitConverter.Instance.PixelsPerInchY *
                    Math.Truncate(Height / oneRowPerTwips) / lineCount);
            }

            // +1は罫線分
            PanelBase.Width = pictureBoxWidth + PictureBox_tate.Width + 1;
            // The 2 extra pixels are the bottom border line and the line under the horizontal
            // ruler.
            PanelBase.Height = pictureBoxHeight + PictureBox_yoko.Height + 2;
        }
        #endregion // InitBasePanel

        #region InitPictBoxes

        /// <summary>
        /// Sizes the paper box and the rulers from the page settings. The horizontal length
        /// defaults to 15 inches of pixels plus 2 (1442 at 96 pixels per inch); with no layout, the
        /// paper is a 5000-pixel square and the rulers are hidden.
        /// </summary>
        private void InitPictBoxes()
        {
            int rulerLength = 15 * UnitConverter.Instance.PixelsPerInchX + 2;

            if (PageSettings == null)
            {
                rulerLength = 5000;

                PictureBoxPaper.Height = 5000;
                PictureBox_tate.Visible = false;
                PictureBox_yoko.Visible = false;
            }
            else
            {
                PictureBox_tate.Visible = true;
                PictureBox_yoko.Visible = true;
                
                // RowCount is in tenths of a millimetre here, hence the / 10. Example: 2970 gives
                // 297 mm of pixels plus 1 for the border.
                if (PageSettings.DesignUnit == Unit.Milli)
                {
                    PictureBoxPaper.Height =
                        (int)Math.Truncate(UnitConverter.Instance.MilliToPixel((double)PageSettings.RowCount /
                        10d)) + 1;
                }
                else
                {
                    // In inch design RowCount is a number of rows: at 6 rows per inch, 66 rows
                    // gives 11 inches of pixels plus 1.
                    decimal pitch = (int)PageSettings.RowPitch == 0 ? PageSettings.RowCount / 6m : PageSettings.RowCount / 8m;
                    PictureBoxPaper.Height =
                        (int)(pitch * (decimal)UnitConverter.Instance.PixelsPerInchY) + 1;
                }

                // C1B00 layouts take both paper dimensions from the barcode label size, also in
                // tenths of a millimetre, instead of the 15-inch width.
                if (this.Type == FormatType.C1B00)
                {
                    PageSettingsBarCode pageSettings = this.PageSettings as PageSettingsBarCode;

                    rulerLength = (int)UnitConverter.Instance.MilliToPixel(pageSettings.LabelWidth / 10d) + 2;
                    PictureBoxPaper.Height = (int)UnitConverter.Instance.MilliToPixel(pageSettings.LabelHeight / 10d) + 1;

                }
                // The vertical ruler and the detail band track the paper height, so the band's
                // Region coordinates line up with the paper's rows.
                PictureBox_tate.Height = PictureBoxPaper.Height;
                m_PanelDetailScale.Height = PictureBoxPaper.Height;

                // The ruler images are built from the ruler sizes, so they must be rebuilt after
                // every resize here.
                SetGridSettings();
            }

            PictureBoxPaper.Width = rulerLength;
            PictureBox_yoko.Width = rulerLength;

            PictureBoxPaper.Refresh();
        }
        #endregion // InitPictBoxes

        /// <summary>
        /// Hook for derived forms to add their own buttons to ToolStripMain; the base adds none.
        /// </summary>
        protected virtual void InitToolStripButton()
        {
        }

        /// <summary>
        /// Builds an image-above-text button for the tool strip. Tag keeps the SelectItemType, and
        /// SetCommandItem binds the button to the matching create command so it shares that
        /// command's enable, check and dispatch.
        /// </summary>
        protected ToolStripButton CreateToolStripButton(string popupText, SelectItemType type, Image image)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.Size = new Size(28, 28);
            toolStripButton.Margin = new Padding(0, 1, 0, 2);
            toolStripButton.Image = image;
            toolStripButton.Tag = type;
            toolStripButton.ImageScaling = ToolStripItemImageScaling.None;
            toolStripButton.Text = popupText;

            SetCommandItem(toolStripButton, type);

            return toolStripButton;
        }

        /// <summary>
        /// Maps the four text item types to their create commands; for any other type the button is
        /// left unbound and does nothing through the command manager.
        /// </summary>
        protected void SetCommandItem(ToolStripButton item, SelectItemType type)
        {
            TormetoCommandItem commandItem;
            switch (type)
            {
                case SelectItemType.Top:
                    commandItem = this.CommandCreateTop;
                    break;

                case SelectItemType.Middle:
                    commandItem = this.CommandCreateMiddle;
                    break;

                case SelectItemType.Bottom:
                    commandItem = this.CommandCreateBottom;
                    break;

                case SelectItemType.FixText:
                    commandItem = this.CommandCreateFixText;
                    break;

                default:
                    return;
            }

            this.CommandManagerBase.SetCommandItem(item, commandItem);
        }

        #endregion // Form Event

        #region Form Event

        /// <summary>
        /// Losing activation resets the cursor and releases the cursor clip. The current operation
        /// is cancelled unless RestrictFormDeactive is set, which the colour picker, the delete
        /// prompt and the copy dialog set while they hold focus.
        /// </summary>
        private void MainForm_Deactivate(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;

            m_Controller.ClearClipCursor();

            if ((PageSettings != null) && (!m_Controller.RestrictFormDeactive))
            {
                m_Controller.InitOperation();
            }
        }

        #region MainForm_Resize

        /// <summary>
        /// Only the panel and scrollbars are refit; the paper size depends on the page settings,
        /// not on the window.
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            InitBasePanel();
            InitScrollBar();
        }
        #endregion // MainForm_Resize

        #endregion // Form Event

        #region アイテム作成/スクロール

        #region CreateItem

        /// <summary>
        /// Starts placing a new item: hides the chooser, warps the mouse to the centre of the
        /// visible paper, resets any running operation, then makes the item the one being created.
        /// </summary>
        protected void CreateItem(FormatItemBase item)
        {
            if (m_SelectItemForm != null)
            {
                m_SelectItemForm.Visible = false;
            }

            // The paper rectangle is clipped to the panel, so the mouse lands on paper that can be
            // seen even when the paper is larger than the panel.
            Rectangle validateRect =
                PictureBoxPaper.RectangleToScreen(PictureBoxPaper.ClientRectangle);
            validateRect.Intersect(
                PanelBase.RectangleToScreen(PanelBase.ClientRectangle));

            Cursor.Position = new Point(
                validateRect.X + validateRect.Width / 2, validateRect.Y + validateRect.Height / 2);

            m_Controller.InitOperation();
            // Set after InitOperation, so the reset cannot clear the new item.
            m_Controller.CreatingItem = item;

            PictureBoxPaper.Refresh();

            // Focus moves to the paper so that keys and wheel input act on the editor, not on the
            // tool strip.
            PictureBoxPaper.Focus();
        }
        #endregion // CreateItem

        #region ScrollBar
        #region InitScrollBar

        private void InitScrollBar()
        {
            InitVScrollBar();
            InitHScrollBar();
        }
        #endregion

        #region InitVScrollBar

        /// <summary>
        /// Places the bar along the panel's right edge, overlapping its border by one pixel, and
        /// sets its range from the paper height in twips. With no layout, Maximum is 0.
        /// </summary>
        private void InitVScrollBar()
        {
            VScrollBarPaper.Left = PanelBase.Location.X + PanelBase.Width - 1;
            VScrollBarPaper.Top = PanelBase.Top;
            VScrollBarPaper.Height = PanelBase.Height;

            if (PageSettings == null)
            {
                VScrollBarPaper.Maximum = 0;
                return;
            }

            VScrollBarPaper.Maximum =
                Math.Max(
                (int)UnitConverter.Instance.PixelsToTwipsY(
                PictureBoxPaper.ClientRectangle.Height + 2), 0);
            // One page is the panel height minus the horizontal ruler and border lines, clamped at
            // 0.
            VScrollBarPaper.LargeChange =
                Math.Max(
                (int)UnitConverter.Instance.PixelsToTwipsY(
                PanelBase.Height - PictureBox_yoko.Height - 2), 0);

            // LargeChange is kept no larger than Maximum, so Maximum - LargeChange, the upper
            // bound used by every scroll clamp here, is never negative.
            VScrollBarPaper.LargeChange =
                Math.Min(
                VScrollBarPaper.Maximum,
                VScrollBarPaper.LargeChange);

            //スクロールバーの「クリック箇所(右下)」を押下したときに処理される移動量を次の行に飛ぶようにする。
            if (PageSettings.DesignUnit == Unit.Milli)
            {
                // In millimetre design one arrow click moves 5 mm; in inch design it moves one row
                // (1/6 or 1/8 inch).
                VScrollBarPaper.SmallChange =
                    (int)UnitConverter.Instance.MilliToTwips(5);
            }
            else
            {
                // 大ブランク６インチ指定のPTへの対応
                double lineCount = (int)PageSettings.RowPitch == 0 ? 6 : 8;
                VScrollBarPaper.SmallChange =
                    (int)UnitConverter.Instance.InchToTwips(1 / lineCount);
            }

            // After a resize the old Value may leave blank space past the paper. Example: Maximum
            // 9000, LargeChange 4000 and Value 6000 gives 6000 + 4000 > 9000, so Value drops to
            // 5000.
            if (VScrollBarPaper.Value + VScrollBarPaper.LargeChange >
                VScrollBarPaper.Maximum)
            {
                VScrollBarPaper.Value = Math.Max(
                    VScrollBarPaper.Maximum - VScrollBarPaper.LargeChange, 0);
            }
        }
        #endregion // InitVScrollBar

        #region InitHScrollBar

        /// <summary>
        /// The same scheme as InitVScrollBar, along the panel's bottom edge; an arrow click moves 5
        /// mm or one 0.1-inch column.
        /// </summary>
        private void InitHScrollBar()
        {
            HScrollBarPaper.Left = PanelBase.Left;
            HScrollBarPaper.Top = PanelBase.Bottom - 1;
            HScrollBarPaper.Width = PanelBase.Width;

            if (PageSettings == null)
            {
                HScrollBarPaper.Maximum = 0;
                return;
            }

            HScrollBarPaper.Maximum =
                Math.Max(
                (int)UnitConverter.Instance.PixelsToTwipsX(
                PictureBoxPaper.ClientRectangle.Width + 2), 0);
            HScrollBarPaper.LargeChange =
                Math.Max(
                (int)UnitConverter.Instance.PixelsToTwipsX(
                PanelBase.Width - PictureBox_tate.Width - 2), 0);

            HScrollBarPaper.LargeChange =
                Math.Min(
                HScrollBarPaper.Maximum,
                HScrollBarPaper.LargeChange);

            //スクロールバーの「クリック箇所(右下)」を押下したときに処理される移動量を次の列に飛ぶようにする。
            if (PageSettings.DesignUnit == Unit.Milli)
            {
                HScrollBarPaper.SmallChange =
                    (int)UnitConverter.Instance.MilliToTwips(5);
            }
            else
            {
                HScrollBarPaper.SmallChange =
                    (int)UnitConverter.Instance.InchToTwips(0.1);
            }

            if (HScrollBarPaper.Value + HScrollBarPaper.LargeChange >
                HScrollBarPaper.Maximum)
            {
                HScrollBarPaper.Value = Math.Max(
                    HScrollBarPaper.Maximum - HScrollBarPaper.LargeChange, 0);
            }
        }
        #endregion // InitHScrollBar

        #region ScrollBar_ValueChanged

        /// <summary>
        /// The value in twips is converted to pixels and subtracted from the stored origin; the
        /// vertical ruler moves with the paper so that the row marks stay aligned.
        /// </summary>
        private void VScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // プレビュー印刷開始位置を設定する。
            PictureBoxPaper.Top =
                -1 * (int)UnitConverter.Instance.TwipsToPixelsY(
                VScrollBarPaper.Value) +
                m_PictureBoxPaperDefaultLocation.Y;

            PictureBox_tate.Top =
                -1 * (int)UnitConverter.Instance.TwipsToPixelsY(
                VScrollBarPaper.Value) +
                m_PictBoxTateDefaultLocation.Y;
        }

        /// <summary>
        /// Horizontal counterpart: the paper and the horizontal ruler move left by the converted
        /// offset.
        /// </summary>
        private void HScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // プレビュー印刷開始位置を設定する。
            PictureBoxPaper.Left =
                -1 * (int)UnitConverter.Instance.TwipsToPixelsX(
                HScrollBarPaper.Value) +
                m_PictureBoxPaperDefaultLocation.X;

            PictureBox_yoko.Left =
                -1 * (int)UnitConverter.Instance.TwipsToPixelsX(
                HScrollBarPaper.Value) +
                m_PictBoxYokoDefaultLocation.X;
        }

        /// <summary>
        /// true scrolls down by one SmallChange, false scrolls up.
        /// </summary>
        private void ScrollVertical(bool forward)
        {
            int moveValue = VScrollBarPaper.SmallChange;
            if (forward == false)
            {
                moveValue *= -1;
            }

            AdjustScrollPosition(VScrollBarPaper, moveValue);
        }
        #endregion // ScrollBar_ValueChanged
        #endregion // ScrollBar

        #region MoveScrollPosition

        /// <summary>
        /// The scrollbar is moved by moveX itself, clamped by AdjustScrollPosition.
        /// </summary>
        public void MoveHorizontalScrollPosition(int moveX)
        {
            int count =
                (int)UnitConverter.Instance.PixelsToTwipsX(moveX) /
                HScrollBarPaper.SmallChange;
            int changeValue =
                count * HScrollBarPaper.SmallChange;

            AdjustScrollPosition(HScrollBarPaper, moveX);
        }

        /// <summary>
        /// The scrollbar is moved by moveY itself, clamped by AdjustScrollPosition.
        /// </summary>
        public void MoveVerticalScrollPosition(int moveY)
        {
            int count =
                (int)UnitConverter.Instance.PixelsToTwipsY(moveY) /
                VScrollBarPaper.SmallChange;
            int changeValue =
                count * VScrollBarPaper.SmallChange;


            AdjustScrollPosition(VScrollBarPaper, moveY);
        }

        /// <summary>
        /// Adds moveValue to the bar's Value, clamped to 0 below and to Maximum - LargeChange
        /// above. Example: Maximum 9000, LargeChange 4000, Value 4500 and +1000 gives Min(5000,
        /// 5500) = 5000.
        /// </summary>
        private void AdjustScrollPosition(ScrollBar scrollBar, int moveValue)
        {
            if (moveValue < 0)
            {
                scrollBar.Value =
                    Math.Max(
                    0,
                    scrollBar.Value + moveValue);
            }
            else
            {
                scrollBar.Value =
                    Math.Min(
                    scrollBar.Maximum - scrollBar.LargeChange,
                    scrollBar.Value + moveValue);
            }
        }

        #endregion // MoveScrollPosition

        /// <summary>
        /// Scrolls so that the item's start point lands in the middle of the visible area, but only
        /// when its start or end point is outside it.
        /// </summary>
        internal void ScrollItemOnCenter(FormatItemBase item)
        {
            Point start = item.StartPoint;
            Point end = item.EndPoint;

            Rectangle visibleRect = PictureBoxPaper.RectangleToClient(VisibleRect);

            if (visibleRect.Contains(start) && visibleRect.Contains(end))
            {
                return;
            }
            Point center = new Point(visibleRect.X + visibleRect.Width / 2,
                visibleRect.Y + visibleRect.Height / 2);

            // The pixel gap between the start point and the centre is converted to twips to match
            // the scrollbar unit. Example: start X 800 and centre X 300 moves the horizontal bar
            // by 500 pixels' worth of twips.
            int moveX = (int)UnitConverter.Instance.PixelsToTwipsX(start.X - center.X);
            int moveY = (int)UnitConverter.Instance.PixelsToTwipsY(start.Y - center.Y);
            AdjustScrollPosition(this.HScrollBarPaper, moveX);
            AdjustScrollPosition(this.VScrollBarPaper, moveY);
        }
        #endregion // アイテム作成/スクロール

        #region ダイアログ表示

        #region SaveChanged

        /// <summary>
        /// Returns true when the caller may go on: nothing changed, the user chose not to save, or
        /// the save succeeded. It returns false when the confirm returns false or ModifyCore fails.
        /// </summary>
        private bool SaveChanged(ConfirmMessageType type)
        {
            bool result = true;

            if (!m_Controller.CheckInputChanged())
            {
                return result;
            }

            bool buttonYesChecked = true;
            result = ShowConfirm(type, ref buttonYesChecked);
            // A false result stops here; a true result with the Yes answer cleared continues
            // without saving.
            if (!result || !buttonYesChecked)
            {
                return result;
            }

            this.WaitCursorScope(
                delegate()
                {
                    // The save runs under a wait cursor, and its result becomes the method's
                    // result.
                    result = m_Controller.ModifyCore();
                });

            return result;
        }

        /// <summary>
        /// Fills the confirm text with the operation name; a message type without a case here
        /// inserts an empty name.
        /// </summary>
        private bool ShowConfirm(ConfirmMessageType type, ref bool yesResult)
        {
            string operationName = string.Empty;
            switch (type)
            {
                case ConfirmMessageType.Exit:
                    operationName = KonMessages.EXIT;
                    break;

                case ConfirmMessageType.Close:
                    operationName = KonMessages.FORM_CLOSE;
                    break;

                case ConfirmMessageType.Change:
                    operationName = KonMessages.FORM_SELECT;
                    break;
            }
            string message = string.Format(KonMessages.CONFIRM_REGIST, operationName);

            return TORMETO.UITools.TormetoMessageBox.ShowConfirm(this, message, Caption.GetCaption(this.Type), ref yesResult);
        }
        #endregion // SaveChanged

        #region ShowFormSelectDialog

        /// <summary>
        /// Offers to save any changes, then lets the user pick a layout number: a number with no
        /// saved settings row starts a new layout through the page-setting dialog, an existing one
        /// is loaded together with its background image.
        /// </summary>
        private void ShowFormSelectDialog()
        {
            if (!SaveChanged(ConfirmMessageType.Change))
            {
                return;
            }

            if (m_SelectItemForm != null)
            {
                m_SelectItemForm.Visible = false;
            }

            // A null list stops the method; an empty list still opens the dialog.
            List<BERAY> entities = m_Controller.GetPaperSettingEntities();
            if (entities == null)
            {
                return;
            }

            using (FormSelectDialog dialog =
                new FormSelectDialog(entities, FormSelectDialog.Operation.Select))
            {
                int selectedLayoutNo;
                if (dialog.ShowDialog(this, out selectedLayoutNo) == DialogResult.OK)
                {
                    Cursor = Cursors.WaitCursor;

                    // Only the settings row (ray_flid 0) with the chosen layout number counts as
                    // an existing layout.
                    BERAY selectedEntity = entities.Find(
                        delegate(BERAY entity) { return (entity.ray_rayno == selectedLayoutNo) && (entity.ray_flid == 0); });
                    PageSettingsBase pageSettings;
                    if (selectedEntity == null)
                    {
                        // CreatePageSettings must return an object here, because LayoutNumber is
                        // set on it directly.
                        pageSettings = CreatePageSettings();
                        pageSettings.LayoutNumber = selectedLayoutNo;

                        // If the page-setting dialog is cancelled, nothing is created and the
                        // current layout stays open.
                        if (ShowPageSettingDialog(pageSettings, new List<FormatItemBase>()) == DialogResult.OK)
                        {
                            Cursor = Cursors.WaitCursor;

                            // If creation fails, the cursor is reset and the new settings are not
                            // applied.
                            if (!m_Controller.CreateCore(pageSettings))
                            {
                                this.Cursor = Cursors.Default;
                                return;
                            }
                            SetPageSettings(pageSettings);
                        }
                    }
                    else
                    {
                        pageSettings = CreatePageSettings(selectedEntity);
                        // The background image path is stored per layout number and format type,
                        // outside the layout rows.
                        pageSettings.BackImagePath = FFTools.LoadBackImagePath(this, pageSettings.LayoutNumber, Type);

                        if (FFTools.CanLoadImage(pageSettings.BackImagePath))
                        {
                            FileStream stream = new FileStream(pageSettings.BackImagePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                            Image image = Image.FromStream(stream);
                            ImageConverter convert = new ImageConverter();
                            byte[] paper0 = (byte[])convert.ConvertTo(image, typeof(byte[]));
                            // The byte round trip builds a new image from a copy of the file's
                            // bytes, so the image kept in BackImage does not read from the file
                            // stream that is disposed just after.
                            Image realImage = (Image)convert.ConvertFrom(paper0);
                            pageSettings.BackImage = realImage;
                            stream.Dispose();
                        }
                        else
                        {
                            pageSettings.BackImage = null;
                        }

                        // The selection is set before LoadData and SetPageSettings, which work
                        // from the Controller's current layout.
                        m_Controller.SelectedPageSettings = pageSettings;
                        m_Controller.LoadData();
                        SetPageSettings(pageSettings);
                    }
                    this.Cursor = Cursors.Default;
                }
            }
        }
        #endregion // ShowFormSelectDialog

        #region ShowFormDeleteDialog

        /// <summary>
        /// With no layout open, the user picks one to delete from a list; with a layout open, that
        /// layout is deleted. Either way, a successful delete also clears the saved background
        /// image path.
        /// </summary>
        private void ShowFormDeleteDialog()
        {
            if (m_Controller.SelectedPageSettings == null)
            {
                List<BERAY> entities = m_Controller.GetPaperSettingEntities();

                using (FormSelectDialog dialog =
                    new FormSelectDialog(entities, FormSelectDialog.Operation.Delete))
                {
                    int selectedIndex;
                    if (dialog.ShowDialog(this, out selectedIndex) == DialogResult.OK)
                    {
                        if (TORMETO.UITools.TormetoMessageBox.ShowQuestion(this, "設定内容はすべて失われ復元できなくなります。\r\n設定内容をクリアしますか？", this.Text, false))
                        {
                            // The dialog's out value is used as an index into the entity list
                            // here, whereas the select path treats its value as a layout number.
                            int layoutNumber = entities[selectedIndex].ray_rayno;
                            if (m_Controller.DeleteCore(this.Type, layoutNumber))
                            {
                                FFTools.SaveBackImagePath(this, layoutNumber, Type, string.Empty);
                            }
                        }
                    }
                }
            }
            else
            {
                if (TORMETO.UITools.TormetoMessageBox.ShowQuestion(this, "設定内容はすべて失われ復元できなくなります。\r\n設定内容をクリアしますか？", this.Text, false))
                {
                    int layoutNumber = m_Controller.SelectedPageSettings.LayoutNumber;
                    if (m_Controller.DeleteCore(this.Type, layoutNumber))
                    {
                        m_Controller.SelectedPageSettings = null;
                        FFTools.SaveBackImagePath(this, layoutNumber, Type, string.Empty);

                        // The data-area suffix is put back only if the title held it before.
                        bool existRegionName = this.Text.Contains(CallReceiver.DataAreaDisplayInfo);
                        
                        this.Text = m_Controller.ClientInfo.Caption;

                        if (existRegionName)
                        {
                            this.Text = this.Text + " - " + CallReceiver.DataAreaDisplayInfo;
                        }
                        // With the selection now null, InitControls brings back the empty look: no
                        // rulers, disabled scrollbars.
                        this.InitControls();
                    }
                }
            }
        }
        #endregion // ShowFormDeleteDialog

        #region ShowFormCopyDialog

        private void ShowFormCopyDialog()
        {
            // -1 tells the copy dialog that no layout is open.
            int selectedLayoutNo = (m_Controller.SelectedPageSettings == null) ? -1
                : m_Controller.SelectedPageSettings.LayoutNumber;

            using (FormCopyDialog dialog = new FormCopyDialog(CallerId, selectedLayoutNo, this.Type))
            {
                // LoadEntities false means there is nothing to copy, so a notice is shown instead
                // of the dialog.
                if (dialog.LoadEntities())
                {
                    dialog.ShowDialog(this);
                }
                else
                {
                    TORMETO.UITools.TormetoMessageBox.ShowInformation(this, "複写するフォームがありません。", dialog.Text);
                }
            }
        }
        #endregion // ShowFormCopyDialog

        #region ShowDataTransferDialog

        private void ShowDataTransferDialog(TransferType transferType)
        {
            if (m_DataTransferDialog == null)
            {
                m_DataTransferDialog = new DataTransferDialog(transferType, this.Type);
            }
            else
            {
                m_DataTransferDialog.TransferType = transferType;
                m_DataTransferDialog.FormatType = this.Type;
            }

            // -1 tells the dialog that no layout is open.
            m_DataTransferDialog.SelectedLayoutNo =
                (m_Controller.SelectedPageSettings == null) ? -1 : m_Controller.SelectedPageSettings.LayoutNumber;
            m_DataTransferDialog.ShowDialog(this);
        }
        #endregion // ShowDataTransferDialog

        #region ShowPageSettingDialog

        /// <summary>
        /// Hides the item chooser so it does not sit over the paper behind the dialog, then defers
        /// to the overridable core.
        /// </summary>
        private DialogResult ShowPageSettingDialog(PageSettingsBase pageSettings, List<FormatItemBase> items)
        {
            if ((m_SelectItemForm != null) && (m_SelectItemForm.Visible))
            {
                m_SelectItemForm.Visible = false;
            }

            return ShowPageSettingsDialogCore(pageSettings, items);
        }

        /// <summary>
        /// Derived forms can replace this to show their own dialog; the base builds one through
        /// CreatePageSettingDialog and disposes it after it closes.
        /// </summary>
        protected virtual DialogResult ShowPageSettingsDialogCore(PageSettingsBase pageSettings, List<FormatItemBase> items)
        {
            using (PageSettingDialog dialog = CreatePageSettingDialog(pageSettings, items))
            {
                return dialog.ShowDialog(this);
            }
        }

        #endregion // ShowPageSettingDialog

        #endregion // ダイアログ表示

        #region SetPageSettings

        /// <summary>
        /// 指定された用紙設定を反映させる。
        /// </summary>
        internal void SetPageSettings(PageSettingsBase settings)
        {
            // Applies the Controller's modified settings to the screen. Order matters: the paper
            // size comes first, then the rulers and scrollbars that depend on it, then the detail
            // band and its image.
            SetControlsEnable();

            m_Controller.InitOperation();

            InitPictBoxes();
            SetGridSettings();
            InitScrollBar();

            SetDetailScaleRegion();
            // The band's background is a white-on-highlight copy of the vertical scale, built at
            // the band's full size; the Region shows only the detail rows.
            m_PanelDetailScale.BackgroundImage = m_Controller.CreateVScaleImage(
                m_PanelDetailScale.ClientRectangle, Color.White);

            bool existRegionName = this.Text.Contains(CallReceiver.DataAreaDisplayInfo);

            // The title becomes caption - paper name, with the data-area suffix added back if it
            // was there before.
            this.Text = string.Format("{0} - {1}",
                m_Controller.ClientInfo.Caption, m_Controller.ModifiedPaperSettings.PaperName);

            if (existRegionName)
            {
                this.Text = this.Text + " - " + CallReceiver.DataAreaDisplayInfo;
            }
        }

        /// <summary>
        /// Both ruler images are built from the current ruler sizes, so this must run after
        /// InitPictBoxes sizes them.
        /// </summary>
        private void SetGridSettings()
        {
            // 用紙設定の設計単位でmm/inchのスケールを準備
            this.PictureBox_yoko.BackgroundImage = m_Controller.CreateHScaleImage(PictureBox_yoko.ClientRectangle);
            this.PictureBox_tate.BackgroundImage = m_Controller.CreateVScaleImage(PictureBox_tate.ClientRectangle, Color.Black);
        }
        #endregion // SetPageSettingsCore

        /// <summary>
        /// Opens the chooser for one kind of text item; asking for the kind already shown closes it
        /// instead, so the command works as a toggle.
        /// </summary>
        private void ShowItemSelectForm(SelectItemType type)
        {
            if (m_SelectItemForm == null)
            {
                m_SelectItemForm = new SelectItemForm(
                    new EventHandler(ItemSelectButtonClick));
                // As a non-top-level child of PanelBase it floats over the paper and is clipped to
                // the panel.
                m_SelectItemForm.TopLevel = false;

                this.PanelBase.Controls.Add(m_SelectItemForm);
            }
            else if ((m_SelectItemForm.Visible) && (m_SelectItemForm.SelectType == type))
            {
                m_SelectItemForm.Hide();
                return;
            }

            m_SelectItemForm.SendToBack();

            if (this.Type == FormatType.C1B00)
            {
                // For C1B00 the chooser is told whether a barcode item is already placed.
                m_SelectItemForm.UseBarcode = m_Controller.ItemsCollection.Exists(
                    delegate(FormatItemBase item)
                    {
                        return (item is FormatItemBarCode);
                    });
            }
            m_SelectItemForm.InitializeForm(m_Controller, type,
                m_Controller.TextItems);
            // The selection is cleared, so the chooser does not act on a previously selected item.
            m_Controller.SelectedItem = null;

            m_SelectItemForm.Show();
            m_SelectItemForm.BringToFront();
        }

        /// <summary>
        /// Only clicks from a CustomButton are handled. The chooser is hidden before the item is
        /// made, so the new item's cursor warp is not covered by it.
        /// </summary>
        private void ItemSelectButtonClick(object sender, EventArgs e)
        {
            CustomButton selectedButton = sender as CustomButton;
            if (selectedButton == null)
            {
                return;
            }

            m_SelectItemForm.Visible = false;
            ItemSelectButtonClickCore(selectedButton);
        }

        /// <summary>
        /// A text item whose RevNo is already placed is selected and scrolled into view instead of
        /// being created again, so this path places each RevNo at most once.
        /// </summary>
        protected virtual void ItemSelectButtonClickCore(CustomButton button)
        {
            FormatItemTextBase exist = m_Controller.TextItems.Find(
                delegate(FormatItemTextBase item)
                {
                    return (item.RevNo == button.RevNo);
                });

            if (exist != null)
            {
                SelectUseItem(exist);
                return;
            }

            FormatItemTextBase item2 = CreateFormatItemText(button.RevNo);
            if (item2 != null)
            {
                CreateItem(item2);
            }
        }

        /// <summary>
        /// The mouse warp comes after the scroll: setting a scrollbar Value moves the paper at once
        /// through ValueChanged, so PointToScreen gives the item's new screen position.
        /// </summary>
        protected void SelectUseItem(FormatItemBase itemText)
        {
            m_Controller.SelectedItem = itemText;
            ScrollItemOnCenter(itemText);

            Cursor.Position = PictureBoxPaper.PointToScreen(itemText.StartPoint);

            PictureBoxPaper.Refresh();
            PictureBoxPaper.Focus();
        }

        #region DeleteItem

        /// <summary>
        /// Asks before deleting the selected item; with nothing selected, the method does nothing.
        /// </summary>
        private void DeleteItem()
        {
            if (m_Controller.SelectedItem == null)
            {
                return;
            }

            if (m_SelectItemForm != null)
            {
                m_SelectItemForm.Visible =
                    false;
            }

            // Set while the question box is up, so losing activation to it does not cancel the
            // current operation; it is cleared whether the user answers yes or no.
            m_Controller.RestrictFormDeactive = true;
            if (TORMETO.UITools.TormetoMessageBox.ShowQuestion(this, "削除してよろしいですか？", this.Text, true))
            {
                m_Controller.DeleteItem();

                PictureBoxPaper.Refresh();
            }

            m_Controller.RestrictFormDeactive = false;
        }
        #endregion // DeleteItem

        #region EditCopyItem

        #region Field
        /// <summary>
        /// Exposes the kept copy options to other code; this class sets it back to null after a
        /// real copy or a cancelled new setting.
        /// </summary>
        public CopySetting CopySettings
        {
            get { return m_CopySetting; }
            set { m_CopySetting = value; }
        }
        #endregion 

        /// <summary>
        /// Reached through CommandCopyItem, which is enabled only when the selection is a
        /// FormatItemSlash. The kept options are reused while the target RevNo is unchanged;
        /// otherwise new ones are made.
        /// </summary>
        private void ShowCopyItemDialog()
        {
            bool newSetting = false;
            if ((m_CopySetting == null) ||
                (m_CopySetting.TargetEda != m_Controller.SelectedItem.RevNo))
            {
                m_CopySetting = new CopySetting();
                m_CopySetting.TargetEda = m_Controller.SelectedItem.RevNo;
                // The default count is one less than the number of detail rows, but at least 1.
                // Example: DetailCount 10 gives 9 copies, and DetailCount 0 or 1 gives 1.
                m_CopySetting.CopyCount = Math.Max(
                    m_Controller.ModifiedPaperSettings.DetailCount - 1, 1);

                newSetting = true;
            }

            using (CopySettingDialog dialog = new CopySettingDialog(
                m_CopySetting, this.PageSettings, m_Controller.SelectedItem as FormatItemSlash))
            {
                // Set while the dialog is open, so deactivation does not cancel the selection
                // being copied.
                m_Controller.RestrictFormDeactive = true;

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    CopyItem(m_CopySetting);
                }
                else
                    if (newSetting)
                    {
                        // A cancelled dialog throws away only options made for this run; options
                        // kept from an earlier run stay.
                        m_CopySetting = null;
                    }

                m_Controller.RestrictFormDeactive = false;
            }
        }

        /// <summary>
        /// Makes CopyCount clones of the selected item, each offset one more interval than the
        /// last. A real copy adds them to the layout with new RevNos; a test copy adds magenta
        /// preview copies to TestItems.
        /// </summary>
        private void CopyItem(CopySetting copySetting)
        {
            // Redmine#18602 テストモードの複写をクリアしてから複写する
            m_Controller.ClearTestMode(null);

            for (int index = 0; index < copySetting.CopyCount; index++)
            {
                // The result of Clone is cast to FormatItemSlash, the base of every item that
                // CopyItem enables.
                FormatItemSlash newItem = m_Controller.SelectedItem.Clone() as FormatItemSlash;

                if (!copySetting.IsTest)
                {
                    // The post-increment gives this clone the current MaxShapeRevNo and raises it
                    // for the next one.
                    newItem.RevNo = m_Controller.MaxShapeRevNo++; 
                }
               
                // order starts at 1, so the first copy sits one interval away from the source and
                // none falls on top of it.
                int moveValue = GetMoveValue(copySetting, index + 1);
                if (copySetting.Direction == CopySetting.CopyDirection.ToBottom)
                {
                    newItem.StartPointY += moveValue;
                    newItem.EndPointY += moveValue;

                }
                else
                {
                    newItem.StartPointX += moveValue;
                    newItem.EndPointX += moveValue;
                }

                if (!copySetting.IsTest)
                {
                    m_Controller.ItemsCollection.Add(newItem);
                }
                else
                {
                    // An exact type check: a FormatItemBox preview is made unfilled, an image is
                    // shown as a box outline, and any other item keeps its shape, all drawn in
                    // magenta.
                    Type itemType = newItem.GetType();
                    if (itemType == typeof(FormatItemBox))
                    {
                        FormatItemBox newBox =
                            newItem as FormatItemBox;

                        newBox.Fill = false;
                        newBox.FillLineStyle = HatchStyleBox.None;
                        newBox.PenColor = Color.Magenta;

                        m_Controller.TestItems.Add(newBox);
                    }
                    else
                        if (itemType == typeof(FormatItemImage))
                        {   //テスト用には罫線に直して表示。
                            FormatItemBox newBox =
                                new FormatItemBox(m_Controller);
                            newBox.EndPointX = newItem.EndPointX;
                            newBox.EndPointY = newItem.EndPointY;
                            newBox.PenStyle = newItem.PenStyle;
                            newBox.PenWidth = newItem.PenWidth;
                            newBox.StartPointX = newItem.StartPointX;
                            newBox.StartPointY = newItem.StartPointY;
                            newBox.PrintPage = newItem.PrintPage;
                            newBox.PenColor = Color.Magenta;

                            m_Controller.TestItems.Add(newBox);
                        }
                        else
                        {   //通常表示はマゼンダ。
                            newItem.PenColor = Color.Magenta;
                            m_Controller.TestItems.Add(newItem);
                        }
                }
            }

            if (copySetting.IsTest)
            {   //ドラッグ等で移動できるようにセットして置く。
                // After a test copy, TestItem points at the source item and the options are kept,
                // so the preview can be moved and copied again with the same values.
                m_Controller.TestItem = m_Controller.SelectedItem;
                m_CopySetting = copySetting;	//複写先が消える度に、初回値を引き継ぐためにメンバ変数設定
            }
            else
            {
                //複写設定の保存を終了する。
                m_CopySetting = null;
            }

            PictureBoxPaper.Refresh();
        }

        /// <summary>
        /// Returns the offset of the copy at position order, in the unit of the item coordinates:
        /// tenths of a millimetre in millimetre design, and also for the Column and DetailRowHeight
        /// cases in inch design.
        /// </summary>
        private int GetMoveValue(CopySetting copySetting, int order)
        {
            int value = 0;

            if (PageSettings.DesignUnit == Unit.Milli)
            {
                switch (copySetting.Interval)
                {
                    case CopySetting.CopyInterval.Column:
                        // In millimetre design Column and Value both use IntervalWidth * order,
                        // with no conversion.
                        value = copySetting.IntervalWidth * order;
                        break;
                    case CopySetting.CopyInterval.Value:
                        value = copySetting.IntervalWidth * order;
                        break;
                    case CopySetting.CopyInterval.DetailRowHeight:
                        // Integer result of a decimal division. Example: DetailHeight 300,
                        // DetailCount 4 and order 3 gives 225.
                        value = (int)((PageSettings.DetailHeight * order) / (decimal)PageSettings.DetailCount);
                        break;
                }
            }
            else
            {
                switch (copySetting.Interval)
                {
                    case CopySetting.CopyInterval.Column:
                        double measure = 0d;
                        if (copySetting.Direction == CopySetting.CopyDirection.ToBottom)
                        {
                            if ((int)PageSettings.RowPitch == 0)
                            {
                                // Downward columns are rows: 6 or 8 per inch. Example: order 2 and
                                // IntervalWidth 3 at 6 rows gives 1 inch.
                                measure = (order * copySetting.IntervalWidth) / 6d;
                            }
                            else
                            {
                                measure = (order * copySetting.IntervalWidth) / 8d;
                            }
                        }
                        else
                        {
                            // Sideways columns are 0.1 inch each.
                            measure = 0.1 * (order * copySetting.IntervalWidth);
                        }
                        // Inches * 10 through InchToMilli gives tenths of a millimetre. Example: 1
                        // inch becomes InchToMilli(10) = 254.
                        value = (int)UnitConverter.Instance.InchToMilli(measure * 10);
                        break;
                    case CopySetting.CopyInterval.Value:
                        // Value is added in the item unit with no conversion.
                        value = copySetting.IntervalWidth * order;
                        break;
                    case CopySetting.CopyInterval.DetailRowHeight:
                        if ((int)PageSettings.RowPitch == 0)
                        {
                            // Example: order 1 and DetailRowCount 3 at 6 rows per inch gives
                            // InchToMilli(5), that is 127 tenths of a millimetre.
                            value = (int)UnitConverter.Instance.InchToMilli(
                                    order * PageSettings.DetailRowCount * 10.0d / 6);
                        }
                        else
                        {
                            value = (int)UnitConverter.Instance.InchToMilli(
                                    order * PageSettings.DetailRowCount * 10.0d / 8);
                        }
                        break;
                }
            }

            return value;
        }
        #endregion // EditCopyItem

        #region DetailScale

        /// <summary>
        /// Builds the detail band once; later calls return at once. The band fills the vertical
        /// ruler, and its Region limits both drawing and mouse hits to the detail rows.
        /// </summary>
        private void InitDetailPictBox()
        {
            if (m_PanelDetailScale != null)
            {
                return;
            }

            m_PanelDetailScale = new Panel();
            m_PanelDetailScale.Location = new Point(0, 0);
            m_PanelDetailScale.Size = PictureBox_tate.Size;
            m_PanelDetailScale.ForeColor = Color.White;
            m_PanelDetailScale.BackColor = SystemColors.Highlight;
            PictureBox_tate.Controls.Add(m_PanelDetailScale);
            SetDetailScaleRegion();
            m_PanelDetailScale.MouseDown += this.m_PanelDetailScale_MouseDown;
            m_PanelDetailScale.MouseMove += this.m_PanelDetailScale_MouseMove;
            m_PanelDetailScale.MouseUp += this.m_PanelDetailScale_MouseUp;


            // A highlight-coloured panel of empty size, added to PanelBase.
            m_PanelDetail = new Panel();
            m_PanelDetail.BackColor = SystemColors.Highlight;
            m_PanelDetail.Size = Size.Empty;
            PanelBase.Controls.Add(m_PanelDetail);
        }

        /// <summary>
        /// Limits the band to the detail rows: from DetailStartY to DetailStartY + DetailHeight,
        /// both converted to pixels by the Controller, and one pixel narrower than the ruler.
        /// </summary>
        private void SetDetailScaleRegion()
        {
            if (this.PageSettings == null)
            {
                return;
            }

            Rectangle rect = new Rectangle();
            int top = m_Controller.GetPixelsLocationY(PageSettings.DetailStartY);
            int height = m_Controller.GetPixelsLocationY(PageSettings.DetailStartY + PageSettings.DetailHeight) - top;

            rect.Location = new Point(0, top);
            rect.Height = height;

            rect.Width = PictureBox_tate.Width - 1;

            m_PanelDetailScale.Region = new Region(rect);
        }

        /// <summary>
        /// A left press starts a drag and stops the Controller from painting items, so the drag
        /// outline is drawn over plain paper.
        /// </summary>
        private void m_PanelDetailScale_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_Controller.PaintItem = false;
                m_IsDetailMoving = true;
                m_DetailMoveStartY = e.Y;
            }
        }

        /// <summary>
        /// Draws the outline with the previous corners, then with new corners: the detail rows
        /// shifted by the drag distance, spanning the paper width less 4 pixels.
        /// </summary>
        private void m_PanelDetailScale_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_IsDetailMoving)
            {
                using (Graphics g = PictureBoxPaper.CreateGraphics())
                {
                    GDITools.DrawLocusRectangle(g, m_LastStartPoint,
                        m_LastEndPoint, System.Drawing.Drawing2D.DashStyle.Solid,
                        3, SystemColors.Highlight);

                    int startY = m_Controller.GetPixelsLocationY(this.PageSettings.DetailStartY);
                    int moveY = (e.Y - m_DetailMoveStartY);
                    Point startPoint = new Point(0, (startY + moveY));
                    Point endPoint = new Point(PictureBoxPaper.Width - 4,
                        m_Controller.GetPixelsLocationY(this.PageSettings.DetailStartY + this.PageSettings.DetailHeight) + moveY);

                    // Stored so the next move and the drop can work from this outline; on the
                    // first move the previous corners are still empty.
                    m_LastStartPoint = startPoint;
                    m_LastEndPoint = endPoint;

                    GDITools.DrawLocusRectangle(g, m_LastStartPoint,
                        m_LastEndPoint, System.Drawing.Drawing2D.DashStyle.Solid,
                        3, SystemColors.Highlight);
                }
            }
        }

        /// <summary>
        /// Turns the drag into a new DetailStartY, clamps it so the detail area stays on the paper,
        /// and moves every detail text item by the same amount.
        /// </summary>
        private void m_PanelDetailScale_MouseUp(object sender, MouseEventArgs e)
        {
            if (!m_IsDetailMoving)
            {
                return;
            }

            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            if (PageSettings.DesignUnit == Unit.Milli)
            {
                // Millimetre design: pixels become tenths of a millimetre, the unit of
                // DetailStartY.
                int movedValue = (int)(UnitConverter.Instance.PixelToMilli(e.Y - m_DetailMoveStartY) * 10);

                // 明細部の移動が移動限界位置にぶつかった場合は、移動量変更
                if ((this.PageSettings.DetailStartY + movedValue) < 0)
                {
                    movedValue = -1 * this.PageSettings.DetailStartY;
                }
                else if ((this.PageSettings.DetailStartY + movedValue) > (this.PageSettings.RowCount - this.PageSettings.DetailHeight))
                {
                    movedValue = this.PageSettings.RowCount - (this.PageSettings.DetailStartY + this.PageSettings.DetailHeight);
                }

                this.PageSettings.DetailStartY += movedValue;

                // 明細部テキスト項目の移動
                m_Controller.TextItems.ForEach(
                    delegate(FormatItemTextBase textItem)
                    {
                        if (textItem.IsDetailItem)
                        {
                            textItem.StartPointY += movedValue;
                        }
                    });

            }
            else
            {
                // Inch design: the pixel drag is divided by the pixel height of one row and
                // floored, so the band moves in whole rows.
                int movedRowCount = (int)Math.Floor((double)((e.Y - m_DetailMoveStartY) / UnitConverter.Instance.TwipsToPixelsY(m_Controller.CalcHLinePitch())));

                // 明細部の移動が移動限界位置にぶつかった場合は、移動量変更
                if ((this.PageSettings.DetailStartY + movedRowCount) < 1)
                {
                    movedRowCount = -1 * this.PageSettings.DetailStartY + 1;
                }
                else if ((this.PageSettings.DetailStartY + movedRowCount) > (this.PageSettings.RowCount - this.PageSettings.DetailHeight + 1))
                {
                    movedRowCount = this.PageSettings.RowCount - (this.PageSettings.DetailStartY + this.PageSettings.DetailHeight) + 1;
                } 
                
                this.PageSettings.DetailStartY += movedRowCount;

                // 明細部テキスト項目の移動
                m_Controller.TextItems.ForEach(
                    delegate(FormatItemTextBase textItem)
                    {
                        if (textItem.IsDetailItem)
                        {
                            textItem.StartPointY += movedRowCount;
                        }
                    });
            }

            // The band's Region must follow the new DetailStartY, or it would still mark the old
            // rows.
            this.SetDetailScaleRegion();

            m_IsDetailMoving = false;
            // Item painting is turned back on before the repaint, so the items show in their new
            // places.
            m_Controller.PaintItem = true;
            PictureBoxPaper.Refresh();

            m_LastStartPoint = Point.Empty;
            m_LastEndPoint = Point.Empty;
        }
        #endregion // DetailScale

        #region UnDoAll

        /// <summary>
        /// Throws away all edits after a confirm; the confirm is skipped when nothing changed, and
        /// a No answer leaves everything as it is.
        /// </summary>
        private void UnDoAll()
        {
            if (m_Controller.CheckInputChanged() &&
               !TORMETO.UITools.TormetoMessageBox.ShowQuestion(this, "変更した内容はすべて失われ復元できなくなります。\r\n変更前の状態に戻しますか？", this.Text, true))
            {
                return;
            }

            // The property is assigned its own value, so its setter runs again before UnDoAllCore.
            m_Controller.SelectedPageSettings = m_Controller.SelectedPageSettings;
            m_Controller.UnDoAllCore();
        }
        #endregion // UnDoAll
        #endregion // イベント処理

        #region PictureBoxPaper Event

        /// <summary>
        /// With no layout open, only the picture box's white background shows.
        /// </summary>
        private void PictureBoxPaper_Paint(object sender, PaintEventArgs e)
        {
            if (PageSettings != null)
            {
                m_Controller.PaintPaper(e.Graphics);
            }
        }

        /// <summary>
        /// Left presses go to the Controller; a right press cancels placement of a pending slash
        /// item before it has started, or of a text item still being placed.
        /// </summary>
        private void PictureBoxPaper_MouseDown(object sender, MouseEventArgs e)
        {
            if (PageSettings == null)
            {
                return;
            }


            if (e.Button == MouseButtons.Left)
            {
                m_Controller.PaperMouseDownCore(e);
                PictureBoxPaper.Invalidate();

                return;
            }

            #region 右クリック＝	描画解除

            bool exitDrawingWindowForm = false;

            if (e.Button == MouseButtons.Right)
            {
                if (m_Controller.CreatingItem is FormatItemSlash &&
                    m_Controller.Operation == OperationMode.None)
                {
                    exitDrawingWindowForm = true;
                }
                else if (m_Controller.CreatingItem is FormatItemTextBase &&
                    m_Controller.Operation == OperationMode.Creating)
                {
                    exitDrawingWindowForm = true;
                }

                if (exitDrawingWindowForm)
                {
                    m_Controller.InitOperation();
                    PictureBoxPaper.Invalidate();
                }
            }
            #endregion
            return;
       }

        /// <summary>
        /// A left double-click opens the settings dialog for the item, the same as Enter.
        /// </summary>
        private void PictureBoxPaper_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            if (PageSettings != null)
            {
                m_Controller.ShowConditionDialog();
                PictureBoxPaper.Invalidate();
            }
        }

        /// <summary>
        /// The labels are updated before the Controller handles the move, so they show the position
        /// at the start of this move.
        /// </summary>
        private void PictureBoxPaper_MouseMove(object sender, MouseEventArgs e)
        {
            if (PageSettings == null)
            {
                return;
            }

            CalcMouseLocation(e.Location);
            m_Controller.PaperMouseMoveCore(e);
        }

        #region CalcMouseLocation

        /// <summary>
        /// Updates the coordinate readout. It uses the current cursor position rather than the
        /// event point, so the readout also follows the cursor off the paper.
        /// </summary>
        private void CalcMouseLocation(Point point)
        {
            if (this.PageSettings == null)
            {
                return;
            }

            // マウスが帳票外におかれようと、カレントのマウスの位置を返すように変更
            Point pointer = PictureBoxPaper.PointToClient(Cursor.Position);

            // A text item being placed, or being moved, shows the item's position instead of the
            // cursor position.
            if ((m_Controller.CreatingItem is FormatItemTextBase) ||
                ((m_Controller.SelectedItem is FormatItemTextBase) &&
                (m_Controller.Operation == OperationMode.Moving)))
            {
                this.LabelCursorPointTitle.Text = "項目位置";

                FormatItemTextBase textItem;
                if (m_Controller.Operation == OperationMode.Moving)
                {
                    textItem = m_Controller.SelectedItem as FormatItemTextBase;
                }
                else
                {
                    textItem = m_Controller.CreatingItem as FormatItemTextBase;
                }
                CalcMouseLocationTextItem(pointer, textItem);

                return;
            }
            // The X1/Y1/X2/Y2 panel is shown only while a shape is created or resized; with no
            // operation it is hidden.
            switch (m_Controller.Operation)
            {
                case OperationMode.None:
                    this.FlowLayoutEditPoint.Visible = false;
                    this.LabelCursorPointTitle.Text = "カーソル位置";

                    break;
                case OperationMode.Moving:
                    this.LabelCursorPointTitle.Text = "項目位置";
                    break;

                case OperationMode.Creating:
                case OperationMode.Resizing:
                    this.FlowLayoutEditPoint.Visible = true;
                    this.LabelCursorPointTitle.Text = "カーソル位置";
                    break;

                default:
                    break;
            }

            // Move（移動）
            if (m_Controller.Operation == OperationMode.Moving)
            {
                // 位置をミリ単位に変換
                CalcMouseLocationMilli(
                    Point.Add(m_Controller.SelectedItem.StartPoint,
                    new Size(pointer.X - m_Controller.MoveStartPoint.X,
                    pointer.Y - m_Controller.MoveStartPoint.Y)));
                // While moving, the readout shows the item's start point plus the distance from
                // MoveStartPoint, always in millimetre format.
                return;
            }

            if (PageSettings.DesignUnit == Unit.Milli)
            {
                CalcMouseLocationMilli(point);
            }
            else
            {
                CalcMouseLocationInch(point);
            }

            if ((m_Controller.Operation == OperationMode.Creating) ||
                (m_Controller.Operation == OperationMode.Resizing))
            {
                Point startPoint;
                Point endPoint;

                if (m_Controller.Operation == OperationMode.Creating)
                {
                    // The Controller gives the fixed corner and the moving corner for the current
                    // pointer; these fill the four edit-point labels.
                    m_Controller.CreatingItem.GetFixPointAndOppositPoint(out startPoint, out endPoint, pointer);
                }
                else
                {
                    m_Controller.SelectedItem.GetFixPointAndOppositPoint(out startPoint, out endPoint, pointer);
                }

                CalcItemPosition(startPoint, endPoint);
            }
        }

        /// <summary>
        /// While moving, the text item's start plus the drag distance is shown; while placing, the
        /// point that centres the item on the cursor is shown. Any other operation leaves the
        /// labels unchanged.
        /// </summary>
        private void CalcMouseLocationTextItem(Point point, FormatItemTextBase textItem)
        {
            int x;
            int y;
            if (m_Controller.Operation == OperationMode.Moving)
            {
                x = textItem.StartPoint.X + (point.X - m_Controller.MoveStartPoint.X);
                y = textItem.StartPoint.Y + (point.Y - m_Controller.MoveStartPoint.Y);
            }
            else if (m_Controller.Operation == OperationMode.Creating)
            {
                x = point.X - m_Controller.GetTextItemWidth(textItem) / 2;
                y = point.Y - m_Controller.GetTextItemHeight(textItem) / 2;
            }
            else
            {
                return;
            }

            if (PageSettings.DesignUnit == Unit.Milli)
            {
                CalcMouseLocationMilli(new Point(x, y));
            }
            else
            {
                CalcMouseLocationInch(new Point(x, y));
            }
        }

        /// <summary>
        /// Shows the 1-based column (10 per inch) and row (6 or 8 per inch). Example at 96 pixels
        /// per inch and 6 rows: (50, 50) gives 500 / 96 = 5 plus 1 = 6, and 300 / 96 = 3 plus 1 =
        /// 4.
        /// </summary>
        private void CalcMouseLocationInch(Point point)
        {
            int lineCount = (int)PageSettings.RowPitch == 0 ? 6 : 8;
            int x = (int)((double)point.X * 10 / (double)UnitConverter.Instance.PixelsPerInchX) + 1;
            int y = (int)((double)point.Y * (double)lineCount / UnitConverter.Instance.PixelsPerInchY)
                + 1;
            LabelX.Text = XLocation + x;
            LabelY.Text = YLocation + y;
        }

        /// <summary>
        /// The converter returns tenths of a millimetre, shown with one decimal. Example: 1234
        /// shows 123.4 and 5 shows 0.5.
        /// </summary>
        private void CalcMouseLocationMilli(Point point)
        {
            this.LabelX.Text = XLocation + string.Format("{0:##0.0}", UnitConverter.LocationXToMilliXPerTen(point.X) / 10d);
            this.LabelY.Text = YLocation + string.Format("{0:##0.0}", UnitConverter.LocationYToMilliYPerTen(point.Y) / 10d);
        }

        /// <summary>
        /// The corners are always shown in millimetres, whatever the design unit.
        /// </summary>
        private void CalcItemPosition(Point startPoint, Point endPoint)
        {
            this.LabelX1.Text =
                CaptionStartX + string.Format("{0:##0.0}", UnitConverter.LocationXToMilliXPerTen(startPoint.X) / 10d);
            this.LabelY1.Text =
                CaptionStartY + string.Format("{0:##0.0}", UnitConverter.LocationYToMilliYPerTen(startPoint.Y) / 10d);
            this.LabelX2.Text =
                CaptionEndX + string.Format("{0:##0.0}", UnitConverter.LocationXToMilliXPerTen(endPoint.X) / 10d);
            this.LabelY2.Text =
                CaptionEndY + string.Format("{0:##0.0}", UnitConverter.LocationYToMilliYPerTen(endPoint.Y) / 10d);
        }
        #endregion // CalcMouseLocation

        /// <summary>
        /// Only left releases go to the Controller; Refresh then repaints at once, so the finished
        /// create, move or resize shows before the next input.
        /// </summary>
        private void PictureBoxPaper_MouseUp(object sender, MouseEventArgs e)
        {
            if (PageSettings == null)
            {
                return;
            }

            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            m_Controller.PaperMouseUpCore(e);

            PictureBoxPaper.Refresh();
        }
        #endregion // Event

        #region IOutputMainForm メンバ

        /// <summary>
        /// ＩＭ用のＣｌｏｓｅ
        /// </summary>
        void TORMETO.ClientTemplates.OutputClients.IOutputMainForm.Close()
        {
            // Goes through Form.Close, so OnClosing's save prompt runs and can cancel the close.
            this.Close();
        }
        #endregion #region IOutputMainForm メンバ

        #region 仮 実装？
        /// <summary>
        /// Opens the output condition dialog in test-print mode; derived forms can replace this.
        /// </summary>
        protected virtual void ExecuteTestPrint()
        {
            m_Controller.ShowOutputConditionDialog(this, OutputMethodType.TestPrint);
        }

        #endregion 
        /// <summary>ステータスバーに選択中の項目名を表示します。</summary>
        /// <param name="itemName">明細のフォーマットコンボボックスの選択テキスト項目名</param>
        internal void ShowStatusText(string itemName)
        {
            // A null or empty name clears the label; any other name is shown in brackets, for
            // example 「X」が選択されています。
            if (KonStringTool.IsNullOrEmpty(itemName))
            {
                StatusLabel.Text = string.Empty;
                return;
            }
            StatusLabel.Text = string.Format("「{0}」が選択されています。", itemName);
        }

        /// <summary>デザイン時のデータの出力に使用する、レイアウトフォーマットからＳＱＬを生成を行うファクトリを作成します。</summary>
        /// <returns>明細部、下部のフォーマットからＳＱＬを生成するファクトリクラスのインスタンス</returns>
        internal virtual DesignLayoutFactoryBase CreateDesignLayoutFactory()
        {
            // The base returns null; derived forms that need a factory override this.
            return null;
        }

        /// <summary>新規レイアウト用の用紙設定を作成します。帳票ごとの画面で用紙設定クラスを返します。</summary>
        protected virtual PageSettingsBase CreatePageSettings()
        {
            // Called by ShowFormSelectDialog for a layout number with no saved row; the result is
            // used at once, so a form that reaches that path must override this and return an
            // object.
            return null;
        }

        /// <summary>保存された用紙設定行（ray_flid 0）から用紙設定を作成します。</summary>
        /// <param name="beRay">用紙設定のレイアウト行</param>
        protected virtual PageSettingsBase CreatePageSettings(BERAY beRay)
        {
            // Called by ShowFormSelectDialog for an existing layout; the result is used at once,
            // so a form that reaches that path must return an object.
            return null;
        }

        /// <summary>用紙設定ダイアログを作成します。独自のダイアログを ShowPageSettingsDialogCore で出す帳票は使いません。</summary>
        /// <param name="pageSettings">用紙設定</param>
        /// <param name="items">配置されている項目</param>
        protected virtual PageSettingDialog CreatePageSettingDialog(PageSettingsBase pageSettings, List<FormatItemBase> items)
        {
            // The dialog gets the Controller, the settings being edited and the placed items.
            return new PageSettingDialog(m_Controller, pageSettings, items);
        }

        /// <summary>項目選択で選ばれた文字項目を作成します。null を返すと何も配置しません。</summary>
        /// <param name="revNo">項目の RevNo</param>
        protected virtual FormatItemTextBase CreateFormatItemText(int revNo)
        {
            // Called by ItemSelectButtonClickCore when no placed text item has this RevNo.
            return null;
        }

        /// <summary>保存された文字項目行（ray_flid 2）から文字項目を作成します。</summary>
        /// <param name="beRay">文字項目のレイアウト行</param>
        internal virtual FormatItemTextBase CreateFormatItemText(BERAY beRay)
        {
            // Base version returns null.
            return null;
        }

        #region コマンド処理
        /// <summary>Command イベント</summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント データを格納する CommandItemEventArgs。</param>
        private void CommandManagerBase_Command(object sender, CommandItemEventArgs e)
        {
            TormetoCommandItem commandItem = e.CommandItem;

            // ファイル
            if (commandItem == this.CommandSelectForm)
            {
                this.ShowFormSelectDialog();
            }
            else if (commandItem == this.CommandFormCondition)
            {
                // With no layout, null is passed for the items. After OK the settings are
                // reapplied in full, because the paper size, rows or unit may have changed.
                if (this.ShowPageSettingDialog(this.PageSettings, this.PageSettings == null ? null : this.m_Controller.ItemsCollection) == DialogResult.OK)
                {
                    this.SetPageSettings(this.PageSettings);

                    // A single-page layout always has page 1 turned on, so its items are drawn.
                    if (this.PageSettings.PageCount == 1)
                    {
                        this.m_Controller.UsingPage[0] = true;
                    }
                    this.m_Controller.UpdateDrawText();
                    this.PictureBoxPaper.Invalidate();
                }
            }
            else if (commandItem == this.CommandCloseForm)
            {
                if (!this.SaveChanged(ConfirmMessageType.Close))
                {
                    return;
                }

                // Closing only clears the selection; InitControls then brings back the empty look.
                this.m_Controller.SelectedPageSettings = null;

                if (this.m_SelectItemForm != null)
                {
                    this.m_SelectItemForm.Visible = false;
                }

                bool existRegionName = this.Text.Contains(CallReceiver.DataAreaDisplayInfo);

                this.Text = this.m_Controller.ClientInfo.Caption;

                if (existRegionName)
                {
                    this.Text = this.Text + " - " + CallReceiver.DataAreaDisplayInfo;
                }
                this.InitControls();
            }
            else if (commandItem == this.CommandRegisterForm)
            {
                // The save result is not checked here; ModifyCore runs under a wait cursor.
                this.WaitCursorScope(
                    delegate()
                    {
                        this.m_Controller.ModifyCore();
                    });
            }
            else if (commandItem == this.CommandDeleteForm)
            {
                this.ShowFormDeleteDialog();
            }
            else if (commandItem == this.CommandCopyForm)
            {
                this.ShowFormCopyDialog();
            }
            else if (commandItem == this.CommandImport)
            {
                this.ShowDataTransferDialog(TransferType.Import);
            }
            else if (commandItem == this.CommandExport)
            {
                this.ShowDataTransferDialog(TransferType.Export);
            }
            else if (commandItem == this.CommandTestPrint)
            {
                this.ExecuteTestPrint();
            }
            else if (commandItem == this.CommandClose)
            {
                // Goes through OnClosing, so unsaved changes are offered for saving.
                this.Close();
            }
            // 項目
            else if (commandItem == this.CommandCreateTop)
            {
                this.ShowItemSelectForm(SelectItemType.Top);
            }
            else if (commandItem == this.CommandCreateMiddle)
            {
                this.ShowItemSelectForm(SelectItemType.Middle);
            }
            else if (commandItem == this.CommandCreateBottom)
            {
                this.ShowItemSelectForm(SelectItemType.Bottom);
            }
            else if (commandItem == this.CommandCreateFixText)
            {
                this.ShowItemSelectForm(SelectItemType.FixText);
            }
            else if (commandItem == this.CommandCreateLine)
            {
                // Lines, slashes, boxes and images all start placement through CreateItem with a
                // new item bound to the Controller.
                this.CreateItem(new FormatItemLine(m_Controller));
            }
            else if (commandItem == this.CommandCreateShape)
            {
                this.CreateItem(new FormatItemSlash(m_Controller));
            }
            else if (commandItem == this.CommandCreateBox)
            {
                this.CreateItem(new FormatItemBox(m_Controller));
            }
            else if (commandItem == this.CommandCreateImage)
            {
                this.CreateItem(new FormatItemImage(m_Controller));
            }
            else if (commandItem == this.CommandItemCondition)
            {
                m_Controller.ShowConditionDialog();
                PictureBoxPaper.Invalidate();
            }
            else if (commandItem == this.CommandDeleteItem)
            {
                this.DeleteItem();
            }
            else if (commandItem == this.CommandCopyItem)
            {
                this.ShowCopyItemDialog();
            }
            else if (commandItem == this.CommandUnDoAll)
            {
                this.UnDoAll();
            }
            else if (commandItem == this.CommandDrawScale)
            {
                // Toggles LinedChecked and repaints; the tool button's Checked state follows it
                // through UpdateCommandUI.
                m_Controller.LinedChecked = !m_Controller.LinedChecked;
                PictureBoxPaper.Invalidate();
            }
            else if (commandItem == this.CommandPageFirst)
            {
                // Page commands toggle the in-use flag for pages 1 to 4 (indexes 0 to 3), then
                // refresh the drawn text and repaint.
                this.m_Controller.UsingPage[0] = !this.m_Controller.UsingPage[0];
                this.m_Controller.UpdateDrawText();
                PictureBoxPaper.Invalidate();
            }
            else if (commandItem == this.CommandPageSecond)
            {
                this.m_Controller.UsingPage[1] = !this.m_Controller.UsingPage[1];
                this.m_Controller.UpdateDrawText();
                PictureBoxPaper.Invalidate();
            }
            else if (commandItem == this.CommandPageThird)
            {
                this.m_Controller.UsingPage[2] = !this.m_Controller.UsingPage[2];
                this.m_Controller.UpdateDrawText();
                PictureBoxPaper.Invalidate();
            }
            else if (commandItem == this.CommandPageFourth)
            {
                this.m_Controller.UsingPage[3] = !this.m_Controller.UsingPage[3];
                this.m_Controller.UpdateDrawText();
                PictureBoxPaper.Invalidate();
            }
            else if (commandItem == this.CommandHelpContents || commandItem == this.CommandHelpSearch || commandItem == this.CommandHelpKeyword)
            {
            }
            else if (commandItem == this.CommandMovePrevious)
            {
                // Moves the selection to the previous item and repaints to show it.
                m_Controller.MoveNextItem(false);
                PictureBoxPaper.Invalidate();
            }
            else if (commandItem == this.CommandMoveNext)
            {
                m_Controller.MoveNextItem(true);
                PictureBoxPaper.Invalidate();
            }
            else if (commandItem == this.CommandActiveMenu)
            {
                // Passes the menu request to the caller through CallReceiver.
                CallReceiver.ActivateLauncherMenu();
            }
        }


        /// <summary>UpdateCommandUI イベント</summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント データを格納する CommandItemEventArgs。</param>
        private void CommandManagerBase_UpdateCommandUI(object sender, CommandItemEventArgs e)
        {
            TormetoCommandItem commandItem = e.CommandItem;

            // 処理中
            if (m_Controller.Operation != OperationMode.None)
            {
                // While a create, move or resize is running, every command is disabled; Visible
                // and Checked keep their last values.
                commandItem.Enabled = false;
                return;
            }

            // ファイル
            if (commandItem == this.CommandSelectForm)
            {
                // Commands that need no layout (select, delete, copy, import, export, close) stay
                // enabled even when none is open.
                commandItem.Enabled = true;
                commandItem.Visible = true;
                commandItem.Checked = false;

                return;
            }

            if (commandItem == this.CommandFormCondition)
            {
                // Layout-dependent commands are enabled only while a layout is open.
                commandItem.Enabled = (PageSettings != null);
                commandItem.Visible = true;
                commandItem.Checked = false;

                return;
            }

            if (commandItem == this.CommandCloseForm)
            {
                commandItem.Enabled = PageSettings != null;
                commandItem.Visible = true;
                commandItem.Checked = false;

                return;
            }

            if (commandItem == this.CommandRegisterForm)
            {
                commandItem.Enabled = PageSettings != null;
                commandItem.Visible = true;
                commandItem.Checked = false;

                return;
            }

            if (commandItem == this.CommandDeleteForm)
            {
                commandItem.Enabled = true;
                commandItem.Visible = true;
                commandItem.Checked = false;

                return;
            }

            if (commandItem == this.CommandCopyForm)
            {
                commandItem.Enabled = true;
                commandItem.Visible = true;
                commandItem.Checked = false;

                return;
            }

            if (commandItem == this.CommandImport)
            {
                commandItem.Enabled = true;
                commandItem.Visible = true;
                commandItem.Checked = false;

                return;
            }

            if (commandItem == this.CommandExport)
            {
                commandItem.Enabled = true;
                commandItem.Visible = true;
                commandItem.Checked = false;

                return;
            }

            if (commandItem == this.CommandTestPrint)
            {
                // Test print also needs at least one placed item.
                commandItem.Enabled =
                    ((PageSettings != null) && (m_Controller.ItemsCollection.Count > 0));
                commandItem.Visible = true;
                commandItem.Checked = false;

                return;
            }

            if (commandItem == this.CommandClose)
            {
                commandItem.Enabled = true;
                commandItem.Visible = true;
                commandItem.Checked = false;

                return;
            }

            // 項目
            if (commandItem == this.CommandCreateTop)
            {
                // A create command is shown as checked while the chooser is open for its kind,
                // matching the toggle in ShowItemSelectForm.
                commandItem.Enabled = (PageSettings != null);
                commandItem.Visible = true;

                if ((m_SelectItemForm != null) && (m_SelectItemForm.Visible) &&
                    (m_SelectItemForm.SelectType == SelectItemType.Top))
                {
                    commandItem.Checked = true;

                    return;
                }

                commandItem.Checked = false;
                return;
            }

            if (commandItem == this.CommandCreateMiddle)
            {
                // Middle-part items are always allowed for HR200 and SR200, need DetailEnabled for
                // HR300, HR100, HR400, HR500 and SR100, and are hidden for C1B00; any other type
                // leaves Enabled and Visible as they were.
                switch (this.Type)
                {
                    case FormatType.HR200:
                    case FormatType.SR200:
                        commandItem.Enabled = (PageSettings != null);
                        commandItem.Visible = true;

                        break;

                    case FormatType.HR300:
                    case FormatType.HR100:
                    case FormatType.HR400:
                    case FormatType.HR500:
                    case FormatType.SR100:
                        commandItem.Enabled = (PageSettings != null) && PageSettings.DetailEnabled;
                        commandItem.Visible = true;

                        break;

                    case FormatType.C1B00:
                        commandItem.Enabled = false;
                        commandItem.Visible = false;
                        return;
                }

                if ((m_SelectItemForm != null) && (m_SelectItemForm.Visible) &&
                    (m_SelectItemForm.SelectType == SelectItemType.Middle))
                {
                    commandItem.Checked = true;

                    return;
                }

                commandItem.Checked = false;
                return;
            }

            if (commandItem == this.CommandCreateBottom)
            {
                // Bottom-part items are hidden for HR400 and C1B00, need DetailEnabled for HR200
                // and SR200, and for HR300 need OutputTotal Free, where Visible is left as it was.
                switch (this.Type)
                {
                    case FormatType.HR400:
                        commandItem.Enabled = false;
                        commandItem.Visible = false;
                        commandItem.Checked = false;
                        return;

                    case FormatType.HR200:
                    case FormatType.SR200:
                        commandItem.Enabled = (PageSettings != null) && PageSettings.DetailEnabled;
                        commandItem.Visible = true;
                        break;

                    case FormatType.HR100:
                    case FormatType.HR500:
                    case FormatType.SR100:
                        commandItem.Enabled = (PageSettings != null);
                        commandItem.Visible = true;
                        break;

                    case FormatType.HR300:
                        commandItem.Enabled = (PageSettings != null) && (PageSettings.OutputTotal == OutputTotalType.Free);
                        break;

                    case FormatType.C1B00:
                        commandItem.Enabled = false;
                        commandItem.Visible = false;
                        return;
                }

                if ((m_SelectItemForm != null) && (m_SelectItemForm.Visible) &&
                    (m_SelectItemForm.SelectType == SelectItemType.Bottom))
                {
                    commandItem.Checked = true;

                    return;
                }

                commandItem.Checked = false;
                return;
            }

            if (commandItem == this.CommandCreateFixText)
            {
                commandItem.Enabled = (PageSettings != null);
                commandItem.Visible = true;

                if ((m_SelectItemForm != null) && (m_SelectItemForm.Visible) &&
                    (m_SelectItemForm.SelectType == SelectItemType.FixText))
                {
                    commandItem.Checked = true;

                    return;
                }
                commandItem.Checked = false;
                return;
            }

            if (commandItem == this.CommandCreateLine)
            {
                // C1B00 layouts hide lines, slashes, boxes, images and item copying.
                if (this.Type == FormatType.C1B00)
                {
                    commandItem.Enabled = false;
                    commandItem.Visible = false;
                    return;
                }
                commandItem.Enabled = (PageSettings != null);
                commandItem.Visible = true;
                commandItem.Checked = false;

                return;
            }

            if (commandItem == this.CommandCreateShape)
            {
                if (this.Type == FormatType.C1B00)
                {
                    commandItem.Enabled = false;
                    commandItem.Visible = false;
                    return;
                }

                commandItem.Enabled = (PageSettings != null);
                commandItem.Visible = true;
                commandItem.Checked = false;

                return;
            }

            if (commandItem == this.CommandCreateBox)
            {
                if (this.Type == FormatType.C1B00)
                {
                    commandItem.Enabled = false;
                    commandItem.Visible = false;
                    return;
                }

                commandItem.Enabled = (PageSettings != null);
                commandItem.Visible = true;
                commandItem.Checked = false;

                return;
            }

            if (commandItem == this.CommandCreateImage)
            {
                if (this.Type == FormatType.C1B00)
                {
                    commandItem.Enabled = false;
                    commandItem.Visible = false;
                    return;
                }

                commandItem.Enabled = (PageSettings != null);
                commandItem.Visible = true;
                commandItem.Checked = false;

                return;
            }

            if (commandItem == this.CommandItemCondition)
            {
                commandItem.Enabled = (PageSettings != null) && (m_Controller.SelectedItem != null);

                commandItem.Visible = true;
                commandItem.Checked = false;

                return;
            }

            if (commandItem == this.CommandDeleteItem)
            {
                commandItem.Enabled = (PageSettings != null) && (m_Controller.SelectedItem != null);
                commandItem.Visible = true;
                commandItem.Checked = false;

                return;
            }

            if (commandItem == this.CommandCopyItem)
            {
                if (this.Type == FormatType.C1B00)
                {
                    commandItem.Enabled = false;
                    commandItem.Visible = false;
                    return;
                }

                // Only FormatItemSlash selections can be copied, matching the cast in CopyItem.
                commandItem.Enabled = (PageSettings != null) && (m_Controller.SelectedItem is FormatItemSlash);

                commandItem.Visible = true;
                commandItem.Checked = false;

                return;
            }

            if (commandItem == this.CommandUnDoAll)
            {
                commandItem.Enabled = PageSettings != null;
                commandItem.Visible = true;
                commandItem.Checked = false;

                return;
            }

            if (commandItem == this.CommandDrawScale)
            {
                commandItem.Enabled = true;
                commandItem.Visible = true;
                commandItem.Checked = m_Controller.LinedChecked;

                return;
            }


            if (commandItem == this.CommandPageFirst)
            {
                // HR300 and C1B00 have no multi-page mode: the page commands are hidden, and this
                // branch also hides the whole multi-page menu.
                if (this.Type == FormatType.HR300 || this.Type == FormatType.C1B00)
                {
                    commandItem.Enabled = false;
                    commandItem.Visible = false;
                    commandItem.Checked = false;

                    this.MenuItemMultiPage.Enabled = false;
                    this.MenuItemMultiPage.Visible = false;

                    return;
                }
                // With no layout, or a single page, page 1 is shown as checked and locked.
                if ((this.PageSettings == null) || (this.PageSettings.PageCount == 1))
                {
                    commandItem.Enabled = false;
                    commandItem.Visible = true;
                    commandItem.Checked = true;
                }
                else
                {
                    commandItem.Enabled = true;
                    commandItem.Visible = true;
                    commandItem.Checked = m_Controller.UsingPage[0];
                }

                return;
            }

            if (commandItem == this.CommandPageSecond)
            {
                if (this.Type == FormatType.HR300 || this.Type == FormatType.C1B00)
                {
                    commandItem.Enabled = false;
                    commandItem.Visible = false;
                    commandItem.Checked = false;
                    return;
                }
                // A page command is enabled only when the layout has at least that many pages, and
                // is checked only when enabled and that page is in use.
                commandItem.Enabled = (PageSettings != null) && (PageSettings.PageCount >= 2);
                commandItem.Visible = true;
                commandItem.Checked = (PageSettings != null) && commandItem.Enabled && m_Controller.UsingPage[1];

                return;
            }

            if (commandItem == this.CommandPageThird)
            {
                if (this.Type == FormatType.HR300 || this.Type == FormatType.C1B00)
                {
                    commandItem.Enabled = false;
                    commandItem.Visible = false;
                    commandItem.Checked = false;
                    return;
                }

                commandItem.Enabled = (PageSettings != null) && (PageSettings.PageCount >= 3);
                commandItem.Visible = true;
                commandItem.Checked = (PageSettings != null) && commandItem.Enabled && m_Controller.UsingPage[2];

                return;
            }

            if (commandItem == this.CommandPageFourth)
            {
                if (this.Type == FormatType.HR300 || this.Type == FormatType.C1B00)
                {
                    commandItem.Enabled = false;
                    commandItem.Visible = false;
                    commandItem.Checked = false;
                    return;
                }

                commandItem.Enabled = (PageSettings != null) && (PageSettings.PageCount >= 4);
                commandItem.Visible = true;
                commandItem.Checked = (PageSettings != null) && commandItem.Enabled && m_Controller.UsingPage[3];

                return;
            }

            if (commandItem == this.CommandHelpContents || commandItem == this.CommandHelpSearch || commandItem == this.CommandHelpKeyword)
            {
                commandItem.Enabled = true;
                commandItem.Visible = true;
                commandItem.Checked = false;

                return;
            }
            if (commandItem == this.CommandActiveMenu)
            {
                commandItem.Enabled = true;
                commandItem.Visible = true;
                commandItem.Checked = false;

                return;
            }

            if (commandItem == this.CommandColor)
            {
                // Colour is enabled for any selection except barcodes and images.
                FormatItemBarCode barCode = m_Controller.SelectedItem as FormatItemBarCode;
                FormatItemImage image = m_Controller.SelectedItem as FormatItemImage;

                commandItem.Enabled =
                    ((m_Controller.SelectedItem != null) && (barCode == null) && (image == null));
                commandItem.Visible = true;
                commandItem.Checked = false;

                return;
            }

            if (commandItem == this.CommandMovePrevious)
            {
                commandItem.Enabled = (PageSettings != null);
                commandItem.Visible = true;
                commandItem.Checked = false;

                return;
            }

            if (commandItem == this.CommandMoveNext)
            {
                commandItem.Enabled = (PageSettings != null);
                commandItem.Visible = true;
                commandItem.Checked = false;

                return;
            }
        }

        #endregion 

        public void ShowCondition()
        {

        }

        /// <summary>
        /// Leaving the paper puts the cursor back to the default shape.
        /// </summary>
        private void PictureBoxPaper_MouseLeave(object sender, EventArgs e)
        {
            //マウスが領域から出たらカーソルを既定に戻す
            this.Cursor = Cursors.Default;
        }
    }
}
