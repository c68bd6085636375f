/*
 * Paints layout items onto a Graphics surface and draws the editing aids around them. PaintItem
 * picks a nested painter from the item's exact runtime type: lines and slashes go to Line, boxes
 * to Box, images to Image, barcodes to Barcode, and everything else to the text painter in the
 * other part of this class. Each painter draws the item first and then, when the item is Selected,
 * small filled handle squares built by CreateHandleRect. Line, Box and Image skip items whose
 * PrintEnabled is false, while Barcode draws a sample code of nines whose length follows the
 * item's settings. The DrawLocus methods draw the outline shown while an item is being created,
 * resized or moved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using TORMETO.BaseFramework;
using TORMETO.Controls;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Client.Format.HR100;
using TORMETO.Kon.Client.Format.C1B00;
using TORMETO.Kon.Client.Format.HR200;
using TORMETO.Kon.Client.Format.HR300;
using TORMETO.Kon.Client.Format.SR200;
using TORMETO.Kon.Client.Resources;
using TORMETO.Kon.Common;
using TORMETO.UITools.Common;
using TORMETO.UITools.Printing;
using Barcode39 = TORMETO.Kon.Barcode;


namespace TORMETO.Kon.Client.Format
{
    internal partial class ItemPaint
    {
        /// <summary>
        /// アイテムを描画します。
        /// </summary>
        /// <param name="item"></param>
        /// <param name="g"></param>
        internal static void PaintItem( FormatItemBase item, Graphics g )
        {
            // Types are compared exactly rather than with is, so a subclass does not fall into its
            // parent's branch; a barcode item, which Barcode.DrawHandle hands on as a
            // FormatItemImage, still reaches the barcode branch because its type is not exactly
            // FormatItemImage.
            Type baseType = item.GetType();
            if ( baseType == typeof( FormatItemSlash ) || baseType == typeof( FormatItemLine ) )
            {
                // The slash and line types share one painter, which receives the item as a
                // FormatItemSlash.
                Line.PaintLine( item as FormatItemSlash, g );
            }
            else if ( baseType == typeof( FormatItemBox ) )
            {
                Box.PaintBox( item as FormatItemBox, g );
            }
            else if ( baseType == typeof( FormatItemImage ) )
            {
                Image.PaintImage( item as FormatItemImage, g );
            }
            else if ( baseType == typeof( FormatItemBarCode ) )
            {
                Barcode.PaintBarcode( item as FormatItemBarCode, g );
            }
            else
            {
                // Any type not matched above is treated as text; the as cast gives null for an
                // item that is not a FormatItemTextBase.
                Text.PaintTextItem( item as FormatItemTextBase, g );
            }
        }

        /// <summary>
        /// 渡された座標にハンドル表示のための矩形を生成して返します。
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        internal static Rectangle CreateHandleRect( Point point )
        {
            // The handle is a 7 by 7 square centred on the point: for (10, 20) it starts at (7,
            // 17) and covers pixels 7 to 13 across and 17 to 23 down.
            return new Rectangle(
                new Point( point.X - 3, point.Y - 3 ),
                new Size( 7, 7 )
            );
        }

        #region 線
        /// <summary>
        /// Draws line and slash items, their two end handles, and the line shown while dragging.
        /// </summary>
        internal class Line
        {
            /// <summary>
            /// Line handles are spring green, unlike the blue handles of boxes and images; the drag
            /// line is cyan.
            /// </summary>
            private static Color HandleRectColor = Color.SpringGreen;
            private static Color LocusColor = Color.Cyan;
            internal static void PaintLine( FormatItemSlash item, Graphics g )
            {
                // 印刷ONの時だけ描画する
                if ( !item.PrintEnabled )
                {
                    // The return comes before the handle step, so a non-printing line shows
                    // neither its stroke nor its handles, even when selected.
                    return;
                }

                GDITools.DrawLine( g, item.StartPoint, item.EndPoint,
                    item.PenStyle, item.PenWidth, item.PenColor, false );

                // 選択状態の時はハンドル表示
                if ( item.Selected )
                {
                    DrawHandle( item, g );
                }
            }
            /// <summary>
            /// 線のハンドル描画
            /// </summary>
            /// <param name="item"></param>
            /// <param name="g"></param>
            private static void DrawHandle( FormatItemSlash item, Graphics g )
            {
                // One brush fills both end handles and is disposed by the using block once both
                // are drawn.
                using ( Brush handle = new SolidBrush( HandleRectColor ) )
                {
                    g.FillRectangle( handle, CreateHandleRect( item.StartPoint ) );
                    g.FillRectangle( handle, CreateHandleRect( item.EndPoint ) );
                }
            }
            internal static void DrawLocusLineCore( Graphics g, Point startPoint, Point endPoint, OperationMode operation )
            {
                // A zero-length drag, where start equals end, draws nothing, as with a click that
                // does not move.
                if ( startPoint.X == endPoint.X && startPoint.Y == endPoint.Y )
                {
                    return;
                }

                // The dash style tells the modes apart: solid while creating, dashed while
                // resizing, dotted while moving.
                DashStyle style = GetLocusStyle( operation );
                GDITools.DrawLine( g, startPoint, endPoint, style, 1,
                    LocusColor, true );
            }
            private static DashStyle GetLocusStyle( OperationMode operation )
            {
                switch ( operation )
                {
                    case OperationMode.Creating:
                        return DashStyle.Solid;
                    case OperationMode.Resizing:
                        return DashStyle.Dash;
                    case OperationMode.Moving:
                        return DashStyle.Dot;
                    default:
                        // Any other OperationMode throws, so callers must pass one of these three
                        // modes.
                        throw new Exception( "破線のスタイルが定義されていません。" );
                }
            }
        }
        #endregion

        /// <summary>
        /// Draws rectangle items with an optional hatch fill, their eight resize handles, and the
        /// rectangle shown while dragging.
        /// </summary>
        internal class Box
        {
            private static Color HandleRectColor = Color.Blue;
            private static Color LocusColor = Color.Cyan;
            internal static void PaintBox( FormatItemBox item, Graphics g )
            {
                // 印刷ONの時だけ描画する
                if ( !item.PrintEnabled )
                {
                    return;
                }

                // DarkDownwardDiagonal stays in place when FillLineStyle matches none of the cases
                // below.
                HatchStyle boxStyle = HatchStyle.DarkDownwardDiagonal;
                switch ( item.FillLineStyle )
                {
                    case HatchStyleBox.Horizontal:
                        boxStyle = HatchStyle.Horizontal;
                        break;
                    case HatchStyleBox.Vertical:
                        boxStyle = HatchStyle.Vertical;
                        break;
                    case HatchStyleBox.ForwardDiagonal:
                        boxStyle = HatchStyle.ForwardDiagonal;
                        break;
                    case HatchStyleBox.BackwardDiagonal:
                        boxStyle = HatchStyle.BackwardDiagonal;
                        break;
                    case HatchStyleBox.Cross:
                        boxStyle = HatchStyle.Cross;
                        break;
                    case HatchStyleBox.DiagonalCross:
                        boxStyle = HatchStyle.DiagonalCross;
                        break;
                }

                // A box with zero width or zero height is drawn as one line from LeftTop to
                // RightBottom, which is then horizontal or vertical, instead of as a rectangle.
                if ( item.LeftTop.X == item.RightBottom.X
                  || item.LeftTop.Y == item.RightBottom.Y )
                {
                    GDITools.DrawLine( g, item.LeftTop, item.RightBottom,
                        item.PenStyle, item.PenWidth, item.PenColor, false );
                }
                else
                {
                    // The true after RightBottom sits where PaintRect passes its frame flag, so
                    // boxes always get a frame; the fill uses Fill and FillColor, and the hatch
                    // uses the style chosen above.
                    GDITools.DrawRectangle( g, item.LeftTop, item.RightBottom,
                        true, item.PenStyle, item.PenWidth, item.PenColor,
                        item.Fill, item.FillColor,
                        boxStyle, false );
                }

                // 選択状態の時はハンドル表示
                if ( item.Selected )
                {
                    DrawHandle( item, g );
                }
            }
            internal static void DrawHandle( FormatItemBox item, Graphics g )
            {
                // Eight handles go clockwise from the top-left corner: each corner and the
                // midpoint of each side.
                Rectangle[] handles = new Rectangle[]
                    {
                        CreateHandleRect( item.LeftTop ),
                        CreateHandleRect( item.TopMiddle ),
                        CreateHandleRect( item.RightTop ),
                        CreateHandleRect( item.RightMiddle ),
                        CreateHandleRect( item.RightBottom ),
                        CreateHandleRect( item.BottomMiddle ),
                        CreateHandleRect( item.LeftBottom ),
                        CreateHandleRect( item.LeftMiddle )
                    };
                using ( Brush handle = new SolidBrush( HandleRectColor ) )
                {
                    // FillRectangles paints all eight squares in one call with a single brush.
                    g.FillRectangles( handle, handles );
                }
            }
            internal static void DrawLocusRectangleCore( Graphics g, Point startPoint, Point endPoint, OperationMode operation )
            {
                // Unlike the line version, there is no zero-size check here; the dash style comes
                // from this class's own GetLocusStyle.
                GDITools.DrawLocusRectangle( g, startPoint, endPoint,
                    GetLocusStyle( operation ), 1,
                    LocusColor );
            }
            private static DashStyle GetLocusStyle( OperationMode operation )
            {
                switch ( operation )
                {
                    case OperationMode.Creating:
                        return DashStyle.Solid;
                    // For boxes, resizing and moving both use dots, so only creating looks
                    // different.
                    case OperationMode.Resizing:
                        return DashStyle.Dot;
                    case OperationMode.Moving:
                        return DashStyle.Dot;
                    default:
                        // Modes other than the three listed throw.
                        throw new Exception( "破線のスタイルが設定されていません" );
                }
            }
        }

        /// <summary>
        /// Draws image items stretched into their rectangle, plus their eight handles; Barcode
        /// reuses this DrawHandle.
        /// </summary>
        internal class Image
        {
            private static Color HandleRectColor = Color.Blue;
            private static Color LocusColor = Color.Cyan;
            internal static void PaintImage( FormatItemImage item, Graphics g )
            {
                // 印刷ONの時だけ描画する
                if ( !item.PrintEnabled )
                {
                    return;
                }

                // Width and height are EndPoint minus StartPoint, so the size is positive only
                // when the end lies right of and below the start; from (10,10) to (110,60) the
                // image is stretched to 100 by 50.
                Rectangle rect = new Rectangle(
                    item.StartPoint,
                    new Size(
                        item.EndPoint.X - item.StartPoint.X,
                        item.EndPoint.Y - item.StartPoint.Y )
                );
                // The bitmap is looked up by ImageId in the controller's image list and scaled to
                // fill the rectangle, so its aspect ratio changes unless the rectangle matches it.
                g.DrawImage( item.Controller.ImageList.GetImage( item.ImageId ), rect );

                // 選択状態の時はハンドル表示
                if ( item.Selected )
                {
                    DrawHandle( item, g );
                }
            }
            /// <summary>
            /// The same eight-handle layout as Box.DrawHandle, also in blue.
            /// </summary>
            internal static void DrawHandle( FormatItemImage item, Graphics g )
            {
                Rectangle[] handles = new Rectangle[]
                    {
                        CreateHandleRect( item.LeftTop ),
                        CreateHandleRect( item.TopMiddle ),
                        CreateHandleRect( item.RightTop ),
                        CreateHandleRect( item.RightMiddle ),
                        CreateHandleRect( item.RightBottom ),
                        CreateHandleRect( item.BottomMiddle ),
                        CreateHandleRect( item.LeftBottom ),
                        CreateHandleRect( item.LeftMiddle )
                    };
                using ( Brush handle = new SolidBrush( HandleRectColor ) )
                {
                    g.FillRectangles( handle, handles );
                }
            }
        }

        /// <summary>
        /// Paints barcode items using a sample code of nines whose length follows the item's
        /// barcode type and digit settings.
        /// </summary>
        internal class Barcode
        {
            /// <summary>
            /// There is no PrintEnabled test here, so a barcode item is painted whatever that flag
            /// holds.
            /// </summary>
            internal static void PaintBarcode( FormatItemBarCode item, Graphics g )
            {
                // PageUnit is set to Pixel only around the DrawBarcode call and restored before
                // the outline and handles are drawn, so those use the caller's unit.
                GraphicsUnit prevUnit = g.PageUnit;
                g.PageUnit = GraphicsUnit.Pixel;

                // The size is EndPoint minus StartPoint, as for images.
                RectangleF rect = new RectangleF(
                    item.StartPoint,
                    new Size(
                        item.EndPoint.X - item.StartPoint.X,
                        item.EndPoint.Y - item.StartPoint.Y )
                        );

                string sampleCode = GetSampleCode( item );
                Barcode39.BarcodeDrawer.DrawCondition condition =
                    new Barcode39.BarcodeDrawer.DrawCondition();
                // TextWrite follows the item's PrintCode flag, and start and stop characters are
                // always shown.
                condition.TextWrite = item.PrintCode;
                condition.DisplayStartStop = true;
                // The library type from GetBarcodeType must agree with the length GetSampleCode
                // produced; for example, an 8-character JAN sample goes with JAN8.
                Barcode39.BarcodeDrawer.DrawBarcode(
                    sampleCode,
                    rect,
                    GetBarcodeType( item.BarCodeType, item.TargetCode, item.BaseSetting.ProductCodeDigit ),
                    g,
                    condition
                    );

                g.PageUnit = prevUnit;
                // A red outline marks the barcode's bounds in the restored page unit.
                g.DrawRectangle( Pens.Red, rect.X, rect.Y, rect.Width, rect.Height );

                // 選択状態の時はハンドル表示
                if ( item.Selected )
                {
                    DrawHandle( item, g );
                }
            }

            /// <summary>
            /// Barcode handles are the same eight squares as images, drawn by passing the item to
            /// Image.DrawHandle.
            /// </summary>
            internal static void DrawHandle( FormatItemBarCode item, Graphics g )
            {
                // 矩形描画と同じ
                Image.DrawHandle( item, g );
            }

            /// <summary>
            /// Starts from ProductCodeDigit, adjusts the count for the barcode type, and builds the
            /// string in the matching helper.
            /// </summary>
            private static string GetSampleCode( FormatItemBarCode item )
            {
                int syohinKeta = item.BaseSetting.ProductCodeDigit;

                switch ( item.BarCodeType )
                {
                    case KonBarCodeType.JAN:
                        // When the target is not the product code, the count is fixed at 12 if
                        // AddStartStopCode is set and 13 otherwise; GetSampleCodeJAN turns either
                        // one into 13 characters.
                        if ( item.TargetCode != BarCodeTargetCode.SyohinCode )
                        {
                            if ( item.AddStartStopCode )
                            {
                                syohinKeta = 12;
                            }
                            else
                            {
                                syohinKeta = 13;
                            }
                        }
                        else
                        {
                            // For the product code, fewer than 7 digits becomes 7 and 9 to 12
                            // becomes 12, while 7, 8 and 13 stay as they are; so 5 gives an
                            // 8-character JAN and 10 gives a 13-character one.
                            if ( syohinKeta < 7 )
                            {
                                syohinKeta = 7;
                            }
                            else if ( 8 < syohinKeta && syohinKeta < 13 )
                            {
                                syohinKeta = 12;
                            }
                        }
                        return GetSampleCodeJAN( syohinKeta );
                    case KonBarCodeType.ITF:
                        // ITF encodes digits in pairs, so the count is made even: 13 drops to 12,
                        // any other odd count rises by one (7 gives 8), and even counts stay.
                        if ( syohinKeta == 13 )
                        {
                            syohinKeta = syohinKeta - 1; // ここで12桁にするということは、自動的にインタリーブも入ることになる
                        }
                        else if ( syohinKeta % 2 == 1 )
                        {
                            syohinKeta = syohinKeta + 1; // 商品コードが奇数桁ならあとでバーコードをいれる都合、プラスしておく
                        }

                        return GetSampleCodeITF( syohinKeta );
                    case KonBarCodeType.NW7:
                        // NW7 and CODE39 take ProductCodeDigit unchanged and handle the length in
                        // their own helpers.
                        return GetSampleCodeNW7( item.StartStopCodeType, syohinKeta );
                    case KonBarCodeType.CODE39:
                        return GetSampleCodeCode39( item.AddStartStopCode, item.CheckDigit, syohinKeta );
                    default:
                        // An unknown barcode type throws.
                        throw new ArgumentException();
                }

            }

            private static string GetSampleCodeJAN( int syohinKeta )
            {
                // Starts from syohinKeta nines; lengths 7 and 12 get a Modulus10W3 check digit
                // appended, so 7 gives 8 characters and 12 gives 13.
                string sampleCode = new string( '9', syohinKeta );
                if ( syohinKeta == 7 || syohinKeta == 12 )
                {
                    sampleCode = sampleCode + new Barcode39.CheckDigit().Modulus10W3( sampleCode );
                }
                else
                {
                    // Any other length, such as 8 or 13, has its last nine replaced by the check
                    // digit, so the total length stays the same.
                    sampleCode = sampleCode.Remove( sampleCode.Length - 1, 1 );
                    sampleCode = sampleCode + new Barcode39.CheckDigit().Modulus10W3( sampleCode );
                }
                return sampleCode;
            }

            private static string GetSampleCodeITF( int syohinKeta )
            {
                // ITF samples are plain nines with no check digit; the caller has already made the
                // count even.
                string sampleCode = new string( '9', syohinKeta );
                return sampleCode;
            }

            private static string GetSampleCodeNW7( StartStopCode startStop, int syohinKeta )
            {
                // The middle is two nines shorter than syohinKeta, so syohinKeta must be at least
                // 2, or new string throws on the negative count.
                string sampleCode = new string( '9', syohinKeta - 2 );
                string startCode = string.Empty;
                string stopCode = string.Empty;
                // Letters a to d put that letter at both ends, each with one more nine beside it;
                // for syohinKeta 6 and b the result is b999999b, six nines between two letters.
                // None gives six bare nines, and an unlisted value leaves both ends empty.
                switch ( startStop )
                {
                    case StartStopCode.a:
                        startCode = "a9";
                        stopCode = "9a";
                        break;
                    case StartStopCode.b:
                        startCode = "b9";
                        stopCode = "9b";
                        break;
                    case StartStopCode.c:
                        startCode = "c9";
                        stopCode = "9c";
                        break;
                    case StartStopCode.d:
                        startCode = "d9";
                        stopCode = "9d";
                        break;
                    case StartStopCode.None:
                        startCode = "9";
                        stopCode = "9";
                        break;
                }
                return startCode + sampleCode + stopCode;
            }

            private static string GetSampleCodeCode39( bool addStartStop, bool addCheckDigit, int syohinKeta )
            {
                // Without addStartStop, the sample is syohinKeta minus 2 nines inside asterisks,
                // so the total length is syohinKeta; for 6 it is *9999*.
                if ( !addStartStop )
                {
                    return "*" + new string( '9', syohinKeta - 2 ) + "*";
                }

                // With addStartStop, there are syohinKeta nines, then an optional Modulus43 check
                // character, then asterisks outside; for 6 with a check character the length is 9.
                string sampleCode = new string( '9', syohinKeta );
                if ( addCheckDigit )
                {
                    sampleCode = sampleCode + new Barcode39.CheckDigit().Modulus43( sampleCode );
                }
                return "*" + sampleCode + "*";
            }

            /// <summary>
            /// JAN becomes JAN8 only for a product-code target of at most 8 digits and JAN13
            /// otherwise, which matches the lengths GetSampleCodeJAN builds.
            /// </summary>
            private static Barcode39.BarcodeType GetBarcodeType( KonBarCodeType type, BarCodeTargetCode target, int syohinCodeKeta )
            {
                switch ( type )
                {
                    case KonBarCodeType.JAN:
                        if ( target != BarCodeTargetCode.SyohinCode )
                        {
                            return Barcode39.BarcodeType.JAN13;
                        }
                        else
                        {
                            if ( syohinCodeKeta <= 8 )
                            {
                                return Barcode39.BarcodeType.JAN8;
                            }
                            else
                            {
                                return Barcode39.BarcodeType.JAN13;
                            }
                        }
                    case KonBarCodeType.ITF:
                        return Barcode39.BarcodeType.ITF;
                    case KonBarCodeType.NW7:
                        return Barcode39.BarcodeType.NW7;
                    case KonBarCodeType.CODE39:
                        return Barcode39.BarcodeType.Code39;
                    default:
                        throw new ArgumentException();
                }

            }

        }
    }
}
