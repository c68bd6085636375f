/*
 * Runs a free-format layout editor: it loads base settings and layout rows through DataController
 * and turns them into item objects in m_ItemsCollection, plus fixed-text and title-record data.
 * Edits go to a clone of the selected page settings. Mouse down, move and up handlers step
 * m_Operation through Creating, Moving or Resizing, and PaintPaper draws the paper in layers.
 * CreateCore and ModifyCore turn the objects back into BERAY rows for batch saving.
 * m_EntitiesCache holds the rows last loaded or saved; CheckInputChanged compares against it and
 * UnDoAllCore rebuilds from it. ExecuteOutput sends a test print through OutputEngine, with a
 * separate barcode path for C1B00.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using TORMETO.Kon.BusinessEntity;
using TORMETO.BaseFramework;
using TORMETO.Kon.ClTools;
using TORMETO.UITools;
using TORMETO.OutputTools;
using TORMETO.ClientTemplates.OutputClients;
using TORMETO.Kon.UIParts.Dialogs;
using TORMETO.Kon.ClientProxy;
using TORMETO.Kon.Barcode;

namespace TORMETO.Kon.Client.Format
{
	/// <summary>
	/// フリーフォーマット作成クライアントのメインコントローラです。
	/// フォーム、各ビジネス操作クラスを管理し、各処理からの呼び出しに応答します。
	/// </summary>
	public class Controller : OutputController
	{
		/// <summary>
		/// このクラスの新規インスタンスを初期化します。
		/// </summary>
		/// <param name="mainForm">
		/// 呼び出し元のフォームクラス。
		/// </param>
		internal Controller(FormatFormBase mainForm) : base(mainForm)
		{
			// The form reference is kept for the whole controller lifetime; every painting,
			// cursor, type and message call goes through it.
			m_MainForm = mainForm;
			// Disposal is tied to the form, so the base controller's resources are released when
			// the form is disposed rather than by a separate call.
			m_MainForm.Disposed += new EventHandler(m_MainForm_Disposed);
		}

		/// <summary>
		/// 印刷画像等のリソースを保持したイメージリスト。
		/// メイン画面が生成時のみ、本関数で生成する。
		/// </summary>
		internal BEImageCollection ImageList
		{
			get
			{
				// The image list is loaded lazily on first access. FindImageCore returns an empty
				// list on failure, so after an error the collection stays empty and is not queried
				// again, because m_ImageList is then no longer null.
				if (m_ImageList == null)
				{
					m_ImageList = new BEImageCollection();
					m_ImageList.AddRange(this.FindImageCore());
				}
				return m_ImageList;
			}
		}

		/// <summary>
		/// 罫線を表示しているかどうかを示す値。
		/// </summary>
		internal bool LinedChecked
		{
			get { return this.m_LinedChecked; }
			set { this.m_LinedChecked = value; }
		}

		/// <summary>
		/// 使用している単位を取得します。
		/// </summary>
		internal Unit DesignUnit
		{
			// Reads from the edit clone, so a page setting must be selected first; every
			// unit-dependent conversion below goes through this property.
			get { return m_ModifiedPageSettings.DesignUnit; }
		}

		/// <summary>
		/// In inch mode the pitch comes from the page settings and decides between 6 and 8 rows per
		/// inch; millimetre mode ignores the stored pitch.
		/// </summary>
		internal RowHeightPitch RowPitch
		{
			get
			{
				if (DesignUnit == Unit.Milli)
					return RowHeightPitch.PerSix; //1行6分で固定
				else
					return this.m_ModifiedPageSettings.RowPitch;
			}
		}

		/// <summary>
		/// Returns one design row in twips. In inch mode, pitch value 0 gives one inch in twips
		/// divided by 6 and any other pitch value divides by 8. In millimetre mode it is one
		/// millimetre in twips. Any other unit falls through and returns 0.
		/// </summary>
		public float GetHeightUnit()
		{
			float retVal = 0;
			if (DesignUnit == Unit.Inch)
			{
				//1行当たりの値を算出する行ピッチからの算出式
				//スペック上は、0:6行=1/6 1:8行=1/8で定義済み
				retVal = (float)(UnitConverter.Instance.InchToTwips(1) / ((int)RowPitch == 0 ? 6 : 8));
			}
			else if (DesignUnit == Unit.Milli)
			{
				retVal = (float)UnitConverter.Instance.MilliToTwips(1);
			}
			return retVal;
		}

		/// <summary>
		/// 現在の作業状態を管理するプロパティ。
		/// </summary>
		internal OperationMode Operation
		{
			get { return this.m_Operation; }
			set { this.m_Operation = value; }
		}

		/// <summary>
		/// 現在選択されている印刷項目を取得・設定します。
		/// </summary>
		internal FormatItemBase SelectedItem
		{
			get
			{
				return m_SelectedItem;
			}
			// Besides storing the item, the setter clears the Selected flag on the previous item,
			// records the kind and RevNo that MoveNextItem continues from, and refreshes the
			// status bar text.
			set
			{
				if (value == null)
				{
					if (m_SelectedItem != null)
						m_SelectedItem.Selected = false;
				}
				else
				{
					// An item that is neither text nor FormatItemSlash leaves the recorded kind
					// unchanged, but its RevNo is still recorded on the next line.
					if (value is FormatItemTextBase)
						m_LastSelectedItemType = LastSelectedItemType.Text;
					else if (value is FormatItemSlash)
						m_LastSelectedItemType = LastSelectedItemType.Shape;
					m_LastSelectedRevNo = value.RevNo;
					// Reselecting the same instance skips the deselect, so its Selected flag is
					// not toggled off and back on.
					if (!Object.ReferenceEquals(m_SelectedItem, value) && m_SelectedItem != null)
						m_SelectedItem.Selected = false;
				}
				//stutasバー文言更新
				m_SelectedItem = value;
				// Assigning null keeps m_LastSelectedItemType and m_LastSelectedRevNo, so
				// Tab-style navigation can still start from the last item after the selection is
				// cleared.
				if(m_SelectedItem != null)
					m_SelectedItem.Selected = true;
				if (m_MainForm != null)
				{
					m_MainForm.ShowStatusText(CreateStatusText(value));
				}
			}
		}
		
		/// <summary>
		/// Builds the status bar label from the item's runtime type. Text items use
		/// ItemTools.GetItemName and the barcode item uses a fixed label. Shape items show RevNo
		/// plus one, so RevNo 0 reads as (1). Anything else, including null, gives an empty string
		/// before escaping.
		/// </summary>
		private string CreateStatusText(FormatItemBase value)
		{			//値が設定されていないときは初期文言
			string strName = string.Empty;
			if (value is FormatItemTextBase)
				strName = ItemTools.GetItemName(value as FormatItemTextBase);
			else if (value is TORMETO.Kon.Client.Format.C1B00.FormatItemBarCode)
				strName = "バーコード";	//バーコードは config.xmlからの取得が難しいので、文字を手入力とする。 
			else if(value is FormatItemSlash)
				strName = string.Format("項目設定 (直線・斜線・箱・画像({0}))", (value as FormatItemSlash).RevNo + 1);
			else
				strName = string.Empty; 
			// The label is passed through ClTool.EscapeUseMnemonic before display.
			return TORMETO.Kon.ClTools.ClTool.EscapeUseMnemonic(strName);
		}
		
		/// <summary>
		/// 現在作成中の印刷項目を取得・設定します。
		/// </summary>
		internal FormatItemBase CreatingItem
		{
			get
			{
				return m_CreatingItem;
			}
			// Setting a non-null item clips the cursor at once. Text items switch to Creating
			// immediately; other kinds wait for PaperMouseDownCore to set Creating and record
			// their start point. Setting null only clears the field and leaves mode and clip as
			// they are.
			set
			{
				m_CreatingItem = value;
				if (value != null)
				{
					this.ClipMouseCursor();
					if (value is FormatItemTextBase)
						m_Operation = OperationMode.Creating;
				}
			}
		}

		/// <summary>
		/// フォーマット項目一覧を取得します。
		/// </summary>
		internal List<FormatItemBase> ItemsCollection
		{
			get { return m_ItemsCollection; }
		}

		/// <summary>
		/// テキスト設定の一覧を取得します。
		/// </summary>
		internal List<FormatItemTextBase> TextItems
		{
			get
			{
				// A new list is built on each call, so adding to or removing from it does not
				// change ItemsCollection, although the items themselves are the same instances.
				List<FormatItemTextBase> items = new List<FormatItemTextBase>();
				ItemsCollection.ForEach(item =>
					{
						if (item is FormatItemTextBase)
							items.Add((FormatItemTextBase)item);
					});
				return items;
			}
		}
		
		/// <summary>
		/// Items painted on top of the layout by PaintTestItems; ClearTestMode empties this list.
		/// </summary>
		internal List<FormatItemBase> TestItems
		{
			get { return m_TestItems; }
			set { m_TestItems = value; }
		}

		/// <summary>
		/// The item the current test items belong to; ClearTestMode only clears when it is passed
		/// this item or null.
		/// </summary>
		internal FormatItemBase TestItem
		{
			get { return m_TestItem; }
			set { m_TestItem = value; }
		}

		/// <summary>
		/// The next RevNo handed to a newly drawn shape in PaperMouseUpCore. ConvertClientData
		/// resets it to the number of loaded shape rows, so with 3 shapes loaded the next shape
		/// gets RevNo 3.
		/// </summary>
		internal int MaxShapeRevNo	//項目設定関連の整理で追加
		{
			get { return this.m_MaxShapeRevNo; }
			set { this.m_MaxShapeRevNo = value; }
		}
		
		/// <summary>
		/// Set on mouse down when a move begins; PaperMouseUpCore compares it with the release
		/// point to tell a click from a drag.
		/// </summary>
		internal Point MoveStartPoint
		{
			get { return m_MoveStartPoint; }
		}

		/// <summary>
		/// 編集テンポラリのページ設定を取得します。
		/// </summary>
		internal PageSettingsBase ModifiedPaperSettings
		{
			get { return m_ModifiedPageSettings; }
		}

		/// <summary>
		/// 選択しているページ設定を取得します。
		/// </summary>
		internal PageSettingsBase SelectedPageSettings
		{
			get { return m_SelectedPageSettings; }
			set
			{
				// All edits go to a clone, so the selected settings stay untouched until
				// ModifyCore replaces them directly through the field.
				m_SelectedPageSettings = value;
				if (m_SelectedPageSettings != null)
				{
					//設定したページ設定パターンから編集テンポラリを作成
					m_ModifiedPageSettings = m_SelectedPageSettings.Clone();
					// Page-use flags follow PageCount. For example, a count of 2 gives true, true,
					// false, false. Page one is always marked in use.
					m_UsingPage[0] = true;
					m_UsingPage[1] = value.PageCount > 1;
					m_UsingPage[2] = value.PageCount > 2;
					m_UsingPage[3] = value.PageCount > 3;
					// LoadPrintCondition reads SelectedPageSettings.LayoutNumber, so it must run
					// after the field is assigned above.
					this.LoadPrintCondition();
				}
				else
				{
					// Clearing the selection also empties the cache, so CheckInputChanged and
					// UnDoAllCore have no baseline until a layout is loaded again.
					m_ModifiedPageSettings = null;
					m_EntitiesCache.Clear();
				}
				// With a null argument ClearTestMode always clears, then the items list is
				// emptied. LoadData or CreateCore must refill state after this setter, because
				// ConvertClientData only appends.
				ClearTestMode(null);
				m_ItemsCollection.Clear();
				InitOperation();
			}
		}

		/// <summary>
		/// 基本設定のクラスを取得します。
		/// </summary>
		internal BaseSettingsData BaseSetting
		{
			get { return m_BaseSetting; }
		}

		internal Rectangle PaperRectangle
		{
			get { return m_MainForm.PaperRectangle; }
		}

		internal Graphics PaperGraphics
		{
			get { return m_MainForm.PaperGraphics; }
		}

		internal List<bool> UsingPage
		{
			get { return m_UsingPage; }
		}

		internal IOutputMainForm MainForm
		{
			get { return m_MainForm; }
		}

		/// <summary>
		/// 共通基本設定に関する画面入力に失敗したとき、項目設定画面を前面化させないようにするかを
		/// 取得・設定します。
		/// </summary>
		internal bool RestrictFormDeactive
		{
			get { return this.m_RestrictFormDeactive; }
			set { this.m_RestrictFormDeactive = value; }
		}

		internal FixTextData FixTextData
		{ 
			get { return this.m_FixTextData; }
		}

		internal TitleRecordData TitleRecordData
		{
			get { return this.m_TitleRecordData; }
		}

		internal bool PaintItem
		{
			get { return this.m_PaintItem; }
			set { this.m_PaintItem = value; }
		}

		/// <summary>
		/// テキスト設定項目の幅を取得します。
		/// </summary>
		/// <param name="item">テキスト設定項目。</param>
		internal int GetTextItemWidth(FormatItemTextBase item)
		{
			// Measures with the paper Graphics at the item's DrawDigit and disposes that Graphics
			// before returning.
			Graphics g = this.PaperGraphics;
			int w = ItemTools.GetTextItemWidth(g, item, item.DrawDigit);
			g.Dispose();
			return w;
		}

		/// <summary>
		/// テキスト設定項目の高さを取得します。
		/// </summary>
		/// <param name="item">テキスト設定項目。</param>
		internal int GetTextItemHeight(FormatItemTextBase item)
		{
			Graphics g = this.PaperGraphics;
			int h = ItemTools.GetTextItemHeight(g, item);
			g.Dispose();
			return h;
		}

		/// <summary>
		/// 伝票文言テーブルのロケーションX値をビュー上のx座標に変換する。
		/// </summary>
		/// <param name="locationX">行ロケーションX値。</param>
		internal int GetPixelsLocationX(int locationX)
		{
			// Millimetre locations are stored in tenths of a millimetre, so 125 becomes 12.5 mm
			// before conversion to pixels. Inch locations are 1-based tenth-inch columns: column 1
			// maps to pixel 0 and column 11 to one inch.
			int pixelX;

			if (DesignUnit == Unit.Milli)
			{
				pixelX = (int)UnitConverter.Instance.MilliToPixel(locationX / 10.0);
			}
			else
			{
				pixelX = (int)UnitConverter.Instance.TwipsToPixelsX((locationX - 1) * UnitConverter.Instance.InchToTwips(0.1));
			}

			return pixelX;
		}
		/// <summary>
		/// 伝票文言テーブルのロケーションY値をビュー上のy座標に変換する。
		/// </summary>
		/// <param name="locationY">行ロケーションY値。</param>
		public int GetPixelsLocationY(int locationY)
		{
			// The millimetre branch uses the same tenths scale as X, with a one-pixel offset
			// added. Inch locations are 1-based rows at the pitch from CalcHLinePitch, so at 6
			// rows per inch row 7 lands one inch down.
			int pixelY;

			if (DesignUnit == Unit.Milli)
			{
				pixelY = (int)UnitConverter.Instance.MilliToPixel(locationY / 10.0) + 1;
			}
			else
			{
				double hLine = this.CalcHLinePitch();//こちらのほうが計算が簡単。
				pixelY = (int)UnitConverter.Instance.TwipsToPixelsY((locationY - 1) * hLine);
			}

			return pixelY;
		}
		/// <summary>
		/// 明細エリアの最終行までに対象のロケーションYが入るかチェックする
		/// </summary>
		/// <param name="locationY">行ロケーションY値。</param>
		internal bool IsDetailEnableRangePixel(int locationY)
		{
			// Converts a pixel Y back into the design scale, then delegates the range test.
			int rowPoint;

			if (DesignUnit == Unit.Milli)
			{
				// The millimetre value is truncated to whole millimetres before scaling to tenths,
				// so 12.7 mm becomes 120.
				rowPoint = (int)UnitConverter.Instance.PixelToMilli(locationY) * 10;
			}
			else
			{
				int rowHeight = (int)RowPitch == 0 ? 6 : 8 ;
				// Rows are 1-based. With 96 pixels per inch and 6 rows per inch, pixel 100 gives
				// floor(6.25) + 1 = 7.
				rowPoint = (int)Math.Floor((double)locationY / UnitConverter.Instance.PixelsPerInchY * rowHeight) + 1;
			}
			return IsDetailEnableRangeDesignValue(rowPoint);
		}

		/// <summary>
		/// 明細エリアの最終行までに対象のロケーションYが入るかチェックする
		/// </summary>
		/// <param name="locationY">行ロケーションY値。</param>
		public bool IsDetailEnableRangeDesignValue(int locationY)
		{
			// All three branches test a half-open range starting at DetailStartY. SR200 and HR200
			// allow the whole DetailHeight; other types allow only the first detail row.
			if (this.m_ModifiedPageSettings.Type == FormatType.SR200 || this.m_ModifiedPageSettings.Type == FormatType.HR200)
			{
				return this.m_ModifiedPageSettings.DetailStartY <= locationY && locationY < this.m_ModifiedPageSettings.DetailStartY + this.m_ModifiedPageSettings.DetailHeight;
			}
			else
			{
				if (DesignUnit == Unit.Milli)
				{
					// In millimetre mode the height of one detail row is the detail height divided
					// by the row count using integer division. For example, DetailHeight 300 with
					// DetailCount 5 gives 60, so values start to start+59 pass.
					int messageHeight = this.m_ModifiedPageSettings.DetailHeight / this.m_ModifiedPageSettings.DetailCount;
					return this.m_ModifiedPageSettings.DetailStartY <= locationY && locationY < this.m_ModifiedPageSettings.DetailStartY + messageHeight;
				}
				else
				{
					// In inch mode the row count itself is the span, since locations here are row
					// numbers.
					return this.m_ModifiedPageSettings.DetailStartY <= locationY && locationY < this.m_ModifiedPageSettings.DetailStartY + this.m_ModifiedPageSettings.DetailRowCount;
				}
			}
		}

		//--------------------------------- private部 ---------------------------------//

		private OperationMode m_Operation;
		private FormatItemBase m_SelectedItem;
		private FormatItemBase m_CreatingItem;
		private FormatItemBase m_TestItem;
		/// <summary>
		/// The shape under the cursor found during hover in PaperMouseMoveCore; PaperMouseDownCore
		/// uses it to decide between grabbing a shape and searching text items.
		/// </summary>
		private FormatItemBase m_ActiveItem;
		private int m_MaxShapeRevNo;
		private PageSettingsBase m_ModifiedPageSettings;
		private PageSettingsBase m_SelectedPageSettings;
		/// <summary>
		/// The cursor clip that was in force before ClipMouseCursor restricted it, restored by
		/// ClearClipCursor.
		/// </summary>
		private Rectangle m_MouseClipRectDefault;
		private BaseSettingsData m_BaseSetting;
		private FormatFormBase m_MainForm;
		private bool m_RestrictFormDeactive;
		private FixTextData m_FixTextData;
		private TitleRecordData m_TitleRecordData;
		/// <summary>
		/// Together with the next field, this is where MoveNextItem resumes stepping through items.
		/// </summary>
		private int m_LastSelectedRevNo;
		private LastSelectedItemType m_LastSelectedItemType;
		private TORMETO.UITools.PrintCondition m_PrintCondition;

		/// <summary>
		/// 罫線を表示しているかどうかを示す値。
		/// </summary>
		private bool m_LinedChecked = true;
		private List<FormatItemBase> m_ItemsCollection = new List<FormatItemBase>();
		private List<FormatItemBase> m_TestItems = new List<FormatItemBase>();
		private Point m_MoveStartPoint = Point.Empty;
		/// <summary>
		/// Baseline rows from the last load, create or save; its count and contents are what
		/// CheckInputChanged compares the current state against.
		/// </summary>
		private List<BERAY> m_EntitiesCache = new List<BERAY>();
		/// <summary>
		/// Four page-use flags, recomputed from PageCount whenever a page setting is selected.
		/// </summary>
		private List<bool> m_UsingPage = new List<bool> { true, true, true, true };
		private bool m_PaintItem = true;
		/// <summary>
		/// The mouse-down location, passed to ItemOperate as the drag origin during move and up
		/// handling, and reset to empty after each release.
		/// </summary>
		private Point m_OperationStartPoint = Point.Empty;
		private KonSimpleOutputConditionDialog m_OutputConditionDialog = new KonSimpleOutputConditionDialog();

		/// <summary>
		/// 印刷画像等のリソースを保持したイメージリスト。
		/// </summary>
		private BEImageCollection m_ImageList = null;


		/// <summary>
		/// Releases the base controller's resources when the main form goes away.
		/// </summary>
		private void m_MainForm_Disposed(object sender, EventArgs e)
		{
			base.Dispose();
		}

		/// <summary>
		/// 起動時の初期値を読み込む。
		/// </summary>
		internal void LoadInitialData()
		{
			// On an error result or exception the message is shown and m_BaseSetting keeps its
			// previous value, which is null on the first call.
			try
			{
				BusinessEntityResult<BESysInfo> res = DataController.FindBaseSettingsEntity(CallerId, ClientInfo);
				if (res.Status == BusinessStatus.Error)
				{
					this.ShowBusinessError(res);
					return;
				}
				m_BaseSetting = new BaseSettingsData(res.Target);
			}
			catch (Exception ex)
			{
				this.ShowException(ex);
				return;
			}
		}

		/// <summary>
		/// 有効なレイアウト番号を取得する。
		/// </summary>
		internal List<BERAY> GetPaperSettingEntities()
		{
			// Queries only rows with ray_flid equal to 0 for the form's format type. Failures show
			// a message and return null rather than an empty list.
			BERAYCondition condition = new BERAYCondition
			{
				ray_flid = 0,
				ray_flidOperator = WhereQueryOperator.Equal,
			};

			try
			{
				BusinessEntityResult<List<BERAY>> result = DataController.FindFreeFormatEntities(this.m_MainForm.Type, condition, CallerId);
				if (result.Status == BusinessStatus.Error)
				{
					ShowBusinessError(result);
					return null;
				}
				return result.Target;
			}
			catch (Exception ex)
			{
				this.ShowException(ex);
				return null;
			}
		}

		/// <summary>
		/// 指定したレイアウト番号情報を取得する。
		/// </summary>
		/// <param name="layoutNumber">レイアウト番号。</param>
		/// <param name="moduleType">帳票種別。</param>
		private List<BERAY> FindEntities(int layoutNumber, FormatType moduleType)
		{
			// Selects every row of one layout except those with ray_flid 0. LoadData appends the
			// page-settings entity itself afterwards.
			BERAYCondition condition = new BERAYCondition
			{
				ray_rayno = (short)layoutNumber,
				ray_raynoOperator = WhereQueryOperator.Equal,
				ray_flid = 0,	//値が、0以外のデータ全部
				ray_flidOperator = WhereQueryOperator.Greaterthan
			};
			try
			{
				BusinessEntityResult<List<BERAY>> result = DataController.FindFreeFormatEntities(moduleType, condition, CallerId);
				if (result.Status == BusinessStatus.Error)
				{
					ShowBusinessError(result);
					return null;
				}
				return result.Target;
			}
			catch (Exception ex)
			{
				this.ShowException(ex);
				return null;
			}
		}

		/// <summary>
		/// 印刷項目と固定印字内容等の項目を作成する。
		/// </summary>
		/// <param name="pageSetting">ページ設定。</param>
		internal bool CreateCore(PageSettingsBase pageSetting)
		{
			// The rows sent to the server are the page settings, default fixed texts built from
			// type and layout number, and, except for C1B00, default title records.
			List<BERAY> entities = new List<BERAY>();
			entities.Add(pageSetting.GetEntityData());
			m_FixTextData = new FixTextData(pageSetting.Type, pageSetting.LayoutNumber);
			entities.AddRange(this.m_FixTextData.GetEntityCollection());
			// C1B00 has no title records; ModifyCore and CheckInputChanged skip them for that type
			// the same way.
			if (m_MainForm.Type != FormatType.C1B00)
			{
				m_TitleRecordData = new TitleRecordData(pageSetting.Type, pageSetting.LayoutNumber);
				entities.AddRange(this.m_TitleRecordData.GetEntityCollection());
			}

			// On failure the method returns before any local state changes, so the previous
			// selection and cache remain.
			try
			{
				//パターンは共通処理側で作る。※共通処理側の都合なのであとからキャッシュを更新できるようにしとく(メソッド追加)
				BusinessEntityResult<List<BERAY>> res = DataController.BatchCreate(pageSetting.Type, CallerId, entities);
				if (res.Status == BusinessStatus.Error)
				{
					this.ShowBusinessError(res);
					return false;
				}
			}
			catch (Exception ex)
			{
				this.ShowException(ex);
				return false;
			}

			// The background image path is saved alongside the layout only after the batch create
			// succeeds.
			FFTools.SaveBackImagePath(this.m_MainForm, pageSetting.LayoutNumber, this.m_MainForm.Type, pageSetting.BackImagePath);

			// The setter clones the settings, clears items and test mode, and loads the print
			// condition; the cache is assigned afterwards so the setter cannot overwrite it.
			this.SelectedPageSettings = pageSetting;
			// The rows just sent become the baseline, so a freshly created layout reports no
			// changes.
			this.m_EntitiesCache = entities;
			return true;
		}

		/// <summary>
		/// 印刷項目と固定印字内容等の項目に変更を反映させ、必要な項目を削除し、DBに保存する。
		/// </summary>
		internal bool ModifyCore()
		{
			// C1B00 layouts are checked for barcode compatibility first. If the user declines the
			// question, nothing is saved and false is returned.
			if (m_MainForm.Type == FormatType.C1B00 &&
				!this.CanOutputBarcode())	/*商品コード桁数から、バーコードが出力できない場合(13桁＆ITFの場合(奇数)で、13桁出力できない可能性)*/
			{
				if(!TORMETO.UITools.TormetoMessageBox.ShowQuestion(this.m_MainForm, "現在の商品コード桁数では、出力できません。" + Environment.NewLine + "よろしいですか？" , ClientInfo.Caption, false))
					return false;	//よろしくない
			}
			// Row order is page settings, fixed texts, title records (not for C1B00), then every
			// item, the same order CheckInputChanged and GetEntities build.
			List<BERAY> entities = new List<BERAY>();
			entities.Add(m_ModifiedPageSettings.GetEntityData());
			entities.AddRange(this.m_FixTextData.GetEntityCollection());
			if (m_MainForm.Type != FormatType.C1B00)
			{
				entities.AddRange(this.m_TitleRecordData.GetEntityCollection());
			}

			// A placed item has no layout number (-1) until it is saved with the layout.
			this.m_ItemsCollection.ForEach(item =>
			{
				item.LayoutNo = m_ModifiedPageSettings.LayoutNumber;
				entities.Add(item.GetEntityData());
			});

			try
			{
				// BatchModify replaces the layout's rows with this list as a whole; the form type
				// of the edit clone selects the table.
				BusinessEntityResult<List<BERAY>> res = DataController.BatchModify(this.m_ModifiedPageSettings.Type, CallerId, entities);
				if (res.Status == BusinessStatus.Error)
				{
					this.ShowBusinessError(res);
					return false;
				}
				// The server's returned rows become the new baseline for change detection and
				// undo.
				this.m_EntitiesCache = res.Target;
				short eda = 0;
				// Shape items (Flid 4) are renumbered 0, 1, 2 in list order. For example, RevNos
				// 0, 3 and 5 become 0, 1 and 2.
				this.m_ItemsCollection.FindAll(ray => ray.Flid == 4).ForEach(ray => ray.RevNo = eda++);
			}
			catch (Exception ex)
			{
				this.ShowException(ex);
				return false;
			}

			// Runs only after a successful save, so the stored background path always matches
			// saved settings.
			FFTools.SaveBackImagePath(this.m_MainForm, this.m_ModifiedPageSettings.LayoutNumber, this.m_MainForm.Type, this.m_ModifiedPageSettings.BackImagePath);
			// The saved settings are what later changes are compared with and reverted to; the field
			// is set so the items are kept.
			this.m_SelectedPageSettings = this.m_ModifiedPageSettings.Clone();

			return true;
		}

		/// <summary>
		/// Returns true when no barcode item exists or its target is not the product code
		/// (TargetCode other than 0). For the product code, JAN accepts only 7, 8, 12 or 13 digits
		/// and ITF rejects odd digit counts, so 11 fails and 12 passes. Other barcode kinds are not
		/// restricted.
		/// </summary>
		private bool CanOutputBarcode()
		{ 
			// バーコード出力に対応できるレイアウトかチェックする
			FormatItemBase itemBC = this.m_ItemsCollection.Find(item=>item.GetType() == typeof(TORMETO.Kon.Client.Format.C1B00.FormatItemBarCode));
			// The search matches the exact runtime type, so only the first such item is checked.
			if (itemBC == null)
				return true;	//バーコード印字はない。
			TORMETO.Kon.Client.Format.C1B00.FormatItemBarCode itemBarCode = itemBC as TORMETO.Kon.Client.Format.C1B00.FormatItemBarCode;

			// 対象=商品コードの場合
			if( itemBarCode.TargetCode == 0 ) {
				// バーコードがJANの場合
				if( itemBarCode.BarCodeType == TORMETO.Kon.Client.Format.C1B00.KonBarCodeType.JAN ) {
					// 商品コード桁数がJANに対未対応の場合
					if( this.m_BaseSetting.ProductCodeDigit != 7 &&
						this.m_BaseSetting.ProductCodeDigit != 8 &&
						this.m_BaseSetting.ProductCodeDigit != 12 &&
						this.m_BaseSetting.ProductCodeDigit != 13 ) {
						return false;
					}
				} else if( itemBarCode.BarCodeType == TORMETO.Kon.Client.Format.C1B00.KonBarCodeType.ITF ) {
					// 商品コード桁数がITFに対未対応の場合
					if( this.m_BaseSetting.ProductCodeDigit % 2 == 1 ) 
						return false;
				}
			}

			return true;
		}

		/// <summary>
		/// 使用可能な画像情報を一覧で取得する。
		/// </summary>

		private List<BEIMAGE> FindImageCore()
		{
			// Returning an empty list on error keeps ImageList non-null for its callers.
			try
			{
				BusinessEntityResult<List<BEIMAGE>> result = DataController.FindImage(this.CallerId);
				if (result.Status == BusinessStatus.Error)
				{
					this.ShowBusinessError(result);
					return new List<BEIMAGE>();
				}
				return result.Target;
			}
			catch (Exception ex)
			{
				this.ShowException(ex);
				return new List<BEIMAGE>();
			}
		}
		/// <summary>
		/// 選択中の情報を削除する。
		/// </summary>
		internal bool DeleteCore(FormatType type, int layoutNo)
		{
			// Deletes the layout's rows on the server by type and number. The in-memory items,
			// selection and cache are not touched here.
			try
			{
				BusinessResult result = DataController.Delete(type, CallerId, layoutNo);
				if (result.Status == BusinessStatus.Error)
				{
					this.ShowBusinessError(result);
					return false;
				}
			}
			catch (Exception ex)
			{
				this.ShowException(ex);
				return false;
			}
			return true;
		}

		/// <summary>
		/// ページ設定からデータを読み込み直し、クラスに変換する。
		/// 呼び出し前にページ設定を選択しておくことを前提とする。
		/// </summary>
		internal void LoadData()
		{
			// A null selection returns quietly; the original comment explains this state is
			// expected when starting from base settings.
			if (this.SelectedPageSettings == null)
				return;	//通らないはずだが、nullならnull。基本からシミュレーションに流した際、何もない状態からの処理となるため、nullとなる必要がある。
			// The page-settings row is excluded by the query and appended below from the
			// selection.
			List<BERAY> entities = this.FindEntities(this.SelectedPageSettings.LayoutNumber, this.SelectedPageSettings.Type);
			if (entities == null)
				return;	//何かしら引っかかったので何もしない

			// Applies base-settings values to the fetched rows before they are converted into
			// items.
			DataController.ReflectSysInfo(entities, m_BaseSetting.BESysInfo, m_MainForm.Type);
			ConvertClientData(entities);
			// The page-settings entity is added so the baseline has the same shape as the list
			// CheckInputChanged builds.
			m_EntitiesCache = entities;
			m_EntitiesCache.Add(this.SelectedPageSettings.GetEntityData());
		}

		/// <summary>
		/// 各データをクライアントデータに変換し、テンポラリに格納する。
		/// </summary>
		/// <param name="entities">変換元のビジネスエンティティ。</param>
		private void ConvertClientData(List<BERAY> entities)
		{
			// Rows are routed by ray_flid: 1 goes to fixed texts, 2 to text items, 3 to title
			// records and 4 to shapes. Any other flid is ignored. Items are appended to
			// m_ItemsCollection, so it must already be empty for a clean load.
			List<BERAY> textItemEntities = new List<BERAY>();
			List<BERAY> shapeItemEntities = new List<BERAY>();
			List<BERAY> fixTextEntities = new List<BERAY>();
			List<BERAY> titleEntities = new List<BERAY>();
			entities.ForEach(be =>
			{
				switch (be.ray_flid)
				{
					case 1:
						fixTextEntities.Add(be);
						break;
					case 2:
						//項目設定関連の整理で追加　商品コード項目はバーコード項目へ置き換える
						if (m_MainForm.Type == FormatType.C1B00 && be.ray_eda == 0)	//C1B00の商品コード項目
						{
							// This row goes into the collection straight away, so the barcode item
							// comes before all text and shape items in list order.
							this.m_ItemsCollection.Add(new TORMETO.Kon.Client.Format.C1B00.FormatItemBarCode(this, be));
						}
						else
							textItemEntities.Add(be);							
						break; 
					case 3:
						titleEntities.Add(be);
						break;
					case 4:
						shapeItemEntities.Add(be);
						break;
				}
			});
			// The fixed-text and title-record holders are rebuilt from rows, replacing any
			// defaults or edits held before.
			this.m_FixTextData = new FixTextData(this.SelectedPageSettings.Type, fixTextEntities);
			this.m_TitleRecordData = new TitleRecordData(this.SelectedPageSettings.Type, titleEntities);

			// Text items are appended before shapes. FindItem and FindTextItem use FindLast, so
			// among overlapping items the later one in this order wins a hit test.
			textItemEntities.ForEach(textBE => this.m_ItemsCollection.Add(this.CreateTextItem(textBE)));
			shapeItemEntities.ForEach(shapeBE => this.m_ItemsCollection.Add(this.CreateShapeItem(shapeBE)));
			// The shape counter starts at the number of loaded shapes, so new shapes are numbered
			// after them.
			this.m_MaxShapeRevNo = shapeItemEntities.Count;
			this.ConvertFixText();
		}

		/// <summary>
		/// テキスト項目として配置されていない固定印字内容の文言を整形する。
		/// </summary>
		private void ConvertFixText()
		{
			//固定文言のREVNoをリストに格納
			IEnumerable<int> fIndexes = this.m_ItemsCollection
				.Where(item => (item.Flid == 2) && (300 <= item.RevNo) && (item.RevNo <= 308))
				.Select(item => item.RevNo);

			//固定文言のREVNoのうち、テキスト項目として配置されていないもの
			int[] revNums = Enumerable.Range(300, 9).Except(fIndexes).ToArray();
			
			// Looks at fixed-text RevNos 300 to 308 that have no placed text item. If the text
			// left after removing the base prefix is a single full-width digit from 1 to 9, a
			// full-width zero is inserted. For example, the suffix ３ becomes ０３, giving two-digit
			// labels.
			string basechar = "固定印字内容";
			foreach (int revNum in revNums)
			{
				//REVNoを表示の数字にして、先頭に０をつけた文字を元文言とする。
				string drawchar = this.m_FixTextData.GetText(revNum).Replace(basechar, "");
				if (drawchar == "１"
					|| drawchar == "２"
					|| drawchar == "３"
					|| drawchar == "４"
					|| drawchar == "５"
					|| drawchar == "６"
					|| drawchar == "７"
					|| drawchar == "８"
					|| drawchar == "９")
				{
					string editchar = basechar + "０" + drawchar;		
					this.m_FixTextData.SetText(editchar, revNum);
				}
			}
		}

		/// <summary>
		/// 文字項目クラスを作成する。
		/// </summary>
		/// <param name="beRay">フリーフォーマットエンティティ。</param>
		private FormatItemTextBase CreateTextItem(BERAY beRay)
		{
			return this.m_MainForm.CreateFormatItemText(beRay);
		}

		/// <summary>
		/// 図形項目クラスを作成する。
		/// </summary>
		/// <param name="beRay">フリーフォーマットエンティティ。</param>
		private FormatItemSlash CreateShapeItem(BERAY beRay)
		{
			// ray_intg1 chooses the shape class: 0 gives FormatItemLine, 1 FormatItemSlash, 2
			// FormatItemBox and 3 FormatItemImage. Any other value returns null.
			switch (beRay.ray_intg1)
			{
				case 0:
					return new FormatItemLine(this, beRay);
				case 1:
					return new FormatItemSlash(this, beRay);
				case 2:
					return new FormatItemBox(this, beRay);
				case 3:
					return new FormatItemImage(this, beRay);
				default:
					return null;
			}
		}

		/// <summary>
		/// インプット値が変更されているかどうかを返す。
		/// 比較条件は、編集テンポラリとキャッシュの各値を比較し、値が異なっているか。
		/// </summary>
		internal bool CheckInputChanged()
		{
			// With no edit clone there is nothing to compare, so the method reports no change. A
			// different background image path counts as a change before any rows are built.
			if (m_ModifiedPageSettings == null)
				return false;
			
			//背景画像のパスを比較
			if (this.m_SelectedPageSettings.BackImagePath != this.m_ModifiedPageSettings.BackImagePath)
				return true;

			// The list is built the same way as in ModifyCore but without assigning LayoutNo, so
			// unsaved items keep their own layout number.
			List<BERAY> modifiedEntities = new List<BERAY>();
			modifiedEntities.Add(this.m_ModifiedPageSettings.GetEntityData());
			modifiedEntities.AddRange(this.m_FixTextData.GetEntityCollection());
			if (m_MainForm.Type != FormatType.C1B00)
			{
				modifiedEntities.AddRange(this.m_TitleRecordData.GetEntityCollection());
			}

			this.m_ItemsCollection.ForEach(item => modifiedEntities.Add(item.GetEntityData()));

			// A count difference means items were added or deleted, so a change is reported
			// without comparing contents.
			if (modifiedEntities.Count != this.m_EntitiesCache.Count)
				return true;

			// Each cached row must match a current row with the same ray_eda and ray_flid. The
			// cached ray_rayno is copied onto the match before Equals, so layout numbers never
			// count as a difference. Find takes the first match, so duplicate eda and flid pairs
			// all compare against one row.
			return !this.m_EntitiesCache.TrueForAll(entity =>
			{
				var modified = modifiedEntities.Find(item => item.ray_eda == entity.ray_eda && item.ray_flid == entity.ray_flid);
				if (modified == null)
					return false;
				modified.ray_rayno = entity.ray_rayno;
				if (!modified.Equals(entity))
					return false;
				return true;
			});
		}

		/// <summary>
		/// Builds the current unsaved rows for test output. Unlike ModifyCore, it skips null
		/// holders and adds title records whenever they exist, whatever the type.
		/// </summary>
		internal List<BERAY> GetEntities()
		{
			List<BERAY> modifiedEntities = new List<BERAY>();
			modifiedEntities.Add(this.m_ModifiedPageSettings.GetEntityData());
			if (this.m_FixTextData != null)
				modifiedEntities.AddRange(this.m_FixTextData.GetEntityCollection());
			if (this.m_TitleRecordData != null) 
				modifiedEntities.AddRange(this.m_TitleRecordData.GetEntityCollection());
			this.m_ItemsCollection.ForEach(item => modifiedEntities.Add(item.GetEntityData()));
			return modifiedEntities;
		}
		/// <summary>
		/// キャッシュの設定情報に合わせ、編集テンポラリを作り直す。
		/// DB情報は変更しない。
		/// </summary>
		internal void UnDoAllCore()
		{
			// Rebuilds items and fixed and title data from the baseline rows and hands the
			// selected settings back to the form; no server call is made.
			BERAY temp = this.m_EntitiesCache.Find(be => be.ray_flid == 0);
			ConvertClientData(m_EntitiesCache);
			this.m_MainForm.SetPageSettings(this.SelectedPageSettings);
		}

		/// <summary>
		/// エラーメッセージを表示する。
		/// </summary>
		internal void ShowBusinessError(BusinessResult biResult)
		{
			// All business errors in this controller are shown modally over the main form with the
			// client caption.
			TormetoBusinessErrorBox.Show(m_MainForm, biResult, ClientInfo.Caption);
		}

		/// <summary>
		/// エラーメッセージを表示する。
		/// </summary>
		internal void ShowException(Exception ex)
		{
			TormetoExceptionBox.Show(m_MainForm, ex);
		}
		/// <summary>
		/// 罫線の横軸線を作成する。
		/// </summary>
		/// <param name="clientRect">基本設定画面サイズ。</param>
		public Image CreateHScaleImage(Rectangle clientRect)
		{
			// Draws the horizontal ruler. A tick is 5 mm or 0.1 inch (CalcVLinePitch). In
			// millimetre mode every second tick is labelled with level times 5, giving 10, 20 and
			// so on. In inch mode every tenth tick is labelled with the level, giving 10, 20 and
			// so on. Labelling stops once the level passes the width measured in ticks.
			Image image = new Bitmap(clientRect.Width, clientRect.Height);
			using (Graphics g = Graphics.FromImage(image))
			{
				//印刷範囲を座標に割合変換（基本設定の印刷範囲 / 罫線の印刷範囲）する
				//罫線生成と印刷時のプレビュー画像の生成の際に使用。
				double clientEndX = UnitConverter.Instance.PixelsToTwipsX(clientRect.Width);
				double hLine = this.CalcVLinePitch();

				// printIndex is both the first labelled tick and the step between labels.
				int printIndex = DesignUnit == Unit.Milli ? 2 : 10; //縦横PrintIndex …縦横目盛で表示する数値
				//長さをはかって数値を出力。5mmピッチの場合は？level(目盛間に入る数値)*5
				for (int level = printIndex; clientEndX / hLine >= level; level += printIndex)
				{
					string display = string.Format("{0:##0}", DesignUnit == Unit.Milli ? level * 5 : level);
					Font font = new Font("MS Gothic", 10.0f);
					SizeF spaceSize = g.MeasureString(display, font);

					//位置調整
					float displayX = (float)UnitConverter.Instance.TwipsToPixelsX(level * hLine) - spaceSize.Width + 2;
					float displayY = clientRect.Height - spaceSize.Height + 2;

					g.DrawString(display, font, Brushes.Black, displayX, displayY);
				}
				// A bottom border line separates the ruler from the paper.
				g.DrawLine(Pens.Black, 0, image.Height - 1, image.Width - 2, image.Height - 1);
			}
			return image;
		}
		/// <summary>
		/// 罫線の縦軸線を作成する。
		/// </summary>
		/// <param name="clientRect">基本設定画面サイズ。</param>
		/// <param name="textColor">描画する文言の色。</param>
		public Image CreateVScaleImage(Rectangle clientRect, Color textColor)
		{
			// Draws the vertical ruler, with ticks one design row apart from CalcHLinePitch.
			Image image = new Bitmap(clientRect.Width, clientRect.Height);
			using (Graphics g = Graphics.FromImage(image))
			{
				double clientEndY = UnitConverter.Instance.PixelsToTwipsY(clientRect.Height);
				double vLine = this.CalcHLinePitch();

				int printIndex;
				// Millimetre labels fall every second 5 mm row, so they read 10, 20 and so on.
				// Inch labels fall every 6 or 8 rows, that is once per inch, and read 6, 12 or 8,
				// 16 as row counts.
				if (DesignUnit == Unit.Milli) printIndex = 2; //5mmのため、2かけると10mmとなる
				else if ((int)this.RowPitch == 0) printIndex = 6;
				else printIndex = 8;

				for (int level = printIndex; clientEndY / vLine >= level; level += printIndex)
				{
					string display = string.Format("{0:##0}", DesignUnit == Unit.Milli ? level * 5 : level);
					Font font = new Font("MS Gothic", 10.0f);
					SizeF spaceSize = g.MeasureString(display, font);

					// Labels are right-aligned against the ruler's edge and placed just above
					// their row line.
					float displayX = clientRect.Width - spaceSize.Width;
					float displayY = (float)UnitConverter.Instance.TwipsToPixelsY(level * vLine) - spaceSize.Height + 2;

					g.DrawString(display, font, new SolidBrush(textColor), displayX, displayY);
				}
				g.DrawLine(Pens.Black, image.Width - 1, 0, image.Width - 1, image.Height - 2);
			}
			return image;
		}

		/// <summary>
		/// 縦の罫線の幅を計算する。
		/// </summary>
		private double CalcVLinePitch()
		{
			// Column spacing in twips: 5 mm, or one tenth of an inch.
			return (DesignUnit == Unit.Milli) ? UnitConverter.Instance.MilliToTwips(5) : (UnitConverter.Instance.InchToTwips(1) / 10.0);
		}
		/// <summary>
		/// 横の罫線の幅を計算する。
		/// </summary>
		public double CalcHLinePitch()
		{
			// Row spacing in twips: 5 mm, or one inch divided by 6 or 8 rows.
			double retVal = 0;

			//行に対する１インチの計算の仕方が間違っていた。1インチ÷行でないといけない
			//設定で1/8とちゃんと正規化すればこんな悩みもいらないのに…
			if (DesignUnit == Unit.Milli)
			{
				retVal = UnitConverter.Instance.MilliToTwips(5);
			}
			else
			{
				double setRow = (int)this.RowPitch == 0 ? 6 : 8;
				retVal = UnitConverter.Instance.InchToTwips(1) / setRow;
			}

			return retVal;
		}

		/// <summary>
		/// 用紙を描画する。
		/// </summary>
		/// <param name="g">用紙サイズのグラフィック。</param>
		internal void PaintPaper(Graphics g)
		{
			// Layers are drawn bottom to top: background image, detail range, selected text item,
			// grid, barcode area, then items. A selected text item is drawn here so it still shows
			// when PaintItem is off; when it is on, PaintItems draws it again last.
			this.PaintBackImage(g);
			this.PaintDetailRange(g);
			//fvItemsから外して固定で描画
			if (this.SelectedItem is FormatItemTextBase)
				ItemPaint.PaintItem(this.SelectedItem, g);
			if (m_LinedChecked)
				this.DrawGridLine(g);
			if (this.m_ModifiedPageSettings.Type == FormatType.C1B00)
				this.DrawBarcodeRange(g);
			if (this.m_PaintItem)
				this.PaintItems(g);
		}

		/// <summary>
		/// 背景画像を描画する。
		/// </summary>
		/// <param name="g">用紙のグラフィック。</param>
		private void PaintBackImage(Graphics g)
		{
			// The image is skipped when hidden or missing.
			if (!m_ModifiedPageSettings.ShowBackImage)
				return;

			Image image = m_ModifiedPageSettings.BackImage;

			if (image == null)
				return;

			// Placement values are in tenths of a millimetre, so the page unit is switched to
			// millimetres and each value divided by 10; for example, a start X of 150 is drawn at
			// 15 mm.
			GraphicsUnit originalUnit = g.PageUnit;
			g.PageUnit = GraphicsUnit.Millimeter;
			var destRect = new RectangleF(this.m_ModifiedPageSettings.BackImageStartX / 10f,
				this.m_ModifiedPageSettings.BackImageStartY / 10f,
				this.m_ModifiedPageSettings.BackImageWidth / 10f, this.m_ModifiedPageSettings.BackImageHeight / 10f);
			g.DrawImage(image, destRect);
			// The original unit is restored so later layers keep drawing in their own units.
			g.PageUnit = originalUnit;
		}

		/// <summary>
		/// 明細行範囲を表示する。
		/// </summary>
		/// <param name="g">用紙のグラフィック。</param>
		private void PaintDetailRange(Graphics g)
		{
			// Shading only happens while a detail item is being moved or created, as decided by
			// DetailRangePaint.
			if (this.DetailRangePaint())
			{
				//表示位置の計算 ※縦の罫線ピクセルサイズを参照している？明細１行の縦の大きさを計算している？
				int posY = GetPixelsLocationY(this.m_ModifiedPageSettings.DetailStartY);
				// SR200 and HR200 shade the whole detail area; other types shade a single detail
				// row using the height the page settings report.
				int rectHeight;
				if (this.ModifiedPaperSettings.Type == FormatType.SR200 || this.ModifiedPaperSettings.Type == FormatType.HR200)
					rectHeight = this.GetPixelsLocationY(this.ModifiedPaperSettings.DetailStartY + this.ModifiedPaperSettings.DetailHeight) - posY;
				else
					rectHeight = this.m_ModifiedPageSettings.GetDetailOneRowPixelHeight();
				//範囲の塗りつぶし
				GDITools.DrawRectangle(g, new Point(0, posY), new Point(this.PaperRectangle.Width, posY + rectHeight), this.m_ModifiedPageSettings.ShowBackImage, DashStyle.Solid,
					3, Color.Blue, true, Color.FromArgb(224, 224, 224), HatchStyle.DarkDownwardDiagonal, false);
			}
		}

		/// <summary>
		/// 明細範囲を描画できるか？(ロジック的に)
		/// </summary>
		private bool DetailRangePaint()
		{
			// True while a selected detail text item is in Moving mode, or while a detail text
			// item is being created.
			FormatItemTextBase selected = this.SelectedItem as FormatItemTextBase;
			FormatItemTextBase created = this.m_CreatingItem as FormatItemTextBase;

			//明細および、明細のシビル項目内であること。
			return ((selected != null && selected.IsDetailItem) && this.Operation == OperationMode.Moving) ||
				   (created != null && created.IsDetailItem);
		}

		/// <summary>
		/// バーコード出力域を表示する。
		/// </summary>
		/// <param name="g">用紙のグラフィック。</param>
		private void DrawBarcodeRange(Graphics g)
		{
			// Only called for C1B00 layouts, whose page settings are expected to be
			// PageSettingsBarCode.
			C1B00.PageSettingsBarCode barCodeSettings = m_ModifiedPageSettings as C1B00.PageSettingsBarCode;
			int posY = this.GetPixelsLocationY(barCodeSettings.LabelHeight);
			int posX = this.GetPixelsLocationX(barCodeSettings.LabelWidth) + 1;	//1ピクセル余裕を持たせる
			// The outline starts one pixel above and left of the origin, so only its right and
			// bottom edges mark the label size on the paper.
			g.DrawRectangle(Pens.Red, new Rectangle(-1, -1, posX, posY));
		}

		/// <summary>
		///  罫線を描画する。
		/// </summary>
		/// <param name="g">用紙のグラフィック。</param>
		private void DrawGridLine(Graphics g)
		{
			if (this.DesignUnit == Unit.Milli)
			{
				DrawGridLineMilli(g);
			}
			else
			{
				DrawGridLineInch(g);
			}
		}

		/// <summary>
		/// mm単位での罫線を描画する。
		/// </summary>
		/// <param name="g">用紙のグラフィック</param>
		private void DrawGridLineMilli(Graphics g)
		{
			// Works in millimetres and restores the caller's page unit at the end. The dash
			// pattern is 3 pixels on and 3 off, converted to millimetres.
			GraphicsUnit backupUnit = g.PageUnit;
			g.PageUnit = GraphicsUnit.Millimeter;

			float[] pattern = new float[] { (float)UnitConverter.Instance.PixelToMilli(3), (float)UnitConverter.Instance.PixelToMilli(3) };
			// The grid width is fixed at 15 inches in millimetres, and the height is RowCount in
			// tenths of a millimetre; for example, 2970 gives 297 mm.
			double factWidth = UnitConverter.Instance.InchToMilli(15.0);	//プリンタサイズ(巻き癖つきA4切り目横)を規定している
			double factHeight = this.m_ModifiedPageSettings.RowCount / 10.0;

			float onepixcel = (float)UnitConverter.Instance.PixelToMilli(1);
			using (Pen p = new Pen(Color.FromArgb(192, 192, 192), onepixcel))
			{
				// Vertical lines fall every 5 mm; each 10 mm line is solid and the ones in between
				// are dashed.
				for (int x = 5; x < factWidth; x += 5)
				{
					if (x % 10 == 0) p.DashStyle = DashStyle.Solid;
					else
					{
						p.DashStyle = DashStyle.Custom;
						p.DashPattern = pattern;
					}
					// Each line is shifted back by one pixel's width in millimetres.
					g.DrawLine(p, x - onepixcel, 0, x - onepixcel, this.m_ModifiedPageSettings.RowCount / 10f);
				}
				// Horizontal lines use the same 5 mm step and 10 mm solid rule, running the full
				// 15-inch width.
				for (int y = 5; y < factHeight; y += 5)
				{
					if (y % 10 == 0) p.DashStyle = DashStyle.Solid;
					else
					{
						p.DashStyle = DashStyle.Dot;
						p.DashPattern = pattern;
					}
					g.DrawLine(p, 0, y - onepixcel, (float)factWidth, y - onepixcel);
				}
			}

			g.PageUnit = backupUnit;
		}
		/// <summary>
		/// インチ単位での罫線を描画する。
		/// </summary>
		/// <param name="g">用紙のグラフィック</param>
		private void DrawGridLineInch(Graphics g)
		{
			// Works in inches and restores the caller's page unit at the end. Vertical lines fall
			// at every tenth of an inch across 15 inches; horizontal lines fall at every row.
			GraphicsUnit backupUnit = g.PageUnit;
			g.PageUnit = GraphicsUnit.Inch;
			//Dot パターンの幅が3ドットとのこと。ループ回数も一緒なのでフリーフォーマットと記述方法が違うのかな、という気がしている。
			float[] pattern = new float[] { (float)(3f / UnitConverter.Instance.PixelsPerInchX), (float)(3f / UnitConverter.Instance.PixelsPerInchX) };
			float interval = 10f;	//0.1インチ間隔のため、10本で1インチ
			float lineSpace = (int)this.RowPitch == 0 ? 6 : 8;	//あり。
			int factWidth = 15;         //プリンタサイズ(巻き癖つきA4切り目横)を規定している
			float onepixcelInchX = (float)(1f / UnitConverter.Instance.PixelsPerInchX);
			float onepixcelInchY = (float)(1f / UnitConverter.Instance.PixelsPerInchY);

			using (Pen p = new Pen(Color.FromArgb(192, 192, 192), onepixcelInchY))
			{
				/*縦線*/
				for (int x = 1; x < factWidth * interval; x++)
				{
					// Every tenth vertical line is a whole inch and is drawn solid; the others are
					// dashed.
					if (x % (int)interval == 0) p.DashStyle = DashStyle.Solid;	//1インチ間隔であれば実線
					else
					{
						p.DashStyle = DashStyle.Custom;
						p.DashPattern = pattern;
					}
					float xpoint = (float)x / interval - (float)onepixcelInchX;
					// Vertical lines run the paper height, which is RowCount rows divided by rows
					// per inch.
					g.DrawLine(p, xpoint, 0, xpoint, this.m_ModifiedPageSettings.RowCount / lineSpace);
				}
			}
			
			using (Pen p = new Pen(Color.FromArgb(192, 192, 192), onepixcelInchX))
			{
				/*横線*/
				for (float y = 1; y < this.m_ModifiedPageSettings.RowCount; y++)
				{
					// With 8 rows per inch, row 16 is solid as the 2-inch mark while row 15 is
					// dashed.
					if (y % lineSpace == 0) p.DashStyle = DashStyle.Solid;
					else
					{
						p.DashStyle = DashStyle.Custom;
						p.DashPattern = pattern;
					}
					// Rows are converted to inches by dividing by the rows per inch, then shifted
					// up by one pixel.
					float ypoint = y / lineSpace - (float)onepixcelInchY;	//パターンによって行の間隔は変化ので、１インチあたり(１インチに月）行を用いてあげなくてはならない。
					g.DrawLine(p, 0, ypoint, factWidth, ypoint);
				}
			}

			g.PageUnit = backupUnit;
		}

		/// <summary>
		/// 用紙上に項目を描画する。
		/// </summary>
		/// <param name="g">用紙のグラフィック。</param>
		internal void PaintItems(Graphics g)
		{
			// The drawing order sets the stacking: shapes, then text items, then test items, and
			// the selected item last, so it always appears on top.
			ItemsCollection.ForEach(item =>
			{
				if (!Object.ReferenceEquals(item, m_SelectedItem) && !(item is FormatItemTextBase))
				{
					ItemPaint.PaintItem(item, g);
				}
			});
			ItemsCollection.ForEach(item =>
			{
				if (!Object.ReferenceEquals(item, m_SelectedItem) && (item is FormatItemTextBase))
				{
					ItemPaint.PaintItem(item, g);
				}
			});
			this.PaintTestItems(g);
			if (m_SelectedItem != null)
				ItemPaint.PaintItem(m_SelectedItem, g);
		}

		/// <summary>
		/// 「伝票№」「行№」「印字区分」のテキスト設定の内容を再描画する。
		/// </summary>
		internal void UpdateDrawText()
		{
			// Each format type refreshes the text items whose GetItemRevNo equals one fixed value
			// for that type. Types not listed, such as C1B00, leave numberTexts null and return
			// without changes.
			List<FormatItemTextBase> numberTexts = null;
			switch (m_MainForm.Type)
			{
				case FormatType.HR100:
					numberTexts = TextItems.FindAll(item => item.GetItemRevNo() == 58);
					break;
				case FormatType.HR200:
					numberTexts = TextItems.FindAll(item => item.GetItemRevNo() == 26);
					break;
				case FormatType.HR500:
					numberTexts = TextItems.FindAll(item => item.GetItemRevNo() == 41);
					break;
				case FormatType.SR100:
					numberTexts = TextItems.FindAll(item => item.GetItemRevNo() == 21);
					break;
				case FormatType.SR200:
					numberTexts = TextItems.FindAll(item => item.GetItemRevNo() == 23);
					break;
			}

			if (numberTexts == null)
				return;

			numberTexts.ForEach(target =>
			{
				// The text is recomputed from the item's current settings through
				// ItemTools.GetDrawText.
				target.Text = ItemTools.GetDrawText(target);
			});
		}

		/// <summary>
		/// テスト印刷項目を描画する。
		/// </summary>
		/// <param name="g">用紙のグラフィック。</param>
		private void PaintTestItems(Graphics g)
		{
			TestItems.ForEach(item => ItemPaint.PaintItem(item, g));
		}

		/// <summary>
		/// テストモードを最新の項目に合わせる。
		/// </summary>
		/// <param name="selectedItem">変更された最新の項目。</param>
		internal void ClearTestMode(FormatItemBase selectedItem)
		{
			// Test output is cleared when the changed item is the current test item, or when null
			// is passed to force a clear. Changes to any other item keep it. Clearing also drops
			// the form's CopySettings.
			if (Object.ReferenceEquals(m_TestItem, selectedItem) || selectedItem == null)
			{
				m_TestItems.Clear();
				m_TestItem = null;
				this.m_MainForm.CopySettings = null;
			}
		}

		/// <summary>
		/// 用紙上でのマウスボタン押下操作を受け付ける。
		/// </summary>
		/// <param name="e">マウスイベント引数。</param>
		internal void PaperMouseDownCore(MouseEventArgs e)
		{
			// １カウントより大きい場合はダブルクリックと判断し処理しない。
			if (1 < e.Clicks)
				return;

			//作業開始位置を保存しておく
			m_OperationStartPoint = e.Location;

			// Double clicks have already returned above. The branches below run in priority order:
			// a pending creation, a resize handle on the selection, a text item, then the shape
			// remembered from the last hover.
			Cursor tmpCursor = Cursor.Current;
			
			// Text items were already put in Creating by the CreatingItem setter; other kinds
			// start their drag here from the click point.
			if (m_CreatingItem != null)	//作成中の項目がある場合
			{
				//テキスト項目じゃなかったら入る
				if (!(this.m_CreatingItem is FormatItemTextBase))
				{
					m_Operation = OperationMode.Creating;
					m_CreatingItem.StartPoint = e.Location;//初期値代入
				}
			}
			//選択した図形項目の端を掴めるなら入る
			else if (SelectedItem != null && this.SelectedItem.IsHandleRange(e.Location, ref tmpCursor))
			{
				// Resizing returns early with the cross cursor, so the cursor set at the end of
				// the method is skipped.
				m_Operation = OperationMode.Resizing;
				this.ClipMouseCursor();
				this.m_MainForm.Cursor = Cursors.Cross;
				return;
			}
			//クリック位置に図形項目がない場合は、テキスト項目を探す
			else if (m_ActiveItem == null)
			{
				// m_ActiveItem comes from the last PaperMouseMoveCore hover, so this branch
				// depends on a move having been handled before the press.
				FormatItemTextBase item = FindTextItem(e.Location) as FormatItemTextBase;
				//なにもない
				if (item == null)
				{
					// Clicking empty paper clears the selection through the setter, which also
					// deselects the old item and refreshes the status text.
					SelectedItem = null;
				}
				//テキスト項目
				else
				{
					this.m_Operation = OperationMode.Moving;
					item.Selected = true;
					SelectedItem = item;
					m_MoveStartPoint = e.Location;
					ClipMouseCursor();
					tmpCursor = Cursors.UpArrow;
				}
			}
			//クリック位置にかかってる、テキストじゃない値が入る
			else
			{
				// A shape or the held selection under the cursor starts a move from the click
				// point.
				SelectedItem = m_ActiveItem;
				m_MoveStartPoint = e.Location;
				m_Operation = OperationMode.Moving;
				ClipMouseCursor();
				tmpCursor = Cursors.UpArrow;
			}

			this.m_MainForm.Cursor = tmpCursor;
		}

		/// <summary>
		/// 用紙上でのマウス移動操作を受け付ける。
		/// </summary>
		/// <param name="e">マウスイベント引数。</param>
		internal void PaperMouseMoveCore(MouseEventArgs e)
		{
			// While an operation is active, each move redraws the live outline from the start
			// point to the cursor. In None mode only the cursor and the hover target are updated.
			Cursor tmpCursor = Cursor.Current;
			switch (m_Operation)
			{
				//項目の新規作成
				case OperationMode.Creating:
					using (Graphics g = this.PaperGraphics)
					{
						ItemOperate.PaintItemOperating(m_CreatingItem, g, this.m_OperationStartPoint, e.Location, this.m_Operation);
					}
					break;
				//項目のサイズ変更
				case OperationMode.Resizing:
					using (Graphics g = this.PaperGraphics)
					{
						ItemOperate.PaintItemOperating(this.SelectedItem, g, this.m_OperationStartPoint, e.Location, this.m_Operation);
					}
					break;
				//項目の移動
				case OperationMode.Moving:
					using (Graphics g = this.PaperGraphics)
					{
						ItemOperate.PaintItemOperating(this.SelectedItem, g, this.m_OperationStartPoint, e.Location, this.m_Operation);
					}
					break;
				//新規作成や移動以外
				case OperationMode.None:
					// A pending creation shows the cross cursor and skips hit-testing.
					if (m_CreatingItem != null)
					{
						tmpCursor = Cursors.Cross;
					}
					else if (SelectedItem == null || !SelectedItem.IsHandleRange(e.Location, ref tmpCursor))
					{
						// The selected item is preferred when the cursor is inside it, so it can
						// be dragged even where another shape overlaps it.
						if (SelectedItem != null && SelectedItem.IsControlRange(e.Location))
						{
							m_ActiveItem = SelectedItem;
						}
						else
						{
							// Otherwise the topmost printable shape under the cursor is remembered
							// for the next mouse down.
							m_ActiveItem = FindItem(e.Location);
						}

						if (m_ActiveItem != null)
						{
							tmpCursor = Cursors.SizeAll;
						}
						else
						{
							tmpCursor = Cursors.Default;
						}
					}
					break;
			}
			this.m_MainForm.Cursor = tmpCursor;
		}
		
		/// <summary>
		/// マウスが掴むことができる図形項目を検索する。
		/// </summary>
		/// <param name="mousePoint">作成済みの図形項目等を掴むことができるマウスポインタの基準位置。</param>
		private FormatItemBase FindItem(Point mousePoint)
		{
			// FindLast returns the item latest in the collection, matching the paint order in
			// which later items cover earlier ones. Items with PrintEnabled false are ignored.
			return ItemsCollection.FindLast(item =>
			{
				if (item is FormatItemSlash && item.IsControlRange(mousePoint) && item.PrintEnabled)
					return true;
				return false;
			});
		}
		/// <summary>
		/// マウスが掴むことができるテキスト設定を検索する。
		/// </summary>
		/// <param name="mousePoint">作成済みの図形項目等を掴むことができるマウスポインタの基準位置。</param>
		private FormatItemBase FindTextItem(Point mousePoint)
		{
			return ItemsCollection.FindLast(item =>
			{
				if (item is FormatItemTextBase && item.IsControlRange(mousePoint) && item.PrintEnabled)
					return true;
				return false;
			});
		}

		/// <summary>
		/// 用紙上でのマウスボタン開放操作を受け付ける。
		/// </summary>
		/// <param name="e">マウスイベント引数。</param>
		internal void PaperMouseUpCore(MouseEventArgs e)
		{
			// Finishes the current operation and then always resets the cursor, clip, mode and
			// start point, whatever the outcome.
			switch (m_Operation)
			{
				case OperationMode.Creating:
					// If CompleteOperate rejects the result, the item is dropped and nothing is
					// added.
					if (ItemOperate.CompleteOperate(m_CreatingItem, m_OperationStartPoint,
																	e.Location, m_Operation))
					{
						// A new shape takes the next counter value and advances it; with 3 shapes
						// loaded it gets RevNo 3 and the counter becomes 4.
						if (!(m_CreatingItem is FormatItemTextBase))
							m_CreatingItem.RevNo = m_MaxShapeRevNo++;//項目設定関連の整理で追加
						m_ItemsCollection.Add(m_CreatingItem);
						SelectedItem = m_CreatingItem;
					}
					m_CreatingItem = null;
					break;
				case OperationMode.Resizing:
					// Test output tied to this item is cleared before its size changes.
					ClearTestMode(SelectedItem);
					ItemOperate.CompleteOperate(SelectedItem, m_OperationStartPoint,
																e.Location, m_Operation);
					break;
				case OperationMode.Moving:
					// A release within 1 pixel of the press on both axes counts as a click, so
					// pressing at (10,10) and releasing at (11,9) leaves the item where it was.
					if (Math.Abs(m_MoveStartPoint.X - e.Location.X) <= 1 && Math.Abs(m_MoveStartPoint.Y - e.Location.Y) <= 1)
					{
						break;
					}
					ClearTestMode(SelectedItem);
					ItemOperate.CompleteOperate(SelectedItem, m_OperationStartPoint,
																e.Location, m_Operation);
					break;
				case OperationMode.None:
					break;
			}

			// Reached after every branch, including rejected creations and clicks, so no mode or
			// cursor clip outlives the button press.
			Cursor.Current = Cursors.Default;
			ClearClipCursor();
			//stutas初期化
			this.m_Operation = OperationMode.None;
			this.m_OperationStartPoint = Point.Empty;
		}

		/// <summary>
		/// 項目設定条件入力画面を開く。
		/// </summary>
		internal void ShowConditionDialog()
		{
			// Without a selection nothing opens. The restrict flag is set only while the dialog is
			// open.
			if (SelectedItem == null)
				return;
			m_RestrictFormDeactive = true;
			if (ItemOperate.ShowConditionDialog(SelectedItem) == DialogResult.OK)
			{
				// Test output is cleared only when the dialog is confirmed with OK.
				ClearTestMode(SelectedItem);
			}
			m_RestrictFormDeactive = false;
		}

		/// <summary>
		/// マウスカーソルを、印刷表示領域内に固定する。
		/// </summary>
		private void ClipMouseCursor()
		{
			// Each call overwrites the saved rectangle, so ClearClipCursor restores the clip seen
			// by the most recent call.
			m_MouseClipRectDefault = Cursor.Clip;
			Cursor.Clip = this.m_MainForm.VisibleRect;
		}

		/// <summary>
		/// マウスカーソルの制限を解除する。
		/// </summary>
		internal void ClearClipCursor()
		{
			Cursor.Clip = m_MouseClipRectDefault;
		}

		/// <summary>
		/// 操作状態を初期化する。
		/// </summary>
		internal void InitOperation()
		{
			// Clears the selection, pending creation, mode, cursor and cursor clip together;
			// SelectedPageSettings and both delete methods call it after changing the items.
			if (SelectedItem != null)
				SelectedItem.Selected = false;
			SelectedItem = null;
			CreatingItem = null;
			m_Operation = OperationMode.None;
			this.m_MainForm.Cursor = Cursors.Default;
			this.ClearClipCursor();
		}

		/// <summary>
		/// 選択された項目を削除する。
		/// </summary>
		internal void DeleteItem()
		{
			if (SelectedItem == null)
				return;

			// Deletion by Flid and RevNo goes through the overload that also handles test output
			// for shapes.
			var pair = new KeyValuePair<int, int>(SelectedItem.Flid, SelectedItem.RevNo);
			DeleteItem(pair);
		}

		/// <summary>
		/// 引数で指定した項目を削除する。
		/// </summary>
		/// <param name="item">変数。</param>
		internal void DeleteItem(FormatItemBase item)
		{
			// For a text item, the item from GetNext is removed too when HasBottomItem is set.
			// RevNos 300 to 399 clear their fixed text; any other text RevNo resets its
			// title-record text.
			if (item != null)
			{
				FormatItemTextBase textItem = item as FormatItemTextBase;
				if (textItem != null)
				{
					if (textItem.HasBottomItem)
						this.m_ItemsCollection.Remove(textItem.GetNext(textItem.RevNo));

					if (300 <= textItem.RevNo && textItem.RevNo < 400)
						this.m_FixTextData.ClearText(textItem.RevNo);
					else
						this.m_TitleRecordData.InitializeText(textItem, m_MainForm.Type);
				}
			}
			// Every item sharing the Flid and RevNo is removed, not only the instance passed in.
			this.m_ItemsCollection.RemoveAll(i => i.Flid == item.Flid && i.RevNo == item.RevNo);
			this.InitOperation();
		}

		/// <summary>
		/// 引数で指定した項目を削除する。
		/// </summary>
		/// <param name="pair">その項目のPAIR。FLID REVNO</param>
		internal void DeleteItem(KeyValuePair<int, int> pair)
		{
			// Only the first item with this Flid and RevNo is found and removed.
			var item = this.m_ItemsCollection.Find(i => i.Flid == pair.Key && i.RevNo == pair.Value);
			if (item != null)
			{
				//テキスト項目
				FormatItemTextBase textItem = item as FormatItemTextBase;
				if (textItem != null)
				{
					// The same linked-item, fixed-text and title-record clean-up as the other
					// overload, but it skips either holder when it is null.
					if (textItem.HasBottomItem)
						this.m_ItemsCollection.Remove(textItem.GetNext(textItem.RevNo));

					if (300 <= textItem.RevNo && textItem.RevNo < 400)
					{
						if (this.m_FixTextData != null)
							this.m_FixTextData.ClearText(textItem.RevNo);
					}
					else
					{
						if (this.m_TitleRecordData != null)
							this.m_TitleRecordData.InitializeText(textItem, m_MainForm.Type);
					}
				}
				else
				{
					// For a shape, test output is cleared if the shape is the current test item.
					this.ClearTestMode(item);
				}
			}
			this.m_ItemsCollection.Remove(item);
			this.InitOperation();
		}

		/// <summary>
		/// 次の項目を選択状態にする。
		/// </summary>
		/// <param name="forward">true:次の項目、false:前の項目。</param>
		internal void MoveNextItem(bool forward)
		{
			// The empty check guarantees at least one group is non-empty for GetNextItem, whose
			// fallbacks index the first or last element of a group.
			if (this.ItemsCollection.Count == 0)
				return;

			// Navigation resumes from the last recorded kind and RevNo, even after the selection
			// was cleared; a found item is scrolled to the centre.
			this.SelectedItem = this.GetNextItem(this.m_LastSelectedItemType, this.m_LastSelectedRevNo, forward);
			if (this.SelectedItem != null)
				this.m_MainForm.ScrollItemOnCenter(SelectedItem);
		}

		/// <summary>
		/// Items are split into shapes (FormatItemSlash) and everything else, each sorted by RevNo,
		/// and the two groups form one cycle. For example, with texts 1, 5, 9 and shapes 0, 2:
		/// forward from text 5 gives text 9, forward from text 9 wraps to shape 0, and backward
		/// from shape 0 goes to text 9. When a group is exhausted and the other is empty, the walk
		/// wraps within the same group.
		/// </summary>
		private FormatItemBase GetNextItem(LastSelectedItemType itemType, int revNo, bool forward)
		{
			List<FormatItemBase> shapeItems = new List<FormatItemBase>();
			List<FormatItemBase> textItems = new List<FormatItemBase>();
			this.ItemsCollection.ForEach(item =>
			{
				if (item is FormatItemSlash)
					shapeItems.Add(item);
				else
					textItems.Add(item);
			});
			shapeItems.Sort(SortByRevNo);
			textItems.Sort(SortByRevNo);

			FormatItemBase item;
			if (forward)
			{
				switch (itemType)
				{
					case LastSelectedItemType.None:
						item = (textItems.Count != 0) ? textItems[0] : shapeItems[0];
						break;
					case LastSelectedItemType.Text:
						item = textItems.Find(item2 => item2.RevNo > revNo);
						if (item == null)
							item = (shapeItems.Count != 0) ? shapeItems[0] : textItems[0];
						break;
					case LastSelectedItemType.Shape:
						item = shapeItems.Find(item2 => item2.RevNo > revNo);
						if (item == null)
							item = (textItems.Count != 0) ? textItems[0] : shapeItems[0];
						break;
					default:
						throw new Exception();
				}
			}
			else
			{
				switch (itemType)
				{
					case LastSelectedItemType.None:
						item = (shapeItems.Count != 0) ? shapeItems[shapeItems.Count - 1] : textItems[textItems.Count - 1];
						break;
					case LastSelectedItemType.Text:
						item = textItems.FindLast(item2 => item2.RevNo < revNo);
						if (item == null)
							item = (shapeItems.Count != 0) ? shapeItems[shapeItems.Count - 1] : textItems[textItems.Count - 1];
						break;
					case LastSelectedItemType.Shape:
						item = shapeItems.FindLast(item2 => item2.RevNo < revNo);
						if (item == null)
							item = (textItems.Count != 0) ? textItems[textItems.Count - 1] : shapeItems[shapeItems.Count - 1];
						break;
					default:
						throw new Exception();
				}
			}

			return item;
		}

		/// <summary>
		/// Sorts nulls first, then by ascending RevNo.
		/// </summary>
		private int SortByRevNo(FormatItemBase x, FormatItemBase y)
		{
			if (x == null)
			{
				if (y == null)
					return 0;
				return -1;
			}

			if (y == null)
				return 1;

			if (x.RevNo < y.RevNo)
				return -1;
			else if (x.RevNo == y.RevNo)
				return 0;
			return 1;
		}

		/// <summary>
		/// Uses the selected layout's number, so a page setting must be selected first.
		/// </summary>
		private void LoadPrintCondition()
		{
			this.LoadPrintCondition(this.SelectedPageSettings.LayoutNumber);
		}

		/// <summary>
		/// Loads the layout's stored condition and forces font gradations to 0 and the formal
		/// printer settings on before passing it to the dialog. Types other than C1B00 and HR200
		/// also disable three blank-page and single-page options.
		/// </summary>
		public void LoadPrintCondition(int layoutNo)
		{
			m_PrintCondition = FFTools.GetPrintCondition(m_MainForm, layoutNo, m_MainForm.Type);
			m_PrintCondition.PrintFontGradations = 0;
			m_PrintCondition.UseFormalPrinterSettings = true;
			base.PrintSettingsDialog.FontGradationDisable = true;
			base.PrintSettingsDialog.PrintCondition = m_PrintCondition;
			base.PrintSettingsDialog.FormalPrintItemFlags = PrintSettingItemFlags.HasMargin | PrintSettingItemFlags.HasOutput;
			if (m_MainForm.Type != FormatType.C1B00 && m_MainForm.Type != FormatType.HR200)
			{
				base.PrintSettingsDialog.FormalPrintItemFlags |= PrintSettingItemFlags.BlankUsePreOutputDisable | PrintSettingItemFlags.IgnoreBlankPagePrintDisable | PrintSettingItemFlags.PagePrintOneDisable;
			}
		}

		/// <summary>
		/// 印刷設定で選んだ印刷条件をレイアウトの印刷条件として保存する。
		/// </summary>
		/// <param name="layoutNo">レイアウト番号。</param>
		public void SavePrintCondition(int layoutNo)
		{
			// Goes through the PrintCondition property, so a condition is loaded first when none
			// is held.
			FFTools.SavePrintCondition(m_MainForm, layoutNo, m_MainForm.Type, this.PrintCondition);
		}

		/// <summary>
		/// Returning null gives this controller no condition dialog of its own.
		/// </summary>
		protected override TormetoConditionDialog ConditionDialog
		{
			get { return null; }
		}

		protected override TormetoOutputConditionDialog OutputConditionDialog
		{
			get { return m_OutputConditionDialog; }
		}

		#region IOutputDocumentProducer メンバ

		/// <summary>
		/// The output condition is stored under a section name built from layout and type. For
		/// HR200 and SR200, a condition kept under the older name is copied to the new name once,
		/// when only the old section exists. PDF, Excel, text, detail and colour options are
		/// hidden. The dialog's condition is written back after the base dialog returns.
		/// </summary>
		public override void ShowOutputConditionDialog(Form parent, OutputMethodType type)
		{
			// 基本設定ダイアログで設定した印刷条件がなければ、自身が持つ印刷条件を今更読み込む
			if (m_PrintCondition == null) LoadPrintCondition();

			ConditionDataFile condFile = new ConditionDataFile(ClientInfo);
			// レイアウト印刷条件名称とする
			string name = FFTools.CreateSectionName(SelectedPageSettings.LayoutNumber, m_MainForm.Type);
			// 帳票の特別な出力条件が現行がない場合は、過去の出力条件キーから移行する
			if (m_MainForm.Type == FormatType.HR200 || m_MainForm.Type == FormatType.SR200)
			{
				// The profile is only read to check which section names exist; all reads and
				// writes go through ConditionDataFile.
				using (ProfileSettings profile = ProfileSettings.CreateRoamingUserProfile(ClientInfo))
				{
					string oldName = m_MainForm.Type == FormatType.HR200 ? "H5100" : "S5100";
					if (!profile.Sections.Names.Contains(name + "_OutputCondition")
						&& profile.Sections.Names.Contains(oldName + "_OutputCondition"))
					{
						OutputConditionEx oldOutputCondition = condFile.GetOutputCondition(oldName);
						// 現行データは作成する
						condFile.GetOutputCondition(name);

						// The new entry is created by the read above and then overwritten with the
						// old values, so migration does not repeat once the new section exists.
						condFile.SetOutputCondition(oldOutputCondition, name);
					}
				}
			}

			OutputConditionEx outputCondition = condFile.GetOutputCondition(name);

			// ダイアログの設定
			outputCondition.PdfVisible = false;
			outputCondition.ExcelVisible = false;
			outputCondition.TextFileVisible = false;
			this.OutputConditionDialog.CheckOutputDetailsVisible = false;
			this.m_OutputConditionDialog.ColorButtonAllwaysHide = true;	// FF1000-00335 カラー印刷ボタンの表示を固定で非表示に
			this.m_OutputConditionDialog.OutputCondition = outputCondition;
			base.PrintSettingsDialog.StartUpFormalPrintVisible = false;
			base.ShowOutputConditionDialog(parent, type);

			condFile.SetOutputCondition(this.m_OutputConditionDialog.OutputCondition, name);
		}

		#endregion IOutputDocumentProducer メンバ

		/// <summary>
		/// テスト印刷で使用する印刷条件情報を取得・設定する。
		/// </summary>
		public TORMETO.UITools.PrintCondition PrintCondition
		{
			// Loads lazily from the selected layout, so reading it requires a selected page
			// setting.
			get
			{
				if (m_PrintCondition == null)
				{
					LoadPrintCondition();
				}
				return m_PrintCondition;
			}
			set { m_PrintCondition = value; }
		}

		/// <summary>
		/// 出力処理
		/// </summary>
		/// <param name="parent">親フォーム</param>
		/// <param name="methodType">出力方法</param>
		protected override void ExecuteOutput(Form parent, OutputMethodType methodType)
		{
			// The engine takes the form's title. Only printing and preview are accepted; any other
			// method throws ArgumentException.
			OutputEngine engine = new OutputEngine(this.m_MainForm.Text);

			#region [OutputEngineへの設定]

			// ヘッダーの設定
			engine.DocumentHeader = new TORMETO.UITools.OutputDocumentHeader();
			engine.PrintSettingsDialog = this.PrintSettingsDialog;
			engine.PrintSettings = this.PrintCondition;

			switch (methodType)
			{
				case OutputMethodType.Printing:
					engine.DocumentHeader.OutputType = TORMETO.BaseFramework.OutputType.Printer;
					break;
				case OutputMethodType.Preview:
					engine.DocumentHeader.OutputType = TORMETO.BaseFramework.OutputType.Preview;
					break;
				default:
					throw new ArgumentException("出力形式が正しくありません。");
			}

			// Option index 1 of the chosen output method selects test print data.
			bool isTestPrintData = (this.OutputConditionDialog.OutputMethods[this.OutputConditionDialog.SelectedOutputMethodType].OptionSelectedIndex == 1);

			TORMETO.Kon.Client.Format.Output.DesignLayoutFactoryBase factory = this.m_MainForm.CreateDesignLayoutFactory();
			factory.SysInfo = this.BaseSetting.BESysInfo;
			factory.Owner = this.m_MainForm;
			factory.LayoutNo = this.SelectedPageSettings.LayoutNumber;
			factory.CallerId = CallerId;
			// The factory gets the current in-memory rows from GetEntities, so unsaved edits
			// appear in the test output.
			factory.BERAYCollection = this.GetEntities();
			factory.BEIMAGECollection = this.ImageList;

			//項目設定関連の整理で追加
			if (this.m_MainForm.Type == FormatType.C1B00)
			{
				// The lookup takes the first item with RevNo 0. If that item is not a barcode, the
				// cast yields null and the print is abandoned with a message.
				TORMETO.Kon.Client.Format.C1B00.FormatItemBarCode itemBC = this.m_ItemsCollection.Find(item =>item.RevNo == 0) as TORMETO.Kon.Client.Format.C1B00.FormatItemBarCode;
				if (itemBC == null)
				{
					TormetoMessageBox.ShowInformation(this.m_MainForm, "バーコード項目が配置されていないので\r\nテスト印刷を中止します。", ClientInfo.Caption);
					return;
				}

				// The barcode item's settings are wrapped as BarCodeSetting, then FFLayout, then
				// BarcodeCondition, which the barcode factory and block list both read.
				BarCodeSetting setting = new BarCodeSetting
				{
					TargetBarCodeType = itemBC.TargetCode,
					AddCheckDigit = itemBC.CheckDigit,
					AddStartStopCode = itemBC.AddStartStopCode,
					StartStopCode = itemBC.StartStopCodeType,
					TextWrite = itemBC.PrintCode,
					BarcodeType = itemBC.BarCodeType,
				};
				FFLayout layout = new FFLayout
				{
					BarCodeSetting = setting,
				};
				BarcodeCondition condition = new BarcodeCondition
				{
					FFLayout = layout,
				};
				TORMETO.Kon.Barcode.DesignLayoutFactoryBarcode factoryBarCode = factory as TORMETO.Kon.Barcode.DesignLayoutFactoryBarcode;
				factoryBarCode.BarcodeFormCondition = condition;

				// The factory is used as DesignLayoutFactoryBarcode for C1B00, because the barcode
				// condition has to be set on it.
				engine.DesignLayout = factoryBarCode.CreateTestOutputDesignLayout(isTestPrintData);
				engine.Document = factoryBarCode.CreateTestOutputDocument();
				// If document preparation fails, output stops before any records are added.
				if (!engine.PrepareDocument(m_MainForm, null))
				{
					return;
				}
				
				BEC2B00Output target = BarcodeTool.CreateTestPrintData(BaseSetting.BESysInfo, condition.FFLayout.BarCodeSetting);
				switch (layout.BarCodeSetting.BarcodeType)
				{
					case TORMETO.Kon.Client.Format.C1B00.KonBarCodeType.JAN:
						// JAN test data of at most 8 characters prints as JAN8 and longer data as
						// JAN13; for example, 7 digits give JAN8 and 12 give JAN13.
						if( target.TargetCode.Length <= 8 ) {
							target.BarcodeType = TORMETO.Kon.Barcode.BarcodeType.JAN8;
						} else {
							target.BarcodeType = TORMETO.Kon.Barcode.BarcodeType.JAN13;
						}
						break;
					case TORMETO.Kon.Client.Format.C1B00.KonBarCodeType.ITF:
						target.BarcodeType = TORMETO.Kon.Barcode.BarcodeType.ITF;
						break;
					case TORMETO.Kon.Client.Format.C1B00.KonBarCodeType.NW7:
						target.BarcodeType = TORMETO.Kon.Barcode.BarcodeType.NW7;
						break;
					case TORMETO.Kon.Client.Format.C1B00.KonBarCodeType.CODE39:
						target.BarcodeType = TORMETO.Kon.Barcode.BarcodeType.Code39;
						break;
				}

				// The single test record is converted into the engine's block list using the same
				// barcode condition.
				object collection = TORMETO.Kon.Barcode.BarcodeOutputRecord<TORMETO.Kon.Barcode.BEC2B00Output>.GetBlockList(new List<TORMETO.Kon.Barcode.BEC2B00Output>() { target }, condition);

				engine.Document.AddRecords(collection);

				engine.FinalizeDocument();
				if (engine.DocumentHeader.OutputType == TORMETO.BaseFramework.OutputType.Preview)
				{
					engine.ShowPreviewDailog();
				}

			}
			else
			{
			
            	// Other types take the same prepare, finalize and preview steps, but the factory
            	// adds the test records itself through SetTestPrintEntity.
            	engine.DesignLayout = factory.CreateTestOutputDesignLayout(isTestPrintData);
				engine.Document = factory.CreateTestOutputDocument();

            	if (!engine.PrepareDocument(m_MainForm, null))
            	{
            	    return;
            	}

            	factory.SetTestPrintEntity(engine);

            	engine.FinalizeDocument();
            	if (engine.DocumentHeader.OutputType == TORMETO.BaseFramework.OutputType.Preview)
            	{
            	    engine.ShowPreviewDailog();
            	}
            
            }

			#endregion [OutputEngineへの設定]
		}

		/// <summary>
		/// 最後に選択した項目の種類。
		/// </summary>
		private enum LastSelectedItemType
		{
			/// <summary>
			/// None means nothing has been selected yet, so MoveNextItem starts from the first text
			/// item going forward or the last shape going backward.
			/// </summary>
			None,
			Text,
			Shape,
		}
	}
}
