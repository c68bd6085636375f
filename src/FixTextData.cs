/*
 * Keeps the fixed caption texts of one layout in an array, filled either with default names from
 * FreeFormatEnumConverter or with stored BERAY rows, and turns them back into rows for saving.
 * Callers read, replace or reset single captions by item number, or reset them all with
 * InitializeAllText.
 */
using System;
using System.Collections.Generic;

using TORMETO.Kon.ClTools;
using TORMETO.Kon.BusinessEntity;

namespace TORMETO.Kon.Client.Format
{
	/// <summary>
	/// Holds exactly 60 fixed captions per layout. An array slot is the item number modulo 100, so
	/// slot 0 corresponds to ItemFixText.FixText1.
	/// </summary>
	public class FixTextData
	{
		const int FixTextCount = 60;

		private FormatType m_ModuleKind;
		private int m_LayoutNo;
		private String[] m_FixTextArray;

		public String[] FixTextArray { get { return m_FixTextArray; } }
		public FixTextData( FormatType moduleKind, int layoutNo ) {
			m_ModuleKind = moduleKind;
			m_LayoutNo = layoutNo;
			InitTextArray();
		}
		public FixTextData( FormatType moduleKind, List <BERAY> beRayCollection ) {
			m_ModuleKind = moduleKind;
			// Takes the layout number from the first row and reads captions by list position, so
			// the list must hold at least 60 rows in slot order; ray_eda is not consulted.
			m_LayoutNo = (int)beRayCollection[ 0 ].ray_rayno;
			InitTextArray( beRayCollection );
		}

		private void InitTextArray( List <BERAY> beRayCollection ) {
			m_FixTextArray = new string[ FixTextCount ];
			for( int index = 0; index < FixTextCount; index++ ) {
				m_FixTextArray[ index ] = beRayCollection[ index ].ray_str0;
			}
		}

		private void InitTextArray() {
			m_FixTextArray = new string[ FixTextCount ];
			for( int index = 0; index < FixTextCount; index++ ) {
				// Slot i gets the default name of enum value FixText1 + i.
				ItemFixText revNo = (ItemFixText)( index + (int)ItemFixText.FixText1 );
				m_FixTextArray[ index ] = FreeFormatEnumConverter.GetName( revNo );
			}
		}
		#region Data to Entity
		public List <BERAY> GetEntityCollection() {
			List <BERAY> entityCollection = new List <BERAY>();

			for( int i = 0; i < FixTextCount; i++ ) {
				BERAY beRay = new BERAY();
				beRay.ray_flid = BERAY.RayFlidType.Drt001;
				beRay.ray_rayno = (short)m_LayoutNo;
				// ray_eda records the slot index 0 to 59, matching the list position the
				// BERAY-based constructor reads back.
				beRay.ray_eda = (short)i;
				beRay.ray_str0 = m_FixTextArray[ i ];
				entityCollection.Add( beRay );
			}
			return entityCollection;
		}
		#endregion
		public String GetText( int revNo ){
			// For example, revNo 1234 gives slot 34; the remainder must be below 60 to land inside
			// the array.
			int index = revNo % 100;
			return m_FixTextArray[ index ];
		}

		public void SetText( String text, int revNo ) {
			int index = revNo % 100;
			m_FixTextArray[ index ] = text;
		}

		public void ClearText( int revNo ) {
			// Numbers outside FixText1 to FixText1 + 99 are ignored; inside that range the slot
			// goes back to the enum's default name.
			if( ( revNo < (int)ItemFixText.FixText1 ) || 
				( revNo > (int)ItemFixText.FixText1 + 99 ) ) {
				return;
			}
			ItemFixText item = (ItemFixText)revNo;
			int index = revNo % 100;
			m_FixTextArray[ index ] = FreeFormatEnumConverter.GetName( item );
		}

		public void InitializeAllText() {
			InitTextArray();
		}
	}
}
