/*
 * Paints text items, the part of ItemPaint that PaintItem uses for anything that is not a line,
 * box, image or barcode. PaintTextItem chooses a painter from the item's module type and from
 * ItemTools tests on the item. Detail-item painters repeat the text once per detail row, first in
 * the item's colour and then in translucent gray, and can fill the last rows with totals or titles
 * from ItemTools.TitleRecord. Every path ends in PaintItemCore, which sizes the item from a digit
 * count, draws frame and background through PaintRect, then places each character at a rounded
 * position and adds a strikeout or underline. A selected item is shown by inverting its text and
 * background colours with XorColor.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using TORMETO.BaseFramework;
using TORMETO.Controls;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Client.Format.HR100;
using TORMETO.Kon.Client.Format.HR200;
using TORMETO.Kon.Client.Format.HR300;
using TORMETO.Kon.Client.Format.SR200;
using TORMETO.Kon.Common;

using TORMETO.UITools.Printing;

namespace TORMETO.Kon.Client.Format
{
    internal partial class ItemPaint
    {
        /// <summary>
        /// Text painting and the text-item drag outline; the only state is the static outline
        /// colour.
        /// </summary>
        internal class Text
        {
            private static Color LocusColor = Color.Gray;

            /// <summary>
            /// Keeps alpha and inverts each RGB channel: opaque black becomes white, and red
            /// (255,0,0) becomes cyan (0,255,255).
            /// </summary>
            private static Color XorColor( Color baseColor )
            {
                return Color.FromArgb( baseColor.A, 255 - baseColor.R, 255 - baseColor.G, 255 - baseColor.B );
            }

            #region テキスト項目描画

            internal static void PaintTextItem( FormatItemTextBase item, Graphics g )
            {
                // Module types not listed fall through the switch, and nothing is drawn for them.
                switch ( ItemTools.GetModuleType( item ) )
                {
                    case FormatType.HR400:
                        // For HR400, only items where IsKiji holds use the stacked-row painter;
                        // the rest, like every C1B00 item, use PaintItemOkuriBarcode.
                        if ( ItemTools.IsKiji( item ) )
                        {
                            PaintItemKijiComment( item, g );
                        }
                        else
                        {
                            PaintItemOkuriBarcode( item, g );
                        }
                        break;
                    case FormatType.C1B00:
                        PaintItemOkuriBarcode( item, g );
                        break;
                    case FormatType.HR100:
                        // In HR100, HR500, SR100, SR200 and HR200, items where IsZeiUchiwake holds
                        // are drawn as stacked rows; other items go to the module's own painter.
                        if ( ItemTools.IsZeiUchiwake( item ) )
                        {
                            PaintItemKijiComment( item, g );
                        }
                        else
                        {
                            PaintItemNouhin( item, g );
                        }
                        break;
                    case FormatType.HR500:
                        if ( ItemTools.IsZeiUchiwake( item ) )
                        {
                            PaintItemKijiComment( item, g );
                        }
                        else
                        {
                            PaintItemJutyu( item, g );
                        }
                        break;
                    case FormatType.SR100:
                        if ( ItemTools.IsZeiUchiwake( item ) )
                        {
                            PaintItemKijiComment( item, g );
                        }
                        else
                        {
                            PaintItemTyumon( item, g );
                        }
                        break;
                    case FormatType.HR300:
                        // HR300 also sends IsComment items to the stacked-row painter.
                        if ( ItemTools.IsComment( item ) || ItemTools.IsZeiUchiwake( item ) )
                        {
                            PaintItemKijiComment( item, g );
                        }
                        else
                        {
                            PaintItemMitsumori( item, g );
                        }
                        break;
                    case FormatType.SR200:
                        if ( ItemTools.IsZeiUchiwake( item ) )
                        {
                            PaintItemKijiComment( item, g );
                        }
                        else
                        {
                            PaintItemShiharai( item, g );
                        }
                        break;
                    case FormatType.HR200:
                        if ( ItemTools.IsZeiUchiwake( item ) )
                        {
                            PaintItemKijiComment( item, g );
                        }
                        else
                        {
                            PaintItemSeikyu( item, g );
                        }
                        break;
                }
            }

            /// <summary>
            /// Draws a non-detail item once, and a detail item once per detail row with no rows
            /// kept back for totals.
            /// </summary>
            private static void PaintItemOkuriBarcode( FormatItemTextBase item, Graphics g )
            {
                Color foreColor = item.PenColor;
                if ( item.IsDetailItem )
                {
                    int left = item.StartPoint.X;
                    // Row i is drawn i row heights below StartPoint, and left stays fixed.
                    for ( int i = 0; i < item.Controller.ModifiedPaperSettings.DetailCount; i++ )
                    {
                        int addedY = 0;
                        // In millimetre design, each row's offset is MilliToPixel of DetailHeight
                        // times i over DetailCount times 10; with DetailHeight 500 and DetailCount
                        // 10, row 3 gets MilliToPixel(1500 / 100), that is 15.
                        if ( item.Controller.DesignUnit == Unit.Milli )
                        {
                            addedY = ( int )UnitConverter.Instance.MilliToPixel(
                                ( double )( item.Controller.ModifiedPaperSettings.DetailHeight * i )
                                / ( double )( item.Controller.ModifiedPaperSettings.DetailCount * 10 ) );
                        }
                        else
                        {
                            // Otherwise the offset is DetailRowCount times i over RowPitchValue
                            // inches; with DetailRowCount 2 and RowPitchValue 6, row 3 is one
                            // inch, PixelsPerInchY pixels, lower. The cast to int truncates the
                            // result.
                            addedY = ( int )( UnitConverter.Instance.PixelsPerInchY *
                                ( item.Controller.ModifiedPaperSettings.DetailRowCount * i / item.RowPitchValue ) );
                        }
                        int top = item.StartPoint.Y + addedY;
                        if ( i > 0 )
                        {
                            // Every row after the first is half-transparent gray, and the colour
                            // stays gray for the rest of the loop.
                            foreColor = Color.FromArgb( 128, 128, 128, 128 );
                        }
                        // Only row 0 can show the selection highlight.
                        PaintItemCore( item, g, foreColor, new Point( left, top ), item.Text, item.DrawDigit,
                            ( ( item.Selected && ( i == 0 ) ) ? true : false ) );
                    }
                }
                else
                {
                    PaintItemCore( item, g, foreColor, item.StartPoint, item.Text, item.DrawDigit, item.Selected );
                }
            }

            private static void PaintItemKijiComment( FormatItemTextBase item, Graphics g )
            {
                // leftTop is a copy of StartPoint, so moving it down for each row leaves the
                // item's position unchanged.
                Point leftTop = item.StartPoint;
                Color foreColor = item.PenColor;
                // The text is repeated GetRowCount times, each copy one text height below the
                // last, all in the same colour and selection state; a count of 0 draws nothing.
                int rowCount = ItemTools.GetRowCount( item );
                for ( int i = 0; i < rowCount; i++ )
                {
                    PaintItemCore( item, g, foreColor, leftTop, item.Text, item.DrawDigit, item.Selected );
                    leftTop.Offset( 0, ItemTools.GetTextItemHeight( g, item ) );
                }
            }

            private static void PaintItemNouhin( FormatItemTextBase item, Graphics g )
            {
                Color foreColor = item.PenColor;
                if ( item.IsDetailItem )
                {
                    //明細の最後尾の数行に合計を描画する。
                    //行数に満たない件数の歳は、タイトルのみ描画することに注意する。

                    int totalRowCount = 0;
                    // One row at the bottom is kept back when the title print setting is on;
                    // otherwise no row is.
                    if ( ItemTools.TitleRecord.NohinJuchuChumon.GetPrintTitleEnable( item ) )
                    {
                        totalRowCount = totalRowCount + 1; //タイトル分
                    }
                    // Only the item with revision number 113 writes into that kept-back row; every
                    // other detail item leaves it blank.
                    bool isKingaku = ( item.GetItemRevNo() == 113 ); // 金額

                    PaintDetail( item, g, foreColor, totalRowCount, isKingaku );
                }
                else
                {
                    PaintItemCore( item, g, foreColor, item.StartPoint, item.Text, item.DrawDigit, item.Selected );
                }
            }

            /// <summary>
            /// The same steps as PaintItemNouhin, except for the revision number tested.
            /// </summary>
            private static void PaintItemJutyu( FormatItemTextBase item, Graphics g )
            {
                Color foreColor = item.PenColor;
                if ( item.IsDetailItem )
                {
                    int totalRowCount = 0;
                    if ( ItemTools.TitleRecord.NohinJuchuChumon.GetPrintTitleEnable( item ) )
                    {
                        totalRowCount = totalRowCount + 1; //タイトル分
                    }
                    // Here revision number 112 marks the item that fills the kept-back row.
                    bool isKingaku = ( item.GetItemRevNo() == 112 );

                    PaintDetail( item, g, foreColor, totalRowCount, isKingaku );
                }
                else
                {
                    PaintItemCore( item, g, foreColor, item.StartPoint, item.Text, item.DrawDigit, item.Selected );
                }
            }

            /// <summary>
            /// The same steps as PaintItemNouhin, including revision number 113.
            /// </summary>
            private static void PaintItemTyumon( FormatItemTextBase item, Graphics g )
            {
                Color foreColor = item.PenColor;
                if ( item.IsDetailItem )
                {
                    int totalRowCount = 0;
                    if ( ItemTools.TitleRecord.NohinJuchuChumon.GetPrintTitleEnable( item ) )
                    {
                        totalRowCount = totalRowCount + 1; //タイトル分
                    }
                    bool isKingaku = ( item.GetItemRevNo() == 113 ); // 金額

                    PaintDetail( item, g, foreColor, totalRowCount, isKingaku );
                }
                else
                {
                    PaintItemCore( item, g, foreColor, item.StartPoint, item.Text, item.DrawDigit, item.Selected );
                }
            }

            /// <summary>
            /// 納品・受注・注文の明細項目を描画する
            /// </summary>
            /// <param name="item"></param>
            /// <param name="g"></param>
            /// <param name="foreColor"></param>
            /// <param name="totalRowCount">合計行の数</param>
            /// <param name="isKingaku">金額かどうか。</param>
            private static void PaintDetail( FormatItemTextBase item, Graphics g, Color foreColor, int totalRowCount, bool isKingaku )
            {
                //明細の最後尾の数行に合計を描画する。
                //行数に満たない件数の歳は、タイトルのみ描画することに注意する。

                int left = item.StartPoint.X;
                // Row offsets are computed exactly as in PaintItemOkuriBarcode.
                int detailCount = item.Controller.ModifiedPaperSettings.DetailCount;
                for ( int i = 0; i < detailCount; i++ )
                {
                    int addedY = 0;
                    if ( item.Controller.DesignUnit == Unit.Milli )
                    {
                        addedY = ( int )UnitConverter.Instance.MilliToPixel(
                            ( double )( item.Controller.ModifiedPaperSettings.DetailHeight * i )
                            / ( double )( item.Controller.ModifiedPaperSettings.DetailCount * 10 ) );
                    }
                    else
                    {
                        addedY = ( int )( UnitConverter.Instance.PixelsPerInchY *
                            ( item.Controller.ModifiedPaperSettings.DetailRowCount * i / item.RowPitchValue ) );
                    }
                    int top = item.StartPoint.Y + addedY;
                    // Rows after the first are half-transparent gray, including the total row.
                    if ( i > 0 )
                    {
                        foreColor = Color.FromArgb( 128, 128, 128, 128 );
                    }
                    // Rows before the last totalRowCount show the item text, and row 0 always
                    // does, even when every row is kept back; with detailCount 10 and one
                    // kept-back row, rows 0 to 8 show text and row 9 is the total row.
                    if ( i == 0 || i < ( detailCount - totalRowCount ) )
                    {
                        PaintItemCore( item, g, foreColor, new Point( left, top ), item.Text, item.DrawDigit,
                            ( ( item.Selected && ( i == 0 ) ) ? true : false ) );
                    }
                    else if ( isKingaku )
                    {
                        // In the kept-back row, only the marked item is drawn, using its own text.
                        string outText = item.Text;
                        // When yen printing is on, a backslash goes in front and the start moves
                        // left by one character width, so the existing digits keep their place;
                        // DrawDigit + 1 is passed below whether or not the prefix was added.
                        if ( ItemTools.TitleRecord.NohinJuchuChumon.GetPrintYenEnable( item ) )
                        {
                            outText = "\\" + outText;
                            // left keeps this shifted value for any later row; with the callers
                            // here, at most one kept-back row exists.
                            left = left - ItemTools.GetTextItemWidth( g, item, 1 );
                        }
                        PaintItemCore( item, g, foreColor, new Point( left, top ), outText, item.DrawDigit + 1, false );

                        // タイトルを描画
                        TitleRecordEntity title = ItemTools.TitleRecord.NohinJuchuChumon.GetTitleRecord( item );
                        // A missing title, or one with empty text, ends the whole method, not just
                        // this row.
                        if ( title == null || string.IsNullOrEmpty( title.Text ) )
                        {
                            return;
                        }
                        // The title goes on the same row, at the x position stored in the title
                        // record.
                        PaintTitle( item, title, g, top, foreColor );
                    }
                }
            }

            /// <summary>
            /// Draws the item once and, when the item reports a head title, also the title record's
            /// text on the same line.
            /// </summary>
            private static void PaintItemSeikyu( FormatItemTextBase item, Graphics g )
            {
                Color foreColor = item.PenColor;
                // HasHeadTitle is called on the cast result, so this path needs the item to be a
                // FormatItemTextSeikyu.
                FormatItemTextSeikyu seikyuItem = item as FormatItemTextSeikyu;

                PaintItemCore( item, g, foreColor, item.StartPoint, item.Text, item.DrawDigit, item.Selected );

                // 税抜欄の科目ヘッダに相当する場合はヘッダを印刷
                if ( seikyuItem.HasHeadTitle() )
                {
                    TitleRecordEntity title = ItemTools.TitleRecord.Seikyu.GetTitleRecord( seikyuItem );
                    if ( ( title == null ) || ( string.IsNullOrEmpty( title.Text ) ) )
                    {
                        return;
                    }
                    // The title's x comes from the controller's GetPixelsLocationX and its y from
                    // the item; its digit count is the width of the title text, so the frame is as
                    // wide as that text.
                    int left = item.Controller.GetPixelsLocationX( title.PrintLocationX );
                    PaintItemCore( item, g, foreColor, new Point( left, item.StartPoint.Y ), title.Text, StringTool.GetStringWidth( title.Text ), item.Selected );
                }
            }

            /// <summary>
            /// The same steps as PaintItemSeikyu, for FormatItemTextShiharai items and the Shiharai
            /// title records.
            /// </summary>
            private static void PaintItemShiharai( FormatItemTextBase item, Graphics g )
            {
                Color foreColor = item.PenColor;
                FormatItemTextShiharai shiharaiItem = item as FormatItemTextShiharai;

                PaintItemCore( item, g, foreColor, item.StartPoint, item.Text, item.DrawDigit, item.Selected );

                // 税抜欄の科目ヘッダに相当する場合はヘッダを印刷
                if ( shiharaiItem.HasHeadTitle() )
                {
                    TitleRecordEntity title = ItemTools.TitleRecord.Shiharai.GetTitleRecord( shiharaiItem );
                    if ( ( title == null ) || ( string.IsNullOrEmpty( title.Text ) ) )
                    {
                        return;
                    }
                    int left = item.Controller.GetPixelsLocationX( title.PrintLocationX );
                    PaintItemCore( item, g, foreColor, new Point( left, item.StartPoint.Y ), title.Text, StringTool.GetStringWidth( title.Text ), item.Selected );
                }
            }

            /// <summary>
            /// True only for a detail item of exact type FormatItemTextSeikyu or
            /// FormatItemTextShiharai whose revision number, read as that type's detail enum, is
            /// one of the six listed members.
            /// </summary>
            private static bool HasHeadTitle( FormatItemTextBase item )
            {
                Type baseType = item.GetType();
                if ( baseType == typeof( FormatItemTextSeikyu ) )
                {
                    FormatItemTextSeikyu itemText = item as FormatItemTextSeikyu;
                    if ( itemText.ItemType == SeikyuItemType.Detail )
                    {
                        switch ( ( SeikyuItemDetail )( item.GetItemRevNo() ) )
                        {
                            case SeikyuItemDetail.DenpyouShouhizei:
                            case SeikyuItemDetail.NounyuTotal:
                            case SeikyuItemDetail.Total1:
                            case SeikyuItemDetail.Total2:
                            case SeikyuItemDetail.Total3:
                            case SeikyuItemDetail.Total4:
                                return true;
                            default:
                                break;
                        }
                    }
                }
                else if ( baseType == typeof( FormatItemTextShiharai ) )
                {
                    FormatItemTextShiharai itemText = item as FormatItemTextShiharai;
                    if ( itemText.ItemType == ShiharaiItemType.Detail )
                    {
                        switch ( ( ShiharaiItemDetail )( item.GetItemRevNo() ) )
                        {
                            case ShiharaiItemDetail.DenpyouShouhizei:
                            case ShiharaiItemDetail.NyukaTotal:
                            case ShiharaiItemDetail.Total1:
                            case ShiharaiItemDetail.Total2:
                            case ShiharaiItemDetail.Total3:
                            case ShiharaiItemDetail.Total4:
                                return true;
                            default:
                                break;
                        }
                    }
                }
                return false;
            }

            /// <summary>
            /// 見積書項目を描画する
            /// </summary>
            /// <param name="itemBase"></param>
            /// <param name="g"></param>
            internal static void PaintItemMitsumori( FormatItemTextBase itemBase, Graphics g )
            {
                // The item is taken as FormatItemTextMitsumori, and the kept-back rows come from
                // the Mitsumori title settings instead of a single title row.
                FormatItemTextMitsumori item = itemBase as FormatItemTextMitsumori;

                int left = item.StartPoint.X;
                Color foreColor = item.PenColor;
                if ( item.IsDetailItem )
                {
                    int detailCount = item.Controller.ModifiedPaperSettings.DetailCount;
                    // totalRowCount is how many rows at the bottom go to subtotals and totals.
                    int totalRowCount = ItemTools.TitleRecord.Mitsumori.GetTotalRowCount( item );
                    int total = 0; // 合計用の行カウンタ
                    // With more detail rows than total rows, the last totalRowCount rows become
                    // total rows; otherwise row 0 shows text and every other row is a total row.
                    if ( detailCount > totalRowCount )
                    {
                        for ( int i = 0; i < detailCount; i++ )
                        {
                            int addedY = 0;

                            if ( item.Controller.DesignUnit == Unit.Milli )
                            {
                                addedY = ( int )UnitConverter.Instance.MilliToPixel(
                                    ( double )( item.Controller.ModifiedPaperSettings.DetailHeight * i )
                                    / ( double )( item.Controller.ModifiedPaperSettings.DetailCount * 10 ) );
                            }
                            else
                            {
                                addedY = ( int )( UnitConverter.Instance.PixelsPerInchY *
                                    ( item.Controller.ModifiedPaperSettings.DetailRowCount * i
                                    / item.RowPitchValue ) );
                            }
                            int top = item.StartPoint.Y + addedY;
                            if ( i > 0 )
                            {
                                foreColor = Color.FromArgb( 128, 128, 128, 128 );
                            }
                            // For detailCount 10 and totalRowCount 3, rows 0 to 6 show the item
                            // text, and rows 7, 8 and 9 are total rows 1, 2 and 3.
                            if ( i < detailCount - totalRowCount ) // i < 残りの行数
                            {
                                PaintItemCore( item, g, foreColor, new Point( left, top ), item.Text,
                                    item.DrawDigit, ( ( item.Selected && ( i == 0 ) ) ? true : false ) );
                            }
                            else // 残りの印刷行
                            {
                                MitsumoriItemDetail detailItemKind = ( MitsumoriItemDetail )( item.GetItemRevNo() );
                                // Items that neither allow subtotal printing nor are Price or
                                // ProductName draw nothing in total rows; the return ends the loop
                                // at the first such row.
                                if ( !( item.PrintOnSubtotalEnabled || detailItemKind == MitsumoriItemDetail.Price
                                    || detailItemKind == MitsumoriItemDetail.ProductName ) )
                                {
                                    return;
                                }

                                // total numbers the total rows from 1, and GetCurrentTotalRowType
                                // turns that position into a row kind.
                                total++;
                                TitleRecordKind rowKind =
                                    ItemTools.TitleRecord.Mitsumori.GetCurrentTotalRowType( item, total );
                                PaintItemCoreTotalRow( item, g, left, top, foreColor, detailItemKind, rowKind );
                            }
                        }
                    }
                    else
                    {
                        for ( int i = 0; i < detailCount; i++ )
                        {
                            int addedY = 0;
                            if ( item.Controller.DesignUnit == Unit.Milli )
                            {
                                addedY = ( int )UnitConverter.Instance.MilliToPixel(
                                    ( double )( item.Controller.ModifiedPaperSettings.DetailHeight * i )
                                    / ( double )( item.Controller.ModifiedPaperSettings.DetailCount * 10 ) );
                            }
                            else
                            {
                                addedY = ( int )( UnitConverter.Instance.PixelsPerInchY *
                                    ( item.Controller.ModifiedPaperSettings.DetailRowCount * i / item.RowPitchValue ) );
                            }
                            int top = item.StartPoint.Y + addedY;
                            if ( i > 0 )
                            {
                                foreColor = Color.FromArgb( 128, 128, 128, 128 );
                            }
                            // Row 0 keeps the item text and its selection highlight.
                            if ( i == 0 )
                            {
                                PaintItemCore( item, g, foreColor, new Point( left, top ), item.Text,
                                    item.DrawDigit, ( ( item.Selected && ( i == 0 ) ) ? true : false ) );
                            }
                            else
                            {
                                // In this branch the total rows are numbered by i itself, so with
                                // detailCount 3, rows 1 and 2 ask for kinds 1 and 2; the
                                // print-flag check of the other branch is skipped, and
                                // PaintItemCoreTotalRow alone decides what appears.
                                TitleRecordKind rowKind =
                                    ItemTools.TitleRecord.Mitsumori.GetCurrentTotalRowType( item, i );
                                MitsumoriItemDetail detailItemKind = ( MitsumoriItemDetail )( item.GetItemRevNo() );
                                PaintItemCoreTotalRow( item, g, left, top, foreColor, detailItemKind, rowKind );
                            }
                        }
                    }
                }
                else
                {
                    PaintItemCore( item, g, foreColor, item.StartPoint, item.Text, item.DrawDigit, item.Selected );
                }
            }

            /// <summary>
            /// 見積書項目の分類が小計＋合計の場合は合計行のフォーマットにより
            /// 描画する項目を決定する
            /// </summary>
            /// <param name="item"></param>
            /// <param name="g"></param>
            /// <param name="left"></param>
            /// <param name="top"></param>
            /// <param name="foreColor"></param>
            /// <param name="itemType"></param>
            /// <param name="rowKind"></param>
            private static void PaintItemCoreTotalRow( FormatItemTextMitsumori item, Graphics g, int left, int top, Color foreColor, MitsumoriItemDetail itemType, TitleRecordKind rowKind )
            {
                // With PrintOnSubtotalEnabled, the item's own flags decide: its text appears on
                // SubTotal rows when PrintOnSubtotal is set and on ZeinukiTotal rows when
                // PrintOnTotal is set; any other row kind stays blank.
                if ( item.PrintOnSubtotalEnabled )
                {
                    if ( rowKind == TitleRecordKind.SubTotal
                        && item.PrintOnSubtotal ) // 小計行フラグ = true
                    {
                        PaintItemCore( item, g, foreColor, new Point( left, top ), item.Text, item.DrawDigit, false );
                    }
                    else if ( rowKind == TitleRecordKind.ZeinukiTotal
                        && item.PrintOnTotal ) // 合計行フラグ = true
                    {
                        string outText = item.Text;
                        // A backslash prefix is added on ZeinukiTotal rows only when that row's
                        // yen setting is on and the item type is none of the ten excluded detail
                        // kinds.
                        if ( ItemTools.TitleRecord.Mitsumori.GetPrintYenEnable( item, TitleRecordKind.ZeinukiTotal ) &&
						 itemType != MitsumoriItemDetail.HakoSuu       &&
                         itemType != MitsumoriItemDetail.Amount        &&
                         itemType != MitsumoriItemDetail.TaniKubun1Amount  &&
                         itemType != MitsumoriItemDetail.MarginRate    &&
                         itemType != MitsumoriItemDetail.Product1    &&
                         itemType != MitsumoriItemDetail.Product2    &&
                         itemType != MitsumoriItemDetail.Product3    &&
                         itemType != MitsumoriItemDetail.Sales1    &&
                         itemType != MitsumoriItemDetail.Sales2    &&
                         itemType != MitsumoriItemDetail.Sales3)
                        {
                            outText = "\\" + outText;
                            // Moving left by one character and widening by one digit keeps the
                            // right edge where the unprefixed text would end.
                            left = left - ItemTools.GetTextItemWidth( g, item, 1 );
                            PaintItemCore( item, g, foreColor, new Point( left, top ), outText, item.DrawDigit + 1, false );
                        }
                        else
                        {
                            PaintItemCore( item, g, foreColor, new Point( left, top ), outText, item.DrawDigit, false );
                        }
                    }
                }
                else
                {
                    // Without PrintOnSubtotalEnabled, only Price and ProductName items draw on
                    // total rows.
                    if ( itemType == MitsumoriItemDetail.Price )
                    {
                        // Price shows its plain text on subtotal rows.
                        if ( rowKind == TitleRecordKind.SubTotal ) // 小計行
                        {
                            PaintItemCore( item, g, foreColor, new Point( left, top ), item.Text, item.DrawDigit, false );
                        }
                        else if ( rowKind != 0 )
                        {
                            // On any other non-zero row kind, Price is drawn with DrawDigit + 1;
                            // the yen setting comes from the Zeiritsu row for Zeiritsu rows and
                            // from the ZeinukiTotal row for all others. Row kind 0 draws nothing.
                            bool printYenEnabled = false;
                            if ( rowKind == TitleRecordKind.Zeiritsu )
                            {
                                printYenEnabled = ItemTools.TitleRecord.Mitsumori.GetPrintYenEnable( item, TitleRecordKind.Zeiritsu );
                            }
                            else
                            {
                                printYenEnabled = ItemTools.TitleRecord.Mitsumori.GetPrintYenEnable( item, TitleRecordKind.ZeinukiTotal );
                            }

                            string outText = item.Text;
                            if ( printYenEnabled )
                            {
                                outText = "\\" + outText;
                                left = left - ItemTools.GetTextItemWidth( g, item, 1 );
                            }

                            PaintItemCore( item, g, foreColor, new Point( left, top ), outText, item.DrawDigit + 1, false );
                        }
                    }
                    else if ( itemType == MitsumoriItemDetail.ProductName )
                    {
                        // タイトルを描画
                        TitleRecordEntity title =
                            ItemTools.TitleRecord.Mitsumori.GetTitleRecord( item, rowKind );
                        // ProductName shows the title record for this row kind, at the title's own
                        // x, in place of its own text.
                        PaintTitle( item, title, g, top, foreColor );
                    }
                }
            }

            /// <summary>
            /// 項目のタイトルレコードを描画する。
            /// </summary>
            /// <param name="item"></param>
            /// <param name="titleRecord"></param>
            /// <param name="g"></param>
            /// <param name="top"></param>
            /// <param name="foreColor"></param>
            private static void PaintTitle( FormatItemTextBase item, TitleRecordEntity titleRecord,
                Graphics g, int top, Color foreColor )
            {
                // The x is computed from the title's PrintLocationX rather than the item's
                // position; only top comes from the caller.
                int left = 0;
                if ( item.Controller.DesignUnit == Unit.Milli )
                {
                    // In millimetre design, UnitConverter.LocationMilliXPerTenToX converts the
                    // stored column to pixels.
                    left = UnitConverter.LocationMilliXPerTenToX( titleRecord.PrintLocationX );
                }
                else
                {
                    // In the other unit, columns count from 1 at ten per inch: PrintLocationX 1
                    // maps to 0, and 11 maps to one inch, PixelsPerInchX pixels.
                    left = ( int )( UnitConverter.Instance.PixelsPerInchX *
                        ( titleRecord.PrintLocationX - 1 ) / 10 );
                }

                // The digit count is the measured width of the title text, and titles are never
                // drawn selected.
                int digit = StringTool.GetStringWidth( titleRecord.Text );

                PaintItemCore( item, g, foreColor, new Point( left, top ),
                    titleRecord.Text, digit, false );
            }

            /// <summary>
            /// 項目テキストの本体を描画
            /// </summary>
            /// <param name="item">項目</param>
            /// <param name="g">Graphics</param>
            /// <param name="foreColor">ペン色／文字色</param>
            /// <param name="leftTop">枠左上</param>
            /// <param name="selected">選択状態</param>
            internal static void PaintItemCore( FormatItemTextBase item, Graphics g, Color foreColor, Point leftTop, string text, int digit, bool selected )
            {
                // 描画する内容がない
                if ( string.IsNullOrEmpty( text ) )
                {
                    // Null or empty text returns before anything is drawn, so the frame and the
                    // selection highlight are skipped too.
                    return;
                }

                // 選択されている時の文字色
                if ( selected )
                {
                    // Selection inverts the text colour, so black text is drawn white over the
                    // inverted background that PaintRect produces.
                    foreColor = XorColor( foreColor );
                }

                // 枠線＆背景描画
                int itemWidth = ItemTools.GetTextItemWidth( g, item, digit );
                // The frame spans digit character cells from leftTop, with the item's text height.
                int itemHeight = ItemTools.GetTextItemHeight( g, item );
                Point rightBottom = new Point( leftTop.X + itemWidth, leftTop.Y + itemHeight );
                // PaintRect runs before the PrintEnabled check, so a selected non-printing item
                // still shows its box.
                PaintRect( item, g, leftTop, rightBottom, selected );

                // 文字
                if ( !item.PrintEnabled )
                {
                    // Items with PrintEnabled off stop here, after the frame and with no text.
                    return;
                }

                // 文字列を描画する幅からスペース量を求める
                float perWidthWidth = ( float )itemWidth / ( float )digit;
                // perWidthWidth, computed just above, is the pixel width of one digit cell.
                // CharInterval is set to 0 only for the GetTextWidth call and restored right after
                // it, so the item keeps its setting.
                int itemCharInterval = item.CharInterval;
                item.CharInterval = 0;
                GDITools.GetTextWidth( g,
                                       ItemTools.GetFontSizePoint( item.FontSize, item.Controller.RowPitch == RowHeightPitch.PerEight ),
                                       false, item.FontName );
                item.CharInterval = itemCharInterval;

                int x = leftTop.X;
                int width = 0;
                int loopCharWidth; // 一文字を描画する横幅を表す
                int lastCharPosX = 0; // 文字間を考慮した前回描画位置を保持する
                // Each character is drawn on its own; the next x comes from the running total of
                // units and is rounded, so rounding does not add up. With itemWidth 100 and digit
                // 3, a cell is 33.33 pixels, and three characters of width 1 start at offsets 0,
                // 33 and 67, each 33 wide.
                for ( int i = 0 ; i < text.Length ; i++ )
                {
                    char character = text[i];
                    // loopCharWidth is the character's width in cell units from
                    // StringTool.GetStringWidth; width truncates its pixel size to whole pixels.
                    loopCharWidth = StringTool.GetStringWidth( character.ToString() );
                    lastCharPosX = lastCharPosX + loopCharWidth;
                    width = ( int )( perWidthWidth * loopCharWidth );
                    GDITools.DrawText( g, character.ToString(),
                                       foreColor,
                                       ItemTools.GetFontSizePoint( item.FontSize, item.Controller.RowPitch == RowHeightPitch.PerEight ),
                                       ( ( item.FontStyle & FontStyle.Bold ) == FontStyle.Bold ),
                                       item.FontName,
                                       x, leftTop.Y, width, itemHeight );
                    x = leftTop.X + ( int )Math.Round( ( perWidthWidth * lastCharPosX ) );
                }

                // 取消線描画
                if ( ( item.FontStyle & FontStyle.Strikeout ) == FontStyle.Strikeout )
                {
                    // The strikeout runs along the vertical middle for the text's total units
                    // times perWidthWidth, which can be shorter than the frame.
                    int left = leftTop.X;
                    int right = left + ( int )( perWidthWidth * StringTool.GetStringWidth( text ) );
                    int middle = leftTop.Y + ( itemHeight / 2 );
                    GDITools.DrawLine( g,
                                       new Point( left, middle ), new Point( right, middle ),
                                       DashStyle.Solid, 1, foreColor,
                                       false );
                    // Returning here means an item with both strikeout and underline gets only the
                    // strikeout.
                    return;
                }

                // 下線描画
                if ( ( item.FontStyle & FontStyle.Underline ) == FontStyle.Underline )
                {
                    // The underline sits on the frame's bottom edge and has the same length as the
                    // strikeout.
                    int left = leftTop.X;
                    int right = left + ( int )( perWidthWidth * StringTool.GetStringWidth( text ) );
                    int bottom = leftTop.Y + itemHeight;
                    GDITools.DrawLine( g,
                                       new Point( left, bottom ), new Point( right, bottom ),
                                       DashStyle.Solid, 1, foreColor,
                                       false );
                }
            }

            /// <summary>
            /// 帳票デザイン画面などで項目を表示する際に枠線・背景色を描画する
            /// </summary>
            /// <param name="g"></param>
            /// <param name="startPoint"></param>
            /// <param name="endPoint"></param>
            internal static void PaintRect( FormatItemTextBase item,
                Graphics g, Point startPoint, Point endPoint,
                bool selected )
            {
                // 印刷ONの時・選択状態（編集中）の時に描画する
                if ( !item.PrintEnabled && !selected )
                {
                    // Nothing is drawn for an item that is neither printable nor selected.
                    return;
                }

                bool framed = false;
                HatchStyle hatchStyle = HatchStyle.DashedVertical;
                // A selected item skips GetRectStyle, so it has no frame and keeps DashedVertical;
                // otherwise the item's HatchItemStyle sets both values.
                if ( !selected )
                {
                    // セットする値のアサインが目的なのでrefを使用する
                    GetRectStyle( item.HatchItemStyle, ref hatchStyle, ref framed );
                }

                // 見た目一緒の線なので１ピクセルの実線にする
                DashStyle dash = DashStyle.Solid;
                int width = 1;
                // The frame uses the item's HatchColor, drawn solid and one pixel wide.
                Color foreColor = item.HatchColor;

                // 塗りつぶしの設定
                bool fill = item.Fill | selected;
                // Selected items are always filled. The background is FillColor when Fill is set
                // and white otherwise; selection inverts it, so an unfilled selected item gets a
                // black background.
                Color background = ( item.Fill ) ? item.FillColor : Color.White;
                // 選択時はハイライトさせるために塗りつぶしをする
                if ( selected )
                {
                    background = XorColor( background );
                }

                // 枠線＆背景描画
                GDITools.DrawRectangle( g, startPoint, endPoint,
                    framed, dash, width, foreColor,
                    fill, background,
                    hatchStyle, false );
            }

            /// <summary>
            /// 項目テキストに設定された値からRectangle#DrawRectangle()の設定値を得る
            /// </summary>
            /// <param name="style">項目テキストに設定された値</param>
            /// <param name="hatchStyle">塗りつぶしスタイル</param>
            /// <param name="framed">枠線有無</param>
            private static void GetRectStyle( HatchStyleRayoutItem style,
                ref HatchStyle hatchStyle, ref bool framed )
            {
                // Styles without the Framed prefix set their hatch and clear framed, and Framed
                // alone only sets framed and keeps the caller's hatch; None and unlisted values
                // leave both as the caller set them.
                switch ( style )
                {
                    case HatchStyleRayoutItem.None:
                        return;
                    case HatchStyleRayoutItem.Horizontal:
                        hatchStyle = HatchStyle.Horizontal;
                        framed = false;
                        return;
                    case HatchStyleRayoutItem.Vertical:
                        hatchStyle = HatchStyle.Vertical;
                        framed = false;
                        return;
                    case HatchStyleRayoutItem.ForwardDiagonal:
                        hatchStyle = HatchStyle.ForwardDiagonal;
                        framed = false;
                        return;
                    case HatchStyleRayoutItem.BackwardDiagonal:
                        hatchStyle = HatchStyle.BackwardDiagonal;
                        framed = false;
                        return;
                    case HatchStyleRayoutItem.Cross:
                        hatchStyle = HatchStyle.Cross;
                        framed = false;
                        return;
                    case HatchStyleRayoutItem.DiagonalCross:
                        hatchStyle = HatchStyle.DiagonalCross;
                        framed = false;
                        return;
                    case HatchStyleRayoutItem.Framed:
                        framed = true;
                        return;
                    case HatchStyleRayoutItem.FramedHorizontal:
                        hatchStyle = HatchStyle.Horizontal;
                        framed = true;
                        return;
                    case HatchStyleRayoutItem.FramedVertical:
                        hatchStyle = HatchStyle.Vertical;
                        framed = true;
                        return;
                    case HatchStyleRayoutItem.FramedForwardDiagonal:
                        hatchStyle = HatchStyle.ForwardDiagonal;
                        framed = true;
                        return;
                    case HatchStyleRayoutItem.FramedBackwardDiagonal:
                        hatchStyle = HatchStyle.BackwardDiagonal;
                        framed = true;
                        return;
                    case HatchStyleRayoutItem.FramedCross:
                        hatchStyle = HatchStyle.Cross;
                        framed = true;
                        return;
                    case HatchStyleRayoutItem.FramedDiagonalCross:
                        hatchStyle = HatchStyle.DiagonalCross;
                        framed = true;
                        return;
                }
            }

            /// <summary>
            /// leftTop and rightBottom are copies, so the one-pixel inset on each side does not
            /// move the caller's points; the outline is solid gray and two pixels wide.
            /// </summary>
            internal static void DrawLocusRectangleCore( Graphics g, Point leftTop, Point rightBottom )
            {
                // ハンドルの分だけ引いて描画する。
                leftTop.Offset( 1, 1 );
                rightBottom.Offset( -1, -1 );

                GDITools.DrawLocusRectangle( g, leftTop, rightBottom, DashStyle.Solid, 2, LocusColor );

            }
            #endregion// テキスト項目描画
        }
    }
}
