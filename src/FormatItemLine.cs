/*
 * Represents a straight line item whose moving endpoint is snapped to horizontal or vertical
 * against the fixed one while resizing. IsControlRange orders the two endpoints by X, or by Y for
 * a vertical line, and tests the point against the box between them widened by one unit.
 * GetFixPointAndOppositPoint uses m_LineResizeKind to choose which endpoint stays put, then snaps
 * the pointer position through FormatPoint. GetEntityData stamps ray_intg1 with 0 on the record
 * the base builds.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using TORMETO.Kon.BusinessEntity;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// 線フォーマット項目クラス。
    /// </summary>
    public class FormatItemLine : FormatItemSlash
    {
        #region コンストラクタ

        /// <summary>
        /// 指定姿図描画コントローラを用いて線フォーマット項目を初期化する。
        /// </summary>
        /// <param name="controller">姿図描画コントローラ</param>
        public FormatItemLine(Controller controller)
            : base(controller)
        {
            // 何もしない。
        }

        /// <summary>
        /// 指定姿図描画コントローラ、業務データオブジェクトを用いて線フォーマット項目を初期化する。
        /// </summary>
        /// <param name="controller">姿図描画コントローラ</param>
        /// <param name="beRay">業務データオブジェクト</param>
        public FormatItemLine(Controller controller, BERAY beRay)
            : base(controller, beRay)
        {
            // 何もしない。
        }
        #endregion

        #region IFormatItemControl メンバ

        /// <summary>
        /// 指定ポイントがリサイズ範囲であるかどうかを判定する。
        /// </summary>
        /// <param name="p">座標</param>
        /// <returns>判定結果</returns>
        public override bool IsControlRange(Point p)
        {
            #region 方向を特定する

            // yw is true when the start point lies right of the end point, or on a vertical line
            // below it (greater Y). The endpoints are then swapped so the s values come from the
            // left or upper end.
            bool yw;    

            if (this.StartPoint.X <= this.EndPoint.X)
            {
                if (this.StartPoint.X == this.EndPoint.X)
                { yw = (this.StartPoint.Y > this.EndPoint.Y); }
                else
                { yw = false; }
            }
            else
            { yw = true; }

            #endregion

            int sX = yw ? this.EndPoint.X : this.StartPoint.X;
            int eX = !yw ? this.EndPoint.X : this.StartPoint.X;
            int sY = yw ? this.EndPoint.Y : this.StartPoint.Y;
            int eY = !yw ? this.EndPoint.Y : this.StartPoint.Y;

            // Each coordinate moves one unit away from the other, so a horizontal or vertical
            // line, which has zero extent on one axis, still gets a box two units across.
            if (sX <= eX)
            {
                --sX;
                ++eX;
            }
            else
            {
                ++sX;
                --eX;
            }

            // For a rising line from (0,10) to (5,2), sY 10 and eY 2 become 11 and 1 while X
            // becomes -1 and 6, so the box still reaches one unit past each end.
            if (sY <= eY)
            {
                --sY;
                ++eY;
            }
            else
            {
                ++sY;
                --eY;
            }

            IntPtr PrtRgn = GDITools.CreateRectRgn(sX, sY, eX, eY);
            int Col = GDITools.PtInRegion(PrtRgn, p.X, p.Y);
            // The region handle is freed before returning so repeated hit tests do not accumulate
            // handles.
            GDITools.DeleteObject(PrtRgn);
            return (Col != 0);
        }

        #endregion

        /// <summary>
        /// 位置情報を90度単位補正する
        /// </summary>
        /// <param name="standard">初期位置</param>
        /// <param name="target">ターゲット位置</param>
        /// <remarks>
        /// ターゲット位置を初期位置に対して90度単位に補正を行う
        /// それにより水平または垂直の直線のみを引くことが可能となる
        /// </remarks>
        private void FormatPoint(Point standard,ref Point target)
        {
            //横軸座標と縦軸座標の絶対値を比較
            if (Math.Abs(standard.X - target.X) >
                    Math.Abs(standard.Y - target.Y))
            { //横軸座標同士
                // The X distance is larger, so the target is pulled onto the standard's row; for
                // example, standard (0,0) and target (5,3) give (5,0).
                target.Y = standard.Y;
            }
            else
            { //縦軸座標同士
                // Equal distances land here, so target (3,3) against (0,0) becomes the vertical
                // (0,3).
                target.X = standard.X;
            }
        }

        /// <summary>
        /// 指定現在位置から、リサイズ起点位置、リサイズ終点位置を決定する。
        /// </summary>
        /// <param name="fix">リサイズ起点位置</param>
        /// <param name="opposite">リサイズ終点位置</param>
        /// <param name="current">現在位置</param>
        public override void GetFixPointAndOppositPoint(out Point fix, out Point opposite, Point current)
        {
            // Both outputs default to Point.Empty, which is what callers get for a resize kind not
            // handled below.
            fix = Point.Empty;
            opposite = Point.Empty;

            #region ResizeKind別 リサイズ起点位置、リサイズ終点位置の決定

            // current is a by-value copy, so FormatPoint snaps only this method's copy before it
            // is handed out as opposite.
            switch (this.m_LineResizeKind)
            {
                // With no handle grabbed, as in the EndPoint case, the start stays fixed and the
                // pointer drives the end.
                case ResizeKindLine.None:
                    //90度単位へ補正
                    fix = this.StartPoint;
                    FormatPoint(fix, ref current);
                    opposite = current;
                    break;
                // Dragging the start pins the end point and snaps the pointer relative to it.
                case ResizeKindLine.StartPoint:
                    //90度単位へ補正
                    fix = this.EndPoint;
                    FormatPoint(fix, ref current);
                    opposite = current;
                    break;
                case ResizeKindLine.EndPoint:
                    //90度単位へ補正
                    fix = this.StartPoint;
                    FormatPoint(fix, ref current);
                    opposite = current;
                    break;
            }

            #endregion
        }

        #region GetEntityData メソッド

        /// <summary>
        /// フォーマット項目から業務データを生成する。
        /// </summary>
        /// <returns>業務データエンティティ</returns>
        public override BERAY GetEntityData()
        {
            BERAY beRay = base.GetEntityData();

            // ray_intg1 is set to 0 over whatever the base wrote; the image item writes 3 into the
            // same field.
            beRay.ray_intg1 = 0;

            return beRay;
        }
        #endregion
    }
}
