/*
 * A straight line shape from a start point to an end point, with pen style, width and color; it is
 * also the base for the box shape. Record loading maps codes in the BERAY fields to coordinates,
 * dash style, width, page flags and an OLE color, and GetEntityData writes them back with the same
 * codes. Hit testing first checks a box around the two ends and then tests the path outline with a
 * wider pen. IsHandleRange records which end is under the pointer in m_LineResizeKind, and
 * GetFixPointAndOppositPoint reads it to pin the other end during a drag.
 */
using System;
using System.Drawing;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace TORMETO.Kon.Client.Format
{
	/// <summary>
	/// 斜線を表す図形クラス
	/// </summary>
	public class FormatItemSlash : FormatItemBase
	{
		#region 属性、プロパティ、変数
		/// <summary>ペンの太さ</summary>
		protected int m_PenWidth = 1;

		/// <summary>
		/// Defaults to DashStyle.Solid, the enum's zero value, so a new line accepts widths above
		/// 1.
		/// </summary>
		private DashStyle m_PenStyle;
		private Color m_PenColor = Color.Black;
		private int m_EndPointX;
		private int m_EndPointY;
		/// <summary>軌跡</summary>
		protected DashStyle m_LocusStyle;		// 軌跡消去用
		/// <summary>サイズ変更の種類</summary>
		protected ResizeKindLine m_LineResizeKind;
		
        /// <summary>
        /// 線の太さ プロパティ
        /// </summary>
        public int PenWidth
        {
            get
            {
				// Any style other than solid always reports width 1, whatever width is stored.
				if (PenStyle != System.Drawing.Drawing2D.DashStyle.Solid)
				{
					return 1;
				}
                return m_PenWidth;
            }
            set
            {
                // A width is kept only if it is at least 1 and the style is already solid. With
                // Dash, setting 3 stores 1; with Solid, 0 stores 1 and 3 stores 3. Callers must
                // therefore set PenStyle first.
                m_PenWidth = (value >= 1 && PenStyle == DashStyle.Solid) ? value : 1;
            }
        }
        /// <summary>
        /// 線の種類 プロパティ
        /// </summary>
        public DashStyle PenStyle
        {
            set
            {
				m_PenStyle = value;
            }
            get
            {
				return m_PenStyle;
            }
        }
        /// <summary>
        /// 線色 プロパティ
        /// </summary>
        public Color PenColor
        {
            set
            {
				m_PenColor = value;
			}
			get
			{
				return m_PenColor;
			}
        }
		/// <summary>
        /// 終点 属性。拡大倍率を加味したPointを返します（図形の表示に使用）。
        /// </summary>
        public override Point EndPoint
        {
            get
            {
				// Converted from stored units on every read, like StartPoint.
				return new Point(
					UnitConverter.LocationMilliXPerTenToX(m_EndPointX),
					UnitConverter.LocationMilliYPerTenToY(m_EndPointY));
            }
            set
            {
                m_EndPointX = (int)UnitConverter.LocationXToMilliXPerTen(value.X);
                m_EndPointY = (int)UnitConverter.LocationYToMilliYPerTen(value.Y);
            }
        }

        /// <summary>
        /// 終点X座標 属性
        /// </summary>
        public int EndPointX
        {
            get
            {
                return m_EndPointX;
            }
            set
            {
                m_EndPointX = value;
            }
        }

        /// <summary>
        /// 終点Y座標 属性
        /// </summary>
        public int EndPointY
        {
            get
            {
                return m_EndPointY;
            }
            set
            {
                m_EndPointY = value;
            }
        }
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="controller"></param>
		public FormatItemSlash(Controller controller)
			: base(controller)
		{
			// A new line takes the paper's default line color; the record constructor instead
			// reads its color in SetEntityData.
			m_PenColor = controller.ModifiedPaperSettings.DefaultLineColor;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="controller"></param>
		/// <param name="beRay">帳票定義データ</param>
		public FormatItemSlash(Controller controller, BERAY beRay)
			: base(controller, beRay)
		{
		}
		#endregion
		
		#region メソッド
		/// <summary>
		/// 帳票定義テーブルの内容でクラスの内容を設定する
		/// </summary>
		/// <param name="beRay">帳票定義テーブルの内容</param>
		protected override void SetEntityData(BERAY beRay)
		{
			// Does not call the base version and fills every shared field itself. Coordinates are
			// copied as-is into the stored units.
			LayoutNo = beRay.ray_rayno;
			RevNo = beRay.ray_eda;
			StartPointX = beRay.ray_intg2;
			StartPointY = beRay.ray_intg3;
			EndPointX = beRay.ray_intg4;
			EndPointY = beRay.ray_intg5;
			// Line style codes 0 to 4 map to Solid, Dash, Dot, DashDot and DashDotDot; any other
			// code throws.
			switch (beRay.ray_intg6)
			{
			case 0:
				PenStyle = DashStyle.Solid;
				break;
			case 1:
				PenStyle = DashStyle.Dash;
				break;
			case 2:
				PenStyle = DashStyle.Dot;
				break;
			case 3:
				PenStyle = DashStyle.DashDot;
				break;
			case 4:
				PenStyle = DashStyle.DashDotDot;
				break;
			default:
				throw new Exception("線の種類の指定が正しくありません");
			}
			// Must follow the PenStyle assignment because the width setter checks the style.
			PenWidth = beRay.ray_intg7;
			// Page flags use two encodings. For Einvoice, 0 means print; otherwise -1 means print
			// and any other value means skip. GetEntityData writes all zeros for Einvoice, which
			// reads back as printing on every page.
			if(Controller.ModifiedPaperSettings.Type == FormatType.Einvoice)
			{
				PrintPage[0] = beRay.ray_intg8 == 0;
				PrintPage[1] = beRay.ray_intg9 == 0;
				PrintPage[2] = beRay.ray_intg10 == 0;
				PrintPage[3] = beRay.ray_intg11 == 0;
			}
			else
			{
				PrintPage[0] = beRay.ray_intg8 == -1;
				PrintPage[1] = beRay.ray_intg9 == -1;
				PrintPage[2] = beRay.ray_intg10 == -1;
				PrintPage[3] = beRay.ray_intg11 == -1;
			}
			PenColor = ColorTranslator.FromOle(beRay.ray_lng0);
		}
		
		/// <summary>
		/// 本体を表示するのに必要な情報を取得する
		/// </summary>
		/// <returns></returns>
		public override BERAY GetEntityData()
		{
			// Builds a fresh record that FormatItemBox then extends. Coordinates and codes are
			// narrowed to short.
			BERAY beRay = new BERAY();
			// Matches the Flid value of the base class.
			beRay.ray_flid = 4;
			beRay.ray_eda = (short)RevNo;
			beRay.ray_intg1 = (short)FormatItemType.Slash;
			beRay.ray_intg2 = (short)StartPointX;
			beRay.ray_intg3 = (short)StartPointY;
			beRay.ray_intg4 = (short)EndPointX;
			beRay.ray_intg5 = (short)EndPointY;
			switch (PenStyle)
			{
			case DashStyle.Solid :
				beRay.ray_intg6 = 0;
				break;
			case DashStyle.Dash:
				beRay.ray_intg6 = 1;
				break;
			case DashStyle.Dot:
				beRay.ray_intg6 = 2;
				break;
			case DashStyle.DashDot:
				beRay.ray_intg6 = 3;
				break;
			case DashStyle.DashDotDot:
				beRay.ray_intg6 = 4;
				break;
			default:
				throw new Exception("設定されている線の種類のデータが不正です");
			}
			beRay.ray_intg7 = (short)PenWidth;
			if (Controller.ModifiedPaperSettings.Type == FormatType.Einvoice)
			{
				beRay.ray_intg8 = 0;
				beRay.ray_intg9 = 0;
				beRay.ray_intg10 = 0;
				beRay.ray_intg11 = 0;
			}
			else
			{
				beRay.ray_intg8 = (short)(PrintPage[0] ? -1 : 0);
				beRay.ray_intg9 = (short)(PrintPage[1] ? -1 : 0);
				beRay.ray_intg10 = (short)(PrintPage[2] ? -1 : 0);
				beRay.ray_intg11 = (short)(PrintPage[3] ? -1 : 0);
			}
			beRay.ray_lng0 = ColorTranslator.ToOle(PenColor);
			beRay.ray_rayno = (short)LayoutNo;
			return beRay;
		}

		/// <summary>
		/// 線のPathオブジェクトを作成する
		/// </summary>
		/// <returns></returns>
		protected GraphicsPath CreatePath()
		{
			GraphicsPath path = new GraphicsPath();
			// Endpoints within 1 unit of each other on both axes, such as 10,10 and 11,11, count
			// as a single point.
			if (Math.Abs(StartPoint.X - EndPoint.X) <= 1 && Math.Abs(StartPoint.Y - EndPoint.Y) <= 1)
			{
				// 同じポイントの場合はPathオブジェクトではnullが返ってしまう
				// 線が無いと判断できなくなるので四角を描かせる
				path.AddRectangle(CreateHandleRect(StartPoint));
			}
			else
			{
				path.AddLine(StartPoint, EndPoint);
			}
			return path;
		}

		/// <summary>
		/// A 7 by 7 square centered on the point. For 20,30 it covers x 17 to 23 and y 27 to 33,
		/// because Rectangle.Contains excludes the right and bottom edges.
		/// </summary>
		protected Rectangle CreateHandleRect(Point point)
		{
			return new Rectangle(new Point(point.X - 3, point.Y - 3), new Size(7, 7));
		}

		/// <summary>
		/// 指定された座標が、当リスト項目の選択域にあるかどうかを判定します
		/// 座標を含んでいれば当アイテムであることになります
		/// </summary>
		/// <param name="p">座標点</param>
		/// <returns>座標を含んでいればtrue</returns>
		public override bool IsControlRange(Point p)
		{
			// True when the start lies to the right of the end, or has the same x and a larger y.
			// In that case the ends are swapped so that x1 is the leftmost x.
			bool isLTROrder = StartPoint.X > EndPoint.X
				? true
				: (StartPoint.X != EndPoint.X)
                  ? false
                  : (StartPoint.Y > EndPoint.Y)
                    ? true
                    : false;

			int x1 = isLTROrder ? EndPoint.X : StartPoint.X;
			int x2 = !isLTROrder ? EndPoint.X : StartPoint.X;
			int y1 = isLTROrder ? EndPoint.Y : StartPoint.Y;
			int y2 = !isLTROrder ? EndPoint.Y : StartPoint.Y;
			// Widens the bounds by 1 on each side, in whichever direction each axis runs, as a
			// quick check before the path test.
			if (x1 <= x2)
			{
				x1 -= 1;
				x2 += 1;
			}
			else
			{
				x1 += 1;
				x2 -= 1;
			}
			if (y1 <= y2)
			{
				y1 -= 1;
				y2 += 1;
			}
			else
			{
				y1 += 1;
				y2 -= 1;
			}
			IntPtr imagePathArea = GDITools.CreateRectRgn(x1, y1, x2, y2);
			int ret1 = GDITools.PtInRegion(imagePathArea, p.X, p.Y);
			GDITools.DeleteObject(imagePathArea);
			if (ret1 != 0)
			{
				// The outline test uses the stored width plus 5, which adds grab tolerance around
				// thin lines.
				using (Pen pen = new Pen(Color.Black, m_PenWidth + 5))
				using (GraphicsPath path = CreatePath())
				{
					return path.IsOutlineVisible(p, pen);
				}
			}
			else
			{
				return false;
			}
		}

		public override bool IsHandleRange(Point p, ref Cursor result)
		{
			Cursor cursor = Cursors.Default;
			m_LineResizeKind = ResizeKindLine.None;
			// The start handle is checked first, so when both squares overlap on a short line the
			// start wins. The result is kept for GetFixPointAndOppositPoint.
			if (CreateHandleRect(StartPoint).Contains(p))
			{
				m_LineResizeKind = ResizeKindLine.StartPoint;
			}
			else if (CreateHandleRect(EndPoint).Contains(p))
			{
				m_LineResizeKind = ResizeKindLine.EndPoint;
			}
			if (m_LineResizeKind != ResizeKindLine.None)
			{
				if (StartPointY > EndPointY)
				{
					cursor = Cursors.SizeNESW;
				}
				else
				{
					cursor = Cursors.SizeNWSE;
				}
			}
			result = cursor;
			return m_LineResizeKind != ResizeKindLine.None;
		}

		/// <summary>
		/// 描いたときの左上点と右下点が、それぞれ始点と終点となるよう整形する
		/// </summary>
		protected virtual void CheckStartAndEnd()
		{
			// Swaps whole endpoints so the start is the leftmost point, or the one with the
			// smaller y when x is equal, and the line stays the same. For example, start 50,10 and
			// end 10,40 become 10,40 and 50,10.
			if (StartPointX > EndPointX || (StartPointX == EndPointX && StartPointY > EndPointY))
			{
				int tmpX = StartPointX;
				int tmpY = StartPointY;
				StartPointX = EndPointX;
				StartPointY = EndPointY;
				EndPointX = tmpX;
				EndPointY = tmpY;
			}
		}

		public override void GetFixPointAndOppositPoint(out Point fix, out Point opposite, Point current)
		{
			// Any kind not listed below leaves both out values empty.
			fix = Point.Empty;
			opposite = Point.Empty;
			switch (m_LineResizeKind)
			{
			case ResizeKindLine.None:
				fix = StartPoint;
				opposite = current;
				break;
			// Dragging the start handle pins the end point, and dragging the end handle pins the
			// start point.
			case ResizeKindLine.StartPoint:
				fix = EndPoint;
				opposite = current;
				break;
			case ResizeKindLine.EndPoint:
				fix = StartPoint;
				opposite = current;
				break;
			}
		}

		internal ResizeKindLine ResizeKind { get { return m_LineResizeKind; } }

		/// <summary>
		/// この図形をコピーする
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			// PenStyle is set before PenWidth so that a solid line keeps its width. PrintPage gets
			// its own new list.
			return new FormatItemSlash(Controller)
			{
				StartPointX = StartPointX,
				StartPointY = StartPointY,
				EndPointX = EndPointX,
				EndPointY = EndPointY,
				PenColor = PenColor,
				PenStyle = PenStyle,
				PenWidth = PenWidth,
				PrintPage = new System.Collections.Generic.List<bool>(PrintPage)
			};
		}
		#endregion

		#region 内部列挙型

		/// <summary>
		/// None means no handle was hit; StartPoint and EndPoint name the end being dragged.
		/// </summary>
		public enum ResizeKindLine
		{
			None,
			StartPoint,
			EndPoint
		}

		#endregion
	}
}
