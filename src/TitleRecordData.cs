/*
 * Manages the title records of one form layout as a list of TitleRecordEntity, each addressed by a
 * RevNo that encodes a block and a slot within it. The module kind picks the slot layout: 9 slots
 * for SR100, HR100 and HR500, 22 for HR200 and SR200, and 10 for HR300, each repeated in four
 * blocks when defaults are built, while HR400 gets no records. Records come either from default
 * captions or from stored BERAY rows, and GetEntityCollection turns them back into rows with
 * kind-specific fields. The InitializeText overloads restore default captions for one block's
 * slots or rebuild the whole list.
 */
using System;
using System.Collections.Generic;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.BusinessEntity;

namespace TORMETO.Kon.Client.Format
{
	public class TitleRecordData
	{
		#region EnumDefine
		/// <summary>
		/// 納入先
		/// </summary>
		internal class TitleEda
		{
            /// <summary>
            /// Slots per block; RevNo % 9 gives the slot, and default data builds four blocks,
            /// RevNo 0 to 35. Slots 5 to 8 have no name and start with empty text.
            /// </summary>
            public const int Count = 9;
            public const int DenpyoTitle1 = 0;
            public const int DenpyoTitle2 = 1;
            public const int DenpyoTitle3 = 2;
            public const int DenpyoTitle4 = 3;
			public const int ZeiritsuSyohinzei = 4;
		}

		/// <summary>
		/// 入金先
		/// </summary>
		internal class TitleEdaSeikyu
		{
            /// <summary>
            /// Slots per block; RevNo % 22 gives the slot. Slots 17 to 20 have no name, so
            /// NyukinDensai is the last slot, 21.
            /// </summary>
            public const int Count = 22;
            public const int NyukinGenkin = 0;
            public const int NyukinKogitte = 1;
            public const int NyukinFurikomi = 2;
            public const int NyukinTegata = 3;
            public const int NyukinSosai = 4;
            public const int NyukinNebiki = 5;
            public const int NyukinSonota = 6;
			public const int NyukinDensai = 21;
            public const int DenpyoSyohizei = 7;
            public const int NonyusakiKei = 8;
            public const int UriageGokei1 = 9;
            public const int UriageGokei2 = 10;
            public const int UriageGokei3 = 11;
            public const int UriageGokei4 = 12;
            public const int DenpyoTitle1 = 13;
            public const int DenpyoTitle2 = 14;
            public const int DenpyoTitle3 = 15;
            public const int DenpyoTitle4 = 16;
		}

		/// <summary>
		/// 支払先
		/// </summary>
		internal class TitleEdaShiharai
		{
            /// <summary>
            /// Same 22-slot arrangement as TitleEdaSeikyu, with payment captions in slots 0 to 6
            /// and 21.
            /// </summary>
            public const int Count = 22;
            public const int ShiraiGenkin = 0;
            public const int ShiraiKogitte = 1;
            public const int ShiraiFurikomi = 2;
            public const int ShiraiTegata = 3;
            public const int ShiraiSosai = 4;
            public const int ShiraiNebiki = 5;
            public const int ShiraiSonota = 6;
            public const int ShiraiDensai = 21;
            public const int DenpyoSyohizei = 7;
            public const int NyukasakiKei = 8;
            public const int ShireGokei1 = 9;
			public const int ShireGokei2 = 10;
            public const int ShireGokei3 = 11;
			public const int ShireGokei4 = 12;
            public const int DenpyoTitle1 = 13;
            public const int DenpyoTitle2 = 14;
            public const int DenpyoTitle3 = 15;
            public const int DenpyoTitle4 = 16;
		}

		/// <summary>
		/// 見積書
		/// </summary>
		internal class TitleEdaMitsumiri
		{
            /// <summary>
            /// Slots per block; slots 6 to 9 have no name and default to empty text, and default
            /// data builds four blocks, RevNo 0 to 39.
            /// </summary>
            public const int Count              = 10;    // 見積書の見積もり先
			public const int IkaYohaku = 0;
			public const int Syokeigyo = 1;
			public const int ZeinukiGokei       = 2;
			public const int SyohizeiKei        = 3;
			public const int ZeikomiGokei       = 4;
			public const int ZeiritsuSyohinzei  = 5;
		};
		#endregion

		/// <summary>
		/// Stays empty for HR400 and when the BERAY constructor gets a null or empty list.
		/// </summary>
		private List <TitleRecordEntity> m_DataCollection = new List<TitleRecordEntity>();
		private FormatType m_ModuleKind;
		private int m_LayoutNo;

		public TitleRecordData( FormatType moduleType, int layoutNo ) {
			if( m_ModuleKind == FormatType.HR400 ) {
				return;
			}
			// Stores the kind and layout, then builds the four default blocks for that kind.
			m_ModuleKind = moduleType;
			m_LayoutNo = layoutNo;
			InitDataCollection();
		}

		public List<TitleRecordEntity> DataCollection {
			get { return m_DataCollection; }
		}

		public TitleRecordData( FormatType moduleType, List <BERAY> beRayCollection ) {
			// A null or empty list returns before anything is stored, so m_ModuleKind and
			// m_LayoutNo keep their default values and the collection stays empty.
			if( ( m_ModuleKind == FormatType.HR400 ) ||
				( beRayCollection == null ) ||
				( beRayCollection.Count <= 0 ) ) {
				return;
			}
			m_ModuleKind = moduleType;
			// The layout number comes from the first row only; all rows are expected to belong to
			// that one layout.
			m_LayoutNo = beRayCollection[ 0 ].ray_rayno;
			InitDataCollection( beRayCollection );
		}

		#region private Method
		#region initialize Method
		private void InitDataCollection() {
			// SR100, HR100 and HR500 share the 9-slot layout; HR400 and unlisted kinds add
			// nothing.
			switch( m_ModuleKind ) {
			case FormatType.SR100:
			case FormatType.HR100:
			case FormatType.HR500:
				InitData();
				break;
			case FormatType.SR200:
				InitDataShiharai();
				break;
			case FormatType.HR200:
				InitDataSeikyu();
				break;
			case FormatType.HR300:
				InitDataMitsumori();
				break;
			case FormatType.HR400:
			default:
				break;
			}
		}
		private void InitDataCollection( List <BERAY> beRayCollection ) {
			// Same dispatch as the default builder, but the records come from the stored rows.
			switch( m_ModuleKind ) {
			case FormatType.SR100:
			case FormatType.HR100:
			case FormatType.HR500:
				InitData( beRayCollection );
				break;
			case FormatType.SR200:
				InitDataShiharai( beRayCollection );
				break;
			case FormatType.HR200:
				InitDataSeikyu( beRayCollection );
				break;
			case FormatType.HR300:
				InitDataMitsumori( beRayCollection );
				break;
			case FormatType.HR400:
			default:
				break;
			}
		}

		private string GetInitialText( int eda ) {
			string text = string.Empty;
			// For example, eda 13 gives key 4, ZeiritsuSyohinzei, and eda 10 gives key 1, a
			// DenpyoTitle slot; keys 5 to 8 return empty text.
			int key = eda%TitleEda.Count;
			if( key == TitleEda.DenpyoTitle1 || key == TitleEda.DenpyoTitle2 
				|| key == TitleEda.DenpyoTitle3 || key == TitleEda.DenpyoTitle4 ) {
				text = Caption.InitialTitle.DenpyoTitle;
			}else if( key == TitleEda.ZeiritsuSyohinzei ) {
				text = Caption.InitialTitle.SyohizeiTouZeiritsubetsu;
			}
			return text;
		}

		/// <summary>
		/// 受注書
		/// </summary>
		private void InitData() {
			// Builds 36 records, RevNo 0 to 35. Print starts off everywhere, and PrintYen is on
			// only in each block's ZeiritsuSyohinzei slot, for example index 22.
			int totalEda = TitleEda.Count * 4;
			for( int index = 0; index < totalEda; index++ ) {
				string text = GetInitialText( index );
				bool print = false;
				bool printYen = ( index%TitleEda.Count == TitleEda.ZeiritsuSyohinzei );
				TitleRecordEntity data = new TitleRecordEntity( index, text, (int)ItemBase.AUTO, print, printYen );
				m_DataCollection.Add( data );
			}
		}
		private void InitData( List <BERAY> beRayCollection ) {
			for( int index = 0; index < beRayCollection.Count; index++ ) {
				BERAY beRay = beRayCollection[ index ];
				// RevNo is the list position, not ray_eda. The flags are stored inverted:
				// ray_intg1 of 0 means Print and ray_intg3 of 0 means PrintYen, while ray_intg2 is
				// the X position.
				TitleRecordEntity data = new TitleRecordEntity( index, beRay.ray_str0, (int)beRay.ray_intg2, ( beRay.ray_intg1 == 0 ), ( beRay.ray_intg3 == 0 ) );
				m_DataCollection.Add( data );
			}
		}

        private string GetInitialiTextSeikyu(int eda)
        {
            string text = string.Empty;
            // For example, eda 35 gives slot 13, a DenpyoTitle; slots 7 to 12 and 17 to 20 match
            // no case and stay empty.
            switch (eda%TitleEdaSeikyu.Count)
            {
                case TitleEdaSeikyu.NyukinGenkin:
                    text = Caption.InitialTitle.NyukinSyubetsuGenkin;
                    break;
				case TitleEdaSeikyu.NyukinKogitte:
                    text = Caption.InitialTitle.NyukinSyubetsuKogitte;
                    break;
				case TitleEdaSeikyu.NyukinFurikomi:
                    text = Caption.InitialTitle.NyukinSyubetsuFurikomi;
                    break;
				case TitleEdaSeikyu.NyukinTegata:
                    text = Caption.InitialTitle.NyukinSyubetsuTegata;
                    break;
				case TitleEdaSeikyu.NyukinSosai:
                    text = Caption.InitialTitle.NyukinSyubetsuSosai;
                    break;
				case TitleEdaSeikyu.NyukinNebiki:
                    text = Caption.InitialTitle.NyukinSyubetsuNebiki;
                    break;
				case TitleEdaSeikyu.NyukinSonota:
                    text = Caption.InitialTitle.NyukinSyubetsuSonota;
					break;
				case TitleEdaSeikyu.NyukinDensai:
					text = Caption.InitialTitle.NyukinSyubetsuDensai;
					break;
				case TitleEdaSeikyu.DenpyoTitle1:
				case TitleEdaSeikyu.DenpyoTitle2:
				case TitleEdaSeikyu.DenpyoTitle3:
				case TitleEdaSeikyu.DenpyoTitle4:
					text = Caption.InitialTitle.DenpyoTitle;
					break;
            }
            return text;
        }

        private void InitDataSeikyu()
        {
            // Builds 88 records, RevNo 0 to 87; the three-argument constructor leaves Print and
            // PrintYen false.
            int totalEda = TitleEdaSeikyu.Count * 4;
            for (int index = 0; index < totalEda; index++)
            {
                string text = GetInitialiTextSeikyu(index);
                TitleRecordEntity data = new TitleRecordEntity(index, text, (int)ItemBase.AUTO);
                m_DataCollection.Add(data);
            }
        }
        private void InitDataSeikyu( List<BERAY> beRayCollection ) {
            for (int index = 0; index < beRayCollection.Count; index++)
            {
                BERAY beRay = beRayCollection[index];
                // Only the text and X position are read, so Print and PrintYen end up false.
                TitleRecordEntity data = new TitleRecordEntity(index, beRay.ray_str0, (int)beRay.ray_intg2);
                m_DataCollection.Add(data);
            }
        }

        private string GetInitialTextShiharai(int eda)
        {
            string text = string.Empty;
            // Mirrors the billing mapping with payment captions; slots 7 to 12 and 17 to 20 stay
            // empty.
            switch (eda%TitleEdaShiharai.Count)
            {
                case TitleEdaShiharai.ShiraiGenkin:
                    text = Caption.InitialTitle.ShiharaiSyubetsuGenkin;
                    break;
				case TitleEdaShiharai.ShiraiKogitte:
                    text = Caption.InitialTitle.ShiharaiSyubetsuKogitte;
                    break;
				case TitleEdaShiharai.ShiraiFurikomi:
                    text = Caption.InitialTitle.ShiharaiSyubetsuFurikomi;
                    break;
				case TitleEdaShiharai.ShiraiTegata:
                    text = Caption.InitialTitle.ShiharaiSyubetsuTegata;
                    break;
				case TitleEdaShiharai.ShiraiSosai:
                    text = Caption.InitialTitle.ShiharaiSyubetsuSosai;
                    break;
				case TitleEdaShiharai.ShiraiNebiki:
                    text = Caption.InitialTitle.ShiharaiSyubetsuNebiki;
                    break;
				case TitleEdaShiharai.ShiraiSonota:
                    text = Caption.InitialTitle.ShiharaiSyubetsuSonota;
					break;
				case TitleEdaShiharai.ShiraiDensai:
					text = Caption.InitialTitle.ShiharaiSyubetsuDensai;
					break;
				case TitleEdaShiharai.DenpyoTitle1:
				case TitleEdaShiharai.DenpyoTitle2:
				case TitleEdaShiharai.DenpyoTitle3:
				case TitleEdaShiharai.DenpyoTitle4:
					text = Caption.InitialTitle.DenpyoTitle;
					break;
            }
            return text;
        }

        private void InitDataShiharai()
        {
            // Builds 88 records with default payment captions and the automatic X position.
            int totalEda = TitleEdaShiharai.Count * 4;
            for (int index = 0; index < totalEda; index++)
            {
                string text = GetInitialTextShiharai(index);
                TitleRecordEntity data = new TitleRecordEntity(index, text, (int)ItemBase.AUTO);
                m_DataCollection.Add(data);
            }
        }
        private void InitDataShiharai( List <BERAY> beRayCollection ) {
            for( int index = 0; index < beRayCollection.Count; index++ ) {
                BERAY beRay = beRayCollection[ index ];
                // RevNo is the list position; the flags are not read, so Print and PrintYen are
                // false.
                TitleRecordEntity data = new TitleRecordEntity( index, beRay.ray_str0, (int)beRay.ray_intg2 );
                m_DataCollection.Add( data );
            }
        }

		private string GetInitialTextMitsumori(int eda)
		{
			string text = string.Empty;
            // For example, eda 13 gives slot 3, SyohizeiKei; slots 6 to 9 stay empty, and slots 3
            // and 5 get the same caption.
            switch (eda%TitleEdaMitsumiri.Count)
			{
				case TitleEdaMitsumiri.IkaYohaku:
					text = Caption.InitialTitle.IkaYohaku;
					break;
				case TitleEdaMitsumiri.Syokeigyo:
					text = Caption.InitialTitle.Syokei;
					break;
				case TitleEdaMitsumiri.ZeinukiGokei:
					text = Caption.InitialTitle.Gokei;
					break;
				case TitleEdaMitsumiri.SyohizeiKei:
					text = Caption.InitialTitle.SyohizeiTouZeiritsubetsu;
					break;
				case TitleEdaMitsumiri.ZeikomiGokei:
					text = Caption.InitialTitle.ZeikomiGokei;
					break;
				case TitleEdaMitsumiri.ZeiritsuSyohinzei:
					text = Caption.InitialTitle.SyohizeiTouZeiritsubetsu;
					break;
			}
			return text;
		}
		/// <summary>
		/// Second text: only the ZeikomiGokei slot, remainder 4, gets one; every other slot returns
		/// empty.
		/// </summary>
		private string GetInitialTextMitsumori2(int eda)
		{
			string text = string.Empty;
            if (eda % TitleEdaMitsumiri.Count == TitleEdaMitsumiri.ZeikomiGokei)
			{
				text = Caption.InitialTitle.ZeikomiGokei;
			}
			return text;
		}
        /// <summary>
        /// Third text: the same slot as the second text, but with the Gokei caption.
        /// </summary>
        private string GetInitialTextMitsumori3(int eda)
		{
			string text = string.Empty;
			if (eda % TitleEdaMitsumiri.Count == TitleEdaMitsumiri.ZeikomiGokei)
			{
				text = Caption.InitialTitle.Gokei;
			}
			return text;
		}
		private void InitDataMitsumori()
		{
			// Builds 40 records, RevNo 0 to 39. Print is off only in ZeiritsuSyohinzei slots, and
			// the display method is Kahu only in SyohizeiKei slots, for example index 23
			// (remainder 3), and Gokei everywhere else.
			int totalEda = TitleEdaMitsumiri.Count * 4;
			for( int index = 0; index < totalEda; index++ ) {
				string text  = GetInitialTextMitsumori( index );
                string text2 = GetInitialTextMitsumori2(index);
                string text3 = GetInitialTextMitsumori3(index);
                int rem = index % TitleEdaMitsumiri.Count;
                bool print = rem != TitleEdaMitsumiri.ZeiritsuSyohinzei;
                bool printYen = true;
                SyohizeiHyojiHoho hyofiHoho = rem == TitleEdaMitsumiri.SyohizeiKei ? SyohizeiHyojiHoho.Kahu : SyohizeiHyojiHoho.Gokei;
                TitleRecordEntity data = new TitleRecordEntity(index, text, text2, text3, (int)ItemBase.AUTO, print, printYen, hyofiHoho);
				m_DataCollection.Add( data );
			}
		}
		private void InitDataMitsumori( List <BERAY> beRayCollection ) {
			for( int index = 0; index < beRayCollection.Count; index++ ) {
				BERAY beRay = beRayCollection[ index ];
                // ray_intg4 holds the display method as a number; it is widened to int before the
                // enum cast, and the cast does not check that the number names a defined value.
                SyohizeiHyojiHoho hyojiHoho = (SyohizeiHyojiHoho)Convert.ToInt32( beRay.ray_intg4 );
                // Text2 and Text3 come from ray_str1 and ray_str2, and the flags are inverted as
                // in InitData, 0 meaning true.
                TitleRecordEntity data = new TitleRecordEntity(index, beRay.ray_str0, beRay.ray_str1, beRay.ray_str2, (int)beRay.ray_intg2, (beRay.ray_intg1 == 0), (beRay.ray_intg3 == 0), hyojiHoho);
				m_DataCollection.Add( data );
			}
		}
		#endregion
		#endregion

		public TitleRecordEntity GetTitleRecord(int revNo) {
			// Searches linearly by RevNo and returns null when no record has that number.
			return m_DataCollection.Find( delegate( TitleRecordEntity record ) {return (record.RevNo == revNo);} );
		}
		public void SetTitleText( int revNo, string text ) {
			// A record with this RevNo must exist; otherwise Find returns null and setting Text
			// throws NullReferenceException.
			m_DataCollection.Find( delegate( TitleRecordEntity record ) { return ( record.RevNo == revNo ); } ).Text = text;
		}
		#region Data to Entity
		public List <BERAY> GetEntityCollection() {
			List <BERAY> entityCollection;
			// Each kind writes its own set of fields, and HR400 and unlisted kinds give an empty
			// list. The reading constructors renumber records by list position, so rows must be
			// reloaded in this order for RevNo to match ray_eda again.
			switch( m_ModuleKind ) {
			case FormatType.SR100:
			case FormatType.HR100:
			case FormatType.HR500:
				entityCollection = GetEntityJuchuNohinChumon();
				break;
			case FormatType.SR200:
				entityCollection = GetEntityShiharai();
				break;
			case FormatType.HR200:
				entityCollection = GetEntitySeikyu();
				break;
			case FormatType.HR300:
				entityCollection = GetEntityMitsumori();
				break;
			default:
				entityCollection = new List <BERAY>();
				break;
			}
			return entityCollection;
		}
		private List <BERAY> GetEntityJuchuNohinChumon() {
			List <BERAY> entityCollection = new List <BERAY>();

			// Writes the flags inverted, 0 for true and 1 for false, which is how InitData reads
			// them.
			this.m_DataCollection.ForEach( delegate( TitleRecordEntity record ){
				entityCollection.Add(
					new BERAY() {
						ray_flid   = BERAY.RayFlidType.Title,
						ray_rayno  = (short)m_LayoutNo,
						ray_eda    = (short)record.RevNo,
						ray_str0   = record.Text,
						ray_intg2  = (short)record.PrintLocationX,
						ray_intg1  = (short)( record.Print ? 0 : 1 ),
						ray_intg3   = (short)( record.PrintYen ? 0 : 1 )
					}
				);
			});
			return entityCollection;
		}
		private List <BERAY> GetEntityShiharai() {
			List <BERAY> entityCollection = new List <BERAY>();

			// Writes only the text and X position; Print and PrintYen are not stored.
			this.m_DataCollection.ForEach( delegate( TitleRecordEntity record ){
				entityCollection.Add(
					new BERAY() {
						ray_flid   = BERAY.RayFlidType.Title,
						ray_rayno  = (short)m_LayoutNo,
						ray_eda    = (short)record.RevNo,
						ray_str0   = record.Text,
						ray_intg2  = (short)record.PrintLocationX
					}
				);
			});
			return entityCollection;
		}
        private List<BERAY> GetEntitySeikyu()
        {
            List<BERAY> entityCollection = new List<BERAY>();

            // Same fields as the payment layout: the text and X position only.
            this.m_DataCollection.ForEach(delegate(TitleRecordEntity record)
            {
                entityCollection.Add(
                    new BERAY()
                    {
                        ray_flid = BERAY.RayFlidType.Title,
                        ray_rayno = (short)m_LayoutNo,
                        ray_eda = (short)record.RevNo,
                        ray_str0 = record.Text,
                        ray_intg2 = (short)record.PrintLocationX
                    }
                );
            });
            return entityCollection;
        }
		private List <BERAY> GetEntityMitsumori() {
			List <BERAY> entityCollection = new List <BERAY>();

			// Adds the second and third texts and the display method in ray_intg4, the fields
			// InitDataMitsumori reads back.
			this.m_DataCollection.ForEach( delegate( TitleRecordEntity record ){
				entityCollection.Add(
					new BERAY() {
						ray_flid   = BERAY.RayFlidType.Title,
						ray_rayno  = (short)m_LayoutNo,
						ray_eda    = (short)record.RevNo,
						ray_str0   = record.Text,
						ray_str1   = record.Text2,
						ray_str2   = record.Text3,
						ray_intg2  = (short)record.PrintLocationX,
						ray_intg1  = (short)( record.Print ? 0 : 1 ),
						ray_intg3   = (short)( record.PrintYen ? 0 : 1),
                        ray_intg4   = (short)record.SyohizeiHyojiHoho
					}
				);
			});
			return entityCollection;
		}
		#endregion

        /// <summary>
        /// Restores the default titles of the block that belongs to one text item, chosen by its
        /// 1-based Order, when the item's number matches the kind's trigger constant; other items
        /// and HR300 change nothing.
        /// </summary>
        internal void InitializeText(FormatItemTextBase textItem, FormatType type)
		{
            switch (type)
            {
                case FormatType.HR100:
                    if (textItem.GetItemRevNo() == ItemText.KijukuNohinSakiKeisyou)
                    {
                        // Block start: Order 2 gives eda 9. Each call evaluates its first argument
                        // before eda++ runs, so both arguments use the same number, and slots 9,
                        // 10, 11 and 12 get their defaults.
                        int eda = (textItem.Order - 1) * TitleEda.Count;
                        SetTitleText(eda, this.GetInitialText(eda++));
                        SetTitleText(eda, this.GetInitialText(eda++));
                        SetTitleText(eda, this.GetInitialText(eda++));
                        SetTitleText(eda, this.GetInitialText(eda));
                    }
                    break;
                case FormatType.HR500:
                    if (textItem.GetItemRevNo() == ItemText.JuchuNohinSakiKeisyou)
                    {
                        // Same four-slot reset as HR100, triggered by a different item number.
                        int eda = (textItem.Order - 1) * TitleEda.Count;
                        SetTitleText(eda, this.GetInitialText(eda++));
                        SetTitleText(eda, this.GetInitialText(eda++));
                        SetTitleText(eda, this.GetInitialText(eda++));
                        SetTitleText(eda, this.GetInitialText(eda));
                    }
                    break;
                case FormatType.SR100:
                    if (textItem.GetItemRevNo() == ItemText.KeiryoSakiKeisyou)
                    {
                        int eda = (textItem.Order - 1) * TitleEda.Count;
                        SetTitleText(eda, this.GetInitialText(eda++));
                        SetTitleText(eda, this.GetInitialText(eda++));
                        SetTitleText(eda, this.GetInitialText(eda++));
                        SetTitleText(eda, this.GetInitialText(eda));
                    }
                    break;
                case FormatType.HR200:
					// These branches use InitializeDataCustom1, which also sets the X position to
					// AUTO and skips a missing record instead of throwing.
					int revNo = textItem.GetItemRevNo();
					if( revNo == ItemText.SeikyushoNyukinTegata ){
						// Order 1 gives eda 13, so slots 13 to 16 get the DenpyoTitle caption.
						int eda = ( textItem.Order - 1 ) * TitleEdaSeikyu.Count + TitleEdaSeikyu.DenpyoTitle1;
						this.InitializeDataCustom1( eda, this.GetInitialTextShiharai( eda++ ) );
						this.InitializeDataCustom1( eda, this.GetInitialTextShiharai( eda++ ) );
						this.InitializeDataCustom1( eda, this.GetInitialTextShiharai( eda++ ) );
						this.InitializeDataCustom1( eda, this.GetInitialTextShiharai( eda++ ) );
					}
					else if( revNo == ItemText.SeikyushoShohinsyohi ){
						// Slot 7 of the block; the caption helper returns empty text for it, so
						// the title is cleared.
						int eda = ( textItem.Order - 1 ) * TitleEdaSeikyu.Count + TitleEdaSeikyu.DenpyoSyohizei;
						this.InitializeDataCustom1( eda, this.GetInitialTextShiharai( eda ) );
					}
					else if( ItemText.SeikyushoMeisaiGripKoumokuFirstLabel <= revNo &&
							 revNo <= ItemText.SeikyushoMeisaiGripKoumokuLastLabel ){
						// Labels map to slots from 8 upward by their offset from the first label;
						// for example, the third label with Order 1 gives eda 10, which gets empty
						// text.
						int eda = ( textItem.Order - 1 ) * TitleEdaSeikyu.Count + TitleEdaSeikyu.NonyusakiKei + ( revNo - ItemText.SeikyushoMeisaiGripKoumokuFirstLabel );
						this.InitializeDataCustom1( eda, this.GetInitialTextShiharai( eda ) );
					}
					break;
                case FormatType.SR200:
					// revNo was declared in the HR200 section, and switch sections share one
					// scope, so it is only assigned here.
					revNo = textItem.GetItemRevNo();
					if( revNo == ItemText.SireChoShiharaiTegata ){
						// Same resets as HR200 on the 22-slot payment layout; for example, Order 2
						// gives eda 35, so slots 35 to 38 are reset.
						int eda = ( textItem.Order - 1 ) * TitleEdaShiharai.Count + TitleEdaShiharai.DenpyoTitle1;
						this.InitializeDataCustom1( eda, this.GetInitialTextShiharai( eda++ ) );
						this.InitializeDataCustom1( eda, this.GetInitialTextShiharai( eda++ ) );
						this.InitializeDataCustom1( eda, this.GetInitialTextShiharai( eda++ ) );
						this.InitializeDataCustom1( eda, this.GetInitialTextShiharai( eda++ ) );
					}
					else if( revNo == ItemText.SireChoShiharaiShohinsyohi ){
						int eda = ( textItem.Order - 1 ) * TitleEdaShiharai.Count + TitleEdaShiharai.DenpyoSyohizei;
						this.InitializeDataCustom1( eda, this.GetInitialTextShiharai( eda ) );
					}
					else if( ItemText.SireChoMeisaiGripFirstLabel <= revNo &&
							 revNo <= ItemText.SireChoMeisaiGripLastLabel ){
						int eda = ( textItem.Order - 1 ) * TitleEdaShiharai.Count + TitleEdaShiharai.NyukasakiKei + ( revNo - ItemText.SireChoMeisaiGripFirstLabel );
						this.InitializeDataCustom1( eda, this.GetInitialTextShiharai( eda ) );
					}
                    break;
                case FormatType.HR300:
				default:
					break;
            }
		}

		/// <summary>
		/// Sets the text and resets the X position to AUTO; Print, PrintYen and the other texts are
		/// left unchanged.
		/// </summary>
		private void InitializeDataCustom1( int eda, String text ){
			TitleRecordEntity titleRecord = m_DataCollection.Find( delegate( TitleRecordEntity data ) { return ( data.RevNo == eda ); } );
			if( titleRecord == null ) {
				return;
			}
			titleRecord.Text = text; 
			titleRecord.PrintLocationX = (int)ItemBase.AUTO;
		}
		internal void InitializeText( FormatType type ) {
			// Drops every record, including edited ones, before rebuilding.
			this.m_DataCollection.Clear();
			// The type only decides whether to rebuild. The layout that gets built comes from
			// m_ModuleKind, and HR400 leaves the list empty.
			switch( type ) {
			case FormatType.HR500:
			case FormatType.HR200:
			case FormatType.HR300:
			case FormatType.HR100:
			case FormatType.SR100:
			case FormatType.SR200:
				this.InitDataCollection();
				break;
			case FormatType.HR400:
			default:
				break;
			}
		}
	}
}
