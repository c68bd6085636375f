/*
 * Abstract base for the shapes on a form layout. It keeps the owning Controller, a start point in
 * stored units, a selection flag, LayoutNo and RevNo, and per-page print flags. StartPoint
 * converts the stored units to display coordinates through UnitConverter on every read. Hit
 * testing, handle detection, fix-point lookup and record conversion are virtual hooks with
 * do-nothing defaults, and Clone is abstract. The record-based constructor stores the controller
 * and then calls the virtual SetEntityData, so the most-derived override fills the shape before
 * its own constructor body runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TORMETO.BaseFramework;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.BusinessEntity;
using TORMETO.UITools;
using TORMETO.Controls;
using TORMETO.ClientTemplates;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// 書式内で扱う図を表すオブジェクトが持つべき基底クラス
    /// </summary>
    public abstract class FormatItemBase
    {
		private int m_RevNo;
		private bool m_Selected;
		private int m_StartPointX;
		private int m_StartPointY;

		private int m_LayoutNumber = -1; // レイアウト番号
		/// <summary>
		/// Indexed by page from 0. PrintEnabled reads the first PageCount entries, and the record
		/// mapping in FormatItemSlash reads and writes indexes 0 to 3.
		/// </summary>
		private List<bool> m_PrintPage = new List<bool>(4) { true, true, true, true }; // 印刷ページ
		private List<bool> m_PrintPageSub = new List<bool>(4) { false, false, false, false }; // 印刷ページの副

        /// <summary>ローカス用0</summary>
        protected Point m_LastStartPoint; // 軌跡消去用
        /// <summary>ローカス用1</summary>
        protected Point m_LastEndPoint;	// 軌跡消去用

		private Controller m_Controller = null;


		/// <summary>
		/// レイアウト番号 属性
		/// </summary>
		public int LayoutNo
		{
            get
            {
                return m_LayoutNumber;
            }
            set
            {
                m_LayoutNumber = value;
            }
		}

		/// <summary>
		/// Form-definition id shared by every item; FormatItemSlash.GetEntityData writes the same
		/// value 4 into ray_flid.
		/// </summary>
		public virtual int Flid
		{
			get
			{
				// 共通
				return 4;
			}
		}
		/// <summary>
		/// 枝番 属性
		/// </summary>
		public virtual int RevNo
		{
			get
			{
				return m_RevNo;
			}
			set
			{
				m_RevNo = value;
			}
		}

		/// <summary>
		/// 選択される 属性
		/// </summary>
		public bool Selected
		{
			set
			{
				m_Selected = value;
			}
			get
			{
				return m_Selected;
			}
		}

		/// <summary>
		/// 印刷ページの判定
		/// </summary>
		public bool PrintEnabled
		{
			get
			{
				// On an Einvoice layout every item prints, whatever its page flags. Otherwise the
				// item prints when any of the first PageCount pages is both set in PrintPage and
				// in use by the controller. For example, PrintPage {false, true, ...} with
				// UsingPage {true, false, ...} gives false.
				if (Controller.ModifiedPaperSettings.Type == FormatType.Einvoice)
					return true;
				
				// 単独で使用することはない
				for (int i = 0; i < Controller.ModifiedPaperSettings.PageCount; i++)
				{
					if (PrintPage[i] && Controller.UsingPage[i])
						return true;
				}
				return false;
			}
		}

		/// <summary>
		/// 印刷ページ 属性
		/// </summary>
		public List<bool> PrintPage
		{
			set
			{
				m_PrintPage = value;
			}
			get
			{
				return m_PrintPage;
			}
		}

		/// <summary>
		/// 印刷ページ（副） 属性
		/// </summary>
		public List<bool> PrintPageSub
		{
			set
			{
				m_PrintPageSub = value;
			}
			get
			{
				return m_PrintPageSub;
			}
		}

        /// <summary>
        /// 始点X座標 属性
        /// </summary>
        public int StartPointX
        {
            set
            {
                m_StartPointX = value;
            }
            get
            {
                return m_StartPointX;
            }
        }
        /// <summary>
        /// 始点Y座標 属性
        /// </summary>
        public int StartPointY
        {
            get
            {
				return m_StartPointY;
            }
            set
            {
                m_StartPointY = value;
            }
        }
        /// <summary>
        /// 始点 属性。拡大倍率を加味したPointを返します（図形の表示に使用）。
        /// </summary>
        public virtual Point StartPoint
        {
            get
            {
                // The stored coordinates stay in the converter's units. The getter converts them
                // to display coordinates on each read, and the setter converts display coordinates
                // back.
                return new Point(
					UnitConverter.LocationMilliXPerTenToX(m_StartPointX),
					UnitConverter.LocationMilliYPerTenToY(m_StartPointY));
                
			}
            set
            {
                m_StartPointX = (int)UnitConverter.LocationXToMilliXPerTen(value.X);
                m_StartPointY = (int)UnitConverter.LocationYToMilliYPerTen(value.Y);
            }
        }
		
		/// <summary>
        /// 終点 属性。拡大倍率を加味したPointを返します（図形の表示に使用）。
        /// </summary>
        public virtual Point EndPoint
        {
            // Shapes without an end point report Point.Empty and ignore writes; FormatItemSlash
            // overrides this with a stored end point.
            get
            {
				// 共通
                return Point.Empty;
            }
            set
            {
            }
        }
		internal Controller Controller
		{
			get
			{
				return m_Controller;
			}
		}
		internal BaseSettingsData BaseSetting
		{
			get
			{
				return m_Controller.BaseSetting;
			}
		}
		
		internal Point LastLocusStartPoint { get { return m_LastStartPoint; } set { m_LastStartPoint = value; } }
		internal Point LastLocusEndPoint { get { return m_LastEndPoint; } set { m_LastEndPoint = value; } }
		 


        /// <summary>
        /// コンストラクタ
        /// </summary>
		/// <param name="controller"></param>
        public FormatItemBase(Controller controller)
        {
			m_Controller = controller;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
		/// <param name="controller"></param>
		/// <param name="beRay"></param>
        public FormatItemBase(Controller controller, BERAY beRay)
        {
			// The controller is stored before the virtual SetEntityData call because the
			// FormatItemSlash override reads Controller.ModifiedPaperSettings.
			m_Controller = controller;
			SetEntityData(beRay);
        }

		/// <summary>
		/// 指定された座標が、当リスト項目の選択域にあるかどうかを判定します
		/// 座標を含んでいれば当アイテムであることになります
		/// </summary>
		/// <param name="p">座標点</param>
		/// <returns>座標を含んでいればtrue</returns>
		public virtual bool IsControlRange(Point p)
		{
			// Default hit test: a shape without an override is never hit.
			return false;
		}

		/// <summary>
		/// 指定されたポイントがハンドル位置にあるか判定し、その際の
		/// マウスカーソルの形状を返します
		/// </summary>
		/// <param name="p">選択されたポイント</param>
		/// <param name="cursor">マウスカーソルの形状</param>
		/// <returns>trueならポイントはハンドル位置にある</returns>
		public virtual bool IsHandleRange(Point p, ref Cursor cursor)
		{
			// Default: there are no handles, and the cursor passed in is left unchanged.
			return false;
		}
		
		/// <summary>
		/// 帳票定義テーブルの内容でクラスの内容を設定する
		/// </summary>
		/// <param name="beRay">帳票定義テーブルの内容</param>
		protected virtual void SetEntityData(BERAY beRay)
		{
		}
		
		/// <summary>
		/// 本体を表示するのに必要な情報を取得する
		/// </summary>
		/// <returns></returns>
		public virtual BERAY GetEntityData()
		{
			// FormatItemSlash builds its own record instead of extending this empty one.
			return new BERAY();
		}

		/// <summary>
		/// 線など、固定点がある図形では、固定点と相対した点をともに取得する
		/// </summary>
		/// <param name="fix">固定点</param>
		/// <param name="opposite">相対する点</param>
		/// <param name="current">現在のマウスポインタの位置</param>
		public virtual void GetFixPointAndOppositPoint(out Point fix, out Point opposite, Point current)
		{
			// Default used when a shape has no resize state: both points are empty.
			fix = Point.Empty;
			opposite = Point.Empty;
		}

		/// <summary>
		/// 図形をコピーする
		/// </summary>
		/// <returns></returns>
		public abstract object Clone();
	}
}
