/*
 * A rectangle shape built on the line class. It reuses the stored start and end points and the pen
 * settings, and adds a hatch style, a fill flag and a fill color. Record loading and saving run
 * the line class's handling first and then handle the box fields. Mouse handling runs in two steps
 * that share m_ResizeKind. IsHandleRange finds which of eight handles lies under the pointer, and
 * GetFixPointAndOppositPoint then picks the point to keep and the point the pointer drives.
 * IsControlRange tests the border band, or the whole area when the box is selected or very thin.
 */
using System;
using System.Drawing;
using TORMETO.Kon.BusinessEntity;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace TORMETO.Kon.Client.Format
{
	/// <summary>
	/// 箱を表す図形クラス
	/// </summary>
	public class FormatItemBox : FormatItemSlash
	{
		#region 属性、プロパティ、変数
		private HatchStyleBox m_FillStyle;
		private bool m_Fill;
		/// <summary>
		/// Set by IsHandleRange and read by GetFixPointAndOppositPoint, so the handle test must run
		/// before the fix point is requested.
		/// </summary>
		protected ResizeKindBox m_ResizeKind = ResizeKindBox.None;
		private Color m_FillColor = Color.Black;

		/// <summary>
		/// 網掛けのスタイル プロパティ
		/// </summary>
		public HatchStyleBox FillLineStyle
		{
			get
			{
				return m_FillStyle;
			}
			set
			{
				m_FillStyle = value;
			}
		}

		/// <summary>
		/// 網掛けする／しない プロパティ
		/// </summary>
		public bool Fill
		{
			get
			{
				return m_Fill;
			}
			set
			{
				m_Fill = value;
			}
		}

		/// <summary>
		/// 中塗色 プロパティ
		/// </summary>
		public Color FillColor
		{
			get
			{
				return m_FillColor;
			}
			set
			{
				m_FillColor = value;
			}
		}

		/// <summary>
		/// Hides FormatItemSlash.ResizeKind with new, so code that holds the box as a
		/// FormatItemSlash reads the line resize state instead of this one.
		/// </summary>
		internal new ResizeKindBox ResizeKind
		{
			get
			{
				return m_ResizeKind;
			}
		}
		#endregion

		#region 箱表示用の属性プロパティ
		private int Width
		{
			get
			{
				return EndPoint.X - StartPoint.X;
			}
		}

		private int Height
		{
			get
			{
				return EndPoint.Y - StartPoint.Y;
			}
		}

		internal Point LeftTop
		{
			get
			{
				return StartPoint;
			}
		}

		internal Point RightTop
		{
			get
			{
				return new Point(EndPoint.X, StartPoint.Y);
			}
		}

		internal Point LeftBottom
		{
			get
			{
				return new Point(StartPoint.X, EndPoint.Y);
			}
		}

		internal Point RightBottom
		{
			get
			{
				return EndPoint;
			}
		}

		/// <summary>
		/// Middle handles use integer halves. For example, a box spanning x 10 to 51 gives a
		/// top-middle x of 10 + 41/2 = 30.
		/// </summary>
		internal Point TopMiddle
		{
			get
			{
				return new Point(LeftTop.X + Width / 2, LeftTop.Y);
			}
		}

		internal Point LeftMiddle
		{
			get
			{
				return new Point(LeftTop.X, LeftTop.Y + Height / 2);
			}
		}

		internal Point BottomMiddle
		{
			get
			{
				return new Point(LeftTop.X + Width / 2, LeftBottom.Y);
			}
		}

		internal Point RightMiddle
		{
			get
			{
				return new Point(RightTop.X, LeftTop.Y + Height / 2);
			}
		}

		protected Rectangle ThisRect { get { return new Rectangle(StartPoint, new Size(Width, Height)); } }
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="controller"></param>
		public FormatItemBox(Controller controller)
			: base(controller)
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="controller"></param>
		/// <param name="beRay">帳票定義データ</param>
		public FormatItemBox(Controller controller, BERAY beRay)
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
			// Line fields, layout number and page flags are loaded first. Hatch codes 0 to 6 then
			// map, in order, to None, Horizontal, Vertical, ForwardDiagonal, BackwardDiagonal,
			// Cross and DiagonalCross. Any other code throws and aborts loading. GetEntityData
			// writes the same mapping back.
			base.SetEntityData(beRay);
			// 網掛け
			switch (beRay.ray_intg12)
			{
			case 0:
				FillLineStyle = HatchStyleBox.None;
				break;
			case 1:
				FillLineStyle = HatchStyleBox.Horizontal;
				break;
			case 2:
				FillLineStyle = HatchStyleBox.Vertical;
				break;
			case 3:
				FillLineStyle = HatchStyleBox.ForwardDiagonal;
				break;
			case 4:
				FillLineStyle = HatchStyleBox.BackwardDiagonal;
				break;
			case 5:
				FillLineStyle = HatchStyleBox.Cross;
				break;
			case 6:
				FillLineStyle = HatchStyleBox.DiagonalCross;
				break;
			default:
				throw new Exception("網掛けの指定が正しくありません");
			}
			// 中塗
			Fill = beRay.ray_intg13 == 1;
			// Fill is on only when ray_intg13 is exactly 1, and any other value turns it off. The
			// fill color is read from ray_lng1 as an OLE color value.
			FillColor = ColorTranslator.FromOle(beRay.ray_lng1);
		}
		
		/// <summary>
		/// 本体を表示するのに必要な情報を取得する
		/// </summary>
		/// <returns></returns>
		public override BERAY GetEntityData()
		{
			// Starts from the line record and then overwrites ray_intg1, so the record is typed as
			// a box rather than a slash.
			BERAY beRay = base.GetEntityData();
			beRay.ray_intg1 = (short)FormatItemType.Box;
			// 網掛け
			switch (FillLineStyle)
			{
			case HatchStyleBox.None:
				beRay.ray_intg12 = 0;
				break;
			case HatchStyleBox.Horizontal:
				beRay.ray_intg12 = 1;
				break;
			case HatchStyleBox.Vertical:
				beRay.ray_intg12 = 2;
				break;
			case HatchStyleBox.ForwardDiagonal:
				beRay.ray_intg12 = 3;
				break;
			case HatchStyleBox.BackwardDiagonal:
				beRay.ray_intg12 = 4;
				break;
			case HatchStyleBox.Cross:
				beRay.ray_intg12 = 5;
				break;
			case HatchStyleBox.DiagonalCross:
				beRay.ray_intg12 = 6;
				break;
			default:
				throw new Exception("設定されている網掛けのデータが不正です");
			}
			// 中塗
			beRay.ray_intg13 = (short)(Fill ? 1 : 0);
			beRay.ray_lng1 = ColorTranslator.ToOle(FillColor);
			return beRay;
		}

		public override bool IsControlRange(Point p)
		{
			// Works on min and max corners, so the test holds however the start and end are
			// ordered.
			int minX = Math.Min(StartPoint.X, EndPoint.X);
			int minY = Math.Min(StartPoint.Y, EndPoint.Y);
			int maxX = Math.Max(StartPoint.X, EndPoint.X);
			int maxY = Math.Max(StartPoint.Y, EndPoint.Y);
			IntPtr outerRegion = GDITools.CreateRectRgn(minX - 1, minY - 1, maxX + 1, maxY + 1);
			// Border band width in display units. A box that is selected, or under 4 units wide or
			// high, is hit anywhere inside the outer rectangle; otherwise only the band between
			// the outer and inner rectangles counts.
			int judgeRange = 3;
			if (Selected || Math.Abs(minX - maxX) < judgeRange + 1 || Math.Abs(minY - maxY) < judgeRange + 1)
			{
				// 選択状態なら、外枠だけで判定する
				int ret = GDITools.PtInRegion(outerRegion, p.X, p.Y);
				// Each region is deleted right after its test so that no GDI region handle is
				// kept.
				GDITools.DeleteObject(outerRegion);
				return ret != 0;
			}
			int outerRet = GDITools.PtInRegion(outerRegion, p.X, p.Y);
			GDITools.DeleteObject(outerRegion);

			// Example: a box from 10,10 to 50,40 gives an outer rectangle of 9,9 to 51,41 and an
			// inner one of 12,12 to 46,36. Point 11,20 lies in the band and hits, while point
			// 30,20 lies inside and misses.
			IntPtr innerRegion = GDITools.CreateRectRgn(
				minX + judgeRange - 1,
				minY + judgeRange - 1,
				maxX - judgeRange - 1,
				maxY - judgeRange - 1);
			int innerRet = GDITools.PtInRegion(innerRegion, p.X, p.Y);
			GDITools.DeleteObject(innerRegion);

			return outerRet != 0 && innerRet == 0;

		}

		public override bool IsHandleRange(Point p, ref Cursor result)
		{
			// Handles are checked clockwise from the top-left, and the first match wins. This
			// decides which handle is chosen on tiny boxes where the 7 by 7 squares overlap. Each
			// cursor shows the drag axis of its handle.
			Cursor cursor = Cursors.Default;
			m_ResizeKind = ResizeKindBox.None;
			if (CreateHandleRect(LeftTop).Contains(p))
			{
				m_ResizeKind = ResizeKindBox.LeftTop;
				cursor = Cursors.SizeNWSE;
			}
			else if (CreateHandleRect(TopMiddle).Contains(p))
			{
				m_ResizeKind = ResizeKindBox.TopMiddle;
				cursor = Cursors.SizeNS;
			}
			else if (CreateHandleRect(RightTop).Contains(p))
			{
				m_ResizeKind = ResizeKindBox.RightTop;
				cursor = Cursors.SizeNESW;
			}
			else if (CreateHandleRect(RightMiddle).Contains(p))
			{
				m_ResizeKind = ResizeKindBox.RightMiddle;
				cursor = Cursors.SizeWE;
			}
			else if (CreateHandleRect(RightBottom).Contains(p))
			{
				m_ResizeKind = ResizeKindBox.RightBottom;
				cursor = Cursors.SizeNWSE;
			}
			else if (CreateHandleRect(BottomMiddle).Contains(p))
			{
				m_ResizeKind = ResizeKindBox.BottomMiddle;
				cursor = Cursors.SizeNS;
			}
			else if (CreateHandleRect(LeftBottom).Contains(p))
			{
				m_ResizeKind = ResizeKindBox.LeftBottom;
				cursor = Cursors.SizeNESW;
			}
			else if (CreateHandleRect(LeftMiddle).Contains(p))
			{
				m_ResizeKind = ResizeKindBox.LeftMiddle;
				cursor = Cursors.SizeWE;
			}
			result = cursor;
			return (m_ResizeKind != ResizeKindBox.None);
		}

		/// <summary>
		/// Keeps the corner opposite the dragged handle fixed. For a middle handle, the opposite
		/// point keeps one coordinate of the box so that only one axis changes. For example,
		/// dragging TopMiddle of a box from 10,10 to 50,40 to the point 30,5 gives fix 50,40 and
		/// opposite 10,5.
		/// </summary>
		public override void GetFixPointAndOppositPoint(out Point fix, out Point opposite, Point current)
		{
			switch (m_ResizeKind)
			{
			// No handle: the start point stays fixed and the pointer becomes the other corner.
			case ResizeKindBox.None:
				fix = StartPoint;
				opposite = current;
				break;
			case ResizeKindBox.LeftTop:
				fix = RightBottom;
				opposite = current;
				break;
			case ResizeKindBox.TopMiddle:
				fix = RightBottom;
				opposite = new Point(LeftTop.X, current.Y);
				break;
			case ResizeKindBox.RightTop:
				fix = LeftBottom;
				opposite = current;
				break;
			case ResizeKindBox.RightMiddle:
				fix = LeftBottom;
				opposite = new Point(current.X, RightTop.Y);
				break;
			case ResizeKindBox.RightBottom:
				fix = LeftTop;
				opposite = current;
				break;
			case ResizeKindBox.BottomMiddle:
				fix = LeftTop;
				opposite = new Point(RightBottom.X, current.Y);
				break;
			case ResizeKindBox.LeftBottom:
				fix = RightTop;
				opposite = current;
				break;
			case ResizeKindBox.LeftMiddle:
				fix = RightTop;
				opposite = new Point(current.X, LeftBottom.Y);
				break;
			default:
				fix = Point.Empty;
				opposite = Point.Empty;
				break;
			}
		}

		/// <summary>
		/// 描いたときの左上点と右下点が、それぞれ始点と終点となるよう整形する
		/// </summary>
		protected override void CheckStartAndEnd()
		{
			// Takes min and max per axis instead of swapping whole endpoints, so the start becomes
			// the top-left and the end the bottom-right. For example, start 50,40 and end 10,60
			// become 10,40 and 50,60.
			int x1 = Math.Min(StartPointX, EndPointX);
			int y1 = Math.Min(StartPointY, EndPointY);
			int x2 = Math.Max(StartPointX, EndPointX);
			int y2 = Math.Max(StartPointY, EndPointY);
			StartPointX = x1;
			StartPointY = y1;
			EndPointX = x2;
			EndPointY = y2;
		}

		/// <summary>
		/// この図形をコピーする
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			// PenStyle is set before PenWidth because the width setter forces 1 unless the style
			// is already solid. PrintPage gets a new list, so page edits on the copy leave the
			// source alone.
			return new FormatItemBox(Controller)
			{
				EndPointX = EndPointX,
				EndPointY = EndPointY,
				Fill = Fill,
				FillColor = FillColor,
				FillLineStyle = FillLineStyle,
				PenColor = PenColor,
				PenStyle = PenStyle,
				PenWidth = PenWidth,
				PrintPage = new System.Collections.Generic.List<bool>(PrintPage),
				StartPointX = StartPointX,
				StartPointY = StartPointY
			};
		}
		#endregion

		#region 内部列挙型
		public enum ResizeKindBox
		{
			None,
			LeftTop,
			TopMiddle,
			RightTop,
			RightMiddle,
			RightBottom,
			BottomMiddle,
			LeftBottom,
			LeftMiddle
		}
		#endregion
	}
}
