/*
 * Represents a rectangular image item on the format layout, reading its image id from a BERAY
 * record's ray_intg14 and writing it back on save. After the base box loads a record, fill is
 * forced off. SetEntityData and GetEntityData form the load and save pair over the same field.
 * Clone copies the geometry, print-page flags and id. IsControlRange hit-tests a point against the
 * item's bounding rectangle widened by one unit.
 */
using System;
using System.Drawing.Drawing2D;

using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.UIParts;
using TORMETO.Kon.ClientProxy;
using System.Drawing;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// イメージフォーマット項目クラス。
    /// </summary>
    public class FormatItemImage : FormatItemBox
    {
        private int m_ImageId;
        /// <summary>
        /// ビットマップ画像ID
        /// </summary>
        public int ImageId
        {
            get { return this.m_ImageId; }
            set { this.m_ImageId = value; }
        }


        #region コンストラクタ

        /// <summary>
        /// 指定姿図描画コントローラを用いてイメージフォーマット項目を初期化する。
        /// </summary>
        /// <param name="controller">姿図描画コントローラ</param>
        public FormatItemImage(Controller controller)
            : base(controller)
        {
            // 何もしない。
        }

        /// <summary>
        /// 指定姿図描画コントローラ、業務データオブジェクトを用いてイメージフォーマット項目を初期化する。
        /// </summary>
        /// <param name="controller">姿図描画コントローラ</param>
        /// <param name="beRay">業務データオブジェクト</param>
        public FormatItemImage(Controller controller, BERAY beRay)
            : base(controller, beRay)
        {
            // 何もしない。
        }
        #endregion


        #region SetEntityData メソッド

        /// <summary>
        /// 指定業務データオブジェクトからデータを設定する。
        /// </summary>
        /// <param name="beRay">業務データオブジェクト</param>
        protected override void SetEntityData(BERAY beRay)
        {
            // Base runs first so the fill settings below replace whatever the base box loaded from
            // the record.
            base.SetEntityData(beRay);
            //ビットマップ設定
            this.FillLineStyle = HatchStyleBox.None;
            this.Fill = false;
            this.FillColor = System.Drawing.Color.Black;
            // ImageId comes from ray_intg14, the same field GetEntityData writes back.
            this.ImageId = beRay.ray_intg14;
        }
        #endregion


        #region GetEntityData メソッド

        /// <summary>
        /// フォーマット項目から業務データを生成する。
        /// </summary>
        /// <returns>業務データエンティティ</returns>
        public override BERAY GetEntityData()
        {
            BERAY beRay = base.GetEntityData();

            // ray_intg1 is overwritten with the fixed value 3 after the base has filled the rest
            // of the record.
            beRay.ray_intg1 = 3;
            // The cast to short truncates in the default unchecked context, so an ImageId outside
            // the short range does not come back unchanged through ray_intg14.
            beRay.ray_intg14 = (short)this.ImageId;

            return beRay;
        }
        #endregion


        #region ICloneable メンバ

        /// <summary>
        /// フォーマット項目のクローンを作成する。
        /// </summary>
        /// <returns>フォーマット項目のクローン</returns>
        public override object Clone()
        {
            // Only the coordinates, print-page flags and image id are copied onto a fresh item
            // built from the same controller.
            FormatItemImage fmtItem = new FormatItemImage(this.Controller);
            fmtItem.EndPointX = this.EndPointX;
            fmtItem.EndPointY = this.EndPointY;
            // A new list is built so the clone's print-page flags can change without touching the
            // original's.
            fmtItem.PrintPage = new System.Collections.Generic.List<bool>(this.PrintPage);
            fmtItem.StartPointX = this.StartPointX;
            fmtItem.StartPointY = this.StartPointY;
            fmtItem.ImageId = this.ImageId;

            return fmtItem;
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
            // Corners are normalised because the end point may lie above or left of the start. For
            // example, start (10,20) and end (4,8) give sX 4, sY 8, eX 10, eY 20, and the region
            // below spans (3,7) to (11,21).
            int sX = Math.Min(StartPoint.X, EndPoint.X);
            int sY = Math.Min(StartPoint.Y, EndPoint.Y);
            int eX = Math.Max(StartPoint.X, EndPoint.X);
            int eY = Math.Max(StartPoint.Y, EndPoint.Y);

            IntPtr PrtRgn = GDITools.CreateRectRgn(sX - 1, sY - 1, eX + 1, eY + 1);
            int Col = GDITools.PtInRegion(PrtRgn, p.X, p.Y);
            // The region handle is released before returning so each hit test does not leave a
            // handle behind.
            GDITools.DeleteObject(PrtRgn);
            return (Col != 0);
        }

        #endregion
    }
}
