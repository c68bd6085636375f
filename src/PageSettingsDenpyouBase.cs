using TORMETO.OutputTools;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;

namespace TORMETO.Kon.Client.Format
{
	/// <summary>
	/// 伝票形式に固定した書式設定（納品書・注文書）の共通クラス
	/// </summary>
	/// <remarks>
	/// 多面式の単位は、印刷のレイアウトが読むとおり 0 を行（インチ設計）として保存します。
	/// </remarks>
	public abstract class PageSettingsDenpyouBase : PageSettingsBase
	{
		#region プロパティ
		/// <summary>ページスタイルの取得、設定</summary>
		/// <remarks>常に伝票形式</remarks>
		public override Style PageStyle
		{
			get
			{
				return Style.Denpyou;
			}
			// Empty setter keeps these slips in slip style whatever the dialog or Clone assigns.
			set { }
		}

		/// <summary>明細区切りの取得、設定</summary>
		/// <value>常に取引先別</value>
		public override DetailClass DetailClassType
		{
			get
			{
				return DetailClass.Partner;
			}
			// Assignments are discarded so detail grouping stays per partner.
			set { }
		}

		/// <summary>担当者毎に改ページするかどうかの取得、設定</summary>
		/// <value>常に改ページしない</value>
		public override bool PageBreakEveryPartner
		{
			get
			{
				return false;
			}
			set { }
		}

		/// <summary>トータル部の出力方式の取得、設定</summary>
		/// <remarks>常に[明細同期]</remarks>
		public override OutputTotalType OutputTotal
		{
			get
			{
				return OutputTotalType.SyncDetail;
			}
			// Totals always follow the detail rows; any value set here is dropped.
			set { }
		}
		#endregion

		#region メソッド(Override)
		/// <summary>
		/// このインスタンスを複製します。
		/// </summary>
		/// <returns></returns>
		public override PageSettingsBase Clone()
		{
			// The forced properties are copied too, but their empty setters ignore the values, so
			// the clone still reports the fixed slip settings.
			PageSettingsDenpyouBase clone = this.CreateEmpty();
			clone.BackImage = this.BackImage;
			clone.BackImageHeight = this.BackImageHeight;
			clone.BackImagePath = this.BackImagePath;
			clone.BackImageStartX = this.BackImageStartX;
			clone.BackImageStartY = this.BackImageStartY;
			clone.BackImageWidth = this.BackImageWidth;
			clone.DefaultLabelColor = this.DefaultLabelColor;
			clone.DefaultLineColor = this.DefaultLineColor;
			clone.DesignUnit = this.DesignUnit;
			clone.DetailClassType = this.DetailClassType;
			clone.DetailCount = this.DetailCount;
			clone.DetailHeight = this.DetailHeight;
			clone.DetailRowCount = this.DetailRowCount;
			clone.DetailStartY = this.DetailStartY;
			clone.DistanceFromTop_2 = this.DistanceFromTop_2;
			clone.DistanceFromTop_3 = this.DistanceFromTop_3;
			clone.DistanceFromTop_4 = this.DistanceFromTop_4;
			clone.DistanceUnit = this.DistanceUnit;
			clone.LayoutNumber = this.LayoutNumber;
			clone.OutputTotal = this.OutputTotal;
			clone.PageBreakEveryPartner = this.PageBreakEveryPartner;
			clone.PageCount = this.PageCount;
			clone.PageStyle = this.PageStyle;
			clone.PaperKind = this.PaperKind;
			clone.PaperName = this.PaperName;
			clone.PrintAdjustX = this.PrintAdjustX;
			clone.PrintAdjustY = this.PrintAdjustY;
			clone.RevisionUnit = this.RevisionUnit;
			clone.RowCount = this.RowCount;
			clone.RowPitch = this.RowPitch;
			clone.ShowBackImage = this.ShowBackImage;
			clone.HeightSizeSelectedValue = this.HeightSizeSelectedValue;
			return clone;
		}

		/// <summary>
		/// 同じ帳票の空の書式設定を作成します（複製先）。
		/// </summary>
		protected abstract PageSettingsDenpyouBase CreateEmpty();
		#endregion

		#region コンストラクタ
		/// <summary>
		/// 書式設定クラス　コンストラクタ
		/// </summary>
		/// <param name="type">帳票種別</param>
		protected PageSettingsDenpyouBase(FormatType type)
			: base()
		{
			// Tags this settings object as its format so shared base logic can tell formats
			// apart.
			m_Type = type;
		}

		/// <summary>
		/// 書式設定クラス　コンストラクタ
		/// </summary>
		/// <param name="type">帳票種別</param>
		/// <param name="beRay">書式設定BE</param>
		protected PageSettingsDenpyouBase(FormatType type, BERAY beRay)
			: base( beRay )
		{
			m_Type = type;
		}

		/// <summary>
		/// エンティティの内容をフィールドに格納
		/// </summary>
		/// <param name="beRay">書式設定BE</param>
		protected override void SetEntityData( BERAY beRay )
		{
			// Base fields load first; the lines below then overwrite the multi-part ones from the
			// same entity.
			base.SetEntityData( beRay );

			// A stored value of 0 means lines (inch design), as the print layout reads it; any
			// other value is read as millimetres.
			this.DistanceUnit = ( ( beRay.ray_intg4 == 0 ) ? Unit.Inch : Unit.Milli );
			this.PageCount = beRay.ray_intg13;
			this.DistanceFromTop_2 = beRay.ray_intg14;
			this.DistanceFromTop_3 = beRay.ray_intg15;
			this.DistanceFromTop_4 = beRay.ray_intg16;
		}

		/// <summary>
		/// エンティティにプロパティ値をセット
		/// </summary>
		/// <returns></returns>
		public override BERAY GetEntityData()
		{
			BERAY beRay = base.GetEntityData();

			// Must mirror SetEntityData: lines are written as 0 and millimetres as 1.
			beRay.ray_intg4 = ( short )( ( DistanceUnit == Unit.Inch ) ? 0 : 1 );
			// These casts truncate to short without a check, so values outside -32768 to 32767
			// wrap silently when saved.
			beRay.ray_intg13 = ( short )PageCount;
			beRay.ray_intg14 = ( short )DistanceFromTop_2;
			beRay.ray_intg15 = ( short )DistanceFromTop_3;
			beRay.ray_intg16 = ( short )DistanceFromTop_4;

			return beRay;
		}
		#endregion
	}
}
