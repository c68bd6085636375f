using System;
using System.Collections.Generic;
using TORMETO.Kon.BusinessEntity;
using TORMETO.OutputTools;
using TORMETO.BaseFramework;
using TORMETO.Kon.Common;

namespace TORMETO.Kon.Barcode
{
	/// <summary>
	/// 帳票出力ドキュメント(バーコードラベル)
	/// </summary>
	public class C2B00OutputDocumentBook : BarcodeOutputDocumentBase<BEC2B00Output>
    {
        /// <summary>
        /// キーで改ページする
        /// </summary>
        public bool GotoKaipage
        {
            get { return this.BarcodeCondition.GotoKaiPage; }
        }

        /// <summary>
        /// 分類区分
        /// </summary>
        public BEC2B00Condition.BunruiType BunruiKubunOrder
        {
            get { return this.BarcodeCondition.BunruiKubun; }
        }

	    #region 印刷出力フェーズ
		private string m_BookMarkCode = "";

        public C2B00OutputDocumentBook(BESysInfo sysInfo)
            : base(sysInfo)
        {
        }
        


		/// <summary>
		/// Per page, sets the group key caption on the first header when breaking by key, and in
		/// preview adds a bookmark only when KeyCode changes from the last bookmarked one.
		/// </summary>
		protected override void OnBeginPage(DocumentContext context)
		{
			base.OnBeginPage(context);
			
			var record = context.Record as BEC2B00Output;
			if (record == null)
			{
				return;
			}
			
			var head = context.Header as List<PrintHeaderEntity>;
			if (head == null)
			{
				return;
			}
			
			
			// Only the first header entry carries the key, so an empty header list would throw
			// here.
			if (GotoKaipage)
			{
				head[0].SetKey1Mei1syo(record.KeyCode, record.KeyMei);
			}
			
			// ブックマーク名設定
			if (context.OutputType == OutputType.Preview && !string.IsNullOrEmpty(record.KeyCode) &&
				(this.m_BookMarkCode != record.KeyCode))
			{
				// Key1 is trimmed before use, so a null Key1 would throw once KeyCode is
				// non-empty.
				string caption = record.Key1;
				context.BookMark1 = caption.Trim();
				// Remembering the last code keeps consecutive pages of the same key from adding
				// duplicate bookmarks.
				this.m_BookMarkCode = record.KeyCode;
			}
		}

		protected override void OnBeginItemCommon(DocumentContext context)
		{
			base.OnBeginItemCommon(context);
		}

		/// <summary>
		/// Inserts a caption row ahead of the first record of each new key, but only when pages are
		/// not broken by key and grouping is not by key class.
		/// </summary>
		protected override void OnBeforeRecordOutput(DocumentContext context)
		{
			base.OnBeforeRecordOutput(context);

			// CSV output gets no caption rows, so its rows stay one per record.
			if(context.OutputType == OutputType.CsvFile)
			{
				return;
			}
			
			BEC2B00Output record = context.Record as BEC2B00Output;
			List<PrintHeaderEntity> head = context.Header as List<PrintHeaderEntity>;
			if (record == null)
			{
				return;
			}
			
			if (head == null)
			{
				return;
			}

			// キー変更かつ、分類区分がキー区分でない時は行をキー行で挿入する
			if (GotoKaipage || BunruiKubunOrder == BEC2B00Condition.BunruiType.KeyKubun || context.IsEqualPreviousValue("KeyCode"))
			{
				return;
			}
			
			// The clone copies the record's values and only the row type changes, so the caption
			// row shows this record's key.
			BEC2B00Output keyRecord = record.Clone();
			keyRecord.RowType = "RowCaption";
			
		    this.InsertRow(keyRecord);
		}

		/// <summary>
		/// Decides the page break after the record is output, so the last record never requests a
		/// new page.
		/// </summary>
		protected override void OnEndRecordOutput(DocumentContext context)
		{
			base.OnEndRecordOutput(context);
			if (context.OutputType == OutputType.CsvFile)
			{
				return;
			}
			
			BEC2B00Output record = context.Record as BEC2B00Output;
			
			if (!this.GotoKaipage)
			{
				// 改頁しない場合は後ろの処理を行わない
				return;
			}
			
			// 最後の行の場合を考えて、ここで判定
			object nextRecord = context.PeekNextRecord();
			// A null next record means this is the last row, and breaking there would leave a
			// blank trailing page.
			if (nextRecord != null && !context.IsEqualNextValue("KeyCode"))
			{
				context.NextPage = true;
			}
		}

		/// <summary>
		/// The first and last records never force a new page; otherwise the flag set in
		/// OnEndRecordOutput decides.
		/// </summary>
		protected override bool NeedToNextPage(DocumentContext context)
		{
			List<PrintHeaderEntity> head = context.Header as List<PrintHeaderEntity>;
			object record = context.Record;
			object nextRecord = context.PeekNextRecord();
			
			if (record == null || nextRecord == null)
			{
				return false;
			}
			return context.NextPage;
		}
		#endregion
		#region Barcode
		protected override BarcodeType GetBarcodeType(BEC2B00Output entity)
		{
			return entity.BarcodeType;
		}
		#endregion

		#region プロパティ
		protected override string BarcodeKeyName
		{
			get { return "Barcode"; }
		}
		#endregion

		/// <summary>
		/// Barcode gets the raw target code; SyohinCode shows as "(code)name" with the code padded
		/// to the system code width, e.g. width 6 gives "(A1    )Apple".
		/// </summary>
		protected override void SetDisplayValue(BEC2B00Output entity, DocumentContext context)
		{
			if (entity == null)
			{
				return;
			}


			switch (context.Item.Name)
			{
				case "Barcode":
					context.Item.Value = entity.TargetCode;
					break;
				
				case "SyohinCode":
				{
					var paddedCode = StringTool.PadRightSpace(entity.SyohinCode, this.SysInfo.SyohinKeta);
					context.Item.Value = string.Format("({0}){1}", paddedCode, entity.SyohinMei);
				}
					break;
			}

		}
	}
}
