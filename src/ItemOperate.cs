/*
 * Turns a finished or in-progress mouse gesture (create, move, resize) on a print-format design
 * item into previews and coordinate changes, and opens the condition dialogs for those items. Each
 * public entry point checks the item's runtime type and hands it to a nested helper (Slash, Line,
 * Box, Image or Text). During a drag, each paint call first draws the trace stored in the item's
 * LastLocusStartPoint/LastLocusEndPoint, then draws the new trace and stores it, so consecutive
 * paint calls share state through the item. Completing an operation writes the new coordinates,
 * keeps moved items on the paper or label, puts start/end in a fixed order, and resets the stored
 * trace to Point.Empty. The dialog paths also refresh display text and keep a text item and its
 * paired upper/lower item consistent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using TORMETO.Kon;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Client.Format.C1B00;
using TORMETO.Kon.Client.Format.HR100;
using TORMETO.Kon.Client.Format.HR200;
using TORMETO.Kon.Client.Format.HR300;
using TORMETO.Kon.Client.Format.HR400;
using TORMETO.Kon.Client.Format.HR500;
using TORMETO.Kon.Client.Format.SR100;
using TORMETO.Kon.Client.Format.SR200;
using TORMETO.Kon.ClTools;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// 伝票印刷書式デザイン処理補助クラス
    /// </summary>
    static class ItemOperate
    {
        /// <summary>
        /// 操作説明にそった項目の描画を行います。
        /// </summary>
        /// <param name="item">操作対象となる項目情報</param>
        /// <param name="g">Graphicsオブジェクト</param>
        /// <param name="operationStart">操作開始時の座標</param>
        /// <param name="current">現在の座標</param>
        /// <param name="operation">操作説明</param>
        internal static void PaintItemOperating(FormatItemBase item, Graphics g, Point operationStart, Point current, OperationMode operation)
        {
            // Dispatch compares exact runtime types with ==, so a subclass of a listed type does
            // not match its parent's branch. Any type not listed here is treated as a text item.
            Type type = item.GetType();
            if (type == typeof(FormatItemSlash))
            {
                Slash.PaintSlashOperating(item as FormatItemSlash, g, operationStart, current, operation);
            }
            else if (type == typeof(FormatItemLine))
            {
                Line.PaintLineOperating(item as FormatItemLine, g, operationStart, current, operation);
            }
            else if (type == typeof(FormatItemBox) || type == typeof(FormatItemImage) || type == typeof(FormatItemBarCode))
            {
                // Images and barcodes get the same rectangle preview as boxes, although
                // CompleteOperate sends images to a separate helper.
                Box.PaintBoxOperating(item as FormatItemBox, g, operationStart, current, operation);
            }
            else
            {
                // Every remaining type, including unlisted figure types, is cast to
                // FormatItemTextBase. Text.PaintTextOperating only previews Creating and Moving.
                Text.PaintTextOperating(item as FormatItemTextBase, g, operationStart, current, operation);
            }
        }

        /// <summary>
        /// 操作説明にそった項目情報の変更を行います。
        /// </summary>
        /// <param name="item">操作対象となる項目情報</param>
        /// <param name="operationStart">操作開始時の座標</param>
        /// <param name="operationEnd">操作終了時の座標</param>
        /// <param name="operation">操作説明</param>
        internal static bool CompleteOperate(FormatItemBase item, Point operationStart, Point operationEnd, OperationMode operation)
        {
            // Returns the helper's result. False means the item was not changed, for example an
            // unhandled mode, a cancelled image choice, or a text position rejected by
            // AdjustLocation.
            bool ret = false;

            Type type = item.GetType();
            if (type == typeof(FormatItemSlash))
            {
                ret = Slash.CompleteOperate(item as FormatItemSlash, operationStart, operationEnd, operation);
            }
            else if (type == typeof(FormatItemLine))
            {
                ret = Line.CompleteOperate(item as FormatItemLine, operationStart, operationEnd, operation);
            }
            else if (type == typeof(FormatItemBox) || type == typeof(FormatItemBarCode))
            {
                // Barcodes share the box rules, but Box.CompleteMove sends them to its own
                // label-based clamp.
                ret = Box.CompleteOperate(item as FormatItemBox, operationStart, operationEnd, operation);
            }
            else if (type == typeof(FormatItemImage))
            {
                // Images have their own helper because creating one first asks the user to pick a
                // registered image.
                ret = Image.CompleteOperate(item as FormatItemImage, operationStart, operationEnd, operation);
            }
            else
            {
                ret = Text.CompleteOperate(item as FormatItemTextBase, operationStart, operationEnd, operation);
            }

            // 操作後の座標の入替えを行う。
            CheckStartAndEnd(item);

            // These resets run whether or not the helper succeeded. Clearing the stored trace
            // keeps the next paint call from drawing a trace left over from this operation.
            item.LastLocusStartPoint = Point.Empty;
            item.LastLocusEndPoint = Point.Empty;

            return ret;
        }

        /// <summary>
        /// 操作後の座標の入替えを行います。
        /// </summary>
        /// <param name="item">操作対象となる項目情報</param>
        internal static void CheckStartAndEnd(FormatItemBase item)
        {
            // Text items and any other type fall through both branches and keep their coordinates
            // as they are.
            Type type = item.GetType();
            if (type == typeof(FormatItemSlash) || type == typeof(FormatItemLine))
            {
                // Lines use the slash ordering rule: the left end becomes the start, or the top
                // end when both ends share an X.
                Slash.CheckStartAndEnd(item as FormatItemSlash);
            }
            else if (type == typeof(FormatItemBox) || type == typeof(FormatItemImage) || type == typeof(FormatItemBarCode))
            {
                // Boxes, images and barcodes are rewritten as top-left and bottom-right corners.
                Box.CheckStartAndEnd(item as FormatItemBox);
            }
        }

        /// <summary>
        /// 項目情報の条件ダイアログを表示します。
        /// </summary>
        /// <param name="item">処理対象となっている項目情報</param>
        internal static DialogResult ShowConditionDialog(FormatItemBase item)
        {
            DialogResult ret = DialogResult.None;
            // Unlike the exact-type dispatch above, `is` matches subclasses as well. An item that
            // is neither kind gets DialogResult.None and no dialog.
            if (item is FormatItemSlash)
            {
                ret = ShowFigureConditionDialog(item as FormatItemSlash);
                if (ret == DialogResult.OK)
                {
                    // The dialog may have changed the coordinates, so the start/end order is
                    // restored only when the user confirmed.
                    CheckStartAndEnd(item);
                }
            }
            else if (item is FormatItemTextBase)
            {
                ret = Text.ShowTextConditionDialog(item as FormatItemTextBase);
            }
            return ret;
        }

        /// <summary>
        /// 項目情報の条件ダイアログを表示します。
        /// </summary>
        /// <param name="item">処理対象となっている項目情報</param>
        internal static DialogResult ShowFigureConditionDialog(FormatItemSlash item)
        {
            DialogResult ret;
            // Barcode and image items get their own dialogs; every other slash-kind item uses the
            // generic slash dialog. Each dialog is owned by MainForm and disposed by the using
            // block.
            if (item is FormatItemBarCode)
            {
                using (ConditionDialogBarCode dialog = new ConditionDialogBarCode(item as FormatItemBarCode))
                {
                    // The stored trace is cleared before the modal dialog opens, so a later paint
                    // call does not draw a stale rectangle.
                    item.LastLocusStartPoint = Point.Empty;
                    item.LastLocusEndPoint = Point.Empty;
                    DialogResult dlgResult = dialog.ShowDialog(item.Controller.MainForm);
                    if (dlgResult == DialogResult.OK)
                    {
                        // After a confirmed barcode edit, the first item in ItemsCollection whose
                        // RevNo is 1 gets its text rebuilt, if that item is a text item. When
                        // there is no match, or the match is not text, nothing is refreshed.
                        FormatItemTextBase target = item.Controller.ItemsCollection.Find(text => text.RevNo == 1) as FormatItemTextBase;
                        if (target != null)
                        {
                            target.Text = ItemTools.GetDrawText(target);
                        }
                    }
                    ret = dlgResult;
                }
            }
            else if (item is FormatItemImage)
            {
                using (ConditionDialogImage dialog = new ConditionDialogImage(item as FormatItemImage))
                {
                    item.LastLocusStartPoint = Point.Empty;
                    item.LastLocusEndPoint = Point.Empty;
                    ret = dialog.ShowDialog(item.Controller.MainForm);
                }
            }
            else
            {
                using (ConditionDialogSlash dialog = new ConditionDialogSlash(item))
                {
                    item.LastLocusStartPoint = Point.Empty;
                    item.LastLocusEndPoint = Point.Empty;
                    ret = dialog.ShowDialog(item.Controller.MainForm);
                }
            }
            return ret;
        }

        /// <summary>
        /// Preview and completion for free-angle lines whose two end points can move independently.
        /// </summary>
        private static class Slash
        {
            /// <summary>
            /// 操作説明にそった項目描画を行います。
            /// </summary>
            /// <param name="item">操作対象となる項目情報</param>
            /// <param name="g">Graphicsオブジェクト</param>
            /// <param name="operationStart">操作開始時の座標</param>
            /// <param name="current">現在の座標</param>
            /// <param name="operation">操作説明</param>
            internal static void PaintSlashOperating(FormatItemSlash item, Graphics g, Point operationStart, Point current, OperationMode operation)
            {
                // Draws the trace stored by the previous paint call before anything else. After
                // CompleteOperate or a dialog, those points are Point.Empty.
                ItemPaint.Line.DrawLocusLineCore(g, item.LastLocusStartPoint, item.LastLocusEndPoint, operation);

                Point resizeStart;
                Point resizeEnd;
                switch (operation)
                {
                    case OperationMode.Creating:
                        // While creating, the trace runs straight from where the drag began to the
                        // cursor.
                        resizeStart = operationStart;
                        resizeEnd = current;
                        break;
                    case OperationMode.Moving:
                        // 移動処理の場合
                        int lenX = current.X - operationStart.X;
                        int lenY = current.Y - operationStart.Y;
                        // Both ends move by the drag offset. For example, ends (10,20)-(50,20)
                        // dragged from (100,100) to (105,90) preview at (15,10)-(55,10). The
                        // preview is not held to the paper; only CompleteMove clamps.
                        resizeStart = Point.Add(item.StartPoint, new Size(lenX, lenY));
                        resizeEnd = Point.Add(item.EndPoint, new Size(lenX, lenY));
                        break;
                    // The item decides which end stays fixed and which follows the cursor.
                    case OperationMode.Resizing:
                        // サイズ変更処理の場合
                        item.GetFixPointAndOppositPoint(out resizeStart, out resizeEnd, current);
                        break;
                    default:
                        // Any other mode returns after the first draw and leaves the stored trace
                        // points unchanged.
                        return;
                }
                ItemPaint.Line.DrawLocusLineCore(g, resizeStart, resizeEnd, operation);

                // These points are drawn first on the next call, so they must match what was just
                // drawn.
                item.LastLocusStartPoint = resizeStart;
                item.LastLocusEndPoint = resizeEnd;
            }

            /// <summary>
            /// 操作説明にそった項目情報の変更を行います。
            /// </summary>
            /// <param name="item">操作対象となる項目情報</param>
            /// <param name="operationStart">操作開始時の座標</param>
            /// <param name="operationEnd">操作終了時の座標</param>
            /// <param name="operation">操作説明</param>
            internal static bool CompleteOperate(FormatItemSlash item, Point operationStart, Point operationEnd, OperationMode operation)
            {
                // Returns false without touching the item for any mode other than the three
                // handled.
                bool ret = false;
                switch (operation)
                {
                    case OperationMode.Creating:
                        ret = CompleteCreate(item, operationEnd);
                        break;
                    case OperationMode.Resizing:
                        ret = CompleteResize(item, operationEnd);
                        break;
                    case OperationMode.Moving:
                        ret = CompleteMove(item, operationStart, operationEnd);
                        break;
                    default:
                        return false;
                }
                return ret;
            }

            private static bool CompleteCreate(FormatItemSlash item, Point operationEnd)
            {
                // Only EndPoint is written. StartPoint keeps whatever value the item already holds
                // when the drag ends.
                item.EndPoint = operationEnd;
                return true;
            }

            private static bool CompleteResize(FormatItemSlash item, Point operationEnd)
            {
                Point fixPoint;
                Point oppositPoint;
                // The same fixed/opposite split as the preview, evaluated at the release point.
                item.GetFixPointAndOppositPoint(out fixPoint, out oppositPoint, operationEnd);
                item.StartPoint = fixPoint;
                item.EndPoint = oppositPoint;
                return true;
            }

            private static bool CompleteMove(FormatItemSlash item, Point operationStart, Point operationEnd)
            {
                // Clamps the drag offset so the bounding box of both ends stays within 0 to the
                // paper width and height.
                int moveedLenX = operationEnd.X - operationStart.X;
                int moveedLenY = operationEnd.Y - operationStart.Y;

                // X方向の調整
                int leftPos = Math.Min(item.StartPoint.X, item.EndPoint.X);
                int rightPos = Math.Max(item.StartPoint.X, item.EndPoint.X);
                // Left and right are checked with else-if, so only one bound is applied. With left
                // 30, right 200, paper width 210: an offset of -50 becomes -30 (new left 0), and
                // +20 becomes +10 (new right 210).
                if (leftPos + moveedLenX < 0)
                {
                    moveedLenX = -1 * leftPos;
                }
                else if (rightPos + moveedLenX > item.Controller.PaperRectangle.Width)
                {
                    moveedLenX = item.Controller.PaperRectangle.Width - rightPos;
                }

                // Y方向の調整
                int topPos = Math.Min(item.StartPoint.Y, item.EndPoint.Y);
                int bottomPos = Math.Max(item.StartPoint.Y, item.EndPoint.Y);
                if (topPos + moveedLenY < 0)
                {
                    moveedLenY = -1 * topPos;
                }
                else if (bottomPos + moveedLenY > item.Controller.PaperRectangle.Height)
                {
                    moveedLenY = item.Controller.PaperRectangle.Height - bottomPos;
                }

                // Both ends get the same clamped offset, so the line keeps its length and angle.
                item.StartPoint = new Point(item.StartPoint.X + moveedLenX, item.StartPoint.Y + moveedLenY);
                item.EndPoint = new Point(item.EndPoint.X + moveedLenX, item.EndPoint.Y + moveedLenY);
                return true;
            }

            /// <summary>
            /// 操作後の座標の入替えを行います。
            /// </summary>
            /// <param name="item">操作対象となる項目情報</param>
            internal static void CheckStartAndEnd(FormatItemSlash item)
            {
                // Swaps the ends so the start has the smaller X, or the smaller Y when the X
                // values are equal. Start (80,10) and end (20,40) become start (20,40) and end
                // (80,10). A vertical line from (5,50) to (5,10) becomes (5,10)-(5,50).
                if (item.StartPointX > item.EndPointX || ((item.StartPointX == item.EndPointX) && (item.StartPointY > item.EndPointY)))
                {
                    int workX = item.StartPointX;
                    int workY = item.StartPointY;
                    item.StartPointX = item.EndPointX;
                    item.StartPointY = item.EndPointY;
                    item.EndPointX = workX;
                    item.EndPointY = workY;
                }
            }
        }

        /// <summary>
        /// Lines here are snapped to horizontal or vertical while they are drawn and when they are
        /// completed.
        /// </summary>
        private static class Line
        {
            /// <summary>
            /// 操作説明にそった項目描画を行います。
            /// </summary>
            /// <param name="item">操作対象となる項目情報</param>
            /// <param name="g">Graphicsオブジェクト</param>
            /// <param name="operationStart">操作開始時の座標</param>
            /// <param name="current">現在の座標</param>
            /// <param name="operation">操作説明</param>
            internal static void PaintLineOperating(FormatItemLine item, Graphics g, Point operationStart, Point current, OperationMode operation)
            {
                ItemPaint.Line.DrawLocusLineCore(g, item.LastLocusStartPoint, item.LastLocusEndPoint, operation);

                Point resizeStart;
                Point resizeEnd;
                switch (operation)
                {
                    // The preview is snapped against the drag origin, while CompleteOperate snaps
                    // against the item's StartPoint.
                    case OperationMode.Creating:
                        // 開始座標を基準に直線となるよう調整
                        AdjustPoint(operationStart, ref current);
                        resizeStart = operationStart;
                        resizeEnd = current;
                        break;
                    case OperationMode.Moving:
                        // 移動処理の場合
                        int lenX = current.X - operationStart.X;
                        int lenY = current.Y - operationStart.Y;
                        resizeStart = Point.Add(item.StartPoint, new Size(lenX, lenY));
                        resizeEnd = Point.Add(item.EndPoint, new Size(lenX, lenY));
                        break;
                    case OperationMode.Resizing:
                        // サイズ変更処理の場合
                        item.GetFixPointAndOppositPoint(out resizeStart, out resizeEnd, current);
                        break;
                    default:
                        return;
                }
                ItemPaint.Line.DrawLocusLineCore(g, resizeStart, resizeEnd, operation);

                item.LastLocusStartPoint = resizeStart;
                item.LastLocusEndPoint = resizeEnd;
            }
            
            /// <summary>
            /// 基準を固定し、直線描画を行います。
            /// </summary>
            /// <param name="standard">基準となる座標</param>
            /// <param name="current">現在の座標</param>
            private static void AdjustPoint(Point standard, ref Point current)
            {
                // Keeps the longer axis and flattens the shorter one. With standard (10,10):
                // (40,18) becomes (40,10), a horizontal line. When both distances are equal, the
                // line goes vertical: (20,20) becomes (10,20).
                if (Math.Abs(standard.X - current.X) > Math.Abs(standard.Y - current.Y))
                {
                    // X方向にながい
                    current.Y = standard.Y;
                }
                else
                {
                    // Y方向にながい
                    current.X = standard.X;
                }
            }

            /// <summary>
            /// 操作説明にそった項目情報の変更を行います。
            /// </summary>
            /// <param name="item">操作対象となる項目情報</param>
            /// <param name="operationStart">操作開始時の座標</param>
            /// <param name="operationEnd">操作終了時の座標</param>
            /// <param name="operation">操作説明</param>
            internal static bool CompleteOperate(FormatItemLine item, Point operationStart, Point operationEnd, OperationMode operation)
            {
                bool ret = false;
                switch (operation)
                {
                    case OperationMode.Creating:
                        // Snapping uses the StartPoint already stored on the item, not
                        // operationStart.
                        AdjustPoint(item.StartPoint, ref operationEnd);
                        ret = CompleteCreate(item, operationEnd);
                        break;
                    case OperationMode.Resizing:
                        // The end being dragged is snapped against the end that stays put. For any
                        // other ResizeKind the release point is used unsnapped.
                        if (item.ResizeKind == FormatItemSlash.ResizeKindLine.StartPoint)
                        {
                            AdjustPoint(item.EndPoint, ref operationEnd);
                        }
                        else if (item.ResizeKind == FormatItemSlash.ResizeKindLine.EndPoint)
                        {
                            AdjustPoint(item.StartPoint, ref operationEnd);
                        }
                        ret = CompleteResize(item, operationEnd);
                        break;
                    case OperationMode.Moving:
                        ret = CompleteMove(item, operationStart, operationEnd);
                        break;
                    default:
                        return false;
                }
                return ret;
            }

            private static bool CompleteCreate(FormatItemLine item, Point operationEnd)
            {
                item.EndPoint = operationEnd;
                return true;
            }

            private static bool CompleteResize(FormatItemLine item, Point operationEnd)
            {
                Point fixPoint;
                Point oppositPoint;
                item.GetFixPointAndOppositPoint(out fixPoint, out oppositPoint, operationEnd);
                item.StartPoint = fixPoint;
                item.EndPoint = oppositPoint;
                return true;
            }

            private static bool CompleteMove(FormatItemLine item, Point operationStart, Point operationEnd)
            {
                int moveedLenX = operationEnd.X - operationStart.X;
                int moveedLenY = operationEnd.Y - operationStart.Y;

                // X方向の調整
                int leftPos = Math.Min(item.StartPoint.X, item.EndPoint.X);
                int rightPos = Math.Max(item.StartPoint.X, item.EndPoint.X);
                // Here the right bound is checked first and the left bound second, without else.
                // If the line is wider than the paper, the left clamp wins and the line ends up
                // pinned at X 0. The vertical checks below follow the same order.
                if (rightPos + moveedLenX > item.Controller.PaperRectangle.Width)
                {
                    moveedLenX = item.Controller.PaperRectangle.Width - rightPos;
                }
                if (leftPos + moveedLenX < 0)
                {
                    moveedLenX = -1 * leftPos;
                }

                // Y方向の調査
                int topPos = Math.Min(item.StartPoint.Y, item.EndPoint.Y);
                int bottomPos = Math.Max(item.StartPoint.Y, item.EndPoint.Y);
                if (bottomPos + moveedLenY > item.Controller.PaperRectangle.Height)
                {
                    moveedLenY = item.Controller.PaperRectangle.Height - bottomPos;
                }
                if (topPos + moveedLenY < 0)
                {
                    moveedLenY = -1 * topPos;
                }

                // Moving does not re-snap the line; both ends shift by the same clamped offset, so
                // a straight line stays straight.
                item.StartPoint = new Point(item.StartPoint.X + moveedLenX, item.StartPoint.Y + moveedLenY);
                item.EndPoint = new Point(item.EndPoint.X + moveedLenX, item.EndPoint.Y + moveedLenY);
                return true;
            }
        }

        /// <summary>
        /// Rectangle preview and completion, used for boxes and barcodes, and for the image
        /// preview.
        /// </summary>
        private static class Box
        {
            /// <summary>
            /// 操作説明にそった項目描画を行います。
            /// </summary>
            /// <param name="item">操作対象となる項目情報</param>
            /// <param name="g">Graphicsオブジェクト</param>
            /// <param name="operationStart">操作開始時の座標</param>
            /// <param name="current">現在の座標</param>
            /// <param name="operation">操作説明</param>
            internal static void PaintBoxOperating(FormatItemBox item, Graphics g, Point operationStart, Point current, OperationMode operation)
            {
                ItemPaint.Box.DrawLocusRectangleCore(g, item.LastLocusStartPoint, item.LastLocusEndPoint, operation);

                Point resizeStart;
                Point resizeEnd;
                switch (operation)
                {
                    case OperationMode.Creating:
                        // The creation anchor is the item's current StartPoint, not operationStart
                        // as in the slash helper.
                        resizeStart = item.StartPoint;
                        resizeEnd = current;
                        break;
                    case OperationMode.Resizing:
                        item.GetFixPointAndOppositPoint(out resizeStart, out resizeEnd, current);
                        break;
                    case OperationMode.Moving:
                        int lenX = current.X - operationStart.X;
                        int lenY = current.Y - operationStart.Y;
                        // The corners are taken from LeftTop/RightBottom instead of
                        // StartPoint/EndPoint, so the preview stays an ordered rectangle whatever
                        // order the ends are stored in.
                        resizeStart = Point.Add(item.LeftTop, new Size(lenX, lenY));
                        resizeEnd = Point.Add(item.RightBottom, new Size(lenX, lenY));
                        break;
                    default:
                        return;
                }
                ItemPaint.Box.DrawLocusRectangleCore(g, resizeStart, resizeEnd, operation);

                item.LastLocusStartPoint = resizeStart;
                item.LastLocusEndPoint = resizeEnd;
            }

            /// <summary>
            /// 操作説明にそった項目情報の変更を行います。
            /// </summary>
            /// <param name="item">操作対象となる項目情報</param>
            /// <param name="operationStart">操作開始時の座標</param>
            /// <param name="operationEnd">操作終了時の座標</param>
            /// <param name="operation">操作説明</param>
            internal static bool CompleteOperate(FormatItemBox item, Point operationStart, Point operationEnd, OperationMode operation)
            {
                bool ret = false;
                switch (operation)
                {
                    case OperationMode.Creating:
                        ret = CompleteCreate(item, operationEnd);
                        break;
                    case OperationMode.Resizing:
                        ret = CompleteResize(item, operationEnd);
                        break;
                    case OperationMode.Moving:
                        ret = CompleteMove(item, operationStart, operationEnd);
                        break;
                    default:
                        return false;
                }
                return ret;
            }

            private static bool CompleteCreate(FormatItemBox item, Point operationEnd)
            {
                item.EndPoint = operationEnd;
                return true;
            }

            private static bool CompleteResize(FormatItemBox item, Point operationEnd)
            {
                Point fixPoint;
                Point oppositPoint;
                item.GetFixPointAndOppositPoint(out fixPoint, out oppositPoint, operationEnd);
                item.StartPoint = fixPoint;
                item.EndPoint = oppositPoint;
                return true;
            }

            private static bool CompleteMove(FormatItemBox item, Point operationStart, Point operationEnd)
            {
                // Barcodes are measured against the label size in their own units, so they use a
                // separate clamp.
                if (item is FormatItemBarCode)
                {
                    return CompleteMoveBarcode(item as FormatItemBarCode, operationStart, operationEnd);
                }
                int moveedLenX = operationEnd.X - operationStart.X;
                int moveedLenY = operationEnd.Y - operationStart.Y;

                // X方向の調整
                int leftPos = Math.Min(item.StartPoint.X, item.EndPoint.X);
                int rightPos = Math.Max(item.StartPoint.X, item.EndPoint.X);
                // Right bound first, then left, so an item wider than the paper is pinned at 0.
                // Bottom and top follow the same order.
                if (rightPos + moveedLenX > item.Controller.PaperRectangle.Width)
                {
                    moveedLenX = item.Controller.PaperRectangle.Width - rightPos;
                }
                if (leftPos + moveedLenX < 0)
                {
                    moveedLenX = -1 * leftPos;
                }

                // Y方向の調整
                int topPos = Math.Min(item.StartPoint.Y, item.EndPoint.Y);
                int bottomPos = Math.Max(item.StartPoint.Y, item.EndPoint.Y);
                if (bottomPos + moveedLenY > item.Controller.PaperRectangle.Height)
                {
                    moveedLenY = item.Controller.PaperRectangle.Height - bottomPos;
                }
                if (topPos + moveedLenY < 0)
                {
                    moveedLenY = -1 * topPos;
                }

                item.StartPoint = new Point(item.StartPoint.X + moveedLenX, item.StartPoint.Y + moveedLenY);
                item.EndPoint = new Point(item.EndPoint.X + moveedLenX, item.EndPoint.Y + moveedLenY);
                return true;
            }

            private static bool CompleteMoveBarcode(FormatItemBarCode item, Point operationStart, Point operationEnd)
            {
                // The pixel offset is turned into millimetres, then multiplied by 10 and truncated
                // to an int. This puts it in the same tenth-of-millimetre units the code compares
                // with LabelWidth and LabelHeight, so a 2.54 mm drag becomes 25. The item's
                // StartPointX/EndPointX values are shifted in those same units.
                PageSettingsBarCode paperSettingsBarCode = item.Controller.ModifiedPaperSettings as PageSettingsBarCode;

                // X方向・Y方向移動量
                int movedLenX = (int)(UnitConverter.Instance.PixelToMilli(operationEnd.X - operationStart.X) * 10);
                int movedLenY = (int)(UnitConverter.Instance.PixelToMilli(operationEnd.Y - operationStart.Y) * 10);

                // X方向の調整
                int leftPos = Math.Min(item.StartPointX, item.EndPointX);
                int rightPos = Math.Max(item.StartPointX, item.EndPointX);
                // Right and bottom are clamped to the label's edge first, then left and top to 0.
                // For example, with LabelWidth 500, right 480, left 100 and an offset of +40: the
                // offset becomes 20, giving left 120 and right 500.
                if (rightPos + movedLenX > paperSettingsBarCode.LabelWidth)
                {
                    movedLenX = paperSettingsBarCode.LabelWidth - rightPos;
                }
                if (leftPos + movedLenX < 0)
                {
                    movedLenX = -1 * leftPos;
                }

                // Y方向の調整
                int topPos = Math.Min(item.StartPointY, item.EndPointY);
                int bottomPos = Math.Max(item.StartPointY, item.EndPointY);
                if (bottomPos + movedLenY > paperSettingsBarCode.LabelHeight)
                {
                    movedLenY = paperSettingsBarCode.LabelHeight - bottomPos;
                }
                if (topPos + movedLenY < 0)
                {
                    movedLenY = -1 * topPos;
                }

                // The integer properties are updated directly instead of going through the Point
                // properties used in pixel space.
                item.StartPointX += movedLenX;
                item.EndPointX += movedLenX;
                item.StartPointY += movedLenY;
                item.EndPointY += movedLenY;
                return true;
            }

            /// <summary>
            /// 操作後の座標の入替えを行います。
            /// </summary>
            /// <param name="item">操作対象となる項目情報</param>
            internal static void CheckStartAndEnd(FormatItemBox item)
            {
                // Rebuilds the corners from the minimum and maximum of each axis, which can
                // recombine values from different ends. Start (10,80) and end (50,20) become start
                // (10,20) and end (50,80).
                int minX = Math.Min(item.StartPointX, item.EndPointX);
                int minY = Math.Min(item.StartPointY, item.EndPointY);
                int maxX = Math.Max(item.StartPointX, item.EndPointX);
                int maxY = Math.Max(item.StartPointY, item.EndPointY);

                item.StartPointX = minX;
                item.StartPointY = minY;
                item.EndPointX = maxX;
                item.EndPointY = maxY;
            }
        }

        /// <summary>
        /// Image items resize and move like boxes, but creation succeeds only after a registered
        /// image is chosen.
        /// </summary>
        private static class Image
        {
            /// <summary>
            /// 操作説明にそった項目情報の変更を行います。
            /// </summary>
            /// <param name="item">操作対象となる項目情報</param>
            /// <param name="operationStart">操作開始時の座標</param>
            /// <param name="operationEnd">操作終了時の座標</param>
            /// <param name="operation">操作説明</param>
            internal static bool CompleteOperate(FormatItemImage item, Point operationStart, Point operationEnd, OperationMode operation)
            {
                bool ret = false;
                switch (operation)
                {
                    case OperationMode.Creating:
                        ret = CompleteCreate(item, operationEnd);
                        break;
                    case OperationMode.Resizing:
                        ret = CompleteResize(item, operationEnd);
                        break;
                    case OperationMode.Moving:
                        ret = CompleteMove(item, operationStart, operationEnd);
                        break;
                    default:
                        return false;
                }
                return ret;
            }

            private static bool CompleteCreate(FormatItemImage item, Point operationEnd)
            {
                // The dialog gets the controller's image list and client info. The chosen image's
                // id is stored before the item's end point is set.
                using (ImageRegisterDialog dialog = new ImageRegisterDialog(item.Controller.ImageList, item.Controller.ClientInfo))
                {
                    // 画像編集ダイアログ表示中はメイン画面の非アクティブ化を許容しない
                    item.Controller.RestrictFormDeactive = true;
                    // RestrictFormDeactive is set back to false on both the cancel path and the
                    // confirm path before either can return.
                    if (dialog.ShowDialog(item.Controller.MainForm) != DialogResult.OK)
                    {
                        item.Controller.RestrictFormDeactive = false;
                        return false;
                    }

                    BEIMAGE img = dialog.SelectedBEImage;
                    item.Controller.RestrictFormDeactive = false;

                    // Confirming with no image selected also fails. In that case, as with cancel,
                    // EndPoint and ImageId are left unchanged.
                    if (img == null)
                    {
                        return false;
                    }
                    item.ImageId = img.image_id;
                }

                // Runs only after an image id was stored, so a created image always carries one.
                item.EndPoint = operationEnd;
                return true;
            }

            private static bool CompleteResize(FormatItemImage item, Point operationEnd)
            {
                Point fixPoint;
                Point oppositPoint;
                item.GetFixPointAndOppositPoint(out fixPoint, out oppositPoint, operationEnd);
                item.StartPoint = fixPoint;
                item.EndPoint = oppositPoint;
                return true;
            }

            private static bool CompleteMove(FormatItemImage item, Point operationStart, Point operationEnd)
            {
                int moveedLenX = operationEnd.X - operationStart.X;
                int moveedLenY = operationEnd.Y - operationStart.Y;

                // X方向の調整
                int leftPos = Math.Min(item.StartPoint.X, item.EndPoint.X);
                int rightPos = Math.Max(item.StartPoint.X, item.EndPoint.X);
                // The same right-then-left and bottom-then-top clamp as Box.CompleteMove, against
                // the paper rectangle in pixels.
                if (rightPos + moveedLenX > item.Controller.PaperRectangle.Width)
                {
                    moveedLenX = item.Controller.PaperRectangle.Width - rightPos;
                }
                if (leftPos + moveedLenX < 0)
                {
                    moveedLenX = -1 * leftPos;
                }

                // Y方向の調整
                int topPos = Math.Min(item.StartPoint.Y, item.EndPoint.Y);
                int bottomPos = Math.Max(item.StartPoint.Y, item.EndPoint.Y);
                if (bottomPos + moveedLenY > item.Controller.PaperRectangle.Height)
                {
                    moveedLenY = item.Controller.PaperRectangle.Height - bottomPos;
                }
                if (topPos + moveedLenY < 0)
                {
                    moveedLenY = -1 * topPos;
                }

                item.StartPoint = new Point(item.StartPoint.X + moveedLenX, item.StartPoint.Y + moveedLenY);
                item.EndPoint = new Point(item.EndPoint.X + moveedLenX, item.EndPoint.Y + moveedLenY);
                return true;
            }
        }

        /// <summary>
        /// Text items have a size set by the controller and the row count, so they are only placed
        /// or moved, never resized here.
        /// </summary>
        private static class Text
        {
            /// <summary>
            /// 操作説明にそった項目描画を行います。
            /// </summary>
            /// <param name="item">操作対象となる項目情報</param>
            /// <param name="g">Graphicsオブジェクト</param>
            /// <param name="operationStart">操作開始時の座標</param>
            /// <param name="current">現在の座標</param>
            /// <param name="operation">操作説明</param>
            internal static void PaintTextOperating(FormatItemTextBase item, Graphics g, Point operationStart, Point current, OperationMode operation)
            {
                // This rectangle trace takes no OperationMode, unlike the figure traces.
                ItemPaint.Text.DrawLocusRectangleCore(g, item.LastLocusStartPoint, item.LastLocusEndPoint);

                Point resizeStart;
                Point resizeEnd;
                switch (operation)
                {
                    case OperationMode.Creating:
                        // The cursor marks the centre of a single row. With width 100, row height
                        // 20 and cursor (200,150), the start is (150,140).
                        resizeStart = Point.Subtract(current, new Size(item.Controller.GetTextItemWidth(item) / 2, item.Controller.GetTextItemHeight(item) / 2));
                        break;
                    case OperationMode.Moving:
                        resizeStart = Point.Add(item.StartPoint, new Size(current.X - operationStart.X, current.Y - operationStart.Y));
                        break;
                    // Resizing and every other mode end here, after only the previous trace has
                    // been drawn.
                    default:
                        return;
                }
                int width = item.Controller.GetTextItemWidth(item);
                int height = item.Controller.GetTextItemHeight(item);
                int rowCount = ItemTools.GetRowCount(item);
                // The rectangle spans every row. Continuing the example with 3 rows, the end is
                // (250,200), so the rectangle reaches below the centring row.
                resizeEnd = Point.Add(resizeStart, new Size(width, height * rowCount));
                ItemPaint.Text.DrawLocusRectangleCore(g, resizeStart, resizeEnd);

                item.LastLocusStartPoint = resizeStart;
                item.LastLocusEndPoint = resizeEnd;
            }

            /// <summary>
            /// 操作説明にそった項目情報の変更を行います。
            /// </summary>
            /// <param name="item">操作対象となる項目情報</param>
            /// <param name="operationStart">操作開始時の座標</param>
            /// <param name="operationEnd">操作終了時の座標</param>
            /// <param name="operation">操作説明</param>
            internal static bool CompleteOperate(FormatItemTextBase item, Point operationStart, Point operationEnd, OperationMode operation)
            {
                // Resizing is not handled for text and returns false.
                bool ret = false;
                switch (operation)
                {
                    case OperationMode.Creating:
                        ret = CompleteCreate(item, operationEnd);
                        break;
                    case OperationMode.Moving:
                        ret = CompleteMove(item, operationStart, operationEnd);
                        break;
                    default:
                        return false;
                }
                return ret;
            }

            private static bool CompleteCreate(FormatItemTextBase item, Point operationEnd)
            {
                // Uses the same centring on the release point as the preview, so the item lands
                // where its trace was drawn.
                int leftPos = operationEnd.X - item.Controller.GetTextItemWidth(item) / 2;
                int topPos = operationEnd.Y - item.Controller.GetTextItemHeight(item) / 2;
                // A rejected position, which only happens for detail items outside the
                // controller's allowed range, leaves the item unplaced and reports failure.
                if (!AdjustLocation(item, ref leftPos, ref topPos))
                {
                    return false;
                }
                item.StartPoint = new Point(leftPos, topPos);

                // For four module types, one specific detail item also moves related title records
                // to its new X. The other module types skip this step.
                FormatType moduleType = ItemTools.GetModuleType(item);
                if (moduleType == FormatType.HR300)
                {
                    // 見積書の場合：追加の項目については、タイトルと同じになる様にする
                    SetTitleRecordLocationMitsumori(item as FormatItemTextMitsumori);
                }
                else if (moduleType == FormatType.HR100)
                {
                    SetTitleRecordLocationNouhin(item as FormatItemTextNouhin);
                }
                else if (moduleType == FormatType.HR500)
                {
                    SetTitleRecordLocationJutyu(item as FormatItemTextJutyu);
                }
                else if (moduleType == FormatType.SR100)
                {
                    SetTitleRecordLocationTyumon(item as FormatItemTextTyumon);
                }
                return true;
            }

            private static void SetTitleRecordLocationMitsumori(FormatItemTextMitsumori item)
            {
                // The `as` cast in the caller yields null when the item is not of this module's
                // type, and then nothing is synced.
                if (item == null)
                {
                    return;
                }

                // Six title records are given this item's X, so they print in line with it
                // horizontally.
                if (item.ItemType == MitsumoriItemType.Detail && item.GetItemRevNo() == 102)
                {
                    // 見積書の追加内容行：タイトルの位置と合わせる
                    ItemTools.TitleRecord.Mitsumori.GetTitleRecord(item, TitleRecordKind.SubTotal).PrintLocationX = item.StartPointX;
                    ItemTools.TitleRecord.Mitsumori.GetTitleRecord(item, TitleRecordKind.Yohaku).PrintLocationX = item.StartPointX;
                    ItemTools.TitleRecord.Mitsumori.GetTitleRecord(item, TitleRecordKind.Zeiritsu).PrintLocationX = item.StartPointX;
                    ItemTools.TitleRecord.Mitsumori.GetTitleRecord(item, TitleRecordKind.ZeinukiTotal).PrintLocationX = item.StartPointX;
                    ItemTools.TitleRecord.Mitsumori.GetTitleRecord(item, TitleRecordKind.ShouhizeiTotal).PrintLocationX = item.StartPointX;
                    ItemTools.TitleRecord.Mitsumori.GetTitleRecord(item, TitleRecordKind.Total).PrintLocationX = item.StartPointX;
                }
            }

            private static void SetTitleRecordLocationNouhin(FormatItemTextNouhin item)
            {
                if (item == null)
                {
                    return;
                }

                // Only the X of the single title record is synced; its Y is left as it was.
                if (item.ItemType == NouhinItemType.Detail && item.GetItemRevNo() == 101)
                {
                    ItemTools.TitleRecord.NohinJuchuChumon.GetTitleRecord(item).PrintLocationX = item.StartPointX;
                }
            }

            private static void SetTitleRecordLocationJutyu(FormatItemTextJutyu item)
            {
                if (item == null)
                {
                    return;
                }

                if (item.ItemType == JutyuItemType.Detail && item.GetItemRevNo() == 101)
                {
                    ItemTools.TitleRecord.NohinJuchuChumon.GetTitleRecord(item).PrintLocationX = item.StartPointX;
                }
            }

            private static void SetTitleRecordLocationTyumon(FormatItemTextTyumon item)
            {
                if (item == null)
                {
                    return;
                }

                if (item.ItemType == TyumonItemType.Detail && item.GetItemRevNo() == 102)
                {
                    ItemTools.TitleRecord.NohinJuchuChumon.GetTitleRecord(item).PrintLocationX = item.StartPointX;
                }
            }

            /// <summary>
            /// Applies the drag offset to StartPoint and lets AdjustLocation clamp the result.
            /// </summary>
            private static bool CompleteMove(FormatItemTextBase item, Point operationStart, Point operationEnd)
            {
                int moveedLenX = operationEnd.X - operationStart.X;
                int moveedLenY = operationEnd.Y - operationStart.Y;
                int writeX = item.StartPoint.X + moveedLenX;
                int writeY = item.StartPoint.Y + moveedLenY;
                if (AdjustLocation(item, ref writeX, ref writeY))
                {
                    item.StartPoint = new Point(writeX, writeY);
                }
                // Returns true even when AdjustLocation rejected the position and StartPoint kept
                // its old value.
                return true;
            }

            /// <summary>
            /// 位置の調整を行います。
            /// </summary>
            /// <param name="item">処理対象となっている項目情報</param>
            internal static bool AdjustLocation(FormatItemTextBase item, ref int left, ref int top)
            {
                // Only the exact barcode text type uses the label-based clamp. It skips the
                // detail-range check and ignores row count.
                if (item.GetType() == typeof(FormatItemTextBarCode))
                {
                    return AdjustLocationBarcodeText(item as FormatItemTextBarCode, ref left, ref top);
                }
                if (item.IsDetailItem)
                {
                    // For detail items the controller decides whether the top pixel lies in the
                    // allowed detail band. Outside it, nothing is clamped and left/top are left
                    // unchanged.
                    if (!item.Controller.IsDetailEnableRangePixel(top))
                    {
                        return false;
                    }
                }

                // The width limit is a fixed 15 inches (21,600 twips at 1,440 per inch), whatever
                // the paper settings say.
                double paperMaxSizeWidth = UnitConverter.Instance.InchToTwips(15);
                double paperMaxSizeHeight;
                // In millimetre designs RowCount is divided by 10 to get millimetres. Otherwise
                // RowCount divided by the item's row pitch gives the height in inches.
                if (item.Controller.ModifiedPaperSettings.DesignUnit == Unit.Milli)
                {
                    paperMaxSizeHeight = UnitConverter.Instance.MilliToTwips(item.Controller.ModifiedPaperSettings.RowCount / 10);
                }
                else
                {
                    paperMaxSizeHeight = UnitConverter.Instance.InchToTwips(item.Controller.ModifiedPaperSettings.RowCount / item.RowPitchValue);
                }

                double leftPos = UnitConverter.Instance.PixelsToTwipsX(left);
                double topPos = UnitConverter.Instance.PixelsToTwipsY(top);
                int rowCount = ItemTools.GetRowCount(item);
                double width = UnitConverter.Instance.PixelsToTwipsX(item.Controller.GetTextItemWidth(item));
                // Like the preview, the checked height covers every row of the item.
                double height = UnitConverter.Instance.PixelsToTwipsY(item.Controller.GetTextItemHeight(item)) * rowCount;

                // The far edge is clamped first and the near edge second, so an item larger than
                // the limit is placed at 0. Example: with the limit at 21,600 twips, width 2,000
                // and left 20,000, left becomes 19,600.
                if (leftPos + width > paperMaxSizeWidth)
                {
                    leftPos = paperMaxSizeWidth - width;
                }
                if (leftPos < 0)
                {
                    leftPos = 0;
                }

                if (topPos + height > paperMaxSizeHeight)
                {
                    topPos = paperMaxSizeHeight - height;
                }
                if (topPos < 0)
                {
                    topPos = 0;
                }

                // Converting back truncates toward zero, so the returned pixel can differ by a
                // fraction from the twip value that was clamped.
                left = (int)UnitConverter.Instance.TwipsToPixelsX(leftPos);
                top = (int)UnitConverter.Instance.TwipsToPixelsY(topPos);

                return true;
            }

            internal static bool AdjustLocationBarcodeText(FormatItemTextBarCode item, ref int left, ref int top)
            {
                PageSettingsBarCode paperSettingsBarCode = item.Controller.ModifiedPaperSettings as PageSettingsBarCode;

                // LabelWidth and LabelHeight are divided by 10.0 to get millimetres, matching the
                // tenth-of-millimetre units used by CompleteMoveBarcode.
                double paperMaxSizeWidth = UnitConverter.Instance.MilliToTwips(paperSettingsBarCode.LabelWidth / 10.0);
                double paperMaxSizeHeight = UnitConverter.Instance.MilliToTwips(paperSettingsBarCode.LabelHeight / 10.0);

                double leftPos = UnitConverter.Instance.PixelsToTwipsX(left);
                double topPos = UnitConverter.Instance.PixelsToTwipsY(top);
                double width = UnitConverter.Instance.PixelsToTwipsX(item.Controller.GetTextItemWidth(item));
                // Only one row height is used here, unlike AdjustLocation.
                double height = UnitConverter.Instance.PixelsToTwipsY(item.Controller.GetTextItemHeight(item));

                // The same clamp order as AdjustLocation: far edge first, then 0, so an oversized
                // text is pinned at the label's left or top edge.
                if (leftPos + width > paperMaxSizeWidth)
                {
                    leftPos = paperMaxSizeWidth - width;
                }
                if (leftPos < 0)
                {
                    leftPos = 0;
                }

                if (topPos + height > paperMaxSizeHeight)
                {
                    topPos = paperMaxSizeHeight - height;
                }
                if (topPos < 0)
                {
                    topPos = 0;
                }

                left = (int)UnitConverter.Instance.TwipsToPixelsX(leftPos);
                top = (int)UnitConverter.Instance.TwipsToPixelsY(topPos);

                return true;
            }

            /// <summary>
            /// 項目情報の条件ダイアログを表示します。
            /// </summary>
            /// <param name="item">処理対象となっている項目情報</param>
            internal static DialogResult ShowTextConditionDialog(FormatItemTextBase item)
            {
                // The item is routed by its module type. A type with no case leaves the result as
                // DialogResult.None, and no dialog is shown.
                DialogResult ret = DialogResult.None;
                switch (ItemTools.GetModuleType(item))
                {
                    case FormatType.HR100:
                        ret = ShowTextConditionDialogNouhin(item as FormatItemTextNouhin);
                        break;
                    case FormatType.HR200:
                        ret = ShowTextConditionDialogSeikyu(item as FormatItemTextSeikyu);
                        break;
                    case FormatType.HR300:
                        ret = ShowTextConditionDialogMitsumori(item as FormatItemTextMitsumori);
                        break;
                    case FormatType.HR400:
                        ret = ShowTextConditionDialogOkuri(item as FormatItemTextOkuri);
                        break;
                    case FormatType.HR500:
                        ret = ShowTextConditionDialogJutyu(item as FormatItemTextJutyu);
                        break;
                    case FormatType.SR100:
                        ret = ShowTextConditionDialogTyumon(item as FormatItemTextTyumon);
                        break;
                    case FormatType.SR200:
                        ret = ShowTextConditionDialogShiharai(item as FormatItemTextShiharai);
                        break;
                    case FormatType.C1B00:
                        ret = ShowTextConditionDialogBarcode(item as FormatItemTextBarCode);
                        break;
                }
                // The item's display text is rebuilt only after a confirmed dialog; the pair
                // handlers below refresh the pair's text themselves.
                if (ret == DialogResult.OK)
                {
                    item.Text = ItemTools.GetDrawText(item);
                }
                // The stored trace is cleared whatever the dialog result, so the next drag does
                // not redraw a rectangle from before the dialog.
                item.LastLocusStartPoint = Point.Empty;
                item.LastLocusEndPoint = Point.Empty;
                return ret;
            }

            private static DialogResult ShowTextConditionDialogNouhin(FormatItemTextNouhin item)
            {
                FormatItemTextNouhin pairItem = null;
                // A paired item is looked up by RevNo: the next item when this one has a lower
                // item, otherwise the previous one. Without a pair, the dialog gets null.
                if (item.HasPairItem)
                {
                    if (item.HasBottomItem)
                    {
                        pairItem = item.GetNext(item.RevNo) as FormatItemTextNouhin;
                    }
                    else
                    {
                        pairItem = item.GetPrevious(item.RevNo) as FormatItemTextNouhin;
                    }
                }

                // Title-record data is passed only to items that use title records; otherwise the
                // dialog receives null.
                var titleData = item.UseTitleRecord ? item.Controller.TitleRecordData : null;
                return ShowTextConditionDialogNouhinCore(item, pairItem, titleData);
            }

            private static DialogResult ShowTextConditionDialogNouhinCore(FormatItemTextNouhin item, FormatItemTextNouhin pairItem, TitleRecordData titleController)
            {
                using (ConditionDialogTextNouhin dialog = new ConditionDialogTextNouhin(item, pairItem, titleController))
                {
                    DialogResult ret = dialog.ShowDialog(item.Controller.MainForm);
                    // Pair updates happen only after a confirmed dialog, and only when a pair
                    // exists.
                    if (ret == DialogResult.OK && pairItem != null)
                    {
                        // 下段項目がある場合、上段項目の印刷条件によって下段項目を削除
                        if (item.HasBottomItem && item.PrintCondition1 == 0)
                        {
                            // 下段項目を削除
                            item.Controller.ItemsCollection.Remove(pairItem);
                            // When the upper item's PrintCondition1 is 0, its lower item is
                            // removed from ItemsCollection and PrintCondition3 is reset to 0.
                            item.PrintCondition3 = 0;
                        }
                        else if (item.ItemType == NouhinItemType.Detail)
                        {
                            // 上段項目で改行に印刷条件が変更された場合、既存下段項目の上段改行に印刷条件を入れ替え
                            switch ((NouhinItemDetail)item.GetItemRevNo())
                            {
                                // For upper-row detail items, the upper item's PrintCondition3 is
                                // copied into the lower item's PrintCondition1.
                                case NouhinItemDetail.ProductName:
                                case NouhinItemDetail.SerialNumber:
                                case NouhinItemDetail.ProductName2:
                                    pairItem.PrintCondition1 = item.PrintCondition3;
                                    break;
                                // For lower-row detail items the copy runs the other way:
                                // PrintCondition1 goes into the upper item's PrintCondition3. This
                                // keeps the two conditions equal in both directions.
                                case NouhinItemDetail.ProductNameBottom:
                                case NouhinItemDetail.SerialNumberBottom:
                                case NouhinItemDetail.ProductName2Bottom:
                                    pairItem.PrintCondition3 = item.PrintCondition1;
                                    break;
                            }
                        }

                        // The pair's text is rebuilt in every branch, including right after it was
                        // removed from the collection.
                        pairItem.Text = ItemTools.GetDrawText(pairItem);
                    }
                    return ret;
                }
            }

            /// <summary>
            /// This type has no pair handling; only the dialog result is returned.
            /// </summary>
            private static DialogResult ShowTextConditionDialogSeikyu(FormatItemTextSeikyu item)
            {
                var titleData = item.UseTitleRecord ? item.Controller.TitleRecordData : null;
                using (ConditionDialogTextSeikyu dialog = new ConditionDialogTextSeikyu(item, titleData))
                {
                    return dialog.ShowDialog(item.Controller.MainForm);
                }
            }

            private static DialogResult ShowTextConditionDialogMitsumori(FormatItemTextMitsumori item)
            {
                FormatItemTextMitsumori pairItem = null;
                // The pair lookup follows the same rule as the Nouhin handler.
                if (item.HasPairItem)
                {
                    if (item.HasBottomItem)
                    {
                        pairItem = item.GetNext(item.RevNo) as FormatItemTextMitsumori;
                    }
                    else
                    {
                        pairItem = item.GetPrevious(item.RevNo) as FormatItemTextMitsumori;
                    }
                }

                var titleData = item.UseTitleRecord ? item.Controller.TitleRecordData : null;
                return ShowTextConditionDialogMitsumoriCore(item, pairItem, titleData);
            }

            private static DialogResult ShowTextConditionDialogMitsumoriCore(FormatItemTextMitsumori item, FormatItemTextMitsumori pairItem, TitleRecordData titleController)
            {
                using (ConditionDialogTextMitsumori dialog = new ConditionDialogTextMitsumori(item, pairItem, titleController))
                {
                    DialogResult ret = dialog.ShowDialog(item.Controller.MainForm);
                    // The removal and mirroring rules are the same as for Nouhin, using this
                    // module's detail enum.
                    if (ret == DialogResult.OK && pairItem != null)
                    {
                        // 下段項目がある場合、上段項目の印刷条件によって下段項目を削除
                        if (item.HasBottomItem && item.PrintCondition1 == 0)
                        {
                            // 下段項目を削除
                            item.Controller.ItemsCollection.Remove(pairItem);
                            item.PrintCondition3 = 0;
                        }
                        else if (item.ItemType == MitsumoriItemType.Detail)
                        {
                            // 上段項目で改行に印刷条件が変更された場合、既存下段項目の上段改行に印刷条件を入れ替え
                            switch ((MitsumoriItemDetail)item.GetItemRevNo())
                            {
                                case MitsumoriItemDetail.ProductName:
                                case MitsumoriItemDetail.SerialNumber:
                                case MitsumoriItemDetail.ProductName2:
                                    pairItem.PrintCondition1 = item.PrintCondition3;
                                    break;
                                case MitsumoriItemDetail.ProductNameBottom:
                                case MitsumoriItemDetail.SerialNumberBottom:
                                case MitsumoriItemDetail.ProductName2Bottom:
                                    pairItem.PrintCondition3 = item.PrintCondition1;
                                    break;
                            }
                        }

                        pairItem.Text = ItemTools.GetDrawText(pairItem);
                    }
                    return ret;
                }
            }

            private static DialogResult ShowTextConditionDialogOkuri(FormatItemTextOkuri item)
            {
                FormatItemTextOkuri pairItem = null;
                if (item.HasPairItem)
                {
                    if (item.HasBottomItem)
                    {
                        pairItem = item.GetNext(item.RevNo) as FormatItemTextOkuri;
                    }
                    else
                    {
                        pairItem = item.GetPrevious(item.RevNo) as FormatItemTextOkuri;
                    }
                }
                return ShowTextConditionDialogOkuriCore(item, pairItem);
            }

            private static DialogResult ShowTextConditionDialogOkuriCore(FormatItemTextOkuri item, FormatItemTextOkuri pairItem)
            {
                // This dialog always gets null title-record data, whatever UseTitleRecord says.
                using (ConditionDialogTextOkuri dialog = new ConditionDialogTextOkuri(item, pairItem, null))
                {
                    DialogResult ret = dialog.ShowDialog(item.Controller.MainForm);
                    // Okuri items follow only the removal rule. No print conditions are mirrored
                    // to the pair.
                    if (ret == DialogResult.OK && pairItem != null)
                    {
                        // 下段項目がある場合、上段項目の印刷条件によって下段項目を削除
                        if (item.HasBottomItem && item.PrintCondition1 == 0)
                        {
                            // 下段項目を削除
                            item.Controller.ItemsCollection.Remove(pairItem);
                            item.PrintCondition3 = 0;
                        }
                        pairItem.Text = ItemTools.GetDrawText(pairItem);
                    }
                    return ret;
                }
            }

            private static DialogResult ShowTextConditionDialogJutyu(FormatItemTextJutyu item)
            {
                FormatItemTextJutyu pairItem = null;
                // The pair lookup follows the same rule as the Nouhin handler.
                if (item.HasPairItem)
                {
                    if (item.HasBottomItem)
                    {
                        pairItem = item.GetNext(item.RevNo) as FormatItemTextJutyu;
                    }
                    else
                    {
                        pairItem = item.GetPrevious(item.RevNo) as FormatItemTextJutyu;
                    }
                }

                var titleData = item.UseTitleRecord ? item.Controller.TitleRecordData : null;
                return ShowTextConditionDialogJutyuCore(item, pairItem, titleData);
            }

            private static DialogResult ShowTextConditionDialogJutyuCore(FormatItemTextJutyu item, FormatItemTextJutyu pairItem, TitleRecordData titleController)
            {
                using (ConditionDialogTextJutyu dialog = new ConditionDialogTextJutyu(item, pairItem, titleController))
                {
                    DialogResult ret = dialog.ShowDialog(item.Controller.MainForm);
                    // Same rules as Nouhin, using the Jutyu detail enum.
                    if (ret == DialogResult.OK && pairItem != null)
                    {
                        // 下段項目がある場合、上段項目の印刷条件によって下段項目を削除
                        if (item.HasBottomItem && item.PrintCondition1 == 0)
                        {
                            // 下段項目を削除
                            item.Controller.ItemsCollection.Remove(pairItem);
                            item.PrintCondition3 = 0;
                        }
                        else if (item.ItemType == JutyuItemType.Detail)
                        {
                            // 上段項目で改行に印刷条件が変更された場合、既存下段項目の上段改行に印刷条件を入れ替え
                            switch ((JutyuItemDetail)item.GetItemRevNo())
                            {
                                case JutyuItemDetail.ProductName:
                                case JutyuItemDetail.SerialNumber:
                                case JutyuItemDetail.ProductName2:
                                    pairItem.PrintCondition1 = item.PrintCondition3;
                                    break;
                                case JutyuItemDetail.ProductNameBottom:
                                case JutyuItemDetail.SerialNumberBottom:
                                case JutyuItemDetail.ProductName2Bottom:
                                    pairItem.PrintCondition3 = item.PrintCondition1;
                                    break;
                            }
                        }
                        pairItem.Text = ItemTools.GetDrawText(pairItem);
                    }
                    return ret;
                }
            }

            private static DialogResult ShowTextConditionDialogTyumon(FormatItemTextTyumon item)
            {
                FormatItemTextTyumon pairItem = null;
                // The pair lookup follows the same rule as the Nouhin handler.
                if (item.HasPairItem)
                {
                    if (item.HasBottomItem)
                    {
                        pairItem = item.GetNext(item.RevNo) as FormatItemTextTyumon;
                    }
                    else
                    {
                        pairItem = item.GetPrevious(item.RevNo) as FormatItemTextTyumon;
                    }
                }

                var titleData = item.UseTitleRecord ? item.Controller.TitleRecordData : null;
                return ShowTextConditionDialogTyumonCore(item, pairItem, titleData);
            }

            private static DialogResult ShowTextConditionDialogTyumonCore(FormatItemTextTyumon item, FormatItemTextTyumon pairItem, TitleRecordData titleController)
            {
                using (ConditionDialogTextTyumon dialog = new ConditionDialogTextTyumon(item, pairItem, titleController))
                {
                    DialogResult ret = dialog.ShowDialog(item.Controller.MainForm);
                    // Same rules as Nouhin, using the Tyumon detail enum.
                    if (ret == DialogResult.OK && pairItem != null)
                    {
                        // 下段項目がある場合、上段項目の印刷条件によって下段項目を削除
                        if (item.HasBottomItem && item.PrintCondition1 == 0)
                        {
                            // 下段項目を削除
                            item.Controller.ItemsCollection.Remove(pairItem);
                            item.PrintCondition3 = 0;
                        }
                        else if (item.ItemType == TyumonItemType.Detail)
                        {
                            // 上段項目で改行に印刷条件が変更された場合、既存下段項目の上段改行に印刷条件を入れ替え
                            switch ((TyumonItemDetail)item.GetItemRevNo())
                            {
                                case TyumonItemDetail.ProductName:
                                case TyumonItemDetail.SerialNumber:
                                case TyumonItemDetail.ProductName2:
                                    pairItem.PrintCondition1 = item.PrintCondition3;
                                    break;
                                case TyumonItemDetail.ProductNameBottom:
                                case TyumonItemDetail.SerialNumberBottom:
                                case TyumonItemDetail.ProductName2Bottom:
                                    pairItem.PrintCondition3 = item.PrintCondition1;
                                    break;
                            }
                        }
                        pairItem.Text = ItemTools.GetDrawText(pairItem);
                    }
                    return ret;
                }
            }

            private static DialogResult ShowTextConditionDialogShiharai(FormatItemTextShiharai item)
            {
                // This type has no pair handling; only the dialog result is returned.
                var titleData = item.UseTitleRecord ? item.Controller.TitleRecordData : null;
                using (ConditionDialogTextShiharai dialog = new ConditionDialogTextShiharai(item, titleData))
                {
                    return dialog.ShowDialog(item.Controller.MainForm);
                }
            }

            private static DialogResult ShowTextConditionDialogBarcode(FormatItemTextBarCode item)
            {
                FormatItemTextBarCode pairItem = null;
                // Unlike the other modules, the neighbour is looked up even when HasPairItem is
                // false. It is passed to the dialog either way.
                if (item.HasBottomItem)
                {
                    pairItem = item.GetNext(item.RevNo) as FormatItemTextBarCode;
                }
                else
                {
                    pairItem = item.GetPrevious(item.RevNo) as FormatItemTextBarCode;
                }

                using (ConditionDialogTextBarCode dialog = new ConditionDialogTextBarCode(item, pairItem))
                {
                    DialogResult ret = dialog.ShowDialog(item.Controller.MainForm);
                    if (ret == DialogResult.OK)
                    {
                        // After the dialog, the neighbour is updated only when the item really has
                        // a pair and the lookup found one.
                        if (item.HasPairItem && pairItem != null)
                        {
                            if (item.HasBottomItem)
                            {
                                // An upper item with PrintCondition1 equal to 0 drops its lower
                                // item. Otherwise its PrintCondition3 is copied to the lower
                                // item's PrintCondition1.
                                if (item.PrintCondition1 == 0)
                                {
                                    item.Controller.ItemsCollection.Remove(pairItem);
                                    item.PrintCondition3 = 0;
                                }
                                else
                                {
                                    pairItem.PrintCondition1 = item.PrintCondition3;
                                }
                            }
                            else
                            {
                                // For a lower item, its PrintCondition1 is copied to the upper
                                // item's PrintCondition3. Unlike the other modules, this does not
                                // depend on the item being a detail item.
                                pairItem.PrintCondition3 = item.PrintCondition1;
                            }
                            pairItem.Text = ItemTools.GetDrawText(pairItem);
                        }
                    }
                    return ret;
                }
            }
        }
    }
}
