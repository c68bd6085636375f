/*
 * Holds the print-format settings for order data (HR500). It fixes the page style, detail
 * grouping, page breaking and total output to constant values, and maps five more fields to and
 * from a BERAY entity on top of what the base class maps. SetEntityData and GetEntityData must use
 * the same ray_intg slots in both directions, or saved settings will not load back the same. Clone
 * copies only the properties it lists into a new instance.
 */
using TORMETO.OutputTools;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;

namespace TORMETO.Kon.Client.Format.HR500
{
	/// <summary>
	/// 受注データ書式設定クラス
	/// </summary>
	public class PageSettingsJutyu : PageSettingsBase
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
			// The setter ignores its value, so any assignment, including the one in Clone, has no
			// effect and the getter's constant always wins.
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
			// Writes are dropped here too, so this always reads false whatever is stored.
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
			// Copying the four fixed-value properties is harmless because their setters discard
			// input.
			return new PageSettingsJutyu()
			{
				BackImage = this.BackImage,
				BackImageHeight = this.BackImageHeight,
				BackImagePath = this.BackImagePath,
				BackImageStartX = this.BackImageStartX,
				BackImageStartY = this.BackImageStartY,
				BackImageWidth = this.BackImageWidth,
				DefaultLabelColor = this.DefaultLabelColor,
				DefaultLineColor = this.DefaultLineColor,
				DesignUnit = this.DesignUnit,
				DetailClassType = this.DetailClassType,
				DetailCount = this.DetailCount,
				DetailHeight = this.DetailHeight,
				DetailRowCount = this.DetailRowCount,
				DetailStartY = this.DetailStartY,
				DistanceFromTop_2 = this.DistanceFromTop_2,
				DistanceFromTop_3 = this.DistanceFromTop_3,
				DistanceFromTop_4 = this.DistanceFromTop_4,
				DistanceUnit = this.DistanceUnit,
				LayoutNumber = this.LayoutNumber,
				OutputTotal = this.OutputTotal,
				PageBreakEveryPartner = this.PageBreakEveryPartner,
				PageCount = this.PageCount,
				PageStyle = this.PageStyle,
				PaperKind = this.PaperKind,
				PaperName = this.PaperName,
				PrintAdjustX = this.PrintAdjustX,
				PrintAdjustY = this.PrintAdjustY,
				RevisionUnit = this.RevisionUnit,
				RowCount = this.RowCount,
				RowPitch = this.RowPitch,
				ShowBackImage = this.ShowBackImage,
				HeightSizeSelectedValue = this.HeightSizeSelectedValue,
			};
		}
		#endregion

		#region コンストラクタ
		/// <summary>
		/// 受注データ書式設定クラス　コンストラクタ
		/// </summary>
		public PageSettingsJutyu()
			: base()
		{
			// This runs after base() returns, so any base-constructor logic runs before the type
			// is set to HR500.
			m_Type = FormatType.HR500;
		}

		/// <summary>
		/// 受注データ書式設定クラス　コンストラクタ
		/// </summary>
		/// <param name="beRay">受注データ書式設定BE</param>
		public PageSettingsJutyu(BERAY beRay)
			: base( beRay )
		{
			m_Type = FormatType.HR500;
		}

		/// <summary>
		/// エンティティの内容をフィールドに格納
		/// </summary>
		/// <param name="beRay">受注書式BE</param>
		protected override void SetEntityData( BERAY beRay )
		{
			base.SetEntityData( beRay );

			// A stored value of 0 means inch (line) design; any other value, not just 1, is read as
			// millimetres, so the round trip through GetEntityData normalises it to 1.
			this.DistanceUnit = ( ( beRay.ray_intg4 == 0 ) ? Unit.Inch : Unit.Milli );
			// These four values are read straight from ray_intg13 to ray_intg16 with no range
			// check.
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
			// The base builds the entity with the shared fields, and this method then overwrites
			// the five slots that SetEntityData reads.
			BERAY beRay = base.GetEntityData();

			// Must mirror SetEntityData: inch is written as 0 and every other unit as 1.
			beRay.ray_intg4 = ( short )( ( DistanceUnit == Unit.Inch ) ? 0 : 1 );
			// In an unchecked context these casts wrap values outside the short range without
			// warning. For example, 40000 is stored as -25536.
			beRay.ray_intg13 = ( short )PageCount;
			beRay.ray_intg14 = ( short )DistanceFromTop_2;
			beRay.ray_intg15 = ( short )DistanceFromTop_3;
			beRay.ray_intg16 = ( short )DistanceFromTop_4;

			return beRay;
		}
		#endregion
	}
}
