/*
 * Print entity for a slip body row whose RowType always reads "TaxInTotal3"; assigning RowType is
 * ignored, and HeaderId is simply stored.
 */
namespace TORMETO.Kon.Client.Format.HR300
{
	class PrintEntityTaxInTotal3 : TORMETO.Kon.Common.IKonOutputEntity, TORMETO.Kon.Client.Format.Output.IKonSlipPrintEntityBody
	{
		#region IKonSlipPrintEntityBody メンバ

		public string RowType
		{
			get { return "TaxInTotal3"; }
			set { /* 何もしない */ }
		}

		public int HeaderId
		{
			get;
			set;
		}

		#endregion
	}
}
